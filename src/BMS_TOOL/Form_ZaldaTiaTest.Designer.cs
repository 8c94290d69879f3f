namespace BMS_TOOL
{
    partial class Form_ZaldaTiaTest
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

        // 布局以 Form_ZaldaTiaTest.Layout.Designer.cs 为准（InitInterface 的坐标、结果列可见），此版不参与编译
#if ZALDATIA_DESIGNER_V1
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.components = new System.ComponentModel.Container();
            this.progressBar_dtu_info = new System.Windows.Forms.ProgressBar();
            this.dataGridView_hd_dtu_info = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_signal_test = new System.Windows.Forms.Button();
            this.button_hd_sleep = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.button_hd_export = new System.Windows.Forms.Button();
            this.textBox_hd_test_time = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label_todayCount = new System.Windows.Forms.Label();
            this.label_testCount = new System.Windows.Forms.Label();
            this.dataGridView_hd_test_show = new System.Windows.Forms.DataGridView();
            this.Column_item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SetValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column58 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column59 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_hd_result = new System.Windows.Forms.Label();
            this.button_OnekeySet = new System.Windows.Forms.Button();
            this.button_hd_input_test = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBox_ModuleID = new System.Windows.Forms.TextBox();
            this.label_ModuleID = new System.Windows.Forms.Label();
            this.checkBox_FactoryPattern = new System.Windows.Forms.CheckBox();
            this.textBox_ip = new System.Windows.Forms.TextBox();
            this.label_IP = new System.Windows.Forms.Label();
            this.button_hd_set_ip = new System.Windows.Forms.Button();
            this.button_hd_get_ip = new System.Windows.Forms.Button();
            this.button_hd_set_func = new System.Windows.Forms.Button();
            this.button_hd_get_func = new System.Windows.Forms.Button();
            this.groupBox_function = new System.Windows.Forms.GroupBox();
            this.checkBox_DsgMatch = new System.Windows.Forms.CheckBox();
            this.checkBox_anti_theft = new System.Windows.Forms.CheckBox();
            this.checkBox_sleep = new System.Windows.Forms.CheckBox();
            this.checkBox_charger_match = new System.Windows.Forms.CheckBox();
            this.checkBox_arc_protect = new System.Windows.Forms.CheckBox();
            this.checkBox_SocPretect = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.button_hd_set_id = new System.Windows.Forms.Button();
            this.button_hd_get_id = new System.Windows.Forms.Button();
            this.textBox_id = new System.Windows.Forms.TextBox();
            this.label_hd_BatID = new System.Windows.Forms.Label();
            this.groupBox43 = new System.Windows.Forms.GroupBox();
            this.button_hd_monitor = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_hd_dtu_info)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_hd_test_show)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox_function.SuspendLayout();
            this.groupBox43.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar_dtu_info
            // 
            this.progressBar_dtu_info.Location = new System.Drawing.Point(78, 25);
            this.progressBar_dtu_info.Name = "progressBar_dtu_info";
            this.progressBar_dtu_info.Size = new System.Drawing.Size(213, 9);
            this.progressBar_dtu_info.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar_dtu_info.TabIndex = 7;
            // 
            // dataGridView_hd_dtu_info
            // 
            this.dataGridView_hd_dtu_info.AllowUserToAddRows = false;
            this.dataGridView_hd_dtu_info.AllowUserToResizeRows = false;
            this.dataGridView_hd_dtu_info.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_hd_dtu_info.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_hd_dtu_info.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_hd_dtu_info.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dataGridView_hd_dtu_info.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView_hd_dtu_info.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dataGridView_hd_dtu_info.Location = new System.Drawing.Point(22, 46);
            this.dataGridView_hd_dtu_info.MultiSelect = false;
            this.dataGridView_hd_dtu_info.Name = "dataGridView_hd_dtu_info";
            this.dataGridView_hd_dtu_info.ReadOnly = true;
            this.dataGridView_hd_dtu_info.RowHeadersVisible = false;
            this.dataGridView_hd_dtu_info.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_hd_dtu_info.RowTemplate.Height = 23;
            this.dataGridView_hd_dtu_info.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_hd_dtu_info.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_hd_dtu_info.Size = new System.Drawing.Size(344, 502);
            this.dataGridView_hd_dtu_info.TabIndex = 6;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn1.HeaderText = "项目";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.Width = 130;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "值";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 210;
            // 
            // button_signal_test
            // 
            this.button_signal_test.Location = new System.Drawing.Point(22, 20);
            this.button_signal_test.Name = "button_signal_test";
            this.button_signal_test.Size = new System.Drawing.Size(52, 23);
            this.button_signal_test.TabIndex = 5;
            this.button_signal_test.Text = "开始";
            this.button_signal_test.UseVisualStyleBackColor = true;
            // 
            // button_hd_sleep
            // 
            this.button_hd_sleep.Location = new System.Drawing.Point(93, 667);
            this.button_hd_sleep.Name = "button_hd_sleep";
            this.button_hd_sleep.Size = new System.Drawing.Size(86, 50);
            this.button_hd_sleep.TabIndex = 13;
            this.button_hd_sleep.Text = "休眠";
            this.button_hd_sleep.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.button_hd_export);
            this.groupBox6.Controls.Add(this.textBox_hd_test_time);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.label_todayCount);
            this.groupBox6.Controls.Add(this.label_testCount);
            this.groupBox6.Controls.Add(this.dataGridView_hd_test_show);
            this.groupBox6.Controls.Add(this.label_hd_result);
            this.groupBox6.Controls.Add(this.button_hd_sleep);
            this.groupBox6.Controls.Add(this.button_hd_input_test);
            this.groupBox6.Controls.Add(this.button_OnekeySet);
            this.groupBox6.Location = new System.Drawing.Point(372, 223);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(668, 725);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            // 
            // button_hd_export
            // 
            this.button_hd_export.ForeColor = System.Drawing.Color.Blue;
            this.button_hd_export.Location = new System.Drawing.Point(20, 667);
            this.button_hd_export.Name = "button_hd_export";
            this.button_hd_export.Size = new System.Drawing.Size(67, 50);
            this.button_hd_export.TabIndex = 15;
            this.button_hd_export.Text = "查看记录";
            this.button_hd_export.UseVisualStyleBackColor = true;
            // 
            // textBox_hd_test_time
            // 
            this.textBox_hd_test_time.Location = new System.Drawing.Point(201, 17);
            this.textBox_hd_test_time.Name = "textBox_hd_test_time";
            this.textBox_hd_test_time.ReadOnly = true;
            this.textBox_hd_test_time.Size = new System.Drawing.Size(100, 30);
            this.textBox_hd_test_time.TabIndex = 8;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(120, 37);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(75, 16);
            this.label17.TabIndex = 12;
            this.label17.Text = "测试时间(秒)";
            // 
            // label_todayCount
            // 
            this.label_todayCount.AutoSize = true;
            this.label_todayCount.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_todayCount.Location = new System.Drawing.Point(365, 21);
            this.label_todayCount.Name = "label_todayCount";
            this.label_todayCount.Size = new System.Drawing.Size(21, 17);
            this.label_todayCount.TabIndex = 10;
            this.label_todayCount.Text = "---";
            // 
            // label_testCount
            // 
            this.label_testCount.AutoSize = true;
            this.label_testCount.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_testCount.Location = new System.Drawing.Point(376, 46);
            this.label_testCount.Name = "label_testCount";
            this.label_testCount.Size = new System.Drawing.Size(21, 17);
            this.label_testCount.TabIndex = 11;
            this.label_testCount.Text = "---";
            // 
            // dataGridView_hd_test_show
            // 
            this.dataGridView_hd_test_show.AllowUserToAddRows = false;
            this.dataGridView_hd_test_show.AllowUserToResizeRows = false;
            this.dataGridView_hd_test_show.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_hd_test_show.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_hd_test_show.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_hd_test_show.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_item,
            this.Column_SetValue,
            this.Column58,
            this.Column59});
            this.dataGridView_hd_test_show.ForeColor = System.Drawing.Color.Black;
            this.dataGridView_hd_test_show.Location = new System.Drawing.Point(20, 75);
            this.dataGridView_hd_test_show.MultiSelect = false;
            this.dataGridView_hd_test_show.Name = "dataGridView_hd_test_show";
            this.dataGridView_hd_test_show.ReadOnly = true;
            this.dataGridView_hd_test_show.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView_hd_test_show.RowHeadersVisible = false;
            this.dataGridView_hd_test_show.RowHeadersWidth = 15;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView_hd_test_show.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_hd_test_show.RowTemplate.Height = 23;
            this.dataGridView_hd_test_show.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_hd_test_show.Size = new System.Drawing.Size(634, 554);
            this.dataGridView_hd_test_show.TabIndex = 7;
            // 
            // Column_item
            // 
            this.Column_item.HeaderText = "项目";
            this.Column_item.Name = "Column_item";
            this.Column_item.ReadOnly = true;
            this.Column_item.Width = 250;
            // 
            // Column_SetValue
            // 
            this.Column_SetValue.HeaderText = "设定值";
            this.Column_SetValue.Name = "Column_SetValue";
            this.Column_SetValue.ReadOnly = true;
            this.Column_SetValue.Width = 300;
            // 
            // Column58
            // 
            this.Column58.HeaderText = "测量值";
            this.Column58.Name = "Column58";
            this.Column58.ReadOnly = true;
            this.Column58.Visible = false;
            // 
            // Column59
            // 
            this.Column59.HeaderText = "结论";
            this.Column59.Name = "Column59";
            this.Column59.ReadOnly = true;
            this.Column59.Visible = false;
            // 
            // label_hd_result
            // 
            this.label_hd_result.BackColor = System.Drawing.Color.Transparent;
            this.label_hd_result.Font = new System.Drawing.Font("微软雅黑", 45F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_hd_result.Location = new System.Drawing.Point(20, 20);
            this.label_hd_result.Name = "label_hd_result";
            this.label_hd_result.Size = new System.Drawing.Size(331, 650);
            this.label_hd_result.TabIndex = 9;
            this.label_hd_result.Text = "OK";
            this.label_hd_result.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_hd_result.Visible = false;
            // 
            // button_OnekeySet
            // 
            this.button_OnekeySet.Location = new System.Drawing.Point(185, 667);
            this.button_OnekeySet.Name = "button_OnekeySet";
            this.button_OnekeySet.Size = new System.Drawing.Size(92, 50);
            this.button_OnekeySet.TabIndex = 14;
            this.button_OnekeySet.Text = "开始测试";
            this.button_OnekeySet.UseVisualStyleBackColor = true;
            // 
            // button_hd_input_test
            // 
            this.button_hd_input_test.Location = new System.Drawing.Point(287, 667);
            this.button_hd_input_test.Name = "button_hd_input_test";
            this.button_hd_input_test.Size = new System.Drawing.Size(95, 50);
            this.button_hd_input_test.TabIndex = 8;
            this.button_hd_input_test.Text = "测试项配置";
            this.button_hd_input_test.UseVisualStyleBackColor = true;
            this.button_hd_input_test.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBox_ModuleID);
            this.groupBox5.Controls.Add(this.label_ModuleID);
            this.groupBox5.Controls.Add(this.checkBox_FactoryPattern);
            this.groupBox5.Controls.Add(this.textBox_ip);
            this.groupBox5.Controls.Add(this.label_IP);
            this.groupBox5.Controls.Add(this.button_hd_set_ip);
            this.groupBox5.Controls.Add(this.button_hd_get_ip);
            this.groupBox5.Controls.Add(this.button_hd_set_func);
            this.groupBox5.Controls.Add(this.button_hd_get_func);
            this.groupBox5.Controls.Add(this.groupBox_function);
            this.groupBox5.Controls.Add(this.label37);
            this.groupBox5.Controls.Add(this.button_hd_set_id);
            this.groupBox5.Controls.Add(this.button_hd_get_id);
            this.groupBox5.Controls.Add(this.textBox_id);
            this.groupBox5.Controls.Add(this.label_hd_BatID);
            this.groupBox5.Location = new System.Drawing.Point(372, 5);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(668, 212);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            // 
            // textBox_ModuleID
            // 
            this.textBox_ModuleID.Location = new System.Drawing.Point(93, 15);
            this.textBox_ModuleID.Name = "textBox_ModuleID";
            this.textBox_ModuleID.ReadOnly = true;
            this.textBox_ModuleID.Size = new System.Drawing.Size(508, 26);
            this.textBox_ModuleID.TabIndex = 9;
            // 
            // label_ModuleID
            // 
            this.label_ModuleID.BackColor = System.Drawing.Color.Transparent;
            this.label_ModuleID.Location = new System.Drawing.Point(11, 17);
            this.label_ModuleID.Name = "label_ModuleID";
            this.label_ModuleID.Size = new System.Drawing.Size(77, 20);
            this.label_ModuleID.TabIndex = 6;
            this.label_ModuleID.Text = "模组编码";
            // 
            // checkBox_FactoryPattern
            // 
            this.checkBox_FactoryPattern.AutoSize = true;
            this.checkBox_FactoryPattern.ForeColor = System.Drawing.Color.Black;
            this.checkBox_FactoryPattern.Location = new System.Drawing.Point(13, 177);
            this.checkBox_FactoryPattern.Name = "checkBox_FactoryPattern";
            this.checkBox_FactoryPattern.Size = new System.Drawing.Size(232, 26);
            this.checkBox_FactoryPattern.TabIndex = 5;
            this.checkBox_FactoryPattern.Text = "生产模式（默认出货模式模式）";
            this.checkBox_FactoryPattern.UseVisualStyleBackColor = true;
            // 
            // textBox_ip
            // 
            this.textBox_ip.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ip.Location = new System.Drawing.Point(93, 81);
            this.textBox_ip.Multiline = true;
            this.textBox_ip.Name = "textBox_ip";
            this.textBox_ip.ReadOnly = true;
            this.textBox_ip.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_ip.Size = new System.Drawing.Size(508, 36);
            this.textBox_ip.TabIndex = 2;
            // 
            // label_IP
            // 
            this.label_IP.BackColor = System.Drawing.Color.Transparent;
            this.label_IP.Location = new System.Drawing.Point(11, 88);
            this.label_IP.Name = "label_IP";
            this.label_IP.Size = new System.Drawing.Size(70, 20);
            this.label_IP.TabIndex = 4;
            this.label_IP.Text = "IP地址";
            this.label_IP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_hd_set_ip
            // 
            this.button_hd_set_ip.ForeColor = System.Drawing.Color.Blue;
            this.button_hd_set_ip.Location = new System.Drawing.Point(618, 80);
            this.button_hd_set_ip.Name = "button_hd_set_ip";
            this.button_hd_set_ip.Size = new System.Drawing.Size(45, 36);
            this.button_hd_set_ip.TabIndex = 4;
            this.button_hd_set_ip.Text = "设置";
            this.button_hd_set_ip.UseVisualStyleBackColor = true;
            // 
            // button_hd_get_ip
            // 
            this.button_hd_get_ip.ForeColor = System.Drawing.Color.Blue;
            this.button_hd_get_ip.Location = new System.Drawing.Point(569, 80);
            this.button_hd_get_ip.Name = "button_hd_get_ip";
            this.button_hd_get_ip.Size = new System.Drawing.Size(45, 36);
            this.button_hd_get_ip.TabIndex = 3;
            this.button_hd_get_ip.Text = "读取";
            this.button_hd_get_ip.UseVisualStyleBackColor = true;
            // 
            // button_hd_set_func
            // 
            this.button_hd_set_func.ForeColor = System.Drawing.Color.Blue;
            this.button_hd_set_func.Location = new System.Drawing.Point(533, 177);
            this.button_hd_set_func.Name = "button_hd_set_func";
            this.button_hd_set_func.Size = new System.Drawing.Size(130, 26);
            this.button_hd_set_func.TabIndex = 9;
            this.button_hd_set_func.Text = "设置主动功能";
            this.button_hd_set_func.UseVisualStyleBackColor = true;
            // 
            // button_hd_get_func
            // 
            this.button_hd_get_func.ForeColor = System.Drawing.Color.Blue;
            this.button_hd_get_func.Location = new System.Drawing.Point(385, 177);
            this.button_hd_get_func.Name = "button_hd_get_func";
            this.button_hd_get_func.Size = new System.Drawing.Size(137, 26);
            this.button_hd_get_func.TabIndex = 8;
            this.button_hd_get_func.Text = "读取主动功能";
            this.button_hd_get_func.UseVisualStyleBackColor = true;
            // 
            // groupBox_function
            // 
            this.groupBox_function.Controls.Add(this.checkBox_DsgMatch);
            this.groupBox_function.Controls.Add(this.checkBox_anti_theft);
            this.groupBox_function.Controls.Add(this.checkBox_sleep);
            this.groupBox_function.Controls.Add(this.checkBox_charger_match);
            this.groupBox_function.Controls.Add(this.checkBox_arc_protect);
            this.groupBox_function.Controls.Add(this.checkBox_SocPretect);
            this.groupBox_function.Location = new System.Drawing.Point(390, 15);
            this.groupBox_function.Name = "groupBox_function";
            this.groupBox_function.Size = new System.Drawing.Size(273, 152);
            this.groupBox_function.TabIndex = 11;
            this.groupBox_function.TabStop = false;
            this.groupBox_function.Text = "终端可用功能";
            // 
            // checkBox_DsgMatch
            // 
            this.checkBox_DsgMatch.AutoSize = true;
            this.checkBox_DsgMatch.ForeColor = System.Drawing.Color.Black;
            this.checkBox_DsgMatch.Location = new System.Drawing.Point(142, 59);
            this.checkBox_DsgMatch.Name = "checkBox_DsgMatch";
            this.checkBox_DsgMatch.Size = new System.Drawing.Size(128, 26);
            this.checkBox_DsgMatch.TabIndex = 5;
            this.checkBox_DsgMatch.Text = "负载识别功能";
            this.checkBox_DsgMatch.UseVisualStyleBackColor = true;
            // 
            // checkBox_anti_theft
            // 
            this.checkBox_anti_theft.AutoSize = true;
            this.checkBox_anti_theft.ForeColor = System.Drawing.Color.Black;
            this.checkBox_anti_theft.Location = new System.Drawing.Point(142, 93);
            this.checkBox_anti_theft.Name = "checkBox_anti_theft";
            this.checkBox_anti_theft.Size = new System.Drawing.Size(112, 26);
            this.checkBox_anti_theft.TabIndex = 5;
            this.checkBox_anti_theft.Text = "防盗报警功能";
            this.checkBox_anti_theft.UseVisualStyleBackColor = true;
            // 
            // checkBox_sleep
            // 
            this.checkBox_sleep.AutoSize = true;
            this.checkBox_sleep.ForeColor = System.Drawing.Color.Black;
            this.checkBox_sleep.Location = new System.Drawing.Point(9, 93);
            this.checkBox_sleep.Name = "checkBox_sleep";
            this.checkBox_sleep.Size = new System.Drawing.Size(96, 26);
            this.checkBox_sleep.TabIndex = 5;
            this.checkBox_sleep.Text = "低功耗功能";
            this.checkBox_sleep.UseVisualStyleBackColor = true;
            // 
            // checkBox_charger_match
            // 
            this.checkBox_charger_match.AutoSize = true;
            this.checkBox_charger_match.ForeColor = System.Drawing.Color.Black;
            this.checkBox_charger_match.Location = new System.Drawing.Point(142, 29);
            this.checkBox_charger_match.Name = "checkBox_charger_match";
            this.checkBox_charger_match.Size = new System.Drawing.Size(128, 26);
            this.checkBox_charger_match.TabIndex = 5;
            this.checkBox_charger_match.Text = "充电识别功能";
            this.checkBox_charger_match.UseVisualStyleBackColor = true;
            // 
            // checkBox_arc_protect
            // 
            this.checkBox_arc_protect.AutoSize = true;
            this.checkBox_arc_protect.ForeColor = System.Drawing.Color.Black;
            this.checkBox_arc_protect.Location = new System.Drawing.Point(9, 59);
            this.checkBox_arc_protect.Name = "checkBox_arc_protect";
            this.checkBox_arc_protect.Size = new System.Drawing.Size(112, 26);
            this.checkBox_arc_protect.TabIndex = 5;
            this.checkBox_arc_protect.Text = "电弧防护功能";
            this.checkBox_arc_protect.UseVisualStyleBackColor = true;
            // 
            // checkBox_SocPretect
            // 
            this.checkBox_SocPretect.AutoSize = true;
            this.checkBox_SocPretect.ForeColor = System.Drawing.Color.Black;
            this.checkBox_SocPretect.Location = new System.Drawing.Point(9, 29);
            this.checkBox_SocPretect.Name = "checkBox_SocPretect";
            this.checkBox_SocPretect.Size = new System.Drawing.Size(96, 26);
            this.checkBox_SocPretect.TabIndex = 5;
            this.checkBox_SocPretect.Text = "过放功能";
            this.checkBox_SocPretect.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Location = new System.Drawing.Point(11, 128);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(59, 42);
            this.label37.TabIndex = 10;
            this.label37.Text = "蓝牙MAC：";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label37.Visible = false;
            // 
            // button_hd_set_id
            // 
            this.button_hd_set_id.ForeColor = System.Drawing.Color.Blue;
            this.button_hd_set_id.Location = new System.Drawing.Point(671, 45);
            this.button_hd_set_id.Name = "button_hd_set_id";
            this.button_hd_set_id.Size = new System.Drawing.Size(52, 28);
            this.button_hd_set_id.TabIndex = 1;
            this.button_hd_set_id.Text = "设置";
            this.button_hd_set_id.UseVisualStyleBackColor = true;
            // 
            // button_hd_get_id
            // 
            this.button_hd_get_id.ForeColor = System.Drawing.Color.Blue;
            this.button_hd_get_id.Location = new System.Drawing.Point(615, 45);
            this.button_hd_get_id.Name = "button_hd_get_id";
            this.button_hd_get_id.Size = new System.Drawing.Size(52, 28);
            this.button_hd_get_id.TabIndex = 0;
            this.button_hd_get_id.Text = "读取";
            this.button_hd_get_id.UseVisualStyleBackColor = true;
            // 
            // textBox_id
            // 
            this.textBox_id.Location = new System.Drawing.Point(93, 45);
            this.textBox_id.MaxLength = 30;
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.Size = new System.Drawing.Size(508, 26);
            this.textBox_id.TabIndex = 0;
            // 
            // label_hd_BatID
            // 
            this.label_hd_BatID.AutoSize = true;
            this.label_hd_BatID.BackColor = System.Drawing.Color.Transparent;
            this.label_hd_BatID.Location = new System.Drawing.Point(11, 50);
            this.label_hd_BatID.Name = "label_hd_BatID";
            this.label_hd_BatID.Size = new System.Drawing.Size(77, 17);
            this.label_hd_BatID.TabIndex = 7;
            this.label_hd_BatID.Text = "电池编码";
            // 
            // groupBox43
            // 
            this.groupBox43.Controls.Add(this.progressBar_dtu_info);
            this.groupBox43.Controls.Add(this.button_hd_monitor);
            this.groupBox43.Controls.Add(this.dataGridView_hd_dtu_info);
            this.groupBox43.Controls.Add(this.button_signal_test);
            this.groupBox43.Location = new System.Drawing.Point(19, 5);
            this.groupBox43.Name = "groupBox43";
            this.groupBox43.Size = new System.Drawing.Size(350, 947);
            this.groupBox43.TabIndex = 11;
            this.groupBox43.TabStop = false;
            this.groupBox43.Text = "终端状态";
            // 
            // button_hd_monitor
            // 
            this.button_hd_monitor.Location = new System.Drawing.Point(300, 20);
            this.button_hd_monitor.Name = "button_hd_monitor";
            this.button_hd_monitor.Size = new System.Drawing.Size(52, 23);
            this.button_hd_monitor.TabIndex = 6;
            this.button_hd_monitor.Text = "检测";
            this.button_hd_monitor.UseVisualStyleBackColor = true;
            // 
            // Form_ZaldaTiaTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(2536, 1526);
            this.Controls.Add(this.groupBox43);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ZaldaTiaTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 测试";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_hd_dtu_info)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_hd_test_show)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox_function.ResumeLayout(false);
            this.groupBox_function.PerformLayout();
            this.groupBox43.ResumeLayout(false);
            this.ResumeLayout(false);

        }
