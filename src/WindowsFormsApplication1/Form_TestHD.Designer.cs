namespace WindowsFormsApplication1
{
    partial class Form_TestHD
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
            this.dataGridView_item = new System.Windows.Forms.DataGridView();
            this.Column_item_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_item_standard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_item_test = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView_standard = new System.Windows.Forms.DataGridView();
            this.Column_standard_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_standard_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_standard)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_item
            // 
            this.dataGridView_item.AllowUserToAddRows = false;
            this.dataGridView_item.AllowUserToDeleteRows = false;
            this.dataGridView_item.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_item.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_item_name,
            this.Column_item_standard,
            this.Column_item_test});
            this.dataGridView_item.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_item.Name = "dataGridView_item";
            this.dataGridView_item.RowHeadersVisible = false;
            this.dataGridView_item.RowTemplate.Height = 23;
            this.dataGridView_item.Size = new System.Drawing.Size(430, 530);
            this.dataGridView_item.TabIndex = 0;
            // 
            // Column_item_name
            // 
            this.Column_item_name.HeaderText = "测试项";
            this.Column_item_name.Name = "Column_item_name";
            this.Column_item_name.ReadOnly = true;
            this.Column_item_name.Width = 150;
            // 
            // Column_item_standard
            // 
            this.Column_item_standard.HeaderText = "标准";
            this.Column_item_standard.Name = "Column_item_standard";
            this.Column_item_standard.ReadOnly = true;
            this.Column_item_standard.Width = 200;
            // 
            // Column_item_test
            // 
            this.Column_item_test.HeaderText = "启用";
            this.Column_item_test.Name = "Column_item_test";
            this.Column_item_test.Width = 55;
            // 
            // dataGridView_standard
            // 
            this.dataGridView_standard.AllowUserToAddRows = false;
            this.dataGridView_standard.AllowUserToDeleteRows = false;
            this.dataGridView_standard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_standard.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_standard_name,
            this.Column_standard_value});
            this.dataGridView_standard.Location = new System.Drawing.Point(458, 12);
            this.dataGridView_standard.Name = "dataGridView_standard";
            this.dataGridView_standard.RowHeadersVisible = false;
            this.dataGridView_standard.RowTemplate.Height = 23;
            this.dataGridView_standard.Size = new System.Drawing.Size(430, 530);
            this.dataGridView_standard.TabIndex = 1;
            // 
            // Column_standard_name
            // 
            this.Column_standard_name.HeaderText = "参数";
            this.Column_standard_name.Name = "Column_standard_name";
            this.Column_standard_name.ReadOnly = true;
            this.Column_standard_name.Width = 180;
            // 
            // Column_standard_value
            // 
            this.Column_standard_value.HeaderText = "值";
            this.Column_standard_value.Name = "Column_standard_value";
            this.Column_standard_value.Width = 225;
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(330, 556);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(100, 30);
            this.button_ok.TabIndex = 2;
            this.button_ok.Text = "确定";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(470, 556);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(100, 30);
            this.button_cancel.TabIndex = 3;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // Form_TestHD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.dataGridView_item);
            this.Controls.Add(this.dataGridView_standard);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_TestHD";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "测试项配置";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_standard)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_item;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_item_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_item_standard;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_item_test;
        private System.Windows.Forms.DataGridView dataGridView_standard;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_standard_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_standard_value;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
    }
}
