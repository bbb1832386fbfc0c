using System;
using System.Reflection;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public partial class PAboutBox : BaseForm
    {
        /// <summary>
        /// コンストラクタ：アセンブリの情報を表示する
        /// </summary>
        public PAboutBox()
        {
            InitializeComponent();
            // This reads the assembly that contains this form.
            Assembly assembly = Assembly.GetExecutingAssembly();
            this.lblProductName.Text = GetAttribute<AssemblyProductAttribute>(assembly, a => a.Product);
            this.lblVersion.Text = string.Format("バージョン {0}", assembly.GetName().Version);
            this.lblCopyright.Text = GetAttribute<AssemblyCopyrightAttribute>(assembly, a => a.Copyright);
            this.lblCompanyName.Text = GetAttribute<AssemblyCompanyAttribute>(assembly, a => a.Company);
            this.txtDescription.Text = GetAttribute<AssemblyDescriptionAttribute>(assembly, a => a.Description);
        }

        /// <summary>
        /// アセンブリ属性の値(属性がなければ空)
        /// </summary>
        private static string GetAttribute<T>(Assembly assembly, Func<T, string> value) where T : Attribute
        {
            // If the attribute is absent, GetCustomAttribute returns null, which becomes an empty
            // label. Two or more instances of one attribute make it throw.
            T attribute = (T)Attribute.GetCustomAttribute(assembly, typeof(T));
            return attribute == null ? "" : value(attribute);
        }

        /// <summary>
        /// OKボタンをクリックした場合
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