#endif

		#endregion
		private System.Windows.Forms.ProgressBar progressBar_dtu_info;
		public System.Windows.Forms.DataGridView dataGridView_hd_dtu_info;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.Button button_signal_test;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.TextBox textBox_hd_test_time;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button button_hd_monitor;
		private System.Windows.Forms.Label label_todayCount;
		private System.Windows.Forms.Label label_testCount;
		private System.Windows.Forms.Button button_hd_export;
		private System.Windows.Forms.DataGridView dataGridView_hd_test_show;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_item;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_SetValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column58;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column59;
		private System.Windows.Forms.Label label_hd_result;
		private System.Windows.Forms.Button button_hd_sleep;
		private System.Windows.Forms.Button button_hd_input_test;
		private System.Windows.Forms.Button button_OnekeySet;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Button button_hd_set_id;
		private System.Windows.Forms.Button button_hd_get_id;
		private System.Windows.Forms.Button button_hd_set_func;
		private System.Windows.Forms.Button button_hd_get_func;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.GroupBox groupBox_function;
		private System.Windows.Forms.CheckBox checkBox_SocPretect;
		private System.Windows.Forms.CheckBox checkBox_arc_protect;
		private System.Windows.Forms.CheckBox checkBox_charger_match;
		private System.Windows.Forms.CheckBox checkBox_sleep;
		private System.Windows.Forms.Label label_IP;
		private System.Windows.Forms.TextBox textBox_ip;
		private System.Windows.Forms.Button button_hd_set_ip;
		private System.Windows.Forms.Button button_hd_get_ip;
		private System.Windows.Forms.TextBox textBox_id;
		private System.Windows.Forms.CheckBox checkBox_FactoryPattern;
		private System.Windows.Forms.Label label_ModuleID;
		private System.Windows.Forms.TextBox textBox_ModuleID;
        private System.Windows.Forms.CheckBox checkBox_anti_theft;
        private System.Windows.Forms.CheckBox checkBox_DsgMatch;
        private System.Windows.Forms.Label label_hd_BatID;
        private System.Windows.Forms.GroupBox groupBox43;
    }
}
