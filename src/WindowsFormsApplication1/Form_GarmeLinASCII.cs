/*
 * Runs a form page that reads and writes one ASCII parameter, chosen by parameter number (0–255 in
 * the designer) and length (1–200, default 20). A button click stores the number and length, plus
 * the text for a set, in the static Task fields and raises a flag. A background thread polls
 * ThreadTask.CheckTask(this.Name) every 10 ms. On this page's turn, with the port open,
 * GarmeLinHandle runs the get and then the set and shows the outcome on the UI thread.
 * ThreadTask.GotoMain then hands the turn back.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// ASCII协议用户参数界面：按参数号、长度读写ASCII参数
    /// </summary>
    public partial class Form_GarmeLinASCII : Form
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
            /// Both flags share Field and Len, so a later click of either button replaces the
            /// number and length for a task still waiting.
            /// </summary>
            public static bool IsGet = false;
            public static bool IsSet = false;
            public static int Field = 0;
            public static int Len = 0;
            public static string Value = "";
        }

        public Form_GarmeLinASCII()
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
            button_GetGarmeLin.Click += button_Click;
            button_SetGarmeLin.Click += button_Click;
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
        /// 按键：取参数号、长度（和值）后置位任务
        ///</summary>
        private void button_Click(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen)
            {
                return;
            }

            // Captured for both buttons before branching; the decimal values cast cleanly because
            // the designer limits them to whole numbers.
            Task.Field = (int)numericUpDown_GarmeLinField.Value;
            Task.Len = (int)numericUpDown_GarmeLinLen.Value;
            if ((Button)sender == button_GetGarmeLin)
            {
                Task.IsGet = true;
            }
            else if ((Button)sender == button_SetGarmeLin)
            {
                Task.Value = textBox_GarmeLinValue.Text;
                Task.IsSet = true;
            }
        }
        #endregion

        #region"设备处理"
        ///<summary>
        /// 执行置位的任务（先清标志）
        ///</summary>
        private void GarmeLinHandle()
        {
            bool ok;
            if (Task.IsGet)
            {
                Task.IsGet = false;
                string value;
                // The read uses the number and length stored at click time and returns the text
                // through value.
                ok = Protocol.GetGarmeLinASCII(BmsData.PackAddr, Task.Field, Task.Len, out value);
                // Invoke is synchronous, so this closure reads ok before the set below reassigns
                // it; with BeginInvoke it could show the set's result instead.
                this.Invoke(new EventHandler(delegate
                {
                    if (ok)
                    {
                        //读到的值带补齐的0
                        textBox_GarmeLinValue.Text = value.Replace("\0", "");
                    }
                    else
                    {
                        MessageBox.Show(csv.Language.GetLanguage("读取失败"));
                    }
                }));
            }

            if (Task.IsSet)
            {
                Task.IsSet = false;
                // The set sends the same Len as a read would, with the text captured at click
                // time.
                ok = Protocol.SetGarmeLinASCII(BmsData.PackAddr, Task.Field, Task.Len, Task.Value);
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
                    // The turn is keyed by the form's Name; GotoMain below returns it even when
                    // the port is closed.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            GarmeLinHandle();
                        }
                        ThreadTask.GotoMain();
                    }
                    Thread.Sleep(10);
                }
                catch (Exception Err)
                {
                    // Reports the exception on the UI thread and keeps polling; the worker waits
                    // until the box is closed.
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
