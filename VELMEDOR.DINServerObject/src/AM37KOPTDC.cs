/*
 * Holds one row of AM37KOPT, keyed by the 4-character AM37001 together with the numeric AM37002,
 * plus the numeric values AM37003 and AM37004. UpdateTable acts only when IsNew is set. It inserts
 * when IsExists finds no row for both keys, and otherwise updates AM37003 and AM37004 for those
 * keys. When IsNew is false, nothing is written and the method returns false. The class overrides
 * no DeleteTable.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject{
	/// <summary>
	/// AM37KOPTのClass情報
	/// Data Container
	/// </summary>
	[Serializable]
	public class AM37KOPTDC : CMObjectDC
	{
		#region メンバ変数
		private string	_AM37001;
		private int 	_AM37002;
		private int 	_AM37003;
		private int		_AM37004;
		#endregion

		#region プロパティ（get,set)
		/// <summary>
		/// AM37001
		/// </summary>
		public string AM37001
		{
			get{ return this._AM37001; }
			set{ this._AM37001 = value; }
		}

		/// <summary>
		/// AM37002
		/// </summary>
		public int  AM37002
		{
			get{ return this._AM37002; }
			set{ this._AM37002 = value; }
		}

		/// <summary>
		/// AM37003
		/// </summary>
		public int AM37003
		{
			get{ return this._AM37003; }
			set{ this._AM37003 = value; }
		}

		/// <summary>
		/// AM37004
		/// </summary>
		public int AM37004
		{
			get{ return this._AM37004; }
			set{ this._AM37004 = value; }
		}
		#endregion

		#region テーブル更新
		/// <summary>
		/// Table更新。
		/// データの変更を実テーブルに反映させます。
		/// </summary>
		/// <returns></returns>
		public override bool UpdateTable(DbConnection connection, DbTransaction transaction)
		{
			// Stays false whenever IsNew is false, because no statement is run on that path.
			bool blnFlag = false;
			//Data格納用
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			//パラメータ
			NCArrayList ary = new NCArrayList();
			NCPara para = null;

			if(this.IsNew)
			{
				//存在しない場合はInsert
				if(!IsExists(connection, transaction))
				{
					// The four parameters are added in column order to match the four markers.
					sb.Append("INSERT INTO AM37KOPT(");
					sb.Append("AM37001, AM37002, AM37003, AM37004 ");
					sb.Append(") VALUES(");
					sb.Append("?, ?, ?, ? ) ");
					//0
					para = new NCPara("AM37001", OleDbType.Char, 4, this.AM37001);
					ary.Add(para);
					//1
					para = new NCPara("AM37002", OleDbType.Numeric, 0, this.AM37002);
					ary.Add(para);
					//2
					para = new NCPara("AM37003", OleDbType.Numeric, 0, this.AM37003);
					ary.Add(para);
					//3
					para = new NCPara("AM37004", OleDbType.Numeric, 0, this.AM37004);
					ary.Add(para);
					blnFlag = DataBase.ExecSql(sb.ToString(), ary, connection, transaction);
				}
				else
				{
					//存在する場合はUpdate
					sb.Append("Update AM37KOPT Set ");
					// Positional binding: the SET values AM37003 and AM37004 are added first, then
					// the keys AM37001 and AM37002 for the WHERE markers.
					sb.Append("AM37003 = ?, AM37004 = ? ");
					sb.Append("Where AM37001 = ? AND AM37002 = ? ");
					//2
					para = new NCPara("AM37003", OleDbType.Numeric, 0, this.AM37003);
					ary.Add(para);
					//3
					para = new NCPara("AM37004", OleDbType.Numeric, 0, this.AM37004);
					ary.Add(para);
					//0
					para = new NCPara("AM37001", OleDbType.Char, 4, this.AM37001);
					ary.Add(para);
					//1
					para = new NCPara("AM37002", OleDbType.Numeric, 0, this.AM37002);
					ary.Add(para);
	
					blnFlag = DataBase.ExecSql(sb.ToString(), ary, connection, transaction);			
				}
			}

			// Returns ExecSql's result, or false when IsNew was not set.
			return blnFlag;
		}
		#endregion

		#region Is_データ存在
		/// <summary>
		/// 存否チェック
		/// </summary>
		/// <returns></returns>
		public override bool IsExists(DbConnection connection, DbTransaction transaction)
		{
			//Data格納用
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			//パラメータ
			NCArrayList aryList = new NCArrayList();
			NCPara para = null;

			// SQL文設定
			sb.Append("Select Count(0) As Cnt ");
			sb.Append("From AM37KOPT ");
			sb.Append("Where AM37001 = ? ");
			sb.Append("And AM37002 = ? ");

			//パラメータ設定
			para = new NCPara("AM37001", OleDbType.Char, 4, this.AM37001);
			aryList.Add(para);
			// Bound as Numeric, so AM37002 is matched as a number rather than as text.
			para = new NCPara("AM37002", OleDbType.Numeric, 0, this.AM37002);
			aryList.Add(para);

			//SQL文実行
			object obj = new object();
			// True only when the query succeeds and the count parses above zero. A failed query
			// reads as "not present", and UpdateTable then tries the INSERT.
			if(DataBase.ExecSql(sb.ToString(), aryList, ref obj, connection, transaction))
			{
				if(obj != null)
				{
					if(int.Parse(obj.ToString()) > 0)
					{
						return true;
					}
				}
			}
			return false;
		}
		#endregion
	}
}
