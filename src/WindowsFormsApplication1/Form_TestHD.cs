using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 换电测试项目配置界面
    /// </summary>
    public partial class Form_TestHD : Form
    {
        /// <summary>
        /// 测试项目是否配置完成（确定）
        /// </summary>
        public static bool IsOK = false;

        /// <summary>
        /// 是否以管理员权限打开
        /// </summary>
        public static bool IsAdmin = false;

        public Form_TestHD()
        {
            InitializeComponent();
        }
    }
}
