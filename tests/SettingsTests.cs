/*
 * Drives the settings and information pages against the board fixture: system settings, battery
 * info, burglar alarm, SNMP network, Wifi and the GarmeLin ASCII fields. Each page type is created
 * once, lazily, through Open and kept in a static field, because the pages' job flags are static
 * and any second instance's worker would also run them. Tests set controls on the UI thread, press
 * a button by invoking OnClick, then wait either for a result message or for a box to show an
 * expected value. Writes are checked by reading back through the page or by querying the fixture's
 * registers.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BMS_TOOL;
using WindowsFormsApplication1;
using Xunit;

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// 设置与信息页面（系统设置、信息、防盗、SNMP、Wifi、ASCII参数）：经页面按键、页面任务被调度，对电池管理板替身读写
    /// </summary>
    [Collection("Board")]
    public class SettingsTests
    {
        readonly BoardFixture board;
        // 页面的任务标志是静态的，同名页面的后台线程都会执行，所以每种页面只建一个
        static Form_SystemSetting system;
        static Form_BatInfo info;
        static Form_BurglarAlarm burglar;
        static Form_SNMP snmp;
        static Form_Wifi wifi;
        static Form_GarmeLinASCII garmelin;

        public SettingsTests(BoardFixture board)
        {
            this.board = board;
            // Gives every test a fresh board state.
            board.Reset();
            if (csv.Language.GetLanguage("读取失败") == "")
                csv.Language.Init_Language_Pack();
            csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
            // Clears leftover prompts, so ClickExpect waits only for this test's message.
            Ui.TakeMessages();
        }

        #region 辅助
        /// <summary>建一次页面（FormInit 启动它的线程），并像点击标签页那样选中它</summary>
        static T Open<T>(ref T page, Func<T> create, Action<T> init) where T : Form
        {
            // The first call creates the page and runs its init on the UI thread; later calls
            // reuse it and only select it.
            if (page == null)
            {
                var p = Ui.Page(create);
                Ui.Run(() => init(p));
                page = p;
            }
            Ui.Select(page.Name);
            return page;
        }

        /// <summary>
        /// Each accessor binds one static field to its page type and to that page's FormInit.
        /// </summary>
        static Form_SystemSetting SystemPage() { return Open(ref system, () => new Form_SystemSetting(), p => p.FormInit()); }
        static Form_BatInfo InfoPage() { return Open(ref info, () => new Form_BatInfo(), p => p.FormInit()); }
        static Form_BurglarAlarm BurglarPage() { return Open(ref burglar, () => new Form_BurglarAlarm(), p => p.FormInit()); }
        static Form_SNMP SnmpPage() { return Open(ref snmp, () => new Form_SNMP(), p => p.FormInit()); }
        static Form_Wifi WifiPage() { return Open(ref wifi, () => new Form_Wifi(), p => p.FormInit()); }
        static Form_GarmeLinASCII GarmeLinPage() { return Open(ref garmelin, () => new Form_GarmeLinASCII(), p => p.FormInit()); }

        /// <summary>
        /// Searches child controls recursively; indexing [0] throws when no control has that name.
        /// </summary>
        static T Find<T>(Form page, string name) where T : Control
        {
            return (T)Ui.Run(() => page.Controls.Find(name, true)[0]);
        }

        static string Text(Form page, string name) { return Ui.Run(() => page.Controls.Find(name, true)[0].Text); }

        static void SetText(Form page, string name, string text) { Ui.Run(() => page.Controls.Find(name, true)[0].Text = text); }

        static void Click(Form page, string name)
        {
            var b = Find<Button>(page, name);
            // OnClick is protected, so NonPublic is enough to reach it.
            Ui.Run(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(b, new object[] { EventArgs.Empty }));
        }

        /// <summary>点击后等页面的提示</summary>
        static void ClickExpect(Form page, string button, string message)
        {
            Click(page, button);
            Assert.True(Ui.WaitMessage(message), button + ": no \"" + message + "\"");
        }

        /// <summary>点击读取，等到文本框出现期望值</summary>
        static void ReadUntil(Form page, string button, string box, string expected)
        {
            Click(page, button);
            // Polls until the box shows the expected text; on timeout, the message reports what
            // the box actually held.
            Assert.True(Ui.WaitFor(() => page.Controls.Find(box, true)[0].Text == expected), box + " = \"" + Text(page, box) + "\", expected \"" + expected + "\"");
        }
        #endregion

        [Fact]
        public void LanguageChoiceSetsSelectLanguage()
        {
            var page = SystemPage();
            var combo = Find<ComboBox>(page, "comboBox_Language");
            try
            {
                // As the asserts show, index 1 selects English and index 0 selects Chinese.
                Ui.Run(() => combo.SelectedIndex = 1);
                Assert.Equal(csv.LanguageEnum.ENGLISH, csv.Language.SelectLanguage);
                // Form1.ChangeLanguage 按控件名从语言包取文字
                Assert.Equal("Language", csv.Language.GetLanguage("label_SysLanguage"));
                Assert.Equal("Wire resistance", csv.Language.GetLanguage("groupBox_SysWire"));
                Ui.Run(() => combo.SelectedIndex = 0);
                Assert.Equal(csv.LanguageEnum.CHINESE, csv.Language.SelectLanguage);
                Assert.Equal("导线内阻", csv.Language.GetLanguage("groupBox_SysWire"));
            }
            finally
            {
                // Restored even on failure, because the other tests compare Chinese messages.
                csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
            }
        }

        [Fact]
        public void AddressChangeMovesThePack()
        {
            var page = SystemPage();
            Ui.Run(() => Find<NumericUpDown>(page, "numericUpDown_NewAddr").Value = 5);
            ClickExpect(page, "button_SetAddr", "设置成功");
            // After a successful set the app's pack address follows, so later protocol calls go to
            // 5.
            Assert.Equal(5, BmsData.PackAddr);
            Assert.Equal("5", Text(page, "textBox_NowAddr"));
            // 板子在新地址应答，旧地址不再应答
            Assert.True(Protocol.GetBmsInfo(5));
            // A command sent to the old address 1 gets no answer, so Item1 is false.
            Assert.False(SyvivioCmd.SendCommand(1, 0x82, new byte[] { 0x55 }, 12, 300, 1).Item1);
        }

        [Fact]
        public void WireResistanceRoundTrips()
        {
            var page = SystemPage();
            SetText(page, "textBox_WireIndex", "3");
            SetText(page, "textBox_WireValue", "12.5");
            ClickExpect(page, "button_SetWire", "设置成功");
            // The boxes are cleared, so the read must fill both the index and the value from the
            // board.
            SetText(page, "textBox_WireIndex", "");
            SetText(page, "textBox_WireValue", "");
            ReadUntil(page, "button_GetWire", "textBox_WireValue", "12.5");
            Assert.Equal("3", Text(page, "textBox_WireIndex"));
            SetText(page, "textBox_WireValue", "abc");
            // The page rejects a non-numeric value with the format message.
            ClickExpect(page, "button_SetWire", "参数格式错误");
        }

        [Fact]
        public void BatInfoShowsBoardInfoAndInverterProtocolRoundTrips()
        {
            var page = InfoPage();
            // The fixture echoes the value it stored.
            Assert.Equal("ok 4321", board.Send("reg 101 4321"));
            // Design capacity is shown at 1/100, so 4321 becomes 43.21; the other boxes are
            // checked only after this one appears.
            ReadUntil(page, "button_ReadBatInfo", "textBox_DesignCap", "43.21");
            // The remaining fields are the fixture's fixed identity strings.
            Assert.Equal("PCHD5001", Text(page, "textBox_ProductCode"));
            Assert.Equal("SN10012024060100", Text(page, "textBox_BmsSN1"));
            Assert.Equal("SN20012024060100", Text(page, "textBox_BmsSN2"));
            Assert.Equal("STM32F103RCT6", Text(page, "textBox_BmsMcu"));
            Assert.Equal("HW-HD50.01-V1", Text(page, "textBox_HardVersion"));
            Assert.Equal("1.2.3", Text(page, "textBox_SoftVersion"));
            Assert.Equal("1.0.0", Text(page, "textBox_ProtocolVersion"));
            Assert.Equal("B1.0", Text(page, "textBox_BatVersion"));
            Assert.Equal("ZHW-V1.0", Text(page, "textBox_HardVersionZ"));
            Assert.Equal("ZSW-V1.2.3", Text(page, "textBox_SoftVersionZ"));
            Assert.Equal("1", Text(page, "textBox_RunArea"));

            // 逆变器协议：下拉框列出板子支持的协议（CAN 0~3，485 0~2），选中当前的
            var can = Find<ComboBox>(page, "comboBox_InverterCan");
            var rs485 = Find<ComboBox>(page, "comboBox_Inverter485");
            ReadUntil(page, "button_GetInverter", "comboBox_InverterCan", "1");
            // 4 items for CAN values 0 to 3 and 3 items for 485 values 0 to 2.
            Assert.Equal(4, Ui.Run(() => can.Items.Count));
            Assert.Equal(3, Ui.Run(() => rs485.Items.Count));
            Assert.Equal("1", Text(page, "comboBox_Inverter485"));
            Ui.Run(() => { can.SelectedItem = "3"; rs485.SelectedItem = "2"; });
            ClickExpect(page, "button_SetInverter", "设置成功");
            // Register 68 holds the 485 choice in its high byte and the CAN choice in its low
            // byte: 2<<8|3 = 515.
            Assert.Equal("ok " + (2 << 8 | 3), board.Send("reg 68"));
            // The lists are cleared, so the read must rebuild them from the board before 3 and 2
            // can be selected.
            Ui.Run(() => { can.Items.Clear(); rs485.Items.Clear(); });
            ReadUntil(page, "button_GetInverter", "comboBox_InverterCan", "3");
            Assert.Equal("2", Text(page, "comboBox_Inverter485"));
        }

        [Fact]
        public void BurglarSettingsRoundTrip()
        {
            var page = BurglarPage();
            var comFunc = Find<CheckBox>(page, "checkBox_ComBurglarFunc");
            var groyFunc = Find<CheckBox>(page, "checkBox_GroyBurglarFunc");
            var chgMode = Find<CheckBox>(page, "checkBox_GroyBurglarChgMode");
            // 替身出厂值：角度 12.3°，陀螺仪防盗开，时间 30/60，通讯防盗关、120
            ReadUntil(page, "button_ReadBurglar", "textBox_GroyAngle", "12.3");
            Assert.Equal("120", Text(page, "textBox_ComBurglarTime"));
            Assert.Equal("30", Text(page, "textBox_GroyChgTime"));
            Assert.Equal("60", Text(page, "textBox_GroyLockTime"));
            Assert.False(Ui.Run(() => comFunc.Checked));
            Assert.True(Ui.Run(() => groyFunc.Checked));
            Assert.False(Ui.Run(() => chgMode.Checked));

            // Every value is flipped from its default, so the readback proves each one was
            // written.
            Ui.Run(() => { comFunc.Checked = true; groyFunc.Checked = false; chgMode.Checked = true; });
            SetText(page, "textBox_ComBurglarTime", "200");
            SetText(page, "textBox_GroyChgTime", "40");
            SetText(page, "textBox_GroyLockTime", "70");
            ClickExpect(page, "button_SetComBurglar", "设置成功");
            ClickExpect(page, "button_SetGroyBurglar", "设置成功");

            // The controls are set back and the angle box is cleared, so only a fresh read can
            // bring back the written values.
            Ui.Run(() => { comFunc.Checked = false; groyFunc.Checked = true; chgMode.Checked = false; });
            SetText(page, "textBox_GroyAngle", "");
            ReadUntil(page, "button_ReadBurglar", "textBox_GroyAngle", "12.3");
            Assert.Equal("200", Text(page, "textBox_ComBurglarTime"));
            Assert.Equal("40", Text(page, "textBox_GroyChgTime"));
            Assert.Equal("70", Text(page, "textBox_GroyLockTime"));
            Assert.True(Ui.Run(() => comFunc.Checked));
            Assert.False(Ui.Run(() => groyFunc.Checked));
            Assert.True(Ui.Run(() => chgMode.Checked));
        }

        [Fact]
        public void UnlockAndAntiTheftReachTheBoard()
        {
            var page = BurglarPage();
            // The fixture command locks the board first, and its reply confirms the lock.
            Assert.Equal("ok locked", board.Send("burglar lock"));
            ClickExpect(page, "button_UnlockBurglar", "设置成功");
            Assert.Equal("ok unlocked", board.Send("burglar"));
            // 防盗开关反映在功能字2（参数111）bit1
            ClickExpect(page, "button_AntiTheftOn", "设置成功");
            // bit1 (0x0002) is set on top of the 0x0200 already in p111; turning the switch off
            // clears only bit1.
            Assert.Equal("ok " + (0x0200 | 0x0002), board.Send("reg 111"));
            ClickExpect(page, "button_AntiTheftOff", "设置成功");
            Assert.Equal("ok " + 0x0200, board.Send("reg 111"));
        }

        [Fact]
        public void NetworkSettingsRoundTrip()
        {
            var page = SnmpPage();
            // The fixture defaults are checked first; new values are then written and read back
            // after the boxes are cleared.
            ReadUntil(page, "button_GetNetwork", "textBox_NetIp", "192.168.1.100");
            Assert.Equal("255.255.255.0", Text(page, "textBox_NetSub"));
            Assert.Equal("192.168.1.1", Text(page, "textBox_NetGate"));
            Assert.Equal("02:00:00:12:34:56", Text(page, "textBox_NetMac"));
            Assert.Equal("192.168.1.2", Text(page, "textBox_RemoteIp"));
            Assert.Equal("admin", Text(page, "textBox_NetUser"));
            Assert.Equal("123456", Text(page, "textBox_NetPassword"));

            SetText(page, "textBox_NetIp", "10.0.0.5");
            SetText(page, "textBox_NetSub", "255.0.0.0");
            SetText(page, "textBox_NetGate", "10.0.0.1");
            SetText(page, "textBox_NetMac", "0A:0B:0C:0D:0E:FF");
            SetText(page, "textBox_RemoteIp", "10.0.0.9");
            SetText(page, "textBox_NetUser", "operator");
            SetText(page, "textBox_NetPassword", "pw-42");
            ClickExpect(page, "button_SetNetwork", "设置成功");
            // Every box is cleared, so the read has to refill each one.
            foreach (var box in new[] { "textBox_NetIp", "textBox_NetSub", "textBox_NetGate", "textBox_NetMac", "textBox_RemoteIp", "textBox_NetUser", "textBox_NetPassword" })
                SetText(page, box, "");
            ReadUntil(page, "button_GetNetwork", "textBox_NetIp", "10.0.0.5");
            Assert.Equal("255.0.0.0", Text(page, "textBox_NetSub"));
            Assert.Equal("10.0.0.1", Text(page, "textBox_NetGate"));
            Assert.Equal("0A:0B:0C:0D:0E:FF", Text(page, "textBox_NetMac"));
            Assert.Equal("10.0.0.9", Text(page, "textBox_RemoteIp"));
            Assert.Equal("operator", Text(page, "textBox_NetUser"));
            Assert.Equal("pw-42", Text(page, "textBox_NetPassword"));

            SetText(page, "textBox_NetIp", "10.0.0");
            // An address with only three parts is rejected with the format message.
            ClickExpect(page, "button_SetNetwork", "参数格式错误");
        }

        [Fact]
        public void WifiShowsWifiDataFromTheBoard()
        {
            var page = WifiPage();
            // The fixture supplies Wifi data only after "wifi on".
            board.Do("wifi on");
            ReadUntil(page, "button_ReadWifi", "textBox_WifiMac", "02:57:49:46:49:01");
            Assert.Equal("C0:11:22:33:44:01", Text(page, "textBox_BluMac"));
            Assert.Equal("WIFI0012024060100", Text(page, "textBox_WifiSN"));
            Assert.Equal("-60", Text(page, "textBox_WifiSignal"));
            Assert.Equal("1", Text(page, "textBox_WifiState"));
            Assert.Equal("0", Text(page, "textBox_BluState"));
            // The signal also lands in the app's static WifiData as a signed value.
            Assert.Equal(-60, WifiData.WifiSignalIntensity);
        }

        [Fact]
        public void GarmeLinFieldsRoundTrip()
        {
            var page = GarmeLinPage();
            var field = Find<NumericUpDown>(page, "numericUpDown_GarmeLinField");
            var len = Find<NumericUpDown>(page, "numericUpDown_GarmeLinLen");
            Ui.Run(() => { field.Value = 3; len.Value = 16; });
            SetText(page, "textBox_GarmeLinValue", "GL-48V-100AH");
            ClickExpect(page, "button_SetGarmeLin", "设置成功");
            // A second field gets a different value, so the readbacks below show that reads are
            // keyed by field number.
            Ui.Run(() => field.Value = 4);
            SetText(page, "textBox_GarmeLinValue", "OTHER");
            ClickExpect(page, "button_SetGarmeLin", "设置成功");
            Ui.Run(() => field.Value = 3);
            // Cleared so the read has to bring the value back.
            SetText(page, "textBox_GarmeLinValue", "");
            ReadUntil(page, "button_GetGarmeLin", "textBox_GarmeLinValue", "GL-48V-100AH");
            Ui.Run(() => field.Value = 4);
            ReadUntil(page, "button_GetGarmeLin", "textBox_GarmeLinValue", "OTHER");
        }

        [Fact]
        public void SilentBoardGivesThePageFailureMessage()
        {
            // The board stops answering, and every page's job must end with its failure message.
            board.Do("silent on");
            try
            {
                var page = SystemPage();
                ClickExpect(page, "button_GetWire", "读取失败");
                ClickExpect(page, "button_SetAddr", "设置失败");
                // A failed address change leaves the app's pack address at 1.
                Assert.Equal(1, BmsData.PackAddr);
                ClickExpect(InfoPage(), "button_ReadBatInfo", "读取失败");
                ClickExpect(BurglarPage(), "button_ReadBurglar", "读取失败");
                ClickExpect(BurglarPage(), "button_UnlockBurglar", "设置失败");
                ClickExpect(SnmpPage(), "button_GetNetwork", "读取失败");
                ClickExpect(WifiPage(), "button_ReadWifi", "读取失败");
                ClickExpect(GarmeLinPage(), "button_SetGarmeLin", "设置失败");
            }
            finally
            {
                // Runs even when an assert fails, so later tests find the board answering.
                board.Do("silent off");
            }
        }
    }
}
