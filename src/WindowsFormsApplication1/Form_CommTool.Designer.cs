namespace WindowsFormsApplication1
{
    partial class Form_CommTool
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
            this.label_link = new System.Windows.Forms.Label();
            this.comboBox_link = new System.Windows.Forms.ComboBox();
            this.label_port = new System.Windows.Forms.Label();
            this.comboBox_port = new System.Windows.Forms.ComboBox();
            this.label_baud = new System.Windows.Forms.Label();
            this.comboBox_baud = new System.Windows.Forms.ComboBox();
            this.label_parity = new System.Windows.Forms.Label();
            this.comboBox_parity = new System.Windows.Forms.ComboBox();
            this.label_databits = new System.Windows.Forms.Label();
            this.comboBox_databits = new System.Windows.Forms.ComboBox();
            this.label_stopbits = new System.Windows.Forms.Label();
            this.comboBox_stopbits = new System.Windows.Forms.ComboBox();
            this.label_candevice = new System.Windows.Forms.Label();
            this.comboBox_candevice = new System.Windows.Forms.ComboBox();
            this.label_canbaud = new System.Windows.Forms.Label();
            this.comboBox_canbaud = new System.Windows.Forms.ComboBox();
            this.button_open = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_link
            // 
            this.label_link.AutoSize = true;
            this.label_link.Location = new System.Drawing.Point(24, 24);
            this.label_link.Name = "label_link";
            this.label_link.Size = new System.Drawing.Size(56, 17);
            this.label_link.TabIndex = 10;
            this.label_link.Text = "通讯方式";
            // 
            // comboBox_link
            // 
            this.comboBox_link.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_link.Location = new System.Drawing.Point(100, 21);
            this.comboBox_link.Name = "comboBox_link";
            this.comboBox_link.Size = new System.Drawing.Size(160, 25);
            this.comboBox_link.TabIndex = 0;
            // 
            // label_port
            // 
            this.label_port.AutoSize = true;
            this.label_port.Location = new System.Drawing.Point(24, 60);
            this.label_port.Name = "label_port";
            this.label_port.Size = new System.Drawing.Size(32, 17);
            this.label_port.TabIndex = 11;
            this.label_port.Text = "串口";
            // 
            // comboBox_port
            // 
            this.comboBox_port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBox_port.Location = new System.Drawing.Point(100, 57);
            this.comboBox_port.Name = "comboBox_port";
            this.comboBox_port.Size = new System.Drawing.Size(160, 25);
            this.comboBox_port.TabIndex = 1;
            // 
            // label_baud
            // 
            this.label_baud.AutoSize = true;
            this.label_baud.Location = new System.Drawing.Point(24, 96);
            this.label_baud.Name = "label_baud";
            this.label_baud.Size = new System.Drawing.Size(44, 17);
            this.label_baud.TabIndex = 12;
            this.label_baud.Text = "波特率";
            // 
            // comboBox_baud
            // 
            this.comboBox_baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_baud.Location = new System.Drawing.Point(100, 93);
            this.comboBox_baud.Name = "comboBox_baud";
            this.comboBox_baud.Size = new System.Drawing.Size(160, 25);
            this.comboBox_baud.TabIndex = 2;
            // 
            // label_parity
            // 
            this.label_parity.AutoSize = true;
            this.label_parity.Location = new System.Drawing.Point(24, 132);
            this.label_parity.Name = "label_parity";
            this.label_parity.Size = new System.Drawing.Size(32, 17);
            this.label_parity.TabIndex = 13;
            this.label_parity.Text = "校验";
            // 
            // comboBox_parity
            // 
            this.comboBox_parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_parity.Location = new System.Drawing.Point(100, 129);
            this.comboBox_parity.Name = "comboBox_parity";
            this.comboBox_parity.Size = new System.Drawing.Size(160, 25);
            this.comboBox_parity.TabIndex = 3;
            // 
            // label_databits
            // 
            this.label_databits.AutoSize = true;
            this.label_databits.Location = new System.Drawing.Point(24, 168);
            this.label_databits.Name = "label_databits";
            this.label_databits.Size = new System.Drawing.Size(44, 17);
            this.label_databits.TabIndex = 14;
            this.label_databits.Text = "数据位";
            // 
            // comboBox_databits
            // 
            this.comboBox_databits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_databits.Location = new System.Drawing.Point(100, 165);
            this.comboBox_databits.Name = "comboBox_databits";
            this.comboBox_databits.Size = new System.Drawing.Size(160, 25);
            this.comboBox_databits.TabIndex = 4;
            // 
            // label_stopbits
            // 
            this.label_stopbits.AutoSize = true;
            this.label_stopbits.Location = new System.Drawing.Point(24, 204);
            this.label_stopbits.Name = "label_stopbits";
            this.label_stopbits.Size = new System.Drawing.Size(44, 17);
            this.label_stopbits.TabIndex = 15;
            this.label_stopbits.Text = "停止位";
            // 
            // comboBox_stopbits
            // 
            this.comboBox_stopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_stopbits.Location = new System.Drawing.Point(100, 201);
            this.comboBox_stopbits.Name = "comboBox_stopbits";
            this.comboBox_stopbits.Size = new System.Drawing.Size(160, 25);
            this.comboBox_stopbits.TabIndex = 5;
            // 
            // label_candevice
            // 
            this.label_candevice.AutoSize = true;
            this.label_candevice.Location = new System.Drawing.Point(24, 240);
            this.label_candevice.Name = "label_candevice";
            this.label_candevice.Size = new System.Drawing.Size(56, 17);
            this.label_candevice.TabIndex = 16;
            this.label_candevice.Text = "CAN设备";
            // 
            // comboBox_candevice
            // 
            this.comboBox_candevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_candevice.Location = new System.Drawing.Point(100, 237);
            this.comboBox_candevice.Name = "comboBox_candevice";
            this.comboBox_candevice.Size = new System.Drawing.Size(160, 25);
            this.comboBox_candevice.TabIndex = 6;
            // 
            // label_canbaud
            // 
            this.label_canbaud.AutoSize = true;
            this.label_canbaud.Location = new System.Drawing.Point(24, 276);
            this.label_canbaud.Name = "label_canbaud";
            this.label_canbaud.Size = new System.Drawing.Size(68, 17);
            this.label_canbaud.TabIndex = 17;
            this.label_canbaud.Text = "CAN波特率";
            // 
            // comboBox_canbaud
            // 
            this.comboBox_canbaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_canbaud.Location = new System.Drawing.Point(100, 273);
            this.comboBox_canbaud.Name = "comboBox_canbaud";
            this.comboBox_canbaud.Size = new System.Drawing.Size(160, 25);
            this.comboBox_canbaud.TabIndex = 7;
            // 
            // button_open
            // 
            this.button_open.Location = new System.Drawing.Point(40, 322);
            this.button_open.Name = "button_open";
            this.button_open.Size = new System.Drawing.Size(90, 30);
            this.button_open.TabIndex = 8;
            this.button_open.Text = "打开";
            this.button_open.UseVisualStyleBackColor = true;
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(160, 322);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(90, 30);
            this.button_cancel.TabIndex = 9;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // Form_CommTool
            // 
            this.AcceptButton = this.button_open;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(290, 372);
            this.Controls.Add(this.label_link);
            this.Controls.Add(this.comboBox_link);
            this.Controls.Add(this.label_port);
            this.Controls.Add(this.comboBox_port);
            this.Controls.Add(this.label_baud);
            this.Controls.Add(this.comboBox_baud);
            this.Controls.Add(this.label_parity);
            this.Controls.Add(this.comboBox_parity);
            this.Controls.Add(this.label_databits);
            this.Controls.Add(this.comboBox_databits);
            this.Controls.Add(this.label_stopbits);
            this.Controls.Add(this.comboBox_stopbits);
            this.Controls.Add(this.label_candevice);
            this.Controls.Add(this.comboBox_candevice);
            this.Controls.Add(this.label_canbaud);
            this.Controls.Add(this.comboBox_canbaud);
            this.Controls.Add(this.button_open);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_CommTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通讯设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_link;
        private System.Windows.Forms.ComboBox comboBox_link;
        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.ComboBox comboBox_port;
        private System.Windows.Forms.Label label_baud;
        private System.Windows.Forms.ComboBox comboBox_baud;
        private System.Windows.Forms.Label label_parity;
        private System.Windows.Forms.ComboBox comboBox_parity;
        private System.Windows.Forms.Label label_databits;
        private System.Windows.Forms.ComboBox comboBox_databits;
        private System.Windows.Forms.Label label_stopbits;
        private System.Windows.Forms.ComboBox comboBox_stopbits;
        private System.Windows.Forms.Label label_candevice;
        private System.Windows.Forms.ComboBox comboBox_candevice;
        private System.Windows.Forms.Label label_canbaud;
        private System.Windows.Forms.ComboBox comboBox_canbaud;
        private System.Windows.Forms.Button button_open;
        private System.Windows.Forms.Button button_cancel;
    }
}
