using System;
using NpgsqlTypes;
using System.Text;
using Npgsql;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
	/// <summary>
	///	프로그램수정이력 Data Class AV01VERS 
	///	1. DataBase Insert SQL List 취득
	///	2. DataBase UPdate SQL List 취득	
	/// </summary>
	/// <history Version="1.0.0">
	/// 		 PROGRAMID      : AV01VERS.cs
	///	    	 FromVERSION    : 1.0.0     	
	///	    	 TOVERSION      : 2.0.0
	/// 		 CREATEDATE     : 2005-08-22
	/// </history>
	[Serializable]
	public class AV01VERSDC : CMObjectDC
	{
   		#region - Clear 컬럼명 -
		
        public string AV01001 { get { return _av01001; } set { _av01001 = value; } }   // 수정일
        public int AV01002 { get { return _av01002; } set { _av01002 = value; } }       // 수정번호
        public string AV01003 { get { return _av01003; } set { _av01003 = value; } }    // VERSION

		#endregion

		#region - Member Variables - 

	/// <summary>
	/// Unlike AM76MSVRDC, these string fields start as null.
	/// </summary>
	private string _av01001;
	private int _av01002;
	private string _av01003;
	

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
			// Always inserts, with no existence check. Saving the same object twice adds two rows
			// unless the table itself rejects the second.
			StringBuilder   m_StrSql = new StringBuilder();
			NCArrayList m_ParaAll = new NCArrayList();
			NCPara m_NCPara = null;

			m_StrSql.Append("Insert into AV01VERS (AV01001, AV01002, AV01003) Values (:AV01001, :AV01002, :AV01003)");

			m_NCPara = new NCPara(":AV01001", NpgsqlDbType.Varchar, 14, _av01001, " ");
			m_ParaAll.Add(m_NCPara);
			m_NCPara = new NCPara(":AV01002", NpgsqlDbType.Integer, 0, _av01002);
			m_ParaAll.Add(m_NCPara);
			// AV01003 is bound with size 3 and fallback "000". The same binding is used by
			// DeleteTable.
			m_NCPara = new NCPara(":AV01003", NpgsqlDbType.Varchar, 3, _av01003, "000");
			m_ParaAll.Add(m_NCPara);
			
			return DataBase.ExecSql(m_StrSql.ToString(), m_ParaAll, connection, transaction);
		}
		/// <summary>
		/// 데이터를 삭제하다
		/// </summary>
		/// <param name="connection">Database Connection</param>
		/// <param name="transaction">Database Transaction</param>
		/// <returns></returns>
		/// <history>
		/// 		 CREATEDATE     : 2005-08-22
		/// </history>
		public override bool DeleteTable(NpgsqlConnection connection, NpgsqlTransaction transaction)
		{
			NCArrayList m_ParaAll = new NCArrayList();
			NCPara m_NCPara = null;
			StringBuilder m_StrSql = new StringBuilder();
			// Deletes by AV01003 alone. Every row with that version value is removed, whatever
			// AV01001 and AV01002 hold.
			m_StrSql.Append("Delete From AV01VERS ");
			m_StrSql.Append("Where  ");
			m_StrSql.Append("AV01003 = :AV01003 ");

			m_NCPara = new NCPara(":AV01003", NpgsqlDbType.Varchar, 3, _av01003, "000");
			m_ParaAll.Add(m_NCPara);

			return DataBase.ExecSql(m_StrSql.ToString(), m_ParaAll, connection, transaction);
		}
		#endregion
	
	}
}
