namespace WindowsFormsApplication1
{
    partial class Form_History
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
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_history)).BeginInit();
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
            "运行履历",
            "告警履历"});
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
            this.dataGridView_history.Size = new System.Drawing.Size(1086, 648);
            this.dataGridView_history.TabIndex = 7;
            // 
            // Form_History
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.Controls.Add(this.dataGridView_history);
            this.Controls.Add(this.label_progress);
            this.Controls.Add(this.button_export);
            this.Controls.Add(this.button_clear);
            this.Controls.Add(this.button_stop);
            this.Controls.Add(this.button_read);
            this.Controls.Add(this.comboBox_type);
            this.Controls.Add(this.label_type);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_History";
            this.Text = "Form_History";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_history)).EndInit();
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
    }
}
