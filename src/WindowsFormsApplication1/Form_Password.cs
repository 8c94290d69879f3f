/*
 * A password prompt whose single instance is shown again and again. Each time it becomes visible
 * it clears the box and focuses it. OK stores the text in InputPassword and sets Sure, Cancel
 * clears Sure, and both close the form, after which the caller reads the two fields.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 密码确认界面（调用方每次显示前复位Sure和InputPassword）
    /// </summary>
    public partial class Form_Password : Form
    {
        /// <summary>
        /// 是否点击了确定
        /// </summary>
        public bool Sure = false;

        /// <summary>
        /// 输入的密码
        /// </summary>
        public string InputPassword = "";

        /// <summary>
        /// Handlers are attached here rather than in FormInit, so the dialog is ready as soon as it
        /// is constructed.
        /// </summary>
        public Form_Password()
        {
            InitializeComponent();
            InitEventHandle();
        }

        #region 初始化
        ///<summary>
        /// 初始化事件
        ///</summary>
        private void InitEventHandle()
        {
            // VisibleChanged fires on both show and hide; the handler acts only on show.
            this.VisibleChanged += Form_Password_VisibleChanged;
            button_ok.Click += button_ok_Click;
            button_cancel.Click += button_cancel_Click;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 同一实例重复使用，每次显示时清空密码框
        /// </summary>
        private void Form_Password_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Clearing on each show keeps an earlier entry from being submitted again.
                textBox_password.Text = "";
                this.ActiveControl = textBox_password;
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // The text is copied before Close, so the caller can read it after the dialog is gone.
            InputPassword = textBox_password.Text;
            Sure = true;
            this.Close();
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves InputPassword unchanged, so only Sure tells the caller whether the
            // value is new.
            Sure = false;
            this.Close();
        }
        #endregion
    }
}
