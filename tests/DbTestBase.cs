/*
 * Shared setup for database tests. The static connection string comes from the NORMEVIK_TEST_DB
 * environment variable, or a local default when that variable is unset or empty. The constructor
 * sets the string, then creates the connection and the service API object. The derived class's
 * CleanupSql statements run once at construction and again at Dispose, so each test starts and
 * ends without its rows. Scalar names every parameter P, so the statements use ? markers.
 */
using System;
using System.Data.OleDb;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using Xunit;

namespace NormeVik.Tests
{
    /// <summary>
    /// スキーマを読み込んだ PostgreSQL に対するテストの共通部分。接続先は NORMEVIK_TEST_DB (接続文字列) で変更できる。
    /// 各テストの前後に CleanupSql のデータを消す。
    /// </summary>
    public abstract class DbTestBase : IDisposable
    {
        protected static readonly string CS = string.IsNullOrEmpty(Environment.GetEnvironmentVariable("NORMEVIK_TEST_DB"))
            ? "Host=127.0.0.1;Port=55432;Database=normevik;Username=normevik;Password=normevik"
            : Environment.GetEnvironmentVariable("NORMEVIK_TEST_DB");
        protected readonly NCDataConnection _con;
        protected readonly NCDataBase _db = new NCDataBase();
        protected readonly WinServiceAPI _api;

        protected DbTestBase()
        {
            // SetConnectionString is static and is called before the connection object is created.
            NCDataConnection.SetConnectionString(CS);
            _con = new NCDataConnection();
            _api = new WinServiceAPI();
            Cleanup();
        }

        /// <summary>テストデータを消す SQL</summary>
        protected abstract string[] CleanupSql { get; }

        public void Dispose()
        {
            Cleanup();
            _con.CloseConnection();
        }

        private void Cleanup()
        {
            foreach (string sql in CleanupSql)
            {
                // Every cleanup statement must succeed. The SQL text is the assertion message, so
                // a failing statement names itself.
                Assert.True(_db.ExecSql(sql, null, _con.Connection, null), sql);
            }
        }

        protected object Scalar(string sql, params object[] values)
        {
            NCArrayList paras = new NCArrayList();
            foreach (object v in values)
            {
                // Strings are sent as VarChar and every other value as Numeric, each with size 0.
                paras.Add(new NCPara("P", v is string ? OleDbType.VarChar : OleDbType.Numeric, 0, v));
            }
            object result = null;
            // result starts as null and is filled with the first value the query returns.
            Assert.True(_db.ExecSql(sql, paras, ref result, _con.Connection, null), sql);
            return result;
        }
    }
}
