using System;
using NpgsqlTypes;
using System.Text;
using Npgsql;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
	/// <summary>
	///	DB변경사항 Data Class AV02VUPD
	///	1. DataBase Insert SQL List 취득
	///	2. DataBase UPdate SQL List 취득	
	/// </summary>
	/// <history Version="1.0.0">
	/// 		 PROGRAMID      : AV02VUPD.cs
	///	    	 FromVERSION    : 1.0.0     	
	///	    	 TOVERSION      : 2.0.0
	/// 		 CREATEDATE     : 2005-08-22
	/// </history>
	[Serializable]
	public class AV02VUPDDC : CMObjectDC
	{
   		#region - Clear 컬럼명 -

		public string AV02001 { get { return _av02001; } set { _av02001 = value; } }	// 수정일
		public string AV02002 { get { return _av02002; } set { _av02002 = value; } }	// 파일명'
		public int AV02003 { get { return _av02003; } set { _av02003 = value; } }		// 작업번호
		public int AV02004 { get { return _av02004; } set { _av02004 = value; } }		// 변경사항
		public string AV02005 { get { return _av02005; } set { _av02005 = value; } }	// VERSION

		#endregion

		#region - Member Variables - 

		/// <summary>
		/// String fields start as null, not empty.
		/// </summary>
		private string _av02001;
		private string _av02002;
		private int _av02003;
		private int _av02004;
		private string _av02005;

		#endregion
    		
		#region - Insert,Update,Delete - 
		/// <summary>
		/// Update SQL 생성하기
		/// <b>RETURNS</b> : 처리여부
		/// </summary>
		/// <param name="connection">Database Connection</param>
		/// <param name="transaction">Database Transaction</param>
		/// <returns></returns>
		/// <history>
		/// 		 CREATEDATE     : 2005-08-22
		/// </history>
		public override bool UpdateTable(NpgsqlConnection connection, NpgsqlTransaction transaction) 
		{
			// Insert only, with no existence check. Each call adds a row, and any duplicate
			// handling is left to the table.
			StringBuilder   m_StrSql = new StringBuilder();
			NCArrayList m_ParaAll = new NCArrayList();
			NCPara m_NCPara = null;

			m_StrSql.Append("Insert into AV02VUPD (AV02001, AV02002, AV02003, AV02004, AV02005) Values ");
			m_StrSql.Append("(:AV02001, :AV02002, :AV02003, :AV02004, :AV02005)");
			
			m_NCPara = new NCPara(":AV02001", NpgsqlDbType.Varchar, 14, _av02001, " ");
			m_ParaAll.Add(m_NCPara);
			m_NCPara = new NCPara(":AV02002", NpgsqlDbType.Varchar, 128, _av02002, " ");
			m_ParaAll.Add(m_NCPara);
			m_NCPara = new NCPara(":AV02003", NpgsqlDbType.Integer, 0, _av02003);
			m_ParaAll.Add(m_NCPara);
			m_NCPara = new NCPara(":AV02004", NpgsqlDbType.Integer, 0, _av02004);
			m_ParaAll.Add(m_NCPara);
			// AV02005 uses the same size 3 and fallback "000" as the version column AV01003 in
			// AV01VERSDC.
			m_NCPara = new NCPara(":AV02005", NpgsqlDbType.Varchar, 3, _av02005, "000");
			m_ParaAll.Add(m_NCPara);
			
			return DataBase.ExecSql(m_StrSql.ToString(), m_ParaAll, connection, transaction);
		}
		#endregion
	}
}
