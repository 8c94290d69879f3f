namespace WindowsFormsApplication1
{
    partial class Form_Monitor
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
            this.groupBox_Analog = new System.Windows.Forms.GroupBox();
            this.groupBox_Cell = new System.Windows.Forms.GroupBox();
            this.groupBox_Temp = new System.Windows.Forms.GroupBox();
            this.groupBox_Control = new System.Windows.Forms.GroupBox();
            this.groupBox_State = new System.Windows.Forms.GroupBox();
            this.groupBox_Alarm = new System.Windows.Forms.GroupBox();
            this.groupBox_Protect = new System.Windows.Forms.GroupBox();
            this.groupBox_Fault = new System.Windows.Forms.GroupBox();
            this.dataGridView_Analog = new System.Windows.Forms.DataGridView();
            this.Column_AnalogName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_AnalogValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_Cell = new System.Windows.Forms.DataGridView();
            this.Column_CellIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_CellVol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_CellState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_Temp = new System.Windows.Forms.DataGridView();
            this.Column_TempName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_TempValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listBox_State = new System.Windows.Forms.ListBox();
            this.listBox_Alarm = new System.Windows.Forms.ListBox();
            this.listBox_Protect = new System.Windows.Forms.ListBox();
            this.listBox_Fault = new System.Windows.Forms.ListBox();
            this.button_Monitor = new System.Windows.Forms.Button();
            this.button_ChgMosOn = new System.Windows.Forms.Button();
            this.button_ChgMosOff = new System.Windows.Forms.Button();
            this.button_DsgMosOn = new System.Windows.Forms.Button();
            this.button_DsgMosOff = new System.Windows.Forms.Button();
            this.button_Reset = new System.Windows.Forms.Button();
            this.button_ReleaseWarning = new System.Windows.Forms.Button();
            this.button_SystemUnlock = new System.Windows.Forms.Button();
            this.groupBox_Analog.SuspendLayout();
            this.groupBox_Cell.SuspendLayout();
            this.groupBox_Temp.SuspendLayout();
            this.groupBox_Control.SuspendLayout();
            this.groupBox_State.SuspendLayout();
            this.groupBox_Alarm.SuspendLayout();
            this.groupBox_Protect.SuspendLayout();
            this.groupBox_Fault.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Analog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Cell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Temp)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Analog
            // 
            this.groupBox_Analog.Controls.Add(this.dataGridView_Analog);
            this.groupBox_Analog.Location = new System.Drawing.Point(3, 3);
            this.groupBox_Analog.Name = "groupBox_Analog";
            this.groupBox_Analog.Size = new System.Drawing.Size(260, 420);
            this.groupBox_Analog.TabIndex = 0;
            this.groupBox_Analog.TabStop = false;
            this.groupBox_Analog.Text = "电池信息";
            // 
            // groupBox_Cell
            // 
            this.groupBox_Cell.Controls.Add(this.dataGridView_Cell);
            this.groupBox_Cell.Location = new System.Drawing.Point(269, 3);
            this.groupBox_Cell.Name = "groupBox_Cell";
            this.groupBox_Cell.Size = new System.Drawing.Size(300, 420);
            this.groupBox_Cell.TabIndex = 1;
            this.groupBox_Cell.TabStop = false;
            this.groupBox_Cell.Text = "电芯电压";
            // 
            // groupBox_Temp
            // 
            this.groupBox_Temp.Controls.Add(this.dataGridView_Temp);
            this.groupBox_Temp.Location = new System.Drawing.Point(575, 3);
            this.groupBox_Temp.Name = "groupBox_Temp";
            this.groupBox_Temp.Size = new System.Drawing.Size(250, 420);
            this.groupBox_Temp.TabIndex = 2;
            this.groupBox_Temp.TabStop = false;
            this.groupBox_Temp.Text = "温度";
            // 
            // groupBox_Control
            // 
            this.groupBox_Control.Controls.Add(this.button_Monitor);
            this.groupBox_Control.Controls.Add(this.button_ChgMosOn);
            this.groupBox_Control.Controls.Add(this.button_ChgMosOff);
            this.groupBox_Control.Controls.Add(this.button_DsgMosOn);
            this.groupBox_Control.Controls.Add(this.button_DsgMosOff);
            this.groupBox_Control.Controls.Add(this.button_Reset);
            this.groupBox_Control.Controls.Add(this.button_ReleaseWarning);
            this.groupBox_Control.Controls.Add(this.button_SystemUnlock);
            this.groupBox_Control.Location = new System.Drawing.Point(831, 3);
            this.groupBox_Control.Name = "groupBox_Control";
            this.groupBox_Control.Size = new System.Drawing.Size(276, 420);
            this.groupBox_Control.TabIndex = 3;
            this.groupBox_Control.TabStop = false;
            this.groupBox_Control.Text = "控制";
            // 
            // groupBox_State
            // 
            this.groupBox_State.Controls.Add(this.listBox_State);
            this.groupBox_State.Location = new System.Drawing.Point(3, 429);
            this.groupBox_State.Name = "groupBox_State";
            this.groupBox_State.Size = new System.Drawing.Size(273, 273);
            this.groupBox_State.TabIndex = 4;
            this.groupBox_State.TabStop = false;
            this.groupBox_State.Text = "状态";
            // 
            // groupBox_Alarm
            // 
            this.groupBox_Alarm.Controls.Add(this.listBox_Alarm);
            this.groupBox_Alarm.Location = new System.Drawing.Point(282, 429);
            this.groupBox_Alarm.Name = "groupBox_Alarm";
            this.groupBox_Alarm.Size = new System.Drawing.Size(273, 273);
            this.groupBox_Alarm.TabIndex = 5;
            this.groupBox_Alarm.TabStop = false;
            this.groupBox_Alarm.Text = "告警";
            // 
            // groupBox_Protect
            // 
            this.groupBox_Protect.Controls.Add(this.listBox_Protect);
            this.groupBox_Protect.Location = new System.Drawing.Point(561, 429);
            this.groupBox_Protect.Name = "groupBox_Protect";
            this.groupBox_Protect.Size = new System.Drawing.Size(273, 273);
            this.groupBox_Protect.TabIndex = 6;
            this.groupBox_Protect.TabStop = false;
            this.groupBox_Protect.Text = "保护";
            // 
            // groupBox_Fault
            // 
            this.groupBox_Fault.Controls.Add(this.listBox_Fault);
            this.groupBox_Fault.Location = new System.Drawing.Point(840, 429);
            this.groupBox_Fault.Name = "groupBox_Fault";
            this.groupBox_Fault.Size = new System.Drawing.Size(267, 273);
            this.groupBox_Fault.TabIndex = 7;
            this.groupBox_Fault.TabStop = false;
            this.groupBox_Fault.Text = "故障";
            // 
            // dataGridView_Analog
            // 
            this.dataGridView_Analog.AllowUserToAddRows = false;
            this.dataGridView_Analog.AllowUserToDeleteRows = false;
            this.dataGridView_Analog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Analog.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Analog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Analog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_AnalogName,
            this.Column_AnalogValue});
            this.dataGridView_Analog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Analog.Location = new System.Drawing.Point(3, 17);
            this.dataGridView_Analog.Name = "dataGridView_Analog";
            this.dataGridView_Analog.ReadOnly = true;
            this.dataGridView_Analog.RowHeadersVisible = false;
            this.dataGridView_Analog.RowTemplate.Height = 23;
            this.dataGridView_Analog.TabIndex = 0;
            // 
            // Column_AnalogName
            // 
            this.Column_AnalogName.FillWeight = 50F;
            this.Column_AnalogName.HeaderText = "名称";
            this.Column_AnalogName.Name = "Column_AnalogName";
            this.Column_AnalogName.ReadOnly = true;
            this.Column_AnalogName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_AnalogValue
            // 
            this.Column_AnalogValue.FillWeight = 50F;
            this.Column_AnalogValue.HeaderText = "数值";
            this.Column_AnalogValue.Name = "Column_AnalogValue";
            this.Column_AnalogValue.ReadOnly = true;
            this.Column_AnalogValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridView_Cell
            // 
            this.dataGridView_Cell.AllowUserToAddRows = false;
            this.dataGridView_Cell.AllowUserToDeleteRows = false;
            this.dataGridView_Cell.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Cell.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Cell.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Cell.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_CellIndex,
            this.Column_CellVol,
            this.Column_CellState});
            this.dataGridView_Cell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Cell.Location = new System.Drawing.Point(3, 17);
            this.dataGridView_Cell.Name = "dataGridView_Cell";
            this.dataGridView_Cell.ReadOnly = true;
            this.dataGridView_Cell.RowHeadersVisible = false;
            this.dataGridView_Cell.RowTemplate.Height = 23;
            this.dataGridView_Cell.TabIndex = 0;
            // 
            // Column_CellIndex
            // 
            this.Column_CellIndex.FillWeight = 20F;
            this.Column_CellIndex.HeaderText = "序号";
            this.Column_CellIndex.Name = "Column_CellIndex";
            this.Column_CellIndex.ReadOnly = true;
            this.Column_CellIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_CellVol
            // 
            this.Column_CellVol.FillWeight = 35F;
            this.Column_CellVol.HeaderText = "电压(mV)";
            this.Column_CellVol.Name = "Column_CellVol";
            this.Column_CellVol.ReadOnly = true;
            this.Column_CellVol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_CellState
            // 
            this.Column_CellState.FillWeight = 45F;
            this.Column_CellState.HeaderText = "状态";
            this.Column_CellState.Name = "Column_CellState";
            this.Column_CellState.ReadOnly = true;
            this.Column_CellState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridView_Temp
            // 
            this.dataGridView_Temp.AllowUserToAddRows = false;
            this.dataGridView_Temp.AllowUserToDeleteRows = false;
            this.dataGridView_Temp.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Temp.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Temp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Temp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_TempName,
            this.Column_TempValue});
            this.dataGridView_Temp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Temp.Location = new System.Drawing.Point(3, 17);
            this.dataGridView_Temp.Name = "dataGridView_Temp";
            this.dataGridView_Temp.ReadOnly = true;
            this.dataGridView_Temp.RowHeadersVisible = false;
            this.dataGridView_Temp.RowTemplate.Height = 23;
            this.dataGridView_Temp.TabIndex = 0;
            // 
            // Column_TempName
            // 
            this.Column_TempName.FillWeight = 50F;
            this.Column_TempName.HeaderText = "名称";
            this.Column_TempName.Name = "Column_TempName";
            this.Column_TempName.ReadOnly = true;
            this.Column_TempName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_TempValue
            // 
            this.Column_TempValue.FillWeight = 50F;
            this.Column_TempValue.HeaderText = "温度(℃)";
            this.Column_TempValue.Name = "Column_TempValue";
            this.Column_TempValue.ReadOnly = true;
            this.Column_TempValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // listBox_State
            // 
            this.listBox_State.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_State.FormattingEnabled = true;
            this.listBox_State.IntegralHeight = false;
            this.listBox_State.ItemHeight = 12;
            this.listBox_State.Location = new System.Drawing.Point(3, 17);
            this.listBox_State.Name = "listBox_State";
            this.listBox_State.TabIndex = 0;
            // 
            // listBox_Alarm
            // 
            this.listBox_Alarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_Alarm.FormattingEnabled = true;
            this.listBox_Alarm.IntegralHeight = false;
            this.listBox_Alarm.ItemHeight = 12;
            this.listBox_Alarm.Location = new System.Drawing.Point(3, 17);
            this.listBox_Alarm.Name = "listBox_Alarm";
            this.listBox_Alarm.TabIndex = 0;
            // 
            // listBox_Protect
            // 
            this.listBox_Protect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_Protect.FormattingEnabled = true;
            this.listBox_Protect.IntegralHeight = false;
            this.listBox_Protect.ItemHeight = 12;
            this.listBox_Protect.Location = new System.Drawing.Point(3, 17);
            this.listBox_Protect.Name = "listBox_Protect";
            this.listBox_Protect.TabIndex = 0;
            // 
            // listBox_Fault
            // 
            this.listBox_Fault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_Fault.FormattingEnabled = true;
            this.listBox_Fault.IntegralHeight = false;
            this.listBox_Fault.ItemHeight = 12;
            this.listBox_Fault.Location = new System.Drawing.Point(3, 17);
            this.listBox_Fault.Name = "listBox_Fault";
            this.listBox_Fault.TabIndex = 0;
            // 
            // button_Monitor
            // 
            this.button_Monitor.Location = new System.Drawing.Point(20, 30);
            this.button_Monitor.Name = "button_Monitor";
            this.button_Monitor.Size = new System.Drawing.Size(236, 40);
            this.button_Monitor.TabIndex = 0;
            this.button_Monitor.Text = "启动监控";
            this.button_Monitor.UseVisualStyleBackColor = true;
            // 
            // button_ChgMosOn
            // 
            this.button_ChgMosOn.Location = new System.Drawing.Point(20, 90);
            this.button_ChgMosOn.Name = "button_ChgMosOn";
            this.button_ChgMosOn.Size = new System.Drawing.Size(113, 36);
            this.button_ChgMosOn.TabIndex = 1;
            this.button_ChgMosOn.Text = "充电MOS开";
            this.button_ChgMosOn.UseVisualStyleBackColor = true;
            // 
            // button_ChgMosOff
            // 
            this.button_ChgMosOff.Location = new System.Drawing.Point(143, 90);
            this.button_ChgMosOff.Name = "button_ChgMosOff";
            this.button_ChgMosOff.Size = new System.Drawing.Size(113, 36);
            this.button_ChgMosOff.TabIndex = 2;
            this.button_ChgMosOff.Text = "充电MOS关";
            this.button_ChgMosOff.UseVisualStyleBackColor = true;
            // 
            // button_DsgMosOn
            // 
            this.button_DsgMosOn.Location = new System.Drawing.Point(20, 136);
            this.button_DsgMosOn.Name = "button_DsgMosOn";
            this.button_DsgMosOn.Size = new System.Drawing.Size(113, 36);
            this.button_DsgMosOn.TabIndex = 3;
            this.button_DsgMosOn.Text = "放电MOS开";
            this.button_DsgMosOn.UseVisualStyleBackColor = true;
            // 
            // button_DsgMosOff
            // 
            this.button_DsgMosOff.Location = new System.Drawing.Point(143, 136);
            this.button_DsgMosOff.Name = "button_DsgMosOff";
            this.button_DsgMosOff.Size = new System.Drawing.Size(113, 36);
            this.button_DsgMosOff.TabIndex = 4;
            this.button_DsgMosOff.Text = "放电MOS关";
            this.button_DsgMosOff.UseVisualStyleBackColor = true;
            // 
            // button_Reset
            // 
            this.button_Reset.Location = new System.Drawing.Point(20, 196);
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Size = new System.Drawing.Size(236, 36);
            this.button_Reset.TabIndex = 5;
            this.button_Reset.Text = "系统复位";
            this.button_Reset.UseVisualStyleBackColor = true;
            // 
            // button_ReleaseWarning
            // 
            this.button_ReleaseWarning.Location = new System.Drawing.Point(20, 242);
            this.button_ReleaseWarning.Name = "button_ReleaseWarning";
            this.button_ReleaseWarning.Size = new System.Drawing.Size(236, 36);
            this.button_ReleaseWarning.TabIndex = 6;
            this.button_ReleaseWarning.Text = "解除温度告警";
            this.button_ReleaseWarning.UseVisualStyleBackColor = true;
            // 
            // button_SystemUnlock
            // 
            this.button_SystemUnlock.Location = new System.Drawing.Point(20, 288);
            this.button_SystemUnlock.Name = "button_SystemUnlock";
            this.button_SystemUnlock.Size = new System.Drawing.Size(236, 36);
            this.button_SystemUnlock.TabIndex = 7;
            this.button_SystemUnlock.Text = "接触器解锁";
            this.button_SystemUnlock.UseVisualStyleBackColor = true;
            // 
            // Form_Monitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.Controls.Add(this.groupBox_Analog);
            this.Controls.Add(this.groupBox_Cell);
            this.Controls.Add(this.groupBox_Temp);
            this.Controls.Add(this.groupBox_Control);
            this.Controls.Add(this.groupBox_State);
            this.Controls.Add(this.groupBox_Alarm);
            this.Controls.Add(this.groupBox_Protect);
            this.Controls.Add(this.groupBox_Fault);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Monitor";
            this.Text = "Form_Monitor";
            this.groupBox_Analog.ResumeLayout(false);
            this.groupBox_Cell.ResumeLayout(false);
            this.groupBox_Temp.ResumeLayout(false);
            this.groupBox_Control.ResumeLayout(false);
            this.groupBox_State.ResumeLayout(false);
            this.groupBox_Alarm.ResumeLayout(false);
            this.groupBox_Protect.ResumeLayout(false);
            this.groupBox_Fault.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Analog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Cell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Temp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Analog;
        private System.Windows.Forms.GroupBox groupBox_Cell;
        private System.Windows.Forms.GroupBox groupBox_Temp;
        private System.Windows.Forms.GroupBox groupBox_Control;
        private System.Windows.Forms.GroupBox groupBox_State;
        private System.Windows.Forms.GroupBox groupBox_Alarm;
        private System.Windows.Forms.GroupBox groupBox_Protect;
        private System.Windows.Forms.GroupBox groupBox_Fault;
        private System.Windows.Forms.DataGridView dataGridView_Analog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_AnalogName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_AnalogValue;
        private System.Windows.Forms.DataGridView dataGridView_Cell;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_CellIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_CellVol;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_CellState;
        private System.Windows.Forms.DataGridView dataGridView_Temp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_TempName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_TempValue;
        private System.Windows.Forms.ListBox listBox_State;
        private System.Windows.Forms.ListBox listBox_Alarm;
        private System.Windows.Forms.ListBox listBox_Protect;
        private System.Windows.Forms.ListBox listBox_Fault;
        private System.Windows.Forms.Button button_Monitor;
        private System.Windows.Forms.Button button_ChgMosOn;
        private System.Windows.Forms.Button button_ChgMosOff;
        private System.Windows.Forms.Button button_DsgMosOn;
        private System.Windows.Forms.Button button_DsgMosOff;
        private System.Windows.Forms.Button button_Reset;
        private System.Windows.Forms.Button button_ReleaseWarning;
        private System.Windows.Forms.Button button_SystemUnlock;
    }
}
