/*
 * Handles AM23BUIM rows whose AM23001 column is fixed at 1, keyed within that group by the
 * 3-character Code (AM23002). UpdateTable calls IsExists, then either inserts Code, Name and
 * ShortName or updates the two name columns. DeleteTable removes a row by Code. The literal 1 is
 * written into every statement rather than bound, so only Code, Name and ShortName travel as
 * parameters, added in the order of the "?" markers.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;

using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
    [Serializable()]
    public class AM23BUIMDC : CMObjectDC
	{
        #region プロパティ
        /// <summary>
        /// 種別
        /// </summary>
        private int _strKind;
        public int Kind
        {
            get { return this._strKind; }
            set { this._strKind = value; }
        }

        /// <summary>
        /// コード
        /// </summary>
        private string _strCode;
        /// <summary>
        /// Three-character key within the AM23001 = 1 group, bound in every statement.
        /// </summary>
        public string Code
        {
            get { return this._strCode; }
            set { this._strCode = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        private string _strName;
        public string Name
        {
            get { return this._strName; }
            set { this._strName = value; }
        }

        /// <summary>
        /// 略称
        /// </summary>
        private string _strShortName;
        public string ShortName
        {
            get { return this._strShortName; }
            set { this._strShortName = value; }
        }
		#endregion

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
                sbSql.Append("Insert into AM23BUIM (AM23001, AM23002, AM23003, ");
                sbSql.Append("AM23004) Values ");
                // AM23001 takes the literal 1, so only three markers remain: Code, Name and
                // ShortName, in that order.
                sbSql.Append("(1, ?, ?, ?)");

                //コード
                para = new NCPara("AM23002", OleDbType.Char, 3, Code, " ");
                alpara.Add(para);
                //名称
                para = new NCPara("AM23003", OleDbType.Char, 20, Name, " ");
                alpara.Add(para);
                //略称
                para = new NCPara("AM23004", OleDbType.Char, 10, ShortName, " ");
                alpara.Add(para);
            }
            else
            {
                // UPDATE 文の設定
                sbSql.Append("Update AM23BUIM Set ");
                // Only Name and ShortName change; the row is found through AM23001 = 1 and Code.
                sbSql.Append("AM23003 = ?, ");
                sbSql.Append("AM23004 = ? ");
                sbSql.Append("Where AM23001 = 1 ");
                sbSql.Append("And AM23002 = ? ");

                //名称
                para = new NCPara("AM23003", OleDbType.Char, 20, Name, " ");
                // Name and ShortName are added before Code to match the two SET markers, which
                // precede the single WHERE marker.
                alpara.Add(para);
                //略称
                para = new NCPara("AM23004", OleDbType.Char, 10, ShortName, " ");
                alpara.Add(para);
                //コード
                para = new NCPara("AM23002", OleDbType.Char, 3, Code, " ");
                alpara.Add(para);
            }

            // Executes the INSERT or UPDATE built above and returns its success flag.
            return DataBase.ExecSql(sbSql.ToString(), alpara, connection, transaction);
        }

        /// <summary>
        /// 固有のルーチン
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public override bool DeleteTable(DbConnection connection, DbTransaction transaction)
        {
            //SQL文
            StringBuilder sbSql = new StringBuilder();
            NCArrayList alpara = new NCArrayList();

            //パラメータの設定
            NCPara para = null;

            //Delete文の設定
            sbSql.Append("Delete From AM23BUIM ");
            // Deletion is limited to the AM23001 = 1 group, so a row with the same Code under
            // another AM23001 value is left alone.
            sbSql.Append("Where AM23001 = 1 ");
            sbSql.Append("And AM23002 = ? ");

            //コード
            para = new NCPara("AM23002", OleDbType.Char, 3, Code);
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
            sbSql.Append("From AM23BUIM ");
            // Uses the same fixed filter as the other statements. A row with this Code under a
            // different AM23001 value therefore counts as absent, and UpdateTable would then
            // attempt an INSERT.
            sbSql.Append("Where AM23001 = 1 ");
            sbSql.Append("And AM23002 = ? ");
            para = new NCPara("AM23002", OleDbType.Char, 3, Code);
            alpara.Add(para);

            object objCnt = new object();
            //SQL実行
            if (DataBase.ExecSql(sbSql.ToString(), alpara, ref objCnt,
                                        connection, transaction))
            {
                // A count above zero means the row is present; a failed query or a null result
                // gives false.
                if ((objCnt != null) && (int.Parse(objCnt.ToString()) > 0))
                {
                    return true;
                }
            }
            return false;
        }

	}
}
