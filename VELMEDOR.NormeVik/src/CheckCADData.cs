/*
 * Loads master tables through the service API, reads a comma-separated Shift_JIS CAD file into a
 * list of string arrays, and sorts each line into one of two DataTables that share one column
 * layout. CheckCADDataLoad is the only public method. It fills the lookup hashtables and datasets,
 * calls ReadFile when FullPath is set, then calls PrepareCADData, which passes each line to
 * IsErrData. IsErrData checks a row and also rewrites it in place: count, cut length, process
 * values and remark. When any check fails, it stores a copy with its error numbers in the error
 * table. The caller sets GenbaCD and AM33KEIJ first, then reads RetDt, RetErrDt and ErrMsg.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;

using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    public class CheckCADData
    {
        /// <summary>
        /// Shared service instance taken from BaseForm; every master read in CheckCADDataLoad goes
        /// through it.
        /// </summary>
        WinServiceAPI ServiceApi = BaseForm.ServiceApi;
        private NCPublicFunction PFunc = new NCPublicFunction();
        private NCLogger Log = NCLogger.GetInstance();

        /// <summary>
        /// Placeholder characters used in shape formulas. AutoCalcSize maps the first seven to
        /// HATARAKI1–7 and the rest to HATARAKI8–15, so this order must follow the column order
        /// built by InitTXTData.
        /// </summary>
        string[] _strCalCount = new string[15] { "①", "②", "③", "④", "⑤", "⑥", "⑦", "⑧", "⑨", "⑩", "⑪", "⑫", "⑬", "⑭", "⑮" };

        //Local Var
        private string _strGenbaCD = "";
        private string _strProcessingMethod = "";
        private string _strFullPath = "";
        private Hashtable _htData = new Hashtable();
        private DataSet _dsAM32KEIM = new DataSet();
        private DataSet _dsAM33KEIJ = new DataSet();
        private DataSet _dsAM43GKYO = new DataSet();
        /// <summary>
        /// Default kind codes for D, N and S. CheckCADDataLoad overwrites them from the AM30HINS
        /// rows, and GetKindCode, GetMaterial and StrCalc use them to turn the one- or two-letter
        /// HINSHU into a master code.
        /// </summary>
        private string _strKIND_D = "001";
        private string _strKIND_N = "002";
        private string _strKIND_S = "011";
        /// <summary>
        /// Each entry is one CAD line as a string array. ReadFile appends to it and nothing here
        /// clears it, so lines accumulate if a caller presets CADData or loads more than once.
        /// </summary>
        private ArrayList _lstCADData = new ArrayList();
        /// <summary>
        /// Evaluates the HONSU text as an expression; StrCalc creates its own evaluator for
        /// cut-length formulas.
        /// </summary>
        private CalculateExpression _kisnCalc = new CalculateExpression();
        /// <summary>
        /// 値段ハッシュテーブル
        /// </summary>
        private Hashtable _htYotyouMst;
        /// <summary>
        /// 形状追加仕様URLハッシュテーブル
        /// </summary>
        private Hashtable _htAM37KOPTMst;

        /// <summary>
        /// Set by PrepareCADData to the same instance as _dtFile, so it holds only rows that passed
        /// every check.
        /// </summary>
        private DataTable _dtRet;

        /// <summary>
        /// 読み込んだCADデーターテーブル
        /// </summary>
        private DataTable _dtFile;

        public bool bflag;

        /// <summary>
        /// Rows that failed at least one check, each carrying an ArrayList of error numbers in
        /// ERRORLIST; it has the same columns as _dtFile.
        /// </summary>
        private DataTable _dtError;

        /// <summary>
        /// Stays empty on success. Caught failures in loading, reading or preparing set it to
        /// CM00106. Only the setter clears it, so a message from an earlier call remains.
        /// </summary>
        string strMsg = "";

        #region プロパティ

        public string FullPath
        {
            get
            {
                return _strFullPath;
            }
            set
            {
                // When this is empty, no file is read and only lines already in CADData are
                // processed.
                _strFullPath = value;
            }
        }

        public string GenbaCD
        {
            get
            {
                return _strGenbaCD;
            }
            set
            {
                // Filters the AM43GKYO read, so it must be set before CheckCADDataLoad for the
                // kind and material checks to use this site's rows.
                _strGenbaCD = value;
            }
        }

        public DataTable RetDt
        {
            get
            {
                return _dtRet;
            }
            set
            {
                _dtRet = value;
            }
        }
        public DataTable RetErrDt
        {
            get
            {
                return _dtError;
            }
            set
            {
                _dtError = value;
            }
        }

        public string ProcessingMethod
        {
            set
            {
                _strProcessingMethod = value;
            }
            get
            {
                return _strProcessingMethod;
            }
        }

        /// <summary>
        /// CADから読み込んだデータリスト
        /// </summary>
        public ArrayList CADData
        {
            get
            {
                return _lstCADData;
            }
            set
            {
                // Lines assigned here are processed by PrepareCADData together with any lines
                // ReadFile appends.
                _lstCADData = value;
            }
        }
        //---20170221 add---S
        public string ErrMsg
        {
            get
            {
                return strMsg;
            }
            set
            {
                strMsg = value;
            }
        }
        //---20170221 add---E
        /// <summary>
        /// 形状マスタデータ
        /// </summary>
        public DataSet AM33KEIJ
        {
            get
            {
                return _dsAM33KEIJ;
            }
            set
            {
                // Must be assigned before CheckCADDataLoad, which does not load this master.
                // Without an AM33KEIJ table, the cut-length block in IsErrData throws for every
                // row and records error 1.
                _dsAM33KEIJ = value;
            }
        }
        #endregion

        #region 内部処理関数

        /// <summary>
        /// CADデーターのロードして、マスタチェックを行い、エラーデーター別テーブルへ保持
        /// </summary>
        public void CheckCADDataLoad()
        {
            // The steps run in a fixed order because every lookup must exist before PrepareCADData
            // validates rows. Any failure, including a duplicate key passed to Hashtable.Add,
            // jumps to the catch, so the later masters are not loaded and no rows are prepared.
            try
            {
                _htAM37KOPTMst = new Hashtable();
                AM37KOPTDC dcAM37KOPTDC = new AM37KOPTDC();
                DataSet dsAM37KOPT = ServiceApi.GetAM37KOPTList(dcAM37KOPTDC);
                if (dsAM37KOPT != null && dsAM37KOPT.Tables.Count > 0)
                {
                    foreach (DataRow row in dsAM37KOPT.Tables["AM37KOPT"].Rows)
                    {
                        // The key is AM37001-AM37002, e.g. shape 0012 with option 3 gives
                        // "0012-3". IsErrData rebuilds it from KEIJOUCODE and the bare 1-based
                        // option number, so it only matches when AM37002 renders without padding.
                        string key = string.Format("{0}-{1}", PFunc.ObjectToString(row["AM37001"]), PFunc.ObjectToString(row["AM37002"]));
                        _htAM37KOPTMst.Add(key, row);
                    }
                }

                #region "値段マスタデータ"

                // Hash用
                _htYotyouMst = new Hashtable();
                AM34KYOCDC dcAM34KYOC = new AM34KYOCDC();
                // The dataset variable is reused for each master read.
                dsAM37KOPT = ServiceApi.GetAM34KYOCList(dcAM34KYOC);
                if (dsAM37KOPT != null && dsAM37KOPT.Tables.Count > 0)
                {
                    foreach (DataRow row in dsAM37KOPT.Tables["AM34KYOC"].Rows)
                    {
                        // StrCalc looks this key up as shape code, KEI and kind code, in that
                        // order. The integer AM34004 it maps to is added to a computed cut length.
                        string key = string.Format("{0}-{1}-{2}", PFunc.ObjectToString(row["AM34001"]),
                            PFunc.ObjectToString(row["AM34003"]), PFunc.ObjectToString(row["AM34002"]));
                        _htYotyouMst.Add(key, PFunc.ObjectToInt(row["AM34004"]));
                    }
                }

                #endregion

                #region "品種区分マスタデータ"

                dsAM37KOPT = ServiceApi.GetAM30HINSList();
                if (dsAM37KOPT != null && dsAM37KOPT.Tables.Count > 0)
                {
                    foreach (DataRow row in dsAM37KOPT.Tables["AM30HINS"].Rows)
                    {
                        string strCode = PFunc.ObjectToString(row["AM30001"]).Trim();
                        string strKindCD = PFunc.ObjectToString(row["AM30005"]).Trim();
                        // Rows whose AM30005 is D, N or S replace the matching default code. If
                        // several rows share a letter, the last one read wins; other letters are
                        // ignored.
                        if (strKindCD == "D")
                        {
                            _strKIND_D = strCode;
                        }
                        else if (strKindCD == "N")
                        {
                            _strKIND_N = strCode;
                        }
                        else if (strKindCD == "S")
                        {
                            _strKIND_S = strCode;
                        }
                    }
                }

                #endregion
                //---20170214 change---S
                #region "形マスタ"
                _dsAM32KEIM = ServiceApi.GetAM32KEIMList(null);
                if (_dsAM32KEIM != null && _dsAM32KEIM.Tables.Count > 0)
                {
                    // Case-sensitive, so the Select on AM32001 in IsErrData matches KEI text
                    // exactly.
                    _dsAM32KEIM.Tables["AM32KEIM"].CaseSensitive = true;
                }

                #endregion
                //---20170214 change---E

                #region "現場鋼材マスタ"
                AM43GKYODC dcAM43 = new AM43GKYODC();
                // Only the current site's rows are loaded, so kind and material checks run per
                // site.
                dcAM43.AM43001 = _strGenbaCD;
                _dsAM43GKYO = ServiceApi.GetAM43GKYO(dcAM43);
                if (_dsAM43GKYO != null && _dsAM43GKYO.Tables.Count > 0)
                {
                    _dsAM43GKYO.Tables["AM43GKYO"].CaseSensitive = true;
                }
                #endregion

                // ReadFile catches its own errors, so after a failed read PrepareCADData still
                // runs on whatever lines were appended.
                if (!PFunc.IsEmpty(FullPath))
                {
                    ReadFile(FullPath);
                }

                // PrepareCADData creates both result tables afresh on each call.
                PrepareCADData();

            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                strMsg = "CM00106";
            }
        }
        /// <summary>
        /// 処理
        /// </summary>
        /// <param name="dtTXTFile"></param>
        private void InitTXTData(ref DataTable dtTXTFile)
        {
            try
            {
                // Other methods rely on column positions. Columns 0–4 are the first five CAD
                // fields, 5–11 are HATARAKI1–7, 12 is MATERIAL, 13 is ERRORLIST, 15 is INDEX and
                // 17–24 are HATARAKI8–15. Inserting a column before these shifts every indexed
                // access.
                dtTXTFile.Columns.Add("HINSHU");
                dtTXTFile.Columns.Add("KEI");
                dtTXTFile.Columns.Add("KIRISUN");
                dtTXTFile.Columns.Add("HONSU");
                dtTXTFile.Columns.Add("KEIJOUCODE");
                dtTXTFile.Columns.Add("HATARAKI1");
                dtTXTFile.Columns.Add("HATARAKI2");
                dtTXTFile.Columns.Add("HATARAKI3");
                dtTXTFile.Columns.Add("HATARAKI4");
                dtTXTFile.Columns.Add("HATARAKI5");
                dtTXTFile.Columns.Add("HATARAKI6");
                dtTXTFile.Columns.Add("HATARAKI7");
                dtTXTFile.Columns.Add("MATERIAL");
                dtTXTFile.Columns.Add("ERRORLIST", typeof(ArrayList));
                dtTXTFile.Columns.Add("PROCESSINGMETHOD");
                dtTXTFile.Columns.Add("INDEX", typeof(int));
                dtTXTFile.Columns.Add("KakouMethod");
                // ---20160424 add ---S
                dtTXTFile.Columns.Add("HATARAKI8");
                dtTXTFile.Columns.Add("HATARAKI9");
                dtTXTFile.Columns.Add("HATARAKI10");
                dtTXTFile.Columns.Add("HATARAKI11");
                dtTXTFile.Columns.Add("HATARAKI12");
                dtTXTFile.Columns.Add("HATARAKI13");
                dtTXTFile.Columns.Add("HATARAKI14");
                dtTXTFile.Columns.Add("HATARAKI15");
                dtTXTFile.Columns.Add("HANTI");
                dtTXTFile.Columns.Add("BIKOU");
                // --20160424 add ---E
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }

        }

        /// <summary>
        /// CADデータを処理して
        /// </summary>
        private void PrepareCADData()
        {
            try
            {
                // Both tables get the same name and schema, so IsErrData can copy a row's values
                // between them by column index.
                string FilterName = "datatable";
                _dtFile = new DataTable(FilterName);
                _dtError = new DataTable(FilterName);
                InitTXTData(ref _dtError);
                InitTXTData(ref _dtFile);
                for (int i = 0; i < _lstCADData.Count; i++)
                {
                    string[] strLine = (string[])_lstCADData[i];
                    DataRow drNew = _dtFile.NewRow();
                    // INDEX is the 1-based line position in the CAD list and is kept on rejected
                    // lines too, so error rows point back to their source line.
                    drNew["INDEX"] = i + 1;
                    for (int j = 0; j < strLine.Length; j++)
                    {
                        string strVal = "";
                        // Removing single quotes keeps the values from breaking the quoted
                        // literals in the Select filters that IsErrData builds from them.
                        strVal = strLine[j].Replace("'", "");
                        strVal = strVal.Trim();
                        if (j == 1)//品種
                        {
                            // Field 1, stored in the KEI column, is padded to three digits when it
                            // is a positive integer, e.g. "5" becomes "005". "0", negatives and
                            // non-numbers stay as typed.
                            if (PFunc.IsInteger(strVal))
                            {
                                if (PFunc.StringToInt(strVal, 0) > 0)
                                {
                                    strVal = strVal.PadLeft(3, '0');
                                }
                            }
                        }
                        else if (j == 4)//形状
                        {
                            // Field 4 (KEIJOUCODE) is padded to four digits the same way, e.g.
                            // "12" becomes "0012".
                            if (PFunc.IsInteger(strVal))
                            {
                                if (PFunc.StringToInt(strVal, 0) > 0)
                                {
                                    strVal = strVal.PadLeft(4, '0');
                                }
                            }
                        }
                        // At most fields 0–11 are stored, even if a preset CADData line is longer.
                        // A shorter line leaves the remaining columns unset.
                        drNew[j] = strVal;
                        // --20160424 add ---S
                        if (j == 11) { break; }
                        // --20160424 add ---E
                    }

                    // IsErrData also rewrites drNew (count, cut length, process values, remark),
                    // so the row is added only afterwards. Rejected lines go to _dtError instead.
                    if (!IsErrData(drNew, strLine.Length))
                    {
                        _dtFile.Rows.Add(drNew);
                    }
                }
                _dtRet = _dtFile;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                strMsg = "CM00106";
            }
        }

        /// <summary>
        /// エラーデーターチェック
        /// </summary>
        /// <param name="dr"></param>
        private bool IsErrData(DataRow dr, int drLenght)
        {
            // drErrNew holds string copies of the raw values and is used for the checks and the
            // error table. dr receives the normalised values that a valid row keeps.
            DataRow drErrNew = _dtError.NewRow();
            // --20160424 change ---S
            for (int i = 0; i < drLenght; i++)
            {
                // At most columns 0–12 are copied, further limited by the number of fields the
                // line had.
                drErrNew[i] = PFunc.ObjectToString(dr[i]);
                if (i == 12) { break; }
            }
            // --20160424 change ---E
            bool hasError = false;
            ArrayList lstErr = new ArrayList();
            string strFilter = "";

            #region "形状コードエラーチェック"
            try
            {
                // A line with fewer than five fields has no shape code. The row is marked failed
                // without an error number, and the checks below still run on the empty value.
                if (drLenght < 5) //20151106 add Start形状コードがない場合、該当エラーを返す
                {
                    hasError = true;
                } //20151106 add End
                if (!PFunc.IsInteger(PFunc.ObjectToString(drErrNew["KEIJOUCODE"])))
                {
                    hasError = true;
                    lstErr.Add(1);
                }
                if (_dsAM33KEIJ != null && _dsAM33KEIJ.Tables.Count > 0)
                {
                    // The shape must exist with a non-blank AM33005. Each failure adds 1, so a
                    // non-numeric, unknown code lists 1 twice.
                    strFilter = string.Format("AM33001 = '{0}' AND TRIM(AM33005) <> ''", PFunc.ObjectToString(drErrNew["KEIJOUCODE"]));
                    DataRow[] rows = _dsAM33KEIJ.Tables["AM33KEIJ"].Select(strFilter);
                    if (rows.Length == 0)
                    {
                        hasError = true;
                        lstErr.Add(1);
                        //---20160420---S--------
                        strFilter = string.Format("AM33001 = '{0}' ", PFunc.ObjectToString(drErrNew["KEIJOUCODE"]));
                        // When the shape exists but its AM33005 is blank, the code is kept in
                        // KakouMethod, which is carried over to the error row.
                        rows = _dsAM33KEIJ.Tables["AM33KEIJ"].Select(strFilter);
                        if (rows.Length != 0)
                        {
                            dr["KakouMethod"] = PFunc.ObjectToString(drErrNew["KEIJOUCODE"]);
                        }
                        //---20160420---E--------
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                hasError = true;
                lstErr.Add(1);
            }
            #endregion
            //---20170214 change---S
            #region "形コードエラーチェック"
            try
            {
                // KEI must be an integer and must exist in AM32KEIM; each failure adds 4.
                if (!PFunc.IsInteger(PFunc.ObjectToString(drErrNew["KEI"])))
                {
                    hasError = true;
                    lstErr.Add(4);
                }
                if (_dsAM32KEIM != null && _dsAM32KEIM.Tables.Count > 0)
                {
                    strFilter = string.Format("AM32001 = '{0}'", PFunc.ObjectToString(drErrNew["KEI"]));
                    DataRow[] rows = _dsAM32KEIM.Tables["AM32KEIM"].Select(strFilter);
                    if (rows.Length == 0)
                    {
                        hasError = true;
                        lstErr.Add(4);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                hasError = true;
                lstErr.Add(4);
            }
            #endregion
            //---20170214 change---E

            #region "本数エラーチェック"
            int nHonsu = 0;
            try
            {
                // The count is the evaluated result of the HONSU text, cast to int. A failed
                // evaluation counts as 0.
                nHonsu = (int)_kisnCalc.evaluate(PFunc.ObjectToString(drErrNew["HONSU"]));
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                nHonsu = 0;
            }

            // Valid counts are 1–999999. Only then is the evaluated value written to dr, so the
            // error copy keeps the text as entered.
            if (nHonsu <= 0 || nHonsu > 999999)
            {
                hasError = true;
                lstErr.Add(6);
            }
            else
            {
                dr["HONSU"] = nHonsu;
            }
            #endregion

            #region "品種存在性をチェックする"
            try
            {
                string strKind = PFunc.ObjectToString(drErrNew["HINSHU"]);
                // Only D, N, S and their doubled forms pass. A blank kind adds 2, 3 and 4;
                // anything else adds 2.
                switch (strKind)
                {
                    case "D":
                    case "DD":
                    case "N":
                    case "NN":
                    case "S":
                    case "SS":
                        break;
                    case "":
                        #region "形, 寸法, 材料必須"

                        lstErr.Add(2);
                        lstErr.Add(3);
                        lstErr.Add(4);
                        hasError = true;

                        #endregion
                        break;
                    default:
                        #region "全部必須"

                        lstErr.Add(2);
                        hasError = true;

                        #endregion
                        break;
                }

                #region "品種不整合性をチェックする"

                // Unknown kinds give an empty code and skip this block.
                string strCode = GetKindCode(PFunc.ObjectToString(drErrNew["HINSHU"]));
                if (!PFunc.IsEmpty(strCode))
                {
                    string strSort = "AM43003";
                    strFilter = string.Format("AM43002 = '{0}'", strCode);
                    DataRow[] rows = _dsAM43GKYO.Tables["AM43GKYO"].Select(strFilter, strSort);
                    if (rows != null && rows.Length >= 1)
                    {
                        // For a doubled kind, the site rows sorted by AM43003 are scanned for a
                        // value that occurs twice in a row. For example, 10, 13, 13 ends the scan
                        // with temp 2 and adds nothing, while 10, 13 leaves temp 1 and adds 2, 3
                        // and 4.
                        if (PFunc.ObjectToString(drErrNew["HINSHU"]).Length > 1)
                        {
                            string strTemp = PFunc.ObjectToString(rows[0]["AM43003"]);
                            int temp = 1;
                            for (int i = 1; i < rows.Length; i++)
                            {
                                if (strTemp == PFunc.ObjectToString(rows[i]["AM43003"]))
                                {
                                    temp++;
                                    if (temp <= 1)
                                    {

                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    strTemp = PFunc.ObjectToString(rows[i]["AM43003"]);
                                    temp = 1;
                                }

                            }
                            if (temp <= 1)
                            {
                                lstErr.Add(2);
                                lstErr.Add(3);
                                lstErr.Add(4);
                            }
                        }
                    }
                    else
                    {
                        // No site row exists for this kind code at all.
                        lstErr.Add(2);
                        lstErr.Add(3);
                        lstErr.Add(4);
                        hasError = true;
                    }
                }

                #region "材料存在性をチェックする"

                // GetMaterial returns site rows for the kind and KEI in table order. The first
                // row's column 0 must read above 0. The material comes from column 1 of the first
                // row, or of the second row for a doubled kind, which therefore needs two matching
                // rows. It is stored only on the error copy.
                DataRow[] rowsM = GetMaterial(PFunc.ObjectToString(drErrNew["HINSHU"]), PFunc.ObjectToString(drErrNew["KEI"]));
                if (rowsM.Length > 0)
                {
                    if (PFunc.ObjectToInt(rowsM[0][0]) > 0)
                    {
                        strCode = PFunc.ObjectToString(drErrNew["HINSHU"]);
                        if (strCode == "NN" || strCode == "DD" || strCode == "SS")
                        {
                            if (rowsM.Length > 1)
                            {
                                drErrNew[12] = PFunc.ObjectToString(rowsM[1][1]);
                            }
                            else
                            {
                                drErrNew[12] = "";
                                lstErr.Add(3);
                                lstErr.Add(4);
                                hasError = true;
                            }
                        }
                        else
                        {
                            drErrNew[12] = PFunc.ObjectToString(rowsM[0][1]);
                        }
                    }
                    else
                    {
                        drErrNew[12] = "";
                        lstErr.Add(3);
                        lstErr.Add(4);
                        hasError = true;
                    }
                }
                else
                {
                    drErrNew[12] = "";
                    lstErr.Add(3);
                    lstErr.Add(4);
                    hasError = true;
                }
                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                hasError = true;
                lstErr.Add(2);
                lstErr.Add(3);
                lstErr.Add(4);
            }
            #endregion

            try
            {
                // ---20160424 add ---S　●ハタラキ区分のチェック
                string strHataraki;
                // Checks HATARAKI1–6 in columns 5–10. A non-empty value must be an integer from 0
                // to 99999, and the error number is the column plus two, e.g. HATARAKI3 in column
                // 7 adds 9.
                for (int i = 5; i <= 10; i++)
                {
                    strHataraki = PFunc.ObjectToString(dr[i]);
                    if (!PFunc.IsEmpty(strHataraki))
                    {
                        if (!PFunc.IsInteger(strHataraki))
                        {
                            hasError = true;
                            lstErr.Add(i + 2);
                        }
                        else
                        {
                            if (PFunc.StringToInt(strHataraki, 0) < 0 || PFunc.StringToInt(strHataraki, 0) > 99999)
                            {
                                hasError = true;
                                lstErr.Add(i + 2);//ハタラキ区分エラー
                            }
                        }
                    }
                }
                #region ●備考チェック
                // HATARAKI7, the last CAD field, may carry a dash-separated list: an optional
                // leading V part for HANTI, then numbers that fill HATARAKI7–15. Anything else is
                // treated as a remark in BIKOU.
                string strCom = PFunc.ObjectToString(drErrNew["HATARAKI7"]);

                int nCount = 0;
                bool bOME = false;

                if (!PFunc.IsEmpty(strCom))
                {
                    string[] aryString = strCom.Split('-');
                    // With one part or more than eleven, a single integer stays in HATARAKI7 and
                    // any other text becomes BIKOU, e.g. "25" stays in HATARAKI7 while "ABC" or a
                    // twelve-part list goes to BIKOU.
                    if (aryString.Length > 11 || aryString.Length == 1)
                    {
                        if (aryString.Length == 1 && PFunc.IsInteger(aryString[0]))
                        {
                            drErrNew["BIKOU"] = "";
                            drErrNew["HATARAKI7"] = aryString[0];
                        }
                        else
                        {
                            drErrNew["BIKOU"] = strCom;
                            drErrNew["HATARAKI7"] = "";
                        }
                    }
                    else
                    {
                        // Parts are assigned in order, e.g. "V5-10--20" gives HANTI "5" and
                        // HATARAKI7 "10"; the empty part skips HATARAKI8, and HATARAKI9 gets "20".
                        // The V part uses no slot.
                        int arrayI = 12;
                        drErrNew["HATARAKI7"] = "";
                        for (int s = 0; s < aryString.Length; s++)
                        {
                            strHataraki = aryString[s];
                            if (!PFunc.IsEmpty(strHataraki))
                            {
                                if (!PFunc.IsInteger(strHataraki))
                                {
                                    // Only the first part can be a V part. The text from position
                                    // 1 goes to HANTI even when invalid. A non-integer or a value
                                    // outside 1–99 adds 22.
                                    if (aryString[s].IndexOf("V") == 0 && s == 0)//判定文字はV　and　最初のところに入力している				
                                    {
                                        strHataraki = PFunc.SubString(aryString[s], 1, aryString[s].Length);
                                        if (PFunc.IsInteger(strHataraki))//判定文字の数値は　整数であります	
                                        {
                                            if (PFunc.StringToInt(strHataraki, 0) <= 0 || PFunc.StringToInt(strHataraki, 0) > 99)//判定文字は　0から99に入力です。	
                                            {
                                                drErrNew["HANTI"] = strHataraki;//判定文字に入力した文字列は　判定文字項目に記入しました。						
                                                hasError = true;
                                                //20170214 change---S
                                                lstErr.Add(22);//判定文字エラー
                                                //20170214 change---E
                                            }
                                            else
                                            {
                                                drErrNew["HANTI"] = strHataraki;//判定文字に入力した文字列は　判定文字項目に記入しました。							
                                            }
                                        }
                                        else
                                        {
                                            drErrNew["HANTI"] = strHataraki;//判定文字に入力した文字列は　判定文字項目に記入しました。								
                                            hasError = true;
                                            //20170214 change---S
                                            lstErr.Add(22);//判定文字エラー
                                            //20170214 change---E
                                        }
                                        continue;
                                    }
                                    else if (s == aryString.Length - 1 & bOME)
                                    {
                                        drErrNew["BIKOU"] = aryString[s];
                                        continue;
                                    }
                                    else
                                    {
                                        // Any other non-numeric part turns the whole comment into
                                        // a remark through SetData and ends the parsing.
                                        hasError = SetData(drErrNew, strCom, lstErr, hasError);
                                        break;
                                    }
                                }
                                else
                                {
                                    // A tenth number would go past HATARAKI15, so the comment
                                    // becomes a remark the same way.
                                    if (nCount > 8)
                                    {
                                        hasError = SetData(drErrNew, strCom, lstErr, hasError);
                                        break;
                                    }
                                    // nCount 0 maps to HATARAKI7 and nCount 8 to HATARAKI15. An
                                    // out-of-range value adds 13 plus nCount, so HATARAKI7 reports
                                    // 13 and HATARAKI15 reports 21.
                                    drErrNew["HATARAKI" + (nCount + 7)] = aryString[s];
                                    if (PFunc.StringToInt(strHataraki, 0) < 0 || PFunc.StringToInt(strHataraki, 0) > 99999)
                                    {
                                        hasError = true;
                                        lstErr.Add(arrayI + nCount + 1);//ハタラキ区分７ーーエラー
                                    }
                                    nCount++;
                                }
                            }
                            else
                            {
                                nCount++;
                            }
                        }
                    }
                }
                // The parsed remark, process values and HANTI are copied back, so a valid row
                // carries the same split as the error copy.
                dr["BIKOU"] = drErrNew["BIKOU"];
                dr["HATARAKI7"] = drErrNew["HATARAKI7"];
                dr["HATARAKI8"] = drErrNew["HATARAKI8"];
                dr["HATARAKI9"] = drErrNew["HATARAKI9"];
                dr["HATARAKI10"] = drErrNew["HATARAKI10"]; ;
                dr["HATARAKI11"] = drErrNew["HATARAKI11"];
                dr["HATARAKI12"] = drErrNew["HATARAKI12"];
                dr["HATARAKI13"] = drErrNew["HATARAKI13"];
                dr["HATARAKI14"] = drErrNew["HATARAKI14"];
                dr["HATARAKI15"] = drErrNew["HATARAKI15"];
                dr["HANTI"] = drErrNew["HANTI"];
                #endregion

                #region "切寸のチェック"
                // Starts from the entered cut length read as an integer, which is replaced below
                // only when the shape is found.
                int nKirisun = PFunc.ObjectToInt(drErrNew["KIRISUN"]);
                strFilter = string.Format("AM33001 = '{0}'", PFunc.ObjectToString(drErrNew["KEIJOUCODE"]));
                DataRow[] foundKeij = _dsAM33KEIJ.Tables["AM33KEIJ"].Select(strFilter);
                if (foundKeij.Length > 0)
                {
                    bool bInputFlag = false;
                    // The row's kind is accepted for this shape when its code equals AM33006,
                    // AM33089 or AM33090.
                    string strKind = GetKindCode(PFunc.ObjectToString(drErrNew["HINSHU"]));
                    if (!PFunc.IsEmpty(strKind))
                    {
                        if (strKind == PFunc.ObjectToString(foundKeij[0]["AM33006"]))
                        {
                            bInputFlag = true;
                        }
                        else if (strKind == PFunc.ObjectToString(foundKeij[0]["AM33089"]))//---20150414 add ---S追加工法のチェック
                        {
                            bInputFlag = true;
                        }
                        else if (strKind == PFunc.ObjectToString(foundKeij[0]["AM33090"]))
                        {
                            bInputFlag = true;
                        }
                        else
                        {
                            bInputFlag = false;
                        }
                    }
                    if (!bInputFlag)
                    {
                        #region "マスタ情報に、品種のデータが入力されているかどうか"
                        // A mismatch adds 1 only when the shape lists at least one kind and the
                        // row's kind is known. A shape with none of the three set accepts any
                        // kind.
                        if (!PFunc.IsEmpty(PFunc.ObjectToString(foundKeij[0]["AM33006"])) ||
                            !PFunc.IsEmpty(PFunc.ObjectToString(foundKeij[0]["AM33089"])) ||
                            !PFunc.IsEmpty(PFunc.ObjectToString(foundKeij[0]["AM33090"])))
                        {
                            if (!PFunc.IsEmpty(strKind))
                            {
                                lstErr.Add(1);
                                hasError = true;
                            }
                        }
                        #endregion
                    }

                    #region "追加仕様URL有効性をチェックする"
                    // Fifteen option flags sit every fourth column from AM33013, e.g. option 1 is
                    // AM33013 and option 15 is AM33069. A flag of "1" with a matching AM37 entry
                    // can fill an empty process value. Options apply in ascending order, so
                    // copying from a higher slot reads it before its own default is set.
                    for (int i = 0; i < 15; i++)
                    {
                        string strKindName = string.Format("AM33{0:000}", (i * 4 + 13));
                        if (PFunc.ObjectToString(foundKeij[0][strKindName]) == "1")
                        {
                            if (_htAM37KOPTMst != null)
                            {
                                object objTemp = _htAM37KOPTMst[PFunc.ObjectToString(drErrNew["KEIJOUCODE"]) + "-" + (i + 1)];
                                if (objTemp != null)
                                {
                                    DataRow rowAM37KOPT = (DataRow)objTemp;
                                    // Options 1–7 fill HATARAKI1–7 in columns 5–11; options 8–15
                                    // fill HATARAKI8–15 in columns 17–24.
                                    if (i <= 6)
                                    {
                                        // When AM37003 is 1, AM37004 is written as the value.
                                        // Otherwise a positive AM37004 is a HATARAKI number to
                                        // copy from, e.g. 3 reads column 7 and 8 reads column 17.
                                        // A target is filled only when it reads as 0.
                                        if (PFunc.ObjectToInt(rowAM37KOPT["AM37003"]) == 1)
                                        {
                                            if (PFunc.ObjectToInt(dr[i + 5]) == 0)
                                            {
                                                dr[i + 5] = PFunc.ObjectToString(rowAM37KOPT["AM37004"]);
                                            }
                                        }
                                        else
                                        {
                                            if (PFunc.ObjectToInt(rowAM37KOPT["AM37004"]) > 0)
                                            {
                                                if (PFunc.ObjectToInt(dr[i + 5]) == 0)
                                                {
                                                    if (PFunc.ObjectToInt(rowAM37KOPT["AM37004"]) <= 7)
                                                    {
                                                        dr[i + 5] = dr[PFunc.ObjectToInt(rowAM37KOPT["AM37004"]) + 4];
                                                    }
                                                    else
                                                    {
                                                        dr[i + 5] = dr[PFunc.ObjectToInt(rowAM37KOPT["AM37004"]) + 9];
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (PFunc.ObjectToInt(rowAM37KOPT["AM37003"]) == 1)
                                        {
                                            if (PFunc.ObjectToInt(dr[i + 10]) == 0)
                                            {
                                                dr[i + 10] = PFunc.ObjectToString(rowAM37KOPT["AM37004"]);
                                            }
                                        }
                                        else
                                        {
                                            if (PFunc.ObjectToInt(rowAM37KOPT["AM37004"]) > 0)
                                            {
                                                if (PFunc.ObjectToInt(dr[i + 10]) == 0)
                                                {
                                                    if (PFunc.ObjectToInt(rowAM37KOPT["AM37004"]) > 7)
                                                    {
                                                        dr[i + 10] = dr[PFunc.ObjectToInt(rowAM37KOPT["AM37004"]) + 9];
                                                    }
                                                    else
                                                    {
                                                        dr[i + 10] = dr[PFunc.ObjectToInt(rowAM37KOPT["AM37004"]) + 4];
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    // A blank or "0" cut length is computed from the shape formula. This runs
                    // after the defaults above, so those defaults feed the calculation.
                    strFilter = PFunc.ObjectToString(drErrNew["KIRISUN"]);
                    if (!PFunc.IsEmpty(strFilter) && strFilter != "0"/*Mody 20151221 '切断寸が0の場合は自動計算の処理へ*/)
                    {
                        if (!PFunc.IsInteger(strFilter))
                        {
                            hasError = true;
                            lstErr.Add(5);
                        }
                        else
                        {
                            nKirisun = PFunc.StringToInt(strFilter, 0);
                        }
                    }
                    else
                    {
                        nKirisun = AutoCalcSize(dr);
                    }
                }
                // On every path, the result must be 1–13000. A shape that was not found keeps the
                // entered value, and a formula that could not be computed yields 0 and so error 5.
                if (nKirisun < 1 || nKirisun > 13000)
                {
                    hasError = true;
                    lstErr.Add(5);
                }
                else
                {
                    // Only a valid value is written back; the error copy keeps the entered text.
                    dr["KIRISUN"] = nKirisun;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure in this block, including a missing AM33KEIJ table, is recorded as
                // error 1.
                Log.WriteExceptionLog(ex);
                hasError = true;
                lstErr.Add(1);
            }

            // ---20160506 add ---S 桁数チェック
            if (PFunc.ObjectToString(drErrNew["BIKOU"]) != "" && System.Text.Encoding.Default.GetByteCount(drErrNew["BIKOU"].ToString().Trim()) >= 37)
            {
                // BIKOU may take at most 36 bytes in Encoding.Default, so a multi-byte character
                // counts more than once.
                hasError = true;
                lstErr.Add(15);
            }
            // ---20160506 add ---E

            drErrNew[13] = lstErr;
            // The error list is attached to the copy in every case. The copy enters _dtError only
            // on failure, taking INDEX and KakouMethod from dr.
            if (hasError)
            {
                drErrNew["INDEX"] = dr["INDEX"];
                drErrNew["KakouMethod"] = dr["KakouMethod"];
                _dtError.Rows.Add(drErrNew);
            }

            return hasError;
        }

        private bool SetData(DataRow rowErr, string strComment, ArrayList listErr, bool flag)
        {
            bool result = flag;
            // The whole comment becomes BIKOU. When a HANTI was already taken, only the text after
            // the first dash is kept, e.g. "V5-10-abc" gives "10-abc". HATARAKI7–15 are then all
            // cleared.
            if (rowErr["HANTI"].ToString() != "")
            {
                rowErr["BIKOU"] = strComment.Substring(strComment.IndexOf("-") + 1, strComment.Length - strComment.IndexOf("-") - 1);
            }
            else
            {
                rowErr["BIKOU"] = strComment;
                rowErr["HANTI"] = "";
            }
            rowErr["HATARAKI7"] = "";
            rowErr["HATARAKI8"] = "";
            rowErr["HATARAKI9"] = "";
            rowErr["HATARAKI10"] = "";
            rowErr["HATARAKI11"] = "";
            rowErr["HATARAKI12"] = "";
            rowErr["HATARAKI13"] = "";
            rowErr["HATARAKI14"] = "";
            rowErr["HATARAKI15"] = "";
            //20170214 change---S
            int arrayI = 12;
            // Drops one occurrence each of error numbers 13–21, since the HATARAKI7–15 values they
            // refer to were cleared.
            for (int i = 1; i <= 9; i++)
            {
                listErr.Remove(arrayI + i);
            }
            //20170214 change---E
            if (listErr.Count <= 0)
            {
                // The row counts as valid only when no error number remains; otherwise the
                // incoming flag is kept.
                result = false;
            }
            return result;
        }
        /// <summary>
        /// 工法に対する
        /// </summary>
        /// <param name="strKind"></param>
        /// <param name="strShapeCode"></param>
        /// <returns></returns>
        private bool SupportChk(string strKind, string strShapeCode)
        {
            return true;
        }

        /// <summary>
        /// 自動計算で切断寸を計算する
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private int AutoCalcSize(DataRow dr)
        {
            int resultSize = 0;
            string strExpress = "";
            // Returns 0 when the shape table is empty or the shape is not found, which IsErrData
            // then rejects as an out-of-range cut length.
            if (_dsAM33KEIJ.Tables["AM33KEIJ"].Rows.Count == 0) return resultSize;

            // The shape code is padded again, so a value without leading zeros still matches.
            string strFilter = string.Format("AM33001 = '{0}'", PFunc.ObjectToString(dr[4]).PadLeft(4, '0'));
            DataRow[] rows = _dsAM33KEIJ.Tables["AM33KEIJ"].Select(strFilter);
            //20170206 change---S
            if (rows.Length != 0)
            {
                // AM33011 holds the formula whose placeholders ①–⑮ stand for HATARAKI1–15.
                strExpress = PFunc.ObjectToString(rows[0]["AM33011"]).TrimEnd();
            }
            else
            {
                return resultSize;
            }
            //20170206 change---E
            Hashtable hashCount = new Hashtable();
            // Columns 5–11 are HATARAKI1–7 and columns 17–24 are HATARAKI8–15.
            for (int i = 0; i < 7; i++)
            {
                hashCount.Add(_strCalCount[i], dr[i + 5]);
            }
            for (int i = 7; i < 15; i++)
            {
                hashCount.Add(_strCalCount[i], dr[i + 5 + 5]);
            }

            bool bIsValid = true;
            string strName = "";
            string strTemp = strExpress;
            // Only the first 64 characters are scanned. Each placeholder found is replaced
            // everywhere by its value, e.g. "①+②*2" with 100 and 50 becomes "100+50*2". A
            // placeholder whose value reads 0 stops the work and leaves the result at 0.
            for (int i = 0; i < 32 * 2; i++)
            {
                strName = PFunc.SubString(strExpress, i, 1);
                object objTemp = hashCount[strName];
                if (objTemp != null)
                {
                    int iCount = PFunc.ObjectToInt(objTemp);
                    if (iCount == 0)
                    {
                        bIsValid = false;
                        break;

                    }
                    strTemp = strTemp.Replace(strName, iCount.ToString());
                }
            }
            if (bIsValid)
            {
                resultSize = StrCalc(strTemp, PFunc.ObjectToString(dr["KEIJOUCODE"]), PFunc.ObjectToString(dr["KEI"]), PFunc.ObjectToString(dr["HINSHU"]));
            }

            return resultSize;
        }
        /// <summary>
        /// 形状式計算
        /// </summary>
        /// <param name="strExpress"></param>
        /// <returns></returns>
        private int StrCalc(string strExpress, string KeijyouCD, string KeiCD, string strHinsyuCD)
        {
            int nRet = 0;
            try
            {
                // A blank formula returns 0.
                if (!PFunc.IsEmpty(strExpress.Trim()))
                {
                    string strKIND = "";
                    if (strHinsyuCD == "N" || strHinsyuCD == "NN")
                    {
                        strKIND = _strKIND_N;
                    }
                    else if (strHinsyuCD == "D" || strHinsyuCD == "DD")
                    {
                        strKIND = _strKIND_D;
                    }
                    else if (strHinsyuCD == "S" || strHinsyuCD == "SS")
                    {
                        strKIND = _strKIND_S;
                    }

                    CalculateExpression calcKeisan = new CalculateExpression();
                    // The evaluated result is cast to int. Then the AM34 value for shape, KEI and
                    // kind code is added, falling back to kind "000", e.g. 1200 plus a stored 30
                    // gives 1230. If neither key exists, nothing is added.
                    nRet = (int)(calcKeisan.evaluate(strExpress));

                    if (_htYotyouMst != null)
                    {
                        string strKey = string.Format("{0}-{1}-{2}", KeijyouCD, KeiCD, strKIND);
                        object objTemp = _htYotyouMst[strKey];
                        if (objTemp != null)
                        {
                            nRet = nRet + PFunc.ObjectToInt(objTemp);
                        }
                        else
                        {
                            strKey = string.Format("{0}-{1}-{2}", KeijyouCD, KeiCD, "000");
                            objTemp = _htYotyouMst[strKey];
                            if (objTemp != null)
                            {
                                nRet = nRet + PFunc.ObjectToInt(objTemp);
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // An evaluation failure is logged and 0 is returned.
                Log.WriteExceptionLog(ex);
            }

            return nRet;
        }
        /// <summary>
        /// 品種と形から材料データを取得する
        /// </summary>
        /// <param name="strKind"></param>
        /// <param name="strKei"></param>
        /// <returns></returns>
        private DataRow[] GetMaterial(string strKind, string strKei)
        {
            string strKindCD = "";
            if (strKind == "N" || strKind == "NN")
            {
                strKindCD = _strKIND_N;
            }
            else if (strKind == "D" || strKind == "DD")
            {
                strKindCD = _strKIND_D;
            }
            else if (strKind == "S" || strKind == "SS")
            {
                strKindCD = _strKIND_S;
            }
            else
            {
                // Any other kind uses the code "999", so the Select still runs.
                strKindCD = "999";
            }
            string strFilter = string.Format("AM43002 = '{0}' AND AM43003 = '{1}'", strKindCD, strKei);
            // Rows come back in table order, which IsErrData relies on when it takes the first or
            // second match.
            return _dsAM43GKYO.Tables["AM43GKYO"].Select(strFilter);
        }

        /// <summary>
        /// 該当品種を手に入るのマスタ設定に品種一文字を返す
        /// </summary>
        /// <returns></returns>
        private string GetKindCode(string strKind)
        {
            // Unknown kinds, including a blank one, return an empty string, which callers treat as
            // having no kind.
            string strKindCD = "";
            if (strKind == "N" || strKind == "NN")
            {
                strKindCD = _strKIND_N;
            }
            else  if (strKind == "D" || strKind == "DD")
            {
                strKindCD = _strKIND_D;
            }
            else if (strKind == "S" || strKind == "SS")
            {
                strKindCD = _strKIND_S;
            }

            return strKindCD;
        }

        /// <summary>
        /// CADファイルを読み込み行う
        /// </summary>
        /// <param name="strFullPath"></param>
        /// <returns></returns>
        private bool ReadFile(string strFullPath)
        {
            bool bRet = false;
            //20170214 change---S
            string strError = "CM00106";
            //20170214 change---E
            Microsoft.VisualBasic.FileIO.TextFieldParser parser = null;
            try
            {

                // Reads Shift_JIS text as comma-separated fields; quoted fields are honoured, so a
                // comma inside quotes stays within one field.
                parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(strFullPath,
                    System.Text.Encoding.GetEncoding("Shift_JIS"));
                using (parser)
                {
                    parser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                    parser.SetDelimiters(new string[] { "," });
                    parser.HasFieldsEnclosedInQuotes = true;
                    while (!parser.EndOfData)
                    {
                        string[] fields = parser.ReadFields();
                        // Lines with more than twelve fields are cut to the first twelve. Shorter
                        // lines are kept as they are and checked for missing fields later.
                        if (fields.Length > 12)//20150511　CADの情報は12件となる
                        {
                            string[] fieldsN = new string[12];
                            for (int i = 0; i < fieldsN.Length; i++)
                            {
                                fieldsN[i] = fields[i];
                            }
                            fields = fieldsN;
                        }
                        _lstCADData.Add((string[])fields);
                    }
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                // A read error stops reading, but lines already appended stay in _lstCADData.
                // CheckCADDataLoad ignores the returned flag.
                Log.WriteExceptionLog(ex);
                //---20170221 change---S
                strMsg = strError;
                //---20170221 change---E
            }
            finally
            {
                if (parser != null)
                {
                    parser.Close();
                }
            }
            return bRet;
        }

        #endregion

    }
}
