/*
 * Settings page for language, board address and wire resistance. Button handlers on the UI thread
 * only validate input, copy it into the static Task fields and raise a flag. On its scheduler
 * turn, and only with the port open, the background thread runs SystemSettingHandle, which clears
 * each flag, calls Protocol and marshals the result back with Invoke. FormInit must run once after
 * construction: it fills the controls, then attaches handlers, then starts the thread. A language
 * change only writes csv.Language.SelectLanguage.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 系统设置界面：语言、板子地址、导线内阻
    /// </summary>
    public partial class Form_SystemSetting : Form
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
            /// Static, so every instance shares these flags; the UI thread sets them and the
            /// background thread clears each one before acting on it.
            /// </summary>
            public static bool IsSetAddr = false;
            /// <summary>
            /// Copied from the numeric box, whose designer range is 1 to 254.
            /// </summary>
            public static int NewAddr = 1;

            public static bool IsGetWire = false;
            public static bool IsSetWire = false;
            /// <summary>
            /// Checked to lie in 0..65535 before it is stored.
            /// </summary>
            public static int WireIndex = 0;
            /// <summary>
            /// 内阻原始值（0.1单位）
            /// </summary>
            public static int WireValue = 0;
        }

        public Form_SystemSetting()
        {
            InitializeComponent();
        }

        #region 接口函数
        /// <summary>
        /// 页面初始化（Form1_Load调用），启动后台线程
        /// </summary>
        public void FormInit()
        {
            // Order matters: InitControl sets SelectedIndex before the handler is attached, so the
            // startup selection does not rewrite the language setting.
            InitControl();
            InitEventHandle();
            InitThread();
        }
        #endregion

        #region 初始化
        ///<summary>
        /// 初始化控件：显示当前语言和地址
        ///</summary>
        private void InitControl()
        {
            // Index 1 is the "English" item and index 0 is "中文", matching the item order in the
            // combo box.
            comboBox_Language.SelectedIndex = (csv.Language.SelectLanguage == csv.LanguageEnum.ENGLISH) ? 1 : 0;
            //纯英文版本不能切换语言
            comboBox_Language.Enabled = !ProjectInfo.IsEnglishMode();
            // Shows the address the tool currently talks to; it is refreshed after every
            // set-address attempt.
            textBox_NowAddr.Text = BmsData.PackAddr.ToString();
        }

        ///<summary>
        /// 初始化事件
        ///</summary>
        private void InitEventHandle()
        {
            comboBox_Language.SelectedIndexChanged += comboBox_Language_SelectedIndexChanged;
            // One shared handler serves all three buttons and tells them apart by sender.
            button_SetAddr.Click += button_Click;
            button_GetWire.Click += button_Click;
            button_SetWire.Click += button_Click;
        }
        #endregion

        #region"线程"
        ///<summary>
        /// 初始化线程
        ///</summary>
        private void InitThread()
        {
            Thread_Main = new Thread(Thread_Main_Handle)
            {
                IsBackground = true
            };
            Thread_Main.Start();
        }
        #endregion

        #region"事件处理"
        ///<summary>
        /// 选择语言：Form1.ChangeLanguage应用，关闭时SaveSetting保存
        ///</summary>
        private void comboBox_Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any index other than 1, including -1 when nothing is selected, maps to Chinese.
            csv.Language.SelectLanguage = (comboBox_Language.SelectedIndex == 1) ? csv.LanguageEnum.ENGLISH : csv.LanguageEnum.CHINESE;
        }

        ///<summary>
        /// 按键：检查输入后置位任务
        ///</summary>
        private void button_Click(object sender, EventArgs e)
        {
            // With the port closed the press is ignored without a message, so no flag is left
            // pending.
            if (!CommTool.IsOpen)
            {
                return;
            }

            // The sender is compared by reference with each button field.
            if ((Button)sender == button_SetAddr)
            {
                Task.NewAddr = (int)numericUpDown_NewAddr.Value;
                Task.IsSetAddr = true;
            }
            else if ((Button)sender == button_GetWire)
            {
                Task.IsGetWire = true;
            }
            else if ((Button)sender == button_SetWire)
            {
                // The index must parse as an int in 0..65535. The value must be a non-negative
                // number whose tenfold fits a short, so at most 3276.7. Any failure shows one
                // message and leaves the flags untouched.
                int index;
                double value;
                //序号、内阻都按16位发送，内阻单位0.1
                if (!int.TryParse(textBox_WireIndex.Text, out index) || index < 0 || index > 0xFFFF ||
                    !double.TryParse(textBox_WireValue.Text, out value) || value < 0 || value * 10 > short.MaxValue)
                {
                    MessageBox.Show(csv.Language.GetLanguage("参数格式错误"));
                    return;
                }
                Task.WireIndex = index;
                // Stored in 0.1 units: "12.34" becomes 123.4 and rounds to 123.
                Task.WireValue = (int)Math.Round(value * 10);
                // The flag is raised last, after the values it depends on are stored.
                Task.IsSetWire = true;
            }
        }
        #endregion

        #region"设备处理"
        ///<summary>
        /// 执行置位的任务（先清标志）
        ///</summary>
        private void SystemSettingHandle()
        {
            if (Task.IsSetAddr)
            {
                // Because the flag is cleared before the call, a press during the call raises it
                // again and is handled on a later turn instead of being lost.
                Task.IsSetAddr = false;
                // Sent to the current address; PackAddr changes only on success, so after a failed
                // attempt the tool keeps using the old board address.
                bool ok = Protocol.SetBmsAddr(BmsData.PackAddr, Task.NewAddr);
                if (ok)
                {
                    //板子改到新地址后，之后的通讯都用新地址
                    BmsData.PackAddr = Task.NewAddr;
                }
                // Invoke blocks until the message box is closed. The text box shows PackAddr,
                // which is the new address on success and unchanged on failure.
                this.Invoke(new EventHandler(delegate
                {
                    textBox_NowAddr.Text = BmsData.PackAddr.ToString();
                    MessageBox.Show(csv.Language.GetLanguage(ok ? "设置成功" : "设置失败"));
                }));
            }

            // Runs after the address block, so if both flags were set in one pass the read goes to
            // the address just changed.
            if (Task.IsGetWire)
            {
                Task.IsGetWire = false;
                bool ok = Protocol.GetWireResistance(BmsData.PackAddr);
                this.Invoke(new EventHandler(delegate
                {
                    if (ok)
                    {
                        // Fields are read from the Pack entry at PackAddr only after a successful
                        // call; the value is shown with one decimal, e.g. 0 as "0.0".
                        textBox_WireIndex.Text = BmsData.Pack[BmsData.PackAddr].WireResistanceIndex.ToString();
                        textBox_WireValue.Text = BmsData.Pack[BmsData.PackAddr].WireResistanceValue.ToString("#0.0");
                    }
                    else
                    {
                        MessageBox.Show(csv.Language.GetLanguage("读取失败"));
                    }
                }));
            }

            if (Task.IsSetWire)
            {
                Task.IsSetWire = false;
                // WireValue is sent in 0.1 units, as validated in button_Click.
                bool ok = Protocol.SetWireResistance(BmsData.PackAddr, Task.WireIndex, Task.WireValue);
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
                    // Settings work runs only on this form's scheduler turn and only with the port
                    // open; GotoMain is called in both cases to hand the turn back.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            SystemSettingHandle();
                        }
                        ThreadTask.GotoMain();
                    }
                    // Waits 10 ms between polls.
                    Thread.Sleep(10);
                }
                catch (Exception Err)
                {
                    // Any exception is reported on the UI thread and the loop continues; Invoke
                    // blocks polling until the box is closed.
                    this.Invoke((EventHandler)(delegate
                    {
                        // The fault point keeps only the text after the last backslash in the
                        // stack trace; with no backslash the whole trace is shown.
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
