/*
 * Saves one AM32KEIM row, keyed by the three-character code AM32001, from the six values held in
 * this object. UpdateTable first asks IsExists whether the code is already stored. It then sends
 * either an INSERT of all six columns or an UPDATE of the five non-key columns. DeleteTable
 * removes the row by code and then calls the base DeleteTable. Every statement uses positional "?"
 * placeholders, so NCPara objects must be added in exactly the order their question marks appear.
 * The caller's connection and transaction are passed through to each call.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
	/// <summary>
	/// AM32KEIM のサマリーの説明です。
	/// </summary>
	[Serializable]
	public class AM32KEIMDC : CMObjectDC
	{
		#region 定数
		/// <summary>テーブル名・列名(検索結果の DataSet で使う)</summary>
		public const string TABLE_NAME = "AM32KEIM";
		public const string COL_AM32001 = "AM32001";
		public const string COL_AM32002 = "AM32002";
		#endregion


		/// <summary>
		/// Key value for AM32001; every statement binds it as Char of length 3, with " " passed as
		/// the final NCPara argument.
		/// </summary>
		private string _strCode;
		private string _strName;
		private int _color = 0;
		private decimal _weight = 0;
		private int _work = 0;
		private int _backColor = 0;
            
		public string Code
		{
			set { _strCode = value; }
			get { return _strCode; }
		}

		public string Name
		{
			set { _strName = value; }
			get { return _strName; }
		}

		// 延長線の色
		public int Color
		{
			set { _color = value; }
			get { return _color; }
		}
		// 延長線の線幅
		public decimal Weight
		{
			set { _weight = value; }
			get { return _weight; }
		}
		// 作業順序
		public int Work
		{
			set { _work = value; }
			get { return _work; }
		}
		// 背景色
		public int BackColor
		{
			set { _backColor = value; }
			get { return _backColor; }
		}

		//***********************************************
		//  SQL生成部
		//***********************************************
		/// <summary>
		/// 登録/更新
		/// </summary>
		public override bool UpdateTable(DbConnection connection, DbTransaction transaction)
		{
			StringBuilder sb = new StringBuilder();

			NCArrayList arrPara = new NCArrayList();

			NCPara para = null;

			// The existence check uses the caller's connection and transaction, so the
			// INSERT-or-UPDATE choice is made against the same database state the write will use.
			if (!IsExists(connection, transaction))
			{
				sb.Append("INSERT INTO AM32KEIM (");
				// Six columns, six placeholders and six parameters added below, in the same order.
				sb.Append("AM32001, AM32002, AM32004, AM32005, AM32006, AM32010) VALUES (");
				sb.Append("?, ?, ?, ?, ?, ?)");
				para = new NCPara("AM32001", OleDbType.Char, 3, _strCode, " ");
				arrPara.Add(para);
				para = new NCPara("AM32002", OleDbType.Char, 6, _strName, " ");
				arrPara.Add(para);
				para = new NCPara("AM32004", OleDbType.Numeric, 0, _color);
				arrPara.Add(para);
				para = new NCPara("AM32005", OleDbType.Numeric, 0, _weight);
				arrPara.Add(para);
				para = new NCPara("AM32006", OleDbType.Numeric, 0, _work);
				arrPara.Add(para);
				para = new NCPara("AM32010", OleDbType.Numeric, 0, _backColor);
				arrPara.Add(para);
			}
			else
			{
				sb.Append("UPDATE AM32KEIM SET ");
				sb.Append("AM32002 = ?, ");
				sb.Append("AM32004 = ?, ");
				sb.Append("AM32005 = ?, ");
				sb.Append("AM32006 = ?, ");
				sb.Append("AM32010 = ? ");				
				// The key sits in the WHERE clause, so its parameter is added last, after the five
				// SET values; adding it first would bind the code to AM32002's placeholder.
				sb.Append("WHERE AM32001 = ? ");
				para = new NCPara("AM32002", OleDbType.Char, 6, _strName, " ");
				arrPara.Add(para);
				para = new NCPara("AM32004", OleDbType.Numeric, 0, _color);
				arrPara.Add(para);
				para = new NCPara("AM32005", OleDbType.Numeric, 0, _weight);
				arrPara.Add(para);
				para = new NCPara("AM32006", OleDbType.Numeric, 0, _work);
				arrPara.Add(para);
				para = new NCPara("AM32010", OleDbType.Numeric, 0, _backColor);
				arrPara.Add(para);
				para = new NCPara("AM32001", OleDbType.Char, 3, _strCode, " ");
				arrPara.Add(para);
			}

			return DataBase.ExecSql(sb.ToString(), arrPara, connection, transaction);

		}

		/// <summary>
		/// 削除
		/// </summary>
		public override bool DeleteTable(DbConnection connection, DbTransaction transaction)
		{
			StringBuilder sb = new StringBuilder();

			NCArrayList arrPara = new NCArrayList();

			NCPara para = null;

			sb.Append("DELETE FROM AM32KEIM WHERE AM32001 = ? ");

			para = new NCPara("AM32001", OleDbType.Char, 3, _strCode, " ");
			arrPara.Add(para);

			// The delete result is kept in status, and base.DeleteTable runs whether or not the
			// delete succeeded; its own return value is not used.
			bool status = DataBase.ExecSql(sb.ToString(), arrPara, connection, transaction);
			base.DeleteTable(connection, transaction);

			return status;

		}

		/// <summary>
		/// 対象レコードが存在しているかどうか
		/// </summary>
		public override bool IsExists(DbConnection connection, DbTransaction transaction)
		{

			StringBuilder sb = new StringBuilder();

			NCArrayList arrPara = new NCArrayList();

			NCPara para = null;

			sb.Append("SELECT COUNT(0) AS CNT ");
			sb.Append("FROM AM32KEIM ");
			sb.Append("WHERE AM32001 = ?");

			para = new NCPara("AM32001", OleDbType.Char, 3, _strCode, " ");
			arrPara.Add(para);

			object nCount = new object();

			// ExecSql replaces nCount through ref; a false return or a null result both read as
			// "not found".
			if (DataBase.ExecSql(sb.ToString(), arrPara, ref nCount, connection, transaction) && nCount != null)
			{
				// The scalar count is read through its string form: a count of 1 gives "1", parsed
				// to 1 > 0, so true; 0 gives false.
				if (int.Parse(nCount.ToString()) > 0)
					return true;
			}

			return false;
		}
	}
}
