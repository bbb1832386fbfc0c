/*
 * Reads and writes one row of the AM04MAKR table, keyed by the 3-character code in AM04001, with
 * the 32-character name in AM04002. UpdateTable first asks IsExists whether the code is present,
 * then issues an INSERT or an UPDATE, so it acts as an upsert and never looks at IsNew.
 * DeleteTable removes the row by code alone. Each method builds SQL with positional ? markers and
 * an NCArrayList of NCPara values, run by DataBase.ExecSql on the caller's connection and
 * transaction.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject{
	/// <summary>
	/// AM04MAKRのClass情報
	/// Data Container
	/// [SFC0000001]	2007/01/04	(詳解C#	P.309 参照)
	/// </summary>
	[Serializable]
	public class AM04MAKRDC : CMObjectDC
	{
		#region メンバ変数
		private string _code;
		private string _name;
		#endregion

		#region プロパティ（get,set)
		/// <summary>
		/// メーカーコード
		/// am04001
		/// </summary>
		public string Code
		{
			get{ return this._code; }
			set{ this._code = value; }
		}

		/// <summary>
		/// 名称
		/// am04002
		/// </summary>
		public string Name
		{
			get{ return this._name; }
			set{ this._name = value; }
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

			// 存在しない場合はInsert
			if(!IsExists(connection, transaction))
			{
				// The INSERT parameters are added in column order, code then name, to match the
				// two markers.
				sb.Append("Insert into AM04MAKR ");
				sb.Append("(AM04001, AM04002) ");
				sb.Append("Values ");
				sb.Append("(?, ?) ");

				//メーカーコード
				para = new NCPara("AM04001", OleDbType.Char, 3, this.Code, " ");
				aryList.Add(para);
				//名称
				para = new NCPara("AM04002", OleDbType.Char, 32, this.Name, " ");
				aryList.Add(para);

			}
			else
			{
				// 存在する場合はUpdate
				sb.Append("UPDATE AM04MAKR SET ");
				sb.Append("AM04002 = ? ");
				sb.Append("WHERE ");
				sb.Append("AM04001 = ? ");

				//名称
				para = new NCPara("AM04002", OleDbType.Char, 32, this.Name, " ");
				// The name is bound before the code because OLE DB markers are positional: the SET
				// marker comes first and the WHERE marker second. Swapping these Add calls would
				// write the code into the name column and match on the name.
				aryList.Add(para);
				//メーカーコード
				para = new NCPara("AM04001", OleDbType.Char, 3, this.Code, " ");
				aryList.Add(para);
			}
			
			// The existence check and this write are separate statements on the same transaction.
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
			sb.Append("Delete From AM04MAKR ");
			sb.Append("Where  ");
			sb.Append("AM04001 = ? ");

			//メーカーコード
			para = new NCPara("AM04001", OleDbType.Char, 3, this.Code);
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
			sb.Append("From AM04MAKR ");
			sb.Append("Where  ");
			sb.Append("AM04001 = ? ");

			//メーカーコード
			para = new NCPara("AM04001", OleDbType.Char, 3, this.Code);
			aryList.Add(para);

			//SQL文実行
			object obj = new object();
			// Returns true only when the query succeeds, obj is not null and the count parses
			// above zero. A failed query reads as "not present", so UpdateTable would then attempt
			// an INSERT.
			if(DataBase.ExecSql(sb.ToString(), aryList, ref obj, connection, transaction))
			{
				if(obj != null)
				{
					// int.Parse throws a FormatException if the scalar's text is not an integer.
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
