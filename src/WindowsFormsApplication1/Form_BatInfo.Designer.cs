namespace WindowsFormsApplication1
{
    partial class Form_BatInfo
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
            this.groupBox_BatInfo = new System.Windows.Forms.GroupBox();
            this.label_DesignCap = new System.Windows.Forms.Label();
            this.textBox_DesignCap = new System.Windows.Forms.TextBox();
            this.label_ProductCode = new System.Windows.Forms.Label();
            this.textBox_ProductCode = new System.Windows.Forms.TextBox();
            this.label_BmsSN1 = new System.Windows.Forms.Label();
            this.textBox_BmsSN1 = new System.Windows.Forms.TextBox();
            this.label_BmsSN2 = new System.Windows.Forms.Label();
            this.textBox_BmsSN2 = new System.Windows.Forms.TextBox();
            this.label_BmsMcu = new System.Windows.Forms.Label();
            this.textBox_BmsMcu = new System.Windows.Forms.TextBox();
            this.label_HardVersion = new System.Windows.Forms.Label();
            this.textBox_HardVersion = new System.Windows.Forms.TextBox();
            this.label_SoftVersion = new System.Windows.Forms.Label();
            this.textBox_SoftVersion = new System.Windows.Forms.TextBox();
            this.label_ProtocolVersion = new System.Windows.Forms.Label();
            this.textBox_ProtocolVersion = new System.Windows.Forms.TextBox();
            this.label_BatVersion = new System.Windows.Forms.Label();
            this.textBox_BatVersion = new System.Windows.Forms.TextBox();
            this.label_HardVersionZ = new System.Windows.Forms.Label();
            this.textBox_HardVersionZ = new System.Windows.Forms.TextBox();
            this.label_SoftVersionZ = new System.Windows.Forms.Label();
            this.textBox_SoftVersionZ = new System.Windows.Forms.TextBox();
            this.label_RunArea = new System.Windows.Forms.Label();
            this.textBox_RunArea = new System.Windows.Forms.TextBox();
            this.button_ReadBatInfo = new System.Windows.Forms.Button();
            this.groupBox_Inverter = new System.Windows.Forms.GroupBox();
            this.label_InverterCan = new System.Windows.Forms.Label();
            this.comboBox_InverterCan = new System.Windows.Forms.ComboBox();
            this.label_Inverter485 = new System.Windows.Forms.Label();
            this.comboBox_Inverter485 = new System.Windows.Forms.ComboBox();
            this.button_GetInverter = new System.Windows.Forms.Button();
            this.button_SetInverter = new System.Windows.Forms.Button();
            this.groupBox_BatInfo.SuspendLayout();
            this.groupBox_Inverter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_BatInfo
            // 
            this.groupBox_BatInfo.Controls.Add(this.label_DesignCap);
            this.groupBox_BatInfo.Controls.Add(this.textBox_DesignCap);
            this.groupBox_BatInfo.Controls.Add(this.label_ProductCode);
            this.groupBox_BatInfo.Controls.Add(this.textBox_ProductCode);
            this.groupBox_BatInfo.Controls.Add(this.label_BmsSN1);
            this.groupBox_BatInfo.Controls.Add(this.textBox_BmsSN1);
            this.groupBox_BatInfo.Controls.Add(this.label_BmsSN2);
            this.groupBox_BatInfo.Controls.Add(this.textBox_BmsSN2);
            this.groupBox_BatInfo.Controls.Add(this.label_BmsMcu);
            this.groupBox_BatInfo.Controls.Add(this.textBox_BmsMcu);
            this.groupBox_BatInfo.Controls.Add(this.label_HardVersion);
            this.groupBox_BatInfo.Controls.Add(this.textBox_HardVersion);
            this.groupBox_BatInfo.Controls.Add(this.label_SoftVersion);
            this.groupBox_BatInfo.Controls.Add(this.textBox_SoftVersion);
            this.groupBox_BatInfo.Controls.Add(this.label_ProtocolVersion);
            this.groupBox_BatInfo.Controls.Add(this.textBox_ProtocolVersion);
            this.groupBox_BatInfo.Controls.Add(this.label_BatVersion);
            this.groupBox_BatInfo.Controls.Add(this.textBox_BatVersion);
            this.groupBox_BatInfo.Controls.Add(this.label_HardVersionZ);
            this.groupBox_BatInfo.Controls.Add(this.textBox_HardVersionZ);
            this.groupBox_BatInfo.Controls.Add(this.label_SoftVersionZ);
            this.groupBox_BatInfo.Controls.Add(this.textBox_SoftVersionZ);
            this.groupBox_BatInfo.Controls.Add(this.label_RunArea);
            this.groupBox_BatInfo.Controls.Add(this.textBox_RunArea);
            this.groupBox_BatInfo.Location = new System.Drawing.Point(20, 20);
            this.groupBox_BatInfo.Name = "groupBox_BatInfo";
            this.groupBox_BatInfo.Size = new System.Drawing.Size(520, 510);
            this.groupBox_BatInfo.TabIndex = 0;
            this.groupBox_BatInfo.Text = "电池信息";
            this.groupBox_BatInfo.TabStop = false;
            // 
            // label_DesignCap
            // 
            this.label_DesignCap.AutoSize = true;
            this.label_DesignCap.Location = new System.Drawing.Point(20, 38);
            this.label_DesignCap.Name = "label_DesignCap";
            this.label_DesignCap.Size = new System.Drawing.Size(100, 20);
            this.label_DesignCap.TabIndex = 1;
            this.label_DesignCap.Text = "设计容量(Ah)";
            // 
            // textBox_DesignCap
            // 
            this.textBox_DesignCap.ReadOnly = true;
            this.textBox_DesignCap.Location = new System.Drawing.Point(170, 35);
            this.textBox_DesignCap.Name = "textBox_DesignCap";
            this.textBox_DesignCap.Size = new System.Drawing.Size(300, 26);
            this.textBox_DesignCap.TabIndex = 2;
            // 
            // label_ProductCode
            // 
            this.label_ProductCode.AutoSize = true;
            this.label_ProductCode.Location = new System.Drawing.Point(20, 76);
            this.label_ProductCode.Name = "label_ProductCode";
            this.label_ProductCode.Size = new System.Drawing.Size(100, 20);
            this.label_ProductCode.TabIndex = 3;
            this.label_ProductCode.Text = "产品编码";
            // 
            // textBox_ProductCode
            // 
            this.textBox_ProductCode.ReadOnly = true;
            this.textBox_ProductCode.Location = new System.Drawing.Point(170, 73);
            this.textBox_ProductCode.Name = "textBox_ProductCode";
            this.textBox_ProductCode.Size = new System.Drawing.Size(300, 26);
            this.textBox_ProductCode.TabIndex = 4;
            // 
            // label_BmsSN1
            // 
            this.label_BmsSN1.AutoSize = true;
            this.label_BmsSN1.Location = new System.Drawing.Point(20, 114);
            this.label_BmsSN1.Name = "label_BmsSN1";
            this.label_BmsSN1.Size = new System.Drawing.Size(100, 20);
            this.label_BmsSN1.TabIndex = 5;
            this.label_BmsSN1.Text = "BMS序列号1";
            // 
            // textBox_BmsSN1
            // 
            this.textBox_BmsSN1.ReadOnly = true;
            this.textBox_BmsSN1.Location = new System.Drawing.Point(170, 111);
            this.textBox_BmsSN1.Name = "textBox_BmsSN1";
            this.textBox_BmsSN1.Size = new System.Drawing.Size(300, 26);
            this.textBox_BmsSN1.TabIndex = 6;
            // 
            // label_BmsSN2
            // 
            this.label_BmsSN2.AutoSize = true;
            this.label_BmsSN2.Location = new System.Drawing.Point(20, 152);
            this.label_BmsSN2.Name = "label_BmsSN2";
            this.label_BmsSN2.Size = new System.Drawing.Size(100, 20);
            this.label_BmsSN2.TabIndex = 7;
            this.label_BmsSN2.Text = "BMS序列号2";
            // 
            // textBox_BmsSN2
            // 
            this.textBox_BmsSN2.ReadOnly = true;
            this.textBox_BmsSN2.Location = new System.Drawing.Point(170, 149);
            this.textBox_BmsSN2.Name = "textBox_BmsSN2";
            this.textBox_BmsSN2.Size = new System.Drawing.Size(300, 26);
            this.textBox_BmsSN2.TabIndex = 8;
            // 
            // label_BmsMcu
            // 
            this.label_BmsMcu.AutoSize = true;
            this.label_BmsMcu.Location = new System.Drawing.Point(20, 190);
            this.label_BmsMcu.Name = "label_BmsMcu";
            this.label_BmsMcu.Size = new System.Drawing.Size(100, 20);
            this.label_BmsMcu.TabIndex = 9;
            this.label_BmsMcu.Text = "MCU型号";
            // 
            // textBox_BmsMcu
            // 
            this.textBox_BmsMcu.ReadOnly = true;
            this.textBox_BmsMcu.Location = new System.Drawing.Point(170, 187);
            this.textBox_BmsMcu.Name = "textBox_BmsMcu";
            this.textBox_BmsMcu.Size = new System.Drawing.Size(300, 26);
            this.textBox_BmsMcu.TabIndex = 10;
            // 
            // label_HardVersion
            // 
            this.label_HardVersion.AutoSize = true;
            this.label_HardVersion.Location = new System.Drawing.Point(20, 228);
            this.label_HardVersion.Name = "label_HardVersion";
            this.label_HardVersion.Size = new System.Drawing.Size(100, 20);
            this.label_HardVersion.TabIndex = 11;
            this.label_HardVersion.Text = "硬件版本";
            // 
            // textBox_HardVersion
            // 
            this.textBox_HardVersion.ReadOnly = true;
            this.textBox_HardVersion.Location = new System.Drawing.Point(170, 225);
            this.textBox_HardVersion.Name = "textBox_HardVersion";
            this.textBox_HardVersion.Size = new System.Drawing.Size(300, 26);
            this.textBox_HardVersion.TabIndex = 12;
            // 
            // label_SoftVersion
            // 
            this.label_SoftVersion.AutoSize = true;
            this.label_SoftVersion.Location = new System.Drawing.Point(20, 266);
            this.label_SoftVersion.Name = "label_SoftVersion";
            this.label_SoftVersion.Size = new System.Drawing.Size(100, 20);
            this.label_SoftVersion.TabIndex = 13;
            this.label_SoftVersion.Text = "软件版本";
            // 
            // textBox_SoftVersion
            // 
            this.textBox_SoftVersion.ReadOnly = true;
            this.textBox_SoftVersion.Location = new System.Drawing.Point(170, 263);
            this.textBox_SoftVersion.Name = "textBox_SoftVersion";
            this.textBox_SoftVersion.Size = new System.Drawing.Size(300, 26);
            this.textBox_SoftVersion.TabIndex = 14;
            // 
            // label_ProtocolVersion
            // 
            this.label_ProtocolVersion.AutoSize = true;
            this.label_ProtocolVersion.Location = new System.Drawing.Point(20, 304);
            this.label_ProtocolVersion.Name = "label_ProtocolVersion";
            this.label_ProtocolVersion.Size = new System.Drawing.Size(100, 20);
            this.label_ProtocolVersion.TabIndex = 15;
            this.label_ProtocolVersion.Text = "协议版本";
            // 
            // textBox_ProtocolVersion
            // 
            this.textBox_ProtocolVersion.ReadOnly = true;
            this.textBox_ProtocolVersion.Location = new System.Drawing.Point(170, 301);
            this.textBox_ProtocolVersion.Name = "textBox_ProtocolVersion";
            this.textBox_ProtocolVersion.Size = new System.Drawing.Size(300, 26);
            this.textBox_ProtocolVersion.TabIndex = 16;
            // 
            // label_BatVersion
            // 
            this.label_BatVersion.AutoSize = true;
            this.label_BatVersion.Location = new System.Drawing.Point(20, 342);
            this.label_BatVersion.Name = "label_BatVersion";
            this.label_BatVersion.Size = new System.Drawing.Size(100, 20);
            this.label_BatVersion.TabIndex = 17;
            this.label_BatVersion.Text = "电池版本";
            // 
            // textBox_BatVersion
            // 
            this.textBox_BatVersion.ReadOnly = true;
            this.textBox_BatVersion.Location = new System.Drawing.Point(170, 339);
            this.textBox_BatVersion.Name = "textBox_BatVersion";
            this.textBox_BatVersion.Size = new System.Drawing.Size(300, 26);
            this.textBox_BatVersion.TabIndex = 18;
            // 
            // label_HardVersionZ
            // 
            this.label_HardVersionZ.AutoSize = true;
            this.label_HardVersionZ.Location = new System.Drawing.Point(20, 380);
            this.label_HardVersionZ.Name = "label_HardVersionZ";
            this.label_HardVersionZ.Size = new System.Drawing.Size(100, 20);
            this.label_HardVersionZ.TabIndex = 19;
            this.label_HardVersionZ.Text = "Zaldatia硬件版本";
            // 
            // textBox_HardVersionZ
            // 
            this.textBox_HardVersionZ.ReadOnly = true;
            this.textBox_HardVersionZ.Location = new System.Drawing.Point(170, 377);
            this.textBox_HardVersionZ.Name = "textBox_HardVersionZ";
            this.textBox_HardVersionZ.Size = new System.Drawing.Size(300, 26);
            this.textBox_HardVersionZ.TabIndex = 20;
            // 
            // label_SoftVersionZ
            // 
            this.label_SoftVersionZ.AutoSize = true;
            this.label_SoftVersionZ.Location = new System.Drawing.Point(20, 418);
            this.label_SoftVersionZ.Name = "label_SoftVersionZ";
            this.label_SoftVersionZ.Size = new System.Drawing.Size(100, 20);
            this.label_SoftVersionZ.TabIndex = 21;
            this.label_SoftVersionZ.Text = "Zaldatia软件版本";
            // 
            // textBox_SoftVersionZ
            // 
            this.textBox_SoftVersionZ.ReadOnly = true;
            this.textBox_SoftVersionZ.Location = new System.Drawing.Point(170, 415);
            this.textBox_SoftVersionZ.Name = "textBox_SoftVersionZ";
            this.textBox_SoftVersionZ.Size = new System.Drawing.Size(300, 26);
            this.textBox_SoftVersionZ.TabIndex = 22;
            // 
            // label_RunArea
            // 
            this.label_RunArea.AutoSize = true;
            this.label_RunArea.Location = new System.Drawing.Point(20, 456);
            this.label_RunArea.Name = "label_RunArea";
            this.label_RunArea.Size = new System.Drawing.Size(100, 20);
            this.label_RunArea.TabIndex = 23;
            this.label_RunArea.Text = "运行区域";
            // 
            // textBox_RunArea
            // 
            this.textBox_RunArea.ReadOnly = true;
            this.textBox_RunArea.Location = new System.Drawing.Point(170, 453);
            this.textBox_RunArea.Name = "textBox_RunArea";
            this.textBox_RunArea.Size = new System.Drawing.Size(300, 26);
            this.textBox_RunArea.TabIndex = 24;
            // 
            // button_ReadBatInfo
            // 
            this.button_ReadBatInfo.Location = new System.Drawing.Point(20, 550);
            this.button_ReadBatInfo.Name = "button_ReadBatInfo";
            this.button_ReadBatInfo.Size = new System.Drawing.Size(100, 30);
            this.button_ReadBatInfo.TabIndex = 25;
            this.button_ReadBatInfo.Text = "读取";
            this.button_ReadBatInfo.UseVisualStyleBackColor = true;
            // 
            // groupBox_Inverter
            // 
            this.groupBox_Inverter.Controls.Add(this.label_InverterCan);
            this.groupBox_Inverter.Controls.Add(this.comboBox_InverterCan);
            this.groupBox_Inverter.Controls.Add(this.label_Inverter485);
            this.groupBox_Inverter.Controls.Add(this.comboBox_Inverter485);
            this.groupBox_Inverter.Controls.Add(this.button_GetInverter);
            this.groupBox_Inverter.Controls.Add(this.button_SetInverter);
            this.groupBox_Inverter.Location = new System.Drawing.Point(570, 20);
            this.groupBox_Inverter.Name = "groupBox_Inverter";
            this.groupBox_Inverter.Size = new System.Drawing.Size(360, 170);
            this.groupBox_Inverter.TabIndex = 26;
            this.groupBox_Inverter.Text = "逆变器协议";
            this.groupBox_Inverter.TabStop = false;
            // 
            // label_InverterCan
            // 
            this.label_InverterCan.AutoSize = true;
            this.label_InverterCan.Location = new System.Drawing.Point(20, 38);
            this.label_InverterCan.Name = "label_InverterCan";
            this.label_InverterCan.Size = new System.Drawing.Size(100, 20);
            this.label_InverterCan.TabIndex = 27;
            this.label_InverterCan.Text = "CAN协议";
            // 
            // comboBox_InverterCan
            // 
            this.comboBox_InverterCan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_InverterCan.FormattingEnabled = true;
            this.comboBox_InverterCan.Location = new System.Drawing.Point(130, 35);
            this.comboBox_InverterCan.Name = "comboBox_InverterCan";
            this.comboBox_InverterCan.Size = new System.Drawing.Size(200, 27);
            this.comboBox_InverterCan.TabIndex = 28;
            // 
            // label_Inverter485
            // 
            this.label_Inverter485.AutoSize = true;
            this.label_Inverter485.Location = new System.Drawing.Point(20, 78);
            this.label_Inverter485.Name = "label_Inverter485";
            this.label_Inverter485.Size = new System.Drawing.Size(100, 20);
            this.label_Inverter485.TabIndex = 29;
            this.label_Inverter485.Text = "485协议";
            // 
            // comboBox_Inverter485
            // 
            this.comboBox_Inverter485.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Inverter485.FormattingEnabled = true;
            this.comboBox_Inverter485.Location = new System.Drawing.Point(130, 75);
            this.comboBox_Inverter485.Name = "comboBox_Inverter485";
            this.comboBox_Inverter485.Size = new System.Drawing.Size(200, 27);
            this.comboBox_Inverter485.TabIndex = 30;
            // 
            // button_GetInverter
            // 
            this.button_GetInverter.Location = new System.Drawing.Point(130, 120);
            this.button_GetInverter.Name = "button_GetInverter";
            this.button_GetInverter.Size = new System.Drawing.Size(80, 30);
            this.button_GetInverter.TabIndex = 31;
            this.button_GetInverter.Text = "读取";
            this.button_GetInverter.UseVisualStyleBackColor = true;
            // 
            // button_SetInverter
            // 
            this.button_SetInverter.Location = new System.Drawing.Point(250, 120);
            this.button_SetInverter.Name = "button_SetInverter";
            this.button_SetInverter.Size = new System.Drawing.Size(80, 30);
            this.button_SetInverter.TabIndex = 32;
            this.button_SetInverter.Text = "设置";
            this.button_SetInverter.UseVisualStyleBackColor = true;
            // 
            // Form_BatInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 705);
            this.Controls.Add(this.groupBox_Inverter);
            this.Controls.Add(this.button_ReadBatInfo);
            this.Controls.Add(this.groupBox_BatInfo);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_BatInfo";
            this.Text = "Form_BatInfo";
            this.groupBox_BatInfo.ResumeLayout(false);
            this.groupBox_BatInfo.PerformLayout();
            this.groupBox_Inverter.ResumeLayout(false);
            this.groupBox_Inverter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_BatInfo;
        private System.Windows.Forms.Label label_DesignCap;
        private System.Windows.Forms.TextBox textBox_DesignCap;
        private System.Windows.Forms.Label label_ProductCode;
        private System.Windows.Forms.TextBox textBox_ProductCode;
        private System.Windows.Forms.Label label_BmsSN1;
        private System.Windows.Forms.TextBox textBox_BmsSN1;
        private System.Windows.Forms.Label label_BmsSN2;
        private System.Windows.Forms.TextBox textBox_BmsSN2;
        private System.Windows.Forms.Label label_BmsMcu;
        private System.Windows.Forms.TextBox textBox_BmsMcu;
        private System.Windows.Forms.Label label_HardVersion;
        private System.Windows.Forms.TextBox textBox_HardVersion;
        private System.Windows.Forms.Label label_SoftVersion;
        private System.Windows.Forms.TextBox textBox_SoftVersion;
        private System.Windows.Forms.Label label_ProtocolVersion;
        private System.Windows.Forms.TextBox textBox_ProtocolVersion;
        private System.Windows.Forms.Label label_BatVersion;
        private System.Windows.Forms.TextBox textBox_BatVersion;
        private System.Windows.Forms.Label label_HardVersionZ;
        private System.Windows.Forms.TextBox textBox_HardVersionZ;
        private System.Windows.Forms.Label label_SoftVersionZ;
        private System.Windows.Forms.TextBox textBox_SoftVersionZ;
        private System.Windows.Forms.Label label_RunArea;
        private System.Windows.Forms.TextBox textBox_RunArea;
        private System.Windows.Forms.Button button_ReadBatInfo;
        private System.Windows.Forms.GroupBox groupBox_Inverter;
        private System.Windows.Forms.Label label_InverterCan;
        private System.Windows.Forms.ComboBox comboBox_InverterCan;
        private System.Windows.Forms.Label label_Inverter485;
        private System.Windows.Forms.ComboBox comboBox_Inverter485;
        private System.Windows.Forms.Button button_GetInverter;
        private System.Windows.Forms.Button button_SetInverter;
    }
}
