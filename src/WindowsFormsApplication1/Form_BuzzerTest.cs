using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 蜂鸣器测试确认界面
    /// </summary>
    public partial class Form_BuzzerTest : Form
    {
        /// <summary>
        /// 测试结果
        /// </summary>
        private bool TestResult = false;

        public Form_BuzzerTest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取测试结果
        /// </summary>
        public bool GetTestResult()
        {
            return TestResult;
        }
    }
}
