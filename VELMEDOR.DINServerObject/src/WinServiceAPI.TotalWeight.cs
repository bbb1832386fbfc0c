/*
 * Computes two per-header totals in AD01KAKH (AD01038 and AD01039) from the header's AD02KAKM
 * detail lines, and separately writes caller-supplied header and detail values back in one
 * transaction. CheckTotalWight reports whether any header still has a zero or null total.
 * UpdateAD01KAKHTotalWight loads the AM32KEIM and TEKIZAI masters, reads the details of those
 * headers, and calls GetAd01038AndAd01039 once per header id; that method merges identical detail
 * lines and sums GetTotalJyuuryou and GetTotalSadamuShaku. Both of those reach CalcJyuuryou, which
 * computes unit weight times length/1000 times count; GetTotalSadamuShaku first takes a substitute
 * length and count from GetTekizai. Writes share the m_connection transaction, which is committed
 * only when every statement has succeeded and is otherwise rolled back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Data;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
    {
    public partial class WinServiceAPI
        {

        #region Fields
        /// <summary>
        /// Static, so one database helper is shared by every WinServiceAPI instance; each query and
        /// update in these methods goes through its ExecSql.
        /// </summary>
        public static NCDataBase m_dataBase = null;
        /// <summary>
        /// Static logger that receives every exception caught in these methods before they report
        /// false.
        /// </summary>
        private static NCLogger Log = null;
        private static NCPublicFunction m_pFunc = new NCPublicFunction();
        #endregion

        #region Function UpdateAD01KAKH


        /// <summary>
        /// Check xem co record nao chua cap nhat trong lich su goi han hay khong
        /// </summary>
        /// <returns>
        /// tra ve gia tri true neu co ton tai, neu khong thi tra ve false.
        /// </returns>
        public bool CheckTotalWight()
            {
            DataSet ds = null;
            try
                {
                StringBuilder sqlCommand = new StringBuilder();
                // Counts headers where either total is zero or null; UpdateAD01KAKHTotalWight uses
                // the same condition to choose the rows it recalculates.
                sqlCommand.Append("select count(ad01001) as num from ad01kakh ");
                sqlCommand.Append("where ( AD01038 = 0 or ad01038 is null or AD01039 = 0 or ad01039 is null)");


                // ExecSql fills ds with a table named AD01KAKH, and the count comes back as a
                // single row with a column named num.
                m_dataBase.ExecSql(sqlCommand.ToString(), null, ref ds, "AD01KAKH", m_connection.Connection);
                // The null and row checks stop an empty result from throwing. Any count above
                // zero, for example 3 pending headers, gives true.
                if (ds != null && ds.Tables[0].Rows.Count > 0 && m_pFunc.ObjectToInt(ds.Tables[0].Rows[0]["num"]) > 0)
                    {
                    return true;
                    }
                }
            catch (Exception ex)
                {
                // A failed query is logged and reported as false, so the caller sees the same
                // result as when nothing is pending.
                Log.WriteExceptionLog(ex);
                return false;
                }

            return false;
            }


        /// <summary>
        /// cap nhat AD01KAKH AD01038 AD01039
        /// </summary>
        /// <param name="digitnumber"> ket qua tinh toan xuat cho de nghi xuat thanh pham mgr_? </param>
        /// <param name="weightRound">重量を丸める </param>
        /// <param name="nStandardLengthOption"> 切り上げの有無、切り上げを行うかどうか [0を切り上げを行わない、1を切り上げを行う]</param>
        /// <param name="nMinStandardLength"> 基準寸法の最低限の長さ（mm） </param>
        /// <returns></returns>
        public bool UpdateAD01KAKHTotalWight(int digitnumber, Boolean weightRound, int nStandardLengthOption, int nMinStandardLength)
            {

            // Stays false unless an UPDATE runs and succeeds. The finally block commits on true
            // and rolls back on false, so when no detail rows are pending the method returns
            // false.
            bool bResult = false;
            DataSet dsResult = null;
            NCPara para = null;
            StringBuilder sqlQuery = new StringBuilder();
            try
                {

                // Master rows are keyed by AM32001 so that detail field AD02021 can look up the
                // unit weight column AM32005 later. Hashtable.Add throws on a duplicate key, which
                // sends control to the catch and makes the method return false.
                DataSet dsKeiMst = GetAM32KEIMList(null);

                Hashtable htKeiMst = new Hashtable();
                if (dsKeiMst != null && dsKeiMst.Tables.Count > 0)
                    {
                    foreach (DataRow row in dsKeiMst.Tables["AM32KEIM"].Rows)
                        {
                        string key = m_pFunc.ObjectToString(row["AM32001"]);
                        htKeiMst.Add(key, row);
                        }
                    }


                // The TEKIZAI table is not used here; it is passed down to GetTekizai, which
                // searches it for a standard length.
                DataTable dtTekizaiMst = new DataTable();
                dsKeiMst = GetTekizaiData();
                if (dsKeiMst != null && dsKeiMst.Tables.Count > 0)
                    {
                    dtTekizaiMst = dsKeiMst.Tables["TEKIZAI"];
                    }

                // Filled from AM33KEIJ and keyed by AM33001, with the same duplicate-key behaviour
                // as htKeiMst.
                Hashtable htKeiJyo = new Hashtable();
                dsKeiMst = GetAM33KEIJList(null);
                if (dsKeiMst != null && dsKeiMst.Tables.Count > 0)
                    {
                    foreach (DataRow row in dsKeiMst.Tables["AM33KEIJ"].Rows)
                        {
                        string key = m_pFunc.ObjectToString(row["AM33001"]);
                        htKeiJyo.Add(key, row);
                        }
                    }

                sqlQuery = new StringBuilder();
                // These columns are exactly the ones GetAD02KAKM reads, and AD02024 is not among
                // them. A field added to that mapping has to be added to this list too.
                sqlQuery.Append("SELECT  ");
                sqlQuery.Append("AD02001, ");//01
                sqlQuery.Append("AD02002, ");//02
                sqlQuery.Append("AD02003, ");//03
                sqlQuery.Append("AD02004,");//04
                sqlQuery.Append("AD02005,");//05
                sqlQuery.Append("AD02006,");//06
                sqlQuery.Append("AD02007,");//07
                sqlQuery.Append("AD02008,");//08
                sqlQuery.Append("AD02009,");//09
                sqlQuery.Append("AD02010,");//10
                sqlQuery.Append("AD02011,");//11
                sqlQuery.Append("AD02012,");//12
                sqlQuery.Append("AD02013,");//13
                sqlQuery.Append("AD02014,");//14
                sqlQuery.Append("AD02015,");//15
                sqlQuery.Append("AD02016,");//16
                sqlQuery.Append("AD02017,");//17
                sqlQuery.Append("AD02018,");//18
                sqlQuery.Append("AD02019,");//19
                sqlQuery.Append("AD02020,");//20
                sqlQuery.Append("AD02021,");//21
                sqlQuery.Append("AD02022,");//22
                sqlQuery.Append("AD02023,");//23
                sqlQuery.Append("AD02025,");//24
                sqlQuery.Append("AD02026,");//25
                sqlQuery.Append("AD02027,");//26
                sqlQuery.Append("AD02028,");//27
                sqlQuery.Append("AD02029,");//28
                sqlQuery.Append("AD02030,");//29
                sqlQuery.Append("AD02031 ");	//30
                sqlQuery.Append("FROM AD02KAKM A  ");
                // The WHERE repeats CheckTotalWight's condition on the joined header, so only
                // details of headers with a zero or null total are loaded.
                sqlQuery.Append("INNER JOIN AD01KAKH B ON A.AD02001=B.AD01001 WHERE  AD01038 = 0 or ad01038 is null or AD01039 = 0 or ad01039 is null ");
                string tableName = "AD02KAKM";

                m_dataBase.ExecSql(sqlQuery.ToString(), null, ref dsResult, tableName, m_connection.Connection);
                if (dsResult.Tables[tableName].Rows.Count > 0)
                    {
                    // Groups the detail lines by header id so each AD01KAKH row is updated once,
                    // however many lines it has. For example, lines (100,1), (100,2) and (101,1)
                    // produce the ids 100 and 101.
                    var jj = from row in dsResult.Tables[tableName].AsEnumerable()
                             group row by row.Field<int>
                             ("AD02001") into grp
                             select new
                             {
                                 AD02001 = grp.Key
                             };


                    // The transaction starts only after all reads, so the master loads and the
                    // detail query run outside it. Every header update below shares it.
                    m_connection.Begin();
                    foreach (var group in jj)
                        {
                        NCArrayList paras = new NCArrayList();
                        sqlQuery = new StringBuilder();
                        // Takes this header's lines from the table already loaded instead of
                        // querying again.
                        DataRow[] arrRow = dsResult.Tables[tableName].Select("AD02001='" + group.AD02001 + "'");

                        // AD02KAKMDCへ代入
                        List<AD02KAKMDC> arrAD02KAKMDC = this.GetAD02KAKM(arrRow);

                        // Index 0 is the weight total for AD01038 and index 1 the standard-length
                        // total for AD01039. Both come back as strings from DigitMarume, and
                        // decimal.Parse turns them back into numbers.
                        string[] totalresult = GetAd01038AndAd01039(arrAD02KAKMDC, htKeiMst, dtTekizaiMst, digitnumber, weightRound, nStandardLengthOption, nMinStandardLength);

                        // OLE DB binds ? markers by position, so the parameters must be added in
                        // the order AD01038, AD01039, AD01001.
                        sqlQuery.Append(" UPDATE AD01KAKH SET AD01038 =?,AD01039=? ");
                        sqlQuery.Append(" WHERE AD01001=?  ");

                        para = new NCPara("AD01038", OleDbType.Decimal, 10, decimal.Parse(totalresult[0]));
                        paras.Add(para);

                        para = new NCPara("AD01039", OleDbType.Decimal, 10, decimal.Parse(totalresult[1]));
                        paras.Add(para);

                        para = new NCPara("AD01001", OleDbType.Decimal, 10, group.AD02001);
                        paras.Add(para);

                        sqlQuery.Append(" ");

                        bResult = m_dataBase.ExecSql(sqlQuery.ToString(), paras, m_connection.Connection, m_connection.Transaction);
                        // The first failed update stops the loop. bResult is then false, so the
                        // finally block rolls back every header already updated in this run.
                        if (!bResult)
                            {
                            break;
                            }
                        }
                    }
                }
            catch (Exception ex)
                {
                // Any exception, including one from the master loads before the transaction
                // begins, is logged and turns the result into false.
                Log.WriteExceptionLog(ex);
                bResult = false;
                }
            finally
                {
                if (bResult)
                    {
                    m_connection.Commit();
                    }
                else
                    {
                    m_connection.Rollback();
                    }
                }

            return bResult;
            }

        /// <summary>
        /// 行の尺、行の重量の取得
        /// </summary>
        /// <param name="listAd02">出庫候補・在庫ブロック情報Listのデータ</param>
        /// <param name="htKeiMst">形鋼品目詳細マスタの値</param>
        /// <returns></returns>
        private string[] GetAd01038AndAd01039(List<AD02KAKMDC> listAd02, Hashtable htKeiMst, DataTable dtTekizaiMst, int digitnumber, Boolean weightRound, int nStandardLengthOption, int nMinStandardLength)
            {
            // Running totals for the header: ad01038 accumulates weights and ad01039
            // standard-length values, with one addition per merged line.
            decimal ad01038 = 0;
            decimal ad01039 = 0;
            // Lines equal in every key field are merged into one, with AD02023 summed. AD02001,
            // AD02002, AD02023 and AD02029 to AD02031 are not part of the key. For example, two
            // lines identical except for AD02002, with AD02023 of 3 and 2, become one line with
            // AD02023 = 5, so the weight is computed once for a count of 5.
            listAd02.GroupBy(x => new
            {
                x.AD02003,
                x.AD02004,
                x.AD02005,
                x.AD02006,
                x.AD02007,
                x.AD02008,
                x.AD02009,
                x.AD02010,
                x.AD02011,
                x.AD02012,
                x.AD02013,
                x.AD02014,
                x.AD02015,
                x.AD02016,
                x.AD02017,
                x.AD02018,
                x.AD02019,
                x.AD02020,
                x.AD02021,
                x.AD02022,
                x.AD02025,
                x.AD02026,
                x.AD02027,
                x.AD02028,
            }).Select(x => new AD02KAKMDC
                {
                AD02003 = x.Key.AD02003,
                AD02004 = x.Key.AD02004,
                AD02005 = x.Key.AD02005,
                AD02006 = x.Key.AD02006,
                AD02007 = x.Key.AD02007,
                AD02008 = x.Key.AD02008,
                AD02009 = x.Key.AD02009,
                AD02010 = x.Key.AD02010,
                AD02011 = x.Key.AD02011,
                AD02012 = x.Key.AD02012,
                AD02013 = x.Key.AD02013,
                AD02014 = x.Key.AD02014,
                AD02015 = x.Key.AD02015,
                AD02016 = x.Key.AD02016,
                AD02017 = x.Key.AD02017,
                AD02018 = x.Key.AD02018,
                AD02019 = x.Key.AD02019,
                AD02020 = x.Key.AD02020,
                AD02021 = x.Key.AD02021,
                AD02022 = x.Key.AD02022,
                AD02025 = x.Key.AD02025,
                AD02026 = x.Key.AD02026,
                AD02027 = x.Key.AD02027,
                AD02028 = x.Key.AD02028,
                AD02023 = x.Sum(o => o.AD02023),
                }).ToList().ForEach(obj =>
                    {
                        // The merged object has no AD02029, AD02030 or AD02031, so these are
                        // copied from the first original line with the same key. That line always
                        // exists, because the object was built from its group.
                        var col = listAd02.FirstOrDefault(x =>
                           x.AD02003 == obj.AD02003
                           && x.AD02004 == obj.AD02004 && x.AD02005 == obj.AD02005
                           && x.AD02006 == obj.AD02006 && x.AD02007 == obj.AD02007
                           && x.AD02008 == obj.AD02008 && x.AD02009 == obj.AD02009
                           && x.AD02010 == obj.AD02010 && x.AD02011 == obj.AD02011
                           && x.AD02012 == obj.AD02012 && x.AD02013 == obj.AD02013
                           && x.AD02014 == obj.AD02014 && x.AD02015 == obj.AD02015
                           && x.AD02016 == obj.AD02016 && x.AD02017 == obj.AD02017
                           && x.AD02018 == obj.AD02018 && x.AD02019 == obj.AD02019
                           && x.AD02020 == obj.AD02020 && x.AD02021 == obj.AD02021
                           && x.AD02022 == obj.AD02022 && x.AD02025 == obj.AD02025
                           && x.AD02026 == obj.AD02026 && x.AD02027 == obj.AD02027
                           && x.AD02028 == obj.AD02028
                           );
                        obj.AD02029 = col.AD02029;
                        obj.AD02030 = col.AD02030;
                        obj.AD02031 = col.AD02031;

                        // Weight of the merged line, from the master unit weight, the length
                        // AD02022 and the summed count AD02023.
                        ad01038 += GetTotalJyuuryou(obj, htKeiMst, digitnumber, weightRound);

                        //ⅴ-093:1dong của kho hàng kệ:合格-開始
                        ad01039 += GetTotalSadamuShaku(obj, htKeiMst, dtTekizaiMst, digitnumber, weightRound, nStandardLengthOption, nMinStandardLength);
                        //ⅴ-093:1dong của kho hàng kệ:合格-終わる
                    });
            // Both totals go through DigitMarume with digitnumber and are returned as strings,
            // weight first.
            return new string[2] { m_pFunc.DigitMarume("", ad01038, 1, digitnumber), m_pFunc.DigitMarume("", ad01039, 1, digitnumber) };
            }

        /// <summary>
        /// 定尺　尺の取得
        /// </summary>
        /// <param name="ad02"></param>
        /// <param name="htKeiMst"></param>
        /// <param name="digitnumber"> ket qua tinh toan xuat cho de nghi xuat thanh pham mgr_4033 </param>
        /// <returns></returns>
        private decimal GetTotalSadamuShaku(AD02KAKMDC ad02, Hashtable htKeiMst, DataTable dtTekizaiMst, int digitnumber, Boolean weightRound, int nStandardLengthOption, int nMinStandardLength)
            {
            // Returns 0 unless the line has a positive length and count. Otherwise it returns a
            // weight recomputed at the standard length, or, when AD02021 is empty, the line's own
            // AD02031.
            decimal totalSadamuShaku = 0;
            int nAM44002 = 0;
            int nAM44004 = 0;

            // Starting values come from the line itself: AD02029 serves as length, AD02030 as
            // count and AD02031 as the result. Each is kept as a string for CalcJyuuryou and
            // StringToDecimal.
            string hensu = ad02.AD02030.ToString();
            string hensu2 = ad02.AD02031.ToString();
            string hensu3 = ad02.AD02029.ToString();


            // A line without a positive length AD02022 or a positive count AD02023 skips
            // everything and adds 0 to the AD01039 total.
            if (ad02.AD02022 > 0 && ad02.AD02023 > 0)
                {
                // GetTekizai returns true in every case, so its length and count always replace
                // the starting values. When no master length reaches AD02022 both are 0, and
                // CalcJyuuryou then gives 0.
                if (GetTekizai(ad02.AD02022, ad02.AD02023, out nAM44002, out nAM44004, dtTekizaiMst, nStandardLengthOption, nMinStandardLength))
                    {
                    hensu3 = nAM44002.ToString();
                    hensu = nAM44004.ToString();
                    }

                // With an empty AD02021 there is no master unit weight to look up, and the line's
                // AD02031 is used unchanged.
                if (!m_pFunc.IsEmpty(ad02.AD02021))
                    {
                    var row = (DataRow)htKeiMst[ad02.AD02021];
                    // Weight at the standard length. For example, unit 2.5, standard length 6000
                    // and standard count 2 give 2.5 × 6 × 2 = 30 before CalcJyuuryou's precision
                    // step.
                    hensu2 = CalcJyuuryou(m_pFunc.ObjectToDecimal(row["AM32005"]), hensu3, hensu, digitnumber, weightRound).ToString();
                    }
                totalSadamuShaku = m_pFunc.StringToDecimal(hensu2, 0);
                }

            return totalSadamuShaku;
            }



        /// <summary>
        /// 行の重量の取得
        /// </summary>
        /// <param name="ad02">在庫明細テーブル：AD02</param>
        /// <param name="htKeiMst">形鋼品目詳細マスタの値</param>
        /// <param name="digitnumber"> ket qua tinh toan xuat cho de nghi xuat thanh pham mgr_4033 </param>
        /// <returns></returns>
        private decimal GetTotalJyuuryou(AD02KAKMDC ad02, Hashtable htKeiMst, int digitnumber, Boolean weightRound)
            {
            decimal totalJuuryo = 0;

            // A null table, or a code not present in the master, gives 0, because Hashtable
            // returns null for a missing key.
            if (htKeiMst != null && htKeiMst[ad02.AD02021] != null)
                {
                var row = (DataRow)htKeiMst[ad02.AD02021];
                // AD02022 is passed as the length and AD02023 as the count, so the result is unit
                // weight × length/1000 × count.
                totalJuuryo = CalcJyuuryou(m_pFunc.ObjectToDecimal(row["AM32005"]), ad02.AD02022.ToString(), ad02.AD02023.ToString(), digitnumber, weightRound);
                }

            return totalJuuryo;
            }


        /// <summary>
        /// 重量計算
        /// </summary>
        /// <param name="dUnitJyuuryou">在庫明細テーブル：AD02026</param>
        /// <param name="strTotalSize">在庫明細テーブル：AD02027</param>
        /// <param name="strHonsu">在庫明細テーブル：AD02028</param>
        /// <param name="digitnumber"> ket qua tinh toan xuat cho de nghi xuat thanh pham mgr_4033 </param>
        /// <returns>計算した重量</returns>
        public decimal CalcJyuuryou(decimal dUnitJyuuryou, string strTotalSize, string strHonsu, int digitnumber, Boolean weightRound)
            {
            decimal d = 0.0M;
            int _digitnumber = digitnumber;
            int nJyuuryou = m_pFunc.StringToInt(strTotalSize, 0);
            int nHonsu = m_pFunc.StringToInt(strHonsu, 0);
            bool flag = weightRound;
            // A unit weight or length that is not positive, or a zero count, returns 0. A negative
            // count is allowed and yields a negative weight.
            if (dUnitJyuuryou > 0 && nJyuuryou > 0 && nHonsu != 0)
                {
                Decimal result = 0;
                // With weightRound, the unit weight and then the per-piece weight each pass
                // through m_pFunc.Round before the count is applied, so rounding happens per piece
                // rather than on the total.
                if (flag)
                    {
                    dUnitJyuuryou = m_pFunc.Round(dUnitJyuuryou);
                    result = (m_pFunc.Round((dUnitJyuuryou * ((decimal)nJyuuryou / 1000m)))) * nHonsu;//ⅴ-10664
                    }
                else
                    {
                    // Without rounding, for example, unit 2.5, length 6000 and count 3 give 2.5 ×
                    // 6000 / 1000 × 3 = 45.
                    result = (dUnitJyuuryou * (decimal)nJyuuryou / 1000m) * nHonsu;
                    }

                // digitnumber 1, 2 or 3 selects the precision. A non-zero result smaller in size
                // than one unit of that precision is raised to plus or minus that unit, so a small
                // weight never becomes 0. With 2, 0.004 becomes 0.01 and -0.004 becomes -0.01.
                if (_digitnumber == 1)
                    {
                    if (result < 0.1M && result > 0)
                        {
                        d = 0.1M;
                        }
                    else if (result > -0.1M && result < 0)
                        {
                        d = -0.1M;
                        }
                    else
                        {
                        // Other results go through DigitMarume with the "##0." format and
                        // digitnumber, and the returned value is converted back to decimal.
                        d = m_pFunc.ObjectToDecimal(m_pFunc.DigitMarume("##0.", result, 1, _digitnumber));
                        }
                    }
                else if (_digitnumber == 2)
                    {
                    if (result < 0.01M && result > 0)
                        {
                        d = 0.01M;
                        }
                    else if (result > -0.01M && result < 0)
                        {
                        d = -0.01M;
                        }
                    else
                        {
                        d = m_pFunc.ObjectToDecimal(m_pFunc.DigitMarume("##0.", result, 1, _digitnumber));
                        }
                    }
                else if (_digitnumber == 3)
                    {
                    if (result < 0.001M && result > 0)
                        {
                        d = 0.001M;
                        }
                    else if (result > -0.001M && result < 0)
                        {
                        d = -0.001M;
                        }
                    else
                        {
                        d = m_pFunc.ObjectToDecimal(m_pFunc.DigitMarume("##0.", result, 1, _digitnumber));
                        }
                    }

                else
                    {
                    // Any other digitnumber, including 0, uses 1 as the smallest non-zero size:
                    // 0.3 becomes 1 and -0.3 becomes -1.
                    if (result < 1.0M && result > 0)
                        {
                        d = 1M;
                        }
                    else if (result > -1.0M && result < 0)
                        {
                        d = -1M;
                        }
                    else
                        {
                        d = m_pFunc.ObjectToDecimal(m_pFunc.DigitMarume("##0.", result, 1, _digitnumber));
                        }
                    }
                }
            return d;
            }

        /// <summary>
        /// 定尺計算
        /// </summary>
        /// <param name="nLength">長さ</param>
        /// <param name="nHonsu">本数</param>
        /// <param name="nAM44002">定尺の計算した尺</param>
        /// <param name="nAM44004">定尺の計算した本数</param>
        /// <param name="nStandardLengthOption"> 切り上げの有無、切り上げを行うかどうか [0を切り上げを行わない、1を切り上げを行う]</param>
        /// <param name="nMinStandardLength"> 基準寸法の最低限の長さ（mm） </param>
        /// <returns>true 有定尺 false 無定尺</returns>
        public bool GetTekizai(int nLength, int nHonsu, out int nAM44002, out int nAM44004, DataTable dtTekizaiMst, int nStandardLengthOption, int nMinStandardLength)
            {

            DataRow[] arrRow = new DataRow[0];
            nAM44002 = 0;
            nAM44004 = 0;

            // Selects master rows whose AM44003 is at least the requested length, sorted
            // ascending, so arrRow[0] is the smallest such row. With AM44003 values 4000, 5500 and
            // 6000 and a length of 5000, the 5500 row is used.
            var strFilter = string.Format("AM44003 >= '{0}' ", nLength);
            var strSort = "AM44003 ";
            arrRow = dtTekizaiMst.Select(strFilter, strSort);

            // With no such row both outputs stay 0.
            if (arrRow.Length >= 1)
                {
                nAM44002 = m_pFunc.ObjectToInt(arrRow[0]["AM44002"]);
                // Count = floor(|nHonsu| / AM44004 + 0.99), carrying nHonsu's sign, which rounds
                // the quotient up unless its fraction is below 0.01. Inputs 7 and 3 give
                // floor(2.333 + 0.99) = 3; 6 and 3 give floor(2.99) = 2; -7 and 3 give -3.
                nAM44004 = m_pFunc.ObjectToInt(Math.Floor(((decimal)Math.Abs(nHonsu) / m_pFunc.ObjectToDecimal(arrRow[0]["AM44004"])) + m_pFunc.ObjectToDecimal(0.99)) * Math.Sign(nHonsu));
                }

            // The minimum-length override needs the option switched on, a minimum between 3500 and
            // 13000 inclusive in steps of 500, and a matching master row. Otherwise the values
            // above stand.
            if ((nStandardLengthOption > 0) &&
                (nMinStandardLength >= 3500 && nMinStandardLength <= 13000) &&
                (nMinStandardLength % 500 == 0) &&
                (arrRow.Length >= 1))
                {
                // Overrides when the count is less than one AM44004 unit, or when count × AM44003
                // does not exceed the minimum. The length then becomes nMinStandardLength.
                if ((Math.Floor((decimal)Math.Abs(nHonsu) / m_pFunc.ObjectToDecimal(arrRow[0]["AM44004"])) == 0) ||
                    (Math.Abs(nHonsu * m_pFunc.ObjectToInt(arrRow[0]["AM44003"])) <= nMinStandardLength))
                    {
                    nAM44002 = nMinStandardLength;
                    // The total-length test is checked first. nHonsu 3, AM44003 1000 and minimum
                    // 4000 give 3000 ≤ 4000, so the count becomes 1. With nHonsu 5, AM44004 10 and
                    // AM44003 1000, 5000 > 4000 but floor(0.5) = 0, so the count becomes 2.
                    if (Math.Abs(nHonsu * m_pFunc.ObjectToInt(arrRow[0]["AM44003"])) <= nMinStandardLength)
                        {
                        nAM44004 = Math.Sign(nHonsu);
                        }
                    else if (Math.Floor((decimal)Math.Abs(nHonsu) / m_pFunc.ObjectToDecimal(arrRow[0]["AM44004"])) == 0)
                        {
                        nAM44004 = 2 * Math.Sign(nHonsu);
                        }
                    }
                }


            // Returns true whether or not a master row matched; a missing match shows only as zero
            // outputs.
            return true;
            }

        /// <summary>
        /// Copies each row into an AD02KAKMDC through m_pFunc conversions, and an empty array
        /// yields an empty list. Every column read here must be in the query that produced the
        /// rows.
        /// </summary>
        private List<AD02KAKMDC> GetAD02KAKM(DataRow[] rows)
            {
            var rowTag = new List<AD02KAKMDC>();
            if (rows.Length != 0)
                {
                foreach (DataRow row in rows)
                    {
                    var item = new AD02KAKMDC();
                    item.AD02001 = m_pFunc.ObjectToInt(row["AD02001"]);
                    item.AD02002 = m_pFunc.ObjectToInt(row["AD02002"]);
                    item.AD02003 = m_pFunc.ObjectToInt(row["AD02003"]);
                    item.AD02004 = m_pFunc.ObjectToString(row["AD02004"]);
                    item.AD02005 = m_pFunc.ObjectToInt(row["AD02005"]);
                    item.AD02006 = m_pFunc.ObjectToInt(row["AD02006"]);
                    item.AD02007 = m_pFunc.ObjectToInt(row["AD02007"]);
                    item.AD02008 = m_pFunc.ObjectToInt(row["AD02008"]);
                    item.AD02009 = m_pFunc.ObjectToInt(row["AD02009"]);
                    item.AD02010 = m_pFunc.ObjectToInt(row["AD02010"]);
                    item.AD02011 = m_pFunc.ObjectToInt(row["AD02011"]);
                    item.AD02012 = m_pFunc.ObjectToInt(row["AD02012"]);
                    item.AD02013 = m_pFunc.ObjectToInt(row["AD02013"]);
                    item.AD02014 = m_pFunc.ObjectToInt(row["AD02014"]);
                    item.AD02015 = m_pFunc.ObjectToInt(row["AD02015"]);
                    item.AD02016 = m_pFunc.ObjectToInt(row["AD02016"]);
                    item.AD02017 = m_pFunc.ObjectToInt(row["AD02017"]);
                    item.AD02018 = m_pFunc.ObjectToInt(row["AD02018"]);
                    item.AD02019 = m_pFunc.ObjectToInt(row["AD02019"]);
                    item.AD02020 = m_pFunc.ObjectToString(row["AD02020"]);
                    item.AD02021 = m_pFunc.ObjectToString(row["AD02021"]);
                    item.AD02022 = m_pFunc.ObjectToInt(row["AD02022"]);
                    item.AD02023 = m_pFunc.ObjectToInt(row["AD02023"]);
                    item.AD02025 = m_pFunc.ObjectToString(row["AD02025"]);
                    item.AD02026 = m_pFunc.ObjectToString(row["AD02026"]);
                    item.AD02027 = m_pFunc.ObjectToString(row["AD02027"]);
                    item.AD02028 = m_pFunc.ObjectToString(row["AD02028"]);
                    item.AD02029 = m_pFunc.ObjectToInt(row["AD02029"]);
                    item.AD02030 = m_pFunc.ObjectToInt(row["AD02030"]);
                    // AD02031 is read as a decimal, unlike the integer fields around it.
                    item.AD02031 = m_pFunc.ObjectToDecimal(row["AD02031"]);
                    rowTag.Add(item);
                    }
                }
            return rowTag;
            }

        /// <summary>
        /// Writes caller-computed header values (AD01014, AD01015, AD01038, AD01039) and detail
        /// values (AD02024, AD02031) in one transaction. It commits only when every statement has
        /// succeeded and otherwise rolls back.
        /// </summary>
        public Boolean UpdateAD01KAKH_AD02KAKM(List<AD01KAKHDC> ad01List, List<AD02KAKMDC> ad02List)
            {
            bool bResult = false;
            NCPara paraAD01KAKH = null;
            NCPara paraAD02KAKM = null;

            StringBuilder sqlQueryAD01KAKH = new StringBuilder();
            StringBuilder sqlQueryAD02KAKM = new StringBuilder();
            try
                {
                m_connection.Begin();
                // All header updates run before any detail update, inside the same transaction. A
                // header failure ends the method before the detail loop, and the transaction is rolled back.
                foreach (AD01KAKHDC ad01 in ad01List)
                    {

                    // Each header gets its own parameter list. Because ? markers bind by position,
                    // the four SET values are added in SET order and AD01001 comes last.
                    NCArrayList paras = new NCArrayList();
                    sqlQueryAD01KAKH = new StringBuilder();
                    // 面積
                    sqlQueryAD01KAKH.Append("UPDATE AD01KAKH SET AD01014 =?, AD01015 =?, AD01038=?, AD01039=? WHERE AD01001 = ?  ");
                    // AD01014 = sum(AD02024)
                    paraAD01KAKH = new NCPara("AD01014", OleDbType.Decimal, 12, ad01.AD01014);
                    paras.Add(paraAD01KAKH);
                    //AD01015 = sum(AD02031)
                    paraAD01KAKH = new NCPara("AD01015", OleDbType.Decimal, 12, ad01.AD01015);
                    paras.Add(paraAD01KAKH);
                    // AD01038 Round(sum(AD01038) + SUM(AD02033),3)
                    paraAD01KAKH = new NCPara("AD01038", OleDbType.Decimal, 12, ad01.AD01038);
                    paras.Add(paraAD01KAKH);
                    // AD01039 Round(sum(AD01039) + sum(AD02034),3)
                    paraAD01KAKH = new NCPara("AD01039", OleDbType.Decimal, 12, ad01.AD01039);
                    paras.Add(paraAD01KAKH);
                    // WHERE AD01001 
                    paraAD01KAKH = new NCPara("AD01001", OleDbType.Decimal, 10, ad01.AD01001);
                    paras.Add(paraAD01KAKH);

                    bResult = m_dataBase.ExecSql(sqlQueryAD01KAKH.ToString(), paras, m_connection.Connection, m_connection.Transaction);
                    if (!bResult)
                        {
                        return false;
                        }
                    }

                // bResult is overwritten by each detail update; a header failure has already
                // returned before this loop. With two empty lists bResult
                // stays false and the transaction is rolled back.
                foreach (AD02KAKMDC ad02 in ad02List)
                    {
                    // A detail row is keyed by AD02001 plus AD02002. The parameters named AD01001
                    // and AD01002 carry those two values, and since binding is by position their
                    // names play no part in matching.
                    NCArrayList para = new NCArrayList();
                    sqlQueryAD02KAKM = new StringBuilder();

                    //In大単価を取得した数量_7100
                    sqlQueryAD02KAKM.Append("UPDATE AD02KAKM SET AD02024 =?, AD02031 =? WHERE AD02001 = ? AND AD02002 = ?");
                    // AD02024 面積
                    paraAD02KAKM = new NCPara("AD02024", OleDbType.Decimal, 12, ad02.AD02024);
                    para.Add(paraAD02KAKM);
                    // AD02031 金額
                    paraAD02KAKM = new NCPara("AD02031", OleDbType.Decimal, 12, ad02.AD02031);
                    para.Add(paraAD02KAKM);
                    // AD01001
                    paraAD02KAKM = new NCPara("AD01001", OleDbType.Decimal, 10, ad02.AD02001);
                    para.Add(paraAD02KAKM);
                    // AD01002
                    paraAD02KAKM = new NCPara("AD01002", OleDbType.Decimal, 5, ad02.AD02002);
                    para.Add(paraAD02KAKM);


                    bResult = m_dataBase.ExecSql(sqlQueryAD02KAKM.ToString(), para, m_connection.Connection, m_connection.Transaction);
                    if (!bResult)
                        {
                        break;
                        }
                    }
                }
            catch (Exception ex)
                {
                // An exception from either loop is logged and leaves bResult false, so the finally
                // block rolls back everything done in this call.
                Log.WriteExceptionLog(ex);
                bResult = false;
                }
            finally
                {
                if (bResult)
                    {
                    m_connection.Commit();
                    }
                else
                    {
                    m_connection.Rollback();
                    }
                }
            return bResult;

            }
        #endregion
        }







    /// <summary>
    /// AM30HINS
    /// </summary>
    /// <returns></returns>
    [Serializable]
    public struct AM30HINS
        {
        /// <summary>
        /// Property AM30001 MSD413 機種コード Type: string
        /// </summary>
        public string AM30001;
        /// <summary>
        /// Property AM30004 MSD421 加工種別 Type: int
        /// </summary>
        public int AM30004;
        /// <summary>
        /// Property AM30005 MSD422 加工名称 Type: string
        /// </summary>
        public string AM30005;
        }

    /// <summary>
    /// Serializable value type of five int fields with no behaviour of its own. As a struct it is
    /// copied on assignment, so changing a copy leaves the original unchanged.
    /// </summary>
    [Serializable]
    public struct KEIJCoordinates
        {
        // 座標使用区分
        public int UsingKbn;
        // レンズ角度区分
        public int LensAngleKbn;
        // X座標
        public int CoordinatesX;
        // Y座標
        public int CoordinatesY;
        // コード必須
        public int Required;
        }

    /// <summary>
    /// Serializable pair of int fields, a flag and a value, with no behaviour; like the struct
    /// above it is copied by value.
    /// </summary>
    [Serializable]
    public struct KEIJDivision
        {
        // 区分フラグ
        public int UseFlg;
        // 区分
        public int UseValue;
        }
    }
