/*
 * Shows live data for one battery pack and sends control commands to it. The buttons only set
 * static flags: the command flags in Task, and PublicTask.IsStartMonitor for monitoring. A
 * background thread waits until ThreadTask.CheckTask(this.Name) gives this page its turn. While
 * CommTool.IsOpen, it runs ControlHandle to send and clear the pending commands, then
 * MonitorHandle to read and display data. It then hands the turn back with ThreadTask.GotoMain.
 * FormInit must be called once after construction, because it wires the buttons, creates the
 * analog rows and starts the thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 实时监控界面
    /// </summary>
    public partial class Form_Monitor : Form
    {
        /// <summary>
        /// 页面后台线程
        /// </summary>
        private Thread Thread_Main;

        /// <summary>
        /// 页面任务标志（按键置位，后台线程执行后清除）
        /// </summary>
        public class Task
        {
            /// <summary>
            /// 控制MOS
            /// </summary>
            public static bool IsSetMos = false;
            /// <summary>
            /// true为充电MOS，false为放电MOS
            /// </summary>
            public static bool IsCMos = false;
            /// <summary>
            /// true为开，false为关
            /// </summary>
            public static bool IsMosOpen = false;
            /// <summary>
            /// 系统复位
            /// </summary>
            public static bool IsReset = false;
            /// <summary>
            /// 解除温度告警
            /// </summary>
            public static bool IsReleaseWarning = false;
            /// <summary>
            /// 接触器解锁
            /// </summary>
            public static bool IsSystemUnlock = false;
        }

        /// <summary>
        /// Only builds the designer controls; no events are wired and no thread runs until FormInit
        /// is called.
        /// </summary>
        public Form_Monitor()
        {
            InitializeComponent();
        }

        #region 接口函数
        /// <summary>
        /// 页面初始化（Form1_Load调用），启动后台线程
        /// </summary>
        public void FormInit()
        {
            // Order matters: the 13 analog rows and the click handlers must exist before
            // InitThread starts the thread that writes into those rows.
            InitControl();
            InitEventHandle();
            InitOther();
            InitThread();
        }

        /// <summary>
        /// 设置页面初始大小（Form1嵌入时调用）
        /// </summary>
        public void SetInitialSize(Size size)
        {
            this.Size = size;
        }
        #endregion

        #region"初始化"
        ///<summary>
        /// 初始化控件：电池信息表的名称列
        ///</summary>
        private void InitControl()
        {
            // These 13 names fix the row order; ShowAnalog writes values[i] into row i, so adding
            // or reordering a name needs the same change there.
            string[] names = { "总压(V)", "电流(A)", "SOC(%)", "SOH(%)", "剩余容量(Ah)", "满充容量(Ah)", "设计容量(Ah)",
                "循环次数", "最高单体(mV)", "最低单体(mV)", "压差(mV)", "最高温度(℃)", "最低温度(℃)" };
            // Clearing first keeps a repeated call from appending a second set of rows.
            dataGridView_Analog.Rows.Clear();
            foreach (string name in names)
            {
                dataGridView_Analog.Rows.Add(name, "");
            }
        }

        ///<summary>
        /// 初始化事件
        ///</summary>
        private void InitEventHandle()
        {
            button_Monitor.Click += button_Monitor_Click;
            // All four MOS buttons share one handler, which decodes the sender into the
            // charge/discharge and on/off flags.
            button_ChgMosOn.Click += button_Mos_Click;
            button_ChgMosOff.Click += button_Mos_Click;
            button_DsgMosOn.Click += button_Mos_Click;
            button_DsgMosOff.Click += button_Mos_Click;
            button_Reset.Click += button_Reset_Click;
            button_ReleaseWarning.Click += button_ReleaseWarning_Click;
            button_SystemUnlock.Click += button_SystemUnlock_Click;
        }

        ///<summary>
        /// 初始化其他
        ///</summary>
        private void InitOther()
        {
            // PublicTask.IsStartMonitor is static state that other code may already have set, so
            // the label follows its current value.
            button_Monitor.Text = PublicTask.IsStartMonitor ? "停止监控" : "启动监控";
        }
        #endregion

        #region"线程"
        ///<summary>
        /// 初始化线程
        ///</summary>
        private void InitThread()
        {
            // IsBackground lets the process exit while this endless loop is still running.
            Thread_Main = new Thread(Thread_Main_Handle)
            {
                IsBackground = true
            };
            Thread_Main.Start();
        }
        #endregion

        #region"事件处理"
        ///<summary>
        /// 启动/停止监控
        ///</summary>
        private void button_Monitor_Click(object sender, EventArgs e)
        {
            // Only toggles the shared flag; the background thread acts on it at its next turn,
            // while the label changes at once.
            PublicTask.IsStartMonitor = !PublicTask.IsStartMonitor;
            button_Monitor.Text = PublicTask.IsStartMonitor ? "停止监控" : "启动监控";
        }

        ///<summary>
        /// 充放电MOS开关
        ///</summary>
        private void button_Mos_Click(object sender, EventArgs e)
        {
            // With CommTool.IsOpen false the click is dropped, not queued for later.
            if (!CommTool.IsOpen)
            {
                return;
            }
            // For example, ChgMosOff gives IsCMos true and IsMosOpen false, while DsgMosOn gives
            // IsCMos false and IsMosOpen true.
            Task.IsCMos = sender == button_ChgMosOn || sender == button_ChgMosOff;
            Task.IsMosOpen = sender == button_ChgMosOn || sender == button_DsgMosOn;
            // The trigger is raised after its two parameters are written; ControlHandle reads them
            // only when it sees this flag.
            Task.IsSetMos = true;
        }

        ///<summary>
        /// 系统复位
        ///</summary>
        private void button_Reset_Click(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen)
            {
                return;
            }
            Task.IsReset = true;
        }

        ///<summary>
        /// 解除温度告警
        ///</summary>
        private void button_ReleaseWarning_Click(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen)
            {
                return;
            }
            Task.IsReleaseWarning = true;
        }

        ///<summary>
        /// 接触器解锁
        ///</summary>
        private void button_SystemUnlock_Click(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen)
            {
                return;
            }
            Task.IsSystemUnlock = true;
        }
        #endregion

        #region"设备处理"
        ///<summary>
        /// 执行置位的控制命令（先清标志）
        ///</summary>
        private void ControlHandle()
        {
            // The address is read once, so every command in this turn goes to the same pack.
            int addr = BmsData.PackAddr;
            // Each flag is cleared before its command is sent, so a failing or throwing send is
            // not repeated on the next turn. Several set flags are all sent in one turn, in this
            // fixed order.
            if (Task.IsSetMos)
            {
                Task.IsSetMos = false;
                // IsCMos and IsMosOpen are read at send time, so if two MOS buttons are clicked
                // before a turn, only the last choice is sent.
                ShowResult(Protocol.SetMos(BmsData.BmsMode, addr, Task.IsCMos, Task.IsMosOpen));
            }
            if (Task.IsReset)
            {
                Task.IsReset = false;
                ShowResult(Protocol.SetReset(addr));
            }
            if (Task.IsReleaseWarning)
            {
                Task.IsReleaseWarning = false;
                ShowResult(Protocol.ReleaseWarning(addr));
            }
            if (Task.IsSystemUnlock)
            {
                Task.IsSystemUnlock = false;
                ShowResult(Protocol.SystemUnlock(addr));
            }
        }

        ///<summary>
        /// 监控：读当前地址的模拟量和告警并显示；外部停止请求只处理一次
        ///</summary>
        private void MonitorHandle()
        {
            // A stop request set elsewhere is consumed once: it clears monitoring and resets the
            // label through Invoke, because this runs on the background thread.
            if (PublicTask.IsStopMonitorBMS)
            {
                PublicTask.IsStopMonitorBMS = false;
                PublicTask.IsStartMonitor = false;
                this.Invoke(new EventHandler(delegate
                {
                    button_Monitor.Text = "启动监控";
                }));
            }
            if (!PublicTask.IsStartMonitor)
            {
                return;
            }

            int addr = BmsData.PackAddr;
            //告警按模拟量读到的电芯个数解析，所以先读模拟量
            if (!Protocol.GetAnalogHandle(BmsData.BmsMode, addr))
            {
                // A failed analog read skips the alarm read and the display, so the screen keeps
                // the previous values.
                return;
            }
            // The alarm result is not checked; the display shows whatever state the pack now
            // holds.
            Protocol.GetAlarmHandle(BmsData.BmsMode, addr);

            BmsData.PackType pack = BmsData.Pack[addr];
            // Invoke blocks this thread until the UI has been updated, so the turn is not handed
            // back before the page is drawn.
            this.Invoke(new EventHandler(delegate
            {
                button_Monitor.Text = "停止监控";
                ShowAnalog(pack);
                ShowCell(pack.Cell);
                ShowTemp(pack.Temp);
                // The four list boxes are filled by passing category keys to GetTypeState.
                ShowState(listBox_State, pack.State.GetTypeState("状态"));
                ShowState(listBox_Alarm, pack.State.GetTypeState("告警"));
                ShowState(listBox_Protect, pack.State.GetTypeState("保护"));
                ShowState(listBox_Fault, pack.State.GetTypeState("故障"));
            }));
        }

        ///<summary>
        /// 显示电池信息（行序与InitControl一致）
        ///</summary>
        private void ShowAnalog(BmsData.PackType pack)
        {
            // The highest and lowest cell voltages show their cell index in brackets, for example
            // "3350 (5)". "#0.0" rounds SOC 85.26 to "85.3".
            string[] values = { pack.PackVol.ToString("#0.00"), pack.PackCur.ToString("#0.00"), pack.Soc.ToString("#0.0"), pack.Soh.ToString("#0.0"),
                pack.RCap.ToString("#0.00"), pack.FullCap.ToString("#0.00"), pack.DesignCap.ToString("#0.00"), pack.Cycle.ToString(),
                pack.Cell.MaxVol + " (" + pack.Cell.MaxVolIndex + ")", pack.Cell.MinVol + " (" + pack.Cell.MinVolIndex + ")", pack.Cell.DifVol.ToString(),
                pack.Temp.MaxTemp.ToString("#0.0"), pack.Temp.MinTemp.ToString("#0.0") };
            // The loop is bounded by the 13 values, and it relies on InitControl having created at
            // least that many rows.
            for (int i = 0; i < values.Length; i++)
            {
                dataGridView_Analog.Rows[i].Cells[1].Value = values[i];
            }
        }

        ///<summary>
        /// 显示电芯电压及其均衡、告警、保护、故障
        ///</summary>
        private void ShowCell(BmsData.CellType cell)
        {
            dataGridView_Cell.Rows.Clear();
            // The row count is the smaller of Num and Vol.Length; for example, Num 16 with 15
            // voltages gives 15 rows.
            for (int i = 0; i < cell.Num && i < cell.Vol.Length; i++)
            {
                // Each active flag appends a label plus a space, and Trim drops the last space;
                // balancing plus an over-voltage alarm gives "均衡 过压告警".
                string state = (cell.IsBal[i] ? "均衡 " : "") + (cell.IsOVA[i] ? "过压告警 " : "") + (cell.IsUVA[i] ? "欠压告警 " : "")
                    + (cell.IsOVP[i] ? "过压保护 " : "") + (cell.IsUVP[i] ? "欠压保护 " : "") + (cell.IsErr[i] ? "故障" : "");
                // Cell numbers shown are 1-based.
                dataGridView_Cell.Rows.Add((i + 1).ToString(), cell.Vol[i].ToString(), state.Trim());
            }
        }

        ///<summary>
        /// 显示有效的温度
        ///</summary>
        private void ShowTemp(BmsData.TempType temp)
        {
            dataGridView_Temp.Rows.Clear();
            // Every cell sensor is passed, but AddTemp drops the invalid ones, so the names keep
            // their original numbers and may skip some, for example 1, 2, 4.
            for (int i = 0; i < temp.CellTemp.Length; i++)
            {
                AddTemp("电芯温度" + (i + 1), temp.CellTemp[i]);
            }
            AddTemp("均衡温度", temp.BalTemp);
            AddTemp("环境温度", temp.EnvTemp);
            AddTemp("MOS温度", temp.MosTemp);
            AddTemp("接口温度", temp.IntTemp);
        }

        /// <summary>
        /// Adds a row only for a valid reading, with one decimal place.
        /// </summary>
        private void AddTemp(string name, BmsData.TempItem item)
        {
            if (item.IsValid)
            {
                dataGridView_Temp.Rows.Add(name, item.Value.ToString("#0.0"));
            }
        }

        ///<summary>
        /// 显示一组置位的状态名称
        ///</summary>
        private void ShowState(ListBox box, string[] names)
        {
            // Clearing first means the list shows only the names from the current read.
            box.Items.Clear();
            box.Items.AddRange(names);
        }

        ///<summary>
        /// 显示设置成功或失败（BeginInvoke：提示框不占住任务，本页每轮都交还主任务）
        ///</summary>
        private void ShowResult(bool ok)
        {
            // One dialog is queued per command, so several commands in one turn open several
            // dialogs.
            this.BeginInvoke(new EventHandler(delegate
            {
                MessageBox.Show(csv.Language.GetLanguage(ok ? "设置成功" : "设置失败"));
            }));
        }
        #endregion

        #region"子线程函数"
        ///<summary>
        /// 页面后台处理：轮到本页面(this.Name)时执行，然后交还主任务
        ///</summary>
        private void Thread_Main_Handle()
        {
            while (true)
            {
                try
                {
                    // The turn is keyed by this.Name, the name set in the designer.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            // Commands go out before the poll, so a change takes effect before
                            // that turn's reading.
                            ControlHandle();
                            MonitorHandle();
                        }
                        // The turn is handed back even when CommTool.IsOpen is false.
                        ThreadTask.GotoMain();
                    }
                    Thread.Sleep(10);
                }
                catch (Exception Err)
                {
                    //出错也交还主任务（本页优先级1，每轮都会被调度）
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        ThreadTask.GotoMain();
                    }
                    // Invoke blocks this loop until the dialog is closed, and this path skips the
                    // 10 ms sleep. The location shown is the stack-trace text after its last
                    // backslash, for example the file name and line.
                    this.Invoke((EventHandler)(delegate
                    {
                        MessageBox.Show(csv.Language.GetLanguage("空间名") + ":" + Err.Source + "；\n" +
                                        csv.Language.GetLanguage("方法名") + ":" + Err.TargetSite + "\n" +
                                         csv.Language.GetLanguage("故障点") + ":" + Err.StackTrace.Substring(Err.StackTrace.LastIndexOf("\\") + 1, Err.StackTrace.Length - Err.StackTrace.LastIndexOf("\\") - 1) + "\n" +
                                         csv.Language.GetLanguage("错误提示") + ":" + Err.Message);
                    }));
                }
            }
        }
        #endregion
    }
}
