/*
 * Carries the string taken from an IME composition to handlers of the TextBoxPlus events; the text
 * can be given at construction or set later through InputString.
 */
using System;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// IME変換確定イベントの引数。
    /// </summary>
    [Serializable]
    public class ImeCompositionEventArgs : System.EventArgs
    {
        private string str;

        public ImeCompositionEventArgs()
        {
        }

        public ImeCompositionEventArgs(string str)
        {
            this.str = str;
        }

        public string InputString
        {
            get { return str; }
            set { str = value; }
        }
    }
}
