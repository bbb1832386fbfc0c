/*
 * Shows one picture-editing control per entry of PaintList (five at most), loads each from a .jpg
 * named after the entry, and on confirmation writes or removes those files. The folder is chosen
 * from KakouNo in Load, btnOk_Click and DelFile: a positive number selects
 * Bmp\CustomShape\<number> under the parent of the startup directory, anything else selects
 * Bmp\Temp. Both properties are read in Load, so they must be set before the form is shown. Load
 * trims and sizes the form, loads the images, then calls DelFile to remove every .jpg in the
 * folder that no entry names.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 別図編集画面クラス
    /// </summary>
    public partial class PPaint : BaseForm
    {
        #region Private変数

        // 工程番号
        private int _nKakouNo = 0;

        // パレットリスト
        private ArrayList _arrPaintList;

        #endregion

        #region Property
        /// <summary>工程番号</summary>
        public int KakouNo
        {
            // A positive value selects a per-number subfolder; zero or a negative value selects
            // the shared Temp folder.
            set { _nKakouNo = value; }
            get { return _nKakouNo; }
        }

        /// <summary>パレットリスト</summary>
        public ArrayList PaintList
        {
            // Entries are cast to string; entry i is shown in control uCtrlPaint{i+1} and names
            // the file <entry>.jpg.
            set { _arrPaintList = value; }
            get { return _arrPaintList; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PPaint()
        {
            InitializeComponent();

        }
        #endregion

        #region Form Event
        /// <summary>
        /// 画面ロード時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PPaint_Load(object sender, EventArgs e)
        {
            string strControl = "";
            string strKeijyouPath = "";
            int nWide = 0;
            int nHeight = 0;

            // パレットリストの数を超える表示枠を削除
            for (int nLp = 5; nLp > _arrPaintList.Count; nLp--)
            {
                // Counts down from 5 and stops above the list size, so a list of 2 removes
                // controls 5, 4 and 3. Find searches child controls because the controls sit
                // inside pnlKeijyou rather than directly on the form.
                strControl = string.Format("uCtrlPaint{0}", nLp);

                // 対象を特定
                var uCtrl = (Paint.UCtrlPaint)this.Controls.Find(strControl, true)[0];

                pnlKeijyou.Controls.Remove(uCtrl);
            }

            // Each control is 198 high with 3 of margin on each side, so a row takes 204: 292 fits
            // one row, 496 two and 700 three. Two columns need 1024 wide; one entry needs only one
            // column, so 524. With an empty list no branch runs and Height is set to 0.
            nWide = 1024;
            // 表示する投入部品数にあわせて
            // リストの大きさを調整する。
            if (_arrPaintList.Count >= 5)
            {
                nHeight = 700;
            }
            else if (_arrPaintList.Count >= 3)
            {
                nHeight = 496;
            }
            else if (_arrPaintList.Count >= 2)
            {
                nHeight = 292;
            }
            else if (_arrPaintList.Count >= 1)
            {
                nWide = 524;
                nHeight = 292;
            }

            // These are outer sizes, including the border and title bar.
            Width = nWide;
            Height = nHeight;


            // B1出力の図・姿工程 工程情報でない場合は専用のフォルダで使用
            if (_nKakouNo > 0)
            {
                // 別図のファイルパスを決定
                strKeijyouPath = string.Format("{0}\\Bmp\\CustomShape\\{1}",
                    new DirectoryInfo(Application.StartupPath).Parent.FullName, _nKakouNo);
            }
            else
            {
                // For example, KakouNo 0 gives <parent>\Bmp\Temp, while KakouNo 12 gives
                // <parent>\Bmp\CustomShape\12.
                strKeijyouPath = string.Format("{0}\\Bmp\\Temp",
                    new DirectoryInfo(Application.StartupPath).Parent.FullName);
            }

            // The folder is created before any image is read or listed from it.
            if (!Directory.Exists(strKeijyouPath))
            {
                Directory.CreateDirectory(strKeijyouPath);
            }


            // パレットコードに一致した画像
            string sFilePath = "";

            // パレットリストに登録されている数の分だけ表示
            for (int nLp = 1; nLp <= _arrPaintList.Count; nLp++)
            {
                strControl = string.Format("uCtrlPaint{0}", nLp);

                // 対象を特定
                var uCtrl = (Paint.UCtrlPaint)this.Controls.Find(strControl, true)[0];

                // strControl is reused here to hold the entry; StrConv with Wide turns the index
                // into full-width digits, so entry "0095" at position 1 is captioned "別図１：0095".
                strControl = (string)_arrPaintList[nLp - 1];

                // ラベル
                uCtrl.Caption = string.Format("別図{0}：{1}",
                    Strings.StrConv(nLp.ToString(), VbStrConv.Wide, 0), strControl);


                // パレットコードに一致した画像
                sFilePath = string.Format("{0}\\{1}.jpg", strKeijyouPath, strControl);

                // Reads <folder>\<entry>.jpg, for example ...\Temp\0095.jpg.
                uCtrl.FromFile(sFilePath);


            }

            // Runs after the images are loaded, leaving the folder with only the files the list
            // still names.
            DelFile();

            // Centering comes after the resize so that it uses the final size; the designer sets
            // StartPosition to Manual.
            CenterToParent();

        }

        /// <summary>
        /// 登録ボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Restored in the finally block on every path.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                int nLp;
                string strFilePath = "";
                string strControl = "";
                // Starts true and turns false if any shown control is empty; the loop does not
                // stop early, which gives the same result.
                bool bChecked = true;

                // 別図が1つでも空になっているか判断
                for (nLp = 1; nLp <= _arrPaintList.Count; nLp++)
                {
                    strControl = string.Format("uCtrlPaint{0}", nLp);

                    var uCtrl1 = (Paint.UCtrlPaint)this.Controls.Find(strControl, true)[0];

                    // 空だったら
                    if (uCtrl1.IsEmpty == true)
                    {
                        bChecked = false;
                    }
                }

                // Because of the short-circuit ||, the Yes/No question is asked only when some
                // figure is empty, and it defaults to No. Answering No saves nothing and leaves
                // the form open.
                ErrMsg = new NCFrameWork.ErrorMessage("CM00187");
                if ((bChecked == true) ||
                    (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(ErrMsg.ErrorMsg,
                    MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)))
                {
                    // Same folder rule as in Load, so files are written where they were read.
                    if (_nKakouNo > 0)
                    {
                        // 別図のファイルパスを決定
                        strFilePath = string.Format("{0}\\Bmp\\CustomShape\\{1}",
                            new DirectoryInfo(Application.StartupPath).Parent.FullName, _nKakouNo);
                    }
                    else
                    {
                        strFilePath = string.Format("{0}\\Bmp\\Temp",
                            new DirectoryInfo(Application.StartupPath).Parent.FullName);
                    }
                    if (!Directory.Exists(strFilePath))
                    {
                        Directory.CreateDirectory(strFilePath);
                    }

                    // パレットリストに登録されている数の分だけ出力
                    string strOutputPath = "";  // 出力先のファイルパス
                    string strPaletteNo = "";   // パレットコード

                    // A filled control overwrites <entry>.jpg; an empty one deletes any existing
                    // file, so a cleared figure is not loaded again next time.
                    for (int nLpPF = 1; nLpPF <= _arrPaintList.Count; nLpPF++)
                    {
                        strControl = string.Format("uCtrlPaint{0}", nLpPF);

                        // 対象を特定
                        var uCtrl = (Paint.UCtrlPaint)this.Controls.Find(strControl, true)[0];

                        strPaletteNo = (string)_arrPaintList[nLpPF - 1];

                        // パレットコードに一致した画像出力
                        strOutputPath = string.Format("{0}\\{1}.jpg", strFilePath, strPaletteNo);

                        if (uCtrl.IsEmpty == false)
                        {
                            // 登録されてる別図を登録
                            uCtrl.SaveAs(strOutputPath);
                        }
                        else if (File.Exists(strOutputPath))
                        {
                            // 登録されていないので
                            // もともとあったファイルを削除
                            File.Delete(strOutputPath);
                        }
                    }

                    // メイン画面に戻る
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception exp)
            {
                // DialogResult is not set here, so the form stays open; files saved before the
                // failure remain on disk.
                Log.WriteExceptionLog(exp);
                ErrMsg = new NCFrameWork.ErrorMessage("CM00188");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 閉じるボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult returns Cancel to a ShowDialog caller, and no
            // files are written.
            Close();
        }
        #endregion

        #region Function
        /// <summary>
        /// 別図フォルダの不要なファイルを削除する
        /// </summary>
        private void DelFile()
        {
            // Errors are only logged, so a failure here does not stop Load.
            try
            {
                int nLp;
                string strFilePath = "";
                string strKeijyouPath = "";
                string strPaletteNo = "";

                if (_nKakouNo > 0)
                {
                    // 別図のファイルパスを決定
                    strFilePath = string.Format("{0}\\Bmp\\CustomShape\\{1}",
                        new DirectoryInfo(Application.StartupPath).Parent.FullName, _nKakouNo);
                }
                else
                {
                    strFilePath = string.Format("{0}\\Bmp\\Temp",
                        new DirectoryInfo(Application.StartupPath).Parent.FullName);
                }

                // If the folder is missing, nothing is deleted.
                if (Directory.Exists(strFilePath))
                {
                    // The files are listed as strFilePath\name (Mono's GetFiles puts "/" before
                    // the name), the way the paths below are built, so Contains matches. The
                    // comparison is case-sensitive, so a file named ".JPG" is treated as unused.
                    string[] strFile = Array.ConvertAll(Directory.GetFiles(strFilePath, "*.jpg"), f => string.Format("{0}\\{1}", strFilePath, Path.GetFileName(f)));

                    // 配列をArrayListに変換
                    ArrayList aFile = new ArrayList();
                    // Copied into an ArrayList so that kept files can be removed from it by value.
                    aFile.AddRange(strFile);

                    if (aFile.Count > 0)
                    {

                        // 登録されているファイル以外を抽出
                        for (nLp = 0; nLp < _arrPaintList.Count; nLp++)
                        {
                            strPaletteNo = (string)_arrPaintList[nLp];
                            // パレットコードに一致した画像
                            strKeijyouPath = string.Format("{0}\\{1}.jpg", strFilePath, strPaletteNo);
                            // The comparison is an exact string match. With entries "0095" and
                            // "0096" and files 0095.jpg and 0097.jpg in the folder, only 0097.jpg
                            // is left in the list, so only it is deleted. Duplicate entries are
                            // harmless, because a second Remove finds nothing.
                            if (aFile.Contains(strKeijyouPath))
                            {
                                // 削除対象から除外する
                                aFile.Remove(strKeijyouPath);
                            }
                        }

                        // 不要なファイルは削除する
                        for (nLp = 0; nLp < aFile.Count; nLp++)
                        {
                            // The existence check skips files that are already gone by the time
                            // this runs.
                            if (File.Exists((string)aFile[nLp]))
                            {
                                File.Delete((string)aFile[nLp]);
                            }
                        }
                    }

                }

            }
            catch (Exception exp)
            {
                // Logged only; nothing is shown to the user.
                Log.WriteExceptionLog(exp);
            }
        }
        #endregion
    }
}
