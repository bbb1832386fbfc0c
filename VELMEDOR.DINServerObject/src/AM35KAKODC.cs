/*
 * Holds one row of AM35KAKO, keyed by the 2-character AM35001, with a 20-character AM35002 and a
 * 1-character AM35003. UpdateTable lets IsNew choose the statement. A new record is inserted only
 * when IsExists finds no row with that key; if one exists, the method returns false without
 * writing. A record that is not new is updated by key with no existence check. DeleteTable and
 * IsExists both filter on AM35001 only. Every statement runs through DataBase.ExecSql on the
 * caller's connection and transaction.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject{
	/// <summary>
	/// AM35KAKOのClass情報
	/// Data Container
	/// [SFC0000001]	2007/01/04	(詳解C#	P.309 参照)
	/// </summary>
	[Serializable]
	public class AM35KAKODC : CMObjectDC
	{
		#region メンバ変数
		private string _am35001;
		private string _am35002;
		private string _am35003;
		#endregion

		#region プロパティ（get,set)
		/// <summary>
		/// 化工コード
		/// am35001
		/// </summary>
		public string AM35001
		{
			get{ return this._am35001; }
			set{ this._am35001 = value; }
		}

		/// <summary>
		/// 工程名
		/// am35002
		/// </summary>
		public string AM35002
		{
			get{ return this._am35002; }
			set{ this._am35002 = value; }
		}

		/// <summary>
		/// 取替化工
		/// am35003
		/// </summary>
		public string AM35003
		{
			get{ return this._am35003; }
			set{ this._am35003 = value; }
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

			// A new record whose key already exists returns false, the same value a failed INSERT
			// gives. From the return value alone, callers cannot tell a duplicate from an
			// execution failure.
			if(this.IsNew)
			{
				// 存在しない場合はInsert
				if(!this.IsExists(connection, transaction))
				{
					// The parameters are added in the column order AM35001, AM35002, AM35003,
					// matching the three markers.
					sb.Append("INSERT INTO AM35KAKO ");
					sb.Append("(AM35001, AM35002, AM35003) Values ");
					sb.Append("(?, ?, ?)");
					
					// 化工コード
					para = new NCPara("AM35001", OleDbType.Char, 2, this._am35001," ");
					aryList.Add(para);
			
					// 工程名
					para = new NCPara("AM35002", OleDbType.Char, 20, this._am35002," ");
					aryList.Add(para);
			
					// 取替化工
					para = new NCPara("AM35003", OleDbType.Char, 1, this._am35003," ");
					aryList.Add(para);
					
				}
				else
				{
					// 存在する場合はエラー
					return false;
				}
			}
			else
			{
				// 存在する場合はUpdate
				sb.Append("UPDATE AM35KAKO SET ");
				// Positional binding: the two SET values (AM35002, AM35003) are added first and
				// the key AM35001 last, for the WHERE marker.
				sb.Append("AM35002 = ?, ");
				sb.Append("AM35003 = ? ");
				sb.Append("WHERE AM35001 = ? ");
						
				// 工程名
				para = new NCPara("AM35002", OleDbType.Char, 20, this._am35002," ");
				aryList.Add(para);
			
				// 取替化工
				para = new NCPara("AM35003", OleDbType.Char, 1, this._am35003," ");
				aryList.Add(para);
				
				// where 句
				// 化工コード
				para = new NCPara("AM35001", OleDbType.Char, 2, this._am35001," ");
				aryList.Add(para);
			
			}
			
			// Reached only for an INSERT of an absent key or for an UPDATE.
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
			sb.Append("DELETE FROM AM35KAKO ");
			sb.Append("WHERE AM35001 = ? ");

			//パラメータ設定
			para = new NCPara("AM35001", OleDbType.Char, 2, this._am35001);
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
			sb.Append("SELECT COUNT(0) AS CNT ");
			sb.Append("FROM AM35KAKO ");
			sb.Append("WHERE AM35001 = ? ");

			//パラメータ設定
			para = new NCPara("AM35001", OleDbType.Char, 2, this._am35001);
			aryList.Add(para);

			//SQL文実行
			object obj = new object();
			// Returns true only when the query succeeds and the returned count parses above zero.
			// A failed query reads as "not present", which lets UpdateTable go on to the INSERT.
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
