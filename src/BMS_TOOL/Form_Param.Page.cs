/*
 * Drives the BMS parameter page. InitControl maps each parameter number to its text box, its read
 * and write buttons, its register count and its scaling, and it collects the configuration-word
 * and NTC check boxes. The static Task flags pass jobs to a background loop. Thread_Main_Handle
 * polls that loop, and ParamPageHandle runs each raised job through Protocol, with ReadParam and
 * WriteParam converting between register values and display text. Parameters can also be exported
 * to XML, imported from it, or compared with a reference file loaded earlier.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace BMS_TOOL
{
    public partial class Form_Param : Form
    {
        #region 变量定义
        /// <summary>
        /// 参数表一行：参数对应的文本框、读写按键、占用的寄存器个数和换算（显示值 = (寄存器值 - offset) / ratio）
        /// </summary>
        public class ParamRow
        {
            /// <summary>
            /// Null when the form has no control of the expected name; export, import and the batch
            /// loops test these for null before use.
            /// </summary>
            public TextBox textBox_item;
            public Button button_read;
            public Button button_write;
            /// <summary>
            /// Number of consecutive 16-bit registers read or written from this row; the values
            /// land in this row and the following len-1 rows, each scaled by that row's own ratio
            /// and offset.
            /// </summary>
            public int len = 1;
            /// <summary>
            /// Write sends round(text × ratio) + offset and read shows (register − offset) / ratio,
            /// so a temperature row with ratio 10 and offset 2731 shows register 2986 as 25.5.
            /// </summary>
            public int ratio = 1;
            public int offset = 0;
        }

        /// <summary>
        /// 页面任务标志（静态，后台线程读取）
        /// </summary>
        public class Task
        {
            /// <summary>
            /// Each flag queues one job for the background thread, and ParamPageHandle clears it
            /// after the job; several can be pending and run in the order version, single read,
            /// single write, read all, write all, factory restore.
            /// </summary>
            public static bool IsGetAllParam = false;
            public static bool IsSetAllParam = false;
            public static bool IsGetSingleParam = false;
            public static bool IsSetSingleParam = false;
            public static bool IsRestoreFactory = false;
            public static bool IsReadVersionForParam = false;
            public static bool IsPassword = false;
            /// <summary>
            /// Row used by the single-read job and also the row whose read button is re-enabled
            /// afterwards.
            /// </summary>
            public static int GetParamIndex = 0;
            public static int SetParamIndex = 0;
        }

        /// <summary>
        /// One row per parameter number, indexed by that number; InitControl fills it with
        /// PARAM_LEN_MAX entries.
        /// </summary>
        public List<ParamRow> list_Param = new List<ParamRow>();
        /// <summary>
        /// Each configuration-word list holds 16 boxes indexed by bit number.
        /// </summary>
        public List<CheckBox> list_function1 = new List<CheckBox>();
        public List<CheckBox> list_function2 = new List<CheckBox>();
        public List<CheckBox> list_function3 = new List<CheckBox>();
        public List<CheckBox> list_protect1 = new List<CheckBox>();
        public List<CheckBox> list_protect2 = new List<CheckBox>();
        public List<CheckBox> list_warning1 = new List<CheckBox>();
        public List<CheckBox> list_warning2 = new List<CheckBox>();
        public List<CheckBox> list_ntc = new List<CheckBox>();
        /// <summary>
        /// 设计器隐藏的配置字勾选框（未用的位，按置位处理），与当前显示哪个子页无关
        /// </summary>
        public List<CheckBox> list_hidden = new List<CheckBox>();
        /// <summary>
        /// Shared tooltip for the protect and warning bit hints and for the comparison result.
        /// </summary>
        private ToolTip toolTip_Show = new ToolTip();
        /// <summary>
        /// 对比用的参考参数（导入对比参数文件得到）
        /// </summary>
        private List<KeyValuePair<int, string>> list_CheckParam = null;
        #endregion

        #region 窗体初始化
        public Form_Param()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitControl runs first because the later steps and the background thread index into the
        /// lists it builds.
        /// </summary>
        public void FormInit()
        {
            InitControl();
            InitEventHandle();
            InitOther();
            InitThread();
        }

        /// <summary>
        /// 按名字取控件字段（textBox_pN、button_pNg、button_pNs……），没有则为null
        /// </summary>
        private T GetControl<T>(string name) where T : Control
        {
            // Looks up an instance field, public or private, by its exact name, such as
            // textBox_p7; a missing field yields null, and a field of another control type makes
            // the cast throw.
            FieldInfo field = typeof(Form_Param).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return field == null ? null : (T)field.GetValue(this);
        }

        ///<summary>
        /// 初始化控件结构体链表
        ///</summary>
        private void InitControl()
        {
            //参数N：textBox_pN、button_pNg、button_pNs
            list_Param.Clear();
            // Default mapping: row 7, for example, uses textBox_p7, button_p7g and button_p7s.
            for (int i = 0; i < PARAM_LEN_MAX; i++)
            {
                list_Param.Add(new ParamRow()
                {
                    textBox_item = GetControl<TextBox>("textBox_p" + i),
                    button_read = GetControl<Button>("button_p" + i + "g"),
                    button_write = GetControl<Button>("button_p" + i + "s")
                });
            }
            //二级过流：参数105~108（与label_p105~p108同行）
            string[] ocp2 = { "dsg_ocp2", "dsg_ocp2_delay", "chg_ocp2", "chg_ocp2_delay" };
            // Rows 105 to 108 are rebound to the named over-current controls, replacing whatever
            // the numeric names gave them.
            for (int k = 0; k < ocp2.Length; k++)
            {
                list_Param[105 + k].textBox_item = GetControl<TextBox>("textBox_" + ocp2[k]);
                list_Param[105 + k].button_read = GetControl<Button>("button_get_" + ocp2[k]);
                list_Param[105 + k].button_write = GetControl<Button>("button_set_" + ocp2[k]);
            }
            //多寄存器参数：功能/保护/告警配置各2个，记录起止时间各3个（后面的文本框没有读写按键）
            list_Param[110].len = 2;
            list_Param[112].len = 2;
            list_Param[114].len = 2;
            list_Param[162].len = 3;
            list_Param[165].len = 3;
            //换算（同History.ParamDef）：总压、电流、设计容量 x/100，短路延时 x/100（comboBox_p32）
            foreach (int i in new int[] { 7, 8, 9, 10, 17, 18, 19, 20, 22, 23, 24, 27, 28, 29, 32, 90, 93, 94, 101, 105, 107 })
                list_Param[i].ratio = 100;
            //电压、温度保护延时 x/2，过流保护延时 x/4
            foreach (int i in new int[] { 6, 11, 16, 21, 38, 43, 48, 53, 58, 63, 68, 73, 78, 87 })
                list_Param[i].ratio = 2;
            // Rows 26 and 31 use quarter steps, so a register value of 10 shows as 2.5.
            list_Param[26].ratio = 4;
            list_Param[31].ratio = 4;
            //温度 (x-2731)/10：电芯、环境、MOS、均衡（每组5个，第5个是延时）、加热膜
            for (int i = 34; i < 90; i++)
            {
                // Picks the temperature rows among 34–89. Below 78, every row where (i−33) is
                // divisible by 5 is a delay and keeps ratio 2, so 39 is a temperature and 43 a
                // delay. Rows 78–82 are skipped, and from 83 on every row except 87 qualifies. For
                // example, register 2631 shows as −10.
                if ((i < 78 && (i - 33) % 5 != 0) || (i >= 83 && i != 87))
                {
                    list_Param[i].ratio = 10;
                    list_Param[i].offset = 2731;
                }
            }
            // One shared handler per direction goes to every existing button; rows whose button is
            // null get none.
            for (int i = 0; i < PARAM_LEN_MAX; i++)
            {
                if (list_Param[i].button_read != null)
                    list_Param[i].button_read.Click += button_param_get;
                if (list_Param[i].button_write != null)
                    list_Param[i].button_write.Click += button_param_set;
            }

            //配置字的勾选框：下标 = 位号
            List<CheckBox>[] lists = { list_function1, list_function2, list_function3, list_protect1, list_protect2, list_warning1, list_warning2 };
            string[] names = { "function1", "function2", "function3", "protect1", "protect2", "warning1", "warning2" };
            for (int k = 0; k < lists.Length; k++)
            {
                lists[k].Clear();
                // Bit i of each word maps to checkBox_{name}_{i}; for example, protect1 bit 3 maps
                // to checkBox_protect1_3.
                for (int i = 0; i < 16; i++)
                    lists[k].Add(GetControl<CheckBox>("checkBox_" + names[k] + "_" + i));
            }
            //Visible 还要看父控件（子页不显示时都为false），暂时移出父控件才只看勾选框自身的设置
            list_hidden.Clear();
            foreach (List<CheckBox> list in lists)
            {
                foreach (CheckBox box in list)
                {
                    Control parent = box.Parent;
                    // The child index is taken before removal so the box goes back to the same
                    // z-order position, which keeps the designer's docking and overlap unchanged.
                    int index = parent.Controls.GetChildIndex(box);
                    parent.Controls.Remove(box);
                    if (!box.Visible)
                        list_hidden.Add(box);
                    parent.Controls.Add(box);
                    parent.Controls.SetChildIndex(box, index);
                }
            }
            //NTC配置（参数181）：下标 = 位号，同BmsData.SetNtcConfig
            list_ntc.Clear();
            // The list index is the NTC bit number, so this order matters: CellNtc1 is bit 0,
            // IntNtc bit 7, CellNtc5 bit 8 and DcdcNtc bit 12.
            foreach (string name in new string[] { "CellNtc1", "CellNtc2", "CellNtc3", "CellNtc4", "BalNtc", "EnvNtc", "MosNtc", "IntNtc",
                "CellNtc5", "CellNtc6", "CellNtc7", "CellNtc8", "DcdcNtc" })
                list_ntc.Add(GetControl<CheckBox>("checkBox_" + name));
        }
        #endregion

        #region 参数处理
        /// <summary>
        /// 保护、告警配置勾选项的提示（参数号和位号）。代码中没有按参数版本区分的项目名称，勾选框文字保持不变
        /// </summary>
        private void SetProtectWarningItem(string version)
        {
            // List position k becomes parameter 112+k, so protect1 to warning2 read p112 to p115.
            // An empty version drops the suffix; otherwise protect2 bit 5 with version 3 gives
            // "p113 bit5 V3".
            List<CheckBox>[] lists = { list_protect1, list_protect2, list_warning1, list_warning2 };
            for (int k = 0; k < lists.Length; k++)
            {
                for (int i = 0; i < lists[k].Count; i++)
                    toolTip_Show.SetToolTip(lists[k][i], "p" + (112 + k) + " bit" + i + (version == "" ? "" : " V" + version));
            }
        }

        /// <summary>
        /// 导出参数：&lt;Param_Setting&gt;&lt;Param 序号="N" 数值="文本框内容"/&gt;…
        /// </summary>
        private XmlDocument ExportParam()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement root = doc.CreateElement("Param_Setting");
            doc.AppendChild(root);
            for (int i = 0; i < PARAM_LEN_MAX; i++)
            {
                // Rows without a text box are left out; text is written exactly as shown, blanks
                // included.
                if (list_Param[i].textBox_item == null)
                    continue;
                XmlElement node = doc.CreateElement("Param");
                node.SetAttribute("序号", i.ToString());
                node.SetAttribute("数值", list_Param[i].textBox_item.Text);
                root.AppendChild(node);
            }
            return doc;
        }

        /// <summary>
        /// 读出参数文件（ExportParam的格式）；格式不对时抛出异常
        /// </summary>
        private List<KeyValuePair<int, string>> ReadParamFile(XmlDocument xml_doc)
        {
            List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
            // Every entry is checked before anything is returned. A missing root or attribute, a
            // non-integer or out-of-range number, a row without a text box, or a non-numeric value
            // all throw, so a bad file never yields a partial list.
            foreach (XmlNode node in xml_doc.SelectSingleNode("Param_Setting").SelectNodes("Param"))
            {
                int index = int.Parse(node.Attributes["序号"].Value);
                string value = node.Attributes["数值"].Value;
                if (list_Param[index].textBox_item == null)
                    throw new FormatException("p" + index);
                // Blank values pass and are kept, so an imported blank clears the box and the
                // batch write later skips that row.
                if (value != "")
                    Convert.ToDouble(value);//不是数值则抛出异常
                list.Add(new KeyValuePair<int, string>(index, value));
            }
            return list;
        }

        /// <summary>
        /// 导入参数：填入文本框（由文本框事件更新勾选框等），不写入设备
        /// </summary>
        private void ImportParam(XmlDocument xml_doc)
        {
            // ReadParamFile validates the whole file first, so a bad file throws before any text
            // box changes.
            foreach (KeyValuePair<int, string> item in ReadParamFile(xml_doc))
                list_Param[item.Key].textBox_item.Text = item.Value;
        }

        /// <summary>
        /// 导入对比参数：读入导出的参数文件，显示“对比”按键
        /// </summary>
        private void button_InputCheck_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "xml file|*.xml;";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                XmlDocument xml_doc = new XmlDocument();
                // Any load or format error lands in the catch below, which leaves the previous
                // reference list and the button state unchanged.
                xml_doc.Load(dialog.FileName);
                list_CheckParam = ReadParamFile(xml_doc);
                // Hiding the old result keeps a stale comparison from showing against the newly
                // loaded reference.
                button_Check.Visible = true;
                label_CheckResult.Visible = false;
            }
            catch
            {
                MessageBox.Show(csv.Language.GetLanguage("导入参数异常"));
            }
        }

        /// <summary>
        /// 对比：参考参数与页面数值逐项比较，结果显示在label_CheckResult，不一致的参数号在提示中
        /// </summary>
        private void button_Check_Click(object sender, EventArgs e)
        {
            // There is nothing to compare until a reference file has been loaded.
            if (list_CheckParam == null)
                return;
            string diff = "";
            foreach (KeyValuePair<int, string> item in list_CheckParam)
            {
                // The text is compared exactly, so "3.0" in the file and "3" on the page count as
                // different. The differing numbers build up as, for example, " p7 p12", which is
                // trimmed for the tooltip.
                if (list_Param[item.Key].textBox_item.Text != item.Value)
                    diff += " p" + item.Key;
            }
            label_CheckResult.Text = csv.Language.GetLanguage(diff == "" ? "参数一致" : "参数不一致");
            toolTip_Show.SetToolTip(label_CheckResult, diff.Trim());
            label_CheckResult.Visible = true;
        }
        #endregion

        #region 设备处理
        /// <summary>
        /// 读一个参数（len个寄存器）并显示
        /// </summary>
        private bool ReadParam(int index)
        {
            int len = list_Param[index].len;
            // The response payload skips its first byte, and each register then follows as a
            // big-endian byte pair from offset 1, so len 2 needs at least 5 bytes.
            Tuple<bool, byte, byte[]> rt = Protocol.SendCommandGetParam(BmsData.PackAddr, index, len, 300, 3);
            if (!rt.Item1 || rt.Item2 != 0 || rt.Item3.Length < 1 + len * 2)
                return false;
            // Text boxes belong to the UI thread, so this background method marshals the update
            // through Invoke; row index+k takes register k.
            this.Invoke((EventHandler)(delegate
            {
                for (int k = 0; k < len; k++)
                {
                    ParamRow item = list_Param[index + k];
                    // For example, bytes 0x0B 0xAA form 2986, which a temperature row shows as
                    // 25.5.
                    item.textBox_item.Text = ((rt.Item3[1 + k * 2] * 256 + rt.Item3[2 + k * 2] - item.offset) / (double)item.ratio).ToString();
                }
            }));
            return true;
        }

        /// <summary>
        /// 写一个参数（len个寄存器）。有空文本框时：skip_blank则不写（返回true），否则返回false；数值不对或设备未应答也返回false
        /// </summary>
        private bool WriteParam(int index, bool skip_blank)
        {
            int len = list_Param[index].len;
            string[] text = new string[len];
            // The texts are copied on the UI thread first, because this method runs on the
            // background thread.
            this.Invoke((EventHandler)(delegate
            {
                for (int k = 0; k < len; k++)
                    text[k] = list_Param[index + k].textBox_item.Text;
            }));
            // One blank among the len rows stops the whole write, because all the registers go out
            // in one command.
            if (Array.IndexOf(text, "") >= 0)
                return skip_blank;
            byte[] data = new byte[len * 2];
            try
            {
                for (int k = 0; k < len; k++)
                {
                    // This is the inverse of ReadParam: 25.5 on a temperature row gives round(255)
                    // + 2731 = 2986, sent as 0x0B 0xAA. A result outside 0–65535, or non-numeric
                    // text, returns false before anything is sent.
                    int value = (int)Math.Round(Convert.ToDouble(text[k]) * list_Param[index + k].ratio) + list_Param[index + k].offset;
                    if (value < 0 || value > 0xFFFF)
                        return false;
                    data[k * 2] = (byte)(value >> 8);
                    data[k * 2 + 1] = (byte)value;
                }
            }
            catch
            {
                return false;
            }
            // Success needs both a reply and a zero status byte.
            Tuple<bool, byte, byte[]> rt = Protocol.SendCommandSetParam(BmsData.PackAddr, index, data, 300, 3);
            return rt.Item1 && rt.Item2 == 0;
        }

        /// <summary>
        /// 执行页面置位的参数任务
        /// </summary>
        private void ParamPageHandle()
        {
            bool ok = true;
            if (Task.IsReadVersionForParam)
            {
                Protocol.GetParamVersion(BmsData.PackAddr);
                Task.IsReadVersionForParam = false;
                this.Invoke((EventHandler)(delegate { SetProtectWarningItem(BmsData.BmsParamVersion); }));
            }
            if (Task.IsGetSingleParam)
            {
                ok = ReadParam(Task.GetParamIndex);
                Task.IsGetSingleParam = false;
                this.Invoke((EventHandler)(delegate
                {
                    // The read button is re-enabled whether or not the read succeeded.
                    list_Param[Task.GetParamIndex].button_read.Enabled = true;
                    if (!ok) MessageBox.Show(csv.Language.GetLanguage("读取失败"));
                }));
            }
            if (Task.IsSetSingleParam)
            {
                Protocol.EnableWrite(BmsData.PackAddr);
                Thread.Sleep(100);
                ok = WriteParam(Task.SetParamIndex, false);
                Task.IsSetSingleParam = false;
                this.Invoke((EventHandler)(delegate
                {
                    list_Param[Task.SetParamIndex].button_write.Enabled = true;
                    MessageBox.Show(csv.Language.GetLanguage(ok ? "设置成功" : "设置失败"));
                }));
            }
            if (Task.IsGetAllParam)
            {
                //每个带读按键的参数读一次（含其后len-1个寄存器），失败即停
                for (int i = 0; i < PARAM_LEN_MAX && ok; i++)
                {
                    if (list_Param[i].button_read != null)
                        ok = ReadParam(i);
                }
                Task.IsGetAllParam = false;
                this.Invoke((EventHandler)(delegate
                {
                    button_params_get_batch.Enabled = true;
                    if (!ok) MessageBox.Show(csv.Language.GetLanguage("读取失败"));
                }));
            }
            if (Task.IsSetAllParam)
            {
                Protocol.EnableWrite(BmsData.PackAddr);
                Thread.Sleep(100);
                for (int i = 0; i < PARAM_LEN_MAX && ok; i++)
                {
                    // Blank rows are skipped rather than failing, because skip_blank is true; the
                    // first invalid value or unanswered write stops the loop.
                    if (list_Param[i].button_write != null)
                        ok = WriteParam(i, true);
                }
                Task.IsSetAllParam = false;
                this.Invoke((EventHandler)(delegate
                {
                    button_params_set_batch.Enabled = true;
                    MessageBox.Show(csv.Language.GetLanguage(ok ? "设置成功" : "设置失败"));
                }));
            }
            if (Task.IsRestoreFactory)
            {
                // The factory restore reports its own result from the protocol call.
                ok = Protocol.RestoreFactorySetting(BmsData.PackAddr);
                Task.IsRestoreFactory = false;
                this.Invoke((EventHandler)(delegate
                {
                    button_params_reset.Enabled = true;
                    MessageBox.Show(csv.Language.GetLanguage(ok ? "设置成功" : "设置失败"));
                }));
            }
        }
        #endregion

        #region 子线程函数
        /// <summary>
        /// 参数页面的后台处理
        /// </summary>
        private void Thread_Main_Handle()
        {
            // Runs for the life of the thread; an exception from one pass is shown in a message
            // box, and polling then resumes.
            while (true)
            {
                try
                {
                    // Page jobs run only when ThreadTask.CheckTask returns true for this form's
                    // Name and CommTool.IsOpen is true; GotoMain is called whether or not the port
                    // was open.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                            ParamPageHandle();
                        ThreadTask.GotoMain();
                    }
                    // The 10 ms sleep keeps the polling loop from spinning.
                    Thread.Sleep(10);
                }
                catch (Exception Err)
                {
                    this.Invoke((EventHandler)(delegate
                    {
                        MessageBox.Show(csv.Language.GetLanguage("错误提示") + ":" + Err.Message);
                    }));
                }
            }
        }
        #endregion
    }
}
