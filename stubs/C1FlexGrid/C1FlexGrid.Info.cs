// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid.C1FlexGrid): the ColumnInfo and StyleInfo
// strings that the forms' designer code assigns (inline or from the form's .resx,
// resources.GetString("grdXxx.ColumnInfo") / "grdXxx.StyleInfo"). The stand-in reads this plain format:
//
// ColumnInfo
//     <count>,<fixed>,0,0,0,<width>,Columns:<column><TAB><column><TAB>...
//   count    Cols.Count
//   fixed    Cols.Fixed
//   0,0,0    three reserved numbers, written as 0 and not read
//   width    width in pixels of every column that gives no Width of its own
//   column   <index>{<key>:<value>;<key>:<value>;...}   one per column that needs settings, any order;
//            columns are separated by TAB, CR or LF, and a trailing separator is allowed
//   keys     Name:"AM22001"          Column.Name (Cols["AM22001"], GetData(row, "AM22001")); ignores case
//            Caption:"階コード"       Column.Caption (the text of fixed row 0)
//            Width:80                Column.Width in pixels
//            Visible:False           Column.Visible
//            AllowEditing:False      Column.AllowEditing
//            AllowSorting:False      Column.AllowSorting
//            AllowResizing:False     Column.AllowResizing
//            DataType:System.Int32   Column.DataType, a type name (System.String, System.Int32,
//                                    System.Decimal, System.Boolean (check boxes), System.DateTime,
//                                    System.Drawing.Image)
//            Format:"#,##0"          Column.Format (a .NET format string)
//            TextAlign:RightCenter   Column.TextAlign: GeneralCenter, LeftCenter, CenterCenter,
//                                    RightCenter or LeftBottom
//            TextAlignFixed:CenterCenter   Column.TextAlignFixed, same names
//            ImageAlign:Stretch      Column.ImageAlign: LeftCenter or Stretch
//   example  3,0,0,0,0,80,Columns:0{Width:40;Name:"KEIJYOUCD";}<TAB>1{Width:120;Name:"KEIJYOU";}<TAB>
//
// StyleInfo
//     <style><TAB><style>...
//   style    <Name>{<key>:<value>;...}   separated by TAB, CR or LF
//   Name     Normal, Alternate, Fixed, Frozen, Highlight, EmptyArea, GrandTotal, Subtotal0 ... Subtotal5,
//            or any other name, which adds that named style (as Styles.Add(name) does), e.g. RedStyle
//   keys     BackColor:Window        a colour: a known or system colour name (Red, Window, Control,
//            ForeColor:#FF0000       ControlText ...), #RRGGBB, or R,G,B
//            TextAlign:LeftCenter    same names as above
//            Font:"ＭＳ 明朝, 9pt"    a font as "family, size[pt][, style=Bold]"
//            Format:"#,##0"          display format of cells with this style
//            ComboList:"A|B|C"       drop-down choices of the built-in editor
//   example  Normal{BackColor:Window;ForeColor:WindowText;}<TAB>Fixed{BackColor:Control;TextAlign:CenterCenter;}<TAB>RedStyle{ForeColor:Red;}
//
// Both: a value in double quotes may hold ; } : and separators, and "" inside it stands for one ";
// an unquoted value runs to the next ; or }. Key names and True / False ignore case. An empty or null
// string changes nothing; a malformed string throws FormatException.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        /// <summary>Column layout in the format described at the top of this file.</summary>
        public string ColumnInfo
        {
            get
            {
                var sb = new StringBuilder();
                sb.Append(_cols.Count).Append(',').Append(_cols.Fixed).Append(",0,0,0,").Append(_cols.DefaultSize).Append(",Columns:");
                foreach (Column c in _cols._list)
                {
                    sb.Append(c.Index).Append('{');
                    if (c.Name.Length > 0) sb.Append("Name:").Append(Quote(c.Name)).Append(';');
                    if (c.Caption.Length > 0) sb.Append("Caption:").Append(Quote(c.Caption)).Append(';');
                    sb.Append("Width:").Append(c.Width).Append(';');
                    if (!c.Visible) sb.Append("Visible:False;");
                    if (!c.AllowEditing) sb.Append("AllowEditing:False;");
                    if (!c.AllowSorting) sb.Append("AllowSorting:False;");
                    if (!c.AllowResizing) sb.Append("AllowResizing:False;");
                    if (c.DataType != null) sb.Append("DataType:").Append(c.DataType.FullName).Append(';');
                    if (!string.IsNullOrEmpty(c.Format)) sb.Append("Format:").Append(Quote(c.Format)).Append(';');
                    if (c._textAlignSet) sb.Append("TextAlign:").Append(c.TextAlign).Append(';');
                    if (c._textAlignFixedSet) sb.Append("TextAlignFixed:").Append(c.TextAlignFixed).Append(';');
                    if (c.ImageAlign != ImageAlignEnum.LeftCenter) sb.Append("ImageAlign:").Append(c.ImageAlign).Append(';');
                    sb.Append("}\t");
                }
                return sb.ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                int colon = value.IndexOf("Columns:", StringComparison.OrdinalIgnoreCase);
                if (colon < 0) throw new FormatException("ColumnInfo has no 'Columns:' part.");
                string[] head = value.Substring(0, colon).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (head.Length < 6) throw new FormatException("ColumnInfo needs six numbers before 'Columns:'.");
                _cols.Count = ParseInt(head[0]);
                _cols.Fixed = ParseInt(head[1]);
                _cols.DefaultSize = ParseInt(head[5]);
                foreach (KeyValuePair<string, List<KeyValuePair<string, string>>> entry in ParseEntries(value.Substring(colon + 8)))
                {
                    int index = ParseInt(entry.Key);
                    if (index < 0 || index >= _cols.Count) throw new FormatException("ColumnInfo names column " + index + " of " + _cols.Count + ".");
                    Column c = _cols[index];
                    foreach (KeyValuePair<string, string> kv in entry.Value)
                        SetColumnInfo(c, kv.Key, kv.Value);
                }
            }
        }

        static void SetColumnInfo(Column c, string key, string value)
        {
            switch (key.ToLowerInvariant())
            {
                case "name": c.Name = value; break;
                case "caption": c.Caption = value; break;
                case "width": c.Width = ParseInt(value); break;
                case "visible": c.Visible = ParseBool(value); break;
                case "allowediting": c.AllowEditing = ParseBool(value); break;
                case "allowsorting": c.AllowSorting = ParseBool(value); break;
                case "allowresizing": c.AllowResizing = ParseBool(value); break;
                case "datatype":
                    c.DataType = Type.GetType(value, false, true) ?? typeof(Image).Assembly.GetType(value, false, true)
                        ?? throw new FormatException("Unknown DataType '" + value + "'.");
                    break;
                case "format": c.Format = value; break;
                case "textalign": c.TextAlign = ParseEnum<TextAlignEnum>(value); break;
                case "textalignfixed": c.TextAlignFixed = ParseEnum<TextAlignEnum>(value); break;
                case "imagealign": c.ImageAlign = ParseEnum<ImageAlignEnum>(value); break;
                default: throw new FormatException("Unknown ColumnInfo key '" + key + "'.");
            }
        }

        /// <summary>Style settings in the format described at the top of this file.</summary>
        public string StyleInfo
        {
            get
            {
                var sb = new StringBuilder();
                foreach (CellStyle s in _styles.All)
                {
                    sb.Append(s._name).Append('{');
                    if (s._backColor.HasValue) sb.Append("BackColor:").Append(ColorText(s._backColor.Value)).Append(';');
                    if (s._foreColor.HasValue) sb.Append("ForeColor:").Append(ColorText(s._foreColor.Value)).Append(';');
                    if (s._textAlign.HasValue) sb.Append("TextAlign:").Append(s._textAlign.Value).Append(';');
                    if (s._font != null) sb.Append("Font:").Append(Quote(new FontConverter().ConvertToInvariantString(s._font))).Append(';');
                    if (s._format != null) sb.Append("Format:").Append(Quote(s._format)).Append(';');
                    if (s._comboList != null) sb.Append("ComboList:").Append(Quote(s._comboList)).Append(';');
                    sb.Append("}\t");
                }
                return sb.ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                foreach (KeyValuePair<string, List<KeyValuePair<string, string>>> entry in ParseEntries(value))
                {
                    CellStyle s = _styles.Add(entry.Key);
                    foreach (KeyValuePair<string, string> kv in entry.Value)
                    {
                        switch (kv.Key.ToLowerInvariant())
                        {
                            case "backcolor": s._backColor = ParseColor(kv.Value); break;
                            case "forecolor": s._foreColor = ParseColor(kv.Value); break;
                            case "textalign": s._textAlign = ParseEnum<TextAlignEnum>(kv.Value); break;
                            case "font": s._font = (Font)new FontConverter().ConvertFromInvariantString(kv.Value); break;
                            case "format": s._format = kv.Value; break;
                            case "combolist": s._comboList = kv.Value; break;
                            default: throw new FormatException("Unknown StyleInfo key '" + kv.Key + "'.");
                        }
                    }
                }
                Invalidate();
            }
        }

        /// <summary>Reads "name{key:value;...}" entries separated by TAB, CR or LF.</summary>
        static List<KeyValuePair<string, List<KeyValuePair<string, string>>>> ParseEntries(string s)
        {
            var result = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();
            int i = 0;
            while (true)
            {
                while (i < s.Length && (char.IsWhiteSpace(s[i]))) i++;
                if (i >= s.Length) break;
                int brace = s.IndexOf('{', i);
                if (brace < 0) throw new FormatException("Expected '{' after '" + s.Substring(i) + "'.");
                string name = s.Substring(i, brace - i).Trim();
                i = brace + 1;
                var pairs = new List<KeyValuePair<string, string>>();
                while (true)
                {
                    while (i < s.Length && (s[i] == ';' || char.IsWhiteSpace(s[i]))) i++;
                    if (i >= s.Length) throw new FormatException("Missing '}' after '" + name + "'.");
                    if (s[i] == '}') { i++; break; }
                    int colon = s.IndexOf(':', i);
                    if (colon < 0) throw new FormatException("Expected 'key:value' in '" + name + "'.");
                    string key = s.Substring(i, colon - i).Trim();
                    i = colon + 1;
                    string val;
                    if (i < s.Length && s[i] == '"')
                    {
                        var sb = new StringBuilder();
                        i++;
                        while (true)
                        {
                            if (i >= s.Length) throw new FormatException("Unclosed quote in '" + name + "'.");
                            if (s[i] == '"')
                            {
                                if (i + 1 < s.Length && s[i + 1] == '"') { sb.Append('"'); i += 2; continue; }
                                i++;
                                break;
                            }
                            sb.Append(s[i++]);
                        }
                        val = sb.ToString();
                    }
                    else
                    {
                        int end = i;
                        while (end < s.Length && s[end] != ';' && s[end] != '}') end++;
                        val = s.Substring(i, end - i).Trim();
                        i = end;
                    }
                    pairs.Add(new KeyValuePair<string, string>(key, val));
                }
                result.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(name, pairs));
            }
            return result;
        }

        static string Quote(string s)
        {
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }

        static int ParseInt(string s)
        {
            int v;
            if (!int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out v))
                throw new FormatException("Expected a number, found '" + s + "'.");
            return v;
        }

        static bool ParseBool(string s)
        {
            bool v;
            if (!bool.TryParse(s.Trim(), out v)) throw new FormatException("Expected True or False, found '" + s + "'.");
            return v;
        }

        static T ParseEnum<T>(string s) where T : struct
        {
            T v;
            if (!Enum.TryParse(s.Trim(), true, out v) || !Enum.IsDefined(typeof(T), v))
                throw new FormatException("Unknown " + typeof(T).Name + " '" + s + "'.");
            return v;
        }

        static Color ParseColor(string s)
        {
            s = s.Trim();
            if (s.StartsWith("#")) return ColorTranslator.FromHtml(s);
            if (s.IndexOf(',') >= 0)
            {
                string[] p = s.Split(',');
                if (p.Length == 3) return Color.FromArgb(ParseInt(p[0]), ParseInt(p[1]), ParseInt(p[2]));
                if (p.Length == 4) return Color.FromArgb(ParseInt(p[0]), ParseInt(p[1]), ParseInt(p[2]), ParseInt(p[3]));
            }
            Color c = Color.FromName(s);
            if (!c.IsKnownColor) throw new FormatException("Unknown colour '" + s + "'.");
            return c;
        }

        static string ColorText(Color c)
        {
            return c.IsKnownColor ? c.Name : c.R + "," + c.G + "," + c.B;
        }
    }
}
