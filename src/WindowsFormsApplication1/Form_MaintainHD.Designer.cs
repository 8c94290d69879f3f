namespace WindowsFormsApplication1
{
    partial class Form_MaintainHD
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
            this.groupBox_ChgInfo = new System.Windows.Forms.GroupBox();
            this.groupBox_Peak = new System.Windows.Forms.GroupBox();
            this.groupBox_CapSum = new System.Windows.Forms.GroupBox();
            this.groupBox_Func = new System.Windows.Forms.GroupBox();
            this.groupBox_UseRecord = new System.Windows.Forms.GroupBox();
            this.button_GetChgInfo = new System.Windows.Forms.Button();
            this.dataGridView_ChgInfo = new System.Windows.Forms.DataGridView();
            this.Column_ChgInfoName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ChgInfoValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_GetPeak = new System.Windows.Forms.Button();
            this.button_ClearPeak = new System.Windows.Forms.Button();
            this.dataGridView_Peak = new System.Windows.Forms.DataGridView();
            this.Column_PeakName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PeakValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PeakTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_ChgCapSum = new System.Windows.Forms.Label();
            this.textBox_ChgCapSum = new System.Windows.Forms.TextBox();
            this.label_DsgCapSum = new System.Windows.Forms.Label();
            this.textBox_DsgCapSum = new System.Windows.Forms.TextBox();
            this.label_ChgEnergySum = new System.Windows.Forms.Label();
            this.textBox_ChgEnergySum = new System.Windows.Forms.TextBox();
            this.label_DsgEnergySum = new System.Windows.Forms.Label();
            this.textBox_DsgEnergySum = new System.Windows.Forms.TextBox();
            this.button_GetCapSum = new System.Windows.Forms.Button();
            this.button_SetCapSum = new System.Windows.Forms.Button();
            this.button_SetEnergySum = new System.Windows.Forms.Button();
            this.label_FuncWord = new System.Windows.Forms.Label();
            this.comboBox_FuncWord = new System.Windows.Forms.ComboBox();
            this.label_FuncBit = new System.Windows.Forms.Label();
            this.numericUpDown_FuncBit = new System.Windows.Forms.NumericUpDown();
            this.checkBox_FuncOn = new System.Windows.Forms.CheckBox();
            this.button_SetFunc = new System.Windows.Forms.Button();
            this.button_GetUseRecord = new System.Windows.Forms.Button();
            this.label_RecordNum = new System.Windows.Forms.Label();
            this.dataGridView_UseRecord = new System.Windows.Forms.DataGridView();
            this.Column_RecordIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RecordEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RecordTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RecordBmsSn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RecordDtuImei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_ChgInfo.SuspendLayout();
            this.groupBox_Peak.SuspendLayout();
            this.groupBox_CapSum.SuspendLayout();
            this.groupBox_Func.SuspendLayout();
            this.groupBox_UseRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ChgInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Peak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FuncBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_UseRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_ChgInfo
            // 
            this.groupBox_ChgInfo.Controls.Add(this.button_GetChgInfo);
            this.groupBox_ChgInfo.Controls.Add(this.dataGridView_ChgInfo);
            this.groupBox_ChgInfo.Location = new System.Drawing.Point(3, 3);
            this.groupBox_ChgInfo.Name = "groupBox_ChgInfo";
            this.groupBox_ChgInfo.Size = new System.Drawing.Size(360, 400);
            this.groupBox_ChgInfo.TabIndex = 0;
            this.groupBox_ChgInfo.TabStop = false;
            this.groupBox_ChgInfo.Text = "充电信息";
            // 
            // groupBox_Peak
            // 
            this.groupBox_Peak.Controls.Add(this.button_GetPeak);
            this.groupBox_Peak.Controls.Add(this.button_ClearPeak);
            this.groupBox_Peak.Controls.Add(this.dataGridView_Peak);
            this.groupBox_Peak.Location = new System.Drawing.Point(369, 3);
            this.groupBox_Peak.Name = "groupBox_Peak";
            this.groupBox_Peak.Size = new System.Drawing.Size(420, 400);
            this.groupBox_Peak.TabIndex = 1;
            this.groupBox_Peak.TabStop = false;
            this.groupBox_Peak.Text = "历史极值";
            // 
            // groupBox_CapSum
            // 
            this.groupBox_CapSum.Controls.Add(this.label_ChgCapSum);
            this.groupBox_CapSum.Controls.Add(this.textBox_ChgCapSum);
            this.groupBox_CapSum.Controls.Add(this.label_DsgCapSum);
            this.groupBox_CapSum.Controls.Add(this.textBox_DsgCapSum);
            this.groupBox_CapSum.Controls.Add(this.label_ChgEnergySum);
            this.groupBox_CapSum.Controls.Add(this.textBox_ChgEnergySum);
            this.groupBox_CapSum.Controls.Add(this.label_DsgEnergySum);
            this.groupBox_CapSum.Controls.Add(this.textBox_DsgEnergySum);
            this.groupBox_CapSum.Controls.Add(this.button_GetCapSum);
            this.groupBox_CapSum.Controls.Add(this.button_SetCapSum);
            this.groupBox_CapSum.Controls.Add(this.button_SetEnergySum);
            this.groupBox_CapSum.Location = new System.Drawing.Point(795, 3);
            this.groupBox_CapSum.Name = "groupBox_CapSum";
            this.groupBox_CapSum.Size = new System.Drawing.Size(312, 250);
            this.groupBox_CapSum.TabIndex = 2;
            this.groupBox_CapSum.TabStop = false;
            this.groupBox_CapSum.Text = "累计容量/能量";
            // 
            // groupBox_Func
            // 
            this.groupBox_Func.Controls.Add(this.label_FuncWord);
            this.groupBox_Func.Controls.Add(this.comboBox_FuncWord);
            this.groupBox_Func.Controls.Add(this.label_FuncBit);
            this.groupBox_Func.Controls.Add(this.numericUpDown_FuncBit);
            this.groupBox_Func.Controls.Add(this.checkBox_FuncOn);
            this.groupBox_Func.Controls.Add(this.button_SetFunc);
            this.groupBox_Func.Location = new System.Drawing.Point(795, 259);
            this.groupBox_Func.Name = "groupBox_Func";
            this.groupBox_Func.Size = new System.Drawing.Size(312, 144);
            this.groupBox_Func.TabIndex = 3;
            this.groupBox_Func.TabStop = false;
            this.groupBox_Func.Text = "功能位";
            // 
            // groupBox_UseRecord
            // 
            this.groupBox_UseRecord.Controls.Add(this.button_GetUseRecord);
            this.groupBox_UseRecord.Controls.Add(this.label_RecordNum);
            this.groupBox_UseRecord.Controls.Add(this.dataGridView_UseRecord);
            this.groupBox_UseRecord.Location = new System.Drawing.Point(3, 409);
            this.groupBox_UseRecord.Name = "groupBox_UseRecord";
            this.groupBox_UseRecord.Size = new System.Drawing.Size(1104, 293);
            this.groupBox_UseRecord.TabIndex = 4;
            this.groupBox_UseRecord.TabStop = false;
            this.groupBox_UseRecord.Text = "使用记录";
            // 
            // button_GetChgInfo
            // 
            this.button_GetChgInfo.Location = new System.Drawing.Point(15, 22);
            this.button_GetChgInfo.Name = "button_GetChgInfo";
            this.button_GetChgInfo.Size = new System.Drawing.Size(90, 30);
            this.button_GetChgInfo.TabIndex = 0;
            this.button_GetChgInfo.Text = "读取";
            this.button_GetChgInfo.UseVisualStyleBackColor = true;
            // 
            // dataGridView_ChgInfo
            // 
            this.dataGridView_ChgInfo.AllowUserToAddRows = false;
            this.dataGridView_ChgInfo.AllowUserToDeleteRows = false;
            this.dataGridView_ChgInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ChgInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column_ChgInfoName,
                this.Column_ChgInfoValue});
            this.dataGridView_ChgInfo.Location = new System.Drawing.Point(15, 58);
            this.dataGridView_ChgInfo.Name = "dataGridView_ChgInfo";
            this.dataGridView_ChgInfo.ReadOnly = true;
            this.dataGridView_ChgInfo.RowHeadersVisible = false;
            this.dataGridView_ChgInfo.RowTemplate.Height = 23;
            this.dataGridView_ChgInfo.Size = new System.Drawing.Size(330, 325);
            this.dataGridView_ChgInfo.TabIndex = 1;
            // 
            // Column_ChgInfoName
            // 
            this.Column_ChgInfoName.HeaderText = "名称";
            this.Column_ChgInfoName.Name = "Column_ChgInfoName";
            this.Column_ChgInfoName.ReadOnly = true;
            this.Column_ChgInfoName.Width = 190;
            // 
            // Column_ChgInfoValue
            // 
            this.Column_ChgInfoValue.HeaderText = "值";
            this.Column_ChgInfoValue.Name = "Column_ChgInfoValue";
            this.Column_ChgInfoValue.ReadOnly = true;
            this.Column_ChgInfoValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // button_GetPeak
            // 
            this.button_GetPeak.Location = new System.Drawing.Point(15, 22);
            this.button_GetPeak.Name = "button_GetPeak";
            this.button_GetPeak.Size = new System.Drawing.Size(90, 30);
            this.button_GetPeak.TabIndex = 0;
            this.button_GetPeak.Text = "读取";
            this.button_GetPeak.UseVisualStyleBackColor = true;
            // 
            // button_ClearPeak
            // 
            this.button_ClearPeak.Location = new System.Drawing.Point(115, 22);
            this.button_ClearPeak.Name = "button_ClearPeak";
            this.button_ClearPeak.Size = new System.Drawing.Size(90, 30);
            this.button_ClearPeak.TabIndex = 1;
            this.button_ClearPeak.Text = "清除";
            this.button_ClearPeak.UseVisualStyleBackColor = true;
            // 
            // dataGridView_Peak
            // 
            this.dataGridView_Peak.AllowUserToAddRows = false;
            this.dataGridView_Peak.AllowUserToDeleteRows = false;
            this.dataGridView_Peak.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Peak.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column_PeakName,
                this.Column_PeakValue,
                this.Column_PeakTime});
            this.dataGridView_Peak.Location = new System.Drawing.Point(15, 58);
            this.dataGridView_Peak.Name = "dataGridView_Peak";
            this.dataGridView_Peak.ReadOnly = true;
            this.dataGridView_Peak.RowHeadersVisible = false;
            this.dataGridView_Peak.RowTemplate.Height = 23;
            this.dataGridView_Peak.Size = new System.Drawing.Size(390, 325);
            this.dataGridView_Peak.TabIndex = 2;
            // 
            // Column_PeakName
            // 
            this.Column_PeakName.HeaderText = "名称";
            this.Column_PeakName.Name = "Column_PeakName";
            this.Column_PeakName.ReadOnly = true;
            this.Column_PeakName.Width = 150;
            // 
            // Column_PeakValue
            // 
            this.Column_PeakValue.HeaderText = "值";
            this.Column_PeakValue.Name = "Column_PeakValue";
            this.Column_PeakValue.ReadOnly = true;
            this.Column_PeakValue.Width = 80;
            // 
            // Column_PeakTime
            // 
            this.Column_PeakTime.HeaderText = "时间";
            this.Column_PeakTime.Name = "Column_PeakTime";
            this.Column_PeakTime.ReadOnly = true;
            this.Column_PeakTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // label_ChgCapSum
            // 
            this.label_ChgCapSum.Location = new System.Drawing.Point(15, 30);
            this.label_ChgCapSum.Name = "label_ChgCapSum";
            this.label_ChgCapSum.TabIndex = 0;
            this.label_ChgCapSum.Text = "累计充电容量(Ah)";
            this.label_ChgCapSum.AutoSize = true;
            // 
            // textBox_ChgCapSum
            // 
            this.textBox_ChgCapSum.Location = new System.Drawing.Point(140, 27);
            this.textBox_ChgCapSum.Name = "textBox_ChgCapSum";
            this.textBox_ChgCapSum.Size = new System.Drawing.Size(150, 21);
            this.textBox_ChgCapSum.TabIndex = 1;
            // 
            // label_DsgCapSum
            // 
            this.label_DsgCapSum.Location = new System.Drawing.Point(15, 60);
            this.label_DsgCapSum.Name = "label_DsgCapSum";
            this.label_DsgCapSum.TabIndex = 2;
            this.label_DsgCapSum.Text = "累计放电容量(Ah)";
            this.label_DsgCapSum.AutoSize = true;
            // 
            // textBox_DsgCapSum
            // 
            this.textBox_DsgCapSum.Location = new System.Drawing.Point(140, 57);
            this.textBox_DsgCapSum.Name = "textBox_DsgCapSum";
            this.textBox_DsgCapSum.Size = new System.Drawing.Size(150, 21);
            this.textBox_DsgCapSum.TabIndex = 3;
            // 
            // label_ChgEnergySum
            // 
            this.label_ChgEnergySum.Location = new System.Drawing.Point(15, 90);
            this.label_ChgEnergySum.Name = "label_ChgEnergySum";
            this.label_ChgEnergySum.TabIndex = 4;
            this.label_ChgEnergySum.Text = "累计充电能量(kWh)";
            this.label_ChgEnergySum.AutoSize = true;
            // 
            // textBox_ChgEnergySum
            // 
            this.textBox_ChgEnergySum.Location = new System.Drawing.Point(140, 87);
            this.textBox_ChgEnergySum.Name = "textBox_ChgEnergySum";
            this.textBox_ChgEnergySum.Size = new System.Drawing.Size(150, 21);
            this.textBox_ChgEnergySum.TabIndex = 5;
            // 
            // label_DsgEnergySum
            // 
            this.label_DsgEnergySum.Location = new System.Drawing.Point(15, 120);
            this.label_DsgEnergySum.Name = "label_DsgEnergySum";
            this.label_DsgEnergySum.TabIndex = 6;
            this.label_DsgEnergySum.Text = "累计放电能量(kWh)";
            this.label_DsgEnergySum.AutoSize = true;
            // 
            // textBox_DsgEnergySum
            // 
            this.textBox_DsgEnergySum.Location = new System.Drawing.Point(140, 117);
            this.textBox_DsgEnergySum.Name = "textBox_DsgEnergySum";
            this.textBox_DsgEnergySum.Size = new System.Drawing.Size(150, 21);
            this.textBox_DsgEnergySum.TabIndex = 7;
            // 
            // button_GetCapSum
            // 
            this.button_GetCapSum.Location = new System.Drawing.Point(15, 155);
            this.button_GetCapSum.Name = "button_GetCapSum";
            this.button_GetCapSum.Size = new System.Drawing.Size(90, 30);
            this.button_GetCapSum.TabIndex = 8;
            this.button_GetCapSum.Text = "读取";
            this.button_GetCapSum.UseVisualStyleBackColor = true;
            // 
            // button_SetCapSum
            // 
            this.button_SetCapSum.Location = new System.Drawing.Point(110, 155);
            this.button_SetCapSum.Name = "button_SetCapSum";
            this.button_SetCapSum.Size = new System.Drawing.Size(95, 30);
            this.button_SetCapSum.TabIndex = 9;
            this.button_SetCapSum.Text = "设置容量";
            this.button_SetCapSum.UseVisualStyleBackColor = true;
            // 
            // button_SetEnergySum
            // 
            this.button_SetEnergySum.Location = new System.Drawing.Point(210, 155);
            this.button_SetEnergySum.Name = "button_SetEnergySum";
            this.button_SetEnergySum.Size = new System.Drawing.Size(95, 30);
            this.button_SetEnergySum.TabIndex = 10;
            this.button_SetEnergySum.Text = "设置能量";
            this.button_SetEnergySum.UseVisualStyleBackColor = true;
            // 
            // label_FuncWord
            // 
            this.label_FuncWord.Location = new System.Drawing.Point(15, 30);
            this.label_FuncWord.Name = "label_FuncWord";
            this.label_FuncWord.TabIndex = 0;
            this.label_FuncWord.Text = "功能字";
            this.label_FuncWord.AutoSize = true;
            // 
            // comboBox_FuncWord
            // 
            this.comboBox_FuncWord.Location = new System.Drawing.Point(80, 27);
            this.comboBox_FuncWord.Name = "comboBox_FuncWord";
            this.comboBox_FuncWord.Size = new System.Drawing.Size(120, 20);
            this.comboBox_FuncWord.TabIndex = 1;
            this.comboBox_FuncWord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FuncWord.FormattingEnabled = true;
            // 
            // label_FuncBit
            // 
            this.label_FuncBit.Location = new System.Drawing.Point(15, 65);
            this.label_FuncBit.Name = "label_FuncBit";
            this.label_FuncBit.TabIndex = 2;
            this.label_FuncBit.Text = "位(0~15)";
            this.label_FuncBit.AutoSize = true;
            // 
            // numericUpDown_FuncBit
            // 
            this.numericUpDown_FuncBit.Location = new System.Drawing.Point(80, 62);
            this.numericUpDown_FuncBit.Name = "numericUpDown_FuncBit";
            this.numericUpDown_FuncBit.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_FuncBit.TabIndex = 3;
            this.numericUpDown_FuncBit.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // checkBox_FuncOn
            // 
            this.checkBox_FuncOn.Location = new System.Drawing.Point(175, 64);
            this.checkBox_FuncOn.Name = "checkBox_FuncOn";
            this.checkBox_FuncOn.TabIndex = 4;
            this.checkBox_FuncOn.Text = "开启";
            this.checkBox_FuncOn.AutoSize = true;
            this.checkBox_FuncOn.UseVisualStyleBackColor = true;
            // 
            // button_SetFunc
            // 
            this.button_SetFunc.Location = new System.Drawing.Point(15, 95);
            this.button_SetFunc.Name = "button_SetFunc";
            this.button_SetFunc.Size = new System.Drawing.Size(90, 30);
            this.button_SetFunc.TabIndex = 5;
            this.button_SetFunc.Text = "设置";
            this.button_SetFunc.UseVisualStyleBackColor = true;
            // 
            // button_GetUseRecord
            // 
            this.button_GetUseRecord.Location = new System.Drawing.Point(15, 22);
            this.button_GetUseRecord.Name = "button_GetUseRecord";
            this.button_GetUseRecord.Size = new System.Drawing.Size(90, 30);
            this.button_GetUseRecord.TabIndex = 0;
            this.button_GetUseRecord.Text = "读取";
            this.button_GetUseRecord.UseVisualStyleBackColor = true;
            // 
            // label_RecordNum
            // 
            this.label_RecordNum.Location = new System.Drawing.Point(120, 30);
            this.label_RecordNum.Name = "label_RecordNum";
            this.label_RecordNum.TabIndex = 1;
            this.label_RecordNum.Text = "记录条数：";
            this.label_RecordNum.AutoSize = true;
            // 
            // dataGridView_UseRecord
            // 
            this.dataGridView_UseRecord.AllowUserToAddRows = false;
            this.dataGridView_UseRecord.AllowUserToDeleteRows = false;
            this.dataGridView_UseRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_UseRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column_RecordIndex,
                this.Column_RecordEvent,
                this.Column_RecordTime,
                this.Column_RecordBmsSn,
                this.Column_RecordDtuImei});
            this.dataGridView_UseRecord.Location = new System.Drawing.Point(15, 58);
            this.dataGridView_UseRecord.Name = "dataGridView_UseRecord";
            this.dataGridView_UseRecord.ReadOnly = true;
            this.dataGridView_UseRecord.RowHeadersVisible = false;
            this.dataGridView_UseRecord.RowTemplate.Height = 23;
            this.dataGridView_UseRecord.Size = new System.Drawing.Size(1074, 220);
            this.dataGridView_UseRecord.TabIndex = 2;
            // 
            // Column_RecordIndex
            // 
            this.Column_RecordIndex.HeaderText = "序号";
            this.Column_RecordIndex.Name = "Column_RecordIndex";
            this.Column_RecordIndex.ReadOnly = true;
            this.Column_RecordIndex.Width = 60;
            // 
            // Column_RecordEvent
            // 
            this.Column_RecordEvent.HeaderText = "事件";
            this.Column_RecordEvent.Name = "Column_RecordEvent";
            this.Column_RecordEvent.ReadOnly = true;
            this.Column_RecordEvent.Width = 150;
            // 
            // Column_RecordTime
            // 
            this.Column_RecordTime.HeaderText = "时间";
            this.Column_RecordTime.Name = "Column_RecordTime";
            this.Column_RecordTime.ReadOnly = true;
            this.Column_RecordTime.Width = 160;
            // 
            // Column_RecordBmsSn
            // 
            this.Column_RecordBmsSn.HeaderText = "BMS编码";
            this.Column_RecordBmsSn.Name = "Column_RecordBmsSn";
            this.Column_RecordBmsSn.ReadOnly = true;
            this.Column_RecordBmsSn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // Column_RecordDtuImei
            // 
            this.Column_RecordDtuImei.HeaderText = "DTU IMEI";
            this.Column_RecordDtuImei.Name = "Column_RecordDtuImei";
            this.Column_RecordDtuImei.ReadOnly = true;
            this.Column_RecordDtuImei.Width = 200;
            // 
            // Form_MaintainHD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.Controls.Add(this.groupBox_ChgInfo);
            this.Controls.Add(this.groupBox_Peak);
            this.Controls.Add(this.groupBox_CapSum);
            this.Controls.Add(this.groupBox_Func);
            this.Controls.Add(this.groupBox_UseRecord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_MaintainHD";
            this.Text = "Form_MaintainHD";
            this.groupBox_ChgInfo.ResumeLayout(false);
            this.groupBox_Peak.ResumeLayout(false);
            this.groupBox_CapSum.ResumeLayout(false);
            this.groupBox_CapSum.PerformLayout();
            this.groupBox_Func.ResumeLayout(false);
            this.groupBox_Func.PerformLayout();
            this.groupBox_UseRecord.ResumeLayout(false);
            this.groupBox_UseRecord.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ChgInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Peak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FuncBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_UseRecord)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_ChgInfo;
        private System.Windows.Forms.GroupBox groupBox_Peak;
        private System.Windows.Forms.GroupBox groupBox_CapSum;
        private System.Windows.Forms.GroupBox groupBox_Func;
        private System.Windows.Forms.GroupBox groupBox_UseRecord;
        private System.Windows.Forms.Button button_GetChgInfo;
        private System.Windows.Forms.DataGridView dataGridView_ChgInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ChgInfoName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ChgInfoValue;
        private System.Windows.Forms.Button button_GetPeak;
        private System.Windows.Forms.Button button_ClearPeak;
        private System.Windows.Forms.DataGridView dataGridView_Peak;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PeakName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PeakValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PeakTime;
        private System.Windows.Forms.Label label_ChgCapSum;
        private System.Windows.Forms.TextBox textBox_ChgCapSum;
        private System.Windows.Forms.Label label_DsgCapSum;
        private System.Windows.Forms.TextBox textBox_DsgCapSum;
        private System.Windows.Forms.Label label_ChgEnergySum;
        private System.Windows.Forms.TextBox textBox_ChgEnergySum;
        private System.Windows.Forms.Label label_DsgEnergySum;
        private System.Windows.Forms.TextBox textBox_DsgEnergySum;
        private System.Windows.Forms.Button button_GetCapSum;
        private System.Windows.Forms.Button button_SetCapSum;
        private System.Windows.Forms.Button button_SetEnergySum;
        private System.Windows.Forms.Label label_FuncWord;
        private System.Windows.Forms.ComboBox comboBox_FuncWord;
        private System.Windows.Forms.Label label_FuncBit;
        private System.Windows.Forms.NumericUpDown numericUpDown_FuncBit;
        private System.Windows.Forms.CheckBox checkBox_FuncOn;
        private System.Windows.Forms.Button button_SetFunc;
        private System.Windows.Forms.Button button_GetUseRecord;
        private System.Windows.Forms.Label label_RecordNum;
        private System.Windows.Forms.DataGridView dataGridView_UseRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RecordIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RecordEvent;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RecordTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RecordBmsSn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RecordDtuImei;
    }
}
