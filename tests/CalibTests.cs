using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;
using Xunit;

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// 标定页：页面像 Form1 那样加入（构造、FormInit、选中），连上电池管理板替身，每个任务走一遍
    /// </summary>
    [Collection("Board")]
    public class CalibTests
    {
        static Form_Calib page;
        readonly BoardFixture board;

        public CalibTests(BoardFixture board)
        {
            this.board = board;
            csv.Language.Init_Language_Pack();
            csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
            EnrollInfo.Property = "管理员";
            if (page == null)
            {
                page = Ui.Page(() => new Form_Calib());
                Ui.Run(page.FormInit);
            }
            Form_Calib.Task.IsPassword = true;
            // 密码框变化时按解锁标志使能出厂设置、DTU、里程、特殊电流等按键（管理员口令保持隐藏，不输入）
            Ui.Run(() => Find<TextBox>("textBox_calib_password").Text = Guid.NewGuid().ToString("N").Substring(0, 4));
            board.Reset();
            BmsData.BmsMode = EnumBmsMode.HD50_V1;     // Form1 启动时为换电系列设置
            Ui.Select(page.Name);
            Ui.TakeMessages();
        }

        static T Find<T>(string name) where T : Control
        {
            return (T)page.Controls.Find(name, true).Single();
        }

        static void Click(Button button)
        {
            Ui.Run(() => button.PerformClick());
        }

        static void Type(TextBox box, string text)
        {
            Ui.Run(() => box.Text = text);
        }

        /// <summary>等待一行可用并显示读取值（和偏差值）</summary>
        static bool Shows(Form_Calib.calib_control row, string get, string offset = null)
        {
            return Ui.WaitFor(() => row.button_set.Enabled && row.textBox_get.Text == get
                && (offset == null || row.textBox_offset.Text == offset), 10000);
        }

        /// <summary>替身寄存器的值（有符号）</summary>
        short Reg(int idx)
        {
            return (short)ushort.Parse(board.Send("reg " + idx).Substring(3));
        }

        /// <summary>页面不被调度时直接调用协议（串口没有锁，不能与页面线程同时收发）</summary>
        static void Paused(Action action)
        {
            ThreadTask.SetTask("");
            Thread.Sleep(1500);
            try { action(); }
            finally { ThreadTask.SetTask(page.Name); }
        }

        static bool Ok()
        {
            return Ui.WaitMessage("设置成功", 15000);
        }

        [Fact]
        public void UpdateShowsReadingsAndEnablesRows()
        {
            Ui.Run(() => page.ListCell.Concat(page.ListTemp).Concat(page.ListPack).Concat(page.ListCurrent).ToList()
                .ForEach(r => r.textBox_get.Text = ""));
            Assert.True(Shows(page.ListCell[0], "3300", "0"));
            Assert.True(Shows(page.ListCell[15], "3315", "0"));
            Assert.True(Shows(page.ListPack[0], "52.92", "0.00"));
            // NTC 0x00EF：电芯温度1~4、环境、MOS、接口
            Assert.True(Shows(page.ListTemp[0], "25.0", "0.0"));
            Assert.True(Shows(page.ListTemp[5], "24.0"));
            Assert.True(Shows(page.ListTemp[6], "30.0"));
            Assert.True(Shows(page.ListTemp[7], "28.0"));
            Assert.True(Shows(page.ListCurrent[1], "0.00"));
            Ui.Run(() =>
            {
                Assert.False(page.ListCell[16].button_set.Enabled);
                Assert.False(page.ListTemp[4].button_set.Enabled);    // 均衡
                Assert.False(page.ListTemp[8].button_set.Enabled);    // 电芯温度5
                Assert.True(page.textBox_SpecialCurCalib.Enabled);
            });
        }

        [Fact]
        public void CellCalibrationMovesReadingAlsoAboveCell16()
        {
            var cell1 = page.ListCell[0];
            Assert.True(Shows(cell1, "3300"));
            Type(cell1.textBox_set, "3350");
            Click(cell1.button_set);
            Assert.True(Ok());
            Assert.True(Shows(cell1, "3350", "50"));
            Assert.Equal(50, Reg(0xB9));

            // 18 节：第 17 节起的偏移在 0x100 起
            board.Do("reg 180 18");
            var cell18 = page.ListCell[17];
            Assert.True(Shows(cell18, "3317", "0"));
            Type(cell18.textBox_set, "3400");
            Click(cell18.button_set);
            Assert.True(Ok());
            Assert.True(Shows(cell18, "3400", "83"));
            Assert.Equal(83, Reg(0x101));
            Assert.DoesNotContain(Ui.TakeMessages(), m => m.Contains("错误提示"));
        }

        [Fact]
        public void BatchCellsThenPackCalibration()
        {
            Assert.True(Shows(page.ListCell[15], "3315"));
            Type(page.textBox_UpdataCalibVol, "3310");
            Click(page.button_UpdataCalibVol);
            Assert.Equal("52.96", Ui.Run(() => page.ListPack[0].textBox_set.Text));
            Click(page.button_batch_calibration_cell_voltage);
            Assert.True(Ok());
            Assert.True(Shows(page.ListCell[0], "3310", "10"));
            Assert.True(Shows(page.ListCell[15], "3310", "-5"));

            var pack = page.ListPack[0];
            Assert.True(Shows(pack, "52.96"));
            Type(pack.textBox_set, "53.00");
            Click(pack.button_set);
            Assert.True(Ok());
            Assert.True(Shows(pack, "53.00", "0.04"));
            Assert.Equal(4, Reg(0xC9));
        }

        [Fact]
        public void NegativeTemperatureCalibrationArrivesNegative()
        {
            var temp1 = page.ListTemp[0];
            Assert.True(Shows(temp1, "25.0"));
            Type(temp1.textBox_set, "-10.0");
            Click(temp1.button_set);
            Assert.True(Ok());
            Assert.True(Shows(temp1, "-10.0", "-35.0"));
            Assert.Equal(-350, Reg(temp1.addr));
        }

        [Fact]
        public void CurrentAndSpecialCurrentCalibration()
        {
            board.Do("current -5");
            var discharge = page.ListCurrent[2];
            Assert.True(Shows(discharge, "-5.00"));
            Type(discharge.textBox_set, "-5.20");
            Click(discharge.button_set);
            Assert.True(Ok());
            Assert.True(Shows(discharge, "-5.20"));
            Assert.Equal(-20, Reg(0xB8));

            Assert.True(Ui.WaitFor(() => page.textBox_SpecialCurCalib.Enabled));
            Type(page.textBox_SpecialCurCalib, "1.50");
            Click(page.button_SpecialCurCalib);
            Assert.True(Ok());
        }

        [Fact]
        public void FactorySettingClearsOffsets()
        {
            board.Do("reg 185 50");
            Assert.True(Shows(page.ListCell[0], "3350", "50"));
            Click(page.button_calibration_reset);
            Assert.True(Ok());
            Assert.True(Shows(page.ListCell[0], "3300", "0"));
            Assert.Equal(0, Reg(0xB9));
        }

        [Fact]
        public void DtuPowerReachesBoard()
        {
            Assert.True(Shows(page.ListCell[0], "3300"));     // 告警解码要用更新得到的电芯数
            Click(page.button_CloseDtu);
            Assert.True(Ok());
            Paused(() =>
            {
                BmsData.Pack[1].State.Init();
                Assert.True(Tool.Call("GetAlarmHandle", EnumBmsMode.HD50_V1, 1));
                Assert.True(BmsData.Pack[1].State.GetOneState("DTU电源关闭"));
            });
            Click(page.button_OpenDtu);
            Assert.True(Ok());
            Paused(() =>
            {
                BmsData.Pack[1].State.Init();
                Assert.True(Tool.Call("GetAlarmHandle", EnumBmsMode.HD50_V1, 1));
                Assert.False(BmsData.Pack[1].State.GetOneState("DTU电源关闭"));
            });
        }

        [Fact]
        public void MileageReachesBoardAndButtonComesBack()
        {
            Type(page.textBox_Mileage, "km");
            Click(page.button_MileageCalib);
            Assert.True(Ui.WaitMessage("请输入正确的里程"));
            Assert.True(Ui.WaitFor(() => page.button_MileageCalib.Enabled));

            Type(page.textBox_Mileage, "12345");
            Click(page.button_MileageCalib);
            Assert.True(Ok());
            Assert.True(Ui.WaitFor(() => page.button_MileageCalib.Enabled));
            Paused(() =>
            {
                Assert.True(Tool.Call("GetMile", 1));
                Assert.Equal("12345", DtuData.Mileage);
            });
        }

        [Fact]
        public void FactoryTestAndLimitCurrentReachBoard()
        {
            Click(Find<Button>("button_FactoryTestON"));
            Assert.True(Ok());
            Assert.NotEqual(0, Reg(111) & 0x4000);
            Click(Find<Button>("button_FactoryTestOFF"));
            Assert.True(Ok());
            Assert.Equal(0, Reg(111) & 0x4000);

            Click(Find<Button>("button_LimitCurON"));
            Assert.True(Ok());
            Assert.NotEqual(0, Reg(110) & 0x0001);
            Click(Find<Button>("button_LimitCurOFF"));
            Assert.True(Ok());
            Assert.Equal(0, Reg(110) & 0x0001);
        }

        [Fact]
        public void GpsSwitchSetThenRead()
        {
            var combo = Find<ComboBox>("comboBox_GpsSwitch");
            // GPS 行在设计器中隐藏，代码里还没有显示它的地方，这里直接显示
            Ui.Run(() =>
            {
                page.label1.Visible = combo.Visible = page.button_SetGpsSwitch.Visible = page.button_GetGpsSwitch.Visible = true;
                page.button_GetGpsSwitch.Enabled = true;
            });
            foreach (int index in new[] { 1, 0 })
            {
                Ui.Run(() => combo.SelectedIndex = index);
                Click(page.button_SetGpsSwitch);
                Assert.True(Ok());
                Ui.Run(() => combo.SelectedIndex = -1);
                Click(page.button_GetGpsSwitch);
                Assert.True(Ui.WaitFor(() => combo.SelectedIndex == index, 10000));
            }
        }

        [Fact]
        public void SilentBoardEndsJobWithFailure()
        {
            var cell1 = page.ListCell[0];
            Assert.True(Shows(cell1, "3300"));
            board.Do("silent on");
            try
            {
                Type(cell1.textBox_set, "3350");
                Click(cell1.button_set);
                Assert.True(Ui.WaitMessage("设置失败", 30000));
                Assert.False(Form_Calib.Task.IsCalibCellVol);
            }
            finally
            {
                board.Do("silent off");
            }
        }

        [Theory]
        [InlineData("GGGGG8")]   // 校验位正确，日期部分不是16进制
        [InlineData("000005")]   // 校验位正确，月份为0
        public void MalformedDatedCodeIsRefused(string code)
        {
            Form_Calib.Task.IsPassword = false;
            EnrollInfo.Property = "供应商";
            try
            {
                Ui.Run(() => Find<TextBox>("textBox_calib_password").Text = code);
                Assert.True(Ui.WaitMessage("密码错误"));
                Assert.False(Form_Calib.Task.IsPassword);
            }
            finally
            {
                EnrollInfo.Property = "管理员";
                Form_Calib.Task.IsPassword = true;
            }
        }
    }
}
