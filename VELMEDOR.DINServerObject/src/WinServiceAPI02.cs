/*
 * Remotable service object: as a MarshalByRefObject, calls from another application domain run
 * where the instance lives. The constructor creates a logger and an NCDataBase in static fields,
 * shared by every instance. GetEXCLUSIVE reads MACHINENAME and NAME from EXCLUSIVE into a DataSet
 * on a connection it opens and closes itself.
 */
using System;
using System.Data;
using System.Text;
using Npgsql;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
	/// <summary>
	/// 원격 Class
	/// </summary>
	/// <history>
	/// 	CREATEDATE   : 2005-05-26
	///		COMMENT      : 1.0.0 버전 생성
	///	    "=====================================================================
	///	   	FromVERSION   2.0.0  
	///	   	TOVERSION     
	/// 	CREATEDATE   2005-05-26
	/// </history> 
	public class WinServiceAPI02 : MarshalByRefObject
	{        
        #region - Data Base Connection -
        /// <summary>
        /// Connection
        /// </summary>
        private NCDataConnection m_connection = null;
        /// <summary>
        /// OpenConnection and CloseConnection use the connection held here; until Connect or
        /// GetEXCLUSIVE sets one, it is null and those calls throw.
        /// </summary>
        public NCDataConnection Connect
        {
            get { return m_connection; }
            set { m_connection = value; }
        }

        private string _sql = "CREATE TABLE Exclusive( MACHINENAME CHAR(255), NAME CHAR(255) );";

        /// <summary>
        /// DB Connection
        /// </summary>
        public static void SetConnectionString(System.String strConnectionString)
        {
            // Sets the string through NCDataConnection's static method, so it applies across the
            // process rather than to this instance.
            NCDataConnection.SetConnectionString(strConnectionString);
        }

	    #endregion


        #region - Constrctor -
        public WinServiceAPI02()
        {
            try
            {
                // Both null checks run on every construction, but only the first one creates the
                // shared objects.
                if (Log == null)
                {
                    NCLogger.SetLogType(LogTypeManager.File);
                    Log = NCLogger.GetInstance();
                }


                if (m_dataBase == null)
                {
                    m_dataBase = new NCDataBase();
                }
            }
            catch (Exception e)
            {
                Log.WriteExceptionLog(e);
            }
        }
        #endregion


        #region - 서버 시간 확인 -
        /// <summary>
        /// DateTime 가져오기
        /// </summary>
        /// <returns>DateTime</returns>
        public DateTime GetSystemTime()
        {
            // When called remotely, this returns the clock of the host process, not the caller's.
            return DateTime.Now;
        }
        #endregion
        /// <summary>
        /// close connection
        /// </summary>
        public void CloseConnection()
        {
            this.m_connection.CloseConnection();
        }

        /// <summary>
        /// open Connection
        /// </summary>
        public void OpenConnection()
        {
            this.m_connection.OpenConnection();
        }

        #region - [MASTER]Login Table -
        /// <summary>
		/// EXCLUSIVE 조회
		/// </summary>
		/// <returns>DataBase에서 얻은 결과 EXCLUSIVE DataSet</returns>
		public DataSet GetEXCLUSIVE()
		{
            // Each call replaces m_connection with a new connection, discarding any connection
            // supplied through Connect.
            m_connection = new NCDataConnection();
            this.m_connection.OpenConnection();
            DataSet ms_Temp = null;
			NCArrayList para = new NCArrayList();

			try
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("SELECT MACHINENAME, NAME ");
				sb.Append("FROM EXCLUSIVE A ");

				// ExecSql fills ms_Temp by ref, using the table name EXCLUSIVE; if an exception is
				// thrown before that, ms_Temp stays null.
				m_dataBase.ExecSql(sb.ToString(), para,  ref ms_Temp, "EXCLUSIVE", this.m_connection.Connection);

			}
			catch (Exception e)
			{
				Log.WriteExceptionLog(e);
			}
            finally
            {
                this.m_connection.CloseConnection();
            }
			return ms_Temp;
		}
        #endregion

        
        #region - Member Variables - 
        public static NCDataBase m_dataBase = null;
        static NCLogger Log = null;
        static NCPublicFunction m_pFunc = new NCPublicFunction();

        #endregion

    }
}
