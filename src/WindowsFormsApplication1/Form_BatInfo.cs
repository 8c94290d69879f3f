/*
 * Lets the user read BMS information and read or set the inverter CAN and 485 protocol numbers for
 * the pack at BmsData.PackAddr. Button clicks on the UI thread only raise static flags in Task and
 * store the chosen protocol numbers. A background loop started by FormInit polls ThreadTask; on
 * this form's turn, with the port open, BatInfoHandle clears each raised flag, calls the matching
 * Protocol method and passes results back to the UI through Invoke. FormInit must be called once
 * after construction, or no handlers are wired and no loop runs.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 信息界面（用户参数）：BMS信息、逆变器协议
    /// </summary>
    public partial class Form_BatInfo : Form
    {
        /// <summary>
        /// 页面后台线程
        /// </summary>
        private Thread Thread_Main;

        /// <summary>
        /// 页面任务（按键置位，后台线程执行后清除）
        /// </summary>
        public class Task
        {
            /// <summary>
            /// The flags are static, so every instance shares them and a raised flag waits until
            /// the form's next turn.
            /// </summary>
            public static bool IsReadInfo = false;

            public static bool IsGetInverter = false;
            public static bool IsSetInverter = false;
            /// <summary>
            /// Protocol numbers are captured on the UI thread at click time, so the worker never
            /// reads the combo boxes itself.
            /// </summary>
            public static int InverterCan = 0;
            public static int Inverter485 = 0;
        }

        public Form_BatInfo()
        {
            InitializeComponent();
        }

        #region 接口函数
        /// <summary>
        /// 页面初始化（Form1_Load调用），启动后台线程
        /// </summary>
        public void FormInit()
        {
            // Handlers are wired before the loop starts; calling FormInit twice would add
            // duplicate handlers and a second loop.
            InitEventHandle();
            InitThread();
        }
        #endregion

        #region 初始化
        ///<summary>
        /// 初始化事件
        ///</summary>
        private void InitEventHandle()
        {
            button_ReadBatInfo.Click += button_Click;
            button_GetInverter.Click += button_Click;
            button_SetInverter.Click += button_Click;
        }
        #endregion

        #region"线程"
        ///<summary>
        /// 初始化线程
        ///</summary>
        private void InitThread()
        {
            // A background thread does not keep the process alive, so the endless loop ends when
            // the application exits.
            Thread_Main = new Thread(Thread_Main_Handle)
            {
                IsBackground = true
            };
            Thread_Main.Start();
        }
        #endregion

        #region"事件处理"
        ///<summary>
        /// 按键：置位任务
        ///</summary>
        private void button_Click(object sender, EventArgs e)
        {
            // Clicks while the port is closed are dropped, not queued.
            if (!CommTool.IsOpen)
            {
                return;
            }

            if ((Button)sender == button_ReadBatInfo)
            {
                Task.IsReadInfo = true;
            }
            else if ((Button)sender == button_GetInverter)
            {
                Task.IsGetInverter = true;
            }
            else if ((Button)sender == button_SetInverter)
            {
                //下拉项为板子支持的协议号，未选的保持读到的协议
                BmsData.PackType pack = BmsData.Pack[BmsData.PackAddr];
                // Items come from ShowProtocol as decimal index strings, so "3" parses back to 3;
                // with no selection the protocol last stored in the pack is kept.
                Task.InverterCan = (comboBox_InverterCan.SelectedItem != null) ? int.Parse(comboBox_InverterCan.SelectedItem.ToString()) : pack.InverterCanProtocol;
                Task.Inverter485 = (comboBox_Inverter485.SelectedItem != null) ? int.Parse(comboBox_Inverter485.SelectedItem.ToString()) : pack.Inverter485Protocol;
                // The flag is raised only after both numbers are stored.
                Task.IsSetInverter = true;
            }
        }
        #endregion

        #region"设备处理"
        ///<summary>
        /// 执行置位的任务（先清标志）
        ///</summary>
        private void BatInfoHandle()
        {
            // The address is read once per turn, so all three tasks use the same pack.
            int addr = BmsData.PackAddr;
            BmsData.PackType pack = BmsData.Pack[addr];

            if (Task.IsReadInfo)
            {
                // Clearing the flag before the slow exchange lets a click made during it re-arm
                // the task for the next turn.
                Task.IsReadInfo = false;
                bool ok = Protocol.GetBmsInfo(addr);
                // Invoke blocks the worker until the UI update finishes, so the tasks below run
                // strictly one after another.
                this.Invoke(new EventHandler(delegate
                {
                    if (ok)
                    {
                        // "#0.00" keeps at least one integer digit and two decimals: 100 gives
                        // "100.00", 0.5 gives "0.50".
                        textBox_DesignCap.Text = pack.DesignCap.ToString("#0.00");
                        textBox_ProductCode.Text = pack.ProductCode;
                        textBox_BmsSN1.Text = pack.BmsSN1;
                        textBox_BmsSN2.Text = pack.BmsSN2;
                        textBox_BmsMcu.Text = pack.BmsMcu;
                        textBox_HardVersion.Text = pack.HardVersion;
                        textBox_SoftVersion.Text = pack.SoftVersion;
                        textBox_ProtocolVersion.Text = pack.ProtocolVersion;
                        textBox_BatVersion.Text = pack.BatVersion;
                        textBox_HardVersionZ.Text = pack.HardVersionZaldatia;
                        textBox_SoftVersionZ.Text = pack.SoftVersionZaldatia;
                        textBox_RunArea.Text = pack.RunArea;
                    }
                    else
                    {
                        MessageBox.Show(csv.Language.GetLanguage("读取失败"));
                    }
                }));
            }

            if (Task.IsGetInverter)
            {
                Task.IsGetInverter = false;
                bool ok = Protocol.GetInverterPortocol(addr);
                this.Invoke(new EventHandler(delegate
                {
                    if (ok)
                    {
                        ShowProtocol(comboBox_InverterCan, pack.InverterCanTable, pack.InverterCanProtocol);
                        ShowProtocol(comboBox_Inverter485, pack.Inverter485Table, pack.Inverter485Protocol);
                    }
                    else
                    {
                        MessageBox.Show(csv.Language.GetLanguage("读取失败"));
                    }
                }));
            }

            if (Task.IsSetInverter)
            {
                Task.IsSetInverter = false;
                // SetInverterPortocol receives only the address, so the chosen numbers are written
                // into the pack first.
                pack.InverterCanProtocol = Task.InverterCan;
                pack.Inverter485Protocol = Task.Inverter485;
                bool ok = Protocol.SetInverterPortocol(addr);
                this.Invoke(new EventHandler(delegate
                {
                    MessageBox.Show(csv.Language.GetLanguage(ok ? "设置成功" : "设置失败"));
                }));
            }
        }

        ///<summary>
        /// 下拉框列出支持表中可选的协议号，并选中当前协议
        ///</summary>
        private void ShowProtocol(ComboBox box, bool[] table, int now)
        {
            // Each index whose entry is true becomes an item: {false, true, false, true} gives "1"
            // and "3".
            box.Items.Clear();
            for (int i = 0; i < table.Length; i++)
            {
                if (table[i])
                {
                    box.Items.Add(i.ToString());
                }
            }
            // If the current number is not listed, nothing gets selected, and a later set click
            // falls back to the pack's value.
            box.SelectedItem = now.ToString();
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
                    // GotoMain hands the turn back once BatInfoHandle returns or the port is found
                    // closed.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            BatInfoHandle();
                        }
                        ThreadTask.GotoMain();
                    }
                    // The 10 ms sleep paces polling between turns.
                    Thread.Sleep(10);
                }
                catch (Exception Err)
                {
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
