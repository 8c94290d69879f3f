namespace WindowsFormsApplication1
{
    partial class Form_SystemSetting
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
            this.groupBox_SysLanguage = new System.Windows.Forms.GroupBox();
            this.label_SysLanguage = new System.Windows.Forms.Label();
            this.comboBox_Language = new System.Windows.Forms.ComboBox();
            this.groupBox_SysAddr = new System.Windows.Forms.GroupBox();
            this.label_SysNowAddr = new System.Windows.Forms.Label();
            this.textBox_NowAddr = new System.Windows.Forms.TextBox();
            this.label_SysNewAddr = new System.Windows.Forms.Label();
            this.numericUpDown_NewAddr = new System.Windows.Forms.NumericUpDown();
            this.button_SetAddr = new System.Windows.Forms.Button();
            this.groupBox_SysWire = new System.Windows.Forms.GroupBox();
            this.label_SysWireIndex = new System.Windows.Forms.Label();
            this.textBox_WireIndex = new System.Windows.Forms.TextBox();
            this.label_SysWireValue = new System.Windows.Forms.Label();
            this.textBox_WireValue = new System.Windows.Forms.TextBox();
            this.button_GetWire = new System.Windows.Forms.Button();
            this.button_SetWire = new System.Windows.Forms.Button();
            this.groupBox_SysLanguage.SuspendLayout();
            this.groupBox_SysAddr.SuspendLayout();
            this.groupBox_SysWire.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NewAddr)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_SysLanguage
            // 
            this.groupBox_SysLanguage.Controls.Add(this.label_SysLanguage);
            this.groupBox_SysLanguage.Controls.Add(this.comboBox_Language);
            this.groupBox_SysLanguage.Location = new System.Drawing.Point(20, 20);
            this.groupBox_SysLanguage.Name = "groupBox_SysLanguage";
            this.groupBox_SysLanguage.Size = new System.Drawing.Size(360, 80);
            this.groupBox_SysLanguage.TabIndex = 0;
            this.groupBox_SysLanguage.Text = "语言";
            this.groupBox_SysLanguage.TabStop = false;
            // 
            // label_SysLanguage
            // 
            this.label_SysLanguage.AutoSize = true;
            this.label_SysLanguage.Location = new System.Drawing.Point(20, 38);
            this.label_SysLanguage.Name = "label_SysLanguage";
            this.label_SysLanguage.Size = new System.Drawing.Size(100, 20);
            this.label_SysLanguage.TabIndex = 1;
            this.label_SysLanguage.Text = "语言";
            // 
            // comboBox_Language
            // 
            this.comboBox_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Language.FormattingEnabled = true;
            this.comboBox_Language.Items.AddRange(new object[] {
            "中文",
            "English"});
            this.comboBox_Language.Location = new System.Drawing.Point(130, 35);
            this.comboBox_Language.Name = "comboBox_Language";
            this.comboBox_Language.Size = new System.Drawing.Size(200, 27);
            this.comboBox_Language.TabIndex = 2;
            // 
            // groupBox_SysAddr
            // 
            this.groupBox_SysAddr.Controls.Add(this.label_SysNowAddr);
            this.groupBox_SysAddr.Controls.Add(this.textBox_NowAddr);
            this.groupBox_SysAddr.Controls.Add(this.label_SysNewAddr);
            this.groupBox_SysAddr.Controls.Add(this.numericUpDown_NewAddr);
            this.groupBox_SysAddr.Controls.Add(this.button_SetAddr);
            this.groupBox_SysAddr.Location = new System.Drawing.Point(20, 120);
            this.groupBox_SysAddr.Name = "groupBox_SysAddr";
            this.groupBox_SysAddr.Size = new System.Drawing.Size(360, 120);
            this.groupBox_SysAddr.TabIndex = 3;
            this.groupBox_SysAddr.Text = "板子地址";
            this.groupBox_SysAddr.TabStop = false;
            // 
            // label_SysNowAddr
            // 
            this.label_SysNowAddr.AutoSize = true;
            this.label_SysNowAddr.Location = new System.Drawing.Point(20, 38);
            this.label_SysNowAddr.Name = "label_SysNowAddr";
            this.label_SysNowAddr.Size = new System.Drawing.Size(100, 20);
            this.label_SysNowAddr.TabIndex = 4;
            this.label_SysNowAddr.Text = "当前地址";
            // 
            // textBox_NowAddr
            // 
            this.textBox_NowAddr.ReadOnly = true;
            this.textBox_NowAddr.Location = new System.Drawing.Point(130, 35);
            this.textBox_NowAddr.Name = "textBox_NowAddr";
            this.textBox_NowAddr.Size = new System.Drawing.Size(100, 26);
            this.textBox_NowAddr.TabIndex = 5;
            // 
            // label_SysNewAddr
            // 
            this.label_SysNewAddr.AutoSize = true;
            this.label_SysNewAddr.Location = new System.Drawing.Point(20, 78);
            this.label_SysNewAddr.Name = "label_SysNewAddr";
            this.label_SysNewAddr.Size = new System.Drawing.Size(100, 20);
            this.label_SysNewAddr.TabIndex = 6;
            this.label_SysNewAddr.Text = "新地址";
            // 
            // numericUpDown_NewAddr
            // 
            this.numericUpDown_NewAddr.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.numericUpDown_NewAddr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_NewAddr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_NewAddr.Location = new System.Drawing.Point(130, 75);
            this.numericUpDown_NewAddr.Name = "numericUpDown_NewAddr";
            this.numericUpDown_NewAddr.Size = new System.Drawing.Size(100, 26);
            this.numericUpDown_NewAddr.TabIndex = 7;
            // 
            // button_SetAddr
            // 
            this.button_SetAddr.Location = new System.Drawing.Point(250, 73);
            this.button_SetAddr.Name = "button_SetAddr";
            this.button_SetAddr.Size = new System.Drawing.Size(80, 30);
            this.button_SetAddr.TabIndex = 8;
            this.button_SetAddr.Text = "设置";
            this.button_SetAddr.UseVisualStyleBackColor = true;
            // 
            // groupBox_SysWire
            // 
            this.groupBox_SysWire.Controls.Add(this.label_SysWireIndex);
            this.groupBox_SysWire.Controls.Add(this.textBox_WireIndex);
            this.groupBox_SysWire.Controls.Add(this.label_SysWireValue);
            this.groupBox_SysWire.Controls.Add(this.textBox_WireValue);
            this.groupBox_SysWire.Controls.Add(this.button_GetWire);
            this.groupBox_SysWire.Controls.Add(this.button_SetWire);
            this.groupBox_SysWire.Location = new System.Drawing.Point(20, 260);
            this.groupBox_SysWire.Name = "groupBox_SysWire";
            this.groupBox_SysWire.Size = new System.Drawing.Size(360, 120);
            this.groupBox_SysWire.TabIndex = 9;
            this.groupBox_SysWire.Text = "导线内阻";
            this.groupBox_SysWire.TabStop = false;
            // 
            // label_SysWireIndex
            // 
            this.label_SysWireIndex.AutoSize = true;
            this.label_SysWireIndex.Location = new System.Drawing.Point(20, 38);
            this.label_SysWireIndex.Name = "label_SysWireIndex";
            this.label_SysWireIndex.Size = new System.Drawing.Size(100, 20);
            this.label_SysWireIndex.TabIndex = 10;
            this.label_SysWireIndex.Text = "序号";
            // 
            // textBox_WireIndex
            // 
            this.textBox_WireIndex.Location = new System.Drawing.Point(130, 35);
            this.textBox_WireIndex.Name = "textBox_WireIndex";
            this.textBox_WireIndex.Size = new System.Drawing.Size(100, 26);
            this.textBox_WireIndex.TabIndex = 11;
            // 
            // label_SysWireValue
            // 
            this.label_SysWireValue.AutoSize = true;
            this.label_SysWireValue.Location = new System.Drawing.Point(20, 78);
            this.label_SysWireValue.Name = "label_SysWireValue";
            this.label_SysWireValue.Size = new System.Drawing.Size(100, 20);
            this.label_SysWireValue.TabIndex = 12;
            this.label_SysWireValue.Text = "内阻";
            // 
            // textBox_WireValue
            // 
            this.textBox_WireValue.Location = new System.Drawing.Point(130, 75);
            this.textBox_WireValue.Name = "textBox_WireValue";
            this.textBox_WireValue.Size = new System.Drawing.Size(100, 26);
            this.textBox_WireValue.TabIndex = 13;
            // 
            // button_GetWire
            // 
            this.button_GetWire.Location = new System.Drawing.Point(250, 33);
            this.button_GetWire.Name = "button_GetWire";
            this.button_GetWire.Size = new System.Drawing.Size(80, 30);
            this.button_GetWire.TabIndex = 14;
            this.button_GetWire.Text = "读取";
            this.button_GetWire.UseVisualStyleBackColor = true;
            // 
            // button_SetWire
            // 
            this.button_SetWire.Location = new System.Drawing.Point(250, 73);
            this.button_SetWire.Name = "button_SetWire";
            this.button_SetWire.Size = new System.Drawing.Size(80, 30);
            this.button_SetWire.TabIndex = 15;
            this.button_SetWire.Text = "设置";
            this.button_SetWire.UseVisualStyleBackColor = true;
            // 
            // Form_SystemSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.Controls.Add(this.groupBox_SysWire);
            this.Controls.Add(this.groupBox_SysAddr);
            this.Controls.Add(this.groupBox_SysLanguage);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_SystemSetting";
            this.Text = "Form_SystemSetting";
            this.groupBox_SysLanguage.ResumeLayout(false);
            this.groupBox_SysLanguage.PerformLayout();
            this.groupBox_SysAddr.ResumeLayout(false);
            this.groupBox_SysAddr.PerformLayout();
            this.groupBox_SysWire.ResumeLayout(false);
            this.groupBox_SysWire.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NewAddr)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_SysLanguage;
        private System.Windows.Forms.Label label_SysLanguage;
        private System.Windows.Forms.ComboBox comboBox_Language;
        private System.Windows.Forms.GroupBox groupBox_SysAddr;
        private System.Windows.Forms.Label label_SysNowAddr;
        private System.Windows.Forms.TextBox textBox_NowAddr;
        private System.Windows.Forms.Label label_SysNewAddr;
        private System.Windows.Forms.NumericUpDown numericUpDown_NewAddr;
        private System.Windows.Forms.Button button_SetAddr;
        private System.Windows.Forms.GroupBox groupBox_SysWire;
        private System.Windows.Forms.Label label_SysWireIndex;
        private System.Windows.Forms.TextBox textBox_WireIndex;
        private System.Windows.Forms.Label label_SysWireValue;
        private System.Windows.Forms.TextBox textBox_WireValue;
        private System.Windows.Forms.Button button_GetWire;
        private System.Windows.Forms.Button button_SetWire;
    }
}
