/*
 * Drives the parameter page (Form_Param) against the board fixture, with one xUnit fact per job.
 * Each test sets board registers with board.Do and presses the page's buttons by reflection, so
 * the page's own background jobs do the protocol work. It then waits for the button to be
 * re-enabled and for the result message. Finally it checks the text boxes, or the registers read
 * back through Reg or ReadRegs. All tests share one page because its job flags are static, so the
 * constructor resets the board, language, permission and sub-tab before every test so that no fact
 * depends on another's order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BMS_TOOL;
using Xunit;

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// 参数页面：每个任务经页面（FormInit、页面任务被调度）对电池管理板替身执行
    /// </summary>
    [Collection("Board")]
    public class ParamTests
    {
        /// <summary>
        /// Binding flags used to reach the page's private fields and the controls' protected
        /// methods by reflection.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly BoardFixture board;
        // 页面名字相同的后台线程都会执行静态任务标志，所以整个测试类只建一个页面
        static Form_Param page;

        public ParamTests(BoardFixture board)
        {
            this.board = board;
            // Reset before every test so register values written by an earlier fact do not leak
            // into this one.
            board.Reset();
            // The language pack is loaded only when the lookup returns empty, and the language is
            // then forced to Chinese every time, because expected messages such as "设置成功" are
            // compared as Chinese text.
            if (csv.Language.GetLanguage("读取失败") == "")
                csv.Language.Init_Language_Pack();
            csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
            // 注册得到的权限和页面自己的解锁标志（不输入密码）
            EnrollInfo.Property = "管理员";
            // Set before any click: with the unlock flag on, write jobs go through without asking
            // for a password.
            Form_Param.Task.IsPassword = true;
            if (page == null)
            {
                // FormInit starts the page's worker, so it runs exactly once, on the UI thread,
                // right after the single page is created.
                page = Ui.Page(() => new Form_Param());
                Ui.Run(page.FormInit);
            }
            Ui.Select(page.Name);
            // 同页面打开时一样从第一个子页“参数设置一”开始（配置字勾选框在“参数设置三”上）
            Ui.Run(() => page.tabControl_Param.SelectedIndex = 0);
            // Drains prompts left over from earlier tests, so WaitMessage and the Assert.Empty
            // checks see only this test's messages.
            Ui.TakeMessages();
        }

        #region 辅助
        /// <summary>
        /// Reads a private field of the shared page by name; it throws if the field does not exist
        /// or the cast fails.
        /// </summary>
        T Get<T>(string name) { return (T)typeof(Form_Param).GetField(name, Any).GetValue(page); }
        /// <summary>
        /// Returns null for rows that have no text box; Entries filters those out.
        /// </summary>
        TextBox Box(int i) { return page.list_Param[i].textBox_item; }

        /// <summary>像用户点击一样引发控件的 Click（不要求按键可见）</summary>
        static void Click(Control c)
        {
            // Invokes the protected OnClick on the UI thread, so the handler runs even for hidden
            // buttons or buttons on an unselected tab.
            Ui.Run(() => typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty }));
        }

        /// <summary>点击并等按键恢复（任务结束）；有结果提示时等它出现（提示框在按键恢复之后弹出）</summary>
        static void ClickAndWait(Button b, string message = null)
        {
            Click(b);
            // The page disables the button while its job runs, so Enabled coming back marks the
            // end of the job, whether it succeeded or failed.
            Assert.True(Ui.WaitFor(() => b.Enabled, 20000), b.Name + " did not come back");
            if (message != null)
                Assert.True(Ui.WaitMessage(message), b.Name + ": no " + message);
        }

        /// <summary>
        /// 下一个文件对话框（打开/保存，mono 的对话框窗体）以 path 确定关闭。
        /// 不按对话框的按键：它先检查 ~/.mono/mwf_config 里的上次目录是否存在，那里的状态不归测试管
        /// </summary>
        static void ChooseFile(string path)
        {
            // Must be called before the click that opens the dialog: the click runs ShowDialog on
            // the UI thread and blocks there, while this timer keeps firing inside the dialog's
            // modal loop.
            Ui.Run(() =>
            {
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // A dialog window is recognised by its private owner field holding a
                        // FileDialog; every other open form, the page included, is skipped.
                        var dialog = f.GetType().GetField("owner", Any)?.GetValue(f) as FileDialog;
                        if (dialog == null || !f.Modal) continue;
                        // Disposed on the first match, so each call answers exactly one dialog.
                        timer.Dispose();
                        // 同“打开/保存”按键通过检查后的结尾：文件名、CleanupOnClose、DialogResult
                        typeof(FileDialog).GetField("fileNames", Any).SetValue(dialog, new[] { path });
                        typeof(FileDialog).GetMethod("CleanupOnClose", Any).Invoke(dialog, null);
                        // Setting DialogResult on the modal form ends ShowDialog with OK; the page
                        // then reads the file name set above.
                        f.DialogResult = DialogResult.OK;
                        return;
                    }
                };
                timer.Start();
            });
        }

        /// <summary>用程序自己的 Protocol.SendCommandGetParam 读设备寄存器</summary>
        static int[] ReadRegs(int index, int num)
        {
            var rt = Tool.Call<Tuple<bool, byte, byte[]>>("SendCommandGetParam", BmsData.PackAddr, index, num, 300, 3);
            // Item1 must be true and Item2 zero; any other reply fails the test instead of
            // returning stale data.
            Assert.True(rt.Item1 && rt.Item2 == 0);
            // Skips byte 0 and joins each register from a high byte and a low byte: for k=0 that
            // is bytes 1 and 2, so 0x14 and 0xE6 give 20*256+230 = 5350.
            return Enumerable.Range(0, num).Select(k => rt.Item3[1 + 2 * k] * 256 + rt.Item3[2 + 2 * k]).ToArray();
        }

        /// <summary>
        /// Queries the fixture directly and bypasses the app; the reply starts with "ok ", which
        /// Substring(3) drops, so "ok 4321" gives 4321.
        /// </summary>
        int Reg(int index) { return int.Parse(board.Send("reg " + index).Substring(3)); }

        /// <summary>各文本框的寄存器值：读写后不被勾选框、组合框改写的值</summary>
        static int RawFor(int i, int basis)
        {
            // Most rows get basis+i, so every register holds a distinct value, for example 3007
            // for p7 with basis 3000; the listed rows get values the page shows and writes back
            // unchanged.
            switch (i)
            {
                case 32: return 2;                  // 短路延时组合框只有 0.01~0.04
                case 113: case 115: return 0xFFE5;  // 隐藏的勾选框（bit5~15）算作置位
                case 180: return 255;               // 8节
                case 181: return 0x1234;            // NTC 只有 bit0~12
                default: return basis + i;
            }
        }

        /// <summary>寄存器值按页面的换算显示（换算本身在 ReadOneAndWriteOne 中核对）</summary>
        string Shown(int i, int raw)
        {
            var row = page.list_Param[i];
            // Subtracts the offset, then divides by the ratio: p7 with raw 3007, offset 0 and
            // ratio 100 gives "30.07"; p34 with raw 2981, offset 2731 and ratio 10 gives "25".
            return ((raw - row.offset) / (double)row.ratio).ToString();
        }

        /// <summary>
        /// The indexes 0 to PARAM_LEN_MAX-1 that have a text box, in ascending order.
        /// </summary>
        IEnumerable<int> Entries { get { return Enumerable.Range(0, Form_Param.PARAM_LEN_MAX).Where(i => Box(i) != null); } }
        #endregion

        [Fact]
        public void ReadOneAndWriteOne()
        {
            board.Do("reg 7 5283", "reg 34 2981", "reg 2 3650");
            // 读：总压 x/100，温度 (x-2731)/10，单体 mV 原值；同时读参数版本
            ClickAndWait(Get<Button>("button_p7g"));
            ClickAndWait(Get<Button>("button_p34g"));
            ClickAndWait(Get<Button>("button_p2g"));
            // 5283/100 = 52.83, (2981-2731)/10 = 25, and 3650 is shown unchanged.
            Assert.Equal(new[] { "52.83", "25", "3650" }, Ui.Run(() => new[] { Box(7).Text, Box(34).Text, Box(2).Text }));
            // The version string is filled from the board's reply to the read, not from any box.
            Assert.Equal("12", BmsData.BmsParamVersion);
            Assert.Empty(Ui.TakeMessages());

            // 写：换算回寄存器值（二级过流按名字的按键，参数105）
            Ui.Run(() => { Box(7).Text = "53.5"; Box(34).Text = "-10"; Get<TextBox>("textBox_dsg_ocp2").Text = "150"; });
            ClickAndWait(Get<Button>("button_p7s"), "设置成功");
            ClickAndWait(Get<Button>("button_p34s"), "设置成功");
            ClickAndWait(Get<Button>("button_set_dsg_ocp2"), "设置成功");
            // The read conversions run in reverse: 53.5*100 = 5350, -10*10+2731 = 2631 and 150*100
            // = 15000.
            Assert.Equal(5350, ReadRegs(7, 1)[0]);
            Assert.Equal(2631, ReadRegs(34, 1)[0]);
            Assert.Equal(15000, ReadRegs(105, 1)[0]);
        }

        [Fact]
        public void BatchReadFillsEveryEntry()
        {
            // Each entry gets its own raw value on a base of 3000, so a value that lands in the
            // wrong box is caught.
            foreach (int i in Entries) board.Do("reg " + i + " " + RawFor(i, 3000));
            ClickAndWait(Get<Button>("button_params_get_batch"));
            Assert.Empty(Ui.TakeMessages());
            foreach (int i in Entries)
                Assert.Equal("p" + i + "=" + Shown(i, RawFor(i, 3000)), "p" + i + "=" + Ui.Run(() => Box(i).Text));
            // 记录时间跟着 p162~164 显示（3162 = 0x0C5A …）
            Assert.Equal("200C-5A-0C 5B:0C:5C", Ui.Run(() => Get<TextBox>("textBox_RecordStartTime").Text));
        }

        [Fact]
        public void BatchWriteCoversEveryEntry()
        {
            // The boxes get the display form of raw values on a base of 4000, so after the batch
            // write each register must hold exactly RawFor(i, 4000).
            Ui.Run(() => { foreach (int i in Entries) Box(i).Text = Shown(i, RawFor(i, 4000)); });
            ClickAndWait(Get<Button>("button_params_set_batch"), "设置成功");
            foreach (int i in Entries)
                Assert.Equal("p" + i + "=" + RawFor(i, 4000), "p" + i + "=" + Reg(i));
        }

        [Fact]
        public void BitWordsFollowTheBoxesWhicheverSubTabIsShown()
        {
            // p115 的隐藏位（bit5~15）在设备上已置位，p113 的没有（写入时按置位发送）
            board.Do("reg 110 9", "reg 111 2", "reg 112 17", "reg 113 2", "reg 114 5", "reg 115 65507");
            ClickAndWait(Get<Button>("button_params_get_batch"));
            // The batch read shows the bit words as raw numbers in their boxes.
            Assert.Equal(new[] { "9", "2", "17", "2", "5", "65507" }, Ui.Run(() => Enumerable.Range(110, 6).Select(i => Box(i).Text).ToArray()));
            // 到“参数设置三”勾一个功能位再批量写入：寄存器就是屏幕上的位
            Ui.Run(() =>
            {
                // Switching to "参数设置三" shows that the batch write takes the boxes as they stand,
                // whichever sub-tab is visible.
                page.tabControl_Param.SelectedTab = page.tabControl_Param.TabPages["tabPage13"];
                // Checking function bit 1 turns p110 from 9 into 9|2 = 11.
                page.list_function1[1].Checked = true;
            });
            ClickAndWait(Get<Button>("button_params_set_batch"), "设置成功");
            // p113 goes from 2 to 2|0xFFE0 = 65506 because its hidden bits are sent as set; p115
            // already had them set and stays 65507.
            Assert.Equal(new[] { 11, 2, 17, 65506, 5, 65507 }, Enumerable.Range(110, 6).Select(Reg).ToArray());
        }

        [Fact]
        public void FactoryResetRestoresTheBoard()
        {
            board.Do("reg 7 1234", "reg 101 777");
            // The register values expected after the reset are the fixture's factory defaults.
            ClickAndWait(Get<Button>("button_params_reset"), "设置成功");
            // 0xA3 需要写使能：替身只在 EnableWrite 通过后恢复出厂值
            Assert.Equal(0, Reg(7));
            Assert.Equal(5000, Reg(101));
        }

        [Fact]
        public void ExportImportRoundTripAndCompare()
        {
            // Each run gets its own temp folder, which is deleted only when every assertion above
            // the last line passes.
            string dir = Path.Combine(Path.GetTempPath(), "param-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "params.xml");
            foreach (int i in Entries) board.Do("reg " + i + " " + RawFor(i, 3000));
            ClickAndWait(Get<Button>("button_params_get_batch"));
            var before = Ui.Run(() => Entries.ToDictionary(i => i, i => Box(i).Text));

            // 导出（保存对话框）
            ChooseFile(file);
            Click(Get<Button>("button_params_export"));
            // The export writes one element per entry with 序号 and 数值 attributes; p7's raw value
            // 3007 appears as 30.07.
            Assert.Contains("序号=\"7\" 数值=\"30.07\"", File.ReadAllText(file));

            // 改动后导入（打开对话框）：所有文本框回到导出时的值
            Ui.Run(() => { Box(7).Text = "1"; Box(110).Text = "0"; Box(162).Text = ""; });
            ChooseFile(file);
            Click(Get<Button>("button_params_import"));
            Assert.Equal(before, Ui.Run(() => Entries.ToDictionary(i => i, i => Box(i).Text)));

            // 对比：导入对比参数 → 对比
            ChooseFile(file);
            Click(Get<Button>("button_InputCheck"));
            // The compare button becomes visible only after a comparison file has been loaded.
            Assert.True(Ui.Run(() => Get<Button>("button_Check").Visible));
            Click(Get<Button>("button_Check"));
            Assert.Equal("参数一致", Ui.Run(() => Get<Label>("label_CheckResult").Text));
            Ui.Run(() => Box(7).Text = "40");
            Click(Get<Button>("button_Check"));
            Assert.Equal("参数不一致", Ui.Run(() => Get<Label>("label_CheckResult").Text));
            // The tooltip on the result label names the entry that differs.
            Assert.Equal("p7", Ui.Run(() => Get<ToolTip>("toolTip_Show").GetToolTip(Get<Label>("label_CheckResult"))));
            Assert.Empty(Ui.TakeMessages());

            // 坏文件：导入和导入对比都报“导入参数异常”，页面数值不变
            string bad = Path.Combine(dir, "bad.xml");
            // The file holds a duplicate index and a non-numeric value.
            File.WriteAllText(bad, "<Param_Setting><Param 序号=\"7\" 数值=\"1\" /><Param 序号=\"7\" 数值=\"abc\" /></Param_Setting>");
            ChooseFile(bad);
            Click(Get<Button>("button_params_import"));
            Assert.True(Ui.WaitMessage("导入参数异常"));
            // The failed import leaves p7 at the 40 typed earlier.
            Assert.Equal("40", Ui.Run(() => Box(7).Text));
            ChooseFile(bad);
            Click(Get<Button>("button_InputCheck"));
            Assert.True(Ui.WaitMessage("导入参数异常"));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void EditorsWriteThroughTheBoard()
        {
            Ui.Run(() =>
            {
                // 电芯节数 5 → 掩码 31，节数仍为 5
                Get<TextBox>("textBox_CellNum").Text = "5";
                // 记录开始时间 → p162~164（BCD）
                var start = Get<TextBox>("textBox_RecordStartTime");
                start.Text = "2023-07-15 13:45:30";
                // Raises Validated directly, as leaving the box would, so that the page converts
                // the typed time into p162 to p164.
                typeof(Control).GetMethod("OnValidated", Any).Invoke(start, new object[] { EventArgs.Empty });
                // 短路延时组合框 → p32
                Get<ComboBox>("comboBox_p32").SelectedIndex = 2;
                // NTC 勾选框 → p181
                Get<TextBox>("textBox_p181").Text = "0";
                Get<CheckBox>("checkBox_CellNtc5").Checked = true;
                Get<CheckBox>("checkBox_EnvNtc").Checked = true;
            });
            // 5 cells give the mask 2^5-1 = 31, combo index 2 gives 0.03, and the two NTC checks
            // on a cleared p181 give 288 = 0x120.
            Assert.Equal(new[] { "31", "5", "0.03", "288" },
                Ui.Run(() => new[] { Get<TextBox>("textBox_p180").Text, Get<TextBox>("textBox_CellNum").Text, Get<TextBox>("textBox_p32").Text, Get<TextBox>("textBox_p181").Text }));
            foreach (int i in new[] { 180, 162, 32, 181 })
                ClickAndWait(page.list_Param[i].button_write, "设置成功");
            Assert.Equal(31, Reg(180));
            // One BCD pair per register: 0x2307 is year 23 and month 07, 0x1513 is day 15 and hour
            // 13, and 0x4530 is minute 45 and second 30.
            Assert.Equal(new[] { 0x2307, 0x1513, 0x4530 }, ReadRegs(162, 3));
            // The 0.03 shown becomes register value 3.
            Assert.Equal(3, Reg(32));
            Assert.Equal(0x120, Reg(181));
        }

        [Fact]
        public void SilentBoardEndsEveryJob()
        {
            // The board stops answering, yet every job must still end and report failure.
            board.Do("silent on");
            ClickAndWait(Get<Button>("button_p7g"), "读取失败");
            ClickAndWait(Get<Button>("button_params_get_batch"), "读取失败");
            // 写要有数值才会发到设备（空文本框不写）
            Ui.Run(() => { Box(7).Text = "50"; Box(0).Text = "3400"; });
            ClickAndWait(Get<Button>("button_p7s"), "设置失败");
            ClickAndWait(Get<Button>("button_params_set_batch"), "设置失败");
            ClickAndWait(Get<Button>("button_params_reset"), "设置失败");
            // All static job flags must be cleared once the failed jobs end, so that none is left
            // pending for the next test.
            Assert.False(Form_Param.Task.IsGetSingleParam || Form_Param.Task.IsSetSingleParam || Form_Param.Task.IsGetAllParam
                || Form_Param.Task.IsSetAllParam || Form_Param.Task.IsRestoreFactory);
            // Turns answers back on for later tests.
            board.Do("silent off");
        }
    }
}
