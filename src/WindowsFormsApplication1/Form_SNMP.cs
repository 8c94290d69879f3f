/*
 * Reads and writes a device's network settings (addresses, MAC, host address, user name, password)
 * off the UI thread. One click handler serves both buttons: it checks the port, then either raises
 * the read flag or parses every field into a new NetworkType and raises the write flag. A
 * background thread polls every 10 ms and, on this page's turn from ThreadTask, runs
 * NetworkHandle. NetworkHandle clears each flag, makes two protocol calls per direction for the
 * entry BmsData.Pack[BmsData.PackAddr] and shows the result through Invoke. FormInit hooks the
 * buttons and starts the thread.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// SNMP界面：网络设置（IP、子网掩码、网关、MAC；上位机IP、用户名、密码）
    /// </summary>
    public partial class Form_SNMP : Form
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
            /// Set by button_Click on the UI thread and cleared by NetworkHandle before it talks to
            /// the device.
            /// </summary>
            public static bool IsGetNetwork = false;
            public static bool IsSetNetwork = false;
            /// <summary>
            /// 待写入的设置（按键时从界面取得）
            /// </summary>
            public static BmsData.NetworkType Network = new BmsData.NetworkType();
        }

        public Form_SNMP()
        {
            InitializeComponent();
        }

        #region 接口函数
        /// <summary>
        /// 页面初始化（Form1_Load调用），启动后台线程
        /// </summary>
        public void FormInit()
        {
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
            // Both buttons share one handler, which tells them apart by comparing sender.
            button_GetNetwork.Click += button_Click;
            button_SetNetwork.Click += button_Click;
        }
        #endregion

        #region"线程"
        ///<summary>
        /// 初始化线程
        ///</summary>
        private void InitThread()
        {
            // A background thread, so the endless loop does not keep the process alive.
            Thread_Main = new Thread(Thread_Main_Handle)
            {
                IsBackground = true
            };
            Thread_Main.Start();
        }
        #endregion

        #region"事件处理"
        ///<summary>
        /// 按键：检查输入后置位任务
        ///</summary>
        private void button_Click(object sender, EventArgs e)
        {
            // With the port closed the click is dropped and no flag is set.
            if (!CommTool.IsOpen)
            {
                return;
            }

            if ((Button)sender == button_GetNetwork)
            {
                Task.IsGetNetwork = true;
            }
            else if ((Button)sender == button_SetNetwork)
            {
                // Parsing fills a new NetworkType, so a failed parse leaves the pending
                // Task.Network untouched.
                BmsData.NetworkType net = new BmsData.NetworkType();
                // The || chain stops at the first bad field and shows one format error.
                if (!ParseBytes(textBox_NetIp.Text, '.', NumberStyles.Integer, net.NetworkIp) ||
                    !ParseBytes(textBox_NetSub.Text, '.', NumberStyles.Integer, net.NetworkSub) ||
                    !ParseBytes(textBox_NetGate.Text, '.', NumberStyles.Integer, net.NetworkGate) ||
                    !ParseBytes(textBox_NetMac.Text, ':', NumberStyles.HexNumber, net.NetworkMac) ||
                    !ParseBytes(textBox_RemoteIp.Text, '.', NumberStyles.Integer, net.RemoteIp))
                {
                    MessageBox.Show(csv.Language.GetLanguage("参数格式错误"));
                    return;
                }
                // User name and password are taken as typed, with no checks.
                net.UserName = textBox_NetUser.Text;
                net.Password = textBox_NetPassword.Text;
                Task.Network = net;
                Task.IsSetNetwork = true;
            }
        }

        ///<summary>
        /// 把"192.168.1.1"或"02:00:00:12:34:56"拆成字节，个数必须与bytes相同
        ///</summary>
        private bool ParseBytes(string text, char separator, NumberStyles style, byte[] bytes)
        {
            // Example: with a 4-byte array, "192.168.1" gives three parts and fails here, while
            // "192.168.1." gives four parts with an empty last one that fails the byte parse.
            string[] parts = text.Split(separator);
            if (parts.Length != bytes.Length)
            {
                return false;
            }
            for (int i = 0; i < parts.Length; i++)
            {
                // Each part must fit 0..255; with HexNumber "FF" parses but "0xFF" does not. Bytes
                // are written in place, so a failure can leave the array partly filled.
                if (!byte.TryParse(parts[i], style, CultureInfo.InvariantCulture, out bytes[i]))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region"设备处理"
        ///<summary>
        /// 执行置位的任务（先清标志）
        ///</summary>
        private void NetworkHandle()
        {
            // Both tasks use the pack address read once at the start of the pass.
            int addr = BmsData.PackAddr;

            if (Task.IsGetNetwork)
            {
                Task.IsGetNetwork = false;
                // && short-circuits: if the first read fails the second is not sent and ok is
                // false.
                bool ok = Protocol.GetNetwork(addr) && Protocol.GetNetwork2(addr);
                // The fields are read from the pack entry after both requests and are displayed
                // only when ok is true.
                BmsData.NetworkType net = BmsData.Pack[addr].Network;
                this.Invoke(new EventHandler(delegate
                {
                    if (ok)
                    {
                        textBox_NetIp.Text = string.Join(".", net.NetworkIp);
                        textBox_NetSub.Text = string.Join(".", net.NetworkSub);
                        textBox_NetGate.Text = string.Join(".", net.NetworkGate);
                        // Each MAC byte becomes two uppercase hex digits, so 0x0A shows as "0A",
                        // matching the HexNumber parse on write.
                        textBox_NetMac.Text = string.Join(":", net.NetworkMac.Select(b => b.ToString("X2")));
                        textBox_RemoteIp.Text = string.Join(".", net.RemoteIp);
                        //读到的用户名、密码带补齐的0
                        textBox_NetUser.Text = net.UserName.Replace("\0", "");
                        textBox_NetPassword.Text = net.Password.Replace("\0", "");
                    }
                    else
                    {
                        MessageBox.Show(csv.Language.GetLanguage("读取失败"));
                    }
                }));
            }

            if (Task.IsSetNetwork)
            {
                Task.IsSetNetwork = false;
                // The pending settings go into the pack entry before sending, since the set calls
                // receive only the address.
                BmsData.Pack[addr].Network = Task.Network;
                // The same short-circuit applies: the second set is skipped if the first fails.
                bool ok = Protocol.SetNetwork(addr) && Protocol.SetNetwork2(addr);
                // Invoke waits until the box is closed, so the turn is not handed back to the main
                // task meanwhile.
                this.Invoke(new EventHandler(delegate
                {
                    MessageBox.Show(csv.Language.GetLanguage(ok ? "设置成功" : "设置失败"));
                }));
            }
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
                    // This follows the same turn-taking as the cabinet page: it works only when
                    // CheckTask names this page, then calls GotoMain.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            NetworkHandle();
                        }
                        ThreadTask.GotoMain();
                    }
                    Thread.Sleep(10);
                }
                catch (Exception Err)
                {
                    // After the error box closes the loop continues; flags that were already
                    // cleared are not retried.
                    this.Invoke((EventHandler)(delegate
                    {
                        // The fault point shows the stack-trace text after its last backslash, or
                        // the whole trace if there is none.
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
