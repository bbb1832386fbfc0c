/*
 * Declares plain data types: value structs for shape dimension usage, per-diameter lengths and
 * length/angle options; a list item that compares by value; an event argument carrying a row
 * number; and delegates for work run from progress windows.
 */
using System;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 形状の寸法1か所の使用情報(形状マスタの寸法ごとの列から作る。1形状15か所)
    /// </summary>
    [Serializable]
    public struct USINGINFO
    {
        /// <summary>使用区分(0:未使用)</summary>
        public int UsingKbn;
        /// <summary>寸法</summary>
        public int CutSize;
        /// <summary>長さ・角度区分</summary>
        public int LengthAngleKbn;
        /// <summary>寸法の表示位置X</summary>
        public int X;
        /// <summary>寸法の表示位置Y</summary>
        public int Y;
    }

    /// <summary>
    /// 切回し文字、桁数文字
    /// </summary>
    [Serializable]
    public struct CUTSIZEINFO
    {
    }

    /// <summary>
    /// 加工明細の行の詳細編集イベントの引数
    /// </summary>
    public class DetailEventArgs : EventArgs
    {
        /// <summary>行番号</summary>
        public int RowNo { get; set; }
    }

    /// <summary>
    /// 径ごとの残材長さ(径コードオプション)
    /// </summary>
    public struct ItemStruct
    {
        /// <summary>径コード</summary>
        public string Code;
        /// <summary>径</summary>
        public string Name;
        public int Length1;
        public int Length2;
        public int Length3;
    }

    /// <summary>
    /// 形状オプション：寸法の長さ・角度の指定(1か所分。値は寸法の番号)
    /// </summary>
    public struct KeiJOptionStruct
    {
        /// <summary>長さ</summary>
        public int Len;
        /// <summary>角度</summary>
        public int Angle;
        /// <summary>角度の値</summary>
        public int AngleValue;
    }

    /// <summary>
    /// リストボックスの項目(表示する文字列と値。値が同じなら同じ項目)
    /// </summary>
    public class ListItem
    {
        public ListItem(string text, string value)
        {
            Text = text;
            Value = value;
        }

        /// <summary>表示する文字列</summary>
        public string Text { get; private set; }

        /// <summary>値</summary>
        public string Value { get; private set; }

        /// <summary>
        /// Only Value is compared, so ListItem("A","1") equals ListItem("B","1"). Lookups such as
        /// Contains or IndexOf on a list of items therefore match by value whatever the text is.
        /// </summary>
        public override bool Equals(object obj)
        {
            ListItem item = obj as ListItem;
            return item != null && item.Value == Value;
        }

        /// <summary>
        /// Hashes Value alone to stay consistent with Equals. Items with a null Value all hash to 0
        /// and are equal to each other.
        /// </summary>
        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }

        /// <summary>
        /// Returning Text lets list controls that display an item through ToString show its text
        /// rather than the type name.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// 進捗画面(PProgressWnd)で実行する処理
    /// </summary>
    public delegate object DoWorkDelegate(params object[] args);

    /// <summary>
    /// 進捗画面(PProgressWnd3)で実行する処理
    /// </summary>
    public delegate object DoWorkDelegate3(object[] obj);
}
