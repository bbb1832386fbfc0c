/*
 * Supplies the connection setup and master-table reads used by other methods of WinServiceAPI. The
 * constructor creates the shared logger and NCDataBase only once, then gives each instance its own
 * NCDataConnection. Each read method builds a SELECT on a 'WHERE 1 = 1' base so every optional
 * filter can start with AND. It collects the values in an NCArrayList in the same order as their ?
 * markers and hands both to m_dataBase.ExecSql with this instance's connection. Exceptions are
 * logged, and the method returns whatever dsDATA holds at that point, which is null when no query
 * filled it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
    /// <summary>
    /// WinServiceAPIクラス(接続・コンストラクタと、このアセンブリ内から呼ばれるマスタ取得)
    /// </summary>
    public partial class WinServiceAPI
    {
        #region Fields
        /// <summary>
        /// このインスタンスの接続とトランザクション(接続先は NCDataConnection の設定による)
        /// </summary>
        private NCDataConnection m_connection = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Log と m_dataBase は静的で、最初のインスタンスが作成する(WinServiceAPI02 と同じ)
        /// </summary>
        public WinServiceAPI()
        {
            try
            {
                if (Log == null)
                {
                    // Setting File here replaces any format chosen earlier in the process, and it
                    // happens only while Log is still null.
                    NCLogger.SetLogType(LogTypeManager.File);
                    Log = NCLogger.GetInstance();
                }

                if (m_dataBase == null)
                {
                    m_dataBase = new NCDataBase();
                }

                // Created per instance, so two WinServiceAPI objects never share a transaction;
                // the connection is not opened here.
                m_connection = new NCDataConnection();
            }
            catch (Exception e)
            {
                // If construction fails part way, m_connection can stay null, and the read methods
                // then fail inside their try blocks, log the error and return null.
                Log.WriteExceptionLog(e);
            }
        }
        #endregion

        #region 径マスタ
        /// <summary>
        /// AM32KEIMリストのデータを取得する(コードの指定がなければ全件)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM32KEIM)。エラー時は null</returns>
        public DataSet GetAM32KEIMList(AM32KEIMDC am32DC = null)
        {
            DataSet dsDATA = null;
            NCArrayList aryPara = new NCArrayList();
            try
            {
                // 列の順番は径マスタのCSV出力(先頭6列)と同じ
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append("SELECT A.AM32001, A.AM32002, A.AM32004, A.AM32005, A.AM32006, A.AM32010 ");
                strSQL.Append("FROM AM32KEIM A ");
                strSQL.Append("WHERE 1 = 1 ");
                // Only a non-blank Code filters; a null argument or blank Code returns every
                // diameter row.
                if (am32DC != null && !m_pFunc.IsEmpty(am32DC.Code))
                {
                    strSQL.Append("AND A.AM32001 = ? ");
                    // OleDbType.Char maps to a PostgreSQL char parameter, and NCPara sends the
                    // code in its string form.
                    aryPara.Add(new NCPara("AM32001", OleDbType.Char, 3, am32DC.Code));
                }
                strSQL.Append("ORDER BY A.AM32001");
                m_dataBase.ExecSql(strSQL.ToString(), aryPara, ref dsDATA, AM32KEIMDC.TABLE_NAME, m_connection.Connection);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            return dsDATA;
        }
        #endregion

        #region 形状マスタ
        /// <summary>
        /// AM33KEIJリストのデータを取得する
        /// </summary>
        public DataSet GetAM33KEIJList(AM33KEIJDC am33DC)
        {
            return GetAM33KEIJList(am33DC, null);
        }

        /// <summary>
        /// AM33KEIJリストのデータを取得する
        /// 形状コード・対象品種(AM33006/AM33089/AM33090 のいずれか)・加工方法・ラベル(すべて持つもの)で絞り込む。
        /// 形状コードを指定した場合は、その形状の AM34KYOC(径名付き)と AM37KOPT も返す。
        /// </summary>
        /// <returns>dsDATA:DataSet(AM33KEIJ[, AM34KYOC, AM37KOPT])。エラー時は null</returns>
        public DataSet GetAM33KEIJList(AM33KEIJDC am33DC, string[] strLabels)
        {
            DataSet dsDATA = null;
            NCArrayList aryPara = new NCArrayList();
            try
            {
                StringBuilder strSQL = new StringBuilder();
                // 対象品種の名称(AM330060002・AM330890002・AM330900002)を付ける
                strSQL.Append("SELECT A.*, H1.AM30002 AS AM330060002, H2.AM30002 AS AM330890002, H3.AM30002 AS AM330900002 ");
                strSQL.Append("FROM ((AM33KEIJ A ");
                strSQL.Append("LEFT OUTER JOIN AM30HINS H1 ON A.AM33006 = H1.AM30001) ");
                strSQL.Append("LEFT OUTER JOIN AM30HINS H2 ON A.AM33089 = H2.AM30001) ");
                // The left joins keep shapes whose product codes are empty or unknown, and their
                // name columns come back NULL.
                strSQL.Append("LEFT OUTER JOIN AM30HINS H3 ON A.AM33090 = H3.AM30001 ");
                strSQL.Append("WHERE 1 = 1 ");
                if (am33DC != null)
                {
                    if (!m_pFunc.IsEmpty(am33DC.Code))
                    {
                        strSQL.Append("AND A.AM33001 = ? ");
                        aryPara.Add(new NCPara("AM33001", OleDbType.Char, 4, am33DC.Code));
                    }
                    if (!m_pFunc.IsEmpty(am33DC.HinsyuCD))
                    {
                        // The same HinsyuCD is bound three times, once for each ?, so a shape
                        // matches if the product appears in any of the three columns.
                        strSQL.Append("AND (A.AM33006 = ? OR A.AM33089 = ? OR A.AM33090 = ?) ");
                        aryPara.Add(new NCPara("AM33006", OleDbType.Char, 3, am33DC.HinsyuCD));
                        aryPara.Add(new NCPara("AM33089", OleDbType.Char, 3, am33DC.HinsyuCD));
                        aryPara.Add(new NCPara("AM33090", OleDbType.Char, 3, am33DC.HinsyuCD));
                    }
                    if (!m_pFunc.IsEmpty(am33DC.ProcessMethod))
                    {
                        // 加工方法が2文字なら1文字目か残りのどちらか。未設定の形状はどの加工方法にも合う
                        // (明細入力の形状グループ選択と同じ条件)
                        string strMethod = am33DC.ProcessMethod;
                        strSQL.Append("AND (A.AM33005 = ? ");
                        // "AB" binds 'A' here and 'B' below, "A" binds only 'A', and a longer
                        // value such as "ABC" binds 'A' and "BC".
                        aryPara.Add(new NCPara("AM33005", OleDbType.Char, 2, strMethod.Length > 1 ? strMethod.Substring(0, 1) : strMethod));
                        if (strMethod.Length > 1)
                        {
                            strSQL.Append("OR A.AM33005 = ? ");
                            aryPara.Add(new NCPara("AM33005_2", OleDbType.Char, 2, strMethod.Substring(1)));
                        }
                        // The closing parenthesis keeps the null and blank alternatives inside
                        // this one AND, so shapes with no method pass this condition but still
                        // face the others.
                        strSQL.Append("OR A.AM33005 IS NULL OR TRIM(A.AM33005) = '') ");
                    }
                }
                if (strLabels != null)
                {
                    foreach (string strLabel in strLabels)
                    {
                        if (!m_pFunc.IsEmpty(strLabel))
                        {
                            // Each non-blank label adds its own IN subquery joined by AND, so
                            // ["L1", "L2"] keeps only shapes that carry both labels, while blank
                            // entries and an empty array add nothing.
                            strSQL.Append("AND A.AM33001 IN (SELECT L.AM36001 FROM AM36KLBL L WHERE L.AM36002 = ?) ");
                            aryPara.Add(new NCPara("AM36002", OleDbType.Char, 32, strLabel));
                        }
                    }
                }
                strSQL.Append("ORDER BY A.AM33001");
                // A false result skips the detail queries and returns dsDATA as ExecSql left it.
                if (!m_dataBase.ExecSql(strSQL.ToString(), aryPara, ref dsDATA, "AM33KEIJ", m_connection.Connection))
                {
                    return dsDATA;
                }

                // Detail tables are fetched only when Code selects one shape; they go into the
                // same dsDATA under their own table names, and their results are not checked.
                if (am33DC != null && !m_pFunc.IsEmpty(am33DC.Code))
                {
                    // 径毎・品種毎の長さ(AM34003 が径コード)
                    NCArrayList aryPara34 = new NCArrayList();
                    StringBuilder strSQL34 = new StringBuilder();
                    strSQL34.Append("SELECT B.AM34001, B.AM34002, B.AM34003, B.AM34004, C.AM32001, C.AM32002 ");
                    strSQL34.Append("FROM AM34KYOC B ");
                    // The inner join drops AM34KYOC rows whose AM34003 has no matching AM32KEIM
                    // row, and adds that row's AM32001 and AM32002.
                    strSQL34.Append("INNER JOIN AM32KEIM C ON B.AM34003 = C.AM32001 ");
                    strSQL34.Append("WHERE B.AM34001 = ? ");
                    strSQL34.Append("ORDER BY C.AM32001, B.AM34002");
                    aryPara34.Add(new NCPara("AM34001", OleDbType.Char, 4, am33DC.Code));
                    m_dataBase.ExecSql(strSQL34.ToString(), aryPara34, ref dsDATA, "AM34KYOC", m_connection.Connection);

                    // 寸法毎のオプション
                    NCArrayList aryPara37 = new NCArrayList();
                    StringBuilder strSQL37 = new StringBuilder();
                    strSQL37.Append("SELECT D.AM37001, D.AM37002, D.AM37003, D.AM37004 ");
                    strSQL37.Append("FROM AM37KOPT D ");
                    strSQL37.Append("WHERE D.AM37001 = ? ");
                    strSQL37.Append("ORDER BY D.AM37002");
                    aryPara37.Add(new NCPara("AM37001", OleDbType.Char, 4, am33DC.Code));
                    m_dataBase.ExecSql(strSQL37.ToString(), aryPara37, ref dsDATA, "AM37KOPT", m_connection.Connection);
                }
            }
            catch (Exception ex)
            {
                // An exception in a detail query returns the DataSet with the tables loaded before
                // it.
                Log.WriteExceptionLog(ex);
            }
            return dsDATA;
        }
        #endregion

        #region 定尺マスタ
        /// <summary>
        /// 定尺計算用のデータを取得する(切断長さ AM44003 の昇順)
        /// </summary>
        /// <returns>dsDATA:DataSet(TEKIZAI: AM44002, AM44003, AM44004)。エラー時は null</returns>
        public DataSet GetTekizaiData()
        {
            DataSet dsDATA = null;
            try
            {
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append("SELECT A.AM44002, A.AM44003, A.AM44004 ");
                strSQL.Append("FROM AM44TEKI A ");
                strSQL.Append("ORDER BY A.AM44003");
                // No filter or parameters, so null is passed in place of a list.
                m_dataBase.ExecSql(strSQL.ToString(), null, ref dsDATA, "TEKIZAI", m_connection.Connection);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            return dsDATA;
        }
        #endregion
    }
}
