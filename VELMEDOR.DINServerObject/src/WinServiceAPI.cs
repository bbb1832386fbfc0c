/*
 * Builds parameterised SQL over the AD01/AD02 order tables and AM* master tables, runs it through
 * m_dataBase.ExecSql on the shared m_connection, and hands results back as DataSets or success
 * flags. Each query method assembles its statement in a StringBuilder, adding a "?" placeholder
 * and a matching NCPara in the same order, because OleDb binds placeholders by position rather
 * than by name. The write methods call m_connection.Begin before their first statement and end in
 * a finally block that commits when bRet is true and rolls back otherwise. Exceptions are never
 * rethrown: they go to Log.WriteExceptionLog and the caller sees a null DataSet or false.
 */
namespace VELMEDOR.DINServerObject
{
	#region using
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;
	using System.Text.RegularExpressions;
	using VELMEDOR.NCFrameWork;
	using System.Collections;
	using System.Collections.Generic;
	#endregion
	/// <summary>
	/// WinServiceAPIクラス
	/// </summary>
	public partial class WinServiceAPI
	{
    /// <summary>
    /// Returns one row per group of order header and related keys, with the AD02031 amounts of the
    /// detail rows spread into fixed columns D10…D51 by their AD02021 code; ArrySearch limits the
    /// headers included.
    /// </summary>
    public DataSet GetInputDataList3(AD01KAKHDC ad01DC)
    {
        DataSet ds = null;

        try
        {
            NCArrayList para = new NCArrayList();
            NCPara ncPara = null;

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT  ");
            sb.Append("A.AD01007, A.AD01008, D.AM23003 AS BUI, ");
            sb.Append("A.AD01020, AM30002, AM22002, AM31002, ");
            // Each SUM(IIF(...)) pivots one code into its own column: a detail row with AD02021 =
            // '013' and AD02031 = 5 adds 5 to D13 and 0 to every other D column.
            sb.Append("SUM(IIF(B.AD02021 = '010', B.AD02031, 0)) AS D10, ");
            sb.Append("SUM(IIF(B.AD02021 = '013', B.AD02031, 0)) AS D13, ");
            sb.Append("SUM(IIF(B.AD02021 = '016', B.AD02031, 0)) AS D16, ");
            sb.Append("SUM(IIF(B.AD02021 = '019', B.AD02031, 0)) AS D19, ");
            sb.Append("SUM(IIF(B.AD02021 = '022', B.AD02031, 0)) AS D22, ");
            sb.Append("SUM(IIF(B.AD02021 = '025', B.AD02031, 0)) AS D25, ");
            sb.Append("SUM(IIF(B.AD02021 = '029', B.AD02031, 0)) AS D29, ");
            sb.Append("SUM(IIF(B.AD02021 = '032', B.AD02031, 0)) AS D32, ");
            sb.Append("SUM(IIF(B.AD02021 = '035', B.AD02031, 0)) AS D35, ");
            sb.Append("SUM(IIF(B.AD02021 = '038', B.AD02031, 0)) AS D38, ");
            sb.Append("SUM(IIF(B.AD02021 = '041', B.AD02031, 0)) AS D41, ");
            sb.Append("SUM(IIF(B.AD02021 = '051', B.AD02031, 0)) AS D51 ");
            // The joins are nested in parentheses, one pair per extra join, and every join is LEFT
            // OUTER so headers without details or master rows still appear, with NULL master
            // columns.
            sb.Append("FROM (((((AD01KAKH A ");
            sb.Append("LEFT OUTER JOIN AD02KAKM B ON A.AD01001 = B.AD02001)");
            sb.Append("LEFT OUTER JOIN AM31KYOD F ON B.AD02020 = F.AM31001) ");
            sb.Append("LEFT OUTER JOIN AM22KAIM C ON A.AD01007 = C.AM22001) ");
            sb.Append("LEFT OUTER JOIN AM23BUIM D ON (A.AD01008 = D.AM23002 AND D.AM23001 = 1)) ");
            sb.Append("LEFT OUTER JOIN AM30HINS E ON A.AD01012 = E.AM30001) ");
            sb.Append("WHERE 1 = 1 ");

            // An empty ArrySearch adds no filter, so WHERE 1 = 1 matches every header.
            if (ad01DC.ArrySearch.Count > 0)
            {
                sb.Append("AND A.AD01001 IN ( ");

                int temp = 0;
                // Each entry is converted with ObjectToInt and bound as its own numeric parameter;
                // three entries produce "IN (  ?  , ?  , ? )".
                for (int i = 0; i < ad01DC.ArrySearch.Count; i++)
                {
                    temp = m_pFunc.ObjectToInt(ad01DC.ArrySearch[i]);
                    // Only the first placeholder omits the leading comma, which keeps the IN list
                    // well formed.
                    if (i == 0)
                    {
                        sb.Append(" ? ");
                        ncPara = new NCPara("AD01001_" + i, OleDbType.Numeric, 0, temp);
                        para.Add(ncPara);
                    }
                    else
                    {
                        sb.Append(" , ? ");
                        ncPara = new NCPara("AD01001_" + i, OleDbType.Numeric, 0, temp);
                        para.Add(ncPara);
                    }
                }
                sb.Append(") ");
            }

            // AD01012 and AD02020 are grouped and sorted on but not selected, so one header can
            // yield several rows that differ only by those keys.
            sb.Append("GROUP BY A.AD01007 , A.AD01008, A.AD01012, B.AD02020, A.AD01020, D.AM23003, AM30002, AM22002, AM31002 ");
            sb.Append("ORDER BY A.AD01007 , A.AD01008, A.AD01012, B.AD02020, A.AD01020 ");

            m_dataBase.ExecSql(sb.ToString(), para, ref ds, "INPUTDATA", m_connection.Connection);

        }
        catch (Exception ex)
        {
            // On failure the error is logged and ds is returned as whatever ExecSql left in it,
            // null if it never filled it.
            Log.WriteExceptionLog(ex);
        }

        return ds;
    }

