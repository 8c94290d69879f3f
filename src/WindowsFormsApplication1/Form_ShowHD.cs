/*
 * Fixed 400×300 dialog, centered on its parent, with no controls or behaviour of its own.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 换电测试信息显示界面
    /// </summary>
    public partial class Form_ShowHD : Form
    {
        public Form_ShowHD()
        {
            InitializeComponent();
        }
    }
}
