using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 加工明細(ProcessDetail)の見出し。列の位置は ProcessDetail と同じ。
    /// 左端の chkAll で全行の選択・解除をする(DetailInput が Click を受ける)。
    /// </summary>
    public partial class ProcessHeader : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProcessHeader()
        {
            InitializeComponent();
        }
    }
}
