/*
 * Runs a form page that sends DTU debug commands and shows their results. Each button copies its
 * input into static fields of the nested Task class and raises a flag; it does nothing while
 * CommTool.IsOpen is false. A background thread polls ThreadTask.CheckTask(this.Name) every 10 ms.
 * On this page's turn, and while the port is open, DtuDebugHandle runs each raised flag in a fixed
 * order, clearing it before the Protocol call, and passes the results to the UI thread.
 * ThreadTask.GotoMain then hands the turn back. FormInit must be called once before any of this
 * runs.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// DTU调试界面
    /// </summary>
    public partial class Form_DtuDebug : Form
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
            /// 复位DTU
            /// </summary>
            public static bool IsResetDtu = false;
            /// <summary>
            /// 开启DTU调试
            /// </summary>
            public static bool IsEnableDtuDebug = false;
            /// <summary>
            /// 读取DTU调试信息
            /// </summary>
            public static bool IsGetDtuDebug = false;
            /// <summary>
            /// 调试类型（从0起）
            /// </summary>
            public static int DebugType = 0;
            /// <summary>
            /// 读取BMS状态
            /// </summary>
            public static bool IsGetBmsStatus = false;
            /// <summary>
            /// 读取/设置T-Smart平台地址
            /// </summary>
            public static bool IsGetTSmartIP = false;
            /// <summary>
            /// The set flag sends TSmartIP as captured at click time; a successful read writes into
            /// the same text box the set takes its input from.
            /// </summary>
            public static bool IsSetTSmartIP = false;
            public static string TSmartIP = "";
            /// <summary>
            /// 设置默认产品ID、新产品ID、公司ID
            /// </summary>
            public static bool IsSetDefaultProductID = false;
            public static bool IsSetNewProductID = false;
            public static bool IsSetCompanyID = false;
            public static string DefaultProductID = "";
            public static string NewProductID = "";
            public static string CompanyID = "";
            /// <summary>
            /// 设置里程、位移、搜星数
            /// </summary>
            public static bool IsSetMile = false;
            /// <summary>
            /// Parsed by button_SetMile_Click and passed to Protocol.SetMile in the order Mile1,
            /// Mile2, Mile3.
            /// </summary>
            public static int Mile1 = 0;
            public static int Mile2 = 0;
            public static int Mile3 = 0;
            /// <summary>
            /// 读取/设置秘钥
            /// </summary>
            public static bool IsGetSecret = false;
            public static bool IsSetSecret = false;
            public static string Secret = "";
        }

        /// <summary>
        /// Builds the designer controls only; no handlers are attached and no thread runs until
        /// FormInit is called.
        /// </summary>
        public Form_DtuDebug()
        {
            InitializeComponent();
        }

        #region 接口函数
        /// <summary>
        /// 页面初始化（Form1_Load调用），启动后台线程
        /// </summary>
        public void FormInit()
        {
            // Each call attaches every button handler again and starts another polling thread, so
            // it is meant to run once per form.
            InitControl();
            InitEventHandle();
            InitOther();
            InitThread();
        }
        #endregion

        #region"初始化"
        ///<summary>
        /// 初始化控件（均在设计器中建好）
        ///</summary>
        private void InitControl()
        {
        }

        ///<summary>
        /// 初始化事件
        ///</summary>
        private void InitEventHandle()
        {
            button_ResetDtu.Click += button_Click;
            button_EnableDtuDebug.Click += button_Click;
            button_GetDtuDebug.Click += button_Click;
            button_GetBmsStatus.Click += button_Click;
            button_GetTSmartIP.Click += button_Click;
            button_SetTSmartIP.Click += button_Click;
            button_SetDefaultProductID.Click += button_Click;
            button_SetNewProductID.Click += button_Click;
            button_SetCompanyID.Click += button_Click;
            // Uses its own handler because the three mile values must parse as integers before the
            // flag may be raised.
            button_SetMile.Click += button_SetMile_Click;
            button_GetSecret.Click += button_Click;
            button_SetSecret.Click += button_Click;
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
            // Marked as background so this endless polling loop does not keep the process alive
            // once the foreground threads end.
            Thread_Main = new Thread(Thread_Main_Handle)
            {
                IsBackground = true
            };
            Thread_Main.Start();
        }
        #endregion

        #region"事件处理"
        ///<summary>
        /// 按键：记下输入并置位任务
        ///</summary>
        private void button_Click(object sender, EventArgs e)
        {
            // With the port closed the click is dropped silently: no input is stored and no flag
            // is raised.
            if (!CommTool.IsOpen)
            {
                return;
            }
            if (sender == button_ResetDtu)
            {
                Task.IsResetDtu = true;
            }
            else if (sender == button_EnableDtuDebug)
            {
                Task.IsEnableDtuDebug = true;
            }
            else if (sender == button_GetDtuDebug)
            {
                // The debug type is taken when the button is clicked, so changing the box
                // afterwards does not alter a request already queued.
                Task.DebugType = (int)numericUpDown_DebugType.Value;
                Task.IsGetDtuDebug = true;
            }
            else if (sender == button_GetBmsStatus)
            {
                Task.IsGetBmsStatus = true;
            }
            else if (sender == button_GetTSmartIP)
            {
                Task.IsGetTSmartIP = true;
            }
            else if (sender == button_SetTSmartIP)
            {
                // The text is copied here on the UI thread, so the worker sends what the box held
                // at click time, not at send time.
                Task.TSmartIP = textBox_TSmartIP.Text;
                Task.IsSetTSmartIP = true;
            }
            else if (sender == button_SetDefaultProductID)
            {
                Task.DefaultProductID = textBox_DefaultProductID.Text;
                Task.IsSetDefaultProductID = true;
            }
            else if (sender == button_SetNewProductID)
            {
                Task.NewProductID = textBox_NewProductID.Text;
                Task.IsSetNewProductID = true;
            }
            else if (sender == button_SetCompanyID)
            {
                Task.CompanyID = textBox_CompanyID.Text;
                Task.IsSetCompanyID = true;
            }
            else if (sender == button_GetSecret)
            {
                Task.IsGetSecret = true;
            }
            else if (sender == button_SetSecret)
            {
                Task.Secret = textBox_Secret.Text;
                Task.IsSetSecret = true;
            }
        }

        ///<summary>
        /// 设置里程：三个值都须是整数
        ///</summary>
        private void button_SetMile_Click(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen)
            {
                return;
            }
            int mile1, mile2, mile3;
            // Every value must parse; with "12", "x" and "3" the second TryParse fails, the
            // message is shown, and neither the stored miles nor the flag change.
            if (!int.TryParse(textBox_Mile1.Text, out mile1) || !int.TryParse(textBox_Mile2.Text, out mile2)
                || !int.TryParse(textBox_Mile3.Text, out mile3))
            {
                MessageBox.Show(csv.Language.GetLanguage("请输入正确的里程"));
                return;
            }
            // The values are stored before the flag is raised, because the handler reads them only
            // after it sees the flag.
            Task.Mile1 = mile1;
            Task.Mile2 = mile2;
            Task.Mile3 = mile3;
            Task.IsSetMile = true;
        }
        #endregion

        #region"设备处理"
        ///<summary>
        /// 执行置位的任务（先清标志）
        ///</summary>
        private void DtuDebugHandle()
        {
            // Read once per pass, so every task run in this pass targets the same pack address
            // even if PackAddr changes meanwhile.
            int addr = BmsData.PackAddr;
            if (Task.IsResetDtu)
            {
                // The flag is cleared before the slow protocol call, so a click that lands during
                // the call raises it again and runs on the next turn instead of being lost.
                Task.IsResetDtu = false;
                ShowResult(Protocol.ResetDtu(addr));
            }
            if (Task.IsEnableDtuDebug)
            {
                Task.IsEnableDtuDebug = false;
                ShowResult(Protocol.EnableDtuDebug(addr));
            }
            if (Task.IsGetDtuDebug)
            {
                Task.IsGetDtuDebug = false;
                //index为0：总是取回本次的调试文字
                if (Protocol.GetDutDebug(addr, Task.DebugType, 0))
                {
                    // On success the protocol call has filled DtuData.DebugData, which is copied
                    // into the box.
                    ShowText(textBox_DebugData, DtuData.DebugData);
                }
                else
                {
                    ShowReadFail();
                }
            }
            if (Task.IsGetBmsStatus)
            {
                Task.IsGetBmsStatus = false;
                //状态按电芯个数跳过前面的数据，所以先读模拟量
                if (Protocol.GetAnalogHandle(BmsData.BmsMode, addr) && Protocol.DtuGetBmsStatus(addr))
                {
                    // The && short-circuits, so if the analog read fails no status request is sent
                    // and the read-failure message is shown.
                    ShowText(textBox_BmsStatus, BmsData.Pack[addr].strDtuGetBmsStatus);
                }
                else
                {
                    ShowReadFail();
                }
            }
            if (Task.IsGetTSmartIP)
            {
                Task.IsGetTSmartIP = false;
                // A successful read overwrites textBox_TSmartIP, replacing any address the user
                // had typed there.
                if (Protocol.GetTSmartIP(addr))
                {
                    ShowText(textBox_TSmartIP, DtuData.TSmartIP);
                }
                else
                {
                    ShowReadFail();
                }
            }
            if (Task.IsSetTSmartIP)
            {
                Task.IsSetTSmartIP = false;
                // If both get and set were flagged in one pass, the get above runs first, so the
                // box shows the old address before the new one is sent.
                ShowResult(Protocol.SetTSmartIP(addr, Task.TSmartIP));
            }
            if (Task.IsSetDefaultProductID)
            {
                Task.IsSetDefaultProductID = false;
                ShowResult(Protocol.SetDefaultProductID(addr, Task.DefaultProductID));
            }
            if (Task.IsSetNewProductID)
            {
                Task.IsSetNewProductID = false;
                ShowResult(Protocol.SetNewProductID(addr, Task.NewProductID));
            }
            if (Task.IsSetCompanyID)
            {
                Task.IsSetCompanyID = false;
                ShowResult(Protocol.SetCompanyID(addr, Task.CompanyID));
            }
            if (Task.IsSetMile)
            {
                Task.IsSetMile = false;
                // One protocol call sends all three values stored by button_SetMile_Click.
                ShowResult(Protocol.SetMile(addr, Task.Mile1, Task.Mile2, Task.Mile3));
            }
            if (Task.IsGetSecret)
            {
                Task.IsGetSecret = false;
                if (Protocol.GetSecret(addr))
                {
                    // The key is read from the pack entry for this address and written into the
                    // same box that SetSecret takes its input from.
                    ShowText(textBox_Secret, BmsData.Pack[addr].SecretKey);
                }
                else
                {
                    ShowReadFail();
                }
            }
            if (Task.IsSetSecret)
            {
                Task.IsSetSecret = false;
                ShowResult(Protocol.SetSecret(addr, Task.Secret));
            }
        }

        ///<summary>
        /// 显示读到的文字
        ///</summary>
        private void ShowText(TextBox box, string text)
        {
            // Invoke blocks the worker until the text box, owned by the UI thread, has been
            // updated.
            this.Invoke(new EventHandler(delegate
            {
                box.Text = text;
            }));
        }

        ///<summary>
        /// 显示设置成功或失败（BeginInvoke：提示框不占住任务）
        ///</summary>
        private void ShowResult(bool ok)
        {
            // When several set tasks run in one pass, each queues its own message box.
            this.BeginInvoke(new EventHandler(delegate
            {
                MessageBox.Show(csv.Language.GetLanguage(ok ? "设置成功" : "设置失败"));
            }));
        }

        ///<summary>
        /// 显示读取失败
        ///</summary>
        private void ShowReadFail()
        {
            // Like ShowResult, it queues the message and the worker moves on to the remaining
            // flags at once.
            this.BeginInvoke(new EventHandler(delegate
            {
                MessageBox.Show(csv.Language.GetLanguage("读取失败"));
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
                    // The turn is keyed by the form's Name set in the designer, so renaming the
                    // form changes which turn this page answers to.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            DtuDebugHandle();
                        }
                        // Called even when the port is closed, so the turn is still handed back;
                        // if DtuDebugHandle throws, this line is skipped for that turn.
                        ThreadTask.GotoMain();
                    }
                    // Sleeps 10 ms between checks.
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
