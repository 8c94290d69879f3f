/*
 * Shows and records a battery aging run on a page with a result grid, a parameter dialog and a
 * start/stop button. The constructor starts a one-second UI timer and a background worker loop.
 * The timer only raises a flag; when the worker sees that flag during a run, and CommTool.IsOpen
 * is true, it copies Aging.listAgingData into the grid on the UI thread. Stopping a run raises a
 * second flag, after which the worker grades each record against AgingCondition, updates the grid
 * and appends the results to a new timestamped .xls file. The limits are entered in the dialog,
 * which is prefilled from an INI file, and the start button stays disabled until that dialog is
 * confirmed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using Sunny.UI;
using csv;

namespace BMS_TOOL.科信
{
    public class FPage_Aging : Sunny.UI.UIPage
    {
        /// <summary>
        /// Background worker that runs Thread_Main_Handle for the page's lifetime; as a background
        /// thread it does not keep the process alive once the UI closes.
        /// </summary>
        private Thread Thread_Main;

        /// <summary>
        /// Static flags passed between the UI thread and the worker: the UI side sets them, and the
        /// worker clears each one after acting on it.
        /// </summary>
        private class MyTask
        {
            /// <summary>
            /// Set by the one-second timer; the worker refreshes the grid at most once per set, so
            /// refreshes run about once a second rather than on every 10 ms pass.
            /// </summary>
            public static bool IsShowAgingData;
            /// <summary>
            /// Set when a run is stopped; the worker builds and saves one report, then clears it.
            /// </summary>
            public static bool IsCreatAgingData;
        }

        #region 系统界面
        /// <summary>
        /// InitializeComponent must run first, because the handlers and the worker loop both touch
        /// controls it creates.
        /// </summary>
        public FPage_Aging()
        {
            InitializeComponent();
            InitControl();
            InitEventHandle();
            InitOther();
            InitThread();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {

        }

        /// <summary>
        /// 初始化事件句柄
        /// </summary>
        private void InitEventHandle()
        {
            // The timer's tick only raises a flag, so no grid work runs inside the timer event
            // itself.
            this.IntervalTimer.Tick += new EventHandler(IntervalTimer_Tick);
            this.uiButton_AgingParam.Click += uiButton_AgingParam_Click;
            this.uiButton_AgingStart.Click += uiButton_AgingStart_Click;
            this.uiButton_FilePath.Click += uiButton_FilePath_Click;
        }

        /// <summary>
        /// 初始化其它参数
        /// </summary>
        private void InitOther()
        {
            // The 1000 ms interval sets how often the grid can refresh during a run.
            IntervalTimer.Interval = 1000;
            IntervalTimer.Start();
        }

        /// <summary>
        /// 初始化线程
        /// </summary>
        private void InitThread()
        {
            // The worker starts from the constructor, but it only calls Invoke after a run has
            // been started or stopped from the page's button, by which time the page is showing.
            Thread_Main = new Thread(Thread_Main_Handle);
            Thread_Main.IsBackground = true;
            Thread_Main.Start();
        }

        /// <summary>
        /// Runs on the UI thread. The flag stays set across ticks until the worker clears it, so
        /// missed ticks do not queue up extra refreshes.
        /// </summary>
        private void IntervalTimer_Tick(object sender, EventArgs e)
        {
            MyTask.IsShowAgingData = true;
        }
        #endregion

        #region 老化界面

        /// <summary>
        /// A WinForms timer, so Tick is raised on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer IntervalTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Toggles the run. Aging.IsAging drives both this button's label and whether the worker
        /// refreshes the grid.
        /// </summary>
        private void uiButton_AgingStart_Click(object sender, EventArgs e)
        {
            if(Aging.IsAging)
            {
                // IsAging is cleared before the report flag is raised, so the worker stops
                // refreshing and its next pass goes straight to building the report.
                Aging.IsAging = false;
                MyTask.IsCreatAgingData = true;
                this.uiButton_AgingStart.Text = "开始老化";
            }
            else
            {
                // Starting a run empties the grid so rows from the previous run don't remain;
                // ShowAgingDataHandle regrows it to match listAgingData and never removes rows.
                Aging.IsAging = true;
                Aging.Init();
                this.uiDataGridView_AgingData.Rows.Clear();
                this.uiButton_AgingStart.Text = "结束老化";
            }
            
        }

        /// <summary>
        /// Loads the current limits from the INI file into an edit dialog, using the defaults given
        /// here when a key has no value; Frm_CheckedData applies and saves the confirmed values.
        /// </summary>
        private void uiButton_AgingParam_Click(object sender, EventArgs e)
        {
            string iniPath = "";
            // The INI file lives under CymeRixConfig on D: when that drive exists, otherwise on
            // C:. Frm_CheckedData picks the path the same way, so both methods read and write the
            // same file.
            if (System.IO.Directory.Exists("D:\\"))
            {
                iniPath = "D:\\CymeRixConfig\\AgingParam.ini";
            }
            else
            {
                iniPath = "C:\\CymeRixConfig\\AgingParam.ini";
            }
            IniFile iniFile = new IniFile(iniPath);

            UIEditOption option = new UIEditOption();
            option.AutoLabelWidth = true;
            option.Text = "老化参数";
            // Defaults are 100 mV for both dynamic differences, 40.0–60.0 V for pack voltage,
            // 40–60 % for SOC, 5.0 for the maximum temperature difference, and empty version
            // strings.
            option.AddInteger("充电压差", "充电动态压差(mV)", iniFile.ReadInt("老化参数", "充电压差", 100), true, true);
            option.AddInteger("放电压差", "放电动态压差(mV)", iniFile.ReadInt("老化参数", "放电压差", 100), true, true);
            option.AddDouble("出厂最低电压", "出厂最低电压(V)", iniFile.ReadDouble("老化参数", "出厂最低电压", (40.0)), true, true);
            option.AddDouble("出厂最高电压", "出厂最高电压(V)", iniFile.ReadDouble("老化参数", "出厂最高电压", (60.0)), true, true);
            option.AddInteger("最低SOC", "最低SOC(%)", iniFile.ReadInt("老化参数", "最低SOC", 40), true, true);
            option.AddInteger("最高SOC", "最高SOC(%)", iniFile.ReadInt("老化参数", "最高SOC", 60), true, true);
            option.AddDouble("最大温差", "最大温差(%)", iniFile.ReadDouble("老化参数", "最大温差", (5.0)), true, true);
            option.AddText("软件版本", "软件版本", iniFile.ReadString("老化参数", "软件版本", ""), true, true);
            option.AddText("硬件版本", "硬件版本", iniFile.ReadString("老化参数", "硬件版本", ""), true, true);
            // 弹出对话框配置信息
            UIEditForm frm = new UIEditForm(option);
            frm.Render();    // 渲染界面显示
            // Subscribed before ShowDialog, so Frm_CheckedData validates and stores the values
            // when the dialog is confirmed.
            frm.CheckedData += Frm_CheckedData;
            frm.ShowDialog();
            // The start button is enabled only after a confirmed dialog. Any other close disables
            // it, even during a run, so stopping then requires the dialog to be confirmed again.
            if (frm.IsOK == true)
            {
                uiButton_AgingStart.Enabled = true;
                FormEx.ShowSuccessTip(this, "设置成功");
            }
            else
            {
                uiButton_AgingStart.Enabled = false;
                FormEx.ShowErrorTip(this, "参数错误");
            }
            // The dialog was shown modally, so it is disposed here explicitly.
            frm.Dispose();
        }

        /// <summary>
        /// 验证并保存老化参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private bool Frm_CheckedData(object sender, UIEditForm.EditFormEventArgs e)
        {
            // Copies the entered values into AgingCondition first, then writes them to the INI
            // file. An exception in either part shows a tip and returns false, and any conditions
            // already assigned stay in place.
            try
            {
                // CreatAgingDataHandle grades against these in-memory limits; within this page,
                // the INI copy is only read to prefill the dialog next time.
                AgingCondition.ChgDynPreDiffMax = e.Form["充电压差"].ToString().ToInt(0);
                AgingCondition.DsgDynPreDiffMax = e.Form["放电压差"].ToString().ToInt(0);
                AgingCondition.PackVolMin = e.Form["出厂最低电压"].ToString().ToDouble(0);
                AgingCondition.PackVolMax = e.Form["出厂最高电压"].ToString().ToDouble(0);
                // The SOC limits are entered as integers but stored in double fields.
                AgingCondition.SocMin = e.Form["最低SOC"].ToString().ToInt(0);
                AgingCondition.SocMax = e.Form["最高SOC"].ToString().ToInt(0);
                AgingCondition.TempDeltaMax = e.Form["最大温差"].ToString().ToDouble(0);
                AgingCondition.SoftVer = e.Form["软件版本"].ToString();
                AgingCondition.HardVer = e.Form["硬件版本"].ToString();

                string iniPath = "";
                if (System.IO.Directory.Exists("D:\\"))
                {
                    iniPath = "D:\\CymeRixConfig\\AgingParam.ini";
                }
                else
                {
                    iniPath = "C:\\CymeRixConfig\\AgingParam.ini";
                }
                IniFile iniFile = new IniFile(iniPath);

                //保存参数
                iniFile.Write("老化参数", "充电压差", e.Form["充电压差"].ToString().ToInt(0));
                iniFile.Write("老化参数", "放电压差", e.Form["放电压差"].ToString().ToInt(0));
                iniFile.Write("老化参数", "出厂最低电压", e.Form["出厂最低电压"].ToString().ToDouble(0));
                iniFile.Write("老化参数", "出厂最高电压", e.Form["出厂最高电压"].ToString().ToDouble(0));
                iniFile.Write("老化参数", "最低SOC", e.Form["最低SOC"].ToString().ToInt(0));
                iniFile.Write("老化参数", "最高SOC", e.Form["最高SOC"].ToString().ToInt(0));
                iniFile.Write("老化参数", "最大温差", e.Form["最大温差"].ToString().ToDouble(0));
                iniFile.Write("老化参数", "软件版本", e.Form["软件版本"].ToString());
                iniFile.Write("老化参数", "硬件版本", e.Form["硬件版本"].ToString());
                // UpdateFile commits the preceding Write calls to disk before the dialog is
                // accepted.
                iniFile.UpdateFile();
                return true;
            }
            catch
            {
                FormEx.ShowErrorTip(this, "请输出正确的参数");
                return false;
            }
        }

        /// <summary>
        /// Opens Explorer on the same StartupPath\Monitoring Records\老化数据 folder that
        /// CreatAgingDataHandle writes its reports to.
        /// </summary>
        private void uiButton_FilePath_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", Path.Combine(Application.StartupPath, "Monitoring Records", "老化数据") + Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Worker loop. Every 10 ms it refreshes the grid while CommTool.IsOpen is true, and
        /// builds a pending report whether the link is open or not.
        /// </summary>
        private void Thread_Main_Handle()
        {
            // Runs forever and sleeps 10 ms per pass; the grid only refreshes when the one-second
            // flag is set, so most passes do nothing.
            while (true)
            {
                // An exception is reported in a message box and the loop carries on; because
                // Invoke waits for the box to close, the worker is paused until then.
                try
                {
                    if (CommTool.IsOpen)
                    {
                        ShowAgingDataHandle();

                    }
                    // 报告只用内存中的数据，不等连接打开，以免新的老化开始后才生成
                    CreatAgingDataHandle();
                    Thread.Sleep(10);
                }
                catch (Exception ex)
                {
                    // The fault-point text is whatever follows the last backslash in the stack
                    // trace. With no backslash, LastIndexOf gives -1, so the start is 0, the
                    // length is Length, and the whole trace is shown.
                    this.Invoke(new EventHandler(delegate
                    {
                        MessageBox.Show(Language.GetLanguage("空间名") + ":" + ex.Source + "；" + "\n" +
                        Language.GetLanguage("方法名") + ":" + ex.TargetSite + "\n" +
                        Language.GetLanguage("故障点") + ":" + ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(@"\") + 1, (ex.StackTrace.Length - ex.StackTrace.LastIndexOf(@"\")) - 1) + "\n" +
                        Language.GetLanguage("错误提示") + ":" + ex.Message);
                    }));
                }
            }
        }

        /// <summary>
        /// 显示老化数据
        /// </summary>
        private void ShowAgingDataHandle()
        {
            // Both conditions are needed: outside a run nothing is copied, and within a run the
            // copy waits for the next timer tick.
            if (Aging.IsAging && MyTask.IsShowAgingData)
            {
                // Invoke runs the copy on the UI thread and blocks until it finishes, so the flag
                // below is cleared only after the grid has been updated.
                this.Invoke(new EventHandler(delegate
                {
                    // The grid only grows to match listAgingData and is never trimmed here, which
                    // is why starting a run clears it.
                    while (this.uiDataGridView_AgingData.Rows.Count < Aging.listAgingData.Count)
                    {
                        this.uiDataGridView_AgingData.Rows.Add();
                    }
                    for (int i = 0; i < Aging.listAgingData.Count; i++)
                    {
                        // Cell indices 0–13 follow the designer's Column1–Column14 order; the
                        // report table and the .xls header use the same order.
                        this.uiDataGridView_AgingData.Rows[i].Cells[0].Value = (Aging.listAgingData[i].BatId);
                        this.uiDataGridView_AgingData.Rows[i].Cells[1].Value = (Aging.listAgingData[i].BmsSn);
                        this.uiDataGridView_AgingData.Rows[i].Cells[2].Value = (Aging.listAgingData[i].ChgDynPreDiff.ToString());
                        this.uiDataGridView_AgingData.Rows[i].Cells[3].Value = (Aging.listAgingData[i].DsgDynPreDiff.ToString());
                        this.uiDataGridView_AgingData.Rows[i].Cells[4].Value = Aging.listAgingData[i].PackVol.ToString("#0.00");
                        this.uiDataGridView_AgingData.Rows[i].Cells[5].Value = Aging.listAgingData[i].Soc.ToString("#0.0");     
                        this.uiDataGridView_AgingData.Rows[i].Cells[6].Value = (Aging.listAgingData[i].StartTime);
                        this.uiDataGridView_AgingData.Rows[i].Cells[7].Value = (Aging.listAgingData[i].StopTime);
                        this.uiDataGridView_AgingData.Rows[i].Cells[8].Value = (Aging.listAgingData[i].SoftVer);
                        this.uiDataGridView_AgingData.Rows[i].Cells[9].Value = (Aging.listAgingData[i].HardVer);
                        this.uiDataGridView_AgingData.Rows[i].Cells[10].Value = Aging.listAgingData[i].TempDelta.ToString("#0.0");
                        // The communication-test cell stays blank during a run and is only filled
                        // with PASS by the report.
                        this.uiDataGridView_AgingData.Rows[i].Cells[11].Value = ("");
                        this.uiDataGridView_AgingData.Rows[i].Cells[12].Value = (Aging.listAgingData[i].Result);
                        this.uiDataGridView_AgingData.Rows[i].Cells[13].Value = (Aging.listAgingData[i].ProductionDate);
                    }
                }));
                MyTask.IsShowAgingData = false;
                
            }
            
        }

        /// <summary>
        /// Grades and saves the whole run in one pass once stopping has set the flag. For each
        /// record it builds a failure list, stamps StopTime, adds a table row and updates the
        /// matching grid row; it then writes the table to a new .xls file.
        /// </summary>
        private void CreatAgingDataHandle()
        {
            if(MyTask.IsCreatAgingData)
            {
                // Columns added without arguments are string-typed, so numbers are stored in their
                // default text form, not in the two- and one-decimal formats the grid uses.
                DataTable dataTable = new DataTable();
                for (int j = 0; j < 14; j++)
                {
                    dataTable.Columns.Add();
                }
                for (int i = 0; i < Aging.listAgingData.Count; i++)
                {
                    string result = "";
                    // Each failed check appends a label ending in '/'. The limits are exclusive,
                    // so a value equal to a bound fails: with the default 40.0–60.0 V range, 40.0
                    // V fails and 40.01 V passes.
                    if (Aging.listAgingData[i].ChgDynPreDiff >= AgingCondition.ChgDynPreDiffMax)
                    {
                        result += "充电动态压差异常/";
                    }
                    if (Aging.listAgingData[i].DsgDynPreDiff >= AgingCondition.DsgDynPreDiffMax)
                    {
                        result += "放电动态压差异常/";
                    }

                    if (Aging.listAgingData[i].PackVol >= AgingCondition.PackVolMax || Aging.listAgingData[i].PackVol <= AgingCondition.PackVolMin)
                    {
                        result += "出厂电压异常/";
                    }

                    if (Aging.listAgingData[i].Soc >= AgingCondition.SocMax || Aging.listAgingData[i].Soc <= AgingCondition.SocMin)
                    {
                        result += "SOC异常/";
                    }

                    if (Aging.listAgingData[i].TempDelta >= AgingCondition.TempDeltaMax)
                    {
                        result += "最大温差异常/";
                    }

                    // Versions must match exactly as strings, with no trimming or case folding.
                    if (Aging.listAgingData[i].SoftVer != AgingCondition.SoftVer)
                    {
                        result += "软件版本异常/";
                    }

                    if (Aging.listAgingData[i].HardVer != AgingCondition.HardVer)
                    {
                        result += "硬件版本异常/";
                    }
                    if (result != "")
                    {
                        // Drops the final '/', so 'SOC异常/最大温差异常/' becomes 'SOC异常/最大温差异常'. A record
                        // with no failures gets PASS.
                        result = result.Substring(0, result.Length - 1);
                    }
                    Aging.listAgingData[i].Result = result != "" ? result : "PASS";
                    // StopTime is set on every record at report time, overwriting any earlier
                    // value.
                    Aging.listAgingData[i].StopTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // Adds an empty row and fills it by index; the table starts empty and gains
                    // one row per record, so row i matches record i.
                    dataTable.Rows.Add(new object[] { });
                    dataTable.Rows[i][0] = Aging.listAgingData[i].BatId ;
                    dataTable.Rows[i][1] = Aging.listAgingData[i].BmsSn;
                    dataTable.Rows[i][2] = Aging.listAgingData[i].ChgDynPreDiff;
                    dataTable.Rows[i][3] = Aging.listAgingData[i].DsgDynPreDiff;
                    dataTable.Rows[i][4] = Aging.listAgingData[i].PackVol;
                    dataTable.Rows[i][5] = Aging.listAgingData[i].Soc;     
                    dataTable.Rows[i][6] = Aging.listAgingData[i].StartTime;
                    dataTable.Rows[i][7] = Aging.listAgingData[i].StopTime;
                    dataTable.Rows[i][8] = Aging.listAgingData[i].SoftVer;
                    dataTable.Rows[i][9] = Aging.listAgingData[i].HardVer;
                    dataTable.Rows[i][10] = Aging.listAgingData[i].TempDelta;
                    // The communication-test column is always PASS in the report.
                    dataTable.Rows[i][11] = ("PASS");
                    dataTable.Rows[i][12] = Aging.listAgingData[i].Result;
                    // The file gets today's date in its last column, while the grid row below
                    // shows the record's ProductionDate.
                    dataTable.Rows[i][13] = DateTime.Now.ToString("yyyy-MM-dd");

                    // Invoke blocks until the UI thread has run this delegate, so the captured
                    // loop variable i still holds this record's index.
                    this.Invoke(new EventHandler(delegate
                    {
                        // Adds at most one row per record, which is still enough: starting from an
                        // empty grid with 3 records, iterations 0, 1 and 2 each add one row, so
                        // row i always exists when it is written.
                        if (this.uiDataGridView_AgingData.Rows.Count < Aging.listAgingData.Count)
                        {
                            this.uiDataGridView_AgingData.Rows.Add();
                        }
                        this.uiDataGridView_AgingData.Rows[i].Cells[0].Value = (Aging.listAgingData[i].BatId);
                        this.uiDataGridView_AgingData.Rows[i].Cells[1].Value = (Aging.listAgingData[i].BmsSn);
                        this.uiDataGridView_AgingData.Rows[i].Cells[2].Value = (Aging.listAgingData[i].ChgDynPreDiff.ToString());
                        this.uiDataGridView_AgingData.Rows[i].Cells[3].Value = (Aging.listAgingData[i].DsgDynPreDiff.ToString());
                        this.uiDataGridView_AgingData.Rows[i].Cells[4].Value = (Aging.listAgingData[i].PackVol.ToString("#0.00"));
                        this.uiDataGridView_AgingData.Rows[i].Cells[5].Value = (Aging.listAgingData[i].Soc.ToString("#0.0"));
                        this.uiDataGridView_AgingData.Rows[i].Cells[6].Value = (Aging.listAgingData[i].StartTime);
                        this.uiDataGridView_AgingData.Rows[i].Cells[7].Value = (Aging.listAgingData[i].StopTime);
                        this.uiDataGridView_AgingData.Rows[i].Cells[8].Value = (Aging.listAgingData[i].SoftVer);
                        this.uiDataGridView_AgingData.Rows[i].Cells[9].Value = (Aging.listAgingData[i].HardVer);
                        this.uiDataGridView_AgingData.Rows[i].Cells[10].Value = (Aging.listAgingData[i].TempDelta.ToString("#0.0"));
                        this.uiDataGridView_AgingData.Rows[i].Cells[11].Value = (dataTable.Rows[i][11].ToString());
                        this.uiDataGridView_AgingData.Rows[i].Cells[12].Value = (Aging.listAgingData[i].Result);
                        this.uiDataGridView_AgingData.Rows[i].Cells[13].Value = (Aging.listAgingData[i].ProductionDate);
                    }));
                }
                // Each report gets its own file, named by the current time to the second.
                string filePath = Path.Combine(System.Windows.Forms.Application.StartupPath, "Monitoring Records", "老化数据", DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + " 统计表.xls");
                if (CreatAgingXls(filePath))
                {
                    string result = AddAgingDataToXls(filePath, dataTable) ? "保存老化数据成功" : "保存老化数据失败";
                    // The message box is shown from the worker thread and blocks it, so the loop
                    // makes no further passes until the box is closed.
                    System.Windows.Forms.MessageBox.Show(result);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("保存老化数据失败");
                }
                // Cleared after the save attempt whether or not it succeeded, so each stop
                // produces one attempt. An exception before this line leaves the flag set, and the
                // report is rebuilt on the next pass.
                MyTask.IsCreatAgingData = false;
            }
                
        }

        /// <summary>
        /// 创建老化XLS文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool CreatAgingXls(string filePath)
        {
            // Creates the folder and, only when the file is new, an .xls with a header row on
            // Sheet0. Any exception returns false, and the caller then reports a failed save.
            try
            {
                FileInfo aFile = new FileInfo(filePath);
                if (Directory.Exists(aFile.DirectoryName) == false)
                {
                    Directory.CreateDirectory(aFile.DirectoryName);
                }
                //如果不存在，则创建老化数据Excel文件,已存在则不重复创建
                if (File.Exists(aFile.FullName) == false)
                {
                    // Passed in empty, so no data rows come from here; AddAgingDataToXls appends
                    // the data.
                    List<System.Windows.Forms.DataGridViewRow> dataGridViewRowList = new List<DataGridViewRow>();
                    ExcelHelper helper = new ExcelHelper();

                    helper.CreatFile(aFile.FullName);

                    List<string> headerList = new List<string>();
                    // Fourteen headers, in the same order as the grid columns and the DataTable
                    // columns filled in CreatAgingDataHandle.
                    headerList.Add("机身编码");
                    headerList.Add("BMS_SN码");
                    headerList.Add("充电动态最大压差");
                    headerList.Add("放电动态最大压差");
                    headerList.Add("出厂电压");
                    headerList.Add("电池组SOC(%)");
                    headerList.Add("开始时间");
                    headerList.Add("结束时间");
                    headerList.Add("软件版本");
                    headerList.Add("硬件版本");
                    headerList.Add("最大温差");
                    headerList.Add("通讯测试");
                    headerList.Add("测试结果");
                    headerList.Add("生产日期");
                    helper.CreatISheet("Sheet0", headerList, dataGridViewRowList, false);
                    helper.Save();
                    helper.Close();
                }

                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 保存Aging数据到XLS
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool AddAgingDataToXls(string filePath, DataTable dataTable)
        {
            // Opens the file prepared by CreatAgingXls and appends the table through AddRows(0,
            // ...). Returns true only when OpenFile, AddRows and Save all succeed; Close runs on
            // success and on an exception.
            ExcelHelper helper = new ExcelHelper();
            try
            {
                if (helper.OpenFile(filePath))
                {
                    if (helper.AddRows(0, dataTable))
                    {
                        helper.Save();
                        helper.Close();
                        return true;
                    }
                }
            }
            catch
            {
                helper.Close();
            }
            return false;
        }

        /// <summary>
        /// 老化测试条件
        /// </summary>
        private class AgingCondition
        {
            /// <summary>
            /// 充电动态压差
            /// </summary>
            public static int ChgDynPreDiffMax = 0;

            /// <summary>
            /// 放电动态压差
            /// </summary>
            public static int DsgDynPreDiffMax = 0;

            /// <summary>
            /// 出厂电压（最大值）
            /// </summary>
            public static double PackVolMax = 0;

            /// <summary>
            /// 出厂电压（最小值）
            /// </summary>
            public static double PackVolMin = 0;

            /// <summary>
            /// 电池组SOC(%)（最大值）
            /// </summary>
            public static double SocMax = 0;

            /// <summary>
            /// 电池组SOC(%)（最小值）
            /// </summary>
            public static double SocMin = 0;

            /// <summary>
            /// 最大温差
            /// </summary>
            public static double TempDeltaMax = 0;

            /// <summary>
            /// 软件版本
            /// </summary>
            public static string SoftVer;

            /// <summary>
            /// 硬件版本
            /// </summary>
            public static string HardVer;
        }
        #endregion

        #region 窗口生成代码

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uiDataGridView_AgingData = new Sunny.UI.UIDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiButton_AgingStart = new Sunny.UI.UIButton();
            this.uiButton_AgingParam = new Sunny.UI.UIButton();
            this.uiButton_FilePath = new Sunny.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView_AgingData)).BeginInit();
            this.SuspendLayout();
            // 
            // uiDataGridView_AgingData
            // 
            this.uiDataGridView_AgingData.AllowUserToAddRows = false;
            this.uiDataGridView_AgingData.AllowUserToDeleteRows = false;
            this.uiDataGridView_AgingData.AllowUserToResizeColumns = false;
            this.uiDataGridView_AgingData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.uiDataGridView_AgingData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.uiDataGridView_AgingData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.uiDataGridView_AgingData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiDataGridView_AgingData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.uiDataGridView_AgingData.ColumnHeadersHeight = 32;
            this.uiDataGridView_AgingData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.uiDataGridView_AgingData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column14});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uiDataGridView_AgingData.DefaultCellStyle = dataGridViewCellStyle3;
            this.uiDataGridView_AgingData.EnableHeadersVisualStyles = false;
            this.uiDataGridView_AgingData.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDataGridView_AgingData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.uiDataGridView_AgingData.Location = new System.Drawing.Point(5, 12);
            this.uiDataGridView_AgingData.Name = "uiDataGridView_AgingData";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiDataGridView_AgingData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.uiDataGridView_AgingData.RowHeadersVisible = false;
            this.uiDataGridView_AgingData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.uiDataGridView_AgingData.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.uiDataGridView_AgingData.RowTemplate.Height = 23;
            this.uiDataGridView_AgingData.SelectedIndex = -1;
            this.uiDataGridView_AgingData.Size = new System.Drawing.Size(989, 624);
            this.uiDataGridView_AgingData.TabIndex = 115;
            this.Column1.FillWeight = 50F;
            this.Column1.HeaderText = "机身编码";
            this.Column1.Name = "Column1";
            this.Column1.Width = 187;
            this.Column2.FillWeight = 50F;
            this.Column2.HeaderText = "BMS SN码";
            this.Column2.Name = "Column2";
            this.Column2.Width = 188;
            this.Column3.HeaderText = "充电动态最大压差";
            this.Column3.Name = "Column3";
            this.Column4.HeaderText = "放电动态最大压差";
            this.Column4.Name = "Column4";
            this.Column5.HeaderText = "出厂电压";
            this.Column5.Name = "Column5";
            this.Column6.HeaderText = "电池组SOC";
            this.Column6.Name = "Column6";
            this.Column7.HeaderText = "开始时间";
            this.Column7.Name = "Column7";
            this.Column8.HeaderText = "结束时间";
            this.Column8.Name = "Column8";
            this.Column9.HeaderText = "软件版本";
            this.Column9.Name = "Column9";
            this.Column10.HeaderText = "硬件版本";
            this.Column10.Name = "Column10";
            this.Column11.HeaderText = "最大温差";
            this.Column11.Name = "Column11";
            this.Column12.HeaderText = "通讯测试";
            this.Column12.Name = "Column12";
            this.Column13.HeaderText = "测试结果";
            this.Column13.Name = "Column13";
            this.Column14.HeaderText = "生产日期";
            this.Column14.Name = "Column14";
            // 
            // uiButton_AgingStart
            // 
            this.uiButton_AgingStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton_AgingStart.Enabled = false;
            this.uiButton_AgingStart.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton_AgingStart.Location = new System.Drawing.Point(470, 658);
            this.uiButton_AgingStart.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton_AgingStart.Name = "uiButton_AgingStart";
            this.uiButton_AgingStart.Size = new System.Drawing.Size(85, 33);
            this.uiButton_AgingStart.TabIndex = 118;
            this.uiButton_AgingStart.Text = "开始老化";
            this.uiButton_AgingStart.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // uiButton_AgingParam
            // 
            this.uiButton_AgingParam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton_AgingParam.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton_AgingParam.Location = new System.Drawing.Point(139, 658);
            this.uiButton_AgingParam.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton_AgingParam.Name = "uiButton_AgingParam";
            this.uiButton_AgingParam.Size = new System.Drawing.Size(85, 33);
            this.uiButton_AgingParam.TabIndex = 117;
            this.uiButton_AgingParam.Text = "老化参数";
            this.uiButton_AgingParam.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // uiButton_FilePath
            // 
            this.uiButton_FilePath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton_FilePath.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton_FilePath.Location = new System.Drawing.Point(773, 658);
            this.uiButton_FilePath.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton_FilePath.Name = "uiButton_FilePath";
            this.uiButton_FilePath.Size = new System.Drawing.Size(85, 33);
            this.uiButton_FilePath.TabIndex = 119;
            this.uiButton_FilePath.Text = "文件路径";
            this.uiButton_FilePath.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // FPage_Aging
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1006, 721);
            this.Controls.Add(this.uiButton_FilePath);
            this.Controls.Add(this.uiButton_AgingStart);
            this.Controls.Add(this.uiButton_AgingParam);
            this.Controls.Add(this.uiDataGridView_AgingData);
            this.Name = "FPage_Aging";
            this.Text = "PAGE_Aging";
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView_AgingData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Column1–Column14 are grid cells 0–13; renumbering or reordering them shifts every index
        /// written by ShowAgingDataHandle and CreatAgingDataHandle.
        /// </summary>
        private UIDataGridView uiDataGridView_AgingData;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        /// <summary>
        /// Disabled in the designer, so a run cannot start until the parameter dialog has been
        /// confirmed.
        /// </summary>
        private UIButton uiButton_AgingStart;
        private UIButton uiButton_AgingParam;
        private UIButton uiButton_FilePath;
        #endregion
    }
}
