/*
 * Holds values a form keeps so they can be restored later: integer selections, string fields and
 * two string lists. The lists and Variety start empty rather than null, while every other string
 * property starts null.
 */
using System.Collections.Generic;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 記憶フォームへ記憶している情報
    /// </summary>
    public class FormDataSnapshot
    {
        // 各Formは記憶対象とするメンバ変数をここに定義
        public int ShapeType { get; set; }
        public int ProcessMethod { get; set; }
        public int HunchInput { get; set; }
        public int BandDivision { get; set; }
        public int MarkingInput { get; set; }
        public string ShapeGroup { get; set; }
        public string BendingFrequency { get; set; }
        public string BitmapHash { get; set; }
        /// <summary>
        /// Both lists exist from construction, so callers can add to them without a null check;
        /// assigning the property replaces the list.
        /// </summary>
        public List<string> LablesInfo { get; set; } = new List<string>();
        public List<string> NumsInfo { get; set; } = new List<string>();
        public string Variety { get; set; } = "";
        public string D { get; set; }
        public string N { get; set; }
        public string S { get; set; }
        public string CalculationFormula { get; set; }
    }
}
