/*
 * Describes one SQL parameter as a name, an optional Npgsql type, a size and a value. It accepts
 * either an OleDbType, mapped to a Npgsql type where a mapping exists, or a Npgsql type directly.
 * Every public constructor passes to one private constructor, which normalizes the name and
 * applies the default value once. Value converts the stored value to the target type on every
 * read, so bad input raises an exception only when the parameter is consumed.
 */
using System;
using System.Data.OleDb;
using NpgsqlTypes;

namespace VELMEDOR.NCFrameWork
{
    /// <summary>
    /// SQLパラメータ
    /// OleDbType で指定されたものは PostgreSQL の型に読み替える。
    /// 既定値を指定した場合、値が null または空文字のときは既定値を使う。
    /// </summary>
    [Serializable]
    public class NCPara
    {
        #region メンバ変数
        private string _name;
        private NpgsqlDbType? _type;
        private int _size;
        private object _value;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// OleDb型のパラメータ
        /// </summary>
        public NCPara(string name, OleDbType type, int size, object value)
            : this(name, ToNpgsqlDbType(type), size, value, null)
        {
        }

        /// <summary>
        /// OleDb型のパラメータ(既定値付き)
        /// </summary>
        public NCPara(string name, OleDbType type, int size, object value, object defaultValue)
            : this(name, ToNpgsqlDbType(type), size, value, defaultValue)
        {
        }

        /// <summary>
        /// Npgsql型のパラメータ
        /// </summary>
        public NCPara(string name, NpgsqlDbType type, int size, object value)
            : this(name, (NpgsqlDbType?)type, size, value, null)
        {
        }

        /// <summary>
        /// Npgsql型のパラメータ(既定値付き)
        /// </summary>
        public NCPara(string name, NpgsqlDbType type, int size, object value, object defaultValue)
            : this(name, (NpgsqlDbType?)type, size, value, defaultValue)
        {
        }

        private NCPara(string name, NpgsqlDbType? type, int size, object value, object defaultValue)
        {
            // Leading ':', '@' and '?' are stripped, so "@AM32001", ":AM32001" and "AM32001" all
            // store "AM32001", and a null name becomes an empty string.
            _name = (name ?? "").TrimStart(':', '@', '?');
            _type = type;
            _size = size;
            // null・空文字は既定値に置き換える
            if (defaultValue != null && (value == null || value == DBNull.Value || value.ToString() == ""))
            {
                // Only an exact empty string counts as blank here, so " " is kept and reaches
                // ConvertValue unchanged, and a null defaultValue turns the substitution off
                // entirely.
                value = defaultValue;
            }
            _value = value;
        }
        #endregion

        #region プロパティ
        /// <summary>パラメータ名(":"・"@" を除く)</summary>
        public string Name { get { return _name; } }
        /// <summary>PostgreSQL の型(null は値から推定)</summary>
        public NpgsqlDbType? Type { get { return _type; } }
        /// <summary>サイズ</summary>
        public int Size { get { return _size; } }
        /// <summary>値(型に合わせて変換する。変換できない値は実行時のエラーになる)</summary>
        public object Value { get { return ConvertValue(_value); } }
        #endregion

        #region 型変換
        /// <summary>
        /// OleDb の型を PostgreSQL の型に読み替える
        /// </summary>
        private static NpgsqlDbType? ToNpgsqlDbType(OleDbType type)
        {
            // Types not listed, such as dates or doubles, map to null, and ConvertValue then
            // passes the value through untouched.
            switch (type)
            {
                case OleDbType.Char:
                case OleDbType.WChar:
                    return NpgsqlDbType.Char;
                case OleDbType.VarChar:
                case OleDbType.VarWChar:
                    return NpgsqlDbType.Varchar;
                case OleDbType.LongVarChar:
                case OleDbType.LongVarWChar:
                    return NpgsqlDbType.Text;
                case OleDbType.Numeric:
                case OleDbType.Decimal:
                    return NpgsqlDbType.Numeric;
                case OleDbType.Integer:
                    return NpgsqlDbType.Integer;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 値を型に合わせて変換する。文字型以外の空白は NULL とする。
        /// </summary>
        private object ConvertValue(object value)
        {
            if (value == null || value == DBNull.Value || _type == null)
            {
                // Null becomes DBNull.Value so the parameter sends SQL NULL; with no type, any
                // other value is returned as given.
                return value ?? DBNull.Value;
            }
            NpgsqlDbType type = _type.Value;
            if (type == NpgsqlDbType.Char || type == NpgsqlDbType.Varchar || type == NpgsqlDbType.Text)
            {
                // Character types take ToString of anything, so a number 12 becomes "12" and blank
                // strings stay as they are.
                return value.ToString();
            }
            // Blank strings reach this check only for non-character types, where "" or "  " for an
            // Integer parameter becomes NULL instead of failing to convert.
            if (value is string && ((string)value).Trim() == "")
            {
                return DBNull.Value;
            }
            switch (type)
            {
                case NpgsqlDbType.Numeric:
                    // Convert throws a FormatException for a non-numeric string such as "abc", and
                    // the caller sees it when reading Value.
                    return Convert.ToDecimal(value);
                case NpgsqlDbType.Integer:
                    return Convert.ToInt32(value);
                case NpgsqlDbType.Timestamp:
                    return Convert.ToDateTime(value);
                // For a Varchar array, "{a, b ,c}" or "a,b,c" becomes ["a","b","c"], while values
                // that are not strings, such as an existing string[], pass through.
                case NpgsqlDbType.Array | NpgsqlDbType.Varchar:
                    if (value is string)
                    {
                        // "{a,b}" または "a,b" を配列にする
                        string[] items = ((string)value).Trim().TrimStart('{').TrimEnd('}').Split(',');
                        for (int i = 0; i < items.Length; i++)
                        {
                            items[i] = items[i].Trim();
                        }
                        return items;
                    }
                    return value;
                default:
                    return value;
            }
        }
        #endregion
    }
}
