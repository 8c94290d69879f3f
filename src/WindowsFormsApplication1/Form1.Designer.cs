namespace WindowsFormsApplication1
{
    partial class Form1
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Monitor = new System.Windows.Forms.TabPage();
            this.tabPage_TabulateData = new System.Windows.Forms.TabPage();
            this.tabPage_parallel = new System.Windows.Forms.TabPage();
            this.tabPage_history = new System.Windows.Forms.TabPage();
            this.tabPage_historySyvivio = new System.Windows.Forms.TabPage();
            this.tabPage_Param = new System.Windows.Forms.TabPage();
            this.tabPage_system_set = new System.Windows.Forms.TabPage();
            this.tabPage_other = new System.Windows.Forms.TabPage();
            this.tabPage_SNMP = new System.Windows.Forms.TabPage();
            this.tabPage_Wifi = new System.Windows.Forms.TabPage();
            this.tabPage_BurglarAlarm = new System.Windows.Forms.TabPage();
            this.tabPage_calibration = new System.Windows.Forms.TabPage();
            this.tabPage_grade = new System.Windows.Forms.TabPage();
            this.tabPage_hd_test = new System.Windows.Forms.TabPage();
            this.tabPage_MaintainHD = new System.Windows.Forms.TabPage();
            this.tabPage_onekey = new System.Windows.Forms.TabPage();
            this.groupBox_OneKey = new System.Windows.Forms.GroupBox();
            this.label_OneKey_Result = new System.Windows.Forms.Label();
            this.textBox_OneKey_Show = new System.Windows.Forms.TextBox();
            this.button_LoadOneKey = new System.Windows.Forms.Button();
            this.button_OneKey_Go = new System.Windows.Forms.Button();
            this.groupBox_OneKey_Eneineer = new System.Windows.Forms.GroupBox();
            this.groupBox59 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox_OneKey_Delay = new System.Windows.Forms.TextBox();
            this.button_OneKey_6 = new System.Windows.Forms.Button();
            this.groupBox58 = new System.Windows.Forms.GroupBox();
            this.button_OneKey_3 = new System.Windows.Forms.Button();
            this.checkBox_OneKey_HexParam = new System.Windows.Forms.CheckBox();
            this.button_OneKey_Ok = new System.Windows.Forms.Button();
            this.button_OneKey_7 = new System.Windows.Forms.Button();
            this.button_OneKey_5 = new System.Windows.Forms.Button();
            this.button_OneKey_4 = new System.Windows.Forms.Button();
            this.button_OneKey_2 = new System.Windows.Forms.Button();
            this.button_OneKey_1 = new System.Windows.Forms.Button();
            this.groupBox47 = new System.Windows.Forms.GroupBox();
            this.checkBox_functon = new System.Windows.Forms.CheckBox();
            this.checkBox_protect = new System.Windows.Forms.CheckBox();
            this.checkBox_NTC_Config = new System.Windows.Forms.CheckBox();
            this.checkBox_warning = new System.Windows.Forms.CheckBox();
            this.button_OneKey_0 = new System.Windows.Forms.Button();
            this.tabPage_DtuDebug = new System.Windows.Forms.TabPage();
            this.tabPage_PowerCabinet = new System.Windows.Forms.TabPage();
            this.tabPage_CymeRix = new System.Windows.Forms.TabPage();
            this.tabPage_smalltool = new System.Windows.Forms.TabPage();
            this.tabPage_Help = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.tabPage_onekey.SuspendLayout();
            this.groupBox_OneKey.SuspendLayout();
            this.groupBox_OneKey_Eneineer.SuspendLayout();
            this.groupBox59.SuspendLayout();
            this.groupBox58.SuspendLayout();
            this.groupBox47.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Monitor);
            this.tabControl1.Controls.Add(this.tabPage_TabulateData);
            this.tabControl1.Controls.Add(this.tabPage_parallel);
            this.tabControl1.Controls.Add(this.tabPage_history);
            this.tabControl1.Controls.Add(this.tabPage_historySyvivio);
            this.tabControl1.Controls.Add(this.tabPage_Param);
            this.tabControl1.Controls.Add(this.tabPage_system_set);
            this.tabControl1.Controls.Add(this.tabPage_other);
            this.tabControl1.Controls.Add(this.tabPage_SNMP);
            this.tabControl1.Controls.Add(this.tabPage_Wifi);
            this.tabControl1.Controls.Add(this.tabPage_BurglarAlarm);
            this.tabControl1.Controls.Add(this.tabPage_calibration);
            this.tabControl1.Controls.Add(this.tabPage_grade);
            this.tabControl1.Controls.Add(this.tabPage_hd_test);
            this.tabControl1.Controls.Add(this.tabPage_MaintainHD);
            this.tabControl1.Controls.Add(this.tabPage_onekey);
            this.tabControl1.Controls.Add(this.tabPage_DtuDebug);
            this.tabControl1.Controls.Add(this.tabPage_PowerCabinet);
            this.tabControl1.Controls.Add(this.tabPage_CymeRix);
            this.tabControl1.Controls.Add(this.tabPage_smalltool);
            this.tabControl1.Controls.Add(this.tabPage_Help);
            this.tabControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1118, 735);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage_Monitor
            // 
            this.tabPage_Monitor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_Monitor.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage_Monitor.Location = new System.Drawing.Point(4, 26);
            this.tabPage_Monitor.Name = "tabPage_Monitor";
            this.tabPage_Monitor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Monitor.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_Monitor.TabIndex = 0;
            this.tabPage_Monitor.Text = "实时监控";
            // 
            // tabPage_TabulateData
            // 
            this.tabPage_TabulateData.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_TabulateData.Location = new System.Drawing.Point(4, 26);
            this.tabPage_TabulateData.Name = "tabPage_TabulateData";
            this.tabPage_TabulateData.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_TabulateData.TabIndex = 22;
            this.tabPage_TabulateData.Text = "并机汇总";
            // 
            // tabPage_parallel
            // 
            this.tabPage_parallel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_parallel.Location = new System.Drawing.Point(4, 26);
            this.tabPage_parallel.Name = "tabPage_parallel";
            this.tabPage_parallel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_parallel.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_parallel.TabIndex = 1;
            this.tabPage_parallel.Text = "并机监控";
            // 
            // tabPage_history
            // 
            this.tabPage_history.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_history.Location = new System.Drawing.Point(4, 26);
            this.tabPage_history.Name = "tabPage_history";
            this.tabPage_history.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_history.TabIndex = 2;
            this.tabPage_history.Text = "历史记录";
            // 
            // tabPage_historySyvivio
            // 
            this.tabPage_historySyvivio.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_historySyvivio.Location = new System.Drawing.Point(4, 26);
            this.tabPage_historySyvivio.Name = "tabPage_historySyvivio";
            this.tabPage_historySyvivio.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_historySyvivio.TabIndex = 19;
            this.tabPage_historySyvivio.Text = "拓邦历史履历";
            // 
            // tabPage_Param
            // 
            this.tabPage_Param.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_Param.Location = new System.Drawing.Point(4, 26);
            this.tabPage_Param.Name = "tabPage_Param";
            this.tabPage_Param.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_Param.TabIndex = 11;
            this.tabPage_Param.Text = "参数设置";
            // 
            // tabPage_system_set
            // 
            this.tabPage_system_set.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_system_set.Location = new System.Drawing.Point(4, 26);
            this.tabPage_system_set.Name = "tabPage_system_set";
            this.tabPage_system_set.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_system_set.TabIndex = 6;
            this.tabPage_system_set.Text = "系统设置";
            // 
            // tabPage_other
            // 
            this.tabPage_other.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_other.Location = new System.Drawing.Point(4, 26);
            this.tabPage_other.Name = "tabPage_other";
            this.tabPage_other.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_other.TabIndex = 14;
            this.tabPage_other.Text = "用户参数";
            // 
            // tabPage_SNMP
            // 
            this.tabPage_SNMP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_SNMP.Location = new System.Drawing.Point(4, 26);
            this.tabPage_SNMP.Name = "tabPage_SNMP";
            this.tabPage_SNMP.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_SNMP.TabIndex = 25;
            this.tabPage_SNMP.Text = "SNMP";
            // 
            // tabPage_Wifi
            // 
            this.tabPage_Wifi.Location = new System.Drawing.Point(4, 26);
            this.tabPage_Wifi.Name = "tabPage_Wifi";
            this.tabPage_Wifi.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_Wifi.TabIndex = 24;
            this.tabPage_Wifi.Text = "Wifi模块";
            this.tabPage_Wifi.UseVisualStyleBackColor = true;
            // 
            // tabPage_BurglarAlarm
            // 
            this.tabPage_BurglarAlarm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_BurglarAlarm.Location = new System.Drawing.Point(4, 26);
            this.tabPage_BurglarAlarm.Name = "tabPage_BurglarAlarm";
            this.tabPage_BurglarAlarm.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_BurglarAlarm.TabIndex = 20;
            this.tabPage_BurglarAlarm.Text = "防盗控制";
            // 
            // tabPage_calibration
            // 
            this.tabPage_calibration.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_calibration.Location = new System.Drawing.Point(4, 26);
            this.tabPage_calibration.Name = "tabPage_calibration";
            this.tabPage_calibration.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_calibration.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_calibration.TabIndex = 9;
            this.tabPage_calibration.Text = "校准";
            // 
            // tabPage_grade
            // 
            this.tabPage_grade.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_grade.Location = new System.Drawing.Point(4, 26);
            this.tabPage_grade.Name = "tabPage_grade";
            this.tabPage_grade.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_grade.TabIndex = 10;
            this.tabPage_grade.Text = "固件升级";
            // 
            // tabPage_hd_test
            // 
            this.tabPage_hd_test.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_hd_test.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tabPage_hd_test.Location = new System.Drawing.Point(4, 26);
            this.tabPage_hd_test.Name = "tabPage_hd_test";
            this.tabPage_hd_test.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_hd_test.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabPage_hd_test.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_hd_test.TabIndex = 12;
            this.tabPage_hd_test.Text = "换电测试";
            // 
            // tabPage_MaintainHD
            // 
            this.tabPage_MaintainHD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_MaintainHD.Location = new System.Drawing.Point(4, 26);
            this.tabPage_MaintainHD.Name = "tabPage_MaintainHD";
            this.tabPage_MaintainHD.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_MaintainHD.TabIndex = 21;
            this.tabPage_MaintainHD.Text = "换电维护";
            // 
            // tabPage_onekey
            // 
            this.tabPage_onekey.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_onekey.Controls.Add(this.groupBox_OneKey);
            this.tabPage_onekey.Controls.Add(this.groupBox_OneKey_Eneineer);
            this.tabPage_onekey.Location = new System.Drawing.Point(4, 26);
            this.tabPage_onekey.Name = "tabPage_onekey";
            this.tabPage_onekey.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_onekey.TabIndex = 13;
            this.tabPage_onekey.Text = "一键操作";
            // 
            // groupBox_OneKey
            // 
            this.groupBox_OneKey.Controls.Add(this.label_OneKey_Result);
            this.groupBox_OneKey.Controls.Add(this.textBox_OneKey_Show);
            this.groupBox_OneKey.Controls.Add(this.button_LoadOneKey);
            this.groupBox_OneKey.Controls.Add(this.button_OneKey_Go);
            this.groupBox_OneKey.Location = new System.Drawing.Point(395, 24);
            this.groupBox_OneKey.Name = "groupBox_OneKey";
            this.groupBox_OneKey.Size = new System.Drawing.Size(544, 585);
            this.groupBox_OneKey.TabIndex = 9;
            this.groupBox_OneKey.TabStop = false;
            // 
            // label_OneKey_Result
            // 
            this.label_OneKey_Result.Font = new System.Drawing.Font("微软雅黑", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_OneKey_Result.ForeColor = System.Drawing.Color.Lime;
            this.label_OneKey_Result.Location = new System.Drawing.Point(87, 17);
            this.label_OneKey_Result.Name = "label_OneKey_Result";
            this.label_OneKey_Result.Size = new System.Drawing.Size(392, 111);
            this.label_OneKey_Result.TabIndex = 11;
            this.label_OneKey_Result.Text = "PASS";
            this.label_OneKey_Result.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_OneKey_Show
            // 
            this.textBox_OneKey_Show.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_OneKey_Show.Location = new System.Drawing.Point(25, 131);
            this.textBox_OneKey_Show.Multiline = true;
            this.textBox_OneKey_Show.Name = "textBox_OneKey_Show";
            this.textBox_OneKey_Show.ReadOnly = true;
            this.textBox_OneKey_Show.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_OneKey_Show.Size = new System.Drawing.Size(490, 349);
            this.textBox_OneKey_Show.TabIndex = 7;
            // 
            // button_LoadOneKey
            // 
            this.button_LoadOneKey.Location = new System.Drawing.Point(64, 501);
            this.button_LoadOneKey.Name = "button_LoadOneKey";
            this.button_LoadOneKey.Size = new System.Drawing.Size(174, 61);
            this.button_LoadOneKey.TabIndex = 4;
            this.button_LoadOneKey.Text = "导入";
            this.button_LoadOneKey.UseVisualStyleBackColor = true;
            // 
            // button_OneKey_Go
            // 
            this.button_OneKey_Go.Enabled = false;
            this.button_OneKey_Go.Location = new System.Drawing.Point(305, 501);
            this.button_OneKey_Go.Name = "button_OneKey_Go";
            this.button_OneKey_Go.Size = new System.Drawing.Size(174, 61);
            this.button_OneKey_Go.TabIndex = 5;
            this.button_OneKey_Go.Text = "执行";
            this.button_OneKey_Go.UseVisualStyleBackColor = true;
            // 
            // groupBox_OneKey_Eneineer
            // 
            this.groupBox_OneKey_Eneineer.Controls.Add(this.groupBox59);
            this.groupBox_OneKey_Eneineer.Controls.Add(this.groupBox58);
            this.groupBox_OneKey_Eneineer.Controls.Add(this.button_OneKey_Ok);
            this.groupBox_OneKey_Eneineer.Controls.Add(this.button_OneKey_7);
            this.groupBox_OneKey_Eneineer.Controls.Add(this.button_OneKey_5);
            this.groupBox_OneKey_Eneineer.Controls.Add(this.button_OneKey_4);
            this.groupBox_OneKey_Eneineer.Controls.Add(this.button_OneKey_2);
            this.groupBox_OneKey_Eneineer.Controls.Add(this.button_OneKey_1);
            this.groupBox_OneKey_Eneineer.Controls.Add(this.groupBox47);
            this.groupBox_OneKey_Eneineer.Location = new System.Drawing.Point(25, 20);
            this.groupBox_OneKey_Eneineer.Name = "groupBox_OneKey_Eneineer";
            this.groupBox_OneKey_Eneineer.Size = new System.Drawing.Size(347, 589);
            this.groupBox_OneKey_Eneineer.TabIndex = 8;
            this.groupBox_OneKey_Eneineer.TabStop = false;
            this.groupBox_OneKey_Eneineer.Text = "工程师操作";
            this.groupBox_OneKey_Eneineer.Visible = false;
            // 
            // groupBox59
            // 
            this.groupBox59.Controls.Add(this.label12);
            this.groupBox59.Controls.Add(this.textBox_OneKey_Delay);
            this.groupBox59.Controls.Add(this.button_OneKey_6);
            this.groupBox59.Location = new System.Drawing.Point(16, 394);
            this.groupBox59.Name = "groupBox59";
            this.groupBox59.Size = new System.Drawing.Size(307, 78);
            this.groupBox59.TabIndex = 12;
            this.groupBox59.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(111, 35);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(26, 17);
            this.label12.TabIndex = 10;
            this.label12.Text = "mS";
            // 
            // textBox_OneKey_Delay
            // 
            this.textBox_OneKey_Delay.Location = new System.Drawing.Point(34, 32);
            this.textBox_OneKey_Delay.Name = "textBox_OneKey_Delay";
            this.textBox_OneKey_Delay.Size = new System.Drawing.Size(71, 23);
            this.textBox_OneKey_Delay.TabIndex = 9;
            // 
            // button_OneKey_6
            // 
            this.button_OneKey_6.Location = new System.Drawing.Point(165, 18);
            this.button_OneKey_6.Name = "button_OneKey_6";
            this.button_OneKey_6.Size = new System.Drawing.Size(128, 48);
            this.button_OneKey_6.TabIndex = 6;
            this.button_OneKey_6.Text = "延时";
            this.button_OneKey_6.UseVisualStyleBackColor = true;
            // 
            // groupBox58
            // 
            this.groupBox58.Controls.Add(this.button_OneKey_3);
            this.groupBox58.Controls.Add(this.checkBox_OneKey_HexParam);
            this.groupBox58.Location = new System.Drawing.Point(16, 162);
            this.groupBox58.Name = "groupBox58";
            this.groupBox58.Size = new System.Drawing.Size(307, 74);
            this.groupBox58.TabIndex = 11;
            this.groupBox58.TabStop = false;
            // 
            // button_OneKey_3
            // 
            this.button_OneKey_3.Location = new System.Drawing.Point(165, 13);
            this.button_OneKey_3.Name = "button_OneKey_3";
            this.button_OneKey_3.Size = new System.Drawing.Size(128, 51);
            this.button_OneKey_3.TabIndex = 3;
            this.button_OneKey_3.Text = "升级";
            this.button_OneKey_3.UseVisualStyleBackColor = true;
            // 
            // checkBox_OneKey_HexParam
            // 
            this.checkBox_OneKey_HexParam.AutoSize = true;
            this.checkBox_OneKey_HexParam.Location = new System.Drawing.Point(34, 30);
            this.checkBox_OneKey_HexParam.Name = "checkBox_OneKey_HexParam";
            this.checkBox_OneKey_HexParam.Size = new System.Drawing.Size(75, 21);
            this.checkBox_OneKey_HexParam.TabIndex = 10;
            this.checkBox_OneKey_HexParam.Text = "升级参数";
            this.checkBox_OneKey_HexParam.UseVisualStyleBackColor = true;
            // 
            // button_OneKey_Ok
            // 
            this.button_OneKey_Ok.Location = new System.Drawing.Point(181, 492);
            this.button_OneKey_Ok.Name = "button_OneKey_Ok";
            this.button_OneKey_Ok.Size = new System.Drawing.Size(141, 62);
            this.button_OneKey_Ok.TabIndex = 8;
            this.button_OneKey_Ok.Text = "完成";
            this.button_OneKey_Ok.UseVisualStyleBackColor = true;
            // 
            // button_OneKey_7
            // 
            this.button_OneKey_7.Location = new System.Drawing.Point(18, 492);
            this.button_OneKey_7.Name = "button_OneKey_7";
            this.button_OneKey_7.Size = new System.Drawing.Size(141, 62);
            this.button_OneKey_7.TabIndex = 7;
            this.button_OneKey_7.Text = "删除";
            this.button_OneKey_7.UseVisualStyleBackColor = true;
            // 
            // button_OneKey_5
            // 
            this.button_OneKey_5.Location = new System.Drawing.Point(31, 324);
            this.button_OneKey_5.Name = "button_OneKey_5";
            this.button_OneKey_5.Size = new System.Drawing.Size(128, 48);
            this.button_OneKey_5.TabIndex = 5;
            this.button_OneKey_5.Text = "校准时间";
            this.button_OneKey_5.UseVisualStyleBackColor = true;
            // 
            // button_OneKey_4
            // 
            this.button_OneKey_4.Location = new System.Drawing.Point(181, 324);
            this.button_OneKey_4.Name = "button_OneKey_4";
            this.button_OneKey_4.Size = new System.Drawing.Size(128, 48);
            this.button_OneKey_4.TabIndex = 4;
            this.button_OneKey_4.Text = "删除履历";
            this.button_OneKey_4.UseVisualStyleBackColor = true;
            // 
            // button_OneKey_2
            // 
            this.button_OneKey_2.Location = new System.Drawing.Point(31, 257);
            this.button_OneKey_2.Name = "button_OneKey_2";
            this.button_OneKey_2.Size = new System.Drawing.Size(128, 48);
            this.button_OneKey_2.TabIndex = 2;
            this.button_OneKey_2.Text = "出厂设置";
            this.button_OneKey_2.UseVisualStyleBackColor = true;
            // 
            // button_OneKey_1
            // 
            this.button_OneKey_1.Location = new System.Drawing.Point(181, 257);
            this.button_OneKey_1.Name = "button_OneKey_1";
            this.button_OneKey_1.Size = new System.Drawing.Size(128, 48);
            this.button_OneKey_1.TabIndex = 1;
            this.button_OneKey_1.Text = "恢复出厂设置";
            this.button_OneKey_1.UseVisualStyleBackColor = true;
            // 
            // groupBox47
            // 
            this.groupBox47.Controls.Add(this.checkBox_functon);
            this.groupBox47.Controls.Add(this.checkBox_protect);
            this.groupBox47.Controls.Add(this.checkBox_NTC_Config);
            this.groupBox47.Controls.Add(this.checkBox_warning);
            this.groupBox47.Controls.Add(this.button_OneKey_0);
            this.groupBox47.Location = new System.Drawing.Point(16, 21);
            this.groupBox47.Name = "groupBox47";
            this.groupBox47.Size = new System.Drawing.Size(308, 124);
            this.groupBox47.TabIndex = 0;
            this.groupBox47.TabStop = false;
            // 
            // checkBox_functon
            // 
            this.checkBox_functon.AutoSize = true;
            this.checkBox_functon.Location = new System.Drawing.Point(15, 21);
            this.checkBox_functon.Name = "checkBox_functon";
            this.checkBox_functon.Size = new System.Drawing.Size(75, 21);
            this.checkBox_functon.TabIndex = 1;
            this.checkBox_functon.Text = "功能配置";
            this.checkBox_functon.UseVisualStyleBackColor = true;
            // 
            // checkBox_protect
            // 
            this.checkBox_protect.AutoSize = true;
            this.checkBox_protect.Location = new System.Drawing.Point(15, 45);
            this.checkBox_protect.Name = "checkBox_protect";
            this.checkBox_protect.Size = new System.Drawing.Size(75, 21);
            this.checkBox_protect.TabIndex = 2;
            this.checkBox_protect.Text = "保护配置";
            this.checkBox_protect.UseVisualStyleBackColor = true;
            // 
            // checkBox_NTC_Config
            // 
            this.checkBox_NTC_Config.AutoSize = true;
            this.checkBox_NTC_Config.Location = new System.Drawing.Point(15, 93);
            this.checkBox_NTC_Config.Name = "checkBox_NTC_Config";
            this.checkBox_NTC_Config.Size = new System.Drawing.Size(76, 21);
            this.checkBox_NTC_Config.TabIndex = 6;
            this.checkBox_NTC_Config.Text = "NTC配置";
            this.checkBox_NTC_Config.UseVisualStyleBackColor = true;
            // 
            // checkBox_warning
            // 
            this.checkBox_warning.AutoSize = true;
            this.checkBox_warning.Location = new System.Drawing.Point(15, 69);
            this.checkBox_warning.Name = "checkBox_warning";
            this.checkBox_warning.Size = new System.Drawing.Size(75, 21);
            this.checkBox_warning.TabIndex = 3;
            this.checkBox_warning.Text = "告警配置";
            this.checkBox_warning.UseVisualStyleBackColor = true;
            // 
            // button_OneKey_0
            // 
            this.button_OneKey_0.Location = new System.Drawing.Point(95, 21);
            this.button_OneKey_0.Name = "button_OneKey_0";
            this.button_OneKey_0.Size = new System.Drawing.Size(198, 90);
            this.button_OneKey_0.TabIndex = 0;
            this.button_OneKey_0.Text = "设置参数";
            this.button_OneKey_0.UseVisualStyleBackColor = true;
            // 
            // tabPage_DtuDebug
            // 
            this.tabPage_DtuDebug.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_DtuDebug.Location = new System.Drawing.Point(4, 26);
            this.tabPage_DtuDebug.Name = "tabPage_DtuDebug";
            this.tabPage_DtuDebug.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_DtuDebug.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_DtuDebug.TabIndex = 16;
            this.tabPage_DtuDebug.Text = "DTU调试";
            // 
            // tabPage_PowerCabinet
            // 
            this.tabPage_PowerCabinet.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_PowerCabinet.Location = new System.Drawing.Point(4, 26);
            this.tabPage_PowerCabinet.Name = "tabPage_PowerCabinet";
            this.tabPage_PowerCabinet.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_PowerCabinet.TabIndex = 23;
            this.tabPage_PowerCabinet.Text = "协议调试";
            // 
            // tabPage_CymeRix
            // 
            this.tabPage_CymeRix.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_CymeRix.Location = new System.Drawing.Point(4, 26);
            this.tabPage_CymeRix.Name = "tabPage_CymeRix";
            this.tabPage_CymeRix.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_CymeRix.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_CymeRix.TabIndex = 26;
            this.tabPage_CymeRix.Text = "科信测试";
            // 
            // tabPage_smalltool
            // 
            this.tabPage_smalltool.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_smalltool.Location = new System.Drawing.Point(4, 26);
            this.tabPage_smalltool.Name = "tabPage_smalltool";
            this.tabPage_smalltool.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_smalltool.TabIndex = 17;
            this.tabPage_smalltool.Text = "小工具集合";
            // 
            // tabPage_Help
            // 
            this.tabPage_Help.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_Help.Location = new System.Drawing.Point(4, 26);
            this.tabPage_Help.Name = "tabPage_Help";
            this.tabPage_Help.Size = new System.Drawing.Size(1110, 705);
            this.tabPage_Help.TabIndex = 15;
            this.tabPage_Help.Text = "使用说明与升级";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1122, 736);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Battery Management System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_onekey.ResumeLayout(false);
            this.groupBox_OneKey.ResumeLayout(false);
            this.groupBox_OneKey.PerformLayout();
            this.groupBox_OneKey_Eneineer.ResumeLayout(false);
            this.groupBox59.ResumeLayout(false);
            this.groupBox59.PerformLayout();
            this.groupBox58.ResumeLayout(false);
            this.groupBox58.PerformLayout();
            this.groupBox47.ResumeLayout(false);
            this.groupBox47.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Monitor;
        private System.Windows.Forms.TabPage tabPage_parallel;
        private System.Windows.Forms.TabPage tabPage_history;
        private System.Windows.Forms.TabPage tabPage_Param;
        private System.Windows.Forms.TabPage tabPage_system_set;
        private System.Windows.Forms.TabPage tabPage_calibration;
        private System.Windows.Forms.TabPage tabPage_grade;
        private System.Windows.Forms.TabPage tabPage_hd_test;
        private System.Windows.Forms.TabPage tabPage_onekey;
        private System.Windows.Forms.Button button_OneKey_0;
        private System.Windows.Forms.CheckBox checkBox_warning;
        private System.Windows.Forms.CheckBox checkBox_protect;
        private System.Windows.Forms.CheckBox checkBox_functon;
        private System.Windows.Forms.Button button_LoadOneKey;
        private System.Windows.Forms.Button button_OneKey_Go;
        private System.Windows.Forms.CheckBox checkBox_NTC_Config;
        private System.Windows.Forms.GroupBox groupBox_OneKey_Eneineer;
        private System.Windows.Forms.Button button_OneKey_Ok;
        private System.Windows.Forms.Button button_OneKey_7;
        private System.Windows.Forms.Button button_OneKey_6;
        private System.Windows.Forms.Button button_OneKey_5;
        private System.Windows.Forms.Button button_OneKey_4;
        private System.Windows.Forms.Button button_OneKey_3;
        private System.Windows.Forms.Button button_OneKey_2;
        private System.Windows.Forms.Button button_OneKey_1;
        private System.Windows.Forms.GroupBox groupBox47;
        private System.Windows.Forms.TextBox textBox_OneKey_Show;
        private System.Windows.Forms.TextBox textBox_OneKey_Delay;
        private System.Windows.Forms.CheckBox checkBox_OneKey_HexParam;
        private System.Windows.Forms.GroupBox groupBox_OneKey;
        private System.Windows.Forms.Label label_OneKey_Result;
        private System.Windows.Forms.GroupBox groupBox59;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox58;
        private System.Windows.Forms.TabPage tabPage_other;
        private System.Windows.Forms.TabPage tabPage_Help;
        private System.Windows.Forms.TabPage tabPage_DtuDebug;
        private System.Windows.Forms.TabPage tabPage_smalltool;
        private System.Windows.Forms.TabPage tabPage_historySyvivio;
        private System.Windows.Forms.TabPage tabPage_BurglarAlarm;
        private System.Windows.Forms.TabPage tabPage_MaintainHD;
        private System.Windows.Forms.TabPage tabPage_TabulateData;
        private System.Windows.Forms.TabPage tabPage_PowerCabinet;
        private System.Windows.Forms.TabPage tabPage_Wifi;
        private System.Windows.Forms.TabPage tabPage_SNMP;
        private System.Windows.Forms.TabPage tabPage_CymeRix;
    }
}
