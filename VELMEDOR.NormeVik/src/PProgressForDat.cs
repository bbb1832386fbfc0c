/*
 * Builds a processing data package for one processing number and keeps the on-screen list of
 * processing records in step with the server. CreateDataFile loads detail rows through ServiceApi
 * and checks with CheckFile and GetPaintList that each required drawing has a jpg on disk,
 * offering the PPaint dialog when one is missing. It then flattens the rows into a Header/Detail
 * DataSet, encrypts its XML to a temporary file and zips that with the custom-shape images into a
 * numbered .dcf file. The remaining methods refresh and search rows of the fgdDataList grid,
 * delete a record's image folder, read an encrypted data file back into a DataSet, and look up the
 * site-joint master.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
	public partial class PProgressForDat : VELMEDOR.NormeVik.BaseForm
	{
	  //<summary>.datファイル作成
	  //</summary>
	  //<param name="nKakouNo"></param>
	  //<returns></returns>
		private string CreateDataFile(int nKakouNo, bool bflag, out bool checkAD02004)
		{
			
      // Reset first so every return path, including the early error codes and the exception path,
      // reports false unless a detail row sets it.
      checkAD02004 = false;
			// The result doubles as a status: the .dcf path on success, "CM00189" when a drawing
			// is missing, "ERROR CNT" when AD01013 exceeds 999, and an empty string on failure, on
			// an exception or when the query returns no rows.
			string retPath = "";

			try
			{
				#region 対象データ取得
        //加工データ(画面表示中のもの)を取得
        var AD01KAKHDC = new VELMEDOR.DINServerObject.AD01KAKHDC();
        // データ取得
        AD01KAKHDC.AD01001 = nKakouNo;
        DataSet dsAD01 = ServiceApi.GetKakouDetailData(AD01KAKHDC);

        // The drawing check applies only outside the _bEfu mode; with bflag the user may supply
        // drawings interactively, without it a missing drawing fails at once.
        if (!_bEfu)
        {
          // 図面チェック
          if (bflag && !CheckFile(nKakouNo, dsAD01))
          {
            // PPaint is shown only when GetPaintList finds at least one drawing number; CheckFile
            // is then run again, so the method goes on only if the jpgs exist once the dialog is
            // closed.
            using (PPaint caller = new PPaint())
            {
              caller.KakouNo = nKakouNo;
              caller.PaintList = GetPaintList(dsAD01, nKakouNo);
              if (caller.PaintList.Count > 0)
              {
                caller.ShowDialog(this);

              }
              caller.Dispose();

              // 図面が無い時はエラーメッセージを出して終了
              if (!CheckFile(nKakouNo, dsAD01))
              {
                return "CM00189";
              }
            }
          }
          else if (!bflag && !CheckFile(nKakouNo, dsAD01))
          {
            return "CM00189";
          }
        }
				// Rows are only formatted when KAKOUDETAIL has data; otherwise retPath stays empty
				// and is returned as is.
				if ((dsAD01 != null) && (dsAD01.Tables.Count > 0) && (dsAD01.Tables["KAKOUDETAIL"].Rows.Count > 0))
				{ 
				#endregion

				#region 成形
					System.Data.DataSet dsSource = new System.Data.DataSet("DataInfo");
					
					// Column order sets the element order in the serialized XML; H23 is added only
					// in _bEfu mode and H29 only later for some records, so the header layout
					// differs from record to record.
					DataTable dtHeader = new DataTable("Header");
						dtHeader.Columns.Add("H01");
					  dtHeader.Columns.Add("H02");
					  dtHeader.Columns.Add("H03");
					  dtHeader.Columns.Add("H04");
					  dtHeader.Columns.Add("H05");
					  dtHeader.Columns.Add("H06");
					  dtHeader.Columns.Add("H07");
					  dtHeader.Columns.Add("H08");
					  dtHeader.Columns.Add("H09");
					  dtHeader.Columns.Add("H10");
					  dtHeader.Columns.Add("H11");
					  dtHeader.Columns.Add("H12");
					  dtHeader.Columns.Add("H13");
					  dtHeader.Columns.Add("H14");
					  dtHeader.Columns.Add("H15");
					  dtHeader.Columns.Add("H16");
					  dtHeader.Columns.Add("H17");
					  dtHeader.Columns.Add("H18");
					  dtHeader.Columns.Add("H19");
					  dtHeader.Columns.Add("H20");
					  dtHeader.Columns.Add("H22");
          if (_bEfu)
          {
            dtHeader.Columns.Add("H23"); //注文書番号（EFU）のヘッダ部追加
          }
					  dtHeader.Columns.Add("H24");
					  dtHeader.Columns.Add("H25");
					  dtHeader.Columns.Add("H26");
					  dtHeader.Columns.Add("H27");
					  dtHeader.Columns.Add("H28");

					DataTable dtDetail = new DataTable("Detail");
							dtDetail.Columns.Add("D01");
						  dtDetail.Columns.Add("D02");
						  dtDetail.Columns.Add("D03");
						  dtDetail.Columns.Add("D04");
						  dtDetail.Columns.Add("D05");
						  dtDetail.Columns.Add("D06");
						  dtDetail.Columns.Add("D07");
						  dtDetail.Columns.Add("D08");
						  dtDetail.Columns.Add("D09");
						  dtDetail.Columns.Add("D10");
						  dtDetail.Columns.Add("D11");
						  dtDetail.Columns.Add("D12");
						  dtDetail.Columns.Add("D13");
						  dtDetail.Columns.Add("D14");
						  dtDetail.Columns.Add("D15");
						  dtDetail.Columns.Add("D16");
						  dtDetail.Columns.Add("D17");
						  dtDetail.Columns.Add("D18");
						  dtDetail.Columns.Add("D19");
						  dtDetail.Columns.Add("D20");
						  dtDetail.Columns.Add("D25");
						  dtDetail.Columns.Add("D26");
						  dtDetail.Columns.Add("D27");
						  dtDetail.Columns.Add("D28");
						  dtDetail.Columns.Add("D29");
						  dtDetail.Columns.Add("D30");
						  dtDetail.Columns.Add("D31");
						  dtDetail.Columns.Add("D32");
						  dtDetail.Columns.Add("D33");

					//システム情報
					DataRow dr = dsAD01.Tables["KAKOUDETAIL"].Rows[0];
					// AD01013 is also written to H15; a value above 999 stops the export with the
					// "ERROR CNT" status before any file is touched.
					if (PFunc.ObjectToInt(dr["AD01013"]) > 999)
					{
						retPath = "ERROR CNT";
						return retPath;
					}
					DateTime dtHannyubi = PFunc.ObjectToDateTime(dr["AD01003"]);
					// The delivery date becomes four digits, e.g. 5 March gives "0305", and leads
					// the file name.
					string strHannyubi = dtHannyubi.ToString("MMdd");
					string strSansyutu = _am05DC.AM05003;
					string strKouku = PFunc.ObjectToString(dr["AD01005"]).Trim();
					string strsagyou = PFunc.ObjectToString(dr["AD01006"]).Trim();
					string strKai = PFunc.ObjectToString(dr["AM22002"]).Trim();
					string strBui = PFunc.ObjectToString(dr["AM23003"]).Trim();
					string strBuinm = PFunc.ObjectToString(dr["AD01009"]).Trim();

					// The seven parts are joined with no separator, e.g. "0305" + "A1" + "K" + "S"
					// + "3F" + "B" + "C12" gives "0305A1KS3FBC12"; characters not allowed in file
					// names are replaced further down.
					string strFileName = string.Format("{0}{1}{2}{3}{4}{5}{6}"
																							, strHannyubi
																							, strSansyutu
																							, strKouku
																							, strsagyou
																							, strKai
																							, strBui
																							, strBuinm);

					DataRow drHeader;
					drHeader = dtHeader.NewRow();

					//デバイス情報
					drHeader["H01"] = _am05DC.AM05005;  
					drHeader["H02"] = strSansyutu;
					// H03 prefers AM05002 and falls back to AM05001 when AM05002 is empty.
					if (!PFunc.IsEmpty(_am05DC.AM05002))
					{
						drHeader["H03"] = _am05DC.AM05002;
					}
					else
					{
						drHeader["H03"] = _am05DC.AM05001;
					}
				
					//スケジュール情報
					drHeader["H04"] = PFunc.ObjectToString(dr["AD01010"]).Trim(); //納期
					drHeader["H05"] = PFunc.ObjectToString(dr["AD01011"]).Trim(); //出荷日
					drHeader["H06"] = PFunc.ObjectToString(dr["AD01030"]).TrimEnd(); //出荷番号

					//生産情報
					drHeader["H07"] = strKai;
					drHeader["H08"] = strsagyou;
					drHeader["H09"] = strBui;
					drHeader["H10"] = strBuinm;
					drHeader["H11"] = dtHannyubi.ToString("yyyy/MM/dd");
					drHeader["H12"] = PFunc.ObjectToString(dr["AM30002"]).Trim();
					int nTime = PFunc.ObjectToInt(dr["AD01004"]);
					// AD01004 holds the time as hours*100+minutes; 930 gives "9:30", and 905 gives
					// "9:5" because the minutes are not zero-padded.
					drHeader["H13"] = string.Format("{0}:{1}", nTime / 100, nTime % 100);

					//その他
					drHeader["H14"] = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
					drHeader["H15"] = PFunc.ObjectToString(dr["AD01013"]); //検査工程
					drHeader["H16"] = PFunc.ObjectToString(dr["AD01014"]);
					drHeader["H17"] = PFunc.ObjectToString(dr["AD01019"]).Trim(); //備考
					drHeader["H18"] = PFunc.ObjectToString(dr["AD01020"]).Trim(); //加工方法
					drHeader["H19"] = nKakouNo;

					//デバイス情報
					drHeader["H20"] = _am05DC.AM05013;
					
					//端末ＩＤ
					drHeader["H22"] = EUSBKeyID;
          if (_bEfu)
          {
            drHeader["H23"] = PFunc.ObjectToString(dr["AM05006"]).Trim();//注文書番号(選択の李加工)
          }
					
					//NGプラン用
					drHeader["H24"] = PFunc.ObjectToDecimal(dr["AD01036"]); //前工程実数
					drHeader["H25"] = PFunc.ObjectToDecimal(dr["AD01037"]); //計画数

					//図面ファイル
          drHeader["H26"] = _am05DC.AM05016;
    			drHeader["H27"] = _am05DC.AM05017;
					drHeader["H28"] = _am05DC.AM05018;

          // 鉄道用 6202（単発）1 6204（連結）2
					if (PFunc.ObjectToString(dr["AD01040"]) != "0")
					{
						// H29 exists only when AD01040 is not "0"; "2" maps to "1", "1" maps to
						// "0", and any other value leaves the column present but the cell unset.
						dtHeader.Columns.Add("H29");
						if (PFunc.ObjectToString(dr["AD01040"]) == "2")
						{
							drHeader["H29"] = "1";
						}
						else if (PFunc.ObjectToString(dr["AD01040"]) == "1")
						{
							drHeader["H29"] = "0";
						}
					}

					// The header holds exactly one row, taken from the first KAKOUDETAIL row; the
					// loop below writes every row, the first included, into Detail.
					dtHeader.Rows.Add(drHeader);

					DataRow drDetail;
          bool foundAD02004InRange = false;
					foreach (DataRow dr2 in dsAD01.Tables["KAKOUDETAIL"].Rows)
					{
						drDetail = dtDetail.NewRow();

						drDetail["D01"] = PFunc.ObjectToInt(dr2["AD02002"]);
						drDetail["D02"] = PFunc.ObjectToString(dr2["AD02004"]);
						// checkAD02004 becomes true when any detail row has AD02004 between 2600
						// and 2999 inclusive, and stays true for the rest of the loop.
						if (PFunc.ObjectToInt(dr2["AD02004"]) >= 2600 && PFunc.ObjectToInt(dr2["AD02004"]) <= 2999) { if (foundAD02004InRange==false){checkAD02004 = true;}; foundAD02004InRange = true; }

						drDetail["D03"] = PFunc.ObjectToInt(dr2["AD02005"]);
						drDetail["D04"] = PFunc.ObjectToInt(dr2["AD02006"]);
						drDetail["D05"] = PFunc.ObjectToInt(dr2["AD02007"]);
						drDetail["D06"] = PFunc.ObjectToInt(dr2["AD02008"]);
						drDetail["D07"] = PFunc.ObjectToInt(dr2["AD02009"]);
						drDetail["D08"] = PFunc.ObjectToInt(dr2["AD02010"]);
						drDetail["D09"] = PFunc.ObjectToInt(dr2["AD02011"]);
						drDetail["D10"] = PFunc.ObjectToInt(dr2["AD02012"]);
						drDetail["D11"] = PFunc.ObjectToInt(dr2["AD02013"]);
						drDetail["D12"] = PFunc.ObjectToInt(dr2["AD02014"]);
						drDetail["D13"] = PFunc.ObjectToString(dr2["AD02020"]);
						drDetail["D14"] = PFunc.ObjectToString(dr2["AD02021"]);
						drDetail["D15"] = PFunc.ObjectToInt(dr2["AD02022"]);
						drDetail["D16"] = PFunc.ObjectToInt(dr2["AD02023"]);
						drDetail["D17"] = PFunc.ObjectToString(dr2["AD02026"]);
						drDetail["D18"] = PFunc.ObjectToString(dr2["AD02028"]);
						drDetail["D19"] = PFunc.ObjectToInt(dr2["AD02003"]);
						drDetail["D20"] = PFunc.ObjectToInt(dr2["AD02033"]);
						drDetail["D25"] = PFunc.ObjectToInt(dr2["AD02015"]);
						drDetail["D26"] = PFunc.ObjectToInt(dr2["AD02016"]);
						drDetail["D27"] = PFunc.ObjectToInt(dr2["AD02017"]);
						drDetail["D28"] = PFunc.ObjectToInt(dr2["AD02018"]);
						drDetail["D29"] = PFunc.ObjectToInt(dr2["AD02019"]);
						drDetail["D30"] = PFunc.ObjectToDecimal(dr2["AD02035"]);
						drDetail["D31"] = PFunc.ObjectToDecimal(dr2["AD02036"]);
						drDetail["D32"] = PFunc.ObjectToDecimal(dr2["AD02037"]);
						drDetail["D33"] = PFunc.ObjectToDecimal(dr2["AD02038"]);

						dtDetail.Rows.Add(drDetail);
					}

					dsSource.Tables.Add(dtHeader);
					dsSource.Tables.Add(dtDetail);

					#endregion

					#region データ保存 dat && DesignForm
					
					// Output goes to a Temp folder beside the application folder (the parent of
					// StartupPath), with an EFU subfolder in _bEfu mode; the folder is created
					// when absent.
					string strFolderPath = string.Format(@"{0}\Temp", new System.IO.DirectoryInfo(Application.StartupPath).Parent.FullName);
					if (_bEfu)
					{
						strFolderPath = string.Format(@"{0}\Temp\EFU", new System.IO.DirectoryInfo(Application.StartupPath).Parent.FullName);
					}

					if (!System.IO.Directory.Exists(strFolderPath))
					{
						System.IO.Directory.CreateDirectory(strFolderPath);
					}
					//ファイル名から使用できない文字を置換え
					strFileName = System.Text.RegularExpressions.Regex.Replace(strFileName, @"[\/:*?""<>|" + '\t' + '\r' + '\n' + "]", "-");
					retPath = string.Format(@"{0}\{1}.dcf", strFolderPath, strFileName);
					int i = 0;
					// Picks a free name: the plain name first, then name(1), name(2) and so on;
					// the loop stops after at most 1000 rounds.
					while (i < 1000)
					{
						i++;
						if (System.IO.File.Exists(retPath))
						{
							retPath = string.Format(@"{0}\{1}({2}).dcf", strFolderPath, strFileName, i);
						}
						else
						{
							break;
						}
					}

					// A single fixed intermediate name is used per folder, so any leftover from an
					// earlier run is deleted before writing.
					string dcfTempPath = string.Format(@"{0}\Dat.datx", strFolderPath);
					if (System.IO.File.Exists(dcfTempPath))
					{
						System.IO.File.Delete(dcfTempPath);
					}
					// The DataSet XML (root element DataInfo with Header and Detail elements) gets
					// a Shift_JIS declaration and is encrypted to the intermediate file; if
					// encryption fails or no file appears, an empty path is returned and no
					// archive is made.
					if ((!Encryption.EncryptToFile("<?xml version=\"1.0\" encoding=\"shift_jis\" ?> \r\n" + dsSource.GetXml(), dcfTempPath))
						|| (!System.IO.File.Exists(dcfTempPath)))
					{
						retPath = "";
						return retPath;
					}

          // Entry names are encoded as Shift_JIS, with Unicode used when a name can't be encoded
          // that way.
          using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(retPath, Encoding.GetEncoding("Shift_JIS")))
					{
						//Shift_JISのパスをエンコードできるUnicodeとして解釈する
						zip.UseUnicodeAsNecessary = true;
						// The encrypted data goes in at the archive root.
						zip.AddFile(dcfTempPath, "");
						//カスタム図面をZIP圧縮
            //カスタム図面
            string csExFolderPath = string.Format(@"{0}\Bmp\CustomShape\{1}", new System.IO.DirectoryInfo(Application.StartupPath).Parent.FullName, nKakouNo);
						// Every jpg in the record's CustomShape folder is added under a
						// CustomShape directory in the archive; a file that fails to add is logged
						// and skipped without stopping the export.
						if (System.IO.Directory.Exists(csExFolderPath))
						{
							foreach (string fileName in System.IO.Directory.GetFiles(csExFolderPath, "*.jpg"))
							{
								try {
                  zip.AddFile(fileName, "CustomShape");
                }
                catch (System.Exception ex)
                {
                  BaseForm.Log.WriteExceptionLog(ex);
                }
							}
						}
						zip.Save();
						zip.Dispose(); 

						// The intermediate file is removed once the archive is saved, so only the
						// .dcf remains.
						System.IO.File.Delete(dcfTempPath);
					}
					#endregion
					}
					return retPath;
			}
			catch (Exception ex)
			{
				BaseForm.Log.WriteExceptionLog(ex);
				retPath = "";
				return retPath;
			}
			finally
			{
				// _bEfu is cleared on every exit, so a caller must set it again before each call
				// that needs EFU mode.
				_bEfu = false;
			}
		}

    //<summary>注文書作成する図面を取得する
    //</summary>
		private System.Collections.ArrayList GetPaintList(DataSet dataSet, int nIdx)
		{
			//図面番号情報
			System.Collections.ArrayList arrList = new System.Collections.ArrayList();

			// Returns the drawing numbers the record needs, sorted; the list is empty when the
			// data set has no rows, and null if reading the rows throws.
			try
			{
				if ((dataSet != null) && (dataSet.Tables.Count > 0) && (dataSet.Tables["KAKOUDETAIL"].Rows.Count > 0))
				{
					//データテーブルより図面番号を取得
					int idx = 0;
					string zumen = "";
					int cnt = (int)dataSet.Tables["KAKOUDETAIL"].Rows.Count;
					for (int i = 0; i < cnt; i++)
					{
						DataRow dr = dataSet.Tables["KAKOUDETAIL"].Rows[i];

						//加工番号
						idx = PFunc.ObjectToInt(dr["AD01001"]);
						//図面番号
						zumen = PFunc.ObjectToString(dr["AM33001"]).TrimEnd();
						// A drawing counts only when its number is not empty, the row belongs to
						// the requested processing number and AM33004 equals 4; numbers are
						// trimmed at the end and kept once each.
						if ((!PFunc.IsEmpty(zumen)) && (idx == nIdx) && (PFunc.ObjectToInt(dr["AM33004"]) == 4)
							&& (!arrList.Contains(zumen)))
						{
							arrList.Add(zumen);
						}
					}
				}
			}
			catch
			{
				return null;
			}
      // ArrayList.Sort orders the drawing numbers as strings with the default comparer.
      arrList.Sort();
			return arrList;
		}


    //<summary>図面チェック
    //</summary>
		private bool CheckFile(int nKakouNo, System.Data.DataSet dataSet)
		{
			// Returns true when every drawing number from GetPaintList has a matching
			// "<number>.jpg" in the record's folder; extra jpgs in the folder don't affect the
			// result, and an empty drawing list always passes.
			int i = 0;
			string tempFolderPath = "";
			string fileName = "";
			string filePath = "";

			System.Collections.ArrayList arrayList = GetPaintList(dataSet, nKakouNo);
			//いずれかに図面が存在しない
			bool bData = true;

			// A positive processing number uses Bmp\CustomShape\<number>\, anything else uses the
			// shared Bmp\Temp\ folder.
			if (nKakouNo > 0)
			{
				// ファイルのあるパス
				tempFolderPath = string.Format(@"{0}\Bmp\CustomShape\{1}\"
																			, new System.IO.DirectoryInfo(Application.StartupPath).Parent.FullName
																			, nKakouNo);
			}
			else
			{
				tempFolderPath = string.Format(@"{0}\Bmp\Temp\"
																			, new System.IO.DirectoryInfo(Application.StartupPath).Parent.FullName);
			}
			string searchString = "*.jpg";
			// ディレクトリが存在するとき
			if (System.IO.Directory.Exists(tempFolderPath))
			{
				// ファイルのあるパス
				string[] files = System.IO.Directory.GetFiles(tempFolderPath, searchString);
				System.Collections.ArrayList changeArrayList = new System.Collections.ArrayList();
				changeArrayList.AddRange(files);

				// ファイル存在あり
				if (changeArrayList.Count > 0)
				{
          // The file names from GetFiles are compared with the built path as exact, case-sensitive
          // strings, so the folder and the name must match character for character.
          for (i = 0; i < arrayList.Count; i++)
          {
            fileName = (string)arrayList[i];

            #region ファイルパス作成
            if (nKakouNo > 0)
            {
              filePath = string.Format(@"{0}\Bmp\CustomShape\{1}\{2}"
                                                                        , new System.IO.DirectoryInfo(Application.StartupPath).Parent.FullName
                                                                        , nKakouNo
                                                                        , fileName + ".jpg");
            }
            else
            {
              filePath = string.Format(@"{0}\Bmp\Temp\{1}"
                                                                        , new System.IO.DirectoryInfo(Application.StartupPath).Parent.FullName
                                                                        , fileName + ".jpg");
            }
            #endregion

            if (changeArrayList.Contains(filePath))
            {
              // Each matched file is taken out of the list so it can't satisfy a second drawing
              // number.
              changeArrayList.Remove(filePath);
            }
            else
            {
              // The first missing drawing ends the search with false.
              bData = false;
              break;
            }
          }
				}
				else
				{
					// 図面番号があるのにファイルがない
					if (arrayList.Count > 0)
					{
						// The folder exists but holds no jpg, so the check fails as soon as any
						// drawing number is needed.
						bData = false;
					}
				}
			}
			else
			{
				// 図面番号があるのにファイルがない
				if (arrayList.Count > 0)
				{
					// With no folder at all the check fails only if drawings are needed.
					bData = false;
				}
			}

			return bData;
		}


    //<summary>図面指示書格納フォルダを削除
    //</summary>
		private void DelDirectory(int nKakouNo)
		{
			// Deletes the record's CustomShape folder and everything in it; any error is logged,
			// not thrown.
			try
			{
				string folderPath = "";
				if (nKakouNo > 0)
				{
					folderPath = string.Format(@"{0}\Bmp\CustomShape\{1}\", new System.IO.DirectoryInfo(Application.StartupPath).Parent.FullName, nKakouNo);
				}
				// For a number of zero or less the path stays empty, Directory.Exists reports
				// false, and nothing is deleted.
				if (!System.IO.Directory.Exists(folderPath))
				{
					return;
				}
        System.IO.Directory.Delete(folderPath, true);
			}
			catch (Exception ex)
			{
        BaseForm.Log.WriteExceptionLog(ex);
			}
		}

    //<summary>再読み込み
    //</summary>
		private void RefreshList(System.Collections.ArrayList arrList, int nMod, int nIdex)
		{
			//対象なし
			if (arrList.Count <= 0) return;

			// Reloads the given records from the server for the AM05001 held in _am05DC and writes
			// them into the grid.
			VELMEDOR.DINServerObject.AD01KAKHDC AD01KAKHDC = new VELMEDOR.DINServerObject.AD01KAKHDC();

			AD01KAKHDC.ArrySearch = arrList;
			AD01KAKHDC.AD01002 = _am05DC.AM05001;

			//加工データ一覧(画面表示中のもの)を取得
			System.Data.DataSet dsAD01 = ServiceApi.GetInputDataList(AD01KAKHDC);

			//検索結果あり
			if ((dsAD01 != null) && (dsAD01.Tables.Count > 0) && (dsAD01.Tables["INPUTDATA"].Rows.Count > 0))
			{
				//入力データ
				int nCnt = 0;

				string sTemp = "";
				//カラム位置(入力データ)
				foreach (DataRow dr in dsAD01.Tables["INPUTDATA"].Rows)
				{
					//対象行取得 同じ加工Noが存在する場合はその行データを更新 なければ行追加
					nCnt = 0;
					// Looks for a grid row with the same KAKOUNO; nCnt left at 0 means no match,
					// and the record is then appended as a new row.
					for (int i = 0; i < fgdDataList.Rows.Count; i++)
					{
						int n = (int)PFunc.ObjectToInt(fgdDataList.GetData(i, "KAKOUNO"));
						if ((int)PFunc.ObjectToInt(dr["AD01001"]) == n)
						{
							nCnt = i;
							break;
						}
					}
  				//対象なし 行追加
					if (nCnt == 0)
					{
						nCnt = fgdDataList.Rows.Count;
						fgdDataList.Rows.Count += 1;
					}

					//存在するカラムのみ
					fgdDataList.SetData(nCnt, "KAKOUNO", PFunc.ObjectToInt(dr["AD01001"]));				//加工番号
					fgdDataList.SetData(nCnt, "AD01016", PFunc.ObjectToDateTime(dr["AD01016"]).ToString("yy/MM/dd"));	//納期
					fgdDataList.SetData(nCnt, "HINSU", PFunc.ObjectToString(dr["AM30002"]).TrimEnd());			//品種
					sTemp = PFunc.ObjectToString(dr["AD01020"]).TrimEnd().ToUpper();
					// The stored method code is trimmed and upper-cased, then turned into display
					// text through _hsAM35009_2.
					string strMethod = PFunc.ObjectToString(_hsAM35009_2[sTemp]);
					fgdDataList.SetData(nCnt, "KAKOUMETHOD", strMethod);			//加工方法
					fgdDataList.SetData(nCnt, "HANNYUBI", PFunc.ObjectToDateTime(dr["AD01003"]).ToString("yy/MM/dd"));	//搬入日
					fgdDataList.SetData(nCnt, "HANNYUBITIME", PFunc.ObjectToInt(dr["AD01004"]));			//搬入時刻
					fgdDataList.SetData(nCnt, "KOUKU", PFunc.ObjectToString(dr["AD01006"]).TrimEnd());			//工区
					fgdDataList.SetData(nCnt, "KAI", PFunc.ObjectToString(dr["KAI"]).TrimEnd());				//階
					fgdDataList.SetData(nCnt, "BUI", PFunc.ObjectToString(dr["BUI"]).TrimEnd() + " - " + PFunc.ObjectToString(dr["AD01009"]).TrimEnd()); //部位
					fgdDataList.SetData(nCnt, "BIKO", PFunc.ObjectToString(dr["AD01019"]).TrimEnd());			//備考
					fgdDataList.SetData(nCnt, "WEIGHT", PFunc.ObjectToDecimal(dr["AD01014"]));				//重量
					sTemp = "●";
					// AD01017 is a bit set for the three drawing columns: 1, 2 and 4 each mark
					// their column with "●"; e.g. 5 marks the first and third.
					if ((PFunc.ObjectToInt(dr["AD01017"]) & (int)1) > 0)
					{
						fgdDataList.SetData(nCnt, "AD01017_1", sTemp);		//1図面
					}
					if ((PFunc.ObjectToInt(dr["AD01017"]) & (int)2) > 0)
					{
						fgdDataList.SetData(nCnt, "AD01017_2", sTemp);		//2図面
					}
					if ((PFunc.ObjectToInt(dr["AD01017"]) & (int)4) > 0)
					{
						fgdDataList.SetData(nCnt, "AD01017_3", sTemp);		//3図面
					}
					sTemp = "";
					if (PFunc.ObjectToInt(dr["AD01021"]) > 0)
					{
						sTemp = "●";
					}
					fgdDataList.SetData(nCnt, "AD01021", sTemp);			//原寸確
					fgdDataList.SetData(nCnt, "AD01022", PFunc.ObjectToDateTime(dr["AD01022"]).ToString("yy/MM/dd"));	//原寸日
					// A tape value of 0 is shown as a blank cell rather than "0".
					if (PFunc.ObjectToInt(dr["AD01023"]) == 0)
					{
						fgdDataList.SetData(nCnt, "AD01023", "");	//ﾃ-ﾌﾟ
					}
					else
					{
						fgdDataList.SetData(nCnt, "AD01023", PFunc.ObjectToInt(dr["AD01023"]));	//ﾃ-ﾌﾟ
					}
					// The unformatted values are kept in hidden-style columns beside the formatted
					// display columns.
					sTemp = PFunc.ObjectToString(dr["AD01006"]);
					fgdDataList.SetData(nCnt, "AD01006_1", sTemp);
					fgdDataList.SetData(nCnt, "AD01009", PFunc.ObjectToString(dr["AD01009"]));
					fgdDataList.SetData(nCnt, "AD01013", PFunc.ObjectToString(dr["AD01013"]));
					fgdDataList.SetData(nCnt, "AD01016_1", PFunc.ObjectToString(dr["AD01016"]));
					fgdDataList.SetData(nCnt, "AD01017", PFunc.ObjectToString(dr["AD01017"]));
					fgdDataList.SetData(nCnt, "AD01020", PFunc.ObjectToString(dr["AD01020"]));
					fgdDataList.SetData(nCnt, "AD01021_1", PFunc.ObjectToString(dr["AD01021"]));
					fgdDataList.SetData(nCnt, "AD01022_1", PFunc.ObjectToString(dr["AD01022"]));
					fgdDataList.SetData(nCnt, "BUI1", PFunc.ObjectToString(dr["BUI"]));
					fgdDataList.SetData(nCnt, "BUI2", PFunc.ObjectToString(dr["AD01009"]));
					nCnt += 1;
				}
				//合計
				if (fgdDataList.Rows.Count > 1)
				{
					// Subtotals are recalculated only when the grid has more than one row.
					UpdateDataSubTotal();
				}

				//図面指示書の無い物件の色
				if (_bRedflag && (_redArrayList.Count > 0))
				{
					// Rows whose processing number is in _redArrayList get RedStyle, but only when
					// _bRedflag is set.
					for (int i = 0; i < fgdDataList.Rows.Count; i++)
					{
						int filenum = (int)PFunc.ObjectToInt(fgdDataList.GetData(i, "KAKOUNO"));
						if (_redArrayList.Contains(filenum))
						{
							fgdDataList.Rows[i].Style = fgdDataList.Styles["RedStyle"];
						}
					}
				}
			}
		}

		//<summary>対象行検索(一件)
		//</summary>
		private void Search(int nKey)
		{
			// Moves the cursor to the first grid row whose KAKOUNO equals the key; the cursor
			// stays where it was when no row matches.
			for (int i = 0; i < fgdDataList.Rows.Count; i++)
			{
				if ((int)PFunc.ObjectToInt(fgdDataList.GetData(i, "KAKOUNO")) == nKey)
				{
					fgdDataList.Row = i;
					break;
				}
			}
		}



		//<summary>対象行検索(一件)
		//</summary>
		private void Search(System.Collections.ArrayList arrKeyList)
		{
			try
			{
				// Redraw is turned off during the scan and restored in finally even if a lookup
				// throws.
				fgdDataList.Redraw = false;
				fgdDataList.Row = -1;
				int nKey = 0;
				for (int i = 0; i < fgdDataList.Rows.Count; i++)
				{
					nKey = (int)PFunc.ObjectToInt(fgdDataList.GetData(i, "KAKOUNO"));

					// The inner loop starts at the last index, so only the last key in the list is
					// compared; as Row starts at -1 and i increases, the cursor ends on the last
					// matching grid row.
					for (int j = arrKeyList.Count - 1; j < arrKeyList.Count; j++)
					{
						int k = (int)PFunc.ObjectToInt(arrKeyList[j]);
						if (nKey == k)
						{
							if (fgdDataList.Row < i)
							{
								fgdDataList.Row = i;
							}
						}
					}
				}

			}
			finally
			{
				fgdDataList.Redraw = true;
			}
		}

    //<summary>対象行検索(複数件)
    //</summary>
    private void Search2(System.Collections.ArrayList arrKeyList)
    {
      try
      {
        fgdDataList.Redraw = false;
        fgdDataList.Row = -1;
        int nKey = 0;
        for (int i = 0; i < fgdDataList.Rows.Count; i++)
        {
          nKey = (int)PFunc.ObjectToInt(fgdDataList.GetData(i, "KAKOUNO"));

          // Every key is compared, and each matching grid row is marked as selected instead of
          // moving the cursor.
          for (int j = 0; j < arrKeyList.Count; j++)
          {
            int k = (int)PFunc.ObjectToInt(arrKeyList[j]);
            if (nKey == k)
            {
              if (fgdDataList.Row < i)
              {
                fgdDataList.Rows[i].Selected = true;
              }
            }
          }
        }
      }
      finally
      {
        fgdDataList.Redraw = true;
      }
    }

    //<summary>データ読み込み
    //</summary>
    //<param name="strpath"></param>
    //<returns></returns>
		private System.Data.DataSet ReadData(string strpath)
		{
			// On a decryption failure the CM00254 message is shown and an empty DataSet is
			// returned, so callers get no rows rather than null.
			DataSet ds = new DataSet();
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			// With no resolver, the XML document does not load external resources while it is
			// parsed.
			doc.XmlResolver = null;

			string strTemp = "";
			if (!Encryption.DecryptFromFile(strpath, out strTemp))
			{
				ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM00254");
				MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return ds;
			}

			// Decrypts with the same Encryption helper CreateDataFile uses to write, then loads
			// the XML text into the DataSet through a node reader.
			doc.LoadXml(strTemp);

			System.Xml.XmlReader xmlSR = new System.Xml.XmlNodeReader(doc);
			ds.ReadXml(xmlSR);
			xmlSR.Close();
			return ds;
		}

    //<summary>現品処理共同かチェック
    //</summary>
    private bool CheckGAKyoudo(string strHinsyuCD, string strKeiCD, string KyoudoCD)
    {
      try
      {
        DataRow[] drMstSelect = new DataRow[0];
        // An empty master table gives false with no query.
        if (_dtGenbaKyoudoMst.Rows.Count <= 0) return false;
        //抽出条件
        string filter = string.Format("AM43002 = '{0}' AND AM43003 = '{1}' And AM43004 = '{2}' ",
          (strHinsyuCD ?? "").Replace("'", "''"), (strKeiCD ?? "").Replace("'", "''"), (KyoudoCD ?? "").Replace("'", "''"));
        // 該当データの取得
        drMstSelect = _dtGenbaKyoudoMst.Select(filter);
        // Any matching master row gives true; no match or an exception gives false.
        if (drMstSelect.Length >= 1) return true;
      }
      catch
      {
        return false;
      }
      return false;
    }

    //<summary>アセンブリバージョン取得
    //</summary>
    private string GetAssemblyVersion()
    {
      return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }
  }
}
