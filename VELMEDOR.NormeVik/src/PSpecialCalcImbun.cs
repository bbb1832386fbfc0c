/*
 * Shows a tabbed dialog of construction calculators: a slope converted to a per-1000 rate, stair
 * riser and tread with slab allowance, and three right-triangle solvers. The calculate button acts
 * only on the tab that is showing. It checks that the tab's inputs are not empty, parses them as
 * double, computes, converts to decimal, rounds half away from zero and shows any result below 1
 * as 1. The clear button empties the result labels, and the slope tab's inputs, on all pages.
 * Switching tabs empties the inputs and results of the page that has just been selected.
 */
using System;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 特殊計算画面クラス
    /// </summary>
    public partial class PSpecialCalc : BaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PSpecialCalc() : base()
        {
            // Builds every control and wires the click and tab-change handlers, so no handler
            // below can run before this call.
            this.InitializeComponent();
        }

        /// <summary>
        /// 「クリア」ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the slope page loses its inputs here; on the other pages the typed values stay
            // and only the computed labels are emptied.
            this.txtKakudoWeight.Text = "";
            this.txtKakudoLength.Text = "";
            this.lblKakudoEdge.Text = "";
            this.lblKakudoEdge2.Text = "";
            this.lblKakudoLength.Text = "";
            this.lblKakudoWeight.Text = "";
            this.lblKakudoAngle.Text = "";

            this.lblKaidanAtushi.Text = "";
            this.lblKaidanLength.Text = "";
            this.lblKaidanHeight.Text = "";

            this.lblSankaku1Length.Text = "";
            this.lblSankaku1Weight.Text = "";

            this.lblSankaku2Weight.Text = "";
            this.lblSankaku2Edge.Text = "";

            this.lblSankaku3Edge.Text = "";
            this.lblSankaku3Length.Text = "";

            this.lblKakudoLength.Text = "";

            // Puts the cursor in one input of the current page: short side, riser height, length,
            // length and angle, for the five pages in tab order.
            if (this.tabSpecialCalu.SelectedTab == this.tapKakudo)
            {
                this.txtKakudoWeight.Focus();
            }
            else if (this.tabSpecialCalu.SelectedTab == this.tapKaidan)
            {
                this.txtKaidanHeight.Focus();
            }
            else if (this.tabSpecialCalu.SelectedTab == this.tapSankakuKansu1)
            {
                this.txtSankaku1Edge.Focus();
            }
            else if (this.tabSpecialCalu.SelectedTab == this.tapSankakuKansu2)
            {
                this.txtSankaku2Length.Focus();
            }
            else if (this.tabSpecialCalu.SelectedTab == this.tapSankakuKansu3)
            {
                this.txtSankaku3Angle.Focus();
            }
        }

        /// <summary>
        /// 「計算」ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCaculate_Click(object sender, EventArgs e)
        {
            // Slope-page results, kept as decimal so that Math.Round with MidpointRounding can be
            // applied to them; the other pages declare their own locals.
            decimal w_Edge = 0m;
            decimal w_Edge2 = 0m;
            decimal w_Length = 0m;
            decimal w_Weight = 0m;
            decimal w_Angle = 0m;

            // Any exception from parsing or converting ends up in the catch below, where it is
            // logged and no message is shown; labels already set by then keep their new text.
            try
            {
                // Slope page: short side a and long side b give the hypotenuse, the rise per 1000
                // of run, the hypotenuse of that 1000-run triangle and the angle in degrees.
                if (this.tabSpecialCalu.SelectedTab == this.tapKakudo)
                {
                    // Each empty field gets message CM00601 naming the field, then focus and an
                    // early return, so no label changes until both fields hold text.
                    if (BaseForm.PFunc.IsEmpty(this.txtKakudoWeight.Text))
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00601", new string[] { "短辺" });
                        MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtKakudoWeight.Focus();
                        return;
                    }

                    if (BaseForm.PFunc.IsEmpty(this.txtKakudoLength.Text))
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00601", new string[] { "長辺" });
                        MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtKakudoLength.Focus();
                        return;
                    }

                    // The designer sets both slope fields to whole numbers from 1 to 99999, so the
                    // divisions by b below assume b is not 0.
                    double w_Weight_Assign = BaseForm.PFunc.StringToDouble(this.txtKakudoWeight.Text);
                    double w_Length_Assign = BaseForm.PFunc.StringToDouble(this.txtKakudoLength.Text);


                    // Pythagoras on the entered sides: a=300, b=400 gives sqrt(90000+160000)=500.
                    w_Edge = BaseForm.PFunc.ObjectToDecimal(Math.Sqrt(w_Weight_Assign * w_Weight_Assign + w_Length_Assign * w_Length_Assign));
                    // Scales the rise to a run of 1000: with a=300, b=400, 1000/400*300 = 750.
                    w_Weight = BaseForm.PFunc.ObjectToDecimal(1000 / w_Length_Assign * w_Weight_Assign);

                    double w_Weight_2 = 1000 / w_Length_Assign * w_Weight_Assign;
                    // Hypotenuse of the scaled triangle, rise 750 over run 1000:
                    // sqrt(562500+1000000) = 1250.
                    w_Edge2 = BaseForm.PFunc.ObjectToDecimal(Math.Sqrt(w_Weight_2 * w_Weight_2 + (1000 * 1000)));

                    // atan(a/b) converted from radians to degrees: atan(0.75) is about 36.87°,
                    // shown as 37°.
                    w_Angle = BaseForm.PFunc.ObjectToDecimal(Math.Atan(w_Weight_Assign / w_Length_Assign) * (180 / Math.PI));

                    //1以下の場合は「1」にする
                    if (w_Weight < 1)
                    {
                        // A very flat slope such as a=1, b=99999 gives a rise near 0.01, which is
                        // shown as 1 and not as 0.
                        this.lblKakudoWeight.Text = "1";
                    }
                    else
                    {
                        // AwayFromZero makes a value of 2.5 show as 3; the default banker's
                        // rounding would give 2.
                        this.lblKakudoWeight.Text = Math.Round(w_Weight, 0, MidpointRounding.AwayFromZero).ToString();
                    }

                    //1以下の場合は「1」にする
                    if (w_Edge2 < 1)
                    {
                        this.lblKakudoEdge2.Text = "1";
                    }
                    else
                    {
                        this.lblKakudoEdge2.Text = Math.Round(w_Edge2, 0, MidpointRounding.AwayFromZero).ToString();
                    }

                    //1以下の場合は「1」にする
                    if (w_Angle < 1)
                    {
                        this.lblKakudoAngle.Text = "1°";
                    }
                    else
                    {
                        // The degree sign is appended only for display, so the label text cannot
                        // be parsed back as a number.
                        this.lblKakudoAngle.Text = Math.Round(w_Angle, 0, MidpointRounding.AwayFromZero).ToString() + "°";
                    }

                    //1以下の場合は「1」にする
                    if (w_Edge < 1)
                    {
                        this.lblKakudoEdge.Text = "1";
                    }
                    else
                    {
                        this.lblKakudoEdge.Text = Math.Round(w_Edge, 0, MidpointRounding.AwayFromZero).ToString();
                    }

                    // The run of the scaled triangle is fixed at 1000, and the weight and Edge2
                    // labels above are relative to it.
                    this.lblKakudoLength.Text = "1000";
                }
                else if (this.tabSpecialCalu.SelectedTab == this.tapKaidan)
                {
                    // Checked in the order riser, tread, slab, so the first empty field gets the
                    // message and the focus.
                    if (BaseForm.PFunc.IsEmpty(this.txtKaidanHeight.Text))
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00601", new string[] { "蹴上の高さ" });
                        MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtKaidanHeight.Focus();
                        return;
                    }

                    if (BaseForm.PFunc.IsEmpty(this.txtKaidanLength.Text))
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00601", new string[] { "踏面の長さ" });
                        MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtKaidanLength.Focus();
                        return;
                    }

                    if (BaseForm.PFunc.IsEmpty(this.txtKaidanAtushi.Text))
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00601", new string[] { "スラブの厚さ" });
                        MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtKaidanAtushi.Focus();
                        return;
                    }

                    // Each radio branch parses these again; if none were checked, all answers
                    // would stay 0 and every label would show 1.
                    double w_Assign_Height = 0;     //蹴上の高さ
                    double w_Assign_Length = 0;     //踏面の長さ
                    double w_Assign_Atushi = 0;     //スラブの厚さ

                    decimal w_Answer_Height = 0;    //計算結果蹴上の高さ
                    decimal w_Answer_Length = 0;    //計算結果踏面の長さ
                    decimal w_Answer_Atushi = 0;    //計算結果斜辺の長さ

                    // Option 1 adds a flat 50 to riser and tread and ignores the slab: h=200,
                    // l=250 gives 250 and 300.
                    if (this.rbKaidan1.Checked) //・ 蹴上　　踏面とも+50mmで計算する。
                    {
                        w_Assign_Height = BaseForm.PFunc.StringToDouble(this.txtKaidanHeight.Text);
                        w_Assign_Length = BaseForm.PFunc.StringToDouble(this.txtKaidanLength.Text);
                        w_Assign_Atushi = BaseForm.PFunc.StringToDouble(this.txtKaidanAtushi.Text);

                        w_Answer_Height = BaseForm.PFunc.ObjectToDecimal(w_Assign_Height) + 50;
                        w_Answer_Length = BaseForm.PFunc.ObjectToDecimal(w_Assign_Length) + 50;
                        // In all three options the slant length is taken from the entered riser
                        // and tread, not the adjusted ones: h=200, l=250 gives sqrt(102500), about
                        // 320.16, shown as 320.
                        w_Answer_Atushi = BaseForm.PFunc.ObjectToDecimal(Math.Sqrt(w_Assign_Height * w_Assign_Height + w_Assign_Length * w_Assign_Length));
                    }
                    else if (this.rbKaidan2.Checked) //・　蹴上　踏面ともスラブ厚の1/2を足して計算する。
                    {
                        w_Assign_Height = BaseForm.PFunc.StringToDouble(this.txtKaidanHeight.Text);
                        w_Assign_Length = BaseForm.PFunc.StringToDouble(this.txtKaidanLength.Text);
                        w_Assign_Atushi = BaseForm.PFunc.StringToDouble(this.txtKaidanAtushi.Text);

                        // Option 2 adds half the slab thickness to both: h=200, l=250, t=150 gives
                        // 275 and 325.
                        w_Answer_Height = BaseForm.PFunc.ObjectToDecimal(w_Assign_Height + w_Assign_Atushi / 2);
                        w_Answer_Length = BaseForm.PFunc.ObjectToDecimal(w_Assign_Length + w_Assign_Atushi / 2);
                        w_Answer_Atushi = BaseForm.PFunc.ObjectToDecimal(Math.Sqrt(w_Assign_Height * w_Assign_Height + w_Assign_Length * w_Assign_Length));
                    }
                    else if (this.rbKaidan3.Checked)
                    {
                        //・　蹴あげは、スラブ厚の1/2を足して計算する。踏面はスラブ厚の2/3を足して計算する
                        w_Assign_Height = BaseForm.PFunc.StringToDouble(this.txtKaidanHeight.Text);
                        w_Assign_Length = BaseForm.PFunc.StringToDouble(this.txtKaidanLength.Text);
                        w_Assign_Atushi = BaseForm.PFunc.StringToDouble(this.txtKaidanAtushi.Text);

                        w_Answer_Height = BaseForm.PFunc.ObjectToDecimal(w_Assign_Height + w_Assign_Atushi / 2);
                        // Option 3 adds two thirds of the slab to the tread as two separate
                        // thirds: l=250, t=150 gives 250+50+50 = 350, while the riser still gets
                        // t/2.
                        w_Answer_Length = BaseForm.PFunc.ObjectToDecimal(w_Assign_Length + w_Assign_Atushi / 3 + w_Assign_Atushi / 3);
                        w_Answer_Atushi = BaseForm.PFunc.ObjectToDecimal(Math.Sqrt(w_Assign_Height * w_Assign_Height + w_Assign_Length * w_Assign_Length));
                    }

                    //1以下の場合は「1」にする
                    if (Math.Round(w_Answer_Height, 0, MidpointRounding.AwayFromZero) < 1)
                    {
                        // Here the value is rounded before the comparison, so 0.5 rounds to 1 and
                        // shows as 1 anyway.
                        this.lblKaidanHeight.Text = (1).ToString();
                    }
                    else
                    {
                        this.lblKaidanHeight.Text = (Math.Round(w_Answer_Height, 0, MidpointRounding.AwayFromZero)).ToString();
                    }

                    //1以下の場合は「1」にする
                    if (Math.Round(w_Answer_Length, 0, MidpointRounding.AwayFromZero) < 1)
                    {
                        this.lblKaidanLength.Text = (1).ToString();
                    }
                    else
                    {
                        this.lblKaidanLength.Text = (Math.Round(w_Answer_Length, 0, MidpointRounding.AwayFromZero)).ToString();
                    }

                    //1以下の場合は「1」にする
                    if (Math.Round(w_Answer_Atushi, 0, MidpointRounding.AwayFromZero) < 1)
                    {
                        this.lblKaidanAtushi.Text = (1).ToString();
                    }
                    else
                    {
                        this.lblKaidanAtushi.Text = (Math.Round(w_Answer_Atushi, 0, MidpointRounding.AwayFromZero)).ToString();
                    }
                }
                else if (this.tabSpecialCalu.SelectedTab == this.tapSankakuKansu1)
                {
                    // Triangle 1: from angle θ and hypotenuse c, finds the adjacent and opposite
                    // sides. The angle is checked first, even though the clear button focuses the
                    // length field.
                    if (BaseForm.PFunc.IsEmpty(this.txtSankaku1Angle.Text))
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00601", new string[] { "角度" });
                        MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtSankaku1Angle.Focus();
                        return;
                    }

                    if (BaseForm.PFunc.IsEmpty(this.txtSankaku1Edge.Text))
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00601", new string[] { "長さ" });
                        MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtSankaku1Edge.Focus();
                        return;
                    }

                    // Degrees times π/180 gives radians for Math.Sin and Math.Cos; the angle field
                    // is configured for 1 to 89.
                    double w_Solution1 = Math.Sin(BaseForm.PFunc.StringToDouble(this.txtSankaku1Angle.Text) * (Math.PI / 180)) *
                                         BaseForm.PFunc.StringToDouble(this.txtSankaku1Edge.Text);
                    double w_Solution2 = Math.Cos(BaseForm.PFunc.StringToDouble(this.txtSankaku1Angle.Text) * (Math.PI / 180)) *
                                         BaseForm.PFunc.StringToDouble(this.txtSankaku1Edge.Text);
                    decimal w_Answer1 = 0m;
                    decimal w_Answer2 = 0m;

                    // The cosine result goes to the Length label and the sine result to the Weight
                    // label: θ=30, c=1000 gives 866 and 500.
                    w_Answer1 = Math.Round(BaseForm.PFunc.ObjectToDecimal(w_Solution2), 0, MidpointRounding.AwayFromZero);
                    w_Answer2 = Math.Round(BaseForm.PFunc.ObjectToDecimal(w_Solution1), 0, MidpointRounding.AwayFromZero);

                    //1以下の場合は「1」にする
                    if (w_Answer1 < 1)
                    {
                        w_Answer1 = 1;
                    }
                    this.lblSankaku1Length.Text = w_Answer1.ToString();

                    //1以下の場合は「1」にする
                    if (w_Answer2 < 1)
                    {
                        w_Answer2 = 1;
                    }
                    this.lblSankaku1Weight.Text = w_Answer2.ToString();
                }
                else if (this.tabSpecialCalu.SelectedTab == this.tapSankakuKansu2)
                {
                    if (BaseForm.PFunc.IsEmpty(this.txtSankaku2Angle.Text))
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00601", new string[] { "角度" });
                        MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtSankaku2Angle.Focus();
                        return;
                    }

                    if (BaseForm.PFunc.IsEmpty(this.txtSankaku2Length.Text))
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00601", new string[] { "長さ" });
                        MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtSankaku2Length.Focus();
                        return;
                    }

                    // Triangle 2: from angle θ and adjacent side L, the opposite side is tan θ·L
                    // and the hypotenuse is L/cos θ; θ=45, L=1000 gives 1000 and 1414.
                    double w_Solution1 = Math.Tan(BaseForm.PFunc.StringToDouble(this.txtSankaku2Angle.Text) * (Math.PI / 180)) * BaseForm.PFunc.StringToDouble(this.txtSankaku2Length.Text);
                    double w_Solution2 = (BaseForm.PFunc.StringToDouble(this.txtSankaku2Length.Text) / Math.Cos(BaseForm.PFunc.StringToDouble(this.txtSankaku2Angle.Text) * (Math.PI / 180)));
                    decimal w_Answer1 = 0m;
                    decimal w_Answer2 = 0m;

                    // Rounding to a whole number absorbs floating error such as tan 45° giving
                    // slightly under 1, so the output stays 1000.
                    w_Answer1 = Math.Round(BaseForm.PFunc.ObjectToDecimal(w_Solution2), 0, MidpointRounding.AwayFromZero);
                    w_Answer2 = Math.Round(BaseForm.PFunc.ObjectToDecimal(w_Solution1), 0, MidpointRounding.AwayFromZero);

                    //1以下の場合は「1」にする
                    if (w_Answer1 < 1)
                    {
                        w_Answer1 = 1;
                    }
                    this.lblSankaku2Edge.Text = w_Answer1.ToString();

                    //1以下の場合は「1」にする
                    if (w_Answer2 < 1)
                    {
                        w_Answer2 = 1;
                    }
                    this.lblSankaku2Weight.Text = w_Answer2.ToString();
                }
                else if (this.tabSpecialCalu.SelectedTab == this.tapSankakuKansu3)
                {
                    if (BaseForm.PFunc.IsEmpty(this.txtSankaku3Angle.Text))
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00601", new string[] { "角度" });
                        MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtSankaku3Angle.Focus();
                        return;
                    }

                    if (BaseForm.PFunc.IsEmpty(this.txtSankaku3Weigth.Text))
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00601", new string[] { "長さ" });
                        MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtSankaku3Weigth.Focus();
                        return;
                    }

                    // Triangle 3: from angle θ and opposite side W, the adjacent side is W/tan θ
                    // and the hypotenuse is W/sin θ; θ=30, W=500 gives 866 and 1000.
                    double w_Solution1 = BaseForm.PFunc.StringToDouble(this.txtSankaku3Weigth.Text) /
                                         Math.Tan(BaseForm.PFunc.StringToDouble(this.txtSankaku3Angle.Text) * (Math.PI / 180));
                    double w_Solution2 = BaseForm.PFunc.StringToDouble(this.txtSankaku3Weigth.Text) /
                                         Math.Sin(BaseForm.PFunc.StringToDouble(this.txtSankaku3Angle.Text) * (Math.PI / 180));
                    decimal w_Answer1 = 0m;
                    decimal w_Answer2 = 0m;

                    w_Answer1 = Math.Round(BaseForm.PFunc.ObjectToDecimal(w_Solution1), 0, MidpointRounding.AwayFromZero);
                    w_Answer2 = Math.Round(BaseForm.PFunc.ObjectToDecimal(w_Solution2), 0, MidpointRounding.AwayFromZero);

                    //1以下の場合は「1」にする
                    if (w_Answer1 < 1)
                    {
                        w_Answer1 = 1;
                    }
                    this.lblSankaku3Length.Text = w_Answer1.ToString();

                    //1以下の場合は「1」にする
                    if (w_Answer2 < 1)
                    {
                        w_Answer2 = 1;
                    }
                    this.lblSankaku3Edge.Text = w_Answer2.ToString();
                }
            }
            catch (Exception ex)
            {
                // The error is only written to the log and the dialog stays open with whatever it
                // showed before the failure.
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 「閉じる」ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 特殊計算TAB変更
        /// </summary>
        /// <remarks>特殊計算を計算クリアする</remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabSpecialCalu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The indexes follow the order in which the pages were added to the tab control, from
            // slope (0) to triangle 3 (4). Only the page being entered is reset; the pages left
            // behind keep their values until revisited.
            switch (this.tabSpecialCalu.SelectedIndex)
            {
                //角度/1000
                case 0:
                    this.txtKakudoWeight.Text = "";
                    this.txtKakudoLength.Text = "";
                    this.lblKakudoEdge.Text = "";
                    this.lblKakudoWeight.Text = "";
                    this.lblKakudoLength.Text = "";
                    this.lblKakudoEdge2.Text = "";
                    this.lblKakudoAngle.Text = "";
                    break;
                //階段
                case 1:
                    this.txtKaidanHeight.Text = "";
                    this.txtKaidanLength.Text = "";
                    this.txtKaidanAtushi.Text = "";
                    this.lblKaidanHeight.Text = "";
                    this.lblKaidanLength.Text = "";
                    this.lblKaidanAtushi.Text = "";
                    break;
                //三角関数①
                case 2:
                    this.txtSankaku1Angle.Text = "";
                    this.txtSankaku1Edge.Text = "";
                    this.lblSankaku1Length.Text = "";
                    this.lblSankaku1Weight.Text = "";
                    break;
                //三角関数②
                case 3:
                    this.txtSankaku2Angle.Text = "";
                    this.txtSankaku2Length.Text = "";
                    this.lblSankaku2Edge.Text = "";
                    this.lblSankaku2Weight.Text = "";
                    break;
                //三角関数③
                case 4:
                    this.txtSankaku3Weigth.Text = "";
                    this.txtSankaku3Angle.Text = "";
                    this.lblSankaku3Length.Text = "";
                    this.lblSankaku3Edge.Text = "";
                    break;
            }
        }
    }
}
