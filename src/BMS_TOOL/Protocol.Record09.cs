/*
 * Decodes one history record, given as a byte array, into the shared static History state, reading
 * every multi-byte field high byte first with a single running index that starts at offset 2.
 * DecodeRecord_09 and DecodeRecord_10 both begin with a six-byte timestamp and a two-byte mode
 * code. After that, DecodeRecord_09 either copies a 118-byte parameter block and formats it
 * through ListParam1 or ListParam2, or decodes a snapshot, while DecodeRecord_10 decodes a
 * snapshot with 32-bit totals. The cell maximum and minimum depend on the cell count of the pack
 * selected by BmsData.PackAddr. Each method returns false if any step throws, and fields written
 * before the failure keep their values.
 */
using System;
using System.Data;

namespace BMS_TOOL
{
    partial class Protocol
    {
        //解码历史数据
        private static bool DecodeRecord_09(byte[] rev)
        {
            // Bytes 0 and 1 are not read by this method. Every rev[index++] below consumes the
            // next byte, so the order of the reads is the record layout.
            int index = 2;
            // Any exception in this block, such as an index past the end of a short record or a
            // formula that Compute cannot evaluate, is caught below and turns into a false result.
            // Fields assigned before the throw keep their new values.
            try
            {
                // The timestamp has its own try, so a bad time only replaces History.Data.Time
                // with a fixed fallback and the rest of the record is still decoded.
                try
                {
                    // Each byte is printed as two hex digits and those digits are parsed as
                    // decimal text, so byte 0x15 becomes the text 15, not 21. C# evaluates the
                    // operands left to right, so the six reads run in order: year, month, day,
                    // hour, minute, second. A byte such as 0x1A prints as letters and makes Parse
                    // throw.
                    History.Data.Time = DateTime.Parse("20" + rev[index++].ToString("X2") + "-" + rev[index++].ToString("X2") + "-" + rev[index++].ToString("X2") +
                                              " " + rev[index++].ToString("X2") + ":" + rev[index++].ToString("X2") + ":" + rev[index++].ToString("X2"));
                }
                catch { History.Data.Time = DateTime.Parse("2019-10-01 00:00:00"); }

                // The mode code is two bytes, high byte first. Bytes 0x00 0x84 give 132, which is
                // the same value as the 0x84 tested below.
                int mode = rev[index++] * 256 + rev[index++];
                // The lookup key is built from the decimal code, for example HistoryMode_132 for
                // mode 0x84.
                History.Data.Mode = csv.Language.GetLanguage("HistoryMode_" + mode.ToString());
                // When the lookup returns an empty string, the HistoryMode_NO text is used,
                // followed by the decimal code, so an unknown mode still shows its number.
                if (History.Data.Mode == "")
                {
                    History.Data.Mode = csv.Language.GetLanguage("HistoryMode_NO") + mode.ToString();
                }


                // These four codes select the parameter branch instead of a snapshot. The block
                // starts right after the mode, at offset 10 (2 + 6 + 2). index is not advanced
                // here because nothing is read after the block.
                if (mode == 0x84 || mode == 0x85 || mode == 0x86 || mode == 0x87)
                {
                    //bms参数
                    for (int i = 0; i < 118; i++)
                    {
                        // Bytes are copied from offset 10 to 127. A record shorter than 128 bytes
                        // throws here and the method returns false, with ParamArray only partly
                        // overwritten.
                        History.ParamArray[i] = rev[index + i];
                    }

                    // IsParam is set before any list value is computed, so it stays true even if a
                    // later Compute call throws.
                    History.IsParam = true;
                    if (mode == 0x84 || mode == 0x86)
                    {
                        // ParamIndex records which list was filled: 0 for codes 0x84 and 0x86 with
                        // ListParam1, and 1 for 0x85 and 0x87 with ListParam2.
                        History.ParamIndex = 0;
                        for (int i = 0; i < History.ListParam1.Count; i++)
                        {
                            // Entry i takes ParamArray bytes 2i and 2i+1, high byte first. Entry 3
                            // reads bytes 6 and 7, and 0x0E 0x42 gives 3650. With 118 copied
                            // bytes, only entries 0 to 58 come from this record.
                            int tmpint = History.ParamArray[i * 2] * 256 + History.ParamArray[1 + i * 2];
                            // A new DataTable is created for each entry only to reach its Compute
                            // expression evaluator. No columns or rows are added.
                            DataTable tmptable = new DataTable();
                            string algo = History.ListParam1[i].Algo;
                            if (algo != "")
                            {
                                // The replacement is textual, so every letter x in the formula
                                // becomes the decimal value before evaluation. With Algo x*2 and
                                // value 3650, the expression is 3650*2 and the stored text is
                                // 7300.
                                algo = algo.Replace("x", tmpint.ToString());
                                object v = tmptable.Compute(algo, "");
                                History.ListParam1[i].Value = v.ToString();
                            }
                            else
                            {
                                // Without a formula, the raw value is shown as 0x plus four
                                // uppercase hex digits, so 3650 becomes 0x0E42.
                                History.ListParam1[i].Value = "0x" + tmpint.ToString("X4");
                            }
                        }
                    }
                    else
                    {
                        // This branch decodes the same way as the one above, but the values go
                        // into ListParam2.
                        History.ParamIndex = 1;
                        for (int i = 0; i < History.ListParam2.Count; i++)
                        {
                            int tmpint = History.ParamArray[i * 2] * 256 + History.ParamArray[1 + i * 2];
                            DataTable tmptable = new DataTable();
                            string algo = History.ListParam2[i].Algo;
                            if (algo != "")
                            {
                                algo = algo.Replace("x", tmpint.ToString());
                                object v = tmptable.Compute(algo, "");
                                History.ListParam2[i].Value = v.ToString();
                            }
                            else
                            {
                                History.ListParam2[i].Value = "0x" + tmpint.ToString("X4");
                            }
                        }
                    }
                }
                else
                {
                    //发生的快照
                    History.Data.WarningLevel = "";
                    // A snapshot only gets a warning-level label when its code is in one of these
                    // two lists. The second list sets the second level, and every other code
                    // keeps the empty string set just above.
                    int[] mode1 = new int[] { 0x2B, 0x33, 0x34, 0x6D };
                    int[] mode2 = new int[] { 0x37, 0x1B, 0x6c, 0x17, 0x18, 0x15, 0x16, 0x19, 0x1A, 0x29, 0x6e };
                    foreach (int i in mode1)
                    {
                        if (i == mode) History.Data.WarningLevel = "一级告警";
                    }
                    foreach (int i in mode2)
                    {
                        if (i == mode) History.Data.WarningLevel = "二级告警";
                    }

                    // tmpint is a short, so the two bytes it takes are read as a signed 16-bit
                    // value. tmpshort is declared byte and holds one flag byte at a time.
                    short tmpint;
                    byte tmpshort;
                    // Current starts at offset 10. The cast to short makes it signed: bytes 0xFF
                    // 0x38 give 0xFF38, which is -200, and after the division by 100 on the next
                    // line Cur is -2.
                    tmpint = (short)((rev[index++] << 8) + (rev[index++]));
                    History.Data.Cur = tmpint;
                    History.Data.Cur = History.Data.Cur / 100;
                    // Pack voltage uses floating division, so 0x14 0xB4 (5300) gives 53.0.
                    History.Data.PackVolt = ((rev[index++] << 8) + (rev[index++])) / 100.0;
                    // Rcap, Dcap and FCC are each assigned the raw 16-bit value first and divided
                    // by 100 in a second statement.
                    History.Data.Rcap = ((rev[index++] << 8) + (rev[index++]));
                    History.Data.Rcap = History.Data.Rcap / 100;
                    History.Data.Dcap = ((rev[index++] << 8) + (rev[index++]));
                    History.Data.Dcap = History.Data.Dcap / 100;
                    History.Data.FCC = ((rev[index++] << 8) + (rev[index++]));
                    History.Data.FCC = History.Data.FCC / 100;
                    // Soc, Soh, ChgCnt, DsgCnt, ChgDepth, DsgDepth and Mileage are stored as raw
                    // unsigned 16-bit values with no scaling.
                    History.Data.Soc = (rev[index++] << 8) + (rev[index++]);
                    History.Data.Soh = (rev[index++] << 8) + (rev[index++]);
                    History.Data.ChgCnt = (rev[index++] << 8) + (rev[index++]);
                    History.Data.DsgCnt = (rev[index++] << 8) + (rev[index++]);
                    History.Data.ChgDepth = (rev[index++] << 8) + (rev[index++]);
                    History.Data.DsgDepth = (rev[index++] << 8) + (rev[index++]);
                    History.Data.Mileage = (rev[index++] << 8) + (rev[index++]);
                    // Eight temperatures follow, two bytes each, 16 bytes in total.
                    for (int i = 0; i < 8; i++)
                    {
                        History.Data.Temp[i] = (rev[index++] << 8) + (rev[index++]);
                        // 2731 is subtracted from the raw value and the result is divided by 10.0.
                        // A raw value of 2981 gives 25.0, and 2631 gives -10.0.
                        History.Data.Temp[i] = (History.Data.Temp[i] - 2731) / 10.0;
                    }
                    // All 24 cell voltages are read raw, 48 bytes in total, whatever cell count
                    // the pack has.
                    for (int i = 0; i < 24; i++)
                    {
                        History.Data.CellVolt[i] = (rev[index++] << 8) + (rev[index++]);
                    }
                    // Cycle and DrivingVol come after the 24 cells. DrivingVol is divided by
                    // 100.0.
                    History.Data.Cycle = (rev[index++] << 8) + (rev[index++]);
                    History.Data.DrivingVol = ((rev[index++] << 8) + (rev[index++])) / 100.0;
                    // Max and min both start from cell 0, so cell 0 always takes part. When the
                    // pack cell count is 0, VoltDif ends at 0.
                    History.Data.VoltMax = History.Data.CellVolt[0];
                    History.Data.VoltMin = History.Data.CellVolt[0];
                    for (int i = 0; i < 32; i++)
                    {
                        // Only cells whose index is below the cell count of the pack selected by
                        // BmsData.PackAddr are compared, so the result depends on the current pack
                        // settings and not on the record. With a count of 16 and cells between
                        // 3290 and 3335, VoltDif is 45.
                        if (i < BmsData.Pack[BmsData.PackAddr].Cell.Num)
                        {
                            if (History.Data.CellVolt[i] > History.Data.VoltMax)
                            {
                                History.Data.VoltMax = History.Data.CellVolt[i];
                            }
                            if (History.Data.CellVolt[i] < History.Data.VoltMin)
                            {
                                History.Data.VoltMin = History.Data.CellVolt[i];
                            }
                        }
                    }
                    History.Data.VoltDif = History.Data.VoltMax - History.Data.VoltMin;

                    // State is initialised once before the flag bytes. After that, each byte below
                    // is tested bit by bit from 0x01 to 0x80, and each set bit is passed as true
                    // to SetValue under its label.
                    History.Data.State.Init();
                    // This is the first of 15 flag bytes, which follow DrivingVol directly.
                    tmpshort = rev[index++];
                    History.Data.State.SetValue("单体过压保护", (tmpshort & 0x01) > 0);
                    History.Data.State.SetValue("单体欠压告警", (tmpshort & 0x02) > 0);
                    History.Data.State.SetValue("充电过流1保护", (tmpshort & 0x04) > 0);
                    History.Data.State.SetValue("单体过压告警", (tmpshort & 0x08) > 0);
                    History.Data.State.SetValue("放电过流1保护", (tmpshort & 0x10) > 0);
                    History.Data.State.SetValue("放电温度保护", (tmpshort & 0x20) > 0);
                    History.Data.State.SetValue("充电温度保护", (tmpshort & 0x40) > 0);
                    History.Data.State.SetValue("总电压低告警", (tmpshort & 0x80) > 0);

                    tmpshort = rev[index++];
                    History.Data.State.SetValue("限流开启", (tmpshort & 0x01) > 0);
                    History.Data.State.SetValue("充电MOS开启", (tmpshort & 0x02) > 0);
                    History.Data.State.SetValue("放电MOS开启", (tmpshort & 0x04) > 0);
                    History.Data.State.SetValue("短路保护", (tmpshort & 0x08) > 0);
                    History.Data.State.SetValue("单体欠压保护", (tmpshort & 0x10) > 0);
                    History.Data.State.SetValue("总电压欠压保护", (tmpshort & 0x20) > 0);
                    History.Data.State.SetValue("反接保护", (tmpshort & 0x40) > 0);
                    History.Data.State.SetValue("容量低告警", (tmpshort & 0x80) > 0);

                    tmpshort = rev[index++];
                    History.Data.State.SetValue("蜂鸣器响", (tmpshort & 0x01) > 0);
                    History.Data.State.SetValue("充电器故障", (tmpshort & 0x02) > 0);
                    History.Data.State.SetValue("模块通讯中断", (tmpshort & 0x04) > 0);
                    History.Data.State.SetValue("满充状态", (tmpshort & 0x08) > 0);
                    History.Data.State.SetValue("充电器在线", (tmpshort & 0x10) > 0);
                    History.Data.State.SetValue("加热膜开启", (tmpshort & 0x20) > 0);
                    History.Data.State.SetValue("有效放电电流", (tmpshort & 0x40) > 0);
                    History.Data.State.SetValue("有效充电电流", (tmpshort & 0x80) > 0);

                    tmpshort = rev[index++];
                    History.Data.State.SetValue("高温禁充保护", (tmpshort & 0x01) > 0);
                    History.Data.State.SetValue("充电高温告警", (tmpshort & 0x02) > 0);
                    History.Data.State.SetValue("低温禁充保护", (tmpshort & 0x04) > 0);
                    History.Data.State.SetValue("充电低温告警", (tmpshort & 0x08) > 0);
                    History.Data.State.SetValue("电池组失效", (tmpshort & 0x10) > 0);
                    History.Data.State.SetValue("放电高温告警", (tmpshort & 0x20) > 0);
                    History.Data.State.SetValue("低温禁放保护", (tmpshort & 0x40) > 0);
                    History.Data.State.SetValue("放电低温告警", (tmpshort & 0x80) > 0);

                    tmpshort = rev[index++];
                    History.Data.State.SetValue("高温禁放保护", (tmpshort & 0x01) > 0);
                    History.Data.State.SetValue("消防事件告警", (tmpshort & 0x02) > 0);
                    History.Data.State.SetValue("短路保护锁定", (tmpshort & 0x04) > 0);
                    History.Data.State.SetValue("充电过流锁定", (tmpshort & 0x08) > 0);
                    History.Data.State.SetValue("放电过流锁定", (tmpshort & 0x10) > 0);
                    History.Data.State.SetValue("环境低温保护", (tmpshort & 0x20) > 0);
                    History.Data.State.SetValue("环境高温保护", (tmpshort & 0x40) > 0);
                    History.Data.State.SetValue("满充计算使能", (tmpshort & 0x80) > 0);

                    tmpshort = rev[index++];
                    History.Data.State.SetValue("总电压过压告警", (tmpshort & 0x01) > 0);
                    History.Data.State.SetValue("MOS温度告警", (tmpshort & 0x02) > 0);
                    History.Data.State.SetValue("环境低温告警", (tmpshort & 0x04) > 0);
                    History.Data.State.SetValue("环境高温告警", (tmpshort & 0x08) > 0);
                    History.Data.State.SetValue("电芯低温告警", (tmpshort & 0x10) > 0);
                    History.Data.State.SetValue("电芯高温告警", (tmpshort & 0x20) > 0);
                    History.Data.State.SetValue("放电过流告警", (tmpshort & 0x40) > 0);
                    History.Data.State.SetValue("充电过流告警", (tmpshort & 0x80) > 0);

                    tmpshort = rev[index++];
                    History.Data.State.SetValue("均衡温度告警", (tmpshort & 0x01) > 0);
                    History.Data.State.SetValue("均衡温度保护", (tmpshort & 0x02) > 0);
                    History.Data.State.SetValue("放电MOS失效", (tmpshort & 0x04) > 0);
                    History.Data.State.SetValue("充电MOS失效", (tmpshort & 0x08) > 0);
                    History.Data.State.SetValue("电流传感器失效", (tmpshort & 0x10) > 0);
                    History.Data.State.SetValue("AFE供电异常", (tmpshort & 0x20) > 0);
                    History.Data.State.SetValue("温度传感器失效", (tmpshort & 0x40) > 0);
                    History.Data.State.SetValue("电芯损坏", (tmpshort & 0x80) > 0);

                    tmpshort = rev[index++];
                    History.Data.State.SetValue("放电过流2保护", (tmpshort & 0x01) > 0);
                    History.Data.State.SetValue("智能间歇充电", (tmpshort & 0x02) > 0);
                    History.Data.State.SetValue("总电压过压保护", (tmpshort & 0x04) > 0);
                    History.Data.State.SetValue("MOS温度保护", (tmpshort & 0x08) > 0);
                    History.Data.State.SetValue("放电MOS强制断开", (tmpshort & 0x10) > 0);
                    History.Data.State.SetValue("充电MOS强制断开", (tmpshort & 0x20) > 0);
                    History.Data.State.SetValue("环境温度放电保护", (tmpshort & 0x40) > 0);
                    History.Data.State.SetValue("环境温度充电保护", (tmpshort & 0x80) > 0);

                    tmpshort = rev[index++];
                    // Bit 0x01 of this flag byte is not tested.
                    History.Data.State.SetValue("电池低温保护", (tmpshort & 0x02) > 0);
                    History.Data.State.SetValue("电池高温保护", (tmpshort & 0x04) > 0);
                    History.Data.State.SetValue("电芯压差大告警", (tmpshort & 0x08) > 0);
                    History.Data.State.SetValue("MOS高温告警", (tmpshort & 0x10) > 0);
                    History.Data.State.SetValue("电芯超高温保护", (tmpshort & 0x20) > 0);
                    History.Data.State.SetValue("禁止开启放电限流", (tmpshort & 0x40) > 0);
                    History.Data.State.SetValue("容量低保护", (tmpshort & 0x080) > 0);

                    tmpshort = rev[index++];
                    History.Data.State.SetValue("电芯压差大保护", (tmpshort & 0x01) > 0);
                    History.Data.State.SetValue("通讯防盗功能开启", (tmpshort & 0x02) > 0);
                    History.Data.State.SetValue("陀螺仪防盗功能开启", (tmpshort & 0x04) > 0);
                    History.Data.State.SetValue("陀螺仪防盗激活", (tmpshort & 0x08) > 0);
                    History.Data.State.SetValue("陀螺仪防盗锁定", (tmpshort & 0x010) > 0);
                    History.Data.State.SetValue("SOH异常告警", (tmpshort & 0x020) > 0);
                    History.Data.State.SetValue("陀螺仪故障", (tmpshort & 0x040) > 0);
                    History.Data.State.SetValue("限流异常保护", (tmpshort & 0x080) > 0);

                    tmpshort = rev[index++];
                    History.Data.State.SetValue("充电匹配状态使能", (tmpshort & 0x01) > 0);
                    History.Data.State.SetValue("防打火状态使能", (tmpshort & 0x02) > 0);
                    History.Data.State.SetValue("预充MOS开启", (tmpshort & 0x04) > 0);
                    History.Data.State.SetValue("电池总压异常", (tmpshort & 0x08) > 0);
                    History.Data.State.SetValue("电源电压异常", (tmpshort & 0x10) > 0);
                    History.Data.State.SetValue("放电MOS驱动电压异常", (tmpshort & 0x20) > 0);
                    History.Data.State.SetValue("充电MOS驱动电压异常", (tmpshort & 0x40) > 0);
                    History.Data.State.SetValue("电芯超低压保护", (tmpshort & 0x80) > 0);

                    tmpshort = rev[index++];
                    // Bits 0x01 and 0x02 of this flag byte are not tested.
                    History.Data.State.SetValue("预充电路故障", (tmpshort & 0x04) > 0);
                    History.Data.State.SetValue("保险丝熔断", (tmpshort & 0x08) > 0);
                    History.Data.State.SetValue("电芯压差大告警", (tmpshort & 0x10) > 0);
                    History.Data.State.SetValue("采集线断线告警", (tmpshort & 0x20) > 0);
                    History.Data.State.SetValue("SOH异常告警", (tmpshort & 0x40) > 0);
                    History.Data.State.SetValue("DTU电源关闭", (tmpshort & 0x80) > 0);

                    tmpshort = rev[index++];
                    // Only bits 0x01 to 0x08 of this flag byte are tested.
                    History.Data.State.SetValue("电池丢失告警", (tmpshort & 0x01) > 0);
                    History.Data.State.SetValue("SOH标定状态", (tmpshort & 0x02) > 0);
                    History.Data.State.SetValue("电池非法状态", (tmpshort & 0x04) > 0);
                    History.Data.State.SetValue("热失控", (tmpshort & 0x08) > 0);

                    tmpshort = rev[index++];
                    // Only bits 0x01 to 0x04 of this flag byte are tested.
                    History.Data.State.SetValue("主动均衡模块接入", (tmpshort & 0x01) > 0);
                    History.Data.State.SetValue("加热膜异常", (tmpshort & 0x02) > 0);
                    History.Data.State.SetValue("加热膜接入", (tmpshort & 0x04) > 0);

                    tmpshort = rev[index++];
                    // Only bit 0x01 of the last flag byte is tested.
                    History.Data.State.SetValue("主动均衡模块故障", (tmpshort & 0x01) > 0);


                    // SOE follows the flag bytes and is divided by 10.0, so 0x03 0xE8 (1000) gives
                    // 100.0.
                    History.Data.SOE = ((rev[index++] << 8) + (rev[index++])) / 10.0;
                    // One byte after SOE is stepped over without being read, so TriggerParam
                    // starts at the byte after it.
                    index++;

                    // TriggerParam is kept raw and BackupVol is divided by 100.0.
                    History.Data.TriggerParam = (rev[index++] << 8) + (rev[index++]);
                    History.Data.BackupVol = ((rev[index++] << 8) + (rev[index++])) / 100.0;
                    // BackupCur is cast to short, so it is signed and not scaled: 0xFF 0xF6 gives
                    // -10.
                    History.Data.BackupCur = (short)((rev[index++] << 8) + (rev[index++]));

                }

                // Reaching this line means every read stayed inside rev and every formula
                // evaluated.
                return true;
            }
            catch
            {
                // Any exception, including an IndexOutOfRangeException from a short record,
                // returns false without undoing fields already written.
                return false;
            }
        }

