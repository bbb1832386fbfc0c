/*
 * Stores AM22KAIM rows keyed by the character Code (AM22001), with a name, a short name and the
 * integer AM22004. UpdateTable chooses between INSERT and UPDATE by calling IsExists. DeleteTable
 * removes a row by Code, and IsExists counts rows with that Code. GetMaxCode reads the largest
 * stored Code and turns it into an int, returning 0 when there is nothing to read. Every statement
 * binds its values positionally, so the order of NCPara additions must follow the order of "?"
 * markers in the SQL text.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;

using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
	[Serializable()]
	public class AM22KAIMDC : CMObjectDC
	{

		#region プロパティ
        /// <summary>
        /// コード
        /// </summary>
        private string _strCode;
        public string Code
        {
            get { return _strCode; }
            set { _strCode = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        private string _strName;
        public string Name
        {
            get { return _strName; }
            set { _strName = value; }
        }

        /// <summary>
        /// 略称
        /// </summary>
        private string _strShortName;
        public string ShortName
        {
            get { return _strShortName; }
            set { _strShortName = value; }
        }

        /// <summary>
        /// Integer written to AM22004 as a Numeric parameter on both insert and update.
        /// </summary>
        private int _AM22004;
        public int AM22004
        {
            get { return this._AM22004; }
            set { this._AM22004 = value; }
        }

		#endregion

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
                sbSql.Append("Insert into AM22KAIM ");
                // The column order is Code, Name, ShortName, AM22004, and the four parameters
                // below are added in exactly this order.
                sbSql.Append("(AM22001, AM22002, AM22003, AM22004) Values ");
                sbSql.Append("(?, ?, ?, ?)");

                //見積区分
                para = new NCPara("AM22001", OleDbType.Char, 6, Code, " ");
                alpara.Add(para);
                //名称
                para = new NCPara("AM22002", OleDbType.Char, 24, Name, " ");
                alpara.Add(para);
                //略称
                para = new NCPara("AM22003", OleDbType.Char, 12, ShortName, " ");
                alpara.Add(para);
                //処分方法
                para = new NCPara("AM22004", OleDbType.Numeric, 0, _AM22004, " ");
                alpara.Add(para);
            }
            else
            {
                //Update 文の設定
                sbSql.Append("Update AM22KAIM Set ");
                // Every non-key column is rewritten. Code stays the key and is bound last, for the
                // WHERE marker.
                sbSql.Append("AM22002 = ?, ");
                sbSql.Append("AM22003 = ?, ");
                sbSql.Append("AM22004 = ? ");
                sbSql.Append("Where AM22001 = ? ");

                //名称
                para = new NCPara("AM22002", OleDbType.Char, 24, Name, " ");
                alpara.Add(para);
                //略称
                para = new NCPara("AM22003", OleDbType.Char, 12, ShortName, " ");
                alpara.Add(para);
                //処分方法
                para = new NCPara("AM22004", OleDbType.Numeric, 0, _AM22004, " ");
                alpara.Add(para);
                //見積区分
                para = new NCPara("AM22001", OleDbType.Char, 6, Code, " ");
                alpara.Add(para);
            }
            // Runs whichever statement was built and returns the ExecSql success flag.
            return DataBase.ExecSql(sbSql.ToString(), alpara, connection, transaction);
        }

        public override bool DeleteTable(DbConnection connection, DbTransaction transaction)
        {
            //SQL文
            StringBuilder sbSql = new StringBuilder();
            NCArrayList alpara = new NCArrayList();

            //パラメータの設定
            NCPara para = null;

            //Delete文の設定
            sbSql.Append("Delete From AM22KAIM ");
            // Removes by Code alone; Name, ShortName and AM22004 play no part.
            sbSql.Append("Where AM22001 = ?");

            //コード
            para = new NCPara("AM22001", OleDbType.Char, 6, Code);
            alpara.Add(para);

            return DataBase.ExecSql(sbSql.ToString(), alpara, connection, transaction);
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

            sbSql.Append("Select Count(0) As Cnt ");
            sbSql.Append("From AM22KAIM ");
            sbSql.Append("Where AM22001 = ?");
            para = new NCPara("AM22001", OleDbType.Char, 6, Code);
            alpara.Add(para);

            object objCnt = new object();
            //SQL実行
            if (DataBase.ExecSql(sbSql.ToString(), alpara, ref objCnt,
                                        connection, transaction))
            {
                // A count above zero means a row with this Code exists. A failed query or a null
                // result falls through to false.
                if ((objCnt != null) && (int.Parse(objCnt.ToString()) > 0))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 最大コード取得
        /// </summary>
        public int GetMaxCode(DbConnection connection, DbTransaction transaction)
        {
            DataSet ds = new DataSet();
            StringBuilder sbSql = new StringBuilder();
            NCArrayList alpara = new NCArrayList();


            // MAX is taken over the character key column, so the highest value follows the
            // database's ordering for strings. On an empty table it yields NULL.
            sbSql.Append("Select Max(AM22001) As maxCode ");
            sbSql.Append("From AM22KAIM ");
            // The ExecSql success flag is not used here; the guards below decide the result from
            // whatever DataSet comes back.
            DataBase.ExecSql(sbSql.ToString(), alpara, ref ds, "AM22KAIM", connection, transaction);

            // Gives 0 when there is no DataSet, no table or no row, or when the maximum is NULL
            // because the table is empty.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables["AM22KAIM"].Rows.Count > 0
                && ds.Tables["AM22KAIM"].Rows[0][0] != DBNull.Value)
            {
                // The stored code is converted to an int, so for example "000012" becomes 12. A
                // value that is not numeric makes Convert.ToInt32 throw a FormatException.
                return Convert.ToInt32(ds.Tables["AM22KAIM"].Rows[0][0]);
            }
            return 0;

        }

	}
}
