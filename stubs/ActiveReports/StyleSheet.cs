// GrapeCity ActiveReports のスタイルシート (DDCssLib.StyleSheetRule) と、コントロールの Style 文字列
// (CSS 風の「名前: 値; ...」) の読み取りの代替。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace DDCssLib
{
    /// <summary>名前付きのスタイル ("Normal" がコントロールの既定)。親の名前を継ぐ</summary>
    public class StyleSheetRule
    {
        public StyleSheetRule(string cssText, string name)
            : this(cssText, name, null)
        {
        }

        public StyleSheetRule(string cssText, string name, string parentName)
        {
            CssText = cssText;
            Name = name;
            ParentName = parentName;
        }

        internal string CssText { get; private set; }

        internal string Name { get; private set; }

        internal string ParentName { get; private set; }
    }

    /// <summary>帳票のスタイルシート</summary>
    public class StyleSheet
    {
        private readonly List<StyleSheetRule> _rules = new List<StyleSheetRule>();
        // 名前ごとに重ねた値 (Add で作り直す)
        private readonly Dictionary<string, Dictionary<string, string>> _resolved = new Dictionary<string, Dictionary<string, string>>();

        public void Add(StyleSheetRule rule)
        {
            _rules.Add(rule);
            _resolved.Clear();
        }

        /// <summary>名前のスタイルを親から順に重ねた値 (ない名前は空)</summary>
        internal Dictionary<string, string> Resolve(string name)
        {
            Dictionary<string, string> values;
            if (_resolved.TryGetValue(name, out values))
            {
                return values;
            }
            StyleSheetRule rule = _rules.FindLast(r => r.Name == name);
            values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (rule != null)
            {
                if (rule.ParentName != null && rule.ParentName != name)
                {
                    foreach (KeyValuePair<string, string> kv in Resolve(rule.ParentName))
                    {
                        values[kv.Key] = kv.Value;
                    }
                }
                foreach (KeyValuePair<string, string> kv in GrapeCity.ActiveReports.CssStyle.Parse(rule.CssText))
                {
                    values[kv.Key] = kv.Value;
                }
            }
            _resolved[name] = values;
            return values;
        }
    }
}

namespace GrapeCity.ActiveReports
{
    /// <summary>「名前: 値; ...」の書式を読む</summary>
    internal static class CssStyle
    {
        public static Dictionary<string, string> Parse(string css)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(css))
            {
                return values;
            }
            foreach (string part in css.Split(';'))
            {
                int colon = part.IndexOf(':');
                if (colon > 0)
                {
                    values[part.Substring(0, colon).Trim()] = part.Substring(colon + 1).Trim();
                }
            }
            return values;
        }

        public static string Get(Dictionary<string, string> own, Dictionary<string, string> normal, string key)
        {
            string v;
            if (own.TryGetValue(key, out v) || (normal != null && normal.TryGetValue(key, out v)))
            {
                return v;
            }
            return null;
        }

        /// <summary>"9pt" などの大きさ (ポイント)</summary>
        public static float Points(string s, float defaultValue)
        {
            float f;
            if (s != null && float.TryParse(s.Replace("pt", "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out f) && f > 0)
            {
                return f;
            }
            return defaultValue;
        }

        public static Color ToColor(string s, Color defaultValue)
        {
            try
            {
                return string.IsNullOrEmpty(s) ? defaultValue : ColorTranslator.FromHtml(s);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }
}
