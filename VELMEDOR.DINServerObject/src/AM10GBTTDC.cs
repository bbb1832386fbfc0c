/*
 * Writes one AM10GBTT row through the shared CMObjectDC pattern. UpdateTable first calls IsExists
 * and issues an INSERT only when that check finds no match; otherwise it returns true without
 * writing anything. The existence key is AM10001 together with AM10003. AM10001 is held as a
 * string and converted to a number for the query. All SQL uses positional "?" markers, so each
 * NCArrayList of NCPara values must be filled in the same order as its markers. Both methods pass
 * the caller's connection and transaction straight to DataBase.ExecSql.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;

using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
    [Serializable]
    public class AM10GBTTDC : CMObjectDC
	{
        #region 定数
        /// <summary>テーブル名・列名(検索結果の DataSet で使う)</summary>
        public const string TABLE_NAME = "AM10GBTT";
        public const string COL_AM10002 = "AM10002";
        public const string COL_AM10003 = "AM10003";
        public const string COL_AM10004 = "AM10004";
        #endregion


        /// <summary>
        /// Held as a string although the column is bound as Numeric. IsExists converts it with
        /// PFunc.ObjectToInt, while the INSERT passes the raw string value.
        /// </summary>
        private String _AM10001;
        public string AM10001
        {
            get { return _AM10001; }
            set { _AM10001 = value; }
        }

        private string _AM10002 = "";
        public string AM10002
        {
            get { return this._AM10002; }
            set { this._AM10002 = value; }
        }
        private string _AM10003 = "";
        public string AM10003
        {
            get { return this._AM10003; }
            set { this._AM10003 = value; }
        }
        private string _AM10004 = "";
        public string AM10004
        {
            get { return this._AM10004; }
            set { this._AM10004 = value; }
        }

        /// <summary>
        /// 固有のルーチン
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public override bool UpdateTable(DbConnection connection, DbTransaction transaction)
        {
            //SQL文
            StringBuilder sbSql = new StringBuilder();
            NCArrayList alpara = new NCArrayList();

            //パラメータの設定
            NCPara para = null;

            //存在チェック
            if (!this.IsExists(connection, transaction))
            {
                //Insert 文の設定
                sbSql.Append("INSERT INTO AM10GBTT(");
                // The order of this column list fixes the order in which the four parameters below
                // must be added.
                sbSql.Append("AM10001, AM10002, AM10003, AM10004 ");

                sbSql.Append(") VALUES(");
                sbSql.Append("?, ?, ?, ? ) ");

                //SeqNo
                para = new NCPara("AM10001", OleDbType.Numeric, 0, AM10001);
                alpara.Add(para);
                //Seqno1
                para = new NCPara("AM10002", OleDbType.Char, 6, AM10002, " ");
                alpara.Add(para);
                //Seqno2
                para = new NCPara("AM10003", OleDbType.Char, 20, AM10003, " ");
                alpara.Add(para);
                //Seqno3
                para = new NCPara("AM10004", OleDbType.Char, 13, AM10004, " ");
                alpara.Add(para);
                // Reached only when IsExists returned false, which includes an AM10001 that is not
                // a positive number. For example, AM10001 "0" skips the count query and goes
                // straight to this INSERT. The ExecSql flag becomes the method's result.
                return DataBase.ExecSql(sbSql.ToString(), alpara, connection, transaction);
            }
            // A matching AM10001/AM10003 row already exists, so nothing is written and success is
            // reported.
            return true;
        }

        /// <summary>
        /// 存在チェック
        /// </summary>
        /// <param name="connection">ConnectionInfo</param>
        /// <param name="transaction">TransactionInfo</param>
        /// <returns></returns>
        public override bool IsExists(DbConnection connection, DbTransaction transaction)
        {
            StringBuilder sbSql = new StringBuilder();
            NCArrayList alpara = new NCArrayList();
            NCPara para = null;

            sbSql.Append("SELECT COUNT(0) AS CNT ");
            sbSql.Append("FROM AM10GBTT ");

            // The key filter is added only when AM10001 converts to a positive number; for zero,
            // null or non-numeric input no query is run and the row is reported as not existing.
            if (PFunc.ObjectToInt(_AM10001) > 0)
            {
                // Example: AM10001 "15" and AM10003 "A1" give WHERE AM10001 = 15 AND AM10003 =
                // 'A1', with both values bound in this order.
                sbSql.Append("WHERE AM10001 = ? ");
                para = new NCPara("AM10001", OleDbType.Numeric, 0, PFunc.ObjectToInt(_AM10001));
                alpara.Add(para);
                sbSql.Append("AND AM10003 = ? ");
                para = new NCPara("AM10003", OleDbType.Char, 20, _AM10003);
                alpara.Add(para);
            }
            else
            {
                return false;
            }

            object objCnt = new object();
            //SQL実行
            if (DataBase.ExecSql(sbSql.ToString(), alpara, ref objCnt,
                                        connection, transaction))
            {
                // The COUNT scalar is read through its string form, and any count above zero means
                // the key pair is present. A failed ExecSql or a null result falls through to
                // false.
                if ((objCnt != null) && (int.Parse(objCnt.ToString()) > 0))
                {
                    return true;
                }
            }
            return false;
        }

    }
}
