/*
 * Form whose only code builds the controls defined in its designer part.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 换电测试限值界面
    /// </summary>
    public partial class Form_HD_Limit : Form
    {
        public Form_HD_Limit()
        {
            InitializeComponent();
        }
    }
}
