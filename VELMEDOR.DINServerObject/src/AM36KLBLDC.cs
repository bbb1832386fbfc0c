/*
 * Manages the AM36KLBL rows, each pairing a 4-character AM36001 code with a 32-character AM36002
 * label. UpdateTable prepares one two-marker INSERT text and reuses it. A new record inserts its
 * single AM36002 pair unless IsExists already finds that pair. A record that is not new has its
 * whole label set replaced: DeleteTable1 removes every row for the code, then one row is inserted
 * per entry in Labels. DeleteTable instead builds its filter from whichever of the code and the
 * labels are non-empty. All statements run on the caller's connection and transaction.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject{
	/// <summary>
	/// AM36KLBLのClass情報
	/// Data Container
	/// </summary>
	[Serializable]
	public class AM36KLBLDC : CMObjectDC
	{
		#region メンバ変数
		//am36001 化工コード
		private string	_AM36001;
		//am36002 段取ラベル
		private string	_AM36002;
		//Labels
		private string[] _labels;
		#endregion

		#region プロパティ（get,set)
		/// <summary>
		/// am36001
		/// </summary>
		public string AM36001
		{
			get{ return this._AM36001; }
			set{ this._AM36001 = value; }
		}

		/// <summary>
		/// am36002
		/// </summary>
		public string  AM36002
		{
			get{ return this._AM36002; }
			set{ this._AM36002 = value; }
		}

		/// <summary>
		/// labels
		/// </summary>
		public string[] Labels
		{
			get{ return this._labels; }
			set{ this._labels = value; }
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
			// Starts false, so the method reports success only when a statement actually ran and
			// succeeded, or when the pair already exists.
			bool blnFlag = false;
			//Data格納用
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			//パラメータ
			NCArrayList ary = new NCArrayList();
			NCPara para = null;

			//登録用
			sb.Append("Insert Into AM36KLBL ");
			sb.Append("(AM36001, AM36002) ");
			sb.Append("Values ");
			sb.Append("(?, ?) ");
	
			// On the new path only the AM36002 property is written; Labels is ignored. A pair that
			// is already present returns true, with nothing written.
			if (this.IsNew)
			{
				//新規
				//存在しない場合はInsert
				if (!this.IsExists(connection, transaction))
				{
					//0
					para = new NCPara("AM36001", OleDbType.Char, 4, this.AM36001," ");
					ary.Add(para);
					//1
					para = new NCPara("AM36002", OleDbType.Char, 32, this.AM36002, " ");
					ary.Add(para);
							
					blnFlag = DataBase.ExecSql(sb.ToString(), ary, connection, transaction);
				}
				else
				{
					return true;
				}
			}
			else
			{
				//削除
				if (DeleteTable1(connection, transaction))
				{
					// Set true before the loop, so an empty Labels array counts as success: the
					// code's rows are deleted and none are inserted. If Labels is null, the
					// foreach throws a NullReferenceException. The first failed INSERT sets the
					// flag to false and stops the loop. The delete and the earlier inserts stay in
					// the caller's transaction.
					blnFlag = true;
					//新規
					foreach (string label  in this.Labels)
					{
						//クリア
						ary.Clear();
						//0
						para = new NCPara("AM36001", OleDbType.Char, 4, this.AM36001, " ");
						ary.Add(para);
						//1
						para = new NCPara("AM36002", OleDbType.Char, 32, label, " ");
						ary.Add(para);

						if (!DataBase.ExecSql(sb.ToString(), ary, connection, transaction))
						{
							blnFlag = false;
							break;
						}
					}
				}
			}

			return blnFlag;
		}
		#endregion

		#region テーブル削除
		/// <summary>
		/// The filter depends on what is set. With a code and two labels, the text is "Delete From
		/// AM36KLBL Where AM36001 = ? And AM36002 In (?, ?)". Three parameters are bound, in that
		/// order.
		/// </summary>
		public override bool DeleteTable(DbConnection connection, DbTransaction transaction)
		{
			//Data格納用
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			//パラメータ
			NCArrayList aryList = new NCArrayList();
			NCPara para = null;

			// SQL文設定
			sb.Append("Delete From AM36KLBL ");
			//Flag
			bool blnWhere = false;
			if (!PFunc.IsEmpty(this.AM36001))
			{
				sb.Append("Where AM36001 = ? ");
				//パラメータ設定
				para = new NCPara("AM36001", OleDbType.Char, 4, this.AM36001);
				aryList.Add(para);
				blnWhere = true;
			}

			string labs = "";
			// The joined text is used only to test whether any label text is present; the
			// statement itself uses ? markers. string.Join throws an ArgumentNullException if
			// Labels is null.
			labs = string.Join("','", this.Labels);
			if (!PFunc.IsEmpty(labs))
			{
				// One marker per label. The label parameters go after the optional code parameter,
				// matching their order in the text.
				string[] marks = new string[this.Labels.Length];
				for (int i = 0; i < this.Labels.Length; i++)
				{
					marks[i] = "?";
					para = new NCPara("AM36002", OleDbType.Char, 32, this.Labels[i], " ");
					aryList.Add(para);
				}
				// Uses And when the code filter was already appended, and Where when it was not.
				sb.AppendFormat("{0} AM36002 In ({1}) ", blnWhere ? "And" : "Where", string.Join(", ", marks));
				blnWhere = true;
			}
			//SQL文実行
			return DataBase.ExecSql(sb.ToString(), aryList, connection, transaction);
		}
		
		/// <summary>
		/// 削除
		/// 対象データを実テーブルより削除します。
		/// </summary>
		/// <returns></returns>
		private bool DeleteTable1(DbConnection connection, DbTransaction transaction)
		{
			//Data格納用
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			//パラメータ
			NCArrayList aryList = new NCArrayList();
			NCPara para = null;

			// SQL文設定
			sb.Append("Delete From AM36KLBL ");
			// Matches on the code alone, so every label row for it goes. UpdateTable relies on
			// this to clear the set before reinserting Labels.
			sb.Append("Where AM36001 = ? ");
			//パラメータ設定
			para = new NCPara("AM36001", OleDbType.Char, 4, this.AM36001);
			aryList.Add(para);
			
			//SQL文実行
			return DataBase.ExecSql(sb.ToString(), aryList, connection, transaction);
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
			sb.Append("From AM36KLBL ");
			sb.Append("Where AM36001 = ? ");
			sb.Append("And AM36002 = ? ");

			//パラメータ設定
			para = new NCPara("AM36001", OleDbType.Char, 4, this.AM36001);
			aryList.Add(para);
			para = new NCPara("AM36002", OleDbType.Char, 32, this.AM36002, " ");
			aryList.Add(para);

			//SQL文実行
			object obj = new object();
			// Checks the exact code and label pair. It is true only when the query succeeds and
			// the count parses above zero.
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
