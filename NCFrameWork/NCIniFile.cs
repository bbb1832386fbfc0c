/*
 * Looks up one key in an INI-style file by rescanning the whole file on every call, tracking the
 * latest [section] header, and returns the trimmed text after the first '=' of the first matching
 * key in the matching section.
 */
using System;
using System.IO;
using System.Text;

namespace VELMEDOR.NCFrameWork
{
    /// <summary>
    /// INIファイルの読込([セクション] とキー=値の行)
    /// 文字コードは BOM があればそれに従い、なければ Shift_JIS。
    /// </summary>
    public class NCIniFile
    {
        private string _path;

        public NCIniFile(string path)
        {
            _path = path;
        }

        /// <summary>
        /// 値の取得(ファイル・セクション・キーがなければ既定値)
        /// セクション名・キー名の大文字小文字は区別しない。
        /// </summary>
        public string IniReadValue(string section, string key, string defaultValue)
        {
            if (!File.Exists(_path))
            {
                return defaultValue;
            }
            // Stays null until the first header is seen, so keys above any header match only when
            // section is null.
            string current = null;
            foreach (string raw in File.ReadAllLines(_path, Encoding.GetEncoding("Shift_JIS")))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int pos = line.IndexOf('=');
                // pos <= 0 drops lines without '=' and lines with an empty key, and ';' comment
                // lines are dropped even when they contain '='.
                if (pos <= 0 || line.StartsWith(";") || !string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                if (string.Equals(line.Substring(0, pos).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // Only the first '=' splits the line, so "a = b=c" gives key "a" and value
                    // "b=c".
                    return line.Substring(pos + 1).Trim();
                }
            }
            return defaultValue;
        }
    }
}
