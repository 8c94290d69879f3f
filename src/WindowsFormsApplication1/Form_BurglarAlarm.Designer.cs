namespace WindowsFormsApplication1
{
    partial class Form_BurglarAlarm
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
            this.groupBox_ComBurglar = new System.Windows.Forms.GroupBox();
            this.checkBox_ComBurglarFunc = new System.Windows.Forms.CheckBox();
            this.label_ComBurglarTime = new System.Windows.Forms.Label();
            this.textBox_ComBurglarTime = new System.Windows.Forms.TextBox();
            this.button_SetComBurglar = new System.Windows.Forms.Button();
            this.groupBox_GroyBurglar = new System.Windows.Forms.GroupBox();
            this.label_GroyAngle = new System.Windows.Forms.Label();
            this.textBox_GroyAngle = new System.Windows.Forms.TextBox();
            this.checkBox_GroyBurglarFunc = new System.Windows.Forms.CheckBox();
            this.checkBox_GroyBurglarChgMode = new System.Windows.Forms.CheckBox();
            this.label_GroyChgTime = new System.Windows.Forms.Label();
            this.textBox_GroyChgTime = new System.Windows.Forms.TextBox();
            this.label_GroyLockTime = new System.Windows.Forms.Label();
            this.textBox_GroyLockTime = new System.Windows.Forms.TextBox();
            this.button_SetGroyBurglar = new System.Windows.Forms.Button();
            this.button_ReadBurglar = new System.Windows.Forms.Button();
            this.groupBox_BurglarLock = new System.Windows.Forms.GroupBox();
            this.button_UnlockBurglar = new System.Windows.Forms.Button();
            this.button_AntiTheftOn = new System.Windows.Forms.Button();
            this.button_AntiTheftOff = new System.Windows.Forms.Button();
            this.groupBox_ComBurglar.SuspendLayout();
            this.groupBox_GroyBurglar.SuspendLayout();
            this.groupBox_BurglarLock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_ComBurglar
            // 
            this.groupBox_ComBurglar.Controls.Add(this.checkBox_ComBurglarFunc);
            this.groupBox_ComBurglar.Controls.Add(this.label_ComBurglarTime);
            this.groupBox_ComBurglar.Controls.Add(this.textBox_ComBurglarTime);
            this.groupBox_ComBurglar.Controls.Add(this.button_SetComBurglar);
            this.groupBox_ComBurglar.Location = new System.Drawing.Point(20, 20);
            this.groupBox_ComBurglar.Name = "groupBox_ComBurglar";
            this.groupBox_ComBurglar.Size = new System.Drawing.Size(420, 160);
            this.groupBox_ComBurglar.TabIndex = 0;
            this.groupBox_ComBurglar.Text = "通讯防盗";
            this.groupBox_ComBurglar.TabStop = false;
            // 
            // checkBox_ComBurglarFunc
            // 
            this.checkBox_ComBurglarFunc.Location = new System.Drawing.Point(20, 35);
            this.checkBox_ComBurglarFunc.Name = "checkBox_ComBurglarFunc";
            this.checkBox_ComBurglarFunc.Size = new System.Drawing.Size(150, 24);
            this.checkBox_ComBurglarFunc.TabIndex = 1;
            this.checkBox_ComBurglarFunc.Text = "通讯防盗功能";
            this.checkBox_ComBurglarFunc.AutoSize = true;
            this.checkBox_ComBurglarFunc.UseVisualStyleBackColor = true;
            // 
            // label_ComBurglarTime
            // 
            this.label_ComBurglarTime.AutoSize = true;
            this.label_ComBurglarTime.Location = new System.Drawing.Point(20, 78);
            this.label_ComBurglarTime.Name = "label_ComBurglarTime";
            this.label_ComBurglarTime.Size = new System.Drawing.Size(120, 20);
            this.label_ComBurglarTime.TabIndex = 2;
            this.label_ComBurglarTime.Text = "通讯防盗时间";
            // 
            // textBox_ComBurglarTime
            // 
            this.textBox_ComBurglarTime.Location = new System.Drawing.Point(170, 75);
            this.textBox_ComBurglarTime.Name = "textBox_ComBurglarTime";
            this.textBox_ComBurglarTime.Size = new System.Drawing.Size(100, 26);
            this.textBox_ComBurglarTime.TabIndex = 3;
            // 
            // button_SetComBurglar
            // 
            this.button_SetComBurglar.Location = new System.Drawing.Point(310, 115);
            this.button_SetComBurglar.Name = "button_SetComBurglar";
            this.button_SetComBurglar.Size = new System.Drawing.Size(80, 30);
            this.button_SetComBurglar.TabIndex = 4;
            this.button_SetComBurglar.Text = "设置";
            this.button_SetComBurglar.UseVisualStyleBackColor = true;
            // 
            // groupBox_GroyBurglar
            // 
            this.groupBox_GroyBurglar.Controls.Add(this.label_GroyAngle);
            this.groupBox_GroyBurglar.Controls.Add(this.textBox_GroyAngle);
            this.groupBox_GroyBurglar.Controls.Add(this.checkBox_GroyBurglarFunc);
            this.groupBox_GroyBurglar.Controls.Add(this.checkBox_GroyBurglarChgMode);
            this.groupBox_GroyBurglar.Controls.Add(this.label_GroyChgTime);
            this.groupBox_GroyBurglar.Controls.Add(this.textBox_GroyChgTime);
            this.groupBox_GroyBurglar.Controls.Add(this.label_GroyLockTime);
            this.groupBox_GroyBurglar.Controls.Add(this.textBox_GroyLockTime);
            this.groupBox_GroyBurglar.Controls.Add(this.button_SetGroyBurglar);
            this.groupBox_GroyBurglar.Location = new System.Drawing.Point(20, 200);
            this.groupBox_GroyBurglar.Name = "groupBox_GroyBurglar";
            this.groupBox_GroyBurglar.Size = new System.Drawing.Size(420, 250);
            this.groupBox_GroyBurglar.TabIndex = 5;
            this.groupBox_GroyBurglar.Text = "陀螺仪防盗";
            this.groupBox_GroyBurglar.TabStop = false;
            // 
            // label_GroyAngle
            // 
            this.label_GroyAngle.AutoSize = true;
            this.label_GroyAngle.Location = new System.Drawing.Point(20, 38);
            this.label_GroyAngle.Name = "label_GroyAngle";
            this.label_GroyAngle.Size = new System.Drawing.Size(120, 20);
            this.label_GroyAngle.TabIndex = 6;
            this.label_GroyAngle.Text = "陀螺仪角度";
            // 
            // textBox_GroyAngle
            // 
            this.textBox_GroyAngle.ReadOnly = true;
            this.textBox_GroyAngle.Location = new System.Drawing.Point(170, 35);
            this.textBox_GroyAngle.Name = "textBox_GroyAngle";
            this.textBox_GroyAngle.Size = new System.Drawing.Size(100, 26);
            this.textBox_GroyAngle.TabIndex = 7;
            // 
            // checkBox_GroyBurglarFunc
            // 
            this.checkBox_GroyBurglarFunc.Location = new System.Drawing.Point(20, 75);
            this.checkBox_GroyBurglarFunc.Name = "checkBox_GroyBurglarFunc";
            this.checkBox_GroyBurglarFunc.Size = new System.Drawing.Size(150, 24);
            this.checkBox_GroyBurglarFunc.TabIndex = 8;
            this.checkBox_GroyBurglarFunc.Text = "陀螺仪防盗功能";
            this.checkBox_GroyBurglarFunc.AutoSize = true;
            this.checkBox_GroyBurglarFunc.UseVisualStyleBackColor = true;
            // 
            // checkBox_GroyBurglarChgMode
            // 
            this.checkBox_GroyBurglarChgMode.Location = new System.Drawing.Point(20, 110);
            this.checkBox_GroyBurglarChgMode.Name = "checkBox_GroyBurglarChgMode";
            this.checkBox_GroyBurglarChgMode.Size = new System.Drawing.Size(150, 24);
            this.checkBox_GroyBurglarChgMode.TabIndex = 9;
            this.checkBox_GroyBurglarChgMode.Text = "充电模式";
            this.checkBox_GroyBurglarChgMode.AutoSize = true;
            this.checkBox_GroyBurglarChgMode.UseVisualStyleBackColor = true;
            // 
            // label_GroyChgTime
            // 
            this.label_GroyChgTime.AutoSize = true;
            this.label_GroyChgTime.Location = new System.Drawing.Point(20, 153);
            this.label_GroyChgTime.Name = "label_GroyChgTime";
            this.label_GroyChgTime.Size = new System.Drawing.Size(120, 20);
            this.label_GroyChgTime.TabIndex = 10;
            this.label_GroyChgTime.Text = "充电时间";
            // 
            // textBox_GroyChgTime
            // 
            this.textBox_GroyChgTime.Location = new System.Drawing.Point(170, 150);
            this.textBox_GroyChgTime.Name = "textBox_GroyChgTime";
            this.textBox_GroyChgTime.Size = new System.Drawing.Size(100, 26);
            this.textBox_GroyChgTime.TabIndex = 11;
            // 
            // label_GroyLockTime
            // 
            this.label_GroyLockTime.AutoSize = true;
            this.label_GroyLockTime.Location = new System.Drawing.Point(20, 193);
            this.label_GroyLockTime.Name = "label_GroyLockTime";
            this.label_GroyLockTime.Size = new System.Drawing.Size(120, 20);
            this.label_GroyLockTime.TabIndex = 12;
            this.label_GroyLockTime.Text = "锁定时间";
            // 
            // textBox_GroyLockTime
            // 
            this.textBox_GroyLockTime.Location = new System.Drawing.Point(170, 190);
            this.textBox_GroyLockTime.Name = "textBox_GroyLockTime";
            this.textBox_GroyLockTime.Size = new System.Drawing.Size(100, 26);
            this.textBox_GroyLockTime.TabIndex = 13;
            // 
            // button_SetGroyBurglar
            // 
            this.button_SetGroyBurglar.Location = new System.Drawing.Point(310, 205);
            this.button_SetGroyBurglar.Name = "button_SetGroyBurglar";
            this.button_SetGroyBurglar.Size = new System.Drawing.Size(80, 30);
            this.button_SetGroyBurglar.TabIndex = 14;
            this.button_SetGroyBurglar.Text = "设置";
            this.button_SetGroyBurglar.UseVisualStyleBackColor = true;
            // 
            // button_ReadBurglar
            // 
            this.button_ReadBurglar.Location = new System.Drawing.Point(20, 470);
            this.button_ReadBurglar.Name = "button_ReadBurglar";
            this.button_ReadBurglar.Size = new System.Drawing.Size(100, 30);
            this.button_ReadBurglar.TabIndex = 15;
            this.button_ReadBurglar.Text = "读取";
            this.button_ReadBurglar.UseVisualStyleBackColor = true;
            // 
            // groupBox_BurglarLock
            // 
            this.groupBox_BurglarLock.Controls.Add(this.button_UnlockBurglar);
            this.groupBox_BurglarLock.Controls.Add(this.button_AntiTheftOn);
            this.groupBox_BurglarLock.Controls.Add(this.button_AntiTheftOff);
            this.groupBox_BurglarLock.Location = new System.Drawing.Point(470, 20);
            this.groupBox_BurglarLock.Name = "groupBox_BurglarLock";
            this.groupBox_BurglarLock.Size = new System.Drawing.Size(320, 140);
            this.groupBox_BurglarLock.TabIndex = 16;
            this.groupBox_BurglarLock.Text = "防盗控制";
            this.groupBox_BurglarLock.TabStop = false;
            // 
            // button_UnlockBurglar
            // 
            this.button_UnlockBurglar.Location = new System.Drawing.Point(20, 35);
            this.button_UnlockBurglar.Name = "button_UnlockBurglar";
            this.button_UnlockBurglar.Size = new System.Drawing.Size(130, 30);
            this.button_UnlockBurglar.TabIndex = 17;
            this.button_UnlockBurglar.Text = "解除防盗锁";
            this.button_UnlockBurglar.UseVisualStyleBackColor = true;
            // 
            // button_AntiTheftOn
            // 
            this.button_AntiTheftOn.Location = new System.Drawing.Point(20, 85);
            this.button_AntiTheftOn.Name = "button_AntiTheftOn";
            this.button_AntiTheftOn.Size = new System.Drawing.Size(130, 30);
            this.button_AntiTheftOn.TabIndex = 18;
            this.button_AntiTheftOn.Text = "开启防盗";
            this.button_AntiTheftOn.UseVisualStyleBackColor = true;
            // 
            // button_AntiTheftOff
            // 
            this.button_AntiTheftOff.Location = new System.Drawing.Point(170, 85);
            this.button_AntiTheftOff.Name = "button_AntiTheftOff";
            this.button_AntiTheftOff.Size = new System.Drawing.Size(130, 30);
            this.button_AntiTheftOff.TabIndex = 19;
            this.button_AntiTheftOff.Text = "关闭防盗";
            this.button_AntiTheftOff.UseVisualStyleBackColor = true;
            // 
            // Form_BurglarAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.Controls.Add(this.groupBox_BurglarLock);
            this.Controls.Add(this.button_ReadBurglar);
            this.Controls.Add(this.groupBox_GroyBurglar);
            this.Controls.Add(this.groupBox_ComBurglar);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_BurglarAlarm";
            this.Text = "Form_BurglarAlarm";
            this.groupBox_ComBurglar.ResumeLayout(false);
            this.groupBox_ComBurglar.PerformLayout();
            this.groupBox_GroyBurglar.ResumeLayout(false);
            this.groupBox_GroyBurglar.PerformLayout();
            this.groupBox_BurglarLock.ResumeLayout(false);
            this.groupBox_BurglarLock.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_ComBurglar;
        private System.Windows.Forms.CheckBox checkBox_ComBurglarFunc;
        private System.Windows.Forms.Label label_ComBurglarTime;
        private System.Windows.Forms.TextBox textBox_ComBurglarTime;
        private System.Windows.Forms.Button button_SetComBurglar;
        private System.Windows.Forms.GroupBox groupBox_GroyBurglar;
        private System.Windows.Forms.Label label_GroyAngle;
        private System.Windows.Forms.TextBox textBox_GroyAngle;
        private System.Windows.Forms.CheckBox checkBox_GroyBurglarFunc;
        private System.Windows.Forms.CheckBox checkBox_GroyBurglarChgMode;
        private System.Windows.Forms.Label label_GroyChgTime;
        private System.Windows.Forms.TextBox textBox_GroyChgTime;
        private System.Windows.Forms.Label label_GroyLockTime;
        private System.Windows.Forms.TextBox textBox_GroyLockTime;
        private System.Windows.Forms.Button button_SetGroyBurglar;
        private System.Windows.Forms.Button button_ReadBurglar;
        private System.Windows.Forms.GroupBox groupBox_BurglarLock;
        private System.Windows.Forms.Button button_UnlockBurglar;
        private System.Windows.Forms.Button button_AntiTheftOn;
        private System.Windows.Forms.Button button_AntiTheftOff;
    }
}
