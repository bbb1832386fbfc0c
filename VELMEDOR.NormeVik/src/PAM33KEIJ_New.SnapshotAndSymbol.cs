/*
 * Compares two form snapshots to see whether anything on the screen has changed, and opens a
 * calculation-symbol input window whose button events edit txtCalculation at the cursor. It also
 * reads the canvas text font style from the application settings into a dictionary, and writes
 * such a dictionary back. The reading and writing methods use the same setting keys, so a
 * dictionary from GetCanvasTextFontStyle can be passed straight to SaveCanvasTextFontStyle.
 */
using VELMEDOR.NormeVik.Properties;
using DrawKit;
using DrawKitAPI;
using GrapeCity.ActiveReports;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Input;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    public partial class PAM33KEIJ_New : BaseForm
    {
        /// <summary>
        /// Returns true only when every compared field matches, and stops at the first difference.
        /// Two null snapshots count as equal, and exactly one null counts as different.
        /// </summary>
        private bool CompareFormDataSnapshots(FormDataSnapshot originalData, FormDataSnapshot currentData)
        {
            if (originalData == null && currentData == null)
                return true;

            if (originalData == null || currentData == null)
                return false;

            // 比较基本属性
            if (originalData.ShapeType != currentData.ShapeType)
                return false;

            if (originalData.ProcessMethod != currentData.ProcessMethod)
                return false;

            if (originalData.Variety != currentData.Variety)
                return false;

            if (originalData.HunchInput != currentData.HunchInput)
                return false;

            if (originalData.BandDivision != currentData.BandDivision)
                return false;

            if (originalData.MarkingInput != currentData.MarkingInput)
                return false;

            if (originalData.ShapeGroup != currentData.ShapeGroup)
                return false;

            if (originalData.BendingFrequency != currentData.BendingFrequency)
                return false;

            // WBMP图像比较
            if (originalData.BitmapHash != currentData.BitmapHash)
                return false;


            // 要望No208 計算式
            if (originalData.D != currentData.D)
                return false;
            if (originalData.N != currentData.N)
                return false;
            if (originalData.S != currentData.S)
                return false;

            if (originalData.CalculationFormula != currentData.CalculationFormula)
                return false;

            // Both LablesInfo and NumsInfo must hold at least 15 entries in each snapshot, or
            // indexing throws. Entries past index 14 are never compared.
            for (int i = 0; i < 15; i++)
            {
                if (originalData.LablesInfo[i] != currentData.LablesInfo[i])
                {
                    return false;
                }
                if (originalData.NumsInfo[i] != currentData.NumsInfo[i])
                {
                    return false;
                }
            }

            return true; // 所有属性都相同
        }

        // 要望No208 計算式
        /// <summary>
        /// 計算記号の入力画面を起動する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OpenComputeSymbol_Click(object sender, EventArgs e)
        {
            // The handlers below capture txtCalculation, so every button press in the symbol
            // window edits this form's formula box directly.
            var form = new FComputationalSymbol();

            // 追加記号時
            form.OnAddSymbol += (string parm) =>
            {
                // Inserts the symbol at the cursor and moves the cursor to just after it. For
                // example, with text "AB", cursor 1 and symbol "+", the result is "A+B" with the
                // cursor at 2.
                var startIndex = txtCalculation.SelectionStart;

                // テキスト変更
                txtCalculation.Text = txtCalculation.Text.Insert(startIndex, parm);
                // カーソル位置を挿入した文字列の最後に変更
                txtCalculation.SelectionStart = startIndex + parm.Length;
            };

            // AC時
            form.OnAC += () =>
            { 
                // テキスト初期化
                txtCalculation.Text = "";
            };

            // BS時
            form.OnBS += () =>
            {
                // Backspace removes the character before the cursor. With "A+B" and the cursor at
                // 2, index 1 is removed, giving "AB" with the cursor at 1.
                var startIndex = txtCalculation.SelectionStart;
                // With the cursor at the very start there is nothing before it, so nothing is
                // removed.
                if (startIndex <= 0) return;

                // カーソル位置の前の文字を削除
                txtCalculation.Text = txtCalculation.Text.Remove(startIndex - 1, 1);
                // カーソル位置を操作前の位置に変更
                txtCalculation.SelectionStart = startIndex - 1;
            };

            // Del時
            form.OnDel += () =>
            {
                // Delete removes the character after the cursor and leaves the cursor where it
                // was.
                var startIndex = txtCalculation.SelectionStart;
                // With the cursor at the end there is no character after it, and Remove would
                // throw, so it returns early.
                if (startIndex == txtCalculation.Text.Length) return;

                // カーソル位置の文字を削除
                txtCalculation.Text = txtCalculation.Text.Remove(txtCalculation.SelectionStart, 1);
                // カーソル位置を操作前の位置に変更
                txtCalculation.SelectionStart = startIndex;
            };

            // Show is non-modal and passes this form as the owner, so the user can keep working
            // while the symbol window raises its events.
            form.Show(this);
        }

        // 添加在 PAM33KEIJ_New 類的方法
        private Dictionary<string, string> GetCanvasTextFontStyle()
        {
            // Each dictionary key is the same as its setting name, which lets
            // SaveCanvasTextFontStyle write the entries back unchanged.
            var styles = new Dictionary<string, string>();
            string sDefVal = "";

            // 获取字体
            sDefVal = PFunc.GetSettingValue(Config.AppSettings.Settings, "CanvasForm_FontFamily", "ＭＳ ゴシック");
            styles.Add("CanvasForm_FontFamily", sDefVal);

            // 获取字号
            sDefVal = PFunc.GetSettingValue(Config.AppSettings.Settings, "CanvasForm_TextSize", "8");
            styles.Add("CanvasForm_TextSize", sDefVal);

            // 获取粗体
            sDefVal = PFunc.GetSettingValue(Config.AppSettings.Settings, "CanvasForm_Blod", "false");
            styles.Add("CanvasForm_Blod", sDefVal);

            // 获取斜体
            sDefVal = PFunc.GetSettingValue(Config.AppSettings.Settings, "CanvasForm_Italic", "false");
            styles.Add("CanvasForm_Italic", sDefVal);

            // 获取下划线
            sDefVal = PFunc.GetSettingValue(Config.AppSettings.Settings, "CanvasForm_Underline", "false");
            styles.Add("CanvasForm_Underline", sDefVal);

            // 获取删除线
            sDefVal = PFunc.GetSettingValue(Config.AppSettings.Settings, "CanvasForm_Strikethrough", "false");
            styles.Add("CanvasForm_Strikethrough", sDefVal);

            // 获取文本对齐方式
            sDefVal = PFunc.GetSettingValue(Config.AppSettings.Settings, "CanvasForm_TextAlignment", "Left");
            styles.Add("CanvasForm_TextAlignment", sDefVal);

            return styles;
        }

        // 添加在 PAM33KEIJ_New 類的方法
        private void SaveCanvasTextFontStyle(Dictionary<string, string> styles)
        {
            // 保存设置
            if (Config != null)
            {
                // Each key is written to the in-memory settings first. Nothing reaches the
                // configuration file until Save runs once after the loop.
                foreach (var style in styles)
                {
                    PFunc.SetSettingValue(Config.AppSettings.Settings, style.Key, style.Value);
                }
                Config.Save();
            }
        }
        /// <summary>
        /// Disposes the designer-created components only on an explicit dispose, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
