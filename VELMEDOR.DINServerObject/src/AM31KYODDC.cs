/*
 * Persists AM31KYOD rows keyed by the 5-character Code (AM31001), with a name and two integer
 * colour values. UpdateTable combines the inherited IsNew flag with IsExists to choose between
 * INSERT and UPDATE. DeleteTable removes a row by Code and then calls the base DeleteTable.
 * IsExists counts rows with the current Code. Values are bound to positional "?" markers, so every
 * statement adds its parameters in marker order.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;

using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
	[Serializable()]
    public class AM31KYODDC : CMObjectDC
	{

		#region プロパティ
        /// <summary>
        /// コード
        /// </summary>
        private String _strCode;
        /// <summary>
        /// Five-character key bound to AM31001 in every statement.
        /// </summary>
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
        public int Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        private int _backColor;
        /// <summary>
        /// Integer written to AM31004, alongside Color in AM31003.
        /// </summary>
        public int BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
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

            // A new object is inserted unless a row with the same Code already exists;
            // otherwise the row is updated.
            {
                //存在チェック
                if (IsNew && !this.IsExists(connection, transaction))
                {
                    //Insert 文の設定
                    sbSql.Append("INSERT INTO AM31KYOD (");
                    // The column order Code, Name, Color, BackColor matches the order of the
                    // parameter Adds below.
                    sbSql.Append("AM31001, AM31002, AM31003, AM31004) VALUES (");
                    sbSql.Append("?, ?, ?, ?)");

                    // 品名コード
                    para = new NCPara("AM31001", OleDbType.Char, 5, _strCode, " ");
                    alpara.Add(para);

                    // 品名
                    para = new NCPara("AM31002", OleDbType.Char, 10, _strName, " ");
                    alpara.Add(para);

                    //色
                    para = new NCPara("AM31003", OleDbType.Numeric, 0, _color, " ");
                    alpara.Add(para);

                    //背景色
                    para = new NCPara("AM31004", OleDbType.Numeric, 0, _backColor, " ");
                    alpara.Add(para);
                }
                else
                {
                    //Update 文の設定
                    sbSql.Append("UPDATE AM31KYOD SET ");
                    // Reached when a row with this Code exists or when IsNew is false. With IsNew
                    // false, the && stops before IsExists, so no count query runs and the UPDATE
                    // is issued directly.
                    sbSql.Append("AM31002 = ?, ");
                    sbSql.Append("AM31003 = ?, ");
                    sbSql.Append("AM31004 = ? ");
                    sbSql.Append("WHERE AM31001 = ? ");

                    // 品名
                    para = new NCPara("AM31002", OleDbType.Char, 10, _strName, " ");
                    // Name, Color and BackColor fill the three SET markers in order; Code is added
                    // last, for the WHERE marker.
                    alpara.Add(para);
                    //色
                    para = new NCPara("AM31003", OleDbType.Numeric, 0, _color, " ");
                    alpara.Add(para);
                    //背景色
                    para = new NCPara("AM31004", OleDbType.Numeric, 0, _backColor, " ");
                    alpara.Add(para);
                    // 品名コード
                    para = new NCPara("AM31001", OleDbType.Char, 5, _strCode, " ");
                    alpara.Add(para);
                }
            }

            // Runs the chosen statement and returns the ExecSql success flag.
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
            
            // Delete文の設定
            sbSql.Append("DELETE FROM AM31KYOD WHERE AM31001 = ? ");

            // 品名コード
            para = new NCPara("AM31001", OleDbType.Char, 5, _strCode, " ");
            alpara.Add(para);

            // The DELETE result is kept so the method reports it whatever the base call below
            // returns.
            bool result = DataBase.ExecSql(sbSql.ToString(), alpara, connection, transaction);
            
            // Called after this table's row is removed, on the same connection and transaction;
            // its return value is not used.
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
            sbSql.Append("FROM AM31KYOD ");
            sbSql.Append("WHERE AM31001 = ?");
            para = new NCPara("AM31001", OleDbType.Char, 5, _strCode, " ");
            alpara.Add(para);

            object objCnt = new object();
            //SQL実行
            if (DataBase.ExecSql(sbSql.ToString(), alpara, ref objCnt,
                                        connection, transaction))
            {
                // A count above zero means the Code exists; a failed query or a null result is
                // read as not existing.
                if ((objCnt != null) && (int.Parse(objCnt.ToString()) > 0))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
