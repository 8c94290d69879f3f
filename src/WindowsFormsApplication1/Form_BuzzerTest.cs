/*
 * Shows a yes/no dialog in which the operator confirms whether the buzzer sounded; the caller
 * shows it, then reads GetTestResult after it closes. Only the Yes button leaves true; Esc
 * (CancelButton) or No leave false.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 蜂鸣器测试确认界面：操作员确认蜂鸣器是否鸣响
    /// </summary>
    public partial class Form_BuzzerTest : Form
    {
        /// <summary>
        /// 测试结果（每次显示时复位为false，点"是"为true）
        /// </summary>
        private bool TestResult = false;

        public Form_BuzzerTest()
        {
            InitializeComponent();
            InitEventHandle();
        }

        #region 初始化
        private void InitEventHandle()
        {
            this.VisibleChanged += Form_BuzzerTest_VisibleChanged;
            button_yes.Click += button_yes_Click;
            button_no.Click += button_no_Click;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Resetting on each showing lets one instance be reused for repeated tests. The Visible
        /// check matters because this event also fires when Close hides the form, and a reset then
        /// would erase a Yes answer.
        /// </summary>
        private void Form_BuzzerTest_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                TestResult = false;
            }
        }

        private void button_yes_Click(object sender, EventArgs e)
        {
            TestResult = true;
            this.Close();
        }

        private void button_no_Click(object sender, EventArgs e)
        {
            TestResult = false;
            this.Close();
        }
        #endregion

        #region 接口函数
        /// <summary>
        /// 获取测试结果
        /// </summary>
        public bool GetTestResult()
        {
            return TestResult;
        }
        #endregion
    }
}
