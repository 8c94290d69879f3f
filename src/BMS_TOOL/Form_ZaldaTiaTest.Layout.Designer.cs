using System.Drawing;
using System.Windows.Forms;

namespace BMS_TOOL
{
  public partial class Form_ZaldaTiaTest : Form
  {
    private void InitializeComponent()
    {
      DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
      this.groupBox43 = new GroupBox();
      this.progressBar_dtu_info = new ProgressBar();
      this.dataGridView_hd_dtu_info = new DataGridView();
      this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
      this.button_signal_test = new Button();
      this.groupBox6 = new GroupBox();
      this.textBox_hd_test_time = new TextBox();
      this.label17 = new Label();
      this.button_hd_monitor = new Button();
      this.label_todayCount = new Label();
      this.label_testCount = new Label();
      this.button_hd_export = new Button();
      this.dataGridView_hd_test_show = new DataGridView();
      this.Column_item = new DataGridViewTextBoxColumn();
      this.Column_SetValue = new DataGridViewTextBoxColumn();
      this.Column58 = new DataGridViewTextBoxColumn();
      this.Column59 = new DataGridViewTextBoxColumn();
      this.label_hd_result = new Label();
      this.button_hd_sleep = new Button();
      this.button_hd_input_test = new Button();
      this.button_OnekeySet = new Button();
      this.groupBox5 = new GroupBox();
      this.label_ModuleID = new Label();
      this.textBox_ModuleID = new TextBox();
      this.button_hd_set_id = new Button();
      this.button_hd_get_id = new Button();
      this.button_hd_set_func = new Button();
      this.button_hd_get_func = new Button();
      this.label37 = new Label();
      this.groupBox_function = new GroupBox();
      this.checkBox_anti_theft = new CheckBox();
      this.checkBox_FactoryPattern = new CheckBox();
      this.checkBox_SocPretect = new CheckBox();
      this.checkBox_arc_protect = new CheckBox();
      this.checkBox_charger_match = new CheckBox();
      this.checkBox_sleep = new CheckBox();
      this.label_IP = new Label();
      this.label_hd_BatID = new Label();
      this.textBox_ip = new TextBox();
      this.button_hd_set_ip = new Button();
      this.button_hd_get_ip = new Button();
      this.textBox_id = new TextBox();
      this.checkBox_DsgMatch = new CheckBox();
      this.groupBox43.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.dataGridView_hd_dtu_info).BeginInit();
      this.groupBox6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.dataGridView_hd_test_show).BeginInit();
      this.groupBox5.SuspendLayout();
      this.groupBox_function.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox43
      // 
      this.groupBox43.Controls.Add((Control) this.progressBar_dtu_info);
      this.groupBox43.Controls.Add((Control) this.dataGridView_hd_dtu_info);
      this.groupBox43.Controls.Add((Control) this.button_signal_test);
      this.groupBox43.Font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.groupBox43.ForeColor = Color.Navy;
      this.groupBox43.Location = new Point(743, 8);
      this.groupBox43.Name = "groupBox43";
      this.groupBox43.Size = new Size(325, 646);
      this.groupBox43.TabIndex = 61;
      this.groupBox43.TabStop = false;
      this.groupBox43.Text = "DTU信息";
      // 
      // progressBar_dtu_info
      // 
      this.progressBar_dtu_info.Location = new Point(39, 594);
      this.progressBar_dtu_info.Name = "progressBar_dtu_info";
      this.progressBar_dtu_info.Size = new Size(127, 28);
      this.progressBar_dtu_info.TabIndex = 58;
      // 
      // dataGridView_hd_dtu_info
      // 
      this.dataGridView_hd_dtu_info.AllowUserToAddRows = false;
      this.dataGridView_hd_dtu_info.AllowUserToDeleteRows = false;
      this.dataGridView_hd_dtu_info.AllowUserToResizeColumns = false;
      this.dataGridView_hd_dtu_info.AllowUserToResizeRows = false;
      dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = SystemColors.Control;
      dataGridViewCellStyle1.Font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
      this.dataGridView_hd_dtu_info.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dataGridView_hd_dtu_info.ColumnHeadersHeight = 28;
      this.dataGridView_hd_dtu_info.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dataGridView_hd_dtu_info.Columns.AddRange(new DataGridViewColumn[2]{ (DataGridViewColumn)
        this.dataGridViewTextBoxColumn1,
        (DataGridViewColumn) this.dataGridViewTextBoxColumn2
      });
      this.dataGridView_hd_dtu_info.Cursor = Cursors.Default;
      this.dataGridView_hd_dtu_info.Location = new Point(6, 18);
      this.dataGridView_hd_dtu_info.Name = "dataGridView_hd_dtu_info";
      this.dataGridView_hd_dtu_info.ReadOnly = true;
      this.dataGridView_hd_dtu_info.RowHeadersVisible = false;
      this.dataGridView_hd_dtu_info.RowTemplate.Height = 23;
      this.dataGridView_hd_dtu_info.Size = new Size(316, 567);
      this.dataGridView_hd_dtu_info.TabIndex = 57;
      // 
      // dataGridViewTextBoxColumn1
      // 
      dataGridViewCellStyle2.Font = new Font("微软雅黑", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
      this.dataGridViewTextBoxColumn1.FillWeight = 37.56345f;
      this.dataGridViewTextBoxColumn1.HeaderText = "项目";
      this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
      this.dataGridViewTextBoxColumn1.ReadOnly = true;
      this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
      this.dataGridViewTextBoxColumn1.Width = 80;
      // 
      // dataGridViewTextBoxColumn2
      // 
      this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle3.Font = new Font("微软雅黑", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
      this.dataGridViewTextBoxColumn2.FillWeight = 162.4366f;
      this.dataGridViewTextBoxColumn2.HeaderText = "值";
      this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
      this.dataGridViewTextBoxColumn2.ReadOnly = true;
      this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.Programmatic;
      // 
      // button_signal_test
      // 
      this.button_signal_test.Location = new Point(194, 594);
      this.button_signal_test.Name = "button_signal_test";
      this.button_signal_test.Size = new Size(118, 32);
      this.button_signal_test.TabIndex = 4;
      this.button_signal_test.Text = "开始";
      this.button_signal_test.UseVisualStyleBackColor = true;
      // 
      // groupBox6
      // 
      this.groupBox6.Controls.Add((Control) this.textBox_hd_test_time);
      this.groupBox6.Controls.Add((Control) this.label17);
      this.groupBox6.Controls.Add((Control) this.button_hd_monitor);
      this.groupBox6.Controls.Add((Control) this.label_todayCount);
      this.groupBox6.Controls.Add((Control) this.label_testCount);
      this.groupBox6.Controls.Add((Control) this.button_hd_export);
      this.groupBox6.Controls.Add((Control) this.dataGridView_hd_test_show);
      this.groupBox6.Controls.Add((Control) this.label_hd_result);
      this.groupBox6.Controls.Add((Control) this.button_hd_sleep);
      this.groupBox6.Controls.Add((Control) this.button_hd_input_test);
      this.groupBox6.Controls.Add((Control) this.button_OnekeySet);
      this.groupBox6.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.groupBox6.ForeColor = Color.Navy;
      this.groupBox6.Location = new Point(1, 189);
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.Size = new Size(736, 465);
      this.groupBox6.TabIndex = 62;
      this.groupBox6.TabStop = false;
      this.groupBox6.Text = "换电电池出厂测试";
      // 
      // textBox_hd_test_time
      // 
      this.textBox_hd_test_time.Font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.textBox_hd_test_time.Location = new Point(649, 439);
      this.textBox_hd_test_time.Name = "textBox_hd_test_time";
      this.textBox_hd_test_time.ReadOnly = true;
      this.textBox_hd_test_time.Size = new Size(75, 26);
      this.textBox_hd_test_time.TabIndex = 62;
      this.textBox_hd_test_time.TextAlign = HorizontalAlignment.Center;
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Location = new Point(646, 419);
      this.label17.Name = "label17";
      this.label17.Size = new Size(83, 20);
      this.label17.TabIndex = 61;
      this.label17.Text = "测试时间(S)";
      // 
      // button_hd_monitor
      // 
      this.button_hd_monitor.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.button_hd_monitor.Location = new Point(650, 277);
      this.button_hd_monitor.Name = "button_hd_monitor";
      this.button_hd_monitor.Size = new Size(75, 38);
      this.button_hd_monitor.TabIndex = 60;
      this.button_hd_monitor.Text = "启动监控";
      this.button_hd_monitor.UseVisualStyleBackColor = true;
      // 
      // label_todayCount
      // 
      this.label_todayCount.AutoSize = true;
      this.label_todayCount.Font = new Font("微软雅黑", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label_todayCount.ForeColor = Color.FromArgb(0, 0, 192);
      this.label_todayCount.Location = new Point(340, 21);
      this.label_todayCount.Name = "label_todayCount";
      this.label_todayCount.Size = new Size(102, 28);
      this.label_todayCount.TabIndex = 59;
      this.label_todayCount.Text = "今日统计:";
      // 
      // label_testCount
      // 
      this.label_testCount.AutoSize = true;
      this.label_testCount.Font = new Font("微软雅黑", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label_testCount.ForeColor = Color.FromArgb(0, 0, 192);
      this.label_testCount.Location = new Point(13, 21);
      this.label_testCount.Name = "label_testCount";
      this.label_testCount.Size = new Size(176, 28);
      this.label_testCount.TabIndex = 58;
      this.label_testCount.Text = "本次测试OK数量:";
      // 
      // button_hd_export
      // 
      this.button_hd_export.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.button_hd_export.Location = new Point(646, 345);
      this.button_hd_export.Name = "button_hd_export";
      this.button_hd_export.Size = new Size(75, 38);
      this.button_hd_export.TabIndex = 57;
      this.button_hd_export.Text = "打开记录";
      this.button_hd_export.UseVisualStyleBackColor = true;
      // 
      // dataGridView_hd_test_show
      // 
      this.dataGridView_hd_test_show.AllowUserToAddRows = false;
      this.dataGridView_hd_test_show.AllowUserToDeleteRows = false;
      this.dataGridView_hd_test_show.AllowUserToResizeColumns = false;
      this.dataGridView_hd_test_show.AllowUserToResizeRows = false;
      dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle4.BackColor = SystemColors.Control;
      dataGridViewCellStyle4.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
      dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
      this.dataGridView_hd_test_show.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
      this.dataGridView_hd_test_show.ColumnHeadersHeight = 28;
      this.dataGridView_hd_test_show.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dataGridView_hd_test_show.Columns.AddRange(new DataGridViewColumn[4]{ (DataGridViewColumn)
        this.Column_item,
        (DataGridViewColumn) this.Column_SetValue,
        (DataGridViewColumn) this.Column58,
        (DataGridViewColumn) this.Column59
      });
      this.dataGridView_hd_test_show.EditMode = DataGridViewEditMode.EditOnEnter;
      this.dataGridView_hd_test_show.Location = new Point(6, 54);
      this.dataGridView_hd_test_show.Name = "dataGridView_hd_test_show";
      this.dataGridView_hd_test_show.RowHeadersVisible = false;
      this.dataGridView_hd_test_show.RowTemplate.Height = 23;
      this.dataGridView_hd_test_show.Size = new Size(630, 410);
      this.dataGridView_hd_test_show.TabIndex = 56;
      // 
      // Column_item
      // 
      dataGridViewCellStyle5.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.Column_item.DefaultCellStyle = dataGridViewCellStyle5;
      this.Column_item.HeaderText = "测试项目";
      this.Column_item.Name = "Column_item";
      this.Column_item.ReadOnly = true;
      this.Column_item.SortMode = DataGridViewColumnSortMode.Programmatic;
      this.Column_item.Width = 115;
      // 
      // Column_SetValue
      // 
      dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle6.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.Column_SetValue.DefaultCellStyle = dataGridViewCellStyle6;
      this.Column_SetValue.HeaderText = "设定值";
      this.Column_SetValue.Name = "Column_SetValue";
      this.Column_SetValue.ReadOnly = true;
      this.Column_SetValue.SortMode = DataGridViewColumnSortMode.Programmatic;
      this.Column_SetValue.Width = 216;
      // 
      // Column58
      // 
      dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle7.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.Column58.DefaultCellStyle = dataGridViewCellStyle7;
      this.Column58.HeaderText = "获取值";
      this.Column58.Name = "Column58";
      this.Column58.ReadOnly = true;
      this.Column58.SortMode = DataGridViewColumnSortMode.Programmatic;
      this.Column58.Width = 216;
      // 
      // Column59
      // 
      this.Column59.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.Column59.DefaultCellStyle = dataGridViewCellStyle8;
      this.Column59.FillWeight = 50f;
      this.Column59.HeaderText = "结果";
      this.Column59.Name = "Column59";
      this.Column59.ReadOnly = true;
      this.Column59.SortMode = DataGridViewColumnSortMode.Programmatic;
      // 
      // label_hd_result
      // 
      this.label_hd_result.AutoSize = true;
      this.label_hd_result.Font = new Font("微软雅黑", 36f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label_hd_result.ForeColor = Color.Red;
      this.label_hd_result.Location = new Point(642, 11);
      this.label_hd_result.Name = "label_hd_result";
      this.label_hd_result.Size = new Size(106, 64);
      this.label_hd_result.TabIndex = 48;
      this.label_hd_result.Text = "NG";
      this.label_hd_result.Visible = false;
      // 
      // button_hd_sleep
      // 
      this.button_hd_sleep.Font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.button_hd_sleep.Location = new Point(650, 150);
      this.button_hd_sleep.Name = "button_hd_sleep";
      this.button_hd_sleep.Size = new Size(75, 38);
      this.button_hd_sleep.TabIndex = 52;
      this.button_hd_sleep.Text = "休眠";
      this.button_hd_sleep.UseVisualStyleBackColor = true;
      // 
      // button_hd_input_test
      // 
      this.button_hd_input_test.Font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.button_hd_input_test.Location = new Point(650, 212);
      this.button_hd_input_test.Name = "button_hd_input_test";
      this.button_hd_input_test.Size = new Size(75, 38);
      this.button_hd_input_test.TabIndex = 10;
      this.button_hd_input_test.Text = "设定";
      this.button_hd_input_test.UseVisualStyleBackColor = true;
      // 
      // button_OnekeySet
      // 
      this.button_OnekeySet.Enabled = false;
      this.button_OnekeySet.Font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.button_OnekeySet.Location = new Point(650, 91);
      this.button_OnekeySet.Name = "button_OnekeySet";
      this.button_OnekeySet.Size = new Size(75, 38);
      this.button_OnekeySet.TabIndex = 46;
      this.button_OnekeySet.Text = "测试";
      this.button_OnekeySet.UseVisualStyleBackColor = true;
      // 
      // groupBox5
      // 
      this.groupBox5.Controls.Add((Control) this.label_ModuleID);
      this.groupBox5.Controls.Add((Control) this.textBox_ModuleID);
      this.groupBox5.Controls.Add((Control) this.button_hd_set_id);
      this.groupBox5.Controls.Add((Control) this.button_hd_get_id);
      this.groupBox5.Controls.Add((Control) this.button_hd_set_func);
      this.groupBox5.Controls.Add((Control) this.button_hd_get_func);
      this.groupBox5.Controls.Add((Control) this.label37);
      this.groupBox5.Controls.Add((Control) this.groupBox_function);
      this.groupBox5.Controls.Add((Control) this.label_IP);
      this.groupBox5.Controls.Add((Control) this.label_hd_BatID);
      this.groupBox5.Controls.Add((Control) this.textBox_ip);
      this.groupBox5.Controls.Add((Control) this.button_hd_set_ip);
      this.groupBox5.Controls.Add((Control) this.button_hd_get_ip);
      this.groupBox5.Controls.Add((Control) this.textBox_id);
      this.groupBox5.Font = new Font("Calibri", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.groupBox5.ForeColor = Color.Navy;
      this.groupBox5.Location = new Point(1, 8);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new Size(736, 178);
      this.groupBox5.TabIndex = 60;
      this.groupBox5.TabStop = false;
      // 
      // label_ModuleID
      // 
      this.label_ModuleID.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label_ModuleID.Location = new Point(11, 51);
      this.label_ModuleID.Name = "label_ModuleID";
      this.label_ModuleID.Size = new Size(70, 20);
      this.label_ModuleID.TabIndex = 57;
      this.label_ModuleID.Text = "模组编码";
      this.label_ModuleID.TextAlign = ContentAlignment.MiddleRight;
      // 
      // textBox_ModuleID
      // 
      this.textBox_ModuleID.Font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.textBox_ModuleID.Location = new Point(95, 51);
      this.textBox_ModuleID.MaxLength = 32;
      this.textBox_ModuleID.Name = "textBox_ModuleID";
      this.textBox_ModuleID.Size = new Size(514, 26);
      this.textBox_ModuleID.TabIndex = 56;
      // 
      // button_hd_set_id
      // 
      this.button_hd_set_id.Font = new Font("Calibri", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.button_hd_set_id.ForeColor = Color.FromArgb(0, 0, 192);
      this.button_hd_set_id.Location = new Point(671, 18);
      this.button_hd_set_id.Name = "button_hd_set_id";
      this.button_hd_set_id.Size = new Size(50, 28);
      this.button_hd_set_id.TabIndex = 55;
      this.button_hd_set_id.Text = "写";
      this.button_hd_set_id.UseVisualStyleBackColor = true;
      // 
      // button_hd_get_id
      // 
      this.button_hd_get_id.Font = new Font("Calibri", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.button_hd_get_id.ForeColor = Color.FromArgb(0, 0, 192);
      this.button_hd_get_id.Location = new Point(615, 18);
      this.button_hd_get_id.Name = "button_hd_get_id";
      this.button_hd_get_id.Size = new Size(50, 28);
      this.button_hd_get_id.TabIndex = 54;
      this.button_hd_get_id.Text = "读";
      this.button_hd_get_id.UseVisualStyleBackColor = true;
      // 
      // button_hd_set_func
      // 
      this.button_hd_set_func.Font = new Font("Calibri", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.button_hd_set_func.ForeColor = Color.FromArgb(0, 0, 192);
      this.button_hd_set_func.Location = new Point(671, 123);
      this.button_hd_set_func.Name = "button_hd_set_func";
      this.button_hd_set_func.Size = new Size(50, 49);
      this.button_hd_set_func.TabIndex = 36;
      this.button_hd_set_func.Text = "写";
      this.button_hd_set_func.UseVisualStyleBackColor = true;
      // 
      // button_hd_get_func
      // 
      this.button_hd_get_func.Font = new Font("Calibri", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.button_hd_get_func.ForeColor = Color.FromArgb(0, 0, 192);
      this.button_hd_get_func.Location = new Point(615, 123);
      this.button_hd_get_func.Name = "button_hd_get_func";
      this.button_hd_get_func.Size = new Size(50, 49);
      this.button_hd_get_func.TabIndex = 44;
      this.button_hd_get_func.Text = "读";
      this.button_hd_get_func.UseVisualStyleBackColor = true;
      // 
      // label37
      // 
      this.label37.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label37.Location = new Point(11, 136);
      this.label37.Name = "label37";
      this.label37.Size = new Size(70, 20);
      this.label37.TabIndex = 53;
      this.label37.Text = "功能设置";
      this.label37.TextAlign = ContentAlignment.MiddleRight;
      // 
      // groupBox_function
      // 
      this.groupBox_function.Controls.Add((Control) this.checkBox_DsgMatch);
      this.groupBox_function.Controls.Add((Control) this.checkBox_anti_theft);
      this.groupBox_function.Controls.Add((Control) this.checkBox_FactoryPattern);
      this.groupBox_function.Controls.Add((Control) this.checkBox_SocPretect);
      this.groupBox_function.Controls.Add((Control) this.checkBox_arc_protect);
      this.groupBox_function.Controls.Add((Control) this.checkBox_charger_match);
      this.groupBox_function.Controls.Add((Control) this.checkBox_sleep);
      this.groupBox_function.Location = new Point(95, 117);
      this.groupBox_function.Name = "groupBox_function";
      this.groupBox_function.Size = new Size(514, 55);
      this.groupBox_function.TabIndex = 52;
      this.groupBox_function.TabStop = false;
      // 
      // checkBox_anti_theft
      // 
      this.checkBox_anti_theft.AutoSize = true;
      this.checkBox_anti_theft.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.checkBox_anti_theft.Location = new Point(443, 11);
      this.checkBox_anti_theft.Name = "checkBox_anti_theft";
      this.checkBox_anti_theft.Size = new Size(56, 24);
      this.checkBox_anti_theft.TabIndex = 109;
      this.checkBox_anti_theft.Text = "防盗";
      this.checkBox_anti_theft.UseVisualStyleBackColor = true;
      // 
      // checkBox_FactoryPattern
      // 
      this.checkBox_FactoryPattern.AutoSize = true;
      this.checkBox_FactoryPattern.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.checkBox_FactoryPattern.Location = new Point(353, 11);
      this.checkBox_FactoryPattern.Name = "checkBox_FactoryPattern";
      this.checkBox_FactoryPattern.Size = new Size(84, 24);
      this.checkBox_FactoryPattern.TabIndex = 108;
      this.checkBox_FactoryPattern.Text = "工厂模式";
      this.checkBox_FactoryPattern.UseVisualStyleBackColor = true;
      // 
      // checkBox_SocPretect
      // 
      this.checkBox_SocPretect.AutoSize = true;
      this.checkBox_SocPretect.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.checkBox_SocPretect.Location = new Point(263, 11);
      this.checkBox_SocPretect.Name = "checkBox_SocPretect";
      this.checkBox_SocPretect.Size = new Size(84, 24);
      this.checkBox_SocPretect.TabIndex = 107;
      this.checkBox_SocPretect.Text = "SOC保护";
      this.checkBox_SocPretect.UseVisualStyleBackColor = true;
      // 
      // checkBox_arc_protect
      // 
      this.checkBox_arc_protect.AutoSize = true;
      this.checkBox_arc_protect.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.checkBox_arc_protect.Location = new Point(190, 11);
      this.checkBox_arc_protect.Name = "checkBox_arc_protect";
      this.checkBox_arc_protect.Size = new Size(70, 24);
      this.checkBox_arc_protect.TabIndex = 105;
      this.checkBox_arc_protect.Text = "防打火";
      this.checkBox_arc_protect.UseVisualStyleBackColor = true;
      // 
      // checkBox_charger_match
      // 
      this.checkBox_charger_match.AutoSize = true;
      this.checkBox_charger_match.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.checkBox_charger_match.Location = new Point(10, 11);
      this.checkBox_charger_match.Name = "checkBox_charger_match";
      this.checkBox_charger_match.Size = new Size(84, 24);
      this.checkBox_charger_match.TabIndex = 34;
      this.checkBox_charger_match.Text = "充电匹配";
      this.checkBox_charger_match.UseVisualStyleBackColor = true;
      // 
      // checkBox_sleep
      // 
      this.checkBox_sleep.AutoSize = true;
      this.checkBox_sleep.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.checkBox_sleep.Location = new Point(100, 11);
      this.checkBox_sleep.Name = "checkBox_sleep";
      this.checkBox_sleep.Size = new Size(84, 24);
      this.checkBox_sleep.TabIndex = 35;
      this.checkBox_sleep.Text = "静置休眠";
      this.checkBox_sleep.UseVisualStyleBackColor = true;
      // 
      // label_IP
      // 
      this.label_IP.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label_IP.Location = new Point(11, 88);
      this.label_IP.Name = "label_IP";
      this.label_IP.Size = new Size(70, 20);
      this.label_IP.TabIndex = 51;
      this.label_IP.Text = "IP地址";
      this.label_IP.TextAlign = ContentAlignment.MiddleRight;
      // 
      // label_hd_BatID
      // 
      this.label_hd_BatID.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label_hd_BatID.Location = new Point(11, 22);
      this.label_hd_BatID.Name = "label_hd_BatID";
      this.label_hd_BatID.Size = new Size(70, 20);
      this.label_hd_BatID.TabIndex = 50;
      this.label_hd_BatID.Text = "电池编码";
      this.label_hd_BatID.TextAlign = ContentAlignment.MiddleRight;
      // 
      // textBox_ip
      // 
      this.textBox_ip.Font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.textBox_ip.Location = new Point(95, 81);
      this.textBox_ip.MaxLength = 128;
      this.textBox_ip.Multiline = true;
      this.textBox_ip.Name = "textBox_ip";
      this.textBox_ip.Size = new Size(514, 36);
      this.textBox_ip.TabIndex = 1;
      // 
      // button_hd_set_ip
      // 
      this.button_hd_set_ip.Font = new Font("Calibri", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.button_hd_set_ip.ForeColor = Color.Navy;
      this.button_hd_set_ip.Location = new Point(671, 81);
      this.button_hd_set_ip.Name = "button_hd_set_ip";
      this.button_hd_set_ip.Size = new Size(50, 36);
      this.button_hd_set_ip.TabIndex = 3;
      this.button_hd_set_ip.Text = "写";
      this.button_hd_set_ip.UseVisualStyleBackColor = true;
      // 
      // button_hd_get_ip
      // 
      this.button_hd_get_ip.Font = new Font("Calibri", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.button_hd_get_ip.ForeColor = Color.Navy;
      this.button_hd_get_ip.Location = new Point(615, 81);
      this.button_hd_get_ip.Name = "button_hd_get_ip";
      this.button_hd_get_ip.Size = new Size(50, 36);
      this.button_hd_get_ip.TabIndex = 2;
      this.button_hd_get_ip.Text = "读";
      this.button_hd_get_ip.UseVisualStyleBackColor = true;
      // 
      // textBox_id
      // 
      this.textBox_id.Font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.textBox_id.Location = new Point(95, 21);
      this.textBox_id.MaxLength = 32;
      this.textBox_id.Name = "textBox_id";
      this.textBox_id.Size = new Size(514, 26);
      this.textBox_id.TabIndex = 0;
      // 
      // checkBox_DsgMatch
      // 
      this.checkBox_DsgMatch.AutoSize = true;
      this.checkBox_DsgMatch.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.checkBox_DsgMatch.Location = new Point(10, 35);
      this.checkBox_DsgMatch.Name = "checkBox_DsgMatch";
      this.checkBox_DsgMatch.Size = new Size(84, 24);
      this.checkBox_DsgMatch.TabIndex = 110;
      this.checkBox_DsgMatch.Text = "放电匹配";
      this.checkBox_DsgMatch.UseVisualStyleBackColor = true;
      // 
      // Form_ZaldaTiaTest
      // 
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.ClientSize = new Size(1069, 665);
      this.Controls.Add((Control) this.groupBox43);
      this.Controls.Add((Control) this.groupBox6);
      this.Controls.Add((Control) this.groupBox5);
      this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.FormBorderStyle = FormBorderStyle.None;
      this.Margin = new Padding(3, 4, 3, 4);
      this.Name = nameof (Form_ZaldaTiaTest);
      this.Text = nameof (Form_ZaldaTiaTest);
      this.groupBox43.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.dataGridView_hd_dtu_info).EndInit();
      this.groupBox6.ResumeLayout(false);
      this.groupBox6.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.dataGridView_hd_test_show).EndInit();
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.groupBox_function.ResumeLayout(false);
      this.groupBox_function.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
