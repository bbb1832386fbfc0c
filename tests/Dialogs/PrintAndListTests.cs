/*
 * Two UI checks run from the state after the shared login Start. First, a report page printed
 * through the preview's private PrintPage handler must keep its scale when the graphics unit is
 * not pixels. Second, switching the master list tree to another node must fill the grid using that
 * node's own column types. Rows tagged I21 in AM44TEKI are deleted before and after each test, so
 * the inserted length never lingers between runs.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GrapeCity.ActiveReports.Document.Section;
using VELMEDOR.NormeVik;
using Xunit;
using static NormeVik.Tests.Program.ProgramTestSupport;

namespace NormeVik.Tests.Dialogs
{
    /// <summary>
    /// プレビューの印刷とマスタ登録の一覧: プリンターのページ単位でも帳票のページは原寸で印刷され、
    /// マスタ登録で表示を切り替えると列は新しい表示の設定で始まる。ログインの後の状態から始める。
    /// </summary>
    public class PrintAndListTests : IDisposable
    {
        public PrintAndListTests()
        {
            Start();
            Sql("DELETE FROM AM44TEKI WHERE AM44005 = 'I21'");
        }

        public void Dispose()
        {
            Sql("DELETE FROM AM44TEKI WHERE AM44005 = 'I21'");
        }

        [Fact]
        public void PrintedPageKeepsItsSizeInThePrinterPageUnit()
        {
            // An empty table carrying the report's expected column names is enough for the report
            // to run and produce a first page.
            DataTable table = new DataTable("USEAMOUNTDETAIL");
            foreach (string c in new[] { "AM05003", "AM05005", "AM30002", "AM31002", "AM32002" })
            {
                table.Columns.Add(c);
            }
            RptUseAmountDetail rpt = new RptUseAmountDetail { DataSource = table };
            rpt.Run(false);
            using (PPreview preview = new PPreview())
            {
                Field<GrapeCity.ActiveReports.Viewer.Win.Viewer>(preview, "rptViewer").Document = rpt.Document;
                // 画素単位の 50 dpi と、プリンターと同じく画素でない単位 (インチ) の 100 dpi とで、同じページの描かれた範囲が 2 倍
                Rectangle pixels = Printed(preview, rpt.Document.Pages[0], 50F, GraphicsUnit.Pixel);
                // At twice the dpi the inked extent must reach twice as far. For example, a right
                // edge at 300 at 50 dpi must land between 597 and 603 at 100 dpi; the ±3 absorbs
                // rounding in the drawing.
                Rectangle inches = Printed(preview, rpt.Document.Pages[0], 100F, GraphicsUnit.Inch);
                Assert.InRange(inches.Right, pixels.Right * 2 - 3, pixels.Right * 2 + 3);
                Assert.InRange(inches.Bottom, pixels.Bottom * 2 - 3, pixels.Bottom * 2 + 3);
            }
        }

        /// <summary>プレビューの印刷 (PrintPage) で 1 ページ目を描き、描かれた範囲 (画素) を返す</summary>
        private static Rectangle Printed(PPreview preview, Page page, float dpi, GraphicsUnit unit)
        {
            // Page size times dpi gives the bitmap size in pixels, so page.Width and Height are
            // taken in inches. A page 8.5 wide at 50 dpi gives 425 pixels.
            using (Bitmap bmp = new Bitmap((int)(page.Width * dpi), (int)(page.Height * dpi)))
            {
                bmp.SetResolution(dpi, dpi);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.PageUnit = unit;
                    // The private page fields are set to start at page 0 with an upper bound of 1
                    // before the handler is invoked.
                    typeof(PPreview).GetField("_nPage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(preview, 0);
                    typeof(PPreview).GetField("_nPageTo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(preview, 1);
                    typeof(PPreview).GetMethod("PrintDocument_PrintPage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(preview, new object[] { preview, new PrintPageEventArgs(g, Rectangle.Empty, Rectangle.Empty, null) });
                }
                // Every pixel is scanned. Any pixel with red below 128 counts as ink; the largest
                // x and the last inked y give the drawn extent. Only the right and bottom edges
                // are measured, so the returned rectangle always starts at 0,0.
                int right = 0, bottom = 0;
                for (int y = 0; y < bmp.Height; y++)
                {
                    for (int x = 0; x < bmp.Width; x++)
                    {
                        if (bmp.GetPixel(x, y).R < 128)
                        {
                            right = Math.Max(right, x);
                            bottom = y;
                        }
                    }
                }
                return Rectangle.FromLTRB(0, 0, right, bottom);
            }
        }

        [Fact]
        public void MasterListViewStartsWithItsOwnColumnTypes()
        {
            // A length of 7000 tagged I21 gives the newly selected view a known value to look for.
            Sql("INSERT INTO AM44TEKI VALUES (7000, 7000, 1, 'I21')");
            using (PMasterList form = new PMasterList())
            {
                form.Show();
                Application.DoEvents();
                // 階 (4 列目がチェックボックス) から 適材 へ
                TreeView tree = Field<TreeView>(form, "trvMaster");
                // Assigning SelectedNode raises the tree's selection event, which switches the
                // view. If the previous view's checkbox column type carried over, 7000 could not
                // appear among the TEIJYAKU values.
                tree.SelectedNode = tree.Nodes[3];
                C1FlexGrid grid = Field<C1FlexGrid>(form, "fgdMasterList");
                ArrayList lengths = new ArrayList();
                // Row 0 is the header, so data is read from row 1.
                for (int i = 1; i < grid.Rows.Count; i++)
                {
                    lengths.Add(grid.GetData(i, "TEIJYAKU"));
                }
                Assert.Contains(7000, lengths.ToArray());
            }
        }
    }
}
