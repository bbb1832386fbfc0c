/*
 * A CheckBox that handles a Space key press and one other mouse message itself. It moves focus to
 * the parent and back, raises Click through OnClick, and then consumes the message so the base
 * control does not process it as well.
 */
using System;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// CheckBox拡張（フォーカス有）
    /// </summary>
    public class CheckBoxPlus : CheckBox
    {
        private System.ComponentModel.IContainer components;
        private const int WM_KEYDOWN = 0x100;
        public CheckBoxPlus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Space Key Code = 32(0x20)
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_KEYDOWN:
                {
                    // This only acts when a parent exists. With no parent, the key falls through
                    // to the normal CheckBox handling at the end.
                    if ((int)m.WParam == 0x20)
                    {
                        if (this.Parent != null)
                        {
                            // Focusing the parent first makes the box take focus anew, even when
                            // it already had it.
                            this.Parent.Focus();
                            this.Focus();
                            this.OnClick(new EventArgs());
                            return;
                        }
                    }
                    break;
                }
                // This message takes the same focus-and-click path as the Space key. Returning
                // skips base.WndProc for it.
                case 0x201:
                {
                    // クリック処理
                    if (this.Parent != null)
                    {
                        this.Parent.Focus();
                        this.Focus();
                        this.OnClick(new EventArgs());
                        return;
                    }
                    break;
                }
            }
            base.WndProc(ref m);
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
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
