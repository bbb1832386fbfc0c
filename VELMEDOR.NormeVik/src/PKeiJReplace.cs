/*
 * Dialog that lets the user choose a source and a target shape code, checks both against a master
 * table supplied by the caller, and hands the chosen rows back through two AM33KEIJDC objects.
 * Before showing the form, the caller sets HTKeijyouMst, whose keys are four-digit codes and whose
 * values are DataRow objects, and may also set HinsyuCD and KakouHouhou. Each code box's
 * Validating handler pads the entry and filters the row by AM33005. It then stores the code and
 * calls SetKeijyouInfo, which draws the shape image and places up to 15 numbered point labels. The
 * OK button checks the entries again and asks for confirmation. It then copies row fields into
 * both objects, may warn when Hanti or AM33098 differ, and closes with DialogResult.OK. A shape
 * list dialog can also be opened from either code box to fill it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik
{
    public class PKeiJReplace : BaseForm
    {
        /// <summary>
        /// Shape master lookup, keyed by the zero-padded code text. Each value is cast to DataRow
        /// wherever it is read. While it is null, both Validating handlers do nothing and the OK
        /// button skips its existence checks.
        /// </summary>
        private Hashtable _htKeijyouMst = null;
        // FROM,TOの形状情報
        private AM33KEIJDC _am33DCFrom = new AM33KEIJDC();
        /// <summary>
        /// Results of the dialog. The OK button overwrites fields here before its last warning
        /// prompts, so callers should read them only after DialogResult.OK.
        /// </summary>
        private AM33KEIJDC _am33DCTo = new AM33KEIJDC();
        // 加工方法区分
        private string _strKakouHouhou = "Z";
        // 品種コード
        private string _strHinsyuCD = "";
        /// <summary> 
        /// 必要なデザイナ変数。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Stretches the shape bitmap. Its width and height set the scale that SetKeijyouInfo uses
        /// to place the lblXY labels over it.
        /// </summary>
        private System.Windows.Forms.PictureBox picKeijyouFrom;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// The labels and code boxes sit inside these group boxes rather than directly on the form.
        /// For that reason SetKeijyouInfo must search child controls recursively to find them.
        /// </summary>
        private System.Windows.Forms.GroupBox gbChageFrom;
        private System.Windows.Forms.Label lblCode1;
        private TextBoxPlus txtKeiJCDFrom;
        private System.Windows.Forms.GroupBox gbChageTo;
        private TextBoxPlus txtKeiJCDTo;
        private System.Windows.Forms.Label lblCode2;
        private System.Windows.Forms.PictureBox picKeijyouTo;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblXY15;
        private System.Windows.Forms.Label lblXY14;
        private System.Windows.Forms.Label lblXY13;
        private System.Windows.Forms.Label lblXY12;
        private System.Windows.Forms.Label lblXY11;
        private System.Windows.Forms.Label lblXY10;
        private System.Windows.Forms.Label lblXY9;
        private System.Windows.Forms.Label lblXY8;
        private System.Windows.Forms.Label lblXY7;
        private System.Windows.Forms.Label lblXY6;
        private System.Windows.Forms.Label lblXY5;
        private System.Windows.Forms.Label lblXY4;
        private System.Windows.Forms.Label lblXY3;
        private System.Windows.Forms.Label lblXY2;
        /// <summary>
        /// The fifteen labels per side are found by name as lblXY1..lblXY15 and
        /// lblXYTo1..lblXYTo15, so renaming any of them breaks SetKeijyouInfo.
        /// </summary>
        private System.Windows.Forms.Label lblXY1;
        private System.Windows.Forms.Label lblXYTo15;
        private System.Windows.Forms.Label lblXYTo14;
        private System.Windows.Forms.Label lblXYTo13;
        private System.Windows.Forms.Label lblXYTo12;
        private System.Windows.Forms.Label lblXYTo1;
        private System.Windows.Forms.Label lblXYTo11;
        private System.Windows.Forms.Label lblXYTo2;
        private System.Windows.Forms.Label lblXYTo10;
        private System.Windows.Forms.Label lblXYTo3;
        private System.Windows.Forms.Label lblXYTo9;
        private System.Windows.Forms.Label lblXYTo4;
        private System.Windows.Forms.Label lblXYTo8;
        private System.Windows.Forms.Label lblXYTo5;
        private System.Windows.Forms.Label lblXYTo7;
        private System.Windows.Forms.Label lblXYTo6;
        private System.Windows.Forms.PictureBox picArrow;

        #region プロパティ
        /// <summary>
        /// Filled by the OK button with AM33098, Hanti, Coordinates and BendTimes, and by
        /// txtKeiJCDFrom_Validating with Code.
        /// </summary>
        public AM33KEIJDC AM33DCFrom
        {
            get { return _am33DCFrom; }
            set { _am33DCFrom = value; }
        }

        public AM33KEIJDC AM33DCTo
        {
            get { return _am33DCTo; }
            set { _am33DCTo = value; }
        }

        /// <summary>
        /// Must be assigned before the user types a code, because Validating reads it on every
        /// focus change.
        /// </summary>
        public Hashtable HTKeijyouMst
       {
           get { return _htKeijyouMst; }
           set { _htKeijyouMst = value; }
       }

        /// <summary>
        /// 品種コードのセット
        /// </summary>
        public string HinsyuCD
        {
            // Only passed on to PShapeList so the shape list can be narrowed; nothing else in this
            // form reads it.
            set { _strHinsyuCD = value; }
            get { return this._strHinsyuCD; }
        }

        /// <summary>
        /// 加工方法区分のセット
        /// </summary>
        public string KakouHouhou
        {
            set
            {
                // Compared with each row's AM33005 during validation. A one-character value must
                // match exactly, while a longer value accepts its first character or the rest of
                // the string. The default is "Z".
                _strKakouHouhou = value;
            }
            get { return _strKakouHouhou; }
        }
        #endregion

        #region 初期化
        public PKeiJReplace()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

        }
        #endregion

        #region 画面ロード
        /// <summary>
        /// Attached to Load in InitializeComponent but does nothing, so the dialog opens with both
        /// pictures empty and every label hidden.
        /// </summary>
        private void PKeiJPreview_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region OKボタンの処理
        /// <summary>
        /// btnOk_Click:OKボタンの処理
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // 変換元、変換先の形状コードがナシの場合、メッセージを表示する。
            if ((PFunc.IsEmpty(this.txtKeiJCDFrom.Text)) || (PFunc.IsEmpty(this.txtKeiJCDTo.Text)))
            {
                // A single message covers both empty boxes. Focus then goes to the source box if
                // it is empty, otherwise to the target box.
                this.ErrMsg = new NCFrameWork.ErrorMessage("CM00622");
                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (PFunc.IsEmpty(this.txtKeiJCDFrom.Text))
                {
                    this.txtKeiJCDFrom.Focus();
                    this.txtKeiJCDFrom.SelectAll();
                    return;
                }
                else
                {
                    this.txtKeiJCDTo.Focus();
                    this.txtKeiJCDTo.SelectAll();
                    return;
                }
            }

            // 変換元で指定されたコードは，存在していませんので，入力してください。
            if (this._htKeijyouMst != null)
            {
                // Hashtable's indexer returns null for a missing key. The text is already
                // zero-padded here, because leaving a code box to click OK runs Validating, which
                // writes the padded code back.
                if (_htKeijyouMst[this.txtKeiJCDFrom.Text] == null)
                {
                    this.ErrMsg = new NCFrameWork.ErrorMessage("CM00409");
                    MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtKeiJCDFrom.Focus();
                    this.txtKeiJCDFrom.SelectAll();
                    return;
                }

                if (_htKeijyouMst[this.txtKeiJCDTo.Text] == null)
                {
                    this.ErrMsg = new NCFrameWork.ErrorMessage("CM00409");
                    MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtKeiJCDTo.Focus();
                    this.txtKeiJCDTo.SelectAll();
                    return;
                }

            }

            // 変換元と変換先が同じ場合、メッセージを表示する。
            if (this.txtKeiJCDFrom.Text == this.txtKeiJCDTo.Text)
            {
                ErrMsg = new NCFrameWork.ErrorMessage("CM00181");
                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtKeiJCDTo.Focus();
                this.txtKeiJCDTo.SelectAll();
                return;
            }

            // 変換対象データを取得する。
            ErrMsg = new NCFrameWork.ErrorMessage("CM00182");
            // The confirmation defaults to the second button, No, so pressing Enter does not
            // accept the conversion.
            if (DialogResult.Yes == MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                object objKeijyou = this._htKeijyouMst[this.txtKeiJCDFrom.Text];
                if (objKeijyou != null)
                {
                    DataRow drKeijyou = (DataRow)objKeijyou;
                    // Reads the flags on the master row that the later warnings compare between
                    // source and target.
                    this._am33DCFrom.AM33098 = PFunc.ObjectToInt(drKeijyou["AM33098"]);
                    this._am33DCFrom.Hanti = PFunc.ObjectToInt(drKeijyou["AM33007"]);
                    // Only UsingKbn is filled for each of the 15 points, taken from every fourth
                    // column from AM33013 to AM33069. These are the same columns SetKeijyouInfo
                    // checks to decide which labels to show.
                    KEIJCoordinates[] KEIJCs = new KEIJCoordinates[15];
                    KEIJCs[0].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33013"]);
                    KEIJCs[1].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33017"]);
                    KEIJCs[2].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33021"]);
                    KEIJCs[3].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33025"]);
                    KEIJCs[4].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33029"]);
                    KEIJCs[5].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33033"]);
                    KEIJCs[6].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33037"]);
                    KEIJCs[7].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33041"]);
                    KEIJCs[8].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33045"]);
                    KEIJCs[9].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33049"]);
                    KEIJCs[10].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33053"]);
                    KEIJCs[11].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33057"]);
                    KEIJCs[12].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33061"]);
                    KEIJCs[13].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33065"]);
                    KEIJCs[14].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33069"]);
                    this._am33DCFrom.Coordinates = KEIJCs;
                    int m = PFunc.ObjectToInt(drKeijyou["AM33009"]);

                    this._am33DCFrom.BendTimes = m;
                }

                // Same copy as above for the target row, into _am33DCTo.
                objKeijyou = this._htKeijyouMst[this.txtKeiJCDTo.Text];
                if (objKeijyou != null)
                {
                    DataRow drKeijyou = (DataRow)objKeijyou;
                    this._am33DCTo.AM33098 = PFunc.ObjectToInt(drKeijyou["AM33098"]);
                    this._am33DCTo.Hanti = PFunc.ObjectToInt(drKeijyou["AM33007"]);
                    KEIJCoordinates[] KEIJCs = new KEIJCoordinates[15];
                    KEIJCs[0].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33013"]);
                    KEIJCs[1].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33017"]);
                    KEIJCs[2].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33021"]);
                    KEIJCs[3].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33025"]);
                    KEIJCs[4].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33029"]);
                    KEIJCs[5].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33033"]);
                    KEIJCs[6].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33037"]);
                    KEIJCs[7].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33041"]);
                    KEIJCs[8].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33045"]);
                    KEIJCs[9].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33049"]);
                    KEIJCs[10].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33053"]);
                    KEIJCs[11].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33057"]);
                    KEIJCs[12].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33061"]);
                    KEIJCs[13].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33065"]);
                    KEIJCs[14].UsingKbn = PFunc.ObjectToInt(drKeijyou["AM33069"]);
                    this._am33DCTo.Coordinates = KEIJCs;
                    int m = PFunc.ObjectToInt(drKeijyou["AM33009"]);
                    this._am33DCTo.BendTimes = m;
                }

                // Warns only when the source has Hanti 1 and the target differs. Answering No
                // returns without closing, but both objects have already been rewritten.
                if (this._am33DCFrom.Hanti == 1 && this._am33DCTo.Hanti != this._am33DCFrom.Hanti)
                {
                    ErrMsg = new NCFrameWork.ErrorMessage("CM00183");
                    if (DialogResult.Yes != MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        return;
                    }
                }

                // The same one-directional check for AM33098: a source value of 1 with any other
                // target value asks for a second confirmation.
                if (this._am33DCFrom.AM33098 == 1 && this._am33DCTo.AM33098 != this._am33DCFrom.AM33098)
                {
                    ErrMsg = new NCFrameWork.ErrorMessage("CM00184");
                    if (DialogResult.Yes != MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        return;
                    }
                }

            }
            else
            {
                // The user declined the first confirmation, so the dialog stays open and neither
                // object has been touched.
                return;
            }
            // Setting DialogResult on a modal form closes it, and the caller then reads AM33DCFrom
            // and AM33DCTo.
            DialogResult = DialogResult.OK;
            return;
        }


        #endregion

        #region CLOSEボタンの処理
        /// <summary>
        /// btnClose_Click:Closeボタンの処理
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            
            // btnClose has CausesValidation set to false, so this runs without the code boxes
            // being validated. The modal caller receives a result other than OK.
            this.Close();
        }
        #endregion

        /// <summary>
        /// The dialog closes even while a shape code box is invalid, as the close button does not
        /// validate (Mono validates every child control when a form closes).
        /// </summary>
        private void PKeiJReplace_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears any cancel raised during closing so that a failed validation cannot keep the
            // form open.
            e.Cancel = false;
        }

        #region NCTO変換元IDのValidatingの処理
        /// <summary>
        /// NCTO変換元IDのValidatingの処理
        /// </summary>
        private void txtKeiJCDFrom_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Any exception is logged and swallowed. Unless Cancel was already set, focus is then
            // allowed to leave the box.
            try
            {
                if (this._htKeijyouMst != null)
                {
                    // Pads to four digits, so "12" becomes "0012" and an empty box becomes "0000".
                    string keijyou = this.txtKeiJCDFrom.Text.PadLeft(4, '0');
                    // 入力された形状コードの存否を判断
                    object objKeijyou = this._htKeijyouMst[keijyou];
                    if (objKeijyou != null)
                    {
                        DataRow drKeijyou = (DataRow)objKeijyou;
                        // AM33005 filter. An empty AM33005 always passes. For example, with
                        // KakouHouhou "AB", a row with "A" or "B" passes and a row with "C" is
                        // treated as not found.
                        if (this._strKakouHouhou.Length > 1)
                        {
                            if (!PFunc.IsEmpty(PFunc.ObjectToString(drKeijyou["AM33005"])) &&
                                PFunc.ObjectToString(drKeijyou["AM33005"]) != this._strKakouHouhou.Substring(0, 1) &&
                                PFunc.ObjectToString(drKeijyou["AM33005"]) != this._strKakouHouhou.Substring(1))
                            {
                                objKeijyou = null;
                            }
                        }
                        else
                        {
                            if (!PFunc.IsEmpty(PFunc.ObjectToString(drKeijyou["AM33005"])) &&
                                PFunc.ObjectToString(drKeijyou["AM33005"]) != this._strKakouHouhou)
                            {
                                objKeijyou = null;
                            }
                        }
                    }
                    if (objKeijyou == null)
                    {
                        // Because of the padding, "0000" is the only text that clears the preview
                        // without blocking. Any other unknown or filtered-out code sets Cancel,
                        // which keeps focus in the box.
                        if (!PFunc.IsEmpty((keijyou)) && keijyou != "0000")
                        {
                            e.Cancel = true;
                            this._am33DCFrom.Code = "";
                            SetKeijyouInfo(null, true);
                        }
                        else
                        {
                            this._am33DCFrom.Code = "";
                            SetKeijyouInfo(null, true);
                        }
                    }
                    else
                    {
                        // 変更されている場合、再表示
                        if (keijyou != this._am33DCFrom.Code)
                        {
                            this._am33DCFrom.Code = keijyou;
                            SetKeijyouInfo((DataRow)objKeijyou, true);
                        }
                        // Writes the padded form back into the box. The OK button's lookups depend
                        // on this, since they use the text without padding it.
                        this.txtKeiJCDFrom.Text = keijyou;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }
        #endregion

        #region TOのValidatingの処理
        /// <summary>
        /// TOのValidatingの処理
        /// </summary>
        private void txtKeiJCDTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Mirror of txtKeiJCDFrom_Validating for the target box. It writes into _am33DCTo and
            // passes false so that the To picture and lblXYTo labels are used.
            try
            {
                if (this._htKeijyouMst != null)
                {
                    string keijyou = this.txtKeiJCDTo.Text.PadLeft(4, '0');
                    // 入力された形状コードの存否を判断
                    object objKeijyou = this._htKeijyouMst[keijyou];
                    if (objKeijyou != null)
                    {
                        DataRow drKeijyou = (DataRow)objKeijyou;
                        if (this._strKakouHouhou.Length > 1)
                        {
                            if (!PFunc.IsEmpty(PFunc.ObjectToString(drKeijyou["AM33005"])) &&
                                PFunc.ObjectToString(drKeijyou["AM33005"]) != this._strKakouHouhou.Substring(
                                    0, 1) &&
                                PFunc.ObjectToString(drKeijyou["AM33005"]) != this._strKakouHouhou.Substring(1))
                            {
                                objKeijyou = null;
                            }
                        }
                        else
                        {
                            if (!PFunc.IsEmpty(PFunc.ObjectToString(drKeijyou["AM33005"])) &&
                                PFunc.ObjectToString(drKeijyou["AM33005"]) != this._strKakouHouhou)
                            {
                                objKeijyou = null;
                            }
                        }
                    }
                    if (objKeijyou == null)
                    {
                        // As on the source side, only "0000" clears without keeping focus in the
                        // box.
                        if (!PFunc.IsEmpty((keijyou)) && keijyou != "0000")
                        {
                            e.Cancel = true;
                            this._am33DCTo.Code = "";
                            SetKeijyouInfo(null, false);
                        }
                        else
                        {
                            this._am33DCTo.Code = "";
                            SetKeijyouInfo(null, false);
                        }
                    }
                    else
                    {
                        // 変更されている場合、再表示
                        if (keijyou != this._am33DCTo.Code)
                        {
                            this._am33DCTo.Code = keijyou;
                            SetKeijyouInfo((DataRow)objKeijyou, false);
                        }
                        this.txtKeiJCDTo.Text = keijyou;
                    }
                }

            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }
        #endregion

        #region 鋼板形状情報を設定する処理
        /// <summary>
        /// 鋼板形状情報を設定する処理
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <param name="flag">true:変換元の場合</param>
        private void SetKeijyouInfo(DataRow dr, bool flag)
        {
            string name = "";
            // A null row clears one side: the picture image is removed and all 15 labels for that
            // side are hidden.
            if (dr == null)
            {
                if (flag)
                {
                    picKeijyouFrom.Image = null;
                }
                else
                {
                    picKeijyouTo.Image = null;
                }
                for (int i = 0; i < 15; i++)
                {
                    if (flag)
                    {
                        name = "lblXY" + (i + 1);
                    }
                    else
                    {
                        name = "lblXYTo" + (i + 1);
                    }
                    ((Label)this.Controls.Find(name, true)[0]).Visible = false;
                }

                return;
            }

            name = PFunc.ObjectToString(dr["AM33012"]).TrimEnd();
            // The image is loaded from the parent of the startup folder. For example, a startup
            // path of C:\App\bin with AM33012 "S1.bmp " gives C:\App\Bmp\Shape\S1.bmp after
            // TrimEnd.
            string imgPath = string.Format("{0}\\Bmp\\Shape\\{1}", new DirectoryInfo(Application.StartupPath).Parent.FullName, name);
            if (flag)
            {
                picKeijyouFrom.Image = PFunc.GetImageFormFile(imgPath);
            }
            else
            {
                picKeijyouTo.Image = PFunc.GetImageFormFile(imgPath);
            }

            // Each point i uses four consecutive columns starting at AM33013 + 4i, plus AM33074 +
            // i. For i = 0 these are AM33013 to AM33016 and AM33074; for i = 14 they are AM33069
            // to AM33072 and AM33088.
            for (int i = 0; i < 15; i++)
            {
                name = string.Format("AM33{0:000}", 13 + i * 4);
                int using_kbn = PFunc.ObjectToInt(dr[name]);

                name = string.Format("AM33{0:000}", 14 + i * 4); //code
                int code = PFunc.ObjectToInt(dr[name]);

                name = string.Format("AM33{0:000}", 74 + i); //ID
                int id = PFunc.ObjectToInt(dr[name]);

                if (flag)
                {
                    name = "lblXY" + (i + 1);
                }
                else
                {
                    name = "lblXYTo" + (i + 1);
                }
                Label l = (Label)this.Controls.Find(name, true)[0];

                // A point with UsingKbn 0 or less keeps its label hidden. Any positive value
                // places and shows it.
                if (using_kbn > 0)
                {
                    name = string.Format("AM33{0:000}", 15 + i * 4);
                    // The stored X and Y are shifted by 200 and 500 before scaling, so a raw value
                    // of 0 does not map to the picture's edge.
                    int x = PFunc.ObjectToInt(dr[name]) + 200;
                    name = string.Format("AM33{0:000}", 16 + i * 4);
                    int y = PFunc.ObjectToInt(dr[name]) + 500;

                    int picW = 0;
                    int picH = 0;
                    if (flag)
                    {
                        picW = picKeijyouFrom.Width;
                        picH = picKeijyouFrom.Height;
                    }
                    else
                    {
                        picW = picKeijyouTo.Width;
                        picH = picKeijyouTo.Height;
                    }
                    picH += 43;	// 43 = 40(Label Height) + 3

                    float optx;
                    // x * picW / 6210 is integer division, and the result is then converted to
                    // float. For a raw X of 2905, x is 3105, which is not above 3105, so
                    // 3105*303/6210 = 151, minus 1 gives 150.
                    if (x > 3105)
                    {
                        optx = x * picW / 6210;
                    }
                    else
                    {
                        optx = x * picW / 6210 - 1.0F;
                    }

                    float opty;
                    // With picH 215 and a raw Y of 1350, y is 1850, which is not above 1850, so
                    // 1850*215/3705 = 107 by integer division. A y just above 1850 is moved up by
                    // 12 instead.
                    if (y > 1850)
                    {
                        opty = y * picH / 3705 - 12.0F;
                    }
                    else
                    {
                        opty = y * picH / 3705;
                    }

                    // Clamps the label inside the area it may occupy: Y between 44 and picH - 18,
                    // X between 1 and picW - 50. With the designer sizes these limits are 44..197
                    // and 1..253. For example, a raw Y of -500 gives 0, which is lifted to 44.
                    if (opty < 44.0F)
                    {
                        opty = 44.0F;
                    }
                    if (opty > picH - 18.0F)
                    {
                        opty = picH - 18.0F;
                    }

                    if (optx < 1.0F)
                    {
                        optx = 1.0F;
                    }
                    if (optx > picW - 50.0F)
                    {
                        optx = picW - 50.0F;
                    }
                    // The scaled values are truncated to whole pixels in the group box's
                    // coordinates, since the labels are children of the group box.
                    l.Location = new System.Drawing.Point((int)optx, (int)opty);
                    l.Visible = true;
                }
                else
                {
                    l.Visible = false;
                }
            }
            // Repaints only the picture of the side that was rebuilt.
            if (flag)
            {
                picKeijyouFrom.Refresh();
            }
            else
            {
                picKeijyouTo.Refresh();
            }
            return;
        }
        #endregion

        #region 鋼板形状一覧画面の呼出
        /// <summary>
        /// 鋼板形状一覧画面の呼出
        /// </summary>
        protected override void DoActionF2()
        {
            // Opens the shape list only when a code box has focus, seeding it with that box's
            // current text and the HinsyuCD and KakouHouhou filters.
            if (this.ActiveControl is TextBoxPlus)
            {
                TextBoxPlus objTextBoxPlus = (TextBoxPlus)this.ActiveControl;
                using (PShapeList pShapeList = new PShapeList(objTextBoxPlus.Text, this._strHinsyuCD, this._strKakouHouhou, ""))
                {
                    if (DialogResult.OK == pShapeList.ShowDialog(this))
                    {
                        objTextBoxPlus.Text = pShapeList.KeijyouCD;

                        // Moving focus forward after a pick makes the code box run its Validating
                        // handler, which pads the code, filters it and redraws the preview.
                        this.SelectNextControl(this.ActiveControl, true, true, true, false);
                    }
                }
            }

        }
        #endregion

        #region 鋼板形状一覧画面の呼出
        /// <summary>
        /// 鋼板形状一覧画面の呼出
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            KeyEventArgs key = new KeyEventArgs(keyData);
            // KeyCode drops the modifier bits, so the decimal key opens the shape list with or
            // without Ctrl, Shift or Alt held.
            if (key.KeyCode == Keys.Decimal)
            {
                if (this.ActiveControl is TextBoxPlus)
                {
                    TextBoxPlus objTextBoxPlus = (TextBoxPlus)this.ActiveControl;
                    using (PShapeList pShapeList = new PShapeList(objTextBoxPlus.Text, this._strHinsyuCD, this._strKakouHouhou, ""))
                    {
                        if (DialogResult.OK == pShapeList.ShowDialog(this))
                        {
                            objTextBoxPlus.Text = pShapeList.KeijyouCD;

                            this.SelectNextControl(this.ActiveControl, true, true, true, false);
                        }
                    }
                }
                
                // The key is consumed even when no code box is active, so it never reaches any
                // control on this form.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #region 終了時の処理
        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Releases designer-owned components only on explicit disposal, then lets the base
            // form dispose its controls.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.picKeijyouFrom = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbChageFrom = new System.Windows.Forms.GroupBox();
            this.lblXY15 = new System.Windows.Forms.Label();
            this.lblXY14 = new System.Windows.Forms.Label();
            this.lblXY13 = new System.Windows.Forms.Label();
            this.lblXY12 = new System.Windows.Forms.Label();
            this.lblXY11 = new System.Windows.Forms.Label();
            this.lblXY10 = new System.Windows.Forms.Label();
            this.lblXY9 = new System.Windows.Forms.Label();
            this.lblXY8 = new System.Windows.Forms.Label();
            this.lblXY7 = new System.Windows.Forms.Label();
            this.lblXY6 = new System.Windows.Forms.Label();
            this.lblXY5 = new System.Windows.Forms.Label();
            this.lblXY4 = new System.Windows.Forms.Label();
            this.lblXY3 = new System.Windows.Forms.Label();
            this.lblXY2 = new System.Windows.Forms.Label();
            this.lblXY1 = new System.Windows.Forms.Label();
            this.txtKeiJCDFrom = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblCode1 = new System.Windows.Forms.Label();
            this.gbChageTo = new System.Windows.Forms.GroupBox();
            this.lblXYTo15 = new System.Windows.Forms.Label();
            this.txtKeiJCDTo = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblXYTo14 = new System.Windows.Forms.Label();
            this.lblCode2 = new System.Windows.Forms.Label();
            this.lblXYTo13 = new System.Windows.Forms.Label();
            this.lblXYTo12 = new System.Windows.Forms.Label();
            this.lblXYTo1 = new System.Windows.Forms.Label();
            this.lblXYTo11 = new System.Windows.Forms.Label();
            this.lblXYTo2 = new System.Windows.Forms.Label();
            this.lblXYTo10 = new System.Windows.Forms.Label();
            this.lblXYTo3 = new System.Windows.Forms.Label();
            this.lblXYTo9 = new System.Windows.Forms.Label();
            this.lblXYTo4 = new System.Windows.Forms.Label();
            this.lblXYTo8 = new System.Windows.Forms.Label();
            this.lblXYTo5 = new System.Windows.Forms.Label();
            this.lblXYTo7 = new System.Windows.Forms.Label();
            this.lblXYTo6 = new System.Windows.Forms.Label();
            this.picKeijyouTo = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.picArrow = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picKeijyouFrom)).BeginInit();
            this.gbChageFrom.SuspendLayout();
            this.gbChageTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKeijyouTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).BeginInit();
            this.SuspendLayout();
            // 
            // picKeijyouFrom
            // 
            this.picKeijyouFrom.BackColor = System.Drawing.Color.White;
            this.picKeijyouFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picKeijyouFrom.Location = new System.Drawing.Point(6, 43);
            this.picKeijyouFrom.Name = "picKeijyouFrom";
            this.picKeijyouFrom.Size = new System.Drawing.Size(303, 172);
            this.picKeijyouFrom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picKeijyouFrom.TabIndex = 0;
            this.picKeijyouFrom.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.CausesValidation = false;
            this.btnClose.Location = new System.Drawing.Point(621, 257);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 40;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbChageFrom
            // 
            this.gbChageFrom.Controls.Add(this.lblXY15);
            this.gbChageFrom.Controls.Add(this.lblXY14);
            this.gbChageFrom.Controls.Add(this.lblXY13);
            this.gbChageFrom.Controls.Add(this.lblXY12);
            this.gbChageFrom.Controls.Add(this.lblXY11);
            this.gbChageFrom.Controls.Add(this.lblXY10);
            this.gbChageFrom.Controls.Add(this.lblXY9);
            this.gbChageFrom.Controls.Add(this.lblXY8);
            this.gbChageFrom.Controls.Add(this.lblXY7);
            this.gbChageFrom.Controls.Add(this.lblXY6);
            this.gbChageFrom.Controls.Add(this.lblXY5);
            this.gbChageFrom.Controls.Add(this.lblXY4);
            this.gbChageFrom.Controls.Add(this.lblXY3);
            this.gbChageFrom.Controls.Add(this.lblXY2);
            this.gbChageFrom.Controls.Add(this.lblXY1);
            this.gbChageFrom.Controls.Add(this.txtKeiJCDFrom);
            this.gbChageFrom.Controls.Add(this.lblCode1);
            this.gbChageFrom.Controls.Add(this.picKeijyouFrom);
            this.gbChageFrom.Location = new System.Drawing.Point(12, 13);
            this.gbChageFrom.Name = "gbChageFrom";
            this.gbChageFrom.Size = new System.Drawing.Size(315, 221);
            this.gbChageFrom.TabIndex = 10;
            this.gbChageFrom.TabStop = false;
            this.gbChageFrom.Text = "変換元";
            // 
            // lblXY15
            // 
            this.lblXY15.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY15.Location = new System.Drawing.Point(67, 131);
            this.lblXY15.Name = "lblXY15";
            this.lblXY15.Size = new System.Drawing.Size(40, 17);
            this.lblXY15.TabIndex = 533;
            this.lblXY15.Text = "⑮";
            this.lblXY15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY15.Visible = false;
            // 
            // lblXY14
            // 
            this.lblXY14.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY14.Location = new System.Drawing.Point(67, 115);
            this.lblXY14.Name = "lblXY14";
            this.lblXY14.Size = new System.Drawing.Size(40, 17);
            this.lblXY14.TabIndex = 532;
            this.lblXY14.Text = "⑭";
            this.lblXY14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY14.Visible = false;
            // 
            // lblXY13
            // 
            this.lblXY13.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY13.Location = new System.Drawing.Point(67, 95);
            this.lblXY13.Name = "lblXY13";
            this.lblXY13.Size = new System.Drawing.Size(40, 17);
            this.lblXY13.TabIndex = 531;
            this.lblXY13.Text = "⑬";
            this.lblXY13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY13.Visible = false;
            // 
            // lblXY12
            // 
            this.lblXY12.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY12.Location = new System.Drawing.Point(67, 79);
            this.lblXY12.Name = "lblXY12";
            this.lblXY12.Size = new System.Drawing.Size(40, 17);
            this.lblXY12.TabIndex = 530;
            this.lblXY12.Text = "⑫";
            this.lblXY12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY12.Visible = false;
            // 
            // lblXY11
            // 
            this.lblXY11.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY11.Location = new System.Drawing.Point(67, 47);
            this.lblXY11.Name = "lblXY11";
            this.lblXY11.Size = new System.Drawing.Size(40, 17);
            this.lblXY11.TabIndex = 529;
            this.lblXY11.Text = "⑪";
            this.lblXY11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY11.Visible = false;
            // 
            // lblXY10
            // 
            this.lblXY10.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY10.Location = new System.Drawing.Point(9, 196);
            this.lblXY10.Name = "lblXY10";
            this.lblXY10.Size = new System.Drawing.Size(40, 17);
            this.lblXY10.TabIndex = 528;
            this.lblXY10.Text = "⑩";
            this.lblXY10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY10.Visible = false;
            // 
            // lblXY9
            // 
            this.lblXY9.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY9.Location = new System.Drawing.Point(9, 180);
            this.lblXY9.Name = "lblXY9";
            this.lblXY9.Size = new System.Drawing.Size(40, 17);
            this.lblXY9.TabIndex = 527;
            this.lblXY9.Text = "⑨";
            this.lblXY9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY9.Visible = false;
            // 
            // lblXY8
            // 
            this.lblXY8.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY8.Location = new System.Drawing.Point(9, 160);
            this.lblXY8.Name = "lblXY8";
            this.lblXY8.Size = new System.Drawing.Size(40, 17);
            this.lblXY8.TabIndex = 526;
            this.lblXY8.Text = "⑧";
            this.lblXY8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY8.Visible = false;
            // 
            // lblXY7
            // 
            this.lblXY7.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY7.Location = new System.Drawing.Point(9, 144);
            this.lblXY7.Name = "lblXY7";
            this.lblXY7.Size = new System.Drawing.Size(40, 17);
            this.lblXY7.TabIndex = 525;
            this.lblXY7.Text = "⑦";
            this.lblXY7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY7.Visible = false;
            // 
            // lblXY6
            // 
            this.lblXY6.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY6.Location = new System.Drawing.Point(9, 128);
            this.lblXY6.Name = "lblXY6";
            this.lblXY6.Size = new System.Drawing.Size(40, 17);
            this.lblXY6.TabIndex = 524;
            this.lblXY6.Text = "⑥";
            this.lblXY6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY6.Visible = false;
            // 
            // lblXY5
            // 
            this.lblXY5.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY5.Location = new System.Drawing.Point(9, 111);
            this.lblXY5.Name = "lblXY5";
            this.lblXY5.Size = new System.Drawing.Size(40, 17);
            this.lblXY5.TabIndex = 523;
            this.lblXY5.Text = "⑤";
            this.lblXY5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY5.Visible = false;
            // 
            // lblXY4
            // 
            this.lblXY4.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY4.Location = new System.Drawing.Point(9, 95);
            this.lblXY4.Name = "lblXY4";
            this.lblXY4.Size = new System.Drawing.Size(40, 17);
            this.lblXY4.TabIndex = 522;
            this.lblXY4.Text = "④";
            this.lblXY4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY4.Visible = false;
            // 
            // lblXY3
            // 
            this.lblXY3.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY3.Location = new System.Drawing.Point(9, 79);
            this.lblXY3.Name = "lblXY3";
            this.lblXY3.Size = new System.Drawing.Size(40, 17);
            this.lblXY3.TabIndex = 521;
            this.lblXY3.Text = "③";
            this.lblXY3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY3.Visible = false;
            // 
            // lblXY2
            // 
            this.lblXY2.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY2.Location = new System.Drawing.Point(9, 63);
            this.lblXY2.Name = "lblXY2";
            this.lblXY2.Size = new System.Drawing.Size(40, 17);
            this.lblXY2.TabIndex = 520;
            this.lblXY2.Text = "②";
            this.lblXY2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY2.Visible = false;
            // 
            // lblXY1
            // 
            this.lblXY1.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY1.Location = new System.Drawing.Point(9, 47);
            this.lblXY1.Name = "lblXY1";
            this.lblXY1.Size = new System.Drawing.Size(40, 17);
            this.lblXY1.TabIndex = 519;
            this.lblXY1.Text = "①";
            this.lblXY1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY1.Visible = false;
            // 
            // txtKeiJCDFrom
            // 
            this.txtKeiJCDFrom.FillZero = true;
            this.txtKeiJCDFrom.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKeiJCDFrom.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtKeiJCDFrom.Location = new System.Drawing.Point(84, 18);
            this.txtKeiJCDFrom.MaxLength = 4;
            this.txtKeiJCDFrom.MaxValue = ((long)(9999));
            this.txtKeiJCDFrom.MinValue = ((long)(0));
            this.txtKeiJCDFrom.Name = "txtKeiJCDFrom";
            this.txtKeiJCDFrom.Size = new System.Drawing.Size(43, 19);
            this.txtKeiJCDFrom.TabIndex = 10;
            this.txtKeiJCDFrom.Validating += new System.ComponentModel.CancelEventHandler(this.txtKeiJCDFrom_Validating);
            // 
            // lblCode1
            // 
            this.lblCode1.AutoSize = true;
            this.lblCode1.Location = new System.Drawing.Point(7, 21);
            this.lblCode1.Name = "lblCode1";
            this.lblCode1.Size = new System.Drawing.Size(71, 12);
            this.lblCode1.TabIndex = 1;
            this.lblCode1.Text = "形状コード:";
            // 
            // gbChageTo
            // 
            this.gbChageTo.Controls.Add(this.lblXYTo15);
            this.gbChageTo.Controls.Add(this.txtKeiJCDTo);
            this.gbChageTo.Controls.Add(this.lblXYTo14);
            this.gbChageTo.Controls.Add(this.lblCode2);
            this.gbChageTo.Controls.Add(this.lblXYTo13);
            this.gbChageTo.Controls.Add(this.lblXYTo12);
            this.gbChageTo.Controls.Add(this.lblXYTo1);
            this.gbChageTo.Controls.Add(this.lblXYTo11);
            this.gbChageTo.Controls.Add(this.lblXYTo2);
            this.gbChageTo.Controls.Add(this.lblXYTo10);
            this.gbChageTo.Controls.Add(this.lblXYTo3);
            this.gbChageTo.Controls.Add(this.lblXYTo9);
            this.gbChageTo.Controls.Add(this.lblXYTo4);
            this.gbChageTo.Controls.Add(this.lblXYTo8);
            this.gbChageTo.Controls.Add(this.lblXYTo5);
            this.gbChageTo.Controls.Add(this.lblXYTo7);
            this.gbChageTo.Controls.Add(this.lblXYTo6);
            this.gbChageTo.Controls.Add(this.picKeijyouTo);
            this.gbChageTo.Location = new System.Drawing.Point(381, 13);
            this.gbChageTo.Name = "gbChageTo";
            this.gbChageTo.Size = new System.Drawing.Size(315, 221);
            this.gbChageTo.TabIndex = 12;
            this.gbChageTo.TabStop = false;
            this.gbChageTo.Text = "変換先";
            // 
            // lblXYTo15
            // 
            this.lblXYTo15.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo15.Location = new System.Drawing.Point(67, 130);
            this.lblXYTo15.Name = "lblXYTo15";
            this.lblXYTo15.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo15.TabIndex = 533;
            this.lblXYTo15.Text = "⑮";
            this.lblXYTo15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo15.Visible = false;
            // 
            // txtKeiJCDTo
            // 
            this.txtKeiJCDTo.FillZero = true;
            this.txtKeiJCDTo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKeiJCDTo.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtKeiJCDTo.Location = new System.Drawing.Point(83, 18);
            this.txtKeiJCDTo.MaxLength = 4;
            this.txtKeiJCDTo.MaxValue = ((long)(9999));
            this.txtKeiJCDTo.MinValue = ((long)(0));
            this.txtKeiJCDTo.Name = "txtKeiJCDTo";
            this.txtKeiJCDTo.Size = new System.Drawing.Size(38, 19);
            this.txtKeiJCDTo.TabIndex = 20;
            this.txtKeiJCDTo.Validating += new System.ComponentModel.CancelEventHandler(this.txtKeiJCDTo_Validating);
            // 
            // lblXYTo14
            // 
            this.lblXYTo14.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo14.Location = new System.Drawing.Point(67, 114);
            this.lblXYTo14.Name = "lblXYTo14";
            this.lblXYTo14.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo14.TabIndex = 532;
            this.lblXYTo14.Text = "⑭";
            this.lblXYTo14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo14.Visible = false;
            // 
            // lblCode2
            // 
            this.lblCode2.AutoSize = true;
            this.lblCode2.Location = new System.Drawing.Point(6, 21);
            this.lblCode2.Name = "lblCode2";
            this.lblCode2.Size = new System.Drawing.Size(71, 12);
            this.lblCode2.TabIndex = 1;
            this.lblCode2.Text = "形状コード:";
            // 
            // lblXYTo13
            // 
            this.lblXYTo13.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo13.Location = new System.Drawing.Point(67, 94);
            this.lblXYTo13.Name = "lblXYTo13";
            this.lblXYTo13.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo13.TabIndex = 531;
            this.lblXYTo13.Text = "⑬";
            this.lblXYTo13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo13.Visible = false;
            // 
            // lblXYTo12
            // 
            this.lblXYTo12.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo12.Location = new System.Drawing.Point(67, 78);
            this.lblXYTo12.Name = "lblXYTo12";
            this.lblXYTo12.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo12.TabIndex = 530;
            this.lblXYTo12.Text = "⑫";
            this.lblXYTo12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo12.Visible = false;
            // 
            // lblXYTo1
            // 
            this.lblXYTo1.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo1.Location = new System.Drawing.Point(9, 45);
            this.lblXYTo1.Name = "lblXYTo1";
            this.lblXYTo1.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo1.TabIndex = 519;
            this.lblXYTo1.Text = "①";
            this.lblXYTo1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo1.Visible = false;
            // 
            // lblXYTo11
            // 
            this.lblXYTo11.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo11.Location = new System.Drawing.Point(67, 46);
            this.lblXYTo11.Name = "lblXYTo11";
            this.lblXYTo11.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo11.TabIndex = 529;
            this.lblXYTo11.Text = "⑪";
            this.lblXYTo11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo11.Visible = false;
            // 
            // lblXYTo2
            // 
            this.lblXYTo2.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo2.Location = new System.Drawing.Point(9, 61);
            this.lblXYTo2.Name = "lblXYTo2";
            this.lblXYTo2.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo2.TabIndex = 520;
            this.lblXYTo2.Text = "②";
            this.lblXYTo2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo2.Visible = false;
            // 
            // lblXYTo10
            // 
            this.lblXYTo10.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo10.Location = new System.Drawing.Point(9, 194);
            this.lblXYTo10.Name = "lblXYTo10";
            this.lblXYTo10.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo10.TabIndex = 528;
            this.lblXYTo10.Text = "⑩";
            this.lblXYTo10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo10.Visible = false;
            // 
            // lblXYTo3
            // 
            this.lblXYTo3.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo3.Location = new System.Drawing.Point(9, 77);
            this.lblXYTo3.Name = "lblXYTo3";
            this.lblXYTo3.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo3.TabIndex = 521;
            this.lblXYTo3.Text = "③";
            this.lblXYTo3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo3.Visible = false;
            // 
            // lblXYTo9
            // 
            this.lblXYTo9.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo9.Location = new System.Drawing.Point(9, 178);
            this.lblXYTo9.Name = "lblXYTo9";
            this.lblXYTo9.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo9.TabIndex = 527;
            this.lblXYTo9.Text = "⑨";
            this.lblXYTo9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo9.Visible = false;
            // 
            // lblXYTo4
            // 
            this.lblXYTo4.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo4.Location = new System.Drawing.Point(9, 93);
            this.lblXYTo4.Name = "lblXYTo4";
            this.lblXYTo4.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo4.TabIndex = 522;
            this.lblXYTo4.Text = "④";
            this.lblXYTo4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo4.Visible = false;
            // 
            // lblXYTo8
            // 
            this.lblXYTo8.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo8.Location = new System.Drawing.Point(9, 158);
            this.lblXYTo8.Name = "lblXYTo8";
            this.lblXYTo8.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo8.TabIndex = 526;
            this.lblXYTo8.Text = "⑧";
            this.lblXYTo8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo8.Visible = false;
            // 
            // lblXYTo5
            // 
            this.lblXYTo5.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo5.Location = new System.Drawing.Point(9, 109);
            this.lblXYTo5.Name = "lblXYTo5";
            this.lblXYTo5.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo5.TabIndex = 523;
            this.lblXYTo5.Text = "⑤";
            this.lblXYTo5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo5.Visible = false;
            // 
            // lblXYTo7
            // 
            this.lblXYTo7.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo7.Location = new System.Drawing.Point(9, 142);
            this.lblXYTo7.Name = "lblXYTo7";
            this.lblXYTo7.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo7.TabIndex = 525;
            this.lblXYTo7.Text = "⑦";
            this.lblXYTo7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo7.Visible = false;
            // 
            // lblXYTo6
            // 
            this.lblXYTo6.BackColor = System.Drawing.SystemColors.Window;
            this.lblXYTo6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXYTo6.Location = new System.Drawing.Point(9, 126);
            this.lblXYTo6.Name = "lblXYTo6";
            this.lblXYTo6.Size = new System.Drawing.Size(40, 17);
            this.lblXYTo6.TabIndex = 524;
            this.lblXYTo6.Text = "⑥";
            this.lblXYTo6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXYTo6.Visible = false;
            // 
            // picKeijyouTo
            // 
            this.picKeijyouTo.BackColor = System.Drawing.Color.White;
            this.picKeijyouTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picKeijyouTo.Location = new System.Drawing.Point(6, 43);
            this.picKeijyouTo.Name = "picKeijyouTo";
            this.picKeijyouTo.Size = new System.Drawing.Size(303, 172);
            this.picKeijyouTo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picKeijyouTo.TabIndex = 0;
            this.picKeijyouTo.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(540, 257);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 30;
            this.btnOk.Text = "確定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // picArrow
            // 
            this.picArrow.Image = global::VELMEDOR.NormeVik.Properties.Resources.icon_arrow; 
            this.picArrow.Location = new System.Drawing.Point(338, 116);
            this.picArrow.Name = "picArrow";
            this.picArrow.Size = new System.Drawing.Size(33, 23);
            this.picArrow.TabIndex = 41;
            this.picArrow.TabStop = false;
            // 
            // PKeiJReplace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(708, 292);
            this.Controls.Add(this.picArrow);
            this.Controls.Add(this.gbChageTo);
            this.Controls.Add(this.gbChageFrom);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PKeiJReplace";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "形状変換";
            this.Load += new System.EventHandler(this.PKeiJPreview_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PKeiJReplace_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picKeijyouFrom)).EndInit();
            this.gbChageFrom.ResumeLayout(false);
            this.gbChageFrom.PerformLayout();
            this.gbChageTo.ResumeLayout(false);
            this.gbChageTo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKeijyouTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
