/*
 * Runs a test screen for a battery terminal. UI handlers and timers mostly just set static request
 * flags on Task and PublicTask. A background thread polls about every 20 ms and, while CommTool
 * reports an open link, calls the feature handlers in a fixed order. The constructor only builds
 * the controls; FormInit must be called afterwards to wire the handlers, start the timers and
 * start that thread. The result grid's rows are built from HdTestData after the configuration
 * dialog, and each item's Index records its row so later text changes can write into it.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Diagnostics;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using WindowsFormsApplication1;

namespace BMS_TOOL
{
    public partial class Form_ZaldaTiaTest : System.Windows.Forms.Form
    {
        #region 变量定义
        /// <summary>
        /// Configuration dialog for the test items; its static IsOK tells this form whether a
        /// configuration was confirmed.
        /// </summary>
        public WindowsFormsApplication1.Form_TestHD Form_TestHD = new WindowsFormsApplication1.Form_TestHD();
        private WindowsFormsApplication1.Form_Password FormPassword = new WindowsFormsApplication1.Form_Password();

        public Form_BuzzerTest FormBuzzerTest = new Form_BuzzerTest();

        /// <summary>
        /// Background loop started by InitThread; it is marked as a background thread so it does
        /// not keep the process alive.
        /// </summary>
        private Thread Thread_Main;
        public string Today;
        private bool IsBrivaDorPassword = false;
        /// <summary>
        /// Drives the DTU signal test at 1000 ms while button_signal_test is toggled on.
        /// </summary>
        private System.Windows.Forms.Timer HD_IntervalTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Refreshes the elapsed-test-time box every 2000 ms; it is started in InitOther and never
        /// stopped here.
        /// </summary>
        private System.Windows.Forms.Timer CommonTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// One-shot 1000 ms delay that starts a test automatically after the battery code stops
        /// changing.
        /// </summary>
        private System.Windows.Forms.Timer TestStartTimer = new System.Windows.Forms.Timer();
        private Stopwatch HdTestWatch = new Stopwatch();
        /// <summary>
        /// Counts HD_IntervalTimer ticks so that a DTU refresh is requested on every second tick.
        /// </summary>
        private int TimerCnt = 0;
        private EnumBmsMode LastBmsMode = EnumBmsMode.NONE;
        private string LastUserCompany = "";
        private string ID_Record_Path = "";
        private string ID_Source_Path = "";
        private int ID_Record_Index = 0;
        private ICellStyle[] cellStyle = new ICellStyle[5];
        private bool FlagICellStyleInit = false;
        public int TestNumCnt = 0;
        public int TodayPassCount = 0;
        public int TodayNGCount = 0;
        /// <summary>
        /// When true, suppresses auto-start for exactly one battery-code text change;
        /// textBox_id_TextChanged clears it again after every change.
        /// </summary>
        public bool IsDisableAutoTest = false;
        #endregion

        #region 窗体初始化
        /// <summary>
        /// Only creates the controls; no event handlers are attached until FormInit runs.
        /// </summary>
        public Form_ZaldaTiaTest()
        {
            InitializeComponent();
        }

        #region 接口函数
        /// <summary>
        /// The order matters: the DTU grid is filled for the current BmsMode first, then handlers
        /// are attached, timers and counters are set, controls are laid out, and only then does the
        /// polling thread start, so it never runs against an unwired form.
        /// </summary>
        public void FormInit()
        {
            InitControl();
            InitEventHandle();
            InitOther();
            InitInterface();
            InitThread();
        }
        #endregion

        #region 初始化
        private void InitControl()
        {
            InitDataGridViewDtuInfo(BmsData.BmsMode);
        }

        private void InitEventHandle()
        {
            // Each handler is attached with +=, so calling FormInit twice would run every handler
            // twice per event.
            HD_IntervalTimer.Tick += new System.EventHandler(this.HD_IntervalTimer_Tick);
            CommonTimer.Tick += new System.EventHandler(this.CommonTimer_Tick);
            TestStartTimer.Tick += new System.EventHandler(this.TestStartTimer_Tick);
            //---other---------------------------------------------------------------------
            button_hd_sleep.Click += new System.EventHandler(this.button_sleep_Click);
            // All read/set buttons and the signal test share one handler, which tells them apart
            // by comparing sender.
            button_hd_get_id.Click += new System.EventHandler(this.HD_handle_Click);
            button_hd_set_id.Click += new System.EventHandler(this.HD_handle_Click);
            button_hd_get_ip.Click += new System.EventHandler(this.HD_handle_Click);
            button_hd_set_ip.Click += new System.EventHandler(this.HD_handle_Click);
            button_hd_set_func.Click += new System.EventHandler(this.HD_handle_Click);
            button_signal_test.Click += new System.EventHandler(this.HD_handle_Click);
            button_hd_get_func.Click += new System.EventHandler(this.HD_handle_Click);
            textBox_id.KeyPress += new KeyPressEventHandler(this.textBox_id_KeyPress);
            textBox_id.TextChanged += new EventHandler(this.textBox_id_TextChanged);
            textBox_ModuleID.TextChanged += new EventHandler(this.textBox_ModuleID_TextChanged);
            button_OnekeySet.Click += new System.EventHandler(this.button_OnekeySet_Click);
            button_hd_input_test.Click += new System.EventHandler(this.button_hd_input_test_Click);
            button_hd_export.Click += new System.EventHandler(this.button_hd_export_Click);
            button_hd_monitor.Click += new System.EventHandler(this.button_hd_monitor_Click);
        }
        private void InitOther()
        {
            // TestStartTimer gets its interval here but is only started from
            // textBox_id_TextChanged.
            TestStartTimer.Interval = 1000;
            CommonTimer.Interval = 2000;
            CommonTimer.Start();
            // Loads today's OK/NG counts before they are shown in the label below.
            InitTodayCount();
            label_todayCount.Text = "今日统计: OK:" + this.TodayPassCount.ToString() + "   NG:" + TodayNGCount.ToString();
        }

        /// <summary>
        /// Helper that moves, resizes, shows or hides a control and sets its text in one call;
        /// callers pass the control's current Text when it should stay unchanged.
        /// </summary>
        private void SetControl(Control ct, int location_x, int location_y, int size_x, int size_y, bool visible, string text)
        {
            PublicTask.SetLocation(ct, location_x, location_y);
            PublicTask.SetSize(ct, size_x, size_y);
            ct.Visible = visible;
            ct.Text = text;
        }
        #region 厂家界面
        /// <summary>
        /// Picks one of three layouts by EnrollInfo.UserCompany. The first puts the module code row
        /// on top (y = 51 - 29 = 22) and the battery code below it at 51. The second swaps them and
        /// labels the module row "BMS-SN". The default hides the module row and moves the IP box up
        /// to y = 51 + 30 - 30 + 11 = 62, 48 px tall.
        /// </summary>
        private void InitInterface()
        {
            
            if (EnrollInfo.UserCompany == "teltara")
            {
                SetControl(label_hd_BatID, 11, 51 + 0, 70, 20, true, "电池编码");
                SetControl(textBox_id, 95, 51 + 0, 514, 26, true, textBox_id.Text);

                SetControl(label_ModuleID, 11, 51 - 29, 70, 20, true, "模组编码");
                SetControl(textBox_ModuleID, 95, 51 - 30, 514, 26, true, textBox_ModuleID.Text);

                SetControl(button_hd_get_id, 615, 51 + 0, 50, 28, true, button_hd_get_id.Text);
                SetControl(button_hd_set_id, 671, 51 + 0, 50, 28, true, button_hd_set_id.Text);

                SetControl(label_IP, 11, 88, 70, 20, true, "IP地址");
                SetControl(textBox_ip, 95, 51 + 30, 514, 36, true, textBox_ip.Text);
                SetControl(button_hd_get_ip, 615, 51 + 30, 50, 36, true, button_hd_get_ip.Text);
                SetControl(button_hd_set_ip, 671, 51 + 30, 50, 36, true, button_hd_set_ip.Text);
            }
            else if (EnrollInfo.UserCompany == "garlavan")
            {
                SetControl(label_hd_BatID, 11, 51 - 29, 70, 20, true, "电池编码");
                SetControl(textBox_id, 95, 51 - 30, 514, 26, true, textBox_id.Text);

                SetControl(label_ModuleID, 11, 51 + 0, 70, 20, true, "BMS-SN");
                SetControl(textBox_ModuleID, 95, 51 + 0, 514, 26, true, textBox_ModuleID.Text);

                SetControl(button_hd_get_id, 615, 51 - 30, 50, 28, true, button_hd_get_id.Text);
                SetControl(button_hd_set_id, 671, 51 - 30, 50, 28, true, button_hd_set_id.Text);

                SetControl(label_IP, 11, 88, 70, 20, true, "IP地址");
                SetControl(textBox_ip, 95, 51 + 30, 514, 36, true, textBox_ip.Text);
                SetControl(button_hd_get_ip, 615, 51 + 30, 50, 36, true, button_hd_get_ip.Text);
                SetControl(button_hd_set_ip, 671, 51 + 30, 50, 36, true, button_hd_set_ip.Text);
            }
            else
            {
                SetControl(label_hd_BatID, 11, 51 - 29, 70, 20, true, "电池编码");
                SetControl(textBox_id, 95, 51 - 30, 514, 26, true, textBox_id.Text);

                SetControl(label_ModuleID, 11, 51 + 0, 70, 20, false, "模组编码");
                SetControl(textBox_ModuleID, 95, 51 + 0, 514, 26, false, textBox_ModuleID.Text);

                SetControl(button_hd_get_id, 615, 51 - 30, 50, 28, true, button_hd_get_id.Text);
                SetControl(button_hd_set_id, 671, 51 - 30, 50, 28, true, button_hd_set_id.Text);

                SetControl(label_IP, 11, 71, 70, 20, true, "IP地址");
                SetControl(textBox_ip, 95, 51 + 30 - 30 + 11, 514, 48, true, textBox_ip.Text);
                SetControl(button_hd_get_ip, 615, 51 + 15, 50, 36, true, button_hd_get_ip.Text);
                SetControl(button_hd_set_ip, 671, 51 + 15, 50, 36, true, button_hd_set_ip.Text);
            }

            // In factory test mode the "set active functions" button stays disabled whatever the
            // layout.
            if (ProjectInfo.IsFactoryTestMode())
            {
                button_hd_set_func.Enabled = false;
            }
        }
        #endregion
        private void InitThread()
        {
            Thread_Main = new Thread(Thread_Main_Handle);
            Thread_Main.IsBackground = true;
            Thread_Main.Start();
        }
        #endregion
        #region HD测试功能
        /// <summary>
        /// Does nothing at all while the link is closed, including the signal-test toggle. Each
        /// read/set branch disables its own button before raising the request flag, so it cannot be
        /// clicked again while that request is pending.
        /// </summary>
        private void HD_handle_Click(object sender, EventArgs e)
        {
            if (CommTool.IsOpen == false)
            {
                return;
            }
            if (sender == button_hd_get_id)
            {
                button_hd_get_id.Enabled = false;
                // The box is cleared before the read so a stale code is not mistaken for the new
                // result.
                textBox_id.Text = "";
                Task.IsGetBatID = true;
            }
            else if (sender == button_hd_set_id)
            {
                // A 4-character entry means a company change, but only for the HD models listed;
                // in any other mode a 4-character entry falls through to the length error below.
                if (textBox_id.Text.Length == 4 &&
                   (BmsData.BmsMode == EnumBmsMode.HD30_V1 ||
                    BmsData.BmsMode == EnumBmsMode.HD30_V2 ||
                    BmsData.BmsMode == EnumBmsMode.HD30_V3 ||
                    BmsData.BmsMode == EnumBmsMode.HD35_V1 ||
                    BmsData.BmsMode == EnumBmsMode.HD40_V1 ||
                    BmsData.BmsMode == EnumBmsMode.HD50_V1 ||
                    BmsData.BmsMode == EnumBmsMode.HD50_V2))
                {
                    button_hd_set_id.Enabled = false;
                    Task.IsChangeCompany = true;
                }
                else if (textBox_id.Text.Length == 7)
                {
                    // A 7-character entry is treated as a password with 'A' in position 3. For
                    // example, "abcAxyz" yields "abc" + "xyz" = "abcxyz". If the 'A' is missing or
                    // the check fails, nothing happens and no message is shown.
                    string passWord = textBox_id.Text.Substring(0, 3) + textBox_id.Text.Substring(4, 3);
                    if ((textBox_id.Text.Substring(3, 1) == "A") && ProjectInfo.IsCheckPasswordOk(passWord) == true)
                    {
                        Task.IsSuperPermissions = true;
                        MessageBox.Show(csv.Language.GetLanguage("获得临时超级权限！"));
                    }
                }
                else if (textBox_id.Text.Length >= 10)
                {
                    button_hd_set_id.Enabled = false;
                    Task.IsSetBatID = true;
                }
                else
                {
                    // For the two listed UserCompany values, lengths 8 and 9 are also accepted as
                    // battery codes; lengths 8 and 9 from any other company, and every remaining
                    // length (including empty), show the length error.
                    if (EnrollInfo.UserCompany == "seldavio" || EnrollInfo.UserCompany == "dalbevio")
                    {
                        if (textBox_id.Text.Length > 7)
                        {
                            button_hd_set_id.Enabled = false;
                            Task.IsSetBatID = true;
                        }
                        else
                        {
                            MessageBox.Show(csv.Language.GetLanguage("电池编码长度错误"));
                        }
                    }
                    else
                    {
                        MessageBox.Show(csv.Language.GetLanguage("电池编码长度错误"));
                    }
                }
            }
            else if (sender == button_hd_get_ip)
            {
                button_hd_get_ip.Enabled = false;
                textBox_ip.Text = "";
                Task.IsGetDtuIP = true;
            }
            else if (sender == button_hd_set_ip)
            {
                button_hd_set_ip.Enabled = false;
                Task.IsSetDtuIP = true;
            }
            else if (sender == button_hd_get_func)
            {
                button_hd_get_func.Enabled = false;
                Task.IsGetFunc = true;
            }
            else if (sender == button_hd_set_func)
            {
                button_hd_set_func.Enabled = false;
                Task.IsSetFunc = true;
            }
            else if (sender == button_signal_test)
            {
                // Toggles DTU testing: stopping leaves TimerCnt where it was, so after a restart
                // the first refresh request can come after one tick instead of two.
                if (Task.IsDtuTest == true)
                {
                    Task.IsDtuTest = false;
                    button_signal_test.Text = "开始";
                    HD_IntervalTimer.Stop();
                }
                else
                {
                    Task.IsDtuTest = true;
                    button_signal_test.Text = "结束";
                    HD_IntervalTimer.Interval = 1000;
                    HD_IntervalTimer.Start();
                }
            }
        }
        #endregion

        #region 休眠
        /// <summary>
        /// Requests sleep and at the same time stops both BMS and DTU monitoring, so polling does
        /// not keep the device awake; like the other handlers, it is ignored while the link is
        /// closed.
        /// </summary>
        private void button_sleep_Click(object sender, EventArgs e)
        {
            if (CommTool.IsOpen == false)
            {
                return;
            }
            Task.IsSleep = true;
            PublicTask.IsStopMonitorBMS = true;
            PublicTask.IsStopMonitorDTU = true;
        }
        #endregion
        /// <summary>
        /// Unlike the other buttons this sets its flag without checking whether the link is open.
        /// </summary>
        private void button_hd_monitor_Click(object sender, EventArgs e)
        {
            PublicTask.IsStartMonitor = true;
        }
        /// <summary>
        /// Lets through letters, digits, '_' and '-', plus backspace (8), Ctrl+V (22) and Ctrl+C
        /// (3); every other typed key is swallowed. Pasted text arrives through the paste command,
        /// so this check does not filter it character by character.
        /// </summary>
        private void textBox_id_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || e.KeyChar == '_' || e.KeyChar == '-' || e.KeyChar == (char)8 || e.KeyChar == (char)22 || e.KeyChar == (char)3)
            {
                return;
            }
            e.Handled = true;
        }


        /// <summary>
        /// Runs only after a confirmed test configuration. It mirrors the code into the
        /// battery-code result row and, for auto-test, restarts TestStartTimer on each change
        /// longer than 5 characters. A scanner typing a code therefore starts the test 1 s after
        /// its last character.
        /// </summary>
        private void textBox_id_TextChanged(object sender, EventArgs e)
        {
            // Exceptions are caught and dropped so a missing row or item cannot break typing, and
            // the one-shot IsDisableAutoTest reset below always runs.
            try
            {
                if (Form_TestHD.IsOK == true)
                {
                    if (HdTestData.HdTestItem("测试电池编码").IsTest == true)
                    {
                        dataGridView_hd_test_show.Rows[(HdTestData.HdTestItem("测试电池编码").Index)].Cells[1].Value = textBox_id.Text;
                    }
                    if (HdTestData.Standrds.IsAutoTest == true && (textBox_id.Text.Length > 5) && (this.IsDisableAutoTest == false))
                    {
                        // Stop then Start resets the 1 s countdown rather than letting an earlier
                        // one fire.
                        TestStartTimer.Stop();
                        TestStartTimer.Start();
                    }
                }
            }
            catch
            {
            }
            this.IsDisableAutoTest = false;
        }



        /// <summary>
        /// Copies the module code into the "测试BMS SN1" result row when that item is enabled; Index
        /// is the row recorded by button_hd_input_test_Click.
        /// </summary>
        private void textBox_ModuleID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (HdTestData.HdTestItem("测试BMS SN1").IsTest == true)
                {
                    dataGridView_hd_test_show.Rows[(HdTestData.HdTestItem("测试BMS SN1").Index)].Cells[1].Value = textBox_ModuleID.Text;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Ignored while a test is already running. It also serves as the auto-start entry point
        /// from TestStartTimer_Tick, which passes null for both arguments. Row colours are reset to
        /// white first so the previous run's marks do not carry over.
        /// </summary>
        private void button_OnekeySet_Click(object sender, EventArgs e)
        {
            if (Task.IsTestGo == false)
            {
                for (int row = 0; row < dataGridView_hd_test_show.Rows.Count; row++)
                {
                    dataGridView_hd_test_show.Rows[row].DefaultCellStyle.BackColor = Color.White;
                }
                // For this UserCompany a test starts only with a module code entered; otherwise
                // the message is shown and the button stays enabled.
                if (EnrollInfo.UserCompany == "teltara")
                {
                    if (textBox_ModuleID.Text.Length > 0)
                    {
                        Task.IsTestGo = true;
                    }
                    else
                    {
                        MessageBox.Show(csv.Language.GetLanguage("请输入模组编码"));
                    }
                }
                else
                {
                    Task.IsTestGo = true;
                }
                if (Task.IsTestGo == true)
                {
                    button_OnekeySet.Enabled = false;
                    // The big result label is emptied and shown so a fresh verdict can be written
                    // into it during the run.
                    label_hd_result.Text = "";
                    label_hd_result.Visible = true;
                }
            }
        }
        /// <summary>
        /// In factory test mode a password is required first: the fixed literal opens the dialog
        /// with IsAdmin false, and a password accepted by ProjectInfo opens it with IsAdmin true.
        /// Outside that mode the dialog opens directly.
        /// </summary>
        private void button_hd_input_test_Click(object sender, EventArgs e)
        {
            bool temp = true;
            if (ProjectInfo.IsFactoryTestMode() == true)
            {
                FormPassword.Sure = false;
                FormPassword.InputPassword = "";
                FormPassword.ShowDialog();
                if (FormPassword.InputPassword == "admin123")
                {
                    Form_TestHD.IsAdmin = false;
                    temp = true;
                }
                else if (ProjectInfo.IsCheckPasswordOk(FormPassword.InputPassword))
                {
                    Form_TestHD.IsAdmin = true;
                    temp = true;
                }
                else
                {
                    temp = false;
                    MessageBox.Show(csv.Language.GetLanguage("密码错误"));
                }
            }
            if (temp)
            {
                // IsOK is cleared before the modal dialog so a cancelled dialog cannot reuse an
                // earlier confirmation.
                WindowsFormsApplication1.Form_TestHD.IsOK = false;
                Form_TestHD.ShowDialog();
                // The grid is cleared before rebuilding so each enabled item's stored Index
                // matches its new row. Items that are not enabled keep an old Index, which the
                // IsTest checks elsewhere guard against.
                dataGridView_hd_test_show.Rows.Clear();
                if (Form_TestHD.IsOK == true)
                {
                    for (int row = 0; row < HdTestData.ListHdTestItem.Count; row++)
                    {
                        if (HdTestData.ListHdTestItem[row].IsTest == true)
                        {
                            // Rows.Add returns the new row's index, which is stored back into the
                            // item for later lookups by name.
                            HdTestData.ListHdTestItem[row].Index = dataGridView_hd_test_show.Rows.Add();
                            dataGridView_hd_test_show.Rows[(HdTestData.ListHdTestItem[row].Index)].Cells[0].Value = HdTestData.ListHdTestItem[row].Item;
                            dataGridView_hd_test_show.Rows[(HdTestData.ListHdTestItem[row].Index)].Cells[1].Value = HdTestData.ListHdTestItem[row].Standards;
                        }
                    }
                    // When the "测试电池编码" item is enabled, its row shows the current battery
                    // code.
                    if (HdTestData.HdTestItem("测试电池编码").IsTest == true)
                    {
                        dataGridView_hd_test_show.Rows[(HdTestData.HdTestItem("测试电池编码").Index)].Cells[1].Value = textBox_id.Text;
                    }
                    // A new configuration restarts the per-session OK counter.
                    TestNumCnt = 0;
                    label_testCount.Text = "本次测试OK数量:0";
                }
                else
                {
                    label_hd_result.Visible = false;
                }
                // Starting a test is allowed only after a confirmed configuration; a cancelled
                // dialog leaves the start button disabled.
                button_OnekeySet.Enabled = Form_TestHD.IsOK;
            }
        }

        /// <summary>
        /// 打开测试记录目录
        /// </summary>
        private void button_hd_export_Click(object sender, EventArgs e)
        {
            // Opens the "Test Records" folder under the program's start-up directory in Explorer.
            string p = Application.StartupPath + @"\" + "Test Records" + @"\";
            Process.Start("explorer.exe", p);
        }
        #endregion

        #region 全局函数
        /// <summary>
        /// Shows elapsed test time in seconds with one decimal, e.g. 12345 ms / 1000 = 12.345 →
        /// "12.3". Because the timer fires every 2 s, the display moves in roughly 2 s steps.
        /// </summary>
        void CommonTimer_Tick(object sender, EventArgs e)
        {
            if (Task.IsTestGo == true)
            {
                textBox_hd_test_time.Text = ((double)(HdTestWatch.ElapsedMilliseconds) / 1000).ToString("0.0");
            }
        }
        #endregion

        #region 其他事件函数
        void TestStartTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the auto-start fires only once per pause in typing.
            TestStartTimer.Stop();
            button_OnekeySet_Click(null, null);
        }
        /// <summary>
        /// Every tick flips the progress bar between 0 and 100 as a visible heartbeat. Every second
        /// tick (about every 2 s at 1000 ms) sets IsDtuTestTime for the polling loop.
        /// </summary>
        void HD_IntervalTimer_Tick(object sender, EventArgs e)
        {
            //DTU测试项 刷新时间
            if (Task.IsDtuTest == true)
            {
                if ((++TimerCnt) >= 2)
                {
                    TimerCnt = 0;
                    Task.IsDtuTestTime = true;
                }
                progressBar_dtu_info.Value = progressBar_dtu_info.Value == 100 ? 0 : 100;
            }
        }
        #endregion
        #region MainProcess
        void Thread_Main_Handle()
        {
            while (true)
            {
                try
                {
                    // The form's Name identifies this screen to ThreadTask; the body runs only
                    // when CheckTask allows it, and GotoMain is called after each such pass.
                    if (ThreadTask.CheckTask(Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            SecurityCheck();
                            BatIdHandle();
                            DtuIpHandle();
                            FuncHandle();
                            SleepHandle();
                            MonitorDtuHandle();
                            TestFunctionOfHD();
                        }
                        // Runs even when the link is closed, so a change of BMS mode is still
                        // picked up.
                        BmsModeChange();
                        ThreadTask.GotoMain();
                    }
                    Thread.Sleep(20);
                }
                catch (Exception exc)
                {
                    // A failure is shown on the UI thread through Invoke. The while loop then
                    // carries on; a test run that threw is ended so it is not run again.
                    bool isTestGo = Task.IsTestGo;
                    Task.IsTestGo = false;
                    this.Invoke(new EventHandler(delegate
                        {
                            // The |= only turns the start button back on when a test had been
                            // running; if it was already enabled it stays so.
                            button_OnekeySet.Enabled |= isTestGo;
                            MessageBox.Show(csv.Language.GetLanguage("空间名") + ":" + exc.Source + "；\n" + csv.Language.GetLanguage("方法名") + ":" + exc.TargetSite + "\n" + csv.Language.GetLanguage("故障点") + ":" + exc.StackTrace.Substring(exc.StackTrace.LastIndexOf("\\") + 1, (exc.StackTrace.Length - exc.StackTrace.LastIndexOf("\\") - 1)) + "\n" + csv.Language.GetLanguage("错误提示") + ":" + exc.Message);
                        }));
                }
            }
        }
        #endregion

        #region 控件函数
        /// <summary>
        /// Rebuilds the item-name column of the DTU info grid for the given mode. JZ30_V2 and the
        /// HD models get 27 rows, all other modes 19. The extra rows are inserted in the middle, so
        /// an item's row index depends on the mode: "DTU类型" is row 3 in the short list and row 6 in
        /// the long one.
        /// </summary>
        public void InitDataGridViewDtuInfo(EnumBmsMode version)
        {
            // Clearing first makes the method safe to call again for another mode without
            // duplicating rows.
            dataGridView_hd_dtu_info.Rows.Clear();
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "GPS定位";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "信号强度";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "DTU软件版本";
            if (version == EnumBmsMode.JZ30_V2 ||
                version == EnumBmsMode.HD30_V1 ||
                version == EnumBmsMode.HD30_V2 ||
                version == EnumBmsMode.HD30_V3 ||
                version == EnumBmsMode.HD35_V1 ||
                version == EnumBmsMode.HD40_V1 ||
                version == EnumBmsMode.HD50_V1 ||
                version == EnumBmsMode.HD50_V2)
            {
                dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "DTU硬件版本";
                dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "DTU通讯版本";
                dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "平台协议版本";
            }
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "DTU类型";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "DTU型号";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "编译时间";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "网络制式";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "SIM状态";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "平台登录状态";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "定位功能";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "定位类型";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "G-Sensor";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "IMEI";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "ICCID";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "IMSI";
            if (version == EnumBmsMode.JZ30_V2 ||
               version == EnumBmsMode.HD30_V1 ||
               version == EnumBmsMode.HD30_V2 ||
               version == EnumBmsMode.HD30_V3 ||
               version == EnumBmsMode.HD35_V1 ||
               version == EnumBmsMode.HD40_V1 ||
               version == EnumBmsMode.HD50_V1 ||
               version == EnumBmsMode.HD50_V2)
            {
                dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "里程";
                dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "T-SMART登录";
            }
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "蓝牙状态";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "蓝牙MAC";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "蓝牙软件版本";
            dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "蓝牙硬件版本";
            if (version == EnumBmsMode.JZ30_V2 ||
               version == EnumBmsMode.HD30_V1 ||
               version == EnumBmsMode.HD30_V2 ||
               version == EnumBmsMode.HD30_V3 ||
               version == EnumBmsMode.HD35_V1 ||
               version == EnumBmsMode.HD40_V1 ||
               version == EnumBmsMode.HD50_V1 ||
               version == EnumBmsMode.HD50_V2)
            {
                dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "默认产品ID";
                dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "公司名称";
                dataGridView_hd_dtu_info.Rows[dataGridView_hd_dtu_info.Rows.Add()].Cells[0].Value = "BMS成品编码";
            }
        }
        #endregion
    }
}
