namespace WindowsFormsApplication1
{
    partial class Form_Upgrade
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
            this.groupBox_File = new System.Windows.Forms.GroupBox();
            this.button_OpenFile = new System.Windows.Forms.Button();
            this.textBox_FilePath = new System.Windows.Forms.TextBox();
            this.label_McuType = new System.Windows.Forms.Label();
            this.textBox_McuType = new System.Windows.Forms.TextBox();
            this.label_BlockNum = new System.Windows.Forms.Label();
            this.textBox_BlockNum = new System.Windows.Forms.TextBox();
            this.label_CheckSum = new System.Windows.Forms.Label();
            this.textBox_CheckSum = new System.Windows.Forms.TextBox();
            this.label_DataLen = new System.Windows.Forms.Label();
            this.textBox_DataLen = new System.Windows.Forms.TextBox();
            this.label_NewVersion = new System.Windows.Forms.Label();
            this.textBox_NewVersion = new System.Windows.Forms.TextBox();
            this.groupBox_Version = new System.Windows.Forms.GroupBox();
            this.label_VersionBefore = new System.Windows.Forms.Label();
            this.textBox_VersionBefore = new System.Windows.Forms.TextBox();
            this.label_SoftVersion = new System.Windows.Forms.Label();
            this.textBox_SoftVersion = new System.Windows.Forms.TextBox();
            this.label_BootVer = new System.Windows.Forms.Label();
            this.textBox_BootVer = new System.Windows.Forms.TextBox();
            this.label_ProtVer = new System.Windows.Forms.Label();
            this.textBox_ProtVer = new System.Windows.Forms.TextBox();
            this.label_BootDate = new System.Windows.Forms.Label();
            this.textBox_BootDate = new System.Windows.Forms.TextBox();
            this.label_BootPCB = new System.Windows.Forms.Label();
            this.textBox_BootPCB = new System.Windows.Forms.TextBox();
            this.label_DtuVersion = new System.Windows.Forms.Label();
            this.textBox_DtuVersion = new System.Windows.Forms.TextBox();
            this.groupBox_Upgrade = new System.Windows.Forms.GroupBox();
            this.button_BmsUpgrade = new System.Windows.Forms.Button();
            this.button_DtuUpgrade = new System.Windows.Forms.Button();
            this.button_OtaUpgrade = new System.Windows.Forms.Button();
            this.label_OtaPackAddr = new System.Windows.Forms.Label();
            this.numericUpDown_OtaPackAddr = new System.Windows.Forms.NumericUpDown();
            this.label_OtaMode = new System.Windows.Forms.Label();
            this.textBox_OtaMode = new System.Windows.Forms.TextBox();
            this.progressBar_Upgrade = new System.Windows.Forms.ProgressBar();
            this.label_Progress = new System.Windows.Forms.Label();
            this.label_Result = new System.Windows.Forms.Label();
            this.groupBox_File.SuspendLayout();
            this.groupBox_Version.SuspendLayout();
            this.groupBox_Upgrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OtaPackAddr)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_File
            // 
            this.groupBox_File.Controls.Add(this.button_OpenFile);
            this.groupBox_File.Controls.Add(this.textBox_FilePath);
            this.groupBox_File.Controls.Add(this.label_McuType);
            this.groupBox_File.Controls.Add(this.textBox_McuType);
            this.groupBox_File.Controls.Add(this.label_BlockNum);
            this.groupBox_File.Controls.Add(this.textBox_BlockNum);
            this.groupBox_File.Controls.Add(this.label_CheckSum);
            this.groupBox_File.Controls.Add(this.textBox_CheckSum);
            this.groupBox_File.Controls.Add(this.label_DataLen);
            this.groupBox_File.Controls.Add(this.textBox_DataLen);
            this.groupBox_File.Controls.Add(this.label_NewVersion);
            this.groupBox_File.Controls.Add(this.textBox_NewVersion);
            this.groupBox_File.Location = new System.Drawing.Point(12, 12);
            this.groupBox_File.Name = "groupBox_File";
            this.groupBox_File.Size = new System.Drawing.Size(530, 260);
            this.groupBox_File.TabIndex = 0;
            this.groupBox_File.Text = "固件文件";
            this.groupBox_File.TabStop = false;
            // 
            // button_OpenFile
            // 
            this.button_OpenFile.Location = new System.Drawing.Point(15, 25);
            this.button_OpenFile.Name = "button_OpenFile";
            this.button_OpenFile.Size = new System.Drawing.Size(100, 30);
            this.button_OpenFile.TabIndex = 1;
            this.button_OpenFile.Text = "打开文件";
            this.button_OpenFile.UseVisualStyleBackColor = true;
            // 
            // textBox_FilePath
            // 
            this.textBox_FilePath.ReadOnly = true;
            this.textBox_FilePath.Location = new System.Drawing.Point(125, 30);
            this.textBox_FilePath.Name = "textBox_FilePath";
            this.textBox_FilePath.Size = new System.Drawing.Size(390, 21);
            this.textBox_FilePath.TabIndex = 2;
            // 
            // label_McuType
            // 
            this.label_McuType.AutoSize = true;
            this.label_McuType.Location = new System.Drawing.Point(15, 73);
            this.label_McuType.Name = "label_McuType";
            this.label_McuType.TabIndex = 3;
            this.label_McuType.Text = "MCU类型";
            // 
            // textBox_McuType
            // 
            this.textBox_McuType.ReadOnly = true;
            this.textBox_McuType.Location = new System.Drawing.Point(125, 70);
            this.textBox_McuType.Name = "textBox_McuType";
            this.textBox_McuType.Size = new System.Drawing.Size(150, 21);
            this.textBox_McuType.TabIndex = 4;
            // 
            // label_BlockNum
            // 
            this.label_BlockNum.AutoSize = true;
            this.label_BlockNum.Location = new System.Drawing.Point(15, 103);
            this.label_BlockNum.Name = "label_BlockNum";
            this.label_BlockNum.TabIndex = 5;
            this.label_BlockNum.Text = "块数";
            // 
            // textBox_BlockNum
            // 
            this.textBox_BlockNum.ReadOnly = true;
            this.textBox_BlockNum.Location = new System.Drawing.Point(125, 100);
            this.textBox_BlockNum.Name = "textBox_BlockNum";
            this.textBox_BlockNum.Size = new System.Drawing.Size(150, 21);
            this.textBox_BlockNum.TabIndex = 6;
            // 
            // label_CheckSum
            // 
            this.label_CheckSum.AutoSize = true;
            this.label_CheckSum.Location = new System.Drawing.Point(15, 133);
            this.label_CheckSum.Name = "label_CheckSum";
            this.label_CheckSum.TabIndex = 7;
            this.label_CheckSum.Text = "校验和";
            // 
            // textBox_CheckSum
            // 
            this.textBox_CheckSum.ReadOnly = true;
            this.textBox_CheckSum.Location = new System.Drawing.Point(125, 130);
            this.textBox_CheckSum.Name = "textBox_CheckSum";
            this.textBox_CheckSum.Size = new System.Drawing.Size(150, 21);
            this.textBox_CheckSum.TabIndex = 8;
            // 
            // label_DataLen
            // 
            this.label_DataLen.AutoSize = true;
            this.label_DataLen.Location = new System.Drawing.Point(15, 163);
            this.label_DataLen.Name = "label_DataLen";
            this.label_DataLen.TabIndex = 9;
            this.label_DataLen.Text = "数据长度";
            // 
            // textBox_DataLen
            // 
            this.textBox_DataLen.ReadOnly = true;
            this.textBox_DataLen.Location = new System.Drawing.Point(125, 160);
            this.textBox_DataLen.Name = "textBox_DataLen";
            this.textBox_DataLen.Size = new System.Drawing.Size(150, 21);
            this.textBox_DataLen.TabIndex = 10;
            // 
            // label_NewVersion
            // 
            this.label_NewVersion.AutoSize = true;
            this.label_NewVersion.Location = new System.Drawing.Point(15, 193);
            this.label_NewVersion.Name = "label_NewVersion";
            this.label_NewVersion.TabIndex = 11;
            this.label_NewVersion.Text = "文件版本";
            // 
            // textBox_NewVersion
            // 
            this.textBox_NewVersion.ReadOnly = true;
            this.textBox_NewVersion.Location = new System.Drawing.Point(125, 190);
            this.textBox_NewVersion.Name = "textBox_NewVersion";
            this.textBox_NewVersion.Size = new System.Drawing.Size(150, 21);
            this.textBox_NewVersion.TabIndex = 12;
            // 
            // groupBox_Version
            // 
            this.groupBox_Version.Controls.Add(this.label_VersionBefore);
            this.groupBox_Version.Controls.Add(this.textBox_VersionBefore);
            this.groupBox_Version.Controls.Add(this.label_SoftVersion);
            this.groupBox_Version.Controls.Add(this.textBox_SoftVersion);
            this.groupBox_Version.Controls.Add(this.label_BootVer);
            this.groupBox_Version.Controls.Add(this.textBox_BootVer);
            this.groupBox_Version.Controls.Add(this.label_ProtVer);
            this.groupBox_Version.Controls.Add(this.textBox_ProtVer);
            this.groupBox_Version.Controls.Add(this.label_BootDate);
            this.groupBox_Version.Controls.Add(this.textBox_BootDate);
            this.groupBox_Version.Controls.Add(this.label_BootPCB);
            this.groupBox_Version.Controls.Add(this.textBox_BootPCB);
            this.groupBox_Version.Controls.Add(this.label_DtuVersion);
            this.groupBox_Version.Controls.Add(this.textBox_DtuVersion);
            this.groupBox_Version.Location = new System.Drawing.Point(560, 12);
            this.groupBox_Version.Name = "groupBox_Version";
            this.groupBox_Version.Size = new System.Drawing.Size(530, 260);
            this.groupBox_Version.TabIndex = 13;
            this.groupBox_Version.Text = "版本信息";
            this.groupBox_Version.TabStop = false;
            // 
            // label_VersionBefore
            // 
            this.label_VersionBefore.AutoSize = true;
            this.label_VersionBefore.Location = new System.Drawing.Point(15, 28);
            this.label_VersionBefore.Name = "label_VersionBefore";
            this.label_VersionBefore.TabIndex = 14;
            this.label_VersionBefore.Text = "升级前版本";
            // 
            // textBox_VersionBefore
            // 
            this.textBox_VersionBefore.ReadOnly = true;
            this.textBox_VersionBefore.Location = new System.Drawing.Point(125, 25);
            this.textBox_VersionBefore.Name = "textBox_VersionBefore";
            this.textBox_VersionBefore.Size = new System.Drawing.Size(250, 21);
            this.textBox_VersionBefore.TabIndex = 15;
            // 
            // label_SoftVersion
            // 
            this.label_SoftVersion.AutoSize = true;
            this.label_SoftVersion.Location = new System.Drawing.Point(15, 58);
            this.label_SoftVersion.Name = "label_SoftVersion";
            this.label_SoftVersion.TabIndex = 16;
            this.label_SoftVersion.Text = "软件版本";
            // 
            // textBox_SoftVersion
            // 
            this.textBox_SoftVersion.ReadOnly = true;
            this.textBox_SoftVersion.Location = new System.Drawing.Point(125, 55);
            this.textBox_SoftVersion.Name = "textBox_SoftVersion";
            this.textBox_SoftVersion.Size = new System.Drawing.Size(250, 21);
            this.textBox_SoftVersion.TabIndex = 17;
            // 
            // label_BootVer
            // 
            this.label_BootVer.AutoSize = true;
            this.label_BootVer.Location = new System.Drawing.Point(15, 88);
            this.label_BootVer.Name = "label_BootVer";
            this.label_BootVer.TabIndex = 18;
            this.label_BootVer.Text = "BOOT版本";
            // 
            // textBox_BootVer
            // 
            this.textBox_BootVer.ReadOnly = true;
            this.textBox_BootVer.Location = new System.Drawing.Point(125, 85);
            this.textBox_BootVer.Name = "textBox_BootVer";
            this.textBox_BootVer.Size = new System.Drawing.Size(250, 21);
            this.textBox_BootVer.TabIndex = 19;
            // 
            // label_ProtVer
            // 
            this.label_ProtVer.AutoSize = true;
            this.label_ProtVer.Location = new System.Drawing.Point(15, 118);
            this.label_ProtVer.Name = "label_ProtVer";
            this.label_ProtVer.TabIndex = 20;
            this.label_ProtVer.Text = "协议版本";
            // 
            // textBox_ProtVer
            // 
            this.textBox_ProtVer.ReadOnly = true;
            this.textBox_ProtVer.Location = new System.Drawing.Point(125, 115);
            this.textBox_ProtVer.Name = "textBox_ProtVer";
            this.textBox_ProtVer.Size = new System.Drawing.Size(250, 21);
            this.textBox_ProtVer.TabIndex = 21;
            // 
            // label_BootDate
            // 
            this.label_BootDate.AutoSize = true;
            this.label_BootDate.Location = new System.Drawing.Point(15, 148);
            this.label_BootDate.Name = "label_BootDate";
            this.label_BootDate.TabIndex = 22;
            this.label_BootDate.Text = "BOOT日期";
            // 
            // textBox_BootDate
            // 
            this.textBox_BootDate.ReadOnly = true;
            this.textBox_BootDate.Location = new System.Drawing.Point(125, 145);
            this.textBox_BootDate.Name = "textBox_BootDate";
            this.textBox_BootDate.Size = new System.Drawing.Size(250, 21);
            this.textBox_BootDate.TabIndex = 23;
            // 
            // label_BootPCB
            // 
            this.label_BootPCB.AutoSize = true;
            this.label_BootPCB.Location = new System.Drawing.Point(15, 178);
            this.label_BootPCB.Name = "label_BootPCB";
            this.label_BootPCB.TabIndex = 24;
            this.label_BootPCB.Text = "PCB";
            // 
            // textBox_BootPCB
            // 
            this.textBox_BootPCB.ReadOnly = true;
            this.textBox_BootPCB.Location = new System.Drawing.Point(125, 175);
            this.textBox_BootPCB.Name = "textBox_BootPCB";
            this.textBox_BootPCB.Size = new System.Drawing.Size(250, 21);
            this.textBox_BootPCB.TabIndex = 25;
            // 
            // label_DtuVersion
            // 
            this.label_DtuVersion.AutoSize = true;
            this.label_DtuVersion.Location = new System.Drawing.Point(15, 208);
            this.label_DtuVersion.Name = "label_DtuVersion";
            this.label_DtuVersion.TabIndex = 26;
            this.label_DtuVersion.Text = "DTU版本";
            // 
            // textBox_DtuVersion
            // 
            this.textBox_DtuVersion.ReadOnly = true;
            this.textBox_DtuVersion.Location = new System.Drawing.Point(125, 205);
            this.textBox_DtuVersion.Name = "textBox_DtuVersion";
            this.textBox_DtuVersion.Size = new System.Drawing.Size(250, 21);
            this.textBox_DtuVersion.TabIndex = 27;
            // 
            // groupBox_Upgrade
            // 
            this.groupBox_Upgrade.Controls.Add(this.button_BmsUpgrade);
            this.groupBox_Upgrade.Controls.Add(this.button_DtuUpgrade);
            this.groupBox_Upgrade.Controls.Add(this.button_OtaUpgrade);
            this.groupBox_Upgrade.Controls.Add(this.label_OtaPackAddr);
            this.groupBox_Upgrade.Controls.Add(this.numericUpDown_OtaPackAddr);
            this.groupBox_Upgrade.Controls.Add(this.label_OtaMode);
            this.groupBox_Upgrade.Controls.Add(this.textBox_OtaMode);
            this.groupBox_Upgrade.Controls.Add(this.progressBar_Upgrade);
            this.groupBox_Upgrade.Controls.Add(this.label_Progress);
            this.groupBox_Upgrade.Controls.Add(this.label_Result);
            this.groupBox_Upgrade.Location = new System.Drawing.Point(12, 285);
            this.groupBox_Upgrade.Name = "groupBox_Upgrade";
            this.groupBox_Upgrade.Size = new System.Drawing.Size(1078, 200);
            this.groupBox_Upgrade.TabIndex = 28;
            this.groupBox_Upgrade.Text = "升级";
            this.groupBox_Upgrade.TabStop = false;
            // 
            // button_BmsUpgrade
            // 
            this.button_BmsUpgrade.Location = new System.Drawing.Point(15, 30);
            this.button_BmsUpgrade.Name = "button_BmsUpgrade";
            this.button_BmsUpgrade.Size = new System.Drawing.Size(120, 35);
            this.button_BmsUpgrade.TabIndex = 29;
            this.button_BmsUpgrade.Text = "BMS升级";
            this.button_BmsUpgrade.UseVisualStyleBackColor = true;
            // 
            // button_DtuUpgrade
            // 
            this.button_DtuUpgrade.Location = new System.Drawing.Point(150, 30);
            this.button_DtuUpgrade.Name = "button_DtuUpgrade";
            this.button_DtuUpgrade.Size = new System.Drawing.Size(120, 35);
            this.button_DtuUpgrade.TabIndex = 30;
            this.button_DtuUpgrade.Text = "DTU升级";
            this.button_DtuUpgrade.UseVisualStyleBackColor = true;
            // 
            // button_OtaUpgrade
            // 
            this.button_OtaUpgrade.Location = new System.Drawing.Point(285, 30);
            this.button_OtaUpgrade.Name = "button_OtaUpgrade";
            this.button_OtaUpgrade.Size = new System.Drawing.Size(120, 35);
            this.button_OtaUpgrade.TabIndex = 31;
            this.button_OtaUpgrade.Text = "OTA升级";
            this.button_OtaUpgrade.UseVisualStyleBackColor = true;
            // 
            // label_OtaPackAddr
            // 
            this.label_OtaPackAddr.AutoSize = true;
            this.label_OtaPackAddr.Location = new System.Drawing.Point(440, 42);
            this.label_OtaPackAddr.Name = "label_OtaPackAddr";
            this.label_OtaPackAddr.TabIndex = 32;
            this.label_OtaPackAddr.Text = "传输文件包地址";
            // 
            // numericUpDown_OtaPackAddr
            // 
            this.numericUpDown_OtaPackAddr.Location = new System.Drawing.Point(560, 38);
            this.numericUpDown_OtaPackAddr.Name = "numericUpDown_OtaPackAddr";
            this.numericUpDown_OtaPackAddr.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_OtaPackAddr.TabIndex = 33;
            // 
            // label_OtaMode
            // 
            this.label_OtaMode.AutoSize = true;
            this.label_OtaMode.Location = new System.Drawing.Point(680, 42);
            this.label_OtaMode.Name = "label_OtaMode";
            this.label_OtaMode.TabIndex = 34;
            this.label_OtaMode.Text = "并联OTA模式";
            // 
            // textBox_OtaMode
            // 
            this.textBox_OtaMode.ReadOnly = true;
            this.textBox_OtaMode.Location = new System.Drawing.Point(780, 38);
            this.textBox_OtaMode.Name = "textBox_OtaMode";
            this.textBox_OtaMode.Size = new System.Drawing.Size(80, 21);
            this.textBox_OtaMode.TabIndex = 35;
            // 
            // progressBar_Upgrade
            // 
            this.progressBar_Upgrade.Location = new System.Drawing.Point(15, 90);
            this.progressBar_Upgrade.Name = "progressBar_Upgrade";
            this.progressBar_Upgrade.Size = new System.Drawing.Size(900, 25);
            this.progressBar_Upgrade.TabIndex = 36;
            // 
            // label_Progress
            // 
            this.label_Progress.AutoSize = true;
            this.label_Progress.Location = new System.Drawing.Point(930, 96);
            this.label_Progress.Name = "label_Progress";
            this.label_Progress.TabIndex = 37;
            this.label_Progress.Text = "";
            // 
            // label_Result
            // 
            this.label_Result.AutoSize = true;
            this.label_Result.Location = new System.Drawing.Point(15, 135);
            this.label_Result.Name = "label_Result";
            this.label_Result.TabIndex = 38;
            this.label_Result.Text = "";
            // 
            // Form_Upgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.Controls.Add(this.groupBox_File);
            this.Controls.Add(this.groupBox_Version);
            this.Controls.Add(this.groupBox_Upgrade);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Upgrade";
            this.Text = "Form_Upgrade";
            this.groupBox_File.ResumeLayout(false);
            this.groupBox_File.PerformLayout();
            this.groupBox_Version.ResumeLayout(false);
            this.groupBox_Version.PerformLayout();
            this.groupBox_Upgrade.ResumeLayout(false);
            this.groupBox_Upgrade.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OtaPackAddr)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_File;
        private System.Windows.Forms.Button button_OpenFile;
        private System.Windows.Forms.TextBox textBox_FilePath;
        private System.Windows.Forms.Label label_McuType;
        private System.Windows.Forms.TextBox textBox_McuType;
        private System.Windows.Forms.Label label_BlockNum;
        private System.Windows.Forms.TextBox textBox_BlockNum;
        private System.Windows.Forms.Label label_CheckSum;
        private System.Windows.Forms.TextBox textBox_CheckSum;
        private System.Windows.Forms.Label label_DataLen;
        private System.Windows.Forms.TextBox textBox_DataLen;
        private System.Windows.Forms.Label label_NewVersion;
        private System.Windows.Forms.TextBox textBox_NewVersion;
        private System.Windows.Forms.GroupBox groupBox_Version;
        private System.Windows.Forms.Label label_VersionBefore;
        private System.Windows.Forms.TextBox textBox_VersionBefore;
        private System.Windows.Forms.Label label_SoftVersion;
        private System.Windows.Forms.TextBox textBox_SoftVersion;
        private System.Windows.Forms.Label label_BootVer;
        private System.Windows.Forms.TextBox textBox_BootVer;
        private System.Windows.Forms.Label label_ProtVer;
        private System.Windows.Forms.TextBox textBox_ProtVer;
        private System.Windows.Forms.Label label_BootDate;
        private System.Windows.Forms.TextBox textBox_BootDate;
        private System.Windows.Forms.Label label_BootPCB;
        private System.Windows.Forms.TextBox textBox_BootPCB;
        private System.Windows.Forms.Label label_DtuVersion;
        private System.Windows.Forms.TextBox textBox_DtuVersion;
        private System.Windows.Forms.GroupBox groupBox_Upgrade;
        private System.Windows.Forms.Button button_BmsUpgrade;
        private System.Windows.Forms.Button button_DtuUpgrade;
        private System.Windows.Forms.Button button_OtaUpgrade;
        private System.Windows.Forms.Label label_OtaPackAddr;
        private System.Windows.Forms.NumericUpDown numericUpDown_OtaPackAddr;
        private System.Windows.Forms.Label label_OtaMode;
        private System.Windows.Forms.TextBox textBox_OtaMode;
        private System.Windows.Forms.ProgressBar progressBar_Upgrade;
        private System.Windows.Forms.Label label_Progress;
        private System.Windows.Forms.Label label_Result;
    }
}
