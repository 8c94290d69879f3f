namespace WindowsFormsApplication1
{
    partial class Form_HistorySyvivio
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
            this.label_type = new System.Windows.Forms.Label();
            this.comboBox_type = new System.Windows.Forms.ComboBox();
            this.button_read = new System.Windows.Forms.Button();
            this.button_stop = new System.Windows.Forms.Button();
            this.button_clear = new System.Windows.Forms.Button();
            this.button_export = new System.Windows.Forms.Button();
            this.label_progress = new System.Windows.Forms.Label();
            this.dataGridView_history = new System.Windows.Forms.DataGridView();
            this.groupBox_cas = new System.Windows.Forms.GroupBox();
            this.button_ReadCas = new System.Windows.Forms.Button();
            this.dataGridView_cas = new System.Windows.Forms.DataGridView();
            this.Column_cas_index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_cas_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_CasIndex = new System.Windows.Forms.Label();
            this.textBox_CasIndex = new System.Windows.Forms.TextBox();
            this.label_CasParam1 = new System.Windows.Forms.Label();
            this.textBox_CasParam1 = new System.Windows.Forms.TextBox();
            this.label_CasParam2 = new System.Windows.Forms.Label();
            this.textBox_CasParam2 = new System.Windows.Forms.TextBox();
            this.button_GetCasParam = new System.Windows.Forms.Button();
            this.button_SetCasParam = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_history)).BeginInit();
            this.groupBox_cas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_cas)).BeginInit();
            this.SuspendLayout();
            // 
            // label_type
            // 
            this.label_type.AutoSize = true;
            this.label_type.Location = new System.Drawing.Point(12, 16);
            this.label_type.Name = "label_type";
            this.label_type.Size = new System.Drawing.Size(53, 12);
            this.label_type.TabIndex = 0;
            this.label_type.Text = "履历类型";
            // 
            // comboBox_type
            // 
            this.comboBox_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_type.FormattingEnabled = true;
            this.comboBox_type.Items.AddRange(new object[] {
            "拓邦运行履历",
            "拓邦告警履历"});
            this.comboBox_type.Location = new System.Drawing.Point(80, 12);
            this.comboBox_type.Name = "comboBox_type";
            this.comboBox_type.Size = new System.Drawing.Size(120, 20);
            this.comboBox_type.TabIndex = 1;
            // 
            // button_read
            // 
            this.button_read.Location = new System.Drawing.Point(220, 10);
            this.button_read.Name = "button_read";
            this.button_read.Size = new System.Drawing.Size(80, 25);
            this.button_read.TabIndex = 2;
            this.button_read.Text = "读取";
            this.button_read.UseVisualStyleBackColor = true;
            // 
            // button_stop
            // 
            this.button_stop.Location = new System.Drawing.Point(310, 10);
            this.button_stop.Name = "button_stop";
            this.button_stop.Size = new System.Drawing.Size(80, 25);
            this.button_stop.TabIndex = 3;
            this.button_stop.Text = "停止";
            this.button_stop.UseVisualStyleBackColor = true;
            // 
            // button_clear
            // 
            this.button_clear.Location = new System.Drawing.Point(400, 10);
            this.button_clear.Name = "button_clear";
            this.button_clear.Size = new System.Drawing.Size(80, 25);
            this.button_clear.TabIndex = 4;
            this.button_clear.Text = "清除履历";
            this.button_clear.UseVisualStyleBackColor = true;
            // 
            // button_export
            // 
            this.button_export.Location = new System.Drawing.Point(490, 10);
            this.button_export.Name = "button_export";
            this.button_export.Size = new System.Drawing.Size(80, 25);
            this.button_export.TabIndex = 5;
            this.button_export.Text = "导出Excel";
            this.button_export.UseVisualStyleBackColor = true;
            // 
            // label_progress
            // 
            this.label_progress.AutoSize = true;
            this.label_progress.Location = new System.Drawing.Point(590, 16);
            this.label_progress.Name = "label_progress";
            this.label_progress.Size = new System.Drawing.Size(0, 12);
            this.label_progress.TabIndex = 6;
            // 
            // dataGridView_history
            // 
            this.dataGridView_history.AllowUserToAddRows = false;
            this.dataGridView_history.AllowUserToDeleteRows = false;
            this.dataGridView_history.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_history.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_history.Location = new System.Drawing.Point(12, 45);
            this.dataGridView_history.Name = "dataGridView_history";
            this.dataGridView_history.ReadOnly = true;
            this.dataGridView_history.RowHeadersVisible = false;
            this.dataGridView_history.RowTemplate.Height = 23;
            this.dataGridView_history.Size = new System.Drawing.Size(1086, 440);
            this.dataGridView_history.TabIndex = 7;
            // 
            // groupBox_cas
            // 
            this.groupBox_cas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_cas.Controls.Add(this.button_ReadCas);
            this.groupBox_cas.Controls.Add(this.dataGridView_cas);
            this.groupBox_cas.Controls.Add(this.label_CasIndex);
            this.groupBox_cas.Controls.Add(this.textBox_CasIndex);
            this.groupBox_cas.Controls.Add(this.label_CasParam1);
            this.groupBox_cas.Controls.Add(this.textBox_CasParam1);
            this.groupBox_cas.Controls.Add(this.label_CasParam2);
            this.groupBox_cas.Controls.Add(this.textBox_CasParam2);
            this.groupBox_cas.Controls.Add(this.button_GetCasParam);
            this.groupBox_cas.Controls.Add(this.button_SetCasParam);
            this.groupBox_cas.Location = new System.Drawing.Point(12, 493);
            this.groupBox_cas.Name = "groupBox_cas";
            this.groupBox_cas.Size = new System.Drawing.Size(1086, 200);
            this.groupBox_cas.TabIndex = 8;
            this.groupBox_cas.TabStop = false;
            this.groupBox_cas.Text = "CAS记录";
            // 
            // button_ReadCas
            // 
            this.button_ReadCas.Location = new System.Drawing.Point(10, 20);
            this.button_ReadCas.Name = "button_ReadCas";
            this.button_ReadCas.Size = new System.Drawing.Size(100, 25);
            this.button_ReadCas.TabIndex = 0;
            this.button_ReadCas.Text = "读取CAS记录";
            this.button_ReadCas.UseVisualStyleBackColor = true;
            // 
            // dataGridView_cas
            // 
            this.dataGridView_cas.AllowUserToAddRows = false;
            this.dataGridView_cas.AllowUserToDeleteRows = false;
            this.dataGridView_cas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_cas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_cas_index,
            this.Column_cas_time});
            this.dataGridView_cas.Location = new System.Drawing.Point(10, 50);
            this.dataGridView_cas.Name = "dataGridView_cas";
            this.dataGridView_cas.ReadOnly = true;
            this.dataGridView_cas.RowHeadersVisible = false;
            this.dataGridView_cas.RowTemplate.Height = 23;
            this.dataGridView_cas.Size = new System.Drawing.Size(400, 140);
            this.dataGridView_cas.TabIndex = 1;
            // 
            // Column_cas_index
            // 
            this.Column_cas_index.HeaderText = "序号";
            this.Column_cas_index.Name = "Column_cas_index";
            this.Column_cas_index.ReadOnly = true;
            this.Column_cas_index.Width = 80;
            // 
            // Column_cas_time
            // 
            this.Column_cas_time.HeaderText = "时间";
            this.Column_cas_time.Name = "Column_cas_time";
            this.Column_cas_time.ReadOnly = true;
            this.Column_cas_time.Width = 200;
            // 
            // label_CasIndex
            // 
            this.label_CasIndex.AutoSize = true;
            this.label_CasIndex.Location = new System.Drawing.Point(430, 55);
            this.label_CasIndex.Name = "label_CasIndex";
            this.label_CasIndex.Size = new System.Drawing.Size(53, 12);
            this.label_CasIndex.TabIndex = 2;
            this.label_CasIndex.Text = "参数序号";
            // 
            // textBox_CasIndex
            // 
            this.textBox_CasIndex.Location = new System.Drawing.Point(500, 51);
            this.textBox_CasIndex.Name = "textBox_CasIndex";
            this.textBox_CasIndex.Size = new System.Drawing.Size(100, 21);
            this.textBox_CasIndex.TabIndex = 3;
            // 
            // label_CasParam1
            // 
            this.label_CasParam1.AutoSize = true;
            this.label_CasParam1.Location = new System.Drawing.Point(430, 85);
            this.label_CasParam1.Name = "label_CasParam1";
            this.label_CasParam1.Size = new System.Drawing.Size(41, 12);
            this.label_CasParam1.TabIndex = 4;
            this.label_CasParam1.Text = "参数1";
            // 
            // textBox_CasParam1
            // 
            this.textBox_CasParam1.Location = new System.Drawing.Point(500, 81);
            this.textBox_CasParam1.Name = "textBox_CasParam1";
            this.textBox_CasParam1.Size = new System.Drawing.Size(100, 21);
            this.textBox_CasParam1.TabIndex = 5;
            // 
            // label_CasParam2
            // 
            this.label_CasParam2.AutoSize = true;
            this.label_CasParam2.Location = new System.Drawing.Point(430, 115);
            this.label_CasParam2.Name = "label_CasParam2";
            this.label_CasParam2.Size = new System.Drawing.Size(41, 12);
            this.label_CasParam2.TabIndex = 6;
            this.label_CasParam2.Text = "参数2";
            // 
            // textBox_CasParam2
            // 
            this.textBox_CasParam2.Location = new System.Drawing.Point(500, 111);
            this.textBox_CasParam2.Name = "textBox_CasParam2";
            this.textBox_CasParam2.Size = new System.Drawing.Size(100, 21);
            this.textBox_CasParam2.TabIndex = 7;
            // 
            // button_GetCasParam
            // 
            this.button_GetCasParam.Location = new System.Drawing.Point(620, 50);
            this.button_GetCasParam.Name = "button_GetCasParam";
            this.button_GetCasParam.Size = new System.Drawing.Size(80, 25);
            this.button_GetCasParam.TabIndex = 8;
            this.button_GetCasParam.Text = "读取参数";
            this.button_GetCasParam.UseVisualStyleBackColor = true;
            // 
            // button_SetCasParam
            // 
            this.button_SetCasParam.Location = new System.Drawing.Point(620, 80);
            this.button_SetCasParam.Name = "button_SetCasParam";
            this.button_SetCasParam.Size = new System.Drawing.Size(80, 25);
            this.button_SetCasParam.TabIndex = 9;
            this.button_SetCasParam.Text = "设置参数";
            this.button_SetCasParam.UseVisualStyleBackColor = true;
            // 
            // Form_HistorySyvivio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.Controls.Add(this.groupBox_cas);
            this.Controls.Add(this.dataGridView_history);
            this.Controls.Add(this.label_progress);
            this.Controls.Add(this.button_export);
            this.Controls.Add(this.button_clear);
            this.Controls.Add(this.button_stop);
            this.Controls.Add(this.button_read);
            this.Controls.Add(this.comboBox_type);
            this.Controls.Add(this.label_type);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_HistorySyvivio";
            this.Text = "Form_HistorySyvivio";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_history)).EndInit();
            this.groupBox_cas.ResumeLayout(false);
            this.groupBox_cas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_cas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_type;
        private System.Windows.Forms.ComboBox comboBox_type;
        private System.Windows.Forms.Button button_read;
        private System.Windows.Forms.Button button_stop;
        private System.Windows.Forms.Button button_clear;
        private System.Windows.Forms.Button button_export;
        private System.Windows.Forms.Label label_progress;
        private System.Windows.Forms.DataGridView dataGridView_history;
        private System.Windows.Forms.GroupBox groupBox_cas;
        private System.Windows.Forms.Button button_ReadCas;
        private System.Windows.Forms.DataGridView dataGridView_cas;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_cas_index;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_cas_time;
        private System.Windows.Forms.Label label_CasIndex;
        private System.Windows.Forms.TextBox textBox_CasIndex;
        private System.Windows.Forms.Label label_CasParam1;
        private System.Windows.Forms.TextBox textBox_CasParam1;
        private System.Windows.Forms.Label label_CasParam2;
        private System.Windows.Forms.TextBox textBox_CasParam2;
        private System.Windows.Forms.Button button_GetCasParam;
        private System.Windows.Forms.Button button_SetCasParam;
    }
}
