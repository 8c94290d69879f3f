namespace WindowsFormsApplication1
{
    partial class Form_BuzzerTest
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
            this.label_question = new System.Windows.Forms.Label();
            this.button_yes = new System.Windows.Forms.Button();
            this.button_no = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_question
            // 
            this.label_question.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label_question.Location = new System.Drawing.Point(12, 20);
            this.label_question.Name = "label_question";
            this.label_question.Size = new System.Drawing.Size(276, 40);
            this.label_question.TabIndex = 2;
            this.label_question.Text = "蜂鸣器是否鸣响？";
            this.label_question.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_yes
            // 
            this.button_yes.Location = new System.Drawing.Point(50, 90);
            this.button_yes.Name = "button_yes";
            this.button_yes.Size = new System.Drawing.Size(80, 32);
            this.button_yes.TabIndex = 0;
            this.button_yes.Text = "是";
            this.button_yes.UseVisualStyleBackColor = true;
            // 
            // button_no
            // 
            this.button_no.Location = new System.Drawing.Point(170, 90);
            this.button_no.Name = "button_no";
            this.button_no.Size = new System.Drawing.Size(80, 32);
            this.button_no.TabIndex = 1;
            this.button_no.Text = "否";
            this.button_no.UseVisualStyleBackColor = true;
            // 
            // Form_BuzzerTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.button_no;
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.ControlBox = false;
            this.Controls.Add(this.label_question);
            this.Controls.Add(this.button_yes);
            this.Controls.Add(this.button_no);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_BuzzerTest";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "蜂鸣器测试";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_question;
        private System.Windows.Forms.Button button_yes;
        private System.Windows.Forms.Button button_no;
    }
}
