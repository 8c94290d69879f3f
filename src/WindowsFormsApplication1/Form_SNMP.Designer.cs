namespace WindowsFormsApplication1
{
    partial class Form_SNMP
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
            this.groupBox_Network = new System.Windows.Forms.GroupBox();
            this.label_NetIp = new System.Windows.Forms.Label();
            this.textBox_NetIp = new System.Windows.Forms.TextBox();
            this.label_NetSub = new System.Windows.Forms.Label();
            this.textBox_NetSub = new System.Windows.Forms.TextBox();
            this.label_NetGate = new System.Windows.Forms.Label();
            this.textBox_NetGate = new System.Windows.Forms.TextBox();
            this.label_NetMac = new System.Windows.Forms.Label();
            this.textBox_NetMac = new System.Windows.Forms.TextBox();
            this.label_RemoteIp = new System.Windows.Forms.Label();
            this.textBox_RemoteIp = new System.Windows.Forms.TextBox();
            this.label_NetUser = new System.Windows.Forms.Label();
            this.textBox_NetUser = new System.Windows.Forms.TextBox();
            this.label_NetPassword = new System.Windows.Forms.Label();
            this.textBox_NetPassword = new System.Windows.Forms.TextBox();
            this.button_GetNetwork = new System.Windows.Forms.Button();
            this.button_SetNetwork = new System.Windows.Forms.Button();
            this.groupBox_Network.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Network
            // 
            this.groupBox_Network.Controls.Add(this.label_NetIp);
            this.groupBox_Network.Controls.Add(this.textBox_NetIp);
            this.groupBox_Network.Controls.Add(this.label_NetSub);
            this.groupBox_Network.Controls.Add(this.textBox_NetSub);
            this.groupBox_Network.Controls.Add(this.label_NetGate);
            this.groupBox_Network.Controls.Add(this.textBox_NetGate);
            this.groupBox_Network.Controls.Add(this.label_NetMac);
            this.groupBox_Network.Controls.Add(this.textBox_NetMac);
            this.groupBox_Network.Controls.Add(this.label_RemoteIp);
            this.groupBox_Network.Controls.Add(this.textBox_RemoteIp);
            this.groupBox_Network.Controls.Add(this.label_NetUser);
            this.groupBox_Network.Controls.Add(this.textBox_NetUser);
            this.groupBox_Network.Controls.Add(this.label_NetPassword);
            this.groupBox_Network.Controls.Add(this.textBox_NetPassword);
            this.groupBox_Network.Location = new System.Drawing.Point(20, 20);
            this.groupBox_Network.Name = "groupBox_Network";
            this.groupBox_Network.Size = new System.Drawing.Size(520, 310);
            this.groupBox_Network.TabIndex = 0;
            this.groupBox_Network.Text = "网络设置";
            this.groupBox_Network.TabStop = false;
            // 
            // label_NetIp
            // 
            this.label_NetIp.AutoSize = true;
            this.label_NetIp.Location = new System.Drawing.Point(20, 38);
            this.label_NetIp.Name = "label_NetIp";
            this.label_NetIp.Size = new System.Drawing.Size(100, 20);
            this.label_NetIp.TabIndex = 1;
            this.label_NetIp.Text = "IP地址";
            // 
            // textBox_NetIp
            // 
            this.textBox_NetIp.Location = new System.Drawing.Point(170, 35);
            this.textBox_NetIp.Name = "textBox_NetIp";
            this.textBox_NetIp.Size = new System.Drawing.Size(300, 26);
            this.textBox_NetIp.TabIndex = 2;
            // 
            // label_NetSub
            // 
            this.label_NetSub.AutoSize = true;
            this.label_NetSub.Location = new System.Drawing.Point(20, 76);
            this.label_NetSub.Name = "label_NetSub";
            this.label_NetSub.Size = new System.Drawing.Size(100, 20);
            this.label_NetSub.TabIndex = 3;
            this.label_NetSub.Text = "子网掩码";
            // 
            // textBox_NetSub
            // 
            this.textBox_NetSub.Location = new System.Drawing.Point(170, 73);
            this.textBox_NetSub.Name = "textBox_NetSub";
            this.textBox_NetSub.Size = new System.Drawing.Size(300, 26);
            this.textBox_NetSub.TabIndex = 4;
            // 
            // label_NetGate
            // 
            this.label_NetGate.AutoSize = true;
            this.label_NetGate.Location = new System.Drawing.Point(20, 114);
            this.label_NetGate.Name = "label_NetGate";
            this.label_NetGate.Size = new System.Drawing.Size(100, 20);
            this.label_NetGate.TabIndex = 5;
            this.label_NetGate.Text = "网关";
            // 
            // textBox_NetGate
            // 
            this.textBox_NetGate.Location = new System.Drawing.Point(170, 111);
            this.textBox_NetGate.Name = "textBox_NetGate";
            this.textBox_NetGate.Size = new System.Drawing.Size(300, 26);
            this.textBox_NetGate.TabIndex = 6;
            // 
            // label_NetMac
            // 
            this.label_NetMac.AutoSize = true;
            this.label_NetMac.Location = new System.Drawing.Point(20, 152);
            this.label_NetMac.Name = "label_NetMac";
            this.label_NetMac.Size = new System.Drawing.Size(100, 20);
            this.label_NetMac.TabIndex = 7;
            this.label_NetMac.Text = "MAC地址";
            // 
            // textBox_NetMac
            // 
            this.textBox_NetMac.Location = new System.Drawing.Point(170, 149);
            this.textBox_NetMac.Name = "textBox_NetMac";
            this.textBox_NetMac.Size = new System.Drawing.Size(300, 26);
            this.textBox_NetMac.TabIndex = 8;
            // 
            // label_RemoteIp
            // 
            this.label_RemoteIp.AutoSize = true;
            this.label_RemoteIp.Location = new System.Drawing.Point(20, 190);
            this.label_RemoteIp.Name = "label_RemoteIp";
            this.label_RemoteIp.Size = new System.Drawing.Size(100, 20);
            this.label_RemoteIp.TabIndex = 9;
            this.label_RemoteIp.Text = "上位机IP";
            // 
            // textBox_RemoteIp
            // 
            this.textBox_RemoteIp.Location = new System.Drawing.Point(170, 187);
            this.textBox_RemoteIp.Name = "textBox_RemoteIp";
            this.textBox_RemoteIp.Size = new System.Drawing.Size(300, 26);
            this.textBox_RemoteIp.TabIndex = 10;
            // 
            // label_NetUser
            // 
            this.label_NetUser.AutoSize = true;
            this.label_NetUser.Location = new System.Drawing.Point(20, 228);
            this.label_NetUser.Name = "label_NetUser";
            this.label_NetUser.Size = new System.Drawing.Size(100, 20);
            this.label_NetUser.TabIndex = 11;
            this.label_NetUser.Text = "用户名";
            // 
            // textBox_NetUser
            // 
            this.textBox_NetUser.Location = new System.Drawing.Point(170, 225);
            this.textBox_NetUser.Name = "textBox_NetUser";
            this.textBox_NetUser.Size = new System.Drawing.Size(300, 26);
            this.textBox_NetUser.TabIndex = 12;
            // 
            // label_NetPassword
            // 
            this.label_NetPassword.AutoSize = true;
            this.label_NetPassword.Location = new System.Drawing.Point(20, 266);
            this.label_NetPassword.Name = "label_NetPassword";
            this.label_NetPassword.Size = new System.Drawing.Size(100, 20);
            this.label_NetPassword.TabIndex = 13;
            this.label_NetPassword.Text = "密码";
            // 
            // textBox_NetPassword
            // 
            this.textBox_NetPassword.Location = new System.Drawing.Point(170, 263);
            this.textBox_NetPassword.Name = "textBox_NetPassword";
            this.textBox_NetPassword.Size = new System.Drawing.Size(300, 26);
            this.textBox_NetPassword.TabIndex = 14;
            // 
            // button_GetNetwork
            // 
            this.button_GetNetwork.Location = new System.Drawing.Point(20, 350);
            this.button_GetNetwork.Name = "button_GetNetwork";
            this.button_GetNetwork.Size = new System.Drawing.Size(100, 30);
            this.button_GetNetwork.TabIndex = 15;
            this.button_GetNetwork.Text = "读取";
            this.button_GetNetwork.UseVisualStyleBackColor = true;
            // 
            // button_SetNetwork
            // 
            this.button_SetNetwork.Location = new System.Drawing.Point(140, 350);
            this.button_SetNetwork.Name = "button_SetNetwork";
            this.button_SetNetwork.Size = new System.Drawing.Size(100, 30);
            this.button_SetNetwork.TabIndex = 16;
            this.button_SetNetwork.Text = "设置";
            this.button_SetNetwork.UseVisualStyleBackColor = true;
            // 
            // Form_SNMP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.Controls.Add(this.button_SetNetwork);
            this.Controls.Add(this.button_GetNetwork);
            this.Controls.Add(this.groupBox_Network);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_SNMP";
            this.Text = "Form_SNMP";
            this.groupBox_Network.ResumeLayout(false);
            this.groupBox_Network.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Network;
        private System.Windows.Forms.Label label_NetIp;
        private System.Windows.Forms.TextBox textBox_NetIp;
        private System.Windows.Forms.Label label_NetSub;
        private System.Windows.Forms.TextBox textBox_NetSub;
        private System.Windows.Forms.Label label_NetGate;
        private System.Windows.Forms.TextBox textBox_NetGate;
        private System.Windows.Forms.Label label_NetMac;
        private System.Windows.Forms.TextBox textBox_NetMac;
        private System.Windows.Forms.Label label_RemoteIp;
        private System.Windows.Forms.TextBox textBox_RemoteIp;
        private System.Windows.Forms.Label label_NetUser;
        private System.Windows.Forms.TextBox textBox_NetUser;
        private System.Windows.Forms.Label label_NetPassword;
        private System.Windows.Forms.TextBox textBox_NetPassword;
        private System.Windows.Forms.Button button_GetNetwork;
        private System.Windows.Forms.Button button_SetNetwork;
    }
}