        //解码历史数据
        private static bool DecodeRecord_10(byte[] rev)
        {
            // The layout matches DecodeRecord_09 up to the mode: bytes 0 and 1 are skipped, the
            // timestamp is six hex-printed bytes with its own fallback, and the mode is two bytes,
            // high byte first.
            int index = 2;
            try
            {
                try
                {
                    History.Data.Time = DateTime.Parse("20" + rev[index++].ToString("X2") + "-" + rev[index++].ToString("X2") + "-" + rev[index++].ToString("X2") +
                                              " " + rev[index++].ToString("X2") + ":" + rev[index++].ToString("X2") + ":" + rev[index++].ToString("X2"));
                }
                catch { History.Data.Time = DateTime.Parse("2019-10-01 00:00:00"); }

                int mode = rev[index++] * 256 + rev[index++];
                // This method has no parameter branch, so every mode code is decoded as a snapshot
                // starting at offset 10.
                History.Data.Mode = csv.Language.GetLanguage("HistoryMode_" + mode.ToString());

                // Current, pack voltage and the three capacities use the same scaling as
                // DecodeRecord_09, so 0xFF 0x38 still gives a current of -2.
                short tmpint = (short)((rev[index++] << 8) + (rev[index++]));
                History.Data.Cur = tmpint;
                History.Data.Cur = History.Data.Cur / 100;
                History.Data.PackVolt = ((rev[index++] << 8) + (rev[index++])) / 100.0;
                History.Data.Rcap = ((rev[index++] << 8) + (rev[index++]));
                History.Data.Rcap = History.Data.Rcap / 100;
                History.Data.Dcap = ((rev[index++] << 8) + (rev[index++]));
                History.Data.Dcap = History.Data.Dcap / 100;
                History.Data.FCC = ((rev[index++] << 8) + (rev[index++]));
                History.Data.FCC = History.Data.FCC / 100;
                History.Data.Soc = (rev[index++] << 8) + (rev[index++]);
                History.Data.Soh = (rev[index++] << 8) + (rev[index++]);
                // Mileage follows Soh directly in this layout. There are no charge or discharge
                // counts or depths between them.
                History.Data.Mileage = (rev[index++] << 8) + (rev[index++]);
                for (int i = 0; i < 8; i++)
                {
                    History.Data.Temp[i] = (rev[index++] << 8) + (rev[index++]);
                    History.Data.Temp[i] = (History.Data.Temp[i] - 2731) / 10.0;
                }
                // Only 20 cell voltages are read here, 40 bytes in total. The scan below is
                // limited to those 20 as well as to the pack cell count.
                for (int i = 0; i < 20; i++)
                {
                    History.Data.CellVolt[i] = (rev[index++] << 8) + (rev[index++]);
                }

                // Max and min are computed before the rest of the record is read. This order does
                // not shift index because the scan reads no bytes.
                History.Data.VoltMax = History.Data.CellVolt[0];
                History.Data.VoltMin = History.Data.CellVolt[0];
                for (int i = 0; i < 20; i++)
                {
                    if (i < BmsData.Pack[BmsData.PackAddr].Cell.Num)
                    {
                        if (History.Data.CellVolt[i] > History.Data.VoltMax)
                        {
                            History.Data.VoltMax = History.Data.CellVolt[i];
                        }
                        if (History.Data.CellVolt[i] < History.Data.VoltMin)
                        {
                            History.Data.VoltMin = History.Data.CellVolt[i];
                        }
                    }
                }
                History.Data.VoltDif = History.Data.VoltMax - History.Data.VoltMin;

                // Cycle follows the 20 cells here, and four 32-bit totals come after it.
                History.Data.Cycle = (rev[index++] << 8) + (rev[index++]);
                // Each total is four bytes, high byte first: 0x00 0x01 0x86 0xA0 gives 100000. A
                // top byte of 0x80 or more makes the shifted sum a negative int. In the default
                // unchecked context, the cast to UInt32 keeps the bit pattern, so 0x80 0x00 0x00
                // 0x00 gives 2147483648.
                History.Data.TotalDischargingCapacity = (UInt32)((rev[index++] << 24) + (rev[index++] << 16) + (rev[index++] << 8) + (rev[index++]));
                History.Data.TotalChargingCapacity = (UInt32)((rev[index++] << 24) + (rev[index++] << 16) + (rev[index++] << 8) + (rev[index++]));
                History.Data.TotalDischargedEnergy = (UInt32)((rev[index++] << 24) + (rev[index++] << 16) + (rev[index++] << 8) + (rev[index++]));
                History.Data.TotalChargedEnergy = (UInt32)((rev[index++] << 24) + (rev[index++] << 16) + (rev[index++] << 8) + (rev[index++]));

                // The first eleven of the 13 flag bytes use the same bit-to-label mapping as
                // DecodeRecord_09.
                History.Data.State.Init();
                byte tmpshort = rev[index++];
                History.Data.State.SetValue("单体过压保护", (tmpshort & 0x01) > 0);
                History.Data.State.SetValue("单体欠压告警", (tmpshort & 0x02) > 0);
                History.Data.State.SetValue("充电过流1保护", (tmpshort & 0x04) > 0);
                History.Data.State.SetValue("单体过压告警", (tmpshort & 0x08) > 0);
                History.Data.State.SetValue("放电过流1保护", (tmpshort & 0x10) > 0);
                History.Data.State.SetValue("放电温度保护", (tmpshort & 0x20) > 0);
                History.Data.State.SetValue("充电温度保护", (tmpshort & 0x40) > 0);
                History.Data.State.SetValue("总电压低告警", (tmpshort & 0x80) > 0);

                tmpshort = rev[index++];
                History.Data.State.SetValue("限流开启", (tmpshort & 0x01) > 0);
                History.Data.State.SetValue("充电MOS开启", (tmpshort & 0x02) > 0);
                History.Data.State.SetValue("放电MOS开启", (tmpshort & 0x04) > 0);
                History.Data.State.SetValue("短路保护", (tmpshort & 0x08) > 0);
                History.Data.State.SetValue("单体欠压保护", (tmpshort & 0x10) > 0);
                History.Data.State.SetValue("总电压欠压保护", (tmpshort & 0x20) > 0);
                History.Data.State.SetValue("反接保护", (tmpshort & 0x40) > 0);
                History.Data.State.SetValue("容量低告警", (tmpshort & 0x80) > 0);

                tmpshort = rev[index++];
                History.Data.State.SetValue("蜂鸣器响", (tmpshort & 0x01) > 0);
                History.Data.State.SetValue("充电器故障", (tmpshort & 0x02) > 0);
                History.Data.State.SetValue("模块通讯中断", (tmpshort & 0x04) > 0);
                History.Data.State.SetValue("满充状态", (tmpshort & 0x08) > 0);
                History.Data.State.SetValue("充电器在线", (tmpshort & 0x10) > 0);
                History.Data.State.SetValue("加热膜开启", (tmpshort & 0x20) > 0);
                History.Data.State.SetValue("有效放电电流", (tmpshort & 0x40) > 0);
                History.Data.State.SetValue("有效充电电流", (tmpshort & 0x80) > 0);

                tmpshort = rev[index++];
                History.Data.State.SetValue("高温禁充保护", (tmpshort & 0x01) > 0);
                History.Data.State.SetValue("充电高温告警", (tmpshort & 0x02) > 0);
                History.Data.State.SetValue("低温禁充保护", (tmpshort & 0x04) > 0);
                History.Data.State.SetValue("充电低温告警", (tmpshort & 0x08) > 0);
                History.Data.State.SetValue("电池组失效", (tmpshort & 0x10) > 0);
                History.Data.State.SetValue("放电高温告警", (tmpshort & 0x20) > 0);
                History.Data.State.SetValue("低温禁放保护", (tmpshort & 0x40) > 0);
                History.Data.State.SetValue("放电低温告警", (tmpshort & 0x80) > 0);

                tmpshort = rev[index++];
                History.Data.State.SetValue("高温禁放保护", (tmpshort & 0x01) > 0);
                History.Data.State.SetValue("消防事件告警", (tmpshort & 0x02) > 0);
                History.Data.State.SetValue("短路保护锁定", (tmpshort & 0x04) > 0);
                History.Data.State.SetValue("充电过流锁定", (tmpshort & 0x08) > 0);
                History.Data.State.SetValue("放电过流锁定", (tmpshort & 0x10) > 0);
                History.Data.State.SetValue("环境低温保护", (tmpshort & 0x20) > 0);
                History.Data.State.SetValue("环境高温保护", (tmpshort & 0x40) > 0);
                History.Data.State.SetValue("满充计算使能", (tmpshort & 0x80) > 0);

                tmpshort = rev[index++];
                History.Data.State.SetValue("总电压过压告警", (tmpshort & 0x01) > 0);
                History.Data.State.SetValue("MOS温度告警", (tmpshort & 0x02) > 0);
                History.Data.State.SetValue("环境低温告警", (tmpshort & 0x04) > 0);
                History.Data.State.SetValue("环境高温告警", (tmpshort & 0x08) > 0);
                History.Data.State.SetValue("电芯低温告警", (tmpshort & 0x10) > 0);
                History.Data.State.SetValue("电芯高温告警", (tmpshort & 0x20) > 0);
                History.Data.State.SetValue("放电过流告警", (tmpshort & 0x40) > 0);
                History.Data.State.SetValue("充电过流告警", (tmpshort & 0x80) > 0);

                tmpshort = rev[index++];
                History.Data.State.SetValue("均衡温度告警", (tmpshort & 0x01) > 0);
                History.Data.State.SetValue("均衡温度保护", (tmpshort & 0x02) > 0);
                History.Data.State.SetValue("放电MOS失效", (tmpshort & 0x04) > 0);
                History.Data.State.SetValue("充电MOS失效", (tmpshort & 0x08) > 0);
                History.Data.State.SetValue("电流传感器失效", (tmpshort & 0x10) > 0);
                History.Data.State.SetValue("AFE供电异常", (tmpshort & 0x20) > 0);
                History.Data.State.SetValue("温度传感器失效", (tmpshort & 0x40) > 0);
                History.Data.State.SetValue("电芯损坏", (tmpshort & 0x80) > 0);

                tmpshort = rev[index++];
                History.Data.State.SetValue("放电过流2保护", (tmpshort & 0x01) > 0);
                History.Data.State.SetValue("智能间歇充电", (tmpshort & 0x02) > 0);
                History.Data.State.SetValue("总电压过压保护", (tmpshort & 0x04) > 0);
                History.Data.State.SetValue("MOS温度保护", (tmpshort & 0x08) > 0);
                History.Data.State.SetValue("放电MOS强制断开", (tmpshort & 0x10) > 0);
                History.Data.State.SetValue("充电MOS强制断开", (tmpshort & 0x20) > 0);
                History.Data.State.SetValue("环境温度放电保护", (tmpshort & 0x40) > 0);
                History.Data.State.SetValue("环境温度充电保护", (tmpshort & 0x80) > 0);

                tmpshort = rev[index++];
                History.Data.State.SetValue("电池低温保护", (tmpshort & 0x02) > 0);
                History.Data.State.SetValue("电池高温保护", (tmpshort & 0x04) > 0);
                History.Data.State.SetValue("电芯压差大告警", (tmpshort & 0x08) > 0);
                History.Data.State.SetValue("MOS高温告警", (tmpshort & 0x10) > 0);
                History.Data.State.SetValue("电芯超高温保护", (tmpshort & 0x20) > 0);
                History.Data.State.SetValue("禁止开启放电限流", (tmpshort & 0x40) > 0);
                History.Data.State.SetValue("容量低保护", (tmpshort & 0x080) > 0);

                tmpshort = rev[index++];
                History.Data.State.SetValue("电芯压差大保护", (tmpshort & 0x01) > 0);
                History.Data.State.SetValue("通讯防盗功能开启", (tmpshort & 0x02) > 0);
                History.Data.State.SetValue("陀螺仪防盗功能开启", (tmpshort & 0x04) > 0);
                History.Data.State.SetValue("陀螺仪防盗激活", (tmpshort & 0x08) > 0);
                History.Data.State.SetValue("陀螺仪防盗锁定", (tmpshort & 0x010) > 0);
                History.Data.State.SetValue("SOH异常告警", (tmpshort & 0x020) > 0);
                History.Data.State.SetValue("陀螺仪故障", (tmpshort & 0x040) > 0);
                History.Data.State.SetValue("限流异常保护", (tmpshort & 0x080) > 0);

                tmpshort = rev[index++];
                History.Data.State.SetValue("充电匹配状态使能", (tmpshort & 0x01) > 0);
                History.Data.State.SetValue("防打火状态使能", (tmpshort & 0x02) > 0);
                History.Data.State.SetValue("预充MOS开启", (tmpshort & 0x04) > 0);
                History.Data.State.SetValue("电池总压异常", (tmpshort & 0x08) > 0);
                History.Data.State.SetValue("电源电压异常", (tmpshort & 0x10) > 0);
                History.Data.State.SetValue("放电MOS驱动电压异常", (tmpshort & 0x20) > 0);
                History.Data.State.SetValue("充电MOS驱动电压异常", (tmpshort & 0x40) > 0);
                History.Data.State.SetValue("电芯超低压保护", (tmpshort & 0x80) > 0);

                // This twelfth flag byte differs from DecodeRecord_09: bits 0x04, 0x08 and 0x20
                // are not tested.
                tmpshort = rev[index++];
                History.Data.State.SetValue("单体满充保护", (tmpshort & 0x01) > 0);
                History.Data.State.SetValue("总体满充保护", (tmpshort & 0x02) > 0);
                History.Data.State.SetValue("隔离保护", (tmpshort & 0x10) > 0);
                History.Data.State.SetValue("加热膜失效故障", (tmpshort & 0x40) > 0);
                History.Data.State.SetValue("DTU电源关闭", (tmpshort & 0x80) > 0);

                // The last flag byte tests only bit 0x01. Nothing is read after it.
                tmpshort = rev[index++];
                History.Data.State.SetValue("充电过流2保护", (tmpshort & 0x01) > 0);

                // A true result means all 13 flag bytes and every field before them were inside
                // rev.
                return true;
            }
            catch
            {
                // As in DecodeRecord_09, a failure returns false and leaves fields decoded before
                // it set.
                return false;
            }
        }
    }
}
