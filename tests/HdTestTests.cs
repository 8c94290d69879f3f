/*
 * Drives the battery-swap test page Form_ZaldaTiaTest through its buttons and grids, the way an
 * operator would, against the board behind BoardFixture. It checks what reaches the board, the
 * result grid, the daily count file, the Excel record and an MES server. The page is built once
 * and reused across tests, while the constructor resets the board, language, role and company
 * before every test. Helpers click buttons, fill text boxes, configure items through the modal
 * Form_TestHD dialog, and wait for the result label. MesStandIn starts the MesServer process,
 * reads its URL from the first output line, and queues every later line so tests can take the next
 * check or upload request.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BMS_TOOL;
using Newtonsoft.Json.Linq;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using WindowsFormsApplication1;
using Xunit;

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// 换电测试页（Form_ZaldaTiaTest）：按钮经后台线程对替身板读写，出厂测试、记录、计数和 MES 上传
    /// </summary>
    [Collection("Board")]
    public class HdTestTests
    {
        readonly BoardFixture board;
        /// <summary>
        /// Static because xUnit creates a new class instance for every test, and the page must
        /// outlive those instances.
        /// </summary>
        static Form_ZaldaTiaTest page;

        /// <summary>替身板出厂值：电池编码、16 节 3300~3315mV</summary>
        const string BoardId = "BAT001000000000001";

        /// <summary>
        /// Runs before every test. Board values, language pack, role, user company and the
        /// super-permission flag go back to defaults, so each test starts from the same state. The
        /// user company set here matches the battery company most tests write, so the company check
        /// passes.
        /// </summary>
        public HdTestTests(BoardFixture board)
        {
            this.board = board;
            board.Reset();
            PublicTask.Init();
            csv.Language.Init_Language_Pack();
            csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
            EnrollInfo.Property = "管理员";
            EnrollInfo.UserCompany = "garlavan";
            Form_ZaldaTiaTest.Task.IsSuperPermissions = false;
            // 页面的后台线程按页面名取任务，只建一次
            if (page == null)
            {
                page = Ui.Page(() => new Form_ZaldaTiaTest());
                Ui.Run(page.FormInit);
            }
            Ui.Select(page.Name);
            // Pending messages are taken, so message waits in the test only see what the test
            // itself raised.
            Ui.TakeMessages();
        }

        #region 工具
        static T Get<T>(Control owner, string name) where T : Control
        {
            // Searches child controls recursively. Indexing [0] throws IndexOutOfRangeException
            // when no control has that name, and the cast throws when the control is of another
            // type.
            return (T)owner.Controls.Find(name, true)[0];
        }

        static void Click(string button)
        {
            // PerformClick only starts the handler. Buttons that hand work to the background
            // thread return before the board is touched, so callers then wait on a message or on
            // the button being enabled again.
            Ui.Run(() => Get<Button>(page, button).PerformClick());
        }

        static void SetText(string box, string text)
        {
            Ui.Run(() => Get<TextBox>(page, box).Text = text);
        }

        /// <summary>电池所属公司（0xD6 前 20 字节）用程序自己的 SetBatFirmName 写入替身</summary>
        static void SetBatteryCompany(string company)
        {
            // Goes through the program's own SetBatFirmName for pack address 1, so the company
            // bytes are in the format the page reads back. The assertion fails if the write call
            // returns false.
            Assert.True(Tool.Call("SetBatFirmName", 1, company));
        }

        /// <summary>像操作员那样读一次编码：SecurityCheck 读出 BMS 模式</summary>
        static void ReadId()
        {
            Click("button_hd_get_id");
            // Finished when the read button is enabled again and the code box is not empty. The
            // assertion fails if that does not happen within the wait's timeout.
            Assert.True(Ui.WaitFor(() => Get<Button>(page, "button_hd_get_id").Enabled && Get<TextBox>(page, "textBox_id").Text != ""));
        }

        /// <summary>
        /// 经测试项配置对话框（Form_TestHD）配置：只启用 items，参数按显示名填写；对话框模态，所以从另一线程点按钮
        /// </summary>
        static void Configure(string[] items, Dictionary<string, object> standards)
        {
            // The click opens Form_TestHD modally and blocks until it closes. It therefore runs on
            // its own thread, while this thread fills the dialog's grids and presses OK.
            var opener = new Thread(() => Ui.Run(() => Get<Button>(page, "button_hd_input_test").PerformClick()));
            opener.Start();
            Assert.True(Ui.WaitFor(() => page.Form_TestHD.Visible));
            Ui.Run(() =>
            {
                var itemGrid = Get<DataGridView>(page.Form_TestHD, "dataGridView_item");
                foreach (DataGridViewRow row in itemGrid.Rows)
                    if (!row.Cells[2].ReadOnly) row.Cells[2].Value = items.Contains((string)row.Cells[0].Value);
                var standardGrid = Get<DataGridView>(page.Form_TestHD, "dataGridView_standard");
                foreach (DataGridViewRow row in standardGrid.Rows)
                {
                    object v;
                    // Parameters are matched by the display name in column 0 and written to column
                    // 1. Rows whose name is not in standards keep their current value.
                    if (standards.TryGetValue((string)row.Cells[0].Value, out v)) row.Cells[1].Value = v;
                }
                Get<Button>(page.Form_TestHD, "button_ok").PerformClick();
            });
            // The opener thread ends only after OK closes the dialog. If it has not ended within 5
            // s, the test fails.
            Assert.True(opener.Join(5000));
            Assert.True(Form_TestHD.IsOK);
        }

        /// <summary>替身板出厂值全部在限内的参数</summary>
        static Dictionary<string, object> GoodStandards()
        {
            // Limits chosen so the board's default values pass. Sixteen cells of 3300 to 3315 mV
            // sum to 52920 mV, so the total of 52.92 V lies inside 50 to 55. The empty MES address
            // is replaced by tests that upload.
            return new Dictionary<string, object>
            {
                { "测试员", "张三" }, { "工单号", "WO-001" }, { "本次测试数量", "100" }, { "扫码后自动测试", false },
                { "MES地址", "" }, { "电池编码前缀", "BAT" }, { "电池编码长度", "18" },
                { "串数", "16" }, { "SOC下限", "50" }, { "SOC上限", "100" },
                { "总压下限", "50" }, { "总压上限", "55" }, { "电芯温度下限", "10" }, { "电芯温度上限", "45" },
            };
        }

        /// <summary>
        /// Nine items that the board's default values pass. The same array is reused to check what
        /// Configure enabled and what a new dialog reloads.
        /// </summary>
        static readonly string[] BasicItems = { "测试电池编码", "测试电池编码前缀", "测试电池编码长度", "测试串数", "测试SOC", "测试总压", "测试电芯温度", "测试485", "测试保存" };

        /// <summary>输入编码、开始测试、等结果（"OK"/"NG"）</summary>
        static string RunTest(string id, int ms = 30000)
        {
            SetText("textBox_id", id);
            Click("button_OnekeySet");
            // Finished when IsTestGo is off and the result label shows text. The default wait is
            // 30 s, after which the assertion fails.
            Assert.True(Ui.WaitFor(() => !Form_ZaldaTiaTest.Task.IsTestGo && Get<Label>(page, "label_hd_result").Text != "", ms));
            return Ui.Run(() => Get<Label>(page, "label_hd_result").Text);
        }

        /// <summary>测试表中某项的 结果 和 PASS/FAIL</summary>
        static Tuple<string, string> Row(string item)
        {
            return Ui.Run(() =>
            {
                // Column 0 is the item name, column 2 the measured result and column 3 PASS or
                // FAIL. Returns null when the item has no row, so reading Item1 in a caller then
                // throws.
                foreach (DataGridViewRow row in Get<DataGridView>(page, "dataGridView_hd_test_show").Rows)
                    if ((string)row.Cells[0].Value == item) return Tuple.Create(Convert.ToString(row.Cells[2].Value), Convert.ToString(row.Cells[3].Value));
                return null;
            });
        }

        /// <summary>结果应为 OK；否则列出失败项和结果</summary>
        static void AssertOk(string result)
        {
            // On failure, the message lists each FAIL row with its measured value, so the test
            // output names what went wrong.
            Assert.True(result == "OK", result + ": " + string.Join("; ", FailedItems().Select(x => x + " " + Row(x).Item1)));
        }

        static List<string> FailedItems()
        {
            return Ui.Run(() => Get<DataGridView>(page, "dataGridView_hd_test_show").Rows.Cast<DataGridViewRow>()
                .Where(r => Convert.ToString(r.Cells[3].Value) == "FAIL").Select(r => (string)r.Cells[0].Value).ToList());
        }
        #endregion

        [Fact]
        public void BatteryCodeWriteReachesBoardAndReadsBack()
        {
            // J2 写编码（非管理员：先写电池所属公司，再写编码、读回比较）
            EnrollInfo.Property = "供应商";
            SetBatteryCompany("garlavan");
            SetText("textBox_id", "HD5020240601000123");
            Click("button_hd_set_id");
            // Waits up to 15 s because the write runs on the background thread and includes
            // writing the company check, the code and a read-back.
            Assert.True(Ui.WaitMessage("设置成功", 15000));
            // J1 读编码：从替身读回
            BmsData.Pack[1].BatId = "";
            ReadId();
            Assert.Equal("HD5020240601000123", Ui.Run(() => Get<TextBox>(page, "textBox_id").Text));
            // Reading the code also sets BmsData.BmsMode. The board's default model gives HD50_V1.
            Assert.Equal(EnumBmsMode.HD50_V1, BmsData.BmsMode);
        }

        [Fact]
        public void WritingCodeToOtherCompanysBatteryIsRefused()
        {
            // 非管理员不能改别家电池的编码；错误的 4 位解锁码不改公司
            EnrollInfo.Property = "供应商";
            SetBatteryCompany("othercorp");
            SetText("textBox_id", "HD5020240601000999");
            Click("button_hd_set_id");
            Assert.True(Ui.WaitMessage("当前上位机用户和电池所属公司不匹配", 15000));
            SetText("textBox_id", "0000");
            Click("button_hd_set_id");
            Assert.True(Ui.WaitMessage("设置失败", 15000));
            // Company and code are read straight from the board with the program's own calls. This
            // shows that neither refused write reached the board.
            Assert.True(Tool.Call("GetBatFirmInfo", 1));
            Assert.Equal("othercorp", BmsData.CompanyName);
            Assert.True(Tool.Call("GetDeviceID", EnumBmsMode.HD50_V1, 1));
            Assert.Equal(BoardId, BmsData.Pack[1].BatId);
        }

        [Fact]
        public void FeatureSwitchesRoundTrip()
        {
            string[] boxes = { "checkBox_charger_match", "checkBox_sleep", "checkBox_arc_protect", "checkBox_SocPretect", "checkBox_FactoryPattern", "checkBox_anti_theft", "checkBox_DsgMatch" };
            Click("button_hd_get_func");
            Assert.True(Ui.WaitFor(() => Get<Button>(page, "button_hd_get_func").Enabled));
            bool[] read = Ui.Run(() => boxes.Select(b => Get<CheckBox>(page, b).Checked).ToArray());
            // Every switch is inverted, so the round trip fails if set or get ignores any single
            // box.
            bool[] want = read.Select(b => !b).ToArray();
            Ui.Run(() => { for (int i = 0; i < boxes.Length; i++) Get<CheckBox>(page, boxes[i]).Checked = want[i]; });
            Click("button_hd_set_func");
            Assert.True(Ui.WaitMessage("设置成功", 15000));
            // All boxes are cleared before the read-back, so the final values must come from the
            // board and not from what the test set.
            Ui.Run(() => { foreach (var b in boxes) Get<CheckBox>(page, b).Checked = false; });
            Click("button_hd_get_func");
            Assert.True(Ui.WaitFor(() => Get<Button>(page, "button_hd_get_func").Enabled));
            Assert.Equal(want, Ui.Run(() => boxes.Select(b => Get<CheckBox>(page, b).Checked).ToArray()));
        }

        [Fact]
        public void TestItemConfigurationIsKeptForNextStart()
        {
            Configure(BasicItems, GoodStandards());
            // 41 is the total count of test items in HdTestData, enabled or not. Only the nine
            // basic items may have IsTest set.
            Assert.Equal(41, HdTestData.ListHdTestItem.Count);
            Assert.Equal(BasicItems.OrderBy(x => x), HdTestData.ListHdTestItem.Where(x => x.IsTest).Select(x => x.Name).OrderBy(x => x));
            // The SOC limits 50 and 100 are joined as 50~100 in the item's Standards text. The
            // pack voltage upper limit 55 is parsed into Standrds.PackVolMax.
            Assert.Equal("50~100", HdTestData.HdTestItem("测试SOC").Standards);
            Assert.Equal(55.0, HdTestData.Standrds.PackVolMax);
            // The result grid gets one row per enabled item only, nine here.
            Assert.Equal(BasicItems.Length, Ui.Run(() => Get<DataGridView>(page, "dataGridView_hd_test_show").Rows.Count));
            Assert.True(Ui.Run(() => Get<Button>(page, "button_OnekeySet").Enabled));
            // 下次启动：新的对话框从文件读出同样的配置
            var shown = Ui.Run(() =>
            {
                // A newly built dialog shares no state with the first one, so the enabled items
                // and the SOC text it shows must come from the saved configuration.
                var again = new Form_TestHD();
                again.Show();
                var grid = Get<DataGridView>(again, "dataGridView_item");
                var on = grid.Rows.Cast<DataGridViewRow>().Where(r => (bool)r.Cells[2].Value).Select(r => (string)r.Cells[0].Value).ToList();
                var soc = (string)grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "测试SOC").Cells[1].Value;
                again.Close();
                return Tuple.Create(on, soc);
            });
            Assert.Equal(BasicItems.OrderBy(x => x), shown.Item1.OrderBy(x => x));
            Assert.Equal("50~100", shown.Item2);

            // 不测电池编码时，输入的编码不写进别的项的行
            Configure(BasicItems.Skip(1).ToArray(), GoodStandards());
            SetText("textBox_id", BoardId);
            Assert.DoesNotContain(BoardId, Ui.Run(() => Get<DataGridView>(page, "dataGridView_hd_test_show").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToList()));
        }

        [Fact]
        public void FactoryTestPassesWritesRecordAndCounts()
        {
            SetBatteryCompany("garlavan");
            ReadId();
            Configure(BasicItems, GoodStandards());
            // The counter is read before the run, so the check is relative and does not depend on
            // runs in earlier tests.
            int pass = page.TodayPassCount;
            AssertOk(RunTest(BoardId));
            Assert.Empty(FailedItems());
            // 52.92 is 3300 + 3301 + … + 3315 = 52920 mV, shown in volts with two decimals.
            Assert.Equal(Tuple.Create("52.92", "PASS"), Row("测试总压"));
            Assert.Equal(Tuple.Create("成功", "PASS"), Row("测试保存"));
            Assert.Equal(pass + 1, page.TodayPassCount);
            // 今日统计文件
            var xml = new XmlDocument();
            xml.LoadXml(File.ReadAllText(Path.Combine(PublicTask.SysInfoPath, "Today_Count.xml")));
            Assert.Equal((pass + 1).ToString(), ((XmlElement)xml.SelectSingleNode("TodayCount")).GetAttribute("OK"));
            // Excel 记录：最后一行是这次测试
            string file = Path.Combine(Application.StartupPath, "Test Records", "测试记录_" + DateTime.Now.ToString("yyyy-MM-dd") + ".xlsx");
            using (var fs = File.OpenRead(file))
            {
                var sheet = new XSSFWorkbook(fs).GetSheet("测试记录");
                var head = sheet.GetRow(0).Cells.Select(c => c.StringCellValue).ToList();
                var last = sheet.GetRow(sheet.LastRowNum);
                Assert.Equal(BoardId, last.GetCell(head.IndexOf("电池编码")).StringCellValue);
                Assert.Equal("OK", last.GetCell(head.IndexOf("测试结论")).StringCellValue);
                Assert.Equal("52.92", last.GetCell(head.IndexOf("测试总压")).StringCellValue);
            }
        }

        [Fact]
        public void FactoryTestWithPackOutsideLimitEndsNg()
        {
            SetBatteryCompany("garlavan");
            ReadId();
            Configure(BasicItems, GoodStandards());
            // Sensor 2 is set to 60 ℃, above the 45 ℃ cell temperature limit, so the cell
            // temperature item is the only one expected to fail.
            board.Do("temp 2 60");
            int ng = page.TodayNGCount;
            Assert.Equal("NG", RunTest(BoardId));
            Assert.Equal(new List<string> { "测试电芯温度" }, FailedItems());
            Assert.Equal(ng + 1, page.TodayNGCount);
        }

        [Fact]
        public void FactoryTestRefusesBatteryOfAnotherCompany()
        {
            SetBatteryCompany("othercorp");
            ReadId();
            Configure(BasicItems, GoodStandards());
            // The battery's company differs from the logged-in user's company, so the run ends NG
            // with the mismatch message and the 485 item fails.
            Assert.Equal("NG", RunTest(BoardId));
            Assert.True(Ui.WaitMessage("当前上位机用户和电池所属公司不匹配"));
            Assert.Equal("FAIL", Row("测试485").Item2);
            // 不测 485 时也是 NG
            Configure(BasicItems.Where(x => x != "测试485").ToArray(), GoodStandards());
            Assert.Equal("NG", RunTest(BoardId));
            Assert.True(Ui.WaitMessage("当前上位机用户和电池所属公司不匹配"));
        }

        [Fact]
        public void TestRunThatThrowsEndsOnce()
        {
            SetBatteryCompany("garlavan");
            ReadId();
            Configure(BasicItems, GoodStandards());
            // 测试表被清空：测试项的行号失效，测试中抛出异常
            Ui.Run(() => Get<DataGridView>(page, "dataGridView_hd_test_show").Rows.Clear());
            SetText("textBox_id", BoardId);
            Click("button_OnekeySet");
            // The exception from the cleared grid must surface as an error message within 15 s.
            Assert.True(Ui.WaitMessage("错误提示", 15000));
            Assert.True(Ui.WaitFor(() => !Form_ZaldaTiaTest.Task.IsTestGo && Get<Button>(page, "button_OnekeySet").Enabled));
            // After a one-second pause no further error message may appear, so the failure is
            // reported only once.
            Thread.Sleep(1000);
            // Null entries are skipped before Contains is called on a message.
            Assert.DoesNotContain(Ui.TakeMessages(), m => m != null && m.Contains("错误提示"));
        }

        [Fact]
        public void MesUploadPostsPackValuesAndRefusalFailsItem()
        {
            // Disposing sends quit to the server process, and kills the process if it has not
            // exited within 5 s.
            using (var mes = new MesStandIn())
            {
                // The user company and the battery company are set to the same value, so the
                // company check passes.
                EnrollInfo.UserCompany = "seldavio";
                SetBatteryCompany("seldavio");
                ReadId();
                var standards = GoodStandards();
                // Only the MES address is changed, so every other limit still passes the board's
                // default values.
                standards["MES地址"] = mes.Url;
                string[] items = { "测试电池编码", "测试总压", "测试485", "测试上传MES" };
                Configure(items, standards);
                AssertOk(RunTest("HD5020240601000321"));
                Assert.Equal(Tuple.Create("上传成功", "PASS"), Row("测试上传MES"));
                // Takes queued lines until an upload line appears and parses its JSON. Lines of
                // other kinds are discarded.
                JObject up = mes.Next("upload");
                Assert.Equal("HD5020240601000321", (string)up["SN"]);
                // The total of 52.92 V is sent in volts. Cells are sent in volts too: cell 1 at
                // 3300 mV becomes 3.3, and cell 16 at 3315 mV becomes 3.315. DY17 is JSON null
                // because the pack has 16 cells.
                Assert.Equal(52.92, (double)up["ZDY"], 3);
                Assert.Equal(3.3, (double)up["DY1"], 3);
                Assert.Equal(3.315, (double)up["DY16"], 3);
                Assert.Equal(JTokenType.Null, up["DY17"].Type);
                Assert.Equal("张三", (string)up["CREATE_NAME"]);
                Assert.Equal("WO-001", (string)up["WO"]);
                // 编码为空：电池编码项失败，上传不带 SN，MES 拒收，上传项失败
                Assert.Equal("NG", RunTest(""));
                up = mes.Next("upload");
                Assert.True(string.IsNullOrEmpty((string)up["SN"]));
                // NG_MSG carries the name of the failed item, here the battery code item.
                Assert.Equal("测试电池编码", (string)up["NG_MSG"]);
                Assert.Equal("FAIL", Row("测试上传MES").Item2);
                // The result cell of the upload item must contain the refusal text, and the item
                // must be FAIL.
                Assert.Contains("拒收", Row("测试上传MES").Item1);
            }
        }

        [Fact]
        public void MesStationCheckAndUpload()
        {
            using (var mes = new MesStandIn())
            {
                EnrollInfo.UserCompany = "teltara";
                SetBatteryCompany("teltara");
                ReadId();
                var standards = GoodStandards();
                standards["MES地址"] = mes.Url;
                Configure(new[] { "测试电池编码", "工序校验", "测试总压", "测试485", "测试上传MES" }, standards);
                // 不认识的电池：工序校验失败，不再往下测
                SetText("textBox_ModuleID", "M001");
                // The MES server does not know this code yet, so the station check fails and the
                // run ends NG.
                Assert.Equal("NG", RunTest(BoardId));
                Assert.Equal("FAIL", Row("工序校验").Item2);
                // The check request carries the battery code as SN.
                Assert.Equal(BoardId, (string)mes.Next("check")["SN"]);
                // MES 认识的电池：校验通过，结果上传
                mes.Send("known " + BoardId);
                SetText("textBox_ModuleID", "M001");
                AssertOk(RunTest(BoardId));
                Assert.Equal(Tuple.Create("校验成功", "PASS"), Row("工序校验"));
                Assert.Equal(Tuple.Create("上传成功", "PASS"), Row("测试上传MES"));
                // Taking the check line first confirms this run sent a check before its upload.
                mes.Next("check");
                JObject up = mes.Next("upload");
                Assert.Equal("M001", (string)up["MODULE_SN"]);
                Assert.Equal("OK", (string)up["RESULT"]);
            }
        }

        [Fact]
        public void DtuServerIpRoundTrip()
        {
            // Host and port are written as one text joined by a comma. The read-back must give the
            // same text.
            SetText("textBox_ip", "iot.example.test,9000");
            Click("button_hd_set_ip");
            Assert.True(Ui.WaitMessage("设置成功", 15000));
            Click("button_hd_get_ip");
            Assert.True(Ui.WaitFor(() => Get<TextBox>(page, "textBox_ip").Text != "" && Get<Button>(page, "button_hd_get_ip").Enabled));
            Assert.Equal("iot.example.test,9000", Ui.Run(() => Get<TextBox>(page, "textBox_ip").Text));
        }

        [Fact]
        public void DtuStatusPollingFillsGrid()
        {
            SetBatteryCompany("garlavan");
            // The same button starts and stops DTU status polling. The finally block clicks it
            // again, so polling does not run into later tests.
            Click("button_signal_test");
            try
            {
                // HD50 的 27 行：最后一行为 BMS成品编码，"公司名称" 来自 0xD6
                Assert.True(Ui.WaitFor(() => Get<DataGridView>(page, "dataGridView_hd_dtu_info").Rows.Cast<DataGridViewRow>()
                    .Any(r => (string)r.Cells[0].Value == "公司名称" && (string)r.Cells[1].Value == "garlavan"), 15000));
                Assert.Equal(27, Ui.Run(() => Get<DataGridView>(page, "dataGridView_hd_dtu_info").Rows.Count));
                string imei = Ui.Run(() => (string)Get<DataGridView>(page, "dataGridView_hd_dtu_info").Rows.Cast<DataGridViewRow>()
                    .First(r => (string)r.Cells[0].Value == "IMEI").Cells[1].Value);
                // The IMEI cell must equal DtuData.IMEI and must not be empty, which ties the grid
                // to the parsed DTU data.
                Assert.Equal(DtuData.IMEI, imei);
                Assert.False(string.IsNullOrEmpty(imei));
            }
            finally
            {
                Click("button_signal_test");
            }
        }

        [Fact]
        public void BuzzerItemAsksOperator()
        {
            SetBatteryCompany("garlavan");
            ReadId();
            Configure(new[] { "测试电池编码", "测试蜂鸣器", "测试485" }, GoodStandards());
            SetText("textBox_id", BoardId);
            Click("button_OnekeySet");
            // 蜂鸣 3 秒后问操作员
            Assert.True(Ui.WaitFor(() => page.FormBuzzerTest.Visible, 15000));
            // Pressing yes records the buzzer as normal, and the item as PASS.
            Ui.Run(() => Get<Button>(page.FormBuzzerTest, "button_yes").PerformClick());
            Assert.True(Ui.WaitFor(() => !Form_ZaldaTiaTest.Task.IsTestGo && Get<Label>(page, "label_hd_result").Text != "", 15000));
            Assert.Equal(Tuple.Create("正常", "PASS"), Row("测试蜂鸣器"));
        }

        [Fact]
        public void DailyCountersRestartOnNewDay()
        {
            string file = Path.Combine(PublicTask.SysInfoPath, "Today_Count.xml");
            // InitTodayCount is private, so it is invoked by reflection on a separate page that is
            // never shown. This keeps the counters of the shared page untouched.
            var init = typeof(Form_ZaldaTiaTest).GetMethod("InitTodayCount", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Ui.Run(() =>
            {
                using (var fresh = new Form_ZaldaTiaTest())
                {
                    // A date in the past: the stored 5 OK and 2 NG are dropped, and both counters
                    // start at 0.
                    File.WriteAllText(file, "<TodayCount 日期=\"2000-01-01\" OK=\"5\" NG=\"2\" />");
                    init.Invoke(fresh, null);
                    Assert.Equal(0, fresh.TodayPassCount + fresh.TodayNGCount);
                    // Today's date: the stored counts of 5 and 2 are kept.
                    File.WriteAllText(file, "<TodayCount 日期=\"" + DateTime.Now.ToString("yyyy-MM-dd") + "\" OK=\"5\" NG=\"2\" />");
                    init.Invoke(fresh, null);
                    Assert.Equal(5, fresh.TodayPassCount);
                    Assert.Equal(2, fresh.TodayNGCount);
                }
            });
        }

        [Fact]
        public void SleepAndMonitorButtons()
        {
            Click("button_hd_sleep");
            Assert.True(Ui.WaitMessage("休眠成功", 15000));
            // The flag is cleared first, so the assertion shows that the monitor button set it.
            PublicTask.IsStartMonitor = false;
            Click("button_hd_monitor");
            Assert.True(PublicTask.IsStartMonitor);
            // 全局标志还原，不影响其他页面的测试
            PublicTask.IsStartMonitor = false;
            PublicTask.IsStopMonitorBMS = false;
        }
    }

    /// <summary>
    /// 启动 MES 替身（stubs/MesServer），读出它的地址和收到的每个请求
    /// </summary>
    sealed class MesStandIn : IDisposable
    {
        readonly Process server;
        readonly BlockingCollection<string> lines = new BlockingCollection<string>();
        public readonly string Url;

        public MesStandIn()
        {
            // Goes four folder levels up from the test assembly's folder and expects the built
            // MesServer.exe under stubs there.
            string repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(MesStandIn).Assembly.Location), "..", "..", "..", ".."));
            string exe = Path.Combine(repo, "stubs", "MesServer", "bin", "Debug", "net48", "MesServer.exe");
            Assert.True(File.Exists(exe), "build stubs/MesServer first");
            // Runs under mono with stdin and stdout redirected. Commands go in through stdin. The
            // server reports its URL and each request as UTF-8 lines on stdout.
            server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8,
            });
            // A background thread moves each stdout line into the blocking queue until the stream
            // ends, so all waits can use timeouts instead of blocking reads.
            new Thread(() =>
            {
                string l;
                while ((l = server.StandardOutput.ReadLine()) != null) lines.Add(l);
            }) { IsBackground = true }.Start();
            string first;
            // The first line must be url followed by a space and the address, and it must arrive
            // within 15 s. The text after that 4-character prefix becomes Url.
            Assert.True(lines.TryTake(out first, 15000) && first.StartsWith("url "), "MES stand-in did not start");
            Url = first.Substring(4);
        }

        /// <summary>下一个 "check" 或 "upload" 请求的 JSON</summary>
        public JObject Next(string kind)
        {
            string l;
            // Each take waits up to 10 s. Lines of other kinds are dropped. If no line arrives
            // within that time, the test fails.
            while (lines.TryTake(out l, 10000))
                if (l.StartsWith(kind + " ")) return JObject.Parse(l.Substring(kind.Length + 1));
            throw new Xunit.Sdk.XunitException("no " + kind + " received");
        }

        public void Send(string command)
        {
            server.StandardInput.WriteLine(command);
            server.StandardInput.Flush();
            string l;
            // The next queued line must be exactly ok and must arrive within 5 s.
            Assert.True(lines.TryTake(out l, 5000) && l == "ok");
        }

        public void Dispose()
        {
            // Errors while sending quit are ignored, for example when the process has already
            // ended. A server still running after 5 s is killed.
            try { server.StandardInput.WriteLine("quit"); server.StandardInput.Close(); } catch { }
            if (!server.WaitForExit(5000)) server.Kill();
        }
    }
}
