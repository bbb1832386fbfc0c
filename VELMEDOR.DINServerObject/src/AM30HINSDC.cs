/*
 * Persists AM30HINS rows keyed by the 3-character Code (AM30001). Each row carries a
 * variable-length name, two integer values (Color, Flg) and a one-character ShowName. UpdateTable
 * checks IsExists, then either inserts all five columns or updates the four non-key ones for that
 * Code. DeleteTable removes the row by Code, then calls the base DeleteTable on the same
 * connection and transaction, but reports only its own DELETE result. All statements bind values
 * positionally, so NCPara additions follow the "?" marker order.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;

using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
	[Serializable()]
	public class AM30HINSDC : CMObjectDC
	{
		#region 定数
		/// <summary>テーブル名・列名(検索結果の DataSet で使う)</summary>
		public const string TABLE_NAME = "AM30HINS";
		public const string COL_AM30001 = "AM30001";
		public const string COL_AM30002 = "AM30002";
		#endregion


		#region プロパティ
        /// <summary>
        /// コード
        /// </summary>
        private String _strCode;
        public String Code
        {
            get { return _strCode; }
            set { _strCode = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        private String _strName;
        public String Name
        {
            get { return _strName; }
            set { _strName = value; }
        }

        /// <summary>
        /// 色
        /// </summary>
        private int _color;
        /// <summary>
        /// Integer written to AM30003 as a Numeric parameter.
        /// </summary>
        public int Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// フラグ
        /// </summary>
        private int _flg;
        public int Flg
        {
            get { return _flg; }
            set { _flg = value; }
        }

        /// <summary>
        /// 名称印字フラグ
        /// </summary>
        private String _showName;
        /// <summary>
        /// Bound as a Char of length 1 to AM30005.
        /// </summary>
        public String ShowName
        {
            get { return _showName; }
            set { _showName = value; }
        }
		#endregion

        /// <summary>
        /// 固有のルーチン
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public override bool UpdateTable(DbConnection connection,DbTransaction transaction)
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
                sbSql.Append("INSERT INTO AM30HINS (");
                // Five columns in the order Code, Name, Color, Flg, ShowName, which is also the
                // order of the parameter Adds below.
                sbSql.Append("AM30001, AM30002, AM30003, AM30004, AM30005) VALUES (");
                sbSql.Append("?, ?, ?, ?, ?)");

                
                // 品名コード
                para = new NCPara("AM30001", OleDbType.Char, 3, _strCode, " ");
                alpara.Add(para);

                // 品名
                para = new NCPara("AM30002", OleDbType.VarChar, 20, _strName, " ");
                // Name is the only VarChar parameter in this class, with a length of 20.
                alpara.Add(para);

                //色
                para = new NCPara("AM30003", OleDbType.Numeric, 0, _color, " ");
                alpara.Add(para);

                //フラグ
                para = new NCPara("AM30004", OleDbType.Numeric, 0, _flg, " ");
                alpara.Add(para);
                //名称印字フラグ
                para = new NCPara("AM30005", OleDbType.Char, 1, _showName, " ");
                alpara.Add(para);
            }
            else
            {
                //Update 文の設定
                sbSql.Append("UPDATE AM30HINS SET ");
                // Every non-key column is rewritten. The Code marker in the WHERE clause comes
                // last, so its parameter is added last.
                sbSql.Append("AM30002 = ?, ");
                sbSql.Append("AM30003 = ?, ");
                sbSql.Append("AM30004 = ?, ");
                sbSql.Append("AM30005 = ? ");
                sbSql.Append("WHERE AM30001 = ? ");
                
                // 品名
                para = new NCPara("AM30002", OleDbType.VarChar, 20, _strName, " ");
                alpara.Add(para);
                //色
                para = new NCPara("AM30003", OleDbType.Numeric, 0, _color, " ");
                alpara.Add(para);
                //フラグ
                para = new NCPara("AM30004", OleDbType.Numeric, 0, _flg, " ");
                alpara.Add(para);
                //名称印字フラグ
                para = new NCPara("AM30005", OleDbType.Char, 1, _showName, " ");
                alpara.Add(para);
                // 品名コード
                para = new NCPara("AM30001", OleDbType.Char, 3, _strCode, " ");
                alpara.Add(para);
            }

            // Runs the built INSERT or UPDATE and returns its success flag.
            return DataBase.ExecSql(sbSql.ToString(), alpara, connection, transaction);
        }

        public override bool DeleteTable(DbConnection connection, DbTransaction transaction)
        {
            //SQL文
            StringBuilder sbSql = new StringBuilder();
            NCArrayList alpara = new NCArrayList();

            //パラメータの設定
            NCPara para = null;

            // Delete文の設定
            sbSql.Append("DELETE FROM AM30HINS WHERE AM30001 = ? ");

            // 品名コード
            para = new NCPara("AM30001", OleDbType.Char, 3, _strCode, " ");
            alpara.Add(para);
        
            // The DELETE outcome is captured before the base call, so the method returns it
            // whatever the base DeleteTable returns.
            bool result = DataBase.ExecSql(sbSql.ToString(), alpara, connection, transaction);

            // Runs after this table's row has been deleted, within the same transaction; its
            // return value is discarded.
            base.DeleteTable(connection, transaction);

            return result;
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
            sbSql.Append("FROM AM30HINS ");
            sbSql.Append("WHERE AM30001 = ?");
            para = new NCPara("AM30001", OleDbType.Char, 3, _strCode, " ");
            // Only Code is bound. For example, Code "A05" counts the rows whose AM30001 is 'A05'.
            alpara.Add(para);

            object objCnt = new object();
            //SQL実行
            if (DataBase.ExecSql(sbSql.ToString(), alpara, ref objCnt,
                                        connection, transaction))
            {
                // A count above zero sends UpdateTable down the UPDATE path; a failed query or a
                // null result sends it to INSERT.
                if ((objCnt != null) && (int.Parse(objCnt.ToString()) > 0))
                {
                    return true;
                }
            }
            return false;
        }

	}
}
