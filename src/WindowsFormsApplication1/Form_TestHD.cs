/*
 * Edits the battery-swap test setup in two grids whose rows follow ItemTable and StandardTable row
 * for row. The right grid is filled by reflection from the public fields of HdTestData.Standrds
 * that StandardTable names. The left grid's standard column is rendered from the ItemTable
 * templates by replacing each {Field} with the right grid's current text. Each time the form
 * becomes visible it reloads HdTest_Config.xml into both grids and locks cells by mode and
 * IsAdmin. OK converts every value first; only if all succeed does it write them back, rebuild
 * HdTestData.ListHdTestItem, save the XML, set IsOK and close.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 换电测试项目配置界面：左表为测试项和启用，右表为测试标准（HdTestData.Standrds），确定后写入HdTestData并保存到文件
    /// </summary>
    public partial class Form_TestHD : Form
    {
        /// <summary>
        /// 测试项目是否配置完成（确定）
        /// </summary>
        public static bool IsOK = false;

        /// <summary>
        /// 是否以管理员权限打开（工厂测试模式下非管理员只能改测试员、工单、数量和自动测试）
        /// </summary>
        public static bool IsAdmin = false;

        #region 配置表
        /// <summary>
        /// 测试项名称和标准显示，{字段名}取右表中该参数的值
        /// </summary>
        private static readonly string[,] ItemTable =
        {
            { "测试电池编码", "" },
            { "测试电池编码前缀", "{BatIdPrefix}" },
            { "测试电池编码长度", "{BatIdLen}" },
            { "测试编码日期差", "≤{BatIdDateDiff}天" },
            { "测试BMS SN1", "" },
            { "工序校验", "校验成功" },
            { "半成品测试", "正常" },
            { "测试工位", "{BrivaDorMode}" },
            { "测试蜂鸣器", "正常" },
            { "测试设计容量", "{DesignCap}" },
            { "测试串数", "{CellNum}" },
            { "测试BMS状态", "无告警、保护、故障" },
            { "测试BMS软件版本", "{BmsSoftVersion}" },
            { "测试DTU软件版本", "{DtuSoftVersion}" },
            { "测试SOC", "{SocMin}~{SocMax}" },
            { "测试SOH", "{SohMin}~{SohMax}" },
            { "测试总压", "{PackVolMin}~{PackVolMax}" },
            { "测试电芯温度", "{CellTempMin}~{CellTempMax}" },
            { "测试环境温度", "{EnvTempMin}~{EnvTempMax}" },
            { "测试MOS温度", "{MosTempMin}~{MosTempMax}" },
            { "测试电池温度温差", "<{DifTemp}" },
            { "测试静态压差", "<{NowVolDif}" },
            { "测试历史最大压差", "<{HisVolDif}" },
            { "测试循环次数", "{CycleMin}~{CycleMax}" },
            { "测试信号强度", ">{Signal}" },
            { "测试定位", "已定位" },
            { "测试经度", "{LongitudeMin}~{LongitudeMax}" },
            { "测试纬度", "{LatitudeMin}~{LatitudeMax}" },
            { "测试TSMART登录", "登录成功" },
            { "测试平台登录", "已登录" },
            { "测试IMEI", "≥10位" },
            { "测试ICCID", "20位" },
            { "测试蓝牙", "鉴权成功" },
            { "设置功能配置", "{SetFunction}" },
            { "设置IP地址", "{DtuIp}" },
            { "设置一线通协议", "{IsdnProtocolIndex}" },
            { "测试RTC", "±5分钟" },
            { "测试休眠", "休眠成功" },
            { "测试485", "成功" },
            { "测试上传MES", "上传成功" },
            { "测试保存", "成功" },
        };

        /// <summary>
        /// 测试标准：HdTestData.Standrds 的字段名和显示名
        /// </summary>
        private static readonly string[,] StandardTable =
        {
            { "TestControler", "测试员" },
            { "WorkOrderNumber", "工单号" },
            { "TestNum", "本次测试数量" },
            { "IsAutoTest", "扫码后自动测试" },
            { "BrivaDorMode", "工位" },
            { "MesFilePath", "MES地址" },
            { "BatIdPrefix", "电池编码前缀" },
            { "BatIdLen", "电池编码长度" },
            { "BatIdDateDiff", "编码日期差上限(天)" },
            { "DesignCap", "设计容量" },
            { "CellNum", "串数" },
            { "BmsSoftVersion", "BMS软件版本(逗号分隔)" },
            { "DtuSoftVersion", "DTU软件版本" },
            { "SocMin", "SOC下限" },
            { "SocMax", "SOC上限" },
            { "SohMin", "SOH下限" },
            { "SohMax", "SOH上限" },
            { "PackVolMin", "总压下限" },
            { "PackVolMax", "总压上限" },
            { "CellTempMin", "电芯温度下限" },
            { "CellTempMax", "电芯温度上限" },
            { "EnvTempMin", "环境温度下限" },
            { "EnvTempMax", "环境温度上限" },
            { "MosTempMin", "MOS温度下限" },
            { "MosTempMax", "MOS温度上限" },
            { "DifTemp", "温差上限" },
            { "NowVolDif", "静态压差上限(mV)" },
            { "HisVolDif", "历史最大压差上限(mV)" },
            { "CycleMin", "循环次数下限" },
            { "CycleMax", "循环次数上限" },
            { "Signal", "信号强度下限" },
            { "LongitudeMin", "经度下限" },
            { "LongitudeMax", "经度上限" },
            { "LatitudeMin", "纬度下限" },
            { "LatitudeMax", "纬度上限" },
            { "DtuIp", "DTU服务器IP" },
            { "IsdnProtocolIndex", "一线通协议序号" },
            { "FuncChgMatching", "充电匹配" },
            { "FuncStaticSleep", "静置休眠" },
            { "FuncArcProtect", "防打火" },
            { "FuncSocProtect", "SOC保护" },
            { "FuncFactoryPattern", "工厂模式" },
            { "FuncAntiTheft", "防盗" },
            { "FuncDsgMatching", "放电匹配" },
            { "Area", "出货客户" },
            { "Province", "出货省份" },
            { "City", "出货城市" },
        };

        /// <summary>
        /// 工厂测试模式下非管理员可修改的参数
        /// </summary>
        private static readonly string[] OperatorFields = { "TestControler", "WorkOrderNumber", "TestNum", "IsAutoTest" };

        /// <summary>
        /// 功能配置，顺序同 Protocol.SetFunction 的参数
        /// </summary>
        private static readonly string[] FuncFields = { "FuncChgMatching", "FuncStaticSleep", "FuncArcProtect", "FuncSocProtect", "FuncFactoryPattern", "FuncAntiTheft", "FuncDsgMatching" };

        /// <summary>
        /// 配置文件，与注册信息同目录
        /// </summary>
        private string FilePath
        {
            // LoadConfig and SaveConfig both use this one path inside PublicTask.SysInfoPath.
            get { return Path.Combine(PublicTask.SysInfoPath, "HdTest_Config.xml"); }
        }
        #endregion

        public Form_TestHD()
        {
            InitializeComponent();
            InitControl();
            // Handlers are attached only after the rows exist, so filling cells in InitControl
            // does not run ShowStandards, which looks up rows by table index.
            InitEventHandle();
        }

        #region 初始化
        /// <summary>
        /// 按配置表建两张表，参数初值取 HdTestData.Standrds，开关量用勾选框
        /// </summary>
        private void InitControl()
        {
            // Each left row starts with empty standard text and the enable box cleared; LoadConfig
            // and ShowStandards fill them later.
            for (int i = 0; i < ItemTable.GetLength(0); i++)
            {
                dataGridView_item.Rows.Add(ItemTable[i, 0], "", false);
            }
            for (int i = 0; i < StandardTable.GetLength(0); i++)
            {
                // Each StandardTable name must be a public field of TestStandardsClass; otherwise
                // GetField returns null and GetValue below throws, so the form cannot be built.
                FieldInfo field = typeof(HdTestData.TestStandardsClass).GetField(StandardTable[i, 0]);
                object value = field.GetValue(HdTestData.Standrds);
                // Invariant culture writes decimals with a dot, which matches the invariant parse
                // in button_ok_Click.
                int row = dataGridView_standard.Rows.Add(StandardTable[i, 1], Convert.ToString(value, CultureInfo.InvariantCulture));
                // Bool fields get a checkbox cell holding the bool itself; LoadConfig and
                // GetFunctionText rely on this cell type.
                if (field.FieldType == typeof(bool))
                {
                    dataGridView_standard.Rows[row].Cells[1] = new DataGridViewCheckBoxCell();
                    dataGridView_standard.Rows[row].Cells[1].Value = value;
                }
            }
        }

        private void InitEventHandle()
        {
            this.VisibleChanged += Form_TestHD_VisibleChanged;
            dataGridView_standard.CellValueChanged += dataGridView_standard_CellValueChanged;
            button_ok.Click += button_ok_Click;
            button_cancel.Click += button_cancel_Click;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 每次打开时从文件重新读取（取消的修改不保留），并按权限设置可编辑项
        /// </summary>
        private void Form_TestHD_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form hides, and only showing it reloads.
            if (this.Visible)
            {
                LoadConfig();
                // In factory test mode without IsAdmin, the enable column and every standard
                // except those in OperatorFields are locked; for example 工单号 stays editable while
                // SOC下限 does not. Outside that mode everything is editable.
                bool readOnly = ProjectInfo.IsFactoryTestMode() && !IsAdmin;
                Column_item_test.ReadOnly = readOnly;
                for (int i = 0; i < StandardTable.GetLength(0); i++)
                {
                    dataGridView_standard.Rows[i].Cells[1].ReadOnly = readOnly && Array.IndexOf(OperatorFields, StandardTable[i, 0]) < 0;
                }
                ShowStandards();
            }
        }

        private void dataGridView_standard_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any edit in the right grid re-renders every left standard text, so the preview
            // follows the typed values.
            ShowStandards();
        }

        /// <summary>
        /// 确定：参数全部格式正确才写入 Standrds，再重建测试项列表并保存
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell being edited, so a value still in its editor is read too.
            dataGridView_item.EndEdit();
            dataGridView_standard.EndEdit();
            // The first pass only converts. On the first bad value it reports that parameter's
            // display name and returns before any field of Standrds changes.
            object[] values = new object[StandardTable.GetLength(0)];
            for (int i = 0; i < values.Length; i++)
            {
                FieldInfo field = typeof(HdTestData.TestStandardsClass).GetField(StandardTable[i, 0]);
                object value = dataGridView_standard.Rows[i].Cells[1].Value;
                try
                {
                    // A bool field takes true only when the cell holds the bool true. Other values
                    // are trimmed and converted to the field type with invariant culture: " 3.5 "
                    // for a double field gives 3.5, while "abc" or an empty cell for a numeric
                    // field throws and stops the save.
                    values[i] = (field.FieldType == typeof(bool)) ? (object)(value is bool && (bool)value) :
                        Convert.ChangeType(Convert.ToString(value, CultureInfo.InvariantCulture).Trim(), field.FieldType, CultureInfo.InvariantCulture);
                }
                catch
                {
                    MessageBox.Show(csv.Language.GetLanguage("参数格式错误") + ":" + StandardTable[i, 1]);
                    return;
                }
            }
            // The second pass stores the converted values in Standrds by reflection.
            for (int i = 0; i < values.Length; i++)
            {
                typeof(HdTestData.TestStandardsClass).GetField(StandardTable[i, 0]).SetValue(HdTestData.Standrds, values[i]);
            }
            // SetFunction is not in StandardTable; it is filled from the current checkbox states
            // as text.
            HdTestData.Standrds.SetFunction = GetFunctionText();

            // Re-rendering first makes the Standards text copied into each test item match the
            // values just stored.
            ShowStandards();
            // The list is rebuilt with one entry per ItemTable row, in table order, and both Name
            // and Item get the row name.
            HdTestData.ListHdTestItem.Clear();
            for (int i = 0; i < ItemTable.GetLength(0); i++)
            {
                HdTestData.ListHdTestItem.Add(new HdTestData.HdTestInfo
                {
                    Name = ItemTable[i, 0],
                    Item = ItemTable[i, 0],
                    IsTest = IsChecked(dataGridView_item.Rows[i].Cells[2]),
                    Standards = Convert.ToString(dataGridView_item.Rows[i].Cells[1].Value),
                });
            }
            // The file receives the grid contents as typed, so an untrimmed value is saved with
            // its spaces and is trimmed again at the next OK.
            SaveConfig();
            IsOK = true;
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Cancel writes nothing to Standrds or to the file.
            this.Close();
        }
        #endregion

        #region 内部函数
        private static bool IsChecked(DataGridViewCell cell)
        {
            // A null or non-bool value counts as unchecked.
            return cell.Value is bool && (bool)cell.Value;
        }

        /// <summary>
        /// A linear search of column 0 with exact string comparison, returning the first match or
        /// -1 when the name is absent.
        /// </summary>
        private static int IndexOf(string[,] table, string name)
        {
            for (int i = 0; i < table.GetLength(0); i++)
            {
                if (table[i, 0] == name)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 功能配置的显示文字，例如"充电匹配开 静置休眠关 ..."
        /// </summary>
        private string GetFunctionText()
        {
            string text = "";
            // The order of FuncFields sets the order of the text, and each entry must exist in
            // StandardTable or the row index is -1.
            foreach (string name in FuncFields)
            {
                int row = IndexOf(StandardTable, name);
                // This reads the checkbox in the right grid, not Standrds, so the text reflects
                // edits that are not saved yet.
                text += StandardTable[row, 1] + (IsChecked(dataGridView_standard.Rows[row].Cells[1]) ? "开 " : "关 ");
            }
            return text.Trim();
        }

        /// <summary>
        /// 按右表的当前值刷新左表的标准列
        /// </summary>
        private void ShowStandards()
        {
            for (int i = 0; i < ItemTable.GetLength(0); i++)
            {
                // Each {Name} becomes the right grid text for that StandardTable field, and
                // {SetFunction} becomes the function text. With SocMin 20 and SocMax 100,
                // "{SocMin}~{SocMax}" becomes "20~100". Templates without braces, such as "校验成功",
                // stay as they are.
                dataGridView_item.Rows[i].Cells[1].Value = Regex.Replace(ItemTable[i, 1], @"\{(\w+)\}", m =>
                    m.Groups[1].Value == "SetFunction" ? GetFunctionText() :
                    Convert.ToString(dataGridView_standard.Rows[IndexOf(StandardTable, m.Groups[1].Value)].Cells[1].Value, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// 读取配置文件到两张表；无文件或文件损坏时保持表中的值
        /// </summary>
        private void LoadConfig()
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                // A missing file or malformed XML falls to the empty catch, and values applied
                // before the failure stay in the grids.
                xml.LoadXml(File.ReadAllText(FilePath));
                foreach (XmlElement node in xml.SelectNodes("HdTest/Item"))
                {
                    // Entries are matched by name, not position, so unknown or missing names are
                    // skipped.
                    int i = IndexOf(ItemTable, node.GetAttribute("Name"));
                    if (i >= 0)
                    {
                        // Only the IsTest flag is restored; the standard text is rebuilt by
                        // ShowStandards.
                        dataGridView_item.Rows[i].Cells[2].Value = node.GetAttribute("IsTest") == "True";
                    }
                }
                foreach (XmlElement node in xml.SelectNodes("HdTest/Standard"))
                {
                    int i = IndexOf(StandardTable, node.GetAttribute("Name"));
                    if (i >= 0)
                    {
                        DataGridViewCell cell = dataGridView_standard.Rows[i].Cells[1];
                        // A checkbox cell gets true only for the text "True", which is what
                        // bool.ToString writes in SaveConfig. Other cells get the raw text, which
                        // is checked only on OK.
                        cell.Value = (cell is DataGridViewCheckBoxCell) ? (object)(node.GetAttribute("Value") == "True") : node.GetAttribute("Value");
                    }
                }
            }
            catch
            {
                //无配置文件
            }
        }

        /// <summary>
        /// 保存两张表到配置文件
        /// </summary>
        private void SaveConfig()
        {
            // The whole file is rebuilt from the grids and replaces the old one: an HdTest root
            // with one Item per ItemTable row, then one Standard per StandardTable row.
            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement("HdTest");
            xml.AppendChild(root);
            for (int i = 0; i < ItemTable.GetLength(0); i++)
            {
                XmlElement node = xml.CreateElement("Item");
                node.SetAttribute("Name", ItemTable[i, 0]);
                node.SetAttribute("IsTest", IsChecked(dataGridView_item.Rows[i].Cells[2]).ToString());
                root.AppendChild(node);
            }
            for (int i = 0; i < StandardTable.GetLength(0); i++)
            {
                XmlElement node = xml.CreateElement("Standard");
                node.SetAttribute("Name", StandardTable[i, 0]);
                node.SetAttribute("Value", Convert.ToString(dataGridView_standard.Rows[i].Cells[1].Value, CultureInfo.InvariantCulture));
                root.AppendChild(node);
            }
            xml.Save(FilePath);
        }
        #endregion
    }
}
