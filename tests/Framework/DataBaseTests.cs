/*
 * Checks the framework data layer directly against PostgreSQL. Each test gets a new connection,
 * opened explicitly, and a temporary table fw_t that is dropped and recreated first. Because it is
 * a TEMP table, it exists only in that database session. The tests cover the binding order of ?
 * parameters and empty-value defaults, null scalars, failure and rollback inside a transaction,
 * and which UpdateTable overload a CMObjectDC subclass reaches on a PostgreSQL connection.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using Npgsql;
using NpgsqlTypes;
using VELMEDOR.NCFrameWork;
using Xunit;

namespace NormeVik.Tests.Framework
{
    /// <summary>
    /// NCDataConnection / NCDataBase / NCPara / CMObjectDC を PostgreSQL に対して確認する。
    /// 接続先は NORMEVIK_TEST_DB (接続文字列) で変更できる。
    /// </summary>
    public class DataBaseTests : IDisposable
    {
        private readonly NCDataConnection _con;
        private readonly NCDataBase _db = new NCDataBase();

        public DataBaseTests()
        {
            string cs = Environment.GetEnvironmentVariable("NORMEVIK_TEST_DB");
            NCDataConnection.SetConnectionString(string.IsNullOrEmpty(cs)
                ? "Host=127.0.0.1;Port=55432;Database=normevik;Username=normevik;Password=normevik" : cs);
            _con = new NCDataConnection();
            _con.OpenConnection();
            // Dropping first covers a session that still holds fw_t, which CREATE would otherwise
            // reject.
            Assert.True(_db.ExecSql("DROP TABLE IF EXISTS fw_t", null, _con.Connection, null));
            Assert.True(_db.ExecSql("CREATE TEMP TABLE fw_t (code char(3), name varchar(20), num integer, wt numeric(10,3))", null, _con.Connection, null));
        }

        public void Dispose()
        {
            _con.CloseConnection();
        }

        private object Scalar(string sql, NCArrayList paras)
        {
            // result starts non-null, so a null result afterwards proves that ExecSql overwrote
            // it.
            object result = new object();
            Assert.True(_db.ExecSql(sql, paras, ref result, _con.Connection, _con.Transaction));
            return result;
        }

        [Fact]
        public void QuestionMarks_AreBoundInOrder_AndDefaultReplacesEmpty()
        {
            NCArrayList paras = new NCArrayList();
            paras.Add(new NCPara("AM04001", OleDbType.Char, 3, "001"));
            // The fifth argument replaces an empty value. The empty name is therefore stored as a
            // single space, which the SELECT below reads back.
            paras.Add(new NCPara("AM04002", OleDbType.VarChar, 20, "", " "));
            // The name :NUM and the string "7" still bind to the third ?, so with ? markers only
            // the order of parameters counts, not their names.
            paras.Add(new NCPara(":NUM", OleDbType.Numeric, 0, "7"));
            paras.Add(new NCPara("WT", OleDbType.Decimal, 0, 1.5m));
            Assert.True(_db.ExecSql("INSERT INTO fw_t (code, name, num, wt) VALUES (?, ?, ?, ?)", paras, _con.Connection, _con.Transaction));

            paras.Clear();
            paras.Add(new NCPara("NUM", OleDbType.Numeric, 0, 7));
            paras.Add(new NCPara("CODE", OleDbType.Char, 3, "001"));
            // The ? directly followed by AND, with no space, must still be recognised as a marker.
            // The second query supplies NUM and then CODE, in the order the markers appear.
            Assert.Equal(" ", Scalar("SELECT name FROM fw_t WHERE num = ?AND code = ?", paras));

            // 名前付き(:NAME)の Npgsql 形式
            paras.Clear();
            // With :code in the SQL, the parameter binds by name in the Npgsql form, using the
            // NpgsqlDbType overload.
            paras.Add(new NCPara(":code", NpgsqlDbType.Varchar, 3, "001"));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(0) FROM fw_t WHERE code = :code", paras)));

            DataSet ds = null;
            // Both fills use the same DataSet under different table names, so the second call adds
            // a table rather than replacing the first. The column name is expected as CODE, even
            // though PostgreSQL folds unquoted identifiers to lower case.
            Assert.True(_db.ExecSql("SELECT CODE, num AS NUM FROM fw_t", null, ref ds, "FW", _con.Connection));
            Assert.True(_db.ExecSql("SELECT 1 AS ONE", null, ref ds, "ONE", _con.Connection));
            Assert.Equal(2, ds.Tables.Count);
            Assert.Equal("CODE", ds.Tables["FW"].Columns[0].ColumnName);
            Assert.Equal(7, Convert.ToInt32(ds.Tables["FW"].Rows[0]["NUM"]));
        }

        [Fact]
        public void ScalarNullAndNoRow_ComeBackAsNull()
        {
            // MAX over an empty table yields SQL NULL, and the second query returns no row. Both
            // must come back as null.
            Assert.Null(Scalar("SELECT MAX(num) FROM fw_t", null));
            Assert.Null(Scalar("SELECT num FROM fw_t WHERE 1 = 0", null));
        }

        [Fact]
        public void FailingStatementInTransaction_ReturnsFalse_AndRollsBack()
        {
            // Rollback is called before Begin and twice after it, and Commit is called twice. Both
            // must therefore tolerate having no open transaction.
            _con.Rollback();
            _con.Begin();
            Assert.True(_db.ExecSql("INSERT INTO fw_t (code, num) VALUES ('002', 2)", null, _con.Connection, _con.Transaction));
            // The failing insert and the empty statement each return false instead of throwing.
            Assert.False(_db.ExecSql("INSERT INTO fw_no_such_table VALUES (1)", null, _con.Connection, _con.Transaction));
            Assert.False(_db.ExecSql("", null, _con.Connection, _con.Transaction));
            _con.Rollback();
            _con.Rollback();
            // After the rollback the connection exposes no transaction, and the 002 row inserted
            // before the failure is gone.
            Assert.Null(_con.Transaction);
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM fw_t WHERE code = '002'", null)));

            _con.Begin();
            Assert.True(_db.ExecSql("INSERT INTO fw_t (code, num) VALUES ('003', 3)", null, _con.Connection, _con.Transaction));
            _con.Commit();
            _con.Commit();
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM fw_t WHERE code = '003'", null)));
        }

        /// <summary>Npgsql 用の UpdateTable だけを持つ DC(AM12OPERDC と同じ形)</summary>
        private class NpgsqlOnlyDC : CMObjectDC
        {
            /// <summary>
            /// Records that the Npgsql overload was reached with a non-null connection.
            /// </summary>
            public bool Called;
            public override bool UpdateTable(NpgsqlConnection connection, NpgsqlTransaction transaction)
            {
                Called = connection != null;
                return false;
            }
        }

        [Fact]
        public void ObjectDC_OnPostgreSqlConnection_ReachesNpgsqlOverride_AndBaseDefaults()
        {
            NpgsqlOnlyDC dc = new NpgsqlOnlyDC();
            // The call uses _con.Connection; false together with Called shows it reached the
            // Npgsql override. The other three calls reach the base class defaults: delete gives
            // true, exists gives false, and can-delete gives true.
            Assert.False(dc.UpdateTable(_con.Connection, _con.Transaction));
            Assert.True(dc.Called);
            Assert.True(dc.DeleteTable(_con.Connection, _con.Transaction));
            Assert.False(dc.IsExists(_con.Connection, _con.Transaction));
            Assert.True(dc.IsCanDelete(_con.Connection, _con.Transaction));
        }
    }
}
