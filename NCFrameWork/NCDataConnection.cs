/*
 * Holds one Npgsql connection and at most one open transaction per instance. The connection string
 * is resolved once, in the constructor, from a process-wide override, then the DBBASE appSetting,
 * then a built-in local default. Begin opens the connection on demand and reuses an existing
 * transaction, so nested callers share one unit of work that the first Commit or Rollback ends.
 * Commit and Rollback both detach the field before acting, and CloseConnection rolls back anything
 * still pending before it closes.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace VELMEDOR.NCFrameWork
{
    /// <summary>
    /// DB接続とトランザクションを1つずつ保持する
    /// 接続文字列は SetConnectionString で指定したもの、なければ設定(appSettings)の DBBASE、
    /// それもなければこのマシンの PostgreSQL(127.0.0.1:55432 normevik)
    /// </summary>
    public class NCDataConnection
    {
        #region 定数・メンバ変数
        /// <summary>接続文字列を持つ設定のキー</summary>
        private const string DB_BASE = "DBBASE";
        /// <summary>設定がないときの接続先(このマシン)</summary>
        private const string DEFAULT_CONNECTION = "Host=127.0.0.1;Port=55432;Database=normevik;Username=normevik;Password=normevik";

        /// <summary>
        /// Static, so one call to SetConnectionString affects every instance created afterwards in
        /// the process, while instances already built keep the string they read.
        /// </summary>
        private static string s_connectionString = null;
        /// <summary>
        /// Created in the constructor but not opened there; OpenConnection or Begin opens it.
        /// </summary>
        private NpgsqlConnection _connection;
        private NpgsqlTransaction _transaction;
        #endregion

        #region コンストラクタ
        public NCDataConnection()
        {
            _connection = new NpgsqlConnection(GetConnectionString());
        }
        #endregion

        #region プロパティ
        /// <summary>接続</summary>
        public DbConnection Connection
        {
            get { return _connection; }
        }

        /// <summary>実行中のトランザクション(ないときは null)</summary>
        public DbTransaction Transaction
        {
            get { return _transaction; }
        }
        #endregion

        #region 接続文字列
        /// <summary>
        /// 以降に作成する接続の接続文字列を指定する
        /// </summary>
        public static void SetConnectionString(string connectionString)
        {
            s_connectionString = connectionString;
        }

        private static string GetConnectionString()
        {
            // An empty override counts as unset, so SetConnectionString("") brings back the
            // appSettings and default lookup for later instances.
            if (!string.IsNullOrEmpty(s_connectionString))
            {
                return s_connectionString;
            }
            string setting = ConfigurationManager.AppSettings[DB_BASE];
            return string.IsNullOrEmpty(setting) ? DEFAULT_CONNECTION : setting;
        }
        #endregion

        #region 接続・トランザクション
        /// <summary>
        /// 接続を開く(開いていれば何もしない)
        /// </summary>
        public void OpenConnection()
        {
            if (_connection.State != ConnectionState.Open)
            {
                _connection.Open();
            }
        }

        /// <summary>
        /// 接続を閉じる(未確定のトランザクションはロールバックされる)
        /// </summary>
        public void CloseConnection()
        {
            Rollback();
            _connection.Close();
        }

        /// <summary>
        /// トランザクション開始(開始済みならそのまま使う)
        /// </summary>
        public void Begin()
        {
            OpenConnection();
            if (_transaction == null)
            {
                _transaction = _connection.BeginTransaction();
            }
        }

        /// <summary>
        /// コミット(トランザクションがなければ何もしない)
        /// </summary>
        public void Commit()
        {
            if (_transaction != null)
            {
                NpgsqlTransaction tran = _transaction;
                // The field is cleared before committing, so even if Commit throws, this instance
                // no longer refers to that transaction: a later Begin starts a fresh one and
                // Rollback does nothing.
                _transaction = null;
                tran.Commit();
                tran.Dispose();
            }
        }

        /// <summary>
        /// ロールバック(トランザクションがなければ何もしない。2回目以降も同じ)
        /// </summary>
        public void Rollback()
        {
            if (_transaction != null)
            {
                NpgsqlTransaction tran = _transaction;
                _transaction = null;
                try
                {
                    // A failure here is logged and swallowed, so CloseConnection can still go on
                    // to close the connection, and the transaction is disposed either way.
                    tran.Rollback();
                }
                catch (Exception ex)
                {
                    // 接続が切れている場合はサーバ側で破棄済み
                    NCLogger.GetInstance().WriteExceptionLog(ex);
                }
                tran.Dispose();
            }
        }
        #endregion
    }
}
