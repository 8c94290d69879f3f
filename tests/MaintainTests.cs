/*
 * Exercises three maintenance pages against the board fixture. Each test selects a page, fills
 * controls on the UI thread and clicks a button, then waits for the page's background thread to
 * show a value or raise a success or failure message. Written values are checked by reading them
 * back, either through fixture command replies, through a later read click, or through a direct
 * Protocol call that refills DtuData. Pages are created once in static fields and selected on
 * every access, because the background threads take their task by page name. The silent-board
 * tests switch the fixture to silent mode and expect the read- and set-failure messages instead.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BMS_TOOL;
using WindowsFormsApplication1;
using Xunit;

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// DTU调试页（Form_DtuDebug）、换电维护页（Form_MaintainHD）、开关柜测试页（Form_PowerCabinet）：
    /// 按键经页面后台线程对替身板读写，读到的值显示在页面上，写入的值从替身读回
    /// </summary>
    [Collection("Board")]
    public class MaintainTests
    {
        readonly BoardFixture board;
        static Form_DtuDebug dtu;
        static Form_MaintainHD maintain;
        static Form_PowerCabinet cabinet;
        /// <summary>
        /// Static so the language pack is loaded only once per run, while the language itself is
        /// still re-selected for every test.
        /// </summary>
        static bool languageReady;

        public MaintainTests(BoardFixture board)
        {
            this.board = board;
            // Resetting first stops silent mode or values written by an earlier test from leaking
            // into this one.
            board.Reset();
            if (!languageReady)
            {
                csv.Language.Init_Language_Pack();
                languageReady = true;
            }
            csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
            // Form1 只对管理员/供应商显示 DTU调试和开关柜测试页
            EnrollInfo.Property = "管理员";
            // Drains leftover messages so WaitMessage only matches messages this test causes.
            Ui.TakeMessages();
        }

        #region 工具
        // 页面的后台线程按页面名取任务，每个页面只建一次；取页面时选中它（如同点击标签页）
        static Form_DtuDebug Dtu()
        {
            if (dtu == null)
            {
                dtu = Ui.Page(() => new Form_DtuDebug());
                Ui.Run(dtu.FormInit);
            }
            Ui.Select(dtu.Name);
            return dtu;
        }

        static Form_MaintainHD Maintain()
        {
            if (maintain == null)
            {
                maintain = Ui.Page(() => new Form_MaintainHD());
                Ui.Run(maintain.FormInit);
            }
            Ui.Select(maintain.Name);
            return maintain;
        }

        static Form_PowerCabinet Cabinet()
        {
            if (cabinet == null)
            {
                cabinet = Ui.Page(() => new Form_PowerCabinet());
                Ui.Run(cabinet.FormInit);
            }
            Ui.Select(cabinet.Name);
            return cabinet;
        }

        static T Get<T>(Control owner, string name) where T : Control
        {
            // Takes the first match without a uniqueness check; a missing name throws
            // IndexOutOfRangeException from the empty array.
            return (T)owner.Controls.Find(name, true)[0];
        }

        static void Click(Form page, string button)
        {
            Ui.Run(() => Get<Button>(page, button).PerformClick());
        }

        static void SetText(Form page, string box, string text)
        {
            Ui.Run(() => Get<TextBox>(page, box).Text = text);
        }

        static bool WaitText(Form page, string box, string text)
        {
            return Ui.WaitFor(() => Get<TextBox>(page, box).Text == text);
        }

        /// <summary>表格第 row 行第 col 列的文字</summary>
        static string Cell(Form page, string grid, int row, int col)
        {
            // Convert.ToString turns a null cell value into an empty string, which is what the
            // peak-clear test waits for.
            return Ui.Run(() => Convert.ToString(Get<DataGridView>(page, grid).Rows[row].Cells[col].Value));
        }

        /// <summary>第 0 列为 key 的行的第 col 列</summary>
        static string Row(Form page, string grid, string key, int col)
        {
            // First throws when no row has that key, so a missing register row fails at once
            // instead of yielding null.
            return Ui.Run(() => Convert.ToString(Get<DataGridView>(page, grid).Rows.Cast<DataGridViewRow>()
                .First(r => (string)r.Cells[0].Value == key).Cells[col].Value));
        }

        static void ClickAndSucceed(Form page, string button)
        {
            Click(page, button);
            // Passes the button name as the assertion message, so a failure names the click that
            // did not succeed.
            Assert.True(Ui.WaitMessage("设置成功"), button);
        }
        #endregion

        #region DTU调试
        [Fact]
        public void DtuDebug_ResetEnableAndDebugText()
        {
            var page = Dtu();
            ClickAndSucceed(page, "button_ResetDtu");
            ClickAndSucceed(page, "button_EnableDtuDebug");
            // The debug type is set on the UI thread before the click; the page's reply text names
            // that type, and DtuData.DebugData holds the same text.
            Ui.Run(() => Get<NumericUpDown>(page, "numericUpDown_DebugType").Value = 2);
            Click(page, "button_GetDtuDebug");
            Assert.True(WaitText(page, "textBox_DebugData", "debug type 2 ok"));
            Assert.Equal("debug type 2 ok", DtuData.DebugData);
        }

        [Fact]
        public void DtuDebug_BmsStatusShowsTheBoardFlags()
        {
            var page = Dtu();
            // 换电型号下才显示本页：型号已读出
            Assert.True(Protocol.GetBmsMode(1));
            // With one alarm bit turned on, the status text must list that protection and the
            // discharge state but not an unrelated protection, showing that only set flags are
            // listed.
            board.Do("alarm 10 0 on");
            Click(page, "button_GetBmsStatus");
            Assert.True(Ui.WaitFor(() => Get<TextBox>(page, "textBox_BmsStatus").Text.Contains("短路保护")));
            string text = Ui.Run(() => Get<TextBox>(page, "textBox_BmsStatus").Text);
            Assert.Contains("放电状态", text);
            Assert.DoesNotContain("过温保护", text);
        }

        [Fact]
        public void DtuDebug_TSmartIpRoundTrip()
        {
            var page = Dtu();
            Click(page, "button_GetTSmartIP");
            // The first read shows the fixture's default address; writing a new one and reading it
            // back proves the set command changed the board.
            Assert.True(WaitText(page, "textBox_TSmartIP", "tsmart.example.net:9100"));
            SetText(page, "textBox_TSmartIP", "ts.test.net:1234");
            ClickAndSucceed(page, "button_SetTSmartIP");
            // Clearing the box first means the wait can only pass on a fresh read, not on text
            // left over from the earlier set.
            SetText(page, "textBox_TSmartIP", "");
            Click(page, "button_GetTSmartIP");
            Assert.True(WaitText(page, "textBox_TSmartIP", "ts.test.net:1234"));
        }

        [Fact]
        public void DtuDebug_ProductIdsReachTheBoard()
        {
            var page = Dtu();
            SetText(page, "textBox_DefaultProductID", "PID-DEFAULT-01");
            SetText(page, "textBox_NewProductID", "PID-NEW-02");
            SetText(page, "textBox_CompanyID", "COMPANY-03");
            ClickAndSucceed(page, "button_SetDefaultProductID");
            ClickAndSucceed(page, "button_SetNewProductID");
            ClickAndSucceed(page, "button_SetCompanyID");
            // 替身的 0xD4 读回
            Assert.True(Protocol.GetProductID(1));
            // TrimEnd('\0') removes trailing NUL characters the read leaves on the product IDs;
            // the company ID is compared without trimming.
            Assert.Equal("PID-DEFAULT-01", DtuData.DefaultProductID.TrimEnd('\0'));
            Assert.Equal("PID-NEW-02", DtuData.NewProductID.TrimEnd('\0'));
            Assert.Equal("COMPANY-03", DtuData.CompanyID);
        }

        [Fact]
        public void DtuDebug_MileReachesTheBoard()
        {
            var page = Dtu();
            SetText(page, "textBox_Mile1", "1000");
            SetText(page, "textBox_Mile2", "5");
            SetText(page, "textBox_Mile3", "7");
            ClickAndSucceed(page, "button_SetMile");
            // The direct GetMile call reads the three values back into DtuData as text,
            // independent of the page's boxes.
            Assert.True(Protocol.GetMile(1));
            Assert.Equal("1000", DtuData.Mileage);
            Assert.Equal("5", DtuData.Displacement);
            Assert.Equal("7", DtuData.SearchStarNum);
        }

        [Fact]
        public void DtuDebug_SecretRoundTrip()
        {
            var page = Dtu();
            SetText(page, "textBox_Secret", "key-0042");
            ClickAndSucceed(page, "button_SetSecret");
            // Clearing the box before the read ensures the secret shown afterwards came from the
            // board.
            SetText(page, "textBox_Secret", "");
            Click(page, "button_GetSecret");
            Assert.True(WaitText(page, "textBox_Secret", "key-0042"));
        }

        [Fact]
        public void DtuDebug_SilentBoardGivesFailure()
        {
            var page = Dtu();
            // In silent mode a read click raises the read-failure message and a write click raises
            // the set-failure message.
            board.Do("silent on");
            Click(page, "button_GetTSmartIP");
            Assert.True(Ui.WaitMessage("读取失败"));
            Click(page, "button_ResetDtu");
            Assert.True(Ui.WaitMessage("设置失败"));
        }
        #endregion

        #region 换电维护
        [Fact]
        public void MaintainHD_ChargerInfo()
        {
            var page = Maintain();
            Click(page, "button_GetChgInfo");
            // The grid has fixed row positions, with the label in column 0 and the value in column
            // 1; the wait is on the first row so the other rows are checked after the read has
            // landed.
            Assert.True(Ui.WaitFor(() => Cell(page, "dataGridView_ChgInfo", 0, 1) == "58.40"));
            Assert.Equal("充电电压请求值(V)", Cell(page, "dataGridView_ChgInfo", 0, 0));
            Assert.Equal("20.00", Cell(page, "dataGridView_ChgInfo", 1, 1));
            Assert.Equal("允许充电", Cell(page, "dataGridView_ChgInfo", 2, 1));
            Assert.Equal("不校准容量", Cell(page, "dataGridView_ChgInfo", 6, 1));
            Assert.Equal("12", Cell(page, "dataGridView_ChgInfo", 8, 1));
            Assert.Equal("柜外状态", Cell(page, "dataGridView_ChgInfo", 9, 1));
            // The function list joins the enabled function names, each followed by a "|"
            // separator, including the last.
            Assert.Equal("SOH校准功能|BMS防盗功能|换电柜升级BMS功能|", Cell(page, "dataGridView_ChgInfo", 11, 1));
        }

        [Fact]
        public void MaintainHD_UseRecords()
        {
            var page = Maintain();
            Click(page, "button_GetUseRecord");
            // Rows.Count is read on the UI thread inside the wait; three records also drive the
            // count label text.
            Assert.True(Ui.WaitFor(() => Ui.Run(() => Get<DataGridView>(page, "dataGridView_UseRecord").Rows.Count) == 3));
            Assert.Equal("记录条数：3", Ui.Run(() => Get<Label>(page, "label_RecordNum").Text));
            Assert.Equal("BMS生产记录", Cell(page, "dataGridView_UseRecord", 0, 1));
            Assert.Equal("2024-06-01 09:00:00", Cell(page, "dataGridView_UseRecord", 0, 2));
            Assert.Equal("SN10012024060100", Cell(page, "dataGridView_UseRecord", 0, 3));
            Assert.Equal("DTU更换记录", Cell(page, "dataGridView_UseRecord", 2, 1));
            Assert.Equal("861234567890999", Cell(page, "dataGridView_UseRecord", 2, 4));
        }

        [Fact]
        public void MaintainHD_PeaksAndClear()
        {
            var page = Maintain();
            board.Do("cellmv 5 3500");
            Click(page, "button_GetPeak");
            // Raising cell 5 to 3500 mV makes it the highest cell, so row 1 shows 3500; column 2
            // only has to be non-empty.
            Assert.True(Ui.WaitFor(() => Cell(page, "dataGridView_Peak", 1, 1) == "3500"));
            Assert.Equal("200", Cell(page, "dataGridView_Peak", 0, 1));
            Assert.NotEqual("", Cell(page, "dataGridView_Peak", 1, 2));
            // 清除后显示清空，再读为当前值
            board.Do("cellmv 5 3304");
            ClickAndSucceed(page, "button_ClearPeak");
            // After a successful clear the page empties the peak cells, which Cell reports as an
            // empty string.
            Assert.True(Ui.WaitFor(() => Cell(page, "dataGridView_Peak", 1, 1) == ""));
            Click(page, "button_GetPeak");
            // With cell 5 lowered to 3304 mV, the fresh read shows 3315 mV, the highest default
            // cell.
            Assert.True(Ui.WaitFor(() => Cell(page, "dataGridView_Peak", 1, 1) == "3315"));
            Assert.Equal("15", Cell(page, "dataGridView_Peak", 0, 1));
        }

        [Fact]
        public void MaintainHD_CapAndEnergySumsRoundTrip()
        {
            var page = Maintain();
            Click(page, "button_GetCapSum");
            // The read shows decimals without trailing zeros, for example 72 and 74.1.
            Assert.True(WaitText(page, "textBox_ChgCapSum", "1234.5"));
            Assert.Equal("1200.25", Ui.Run(() => Get<TextBox>(page, "textBox_DsgCapSum").Text));
            Assert.Equal("74.1", Ui.Run(() => Get<TextBox>(page, "textBox_ChgEnergySum").Text));
            Assert.Equal("72", Ui.Run(() => Get<TextBox>(page, "textBox_DsgEnergySum").Text));
            SetText(page, "textBox_ChgCapSum", "100.5");
            SetText(page, "textBox_DsgCapSum", "50.25");
            ClickAndSucceed(page, "button_SetCapSum");
            SetText(page, "textBox_ChgEnergySum", "10.5");
            SetText(page, "textBox_DsgEnergySum", "8.25");
            ClickAndSucceed(page, "button_SetEnergySum");
            // All four boxes are emptied so the following read must refill each of them from the
            // board.
            foreach (var box in new[] { "textBox_ChgCapSum", "textBox_DsgCapSum", "textBox_ChgEnergySum", "textBox_DsgEnergySum" })
            {
                SetText(page, box, "");
            }
            Click(page, "button_GetCapSum");
            Assert.True(WaitText(page, "textBox_ChgCapSum", "100.5"));
            Assert.Equal("50.25", Ui.Run(() => Get<TextBox>(page, "textBox_DsgCapSum").Text));
            Assert.Equal("10.5", Ui.Run(() => Get<TextBox>(page, "textBox_ChgEnergySum").Text));
            Assert.Equal("8.25", Ui.Run(() => Get<TextBox>(page, "textBox_DsgEnergySum").Text));
        }

        [Fact]
        public void MaintainHD_SingleFunctionBitReachesTheBoard()
        {
            var page = Maintain();
            // 功能字2（寄存器111，出厂 0x0200）的位1
            Ui.Run(() =>
            {
                // Index 1 selects function word 2, bit 1, with the checkbox turned on to set that
                // bit.
                Get<ComboBox>(page, "comboBox_FuncWord").SelectedIndex = 1;
                Get<NumericUpDown>(page, "numericUpDown_FuncBit").Value = 1;
                Get<CheckBox>(page, "checkBox_FuncOn").Checked = true;
            });
            ClickAndSucceed(page, "button_SetFunc");
            // Setting bit 1 on 0x0200 gives 0x0202, which the concatenation turns into the decimal
            // text "ok 514" because the fixture replies in decimal; register 110 is checked too,
            // so a write that spilled into the neighbouring word would fail.
            Assert.Equal("ok " + 0x0202, board.Send("reg 111"));
            Assert.Equal("ok " + 0x4002, board.Send("reg 110"));
            Ui.Run(() => Get<CheckBox>(page, "checkBox_FuncOn").Checked = false);
            ClickAndSucceed(page, "button_SetFunc");
            // Unchecking the box clears only bit 1, so the register returns to 0x0200.
            Assert.Equal("ok " + 0x0200, board.Send("reg 111"));
        }

        [Fact]
        public void MaintainHD_SilentBoardGivesFailure()
        {
            var page = Maintain();
            board.Do("silent on");
            Click(page, "button_GetChgInfo");
            Assert.True(Ui.WaitMessage("读取失败"));
        }
        #endregion

        #region 开关柜测试（Modbus）
        [Fact]
        public void PowerCabinet_RegistersAndBitsShowWithNamesAndUnits()
        {
            var page = Cabinet();
            // Register 41 at 1500 shows as 15.00 with unit A, a scale of 100.
            board.Do("mreg 41 1500", "coil 4 on");
            Click(page, "button_Read");
            Assert.True(Ui.WaitFor(() => Row(page, "dataGridView_Reg", "41", 2) == "15.00"));
            Assert.Equal("充电电流请求值", Row(page, "dataGridView_Reg", "41", 1));
            Assert.Equal("A", Row(page, "dataGridView_Reg", "41", 3));
            // 总压 = 16 节 3300~3315mV 之和
            Assert.Equal("总电压", Row(page, "dataGridView_Reg", "0", 1));
            // The 16 default cells of 3300 through 3315 mV add up to 52920 mV, which shows as
            // 52.92 V.
            Assert.Equal("52.92", Row(page, "dataGridView_Reg", "0", 2));
            Assert.Equal("V", Row(page, "dataGridView_Reg", "0", 3));
            Assert.Equal("V1.1", Row(page, "dataGridView_Reg", "53", 2));
            Assert.Equal("负载短路保护", Row(page, "dataGridView_Bit", "4", 1));
            Assert.Equal("1", Row(page, "dataGridView_Bit", "4", 2));
            // Coil 3 was not set, so it shows 0 while coil 4 shows 1.
            Assert.Equal("0", Row(page, "dataGridView_Bit", "3", 2));
        }

        [Fact]
        public void PowerCabinet_RegisterAndBlockWritesReachTheBoard()
        {
            var page = Cabinet();
            SetText(page, "textBox_RegAddr", "52");
            SetText(page, "textBox_RegValue", "4321");
            ClickAndSucceed(page, "button_WriteReg");
            // The value 4321 is stored raw, even though the grid later shows it scaled as 43.21.
            Assert.Equal("ok 4321", board.Send("mreg 52"));
            SetText(page, "textBox_RegsStart", "70");
            // Space-separated decimals fill consecutive registers from 70, so 426, 4660 and 22136
            // land in 70, 71 and 72.
            SetText(page, "textBox_RegsData", "426 4660 22136");
            ClickAndSucceed(page, "button_WriteRegs");
            Assert.Equal("ok 426", board.Send("mreg 70"));
            Assert.Equal("ok 22136", board.Send("mreg 72"));
            Click(page, "button_Read");
            Assert.True(Ui.WaitFor(() => Row(page, "dataGridView_Reg", "52", 2) == "43.21"));
            Assert.Equal("柜内状态", Row(page, "dataGridView_Reg", "70", 2));
            // 4660 is 0x1234 and 22136 is 0x5678, so registers 71 and 72 show as those hex digits,
            // while register 70 shows a status name.
            Assert.Equal("1234", Row(page, "dataGridView_Reg", "71", 2));
            Assert.Equal("5678", Row(page, "dataGridView_Reg", "72", 2));
        }

        [Fact]
        public void PowerCabinet_SilentBoardGivesFailure()
        {
            var page = Cabinet();
            board.Do("silent on");
            Click(page, "button_Read");
            Assert.True(Ui.WaitMessage("读取失败"));
            SetText(page, "textBox_RegAddr", "52");
            SetText(page, "textBox_RegValue", "1");
            // Register address and value are filled first so the write click actually sends a
            // frame, and the silent fixture then makes the page raise the set-failure message.
            Click(page, "button_WriteReg");
            Assert.True(Ui.WaitMessage("设置失败"));
        }
        #endregion
    }
}
