/*
 * Registration dialog. The constructor loads the stored registration, preselects the stored
 * permission and fills in the installation company. OK accepts only a non-empty company with a
 * password that ProjectInfo accepts. It then stores the company as both the installation and the
 * current company, saves, sets EnrollOK and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace BMS_TOOL
{
    /// <summary>
    /// 注册界面：输入公司、权限和日期密码，校验通过后保存注册信息
    /// </summary>
    public partial class Form_Enroll : Form
    {
        /// <summary>
        /// 本次注册是否成功
        /// </summary>
        public static bool EnrollOK = false;

        public Form_Enroll()
        {
            InitializeComponent();
            EnrollInfo.Load();
            // IndexOf returns -1 when the stored permission is not one of the three items, for
            // example empty after a failed load, so the selection falls back to index 2.
            int index = comboBox_property.Items.IndexOf(EnrollInfo.Property);
            comboBox_property.SelectedIndex = (index < 0) ? 2 : index;
            textBox_company.Text = EnrollInfo.InstallationCompany;
        }

        /// <summary>
        /// 公司不为空且密码有效
        /// </summary>
        public bool CheckPassword(string password, string installationCompany)
        {
            // The password is checked only when a company was entered.
            return !string.IsNullOrEmpty(installationCompany) && ProjectInfo.IsCheckPasswordOk(password);
        }

        /// <summary>
        /// 电池所属公司是否为当前用户公司
        /// </summary>
        public static bool CheckCompanyBattery(string companyName)
        {
            // This is an exact, case-sensitive string comparison.
            return companyName == EnrollInfo.UserCompany;
        }

        #region"事件处理"
        private void button_ok_Click(object sender, EventArgs e)
        {
            string company = textBox_company.Text.Trim();
            if (!CheckPassword(textBox_password.Text, company))
            {
                MessageBox.Show(csv.Language.GetLanguage("密码错误"));
                return;
            }
            EnrollInfo.Property = comboBox_property.Text;
            EnrollInfo.Password = textBox_password.Text;
            EnrollInfo.InstallationCompany = company;
            EnrollInfo.UserCompany = company;
            EnrollInfo.Save();
            // The flag is static, so once set it stays true for the rest of the process.
            EnrollOK = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return Cancel; nothing is
            // saved and EnrollOK is not changed.
            this.Close();
        }
        #endregion
    }
}
