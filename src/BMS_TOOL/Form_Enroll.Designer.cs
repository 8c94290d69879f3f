namespace BMS_TOOL
{
    partial class Form_Enroll
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.label_company = new System.Windows.Forms.Label();
            this.label_property = new System.Windows.Forms.Label();
            this.label_password = new System.Windows.Forms.Label();
            this.textBox_company = new System.Windows.Forms.TextBox();
            this.comboBox_property = new System.Windows.Forms.ComboBox();
            this.textBox_password = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_company
            // 
            this.label_company.Location = new System.Drawing.Point(20, 23);
            this.label_company.Name = "label_company";
            this.label_company.Size = new System.Drawing.Size(80, 20);
            this.label_company.Text = "公司";
            // 
            // label_property
            // 
            this.label_property.Location = new System.Drawing.Point(20, 58);
            this.label_property.Name = "label_property";
            this.label_property.Size = new System.Drawing.Size(80, 20);
            this.label_property.Text = "权限";
            // 
            // label_password
            // 
            this.label_password.Location = new System.Drawing.Point(20, 93);
            this.label_password.Name = "label_password";
            this.label_password.Size = new System.Drawing.Size(80, 20);
            this.label_password.Text = "密码";
            // 
            // textBox_company
            // 
            this.textBox_company.Location = new System.Drawing.Point(110, 20);
            this.textBox_company.Name = "textBox_company";
            this.textBox_company.Size = new System.Drawing.Size(180, 21);
            // 
            // comboBox_property
            // 
            this.comboBox_property.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_property.Items.AddRange(new object[] { "管理员", "供应商", "客户" });
            this.comboBox_property.Location = new System.Drawing.Point(110, 55);
            this.comboBox_property.Name = "comboBox_property";
            this.comboBox_property.Size = new System.Drawing.Size(180, 20);
            // 
            // textBox_password
            // 
            this.textBox_password.Location = new System.Drawing.Point(110, 90);
            this.textBox_password.Name = "textBox_password";
            this.textBox_password.PasswordChar = '*';
            this.textBox_password.Size = new System.Drawing.Size(180, 21);
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(60, 130);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(80, 28);
            this.button_ok.Text = "确定";
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(170, 130);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(80, 28);
            this.button_cancel.Text = "取消";
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // Form_Enroll
            // 
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(320, 175);
            this.Controls.Add(this.label_company);
            this.Controls.Add(this.label_property);
            this.Controls.Add(this.label_password);
            this.Controls.Add(this.textBox_company);
            this.Controls.Add(this.comboBox_property);
            this.Controls.Add(this.textBox_password);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Enroll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "注册";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label label_company;
        private System.Windows.Forms.Label label_property;
        private System.Windows.Forms.Label label_password;
        private System.Windows.Forms.TextBox textBox_company;
        private System.Windows.Forms.ComboBox comboBox_property;
        private System.Windows.Forms.TextBox textBox_password;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
    }
}
