/*
 * Reads and writes one site row of AM05GENB together with its child rows in AM43GKYO (keyed by
 * AM43001) and AM10GBTT (keyed by AM10001), all through the connection and transaction the caller
 * passes in. UpdateTable chooses INSERT or UPDATE from IsNew, then rewrites the two child tables
 * by deleting and re-inserting, each step running only if the one before succeeded. The inserts
 * never supply AM05001, so after a new row is saved the code takes the table's highest AM05001,
 * read by MaxCode, as that row's code before binding it into the child rows. UpdateTable2 is a
 * second save path: it finds an existing row by its codes through IsExists2, which also loads
 * AM05001, upserts the AM43GKYO rows one at a time, and returns the code through an out parameter.
 * DeleteTable, IsExists, IsCanDelete and GetNewGenbaCode each run a single query or a chain of
 * deletes. Every statement uses ? marks, and parameters are added in the same order as the marks
 * appear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
    /// <summary>
    /// 現場DC
    /// </summary>
    [Serializable()]
    public class AM05GENBDC : CMObjectDC
    {
        #region 定数
        /// <summary>列名(検索結果の DataSet で使う)</summary>
        public const string COL_AM05007 = "AM05007";
        public const string COL_AM05008 = "AM05008";
        public const string COL_AM05013 = "AM05013";
        #endregion

        #region  Declare
        /// <summary>
        /// Shared helper for conversions and emptiness checks; it is static, so all instances use
        /// one object.
        /// </summary>
        private static NCPublicFunction m_pFunc = new NCPublicFunction(); // ファンクション

        private ArrayList _listGShiData = new ArrayList();      // 現場「指定グループ」データ　ArrayList
        /// <summary>
        /// Child rows for AM43GKYO; both save paths cast each element to AM43GKYODC, so an element
        /// of any other type throws InvalidCastException when the site is saved.
        /// </summary>
        private ArrayList _listGKyoData = new ArrayList();      // 現場拒否グループ情報　ArrayList
        /// <summary>
        /// Child rows for AM10GBTT; saving reads only the Values, each cast to AM10GBTTDC, and the
        /// keys are never stored.
        /// </summary>
        private Hashtable _listGBTTData = new Hashtable();      // 現場別取引先情報　Hashtable
        private List<AD01KAKHDC> _listAd01Data = new List<AD01KAKHDC>();      // Ad01 get set 用

        /// <summary>
        /// Row key. No INSERT here writes it; it is overwritten by MaxCode after a new row is saved
        /// and by IsExists2 when a match is found, so read it only after those calls.
        /// </summary>
        private int _AM05001;       // 現場ＣＤ
        private string _AM05002;    // 現場コード
        private string _AM05003;    // 略称
        private string _AM05004;    // 現場名称
        private string _AM05005;    // 電話番号
        private string _AM05006;    // 前日建協現場コード
        private string _AM05007;    // 得意先コード
        private string _AM05008;    // 得意先入力コード
        private string _AM05009;    // 現場住所（市区町村郡以降）
        private string _AM05010;    // 現場住所（フリガナ部分）
        private string _AM05011;    // 現場情報登録日
        private string _AM05012;    // 現場情報検索キー
        private string _AM05013;    // 担当者コード
        private string _AM05014;    // 担当者F/Ｃ名
        /// <summary>
        /// UpdateTable keeps at most its first 4 characters on insert, while UpdateTable2 writes it
        /// whole and treats any non-blank value as a reason to insert without a lookup.
        /// </summary>
        private string _AM05016;    // 古い現場コード
        private int _AM05017;       // 古い明細番号
        private int _AM05018;       // 更新用枝番号

        private string _Comment1;  // コメント１
        private string _Comment2;  // コメント２
        private string _Comment3;  // コメント３

        /// <summary>現場ＣＤ</summary>
        public int AM05001
        {
            get { return _AM05001; }
            set { _AM05001 = value; }
        }
        /// <summary>現場コード</summary>
        public string AM05002
        {
            get { return _AM05002; }
            set { _AM05002 = value; }
        }
        /// <summary>略称</summary>
        public string AM05003
        {
            get { return _AM05003; }
            set { _AM05003 = value; }
        }
        /// <summary>現場名称</summary>
        public string AM05004
        {
            get { return _AM05004; }
            set { _AM05004 = value; }
        }
        /// <summary>電話番号</summary>
        public string AM05005
        {
            get { return _AM05005; }
            set { _AM05005 = value; }
        }
        /// <summary>前日建協現場コード</summary>
        public string AM05006
        {
            get { return _AM05006; }
            set { _AM05006 = value; }
        }
        /// <summary>得意先コード</summary>
        public string AM05007
        {
            get { return _AM05007; }
            set { _AM05007 = value; }
        }
        /// <summary>得意先入力コード</summary>
        public string AM05008
        {
            get { return _AM05008; }
            set { _AM05008 = value; }
        }
        /// <summary>現場住所（市区町村郡以降）</summary>
        public string AM05009
        {
            get { return _AM05009; }
            set { _AM05009 = value; }
        }
        /// <summary>現場住所（フリガナ部分）</summary>
        public string AM05010
        {
            get { return _AM05010; }
            set { _AM05010 = value; }
        }
        /// <summary>現場情報登録日</summary>
        public string AM05011
        {
            get { return _AM05011; }
            set { _AM05011 = value; }
        }
        /// <summary>現場情報検索キー</summary>
        public string AM05012
        {
            get { return _AM05012; }
            set { _AM05012 = value; }
        }
        /// <summary>担当者コード</summary>
        public string AM05013
        {
            get { return _AM05013; }
            set { _AM05013 = value; }
        }
        /// <summary>担当者F/Ｃ名</summary>
        public string AM05014
        {
            get { return _AM05014; }
            set { _AM05014 = value; }
        }
        /// <summary>古い現場コード</summary>
        public string AM05016
        {
            get { return _AM05016; }
            set { _AM05016 = value; }
        }
        /// <summary>古い明細番号</summary>
        public int AM05017
        {
            get { return _AM05017; }
            set { _AM05017 = value; }
        }
        /// <summary>更新用枝番号</summary>
        public int AM05018
        {
            get { return _AM05018; }
            set { _AM05018 = value; }
        }

        /// <summary>コメント１</summary>
        public string Comment1
        {
            get { return _Comment1; }
            set { _Comment1 = value; }
        }

        /// <summary>コメント２</summary>
        public string Comment2
        {
            get { return _Comment2; }
            set { _Comment2 = value; }
        }

        /// <summary>コメント３</summary>
        public string Comment3
        {
            get { return _Comment3; }
            set { _Comment3 = value; }
        }


        /// <summary>現場拒否グループ情報　ArrayList</summary>
        public ArrayList GKyoData
        {
            // The getter returns the live list, so callers can add AM43GKYODC objects to it
            // directly; setting null makes the next save throw when Count is read.
            get { return this._listGKyoData; }
            set { this._listGKyoData = value; }
        }

        /// <summary>現場別取引先情報　Hashtable</summary>
        public Hashtable GBTTData
        {
            get { return this._listGBTTData; }
            set { this._listGBTTData = value; }
        }

        /// <summary> AK置場一覧データ　 </summary>
        public List<AD01KAKHDC> AD01Data
        {
            get { return this._listAd01Data; }
            set { this._listAd01Data = value; }
        }

        #endregion

        #region  Methods
        /// <summary>
        /// TABLE更新
        /// </summary>
        public override bool UpdateTable(DbConnection connection, DbTransaction transaction)
        {
            // OUT（処理成否）
            bool isSucceed = true;
            // Parameters bind to the ? marks by position, so every Add below must follow the
            // column order of whichever statement is built here.
            StringBuilder sqlSb = new StringBuilder();
            NCArrayList arParams = new NCArrayList();
            NCPara wherePara = null;

            // The INSERT names 16 columns and leaves out AM05001; the UPDATE sets 14 columns and
            // keys on AM05001, so AM05016 and AM05017 are never changed by this update.
            if (IsNew)
            {
                // Insert
                sqlSb.Append("INSERT INTO AM05GENB (");
                sqlSb.Append("AM05002, AM05003, AM05004, AM05005, ");
                sqlSb.Append("AM05006, AM05007, AM05008, AM05009, AM05010, AM05011, AM05012, AM05013, AM05014, AM05016, AM05017 ,AM05018) VALUES (");
                sqlSb.Append("?, ?, ?, ?, ?, ");
                sqlSb.Append("?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)");
            }
            else
            {
                // Update
                sqlSb.Append("UPDATE AM05GENB SET ");
                sqlSb.Append("AM05002 = ?, ");
                sqlSb.Append("AM05003 = ?, ");
                sqlSb.Append("AM05004 = ?, ");
                sqlSb.Append("AM05005 = ?, ");
                sqlSb.Append("AM05006 = ?, ");
                sqlSb.Append("AM05007 = ?, ");
                sqlSb.Append("AM05008 = ?, ");
                sqlSb.Append("AM05009 = ?, ");
                sqlSb.Append("AM05010 = ?, ");
                sqlSb.Append("AM05011 = ?, ");
                sqlSb.Append("AM05012 = ?, ");
                sqlSb.Append("AM05013 = ?, ");
                sqlSb.Append("AM05014 = ?, ");
                sqlSb.Append("AM05018 = ? ");
                sqlSb.Append("WHERE AM05001 = ? ");
            }

            // 現場コード
            NCPara para = new NCPara("AM05002", OleDbType.VarChar, 10, _AM05002, " ");
            arParams.Add(para);
            // 略称
            para = new NCPara("AM05003", OleDbType.VarChar, 40, _AM05003, " ");
            arParams.Add(para);
            // 現場名称
            para = new NCPara("AM05004", OleDbType.VarChar, 24, _AM05004, " ");
            arParams.Add(para);
            // 電話番号
            para = new NCPara("AM05005", OleDbType.VarChar, 20, _AM05005, " ");
            arParams.Add(para);
            // 前日建協現場コード
            para = new NCPara("AM05006", OleDbType.VarChar, 20, _AM05006, " ");
            arParams.Add(para);
            // 得意先コード
            para = new NCPara("AM05007", OleDbType.VarChar, 20, _AM05007, " ");
            arParams.Add(para);
            // 得意先入力コード
            para = new NCPara("AM05008", OleDbType.VarChar, 13, _AM05008, " ");
            arParams.Add(para);
            // 現場住所（市区町村郡以降）
            para = new NCPara("AM05009", OleDbType.VarChar, 64, _AM05009, " ");
            arParams.Add(para);
            // 現場住所（フリガナ部分）
            para = new NCPara("AM05010", OleDbType.VarChar, 64, _AM05010, " ");
            arParams.Add(para);
            // 現場情報登録日
            para = new NCPara("AM05011", OleDbType.Numeric, 0, m_pFunc.ObjectToInt(m_pFunc.DateTimeToString(System.DateTime.Now, 0)));
            arParams.Add(para);
            // 現場情報検索キー
            para = new NCPara("AM05012", OleDbType.VarChar, 32, _AM05012, " ");
            arParams.Add(para);
            // 担当者コード
            para = new NCPara("AM05013", OleDbType.VarChar, 6, _AM05013, " ");
            arParams.Add(para);
            // 担当者F/Ｃ名
            para = new NCPara("AM05014", OleDbType.VarChar, 24, _AM05014, " ");
            arParams.Add(para);

            // Only the INSERT has marks for AM05016, AM05017 and AM05018, so these three are added
            // here in that order, making 16 parameters in all.
            if (IsNew)
            {
                // 古い現場コード
                para = new NCPara("AM05016", OleDbType.VarChar, 10, _AM05016 == null ? " " : ((_AM05016.Length >= 4) ? _AM05016.Substring(0, 4) : _AM05016), " ");
                arParams.Add(para);
                // 古い明細番号
                para = new NCPara("AM05017", OleDbType.Numeric, 3, _AM05017, 0);
                arParams.Add(para);
                // 更新用枝番号
                para = new NCPara("AM05018", OleDbType.Numeric, 0, _AM05018);
                arParams.Add(para);

            }

            // The UPDATE ends with AM05018 in its SET list and AM05001 in the WHERE, so these two
            // come last: the 13 shared parameters plus these two fill its 15 marks.
            if (!IsNew)
            {
                // 更新用枝番号
                para = new NCPara("AM05018", OleDbType.Numeric, 0, _AM05018);
                arParams.Add(para);
                // 現場ＣＤ  Where
                wherePara = new NCPara("AM05001", OleDbType.Numeric, 0, _AM05001);
                arParams.Add(wherePara);
            }

            // ログ向け備考
            Notice = string.Format("現場「{0}:{1}」を更新しました。", _AM05001, _AM05002);

            // 現場一覧更新
            isSucceed = DataBase.ExecSql(sqlSb.ToString(), arParams, connection, transaction);

            // Child tables are rewritten only after the main row succeeds, and AM10GBTT only after
            // AM43GKYO succeeds; the first failure ends the chain and its false is returned. The
            // log note is set before any of this runs, so it reads as updated even when the save
            // fails.
            if (isSucceed)
            {
                // 現場「拒否グループ」リスト更新処理
                isSucceed = UpdateGKYOData(connection, transaction);
                // 現場別取引先情報リスト更新処理
                if (isSucceed)
                {
                    isSucceed = UpdateGBTTData(connection, transaction);
                }

            }
            // The base update runs whatever isSucceed holds, and its result is not used; the
            // return value comes only from the three steps above.
            base.UpdateTable(connection, transaction);

            return isSucceed;
        }
        /// <summary>
        /// TABLE存在検査
        /// </summary>
        /// <return>TRUE:存在する, FALSE:存在しない</return>
        public override bool IsExists(DbConnection connection, DbTransaction transaction)
        {
            StringBuilder sqlSb = new StringBuilder();
            NCArrayList arParams = new NCArrayList();
            NCPara wherePara = null;

            // A single count answers the question; which columns are matched depends on which
            // fields are set.
            sqlSb.Append("SELECT COUNT(0) AS CNT ");
            sqlSb.Append("FROM AM05GENB ");

            // A positive code wins; otherwise AM05002 is the key, narrowed by AM05004 and AM05012
            // only when they are non-empty. If AM05001 is 0 or less and AM05002 is empty, no WHERE
            // is added and the count covers the whole table.
            if (_AM05001 > 0)
            {
                sqlSb.Append("WHERE AM05001 = ?");
                wherePara = new NCPara("AM05001", OleDbType.Numeric, 0, _AM05001);
                // パラメータ追加
                arParams.Add(wherePara);
            }
            else
            {
                if (!m_pFunc.IsEmpty(_AM05002))
                {
                    sqlSb.Append("WHERE AM05002 = ? ");
                    wherePara = new NCPara("AM05002", OleDbType.Char, 10, _AM05002);
                    // パラメータ追加
                    arParams.Add(wherePara);

                    if (!m_pFunc.IsEmpty(_AM05004))
                    {
                        // SQL追加
                        sqlSb.Append("AND AM05004 = ? ");
                        // パラメータ追加
                        wherePara = new NCPara("AM05004", OleDbType.VarChar, 24, _AM05004);
                        arParams.Add(wherePara);
                    }
                    if (!m_pFunc.IsEmpty(_AM05012))
                    {
                        // SQL追加
                        sqlSb.Append("AND AM05012 = ? ");
                        // パラメータ追加
                        wherePara = new NCPara("AM05012", OleDbType.VarChar, 32, _AM05012);
                        arParams.Add(wherePara);
                    }
                }
            }
            // EXEC用
            Object obj = new Object();
            // SQL実行
            if (DataBase.ExecSql(sqlSb.ToString(), arParams, ref obj, connection, transaction))
            {
                // True only when the query succeeds and the count is above 0; a failed query gives
                // false, the same as a missing row.
                if (obj != null && int.Parse(obj.ToString()) > 0)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 最大コードを取得する
        /// </summary>
        /// <returns>新しいコード</returns>
        public int MaxCode(DbConnection connection, DbTransaction transaction)
        {
            StringBuilder sqlSb = new StringBuilder();
            NCArrayList arParams = new NCArrayList();

            // Returns the highest existing AM05001 itself, not that value plus 1; the save paths
            // read it right after an INSERT in the same transaction to learn the new row's code.
            sqlSb.Append("SELECT MAX(AM05001) AS AM05001 ");
            sqlSb.Append("FROM AM05GENB ");

            // EXEC用
            Object obj = new Object();
            // SQL実行
            if (DataBase.ExecSql(sqlSb.ToString(), arParams, ref obj, connection, transaction))
            {
                // A failed query or a result of 0 or below gives 0.
                if (obj != null && int.Parse(obj.ToString()) > 0)
                {
                    return int.Parse(obj.ToString());
                }
            }
            return 0;
        }

        #region Private Method

        /// <summary>
        /// [Private Method] 現場「拒否グループ」リスト更新処理
        /// </summary>
        private bool UpdateGKYOData(DbConnection connection, DbTransaction transaction)
        {
            // Rewrites the child list as a whole: all AM43GKYO rows for this site are deleted,
            // then each list element is inserted again, so elements removed from the list
            // disappear from the table.
            bool isSucceed = false;

            StringBuilder sqlSb = new StringBuilder();
            NCArrayList arParams = new NCArrayList();
            NCPara para = null;

            // リスト件数取得
            int listCnt = _listGKyoData.Count;

            #region レコード削除

            // 現場「拒否グループ」リストレコード削除
            // ■SQL
            sqlSb.Append("DELETE FROM AM43GKYO WHERE AM43001 = ?");
            // ■変数Add
            para = new NCPara("AM43001", OleDbType.Numeric, 0, _AM05001);
            arParams.Add(para);

            // For a new site the code is read back with MaxCode before the inserts below bind
            // _AM05001, so the child rows carry the new row's code.
            if (IsNew)
            {
                //現場コード取得
               _AM05001 = MaxCode(connection, transaction);
            }

            // SQL実行
            if (DataBase.ExecSql(sqlSb.ToString(), arParams, connection, transaction))
            {
                // Once the DELETE has run, an empty list still counts as success.
                isSucceed = true;

                // 現場「拒否グループ」リストレコード登録
                for (int cnt = 0; cnt < listCnt; cnt++)
                {
                    // オブジェクト取得
                    AM43GKYODC gkyo = (AM43GKYODC)_listGKyoData[cnt];

                    // ■SQL
                    StringBuilder insSqlSb = new StringBuilder();
                    insSqlSb.Append("INSERT INTO AM43GKYO(");
                    insSqlSb.Append("AM43001, AM43002, AM43003, AM43004, AM43005, AM43006 ");
                    insSqlSb.Append(") VALUES(");
                    insSqlSb.Append("?, ?, ?, ?, ?, ? ) ");

                    #region パラメータ設定
                    // The same NCArrayList is reused, so it is cleared for each row; without this,
                    // each INSERT would also receive the earlier rows' values.
                    arParams.Clear();

                    // ■変数Add
                    para = new NCPara("AM43001", OleDbType.Numeric, 0, _AM05001);
                    arParams.Add(para);
                    para = new NCPara("AM43002", OleDbType.Char, 3, gkyo.AM43002);
                    arParams.Add(para);
                    para = new NCPara("AM43003", OleDbType.Char, 3, gkyo.AM43003);
                    arParams.Add(para);
                    para = new NCPara("AM43004", OleDbType.Char, 5, gkyo.AM43004);
                    arParams.Add(para);
                    para = new NCPara("AM43005", OleDbType.Numeric, 0, gkyo.AM43005);
                    arParams.Add(para);
                    para = new NCPara("AM43006", OleDbType.Char, 3, gkyo.AM43006, " ");
                    arParams.Add(para);

                    #endregion
                    // SQL実行
                    if (!DataBase.ExecSql(insSqlSb.ToString(), arParams, connection, transaction))
                    {
                        // The loop stops at the first failed insert; rows already inserted stay in
                        // the transaction, and the caller gets false.
                        isSucceed = false;
                        break;
                    }
                }
            }
            #endregion

            return isSucceed;
        }
        /// <summary>
        /// [Private Method] 現場別取引先情報リスト更新処理
        /// </summary>
        private bool UpdateGBTTData(DbConnection connection, DbTransaction transaction)
        {
            // Same delete-then-insert pattern as UpdateGKYOData, applied to AM10GBTT and fed from
            // the Hashtable's values.
            bool isSucceed = false;

            StringBuilder sqlSb = new StringBuilder();
            NCArrayList arParams = new NCArrayList();
            NCPara para = null;

            // リスト件数取得
            int listCnt = _listGBTTData.Count;

            #region レコード削除

            // 現場別取引先情報リストレコード削除
            // ■SQL
            sqlSb.Append("DELETE FROM AM10GBTT WHERE AM10001 = ?");
            // ■変数Add
            para = new NCPara("AM10001", OleDbType.Numeric, 0, _AM05001);
            arParams.Add(para);

            // For a new site _AM05001 is set again from MaxCode before the inserts below bind it.
            if (IsNew)
            {
                //現場コード取得
                _AM05001 = MaxCode(connection, transaction);
            }

            // SQL実行
            if (DataBase.ExecSql(sqlSb.ToString(), arParams, connection, transaction))
            {
                isSucceed = true;

                // 現場別取引先情報リストレコード登録
                foreach (object value in _listGBTTData.Values)
                {
                    // オブジェクト取得
                    AM10GBTTDC gbtt = (AM10GBTTDC)value;

                    // ■SQL
                    StringBuilder insSqlSb = new StringBuilder();
                    insSqlSb.Append("INSERT INTO AM10GBTT(");
                    insSqlSb.Append("AM10001, AM10002, AM10003, AM10004 ");
                    insSqlSb.Append(") VALUES(");
                    insSqlSb.Append("?, ?, ?, ? ) ");

                    #region パラメータ設定
                    arParams.Clear();

                    // ■変数Add
                    para = new NCPara("AM10001", OleDbType.Numeric, 0, _AM05001);
                    arParams.Add(para);
                    para = new NCPara("AM10002", OleDbType.Char, 6, gbtt.AM10002, " ");
                    arParams.Add(para);
                    para = new NCPara("AM10003", OleDbType.Char, 20, gbtt.AM10003, " ");
                    arParams.Add(para);
                    para = new NCPara("AM10004", OleDbType.Char, 13, gbtt.AM10004, " ");
                    arParams.Add(para);

                    #endregion
                    // SQL実行
                    if (!DataBase.ExecSql(insSqlSb.ToString(), arParams, connection, transaction))
                    {
                        // As in UpdateGKYOData, the first failed insert ends the loop and false is
                        // returned.
                        isSucceed = false;
                        break;
                    }
                }
            }
            #endregion

            return isSucceed;
        }
        #endregion
        /// <summary>
        /// TABLE削除
        /// </summary>
        /// <return>TRUE:成功, FALSE:失敗</return>
        public override bool DeleteTable(DbConnection connection, DbTransaction transaction)
        {
            // OUT（処理成否）
            bool isSucceed = false;

            StringBuilder sqlSb = new StringBuilder();
            NCArrayList arParams = new NCArrayList();
            NCPara para = null;

            // レコード削除SQL
            sqlSb.Append("DELETE FROM AM05GENB WHERE AM05001 = ?");
            // ■変数Add
            para = new NCPara("AM05001", OleDbType.Numeric, 0, _AM05001);
            arParams.Add(para);

            // SQL実行
            if (DataBase.ExecSql(sqlSb.ToString(), arParams, connection, transaction))
            {
                // Child rows are deleted only after the AM05GENB row is gone: AM43GKYO next, then
                // AM10GBTT only if that succeeded. If the first DELETE fails, nothing else runs
                // and false is returned.
                sqlSb = new StringBuilder();

                // レコード削除SQL
                sqlSb.Append("DELETE FROM AM43GKYO WHERE AM43001 = ?");
                // ■変数Add
                para = new NCPara("AM43001", OleDbType.Numeric, 0, _AM05001);
                arParams.Add(para);

                // SQL実行
                isSucceed = DataBase.ExecSql(sqlSb.ToString(), arParams, connection, transaction);

                if (isSucceed)
                {
                    sqlSb = new StringBuilder();

                    // レコード削除SQL
                    sqlSb.Append("DELETE FROM AM10GBTT WHERE AM10001 = ?");
                    // ■変数Add
                    para = new NCPara("AM10001", OleDbType.Numeric, 0, _AM05001);
                    arParams.Add(para);

                    // SQL実行
                    isSucceed = DataBase.ExecSql(sqlSb.ToString(), arParams, connection, transaction);
                }
            }

            // ログ向け備考
            Notice = string.Format("現場「{0}:{1}」を削除しました。", _AM05001, _AM05002);

            // The base delete runs and the log note is set whatever the outcome; only the DELETEs
            // above decide the return value.
            base.DeleteTable(connection, transaction);

            return isSucceed;
        }
        /// <summary>
        /// 自分の削除可否を検査　入庫内訳が存在するか検査
        /// </summary>
        /// <return>TRUE:成功, FALSE:失敗</return>
        public override bool IsCanDelete(DbConnection connection, DbTransaction transaction)
        {
            // Looks in AR01NYUH for any row whose AR01003 equals this site's code; LIMIT 1 stops
            // after the first row found.
            bool isExsit = false;
            StringBuilder sqlSb = new StringBuilder();
            NCArrayList arParams = new NCArrayList();
            NCPara para = null;

            // ■SQL
            sqlSb.Append("SELECT AR01001 FROM AR01NYUH WHERE AR01003 = ? LIMIT 1");
            // ■変数Add
            para = new NCPara("AM05001", OleDbType.Numeric, 0, _AM05001);
            arParams.Add(para);

            // EXEC用
            Object obj = new Object();

            // SQL実行
            if (DataBase.ExecSql(sqlSb.ToString(), arParams, ref obj, connection, transaction))
            {
                // Returns true, meaning the site may be deleted, only when the query succeeds and
                // finds no row; a found row or a failed query gives false.
                if (obj == null || obj.ToString() == "")
                {
                    isExsit = true;
                }
            }

            return isExsit;
        }
        /// <summary>
        /// 現場コード作成処理
        /// </summary>
        public string GetNewGenbaCode(string strZenekonCD, string strTokuiCD, DbConnection connection, DbTransaction transaction)
        {
            // Stays empty when the query fails or returns null, so callers get "" instead of a
            // number in that case.
            string strCode = "";
            StringBuilder listSql = new StringBuilder();

            // The text of AM05002 is cut at characters 6 to 10 and treated as a number; the
            // highest value plus 1 is returned. For example, if the highest slice is "00042" the
            // result is 43. With no matching rows, COALESCE gives '0' and the result is 1.
            listSql.Append("SELECT TO_NUMBER(COALESCE(MAX(SUBSTR(AM05002, 6, 5)), '0'), '99999') + 1 AS AM05001 FROM AM05GENB ");
            // Only rows that share both AM05006 and AM05007 with the arguments are scanned, so
            // each pair of values has its own sequence; two sites share a sequence only when both
            // codes match.
            listSql.Append("WHERE AM05006 = ? And AM05007 = ? ");

            NCArrayList listPara = new NCArrayList();
            // strZenekonCD binds as Char of size 3 and strTokuiCD as Char of size 2, against
            // columns that the save paths write as VarChar of size 20.
            NCPara para = new NCPara("AM05006", OleDbType.Char, 3, strZenekonCD);
            listPara.Add(para);
            para = new NCPara("AM05007", OleDbType.Char, 2, strTokuiCD);
            listPara.Add(para);

            object obj = new object(); // 取得データをセットする変数
            if (DataBase.ExecSql(listSql.ToString(), listPara, ref obj, connection, transaction))
            {
                if (obj != null)
                {
                    // The result is the next sequence number as text, such as "43", not a full
                    // AM05002 code; building the code from it is left to the caller.
                    strCode = obj.ToString();
                }
            }

            return strCode;
        }
        /// <summary>
        /// TABLE更新
        /// </summary>
        public bool UpdateTable2(DbConnection connection, DbTransaction transaction, out int nAM05001)
        {
            StringBuilder sqlSb = new StringBuilder();
            NCArrayList arParams = new NCArrayList();
            NCPara wherePara = null;
            // Decides INSERT or UPDATE from the stored data instead of IsNew, and returns the
            // resulting site code through nAM05001.
            bool bExit = false;           //  存在フラッグ
            // A non-blank old code forces an insert without any lookup; otherwise IsExists2
            // searches by the codes and, on a match, also loads that row's AM05001 into _AM05001
            // for the WHERE below.
            if (m_pFunc.ObjectToString(_AM05016).Trim() != "")   //  古い現場コードがある場合、存在検査しない
            {
                bExit = false;

            }
            else
            {
                bExit = IsExists2(connection, transaction);
            }
            // Unlike UpdateTable, both statements here include AM05016, AM05017 and AM05018, and
            // the old code is written in full rather than cut to 4 characters.
            if (!bExit)
            {
                // Insert

                sqlSb.Append("INSERT INTO AM05GENB (");
                sqlSb.Append("AM05002, AM05003, AM05004, AM05005, ");
                sqlSb.Append("AM05006, AM05007, AM05008, AM05009, AM05010, AM05011, AM05012, AM05013, AM05014, AM05016, AM05017, AM05018) VALUES (");
                sqlSb.Append("?, ?, ?, ?, ?, ");
                sqlSb.Append("?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)");
            }
            else
            {
                // Update
                sqlSb.Append("UPDATE AM05GENB SET ");
                sqlSb.Append("AM05002 = ?, ");
                sqlSb.Append("AM05003 = ?, ");
                sqlSb.Append("AM05004 = ?, ");
                sqlSb.Append("AM05005 = ?, ");
                sqlSb.Append("AM05006 = ?, ");
                sqlSb.Append("AM05007 = ?, ");
                sqlSb.Append("AM05008 = ?, ");
                sqlSb.Append("AM05009 = ?, ");
                sqlSb.Append("AM05010 = ?, ");
                sqlSb.Append("AM05011 = ?, ");
                sqlSb.Append("AM05012 = ?, ");
                sqlSb.Append("AM05013 = ?, ");
                sqlSb.Append("AM05014 = ?, ");
                sqlSb.Append("AM05016 = ?, ");
                sqlSb.Append("AM05017 = ?, ");
                sqlSb.Append("AM05018 = ? ");
                sqlSb.Append("WHERE AM05001 = ? ");
            }

            // 現場コード
            NCPara para = new NCPara("AM05002", OleDbType.VarChar, 10, _AM05002, " ");
            arParams.Add(para);
            // 略称
            para = new NCPara("AM05003", OleDbType.VarChar, 40, _AM05003, " ");
            arParams.Add(para);
            // 現場名称
            para = new NCPara("AM05004", OleDbType.VarChar, 24, _AM05004, " ");
            arParams.Add(para);
            // 電話番号
            para = new NCPara("AM05005", OleDbType.VarChar, 20, _AM05005, " ");
            arParams.Add(para);
            // 前日建協現場コード
            para = new NCPara("AM05006", OleDbType.VarChar, 20, _AM05006, " ");
            arParams.Add(para);
            // 得意先コード
            para = new NCPara("AM05007", OleDbType.VarChar, 20, _AM05007, " ");
            arParams.Add(para);
            // 得意先入力コード
            para = new NCPara("AM05008", OleDbType.VarChar, 13, _AM05008, " ");
            arParams.Add(para);
            // 現場住所（市区町村郡以降）
            para = new NCPara("AM05009", OleDbType.VarChar, 64, _AM05009, " ");
            arParams.Add(para);
            // 現場住所（フリガナ部分）
            para = new NCPara("AM05010", OleDbType.VarChar, 64, _AM05010, " ");
            arParams.Add(para);
            // 現場情報登録日
            para = new NCPara("AM05011", OleDbType.Numeric, 0, m_pFunc.ObjectToInt(m_pFunc.DateTimeToString(System.DateTime.Now, 0)));
            arParams.Add(para);
            // 現場情報検索キー
            para = new NCPara("AM05012", OleDbType.VarChar, 32, _AM05012, " ");
            arParams.Add(para);
            // 担当者コード
            para = new NCPara("AM05013", OleDbType.VarChar, 6, _AM05013, " ");
            arParams.Add(para);
            // 担当者F/Ｃ名
            para = new NCPara("AM05014", OleDbType.VarChar, 24, _AM05014, " ");
            arParams.Add(para);
            // 古い現場コード
            para = new NCPara("AM05016", OleDbType.VarChar, 10, _AM05016, " ");
            arParams.Add(para);
            // 古い明細番号
            para = new NCPara("AM05017", OleDbType.Numeric, 3, _AM05017, 0);
            arParams.Add(para);
            // 更新用枝番号
            para = new NCPara("AM05018", OleDbType.Numeric, 6, _AM05018, 0);
            arParams.Add(para);
            // AM05018 is the 16th parameter in both statements, so the list already fits the
            // INSERT, and only AM05001 is added for the UPDATE's WHERE.
            if (bExit)
            {
                wherePara = new NCPara("AM05001", OleDbType.Numeric, 0, _AM05001);
                arParams.Add(wherePara);
            }
                       // ログ向け備考
            Notice = string.Format("現場「{0}:{1}」を更新しました。", _AM05001, _AM05002);

            // 現場一覧更新
            if (!DataBase.ExecSql(sqlSb.ToString(), arParams, connection, transaction))
            {
                // The out value must be assigned on every return, so on failure it holds whatever
                // code the object had before the save.
                nAM05001 = _AM05001;
                return false;
            }
            if (!bExit)
            {
                 // After an insert the new row's code comes from MaxCode; after an update it is
                 // the code IsExists2 found.
                 _AM05001 = MaxCode(connection, transaction);
            }
            nAM05001 = _AM05001;
            // The child step only upserts AM43GKYO rows from the list: existing rows are not
            // deleted first, and AM10GBTT is not touched on this path. bExit tells it whether the
            // site existed before this save.
            return UpdateGKYOData2(connection, transaction, bExit);
        }
        /// <summary>
        /// [Private Method] 現場「拒否グループ」リスト更新処理
        /// </summary>
        private bool UpdateGKYOData2(DbConnection connection, DbTransaction transaction, bool bfalg)
        {
            // bfalg false means the site was just inserted, so every element is inserted; true
            // means each element is checked with its own IsExists and then inserted or updated.
            bool isSucceed = false;

            StringBuilder sqlSb = new StringBuilder();
            NCArrayList arParams = new NCArrayList();
            NCPara para = null;

            // リスト件数取得
            int listCnt = _listGKyoData.Count;

            isSucceed = true;

            // 現場「拒否グループ」リストレコード登録
            for (int cnt = 0; cnt < listCnt; cnt++)
            {
                // オブジェクト取得
                AM43GKYODC gkyo = (AM43GKYODC)_listGKyoData[cnt];
                // The element's AM43001 is set to the site code before its IsExists is called.
                gkyo.AM43001 = this.PFunc.ObjectToString(_AM05001);
                // ■SQL
                StringBuilder insSqlSb = new StringBuilder();
                arParams.Clear();
                // bexitflag becomes true when the INSERT is chosen and stays false for the UPDATE;
                // the parameter order below depends on it.
                bool bexitflag = false;
                // With bfalg false the || short-circuits, so IsExists is never called for a new
                // site.
                if (!bfalg || !gkyo.IsExists(connection, transaction))
                {

                    insSqlSb.Append("INSERT INTO AM43GKYO(");
                    insSqlSb.Append("AM43001, AM43002, AM43003, AM43004, AM43005 ");
                    insSqlSb.Append(") VALUES(");
                    insSqlSb.Append("?, ?, ?, ?, ? ) ");

                    // ■変数Add
                    para = new NCPara("AM43001", OleDbType.Numeric, 0, _AM05001);
                    arParams.Add(para);

                    bexitflag = true;
                }
                else
                {
                    // An existing row only has AM43005 changed, matched on AM43002, AM43003,
                    // AM43004 and AM43001.
                    insSqlSb.Append("UPDATE AM43GKYO SET ");
                    insSqlSb.Append("AM43005 = ? ");
                    insSqlSb.Append("WHERE AM43002 = ? ");
                    insSqlSb.Append("AND AM43003 = ? ");
                    insSqlSb.Append("AND AM43004 = ? ");
                    insSqlSb.Append("AND AM43001 = ? ");

                }


                #region パラメータ設定

                // Parameter order follows the ? marks: the INSERT binds AM43001, AM43002, AM43003,
                // AM43004, AM43005; the UPDATE binds AM43005 first, then AM43002, AM43003,
                // AM43004, and AM43001 last for the WHERE.
                if (!bexitflag)
                {
                    para = new NCPara("AM43005", OleDbType.Numeric, 0, gkyo.AM43005);
                    arParams.Add(para);
                }

                para = new NCPara("AM43002", OleDbType.Char, 3, gkyo.AM43002);
                arParams.Add(para);
                para = new NCPara("AM43003", OleDbType.Char, 3, gkyo.AM43003);
                arParams.Add(para);
                para = new NCPara("AM43004", OleDbType.Char, 5, gkyo.AM43004);
                arParams.Add(para);
                if (bexitflag)
                {
                    para = new NCPara("AM43005", OleDbType.Numeric, 0, gkyo.AM43005);
                    arParams.Add(para);
                }
                else
                    {
                        para = new NCPara("AM43001", OleDbType.Numeric, 0, _AM05001);
                        arParams.Add(para);
                    }

               #endregion
                // SQL実行
                if (!DataBase.ExecSql(insSqlSb.ToString(), arParams, connection, transaction))
                {
                    // The first failed statement ends the loop with false; an empty list returns
                    // true.
                    isSucceed = false;
                    break;
                }
            }


            return isSucceed;
        }
        /// <summary>
        /// Finds an existing site by its codes and names rather than by AM05001, and on a match
        /// loads that row's AM05001 into _AM05001 as a side effect.
        /// </summary>
        public bool IsExists2(DbConnection connection, DbTransaction transaction)
        {
            StringBuilder sqlSb = new StringBuilder();
            NCArrayList arParams = new NCArrayList();
            NCPara wherePara = null;

            sqlSb.Append("SELECT AM05001 ");
            sqlSb.Append("FROM AM05GENB ");
            // AM05002 is the key when it is set; otherwise AM05003 is matched instead.
            if (!m_pFunc.IsEmpty(_AM05002))
            {
                sqlSb.Append("WHERE AM05002 = ? ");
                wherePara = new NCPara("AM05002", OleDbType.Char, 10, _AM05002);
                // パラメータ追加
                arParams.Add(wherePara);
            }
            else
            {
                // SQL追加
                sqlSb.Append("WHERE AM05003 = ? ");
                // パラメータ追加
                wherePara = new NCPara("AM05003", OleDbType.VarChar, 40, _AM05003);
                arParams.Add(wherePara);
            }
            // An empty AM05004 or AM05012 is matched against the literal '' rather than left out,
            // so an empty field only finds rows whose column is also ''; a blank AM05012, for
            // example, never matches a row that holds a search key.
            if (!m_pFunc.IsEmpty(_AM05004))
            {
                // SQL追加
                sqlSb.Append("AND AM05004 = ? ");
                // パラメータ追加
                wherePara = new NCPara("AM05004", OleDbType.VarChar, 24, _AM05004);
                arParams.Add(wherePara);
            }
            else
            {
                // SQL追加
                sqlSb.Append("AND AM05004 = '' ");
            }
            if (!m_pFunc.IsEmpty(_AM05012))
            {
                // SQL追加
                sqlSb.Append("AND AM05012 = ? ");
                // パラメータ追加
                wherePara = new NCPara("AM05012", OleDbType.VarChar, 32, _AM05012);
                arParams.Add(wherePara);
            }
            else
            {
                // SQL追加
                sqlSb.Append("AND AM05012 = '' ");
            }
            // With several matches, ORDER BY together with LIMIT 1 picks the lowest code.
            sqlSb.Append("ORDER BY AM05001 LIMIT 1");
            // EXEC用
            Object obj = new Object();
            // SQL実行
            if (DataBase.ExecSql(sqlSb.ToString(), arParams, ref obj, connection, transaction))
            {
                // A found code of 0 or less counts as no match and leaves _AM05001 unchanged.
                if (obj != null && int.Parse(obj.ToString()) > 0)
                {
                    _AM05001 = int.Parse(obj.ToString());
                    return true;
                }
            }

            return false;
        }
        #endregion
    }
}