        /// <summary>
        /// AM04MAKRリストボックスのデータを取得する
        /// </summary>
        /// <returns>
        /// dsDATA:DataSet
        /// </returns>
        public DataSet GetAM04MAKRList(AM04MAKRDC am04DC)
        {
            DataSet dsDATA = null;
            NCArrayList aryPara = new NCArrayList();
            NCPara para = null;
            try
            {
                // Lists AM04MAKR codes and names for a list box, optionally filtered by an exact
                // code and a partial name; a null am04DC returns every row ordered by code.
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append("SELECT A.AM04001, A.AM04002 ");
                strSQL.Append("FROM AM04MAKR A  ");
                strSQL.Append("Where 1 = 1 ");

                if (am04DC != null)
                {
                    // Code is bound as a three-character Char parameter for an exact match.
                    if (!m_pFunc.IsEmpty(am04DC.Code))
                    {
                        strSQL.Append("AND A.AM04001 = ? ");
                        para = new NCPara("AM04001", OleDbType.Char, 3, am04DC.Code);
                        aryPara.Add(para);
                    }
                    if (!m_pFunc.IsEmpty(am04DC.Name))
                    {
                        // The name is wrapped in % wildcards for a contains match: "AB" becomes
                        // "%AB%".
                        string strVal = string.Format("%{0}%", am04DC.Name);
                        strSQL.Append("AND A.AM04002 Like ? ");
                        para = new NCPara("AM04002", OleDbType.Char, 32, strVal);
                        aryPara.Add(para);
                    }
                }
                strSQL.Append("ORDER BY A.AM04001");
                m_dataBase.ExecSql(strSQL.ToString(), aryPara, ref dsDATA, "AM04MAKR", m_connection.Connection);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            return dsDATA;
        }

        /// <summary>
        /// 注文書リストボックスのデータを取得する
        /// </summary>
        /// <returns>
        /// dsDATA:DataSet
        /// </returns>
        ///<param name = "ad01DC">得意先</param>
        ///<param name = "bGroup">Groupフラグ</param>
        ///<param name = "nGroup">Group情報</param>
        ///<param name = "strOrderBy">順序</param>
        public DataSet GetEFUList(ArrayList ad01DC, bool bGroup, int nGroup, string strOrderBy, ArrayList ad02DC)
        {
            // Returns order rows (header AA.AD01* joined to detail AD02*) enriched from eight
            // master tables; bGroup folds details into one row per header and shared detail
            // fields, nGroup bits choose which extra columns are grouped, and strOrderBy can
            // replace the default sort.
            DataSet dsDATA = null;
            try
            {
                NCArrayList aryPara = new NCArrayList();
                StringBuilder strSQL = new StringBuilder();
                NCPara para = null;

                #region SELECT文
                strSQL.Append("SELECT AA.AD01001, AA.AD01002, AA.AD01003, AA.AD01005, AA.AD01006,  ");
                strSQL.Append("AA.AD01007, AA.AD01008,  ");
                strSQL.Append("AA.AD01009, AA.AD01010, AA.AD01012, AD01019, ");
                // In grouped mode the detail key AD02001 is left out and AD02002 is the subquery's
                // min(B.AD02002), so the outer column list must follow the same branch as the
                // inner one.
                if (!bGroup)
                {
                    strSQL.Append("AA.AD02001, AA.AD02002, ");
                }
                else
                {
                    strSQL.Append(" AA.AD02002, ");
                }
                strSQL.Append("AA.AD02003, AA.AD02004, AA.AD02005, AA.AD02006, AA.AD02007, ");
                strSQL.Append("AA.AD02008, AA.AD02009, AA.AD02010, AA.AD02011, AA.AD02012, AA.AD02013, AA.AD02014, AA.AD02015, ");
                strSQL.Append("AA.AD02016, AA.AD02017, AA.AD02018, AA.AD02019, AA.AD02020, AA.AD02021, AA.AD02022, ");
                strSQL.Append("AA.AD02023, AA.AD02024, AA.AD02026, AA.AD02028, AA.AD02029, AA.AD02030, ");
                strSQL.Append("BB.AM30002, BB.AM30003, CC.AM22002, EE.AM23003, ");
                // AM32002 is computed by appending the last two characters of the trimmed
                // GG.AM32002 to BB.AM30005.
                strSQL.Append("DD.AM05003, DD.AM05005, DD.AM05006, FF.AM31002 ,  FF.AM31003,  FF.AM31004, BB.AM30005 + RIGHT(TRIM(GG.AM32002),2) AS AM32002, GG.AM32004, GG.AM32010, ");

                strSQL.Append("HH.AM33001, HH.AM33002, HH.AM33003, HH.AM33004, HH.AM33005, ");
                strSQL.Append("HH.AM33006, HH.AM33007, HH.AM33008, HH.AM33009, HH.AM33010, HH.AM33011, ");

                // AM33012 is derived as the AM33001 code with ".jpg" appended.
                strSQL.Append("HH.AM33001 + '.jpg' AS AM33012 , HH.AM33013, HH.AM33014, HH.AM33015, HH.AM33016, HH.AM33017, ");
                strSQL.Append("HH.AM33018, HH.AM33019, HH.AM33020, HH.AM33021, HH.AM33022, HH.AM33023, ");
                strSQL.Append("HH.AM33024, HH.AM33025, HH.AM33026, HH.AM33027, HH.AM33028, HH.AM33029, ");
                strSQL.Append("HH.AM33030, HH.AM33031, HH.AM33032, HH.AM33033, HH.AM33034, HH.AM33035, ");
                strSQL.Append("HH.AM33036, HH.AM33037, HH.AM33038, HH.AM33039, HH.AM33040, HH.AM33041, ");
                strSQL.Append("HH.AM33042, HH.AM33043, HH.AM33044, HH.AM33045, HH.AM33046, HH.AM33047, ");
                strSQL.Append("HH.AM33048, HH.AM33049, HH.AM33050, HH.AM33051, HH.AM33052, HH.AM33053, ");
                strSQL.Append("HH.AM33054, HH.AM33055, HH.AM33056, HH.AM33057, HH.AM33058, HH.AM33059, ");
                strSQL.Append("HH.AM33060, HH.AM33061, HH.AM33062, HH.AM33063, HH.AM33064, HH.AM33065, ");
                strSQL.Append("HH.AM33066, HH.AM33067, HH.AM33068, HH.AM33069, HH.AM33070, HH.AM33071, ");
                strSQL.Append("HH.AM33072, HH.AM33073, HH.AM33074, HH.AM33075, HH.AM33076, HH.AM33077, HH.AM33078, HH.AM33079, ");
                strSQL.Append("HH.AM33080, HH.AM33081, HH.AM33082, HH.AM33083, HH.AM33084, HH.AM33085, HH.AM33086, HH.AM33087, ");
                strSQL.Append("HH.AM33088, HH.AM33089, HH.AM33090, HH.AM33091, ");
                strSQL.Append("HH.AM33098, TRIM(AM04002) AS AM04002 ");
                #endregion

                #region FROM句
                // The inner SELECT becomes derived table AA, and the nine open parentheses are
                // closed one by one by the join chain below.
                strSQL.Append("FROM ((((((((( ");
                strSQL.Append("SELECT A.AD01001, A.AD01002, A.AD01003, A.AD01005, A.AD01006,  ");
                strSQL.Append("A.AD01007, A.AD01008,  ");
                strSQL.Append("A.AD01009, A.AD01010, A.AD01012, AD01019, ");
                if (!bGroup)
                {
                    strSQL.Append("B.AD02001, B.AD02002, ");
                }
                else
                {
                    strSQL.Append("min(B.AD02002) as AD02002, ");
                }
                strSQL.Append("B.AD02003, B.AD02004, B.AD02005, B.AD02006, B.AD02007, ");
                strSQL.Append("B.AD02008, B.AD02009, B.AD02010, B.AD02011, B.AD02012, B.AD02013, B.AD02014, B.AD02015, ");
                strSQL.Append("B.AD02016, B.AD02017, B.AD02018, B.AD02019, B.AD02020, B.AD02021, B.AD02022,  ");
                // When grouped, AD02029 is forced to 0 because it is neither aggregated nor in the
                // GROUP BY.
                if (bGroup)
                {
                    strSQL.Append(" 0 AS AD02029, ");
                }
                else
                {
                    strSQL.Append(" B.AD02029, ");
                }
                // Grouping sums the quantity-like columns AD02023, AD02024 and AD02030 across
                // merged details.
                if (bGroup)
                {
                    strSQL.Append("SUM(B.AD02023) AS AD02023, SUM(B.AD02024) AS AD02024, SUM(B.AD02030) AS AD02030 ");
                    // Bit 1 of nGroup keeps AD02026 as a grouping column; otherwise one MAX value
                    // is taken per group. For example nGroup = 1 groups on AD02026 and takes
                    // MAX(AD02028), while nGroup = 3 groups on both.
                    if ((nGroup & 1) > 0)
                    {
                        strSQL.Append(", B.AD02026 ");
                    }
                    else
                    {
                        strSQL.Append(", MAX(B.AD02026) AS AD02026 ");
                    }
                    // Bit 2 of nGroup does the same for AD02028; these two checks must agree with
                    // the GROUP BY additions below.
                    if ((nGroup & 2) > 0)
                    {
                        strSQL.Append(", B.AD02028 ");
                    }
                    else
                    {
                        strSQL.Append(", MAX(B.AD02028) AS AD02028 ");
                    }
                }
                else
                {
                    strSQL.Append("B.AD02023, B.AD02024, B.AD02025, B.AD02026,  B.AD02028, B.AD02030 ");
                }
                strSQL.Append("FROM AD01KAKH A, AD02KAKM B ");
                // The WHERE clause ends in AND, which is completed by the ad01DC OR-group or by
                // the ad02DC condition that follows.
                strSQL.Append("WHERE A.AD01001 = B.AD02001 AND ");

                // Each header in ad01DC adds "A.AD01001 = ?", joined by OR and wrapped in one pair
                // of parentheses; two entries give "(A.AD01001 = ? OR A.AD01001 = ? ) ".
                if (ad01DC != null)
                {
                    for (int i = 0; i < ad01DC.Count; i++)
                    {
                        AD01KAKHDC dc = (AD01KAKHDC)ad01DC[i];
                        if (i == 0)
                        {
                            strSQL.Append("(");
                            strSQL.Append("A.AD01001 = ? ");
                            para = new NCPara(i + "AD01001", OleDbType.Numeric, 0, dc.AD01001);
                            aryPara.Add(para);
                        }
                        else
                        {
                            strSQL.Append("OR A.AD01001 = ? ");
                            para = new NCPara(i + "AD01001", OleDbType.Numeric, 0, dc.AD01001);
                            aryPara.Add(para);
                        }
                        // The closing parenthesis is written after the last element, so a
                        // one-element list opens and closes in the same pass.
                        if (i == ad01DC.Count - 1)
                        {
                            strSQL.Append(") ");
                        }
                    }
                }

                // Selects specific detail lines of one header: only the first element's AD02001 is
                // bound as the header key, and every element's AD02002 goes into the IN list.
                if (ad02DC != null)
                {
                    for (int i = 0; i < ad02DC.Count; i++)
                    {
                        AD02KAKMDC dc = (AD02KAKMDC)ad02DC[i];
                        if (i == 0)
                        {
                            // The header parameter is added before the first AD02002 parameter
                            // because it precedes that placeholder in the SQL text.
                            strSQL.Append(" A.AD01001 = ?  AND B.AD02002 IN (");
                            para = new NCPara("AD01001", OleDbType.Numeric, 0, dc.AD02001);
                            aryPara.Add(para);
                            strSQL.Append("?");
                            para = new NCPara(i + "AD02002", OleDbType.Numeric, 0, dc.AD02002);
                            aryPara.Add(para);
                        }
                        else
                        {
                            strSQL.Append(",? ");
                            para = new NCPara(i + "AD02002", OleDbType.Numeric, 0, dc.AD02002);
                            aryPara.Add(para);
                        }
                        if (i == ad02DC.Count - 1)
                        {
                            strSQL.Append(") ");
                        }
                    }
                }

                // The GROUP BY lists every non-aggregated inner column, plus AD02026 and AD02028
                // only when their nGroup bits are set.
                if (bGroup)
                {
                    strSQL.Append("GROUP BY A.AD01001, A.AD01002, A.AD01003, A.AD01005, A.AD01006, A.AD01007, A.AD01008, ");
                    strSQL.Append("A.AD01009, A.AD01010, A.AD01012, AD01019, ");
                    strSQL.Append("B.AD02003, B.AD02004, B.AD02005, B.AD02006, B.AD02007, ");
                    strSQL.Append("B.AD02008, B.AD02009, B.AD02010, B.AD02011, B.AD02012, B.AD02013, B.AD02014, B.AD02015, ");
                    strSQL.Append("B.AD02016, B.AD02017, B.AD02018, B.AD02019, B.AD02020, B.AD02021, B.AD02022 ");
                    if ((nGroup & 1) > 0)
                    {
                        strSQL.Append(", B.AD02026 ");
                    }
                    if ((nGroup & 2) > 0)
                    {
                        strSQL.Append(", B.AD02028 ");
                    }
                }
                strSQL.Append(") AA ");
                // Header codes are trimmed before matching the master keys, so padded values in AA
                // still find their master rows.
                strSQL.Append("LEFT OUTER JOIN AM30HINS BB ON TRIM(AA.AD01012) = BB.AM30001) ");
                strSQL.Append("LEFT OUTER JOIN AM22KAIM CC ON TRIM(AA.AD01007) = CC.AM22001) ");
                strSQL.Append("LEFT OUTER JOIN AM23BUIM EE ON (TRIM(AA.AD01008) = EE.AM23002 AND EE.AM23001 = 1)) ");
                strSQL.Append("LEFT OUTER JOIN AM31KYOD FF ON AA.AD02020 = FF.AM31001) ");
                strSQL.Append("LEFT OUTER JOIN AM32KEIM GG ON AA.AD02021 = GG.AM32001) ");
                strSQL.Append("LEFT OUTER JOIN AM05GENB DD ON AA.AD01002 = DD.AM05001) ");
                strSQL.Append("LEFT OUTER JOIN AM33KEIJ HH ON AA.AD02004 = HH.AM33001) ");
                // The II join needs four matching keys, and JJ is reached only through II, so
                // AM04002 is NULL when no II row matches.
                strSQL.Append("LEFT OUTER JOIN AM43GKYO II ON AA.AD01002 = II.AM43001 AND TRIM(AA.AD01012) = II.AM43002 AND AA.AD02021 = II.AM43003 AND AA.AD02020 = II.AM43004) ");
                strSQL.Append("LEFT OUTER JOIN AM04MAKR JJ ON II.AM43006 = JJ.AM04001 ");
                #endregion

                // A non-empty strOrderBy is used only if it consists of word characters,
                // whitespace, dots and commas; "AA.AD01001, AA.AD02002 DESC" passes, while text
                // with quotes or semicolons adds no ORDER BY at all.
                if (strOrderBy != "")
                {
                    // A null strOrderBy reaches this branch too (null differs from ""), fails the
                    // null check, and leaves the result unsorted.
                    if (strOrderBy != null && Regex.IsMatch(strOrderBy, @"^[\w\s\.,]+$"))
                    {
                        strSQL.Append("ORDER BY ");
                        strSQL.Append(strOrderBy);
                    }
                }
                else if (!bGroup)
                {
                    // The default sort applies only to ungrouped output with strOrderBy == "";
                    // grouped output with an empty order string is not sorted.
                    strSQL.Append("ORDER BY AA.AD02001 desc, AA.AD02002 asc");
                }

                m_dataBase.ExecSql(strSQL.ToString(), aryPara, ref dsDATA, "EFULIST", m_connection.Connection);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }

            return dsDATA;
        }

        /// <summary>
        /// AD01KAKHの更新日を本日に更新する。
        /// </summary>
        /// <param name="ar01DC"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public bool UpdateEFuStatus(AD01KAKHDC ar01DC,bool flag)
        {
            // Stamps AD01024 with today's date as an eight-digit yyyyMMdd integer on the headers
            // selected by Comment1, by AD01001, or both, inside its own transaction.
            bool bRet = false;

            try
            {
                NCArrayList para = new NCArrayList();
                NCPara ncPara;
                StringBuilder sb = new StringBuilder();

                //更新処理
                sb.Append("UPDATE AD01KAKH SET AD01024 = ? ");

                //AD01001（得意先）
                sb.Append("WHERE 1 = 1 ");

                // Comment1 holds a comma-separated list of header IDs. Each entry is trimmed,
                // stripped of single quotes and parsed as a long; entries that fail to parse are
                // dropped, so "'12', 34 ,x" yields "12,34".
                if (!m_pFunc.IsEmpty(ar01DC.Comment1))
                {
                    List<string> ids = new List<string>();
                    foreach (string id in ar01DC.Comment1.Split(','))
                    {
                        long val;
                        if (long.TryParse(id.Trim().Trim('\''), out val))
                        {
                            ids.Add(val.ToString());
                        }
                    }
                    // The IDs are written straight into the SQL, which is possible because each
                    // one has already been reformatted from a parsed long.
                    sb.AppendFormat("AND AD01001 IN({0}) ", string.Join(",", ids));
                }

                // The date string is converted to an int with a fallback of 0 when it does not
                // parse.
                int dtmToday = m_pFunc.StringToInt(DateTime.Today.ToString("yyyyMMdd"), 0);

                // This parameter is added first because the SET clause's "?" precedes the optional
                // AD01001 placeholder in the SQL text.
                ncPara = new NCPara(":AD01024", OleDbType.Numeric, 0, dtmToday);
                para.Add(ncPara);

                // Only a positive AD01001 adds the key filter; with neither filter, WHERE 1 = 1
                // matches every row of AD01KAKH.
                if (ar01DC.AD01001 > 0)
                {
                    sb.Append("AND AD01001 = ? ");

                    ncPara = new NCPara(":AD01001", OleDbType.Numeric, 0, ar01DC.AD01001);
                    para.Add(ncPara);
                }

                //トランザクション開始・更新処理
                m_connection.Begin();

                // The transaction is begun just before execution, and the finally block commits or
                // rolls back based only on ExecSql's return value.
                bRet = m_dataBase.ExecSql(sb.ToString(), para, m_connection.Connection, m_connection.Transaction);


            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                if (bRet)
                {
                    m_connection.Commit();
                }
                else
                {
                    m_connection.Rollback();
                }
            }

            return bRet;
        }

    /// <summary>
    /// AM35KAKOリストボックスのデータを取得する
    /// </summary>
    /// <returns>
    /// dsDATA:DataSet
    /// </returns>
    public DataSet GetAM35KAKOList(AM35KAKODC am35DC)
    {
        DataSet dsDATA = null;
        NCArrayList aryPara = new NCArrayList();
        NCPara para = null;
        try
        {
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("Select A.AM35001, TRIM(A.AM35002) AS AM35002, TRIM(A.AM35003) AS AM35003 ");
            strSQL.Append("From AM35KAKO A ");
            strSQL.Append("Where 1 = 1 ");
            // Lists AM35KAKO codes with trimmed names, filtered to one two-character code when
            // am35DC supplies a non-empty AM35001.
            if (am35DC != null && !m_pFunc.IsEmpty(am35DC.AM35001))
            {
                strSQL.Append("And A.AM35001 = ? ");
                para = new NCPara(":AM35001", OleDbType.Char, 2, am35DC.AM35001);
                aryPara.Add(para);
            }
            strSQL.Append("Order By A.AM35001");
            m_dataBase.ExecSql(strSQL.ToString(), aryPara, ref dsDATA, "AM35KAKO", m_connection.Connection);
        }
        catch (Exception ex)
        {
            Log.WriteExceptionLog(ex);
        }
        return dsDATA;
    }

    /// <summary>
    /// Reads AM10GBTT rows for the AM10001 key in am10DC; a null am10DC throws here, and the
    /// exception is logged and null returned.
    /// </summary>
    public DataSet GetAM10List(AM10GBTTDC am10DC)
    {
        DataSet dsDATA = null;

        try
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT AM10001, AM10002, AM10003, AM10004 ");
            sb.Append("FROM AM10GBTT ");
            sb.Append("WHERE AM10001 = ? ");

            NCArrayList para = new NCArrayList();
            NCPara wk = new NCPara("AM10001", OleDbType.Numeric, 0, am10DC.AM10001);
            para.Add(wk);

            m_dataBase.ExecSql(sb.ToString(), para, ref dsDATA, "AM10GBTT", m_connection.Connection);

        }
        catch (Exception ex)
        {
            Log.WriteExceptionLog(ex);
        }

        return dsDATA;
    }

