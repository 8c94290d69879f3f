/*
 * Shows the parallel-pack summary in a two-column grid: the first column holds fixed row names and
 * the second is refreshed from BmsData.ParallelData. FormInit fills the names and then starts a
 * background loop. Whenever ThreadTask.CheckTask accepts this form's Name and CommTool is open,
 * ParallelHandle reads the data for BmsData.PackAddr, formats it and writes it to the grid on the
 * UI thread. Control is then handed back with ThreadTask.GotoMain.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 并机汇总界面：读取并显示并联汇总数据（BmsData.ParallelData）
    /// </summary>
    public partial class Form_TabulateData : Form
    {
        /// <summary>
        /// 页面后台线程
        /// </summary>
        private Thread Thread_Main;

        public Form_TabulateData()
        {
            InitializeComponent();
        }

        #region 接口函数
        /// <summary>
        /// 页面初始化（Form1_Load调用），启动后台线程
        /// </summary>
        public void FormInit()
        {
            // The rows must exist before the thread starts, because ParallelHandle writes into
            // Rows[i] by index and would go out of range on an empty grid.
            InitControl();
            InitThread();
        }
        #endregion

        #region"初始化"
        ///<summary>
        /// 初始化控件：汇总表的名称列（行序与ParallelHandle一致）
        ///</summary>
        private void InitControl()
        {
            // These 38 names must keep the same order and count as the values array in
            // ParallelHandle; row i shows values[i], so adding a name to only one list shifts
            // every later row or runs past the last row.
            string[] names = { "版本", "并联数量", "在线数量", "总压(V)", "总电流(A)", "设计容量(Ah)", "满充容量(Ah)", "剩余容量(Ah)",
                "SOC(%)", "SOH(%)", "充电限流(A)", "充电限压(V)", "放电限流(A)", "放电限压(V)",
                "最高单体电压(mV)", "最高单体位置", "最低单体电压(mV)", "最低单体位置",
                "最高电芯温度(℃)", "最高电芯温度位置", "最低电芯温度(℃)", "最低电芯温度位置",
                "最高环境温度(℃)", "最高环境温度位置", "最低环境温度(℃)", "最低环境温度位置",
                "最高MOS温度(℃)", "最高MOS温度位置", "最低MOS温度(℃)", "最低MOS温度位置",
                "最大循环次数", "平均循环次数", "允许充电", "允许放电", "强充请求", "满充请求", "系统保护", "系统故障" };
            dataGridView_Parallel.Rows.Clear();
            foreach (string name in names)
            {
                // The value cell starts empty and stays empty until the first successful read.
                dataGridView_Parallel.Rows.Add(name, "");
            }
        }
        #endregion

        #region"线程"
        ///<summary>
        /// 初始化线程
        ///</summary>
        private void InitThread()
        {
            // A background thread does not keep the process alive once the forms are closed.
            Thread_Main = new Thread(Thread_Main_Handle)
            {
                IsBackground = true
            };
            Thread_Main.Start();
        }
        #endregion

        #region"设备处理"
        ///<summary>
        /// 读取当前地址的并联汇总数据并显示
        ///</summary>
        private void ParallelHandle()
        {
            // On a failed read the grid is left untouched, so the last good values stay on screen.
            if (!Protocol.ReadParallelData(BmsData.PackAddr))
            {
                return;
            }
            BmsData.ParallelDataType d = BmsData.ParallelData;
            // Fixed formats set the decimals: 52.3 with "#0.00" shows "52.30", and -3.456 with
            // "#0.0" shows "-3.5". The position fields are already text and go in as they are, and
            // each flag becomes 是 or 否 through YesNo.
            string[] values = { d.Version.ToString(), d.ParallelNum.ToString(), d.ParalleOnlineNum.ToString(),
                d.PackVol.ToString("#0.00"), d.PackCur.ToString("#0.0"), d.DCap.ToString("#0.0"), d.FullCap.ToString("#0.0"), d.RCap.ToString("#0.0"),
                d.Soc.ToString("#0.00"), d.Soh.ToString("#0.00"),
                d.ChgCurLimit.ToString("#0.0"), d.ChgVolLimit.ToString("#0.00"), d.DsgCurLimit.ToString("#0.0"), d.DsgVolLimit.ToString("#0.00"),
                d.CellVolMax.ToString(), d.CellVolMaxIndex, d.CellVolMin.ToString(), d.CellVolMinIndex,
                d.CellTempMax.ToString("#0.0"), d.CellTempMaxIndex, d.CellTempMin.ToString("#0.0"), d.CellTempMinIndex,
                d.EnvTempMax.ToString("#0.0"), d.EnvTempMaxIndex, d.EnvTempMin.ToString("#0.0"), d.EnvTempMinIndex,
                d.MosTempMax.ToString("#0.0"), d.MosTempMaxIndex, d.MosTempMin.ToString("#0.0"), d.MosTempMinIndex,
                d.CycleMax.ToString(), d.CycleAvg.ToString(),
                YesNo(d.IsChgEnable), YesNo(d.IsDsgEnable), YesNo(d.IsForceChgRequest), YesNo(d.IsFullChgRequest),
                YesNo(d.IsSystemProtect), YesNo(d.IsSystemFault) };
            // This method runs on the background thread, so the grid is written through Invoke,
            // which waits until the UI thread has filled every row.
            this.Invoke(new EventHandler(delegate
            {
                for (int i = 0; i < values.Length; i++)
                {
                    dataGridView_Parallel.Rows[i].Cells[1].Value = values[i];
                }
            }));
        }

        private static string YesNo(bool value)
        {
            return value ? "是" : "否";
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
                    // GotoMain is called whenever this check passes, even when the port is closed
                    // and no read is made.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            ParallelHandle();
                        }
                        ThreadTask.GotoMain();
                    }
                    // Polls every 10 ms between turns.
                    Thread.Sleep(10);
                }
                catch (Exception Err)
                {
                    // Any exception is shown and the loop keeps running. Invoke blocks this thread
                    // until the message box is closed, so polling pauses meanwhile. The fault
                    // point shown is the part of the stack trace after its last backslash.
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
