namespace WindowsFormsApplication1
{
    partial class Form_CymeRix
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
            this.panel_Button = new System.Windows.Forms.Panel();
            this.button_TestParam = new System.Windows.Forms.Button();
            this.panel_Button.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Button
            // 
            this.panel_Button.Controls.Add(this.button_TestParam);
            this.panel_Button.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_Button.Location = new System.Drawing.Point(1006, 0);
            this.panel_Button.Name = "panel_Button";
            this.panel_Button.Size = new System.Drawing.Size(104, 705);
            this.panel_Button.TabIndex = 0;
            // 
            // button_TestParam
            // 
            this.button_TestParam.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_TestParam.Location = new System.Drawing.Point(10, 12);
            this.button_TestParam.Name = "button_TestParam";
            this.button_TestParam.Size = new System.Drawing.Size(85, 33);
            this.button_TestParam.TabIndex = 0;
            this.button_TestParam.Text = "测试参数";
            this.button_TestParam.UseVisualStyleBackColor = true;
            // 
            // Form_CymeRix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_CymeRix";
            this.Controls.Add(this.panel_Button);
            this.Text = "Form_CymeRix";
            this.panel_Button.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Button;
        private System.Windows.Forms.Button button_TestParam;
    }
}
