/*
 * Holds one row of AM44TEKI, keyed by the numeric AM44003, with the numeric values AM44002 and
 * AM44004. UpdateTable inserts a new record only when IsExists finds no row for that AM44003
 * value, and returns false on a duplicate. A record that is not new gets AM44002 and AM44004
 * updated by AM44003. The branches build only the statement text; the parameters are added
 * afterwards, with IsNew deciding where AM44003 goes. DeleteTable removes the row by AM44003 and
 * then calls the base DeleteTable.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject{
	/// <summary>
	/// AM44TEKIのClass情報
	/// Data Container
	/// [SFC0000001]	2007/01/04	(詳解C#	P.309 参照)
	/// </summary>
	[Serializable]
	public class AM44TEKIDC : CMObjectDC
	{
		#region メンバ変数
		//am44002 対象データ
		private int	_AM44002;
		//am44003 適要日
		private int	_AM44003;
		//am44004 マスタ更新区分
		private int	_AM44004;

		#endregion

		#region プロパティ（get,set)
		/// <summary>
		/// am44002
		/// </summary>
		public int AM44002
		{
			get{ return this._AM44002; }
			set{ this._AM44002 = value; }
		}

		/// <summary>
		/// am44003
		/// </summary>
		public int AM44003
		{
			get{ return this._AM44003; }
			set{ this._AM44003 = value; }
		}

		/// <summary>
		/// am44004
		/// </summary>
		public int AM44004
		{
			get{ return this._AM44004; }
			set{ this._AM44004 = value; }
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

			// A duplicate key on a new record returns false before any parameter is built, the
			// same value a failed statement gives.
			if(this.IsNew)
			{
				// 存在しない場合はInsert
				if(!this.IsExists(connection, transaction))
				{
					sb.Append("INSERT INTO AM44TEKI (");
					sb.Append("AM44002, AM44003, AM44004) VALUES (");
					sb.Append("?, ?, ?)");
				}
				else
				{
					//	存在する場合はエラー
					return false;
				}
			}
			else
			{
				sb.Append("UPDATE AM44TEKI SET ");
				sb.Append("AM44002 = ?, ");
				sb.Append("AM44004 = ? ");
				sb.Append("WHERE AM44003 = ? ");
			}

			//対象データ
			para = new NCPara("AM44002", OleDbType.Numeric, 0, this._AM44002," ");
			aryList.Add(para);

			// For an INSERT, AM44003 sits second, matching the column list AM44002, AM44003,
			// AM44004. For an UPDATE it is added last, for the WHERE marker. IsNew does not change
			// inside this method, so both checks agree.
			if(this.IsNew)
			{
				//適要日
				para = new NCPara("AM44003", OleDbType.Numeric, 0, this._AM44003," ");
				aryList.Add(para);
			}
			//マスタ更新区分
			para = new NCPara("AM44004", OleDbType.Numeric, 0, this._AM44004," ");
			aryList.Add(para);

			if (!this.IsNew)
			{
				//適要日
				para = new NCPara("AM44003", OleDbType.Numeric, 0, this._AM44003, " ");
				aryList.Add(para);
			}
			// Runs the INSERT or the UPDATE built above and returns ExecSql's result.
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
			sb.Append("FROM AM44TEKI ");
			sb.Append("WHERE AM44003 = ?");

			//適要日
			para = new NCPara("AM44003", OleDbType.Numeric, 0, this._AM44003," ");
			aryList.Add(para);

			object obj = new object();
			// True only when the query succeeds and the returned count parses above zero.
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
			sb.Append("DELETE FROM AM44TEKI WHERE AM44003 = ? ");

			//適要日
			para = new NCPara("AM44003", OleDbType.Numeric, 0, this._AM44003," ");
			aryList.Add(para);

			//SQL文実行
			bool ret = DataBase.ExecSql(sb.ToString(), aryList, connection, transaction);

			//子テーブルの削除処理
			base.DeleteTable(connection,transaction);

			// The result reflects only this table's DELETE. The value returned by base.DeleteTable
			// is discarded, so a failure there does not change what the caller sees.
			return ret;
		}
		#endregion
	}
}
