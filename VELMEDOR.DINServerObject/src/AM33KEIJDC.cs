/*
 * Saves one AM33KEIJ row, keyed by the four-character code AM33001, together with dependent rows
 * in AM34KYOC, AM36KLBL and AM37KOPT. UpdateTable picks INSERT or UPDATE from IsNew and IsExists
 * and binds 92 positional values whose order must match the "?" placeholders. On success it
 * rewrites the AM37KOPT rows from HsKeiJOption. DeleteTable removes the AM34KYOC, AM36KLBL and
 * AM37KOPT rows before the AM33KEIJ row itself. Every statement runs on the caller's connection
 * and transaction, so undoing a partial failure is left to the caller.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
	/// <summary>
	/// AM33KEIJ のサマリーの説明です。
	/// </summary>
	[Serializable]
  public class AM33KEIJDC:CMObjectDC
	{
  #region Field

		private string	_strCode = "";
		private string	_strMark = "";
		private string	_strName = "";
		private string	_strProcessMethod = "";
		private string _strHinsyuCD = "";

		private int _nKind = 0;
		private int _nHanti = 0;
		private int _nBandKbn = 0;
		private int _nBendTimes = 0;
		private int _nAutoKbn = 0;

		private string	_strKisnCalculation = "";
		private string	_strImageFile = "";

    /// <summary>
    /// UpdateTable indexes entries 0 to 14, reading four coordinate columns plus one Required
    /// column from each, so the array must hold at least 15 non-null elements before saving.
    /// </summary>
    private KEIJCoordinates[] _coordinates = null;
    private KEIJDivision[]    _division = null;

    private int _nAM33098 = 0;
    private int _nHisuNyuryoku = 0;
            
		/// <summary>
		/// Values are cast to AM37KOPTDC when saving; when this is null, UpdateTable leaves
		/// AM37KOPT untouched.
		/// </summary>
		private System.Collections.Hashtable _hsKeiJOption = null;
		
    private string _strAM33089 = "";
		private string _strAM33090 = "";
		private string _strAM33091 = "";
		#endregion

  #region Property

		public string Code
		{
			set{ _strCode = value; }
			get{ return _strCode; }
		}

		public string Mark
		{
			set{ _strMark = value; }
			get{ return _strMark; }
		}

		public string Name
		{
			set{ _strName = value; }
			get{ return _strName; }
		}

		public int Kind
		{
			set{ _nKind = value; }
			get{ return _nKind; }
		}

		public string ProcessMethod
		{
			set{ _strProcessMethod = value; }
			get{ return _strProcessMethod; }
		}

		public string HinsyuCD
		{
			set{ _strHinsyuCD = value; }
			get{ return _strHinsyuCD; }
		}
		
		public int Hanti
		{
			set{ _nHanti = value; }
			get{ return _nHanti; }
		}

		public int BandKbn
		{
			set{ _nBandKbn = value; }
			get{ return _nBandKbn; }
		}

		public int BendTimes
		{
			set{ _nBendTimes = value; }
			get{ return _nBendTimes; }
		}

		public int AutoKbn
		{
			set{ _nAutoKbn = value; }
			get{ return _nAutoKbn; }
		}

		public string KisnCalculation
		{
			set{ _strKisnCalculation = value; }
			get{ return _strKisnCalculation; }
		}

		public string ImageFile
		{
			set{ _strImageFile = value; }
			get{ return _strImageFile; }
		}
    
    public KEIJCoordinates[] Coordinates
    {
      set { _coordinates = value; }
      get { return _coordinates; }
    }
    
    public KEIJDivision[] Division
    {
      set { _division = value; }
      get { return _division; }
    }
		
		public System.Collections.Hashtable HsKeiJOption
		{
      set { _hsKeiJOption = value; }
      get { return _hsKeiJOption; }
		}

    public int HisuNyuryoku
    {
      set { _nHisuNyuryoku = value; }
      get { return _nHisuNyuryoku; }
    }

    public string AM33089
    {
      set { _strAM33089 = value; }
      get { return _strAM33089; }
    }

    public string AM33090
		{
      set { _strAM33090 = value; }
      get { return _strAM33090; }
		}

    public string AM33091
		{
      set { _strAM33091 = value; }
      get { return _strAM33091; }
		}

    public int AM33098
    {
      set { _nAM33098 = value; }
      get { return _nAM33098; }
    }

  #endregion

  #region 倣いプログラム作成ツールのデータベースアクセスメソッド

		/// <summary>
    /// 登録/更新
		/// </summary>
		public override bool UpdateTable( DbConnection connection , DbTransaction transaction )
		{
			StringBuilder sb = new StringBuilder();

			NCArrayList arrPara = new NCArrayList();

			NCPara para = null;

			// IsNew only decides whether an existence check happens. A new object whose code is
			// already stored falls back to UPDATE, while an object not flagged new always gets
			// UPDATE without checking.
			if( this.IsNew )
			{
				if (!this.IsExists( connection , transaction ))
				{
					sb.Append("Insert into AM33KEIJ ");
					sb.Append("(AM33001, AM33002, AM33003, AM33004, AM33005, AM33006, AM33007, ");
					sb.Append("AM33008, AM33009, AM33010, AM33011, AM33012, AM33013, AM33014, ");
					sb.Append("AM33015, AM33016, AM33017, AM33018, AM33019, AM33020, AM33021, ");
					sb.Append("AM33022, AM33023, AM33024, AM33025, AM33026, AM33027, AM33028, ");
					sb.Append("AM33029, AM33030, AM33031, AM33032, AM33033, AM33034, AM33035, ");
					sb.Append("AM33036, AM33037, AM33038, AM33039, AM33040, AM33041, AM33042, ");
					sb.Append("AM33043, AM33044, AM33045, AM33046, AM33047, AM33048, AM33049, ");
					sb.Append("AM33050, AM33051, AM33052, AM33053, AM33054, AM33055, AM33056, ");
					sb.Append("AM33057, AM33058, AM33059, AM33060, AM33061, AM33062, AM33063, ");
					sb.Append("AM33064, AM33065, AM33066, AM33067, AM33068, AM33069, AM33070, ");
					sb.Append("AM33071, AM33072, ");

					sb.Append("AM33073, AM33074, AM33075, AM33076, AM33077, AM33078, ");
					sb.Append("AM33079, AM33080, AM33081, AM33082, AM33083, AM33084, AM33085, ");
					sb.Append("AM33086, AM33087, AM33088, ");

					// The sequential columns AM33001 to AM33091 plus AM33098 make 92 columns. They
					// are matched by 92 placeholders below: ten rows of 7, then 2, 6, 7, 3 and 4.
					sb.Append("AM33089, AM33090, AM33091, AM33098) ");
					
					sb.Append(" Values ");
					sb.Append("(?, ?, ?, ?, ?, ?, ?, ");
					sb.Append("?, ?, ?, ?, ?, ?, ?, ");
					sb.Append("?, ?, ?, ?, ?, ?, ?, ");
					sb.Append("?, ?, ?, ?, ?, ?, ?, ");
					sb.Append("?, ?, ?, ?, ?, ?, ?, ");
					sb.Append("?, ?, ?, ?, ?, ?, ?, ");
					sb.Append("?, ?, ?, ?, ?, ?, ?, ");
					sb.Append("?, ?, ?, ?, ?, ?, ?, ");
					sb.Append("?, ?, ?, ?, ?, ?, ?, ");
					sb.Append("?, ?, ?, ?, ?, ?, ?, ");
					sb.Append("?, ?, ");

					sb.Append("?, ?, ?, ?, ?, ?, ");
					sb.Append("?, ?, ?, ?, ?, ?, ?, ");
					sb.Append("?, ?, ?, ");

					sb.Append("?, ?, ?, ? ) ");

					// In the INSERT the key is the first column, so its parameter is added here
					// before the shared values; the UPDATE paths add it at the end instead.
					para = new NCPara("AM33001", OleDbType.Char, 4, Code, " ");
					arrPara.Add( para );

				}
				else
				{
					sb.Append("Update AM33KEIJ Set ");
					sb.Append("AM33002 = ?, AM33003 = ?, AM33004 = ?, AM33005 = ?, ");
					sb.Append("AM33006 = ?, AM33007 = ?, AM33008 = ?, AM33009 = ?, ");
					sb.Append("AM33010 = ?, AM33011 = ?, AM33012 = ?, AM33013 = ?, ");
					sb.Append("AM33014 = ?, AM33015 = ?, AM33016 = ?, AM33017 = ?, ");
					sb.Append("AM33018 = ?, AM33019 = ?, AM33020 = ?, AM33021 = ?, ");
					sb.Append("AM33022 = ?, AM33023 = ?, AM33024 = ?, AM33025 = ?, ");
					sb.Append("AM33026 = ?, AM33027 = ?, AM33028 = ?, AM33029 = ?, ");
					sb.Append("AM33030 = ?, AM33031 = ?, AM33032 = ?, AM33033 = ?, ");
					sb.Append("AM33034 = ?, AM33035 = ?, AM33036 = ?, AM33037 = ?, ");
					sb.Append("AM33038 = ?, AM33039 = ?, AM33040 = ?, AM33041 = ?, AM33042 = ?, ");
					sb.Append("AM33043 = ?, AM33044 = ?, AM33045 = ?, AM33046 = ?, ");
					sb.Append("AM33047 = ?, AM33048 = ?, AM33049 = ?, AM33050 = ?, ");
					sb.Append("AM33051 = ?, AM33052 = ?, AM33053 = ?, AM33054 = ?, ");
					sb.Append("AM33055 = ?, AM33056 = ?, AM33057 = ?, AM33058 = ?, ");
					sb.Append("AM33059 = ?, AM33060 = ?, AM33061 = ?, AM33062 = ?, ");
					sb.Append("AM33063 = ?, AM33064 = ?, AM33065 = ?, AM33066 = ?, ");
					sb.Append("AM33067 = ?, AM33068 = ?, AM33069 = ?, AM33070 = ?, ");
					sb.Append("AM33071 = ?, AM33072 = ?, ");

					sb.Append("AM33073 = ?, AM33074 = ?, AM33075 = ?, AM33076 = ?, ");
					sb.Append("AM33077 = ?, AM33078 = ?, AM33079 = ?, AM33080 = ?, ");
					sb.Append("AM33081 = ?, AM33082 = ?, AM33083 = ?, AM33084 = ?, ");
					sb.Append("AM33085 = ?, AM33086 = ?, AM33087 = ?, AM33088 = ?, ");

					sb.Append("AM33089 = ?, AM33090 = ?, AM33091 = ?, AM33098 = ? ");

					sb.Append("Where AM33001 = ? ");
					// Clearing IsNew here is what makes the check further down append the key
					// parameter for the WHERE clause; without it the UPDATE would have one
					// placeholder left unbound.
					IsNew = false;
				}
			}
			else
			{
					sb.Append("Update AM33KEIJ Set ");
					sb.Append("AM33002 = ?, AM33003 = ?, AM33004 = ?, AM33005 = ?, ");
					sb.Append("AM33006 = ?, AM33007 = ?, AM33008 = ?, AM33009 = ?, ");
					sb.Append("AM33010 = ?, AM33011 = ?, AM33012 = ?, AM33013 = ?, ");
					sb.Append("AM33014 = ?, AM33015 = ?, AM33016 = ?, AM33017 = ?, ");
					sb.Append("AM33018 = ?, AM33019 = ?, AM33020 = ?, AM33021 = ?, ");
					sb.Append("AM33022 = ?, AM33023 = ?, AM33024 = ?, AM33025 = ?, ");
					sb.Append("AM33026 = ?, AM33027 = ?, AM33028 = ?, AM33029 = ?, ");
					sb.Append("AM33030 = ?, AM33031 = ?, AM33032 = ?, AM33033 = ?, ");
					sb.Append("AM33034 = ?, AM33035 = ?, AM33036 = ?, AM33037 = ?, ");
					sb.Append("AM33038 = ?, AM33039 = ?, AM33040 = ?, AM33041 = ?, AM33042 = ?, ");
					sb.Append("AM33043 = ?, AM33044 = ?, AM33045 = ?, AM33046 = ?, ");
					sb.Append("AM33047 = ?, AM33048 = ?, AM33049 = ?, AM33050 = ?, ");
					sb.Append("AM33051 = ?, AM33052 = ?, AM33053 = ?, AM33054 = ?, ");
					sb.Append("AM33055 = ?, AM33056 = ?, AM33057 = ?, AM33058 = ?, ");
					sb.Append("AM33059 = ?, AM33060 = ?, AM33061 = ?, AM33062 = ?, ");
					sb.Append("AM33063 = ?, AM33064 = ?, AM33065 = ?, AM33066 = ?, ");
					sb.Append("AM33067 = ?, AM33068 = ?, AM33069 = ?, AM33070 = ?, ");
					sb.Append("AM33071 = ?, AM33072 = ?, ");

					sb.Append("AM33073 = ?, AM33074 = ?, AM33075 = ?, AM33076 = ?, ");
					sb.Append("AM33077 = ?, AM33078 = ?, AM33079 = ?, AM33080 = ?, ");
					sb.Append("AM33081 = ?, AM33082 = ?, AM33083 = ?, AM33084 = ?, ");
					sb.Append("AM33085 = ?, AM33086 = ?, AM33087 = ?, AM33088 = ?, ");

					sb.Append("AM33089 = ?, AM33090 = ?, AM33091 = ?, AM33098 = ? ");

					sb.Append("Where AM33001 = ? ");
			}

			// The values from here through AM33098 are shared by INSERT and UPDATE, so their order
			// must follow the column order AM33002 to AM33098 used in both statement texts.
			para = new NCPara("AM33002", OleDbType.Char, 3, Mark, " ");
			arrPara.Add( para );
			para = new NCPara("AM33003", OleDbType.Char, 36, Name, " ");
			arrPara.Add( para );
			para = new NCPara("AM33004", OleDbType.Numeric, 0, Kind);
			arrPara.Add( para );
			para = new NCPara("AM33005", OleDbType.Char, 2, ProcessMethod," ");
			arrPara.Add( para );
			para = new NCPara("AM33006", OleDbType.Char, 3, HinsyuCD, " ");
			arrPara.Add( para );
			para = new NCPara("AM33007", OleDbType.Numeric, 0, Hanti);
			arrPara.Add( para );
			para = new NCPara("AM33008", OleDbType.Numeric, 0, BandKbn);
			arrPara.Add( para );
			para = new NCPara("AM33009", OleDbType.Numeric, 0, BendTimes);
			arrPara.Add( para );
			para = new NCPara("AM33010", OleDbType.Numeric, 0, AutoKbn);
			arrPara.Add( para );
			para = new NCPara("AM33011", OleDbType.Char, 64, KisnCalculation, " ");
			arrPara.Add( para );
			para = new NCPara("AM33012", OleDbType.Char, 128, ImageFile, " ");
			arrPara.Add( para );

			// Each of the 15 coordinate entries fills four consecutive columns starting at 13 +
			// i*4: entry 0 gives AM33013 to AM33016, and entry 14 gives AM33069 to AM33072. The
			// "{0:000}" format pads the number to three digits.
			for (int i = 0; i < 15; i++)
			{
				para = new NCPara(string.Format("AM33{0:000}",13 + i * 4),OleDbType.Numeric,0,
          Coordinates[i].UsingKbn);
				arrPara.Add( para );
				para = new NCPara(string.Format("AM33{0:000}",14 + i * 4),OleDbType.Numeric,0,
          Coordinates[i].LensAngleKbn);
				arrPara.Add( para );
				para = new NCPara(string.Format("AM33{0:000}",15 + i * 4),OleDbType.Numeric,0,
          Coordinates[i].CoordinatesX);
				arrPara.Add( para );
				para = new NCPara(string.Format("AM33{0:000}",16 + i * 4),OleDbType.Numeric,0,
          Coordinates[i].CoordinatesY);
				arrPara.Add( para );
			}

			para = new NCPara("AM33073",OleDbType.Numeric,0,HisuNyuryoku);
			arrPara.Add(para);
			
			// The Required flags take one column each, starting at AM33074: entry 0 maps to
			// AM33074 and entry 14 to AM33088.
			for( int i = 0; i < 15; i++ )
			{

				para = new NCPara( string.Format("AM33{0:000}",74 + i),OleDbType.Numeric,0,
          Coordinates[i].Required );
				arrPara.Add( para );

			}

			para = new NCPara("AM33089", OleDbType.Char, 3, AM33089," ");
			arrPara.Add(para);

			para = new NCPara("AM33090", OleDbType.Char, 3, AM33090," ");
			arrPara.Add(para);

			para = new NCPara("AM33091", OleDbType.Char, 4, AM33091," ");
			arrPara.Add(para);

			// The Char columns pass " " as the last argument; this numeric value passes "0"
			// instead.
			para = new NCPara("AM33098", OleDbType.Numeric, 0, AM33098 ,"0");
			arrPara.Add(para);

			// On both UPDATE paths the key is bound last to match the trailing WHERE AM33001 = ?;
			// IsNew is false on both by this point.
			if( !this.IsNew )
			{
				para = new NCPara("AM33001", OleDbType.Char, 4, Code, " ");
				arrPara.Add( para );
			}

			bool status = false;

			// status stays false if the main statement fails. Otherwise it is true, unless the
			// option-table rewrite is attempted and fails.
			if( DataBase.ExecSql(sb.ToString(), arrPara, connection, transaction) )
			{
				status = true;
				//項目区分オプションテーブルの更新
				if (HsKeiJOption != null)
				{
					status = this.UpdateTableAM37KOPT(connection, transaction);
				}

			}

			return status;

		}

		/// <summary>
		/// 削除
		/// </summary>
		public override bool DeleteTable( DbConnection connection , DbTransaction transaction )
		{
			// Returned only when a child-table delete fails.
			bool status = false;

			StringBuilder sb = new StringBuilder();

			NCArrayList arrPara = new NCArrayList();

			NCPara para = null;

			sb.Append("Delete From AM33KEIJ ");
			sb.Append("Where AM33001 = ? ");

			// Unlike UpdateTable, the key parameter here is built without the " " argument. The
			// three child-table deletes and IsExists build it the same way.
			para = new NCPara("AM33001", OleDbType.Char, 4, Code);
			arrPara.Add(para);

			//項目区分オプションテーブルの削除
			//項目区分ラベルテーブルの削除
			//項目区分項目テーブルの削除
			if ( this.DeleteTableAM34KYOC(connection, transaction) &&
					 this.DeleteTableAM36KLBL(connection, transaction)	&&
				   this.DeleteTableAM37KOPT(connection, transaction) )
			{
				// The child deletes are chained with && in the order AM34KYOC, AM36KLBL, AM37KOPT,
				// so the first failure skips the rest and leaves the main row in place. On full
				// success this returns the main delete's result directly, and base.DeleteTable is
				// not called on that path.
				return DataBase.ExecSql(sb.ToString(), arrPara, connection, transaction);
			}

			// Reached only after a child delete failed: base.DeleteTable is called, its result is
			// discarded, and false is returned.
			base.DeleteTable(connection, transaction);

			return status;

		}

		/// <summary>
		/// 指定した項目区分に関連する項目区分項目の削除
		/// </summary>
		private bool DeleteTableAM34KYOC( DbConnection connection , DbTransaction transaction )
		{

			StringBuilder sb = new StringBuilder();

			NCArrayList arrPara = new NCArrayList();

			NCPara para = null;

			sb.Append("Delete From AM34KYOC ");
			sb.Append("Where AM34001 = ? ");

			para = new NCPara("AM34001", OleDbType.Char, 4, Code); 
			arrPara.Add( para );

			return DataBase.ExecSql(sb.ToString(), arrPara, connection, transaction);

		}

		/// <summary>
		/// 指定した項目区分に関連する項目区分ラベルの削除
		/// </summary>
		private bool DeleteTableAM36KLBL( DbConnection connection , DbTransaction transaction )
		{
			StringBuilder sb = new StringBuilder();

			NCArrayList arrPara = new NCArrayList();

			NCPara para = null;

			sb.Append("Delete From AM36KLBL ");
			sb.Append("Where AM36001 = ? ");

			para = new NCPara("AM36001", OleDbType.Char, 4, Code); 
			arrPara.Add( para );

			return DataBase.ExecSql(sb.ToString(), arrPara, connection, transaction);
		}

		/// <summary>
		/// 指定した項目区分に関連する項目区分オプションの削除
		/// </summary>
		private bool DeleteTableAM37KOPT( DbConnection connection , DbTransaction transaction )
		{

			StringBuilder sb = new StringBuilder();

			NCArrayList arrPara = new NCArrayList();

			NCPara para = null;

			sb.Append("Delete From AM37KOPT ");
			sb.Append("Where AM37001 = ? ");

			para = new NCPara("AM37001", OleDbType.Char, 4, Code); 
			arrPara.Add( para );

			return DataBase.ExecSql(sb.ToString(), arrPara, connection, transaction);
		}

		/// <summary>
		/// 項目区分オプションテーブルの更新
		/// </summary>
		private bool UpdateTableAM37KOPT(DbConnection connection, DbTransaction transaction)
		{
			
			StringBuilder sb = new StringBuilder();
			NCArrayList arrPara = new NCArrayList();
			NCPara para = null;

			// Delete then reinsert: the DELETE clears every option row for this code, then entries
			// are inserted one by one. An empty Hashtable leaves no rows and returns true.
			bool status = false;

			//項目区分オプションテーブルのデータを削除
			sb.Append("Delete From AM37KOPT ");
			sb.Append("Where AM37001 = ? ");

			para = new NCPara("AM37001", OleDbType.Char, 4, Code);
			arrPara.Add(para);

			if (DataBase.ExecSql(sb.ToString(), arrPara, connection, transaction))
			{
				status = true;
				// Hashtable enumeration order is unspecified, so the insert order is not tied to
				// the order in which entries were added.
				foreach (System.Collections.DictionaryEntry entry in this.HsKeiJOption)
				{
					// A value of any other type throws InvalidCastException here.
					AM37KOPTDC td = (AM37KOPTDC)entry.Value;
					//データが存在する場合のみ更新
					if (td.AM37004 > 0)
					{
						// Only entries whose AM37004 is greater than zero get here; the others
						// stay deleted, so setting an option's AM37004 to 0 removes its row.
						sb = new StringBuilder();
						sb.Append("INSERT INTO AM37KOPT(");
						sb.Append("AM37001, AM37002, AM37003, AM37004 ");
						sb.Append(") VALUES(");
						sb.Append("?, ?, ?, ? ) ");
						// The list still holds the DELETE's key parameter, or the previous
						// INSERT's four parameters, so it is cleared before these four are bound.
						arrPara.Clear();

						para = new NCPara("AM37001", OleDbType.Char, 4, Code);
						arrPara.Add(para);
						para = new NCPara("AM37002", OleDbType.Numeric, 0, td.AM37002);
						arrPara.Add(para);
						para = new NCPara("AM37003", OleDbType.Numeric, 0, td.AM37003);
						arrPara.Add(para);
						para = new NCPara("AM37004", OleDbType.Numeric, 0, td.AM37004);
						arrPara.Add(para);

						if (!DataBase.ExecSql(sb.ToString(), arrPara, connection, transaction))
						{
							//失敗したらループを抜ける
							status = false;
							// Inserts already made in this loop are not undone here; the caller's
							// transaction decides whether they persist.
							break;
						}

					}
				}
			}

			return status;
			
		}

		/// <summary>
		/// 対象レコードが存在しているかどうか
		/// </summary>
		public override bool IsExists( DbConnection connection , DbTransaction transaction )
		{

			StringBuilder sb = new StringBuilder();

			NCArrayList arrPara = new NCArrayList();

			NCPara para = null;

			sb.Append("Select Count(0) As Cnt ");
			sb.Append("From AM33KEIJ ");
			sb.Append("Where AM33001 = ?");

			para = new NCPara("AM33001", OleDbType.Char, 4, Code);
			arrPara.Add( para );

			object nCount=new object();

			// A failed query or a null result counts as "not found". Otherwise the count text is
			// parsed, so "0" gives false and "1" gives true; UpdateTable relies on this to choose
			// INSERT for new objects.
			if (DataBase.ExecSql(sb.ToString(), arrPara, ref nCount, connection, transaction) && nCount != null)
			{
				if (int.Parse(nCount.ToString()) > 0)
					return true;
			}

			return false;
		}
    #endregion
	}
}
