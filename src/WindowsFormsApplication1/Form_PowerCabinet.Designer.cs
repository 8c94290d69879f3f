namespace WindowsFormsApplication1
{
    partial class Form_PowerCabinet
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
            this.groupBox_Reg = new System.Windows.Forms.GroupBox();
            this.groupBox_Bit = new System.Windows.Forms.GroupBox();
            this.groupBox_Control = new System.Windows.Forms.GroupBox();
            this.dataGridView_Reg = new System.Windows.Forms.DataGridView();
            this.Column_RegAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RegName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RegValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RegUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_Bit = new System.Windows.Forms.DataGridView();
            this.Column_BitAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_BitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_BitValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Read = new System.Windows.Forms.Button();
            this.label_RegAddr = new System.Windows.Forms.Label();
            this.textBox_RegAddr = new System.Windows.Forms.TextBox();
            this.label_RegValue = new System.Windows.Forms.Label();
            this.textBox_RegValue = new System.Windows.Forms.TextBox();
            this.button_WriteReg = new System.Windows.Forms.Button();
            this.label_RegsStart = new System.Windows.Forms.Label();
            this.textBox_RegsStart = new System.Windows.Forms.TextBox();
            this.label_RegsData = new System.Windows.Forms.Label();
            this.textBox_RegsData = new System.Windows.Forms.TextBox();
            this.button_WriteRegs = new System.Windows.Forms.Button();
            this.groupBox_Reg.SuspendLayout();
            this.groupBox_Bit.SuspendLayout();
            this.groupBox_Control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Reg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Bit)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Reg
            // 
            this.groupBox_Reg.Controls.Add(this.dataGridView_Reg);
            this.groupBox_Reg.Location = new System.Drawing.Point(3, 3);
            this.groupBox_Reg.Name = "groupBox_Reg";
            this.groupBox_Reg.Size = new System.Drawing.Size(600, 699);
            this.groupBox_Reg.TabIndex = 0;
            this.groupBox_Reg.TabStop = false;
            this.groupBox_Reg.Text = "保持寄存器";
            // 
            // groupBox_Bit
            // 
            this.groupBox_Bit.Controls.Add(this.dataGridView_Bit);
            this.groupBox_Bit.Location = new System.Drawing.Point(609, 3);
            this.groupBox_Bit.Name = "groupBox_Bit";
            this.groupBox_Bit.Size = new System.Drawing.Size(300, 699);
            this.groupBox_Bit.TabIndex = 1;
            this.groupBox_Bit.TabStop = false;
            this.groupBox_Bit.Text = "告警位";
            // 
            // groupBox_Control
            // 
            this.groupBox_Control.Controls.Add(this.button_Read);
            this.groupBox_Control.Controls.Add(this.label_RegAddr);
            this.groupBox_Control.Controls.Add(this.textBox_RegAddr);
            this.groupBox_Control.Controls.Add(this.label_RegValue);
            this.groupBox_Control.Controls.Add(this.textBox_RegValue);
            this.groupBox_Control.Controls.Add(this.button_WriteReg);
            this.groupBox_Control.Controls.Add(this.label_RegsStart);
            this.groupBox_Control.Controls.Add(this.textBox_RegsStart);
            this.groupBox_Control.Controls.Add(this.label_RegsData);
            this.groupBox_Control.Controls.Add(this.textBox_RegsData);
            this.groupBox_Control.Controls.Add(this.button_WriteRegs);
            this.groupBox_Control.Location = new System.Drawing.Point(915, 3);
            this.groupBox_Control.Name = "groupBox_Control";
            this.groupBox_Control.Size = new System.Drawing.Size(192, 400);
            this.groupBox_Control.TabIndex = 2;
            this.groupBox_Control.TabStop = false;
            this.groupBox_Control.Text = "读写";
            // 
            // dataGridView_Reg
            // 
            this.dataGridView_Reg.AllowUserToAddRows = false;
            this.dataGridView_Reg.AllowUserToDeleteRows = false;
            this.dataGridView_Reg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Reg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column_RegAddr,
                this.Column_RegName,
                this.Column_RegValue,
                this.Column_RegUnit});
            this.dataGridView_Reg.Location = new System.Drawing.Point(15, 22);
            this.dataGridView_Reg.Name = "dataGridView_Reg";
            this.dataGridView_Reg.ReadOnly = true;
            this.dataGridView_Reg.RowHeadersVisible = false;
            this.dataGridView_Reg.RowTemplate.Height = 23;
            this.dataGridView_Reg.Size = new System.Drawing.Size(570, 662);
            this.dataGridView_Reg.TabIndex = 0;
            // 
            // Column_RegAddr
            // 
            this.Column_RegAddr.HeaderText = "地址";
            this.Column_RegAddr.Name = "Column_RegAddr";
            this.Column_RegAddr.ReadOnly = true;
            this.Column_RegAddr.Width = 60;
            // 
            // Column_RegName
            // 
            this.Column_RegName.HeaderText = "名称";
            this.Column_RegName.Name = "Column_RegName";
            this.Column_RegName.ReadOnly = true;
            this.Column_RegName.Width = 180;
            // 
            // Column_RegValue
            // 
            this.Column_RegValue.HeaderText = "值";
            this.Column_RegValue.Name = "Column_RegValue";
            this.Column_RegValue.ReadOnly = true;
            this.Column_RegValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // Column_RegUnit
            // 
            this.Column_RegUnit.HeaderText = "单位";
            this.Column_RegUnit.Name = "Column_RegUnit";
            this.Column_RegUnit.ReadOnly = true;
            this.Column_RegUnit.Width = 60;
            // 
            // dataGridView_Bit
            // 
            this.dataGridView_Bit.AllowUserToAddRows = false;
            this.dataGridView_Bit.AllowUserToDeleteRows = false;
            this.dataGridView_Bit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Bit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column_BitAddr,
                this.Column_BitName,
                this.Column_BitValue});
            this.dataGridView_Bit.Location = new System.Drawing.Point(15, 22);
            this.dataGridView_Bit.Name = "dataGridView_Bit";
            this.dataGridView_Bit.ReadOnly = true;
            this.dataGridView_Bit.RowHeadersVisible = false;
            this.dataGridView_Bit.RowTemplate.Height = 23;
            this.dataGridView_Bit.Size = new System.Drawing.Size(270, 662);
            this.dataGridView_Bit.TabIndex = 0;
            // 
            // Column_BitAddr
            // 
            this.Column_BitAddr.HeaderText = "地址";
            this.Column_BitAddr.Name = "Column_BitAddr";
            this.Column_BitAddr.ReadOnly = true;
            this.Column_BitAddr.Width = 50;
            // 
            // Column_BitName
            // 
            this.Column_BitName.HeaderText = "名称";
            this.Column_BitName.Name = "Column_BitName";
            this.Column_BitName.ReadOnly = true;
            this.Column_BitName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // Column_BitValue
            // 
            this.Column_BitValue.HeaderText = "状态";
            this.Column_BitValue.Name = "Column_BitValue";
            this.Column_BitValue.ReadOnly = true;
            this.Column_BitValue.Width = 50;
            // 
            // button_Read
            // 
            this.button_Read.Location = new System.Drawing.Point(15, 25);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new System.Drawing.Size(160, 30);
            this.button_Read.TabIndex = 0;
            this.button_Read.Text = "读取";
            this.button_Read.UseVisualStyleBackColor = true;
            // 
            // label_RegAddr
            // 
            this.label_RegAddr.Location = new System.Drawing.Point(15, 75);
            this.label_RegAddr.Name = "label_RegAddr";
            this.label_RegAddr.TabIndex = 1;
            this.label_RegAddr.Text = "寄存器地址";
            this.label_RegAddr.AutoSize = true;
            // 
            // textBox_RegAddr
            // 
            this.textBox_RegAddr.Location = new System.Drawing.Point(15, 95);
            this.textBox_RegAddr.Name = "textBox_RegAddr";
            this.textBox_RegAddr.Size = new System.Drawing.Size(160, 21);
            this.textBox_RegAddr.TabIndex = 2;
            // 
            // label_RegValue
            // 
            this.label_RegValue.Location = new System.Drawing.Point(15, 125);
            this.label_RegValue.Name = "label_RegValue";
            this.label_RegValue.TabIndex = 3;
            this.label_RegValue.Text = "值";
            this.label_RegValue.AutoSize = true;
            // 
            // textBox_RegValue
            // 
            this.textBox_RegValue.Location = new System.Drawing.Point(15, 145);
            this.textBox_RegValue.Name = "textBox_RegValue";
            this.textBox_RegValue.Size = new System.Drawing.Size(160, 21);
            this.textBox_RegValue.TabIndex = 4;
            // 
            // button_WriteReg
            // 
            this.button_WriteReg.Location = new System.Drawing.Point(15, 175);
            this.button_WriteReg.Name = "button_WriteReg";
            this.button_WriteReg.Size = new System.Drawing.Size(160, 30);
            this.button_WriteReg.TabIndex = 5;
            this.button_WriteReg.Text = "写单个寄存器";
            this.button_WriteReg.UseVisualStyleBackColor = true;
            // 
            // label_RegsStart
            // 
            this.label_RegsStart.Location = new System.Drawing.Point(15, 225);
            this.label_RegsStart.Name = "label_RegsStart";
            this.label_RegsStart.TabIndex = 6;
            this.label_RegsStart.Text = "起始地址";
            this.label_RegsStart.AutoSize = true;
            // 
            // textBox_RegsStart
            // 
            this.textBox_RegsStart.Location = new System.Drawing.Point(15, 245);
            this.textBox_RegsStart.Name = "textBox_RegsStart";
            this.textBox_RegsStart.Size = new System.Drawing.Size(160, 21);
            this.textBox_RegsStart.TabIndex = 7;
            // 
            // label_RegsData
            // 
            this.label_RegsData.Location = new System.Drawing.Point(15, 275);
            this.label_RegsData.Name = "label_RegsData";
            this.label_RegsData.TabIndex = 8;
            this.label_RegsData.Text = "数据(空格分隔)";
            this.label_RegsData.AutoSize = true;
            // 
            // textBox_RegsData
            // 
            this.textBox_RegsData.Location = new System.Drawing.Point(15, 295);
            this.textBox_RegsData.Name = "textBox_RegsData";
            this.textBox_RegsData.Size = new System.Drawing.Size(160, 21);
            this.textBox_RegsData.TabIndex = 9;
            // 
            // button_WriteRegs
            // 
            this.button_WriteRegs.Location = new System.Drawing.Point(15, 325);
            this.button_WriteRegs.Name = "button_WriteRegs";
            this.button_WriteRegs.Size = new System.Drawing.Size(160, 30);
            this.button_WriteRegs.TabIndex = 10;
            this.button_WriteRegs.Text = "写多个寄存器";
            this.button_WriteRegs.UseVisualStyleBackColor = true;
            // 
            // Form_PowerCabinet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.Controls.Add(this.groupBox_Reg);
            this.Controls.Add(this.groupBox_Bit);
            this.Controls.Add(this.groupBox_Control);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_PowerCabinet";
            this.Text = "Form_PowerCabinet";
            this.groupBox_Reg.ResumeLayout(false);
            this.groupBox_Bit.ResumeLayout(false);
            this.groupBox_Control.ResumeLayout(false);
            this.groupBox_Control.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Reg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Bit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Reg;
        private System.Windows.Forms.GroupBox groupBox_Bit;
        private System.Windows.Forms.GroupBox groupBox_Control;
        private System.Windows.Forms.DataGridView dataGridView_Reg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RegAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RegName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RegValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RegUnit;
        private System.Windows.Forms.DataGridView dataGridView_Bit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_BitAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_BitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_BitValue;
        private System.Windows.Forms.Button button_Read;
        private System.Windows.Forms.Label label_RegAddr;
        private System.Windows.Forms.TextBox textBox_RegAddr;
        private System.Windows.Forms.Label label_RegValue;
        private System.Windows.Forms.TextBox textBox_RegValue;
        private System.Windows.Forms.Button button_WriteReg;
        private System.Windows.Forms.Label label_RegsStart;
        private System.Windows.Forms.TextBox textBox_RegsStart;
        private System.Windows.Forms.Label label_RegsData;
        private System.Windows.Forms.TextBox textBox_RegsData;
        private System.Windows.Forms.Button button_WriteRegs;
    }
}