    /// <summary>
    /// Returns each distinct (AC01001, AC01002) pair, trimmed, ordered by AC01001; the GROUP BY
    /// removes duplicates before trimming is applied.
    /// </summary>
    public DataSet GetAC01FILEVESION()
    {
        DataSet dsDATA = null;

        try
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT TRIM(AC01001) AS AC01001, TRIM(AC01002) AS AC01002 ");
            sb.Append("FROM AC01FILEVESION ");
            sb.Append("GROUP BY AC01001, AC01002 ");
            sb.Append("ORDER BY AC01001 ");

            NCArrayList para = new NCArrayList();

            m_dataBase.ExecSql(sb.ToString(), para, ref dsDATA, "FILEVESION", m_connection.Connection);

        }
        catch (Exception ex)
        {
            Log.WriteExceptionLog(ex);
        }

        return dsDATA;
    }

    /// <summary>
    /// Loads three reference tables into one DataSet by passing the same dsDATA by ref under the
    /// table names AM33KEIJ, AM34KYOC and AM37KOPT; no parameters are needed, so null is passed.
    /// </summary>
    public DataSet GetDataForCalculation()
    {
        DataSet dsDATA = null;
        try
        {
            //基礎データ取得
            NCArrayList param = new NCArrayList();
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append(" SELECT am33001,am33011 FROM am33keij ORDER BY am33001 asc ");
            // If an earlier query throws, the later ones are skipped and the partly filled dsDATA
            // is returned.
            m_dataBase.ExecSql(strSQL.ToString(), null, ref dsDATA, "AM33KEIJ", m_connection.Connection);

            //共通設定用データ取得
            StringBuilder strSQL2 = new StringBuilder();
            strSQL2.Append(" SELECT am34001,am34002,am34003,am34004 FROM am34kyoc ");
            m_dataBase.ExecSql(strSQL2.ToString(), null, ref dsDATA, "AM34KYOC", m_connection.Connection);

            //工程毎の所要時間登録用データ取得
            StringBuilder strSQL3 = new StringBuilder();
            strSQL3.Append(" SELECT am37001,am37002,am37003,am37004 FROM am37kopt ");
            m_dataBase.ExecSql(strSQL3.ToString(), null, ref dsDATA, "AM37KOPT", m_connection.Connection);
        }
        catch (Exception ex)
        {
            Log.WriteExceptionLog(ex);
        }
        return dsDATA;
    }

