/*
 * Maintains AM13BIKO rows keyed by the pair Kind (AM13001) and Code (AM13002), with Name (AM13003)
 * as the only non-key column. UpdateTable asks IsExists first, then either inserts all three
 * columns or updates just the name for that key, so callers use it as an upsert. DeleteTable and
 * IsExists use the same two-column WHERE clause. Every statement binds its values to "?" markers
 * in the order they are added to the NCArrayList. Each method runs on the connection and
 * transaction it is given.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;

using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
    [Serializable()]
    public class AM13BIKODC : CMObjectDC
	{

        #region プロパティ
        /// <summary>
        /// 種別
        /// </summary>
        private int _kind;
        /// <summary>
        /// Numeric key part bound as AM13001; together with Code it identifies the row in every
        /// statement.
        /// </summary>
        public int Kind
        {
            get { return _kind; }
            set { _kind = value; }
        }

        /// <summary>
        /// コード
        /// </summary>
        private string _code;
        /// <summary>
        /// Character key part, bound with length 3 in every statement.
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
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
                sbSql.Append("Insert into AM13BIKO ");
                // Three columns and three markers, so the parameters follow in the same Kind,
                // Code, Name order.
                sbSql.Append("(AM13001, AM13002, AM13003) ");
                sbSql.Append("Values ");
                sbSql.Append("(?, ?, ?) ");
                
                //種別
                para = new NCPara("AM13001", OleDbType.Numeric, 0, Kind, " ");
                alpara.Add(para);
                //コード
                para = new NCPara("AM13002", OleDbType.Char, 3, Code, " ");
                alpara.Add(para);
                //名称
                para = new NCPara("AM13003", OleDbType.Char, 36, Name, " ");
                alpara.Add(para);
            }
            else
            {
                //Update 文の設定
                sbSql.Append("UPDATE AM13BIKO SET ");
                // Only the name changes on update; the two key columns appear in the WHERE clause
                // instead.
                sbSql.Append("AM13003 = ? ");
                sbSql.Append("WHERE AM13001 = ? ");
                sbSql.Append("AND AM13002 = ? ");
                
                //名称
                para = new NCPara("AM13003", OleDbType.Char, 36, Name, " ");
                // Name is added first because its marker comes first in the SET clause, followed
                // by the two WHERE markers. Swapping these Adds would bind the key values to the
                // wrong columns.
                alpara.Add(para);
                //種別
                para = new NCPara("AM13001", OleDbType.Numeric, 0, Kind, " ");
                alpara.Add(para);
                //コード
                para = new NCPara("AM13002", OleDbType.Char, 3,Code, " ");
                alpara.Add(para);
            }

            // Runs whichever of the INSERT or UPDATE texts was built above and returns its success
            // flag.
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
            sbSql.Append("Delete From AM13BIKO ");
            // Both key parts must match. For example, Kind 2 with Code "A01" removes only rows
            // where AM13001 is 2 and AM13002 is 'A01'.
            sbSql.Append("Where AM13001 = ? ");
            sbSql.Append("And AM13002 = ? ");
            //種別
            para = new NCPara("AM13001", OleDbType.Numeric, 0, Kind);
            alpara.Add(para);
            //コード
            para = new NCPara("AM13002", OleDbType.Char, 3, Code);
            alpara.Add(para);

            return DataBase.ExecSql(sbSql.ToString(), alpara, connection, transaction);
        }

        /// <summary>
        /// 存在チェック
        /// </summary>
        /// <param name="connection">ConnectionInfo</param>
        /// <param name="transaction">TransactionInfo</param>
        /// <returns></returns>
        public override bool IsExists(DbConnection connection,DbTransaction transaction)
        {
            StringBuilder sbSql = new StringBuilder();
            NCArrayList alpara = new NCArrayList();
            NCPara para=null;

            sbSql.Append("Select Count(0) As Cnt ");
            sbSql.Append("From AM13BIKO ");
            sbSql.Append("Where AM13001 = ? ");
            sbSql.Append("And AM13002 = ? ");
            para = new NCPara("AM13001", OleDbType.Numeric, 0,Kind);
            alpara.Add(para);
            para = new NCPara("AM13002", OleDbType.Char, 3,Code);
            alpara.Add(para);

            object objCnt = new object();
            //SQL実行
            if (DataBase.ExecSql(sbSql.ToString(), alpara,ref objCnt,
                                        connection, transaction))
            {
                // Any count above zero means the Kind/Code pair exists. A failed query or a null
                // result is read as not existing, which makes UpdateTable choose INSERT.
                if ((objCnt != null) && (int.Parse(objCnt.ToString()) > 0))
                {
                    return true;
                }
            }
            return false;
        }

    }
}
