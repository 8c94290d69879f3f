namespace WindowsFormsApplication1
{
    partial class Form_Wifi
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
            this.groupBox_Wifi = new System.Windows.Forms.GroupBox();
            this.label_WifiMac = new System.Windows.Forms.Label();
            this.textBox_WifiMac = new System.Windows.Forms.TextBox();
            this.label_BluMac = new System.Windows.Forms.Label();
            this.textBox_BluMac = new System.Windows.Forms.TextBox();
            this.label_WifiSN = new System.Windows.Forms.Label();
            this.textBox_WifiSN = new System.Windows.Forms.TextBox();
            this.label_WifiSignal = new System.Windows.Forms.Label();
            this.textBox_WifiSignal = new System.Windows.Forms.TextBox();
            this.label_WifiState = new System.Windows.Forms.Label();
            this.textBox_WifiState = new System.Windows.Forms.TextBox();
            this.label_BluState = new System.Windows.Forms.Label();
            this.textBox_BluState = new System.Windows.Forms.TextBox();
            this.button_ReadWifi = new System.Windows.Forms.Button();
            this.groupBox_Wifi.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Wifi
            // 
            this.groupBox_Wifi.Controls.Add(this.label_WifiMac);
            this.groupBox_Wifi.Controls.Add(this.textBox_WifiMac);
            this.groupBox_Wifi.Controls.Add(this.label_BluMac);
            this.groupBox_Wifi.Controls.Add(this.textBox_BluMac);
            this.groupBox_Wifi.Controls.Add(this.label_WifiSN);
            this.groupBox_Wifi.Controls.Add(this.textBox_WifiSN);
            this.groupBox_Wifi.Controls.Add(this.label_WifiSignal);
            this.groupBox_Wifi.Controls.Add(this.textBox_WifiSignal);
            this.groupBox_Wifi.Controls.Add(this.label_WifiState);
            this.groupBox_Wifi.Controls.Add(this.textBox_WifiState);
            this.groupBox_Wifi.Controls.Add(this.label_BluState);
            this.groupBox_Wifi.Controls.Add(this.textBox_BluState);
            this.groupBox_Wifi.Location = new System.Drawing.Point(20, 20);
            this.groupBox_Wifi.Name = "groupBox_Wifi";
            this.groupBox_Wifi.Size = new System.Drawing.Size(520, 270);
            this.groupBox_Wifi.TabIndex = 0;
            this.groupBox_Wifi.Text = "Wifi模块";
            this.groupBox_Wifi.TabStop = false;
            // 
            // label_WifiMac
            // 
            this.label_WifiMac.AutoSize = true;
            this.label_WifiMac.Location = new System.Drawing.Point(20, 38);
            this.label_WifiMac.Name = "label_WifiMac";
            this.label_WifiMac.Size = new System.Drawing.Size(100, 20);
            this.label_WifiMac.TabIndex = 1;
            this.label_WifiMac.Text = "Wifi MAC";
            // 
            // textBox_WifiMac
            // 
            this.textBox_WifiMac.ReadOnly = true;
            this.textBox_WifiMac.Location = new System.Drawing.Point(170, 35);
            this.textBox_WifiMac.Name = "textBox_WifiMac";
            this.textBox_WifiMac.Size = new System.Drawing.Size(300, 26);
            this.textBox_WifiMac.TabIndex = 2;
            // 
            // label_BluMac
            // 
            this.label_BluMac.AutoSize = true;
            this.label_BluMac.Location = new System.Drawing.Point(20, 76);
            this.label_BluMac.Name = "label_BluMac";
            this.label_BluMac.Size = new System.Drawing.Size(100, 20);
            this.label_BluMac.TabIndex = 3;
            this.label_BluMac.Text = "蓝牙MAC";
            // 
            // textBox_BluMac
            // 
            this.textBox_BluMac.ReadOnly = true;
            this.textBox_BluMac.Location = new System.Drawing.Point(170, 73);
            this.textBox_BluMac.Name = "textBox_BluMac";
            this.textBox_BluMac.Size = new System.Drawing.Size(300, 26);
            this.textBox_BluMac.TabIndex = 4;
            // 
            // label_WifiSN
            // 
            this.label_WifiSN.AutoSize = true;
            this.label_WifiSN.Location = new System.Drawing.Point(20, 114);
            this.label_WifiSN.Name = "label_WifiSN";
            this.label_WifiSN.Size = new System.Drawing.Size(100, 20);
            this.label_WifiSN.TabIndex = 5;
            this.label_WifiSN.Text = "SN";
            // 
            // textBox_WifiSN
            // 
            this.textBox_WifiSN.ReadOnly = true;
            this.textBox_WifiSN.Location = new System.Drawing.Point(170, 111);
            this.textBox_WifiSN.Name = "textBox_WifiSN";
            this.textBox_WifiSN.Size = new System.Drawing.Size(300, 26);
            this.textBox_WifiSN.TabIndex = 6;
            // 
            // label_WifiSignal
            // 
            this.label_WifiSignal.AutoSize = true;
            this.label_WifiSignal.Location = new System.Drawing.Point(20, 152);
            this.label_WifiSignal.Name = "label_WifiSignal";
            this.label_WifiSignal.Size = new System.Drawing.Size(100, 20);
            this.label_WifiSignal.TabIndex = 7;
            this.label_WifiSignal.Text = "Wifi信号强度";
            // 
            // textBox_WifiSignal
            // 
            this.textBox_WifiSignal.ReadOnly = true;
            this.textBox_WifiSignal.Location = new System.Drawing.Point(170, 149);
            this.textBox_WifiSignal.Name = "textBox_WifiSignal";
            this.textBox_WifiSignal.Size = new System.Drawing.Size(300, 26);
            this.textBox_WifiSignal.TabIndex = 8;
            // 
            // label_WifiState
            // 
            this.label_WifiState.AutoSize = true;
            this.label_WifiState.Location = new System.Drawing.Point(20, 190);
            this.label_WifiState.Name = "label_WifiState";
            this.label_WifiState.Size = new System.Drawing.Size(100, 20);
            this.label_WifiState.TabIndex = 9;
            this.label_WifiState.Text = "Wifi连接状态";
            // 
            // textBox_WifiState
            // 
            this.textBox_WifiState.ReadOnly = true;
            this.textBox_WifiState.Location = new System.Drawing.Point(170, 187);
            this.textBox_WifiState.Name = "textBox_WifiState";
            this.textBox_WifiState.Size = new System.Drawing.Size(300, 26);
            this.textBox_WifiState.TabIndex = 10;
            // 
            // label_BluState
            // 
            this.label_BluState.AutoSize = true;
            this.label_BluState.Location = new System.Drawing.Point(20, 228);
            this.label_BluState.Name = "label_BluState";
            this.label_BluState.Size = new System.Drawing.Size(100, 20);
            this.label_BluState.TabIndex = 11;
            this.label_BluState.Text = "蓝牙连接状态";
            // 
            // textBox_BluState
            // 
            this.textBox_BluState.ReadOnly = true;
            this.textBox_BluState.Location = new System.Drawing.Point(170, 225);
            this.textBox_BluState.Name = "textBox_BluState";
            this.textBox_BluState.Size = new System.Drawing.Size(300, 26);
            this.textBox_BluState.TabIndex = 12;
            // 
            // button_ReadWifi
            // 
            this.button_ReadWifi.Location = new System.Drawing.Point(20, 310);
            this.button_ReadWifi.Name = "button_ReadWifi";
            this.button_ReadWifi.Size = new System.Drawing.Size(100, 30);
            this.button_ReadWifi.TabIndex = 13;
            this.button_ReadWifi.Text = "读取";
            this.button_ReadWifi.UseVisualStyleBackColor = true;
            // 
            // Form_Wifi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.Controls.Add(this.button_ReadWifi);
            this.Controls.Add(this.groupBox_Wifi);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Wifi";
            this.Text = "Form_Wifi";
            this.groupBox_Wifi.ResumeLayout(false);
            this.groupBox_Wifi.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Wifi;
        private System.Windows.Forms.Label label_WifiMac;
        private System.Windows.Forms.TextBox textBox_WifiMac;
        private System.Windows.Forms.Label label_BluMac;
        private System.Windows.Forms.TextBox textBox_BluMac;
        private System.Windows.Forms.Label label_WifiSN;
        private System.Windows.Forms.TextBox textBox_WifiSN;
        private System.Windows.Forms.Label label_WifiSignal;
        private System.Windows.Forms.TextBox textBox_WifiSignal;
        private System.Windows.Forms.Label label_WifiState;
        private System.Windows.Forms.TextBox textBox_WifiState;
        private System.Windows.Forms.Label label_BluState;
        private System.Windows.Forms.TextBox textBox_BluState;
        private System.Windows.Forms.Button button_ReadWifi;
    }
}
