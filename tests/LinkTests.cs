/*
 * Calls the program's own protocol methods, mostly by name through Tool.Call, against the board
 * behind BoardFixture. It then checks what they parsed into BmsData, History, DtuData and
 * ZaldatiaData. Each test starts from a reset board and changes it with board.Do commands for cell
 * voltages, temperatures, alarms, model, pack number and fault modes. Some steps send raw frames
 * with SyvivioCmd.SendCommand to check reply flags directly. Coverage includes model detection,
 * analog and alarm decoding, calibration, unlock challenges, codes, clock, records, firmware
 * upload, GPS and parallel data, and the checksum, echo and silence paths.
 */
using System;
using System.Diagnostics;
using System.Linq;
using BMS_TOOL;
using WindowsFormsApplication1;
using Xunit;

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// 程序自己的协议代码经真实伪终端对电池管理板替身（stubs/BmsBoard）收发：
    /// EF 帧、YD/T1363、Modbus RTU，以及校验错和不应答两条出错路径
    /// </summary>
    [Collection("Board")]
    public class LinkTests
    {
        readonly BoardFixture board;
        /// <summary>
        /// The lock and the flag make ZaldatiaData.Init run only once across all LinkTests
        /// instances.
        /// </summary>
        static readonly object zaldatiaInit = new object();
        static bool zaldatiaReady;

        public LinkTests(BoardFixture board)
        {
            this.board = board;
            // Reset before every test, so modes such as silent, corrupt, echo or pack 2 do not
            // carry over from earlier tests.
            board.Reset();
        }

        static BmsData.PackType Pack1 { get { return BmsData.Pack[1]; } }

        /// <summary>用程序自己的型号查询（0xFB）确定 BmsMode</summary>
        static void DetectMode(EnumBmsMode expected)
        {
            // GetBmsMode must succeed and set BmsData.BmsMode. Later decoding calls in the test
            // pass that mode on.
            Assert.True(Tool.Call("GetBmsMode", 1));
            Assert.Equal(expected, BmsData.BmsMode);
        }

        [Fact]
        public void AnalogReadingsComeFromTheBoard()
        {
            board.Do("cellmv 5 3412", "temp 2 31.5", "current 12.34");
            DetectMode(EnumBmsMode.HD50_V1);
            Assert.True(Tool.Call("GetAnalogHandle", BmsData.BmsMode, 1));
            var p = Pack1;
            Assert.Equal(16, p.Cell.Num);
            // By default, cell n reads 3300 + (n − 1) mV, so cell 1 is 3300 and cell 16 is 3315.
            // Vol[16] stays 0 because only 16 cells are present.
            Assert.Equal(3300, p.Cell.Vol[0]);
            Assert.Equal(3412, p.Cell.Vol[4]);
            Assert.Equal(3315, p.Cell.Vol[15]);
            Assert.Equal(0, p.Cell.Vol[16]);
            Assert.Equal(3412, p.Cell.MaxVol);
            // MaxVolIndex counts from 1, so cell 5 is stored at Vol[4].
            Assert.Equal(5, p.Cell.MaxVolIndex);
            // 总压 = 电芯和
            Assert.Equal((p.Cell.Vol.Sum()) / 1000.0, p.PackVol, 2);
            Assert.Equal(12.34, p.PackCur, 2);
            Assert.Equal(50.0, p.FullCap, 2);
            Assert.Equal(50.0, p.DesignCap, 2);
            // A remaining 40 Ah out of a 50 Ah full capacity gives the 80 % SOC checked next.
            Assert.Equal(40.0, p.RCap, 1);
            Assert.Equal(80.0, p.Soc, 0);
            // NTC 0x00EF：电芯温度1~4、环境、MOS、接口有效
            Assert.True(p.Temp.CellTemp[3].IsValid && !p.Temp.CellTemp[4].IsValid && p.Temp.EnvTemp.IsValid);
            Assert.Equal(25.0, p.Temp.CellTemp[0].Value, 1);
            Assert.Equal(31.5, p.Temp.CellTemp[1].Value, 1);
            Assert.Equal(26.5, p.Temp.CellTemp[3].Value, 1);
            Assert.Equal(31.5, p.Temp.MaxTemp, 1);
            Assert.Equal(24.0, p.Temp.EnvTemp.Value, 1);
            Assert.Equal(30.0, p.Temp.MosTemp.Value, 1);
            Assert.Equal(28.0, p.Temp.IntTemp.Value, 1);
            Assert.Equal(12, p.Cycle);
            Assert.Equal(98.0, p.Soh, 1);
        }

        [Theory]
        [InlineData("HD20.01", EnumBmsMode.HD30_V1)]
        [InlineData("HD35.01", EnumBmsMode.HD35_V1)]
        [InlineData("HD40.01", EnumBmsMode.HD40_V1)]
        [InlineData("JZ20.01", EnumBmsMode.JZ20_V1)]
        [InlineData("JZ30.02", EnumBmsMode.JZ30_V2)]
        [InlineData("CN20.01", EnumBmsMode.CN20_V1)]
        [InlineData("HD15", EnumBmsMode.HD15_V1)]      // 老型号：0xFB 拒绝，0xC2/0x04 判型，YD 0x42/0x44
        public void EveryModelFamilyDecodes(string model, EnumBmsMode mode)
        {
            board.Do("model " + model, "cellmv 16 3399", "current -2.5", "alarm 1 3 on");
            // Each model text must select its mode. The same board commands must then decode to
            // the same values in every family.
            DetectMode(mode);
            Assert.True(Tool.Call("GetAnalogHandle", mode, 1));
            var p = Pack1;
            Assert.Equal(16, p.Cell.Num);
            Assert.Equal(3399, p.Cell.Vol[15]);
            Assert.Equal(p.Cell.Vol.Sum() / 1000.0, p.PackVol, 2);
            Assert.Equal(-2.5, p.PackCur, 2);
            Assert.Equal(50.0, p.FullCap, 2);
            Assert.Equal(26.5, p.Temp.CellTemp[3].Value, 1);
            Assert.Equal(30.0, p.Temp.MosTemp.Value, 1);
            Assert.True(Tool.Call("GetAlarmHandle", mode, 1));
            Assert.True(p.State.GetOneState("短路保护"));
            Assert.True(p.State.GetOneState("放电MOS开启"));
        }

        [Fact]
        public void CalibrationWriteMovesTheReading()
        {
            DetectMode(EnumBmsMode.HD50_V1);
            // 未解锁的 0x92 被拒绝（有效应答，FLAG 1）
            var refused = SyvivioCmd.SendCommand(1, 0x92, new byte[] { 0x00, 0xB9, 0x00, 0x01, 0x02, 0x00, 0x07 }, 12, 300, 1);
            Assert.True(refused.Item1);
            Assert.Equal(1, refused.Item2);
            // 程序的标定写（先 EnableWrite 解锁）发送真值，板子存与原始读数 3300/3301 mV、25.0℃ 的偏移
            Assert.True(Tool.Call("SendCommandCalib", 1, 0xB9, new[] { 3307, 3298 }));
            Assert.True(Tool.Call("SendCommandCalib", 1, 0xCA, new[] { 265 }));
            Assert.True(Tool.Call("GetAnalogHandle", BmsData.BmsMode, 1));
            Assert.Equal(3307, Pack1.Cell.Vol[0]);
            Assert.Equal(3298, Pack1.Cell.Vol[1]);
            Assert.Equal(26.5, Pack1.Temp.CellTemp[0].Value, 1);
            var offsets = Tool.Call<Tuple<bool, bool>>("GetCalibOffset", 1);
            Assert.True(offsets.Item1 && offsets.Item2);
            Assert.Equal(7, Pack1.Cell.Offset[0]);
            Assert.Equal(-3, Pack1.Cell.Offset[1]);
            Assert.Equal(1.5, Pack1.Temp.CellTemp[0].Offset, 1);
            // Register 185 is 0xB9, the calibration address written above, and it holds the first
            // cell's offset of 7.
            Assert.Equal("ok 7", board.Send("reg 185"));
        }

        [Theory]
        [InlineData("1122334455667788")]   // 和 %5 = 2：CRC8 0x5E
        [InlineData("1122334455667789")]   // 3：crc16（交换）
        [InlineData("112233445566778A")]   // 4：和校验
        [InlineData("112233445566778B")]   // 0：CRC8 0x31
        [InlineData("112233445566778C")]   // 1：CRC8 0x07
        public void EnableWriteAnswersEveryChallengeRule(string challenge)
        {
            // Each challenge selects a different answer rule on the board. EnableWrite must
            // compute the right answer for all five.
            board.Do("challenge " + challenge);
            Assert.True(Tool.Call("EnableWrite", 1));
            // 错误的应答得 FLAG 1（这五个挑战的正确应答都不是 0xFFFF）
            board.Do("challenge " + challenge);
            Assert.Equal(0, SyvivioCmd.SendCommand(1, 0xFF, new byte[] { 0x55 }, 16).Item2);
            // Answer 0xFFFF is sent after 0xAA. The board must reply validly but with flag 1.
            var wrong = SyvivioCmd.SendCommand(1, 0xFF, new byte[] { 0xAA, 0xFF, 0xFF }, 8, 300, 1);
            Assert.True(wrong.Item1);
            Assert.Equal(1, wrong.Item2);
        }

        [Fact]
        public void DeviceIdReadsBack()
        {
            DetectMode(EnumBmsMode.HD50_V1);
            Assert.True(Tool.Call("SetDeviceID", EnumBmsMode.HD50_V1, 1, "HD50-TEST-0042"));
            Assert.True(Tool.Call("GetDeviceID", EnumBmsMode.HD50_V1, 1));
            Assert.Equal("HD50-TEST-0042", Pack1.BatId);
            // 其他型号走字节空间 274（0xBC/0xBD），同一份编码
            Assert.True(Tool.Call("GetDeviceID", EnumBmsMode.CN_V2, 1));
            Assert.Equal("HD50-TEST-0042", Pack1.BatId);
            // A code written through the CN_V2 path must be seen through the HD50 path, so both
            // paths use one stored code.
            Assert.True(Tool.Call("SetDeviceID", EnumBmsMode.CN_V2, 1, "CN-ID-7"));
            Assert.True(Tool.Call("GetDeviceID", EnumBmsMode.HD50_V1, 1));
            Assert.Equal("CN-ID-7", Pack1.BatId);
        }

        [Fact]
        public void InfoVersionAndClock()
        {
            DetectMode(EnumBmsMode.HD50_V1);
            Assert.True(Tool.Call("GetOtherInfo", EnumBmsMode.HD50_V1, 1));
            Assert.Equal("SN10012024060100", Pack1.BmsSN1);
            Assert.Equal("PCHD5001", Pack1.ProductCode);
            Assert.Equal("1.2.3", Pack1.SoftVersion);
            // YD 0x51（ASCII-INFO 帧）
            Assert.True(Tool.Call("GetHexInfo", 1));
            Assert.Equal("HW-HD50.01", Pack1.Sensor);
            Assert.Equal("V123", Pack1.SoftVersion);
            // EF 0x4E 与 YD 0x4D/0x4E：写入的时间按板上时钟走
            foreach (var mode in new[] { EnumBmsMode.HD50_V1, EnumBmsMode.CN_V2 })
            {
                // A time far from now shows that the read value comes from the written one and not
                // from the PC clock. The read-back may run up to 5 s ahead because the board clock
                // keeps running.
                var set = new DateTime(2031, 5, 6, 7, 8, 9);
                Assert.True(Tool.Call("SetRtc", mode, 1, set.ToString("yyyy-MM-dd HH:mm:ss")));
                Assert.True(Tool.Call("GetRtc", mode, 1));
                var read = DateTime.Parse(Pack1.RtcTime);
                Assert.InRange((read - set).TotalSeconds, 0, 5);
            }
        }

        [Fact]
        public void EfAlarmSetsFlags()
        {
            board.Do("alarm 0 0 on", "alarm 9 5 on", "alarm 17 0 on", "alarm 23 3 on", "cellcode 3 F1");
            DetectMode(EnumBmsMode.HD50_V1);
            Assert.True(Tool.Call("GetAnalogHandle", BmsData.BmsMode, 1));
            Assert.True(Tool.Call("GetAlarmHandle", BmsData.BmsMode, 1));
            var s = Pack1.State;
            Assert.True(s.GetOneState("单体过压保护"));
            Assert.True(s.GetOneState("电池丢失告警"));
            Assert.True(s.GetOneState("采样故障"));
            // The first DcdcGetBmsState byte and IsUVP for cell 3 (index 2) come from the same
            // alarm read as the states above.
            Assert.Equal(0x20, Pack1.DcdcGetBmsState[0]);
            Assert.True(Pack1.Cell.IsUVP[2]);
            Assert.True(s.GetOneState("充电MOS开启") && s.GetOneState("放电MOS开启"));
            Assert.False(s.GetOneState("蜂鸣器响") || s.GetOneState("短路保护"));
            // 关放电 MOS、开蜂鸣器，再读告警
            Assert.True(Tool.Call("SetMos", BmsData.BmsMode, 1, false, false));
            Assert.True(Tool.Call("SetBuzzer", 1, true));
            Assert.True(Tool.Call("GetAlarmHandle", BmsData.BmsMode, 1));
            Assert.True(s.GetOneState("充电MOS开启"));
            Assert.False(s.GetOneState("放电MOS开启"));
            Assert.True(s.GetOneState("蜂鸣器响"));
        }

        [Fact]
        public void YdAnalogAndAlarm()
        {
            // CN10.02 → CN_V2：模拟量 YD 0x42、告警 YD 0x44
            board.Do("model CN10.02", "current -12.5", "alarm 1 3 on", "alarm 11 7 on", "cellcode 2 F2");
            DetectMode(EnumBmsMode.CN_V2);
            Assert.True(Tool.Call("GetAnalogHandle", BmsData.BmsMode, 1));
            var p = Pack1;
            Assert.Equal(16, p.Cell.Num);
            Assert.Equal(3301, p.Cell.Vol[1]);
            Assert.Equal(-12.5, p.PackCur, 1);
            Assert.Equal(p.Cell.Vol.Sum() / 1000.0, p.PackVol, 2);
            Assert.Equal(50.0, p.FullCap, 2);
            Assert.Equal(80, p.Soc, 0);
            Assert.Equal(26.0, p.Temp.BalTemp.Value, 1);
            Assert.Equal(25.5, p.Temp.CellTemp[1].Value, 1);
            Assert.Equal(30.0, p.Temp.MosTemp.Value, 1);
            Assert.True(Tool.Call("GetAlarmHandle", BmsData.BmsMode, 1));
            Assert.True(p.State.GetOneState("短路保护"));
            Assert.True(p.State.GetOneState("DTU电源关闭"));
            Assert.True(p.State.GetOneState("充电MOS开启"));
            Assert.False(p.State.GetOneState("单体过压保护"));
            // IsOVP is set for cell 2 (index 1), following the cellcode command on cell 2.
            Assert.True(p.Cell.IsOVP[1]);
            // 老帧 [chg dsg]：关充电 MOS
            Assert.True(Tool.Call("SetMos", BmsData.BmsMode, 1, true, false));
            Assert.True(Tool.Call("GetAlarmHandle", BmsData.BmsMode, 1));
            Assert.False(p.State.GetOneState("充电MOS开启"));
            Assert.True(p.State.GetOneState("放电MOS开启"));
        }

        [Fact]
        public void ModbusFillsZaldatiaData()
        {
            lock (zaldatiaInit)
            {
                if (!zaldatiaReady) ZaldatiaData.Init();
                zaldatiaReady = true;
            }
            board.Do("cellmv 1 3456", "coil 4 on");
            Assert.True(Tool.Call("ZaldatiaModbus03"));
            var r = ZaldatiaData.ModbusReg;
            Assert.Equal(16, r[1]);
            // Register 9 holds cell 1 and register 24 holds cell 16, so cell n is at register 8 +
            // n.
            Assert.Equal(3456, r[9]);
            Assert.Equal(3315, r[24]);
            // The cell sum is 52920 − 3300 + 3456 = 53076 mV. At 0.01 V per unit that is 5307.6,
            // stored as 5308.
            Assert.Equal(5308, r[0]);      // 总压 53.076V（0.01V）
            // Register 1000 packs two ASCII characters, with 'B' in the high byte and 'A' in the
            // low byte.
            Assert.Equal('B' << 8 | 'A', r[1000]);
            Assert.True(Tool.Call("ZaldatiaModbus10", 70, new ushort[] { 0x1234, 0x5678 }));
            Assert.True(Tool.Call("ZaldatiaModbus06", 52, 4321));
            Assert.True(SerialHelper.SingleWire);
            Assert.True(Tool.Call("ZaldatiaModbus03"));
            // The multiple-register and single-register writes above must be visible in the next
            // full read.
            Assert.Equal(0x1234, r[70]);
            Assert.Equal(0x5678, r[71]);
            Assert.Equal(4321, r[52]);
            Assert.True(Tool.Call("ZaldaTiaModbus01", 1, 90));
            // Coil 4, switched on at the start, must read true, while its neighbour coil 3 reads
            // false.
            Assert.True(ZaldatiaData.GetBitValue(4));
            Assert.False(ZaldatiaData.GetBitValue(3));
        }

        [Fact]
        public void CorruptChecksumGivesFalse()
        {
            DetectMode(EnumBmsMode.HD50_V1);
            // With corrupt replies, every family (EF, YD and Modbus) must return false. After
            // corrupt off, the same read succeeds again.
            board.Do("corrupt on");
            Assert.False(Tool.Call("GetDeviceID", EnumBmsMode.HD50_V1, 1));
            Assert.False(Tool.Call("GetAnalogHandle", EnumBmsMode.HD50_V1, 1));
            Assert.False(Tool.Call("GetAlarmHandle", EnumBmsMode.CN_V2, 1));
            Assert.False(Tool.Call("ZaldatiaModbus03"));
            board.Do("corrupt off");
            Assert.True(Tool.Call("GetDeviceID", EnumBmsMode.HD50_V1, 1));
        }

        [Fact]
        public void EchoedRequestIsStripped()
        {
            // 单线通讯：板子先回显请求，程序去掉回显后解出应答
            board.Do("echo on");
            Assert.True(Tool.Call("GetBmsMode", 1));
            Assert.True(Tool.Call("SetDeviceID", EnumBmsMode.HD50_V1, 1, "ECHO-1"));
            Assert.True(Tool.Call("GetDeviceID", EnumBmsMode.HD50_V1, 1));
            Assert.Equal("ECHO-1", Pack1.BatId);
            Assert.True(Tool.Call("GetHexInfo", 1));
            Assert.Equal("V123", Pack1.SoftVersion);
        }

        [Fact]
        public void SilentBoardAndAbsentAddressGiveFalse()
        {
            // 没有包的地址不应答
            Assert.False(Tool.Call("GetDeviceID", EnumBmsMode.HD50_V1, 7));
            board.Do("silent on");
            var watch = Stopwatch.StartNew();
            Assert.False(Tool.Call("GetBmsMode", 1));
            Assert.False(Tool.Call("GetDeviceID", EnumBmsMode.HD50_V1, 1));
            Assert.False(Tool.Call("GetHexInfo", 1));
            Assert.False(Tool.Call("ZaldatiaModbus03"));
            // All four calls against the silent board together must finish within 8 s, which
            // limits how long each call waits.
            Assert.InRange(watch.ElapsedMilliseconds, 0, 8000);
            board.Do("silent off");
            Assert.True(Tool.Call("GetDeviceID", EnumBmsMode.HD50_V1, 1));
        }
            [Fact]
        public void RecordsCountReadAndClear()
        {
            csv.Language.Init_Language_Pack();
            board.Do("cellmv 2 3456");
            Assert.True(Tool.Call("GetHistoryVersion", 1, (byte)0x04));
            Assert.Equal("05", History.Version);
            Assert.True(Tool.Call("GetRecordNum", 1, "运行履历"));
            // The board starts with 3 running records. After the record command adds one, the
            // count read back is 4.
            Assert.Equal(3, History.RunningNum);
            Assert.Equal("ok 4 1", board.Send("record run"));
            Assert.True(Tool.Call("GetRecordNum", 1, "运行履历"));
            Assert.Equal(4, History.RunningNum);
            // Index 3 is the new fourth record. It holds the cell 2 value of 3456 mV set earlier
            // and a time close to now.
            Assert.True(Tool.Call("GetRecord", 1, 3, "运行履历"));
            Assert.Equal(3456, History.Data.CellVolt[1]);
            Assert.InRange(History.Data.PackVolt, 53.07, 53.08);   // 电芯和 53.075V
            Assert.InRange((DateTime.Now - History.Data.Time).TotalSeconds, -5, 5);
            Assert.True(Tool.Call("GetRecordNum", 1, "告警履历"));
            Assert.Equal(1, History.WarnningNum);
            Assert.True(Tool.Call("ClearRecord", 1, "运行履历"));
            Assert.True(Tool.Call("GetRecordNum", 1, "运行履历"));
            Assert.Equal(0, History.RunningNum);
            // After clearing, index 0 no longer exists, so the read fails.
            Assert.False(Tool.Call("GetRecord", 1, 0, "运行履历"));
        }

        [Fact]
        public void BinaryOtaVerifiesBlocksAndReportsNewVersion()
        {
            // A 64-byte block where byte i is i × 7 modulo 256. It is sent three times, as blocks
            // 0 to 2.
            var block = Enumerable.Range(0, 64).Select(i => (byte)(i * 7)).ToArray();
            Assert.True(Tool.Call<Tuple<bool, string>>("BinHandshake", 1, new byte[] { 1, 2, 3, 4 }, 1).Item1);
            for (int i = 0; i < 3; i++)
                Assert.True(Tool.Call<Tuple<bool, string>>("BinSendAppData", 1, i, block, 1).Item1);
            Assert.True(Tool.Call<Tuple<bool, string>>("BinSendAppDataOK", 1, 1).Item1);
            Assert.True(Tool.Call<Tuple<bool, string>>("BinCheckAppDataOK", 1, 1).Item1);
            Assert.True(Tool.Call("GetOtherInfo", EnumBmsMode.HD50_V1, 1));
            Assert.Equal("1.2.4", Pack1.SoftVersion);
            // 校验错的块被拒绝，整片不通过，版本不变
            Assert.True(Tool.Call<Tuple<bool, string>>("BinHandshake", 1, new byte[] { 1, 2, 3, 4 }, 1).Item1);
            // A raw 0x21 block frame ending in 0x12 0x34. The board answers validly but with a
            // non-zero flag.
            var bad = SyvivioCmd.SendCommand(1, 0x21, new byte[] { 0xAA, 0x00, 0x00 }.Concat(block).Concat(new byte[] { 0x12, 0x34 }).ToArray(), 8, 200, 1);
            Assert.True(bad.Item1);
            Assert.NotEqual(0, bad.Item2);
            Assert.True(Tool.Call<Tuple<bool, string>>("BinSendAppDataOK", 1, 1).Item1);
            Assert.Equal(3, SyvivioCmd.SendCommand(1, 0x23, new byte[] { 0x55 }, 11).Item3[0]);
            Assert.True(Tool.Call("GetOtherInfo", EnumBmsMode.HD50_V1, 1));
            // The version is still 1.2.4, so the rejected image was not applied.
            Assert.Equal("1.2.4", Pack1.SoftVersion);
        }

        [Fact]
        public void GpsSwitchAndParallelData()
        {
            Assert.True(Tool.Call("SetGpsSwitch", 1, false, true, false, false));
            Assert.True(Tool.Call("GetDtuInfo_V30", 1));
            // With the first flag false, the GPS state reads 关闭 (off). With it true, the next read
            // gives 开启 (on).
            Assert.Equal("关闭", DtuData.GPS_Switch);
            Assert.True(Tool.Call("SetGpsSwitch", 1, true, true, false, false));
            Assert.True(Tool.Call("GetDtuInfo_V30", 1));
            Assert.Equal("开启", DtuData.GPS_Switch);
            // 第二个包：并联数据按所有包汇总
            board.Do("pack 2", "cellmv 1 3600");
            Assert.True(Tool.Call("ReadParallelData", 1));
            var par = BmsData.ParallelData;
            Assert.Equal(2, par.ParallelNum);
            Assert.Equal(3600, par.CellVolMax);
            Assert.Equal("2--1", par.CellVolMaxIndex);
            Assert.Equal("1--1", par.CellVolMinIndex);
            Assert.Equal(100.0, par.FullCap, 1);
        }
    }
}
