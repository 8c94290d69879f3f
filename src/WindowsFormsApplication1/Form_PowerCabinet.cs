/*
 * Provides a page that reads and writes a device's registers and alarm bits over the open link
 * without blocking the UI thread. Button handlers only validate input and raise static flags in
 * the nested Task class. A background thread polls every 10 ms; when ThreadTask.CheckTask reports
 * it is this page's turn, it runs CabinetHandle and then calls ThreadTask.GotoMain to hand control
 * back. CabinetHandle clears each flag before the matching protocol call and sends results to the
 * UI through Invoke or BeginInvoke. FormInit builds the grid rows, hooks the buttons and starts
 * the thread; until it runs, the buttons do nothing.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 开关柜测试界面（换电柜Modbus协议调试：保持寄存器和告警位）
    /// </summary>
    public partial class Form_PowerCabinet : Form
    {
        /// <summary>
        /// 页面后台线程
        /// </summary>
        private Thread Thread_Main;

        /// <summary>
        /// 读取的告警位范围（线圈1~90）
        /// </summary>
        private const int BitStart = 1;
        /// <summary>
        /// Together with BitStart this gives the read range 1..90 inclusive; the same pair drives
        /// both the grid rows in InitControl and the coil request in CabinetHandle, so the two stay
        /// in step.
        /// </summary>
        private const int BitNum = 90;

        /// <summary>
        /// 页面任务标志（按键置位，后台线程执行后清除）
        /// </summary>
        public class Task
        {
            /// <summary>
            /// 读取寄存器和告警位
            /// </summary>
            public static bool IsRead = false;
            /// <summary>
            /// 写单个寄存器（06）
            /// </summary>
            public static bool IsWriteReg = false;
            /// <summary>
            /// Parameters for the single write, stored by the UI thread before IsWriteReg is raised
            /// and read by the background thread once it sees the flag; RegValue has already been
            /// limited to 0..65535 by the ushort parse.
            /// </summary>
            public static int RegAddr = 0;
            public static int RegValue = 0;
            /// <summary>
            /// 写多个寄存器（10）
            /// </summary>
            public static bool IsWriteRegs = false;
            /// <summary>
            /// RegsData starts empty and each valid multi-write click replaces it with a new array.
            /// </summary>
            public static int RegsStart = 0;
            public static ushort[] RegsData = new ushort[0];
        }

        public Form_PowerCabinet()
        {
            InitializeComponent();
        }

        #region 接口函数
        /// <summary>
        /// 页面初始化（Form1_Load调用），启动后台线程
        /// </summary>
        public void FormInit()
        {
            // The thread is started last, so the grids are filled and the buttons hooked before
            // any background work can run.
            InitControl();
            InitEventHandle();
            InitOther();
            InitThread();
        }
        #endregion

        #region"初始化"
        ///<summary>
        /// 初始化控件：按ZaldatiaData的表建寄存器和告警位的行
        ///</summary>
        private void InitControl()
        {
            //Init不清空表，只调一次
            if (ZaldatiaData.ListReg.Count == 0)
            {
                ZaldatiaData.Init();
            }
            dataGridView_Reg.Rows.Clear();
            for (int i = 0; i < ZaldatiaData.ListReg.Count; i++)
            {
                int addr = ZaldatiaData.ListReg[i].Addr;
                // Column 0 holds the address as plain decimal text because ShowData parses it back
                // to look up the value; column 2 stays empty until a read succeeds.
                dataGridView_Reg.Rows.Add(addr.ToString(), ZaldatiaData.GetRegName(addr), "", ZaldatiaData.GetRegUnit(addr));
            }
            dataGridView_Bit.Rows.Clear();
            for (int addr = BitStart; addr < BitStart + BitNum; addr++)
            {
                // Bits without a name get no row, so the grid can have fewer than 90 rows and a
                // row's index need not match its address.
                if (ZaldatiaData.GetBitName(addr) != "")
                {
                    dataGridView_Bit.Rows.Add(addr.ToString(), ZaldatiaData.GetBitName(addr), "");
                }
            }
        }

        ///<summary>
        /// 初始化事件
        ///</summary>
        private void InitEventHandle()
        {
            button_Read.Click += button_Read_Click;
            button_WriteReg.Click += button_WriteReg_Click;
            button_WriteRegs.Click += button_WriteRegs_Click;
        }

        ///<summary>
        /// 初始化其他（本页无）
        ///</summary>
        private void InitOther()
        {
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
        /// 读取寄存器和告警位
        ///</summary>
        private void button_Read_Click(object sender, EventArgs e)
        {
            // With the port closed the click is dropped: no flag is set, so nothing is queued for
            // later.
            if (!CommTool.IsOpen)
            {
                return;
            }
            Task.IsRead = true;
        }

        ///<summary>
        /// 写单个寄存器：地址和值（十进制）
        ///</summary>
        private void button_WriteReg_Click(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen)
            {
                return;
            }
            int addr;
            ushort value;
            // The value must fit 0..65535; for example "70000" fails the ushort parse and shows
            // the format error.
            if (!int.TryParse(textBox_RegAddr.Text, out addr) || !ushort.TryParse(textBox_RegValue.Text, out value))
            {
                MessageBox.Show(csv.Language.GetLanguage("参数格式错误"));
                return;
            }
            // Parameters are stored before the flag is raised, because the background thread reads
            // them as soon as it sees the flag.
            Task.RegAddr = addr;
            Task.RegValue = value;
            Task.IsWriteReg = true;
        }

        ///<summary>
        /// 写多个寄存器：起始地址和空格分隔的值（十进制）
        ///</summary>
        private void button_WriteRegs_Click(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen)
            {
                return;
            }
            int start;
            // RemoveEmptyEntries lets runs of spaces separate values, so "10  20 30" gives three
            // items; only spaces count, so tabs or commas make the parse fail.
            string[] items = textBox_RegsData.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            ushort[] data = new ushort[items.Length];
            // Empty input gives zero items and is rejected here, before any value is parsed.
            bool ok = int.TryParse(textBox_RegsStart.Text, out start) && items.Length > 0;
            for (int i = 0; ok && i < items.Length; i++)
            {
                // The loop stops at the first bad item because ok turns false; "1 x 3" fails at
                // index 1.
                ok = ushort.TryParse(items[i], out data[i]);
            }
            if (!ok)
            {
                MessageBox.Show(csv.Language.GetLanguage("参数格式错误"));
                return;
            }
            Task.RegsStart = start;
            Task.RegsData = data;
            Task.IsWriteRegs = true;
        }
        #endregion

        #region"设备处理"
        ///<summary>
        /// 执行置位的任务（先清标志）
        ///</summary>
        private void CabinetHandle()
        {
            // Flags are checked in a fixed order (read, single write, multi write), and one pass
            // performs every flag that is set.
            if (Task.IsRead)
            {
                // Clearing before the call means a click made during the exchange queues the task
                // again for the next turn.
                Task.IsRead = false;
                bool ok = Protocol.ZaldatiaModbus03();
                Thread.Sleep(50);
                // ok sits on the right so the coil read runs whatever the register read returned;
                // register false and coils true still gives false and the failure box.
                ok = Protocol.ZaldaTiaModbus01(BitStart, BitNum) && ok;
                if (ok)
                {
                    // Invoke blocks this thread until the grids are refreshed, so the values shown
                    // come from this read before any later protocol call in this pass.
                    this.Invoke(new EventHandler(delegate
                    {
                        ShowData();
                    }));
                }
                else
                {
                    this.BeginInvoke(new EventHandler(delegate
                    {
                        MessageBox.Show(csv.Language.GetLanguage("读取失败"));
                    }));
                }
            }
            if (Task.IsWriteReg)
            {
                Task.IsWriteReg = false;
                // The write result box goes through BeginInvoke inside ShowResult, so this thread
                // moves on without waiting for it.
                ShowResult(Protocol.ZaldatiaModbus06(Task.RegAddr, Task.RegValue));
            }
            if (Task.IsWriteRegs)
            {
                Task.IsWriteRegs = false;
                ShowResult(Protocol.ZaldatiaModbus10(Task.RegsStart, Task.RegsData));
            }
        }

        ///<summary>
        /// 按表显示寄存器值和告警位（行序与InitControl一致）
        ///</summary>
        private void ShowData()
        {
            foreach (DataGridViewRow row in dataGridView_Reg.Rows)
            {
                // Rows are matched by the address in column 0, not by position, since rows exist
                // only for table entries and named bits.
                row.Cells[2].Value = ZaldatiaData.GetRegValue(int.Parse((string)row.Cells[0].Value));
            }
            foreach (DataGridViewRow row in dataGridView_Bit.Rows)
            {
                row.Cells[2].Value = ZaldatiaData.GetBitValue(int.Parse((string)row.Cells[0].Value)) ? "1" : "0";
            }
        }

        ///<summary>
        /// 显示设置成功或失败（BeginInvoke：提示框不占住任务）
        ///</summary>
        private void ShowResult(bool ok)
        {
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
                    // GotoMain is called even when the port is closed, so the turn is handed back
                    // on every pass that gets one.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            CabinetHandle();
                        }
                        ThreadTask.GotoMain();
                    }
                    // The 10 ms pause keeps the polling loop from spinning.
                    Thread.Sleep(10);
                }
                catch (Exception Err)
                {
                    // An exception ends only the current pass; Invoke waits for the box to close,
                    // then the loop goes on.
                    this.Invoke((EventHandler)(delegate
                    {
                        // The fault point is the stack-trace text after its last backslash; with
                        // no backslash LastIndexOf gives -1 and the whole trace is shown.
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
