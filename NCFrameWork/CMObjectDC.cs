/*
 * Base class for per-table data containers: derived classes override the update, delete and
 * existence methods, while the base versions only write a log line and report success. Each
 * DbConnection overload checks whether the connection is an NpgsqlConnection. If it is, the call
 * goes to the matching Npgsql overload, so a derived class that overrides only the Npgsql
 * overloads still runs when callers pass a plain DbConnection. Base update and delete both end in
 * WriteNotice, which logs Notice or a message built from the runtime class name. The database and
 * common-function helpers are created lazily on first access.
 */
using System;
using System.Data.Common;
using Npgsql;

namespace VELMEDOR.NCFrameWork
{
    /// <summary>
    /// テーブル毎の Data Container の基底クラス
    /// 派生クラスが各テーブルの SQL を持ち、基底の UpdateTable / DeleteTable は更新ログを記録する。
    /// </summary>
    [Serializable]
    public class CMObjectDC
    {
        #region メンバ変数
        private bool _isNew = false;
        private string _notice = "";
        /// <summary>
        /// These helpers are skipped by serialization, so after deserialization they are null until
        /// DataBase or PFunc creates a fresh instance.
        /// </summary>
        [NonSerialized]
        private NCDataBase _dataBase;
        [NonSerialized]
        private NCPublicFunction _pFunc;
        #endregion

        #region プロパティ
        /// <summary>新規データかどうか</summary>
        public bool IsNew
        {
            get { return _isNew; }
            set { _isNew = value; }
        }

        /// <summary>更新ログに残す内容(例: 現場「…」を更新しました。)</summary>
        public string Notice
        {
            get { return _notice; }
            set { _notice = value; }
        }

        /// <summary>SQL実行</summary>
        public NCDataBase DataBase
        {
            get { return _dataBase ?? (_dataBase = new NCDataBase()); }
        }

        /// <summary>共通関数</summary>
        public NCPublicFunction PFunc
        {
            get { return _pFunc ?? (_pFunc = new NCPublicFunction()); }
        }
        #endregion

        #region テーブル更新
        /// <summary>
        /// Table更新(基底は更新ログを記録する)
        /// PostgreSQL の接続では Npgsql 用の UpdateTable を呼ぶ。
        /// </summary>
        public virtual bool UpdateTable(DbConnection connection, DbTransaction transaction)
        {
            NpgsqlConnection npgsql = connection as NpgsqlConnection;
            if (npgsql != null)
            {
                // The transaction is cast with as, so a null or non-Npgsql transaction arrives as
                // null instead of throwing.
                return UpdateTable(npgsql, transaction as NpgsqlTransaction);
            }
            return WriteNotice("更新");
        }

        /// <summary>
        /// Table削除(基底は削除ログを記録する)
        /// </summary>
        public virtual bool DeleteTable(DbConnection connection, DbTransaction transaction)
        {
            NpgsqlConnection npgsql = connection as NpgsqlConnection;
            if (npgsql != null)
            {
                return DeleteTable(npgsql, transaction as NpgsqlTransaction);
            }
            return WriteNotice("削除");
        }

        /// <summary>
        /// 存否チェック(基底は存在しない)
        /// </summary>
        public virtual bool IsExists(DbConnection connection, DbTransaction transaction)
        {
            NpgsqlConnection npgsql = connection as NpgsqlConnection;
            if (npgsql != null)
            {
                return IsExists(npgsql, transaction as NpgsqlTransaction);
            }
            return false;
        }

        /// <summary>
        /// 削除可能チェック(基底は削除可能)
        /// </summary>
        public virtual bool IsCanDelete(DbConnection connection, DbTransaction transaction)
        {
            // IsCanDelete has no Npgsql overload, so a derived class changes this answer only by
            // overriding this DbConnection version.
            return true;
        }

        /// <summary>
        /// Table更新(Npgsql)
        /// </summary>
        public virtual bool UpdateTable(NpgsqlConnection connection, NpgsqlTransaction transaction)
        {
            return WriteNotice("更新");
        }

        /// <summary>
        /// Table削除(Npgsql)
        /// </summary>
        public virtual bool DeleteTable(NpgsqlConnection connection, NpgsqlTransaction transaction)
        {
            return WriteNotice("削除");
        }

        /// <summary>
        /// 存否チェック(Npgsql)
        /// </summary>
        public virtual bool IsExists(NpgsqlConnection connection, NpgsqlTransaction transaction)
        {
            return false;
        }

        /// <summary>
        /// 更新ログ。Notice があればその内容、なければクラス名と処理名を記録する。
        /// </summary>
        private bool WriteNotice(string operation)
        {
            // Example: with Notice empty on an instance of a class named Foo, operation "更新" logs
            // "Fooを更新しました。". A non-empty Notice is logged unchanged and the operation name is
            // ignored.
            string notice = string.IsNullOrEmpty(_notice) ? string.Format("{0}を{1}しました。", GetType().Name, operation) : _notice;
            NCLogger.GetInstance().WriteInfoLog(notice);
            return true;
        }
        #endregion
    }
}
