/*
 * Reads the Wifi and Bluetooth module details on request and shows them on this page. A click sets
 * the static flag Task.IsReadWifi, but only while CommTool.IsOpen. A background thread polls every
 * 10 ms. When ThreadTask.CheckTask accepts this form's Name, it runs WifiHandle if the port is
 * open and then calls ThreadTask.GotoMain. WifiHandle clears the flag and calls
 * Protocol.GetWifiInfo off the UI thread. It then uses Invoke to copy WifiData into the read-only
 * boxes, or to show a failure message. FormInit must be called once after construction.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// WIFI界面：Wifi/蓝牙模块信息
    /// </summary>
    public partial class Form_Wifi : Form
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
            /// Static, so every Form_Wifi instance shares it. The UI thread sets it and the
            /// background thread clears it.
            /// </summary>
            public static bool IsReadWifi = false;
        }

        public Form_Wifi()
        {
            InitializeComponent();
        }

        #region 接口函数
        /// <summary>
        /// 页面初始化（Form1_Load调用），启动后台线程
        /// </summary>
        public void FormInit()
        {
            // Each call adds another Click subscription and starts another polling thread.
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
            button_ReadWifi.Click += button_ReadWifi_Click;
        }
        #endregion

        #region"线程"
        ///<summary>
        /// 初始化线程
        ///</summary>
        private void InitThread()
        {
            // A background thread, so its endless loop does not keep the process alive after the
            // forms close.
            Thread_Main = new Thread(Thread_Main_Handle)
            {
                IsBackground = true
            };
            Thread_Main.Start();
        }
        #endregion

        #region"事件处理"
        ///<summary>
        /// 读取Wifi模块信息
        ///</summary>
        private void button_ReadWifi_Click(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen)
            {
                // The flag can stay set if the port closes before the thread gets its turn. The
                // read then runs once the port is open again.
                return;
            }
            Task.IsReadWifi = true;
        }
        #endregion

        #region"设备处理"
        ///<summary>
        /// 执行置位的任务（先清标志）
        ///</summary>
        private void WifiHandle()
        {
            if (Task.IsReadWifi)
            {
                // Cleared before the request, so a click made during GetWifiInfo sets the flag
                // again and queues one more read.
                Task.IsReadWifi = false;
                bool ok = Protocol.GetWifiInfo(BmsData.PackAddr);
                // Invoke blocks this thread until the UI work ends, including while the message
                // box is open. GotoMain waits for that too.
                this.Invoke(new EventHandler(delegate
                {
                    if (ok)
                    {
                        textBox_WifiMac.Text = WifiData.WifiMac;
                        textBox_BluMac.Text = WifiData.BluMac;
                        //SN带补齐的0
                        textBox_WifiSN.Text = WifiData.SN.Replace("\0", "");
                        textBox_WifiSignal.Text = WifiData.WifiSignalIntensity.ToString();
                        textBox_WifiState.Text = WifiData.WifiConnectState.ToString();
                        textBox_BluState.Text = WifiData.BluConnectState.ToString();
                    }
                    else
                    {
                        MessageBox.Show(csv.Language.GetLanguage("读取失败"));
                    }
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
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            WifiHandle();
                        }
                        // Reached even when the port is closed, but skipped if WifiHandle throws.
                        ThreadTask.GotoMain();
                    }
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
