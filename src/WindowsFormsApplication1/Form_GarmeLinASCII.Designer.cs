namespace WindowsFormsApplication1
{
    partial class Form_GarmeLinASCII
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
            this.groupBox_GarmeLin = new System.Windows.Forms.GroupBox();
            this.label_GarmeLinField = new System.Windows.Forms.Label();
            this.numericUpDown_GarmeLinField = new System.Windows.Forms.NumericUpDown();
            this.label_GarmeLinLen = new System.Windows.Forms.Label();
            this.numericUpDown_GarmeLinLen = new System.Windows.Forms.NumericUpDown();
            this.label_GarmeLinValue = new System.Windows.Forms.Label();
            this.textBox_GarmeLinValue = new System.Windows.Forms.TextBox();
            this.button_GetGarmeLin = new System.Windows.Forms.Button();
            this.button_SetGarmeLin = new System.Windows.Forms.Button();
            this.groupBox_GarmeLin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GarmeLinField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GarmeLinLen)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_GarmeLin
            // 
            this.groupBox_GarmeLin.Controls.Add(this.label_GarmeLinField);
            this.groupBox_GarmeLin.Controls.Add(this.numericUpDown_GarmeLinField);
            this.groupBox_GarmeLin.Controls.Add(this.label_GarmeLinLen);
            this.groupBox_GarmeLin.Controls.Add(this.numericUpDown_GarmeLinLen);
            this.groupBox_GarmeLin.Controls.Add(this.label_GarmeLinValue);
            this.groupBox_GarmeLin.Controls.Add(this.textBox_GarmeLinValue);
            this.groupBox_GarmeLin.Controls.Add(this.button_GetGarmeLin);
            this.groupBox_GarmeLin.Controls.Add(this.button_SetGarmeLin);
            this.groupBox_GarmeLin.Location = new System.Drawing.Point(20, 20);
            this.groupBox_GarmeLin.Name = "groupBox_GarmeLin";
            this.groupBox_GarmeLin.Size = new System.Drawing.Size(520, 200);
            this.groupBox_GarmeLin.TabIndex = 0;
            this.groupBox_GarmeLin.Text = "ASCII参数";
            this.groupBox_GarmeLin.TabStop = false;
            // 
            // label_GarmeLinField
            // 
            this.label_GarmeLinField.AutoSize = true;
            this.label_GarmeLinField.Location = new System.Drawing.Point(20, 38);
            this.label_GarmeLinField.Name = "label_GarmeLinField";
            this.label_GarmeLinField.Size = new System.Drawing.Size(100, 20);
            this.label_GarmeLinField.TabIndex = 1;
            this.label_GarmeLinField.Text = "参数号";
            // 
            // numericUpDown_GarmeLinField
            // 
            this.numericUpDown_GarmeLinField.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GarmeLinField.Location = new System.Drawing.Point(130, 35);
            this.numericUpDown_GarmeLinField.Name = "numericUpDown_GarmeLinField";
            this.numericUpDown_GarmeLinField.Size = new System.Drawing.Size(100, 26);
            this.numericUpDown_GarmeLinField.TabIndex = 2;
            // 
            // label_GarmeLinLen
            // 
            this.label_GarmeLinLen.AutoSize = true;
            this.label_GarmeLinLen.Location = new System.Drawing.Point(20, 78);
            this.label_GarmeLinLen.Name = "label_GarmeLinLen";
            this.label_GarmeLinLen.Size = new System.Drawing.Size(100, 20);
            this.label_GarmeLinLen.TabIndex = 3;
            this.label_GarmeLinLen.Text = "长度";
            // 
            // numericUpDown_GarmeLinLen
            // 
            this.numericUpDown_GarmeLinLen.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_GarmeLinLen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GarmeLinLen.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_GarmeLinLen.Location = new System.Drawing.Point(130, 75);
            this.numericUpDown_GarmeLinLen.Name = "numericUpDown_GarmeLinLen";
            this.numericUpDown_GarmeLinLen.Size = new System.Drawing.Size(100, 26);
            this.numericUpDown_GarmeLinLen.TabIndex = 4;
            // 
            // label_GarmeLinValue
            // 
            this.label_GarmeLinValue.AutoSize = true;
            this.label_GarmeLinValue.Location = new System.Drawing.Point(20, 118);
            this.label_GarmeLinValue.Name = "label_GarmeLinValue";
            this.label_GarmeLinValue.Size = new System.Drawing.Size(100, 20);
            this.label_GarmeLinValue.TabIndex = 5;
            this.label_GarmeLinValue.Text = "参数值";
            // 
            // textBox_GarmeLinValue
            // 
            this.textBox_GarmeLinValue.Location = new System.Drawing.Point(130, 115);
            this.textBox_GarmeLinValue.Name = "textBox_GarmeLinValue";
            this.textBox_GarmeLinValue.Size = new System.Drawing.Size(360, 26);
            this.textBox_GarmeLinValue.TabIndex = 6;
            // 
            // button_GetGarmeLin
            // 
            this.button_GetGarmeLin.Location = new System.Drawing.Point(130, 155);
            this.button_GetGarmeLin.Name = "button_GetGarmeLin";
            this.button_GetGarmeLin.Size = new System.Drawing.Size(80, 30);
            this.button_GetGarmeLin.TabIndex = 7;
            this.button_GetGarmeLin.Text = "读取";
            this.button_GetGarmeLin.UseVisualStyleBackColor = true;
            // 
            // button_SetGarmeLin
            // 
            this.button_SetGarmeLin.Location = new System.Drawing.Point(250, 155);
            this.button_SetGarmeLin.Name = "button_SetGarmeLin";
            this.button_SetGarmeLin.Size = new System.Drawing.Size(80, 30);
            this.button_SetGarmeLin.TabIndex = 8;
            this.button_SetGarmeLin.Text = "设置";
            this.button_SetGarmeLin.UseVisualStyleBackColor = true;
            // 
            // Form_GarmeLinASCII
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.Controls.Add(this.groupBox_GarmeLin);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_GarmeLinASCII";
            this.Text = "Form_GarmeLinASCII";
            this.groupBox_GarmeLin.ResumeLayout(false);
            this.groupBox_GarmeLin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GarmeLinField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GarmeLinLen)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_GarmeLin;
        private System.Windows.Forms.Label label_GarmeLinField;
        private System.Windows.Forms.NumericUpDown numericUpDown_GarmeLinField;
        private System.Windows.Forms.Label label_GarmeLinLen;
        private System.Windows.Forms.NumericUpDown numericUpDown_GarmeLinLen;
        private System.Windows.Forms.Label label_GarmeLinValue;
        private System.Windows.Forms.TextBox textBox_GarmeLinValue;
        private System.Windows.Forms.Button button_GetGarmeLin;
        private System.Windows.Forms.Button button_SetGarmeLin;
    }
}
