/*
 * Reads and writes the screens' data: operators, master tables, sites with their materials,
 * processing books with their details, mail-send flags and usage weights. Reads build
 * parameterized SQL in a StringBuilder that starts with "WHERE 1 = 1 ", so each optional filter
 * can be added as "AND col = ? ". AddCondition appends that text and the matching NCPara together,
 * so parameters stay in the same order as the positional '?' markers. SelectList, SelectByCode and
 * SelectScalar run the reads, log any exception and return null. Writes run inside
 * ExecuteInTransaction on the shared m_connection, which commits only when the supplied lambda
 * returns true.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;
using Npgsql;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
    /// <summary>
    /// WinServiceAPIクラス(画面から呼ばれる取得・更新)
    /// </summary>
    public partial class WinServiceAPI
    {
        #region オペレータ
        /// <summary>
        /// オペレータを取得する(パスワード変更)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM12OPER)。エラー時は null</returns>
        public DataSet GetAM12OPERList(AM12OPERDC am12DC)
        {
            // Only the code and two other columns are returned. A null AM12001 is passed on as ""
            // rather than null, so GetAM12OPER still adds the code condition instead of dropping
            // it.
            return GetAM12OPER("A.AM12001, A.AM12002, A.AM12003 ", am12DC.AM12001 ?? "", null, null);
        }

        /// <summary>
        /// オペレータの全項目を取得する(オペレータ登録)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM12OPER)。エラー時は null</returns>
        public DataSet GetAM12OPERList2(AM12OPERDC am12DC)
        {
            // This uses the same code lookup as GetAM12OPERList, but selects every column, as the
            // registration screen needs.
            return GetAM12OPER("A.* ", am12DC.AM12001 ?? "", null, null);
        }

        /// <summary>
        /// ログインできるオペレータの一覧を取得する(AM12004・在職区分 AM12048 で絞り込む。AM12048 が負なら絞り込まない)
        /// 新規登録の雛形('000')は含めない
        /// </summary>
        /// <returns>dsDATA:DataSet(AM12OPER)。エラー時は null</returns>
        public DataSet GetAM12OPERList2_2(AM12OPERDC am12DC)
        {
            // Code and user ID are passed as null, so neither per-operator filter is added.
            // Passing am12DC as loginDC is what switches on the login-list filters inside
            // GetAM12OPER.
            return GetAM12OPER("A.AM12001, A.AM12002, A.AM12003, A.AM12005, A.AM12011, A.AM12045, A.AM12046, A.AM12047, " +
                "A.AM12058, A.AM12060, A.AM12065, A.AM12066, A.AM12067 ", null, null, am12DC);
        }

        /// <summary>
        /// オペレータのログイン状態(ログイン中・マシン名・ユーザー名)を取得する
        /// </summary>
        /// <returns>dsDATA:DataSet(AM12OPER)。エラー時は null</returns>
        public DataSet GetAM12OPERList4(AM12OPERDC am12DC)
        {
            // Selects the code, AM12011 and the machine and user name columns written by
            // UptSysDate.
            return GetAM12OPER("A.AM12001, A.AM12011, A.AM12052, A.AM12053 ", am12DC.AM12001 ?? "", null, null);
        }

        /// <summary>
        /// 登録したオペレータを取得する(ユーザーIDがあればユーザーIDで、なければオペレータコードで探す)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM12OPER)。エラー時は null</returns>
        public DataSet GetAM12OPER_Info(AM12OPERDC am12DC)
        {
            // A non-empty user ID wins. The code is only used when AM12047 is empty, so a DC that
            // carries both is looked up by user ID alone.
            if (!m_pFunc.IsEmpty(am12DC.AM12047))
            {
                return GetAM12OPER("A.* ", null, am12DC.AM12047, null);
            }
            return GetAM12OPER("A.* ", am12DC.AM12001 ?? "", null, null);
        }

        /// <summary>
        /// AM12OPER の取得(null でない条件で絞り込む。loginDC はログインの一覧の条件)
        /// </summary>
        private DataSet GetAM12OPER(string strColumns, string strCode, string strUserID, AM12OPERDC loginDC)
        {
            NCArrayList aryPara = new NCArrayList();
            // strColumns must end with a space because "FROM" is appended directly after it.
            // "WHERE 1 = 1 " lets every later condition begin with AND, whichever ones are
            // present.
            StringBuilder strSQL = new StringBuilder("SELECT ").Append(strColumns).Append("FROM AM12OPER A WHERE 1 = 1 ");
            // Only null skips a condition. An empty string still adds "AND A.AM12001 = ? ", which
            // is why the public wrappers turn a null code into "".
            if (strCode != null)
            {
                AddCondition(strSQL, aryPara, "A.AM12001", OleDbType.VarChar, 3, strCode);
            }
            if (strUserID != null)
            {
                AddCondition(strSQL, aryPara, "A.AM12047", OleDbType.VarChar, 35, strUserID);
            }
            if (loginDC != null)
            {
                // The literal exclusion needs no parameter, so it does not disturb the marker
                // order.
                strSQL.Append("AND A.AM12001 <> '000' ");
                // AM12004 is filtered on every login-list call, even when its value is 0, unlike
                // AM12048.
                AddCondition(strSQL, aryPara, "A.AM12004", OleDbType.Integer, 0, loginDC.AM12004);
                // Example: AM12048 = -1 adds no employment filter; AM12048 = 0 adds "AND A.AM12048
                // = ?" with 0.
                if (loginDC.AM12048 >= 0)
                {
                    AddCondition(strSQL, aryPara, "A.AM12048", OleDbType.Integer, 0, loginDC.AM12048);
                }
            }
            strSQL.Append("ORDER BY A.AM12001");
            return SelectList(strSQL.ToString(), aryPara, "AM12OPER");
        }

        /// <summary>
        /// ユーザーIDが他のオペレータで使われているか(大文字・小文字は区別しない。ログインで区別しないため)
        /// </summary>
        /// <returns>使われていれば true</returns>
        public bool OPERIsExists(AM12OPERDC am12DC)
        {
            NCArrayList aryPara = new NCArrayList();
            // Applying UPPER to both the column and the parameter makes "Abc" and "ABC" count as
            // the same ID.
            StringBuilder strSQL = new StringBuilder("SELECT COUNT(0) AS CNT FROM AM12OPER WHERE UPPER(AM12047) = UPPER(?) ");
            aryPara.Add(new NCPara("AM12047", OleDbType.VarChar, 35, am12DC.AM12047));
            // A new record is checked against every row. When editing, the operator's own code is
            // excluded, so saving an unchanged user ID does not find itself.
            if (!am12DC.IsNew)
            {
                // 修正時は自分自身を除く
                strSQL.Append("AND AM12001 <> ? ");
                aryPara.Add(new NCPara("AM12001", OleDbType.VarChar, 3, am12DC.AM12001));
            }
            // Any count above zero means another operator already holds the ID. For example, one
            // matching row returns true.
            return m_pFunc.ObjectToInt(SelectScalar(strSQL.ToString(), aryPara)) > 0;
        }

        /// <summary>
        /// 最終ログインを記録する(ログイン日時はDBサーバの時刻、バージョン AM12010、マシン名 AM12052、ユーザー名 AM12053)
        /// </summary>
        public bool UptSysDate(AM12OPERDC am12DC)
        {
            NCArrayList aryPara = new NCArrayList();
            // The parameters are added in the order of the markers: the three SET values first,
            // then the AM12001 key for the WHERE clause.
            aryPara.Add(new NCPara("AM12010", OleDbType.VarChar, 20, am12DC.AM12010));
            aryPara.Add(new NCPara("AM12052", OleDbType.VarChar, 64, am12DC.AM12052));
            aryPara.Add(new NCPara("AM12053", OleDbType.VarChar, 64, am12DC.AM12053));
            aryPara.Add(new NCPara("AM12001", OleDbType.VarChar, 3, am12DC.AM12001));
            // AM12005 takes CURRENT_TIMESTAMP on the database side, so the login time follows the
            // DB server clock, not the client clock.
            return ExecuteInTransaction((connection, transaction) => m_dataBase.ExecSql(
                "UPDATE AM12OPER SET AM12005 = CURRENT_TIMESTAMP, AM12010 = ?, AM12052 = ?, AM12053 = ? WHERE AM12001 = ?",
                aryPara, connection, transaction));
        }

        /// <summary>
        /// パスワードを変更する(新しいパスワードは Password)。登録されていないオペレータは false
        /// </summary>
        public bool ChangePassword(AM12OPERDC am12DC)
        {
            // Both calls run on the same connection and transaction. Because && short-circuits,
            // ChangePassword only runs when IsExists is true; a false result rolls the transaction
            // back. The casts to Npgsql types throw if the shared connection is of another kind,
            // and ExecuteInTransaction turns that exception into false.
            return ExecuteInTransaction((connection, transaction) =>
                am12DC.IsExists((NpgsqlConnection)connection, (NpgsqlTransaction)transaction)
                && am12DC.ChangePassword((NpgsqlConnection)connection, (NpgsqlTransaction)transaction));
        }

        /// <summary>
        /// DBサーバの現在時刻を取得する(取得できないときは DateTime.MinValue)
        /// </summary>
        public DateTime GetSystemTime()
        {
            // LOCALTIMESTAMP gives the server's local time without a time zone. No parameters are
            // needed.
            object result = SelectScalar("SELECT LOCALTIMESTAMP", null);
            // A null result, for example from a logged query error, becomes DateTime.MinValue
            // instead of throwing in Convert.ToDateTime.
            return result == null ? DateTime.MinValue : Convert.ToDateTime(result);
        }
        #endregion

        #region マスタ一覧
        /// <summary>
        /// 備考マスタの取得(区分・コード・名称(部分一致)で絞り込む。指定がなければ全件)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM13BIKO)。エラー時は null</returns>
        public DataSet GetAM13BIKOList(AM13BIKODC am13DC = null)
        {
            NCArrayList aryPara = new NCArrayList();
            StringBuilder strSQL = new StringBuilder("SELECT AM13001, AM13002, AM13003 FROM AM13BIKO WHERE 1 = 1 ");
            // A null DC, the default, adds no filters and returns every row ordered by kind and
            // code.
            if (am13DC != null)
            {
                // A Kind of 0 or below means "any kind". Positive kinds are compared for equality.
                if (am13DC.Kind > 0)
                {
                    AddCondition(strSQL, aryPara, "AM13001", OleDbType.Numeric, 0, am13DC.Kind);
                }
                if (!m_pFunc.IsEmpty(am13DC.Code))
                {
                    AddCondition(strSQL, aryPara, "AM13002", OleDbType.Char, 3, am13DC.Code);
                }
                if (!m_pFunc.IsEmpty(am13DC.Name))
                {
                    // The name is a substring match. For example, Name "abc" is sent as "%abc%",
                    // so a name containing abc anywhere matches.
                    strSQL.Append("AND AM13003 LIKE ? ");
                    aryPara.Add(new NCPara("AM13003", OleDbType.Char, 36, string.Format("%{0}%", am13DC.Name)));
                }
            }
            strSQL.Append("ORDER BY AM13001, AM13002");
            return SelectList(strSQL.ToString(), aryPara, "AM13BIKO");
        }

        /// <summary>
        /// 指定した区分の備考マスタを取得する
        /// </summary>
        /// <returns>dsDATA:DataSet(AM13BIKO)。エラー時は null</returns>
        public DataSet GetAM130BIKOList(int nKind)
        {
            AM13BIKODC am13DC = new AM13BIKODC();
            // An nKind of 0 or below adds no kind filter, because GetAM13BIKOList only filters
            // when Kind > 0, so all kinds are returned.
            am13DC.Kind = nKind;
            return GetAM13BIKOList(am13DC);
        }

        /// <summary>
        /// 階マスタの取得(AM22004 は表示区分。0 を False として返す)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM22KAIM)。エラー時は null</returns>
        public DataSet GetAM22KAIMList(AM22KAIMDC am22DC)
        {
            // Both floor methods share GetAM22. This one returns hidden floors too and names the
            // table AM22KAIM.
            return GetAM22(am22DC, false, "AM22KAIM");
        }

        /// <summary>
        /// 表示する階だけを取得する(入力画面の選択肢)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM22KEIM)。エラー時は null</returns>
        public DataSet GetAM22KEIMList(AM22KAIMDC am22DC)
        {
            // bShownOnly = true drops hidden floors. The result table is named AM22KEIM even
            // though it reads AM22KAIM.
            return GetAM22(am22DC, true, "AM22KEIM");
        }

        /// <summary>
        /// bShownOnly only adds the display filter, and strTableName only names the DataSet table.
        /// Both callers otherwise run the same query.
        /// </summary>
        private DataSet GetAM22(AM22KAIMDC am22DC, bool bShownOnly, string strTableName)
        {
            NCArrayList aryPara = new NCArrayList();
            // AM22004 is returned as a boolean: NULL and 0 both become false, and any other value
            // becomes true. A stored 2, for example, comes back as true.
            StringBuilder strSQL = new StringBuilder("SELECT AM22001, AM22002, AM22003, (COALESCE(AM22004, 0) <> 0) AS AM22004 FROM AM22KAIM WHERE 1 = 1 ");
            if (am22DC != null && !m_pFunc.IsEmpty(am22DC.Code))
            {
                AddCondition(strSQL, aryPara, "AM22001", OleDbType.Char, 6, am22DC.Code);
            }
            if (bShownOnly)
            {
                // This keeps rows where AM22004 is NULL or 0, which are exactly the rows reported
                // as false by the select above.
                strSQL.Append("AND COALESCE(AM22004, 0) = 0 ");
            }
            strSQL.Append("ORDER BY AM22001");
            return SelectList(strSQL.ToString(), aryPara, strTableName);
        }

        /// <summary>
        /// 部位マスタの取得(部位は AM23001 = 1 の行)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM23BUIM)。エラー時は null</returns>
        public DataSet GetAM23BUIMList(AM23BUIMDC am23DC)
        {
            // The fixed AM23001 = 1 restricts the result to part rows. The base text ends with a
            // space, so SelectByCode can append "AND AM23002 = ? " directly when a code is given.
            return SelectByCode("SELECT AM23001, AM23002, AM23003, AM23004 FROM AM23BUIM WHERE AM23001 = 1 ", "AM23002", OleDbType.Char, 3, am23DC == null ? null : am23DC.Code, "AM23002", "AM23BUIM");
        }

        /// <summary>
        /// 部位の選択肢を取得する(部位マスタと同じ)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM23BUIM)。エラー時は null</returns>
        public DataSet GetAM23KEIMList(AM23BUIMDC am23DC)
        {
            // This is the same query and table name as the part master. A null DC returns every
            // part row.
            return GetAM23BUIMList(am23DC);
        }

        /// <summary>
        /// 品種マスタの取得(列の順番は品種マスタのCSV出力と同じ)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM30HINS)。エラー時は null</returns>
        public DataSet GetAM30HINSList(AM30HINSDC am30DC = null)
        {
            // The result table is named from AM30HINSDC.TABLE_NAME, so the name follows that
            // constant.
            return SelectByCode("SELECT AM30001, AM30002, AM30003, AM30004, AM30005 FROM AM30HINS WHERE 1 = 1 ", "AM30001", OleDbType.Char, 3, am30DC == null ? null : am30DC.Code, "AM30001", AM30HINSDC.TABLE_NAME);
        }

        /// <summary>
        /// 材質(強度)マスタの取得(列の順番は材質マスタのCSV出力と同じ)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM31KYOD)。エラー時は null</returns>
        public DataSet GetAM31KYODList(AM31KYODDC am31DC = null)
        {
            // A null DC or an empty code returns all material rows ordered by code.
            return SelectByCode("SELECT AM31001, AM31002, AM31003, AM31004 FROM AM31KYOD WHERE 1 = 1 ", "AM31001", OleDbType.Char, 5, am31DC == null ? null : am31DC.Code, "AM31001", "AM31KYOD");
        }

        /// <summary>
        /// 形状の径・品種毎の長さを取得する(指定のある項目で絞り込む)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM34KYOC)。エラー時は null</returns>
        public DataSet GetAM34KYOCList(AM34KYOCDC am34DC)
        {
            NCArrayList aryPara = new NCArrayList();
            StringBuilder strSQL = new StringBuilder("SELECT AM34001, AM34002, AM34003, AM34004 FROM AM34KYOC WHERE 1 = 1 ");
            if (am34DC != null)
            {
                // Each of the three keys filters independently. Any empty one is left out, so an
                // empty DC returns the whole table.
                if (!m_pFunc.IsEmpty(am34DC.AM34001))
                {
                    AddCondition(strSQL, aryPara, "AM34001", OleDbType.Char, 4, am34DC.AM34001);
                }
                if (!m_pFunc.IsEmpty(am34DC.AM34002))
                {
                    AddCondition(strSQL, aryPara, "AM34002", OleDbType.Char, 3, am34DC.AM34002);
                }
                if (!m_pFunc.IsEmpty(am34DC.AM34003))
                {
                    AddCondition(strSQL, aryPara, "AM34003", OleDbType.Char, 3, am34DC.AM34003);
                }
            }
            // The sort is shape, then AM34003, then AM34002, which is not the column order.
            strSQL.Append("ORDER BY AM34001, AM34003, AM34002");
            return SelectList(strSQL.ToString(), aryPara, "AM34KYOC");
        }

        /// <summary>
        /// 形状ラベルを取得する(AM36001 = '0000' はラベルの一覧)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM36KLBL)。エラー時は null</returns>
        public DataSet GetAM36KLBLList(AM36KLBLDC am36DC)
        {
            // With no code given, every shape's labels are returned, sorted by shape and then by
            // label.
            return SelectByCode("SELECT AM36001, AM36002 FROM AM36KLBL WHERE 1 = 1 ", "AM36001", OleDbType.Char, 4, am36DC == null ? null : am36DC.AM36001, "AM36001, AM36002", "AM36KLBL");
        }

        /// <summary>
        /// 形状の寸法毎のオプションを取得する
        /// </summary>
        /// <returns>dsDATA:DataSet(AM37KOPT)。エラー時は null</returns>
        public DataSet GetAM37KOPTList(AM37KOPTDC am37DC)
        {
            // With no code, options for all shapes come back, ordered by shape and AM37002.
            return SelectByCode("SELECT AM37001, AM37002, AM37003, AM37004 FROM AM37KOPT WHERE 1 = 1 ", "AM37001", OleDbType.Char, 4, am37DC == null ? null : am37DC.AM37001, "AM37001, AM37002", "AM37KOPT");
        }

        /// <summary>
        /// 定尺マスタの取得(切断長さ AM44003 の昇順。列の順番は定尺マスタのCSV出力と同じ)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM44TEKI)。エラー時は null</returns>
        public DataSet GetAM44TEKIList()
        {
            // No filter is applied, so aryPara is null. Rows are sorted by cut length.
            return SelectList("SELECT AM44002, AM44003, AM44004 FROM AM44TEKI ORDER BY AM44003", null, "AM44TEKI");
        }

        /// <summary>
        /// 選択した形状とその長さ・ラベル・オプションを取得する(形状マスタの出力。列の順番は出力ファイルの見出しと同じ)
        /// </summary>
        /// <returns>dsDATA:DataSet(AM33KEIJ, AM34KYOC, AM36KLBL, AM37KOPT)。エラー時は null</returns>
        public DataSet GetSelectedAM33KEIJList(string[] strCodes)
        {
            DataSet dsDATA = null;
            try
            {
                // The two arrays are parallel: strSelects[i] fills the table named strTables[i].
                // The order fixes the table order in the DataSet.
                string[] strTables = { "AM33KEIJ", "AM34KYOC", "AM36KLBL", "AM37KOPT" };
                string[] strSelects = {
                    "SELECT * FROM AM33KEIJ WHERE AM33001 IN ({0}) ORDER BY AM33001",
                    "SELECT AM34001, AM34002, AM34003, AM34004 FROM AM34KYOC WHERE AM34001 IN ({0}) ORDER BY AM34001, AM34002, AM34003",
                    "SELECT AM36001, AM36002 FROM AM36KLBL WHERE AM36001 IN ({0}) ORDER BY AM36001, AM36002",
                    "SELECT AM37001, AM37002, AM37003, AM37004 FROM AM37KOPT WHERE AM37001 IN ({0}) ORDER BY AM37001, AM37002" };
                NCArrayList aryPara = new NCArrayList();
                // One '?' is created per code, and a single aryPara is reused for all four
                // queries, because each query has the same IN list. Example: codes {"A","B"} give
                // "IN (?, ?)" with CODE0 = "A" and CODE1 = "B".
                string[] strMarks = new string[strCodes.Length];
                for (int i = 0; i < strCodes.Length; i++)
                {
                    strMarks[i] = "?";
                    aryPara.Add(new NCPara("CODE" + i, OleDbType.Char, 4, strCodes[i]));
                }
                for (int i = 0; i < strTables.Length; i++)
                {
                    // dsDATA is passed by ref, so each query adds its table to the same DataSet. A
                    // false from any query returns null and discards the tables already read.
                    if (!m_dataBase.ExecSql(string.Format(strSelects[i], string.Join(", ", strMarks)), aryPara, ref dsDATA, strTables[i], m_connection.Connection))
                    {
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // A null strCodes throws at strCodes.Length. That exception lands here, is logged,
                // and the method returns null.
                Log.WriteExceptionLog(ex);
                dsDATA = null;
            }
            return dsDATA;
        }

        /// <summary>
        /// 検索条件を1つ追加する
        /// </summary>
        private static void AddCondition(StringBuilder strSQL, NCArrayList aryPara, string strColumn, OleDbType type, int nSize, object value)
        {
            // The column text is also used as the parameter name. Binding is by position, so
            // callers must add conditions in the order their markers appear.
            strSQL.Append("AND ").Append(strColumn).Append(" = ? ");
            aryPara.Add(new NCPara(strColumn, type, nSize, value));
        }

        /// <summary>
        /// 検索結果を指定テーブル名の DataSet で返す(エラー時は null)
        /// </summary>
        private DataSet SelectList(string strSQL, NCArrayList aryPara, string strTableName)
        {
            DataSet dsDATA = null;
            try
            {
                // The DataSet arrives through the ref argument. Only a connection is passed here,
                // not m_connection.Transaction, unlike SelectScalar.
                m_dataBase.ExecSql(strSQL, aryPara, ref dsDATA, strTableName, m_connection.Connection);
            }
            catch (Exception ex)
            {
                // After an exception, dsDATA is returned as it stands. It started as null.
                Log.WriteExceptionLog(ex);
            }
            return dsDATA;
        }

        /// <summary>
        /// コードの指定があればそのコードだけを取得する(strSelect は WHERE 句で終わる)
        /// </summary>
        private DataSet SelectByCode(string strSelect, string strColumn, OleDbType type, int nSize, object code, string strOrderBy, string strTableName)
        {
            NCArrayList aryPara = new NCArrayList();
            StringBuilder strSQL = new StringBuilder(strSelect);
            // When the code is empty, no condition is added and every row matching the base text
            // is returned.
            if (!m_pFunc.IsEmpty(code))
            {
                AddCondition(strSQL, aryPara, strColumn, type, nSize, code);
            }
            // strOrderBy may name several columns, for example "AM36001, AM36002".
            strSQL.Append("ORDER BY ").Append(strOrderBy);
            return SelectList(strSQL.ToString(), aryPara, strTableName);
        }

        /// <summary>
        /// 1件目の1列目を取得する(該当なし・NULL・エラー時は null)
        /// </summary>
        private object SelectScalar(string strSQL, NCArrayList aryPara)
        {
            object result = null;
            try
            {
                // The shared connection's current transaction is passed with the connection, so a
                // scalar read sees the same transaction state as the connection.
                m_dataBase.ExecSql(strSQL, aryPara, ref result, m_connection.Connection, m_connection.Transaction);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            return result;
        }
        #endregion

        #region 現場・ゼネコン
        /// <summary>
        /// 登録済みのゼネコン名(AM05005)の一覧
        /// </summary>
        /// <returns>dsDATA:DataSet(GETZENEKONLIST)。エラー時は null</returns>
        public DataSet GetZenekonList(AM05GENBDC am05DC)
        {
            // DISTINCT with TRIM(...) <> '' lists each non-blank general-contractor name once, in
            // alphabetical order.
            return SelectList("SELECT DISTINCT AM05005 FROM AM05GENB WHERE TRIM(AM05005) <> '' ORDER BY AM05005", null, "GETZENEKONLIST");
        }

        /// <summary>
        /// 現場の全項目を取得する(AM05001 の指定があればその現場)
        /// </summary>
        /// <returns>dsDATA:DataSet(GETAM05GENBDCLIST)。エラー時は null</returns>
        public DataSet GetAM05GENBDCList(AM05GENBDC am05DC)
        {
            // The cast to object gives both branches of the conditional a common type. A null DC
            // or an AM05001 of 0 or below passes null, which returns every site.
            return SelectByCode("SELECT * FROM AM05GENB WHERE 1 = 1 ", "AM05001", OleDbType.Numeric, 0,
                am05DC != null && am05DC.AM05001 > 0 ? (object)am05DC.AM05001 : null, "AM05001", "GETAM05GENBDCLIST");
        }

        /// <summary>
        /// 現場CD(AM05001)を取得する。条件は MasterIsExists(現場の存在チェック)と同じで、該当が複数なら最小のもの
        /// </summary>
        /// <returns>現場CD。該当なし・エラー時は 0</returns>
        public int GetAM05GENBDCId(AM05GENBDC am05DC)
        {
            NCArrayList aryPara = new NCArrayList();
            StringBuilder strSQL = new StringBuilder("SELECT MIN(AM05001) AS AM05001 FROM AM05GENB WHERE 1 = 1 ");
            // The site code takes priority. Only when it is not positive is the name AM05002 used,
            // with AM05004 and AM05012 narrowing further when given. When neither is set, no
            // filter is added and MIN runs over every site.
            if (am05DC.AM05001 > 0)
            {
                AddCondition(strSQL, aryPara, "AM05001", OleDbType.Numeric, 0, am05DC.AM05001);
            }
            else if (!m_pFunc.IsEmpty(am05DC.AM05002))
            {
                AddCondition(strSQL, aryPara, "AM05002", OleDbType.VarChar, 10, am05DC.AM05002);
                if (!m_pFunc.IsEmpty(am05DC.AM05004))
                {
                    AddCondition(strSQL, aryPara, "AM05004", OleDbType.VarChar, 24, am05DC.AM05004);
                }
                if (!m_pFunc.IsEmpty(am05DC.AM05012))
                {
                    AddCondition(strSQL, aryPara, "AM05012", OleDbType.VarChar, 32, am05DC.AM05012);
                }
            }
            // MIN returns the smallest matching code. For example, if sites 12 and 7 both match,
            // the result is 7.
            return m_pFunc.ObjectToInt(SelectScalar(strSQL.ToString(), aryPara));
        }

        /// <summary>
        /// 現場の品種・径・材質(AM43GKYO)を、品種名・材質名・径名を付けて取得する(品種・径・材質の順)。
        /// CAD取込は列0(現場CD: 正の数)と列1(材質名)を列番号で読む
        /// </summary>
        /// <returns>dsDATA:DataSet(AM43GKYO)。エラー時は null</returns>
        public DataSet GetAM43GKYO(AM43GKYODC am43DC)
        {
            NCArrayList aryPara = new NCArrayList();
            // GetAM43Where fills aryPara before the SELECT text is built. The select and join
            // parts contain no markers, so the WHERE parameters are still the first and only ones.
            string strWhere = GetAM43Where(am43DC, aryPara);
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("SELECT A.AM43001, C.AM31002, B.AM30001, B.AM30002, D.AM32002, A.AM43002, A.AM43003, A.AM43004, A.AM43005, ");
            strSQL.Append("A.AM43006, B.AM30005, C.AM31004, D.AM32010 ");
            // The joins are written with nested parentheses, one closing per join. LEFT OUTER
            // keeps site rows whose type, material or diameter has no master row, with null names.
            strSQL.Append("FROM ((AM43GKYO A ");
            strSQL.Append("LEFT OUTER JOIN AM30HINS B ON A.AM43002 = B.AM30001) ");
            strSQL.Append("LEFT OUTER JOIN AM31KYOD C ON A.AM43004 = C.AM31001) ");
            strSQL.Append("LEFT OUTER JOIN AM32KEIM D ON A.AM43003 = D.AM32001 ");
            strSQL.Append(strWhere);
            strSQL.Append("ORDER BY A.AM43002, A.AM43003, A.AM43004");
            return SelectList(strSQL.ToString(), aryPara, AM43GKYODC.TABLE_NAME);
        }

        /// <summary>
        /// GetAM43GKYO に、品種・径毎の材質数の最大(AM43COUNT.AM43001COUNT: 画面の材質の列数)を加えて返す
        /// </summary>
        /// <returns>dsDATA:DataSet(AM43GKYO, AM43COUNT)。エラー時は null</returns>
        public DataSet GetAM43GKYOList(AM43GKYODC am43DC)
        {
            DataSet dsDATA = GetAM43GKYO(am43DC);
            try
            {
                if (dsDATA != null)
                {
                    NCArrayList aryPara = new NCArrayList();
                    // The inner query counts rows per type and diameter pair; the outer query
                    // takes the largest count. For example, pairs holding 3 and 2 materials give
                    // 3. COALESCE returns 0 when the site has no rows.
                    string strSQL = "SELECT COALESCE(MAX(CNT), 0) AS AM43001COUNT FROM (SELECT COUNT(0) AS CNT FROM AM43GKYO A "
                        + GetAM43Where(am43DC, aryPara) + "GROUP BY A.AM43002, A.AM43003) C";
                    // A fresh aryPara is used because GetAM43Where appends parameters, and the
                    // first list was already used by GetAM43GKYO. A false here nulls the whole
                    // DataSet, including the AM43GKYO table.
                    if (!m_dataBase.ExecSql(strSQL, aryPara, ref dsDATA, "AM43COUNT", m_connection.Connection))
                    {
                        dsDATA = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                dsDATA = null;
            }
            return dsDATA;
        }

        /// <summary>
        /// 現場に指定の品種の材質が登録されているか
        /// </summary>
        public bool GetAM43GKYOIsExit(AM43GKYODC am43DC)
        {
            NCArrayList aryPara = new NCArrayList();
            // This uses the same WHERE as the list, so the site is always required, and the type
            // is only required when given.
            return m_pFunc.ObjectToInt(SelectScalar("SELECT COUNT(0) AS CNT FROM AM43GKYO A " + GetAM43Where(am43DC, aryPara), aryPara)) > 0;
        }

        /// <summary>
        /// AM43GKYO の条件(現場 AM43001・品種 AM43002)
        /// </summary>
        private string GetAM43Where(AM43GKYODC am43DC, NCArrayList aryPara)
        {
            StringBuilder strWhere = new StringBuilder("WHERE 1 = 1 ");
            // The site is always a condition. Its value is converted with ObjectToInt before
            // binding.
            AddCondition(strWhere, aryPara, "A.AM43001", OleDbType.Numeric, 0, m_pFunc.ObjectToInt(am43DC.AM43001));
            if (!m_pFunc.IsEmpty(am43DC.AM43002))
            {
                AddCondition(strWhere, aryPara, "A.AM43002", OleDbType.Char, 3, am43DC.AM43002);
            }
            return strWhere.ToString();
        }

        /// <summary>
        /// 現場の規定材質(AM43005)を更新する
        /// </summary>
        public bool KiteiZaishituUpdateData(ArrayList aryAM43)
        {
            return ExecuteInTransaction((connection, transaction) =>
            {
                // Each element must be an AM43GKYODC, or the cast throws, which
                // ExecuteInTransaction turns into a rollback. An empty list runs no UPDATE and
                // commits.
                foreach (AM43GKYODC am43DC in aryAM43)
                {
                    NCArrayList aryPara = new NCArrayList();
                    aryPara.Add(new NCPara("AM43005", OleDbType.Numeric, 0, am43DC.AM43005));
                    // The four key columns site, type, diameter and material identify one row. The
                    // parameter order matches the SET marker followed by the four WHERE markers.
                    aryPara.Add(new NCPara("AM43001", OleDbType.Numeric, 0, m_pFunc.ObjectToInt(am43DC.AM43001)));
                    aryPara.Add(new NCPara("AM43002", OleDbType.Char, 3, am43DC.AM43002));
                    aryPara.Add(new NCPara("AM43003", OleDbType.Char, 3, am43DC.AM43003));
                    aryPara.Add(new NCPara("AM43004", OleDbType.Char, 5, am43DC.AM43004));
                    if (!m_dataBase.ExecSql("UPDATE AM43GKYO SET AM43005 = ? WHERE AM43001 = ? AND AM43002 = ? AND AM43003 = ? AND AM43004 = ?",
                        aryPara, connection, transaction))
                    {
                        // The first failed UPDATE returns false, so the updates already made for
                        // earlier items are rolled back too.
                        return false;
                    }
                }
                return true;
            });
        }
        #endregion

        #region 加工帳
        /// <summary>
        /// 加工帳(ヘッダと明細)を登録する。加工番号 AD01001 が 0 なら新規で、採番した番号を返す
        /// </summary>
        /// <param name="nKakouNo">登録した加工番号</param>
        public bool RegisterData(AD01KAKHDC ad01DC, ArrayList aryAD02, ref int nKakouNo)
        {
            bool bRet = false;
            try
            {
                // トランザクションは RegisterData が開始・確定する
                RegisterData register = new RegisterData(m_connection);
                // nKakouNo comes back through the out parameter of Register. Unlike the other
                // writes, this one does not use ExecuteInTransaction.
                bRet = register.Register(ad01DC, aryAD02, out nKakouNo);
            }
            catch (Exception ex)
            {
                // Any exception from the constructor or from Register is logged and reported as
                // false.
                Log.WriteExceptionLog(ex);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 加工帳ヘッダを取得する
        /// </summary>
        /// <returns>dsDATA:DataSet(KAKOUTO)。エラー時は null</returns>
        public DataSet GetKakoutoData(AD01KAKHDC ad01DC)
        {
            NCArrayList aryPara = new NCArrayList();
            aryPara.Add(new NCPara("AD01001", OleDbType.Numeric, 0, ad01DC.AD01001));
            // This returns at most the header rows whose AD01001 equals the given book number,
            // under the table name KAKOUTO.
            return SelectList("SELECT * FROM AD01KAKH WHERE AD01001 = ?", aryPara, "KAKOUTO");
        }

        /// <summary>
        /// 加工帳明細を行番号順に取得する
        /// </summary>
        /// <returns>dsDATA:DataSet(KAKOUTOMEISAI)。エラー時は null</returns>
        public DataSet GetKakoutoMeisaiData(AD01KAKHDC ad01DC)
        {
            NCArrayList aryPara = new NCArrayList();
            // The detail key AD02001 is bound to the header's AD01001, so a book's lines are
            // fetched with the header DC.
            aryPara.Add(new NCPara("AD02001", OleDbType.Numeric, 0, ad01DC.AD01001));
            return SelectList("SELECT * FROM AD02KAKM WHERE AD02001 = ? ORDER BY AD02002", aryPara, "KAKOUTOMEISAI");
        }

        /// <summary>
        /// 加工帳の明細ごとに、ヘッダ・現場・階名・部位名・品種名・形状を付けて取得する(データファイル作成)
        /// </summary>
        /// <returns>dsDATA:DataSet(KAKOUDETAIL)。明細がなければ0件。エラー時は null</returns>
        public DataSet GetKakouDetailData(AD01KAKHDC ad01DC)
        {
            NCArrayList aryPara = new NCArrayList();
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("SELECT A.*, B.*, E.AM05006, C.AM22002, D.AM23003, F.AM30002, G.AM33001, G.AM33004 ");
            strSQL.Append("FROM (((((AD01KAKH A ");
            // INNER JOIN on the details means a header without detail rows produces zero result
            // rows, not a lone header row.
            strSQL.Append("INNER JOIN AD02KAKM B ON A.AD01001 = B.AD02001) ");
            strSQL.Append("LEFT OUTER JOIN AM05GENB E ON A.AD01002 = E.AM05001) ");
            strSQL.Append("LEFT OUTER JOIN AM22KAIM C ON A.AD01007 = C.AM22001) ");
            // The AM23001 = 1 condition sits inside the ON clause, so only part rows supply
            // AM23003 and header rows are never dropped.
            strSQL.Append("LEFT OUTER JOIN AM23BUIM D ON (A.AD01008 = D.AM23002 AND D.AM23001 = 1)) ");
            strSQL.Append("LEFT OUTER JOIN AM30HINS F ON A.AD01012 = F.AM30001) ");
            strSQL.Append("LEFT OUTER JOIN AM33KEIJ G ON B.AD02004 = G.AM33001 ");
            strSQL.Append("WHERE A.AD01001 = ? ");
            strSQL.Append("ORDER BY B.AD02002");
            // The only marker is in the WHERE clause, so adding the parameter after the text is
            // built keeps the order.
            aryPara.Add(new NCPara("AD01001", OleDbType.Numeric, 0, ad01DC.AD01001));
            return SelectList(strSQL.ToString(), aryPara, "KAKOUDETAIL");
        }

        /// <summary>
        /// 現場の加工帳の一覧(階名 KAI・部位名 BUI・品種名付き)。
        /// 加工番号の一覧(ArrySearch)・搬入日・入力日の範囲・棟・工区・階名・部位名・品種・加工方法で絞り込む。
        /// Comment1 が "1"(コピー先の選択)のときは AD01001 の加工帳を除く。
        /// </summary>
        /// <returns>dsDATA:DataSet(INPUTDATA)。エラー時は null</returns>
        public DataSet GetInputDataList(AD01KAKHDC ad01DC)
        {
            NCArrayList aryPara = new NCArrayList();
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("SELECT A.*, C.AM22002 AS KAI, D.AM23003 AS BUI, E.AM30002 ");
            strSQL.Append("FROM ((AD01KAKH A ");
            strSQL.Append("LEFT OUTER JOIN AM22KAIM C ON A.AD01007 = C.AM22001) ");
            strSQL.Append("LEFT OUTER JOIN AM23BUIM D ON (A.AD01008 = D.AM23002 AND D.AM23001 = 1)) ");
            strSQL.Append("LEFT OUTER JOIN AM30HINS E ON A.AD01012 = E.AM30001 ");
            strSQL.Append("WHERE 1 = 1 ");
            if (ad01DC.AD01002 > 0)
            {
                AddCondition(strSQL, aryPara, "A.AD01002", OleDbType.Numeric, 0, ad01DC.AD01002);
            }
            // Each book number gets its own marker, converted to int. For example, ArrySearch
            // {"5","9"} adds "AND A.AD01001 IN (?, ?)" bound to 5 and 9.
            if (ad01DC.ArrySearch.Count > 0)
            {
                string[] strMarks = new string[ad01DC.ArrySearch.Count];
                for (int i = 0; i < strMarks.Length; i++)
                {
                    strMarks[i] = "?";
                    aryPara.Add(new NCPara("AD01001_" + i, OleDbType.Numeric, 0, m_pFunc.ObjectToInt(ad01DC.ArrySearch[i])));
                }
                strSQL.AppendFormat("AND A.AD01001 IN ({0}) ", string.Join(", ", strMarks));
            }
            // Both parts must hold. Comment1 "1" with AD01001 of 0 adds no exclusion.
            if (ad01DC.Comment1 == "1" && ad01DC.AD01001 > 0)
            {
                strSQL.Append("AND A.AD01001 <> ? ");
                aryPara.Add(new NCPara("AD01001", OleDbType.Numeric, 0, ad01DC.AD01001));
            }
            // These ranges are added after the IN list and the exclusion, matching the order their
            // markers are appended.
            AddRange(strSQL, aryPara, "A.AD01003", ad01DC.AD01003From, ad01DC.AD01003To);
            AddRange(strSQL, aryPara, "A.AD01016", ad01DC.AD01016From, ad01DC.AD01016To);
            // The two arrays are parallel. The floor and part values AD01007 and AD01008 are
            // compared with the joined master names C.AM22002 and D.AM23003, not with the header
            // codes.
            string[] strColumns = { "A.AD01005", "A.AD01006", "C.AM22002", "D.AM23003", "A.AD01012", "A.AD01020" };
            string[] strValues = { ad01DC.AD01005, ad01DC.AD01006, ad01DC.AD01007, ad01DC.AD01008, ad01DC.AD01012, ad01DC.AD01020 };
            for (int i = 0; i < strColumns.Length; i++)
            {
                if (!m_pFunc.IsEmpty(strValues[i]))
                {
                    // Values are trimmed before binding, so surrounding spaces in screen input do
                    // not stop a match.
                    AddCondition(strSQL, aryPara, strColumns[i], OleDbType.VarChar, 0, strValues[i].Trim());
                }
            }
            strSQL.Append("ORDER BY A.AD01001");
            return SelectList(strSQL.ToString(), aryPara, "INPUTDATA");
        }

        /// <summary>
        /// 日付(yyyyMMdd)の範囲の条件。0 の端は条件にしない
        /// </summary>
        private static void AddRange(StringBuilder strSQL, NCArrayList aryPara, string strColumn, int nFrom, int nTo)
        {
            // Both bounds are inclusive and independent. For example, nFrom 0 with a positive nTo
            // adds only "<= ?".
            if (nFrom > 0)
            {
                strSQL.Append("AND ").Append(strColumn).Append(" >= ? ");
                aryPara.Add(new NCPara(strColumn, OleDbType.Numeric, 0, nFrom));
            }
            if (nTo > 0)
            {
                // The same column name is used for both parameters. This is harmless because
                // markers bind by position.
                strSQL.Append("AND ").Append(strColumn).Append(" <= ? ");
                aryPara.Add(new NCPara(strColumn, OleDbType.Numeric, 0, nTo));
            }
        }

        /// <summary>
        /// 現場(AD01002。0 は全現場)の加工帳を明細ごと削除する(搬入日 AD01003From～AD01003To の指定があればその範囲)
        /// </summary>
        public bool DeleteProgressData(AD01KAKHDC ad01DC)
        {
            NCArrayList aryPara = new NCArrayList();
            StringBuilder strWhere = new StringBuilder("WHERE 1 = 1 ");
            // An AD01002 of 0 adds no site filter. With no dates either, the WHERE is just "1 = 1"
            // and every book is deleted.
            if (ad01DC.AD01002 > 0)
            {
                AddCondition(strWhere, aryPara, "AD01002", OleDbType.Numeric, 0, ad01DC.AD01002);
            }
            AddRange(strWhere, aryPara, "AD01003", ad01DC.AD01003From, ad01DC.AD01003To);
            // Details are deleted first, through a subquery on the same WHERE. Deleting headers
            // first would leave the subquery empty and the details in place. aryPara is reused
            // because both statements have the same markers in the same order.
            return ExecuteInTransaction((connection, transaction) =>
                m_dataBase.ExecSql("DELETE FROM AD02KAKM WHERE AD02001 IN (SELECT AD01001 FROM AD01KAKH " + strWhere + ")", aryPara, connection, transaction)
                && m_dataBase.ExecSql("DELETE FROM AD01KAKH " + strWhere, aryPara, connection, transaction));
        }
        #endregion

        #region メール送信状態
        /// <summary>
        /// 加工帳の送信済みの区分(AD01017 のビット: 1 通常、2 定尺集計、4 加工物集計)
        /// </summary>
        /// <returns>送信済みの区分。未送信・該当なし・エラー時は 0</returns>
        public int CheckMail(AD01KAKHDC ad01DC)
        {
            NCArrayList aryPara = new NCArrayList();
            aryPara.Add(new NCPara("AD01001", OleDbType.Numeric, 0, ad01DC.AD01001));
            // The value is the bit set described above. For example, 5 means normal (1) and
            // processed-item totals (4) have been sent.
            return m_pFunc.ObjectToInt(SelectScalar("SELECT AD01017 FROM AD01KAKH WHERE AD01001 = ?", aryPara));
        }

        /// <summary>
        /// 送信を記録する。送信した区分 AD01017 を送信済みの区分に加え、送信日 AD01032・時刻 AD01033
        /// (指定がなければ現在)、送信ファイル AD01034 と AD01025～AD01029 は指定のあるものを書く
        /// </summary>
        public bool UpdateSendMailStatus(AD01KAKHDC ad01DC)
        {
            // Now is read once, so the default date and time come from the same instant.
            DateTime dtNow = DateTime.Now;
            NCArrayList aryPara = new NCArrayList();
            aryPara.Add(new NCPara("AD01017", OleDbType.Integer, 0, ad01DC.AD01017));
            aryPara.Add(new NCPara("AD01025", OleDbType.VarChar, 64, ad01DC.AD01025));
            aryPara.Add(new NCPara("AD01026", OleDbType.VarChar, 128, ad01DC.AD01026));
            aryPara.Add(new NCPara("AD01027", OleDbType.VarChar, 128, ad01DC.AD01027));
            aryPara.Add(new NCPara("AD01028", OleDbType.VarChar, 128, ad01DC.AD01028));
            aryPara.Add(new NCPara("AD01029", OleDbType.VarChar, 256, ad01DC.AD01029));
            // Both the date and the time are decided by AD01032 > 0. When a date is given, AD01033
            // is used as it is, even if it is 0.
            aryPara.Add(new NCPara("AD01032", OleDbType.Numeric, 0, ad01DC.AD01032 > 0 ? ad01DC.AD01032 : m_pFunc.ObjectToInt(dtNow.ToString("yyyyMMdd"))));
            // By default the time is an HHmmss number, for example 09:05:30 becomes "090530",
            // which is stored as 90530.
            aryPara.Add(new NCPara("AD01033", OleDbType.Numeric, 0, ad01DC.AD01032 > 0 ? ad01DC.AD01033 : m_pFunc.ObjectToInt(dtNow.ToString("HHmmss"))));
            aryPara.Add(new NCPara("AD01034", OleDbType.LongVarChar, 0, ad01DC.AD01034));
            aryPara.Add(new NCPara("AD01001", OleDbType.Numeric, 0, ad01DC.AD01001));
            StringBuilder strSQL = new StringBuilder();
            // The bitwise OR adds the sent kind to the existing flags, with NULL treated as 0. For
            // example, a stored 1 with a sent 4 becomes 5.
            strSQL.Append("UPDATE AD01KAKH SET AD01017 = COALESCE(AD01017, 0) | ?, ");
            // COALESCE(?, col) keeps the stored value whenever the parameter is null, so only the
            // supplied fields are overwritten.
            strSQL.Append("AD01025 = COALESCE(?, AD01025), AD01026 = COALESCE(?, AD01026), AD01027 = COALESCE(?, AD01027), ");
            strSQL.Append("AD01028 = COALESCE(?, AD01028), AD01029 = COALESCE(?, AD01029), ");
            strSQL.Append("AD01032 = ?, AD01033 = ?, AD01034 = COALESCE(?, AD01034) ");
            // The parameters were added in marker order: flag, AD01025 to AD01029, date, time,
            // AD01034, then the key.
            strSQL.Append("WHERE AD01001 = ?");
            return ExecuteInTransaction((connection, transaction) => m_dataBase.ExecSql(strSQL.ToString(), aryPara, connection, transaction));
        }

        /// <summary>
        /// 送信済みを解除する。AD01017 の区分(ビット)を送信済みの区分から除く(加工帳一覧の送信済解除)
        /// </summary>
        public bool ClearSendMailStatus(AD01KAKHDC ad01DC)
        {
            NCArrayList aryPara = new NCArrayList();
            aryPara.Add(new NCPara("AD01017", OleDbType.Integer, 0, ad01DC.AD01017));
            aryPara.Add(new NCPara("AD01001", OleDbType.Numeric, 0, ad01DC.AD01001));
            // AND with the complement removes only the given bits. For example, a stored 5 with
            // AD01017 = 4 leaves 1; bits that are not set stay unset.
            return ExecuteInTransaction((connection, transaction) =>
                m_dataBase.ExecSql("UPDATE AD01KAKH SET AD01017 = COALESCE(AD01017, 0) & ~ ? WHERE AD01001 = ?", aryPara, connection, transaction));
        }
        #endregion

        #region 使用量
        /// <summary>
        /// 加工帳の重量の合計(WEIGHT: 定尺重量 AD01015、ZITUWEIGHT: 重量 AD01014)
        /// </summary>
        /// <param name="aryAD01">AD01KAKHDC(加工番号 AD01001)の一覧</param>
        /// <returns>dsDATA:DataSet(WEIGHT)。エラー時は null</returns>
        public DataSet GetUseAmount(ArrayList aryAD01)
        {
            NCArrayList aryPara = new NCArrayList();
            // An empty list yields "IN (NULL)", which matches nothing. COALESCE then returns a
            // single row with both totals 0.
            string strIn = GetKakouNoMarks(aryAD01, aryPara);
            return SelectList("SELECT COALESCE(SUM(AD01015), 0) AS WEIGHT, COALESCE(SUM(AD01014), 0) AS ZITUWEIGHT FROM AD01KAKH WHERE AD01001 IN (" + strIn + ")",
                aryPara, "WEIGHT");
        }

        /// <summary>
        /// 加工帳の使用量明細(重量表)。径 AD02021・材質 AD02020 ごとに、定尺長さ 3500～13000 (500 毎) の
        /// 重量 JRnnnn と本数 HSnnnn、現場・品種・階・部位の名称、加工帳全体の重量 WEIGHT・ZITUWEIGHT
        /// </summary>
        /// <param name="aryAD01">AD01KAKHDC(加工番号 AD01001)の一覧</param>
        /// <returns>dsDATA:DataSet(USEAMOUNTDETAIL)。エラー時は null</returns>
        public DataSet GetUseAmountDetailData(ArrayList aryAD01)
        {
            NCArrayList aryPara = new NCArrayList();
            string strIn = GetKakouNoMarks(aryAD01, aryPara);
            // 加工帳全体の重量の分も同じ加工番号を渡す
            string strInTotal = GetKakouNoMarks(aryAD01, aryPara);
            StringBuilder strSQL = new StringBuilder();
            // Rows are grouped only by diameter and material, so the header and master names are
            // taken with MIN or MAX. If several books hold different names, one value is reported
            // per group.
            strSQL.Append("SELECT MIN(A.AD01003) AS AD01003, T.WEIGHT, T.ZITUWEIGHT, B.AD02021, B.AD02020, ");
            strSQL.Append("MAX(F.AM30002) AS AM30002, MAX(C.AM22002) AS AM22002, MAX(D.AM23003) AS AM23003, MAX(A.AD01009) AS AD01009, ");
            strSQL.Append("MAX(E.AM05003) AS AM05003, MAX(E.AM05005) AS AM05005, MAX(E.AM05006) AS AM05006, MAX(E.AM05018) AS AM05018, ");
            strSQL.Append("MAX(G.AM31002) AS AM31002, MAX(H.AM32002) AS AM32002");
            // The loop runs over 20 lengths from 3500 to 13000 and adds 40 columns. For example,
            // at 3500, JR3500 sums AD02031 and HS3500 sums AD02030 over lines whose AD02029 is
            // 3500.
            for (int nLength = 3500; nLength <= 13000; nLength += 500)
            {
                strSQL.AppendFormat(", SUM(IIF(B.AD02029 = {0}, B.AD02031, 0)) AS JR{0}, SUM(IIF(B.AD02029 = {0}, B.AD02030, 0)) AS HS{0}", nLength);
            }
            strSQL.Append(" FROM (((((((AD01KAKH A ");
            strSQL.Append("INNER JOIN AD02KAKM B ON A.AD01001 = B.AD02001) ");
            strSQL.Append("LEFT OUTER JOIN AM05GENB E ON A.AD01002 = E.AM05001) ");
            strSQL.Append("LEFT OUTER JOIN AM22KAIM C ON A.AD01007 = C.AM22001) ");
            strSQL.Append("LEFT OUTER JOIN AM23BUIM D ON (A.AD01008 = D.AM23002 AND D.AM23001 = 1)) ");
            strSQL.Append("LEFT OUTER JOIN AM30HINS F ON A.AD01012 = F.AM30001) ");
            strSQL.Append("LEFT OUTER JOIN AM31KYOD G ON B.AD02020 = G.AM31001) ");
            strSQL.Append("LEFT OUTER JOIN AM32KEIM H ON B.AD02021 = H.AM32001) ");
            // The single-row subquery T attaches the overall totals to every group row, and it is
            // also listed in GROUP BY so its columns can be selected.
            strSQL.Append("CROSS JOIN (SELECT COALESCE(SUM(AD01015), 0) AS WEIGHT, COALESCE(SUM(AD01014), 0) AS ZITUWEIGHT FROM AD01KAKH WHERE AD01001 IN (").Append(strInTotal).Append(")) T ");
            strSQL.Append("WHERE A.AD01001 IN (").Append(strIn).Append(") ");
            strSQL.Append("GROUP BY B.AD02021, B.AD02020, T.WEIGHT, T.ZITUWEIGHT ");
            strSQL.Append("ORDER BY B.AD02021, B.AD02020");
            return SelectList(strSQL.ToString(), aryPara, "USEAMOUNTDETAIL");
        }

        /// <summary>
        /// 加工番号の一覧を IN ( ) のマーカーにし、パラメータを加える(一覧が空なら該当なしになる)
        /// </summary>
        private static string GetKakouNoMarks(ArrayList aryAD01, NCArrayList aryPara)
        {
            // An empty list returns the literal NULL and adds no parameters, so "IN (NULL)"
            // matches no rows.
            if (aryAD01.Count == 0)
            {
                return "NULL";
            }
            string[] strMarks = new string[aryAD01.Count];
            for (int i = 0; i < aryAD01.Count; i++)
            {
                strMarks[i] = "?";
                // Each element is cast to AD01KAKHDC, and its AD01001 is bound as a number.
                aryPara.Add(new NCPara("AD01001_" + i, OleDbType.Numeric, 0, ((AD01KAKHDC)aryAD01[i]).AD01001));
            }
            return string.Join(", ", strMarks);
        }
        #endregion

        #region マスタ更新
        /// <summary>
        /// マスタが登録済みか(各 DC の存在チェック)
        /// </summary>
        public bool MasterIsExists(CMObjectDC objDC)
        {
            bool bRet = false;
            try
            {
                // No transaction is started here; the shared connection's current transaction is
                // passed to IsExists. An exception leaves the result false.
                bRet = objDC.IsExists(m_connection.Connection, m_connection.Transaction);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            return bRet;
        }

        /// <summary>
        /// マスタを1件登録・更新する
        /// </summary>
        public bool UpdateMasterTable(CMObjectDC objDC)
        {
            // The DC's UpdateTable writes the row, and its result decides whether the transaction
            // commits or rolls back.
            return ExecuteInTransaction((connection, transaction) => objDC.UpdateTable(connection, transaction));
        }

        /// <summary>
        /// マスタを1件削除する(削除できないものは削除しない)
        /// </summary>
        public bool DeleteMasterTable(CMObjectDC objDC)
        {
            // Wrapping the single DC in a list gives it the same can-delete check and transaction
            // handling as a bulk delete.
            return DeleteMasterTable(new ArrayList { objDC });
        }

        /// <summary>
        /// 複数のマスタ・加工帳をまとめて削除する。1件でも削除できなければ何も削除しない
        /// </summary>
        public bool DeleteMasterTable(ArrayList aryDC)
        {
            return ExecuteInTransaction((connection, transaction) =>
            {
                foreach (CMObjectDC objDC in aryDC)
                {
                    // Because || short-circuits, DeleteTable is never called for an item that
                    // cannot be deleted. For example, if the second of three items fails the
                    // check, the first item's deletion is rolled back.
                    if (!objDC.IsCanDelete(connection, transaction) || !objDC.DeleteTable(connection, transaction))
                    {
                        return false;
                    }
                }
                return true;
            });
        }

        /// <summary>
        /// マスタの取込み(CSV・形状マスタ・定尺マスタ)。1件でも失敗すれば取り込まない
        /// bDelete: 取り込む前に、そのマスタ(備考は区分 133:加工 134:マーキング)を全件削除する。
        /// 形状(33, 331, 332, 333)は取り込む形状だけを、その長さ・ラベル・オプションごと置き換える。
        /// </summary>
        public bool UpdateMasterTables(IList aryDC, int nTableFlg, bool bDelete)
        {
            return ExecuteInTransaction((connection, transaction) =>
            {
                if (bDelete)
                {
                    NCArrayList aryPara = new NCArrayList();
                    string strSQL = null;
                    // Flags not listed here, including the shape flags, leave strSQL null, so no
                    // bulk delete runs for them.
                    switch (nTableFlg)
                    {
                        case 4: strSQL = "DELETE FROM AM04MAKR"; break;
                        case 13: strSQL = "DELETE FROM AM13BIKO"; break;
                        case 133:
                        case 134:
                            strSQL = "DELETE FROM AM13BIKO WHERE AM13001 = ?";
                            // 133 becomes kind 3 and 134 becomes kind 4, so only notes of that
                            // kind are removed.
                            aryPara.Add(new NCPara("AM13001", OleDbType.Numeric, 0, nTableFlg - 130));
                            break;
                        case 22: strSQL = "DELETE FROM AM22KAIM"; break;
                        // Only part rows (AM23001 = 1) are cleared, matching the filter used to
                        // read the part master.
                        case 23: strSQL = "DELETE FROM AM23BUIM WHERE AM23001 = 1"; break;
                        case 30: strSQL = "DELETE FROM AM30HINS"; break;
                        case 31: strSQL = "DELETE FROM AM31KYOD"; break;
                        case 32: strSQL = "DELETE FROM AM32KEIM"; break;
                        case 44: strSQL = "DELETE FROM AM44TEKI"; break;
                    }
                    if (strSQL != null && !m_dataBase.ExecSql(strSQL, aryPara, connection, transaction))
                    {
                        return false;
                    }
                }
                foreach (CMObjectDC objDC in aryDC)
                {
                    // Shapes are replaced one by one: each shape's existing data is deleted right
                    // before it is written again, and only when bDelete is set.
                    if (bDelete && objDC is AM33KEIJDC && !objDC.DeleteTable(connection, transaction))
                    {
                        return false;
                    }
                    // 新規として登録する(登録済みなら更新する)。定尺は登録済みの行を新規にできないため更新にする
                    objDC.IsNew = !(objDC is AM44TEKIDC && objDC.IsExists(connection, transaction));
                    if (!objDC.UpdateTable(connection, transaction))
                    {
                        return false;
                    }
                }
                return true;
            });
        }

        /// <summary>
        /// 階の表示区分(AM22004)だけを更新する
        /// </summary>
        public bool UpdateAM22KAIM(AM22KAIMDC am22DC)
        {
            NCArrayList aryPara = new NCArrayList();
            // The parameter order matches the SET marker first and then the AM22001 key.
            aryPara.Add(new NCPara("AM22004", OleDbType.Numeric, 0, am22DC.AM22004));
            aryPara.Add(new NCPara("AM22001", OleDbType.Char, 6, am22DC.Code));
            return ExecuteInTransaction((connection, transaction) =>
                m_dataBase.ExecSql("UPDATE AM22KAIM SET AM22004 = ? WHERE AM22001 = ?", aryPara, connection, transaction));
        }

        /// <summary>
        /// 形状(オプションを含む)を登録し、その径・品種毎の長さを aryAM34 で置き換える
        /// </summary>
        public bool UpdateKeiJyouInfo(AM33KEIJDC am33DC, ArrayList aryAM34)
        {
            return ExecuteInTransaction((connection, transaction) =>
            {
                // A DC carrying only the shape code is used to delete all of that shape's length
                // rows before the new ones are written.
                AM34KYOCDC am34All = new AM34KYOCDC();
                am34All.AM34001 = am33DC.Code;
                // The order is: write the shape, clear its lengths, insert aryAM34. An empty
                // aryAM34 leaves the shape with no length rows.
                if (!am33DC.UpdateTable(connection, transaction) || !am34All.DeleteTable(connection, transaction))
                {
                    return false;
                }
                foreach (AM34KYOCDC am34DC in aryAM34)
                {
                    if (!am34DC.UpdateTable(connection, transaction))
                    {
                        return false;
                    }
                }
                return true;
            });
        }

        /// <summary>
        /// 加工帳ヘッダで使われている件数(階 AD01007・部位 AD01008・備考 AD01018 の指定のあるもの)
        /// </summary>
        /// <returns>件数。エラー時は null</returns>
        public object SelDataInAD01KAKHIsExist(AD01KAKHDC ad01DC)
        {
            // The column and value arrays are parallel. Only non-empty values become conditions,
            // and they are ANDed together.
            return CountInUse("AD01KAKH", new string[] { "AD01007", "AD01008", "AD01018" },
                new string[] { ad01DC.AD01007, ad01DC.AD01008, ad01DC.AD01018 });
        }

        /// <summary>
        /// 加工帳明細で使われている件数(形状 AD02004・備考 AD02025・AD02027 の指定のあるもの)
        /// </summary>
        /// <returns>件数。エラー時は null</returns>
        public object SelDataInAD02KAKMIsExist(AD02KAKMDC ad02DC)
        {
            return CountInUse("AD02KAKM", new string[] { "AD02004", "AD02025", "AD02027" },
                new string[] { ad02DC.AD02004, ad02DC.AD02025, ad02DC.AD02027 });
        }

        /// <summary>
        /// Every column is bound as VarChar with size 0. If all values are empty, the count covers
        /// the whole table.
        /// </summary>
        private object CountInUse(string strTable, string[] strColumns, string[] strValues)
        {
            NCArrayList aryPara = new NCArrayList();
            StringBuilder strSQL = new StringBuilder("SELECT COUNT(0) AS CNT FROM ").Append(strTable).Append(" WHERE 1 = 1 ");
            for (int i = 0; i < strColumns.Length; i++)
            {
                if (!m_pFunc.IsEmpty(strValues[i]))
                {
                    AddCondition(strSQL, aryPara, strColumns[i], OleDbType.VarChar, 0, strValues[i]);
                }
            }
            // The raw scalar is returned unconverted, so callers receive the database's count
            // object, or null when the read fails.
            return SelectScalar(strSQL.ToString(), aryPara);
        }

        /// <summary>
        /// 1トランザクションで更新する。true ならコミット、false・例外ならロールバック
        /// </summary>
        private bool ExecuteInTransaction(Func<System.Data.Common.DbConnection, System.Data.Common.DbTransaction, bool> update)
        {
            bool bRet = false;
            try
            {
                //トランザクション開始
                m_connection.Begin();
                // The lambda receives the shared connection and the transaction just begun, and
                // its return value alone decides the outcome.
                bRet = update(m_connection.Connection, m_connection.Transaction);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                bRet = false;
            }
            finally
            {
                // This runs in finally, so the commit or rollback happens whether the lambda
                // returned normally or threw. An exception leaves bRet false and leads to
                // rollback.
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
        #endregion
    }
}
