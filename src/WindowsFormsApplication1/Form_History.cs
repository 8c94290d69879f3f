/*
 * Reads battery history records from the board into a grid, clears them on the board and exports
 * the grid to Excel. Button clicks on the UI thread only set static flags in the nested Task
 * class. A background thread polls every 10 ms. On this page's turn from ThreadTask, with the port
 * open, it consumes the flags, runs the protocol calls, then hands control back with
 * ThreadTask.GotoMain. The column table, InitColumns, GetRecordRow and ReadRecords are static and
 * take the grid and labels as parameters, so they keep no per-form state. FormInit must be called
 * for anything to run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 历史记录界面：按类型读取履历到表格，可停止，清除板上的履历，表格导出Excel
    /// </summary>
    public partial class Form_History : Form
    {
        /// <summary>
        /// 页面后台线程
        /// </summary>
        private Thread Thread_Main;

        public Form_History()
        {
            InitializeComponent();
        }

        #region 任务标志
        /// <summary>
        /// 按键置位，后台线程处理后清除
        /// </summary>
        public class Task
        {
            public static bool IsReadRecord = false;
            public static bool IsStopRead = false;
            public static bool IsClearRecord = false;
            /// <summary>
            /// 读取/清除的履历类型（"运行履历"/"告警履历"），按键时取自下拉框
            /// </summary>
            public static string RecordType = "运行履历";
        }
        #endregion

        #region 接口函数
        /// <summary>
        /// 页面初始化（Form1_Load调用），启动后台线程
        /// </summary>
        public void FormInit()
        {
            InitControl();
            InitEventHandle();
            InitOther();
            // Started last, so the columns, click handlers and disabled stop button exist before
            // the thread can act on a flag.
            InitThread();
        }

        /// <summary>
        /// 表格导出到Excel文件（一张表，表名为履历类型）
        /// </summary>
        public bool ExportExcel(string path)
        {
            ExcelHelper excel = new ExcelHelper();
            excel.CreatFile(path);
            // The sheet name comes from Task.RecordType, which only read and clear presses set, so
            // it can differ from the current drop-down choice.
            excel.CreatISheet(Task.RecordType, dataGridView_history, false);
            bool ok = excel.Save();
            // Close runs whatever Save returned, and only Save's result reaches the caller.
            excel.Close();
            return ok;
        }
        #endregion

        #region 履历表格（两个履历页面共用）
        /// <summary>
        /// 固定列：表头和取值（History.Data 的字段），序号在前，单体电压和参数在后
        /// </summary>
        private static readonly List<Tuple<string, Func<History.uData, object>>> RecordColumns = GetRecordColumns();

        /// <summary>
        /// List order is the column order after 序号. Entries 0 and 1 must stay time and mode,
        /// because GetRecordRow fills parameter records from those two indices. The list holds 21
        /// single columns, 9 temperatures, 8 cell temperatures, 10 more single columns and 4 state
        /// columns, 52 in all.
        /// </summary>
        private static List<Tuple<string, Func<History.uData, object>>> GetRecordColumns()
        {
            var list = new List<Tuple<string, Func<History.uData, object>>>();
            Action<string, Func<History.uData, object>> col = (name, value) => list.Add(Tuple.Create(name, value));
            col("时间", d => d.Time.ToString("yyyy-MM-dd HH:mm:ss"));
            col("模式", d => d.Mode ?? "");
            col("告警等级", d => d.WarningLevel);
            col("电流(A)", d => d.Cur);
            col("总压(V)", d => d.PackVolt);
            col("剩余容量(AH)", d => d.Rcap);
            col("设计容量(AH)", d => d.Dcap);
            col("满充容量(AH)", d => d.FCC);
            col("SOC(%)", d => d.Soc);
            col("SOH(%)", d => d.Soh);
            col("SOE(%)", d => d.SOE);
            col("充电次数", d => d.ChgCnt);
            col("放电次数", d => d.DsgCnt);
            col("充电深度", d => d.ChgDepth);
            col("放电深度", d => d.DsgDepth);
            col("里程", d => d.Mileage);
            col("循环次数", d => d.Cycle);
            col("驱动电压(V)", d => d.DrivingVol);
            col("最高单体(mV)", d => d.VoltMax);
            col("最低单体(mV)", d => d.VoltMin);
            col("压差(mV)", d => d.VoltDif);
            for (int i = 0; i < 9; i++)
            {
                // Copy of the loop variable so each lambda keeps its own index; capturing i itself
                // would make every lambda read Temp[9].
                int k = i;
                col("温度" + (k + 1) + "(℃)", d => d.Temp[k]);
            }
            for (int i = 0; i < 8; i++)
            {
                int k = i;
                col("电芯温度" + (k + 1) + "(℃)", d => d.CellTemp[k]);
            }
            col("环境温度(℃)", d => d.EnvTemp);
            col("MOS温度(℃)", d => d.MosTemp);
            col("内部温度(℃)", d => d.IntTemp);
            col("触发参数", d => d.TriggerParam);
            col("备电电压(V)", d => d.BackupVol);
            col("备电电流(A)", d => d.BackupCur);
            col("累计充电容量", d => d.TotalChargingCapacity);
            col("累计放电容量", d => d.TotalDischargingCapacity);
            col("累计充电能量", d => d.TotalChargedEnergy);
            col("累计放电能量", d => d.TotalDischargedEnergy);
            foreach (string type in new[] { "状态", "告警", "保护", "故障" })
            {
                // Joins the names GetTypeState returns for this category with spaces; an empty
                // result gives an empty cell.
                col(type, d => string.Join(" ", d.State.GetTypeState(type)));
            }
            return list;
        }

        /// <summary>
        /// 重建表格列：序号、固定列、cellNum 个单体电压、参数
        /// </summary>
        internal static void InitColumns(DataGridView grid, int cellNum)
        {
            // Both are emptied so a read with a different cell count starts from a bare grid.
            grid.Rows.Clear();
            grid.Columns.Clear();
            // Layout that GetRecordRow relies on: 序号, the 52 fixed columns, cellNum cell voltages,
            // then 参数 last; with 16 cells that is 1+52+16+1 = 70 columns.
            grid.Columns.Add("序号", "序号");
            foreach (var c in RecordColumns)
            {
                grid.Columns.Add(c.Item1, c.Item1);
            }
            for (int i = 0; i < cellNum; i++)
            {
                grid.Columns.Add("单体" + (i + 1), "单体" + (i + 1) + "(mV)");
            }
            grid.Columns.Add("参数", "参数");
        }

        /// <summary>
        /// 刚解码的一条履历（History.Data）转成表格行；参数记录只填时间、模式和参数列
        /// </summary>
        internal static object[] GetRecordRow(int index, int cellNum)
        {
            History.uData d = History.Data;
            // Two extra slots are for 序号 and 参数, so with 16 cells the row has 52+16+2 = 70
            // entries, matching InitColumns.
            object[] row = new object[RecordColumns.Count + cellNum + 2];
            row[0] = index;
            // Parameter records leave every other slot null, so those cells show blank.
            if (History.IsParam)
            {
                row[1] = RecordColumns[0].Item2(d);
                row[2] = RecordColumns[1].Item2(d);
                // ParamIndex 0 selects ListParam1 and any other value selects ListParam2.
                List<History.ParamDef> list = (History.ParamIndex == 0) ? History.ListParam1 : History.ListParam2;
                // Each entry is written as name, colon, value and unit run together, with entries
                // separated by spaces.
                row[row.Length - 1] = string.Join(" ", list.Select(p => p.Name + ":" + p.Value + p.Unit));
                return row;
            }
            for (int i = 0; i < RecordColumns.Count; i++)
            {
                row[1 + i] = RecordColumns[i].Item2(d);
            }
            for (int i = 0; i < cellNum; i++)
            {
                // Needs CellVolt to hold at least cellNum values; ReadRecords caps cellNum at 32.
                row[1 + RecordColumns.Count + i] = d.CellVolt[i];
            }
            row[row.Length - 1] = "";
            return row;
        }

        /// <summary>
        /// 读取履历到表格（后台线程调用）：版本、串数、数量，再从序号0逐条读取，stop()为真时停止。
        /// type 为 GetRecord 的类型，numType 为 GetRecordNum 的类型（"运行履历"/"告警履历"）。通讯失败返回false
        /// </summary>
        internal static bool ReadRecords(Form page, DataGridView grid, Label progress, string type, string numType, Func<bool> stop)
        {
            // The same address drives the protocol calls and indexes BmsData.Pack for the cell
            // count.
            int addr = BmsData.PackAddr;
            //波特率代码：04为9600，05为19200
            byte baud = (byte)((CommTool.SerialInfo.BaudRate == 19200) ? 0x05 : 0x04);
            // The three queries run in order, and the first failure stops the rest; the count
            // query fills the number read just below.
            if (!Protocol.GetHistoryVersion(addr, baud) || !Protocol.GetHistoryInfo(addr) || !Protocol.GetRecordNum(addr, numType))
            {
                return false;
            }
            // Only the exact string 运行履历 selects RunningNum; every other value takes WarnningNum.
            int num = (numType == "运行履历") ? History.RunningNum : History.WarnningNum;
            // A 48-cell pack shows 32 voltage columns.
            int cellNum = Math.Min(BmsData.Pack[addr].Cell.Num, 32);
            // Invoke waits for the UI thread, so the columns exist before any row is added.
            page.Invoke((EventHandler)(delegate
            {
                InitColumns(grid, cellNum);
                progress.Text = "0/" + num;
            }));
            // Stop is checked before each record, so rows already added stay. A count of 0 leaves
            // only headers and "0/0".
            for (int i = 0; (i < num) && !stop(); i++)
            {
                // A failure partway returns false with earlier rows left in the grid.
                if (!Protocol.GetRecord(addr, i, type))
                {
                    return false;
                }
                // History.Data holds the record just decoded, so the row is built before the next
                // request replaces it.
                object[] row = GetRecordRow(i, cellNum);
                // After index 4 of 120 records this shows "5/120".
                string text = (i + 1) + "/" + num;
                page.Invoke((EventHandler)(delegate
                {
                    grid.Rows.Add(row);
                    progress.Text = text;
                }));
            }
            return true;
        }
        #endregion

        #region"初始化"
        ///<summary>
        /// 初始化控件
        ///</summary>
        private void InitControl()
        {
            // Index 0 makes the selection match the default Task.RecordType.
            comboBox_type.SelectedIndex = 0;
            // A cell count of 0 shows only the fixed headers until the first read.
            InitColumns(dataGridView_history, 0);
        }

        ///<summary>
        /// 初始化事件
        ///</summary>
        private void InitEventHandle()
        {
            button_read.Click += button_read_Click;
            button_stop.Click += button_stop_Click;
            button_clear.Click += button_clear_Click;
            button_export.Click += button_export_Click;
        }

        ///<summary>
        /// 初始化其他
        ///</summary>
        private void InitOther()
        {
            button_stop.Enabled = false;
        }
        #endregion

        #region"线程"
        ///<summary>
        /// 初始化线程
        ///</summary>
        private void InitThread()
        {
            // Background, so the thread does not keep the process alive once the UI closes.
            Thread_Main = new Thread(Thread_Main_Handle)
            {
                IsBackground = true
            };
            Thread_Main.Start();
        }
        #endregion

        #region"事件处理"
        private void button_read_Click(object sender, EventArgs e)
        {
            // With the port closed the click does nothing and shows no message.
            if (!CommTool.IsOpen)
            {
                return;
            }
            Task.RecordType = comboBox_type.Text;
            Task.IsStopRead = false;
            SetReading(true);
            // Raised last, after the type is set, the stop flag is cleared and the buttons are
            // locked, so a second read cannot be queued.
            Task.IsReadRecord = true;
        }

        private void button_stop_Click(object sender, EventArgs e)
        {
            // Only sets the flag. If pressed before the thread starts the read, the queries still
            // run but no record is fetched.
            Task.IsStopRead = true;
        }

        private void button_clear_Click(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen)
            {
                return;
            }
            Task.RecordType = comboBox_type.Text;
            // Buttons stay enabled, and the clear runs on the thread's next turn.
            Task.IsClearRecord = true;
        }

        private void button_export_Click(object sender, EventArgs e)
        {
            // The default name is the record type followed by the current time as yyyyMMddHHmmss;
            // cancelling does nothing.
            SaveFileDialog dialog = new SaveFileDialog
            {
                Filter = "Excel|*.xls",
                FileName = Task.RecordType + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls"
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show(csv.Language.GetLanguage(ExportExcel(dialog.FileName) ? "导出成功" : "导出失败"));
            }
        }

        /// <summary>
        /// 读取中只能停止
        /// </summary>
        private void SetReading(bool reading)
        {
            button_read.Enabled = !reading;
            button_clear.Enabled = !reading;
            button_export.Enabled = !reading;
            comboBox_type.Enabled = !reading;
            button_stop.Enabled = reading;
        }

        private void ShowMessage(string key)
        {
            // Invoke blocks the worker until the message box is closed.
            this.Invoke((EventHandler)(delegate
            {
                MessageBox.Show(csv.Language.GetLanguage(key));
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
                    // Flags are only consumed on this page's turn; otherwise they stay set.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            if (Task.IsReadRecord)
                            {
                                // Cleared before the work, so a press that arrives during it is
                                // kept for a later turn.
                                Task.IsReadRecord = false;
                                ReadRecordHandle();
                            }
                            if (Task.IsClearRecord)
                            {
                                Task.IsClearRecord = false;
                                ClearRecordHandle();
                            }
                        }
                        // Control is handed back on every turn, even when the port is closed or
                        // nothing was pending.
                        ThreadTask.GotoMain();
                    }
                    Thread.Sleep(10);
                }
                catch (Exception Err)
                {
                    this.Invoke((EventHandler)(delegate
                    {
                        // The fault point is the stack trace text after its last backslash.
                        MessageBox.Show(csv.Language.GetLanguage("空间名") + ":" + Err.Source + "；\n" +
                                        csv.Language.GetLanguage("方法名") + ":" + Err.TargetSite + "\n" +
                                         csv.Language.GetLanguage("故障点") + ":" + Err.StackTrace.Substring(Err.StackTrace.LastIndexOf("\\") + 1, Err.StackTrace.Length - Err.StackTrace.LastIndexOf("\\") - 1) + "\n" +
                                         csv.Language.GetLanguage("错误提示") + ":" + Err.Message);
                    }));
                }
            }
        }

        /// <summary>
        /// 读取履历；读取期间 PublicTask.IsHistoryReading 置位（Form1 不许离开本页）
        /// </summary>
        private void ReadRecordHandle()
        {
            bool ok = false;
            PublicTask.IsHistoryReading = true;
            try
            {
                // This page passes the same type both as the record type and as the count type.
                ok = ReadRecords(this, dataGridView_history, label_progress, Task.RecordType, Task.RecordType, () => Task.IsStopRead);
            }
            finally
            {
                // The finally block resets the flags and buttons even if ReadRecords throws; the
                // exception then reaches the thread loop's message box instead of the failure
                // message.
                Task.IsStopRead = false;
                PublicTask.IsHistoryReading = false;
                this.Invoke((EventHandler)(delegate
                {
                    SetReading(false);
                }));
            }
            // A stop returns true, so only a protocol failure shows this.
            if (!ok)
            {
                ShowMessage("读取失败");
            }
        }

        /// <summary>
        /// 清除板上该类型的履历
        /// </summary>
        private void ClearRecordHandle()
        {
            // Only the board is cleared; the grid keeps its rows.
            ShowMessage(Protocol.ClearRecord(BmsData.PackAddr, Task.RecordType) ? "清除成功" : "清除失败");
        }
        #endregion
    }
}
