/*
 * Maps one AM76MSVR row onto properties and writes it through DataBase.ExecSql on a connection and
 * transaction that the caller supplies. UpdateTable first runs IsExists on that same connection
 * and transaction. It then builds either an INSERT of the bound columns or an UPDATE keyed by
 * AM76001, so a single call works as insert-or-update. DeleteTable removes rows that match both
 * AM76001 and AM76002. Each method builds its SQL in a StringBuilder alongside an NCArrayList of
 * named parameters, and returns the bool that ExecSql gives back.
 */
using System;
using NpgsqlTypes;
using System.Text;
using Npgsql;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
	/// <summary>
	///	하위공단코드 Data Class AM76MSVR
	///	1. DataBase Insert SQL List 취득
	///	2. DataBase UPdate SQL List 취득	
	/// </summary>
	/// <history Version="1.0.0">
	/// 		 PROGRAMID      : AM904.cs
	///	    	 FromVERSION    : 1.0.0     	
	///	    	 TOVERSION      : 2.0.0
	/// 		 CREATEDATE     : 2005-05-27
	/// </history>
	/// <history Version="1.0.0">
	/// 		 PROGRAMID      : AM905.cs
	///	    	 FromVERSION    : 2.0.0    	
	///	    	 TOVERSION      :
	/// 		 CREATEDATE     : 2014-01-13
	/// </history>

	[Serializable]
	public class AM76MSVRDC : CMObjectDC
	{
        
        #region - Clear 컬럼명 -

        /// <summary>
        /// Each property reads and writes its own backing field with no checks. The values reach
        /// the database only as the parameters built in UpdateTable, DeleteTable and IsExists.
        /// </summary>
        public string AM76001 { get { return _AM76001; } set { _AM76001 = value; } } // 개소구분 
        public string AM76002 { get { return _AM76002; } set { _AM76002 = value; } } // 개소코드 
        public string AM76003 { get { return _AM76003; } set { _AM76003 = value; } } // 시설코드 
        public string AM76004 { get { return _AM76004; } set { _AM76004 = value; } } // 관리자ID 
        public string AM76005 { get { return _AM76005; } set { _AM76005 = value; } } // 비밀번호 
        /// <summary>
        /// AM76006 to AM76012, AM76018 and AM76023 to AM76025 are ints, so an unset one is bound as
        /// 0.
        /// </summary>
        public int    AM76006 { get { return _AM76006; } set { _AM76006 = value; } } // 실패쿼텀 
        public int    AM76007 { get { return _AM76007; } set { _AM76007 = value; } } // 유효기간(월) 
        public int    AM76008 { get { return _AM76008; } set { _AM76008 = value; } } // 최소비밀번호길이 
        public int    AM76009 { get { return _AM76009; } set { _AM76009 = value; } } // 최대비밀번호길이 
        public int    AM76010 { get { return _AM76010; } set { _AM76010 = value; } } // 사용가능개월수 
        public int    AM76011 { get { return _AM76011; } set { _AM76011 = value; } } // 중복사용회수 
        public int    AM76012 { get { return _AM76012; } set { _AM76012 = value; } } // 중복사용기간(월) 
        public string AM76013 { get { return _AM76013; } set { _AM76013 = value; } } // 알파문자
        public string AM76014 { get { return _AM76014; } set { _AM76014 = value; } } // 작업자 
        /// <summary>
        /// AM76015 and AM76017 are never bound from these properties: the insert leaves both out,
        /// and the update fills AM76015 from the server clock instead.
        /// </summary>
        public string AM76015 { get { return _AM76015; } set { _AM76015 = value; } } // 작업일시 
        public string AM76016 { get { return _AM76016; } set { _AM76016 = value; } } // 등록자 
        public string AM76017 { get { return _AM76017; } set { _AM76017 = value; } } // 등록일시 
        public int    AM76018 { get { return _AM76018; } set { _AM76018 = value; } } // 두문자제한기간(시간) 
        public string AM76019 { get { return _AM76019; } set { _AM76019 = value; } } // IP주소 
        public string AM76020 { get { return _AM76020; } set { _AM76020 = value; } } // USB정보 
        public string AM76021 { get { return _AM76021; } set { _AM76021 = value; } } // MAC주소 
        public string AM76022 { get { return _AM76022; } set { _AM76022 = value; } } // 두문자적용시작일 
        public int    AM76023 { get { return _AM76023; } set { _AM76023 = value; } } // 결재비밀번호쿼텀 
        public int    AM76024 { get { return _AM76024; } set { _AM76024 = value; } } // 최대동시사용자수 
        public int    AM76025 { get { return _AM76025; } set { _AM76025 = value; } } // 중복사용기간(일) 
        #endregion

        #region - Member Variables -

        /// <summary>
        /// Int backing fields have no initializer and start at 0.
        /// </summary>
        private int _AM76006;
        private int _AM76007;
        private int _AM76008;
        private int _AM76009;
        private int _AM76010;
        private int _AM76011;
        private int _AM76012;
        private int _AM76018;
        private int _AM76023;
        private int _AM76024;
        private int _AM76025;

        /// <summary>
        /// String backing fields start as an empty string rather than null, so a new object binds
        /// no null strings unless a caller assigns null.
        /// </summary>
        private string _AM76001 = "";
        private string _AM76002 = "";
        private string _AM76003 = "";
        private string _AM76004 = "";
        private string _AM76005 = "";
        private string _AM76013 = "";
        private string _AM76014 = "";
        private string _AM76015 = "";
        private string _AM76016 = "";
        private string _AM76017 = "";
        private string _AM76019 = "";
        private string _AM76020 = "";
        private string _AM76021 = "";
        private string _AM76022 = "";

        #endregion


        #region - Insert,Update,Delete - 
		/// <summary>
        /// Update SQL 생성하기 
		/// </summary>
		/// <param name="connection">DataBase Connection</param>
		/// <param name="transaction">DataBase Transaction</param>
		/// <returns>처리여부</returns>
		/// <history>
		/// 		 CREATEDATE     : 2005-05-27
		/// </history>
		public override bool UpdateTable(NpgsqlConnection connection, NpgsqlTransaction transaction) 
		{
			// sb collects the SQL text and para the parameters, whose names must match the :name
			// placeholders in sb; tj is reused for each NCPara before it is added.
			StringBuilder sb = new StringBuilder();
			NCArrayList para = new NCArrayList();
			NCPara tj = null;

			//INSERT
			if (IsExists(connection, transaction) == false)
			{
                // The insert lists 23 columns, every column except AM76015 and AM76017. The column
                // list, the VALUES list and the parameters below all follow the same order.
                sb.Append("INSERT INTO AM76MSVR(AM76001, AM76002, AM76003, AM76004, AM76005, ");       
                sb.Append("AM76006, AM76007, AM76008, AM76009, AM76010, AM76011, ");
                sb.Append("AM76012, AM76013, AM76014, AM76016, AM76018, AM76019, AM76020, AM76021 , AM76022, AM76023, AM76024, AM76025 ");
                sb.Append("    ) ");            
                sb.Append("VALUES(:AM76001, :AM76002, :AM76003, :AM76004, :AM76005, ");       
                sb.Append(":AM76006, :AM76007, :AM76008, :AM76009, :AM76010, :AM76011, ");
                sb.Append(":AM76012, :AM76013, :AM76014, :AM76016, :AM76018, :AM76019, :AM76020, :AM76021, :AM76022, :AM76023, :AM76024, :AM76025) ");

                // Varchar sizes match the widths used for the same column elsewhere in this class,
                // for example 3 for AM76001 and 128 for AM76002. String parameters pass a single
                // space as the last NCPara argument and integer ones pass 0.
                tj = new NCPara(":AM76001", NpgsqlDbType.Varchar,  3, AM76001,  " ");
				para.Add(tj);
                tj = new NCPara(":AM76002", NpgsqlDbType.Varchar,  128, AM76002,  " ");
				para.Add(tj);
                tj = new NCPara(":AM76003", NpgsqlDbType.Varchar,  32, AM76003,  " ");
				para.Add(tj);
                tj = new NCPara(":AM76004", NpgsqlDbType.Varchar, 20, AM76004, " ");
				para.Add(tj);
                tj = new NCPara(":AM76005", NpgsqlDbType.Varchar, 128, AM76005, " ");
                para.Add(tj);
                // Integer parameters pass 0 as the size, since only the Varchar ones give a width.
                tj = new NCPara(":AM76006", NpgsqlDbType.Integer, 0, AM76006, 0); 
				para.Add(tj);
                tj = new NCPara(":AM76007", NpgsqlDbType.Integer, 0, AM76007, 0);
				para.Add(tj);
                tj = new NCPara(":AM76008", NpgsqlDbType.Integer, 0, AM76008, 0);
				para.Add(tj);
                tj = new NCPara(":AM76009", NpgsqlDbType.Integer, 0, AM76009, 0);
				para.Add(tj);
                tj = new NCPara(":AM76010", NpgsqlDbType.Integer, 0, AM76010, 0);
				para.Add(tj);
                tj = new NCPara(":AM76011", NpgsqlDbType.Integer, 0, AM76011, 0);
				para.Add(tj);
                tj = new NCPara(":AM76012", NpgsqlDbType.Integer, 0, AM76012, 0);
				para.Add(tj);                
                tj = new NCPara(":AM76013", NpgsqlDbType.Varchar, 128 , AM76013, " " );
                para.Add(tj);
                tj = new NCPara(":AM76014", NpgsqlDbType.Varchar, 20 , AM76014, " " );
                para.Add(tj);
                tj = new NCPara(":AM76016", NpgsqlDbType.Varchar,  20 , AM76016,  " " );
                para.Add(tj);
                tj = new NCPara(":AM76018", NpgsqlDbType.Integer,   0 , AM76018,  0  );
                para.Add(tj);
                tj = new NCPara(":AM76019", NpgsqlDbType.Varchar, 128 , AM76019,  " " );
                para.Add(tj);
                // AM76020 and AM76021 are declared as Array | Varchar, while their properties each
                // hold a single string.
                tj = new NCPara(":AM76020", NpgsqlDbType.Array | NpgsqlDbType.Varchar, 64 , AM76020, " " );
                para.Add(tj);
                tj = new NCPara(":AM76021", NpgsqlDbType.Array | NpgsqlDbType.Varchar, 128 , AM76021, " " );
                para.Add(tj);
                // AM76022 is a string property bound with the Timestamp type, so its text must be
                // something the timestamp parameter can take.
                tj = new NCPara(":AM76022", NpgsqlDbType.Timestamp, 0 , AM76022, " " );
                para.Add(tj);
                tj = new NCPara(":AM76023", NpgsqlDbType.Integer, 0, AM76023, 0);
                para.Add(tj);
                tj = new NCPara(":AM76024", NpgsqlDbType.Integer, 0, AM76024, 0);
                para.Add(tj);
                tj = new NCPara(":AM76025", NpgsqlDbType.Integer, 0, AM76025, 0);
                para.Add(tj);

			}
			else//UPDATE
			{
                // The update rewrites every column except AM76001, AM76013, AM76016 and AM76017,
                // so those keep the values stored when the row was inserted.
                sb.Append("UPDATE AM76MSVR SET ");
                sb.Append("AM76002 = :AM76002, ");
                sb.Append("AM76003 = :AM76003, ");
                sb.Append("AM76004 = :AM76004, ");
                sb.Append("AM76005 = :AM76005, ");
                sb.Append("AM76006 = :AM76006, ");
                sb.Append("AM76007 = :AM76007, ");
                sb.Append("AM76008 = :AM76008, ");
                sb.Append("AM76009 = :AM76009, ");
                sb.Append("AM76010 = :AM76010, ");
                sb.Append("AM76011 = :AM76011, ");
                sb.Append("AM76012 = :AM76012, ");
                sb.Append("AM76014 = :AM76014, ");
                // AM76015 takes the database's CURRENT_TIMESTAMP instead of a bound value, so it
                // changes on every update and there is no :AM76015 parameter.
                sb.Append("AM76015 = CURRENT_TIMESTAMP, ");
                sb.Append("AM76018 = :AM76018, ");
                sb.Append("AM76019 = :AM76019, ");
                sb.Append("AM76020 = :AM76020, ");
                sb.Append("AM76021 = :AM76021, ");
                sb.Append("AM76022 = :AM76022, ");
                sb.Append("AM76023 = :AM76023, ");
                sb.Append("AM76024 = :AM76024, ");
                sb.Append("AM76025 = :AM76025 ");
                // Only AM76001 selects the rows here, the same filter IsExists uses, so every row
                // with that AM76001 value is updated.
                sb.Append("WHERE AM76001 = :AM76001 ");
                // The parameters are rebuilt for this branch with the same names and sizes as the
                // insert branch, leaving out AM76013 and AM76016 because this statement does not
                // reference them.
                tj = new NCPara(":AM76001", NpgsqlDbType.Varchar,  3, AM76001, " ");
				para.Add(tj);
                tj = new NCPara(":AM76002", NpgsqlDbType.Varchar,  128, AM76002, " ");
				para.Add(tj);
                tj = new NCPara(":AM76003", NpgsqlDbType.Varchar,  32, AM76003, " ");
				para.Add(tj);
                tj = new NCPara(":AM76004", NpgsqlDbType.Varchar, 20, AM76004, " ");
				para.Add(tj);
                tj = new NCPara(":AM76005", NpgsqlDbType.Varchar, 128, AM76005, " ");
                para.Add(tj);
                tj = new NCPara(":AM76006", NpgsqlDbType.Integer, 0, AM76006, 0); 
				para.Add(tj);
                tj = new NCPara(":AM76007", NpgsqlDbType.Integer, 0, AM76007, 0);
				para.Add(tj);
                tj = new NCPara(":AM76008", NpgsqlDbType.Integer, 0, AM76008, 0);
				para.Add(tj);
                tj = new NCPara(":AM76009", NpgsqlDbType.Integer, 0, AM76009, 0);
				para.Add(tj);
                tj = new NCPara(":AM76010", NpgsqlDbType.Integer, 0, AM76010, 0);
				para.Add(tj);
                tj = new NCPara(":AM76011", NpgsqlDbType.Integer, 0, AM76011, 0);
				para.Add(tj);
                tj = new NCPara(":AM76012", NpgsqlDbType.Integer, 0, AM76012, 0);
				para.Add(tj);                
                tj = new NCPara(":AM76014", NpgsqlDbType.Varchar, 20 , AM76014, " " );
                para.Add(tj);
                tj = new NCPara(":AM76018", NpgsqlDbType.Integer,   0 , AM76018,  0  );
                para.Add(tj);
                tj = new NCPara(":AM76019", NpgsqlDbType.Varchar, 128 , AM76019,  " " );
                para.Add(tj);
                tj = new NCPara(":AM76020", NpgsqlDbType.Array | NpgsqlDbType.Varchar, 64 , AM76020, " " );
                para.Add(tj);
                tj = new NCPara(":AM76021", NpgsqlDbType.Array | NpgsqlDbType.Varchar, 128 , AM76021, " " );
                para.Add(tj);
                tj = new NCPara(":AM76022", NpgsqlDbType.Timestamp, 0 , AM76022, " " );
                para.Add(tj);
                tj = new NCPara(":AM76023", NpgsqlDbType.Integer, 0, AM76023, 0);
                para.Add(tj);
                tj = new NCPara(":AM76024", NpgsqlDbType.Integer, 0, AM76024, 0);
                para.Add(tj);
                tj = new NCPara(":AM76025", NpgsqlDbType.Integer, 0, AM76025, 0);
                para.Add(tj);
				
			}
			// Both branches end in this single call. The method returns whatever ExecSql reports,
			// and no row count is checked.
			return DataBase.ExecSql(sb.ToString(), para, connection, transaction);
		}

		/// <summary>
		/// 데이터 삭제하기
		/// </summary>
		/// <param name="connection">DataBase Connection</param>
		/// <param name="transaction">DataBase Transaction</param>
		/// <returns>처리여부</returns>
		/// <history>
		/// 		 CREATEDATE     : 2005-05-27
		/// </history>
        public override bool DeleteTable(NpgsqlConnection connection, NpgsqlTransaction transaction)
		{
			// Same build pattern as UpdateTable, with a fixed statement and two parameters.
			StringBuilder sb = new StringBuilder();
			NCArrayList para = new NCArrayList();
			NCPara tj = null;

            // The delete matches on both AM76001 and AM76002, so it can target fewer rows than the
            // update, whose WHERE uses AM76001 alone.
            sb.Append("DELETE FROM AM76MSVR WHERE AM76001 = :AM76001 AND AM76002 = :AM76002 ");
            tj = new NCPara(":AM76001", NpgsqlDbType.Varchar, 3, AM76001, " ");
			para.Add(tj);
            tj = new NCPara(":AM76002", NpgsqlDbType.Varchar, 128, AM76002, " ");
			para.Add(tj);

			return DataBase.ExecSql(sb.ToString(), para, connection, transaction);
		}

		/// <summary>
		/// 존재 여부보기 
		/// </summary>
		/// <param name="connection">DataBase Connection</param>
		/// <param name="transaction">DataBase Transaction</param>
		/// <returns>존재여부</returns>
		/// <history>
		/// 		 CREATEDATE     : 2005-05-27
		/// </history>
        public override bool IsExists(NpgsqlConnection connection, NpgsqlTransaction transaction)
		{
			StringBuilder sb = new StringBuilder();
			NCArrayList para = new NCArrayList();
			NCPara tj = null;

            // COUNT(0) yields one row holding one value, CNT, which is read into count below; 0
            // means no row has this AM76001.
            sb.Append("SELECT COUNT(0) AS CNT ");
            sb.Append("FROM AM76MSVR ");
            sb.Append("WHERE AM76001 = :AM76001 ");
            tj = new NCPara(":AM76001", NpgsqlDbType.Varchar, 3, AM76001, " ");
			para.Add(tj);

            tj = new NCPara(":AM76002", NpgsqlDbType.Varchar, 128, AM76002);
			para.Add(tj);

			// count is passed by ref so that ExecSql can replace it with the query result.
			object count = new object();
			// If ExecSql returns false, control falls through to return false, the same result as
			// a zero count.
			if (DataBase.ExecSql(sb.ToString(), para, ref count, connection, transaction) == true)
			{
				// The result is converted through its string form: a count of 2 becomes "2" and
				// parses to 2, giving true. A null result short-circuits before the parse.
				if(count != null && int.Parse(count.ToString()) > 0)
				{
					return true;
				}
			}

			// Reached on a failed query, a null result or a count of 0; UpdateTable then takes the
			// INSERT branch.
			return false;
		}
        #endregion

	}
}
