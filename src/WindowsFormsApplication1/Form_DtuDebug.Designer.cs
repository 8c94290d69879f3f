namespace WindowsFormsApplication1
{
    partial class Form_DtuDebug
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Dtu = new System.Windows.Forms.GroupBox();
            this.groupBox_BmsStatus = new System.Windows.Forms.GroupBox();
            this.groupBox_TSmart = new System.Windows.Forms.GroupBox();
            this.groupBox_ProductID = new System.Windows.Forms.GroupBox();
            this.groupBox_Mile = new System.Windows.Forms.GroupBox();
            this.groupBox_Secret = new System.Windows.Forms.GroupBox();
            this.button_ResetDtu = new System.Windows.Forms.Button();
            this.button_EnableDtuDebug = new System.Windows.Forms.Button();
            this.label_DebugType = new System.Windows.Forms.Label();
            this.numericUpDown_DebugType = new System.Windows.Forms.NumericUpDown();
            this.button_GetDtuDebug = new System.Windows.Forms.Button();
            this.textBox_DebugData = new System.Windows.Forms.TextBox();
            this.button_GetBmsStatus = new System.Windows.Forms.Button();
            this.textBox_BmsStatus = new System.Windows.Forms.TextBox();
            this.textBox_TSmartIP = new System.Windows.Forms.TextBox();
            this.button_GetTSmartIP = new System.Windows.Forms.Button();
            this.button_SetTSmartIP = new System.Windows.Forms.Button();
            this.label_DefaultProductID = new System.Windows.Forms.Label();
            this.textBox_DefaultProductID = new System.Windows.Forms.TextBox();
            this.button_SetDefaultProductID = new System.Windows.Forms.Button();
            this.label_NewProductID = new System.Windows.Forms.Label();
            this.textBox_NewProductID = new System.Windows.Forms.TextBox();
            this.button_SetNewProductID = new System.Windows.Forms.Button();
            this.label_CompanyID = new System.Windows.Forms.Label();
            this.textBox_CompanyID = new System.Windows.Forms.TextBox();
            this.button_SetCompanyID = new System.Windows.Forms.Button();
            this.label_Mile1 = new System.Windows.Forms.Label();
            this.textBox_Mile1 = new System.Windows.Forms.TextBox();
            this.label_Mile2 = new System.Windows.Forms.Label();
            this.textBox_Mile2 = new System.Windows.Forms.TextBox();
            this.label_Mile3 = new System.Windows.Forms.Label();
            this.textBox_Mile3 = new System.Windows.Forms.TextBox();
            this.button_SetMile = new System.Windows.Forms.Button();
            this.textBox_Secret = new System.Windows.Forms.TextBox();
            this.button_GetSecret = new System.Windows.Forms.Button();
            this.button_SetSecret = new System.Windows.Forms.Button();
            this.groupBox_Dtu.SuspendLayout();
            this.groupBox_BmsStatus.SuspendLayout();
            this.groupBox_TSmart.SuspendLayout();
            this.groupBox_ProductID.SuspendLayout();
            this.groupBox_Mile.SuspendLayout();
            this.groupBox_Secret.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DebugType)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Dtu
            // 
            this.groupBox_Dtu.Controls.Add(this.button_ResetDtu);
            this.groupBox_Dtu.Controls.Add(this.button_EnableDtuDebug);
            this.groupBox_Dtu.Controls.Add(this.label_DebugType);
            this.groupBox_Dtu.Controls.Add(this.numericUpDown_DebugType);
            this.groupBox_Dtu.Controls.Add(this.button_GetDtuDebug);
            this.groupBox_Dtu.Controls.Add(this.textBox_DebugData);
            this.groupBox_Dtu.Location = new System.Drawing.Point(3, 3);
            this.groupBox_Dtu.Name = "groupBox_Dtu";
            this.groupBox_Dtu.Size = new System.Drawing.Size(540, 400);
            this.groupBox_Dtu.TabIndex = 0;
            this.groupBox_Dtu.TabStop = false;
            this.groupBox_Dtu.Text = "DTU调试";
            // 
            // groupBox_BmsStatus
            // 
            this.groupBox_BmsStatus.Controls.Add(this.button_GetBmsStatus);
            this.groupBox_BmsStatus.Controls.Add(this.textBox_BmsStatus);
            this.groupBox_BmsStatus.Location = new System.Drawing.Point(3, 409);
            this.groupBox_BmsStatus.Name = "groupBox_BmsStatus";
            this.groupBox_BmsStatus.Size = new System.Drawing.Size(540, 293);
            this.groupBox_BmsStatus.TabIndex = 1;
            this.groupBox_BmsStatus.TabStop = false;
            this.groupBox_BmsStatus.Text = "BMS状态";
            // 
            // groupBox_TSmart
            // 
            this.groupBox_TSmart.Controls.Add(this.textBox_TSmartIP);
            this.groupBox_TSmart.Controls.Add(this.button_GetTSmartIP);
            this.groupBox_TSmart.Controls.Add(this.button_SetTSmartIP);
            this.groupBox_TSmart.Location = new System.Drawing.Point(549, 3);
            this.groupBox_TSmart.Name = "groupBox_TSmart";
            this.groupBox_TSmart.Size = new System.Drawing.Size(558, 70);
            this.groupBox_TSmart.TabIndex = 2;
            this.groupBox_TSmart.TabStop = false;
            this.groupBox_TSmart.Text = "T-Smart平台地址";
            // 
            // groupBox_ProductID
            // 
            this.groupBox_ProductID.Controls.Add(this.label_DefaultProductID);
            this.groupBox_ProductID.Controls.Add(this.textBox_DefaultProductID);
            this.groupBox_ProductID.Controls.Add(this.button_SetDefaultProductID);
            this.groupBox_ProductID.Controls.Add(this.label_NewProductID);
            this.groupBox_ProductID.Controls.Add(this.textBox_NewProductID);
            this.groupBox_ProductID.Controls.Add(this.button_SetNewProductID);
            this.groupBox_ProductID.Controls.Add(this.label_CompanyID);
            this.groupBox_ProductID.Controls.Add(this.textBox_CompanyID);
            this.groupBox_ProductID.Controls.Add(this.button_SetCompanyID);
            this.groupBox_ProductID.Location = new System.Drawing.Point(549, 79);
            this.groupBox_ProductID.Name = "groupBox_ProductID";
            this.groupBox_ProductID.Size = new System.Drawing.Size(558, 140);
            this.groupBox_ProductID.TabIndex = 3;
            this.groupBox_ProductID.TabStop = false;
            this.groupBox_ProductID.Text = "产品ID";
            // 
            // groupBox_Mile
            // 
            this.groupBox_Mile.Controls.Add(this.label_Mile1);
            this.groupBox_Mile.Controls.Add(this.textBox_Mile1);
            this.groupBox_Mile.Controls.Add(this.label_Mile2);
            this.groupBox_Mile.Controls.Add(this.textBox_Mile2);
            this.groupBox_Mile.Controls.Add(this.label_Mile3);
            this.groupBox_Mile.Controls.Add(this.textBox_Mile3);
            this.groupBox_Mile.Controls.Add(this.button_SetMile);
            this.groupBox_Mile.Location = new System.Drawing.Point(549, 225);
            this.groupBox_Mile.Name = "groupBox_Mile";
            this.groupBox_Mile.Size = new System.Drawing.Size(558, 70);
            this.groupBox_Mile.TabIndex = 4;
            this.groupBox_Mile.TabStop = false;
            this.groupBox_Mile.Text = "里程";
            // 
            // groupBox_Secret
            // 
            this.groupBox_Secret.Controls.Add(this.textBox_Secret);
            this.groupBox_Secret.Controls.Add(this.button_GetSecret);
            this.groupBox_Secret.Controls.Add(this.button_SetSecret);
            this.groupBox_Secret.Location = new System.Drawing.Point(549, 301);
            this.groupBox_Secret.Name = "groupBox_Secret";
            this.groupBox_Secret.Size = new System.Drawing.Size(558, 70);
            this.groupBox_Secret.TabIndex = 5;
            this.groupBox_Secret.TabStop = false;
            this.groupBox_Secret.Text = "秘钥";
            // 
            // button_ResetDtu
            // 
            this.button_ResetDtu.Location = new System.Drawing.Point(15, 25);
            this.button_ResetDtu.Name = "button_ResetDtu";
            this.button_ResetDtu.Size = new System.Drawing.Size(120, 30);
            this.button_ResetDtu.TabIndex = 0;
            this.button_ResetDtu.Text = "复位DTU";
            this.button_ResetDtu.UseVisualStyleBackColor = true;
            // 
            // button_EnableDtuDebug
            // 
            this.button_EnableDtuDebug.Location = new System.Drawing.Point(145, 25);
            this.button_EnableDtuDebug.Name = "button_EnableDtuDebug";
            this.button_EnableDtuDebug.Size = new System.Drawing.Size(120, 30);
            this.button_EnableDtuDebug.TabIndex = 1;
            this.button_EnableDtuDebug.Text = "开启DTU调试";
            this.button_EnableDtuDebug.UseVisualStyleBackColor = true;
            // 
            // label_DebugType
            // 
            this.label_DebugType.Location = new System.Drawing.Point(15, 70);
            this.label_DebugType.Name = "label_DebugType";
            this.label_DebugType.TabIndex = 2;
            this.label_DebugType.Text = "调试类型";
            this.label_DebugType.AutoSize = true;
            // 
            // numericUpDown_DebugType
            // 
            this.numericUpDown_DebugType.Location = new System.Drawing.Point(85, 67);
            this.numericUpDown_DebugType.Name = "numericUpDown_DebugType";
            this.numericUpDown_DebugType.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_DebugType.TabIndex = 3;
            this.numericUpDown_DebugType.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            // 
            // button_GetDtuDebug
            // 
            this.button_GetDtuDebug.Location = new System.Drawing.Point(180, 63);
            this.button_GetDtuDebug.Name = "button_GetDtuDebug";
            this.button_GetDtuDebug.Size = new System.Drawing.Size(120, 30);
            this.button_GetDtuDebug.TabIndex = 4;
            this.button_GetDtuDebug.Text = "读取调试信息";
            this.button_GetDtuDebug.UseVisualStyleBackColor = true;
            // 
            // textBox_DebugData
            // 
            this.textBox_DebugData.Location = new System.Drawing.Point(15, 105);
            this.textBox_DebugData.Name = "textBox_DebugData";
            this.textBox_DebugData.Size = new System.Drawing.Size(510, 280);
            this.textBox_DebugData.TabIndex = 5;
            this.textBox_DebugData.Multiline = true;
            this.textBox_DebugData.ReadOnly = true;
            this.textBox_DebugData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // button_GetBmsStatus
            // 
            this.button_GetBmsStatus.Location = new System.Drawing.Point(15, 25);
            this.button_GetBmsStatus.Name = "button_GetBmsStatus";
            this.button_GetBmsStatus.Size = new System.Drawing.Size(120, 30);
            this.button_GetBmsStatus.TabIndex = 0;
            this.button_GetBmsStatus.Text = "读取BMS状态";
            this.button_GetBmsStatus.UseVisualStyleBackColor = true;
            // 
            // textBox_BmsStatus
            // 
            this.textBox_BmsStatus.Location = new System.Drawing.Point(15, 65);
            this.textBox_BmsStatus.Name = "textBox_BmsStatus";
            this.textBox_BmsStatus.Size = new System.Drawing.Size(510, 215);
            this.textBox_BmsStatus.TabIndex = 1;
            this.textBox_BmsStatus.Multiline = true;
            this.textBox_BmsStatus.ReadOnly = true;
            this.textBox_BmsStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // textBox_TSmartIP
            // 
            this.textBox_TSmartIP.Location = new System.Drawing.Point(15, 28);
            this.textBox_TSmartIP.Name = "textBox_TSmartIP";
            this.textBox_TSmartIP.Size = new System.Drawing.Size(330, 21);
            this.textBox_TSmartIP.TabIndex = 0;
            // 
            // button_GetTSmartIP
            // 
            this.button_GetTSmartIP.Location = new System.Drawing.Point(355, 24);
            this.button_GetTSmartIP.Name = "button_GetTSmartIP";
            this.button_GetTSmartIP.Size = new System.Drawing.Size(90, 30);
            this.button_GetTSmartIP.TabIndex = 1;
            this.button_GetTSmartIP.Text = "读取";
            this.button_GetTSmartIP.UseVisualStyleBackColor = true;
            // 
            // button_SetTSmartIP
            // 
            this.button_SetTSmartIP.Location = new System.Drawing.Point(455, 24);
            this.button_SetTSmartIP.Name = "button_SetTSmartIP";
            this.button_SetTSmartIP.Size = new System.Drawing.Size(90, 30);
            this.button_SetTSmartIP.TabIndex = 2;
            this.button_SetTSmartIP.Text = "设置";
            this.button_SetTSmartIP.UseVisualStyleBackColor = true;
            // 
            // label_DefaultProductID
            // 
            this.label_DefaultProductID.Location = new System.Drawing.Point(15, 30);
            this.label_DefaultProductID.Name = "label_DefaultProductID";
            this.label_DefaultProductID.TabIndex = 0;
            this.label_DefaultProductID.Text = "默认产品ID";
            this.label_DefaultProductID.AutoSize = true;
            // 
            // textBox_DefaultProductID
            // 
            this.textBox_DefaultProductID.Location = new System.Drawing.Point(100, 27);
            this.textBox_DefaultProductID.Name = "textBox_DefaultProductID";
            this.textBox_DefaultProductID.Size = new System.Drawing.Size(345, 21);
            this.textBox_DefaultProductID.TabIndex = 1;
            // 
            // button_SetDefaultProductID
            // 
            this.button_SetDefaultProductID.Location = new System.Drawing.Point(455, 23);
            this.button_SetDefaultProductID.Name = "button_SetDefaultProductID";
            this.button_SetDefaultProductID.Size = new System.Drawing.Size(90, 30);
            this.button_SetDefaultProductID.TabIndex = 2;
            this.button_SetDefaultProductID.Text = "设置";
            this.button_SetDefaultProductID.UseVisualStyleBackColor = true;
            // 
            // label_NewProductID
            // 
            this.label_NewProductID.Location = new System.Drawing.Point(15, 65);
            this.label_NewProductID.Name = "label_NewProductID";
            this.label_NewProductID.TabIndex = 3;
            this.label_NewProductID.Text = "新产品ID";
            this.label_NewProductID.AutoSize = true;
            // 
            // textBox_NewProductID
            // 
            this.textBox_NewProductID.Location = new System.Drawing.Point(100, 62);
            this.textBox_NewProductID.Name = "textBox_NewProductID";
            this.textBox_NewProductID.Size = new System.Drawing.Size(345, 21);
            this.textBox_NewProductID.TabIndex = 4;
            // 
            // button_SetNewProductID
            // 
            this.button_SetNewProductID.Location = new System.Drawing.Point(455, 58);
            this.button_SetNewProductID.Name = "button_SetNewProductID";
            this.button_SetNewProductID.Size = new System.Drawing.Size(90, 30);
            this.button_SetNewProductID.TabIndex = 5;
            this.button_SetNewProductID.Text = "设置";
            this.button_SetNewProductID.UseVisualStyleBackColor = true;
            // 
            // label_CompanyID
            // 
            this.label_CompanyID.Location = new System.Drawing.Point(15, 100);
            this.label_CompanyID.Name = "label_CompanyID";
            this.label_CompanyID.TabIndex = 6;
            this.label_CompanyID.Text = "公司ID";
            this.label_CompanyID.AutoSize = true;
            // 
            // textBox_CompanyID
            // 
            this.textBox_CompanyID.Location = new System.Drawing.Point(100, 97);
            this.textBox_CompanyID.Name = "textBox_CompanyID";
            this.textBox_CompanyID.Size = new System.Drawing.Size(345, 21);
            this.textBox_CompanyID.TabIndex = 7;
            // 
            // button_SetCompanyID
            // 
            this.button_SetCompanyID.Location = new System.Drawing.Point(455, 93);
            this.button_SetCompanyID.Name = "button_SetCompanyID";
            this.button_SetCompanyID.Size = new System.Drawing.Size(90, 30);
            this.button_SetCompanyID.TabIndex = 8;
            this.button_SetCompanyID.Text = "设置";
            this.button_SetCompanyID.UseVisualStyleBackColor = true;
            // 
            // label_Mile1
            // 
            this.label_Mile1.Location = new System.Drawing.Point(15, 30);
            this.label_Mile1.Name = "label_Mile1";
            this.label_Mile1.TabIndex = 0;
            this.label_Mile1.Text = "里程";
            this.label_Mile1.AutoSize = true;
            // 
            // textBox_Mile1
            // 
            this.textBox_Mile1.Location = new System.Drawing.Point(55, 27);
            this.textBox_Mile1.Name = "textBox_Mile1";
            this.textBox_Mile1.Size = new System.Drawing.Size(100, 21);
            this.textBox_Mile1.TabIndex = 1;
            // 
            // label_Mile2
            // 
            this.label_Mile2.Location = new System.Drawing.Point(170, 30);
            this.label_Mile2.Name = "label_Mile2";
            this.label_Mile2.TabIndex = 2;
            this.label_Mile2.Text = "位移";
            this.label_Mile2.AutoSize = true;
            // 
            // textBox_Mile2
            // 
            this.textBox_Mile2.Location = new System.Drawing.Point(210, 27);
            this.textBox_Mile2.Name = "textBox_Mile2";
            this.textBox_Mile2.Size = new System.Drawing.Size(80, 21);
            this.textBox_Mile2.TabIndex = 3;
            // 
            // label_Mile3
            // 
            this.label_Mile3.Location = new System.Drawing.Point(305, 30);
            this.label_Mile3.Name = "label_Mile3";
            this.label_Mile3.TabIndex = 4;
            this.label_Mile3.Text = "搜星数";
            this.label_Mile3.AutoSize = true;
            // 
            // textBox_Mile3
            // 
            this.textBox_Mile3.Location = new System.Drawing.Point(355, 27);
            this.textBox_Mile3.Name = "textBox_Mile3";
            this.textBox_Mile3.Size = new System.Drawing.Size(80, 21);
            this.textBox_Mile3.TabIndex = 5;
            // 
            // button_SetMile
            // 
            this.button_SetMile.Location = new System.Drawing.Point(455, 23);
            this.button_SetMile.Name = "button_SetMile";
            this.button_SetMile.Size = new System.Drawing.Size(90, 30);
            this.button_SetMile.TabIndex = 6;
            this.button_SetMile.Text = "设置";
            this.button_SetMile.UseVisualStyleBackColor = true;
            // 
            // textBox_Secret
            // 
            this.textBox_Secret.Location = new System.Drawing.Point(15, 28);
            this.textBox_Secret.Name = "textBox_Secret";
            this.textBox_Secret.Size = new System.Drawing.Size(330, 21);
            this.textBox_Secret.TabIndex = 0;
            // 
            // button_GetSecret
            // 
            this.button_GetSecret.Location = new System.Drawing.Point(355, 24);
            this.button_GetSecret.Name = "button_GetSecret";
            this.button_GetSecret.Size = new System.Drawing.Size(90, 30);
            this.button_GetSecret.TabIndex = 1;
            this.button_GetSecret.Text = "读取";
            this.button_GetSecret.UseVisualStyleBackColor = true;
            // 
            // button_SetSecret
            // 
            this.button_SetSecret.Location = new System.Drawing.Point(455, 24);
            this.button_SetSecret.Name = "button_SetSecret";
            this.button_SetSecret.Size = new System.Drawing.Size(90, 30);
            this.button_SetSecret.TabIndex = 2;
            this.button_SetSecret.Text = "设置";
            this.button_SetSecret.UseVisualStyleBackColor = true;
            // 
            // Form_DtuDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.Controls.Add(this.groupBox_Dtu);
            this.Controls.Add(this.groupBox_BmsStatus);
            this.Controls.Add(this.groupBox_TSmart);
            this.Controls.Add(this.groupBox_ProductID);
            this.Controls.Add(this.groupBox_Mile);
            this.Controls.Add(this.groupBox_Secret);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_DtuDebug";
            this.Text = "Form_DtuDebug";
            this.groupBox_Dtu.ResumeLayout(false);
            this.groupBox_Dtu.PerformLayout();
            this.groupBox_BmsStatus.ResumeLayout(false);
            this.groupBox_BmsStatus.PerformLayout();
            this.groupBox_TSmart.ResumeLayout(false);
            this.groupBox_TSmart.PerformLayout();
            this.groupBox_ProductID.ResumeLayout(false);
            this.groupBox_ProductID.PerformLayout();
            this.groupBox_Mile.ResumeLayout(false);
            this.groupBox_Mile.PerformLayout();
            this.groupBox_Secret.ResumeLayout(false);
            this.groupBox_Secret.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DebugType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Dtu;
        private System.Windows.Forms.GroupBox groupBox_BmsStatus;
        private System.Windows.Forms.GroupBox groupBox_TSmart;
        private System.Windows.Forms.GroupBox groupBox_ProductID;
        private System.Windows.Forms.GroupBox groupBox_Mile;
        private System.Windows.Forms.GroupBox groupBox_Secret;
        private System.Windows.Forms.Button button_ResetDtu;
        private System.Windows.Forms.Button button_EnableDtuDebug;
        private System.Windows.Forms.Label label_DebugType;
        private System.Windows.Forms.NumericUpDown numericUpDown_DebugType;
        private System.Windows.Forms.Button button_GetDtuDebug;
        private System.Windows.Forms.TextBox textBox_DebugData;
        private System.Windows.Forms.Button button_GetBmsStatus;
        private System.Windows.Forms.TextBox textBox_BmsStatus;
        private System.Windows.Forms.TextBox textBox_TSmartIP;
        private System.Windows.Forms.Button button_GetTSmartIP;
        private System.Windows.Forms.Button button_SetTSmartIP;
        private System.Windows.Forms.Label label_DefaultProductID;
        private System.Windows.Forms.TextBox textBox_DefaultProductID;
        private System.Windows.Forms.Button button_SetDefaultProductID;
        private System.Windows.Forms.Label label_NewProductID;
        private System.Windows.Forms.TextBox textBox_NewProductID;
        private System.Windows.Forms.Button button_SetNewProductID;
        private System.Windows.Forms.Label label_CompanyID;
        private System.Windows.Forms.TextBox textBox_CompanyID;
        private System.Windows.Forms.Button button_SetCompanyID;
        private System.Windows.Forms.Label label_Mile1;
        private System.Windows.Forms.TextBox textBox_Mile1;
        private System.Windows.Forms.Label label_Mile2;
        private System.Windows.Forms.TextBox textBox_Mile2;
        private System.Windows.Forms.Label label_Mile3;
        private System.Windows.Forms.TextBox textBox_Mile3;
        private System.Windows.Forms.Button button_SetMile;
        private System.Windows.Forms.TextBox textBox_Secret;
        private System.Windows.Forms.Button button_GetSecret;
        private System.Windows.Forms.Button button_SetSecret;
    }
}
