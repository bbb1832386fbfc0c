/*
 * Holds one row of AM34KYOC, keyed by three character columns: AM34001 (4), AM34002 (3) and
 * AM34003 (3). AM34004 is the only value outside the key. UpdateTable branches on the base class's
 * IsNew flag and, for a new record, on IsExists. The branches only build the statement text; a
 * shared tail then appends the parameters, so the order of the Add calls must match the marker
 * order of whichever statement was built. A new record that is already in the table is switched to
 * IsNew = false and written as an UPDATE. IsExists checks all three key columns, but DeleteTable
 * filters on AM34001 alone.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject{
	/// <summary>
	/// AM34KYOCのClass情報
	/// Data Container
	/// [SFC0000001]	2007/01/04	(詳解C#	P.309 参照)
	/// </summary>
	[Serializable]
	public class AM34KYOCDC : CMObjectDC
	{
		#region メンバ変数
		private string		_am34001;
		private string		_am34002;
		private string		_am34003;
		private int			_am34004;
		#endregion

		#region プロパティ（get,set)
		/// <summary>
		/// JavaKindコード
		/// am34001
		/// </summary>
		public string AM34001
		{
			get{ return this._am34001; }
			set{ this._am34001 = value; }
		}

		/// <summary>
		/// Mode
		/// am34002
		/// </summary>
		public string AM34002
		{
			get{ return this._am34002; }
			set{ this._am34002 = value; }
		}

		/// <summary>
		/// SubMode
		/// am34003
		/// </summary>
		public string AM34003
		{
			get{ return this._am34003; }
			set{ this._am34003 = value; }
		}

		/// <summary>
		/// ListOrder
		/// am34004
		/// </summary>
		public int AM34004
		{
			get{ return this._am34004; }
			set{ this._am34004 = value; }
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
			//Data格納用
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			//パラメータ
			NCArrayList aryList = new NCArrayList();
			NCPara para = null;

			if(this.IsNew)
			{
				// 存在しない場合はInsert
				if(!this.IsExists(connection, transaction))
				{
					sb.Append("Insert into AM34KYOC ");
					sb.Append("(AM34001, AM34002, AM34003, AM34004) Values ");
					sb.Append("(?, ?, ?, ?)");

					// The three key columns are bound here and AM34004 is appended after the
					// branch. That gives the order AM34001, AM34002, AM34003, AM34004, which
					// matches the column list.
					para = new NCPara("AM34001", OleDbType.Char, 4, this._am34001, " ");
					aryList.Add(para);
					para = new NCPara("AM34002", OleDbType.Char, 3, this._am34002, " ");
					aryList.Add(para);
					para = new NCPara("AM34003", OleDbType.Char, 3, this._am34003, " ");
					aryList.Add(para);
				}
				else
				{
					// 存在する場合はUpdate
					sb.Append("Update AM34KYOC Set ");
					sb.Append("AM34004 = ? ");
					// Further down this branch, IsNew is set to false. The tail then appends the
					// three key parameters; without that change, this UPDATE would carry one value
					// for four markers.
					sb.Append("Where AM34001 = ? ");
					sb.Append("And AM34002 = ? ");
					sb.Append("And AM34003 = ? ");
					//Update用に変更
					this.IsNew = false;
				}
			}
			else
			{
				sb.Append("Update AM34KYOC Set ");
				sb.Append("AM34004 = ? ");
				sb.Append("Where AM34001 = ? ");
				sb.Append("And AM34002 = ? ");
				sb.Append("And AM34003 = ? ");
			}
			//ListOrder
			para = new NCPara("AM34004", OleDbType.Numeric, 0, this._am34004);
			aryList.Add(para);

			// IsNew is read again after the branch may have changed it. When it is false an UPDATE
			// was built, so the keys follow AM34004 to fill the three WHERE markers. For an INSERT
			// they were already added ahead of it.
			if(!this.IsNew)
			{
				//キー項目
				//JavaKindコード
				para = new NCPara("AM34001", OleDbType.Char, 4, this._am34001, " ");
				aryList.Add(para);
				//Mode
				para = new NCPara("AM34002", OleDbType.Char, 3, this._am34002, " ");
				aryList.Add(para);
				//SubMode
				para = new NCPara("AM34003", OleDbType.Char, 3, this._am34003, " ");
				aryList.Add(para);
			}

			// Returns ExecSql's result for whichever statement was built.
			return DataBase.ExecSql(sb.ToString(), aryList, connection, transaction);
		}


		/// <summary>
		/// Table削除
		/// 対象データを実テーブルより削除します。
		/// </summary>
		/// <returns></returns>
		public override bool DeleteTable(DbConnection connection, DbTransaction transaction)
		{
			//Data格納用
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			//パラメータ
			NCArrayList aryList = new NCArrayList();
			NCPara para = null;

			// SQL文設定
			sb.Append("Delete From AM34KYOC ");
			// Only the first key column is matched, so every row sharing this AM34001 value is
			// removed, whatever AM34002 and AM34003 hold.
			sb.Append("Where AM34001 = ? ");

			//パラメータ設定
			para = new NCPara("AM34001", OleDbType.Char, 4, this._am34001);
			aryList.Add(para);
			
			//SQL文実行
			return DataBase.ExecSql(sb.ToString(), aryList, connection, transaction);
		}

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
			sb.Append("From AM34KYOC ");
			sb.Append("Where AM34001 = ? ");
			sb.Append("And AM34002 = ? ");
			sb.Append("And AM34003 = ? ");

			//パラメータ設定
			para = new NCPara("AM34001", OleDbType.Char, 4, this._am34001);
			aryList.Add(para);
			para = new NCPara("AM34002", OleDbType.Char, 3, this._am34002);
			aryList.Add(para);
			para = new NCPara("AM34003", OleDbType.Char, 3, this._am34003);
			aryList.Add(para);

			//SQL文実行
			object obj = new object();
			// Yields true only when the query succeeds and the count it returns parses above zero.
			// A failed query reads as "not present".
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
