/*
 * Defines SumUpData, one row of a summary table, and NormeVikSumCsvFile, which turns a list of
 * those rows into one fixed-layout CSV text and writes it to disk. Callers fill Lines and then
 * call WriteCSV with a path. WriteCSV builds the whole text in memory: an R record, one line of
 * RawIndexs names, then the rows, with a column-title line before the first row and before every
 * twentieth row after it. Many cells are right-aligned to a fixed width, or replaced by spaces
 * when empty or not positive. The method reports success or failure as a bool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using static VELMEDOR.NCFrameWork.NCLogger;

namespace VELMEDOR.NormeVik
{
    #region [class : SumUpData]
    /// <summary>
    /// SumUpDataクラス
    /// </summary>
    /// <remarks>
    /// 集計表フォーマットのクラスです。
    /// </remarks>
    public class SumUpData
    {
        // 品コード
        public string ProductCode { get; set; }
        // 自フ
        public string StartFlor { get; set; }
        // 至フ
        public string EndFlor { get; set; }
        // 部材名
        public string ObjectName { get; set; }
        // 部材強度
        public string StrongName { get; set; }
        // 径
        public string Dm { get; set; }
        // 径違
        public string Dm2 { get; set; }
        // 継手
        public Joints Action { get; set; }
        // 寸法X
        public int X { get; set; }
        // 寸法Y
        public int Y { get; set; }
        // 長さ
        public int Length { get; set; }
        // 本数
        public int Count { get; set; }
        // 行区分
        public LineCategorys LineCategory { get; set; } = LineCategorys.C;
        // 倍掛数
        public int MultiCount { get; set; } = 1;
        // 制御
        public string Control { get; set; }
        // Mark
        public string MarkCategory { get; set; }
        // 働き
        public string HatarakiArray { get; set; }
        // 形状ナンバー
        public string FormNum { get; set; }
        // 備考1
        public string Remarks1 { get; set; }
        // 備考2
        public string Remarks2 { get; set; }
        // 備考3
        public string Remarks3 { get; set; }
        // 定尺重量
        public decimal WeightNet { get; set; }
        // 本数(歩掛)
        public int WeightLoss { get; set; }
        // 切材の本数(歩掛)
        public Int64 Count_Loss { get; set; }
        // 長さに対しての本数
        public decimal TeishakuCount_Net { get; set; }
        // 長さに対しての本数(歩掛あり)
        public int TeishakuCount_Loss { get; set; }
        // 定尺の長さ
        public decimal TeishakuLength { get; set; }
        // 定尺に対しての本数取り
        public int TeishakuTakeCount { get; set; }
    }
    #endregion

    #region [class : NormeVikSumCsvFile]
    /// <summary>
    /// NormeVikSumCsvFileクラス
    /// </summary>
    /// <remarks>
    /// 集計表専用のCSVファイルを生成します。
    /// </remarks>
    public class NormeVikSumCsvFile
    {

        /// <summary>
        /// Rows are written in list order; with the list left empty, WriteCSV writes only the R
        /// record and the RawIndexs line.
        /// </summary>
        public List<SumUpData> Lines { get; set; } = new List<SumUpData>();

        /// <summary>
        /// Returns true once the file is written and false on any exception, including an
        /// unwritable path, without logging or rethrowing; an existing file is replaced.
        /// </summary>
        public bool WriteCSV(string fileName)
        {
            try
            {
                #region Comments
                // Despite its name, this string collects the entire output; every later line is
                // appended to it.
                var fileHeader = "R,SumUpFormat,ver1,,,,,,,,,,,,,,,,,,,,,,,,," + Environment.NewLine;
                // Column-title line beginning with C; the numbers after each part are only notes
                // and do not affect the output.
                var CSVHeader =
                    "C,現場番号," + //3
                    "Sta," + //3
                    "End," + //3
                    "部位," + //4
                    "  強度  ," + //8
                    "径  ," + //4
                    "径違," + //4
                    " 継手," + //6
                    "  Ｘ," + //5
                    "  Ｙ," + //5
                    "切寸 ," + //5
                    "本数," + //4
                    "倍掛," + //4
                    "制御," + //4
                    "Mark," + //4
                    "働き," + //6
                    "形状№," + //16 
                    "備考," + //20
                    "備考," + //20
                    "備考," + //20
                    "定尺重量," + //8
                    "定尺重量(歩掛)," + //13
                    "切材の本数(歩掛)," + //16
                    "定尺の本数," + //12
                    "定尺の本数(歩掛あり)," + //22
                    "定尺の長さ," + //12
                    "定尺に対しての本数取り," + //22
                    Environment.NewLine;
                var nameList = "";
                #endregion

                // Writes each RawIndexs member name followed by a comma, in ascending value order,
                // so this line follows that enum whenever it changes.
                foreach (RawIndexs item in Enum.GetValues(typeof(RawIndexs)))
                {
                    nameList +=String.Format("{0},", item);
                }
                nameList += Environment.NewLine;
                fileHeader += nameList;

                foreach (SumUpData item in Lines)
                {
                    // IndexOf finds the first position of this instance, so titles precede rows 0,
                    // 20, 40 and so on. An instance added twice uses its first position, so its
                    // later copy gets a title exactly when the first one did.
                    if (Lines.IndexOf(item) % 20 == 0)
                    {
                        fileHeader += CSVHeader;
                    }

                    // Starts a fresh row string in nameList. {0,1} writes the LineCategory name, C
                    // unless set, and {0,6} right-aligns ProductCode to six characters without
                    // truncating longer values, e.g. "123" becomes "   123,".
                    nameList = String.Format("{0,1},", item.LineCategory);
                    nameList += String.Format("{0,6},", item.ProductCode);

                    // Only the exact empty string takes the blank branch. A null StartFlor formats
                    // as nothing and is padded to the same three spaces, while "2" becomes "  2,".
                    if (item.StartFlor != "")
                    {
                        nameList += String.Format("{0,3},", item.StartFlor);
                    }
                    else
                    {
                        nameList += "   ,";
                    }

                    if (item.EndFlor != "")
                    {
                        nameList += String.Format("{0,3},", item.EndFlor);
                    }
                    else
                    {
                        nameList += "   ,";
                    }
                    // These two cells are always formatted with no empty check, so a null value
                    // yields four or eight spaces.
                    nameList += String.Format("{0,4},", item.ObjectName);
                    nameList += String.Format("{0,8},", item.StrongName);

                    if (item.Dm != "")
                    {
                        nameList += String.Format("{0,4},", item.Dm);
                    }
                    else
                    {
                        nameList += "    ,";
                    }

                    if (item.Dm2 != "")
                    {
                        nameList += String.Format("{0,4},", item.Dm2);
                    }
                    else
                    {
                        nameList += "    ,";
                    }

                    // Joints.Non yields a six-space blank; any other member is written by its enum
                    // name, right-aligned to six.
                    if (item.Action != Joints.Non)
                    {
                        nameList += String.Format("{0,6},", item.Action.ToString());
                    }
                    else
                    {
                        nameList += "      ,";
                    }

                    // Zero and negative sizes both become blanks, so a 0 cannot be told apart from
                    // an unset value in the file; X = 250 is written as "  250,".
                    if (item.X > 0)
                    {
                        nameList += String.Format("{0,5},", item.X);
                    }
                    else
                    {
                        nameList += "     ,";
                    }

                    if (item.Y > 0)
                    {
                        nameList += String.Format("{0,5},", item.Y);
                    }
                    else
                    {
                        nameList += "     ,";
                    }

                    // Length, Count and MultiCount have no alignment width, so 1234 is written as
                    // "1234," while zero or less becomes four spaces. MultiCount starts at 1, so
                    // it shows 1 unless set otherwise.
                    if (item.Length > 0)
                    {
                        nameList += String.Format("{0},", item.Length);
                    }
                    else
                    {
                        nameList += "    ,";
                    }

                    if (item.Count > 0)
                    {
                        nameList += String.Format("{0},", item.Count);
                    }
                    else
                    {
                        nameList += "    ,";
                    }
                    if (item.MultiCount > 0)
                    {
                        nameList += String.Format("{0},", item.MultiCount);
                    }
                    else
                    {
                        nameList += "    ,";
                    }

                    // Control and MarkCategory are padded to four; the next five text cells are
                    // appended as they are, without padding.
                    nameList += String.Format("{0,4},", item.Control);
                    nameList += String.Format("{0,4},", item.MarkCategory);
                    nameList += item.HatarakiArray + ",";
                    nameList += item.FormNum + ",";
                    nameList += item.Remarks1 + ",";
                    nameList += item.Remarks2 + ",";
                    nameList += item.Remarks3 + ",";

                    // The quantity cells from here on share one rule: positive values are written
                    // unpadded, and anything else becomes four spaces.
                    if (item.WeightNet > 0)
                    {
                        nameList += String.Format("{0},", item.WeightNet);
                    }
                    else
                    {
                        nameList += "    ,";
                    }

                    if (item.WeightLoss > 0)
                    {
                        nameList += String.Format("{0},", item.WeightLoss);
                    }
                    else
                    {
                        nameList += "    ,";
                    }

                    if (item.Count_Loss > 0)
                    {
                        nameList += String.Format("{0},", item.Count_Loss);
                    }
                    else
                    {
                        nameList += "    ,";
                    }

                    // ToString uses the current culture and keeps the decimal's scale, so 2.50m
                    // appears as 2.50 where the separator is a period.
                    if (item.TeishakuCount_Net > 0)
                    {
                        nameList += item.TeishakuCount_Net.ToString() + ",";
                    }
                    else
                    {
                        nameList += "    ,";
                    }

                    if (item.TeishakuCount_Loss > 0)
                    {
                        nameList += String.Format("{0},", item.TeishakuCount_Loss);
                    }
                    else
                    {
                        nameList += "    ,";
                    }

                    if (item.TeishakuLength > 0)
                    {
                        nameList += item.TeishakuLength.ToString() + ",";
                    }
                    else
                    {
                        nameList += "    ,";
                    }

                    if (item.TeishakuTakeCount > 0)
                    {
                        nameList += String.Format("{0},", item.TeishakuTakeCount);
                    }
                    else
                    {
                        nameList += "    ,";
                    }
                    // Every row therefore ends with a comma before the line break, after its last
                    // cell.
                    nameList += Environment.NewLine;
                    fileHeader += nameList;
                }

                // Sends the complete text to any attached trace listeners before the file is
                // written.
                System.Diagnostics.Trace.WriteLine(fileHeader);

                // GetDirectoryName gives an empty result for a bare file name, so then no folder
                // is created and the path is taken relative to the current directory; otherwise a
                // missing folder is created first.
                var foldrName = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(foldrName) && Directory.Exists(foldrName) == false)
                {
                    Directory.CreateDirectory(foldrName);
                }
                // The false argument overwrites an existing file. Encoding.Default is the
                // machine's default encoding, so the bytes written depend on the system, unlike
                // the explicit Shift_JIS in the encryption methods.
                using (var sw = new StreamWriter(fileName, false, Encoding.Default))
                {
                    sw.Write(fileHeader);
                    sw.Close();
                }
                return true;
            }
            catch
            {
                // Any exception, whether from formatting, directory creation or writing, ends here
                // with no record of its cause.
                return false;
            }
        }
    }
    #endregion
}