        /// <summary>
        /// Saves AM05GENB rows and their dependent AD01KAKH rows in one transaction: after each
        /// master row is written, its new code is copied into every AD01KAKH row filed under that
        /// row's AM05016 key, and those rows are updated too.
        /// </summary>
        public bool UpdateMasterTables(List<AM05GENBDC> objDC1, Dictionary<string, List<AD01KAKHDC>> objDC2)
        {
            bool bRet = false;
            try
            {
                //トランザクション開始
                m_connection.Begin();

                // An empty objDC1 leaves bRet false, so the finally block rolls back and false is
                // returned.
                for (int i = 0; i < objDC1.Count; i++)
                {
                    AM05GENBDC item = objDC1[i];
                    //DBへ更新する
                    bRet = item.UpdateTable(m_connection.Connection, m_connection.Transaction);
                    if (!bRet)
                    {
                        break;
                    }

                    // MaxCode is read after UpdateTable on the same connection and transaction, so
                    // the code assigned to the dependents is taken after this master row has been
                    // written.
                    int iMaxCode = item.MaxCode(m_connection.Connection, m_connection.Transaction);

                    // Masters whose AM05016 has no entry, or a null list, update only themselves
                    // and keep bRet from their own UpdateTable.
                    if (objDC2.ContainsKey(item.AM05016))
                    {
                        List<AD01KAKHDC> ad01DC = objDC2[item.AM05016];
                        if (ad01DC != null)
                        {
                            for (int j = 0; j < ad01DC.Count; j++)
                            {
                                // Each dependent row is given the master code before it is
                                // written.
                                ad01DC[j].AD01002 = iMaxCode;
                                // DBへ更新する
                                bRet = ad01DC[j].UpdateTable(m_connection.Connection, m_connection.Transaction);
                                if (!bRet)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // The inner break leaves only the inner loop, so this check is what stops the
                    // outer loop after a dependent row fails.
                    if (!bRet)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception forces bRet to false so the finally block rolls back every update
                // made so far.
                Log.WriteExceptionLog(ex);
                bRet = false;
            }
            finally
            {
                if (bRet)
                {
                    m_connection.Commit();
                }
                else
                {
                    m_connection.Rollback();
                }
            }
            return bRet;
        }

        /// <summary>
        /// Assigns each AM22KAIM item a new code and writes it, all in one transaction that is
        /// rolled back if any item fails or the list is empty.
        /// </summary>
        public bool UpdateMasterTables(List<AM22KAIMDC> am22List)
        {
            bool bRet = false;
            try
            {
                //トランザクション開始
                m_connection.Begin();

                for (int i = 0; i < am22List.Count; i++)
                {
                    AM22KAIMDC item = am22List[i];
                    // GetMaxCode is queried again for every item, after the previous item's
                    // UpdateTable in the same transaction.
                    int code = item.GetMaxCode(m_connection.Connection, m_connection.Transaction);
                    // The new code is the maximum plus one, zero-padded to six characters: a
                    // maximum of 41 gives "000042". PadLeft never truncates, so 999999 becomes
                    // "1000000".
                    item.Code = (code+1).ToString().PadLeft(6,'0');
                    //DBへ更新する
                    bRet = item.UpdateTable(m_connection.Connection, m_connection.Transaction);
                    if (!bRet)
                    {
                        break;
                    }
                   
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                bRet = false;
            }
            finally
            {
                if (bRet)
                {
                    m_connection.Commit();
                }
                else
                {
                    m_connection.Rollback();
                }
            }
            return bRet;
        }

    /// <summary>
    /// Saves CAD-derived data in one transaction. array must hold, in this order, the AM34KYOC
    /// delete map, the AM33KEIJ updates, the AM34KYOC inserts and the AM37KOPT rows. Each statement
    /// is checked, and a failure rolls back and returns false.
    /// </summary>
    public bool SaveCADFileData(ArrayList array)
    {
        bool bRet = false;
        try
        {
            //トランザクション開始
            m_connection.Begin();

            NCArrayList dbParasKisn = new NCArrayList();
            NCPara ncParaKisn = null;
            NCArrayList deleteKyocs = new NCArrayList();
            NCPara deleteKyoc = null;
            NCArrayList deleteKopt = new NCArrayList();
            NCPara deleteKoptp = null;
            NCArrayList dbParasKyoc = new NCArrayList();
            NCPara ncParaKyoc = null;
            NCArrayList dbParasKopt = new NCArrayList();
            NCPara ncParaKopt = null;

            // The casts fix the element layout; a wrong type or a shorter array throws, which is
            // logged and returns false.
            Dictionary<string, List<string>> destKyocs = (Dictionary<string, List<string>>)array[0];
            List<AM33KEIJDC> am33List = (List<AM33KEIJDC>)array[1];
            List<AM34KYOCDC> am34List = (List<AM34KYOCDC>)array[2];
            List<AM37KOPTDC> am37List = (List<AM37KOPTDC>)array[3];

            StringBuilder sqlKisn = new StringBuilder();
            StringBuilder sqlDle = new StringBuilder();
            StringBuilder sqlKyoc = new StringBuilder();
            StringBuilder sqlDleKopt = new StringBuilder();
            StringBuilder sqlKopt = new StringBuilder();

            // 基礎情報更新
            foreach (var item in am33List)
            {
                // Each AM33KEIJ row gets its AM33011 calculation text, keyed by the four-character
                // code; a new builder and parameter list are created per row so parameters never
                // accumulate.
                sqlKisn = new StringBuilder();
                dbParasKisn = new NCArrayList();
                sqlKisn.Append(" UPDATE AM33KEIJ SET AM33011 =?  ");
                sqlKisn.Append(" WHERE AM33001=?  ");
                ncParaKisn = new NCPara("AM33011", OleDbType.VarChar, 64, item.KisnCalculation);
                dbParasKisn.Add(ncParaKisn);
                ncParaKisn = new NCPara("AM33001", OleDbType.VarChar, 4, item.Code);
                dbParasKisn.Add(ncParaKisn);
                bRet = m_dataBase.ExecSql(sqlKisn.ToString(), dbParasKisn, m_connection.Connection, m_connection.Transaction);
                if (!bRet)
                {
                    m_connection.Rollback();
                    return false;
                }
            }

            // Deletes run before the AM34KYOC inserts so that rows being replaced are removed
            // first. Each dictionary key is an AM34001 value and its list holds the AM34002 values
            // to remove.
            foreach (KeyValuePair<string, List<string>> item in destKyocs)
            {
                sqlDle = new StringBuilder();
                deleteKyocs = new NCArrayList();
                List<string> k10s = item.Value;
                // A null or empty list skips the key entirely, which keeps an empty "IN ( )" out
                // of the SQL.
                if (k10s != null && k10s.Count > 0)
                {
                    sqlDle.Append(" DELETE FROM AM34KYOC ");
                    sqlDle.Append(" WHERE AM34001 =?  AND AM34002 IN ( ");

                    deleteKyoc = new NCPara("AM34001", OleDbType.VarChar, 4, item.Key);
                    deleteKyocs.Add(deleteKyoc);

                    int j = 0;
                    // Every value gets a "?", and the last one closes the list: two values produce
                    // "IN ( ?, ?) ".
                    foreach (string i in k10s)
                    {
                        string sym = "";
                        if (j == k10s.Count - 1)
                        {
                            sym = "?) ";
                        }
                        else
                        {
                            sym = "?, ";
                        }
                        sqlDle.Append(sym);
                        deleteKyoc = new NCPara("AM34002" + i, OleDbType.VarChar, 3, i);
                        deleteKyocs.Add(deleteKyoc);
                        j++;
                    }

                    // A failed delete rolls back immediately and returns false.
                    bRet = m_dataBase.ExecSql(sqlDle.ToString(), deleteKyocs, m_connection.Connection, m_connection.Transaction);
                    if (!bRet)
                    {
                        if (!bRet)
                        {
                            m_connection.Rollback();
                            return false;
                        }
                    }
                }
            }
            // 品コードテーブル更新
            foreach (var item in am34List)
            {
                // 品コードデータ登録

                sqlKyoc = new StringBuilder();
                dbParasKyoc = new NCArrayList();

                // Each AM34KYOC row is inserted with its three Char columns and a numeric AM34004.
                sqlKyoc.Append("Insert into AM34KYOC ");
                sqlKyoc.Append("(AM34001, AM34002, AM34003, AM34004) Values (?, ?, ?, ?)");
                ncParaKyoc = new NCPara("AM34001", OleDbType.Char, 4, item.AM34001, " ");
                dbParasKyoc.Add(ncParaKyoc);
                ncParaKyoc = new NCPara("AM34002", OleDbType.Char, 3, item.AM34002, " ");
                dbParasKyoc.Add(ncParaKyoc);
                ncParaKyoc = new NCPara("AM34003", OleDbType.Char, 3, item.AM34003, " ");
                dbParasKyoc.Add(ncParaKyoc);
                ncParaKyoc = new NCPara("AM34004", OleDbType.Numeric, 0, item.AM34004);
                dbParasKyoc.Add(ncParaKyoc);

                bRet = m_dataBase.ExecSql(sqlKyoc.ToString(), dbParasKyoc, m_connection.Connection, m_connection.Transaction);
                if (!bRet)
                {
                    m_connection.Rollback();
                    return false;
                }
            }

            foreach (var item in am37List)
            {
                // 所要時間データ登録

                sqlDleKopt = new StringBuilder();
                deleteKopt = new NCArrayList();

                // Each AM37KOPT row replaces any existing row with the same AM37001 and AM37002:
                // delete first, then insert, inside the same transaction.
                sqlDleKopt.Append(" DELETE FROM AM37KOPT ");
                sqlDleKopt.Append(" WHERE AM37001 =? AND AM37002=? ");
                deleteKoptp = new NCPara("AM37001", OleDbType.Char, 4, item.AM37001);
                deleteKopt.Add(deleteKoptp);
                deleteKoptp = new NCPara("AM37002", OleDbType.Numeric, 0, item.AM37002);
                deleteKopt.Add(deleteKoptp);
                bRet = m_dataBase.ExecSql(sqlDleKopt.ToString(), deleteKopt, m_connection.Connection, m_connection.Transaction);

                if (!bRet)
                {
                    m_connection.Rollback();
                    return false;
                }

                // データ登録

                sqlKopt = new StringBuilder();
                dbParasKopt = new NCArrayList();

                // The insert binds all four columns in the same order as the column list.
                sqlKopt.Append("INSERT INTO AM37KOPT(");
                sqlKopt.Append("AM37001, AM37002, AM37003, AM37004 ) VALUES (?, ?, ?, ?)");
                ncParaKopt = new NCPara("AM37001", OleDbType.Char, 4, item.AM37001);
                dbParasKopt.Add(ncParaKopt);
                ncParaKopt = new NCPara("AM37002", OleDbType.Numeric, 0, item.AM37002);
                dbParasKopt.Add(ncParaKopt);
                ncParaKopt = new NCPara("AM37003", OleDbType.Numeric, 0, item.AM37003);
                dbParasKopt.Add(ncParaKopt);
                ncParaKopt = new NCPara("AM37004", OleDbType.Numeric, 0, item.AM37004);
                dbParasKopt.Add(ncParaKopt);

                bRet = m_dataBase.ExecSql(sqlKopt.ToString(), dbParasKopt, m_connection.Connection, m_connection.Transaction);
                if (!bRet)
                {
                    m_connection.Rollback();
                    return false;
                }
            }

            // This return runs the finally block first, which commits because bRet is true. If all
            // four collections are empty, bRet stays false, so the work is rolled back and false
            // is returned.
            return bRet;
        }
        catch (Exception ex)
        {
            Log.WriteExceptionLog(ex);
            bRet = false;
        }
        finally
        {
            // The commit here covers every statement issued since Begin, so all four tables are
            // saved together or not at all.
            if (bRet)
            {
                m_connection.Commit();
            }
            else
            {
                m_connection.Rollback();
            }
        }
        return bRet;
    }

  }
}
