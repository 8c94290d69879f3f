/*
 * Lets the operator read and write a battery pack's anti-theft settings over the open link: the
 * communication-loss alarm, the gyroscope alarm, lock release and an anti-theft on/off switch.
 * Button clicks run on the UI thread and only check input and set static values and flags in Task.
 * A background thread started by FormInit polls every 10 ms. When ThreadTask.CheckTask says it is
 * this page's turn and CommTool.IsOpen is true, BurglarAlarmHandle runs each pending job against
 * BmsData.PackAddr, clears its flag and returns results to the UI through Invoke.
 * ThreadTask.GotoMain then hands the turn back. FormInit must be called once after construction,
 * or no button is wired.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 防盗界面：通讯防盗、陀螺仪防盗、解除防盗锁、防盗开关
    /// </summary>
    public partial class Form_BurglarAlarm : Form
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
            /// The Task fields are static, so they are shared by every instance of this form and by
            /// both threads. The UI thread sets them and the worker reads and clears them.
            /// </summary>
            public static bool IsRead = false;

            /// <summary>
            /// Settings for the communication-loss alarm. ComTime holds a value parsed as ushort,
            /// so it is 0..65535.
            /// </summary>
            public static bool IsSetCom = false;
            public static bool ComFunc = false;
            public static int ComTime = 0;

            /// <summary>
            /// Settings for the gyroscope alarm. Both times are parsed as ushort, so each is
            /// 0..65535.
            /// </summary>
            public static bool IsSetGroy = false;
            public static bool GroyFunc = false;
            public static bool GroyChgMode = false;
            public static int GroyChgTime = 0;
            public static int GroyLockTime = 0;

            public static bool IsUnlock = false;

            /// <summary>
            /// Both anti-theft buttons share IsSetAntiTheft. AntiTheft records which button was
            /// pressed: true for On, false for Off.
            /// </summary>
            public static bool IsSetAntiTheft = false;
            public static bool AntiTheft = false;
        }

        public Form_BurglarAlarm()
        {
            InitializeComponent();
        }

        #region 接口函数
        /// <summary>
        /// 页面初始化（Form1_Load调用），启动后台线程
        /// </summary>
        public void FormInit()
        {
            // Handlers are wired before the thread starts. A second call would subscribe every
            // handler again and start a second polling thread.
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
            button_ReadBurglar.Click += button_Click;
            button_SetComBurglar.Click += button_Click;
            button_SetGroyBurglar.Click += button_Click;
            button_UnlockBurglar.Click += button_Click;
            button_AntiTheftOn.Click += button_Click;
            button_AntiTheftOff.Click += button_Click;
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
        /// 按键：检查输入后置位任务
        ///</summary>
        private void button_Click(object sender, EventArgs e)
        {
            // With no link open, the click is dropped silently and no job is queued.
            if (!CommTool.IsOpen)
            {
                return;
            }

            // All six buttons share this handler, so the sender picks the job.
            if ((Button)sender == button_ReadBurglar)
            {
                Task.IsRead = true;
            }
            else if ((Button)sender == button_SetComBurglar)
            {
                //时间按16位发送
                ushort time;
                // TryParse into ushort rejects text, negatives and values above 65535. For
                // example, "70000" fails, shows the error and leaves Task unchanged.
                if (!ushort.TryParse(textBox_ComBurglarTime.Text, out time))
                {
                    MessageBox.Show(csv.Language.GetLanguage("参数格式错误"));
                    return;
                }
                Task.ComFunc = checkBox_ComBurglarFunc.Checked;
                Task.ComTime = time;
                // The flag is set after the values it governs, so the worker, which checks the
                // flag first, finds the parameters already filled in.
                Task.IsSetCom = true;
            }
            else if ((Button)sender == button_SetGroyBurglar)
            {
                ushort chgTime, lockTime;
                // The || short-circuits: if the charge time fails to parse, the lock time is not
                // parsed. Either failure aborts before Task is touched.
                if (!ushort.TryParse(textBox_GroyChgTime.Text, out chgTime) ||
                    !ushort.TryParse(textBox_GroyLockTime.Text, out lockTime))
                {
                    MessageBox.Show(csv.Language.GetLanguage("参数格式错误"));
                    return;
                }
                Task.GroyFunc = checkBox_GroyBurglarFunc.Checked;
                Task.GroyChgMode = checkBox_GroyBurglarChgMode.Checked;
                Task.GroyChgTime = chgTime;
                Task.GroyLockTime = lockTime;
                Task.IsSetGroy = true;
            }
            else if ((Button)sender == button_UnlockBurglar)
            {
                Task.IsUnlock = true;
            }
            else if ((Button)sender == button_AntiTheftOn || (Button)sender == button_AntiTheftOff)
            {
                Task.AntiTheft = ((Button)sender == button_AntiTheftOn);
                Task.IsSetAntiTheft = true;
            }
        }
        #endregion

        #region"设备处理"
        ///<summary>
        /// 执行置位的任务（先清标志）
        ///</summary>
        private void BurglarAlarmHandle()
        {
            // The address is read once per pass, so every job in this pass targets the same pack.
            // The UI is filled from this pack entry after the Get calls return.
            int addr = BmsData.PackAddr;
            BmsData.PackType pack = BmsData.Pack[addr];
            bool ok;

            if (Task.IsRead)
            {
                // The flag is cleared before the slow protocol call. A click during the call sets
                // it again and queues another read instead of being lost.
                Task.IsRead = false;
                // && stops at the first failed read. If GetComBurglarAlarm fails, the gyroscope
                // reads are skipped and the whole read counts as failed.
                ok = Protocol.GetComBurglarAlarm(addr) && Protocol.GetGroyAngle(addr) && Protocol.GetGroyBurglar(addr);
                // Invoke runs on the UI thread because controls may only be touched there. The
                // worker waits until the fields are filled or the failure message is closed.
                this.Invoke(new EventHandler(delegate
                {
                    if (ok)
                    {
                        checkBox_ComBurglarFunc.Checked = pack.ComBurglarAlarmFunc;
                        textBox_ComBurglarTime.Text = pack.ComBurglarAlarmTime.ToString();
                        textBox_GroyAngle.Text = pack.GroyAngle;
                        checkBox_GroyBurglarFunc.Checked = pack.GroyBurglarFunc;
                        checkBox_GroyBurglarChgMode.Checked = pack.GroyBurglarChgMode;
                        textBox_GroyChgTime.Text = pack.GroyBurglarChgTime.ToString();
                        textBox_GroyLockTime.Text = pack.GroyBurglarLockTime.ToString();
                    }
                    else
                    {
                        MessageBox.Show(csv.Language.GetLanguage("读取失败"));
                    }
                }));
            }

            // Jobs are checked in a fixed order: read, comm alarm, gyro, unlock, anti-theft. Every
            // pending flag runs in the same pass.
            if (Task.IsSetCom)
            {
                Task.IsSetCom = false;
                // The time is written only if writing the enable flag succeeded.
                ok = Protocol.SetComBurglarAlarmFunc(addr, Task.ComFunc) && Protocol.SetComBurglarAlarmTime(addr, Task.ComTime);
                ShowResult(ok);
            }

            if (Task.IsSetGroy)
            {
                Task.IsSetGroy = false;
                // The four writes stop at the first failure. Writes that already succeeded are not
                // undone, so the pack may hold a mix of old and new values.
                ok = Protocol.SetGroyBurglarOn(addr, Task.GroyFunc) && Protocol.SetGroyBurglarMode(addr, Task.GroyChgMode) &&
                     Protocol.SetGroyBurglarChgTime(addr, Task.GroyChgTime) && Protocol.SetGroyBurglarLockTime(addr, Task.GroyLockTime);
                ShowResult(ok);
            }

            if (Task.IsUnlock)
            {
                Task.IsUnlock = false;
                ShowResult(Protocol.UnlockBurglarLock(addr));
            }

            if (Task.IsSetAntiTheft)
            {
                Task.IsSetAntiTheft = false;
                ShowResult(Protocol.SetAntiTheft(addr, Task.AntiTheft));
            }
        }

        ///<summary>
        /// 提示设置结果
        ///</summary>
        private void ShowResult(bool ok)
        {
            // Invoke is synchronous, so the worker, and so the handing back of the page's turn,
            // waits until the operator closes the message box.
            this.Invoke(new EventHandler(delegate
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
                    // Turns are keyed by the form's Name. GotoMain follows whether or not the link
                    // was open, so the turn is always returned after a normal pass.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            BurglarAlarmHandle();
                        }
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
