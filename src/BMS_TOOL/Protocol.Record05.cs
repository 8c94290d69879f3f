/*
 * Decodes two layouts of a history record frame and writes the results into the shared static
 * `History` state. Each decoder reads big-endian fields from a fixed offset and starts with a
 * six-byte time stamp, then a mode byte. Mode bytes 0x84–0x87 mark a parameter record, which is
 * copied into `History.ParamArray` and evaluated through `ListParam1` or `ListParam2`. Any other
 * mode byte means a telemetry snapshot: currents, voltages, capacities, temperatures, cell
 * voltages and a ten-byte status bitmap set through `History.Data.State`. The decoders share one
 * `History` object, so each call overwrites what the previous one left there. Each returns false
 * if any step throws.
 */
using System;
using System.Windows.Forms;

namespace BMS_TOOL
{
    internal partial class Protocol
    {
        /// <summary>
        /// Decodes the layout that carries an alarm code, charge and discharge counters, depths,
        /// mileage, eight temperatures, 30 cell voltages and a trailing SOE word. A telemetry frame
        /// is read up to byte 124, so it needs at least 125 bytes; a parameter frame needs at least
        /// 128. Returns true on success and false on any exception; fields written before the
        /// exception keep their new values.
        /// </summary>
        private static bool DecodeRecord_05(byte[] rev)
        {

            // Reading starts at offset 2; the two bytes before it are not touched by this decoder.
            // Every later read advances this single cursor, so field order in the code must match
            // byte order in the frame.
            int index = 2;
            try
            {
                // This inner try lets a bad time stamp fall back to a fixed value instead of
                // failing the whole record. Errors after this point are left to the outer try.
                try
                {
                    // Each byte is printed as two hex digits, so the frame carries time in BCD: a
                    // byte 0x45 becomes the text "45". A byte with a nibble above 9, such as 0x1A,
                    // yields "1A", Parse throws, and the fallback below is used. The six reads
                    // consume offsets 2 to 7, leaving `index` on the mode byte.
                    History.Data.Time = DateTime.Parse("20" + rev[index++].ToString("X2") + "-" + rev[index++].ToString("X2") + "-" + rev[index++].ToString("X2") + " " + rev[index++].ToString("X2") + ":" + rev[index++].ToString("X2") + ":" + rev[index++].ToString("X2"));
                }
                catch
                {
                    // Fixed fallback time stamp used whenever the six time bytes do not form a
                    // valid date and time.
                    History.Data.Time = DateTime.Parse("2019-10-01 00:00:00");
                }
                // The mode byte is not consumed here; it is looked up by its decimal value, so
                // 0x84 gives the key "HistoryMode_132". Both branches below read `rev[index]`
                // again.
                History.Data.Mode = csv.Language.GetLanguage("HistoryMode_" + rev[index].ToString());
                // Modes 0x84 to 0x87 select the parameter branch. Every other mode value is
                // decoded as a telemetry snapshot.
                if (rev[index] == 0x84 || rev[index] == 0x85 || rev[index] == 0x86 || rev[index] == 0x87)
                {
                    // The copy starts at the mode byte itself, so `ParamArray[0]` holds the mode
                    // and parameter words begin at element 1. `index` is not advanced in this
                    // branch.
                    for (int i = 0; i < 120; i++)
                    {
                        History.ParamArray[i] = rev[index + i];
                    }
                    // Marks the history data as a parameter record. This method never sets it back
                    // to false in the telemetry branch.
                    History.IsParam = true;

                    // Modes 0x84 and 0x86 are evaluated against `ListParam1` and record
                    // `ParamIndex` 0. Modes 0x85 and 0x87 use `ListParam2` and record `ParamIndex`
                    // 1.
                    if (rev[index] == 0x84 || rev[index] == 0x86)
                    {
                        History.ParamIndex = 0;
                        for (int i = 0; i < History.ListParam1.Count; i++)
                        {
                            // Entry i is the big-endian word at `ParamArray[1+2i]` and
                            // `ParamArray[2+2i]`. For example, bytes 0x04 and 0xD2 give 4*256+210
                            // = 1234.
                            int vale = History.ParamArray[1 + i * 2] * 256 + History.ParamArray[2 + i * 2];
                            System.Data.DataTable dt = new System.Data.DataTable();
                            string str = History.ListParam1[i].Algo;
                            // A non-empty `Algo` is treated as an arithmetic expression in x and
                            // evaluated by `DataTable.Compute`. For example, "x/100" with 1234
                            // becomes "1234/100" and yields 12.34. An expression Compute cannot
                            // parse throws, so the method returns false.
                            if (str != "")
                            {
                                // Every lowercase x character in the expression is replaced, not
                                // just a standalone variable.
                                str = str.Replace("x", vale.ToString());
                                object result = dt.Compute(str, "");
                                History.ListParam1[i].Value = result.ToString();
                            }
                            else
                            {
                                // With no expression, the raw word is shown as four hex digits, so
                                // 1234 becomes "0x04D2".
                                History.ListParam1[i].Value = "0x" + vale.ToString("X4");
                            }
                        }
                    }
                    else
                    {
                        // Same evaluation as above, but against the second parameter list.
                        History.ParamIndex = 1;
                        for (int i = 0; i < History.ListParam2.Count; i++)
                        {
                            // Uses the same word layout as the first list: pair i sits at
                            // `ParamArray[1+2i]` and `ParamArray[2+2i]`.
                            int vale = History.ParamArray[1 + i * 2] * 256 + History.ParamArray[2 + i * 2];
                            System.Data.DataTable dt = new System.Data.DataTable();
                            string str = History.ListParam2[i].Algo;
                            if (str != "")
                            {
                                str = str.Replace("x", vale.ToString());
                                object result = dt.Compute(str, "");
                                History.ListParam2[i].Value = result.ToString();
                            }
                            else
                            {
                                History.ListParam2[i].Value = "0x" + vale.ToString("X4");
                            }
                        }
                    }
                }
                else
                {
                    // Cleared first so that a code found in neither table below leaves the level
                    // empty.
                    History.Data.WarningLevel = "";
                    // Codes in this table give the first warning level label. The two tables share
                    // no value, so at most one of the two loops assigns a level.
                    int[] AlarmLv0 = new int[]
                    {
                       0x2b,
                        0x33,
                        0x34,
                        0x6D
                    };
                    int[] AlarmLv1 = new int[]
                    {
                        0x37,
                        0x1B,
                        0x6C,
                        0x17,
                        0x18,
                        0x15,
                        0x16,
                        0x19,
                        0x1A,
                        0x29,
                        0x6E
                    };
                    // In this layout the byte at the mode position doubles as the alarm code.
                    // Reading it with `index++` moves the cursor to the first data word at offset
                    // 9.
                    int alarmCode = rev[index++];
                    for (int k = 0; k < AlarmLv0.Length; k++)
                    {
                        if (AlarmLv0[k] == alarmCode)
                            History.Data.WarningLevel = "一级告警";
                    }
                    for (int k = 0; k < AlarmLv1.Length; k++)
                    {
                        if (AlarmLv1[k] == alarmCode)
                            History.Data.WarningLevel = "二级告警";
                    }
                    // The current is cast to `short` before scaling, so it keeps its sign. For
                    // example, 0xFF 0x38 is -200, stored as -2.00; 0x01 0xF4 is 500, stored as
                    // 5.00.
                    short cur = (short)((rev[index++] << 8) + rev[index++]);
                    History.Data.Cur = cur;
                    History.Data.Cur = History.Data.Cur / 100.0;
                    // Unsigned word in hundredths, so 0x14 0xB4 = 5300 gives 53.00.
                    History.Data.PackVolt = ((rev[index++] << 8) + rev[index++]) / 100.0;
                    // Rcap, Dcap and FCC are first stored as the raw word, then divided by 100 in
                    // a second assignment. The pair must stay together or the field keeps the
                    // unscaled value.
                    History.Data.Rcap = (rev[index++] << 8) + rev[index++];
                    History.Data.Rcap = History.Data.Rcap / 100.0;
                    History.Data.Dcap = (rev[index++] << 8) + rev[index++];
                    History.Data.Dcap = History.Data.Dcap / 100.0;
                    History.Data.FCC = (rev[index++] << 8) + rev[index++];
                    History.Data.FCC = History.Data.FCC / 100.0;
                    // Soc, Soh, the two counters, the two depths and Mileage are stored as raw
                    // words with no scaling.
                    History.Data.Soc = (rev[index++] << 8) + rev[index++];
                    History.Data.Soh = (rev[index++] << 8) + rev[index++];
                    History.Data.ChgCnt = (rev[index++] << 8) + rev[index++];
                    History.Data.DsgCnt = (rev[index++] << 8) + rev[index++];
                    History.Data.ChgDepth = (rev[index++] << 8) + rev[index++];
                    History.Data.DsgDepth = (rev[index++] << 8) + rev[index++];
                    History.Data.Mileage = (rev[index++] << 8) + rev[index++];

                    // Eight temperature words in tenths of a kelvin, converted to Celsius by
                    // subtracting 2731 and dividing by 10. A raw 2981 gives 25.0; a raw 2731 gives
                    // 0.0.
                    for (int i = 0; i < 8; i++)
                    {
                        History.Data.Temp[i] = (rev[index++] << 8) + rev[index++];
                        History.Data.Temp[i] = (History.Data.Temp[i] - 2731.0) / 10.0;
                    }

                    // This layout carries 30 cell voltage words, stored raw; the frame has no room
                    // for more cells here.
                    for (int i = 0; i < 30; i++)
                    {
                        History.Data.CellVolt[i] = (rev[index++] << 8) + rev[index++];
                    }
                    // `Cycle` is stored raw. `DrivingVol` is a word in hundredths, scaled like
                    // `PackVolt`.
                    History.Data.Cycle = (rev[index++] << 8) + rev[index++];
                    History.Data.DrivingVol = ((rev[index++] << 8) + rev[index++]) / 100.0;

                    // Max and min are seeded from cell 0, so if the pack's cell count is zero both
                    // stay at cell 0 and the difference is 0.
                    History.Data.VoltMax = History.Data.CellVolt[0];
                    History.Data.VoltMin = History.Data.CellVolt[0];
                    for (int i = 0; i < 32; i++)
                    {
                        // Only cells below the current pack's configured count
                        // (`BmsData.Pack[BmsData.PackAddr].Cell.Num`) are compared. The loop's
                        // bound of 32 caps the scan, so any count above 32 behaves like 32.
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
                    // For example, cells 3300, 3310 and 3295 with a count of 3 give max 3310, min
                    // 3295 and difference 15.
                    History.Data.VoltDif = History.Data.VoltMax - History.Data.VoltMin;

                    // Resets the status set before the flags below are written, so no flag from an
                    // earlier record survives.
                    History.Data.State.Init();
                    // Ten status bytes follow. Each bit is tested with a mask and stored under a
                    // fixed label through `SetValue`, lowest bit first. For example, a byte 0x05
                    // sets the labels for masks 0x01 and 0x04 true and the other six false.
                    byte t = rev[index++];

                    History.Data.State.SetValue("单体过压保护", (t & 0x01) > 0);
                    History.Data.State.SetValue("单体欠压告警", (t & 0x02) > 0);
                    History.Data.State.SetValue("充电过流1保护", (t & 0x04) > 0);
                    History.Data.State.SetValue("单体过压告警", (t & 0x08) > 0);
                    History.Data.State.SetValue("放电过流1保护", (t & 0x10) > 0);
                    History.Data.State.SetValue("放电温度保护", (t & 0x20) > 0);
                    History.Data.State.SetValue("充电温度保护", (t & 0x40) > 0);
                    History.Data.State.SetValue("总电压低告警", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("限流开启", (t & 0x01) > 0);
                    History.Data.State.SetValue("充电MOS开启", (t & 0x02) > 0);
                    History.Data.State.SetValue("放电MOS开启", (t & 0x04) > 0);
                    History.Data.State.SetValue("短路保护", (t & 0x08) > 0);
                    History.Data.State.SetValue("单体欠压保护", (t & 0x10) > 0);
                    History.Data.State.SetValue("总电压欠压保护", (t & 0x20) > 0);
                    History.Data.State.SetValue("反接保护", (t & 0x40) > 0);
                    History.Data.State.SetValue("容量低告警", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("蜂鸣器响", (t & 0x01) > 0);
                    History.Data.State.SetValue("充电器故障", (t & 0x02) > 0);
                    History.Data.State.SetValue("模块通讯中断", (t & 0x04) > 0);
                    History.Data.State.SetValue("满充状态", (t & 0x08) > 0);
                    History.Data.State.SetValue("充电器在线", (t & 0x10) > 0);
                    History.Data.State.SetValue("加热膜开启", (t & 0x20) > 0);
                    History.Data.State.SetValue("有效放电电流", (t & 0x40) > 0);
                    History.Data.State.SetValue("有效充电电流", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("高温禁充保护", (t & 0x01) > 0);
                    History.Data.State.SetValue("充电高温告警", (t & 0x02) > 0);
                    History.Data.State.SetValue("低温禁充保护", (t & 0x04) > 0);
                    History.Data.State.SetValue("充电低温告警", (t & 0x08) > 0);
                    History.Data.State.SetValue("电池组失效", (t & 0x10) > 0);
                    History.Data.State.SetValue("放电高温告警", (t & 0x20) > 0);
                    History.Data.State.SetValue("低温禁放保护", (t & 0x40) > 0);
                    History.Data.State.SetValue("放电低温告警", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("高温禁放保护", (t & 0x01) > 0);
                    History.Data.State.SetValue("消防事件告警", (t & 0x02) > 0);
                    History.Data.State.SetValue("短路保护锁定", (t & 0x04) > 0);
                    History.Data.State.SetValue("充电过流锁定", (t & 0x08) > 0);
                    History.Data.State.SetValue("放电过流锁定", (t & 0x10) > 0);
                    History.Data.State.SetValue("环境低温保护", (t & 0x20) > 0);
                    History.Data.State.SetValue("环境高温保护", (t & 0x40) > 0);
                    History.Data.State.SetValue("满充计算使能", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("总电压过压告警", (t & 0x01) > 0);
                    History.Data.State.SetValue("MOS温度告警", (t & 0x02) > 0);
                    History.Data.State.SetValue("环境低温告警", (t & 0x04) > 0);
                    History.Data.State.SetValue("环境高温告警", (t & 0x08) > 0);
                    History.Data.State.SetValue("电芯低温告警", (t & 0x10) > 0);
                    History.Data.State.SetValue("电芯高温告警", (t & 0x20) > 0);
                    History.Data.State.SetValue("放电过流告警", (t & 0x40) > 0);
                    History.Data.State.SetValue("充电过流告警", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("均衡温度告警", (t & 0x01) > 0);
                    History.Data.State.SetValue("均衡温度保护", (t & 0x02) > 0);
                    History.Data.State.SetValue("放电MOS失效", (t & 0x04) > 0);
                    History.Data.State.SetValue("充电MOS失效", (t & 0x08) > 0);
                    History.Data.State.SetValue("电流传感器失效", (t & 0x10) > 0);
                    History.Data.State.SetValue("AFE供电异常", (t & 0x20) > 0);
                    History.Data.State.SetValue("温度传感器失效", (t & 0x40) > 0);
                    History.Data.State.SetValue("电芯损坏", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("放电过流2保护", (t & 0x01) > 0);
                    History.Data.State.SetValue("智能间歇充电", (t & 0x02) > 0);
                    History.Data.State.SetValue("总电压过压保护", (t & 0x04) > 0);
                    History.Data.State.SetValue("MOS温度保护", (t & 0x08) > 0);
                    History.Data.State.SetValue("放电MOS强制断开", (t & 0x10) > 0);
                    History.Data.State.SetValue("充电MOS强制断开", (t & 0x20) > 0);
                    History.Data.State.SetValue("环境温度放电保护", (t & 0x40) > 0);
                    History.Data.State.SetValue("环境温度充电保护", (t & 0x80) > 0);
                    // In this eighth status byte only masks 0x02 to 0x80 are mapped, so bit 0x01
                    // is read but not stored under any label.
                    t = rev[index++];
                    History.Data.State.SetValue("电池低温保护", (t & 0x02) > 0);
                    History.Data.State.SetValue("电池高温保护", (t & 0x04) > 0);
                    History.Data.State.SetValue("电芯压差大告警", (t & 0x08) > 0);
                    History.Data.State.SetValue("MOS高温告警", (t & 0x10) > 0);
                    History.Data.State.SetValue("电芯超高温保护", (t & 0x20) > 0);
                    History.Data.State.SetValue("禁止开启放电限流", (t & 0x40) > 0);
                    History.Data.State.SetValue("容量低保护", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("电芯压差大保护", (t & 0x01) > 0);
                    History.Data.State.SetValue("通讯防盗功能开启", (t & 0x02) > 0);
                    History.Data.State.SetValue("陀螺仪防盗功能开启", (t & 0x04) > 0);
                    History.Data.State.SetValue("陀螺仪防盗激活", (t & 0x08) > 0);
                    History.Data.State.SetValue("陀螺仪防盗锁定", (t & 0x10) > 0);
                    History.Data.State.SetValue("SOH异常告警", (t & 0x20) > 0);
                    History.Data.State.SetValue("陀螺仪故障", (t & 0x40) > 0);
                    History.Data.State.SetValue("限流异常保护", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("充电匹配状态使能", (t & 0x01) > 0);
                    History.Data.State.SetValue("防打火状态使能", (t & 0x02) > 0);
                    History.Data.State.SetValue("预充MOS开启", (t & 0x04) > 0);
                    History.Data.State.SetValue("电池总压异常", (t & 0x08) > 0);
                    History.Data.State.SetValue("电源电压异常", (t & 0x10) > 0);
                    History.Data.State.SetValue("放电MOS驱动电压异常", (t & 0x20) > 0);
                    History.Data.State.SetValue("充电MOS驱动电压异常", (t & 0x40) > 0);
                    History.Data.State.SetValue("电芯超低压保护", (t & 0x80) > 0);
                    // SOE is the final word, scaled by ten, so 0x03 0xE8 = 1000 gives 100.0. This
                    // read touches offset 124, the last byte this layout uses.
                    History.Data.SOE = ((rev[index++] << 8) + rev[index++]) / 10.0;
                }
                // Reached only if every read and conversion succeeded. The outer catch turns any
                // exception into false, such as an index past the end of a short frame.
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Decodes the second layout, which has no alarm code, counters, depths, mileage or SOE. In
        /// their place it carries eight cell temperatures, plus environment, MOS and internal
        /// temperatures and 32 cell voltages. A telemetry frame is read up to byte 121, so it needs
        /// at least 122 bytes; a parameter frame needs at least 128, as in the first decoder.
        /// </summary>
        private static bool DecodeRecord_06(byte[] rev)
        {
            // Same starting offset and single advancing cursor as the first decoder.
            int index = 2;
            try
            {
                try
                {
                    // Same BCD time decoding as the first layout. Any digit pair that does not
                    // parse sends control to the fallback below.
                    History.Data.Time = DateTime.Parse("20" + rev[index++].ToString("X2") + "-" + rev[index++].ToString("X2") + "-" + rev[index++].ToString("X2") + " " + rev[index++].ToString("X2") + ":" + rev[index++].ToString("X2") + ":" + rev[index++].ToString("X2"));
                }
                catch
                {
                    History.Data.Time = DateTime.Parse("2019-10-01 00:00:00");
                }
                // Mode lookup uses the decimal value of the byte at offset 8, and this byte is not
                // consumed here.
                History.Data.Mode = csv.Language.GetLanguage("HistoryMode_" + rev[index].ToString());
                // The parameter branch is identical to the first decoder's, including the 120-byte
                // copy that starts at the mode byte.
                if (rev[index] == 0x84 || rev[index] == 0x85 || rev[index] == 0x86 || rev[index] == 0x87)
                {
                    for (int i = 0; i < 120; i++)
                    {
                        History.ParamArray[i] = rev[index + i];
                    }
                    History.IsParam = true;

                    if (rev[index] == 0x84 || rev[index] == 0x86)
                    {
                        History.ParamIndex = 0;
                        for (int i = 0; i < History.ListParam1.Count; i++)
                        {
                            // Pair i is read from elements 1+2i and 2+2i, since element 0 holds
                            // the mode byte.
                            int vale = History.ParamArray[1 + i * 2] * 256 + History.ParamArray[2 + i * 2];
                            System.Data.DataTable dt = new System.Data.DataTable();
                            string str = History.ListParam1[i].Algo;
                            if (str != "")
                            {
                                // The expression text is built by replacing every x with the
                                // decimal word, then evaluated; an empty `Algo` falls through to
                                // hex display instead.
                                str = str.Replace("x", vale.ToString());
                                object result = dt.Compute(str, "");
                                History.ListParam1[i].Value = result.ToString();
                            }
                            else
                            {
                                History.ListParam1[i].Value = "0x" + vale.ToString("X4");
                            }
                        }
                    }
                    else
                    {
                        History.ParamIndex = 1;
                        for (int i = 0; i < History.ListParam2.Count; i++)
                        {
                            // Second-list words use the same pair layout as the first list.
                            int vale = History.ParamArray[1 + i * 2] * 256 + History.ParamArray[2 + i * 2];
                            System.Data.DataTable dt = new System.Data.DataTable();
                            string str = History.ListParam2[i].Algo;
                            if (str != "")
                            {
                                str = str.Replace("x", vale.ToString());
                                object result = dt.Compute(str, "");
                                History.ListParam2[i].Value = result.ToString();
                            }
                            else
                            {
                                History.ListParam2[i].Value = "0x" + vale.ToString("X4");
                            }
                        }
                    }
                }
                else
                {
                    // This layout has no alarm code, so the warning level is always left empty for
                    // these records.
                    History.Data.WarningLevel = "";
                    // The current is decoded as a signed 16-bit word in hundredths; see the worked
                    // example in the first decoder.
                    short cur = (short)((rev[index++] << 8) + rev[index++]);
                    History.Data.Cur = cur;
                    History.Data.Cur = History.Data.Cur / 100.0;
                    History.Data.PackVolt = ((rev[index++] << 8) + rev[index++]) / 100.0;
                    // As in the first layout, Rcap, Dcap and FCC are each stored raw and then
                    // divided by 100.
                    History.Data.Rcap = (rev[index++] << 8) + rev[index++];
                    History.Data.Rcap = History.Data.Rcap / 100.0;
                    History.Data.Dcap = (rev[index++] << 8) + rev[index++];
                    History.Data.Dcap = History.Data.Dcap / 100.0;
                    History.Data.FCC = (rev[index++] << 8) + rev[index++];
                    History.Data.FCC = History.Data.FCC / 100.0;
                    // Soc and Soh are stored unscaled. They are the last scalar words before the
                    // temperature block in this layout.
                    History.Data.Soc = (rev[index++] << 8) + rev[index++];
                    History.Data.Soh = (rev[index++] << 8) + rev[index++];

                    // Cell temperatures go into `CellTemp`, not `Temp`. They are converted from
                    // tenths of a kelvin the same way, so a raw 2731 gives 0.0.
                    for (int i = 0; i < 8; i++)
                    {
                        History.Data.CellTemp[i] = (rev[index++] << 8) + rev[index++];
                        History.Data.CellTemp[i] = (History.Data.CellTemp[i] - 2731.0) / 10.0;
                    }
                    // Environment, MOS and internal temperatures follow the cell temperatures, one
                    // word each, using the same 2731 offset and division by 10.
                    History.Data.EnvTemp = (rev[index++] << 8) + rev[index++];
                    History.Data.EnvTemp = (History.Data.EnvTemp - 2731.0) / 10.0;
                    History.Data.MosTemp = (rev[index++] << 8) + rev[index++];
                    History.Data.MosTemp = (History.Data.MosTemp - 2731.0) / 10.0;
                    History.Data.IntTemp = (rev[index++] << 8) + rev[index++];
                    History.Data.IntTemp = (History.Data.IntTemp - 2731.0) / 10.0;

                    // This layout carries 32 cell voltage words, two more than the first, stored
                    // raw.
                    for (int i = 0; i < 32; i++)
                    {
                        History.Data.CellVolt[i] = (rev[index++] << 8) + rev[index++];
                    }
                    History.Data.Cycle = (rev[index++] << 8) + rev[index++];
                    History.Data.DrivingVol = ((rev[index++] << 8) + rev[index++]) / 100.0;

                    // The status bitmap uses the same ten-byte order and the same labels as the
                    // first decoder, and is cleared before writing.
                    History.Data.State.Init();
                    byte t = rev[index++];

                    History.Data.State.SetValue("单体过压保护", (t & 0x01) > 0);
                    History.Data.State.SetValue("单体欠压告警", (t & 0x02) > 0);
                    History.Data.State.SetValue("充电过流1保护", (t & 0x04) > 0);
                    History.Data.State.SetValue("单体过压告警", (t & 0x08) > 0);
                    History.Data.State.SetValue("放电过流1保护", (t & 0x10) > 0);
                    History.Data.State.SetValue("放电温度保护", (t & 0x20) > 0);
                    History.Data.State.SetValue("充电温度保护", (t & 0x40) > 0);
                    History.Data.State.SetValue("总电压低告警", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("限流开启", (t & 0x01) > 0);
                    History.Data.State.SetValue("充电MOS开启", (t & 0x02) > 0);
                    History.Data.State.SetValue("放电MOS开启", (t & 0x04) > 0);
                    History.Data.State.SetValue("短路保护", (t & 0x08) > 0);
                    History.Data.State.SetValue("单体欠压保护", (t & 0x10) > 0);
                    History.Data.State.SetValue("总电压欠压保护", (t & 0x20) > 0);
                    History.Data.State.SetValue("反接保护", (t & 0x40) > 0);
                    History.Data.State.SetValue("容量低告警", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("蜂鸣器响", (t & 0x01) > 0);
                    History.Data.State.SetValue("充电器故障", (t & 0x02) > 0);
                    History.Data.State.SetValue("模块通讯中断", (t & 0x04) > 0);
                    History.Data.State.SetValue("满充状态", (t & 0x08) > 0);
                    History.Data.State.SetValue("充电器在线", (t & 0x10) > 0);
                    History.Data.State.SetValue("加热膜开启", (t & 0x20) > 0);
                    History.Data.State.SetValue("有效放电电流", (t & 0x40) > 0);
                    History.Data.State.SetValue("有效充电电流", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("高温禁充保护", (t & 0x01) > 0);
                    History.Data.State.SetValue("充电高温告警", (t & 0x02) > 0);
                    History.Data.State.SetValue("低温禁充保护", (t & 0x04) > 0);
                    History.Data.State.SetValue("充电低温告警", (t & 0x08) > 0);
                    History.Data.State.SetValue("电池组失效", (t & 0x10) > 0);
                    History.Data.State.SetValue("放电高温告警", (t & 0x20) > 0);
                    History.Data.State.SetValue("低温禁放保护", (t & 0x40) > 0);
                    History.Data.State.SetValue("放电低温告警", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("高温禁放保护", (t & 0x01) > 0);
                    History.Data.State.SetValue("消防事件告警", (t & 0x02) > 0);
                    History.Data.State.SetValue("短路保护锁定", (t & 0x04) > 0);
                    History.Data.State.SetValue("充电过流锁定", (t & 0x08) > 0);
                    History.Data.State.SetValue("放电过流锁定", (t & 0x10) > 0);
                    History.Data.State.SetValue("环境低温保护", (t & 0x20) > 0);
                    History.Data.State.SetValue("环境高温保护", (t & 0x40) > 0);
                    History.Data.State.SetValue("满充计算使能", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("总电压过压告警", (t & 0x01) > 0);
                    History.Data.State.SetValue("MOS温度告警", (t & 0x02) > 0);
                    History.Data.State.SetValue("环境低温告警", (t & 0x04) > 0);
                    History.Data.State.SetValue("环境高温告警", (t & 0x08) > 0);
                    History.Data.State.SetValue("电芯低温告警", (t & 0x10) > 0);
                    History.Data.State.SetValue("电芯高温告警", (t & 0x20) > 0);
                    History.Data.State.SetValue("放电过流告警", (t & 0x40) > 0);
                    History.Data.State.SetValue("充电过流告警", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("均衡温度告警", (t & 0x01) > 0);
                    History.Data.State.SetValue("均衡温度保护", (t & 0x02) > 0);
                    History.Data.State.SetValue("放电MOS失效", (t & 0x04) > 0);
                    History.Data.State.SetValue("充电MOS失效", (t & 0x08) > 0);
                    History.Data.State.SetValue("电流传感器失效", (t & 0x10) > 0);
                    History.Data.State.SetValue("AFE供电异常", (t & 0x20) > 0);
                    History.Data.State.SetValue("温度传感器失效", (t & 0x40) > 0);
                    History.Data.State.SetValue("电芯损坏", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("放电过流2保护", (t & 0x01) > 0);
                    History.Data.State.SetValue("智能间歇充电", (t & 0x02) > 0);
                    History.Data.State.SetValue("总电压过压保护", (t & 0x04) > 0);
                    History.Data.State.SetValue("MOS温度保护", (t & 0x08) > 0);
                    History.Data.State.SetValue("放电MOS强制断开", (t & 0x10) > 0);
                    History.Data.State.SetValue("充电MOS强制断开", (t & 0x20) > 0);
                    History.Data.State.SetValue("环境温度放电保护", (t & 0x40) > 0);
                    History.Data.State.SetValue("环境温度充电保护", (t & 0x80) > 0);
                    // As in the first layout, bit 0x01 of this byte is read but not stored under
                    // any label.
                    t = rev[index++];
                    History.Data.State.SetValue("电池低温保护", (t & 0x02) > 0);
                    History.Data.State.SetValue("电池高温保护", (t & 0x04) > 0);
                    History.Data.State.SetValue("电芯压差大告警", (t & 0x08) > 0);
                    History.Data.State.SetValue("MOS高温告警", (t & 0x10) > 0);
                    History.Data.State.SetValue("电芯超高温保护", (t & 0x20) > 0);
                    History.Data.State.SetValue("禁止开启放电限流", (t & 0x40) > 0);
                    History.Data.State.SetValue("容量低保护", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("电芯压差大保护", (t & 0x01) > 0);
                    History.Data.State.SetValue("通讯防盗功能开启", (t & 0x02) > 0);
                    History.Data.State.SetValue("陀螺仪防盗功能开启", (t & 0x04) > 0);
                    History.Data.State.SetValue("陀螺仪防盗激活", (t & 0x08) > 0);
                    History.Data.State.SetValue("陀螺仪防盗锁定", (t & 0x10) > 0);
                    History.Data.State.SetValue("SOH异常告警", (t & 0x20) > 0);
                    History.Data.State.SetValue("陀螺仪故障", (t & 0x40) > 0);
                    History.Data.State.SetValue("限流异常保护", (t & 0x80) > 0);
                    t = rev[index++];
                    History.Data.State.SetValue("充电匹配状态使能", (t & 0x01) > 0);
                    History.Data.State.SetValue("防打火状态使能", (t & 0x02) > 0);
                    History.Data.State.SetValue("预充MOS开启", (t & 0x04) > 0);
                    History.Data.State.SetValue("电池总压异常", (t & 0x08) > 0);
                    History.Data.State.SetValue("电源电压异常", (t & 0x10) > 0);
                    History.Data.State.SetValue("放电MOS驱动电压异常", (t & 0x20) > 0);
                    History.Data.State.SetValue("充电MOS驱动电压异常", (t & 0x40) > 0);
                    History.Data.State.SetValue("电芯超低压保护", (t & 0x80) > 0);

                    // Max and min are computed after the status flags here, not before as in the
                    // first decoder. They depend only on `CellVolt`, so the order does not affect
                    // the result.
                    History.Data.VoltMax = History.Data.CellVolt[0];
                    History.Data.VoltMin = History.Data.CellVolt[0];
                    for (int i = 0; i < 32; i++)
                    {
                        // Limited to the configured cell count of the currently selected pack, as
                        // in the first decoder.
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
                    // Difference in the same raw units as the cell words.
                    History.Data.VoltDif = History.Data.VoltMax - History.Data.VoltMin;
                }
                // Any exception in the outer block, including a short frame or a failed
                // expression, returns false instead.
                return true;
            }
            catch { return false; }
        }
    }
}
