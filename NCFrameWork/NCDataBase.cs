/*
 * Runs SQL through Npgsql. Each ExecSql overload builds its command with CreateCommand, runs it as
 * a non-query, scalar or DataSet fill, and turns any exception into error log entries and a false
 * return. CreateCommand opens the connection if needed, rewrites each "?" outside single quotes
 * into a numbered placeholder and binds NCPara entries in list order. When the SQL has no "?",
 * parameters are bound by their own names. After a fill, SetColumnNames renames the columns to the
 * spelling used in the SQL text.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace VELMEDOR.NCFrameWork
{
    /// <summary>
    /// SQL実行
    /// SQL文の "?" は NCArrayList の順にパラメータへ対応させる。"?" がなければ名前(:NAME)で対応させる。
    /// 例外は記録して false を返す。
    /// </summary>
    public class NCDataBase
    {
        #region SQL実行
        /// <summary>
        /// 更新系SQLの実行
        /// </summary>
        public bool ExecSql(string sql, NCArrayList paraList, DbConnection connection, DbTransaction transaction)
        {
            try
            {
                // The command is disposed here, but the connection stays open, including when
                // CreateCommand had to open it.
                using (DbCommand cmd = CreateCommand(sql, paraList, connection, transaction))
                {
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                WriteLog(sql, ex);
                return false;
            }
        }

        /// <summary>
        /// 1件目の1列目を取得する(NULL・該当なしは null)
        /// </summary>
        public bool ExecSql(string sql, NCArrayList paraList, ref object result, DbConnection connection, DbTransaction transaction)
        {
            try
            {
                using (DbCommand cmd = CreateCommand(sql, paraList, connection, transaction))
                {
                    result = cmd.ExecuteScalar();
                }
                // A NULL column value arrives as DBNull and is mapped to null, the same result as
                // a query that returns no row.
                if (result == DBNull.Value)
                {
                    result = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                result = null;
                WriteLog(sql, ex);
                return false;
            }
        }

        /// <summary>
        /// 検索結果を DataSet の指定テーブルに格納する(DataSet が null なら作成する)
        /// </summary>
        public bool ExecSql(string sql, NCArrayList paraList, ref DataSet ds, string tableName, DbConnection connection, DbTransaction transaction)
        {
            try
            {
                using (DbCommand cmd = CreateCommand(sql, paraList, connection, transaction))
                using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter((NpgsqlCommand)cmd))
                {
                    if (ds == null)
                    {
                        ds = new DataSet();
                    }
                    adapter.Fill(ds, tableName);
                }
                SetColumnNames(ds.Tables[tableName], sql);
                return true;
            }
            catch (Exception ex)
            {
                WriteLog(sql, ex);
                return false;
            }
        }

        /// <summary>
        /// 検索結果を DataSet の指定テーブルに格納する(トランザクションなし)
        /// </summary>
        public bool ExecSql(string sql, NCArrayList paraList, ref DataSet ds, string tableName, DbConnection connection)
        {
            return ExecSql(sql, paraList, ref ds, tableName, connection, null);
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// コマンド作成。"?" を @p1, @p2 ... に置き換え、パラメータを順に割り当てる。
        /// </summary>
        private DbCommand CreateCommand(string sql, NCArrayList paraList, DbConnection connection, DbTransaction transaction)
        {
            if (sql == null || sql.Trim() == "")
            {
                throw new InvalidOperationException("SQL文が指定されていません。");
            }
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
            // These casts require Npgsql objects. With any other provider they throw
            // InvalidCastException, which the calling ExecSql logs and reports as false.
            NpgsqlCommand cmd = (NpgsqlCommand)connection.CreateCommand();
            cmd.Transaction = (NpgsqlTransaction)transaction;

            // 文字列リテラルの外の "?" を位置パラメータに置き換える
            StringBuilder sb = new StringBuilder();
            bool inQuote = false;
            int count = 0;
            foreach (char c in sql)
            {
                if (c == '\'')
                {
                    // Each single quote flips the state, so an escaped '' flips twice and a "?"
                    // inside a literal stays as text.
                    inQuote = !inQuote;
                }
                if (c == '?' && !inQuote)
                {
                    count++;
                    // Example: "A = ? AND B = ?" becomes "A = @p1  AND B = @p2 ". The appended
                    // space stops a following digit from extending the placeholder name.
                    sb.Append("@p").Append(count).Append(' ');
                }
                else
                {
                    sb.Append(c);
                }
            }
            cmd.CommandText = sb.ToString();

            if (paraList != null)
            {
                int index = 0;
                foreach (NCPara para in paraList)
                {
                    index++;
                    NpgsqlParameter p = new NpgsqlParameter();
                    // When the SQL had "?" marks, the nth list entry is named pn whatever the mark
                    // count. Otherwise NCPara.Name is used as the parameter name.
                    p.ParameterName = count > 0 ? "p" + index : para.Name;
                    // Type and Size are set only when given; otherwise Npgsql infers the type from
                    // Value.
                    if (para.Type.HasValue)
                    {
                        p.NpgsqlDbType = para.Type.Value;
                    }
                    if (para.Size > 0)
                    {
                        p.Size = para.Size;
                    }
                    p.Value = para.Value;
                    cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }

        /// <summary>
        /// 列名を SQL 文に書かれた表記にそろえる(PostgreSQL は小文字で返すため)
        /// SQL 文にない列(SELECT * など)は大文字にする
        /// </summary>
        private void SetColumnNames(DataTable table, string sql)
        {
            foreach (DataColumn col in table.Columns)
            {
                // Example: returned column site_cd with SQL "SELECT SITE_CD FROM ..." matches
                // case-insensitively as a whole word and becomes SITE_CD. The first match anywhere
                // in the SQL wins.
                Match m = Regex.Match(sql, @"\b" + Regex.Escape(col.ColumnName) + @"\b", RegexOptions.IgnoreCase);
                col.ColumnName = m.Success ? m.Value : col.ColumnName.ToUpperInvariant();
            }
        }

        /// <summary>
        /// エラーになったSQLと例外を記録する
        /// </summary>
        private void WriteLog(string sql, Exception ex)
        {
            // Both the failing SQL text and the exception are logged, but parameter values are
            // not.
            NCLogger.GetInstance().WriteErrorLog(sql);
            NCLogger.GetInstance().WriteExceptionLog(ex);
        }
        #endregion
    }
}
