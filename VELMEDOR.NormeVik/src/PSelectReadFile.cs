/*
 * Offers a list of source folders, built from CADCALDIR.ini next to the executable plus a desktop
 * entry. It then lets the user open an .ini or .txt file and parses it into AMCalculationItem
 * records exposed through CalculationItems. The constructor runs Init, which also loads dsAM30;
 * GetCalculationList later reads dsAM30 to fill Dcode, Scode and Ncode. The parser walks bracketed
 * sections, gathers EXPR=, D=, S=, N= and circled-number lines into the current item, and saves
 * that item when the next header or the last line is reached. A successful read sets
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace VELMEDOR.NormeVik
{
    public class PSelectReadFile : BaseForm
    {
        public List<AMCalculationItem> CalculationItems { get; set; } = new List<AMCalculationItem>();
        /// <summary>
        /// Filled by Init; GetCalculationList takes the first row whose trimmed AM30005 is D, S or
        /// N and uses its AM30001 as the matching code.
        /// </summary>
        DataSet dsAM30;

        private IContainer components;
        private ComboBox cmb_SelectFile;
        private Button btn_Export;
        private Button btn_Close;
        private Label label1;

        public PSelectReadFile()
        {
            InitializeComponent();
            this.Init();
        }

        /// <summary>
        /// Any exception here is logged and not rethrown, so the form still opens, possibly with an
        /// empty combo.
        /// </summary>
        void Init()
        {
            try
            {
                //形状情報取得
                dsAM30 = ServiceApi.GetAM30HINSList(null);

                // コンボボックスリセット
                this.cmb_SelectFile.DataSource = null;

                List<CadFileDir> cadFileDirls = new List<CadFileDir>();

                // The ini is optional; when it is missing, line stays empty and only the desktop
                // entry is offered.
                string txtPath = new DirectoryInfo(Application.StartupPath).FullName + @"\CADCALDIR.ini";
                var line = new string[] { };
                if (File.Exists(txtPath))
                {
                    line = File.ReadAllLines(txtPath);
                }
                if (line.Count() > 0)
                {
                    string code = "";
                    string folder = "";
                    string fileName = "";
                    // Each section is a [CODE] header followed by a DIR= line, e.g. [A1] then
                    // DIR=C:\cad\calc.ini gives code A1, folder C:\cad, file calc.ini. A blank
                    // line resets all three, so a header separated from its DIR line by an empty
                    // line yields nothing.
                    for (int i = 0; i < line.Count(); i++)
                    {
                        char[] codeChars = line[i].ToArray();
                        string folderFileStr = line[i].Replace("DIR=", "");
                        if (line[i] == "")
                        {
                            code = folder = fileName = "";
                            continue;
                        }
                        if (codeChars.Count() > 0 && codeChars[0] == '[' && codeChars[codeChars.Count() - 1] == ']')
                        {
                            code = line[i].Replace("[", "").Replace("]", "");
                        }
                        // The DIR path counts only when its parent directory exists; otherwise
                        // folder stays empty and the section adds no entry.
                        if (
                            line[i] != "" 
                            && line[i].Contains("DIR=")
                            && Directory.Exists(Path.GetDirectoryName(folderFileStr.TrimEnd())) // DO001 ★
                            )
                        {
                            folder = Path.GetDirectoryName(folderFileStr.TrimEnd());
                            fileName = Path.GetFileName(folderFileStr.TrimEnd());
                        }
                        // Clearing after each add means a further DIR line under the same header
                        // has no code to pair with.
                        if (code != "" && folder != "")
                        {
                            cadFileDirls.Add(new CadFileDir(code,folder,fileName));
                            code = folder = fileName = "";
                        }

                    }
                }
                // Appended last, so the list is never empty; DisplayMember Folder makes the combo
                // show this label text.
                cadFileDirls.Add(new CadFileDir("その他",
                               Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),"Calculation.ini"));
                this.cmb_SelectFile.DataSource = cadFileDirls;
                this.cmb_SelectFile.DisplayMember = "Folder";
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the file dialog in the selected entry's directory; the form stays open if the
        /// dialog is cancelled or the chosen file no longer exists.
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = "名前を付けて保存";
                dlg.Filter = @"ファイル|*.ini;*.txt";
                dlg.InitialDirectory = ((CadFileDir)cmb_SelectFile.SelectedItem).Path;
                string defaultName = ((CadFileDir)cmb_SelectFile.SelectedItem).Name;
                // For Path C:\cad and Name calc.ini this checks C:\cad\calc.ini; if that is absent
                // but C:\cad\Calculation.ini exists, that name is preselected instead.
                if (File.Exists(dlg.InitialDirectory + "\\" + defaultName))
                {
                    dlg.FileName = defaultName;
                }
                else if (File.Exists(dlg.InitialDirectory + "\\Calculation.ini"))
                {
                    dlg.FileName = "Calculation.ini";
                }

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string iniFile = dlg.FileName;
                    if (File.Exists(iniFile))
                    {
                        // The file is read as Shift-JIS. GetCalculationList rethrows parse errors,
                        // which are caught below, so DialogResult is left unset and the form
                        // remains open.
                        var lines = File.ReadAllLines(iniFile, System.Text.Encoding.GetEncoding("shift-jis"));

                        CalculationItems = GetCalculationList(lines);

                        DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }
        /// <summary>
        /// Returns the items sorted by Code. An item is kept only if it has an expression, any of
        /// D, S or N, or at least one circled-number entry. A later section that repeats an earlier
        /// code is dropped, so the first one wins.
        /// </summary>
        public List<AMCalculationItem> GetCalculationList(string[] lines)
        {
            List<AMCalculationItem> items = new List<AMCalculationItem>();

            string code = "";
            string calcCode = "";
            string[] ds = null;
            string[] ss = null;
            string[] ns = null;
            var eqResults = new Dictionary<string, string>();
            // Fifteen accepted keys; a line starting with one of them is stored as that key mapped
            // to the text after key=.
            string[] eqTargets = new string[] { "①", "②", "③", "④", "⑤", "⑥", "⑦", "⑧", "⑨", "⑩", "⑪", "⑫", "⑬", "⑭", "⑮" };
            AMCalculationItem item = null;
            try
            {

                //計算式取得
                var dsCal = ServiceApi.GetAM33KEIJList(null);

                for (int i = 0; i < lines.Count(); i++)
                {
                    char[] codeChars = lines[i].ToArray();
                    string line = lines[i].ToString().Trim(); //計算式

                    // A header closes the previous item before starting a new one; lines before
                    // the first header are not attached to any item.
                    if (codeChars.Count() > 0 && codeChars[0] == '[' && codeChars[codeChars.Count() - 1] == ']')
                    {
                        if (item != null)
                        {
                            item.calDic = eqResults;
                            if (item.Expr != "" || item.D != null || item.S != null || item.N != null || item.calDic.Count > 0)
                            {
                                // 同一コードが存在しているかの確認
                                if (!items.Exists(p => p.Code == item.Code))
                                {
                                    items.Add(item);
                                }
                            }
                        }


                        code    = lines[i].Replace("[", "").Replace("]", "");

                        item    = new AMCalculationItem();
                        eqResults = new Dictionary<string, string>();

                        item.Code = code;

                        //存在しないコードは表示しない
                        if (dsCal.Tables[0].AsEnumerable().Where(x => x["AM33001"].ToString() == code).Count() == 0)
                        {
                            item.Display = false;
                        }
                    }
                    // An empty EXPR= becomes a single space, so it still passes the non-empty keep
                    // test.
                    if (line.Contains("EXPR="))
                    {
                        calcCode = line.Replace("EXPR=", "");
                        if (item != null)
                        {
                            // 計算式として空白はコンバートしない（sendInterface.pyにて無駄な計算が発生するため ★
                            item.Expr = string.IsNullOrEmpty(calcCode) ? " " : calcCode;
                        }
                    }
                    // Values are split on commas as written, so D=10,20 gives two elements, 10 and
                    // 20; Dcode comes from dsAM30, not from the file.
                    if (line.Contains("D="))
                    {
                        ds = line.Replace("D=", "").Split(',');
                        if (item != null)
                        {
                            item.D = ds;
                            item.Dcode = dsAM30.Tables[0].AsEnumerable().FirstOrDefault(x => x["AM30005"].ToString().Trim() == "D")["AM30001"].ToString();
                        }
                    }
                    // Handled like D=, with Scode looked up from the row whose AM30005 is S.
                    if (line.Contains("S="))
                    {
                        ss = line.Replace("S=", "").Split(',');
                        if (item != null)
                        {
                            item.S = ss;
                            item.Scode = dsAM30.Tables[0].AsEnumerable().FirstOrDefault(x => x["AM30005"].ToString().Trim() == "S")["AM30001"].ToString();
                        }
                    }
                    // Handled like D=, with Ncode looked up from the row whose AM30005 is N.
                    if (line.Contains("N="))
                    {
                        ns = line.Replace("N=", "").Split(',');
                        if (item != null)
                        {
                            item.N = ns;
                            item.Ncode = dsAM30.Tables[0].AsEnumerable().FirstOrDefault(x => x["AM30005"].ToString().Trim() == "N")["AM30001"].ToString();
                        }
                    }

                    // Only the first line for each circled number in a section is kept; e.g. ①=a+b
                    // stores key ① with value a+b, and a later ① line is ignored.
                    if (codeChars.Count() > 0 && eqTargets.Any(x => x == (codeChars[0]).ToString()) && !eqResults.Keys.Contains(codeChars[0].ToString()))
                    {
                        string eqResult = line.Replace(codeChars[0].ToString() + "=", "");
                        eqResults.Add(codeChars[0].ToString(), eqResult);
                    }
                    // ファイル終端の場合、同様に計算式（同一コードかつ項目あり）を格納する
                    if (i == lines.Count() - 1)
                    {
                        // Without this step the last section would never be saved, because no
                        // following header closes it.
                        if (item != null)
                        {
                            item.calDic = eqResults;
                            if (item.Expr != "" || item.D != null || item.S != null || item.N != null || item.calDic.Count > 0)
                            {
                                // 同一コードが存在しているかの確認
                                if (!items.Exists(p => p.Code == item.Code))
                                {
                                    items.Add(item);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On error, the exception is logged and passed on to the caller.
                Log.WriteExceptionLog(ex);
                throw;
            }
            // Sorted with the default string ordering on Code.
            return items.OrderBy(p => p.Code).ToList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmb_SelectFile = new ComboBox();
            this.btn_Export = new Button();
            this.btn_Close = new Button();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // cmb_SelectFile
            // 
            this.cmb_SelectFile.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_SelectFile.FormattingEnabled = true;
            this.cmb_SelectFile.Location = new Point(23, 18);
            this.cmb_SelectFile.Name = "cmb_SelectFile";
            this.cmb_SelectFile.Size = new Size(121, 20);
            this.cmb_SelectFile.TabIndex = 0;
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new Point(173, 101);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new Size(130, 23);
            this.btn_Export.TabIndex = 1;
            this.btn_Export.Text = "CADファイル取込(&P)";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new EventHandler(this.btn_Export_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new Point(323, 101);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(94, 23);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "閉じる(&C)";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new EventHandler(this.btn_close_Click);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.FlatStyle = FlatStyle.Flat;
            this.label1.ForeColor = Color.Crimson;
            this.label1.Location = new Point(173, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(244, 57);
            this.label1.TabIndex = 2;
            this.label1.Text = "DINCADからの計算式・余長の読込みを行うと元に戻せません。\r\n実行前に現在の形状マスタのバックアップ「エクスポート(E)」の実行を推奨します。";
            // 
            // PSelectReadFile
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(432, 136);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Export);
            this.Controls.Add(this.cmb_SelectFile);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PSelectReadFile";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "取込対象の選択";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// The first constructor argument becomes Folder, the label shown in the combo; Path is the
    /// directory the file dialog opens in and Name the file it preselects.
    /// </summary>
    public class CadFileDir
    {
        public CadFileDir(string folder, string path, string name)
        {
            Folder = folder;
            Path = path;
            Name = name;
        }

        public string Folder { get; set; }
        public string Path { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// One parsed section. Display turns false when Code is not in AM33001. Expr defaults to empty
    /// so the keep test can tell whether an EXPR= line appeared.
    /// </summary>
    public class AMCalculationItem
    {
        public string Code { get; set; }
        public string[] D { get; set; }
        public string Dcode { get; set; }
        public string[] S { get; set; }
        public string Scode { get; set; }
        public string[] N { get; set; }
        public string Ncode { get; set; }
        public string Expr { get; set; } = "";
        public Dictionary<string, string> calDic { get; set; } = new Dictionary<string, string>();
        public bool Display { get; set; } = true;
        public bool Checked { get; set; } = true;
    }
}
