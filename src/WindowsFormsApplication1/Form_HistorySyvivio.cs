/*
 * Lets the user read, stop and clear run or alarm records, export them to Excel, read CAS records,
 * and get or set CAS parameters. Button handlers only check input and set the static flags in
 * Task. A background thread started by FormInit does the work over Protocol, only while the
 * connection is open and only when ThreadTask gives this page its turn, and then hands the turn
 * back. Reads go through ReadHandle, which marks the history read as busy and restores the buttons
 * afterwards. Grid and label updates from that thread go through Invoke; FormInit must run before
 * any button responds, since it wires the click handlers.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 历史履历界面：拓邦运行/告警履历（读取、停止、清除、导出Excel），CAS记录和CAS参数
    /// </summary>
    public partial class Form_HistorySyvivio : Form
    {
        /// <summary>
        /// 页面后台线程
        /// </summary>
        private Thread Thread_Main;

        public Form_HistorySyvivio()
        {
            InitializeComponent();
        }

        #region 任务标志
        /// <summary>
        /// 按键置位，后台线程处理后清除
        /// </summary>
        public class Task
        {
            /// <summary>
            /// The flags are static, so every instance of this form shares them; the UI thread sets
            /// them and the background thread clears them.
            /// </summary>
            public static bool IsReadRecord = false;
            /// <summary>
            /// Polled by the read loops between records; ReadHandle resets it when a read ends, so
            /// one stop press affects only the current read.
            /// </summary>
            public static bool IsStopRead = false;
            public static bool IsClearRecord = false;
            /// <summary>
            /// 读取/清除的履历类型（"拓邦运行履历"/"拓邦告警履历"），按键时取自下拉框
            /// </summary>
            public static string RecordType = "拓邦运行履历";

            public static bool IsReadCasRecord = false;
            public static bool IsGetCasParam = false;
            public static bool IsSetCasParam = false;
            /// <summary>
            /// The CAS fields are filled straight from the text boxes by TryParse, so a failed
            /// parse still overwrites them with 0.
            /// </summary>
            public static int CasIndex = 0;
            public static int CasParam1 = 0;
            public static int CasParam2 = 0;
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
            InitThread();
        }

        /// <summary>
        /// 两个表格导出到Excel文件：履历表（表名为履历类型）和CAS记录表
        /// </summary>
        public bool ExportExcel(string path)
        {
            ExcelHelper excel = new ExcelHelper();
            excel.CreatFile(path);
            // The sheet is named after the type of the last read or clear, which may differ from
            // the combo box's current text.
            excel.CreatISheet(Task.RecordType, dataGridView_history, false);
            excel.CreatISheet("CAS记录", dataGridView_cas, false);
            // Close runs whether or not Save succeeded; only the Save result is returned.
            bool ok = excel.Save();
            excel.Close();
            return ok;
        }
        #endregion

        /// <summary>
        /// 数量和清除命令只分运行/告警（GetRecordNum、ClearRecord 不认拓邦类型）
        /// </summary>
        private static string BaseType(string type)
        {
            // Any text other than the run type, including the alarm type, maps to the alarm base
            // type.
            return (type == "拓邦运行履历") ? "运行履历" : "告警履历";
        }

        #region"初始化"
        ///<summary>
        /// 初始化控件
        ///</summary>
        private void InitControl()
        {
            comboBox_type.SelectedIndex = 0;
            Form_History.InitColumns(dataGridView_history, 0);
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
            button_ReadCas.Click += button_ReadCas_Click;
            button_GetCasParam.Click += button_GetCasParam_Click;
            button_SetCasParam.Click += button_SetCasParam_Click;
        }

        ///<summary>
        /// 初始化其他
        ///</summary>
        private void InitOther()
        {
            // Stop starts disabled because no read is running; SetReading toggles it afterwards.
            button_stop.Enabled = false;
        }
        #endregion

        #region"线程"
        ///<summary>
        /// 初始化线程
        ///</summary>
        private void InitThread()
        {
            // A background thread does not keep the process alive once the foreground threads end.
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
            // With no open connection the press is ignored without any message.
            if (!CommTool.IsOpen)
            {
                return;
            }
            // The type is captured at press time; the combo box is then locked by SetReading until
            // the read ends.
            Task.RecordType = comboBox_type.Text;
            // A stale stop request is cleared first so the new read is not cut short at once.
            Task.IsStopRead = false;
            SetReading(true);
            Task.IsReadRecord = true;
        }

        private void button_ReadCas_Click(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen)
            {
                return;
            }
            Task.IsStopRead = false;
            SetReading(true);
            Task.IsReadCasRecord = true;
        }

        private void button_stop_Click(object sender, EventArgs e)
        {
            // Only raises the flag; the buttons are restored by ReadHandle once the read loop sees
            // it.
            Task.IsStopRead = true;
        }

        private void button_clear_Click(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen)
            {
                return;
            }
            Task.RecordType = comboBox_type.Text;
            // Clearing does not lock the buttons; the result arrives later as a message box from
            // the background thread.
            Task.IsClearRecord = true;
        }

        private void button_export_Click(object sender, EventArgs e)
        {
            // The default name is the record type followed by a fourteen-digit timestamp.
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

        private void button_GetCasParam_Click(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen)
            {
                return;
            }
            // On failure the flag stays unset, so no request is sent.
            if (!int.TryParse(textBox_CasIndex.Text, out Task.CasIndex))
            {
                MessageBox.Show(csv.Language.GetLanguage("参数格式错误"));
                return;
            }
            Task.IsGetCasParam = true;
        }

        private void button_SetCasParam_Click(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen)
            {
                return;
            }
            // The checks short-circuit: once one field fails, the later fields are not parsed.
            if (!int.TryParse(textBox_CasIndex.Text, out Task.CasIndex) ||
                !int.TryParse(textBox_CasParam1.Text, out Task.CasParam1) ||
                !int.TryParse(textBox_CasParam2.Text, out Task.CasParam2))
            {
                MessageBox.Show(csv.Language.GetLanguage("参数格式错误"));
                return;
            }
            Task.IsSetCasParam = true;
        }

        /// <summary>
        /// 读取中只能停止
        /// </summary>
        private void SetReading(bool reading)
        {
            // The CAS parameter buttons are not touched here, so they stay usable during a read.
            button_read.Enabled = !reading;
            button_clear.Enabled = !reading;
            button_export.Enabled = !reading;
            button_ReadCas.Enabled = !reading;
            comboBox_type.Enabled = !reading;
            button_stop.Enabled = reading;
        }

        private void ShowMessage(string key)
        {
            // Invoke waits until the box is dismissed, so the background thread stalls and keeps
            // its turn until the user clicks OK.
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
                    // When the connection is closed the flags are left set and run on a later turn
                    // after it opens; the turn is still handed back below.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            // Several flags set together all run in one turn, in this order:
                            // records, CAS records, clear, get, set.
                            if (Task.IsReadRecord)
                            {
                                // Each flag is cleared before its work, so a press during the work
                                // queues one more run.
                                Task.IsReadRecord = false;
                                ReadHandle(ReadRecords);
                            }
                            if (Task.IsReadCasRecord)
                            {
                                Task.IsReadCasRecord = false;
                                ReadHandle(ReadCasRecords);
                            }
                            if (Task.IsClearRecord)
                            {
                                Task.IsClearRecord = false;
                                ShowMessage(Protocol.ClearRecord(BmsData.PackAddr, BaseType(Task.RecordType)) ? "清除成功" : "清除失败");
                            }
                            if (Task.IsGetCasParam)
                            {
                                Task.IsGetCasParam = false;
                                //参数1、参数2 为 index、index+1 处的值（同 SetCasParam）
                                int value = Protocol.GetCasParam(BmsData.PackAddr, Task.CasIndex);
                                // Parameter 2 is read as a separate request at the next index.
                                int value2 = Protocol.GetCasParam(BmsData.PackAddr, Task.CasIndex + 1);
                                this.Invoke((EventHandler)(delegate
                                {
                                    textBox_CasParam1.Text = value.ToString();
                                    textBox_CasParam2.Text = value2.ToString();
                                }));
                            }
                            if (Task.IsSetCasParam)
                            {
                                Task.IsSetCasParam = false;
                                // Only a return value of exactly 1 counts as success.
                                ShowMessage(Protocol.SetCasParam(BmsData.PackAddr, Task.CasIndex, Task.CasParam1, Task.CasParam2) == 1 ? "设置成功" : "设置失败");
                            }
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

        /// <summary>
        /// 执行一次读取；读取期间 PublicTask.IsHistoryReading 置位（Form1 不许离开本页）
        /// </summary>
        private void ReadHandle(Func<bool> read)
        {
            bool ok = false;
            // The busy mark is cleared in finally, so an exception from the read still releases
            // the page; that exception then reaches the outer catch and no failure message is
            // shown.
            PublicTask.IsHistoryReading = true;
            try
            {
                ok = read();
            }
            finally
            {
                Task.IsStopRead = false;
                PublicTask.IsHistoryReading = false;
                this.Invoke((EventHandler)(delegate
                {
                    SetReading(false);
                }));
            }
            // A read stopped by the user can still return true, in which case nothing is shown.
            if (!ok)
            {
                ShowMessage("读取失败");
            }
        }

        /// <summary>
        /// 读取拓邦履历到履历表
        /// </summary>
        private bool ReadRecords()
        {
            // The lambda lets the shared reader poll the stop flag between records.
            return Form_History.ReadRecords(this, dataGridView_history, label_progress, Task.RecordType, BaseType(Task.RecordType), () => Task.IsStopRead);
        }

        /// <summary>
        /// 读取CAS记录数量，再从序号0逐条读取到CAS表（序号、时间）
        /// </summary>
        private bool ReadCasRecords()
        {
            int addr = BmsData.PackAddr;
            // On success the count is taken from History.CasRecordNum on the next line.
            if (!Protocol.GetCasRecordNum(addr))
            {
                return false;
            }
            int num = History.CasRecordNum;
            this.Invoke((EventHandler)(delegate
            {
                dataGridView_cas.Rows.Clear();
                label_progress.Text = "0/" + num;
            }));
            // Stop is checked before each record; rows already added stay in the grid.
            for (int i = 0; (i < num) && !Task.IsStopRead; i++)
            {
                if (!Protocol.GetCasRecord(addr, i))
                {
                    return false;
                }
                // The strings are built from History.Data, which the next GetCasRecord replaces;
                // Invoke waits for the UI, so the captured i is still the current index.
                string time = History.Data.Time.ToString("yyyy-MM-dd HH:mm:ss");
                string text = (i + 1) + "/" + num;
                this.Invoke((EventHandler)(delegate
                {
                    // The row holds the zero-based index while the label counts from one: the
                    // third record gives row index 2 and label 3/num.
                    dataGridView_cas.Rows.Add(i, time);
                    label_progress.Text = text;
                }));
            }
            // Also returns true when the loop ended on a stop request.
            return true;
        }
        #endregion
    }
}
