using System;
using System.Data.Common;
using System.Data.OleDb;
using VELMEDOR.NCFrameWork;
using System.Text;
using System.Linq;

namespace VELMEDOR.DINServerObject
{
	/// <summary>
	/// AM43GKYOのClass情報
	/// Data Container
	/// </summary>
	[Serializable]
	public class AM43GKYODC : CMObjectDC
	{
		#region 定数
		/// <summary>テーブル名・列名(検索結果の DataSet で使う。品種名・強度名・径名は結合先の列)</summary>
		public const string TABLE_NAME = "AM43GKYO";
		public const string COL_AM30001 = "AM30001";
		public const string COL_AM30002 = "AM30002";
		public const string COL_AM31002 = "AM31002";
		public const string COL_AM32002 = "AM32002";
		public const string COL_AM43002 = "AM43002";
		public const string COL_AM43003 = "AM43003";
		public const string COL_AM43004 = "AM43004";
		public const string COL_AM43005 = "AM43005";
		#endregion

		#region メンバ変数
		//Level1
		private string _AM43001;
		//Level2
		private string _AM43002;
		//Level3
		private string _AM43003;
		//Key
		private string _AM43004;
		//Value
		private int _AM43005;
		//経過用
		private string _AM43006;
		#endregion

		#region プロパティ（get,set)
		/// <summary>
		/// am43001
		/// Level1
		/// </summary>
		public string AM43001
		{
			get { return this._AM43001; }
			set { this._AM43001 = value; }
		}

		/// <summary>
		/// am43002
		/// Level2
		/// </summary>
		public string AM43002
		{
			get { return this._AM43002; }
			set { this._AM43002 = value; }
		}

		/// <summary>
		/// am43003
		/// Level3
		/// </summary>
		public string AM43003
		{
			get { return this._AM43003; }
			set { this._AM43003 = value; }
		}

		/// <summary>
		/// am43004
		/// Key
		/// </summary>
		public string AM43004
		{
			get { return this._AM43004; }
			set { this._AM43004 = value; }
		}

		/// <summary>
		/// am43005
		/// Value
		/// </summary>
		public int AM43005
		{
			get { return this._AM43005; }
			set { this._AM43005 = value; }
		}

		/// <summary>
		/// am43006
		/// 経過用
		/// </summary>
		public string AM43006
		{
			get { return this._AM43006; }
			set { this._AM43006 = value; }
		}

		#endregion

		#region 存否（データ.テーブル）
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
			sb.Append("FROM AM43GKYO ");
            // AM43001 is held as a string but compared as a number. When it does not convert to a
            // positive value, no matching row can be keyed by it, so this returns false.
            if (PFunc.ObjectToInt(this._AM43001) > 0)
            {
                sb.Append("WHERE AM43001 = ?");
                // The four key values are added in the same order as their markers, since OleDb
                // binds by position.
                para = new NCPara("AM43001", OleDbType.Numeric,0, PFunc.ObjectToInt(this._AM43001));
                aryList.Add(para);
                sb.Append("AND AM43002 = ?");
                para = new NCPara("AM43002", OleDbType.Char, 3, this._AM43002);
                aryList.Add(para);
                sb.Append("AND AM43003 = ?");
                para = new NCPara("AM43003", OleDbType.Char, 3, this._AM43003);
                aryList.Add(para);
                sb.Append("AND AM43004 = ?");
                para = new NCPara("AM43004", OleDbType.Char, 5, this._AM43004);
                aryList.Add(para);
            }
            else
            {
                return false;
            }
			
			
			//SQL文実行
			object obj = new object();
			// A failed query or a null count returns false.
			if (DataBase.ExecSql(sb.ToString(), aryList, ref obj, connection, transaction))
			{
				if (obj != null)
				{
					if (int.Parse(obj.ToString()) > 0)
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
