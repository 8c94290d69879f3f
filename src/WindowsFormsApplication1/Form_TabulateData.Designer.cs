namespace WindowsFormsApplication1
{
    partial class Form_TabulateData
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
            this.groupBox_Parallel = new System.Windows.Forms.GroupBox();
            this.dataGridView_Parallel = new System.Windows.Forms.DataGridView();
            this.Column_ParallelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ParallelValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_Parallel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Parallel)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Parallel
            // 
            this.groupBox_Parallel.Controls.Add(this.dataGridView_Parallel);
            this.groupBox_Parallel.Location = new System.Drawing.Point(3, 3);
            this.groupBox_Parallel.Name = "groupBox_Parallel";
            this.groupBox_Parallel.Size = new System.Drawing.Size(500, 699);
            this.groupBox_Parallel.TabIndex = 0;
            this.groupBox_Parallel.TabStop = false;
            this.groupBox_Parallel.Text = "并机汇总";
            // 
            // dataGridView_Parallel
            // 
            this.dataGridView_Parallel.AllowUserToAddRows = false;
            this.dataGridView_Parallel.AllowUserToDeleteRows = false;
            this.dataGridView_Parallel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Parallel.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Parallel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Parallel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_ParallelName,
            this.Column_ParallelValue});
            this.dataGridView_Parallel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Parallel.Location = new System.Drawing.Point(3, 17);
            this.dataGridView_Parallel.Name = "dataGridView_Parallel";
            this.dataGridView_Parallel.ReadOnly = true;
            this.dataGridView_Parallel.RowHeadersVisible = false;
            this.dataGridView_Parallel.RowTemplate.Height = 23;
            this.dataGridView_Parallel.TabIndex = 0;
            // 
            // Column_ParallelName
            // 
            this.Column_ParallelName.FillWeight = 50F;
            this.Column_ParallelName.HeaderText = "名称";
            this.Column_ParallelName.Name = "Column_ParallelName";
            this.Column_ParallelName.ReadOnly = true;
            this.Column_ParallelName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_ParallelValue
            // 
            this.Column_ParallelValue.FillWeight = 50F;
            this.Column_ParallelValue.HeaderText = "数值";
            this.Column_ParallelValue.Name = "Column_ParallelValue";
            this.Column_ParallelValue.ReadOnly = true;
            this.Column_ParallelValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Form_TabulateData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.Controls.Add(this.groupBox_Parallel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_TabulateData";
            this.Text = "Form_TabulateData";
            this.groupBox_Parallel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Parallel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Parallel;
        private System.Windows.Forms.DataGridView dataGridView_Parallel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ParallelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ParallelValue;
    }
}
