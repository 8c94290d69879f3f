/*
 * Decodes stored battery history records into the shared History.Data object, and collects module
 * status into the static DtuData fields. The two record decoders read one byte array through a
 * running offset that starts at index 2. Each record holds a timestamp, mode, current, pack
 * voltage, remaining capacity and eight status bytes, followed by temperatures and cell voltages
 * whose layout differs between the two decoders. Both decoders rely on History.Data.FCC and the
 * cell count of BmsData.Pack[BmsData.PackAddr] already being set. GetDtuInfo_V10 first resets the
 * DtuData fields to empty values, then sends four independent queries and reports whether all of
 * them succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;

namespace BMS_TOOL
{
    partial class Protocol
    {
        /// <summary>
        /// Fills History.Data from one record that packs 20 cell voltages into 12-bit pairs plus a
        /// separate high-bit block; returns true on success and false when any read or parse
        /// throws.
        /// </summary>
        private static bool DecodeRecord_DM(byte[] rev)
        {
            // Bytes 0 and 1 are skipped, and this layout reads through index 62, so the array must
            // hold at least 63 bytes or an index exception ends in false.
            int sec = 2;
            // A failure part way through still leaves the History.Data fields written before it
            // changed; the caller only sees false.
            try
            {
                // Each time byte is printed as two hex digits, so a BCD-coded byte 0x15 becomes
                // the text "15". A byte that is not valid BCD, or a value such as month 0x13,
                // makes Parse throw and lands in the fallback.
                try
                {
                    History.Data.Time = DateTime.Parse("20" + rev[sec++].ToString("X2") + "-" + rev[sec++].ToString("X2") + "-" +
                                          rev[sec++].ToString("X2") + " " + rev[sec++].ToString("X2") + ":" +
                                          rev[sec++].ToString("X2") + ":" + rev[sec++].ToString("X2"));
                }
                catch
                {
                    // The fallback is a fixed timestamp, so an unparsable time never fails the
                    // whole record.
                    History.Data.Time = DateTime.Parse("2019-10-01 00:00:00");
                }

                // The mode byte is appended in decimal to the lookup key, so byte 3 looks up
                // "HistoryMode_3" in the language table.
                History.Data.Mode = csv.Language.GetLanguage("HistoryMode_" + (rev[sec++]).ToString());
                // The two bytes are big-endian and the cast wraps into a signed 16-bit value: 0xFF
                // 0x38 gives 65336, which wraps to -200 and is scaled below to -2.00.
                Int16 temp = (Int16)((rev[sec++] << 8) + rev[sec++]); // 带有符号的电流值
                History.Data.Cur = (float)temp;
                History.Data.Cur = History.Data.Cur / 100d;
                // The pack voltage is an unsigned big-endian value in hundredths: 0x14 0xB4 is
                // 5300, which becomes 53.00.
                History.Data.PackVolt = ((rev[sec++] << 8) + rev[sec++]) / 100d;

                // 实际剩余容量计算SOC
                History.Data.Rcap = ((rev[sec++] << 8) + rev[sec++]);
                // SOC is computed from the raw capacity before it is scaled, so FCC must be in the
                // same raw hundredth units. For example, raw 5000 with FCC 10000 gives SOC 50 and
                // Rcap 50.00.
                History.Data.Soc = (int)(History.Data.Rcap * 100d / History.Data.FCC);
                History.Data.Rcap = History.Data.Rcap / 100d;
                // Only the upper bound is clamped; a raw capacity above FCC would otherwise give a
                // SOC over 100.
                if (History.Data.Soc > 100) History.Data.Soc = 100;

                // The next eight bytes hold 64 flags. Each byte is read in turn and its bits are
                // tested from bit 0 (mask 1) up to bit 7 (mask 0x80), each bit setting the named
                // state entry.
                History.Data.State.Init();
                byte status = rev[sec++];
                History.Data.State.SetValue("单体过压保护", (status & 1) > 0);
                History.Data.State.SetValue("单体欠压告警", (status & 2) > 0);
                History.Data.State.SetValue("充电过流1保护", (status & 4) > 0);
                History.Data.State.SetValue("单体过压告警", (status & 8) > 0);
                History.Data.State.SetValue("放电过流1保护", (status & 0x10) > 0);
                History.Data.State.SetValue("放电温度保护", (status & 0x20) > 0);
                History.Data.State.SetValue("充电温度保护", (status & 0x40) > 0);
                History.Data.State.SetValue("总电压低告警", (status & 0x80) > 0);

                status = rev[sec++];
                History.Data.State.SetValue("限流开启", (status & 1) > 0);
                History.Data.State.SetValue("充电MOS开启", (status & 2) > 0);
                History.Data.State.SetValue("放电MOS开启", (status & 4) > 0);
                History.Data.State.SetValue("短路保护", (status & 8) > 0);
                History.Data.State.SetValue("单体欠压保护", (status & 0x10) > 0);
                History.Data.State.SetValue("总电压欠压保护", (status & 0x20) > 0);
                History.Data.State.SetValue("反接保护", (status & 0x40) > 0);
                History.Data.State.SetValue("容量低告警", (status & 0x80) > 0);

                status = rev[sec++];
                History.Data.State.SetValue("蜂鸣器响", (status & 1) > 0);
                History.Data.State.SetValue("充电器故障", (status & 2) > 0);
                History.Data.State.SetValue("模块通讯中断", (status & 4) > 0);
                History.Data.State.SetValue("满充状态", (status & 8) > 0);
                History.Data.State.SetValue("充电器在线", (status & 0x10) > 0);
                History.Data.State.SetValue("加热膜开启", (status & 0x20) > 0);
                History.Data.State.SetValue("有效放电电流", (status & 0x40) > 0);
                History.Data.State.SetValue("有效充电电流", (status & 0x80) > 0);

                status = rev[sec++];
                History.Data.State.SetValue("高温禁充保护", (status & 1) > 0);
                History.Data.State.SetValue("充电高温告警", (status & 2) > 0);
                History.Data.State.SetValue("低温禁充保护", (status & 4) > 0);
                History.Data.State.SetValue("充电低温告警", (status & 8) > 0);
                History.Data.State.SetValue("电池组失效", (status & 0x10) > 0);
                History.Data.State.SetValue("放电高温告警", (status & 0x20) > 0);
                History.Data.State.SetValue("低温禁放保护", (status & 0x40) > 0);
                History.Data.State.SetValue("放电低温告警", (status & 0x80) > 0);

                status = rev[sec++];
                History.Data.State.SetValue("高温禁放保护", (status & 1) > 0);
                History.Data.State.SetValue("消防事件告警", (status & 2) > 0);
                History.Data.State.SetValue("短路保护锁定", (status & 4) > 0);
                History.Data.State.SetValue("充电过流锁定", (status & 8) > 0);
                History.Data.State.SetValue("放电过流锁定", (status & 0x10) > 0);
                History.Data.State.SetValue("环境低温保护", (status & 0x20) > 0);
                History.Data.State.SetValue("环境高温保护", (status & 0x40) > 0);
                History.Data.State.SetValue("满充计算使能", (status & 0x80) > 0);

                status = rev[sec++];
                History.Data.State.SetValue("总电压过压告警", (status & 1) > 0);
                History.Data.State.SetValue("MOS温度告警", (status & 2) > 0);
                History.Data.State.SetValue("环境低温告警", (status & 4) > 0);
                History.Data.State.SetValue("环境高温告警", (status & 8) > 0);
                History.Data.State.SetValue("电芯低温告警", (status & 0x10) > 0);
                History.Data.State.SetValue("电芯高温告警", (status & 0x20) > 0);
                History.Data.State.SetValue("放电过流告警", (status & 0x40) > 0);
                History.Data.State.SetValue("充电过流告警", (status & 0x80) > 0);

                status = rev[sec++];
                History.Data.State.SetValue("均衡温度告警", (status & 1) > 0);
                History.Data.State.SetValue("均衡温度保护", (status & 2) > 0);
                History.Data.State.SetValue("放电MOS失效", (status & 4) > 0);
                History.Data.State.SetValue("充电MOS失效", (status & 8) > 0);
                History.Data.State.SetValue("电流传感器失效", (status & 0x10) > 0);
                History.Data.State.SetValue("AFE供电异常", (status & 0x20) > 0);
                History.Data.State.SetValue("温度传感器失效", (status & 0x40) > 0);
                History.Data.State.SetValue("电芯损坏", (status & 0x80) > 0);

                status = rev[sec++];
                History.Data.State.SetValue("放电过流2保护", (status & 1) > 0);
                History.Data.State.SetValue("智能间歇充电", (status & 2) > 0);
                History.Data.State.SetValue("总电压过压保护", (status & 4) > 0);
                History.Data.State.SetValue("MOS温度保护", (status & 8) > 0);
                History.Data.State.SetValue("放电MOS强制断开", (status & 0x10) > 0);
                History.Data.State.SetValue("充电MOS强制断开", (status & 0x20) > 0);
                History.Data.State.SetValue("环境温度放电保护", (status & 0x40) > 0);
                History.Data.State.SetValue("环境温度充电保护", (status & 0x80) > 0);

                // Seven temperature bytes occupy indices 23 to 29. A byte whose signed value is
                // below -53 (raw 0x80 to 0xCA) is stored unsigned, so 0xC8 becomes 200. Any other
                // byte is stored signed, so 0xFF becomes -1 and 0x19 becomes 25.
                for (int i = 0; i < 7; i++)
                {
                    byte tempy = rev[sec++];
                    if ((sbyte)tempy < -53) // 此温度主要用于判断运行/设置模式的切换
                    {
                        History.Data.Temp[i] = tempy;
                    }
                    else
                        History.Data.Temp[i] = (sbyte)tempy;
                }

                // Indices 30 to 62 are copied as-is: the first 30 bytes carry the low 12 bits of
                // 20 cells, and the last 3 bytes carry one extra bit per cell.
                int[] volts = new int[33];
                for (int i = 0; i < 33; i++)
                {
                    volts[i] = rev[sec++];
                }

                // Each group of three bytes holds two 12-bit cells. An even cell takes byte n plus
                // the low nibble of byte n+1 times 256. An odd cell takes the high nibble of byte
                // n+1 times 16 plus byte n+2. For example, with 0x34 0x12 0x56, cell 0 = 0x34 +
                // 2*256 = 564 and cell 1 = 0x10*16 + 0x56 = 342.
                int index = 0;
                for (int i = 0; i < 20; i++)
                {
                    if (i % 2 == 0)
                    {
                        // On an even cell the index advances by one so that the odd cell starts at
                        // the shared middle byte.
                        History.Data.CellVolt[i] = volts[index] + (volts[index + 1] & 0x0F) * 256;
                        index++;
                    }
                    else
                    {
                        // After the odd cell the index has moved three bytes in total from the
                        // pair's start, ready for the next pair.
                        History.Data.CellVolt[i] = (volts[index] & 0xF0) * 16 + volts[index + 1];
                        index += 2;
                    }
                }

                // Bit i%8 of byte 30+i/8 is bit 12 of cell i. Cells 0 to 7 use byte 30, cells 8 to
                // 15 use byte 31 and cells 16 to 19 use the low four bits of byte 32, so the
                // values range from 0 to 8191. In the example above, cell 0 becomes 564 + 4096 =
                // 4660 when byte 30 bit 0 is set.
                index = 0;
                for (int i = 0; i < 20; i++)
                {
                    index = i / 8;
                    if ((volts[30 + index] & (1 << (i % 8))) != 0)
                        History.Data.CellVolt[i] += 4096;
                }

                // Max and min both start from cell 0 and scan the configured cell count. With a
                // count of 0 or 1, both equal cell 0 and VoltDif is 0.
                History.Data.VoltMax = History.Data.CellVolt[0];
                History.Data.VoltMin = History.Data.CellVolt[0];
                for (int i = 0; i < BmsData.Pack[BmsData.PackAddr].Cell.Num; i++)
                {
                    if (History.Data.CellVolt[i] > History.Data.VoltMax)
                        History.Data.VoltMax = History.Data.CellVolt[i];
                    if (History.Data.CellVolt[i] < History.Data.VoltMin)
                        History.Data.VoltMin = History.Data.CellVolt[i];
                }
                // VoltDif is in the same raw units as the cell values, since no scaling is applied
                // to them.
                History.Data.VoltDif = History.Data.VoltMax - History.Data.VoltMin;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fills History.Data from a record with the same header and flag bytes as DecodeRecord_DM.
        /// It differs in having eight temperatures and a plain two-byte value per cell. Returns
        /// false when any read or parse throws.
        /// </summary>
        private static bool DecodeRecord_Other(byte[] rev)
        {
            // Cell bytes start at index 31, so the array must hold 31 + 2 * cell count bytes for
            // the decode to succeed.
            int sec = 2;
            try
            {
                try
                {
                    History.Data.Time = DateTime.Parse("20" + rev[sec++].ToString("X2") + "-" + rev[sec++].ToString("X2") + "-" +
                                          rev[sec++].ToString("X2") + " " + rev[sec++].ToString("X2") + ":" +
                                          rev[sec++].ToString("X2") + ":" + rev[sec++].ToString("X2"));
                }
                catch
                {
                    // The same fixed fallback as the other decoder, used when the hex-digit
                    // timestamp text does not parse.
                    History.Data.Time = DateTime.Parse("2019-10-01 00:00:00");
                }

                History.Data.Mode = csv.Language.GetLanguage("HistoryMode_" + (rev[sec++]).ToString());
                Int16 temp = (Int16)((rev[sec++] << 8) + rev[sec++]); // 带有符号的电流值
                History.Data.Cur = (float)temp;
                History.Data.Cur = History.Data.Cur / 100d;
                History.Data.PackVolt = ((rev[sec++] << 8) + rev[sec++]) / 100d;

                // 实际剩余容量计算SOC
                History.Data.Rcap = ((rev[sec++] << 8) + rev[sec++]);
                // Uses the same raw-units rule as before: FCC must match the undivided capacity
                // value, and the result is clamped only at 100.
                History.Data.Soc = (int)(History.Data.Rcap * 100d / History.Data.FCC);
                History.Data.Rcap = History.Data.Rcap / 100d;
                if (History.Data.Soc > 100) History.Data.Soc = 100;

                // The flag table and bit order are identical to DecodeRecord_DM, so a change to
                // one flag mapping must be made in both decoders.
                History.Data.State.Init();
                byte status = rev[sec++];
                History.Data.State.SetValue("单体过压保护", (status & 1) > 0);
                History.Data.State.SetValue("单体欠压告警", (status & 2) > 0);
                History.Data.State.SetValue("充电过流1保护", (status & 4) > 0);
                History.Data.State.SetValue("单体过压告警", (status & 8) > 0);
                History.Data.State.SetValue("放电过流1保护", (status & 0x10) > 0);
                History.Data.State.SetValue("放电温度保护", (status & 0x20) > 0);
                History.Data.State.SetValue("充电温度保护", (status & 0x40) > 0);
                History.Data.State.SetValue("总电压低告警", (status & 0x80) > 0);

                status = rev[sec++];
                History.Data.State.SetValue("限流开启", (status & 1) > 0);
                History.Data.State.SetValue("充电MOS开启", (status & 2) > 0);
                History.Data.State.SetValue("放电MOS开启", (status & 4) > 0);
                History.Data.State.SetValue("短路保护", (status & 8) > 0);
                History.Data.State.SetValue("单体欠压保护", (status & 0x10) > 0);
                History.Data.State.SetValue("总电压欠压保护", (status & 0x20) > 0);
                History.Data.State.SetValue("反接保护", (status & 0x40) > 0);
                History.Data.State.SetValue("容量低告警", (status & 0x80) > 0);

                status = rev[sec++];
                History.Data.State.SetValue("蜂鸣器响", (status & 1) > 0);
                History.Data.State.SetValue("充电器故障", (status & 2) > 0);
                History.Data.State.SetValue("模块通讯中断", (status & 4) > 0);
                History.Data.State.SetValue("满充状态", (status & 8) > 0);
                History.Data.State.SetValue("充电器在线", (status & 0x10) > 0);
                History.Data.State.SetValue("加热膜开启", (status & 0x20) > 0);
                History.Data.State.SetValue("有效放电电流", (status & 0x40) > 0);
                History.Data.State.SetValue("有效充电电流", (status & 0x80) > 0);

                status = rev[sec++];
                History.Data.State.SetValue("高温禁充保护", (status & 1) > 0);
                History.Data.State.SetValue("充电高温告警", (status & 2) > 0);
                History.Data.State.SetValue("低温禁充保护", (status & 4) > 0);
                History.Data.State.SetValue("充电低温告警", (status & 8) > 0);
                History.Data.State.SetValue("电池组失效", (status & 0x10) > 0);
                History.Data.State.SetValue("放电高温告警", (status & 0x20) > 0);
                History.Data.State.SetValue("低温禁放保护", (status & 0x40) > 0);
                History.Data.State.SetValue("放电低温告警", (status & 0x80) > 0);

                status = rev[sec++];
                History.Data.State.SetValue("高温禁放保护", (status & 1) > 0);
                History.Data.State.SetValue("消防事件告警", (status & 2) > 0);
                History.Data.State.SetValue("短路保护锁定", (status & 4) > 0);
                History.Data.State.SetValue("充电过流锁定", (status & 8) > 0);
                History.Data.State.SetValue("放电过流锁定", (status & 0x10) > 0);
                History.Data.State.SetValue("环境低温保护", (status & 0x20) > 0);
                History.Data.State.SetValue("环境高温保护", (status & 0x40) > 0);
                History.Data.State.SetValue("满充计算使能", (status & 0x80) > 0);

                status = rev[sec++];
                History.Data.State.SetValue("总电压过压告警", (status & 1) > 0);
                History.Data.State.SetValue("MOS温度告警", (status & 2) > 0);
                History.Data.State.SetValue("环境低温告警", (status & 4) > 0);
                History.Data.State.SetValue("环境高温告警", (status & 8) > 0);
                History.Data.State.SetValue("电芯低温告警", (status & 0x10) > 0);
                History.Data.State.SetValue("电芯高温告警", (status & 0x20) > 0);
                History.Data.State.SetValue("放电过流告警", (status & 0x40) > 0);
                History.Data.State.SetValue("充电过流告警", (status & 0x80) > 0);

                status = rev[sec++];
                History.Data.State.SetValue("均衡温度告警", (status & 1) > 0);
                History.Data.State.SetValue("均衡温度保护", (status & 2) > 0);
                History.Data.State.SetValue("放电MOS失效", (status & 4) > 0);
                History.Data.State.SetValue("充电MOS失效", (status & 8) > 0);
                History.Data.State.SetValue("电流传感器失效", (status & 0x10) > 0);
                History.Data.State.SetValue("AFE供电异常", (status & 0x20) > 0);
                History.Data.State.SetValue("温度传感器失效", (status & 0x40) > 0);
                History.Data.State.SetValue("电芯损坏", (status & 0x80) > 0);

                status = rev[sec++];
                History.Data.State.SetValue("放电过流2保护", (status & 1) > 0);
                History.Data.State.SetValue("智能间歇充电", (status & 2) > 0);
                History.Data.State.SetValue("总电压过压保护", (status & 4) > 0);
                History.Data.State.SetValue("MOS温度保护", (status & 8) > 0);
                History.Data.State.SetValue("放电MOS强制断开", (status & 0x10) > 0);
                History.Data.State.SetValue("充电MOS强制断开", (status & 0x20) > 0);
                History.Data.State.SetValue("环境温度放电保护", (status & 0x40) > 0);
                History.Data.State.SetValue("环境温度充电保护", (status & 0x80) > 0);

                // Eight temperature bytes occupy indices 23 to 30, one more than in the other
                // layout, and follow the same signed and unsigned rule around -53.
                for (int i = 0; i < 8; i++)
                {
                    byte tempy = rev[sec++];
                    if ((sbyte)tempy < -53) // 此温度主要用于判断运行/设置模式的切换
                    {
                        History.Data.Temp[i] = tempy;
                    }
                    else
                        History.Data.Temp[i] = (sbyte)tempy;
                }

                // Each cell is an unsigned big-endian pair, read high byte first because C#
                // evaluates the left operand before the right: 0x0C 0xE4 gives 3300. Only the
                // configured cell count is read, so entries beyond it keep earlier values.
                for (int i = 0; i < BmsData.Pack[BmsData.PackAddr].Cell.Num; i++)
                {
                    History.Data.CellVolt[i] = rev[sec++] * 256 + rev[sec++];
                }

                // Max, min and spread are taken over the same configured cell count that was just
                // decoded.
                History.Data.VoltMax = History.Data.CellVolt[0];
                History.Data.VoltMin = History.Data.CellVolt[0];
                for (int i = 0; i < BmsData.Pack[BmsData.PackAddr].Cell.Num; i++)
                {
                    if (History.Data.CellVolt[i] > History.Data.VoltMax)
                        History.Data.VoltMax = History.Data.CellVolt[i];
                    if (History.Data.CellVolt[i] < History.Data.VoltMin)
                        History.Data.VoltMin = History.Data.CellVolt[i];
                }
                History.Data.VoltDif = History.Data.VoltMax - History.Data.VoltMin;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Sends four queries to the pack at pack_addr and fills DtuData from each reply that
        /// succeeds. Returns true only when all four succeed; a failed query leaves its fields at
        /// the reset values and does not stop the later queries.
        /// </summary>
        public static bool GetDtuInfo_V10(int pack_addr)
        {
            // The reset comes first so that fields belonging to a failed query show empty or zero
            // rather than a previous result.
            DtuData.SignalIntensity = 0;
            DtuData.LocationForGPS = "";
            DtuData.DtuSoftVersion = "";
            DtuData.CompileTime = "";
            DtuData.GPS_Switch = "";
            DtuData.StateForSIM = "";
            DtuData.PlatformConnect = "";
            DtuData.NetworkFormat = "";
            DtuData.ACC_State = "";
            DtuData.GPS_Type = "";
            DtuData.DtuFirm = "";
            DtuData.DtuType = "";
            DtuData.IMEI = "";
            DtuData.BluState = "";
            DtuData.BluMAC = "";
            DtuData.BluSoftVersion = "";
            DtuData.BluHardVersion = "";
            DtuData.ICCID = "";
            DtuData.IMSI = "";

            // Each flag records whether one of the four queries (0xC8, 0xB0, 0xB3, 0xB6)
            // succeeded.
            bool[] state = { false, false, false, false };

            // Every query reuses this one-byte payload and the same numeric arguments to
            // SendCommand.
            byte[] send_data = {240};
            var ret = SyvivioCmd.SendCommand(pack_addr, 0xC8, send_data, 150, 200, 3);
            // A reply counts only when Item1 is true and Item2 is 0. Item3 is then indexed
            // directly, so a reply shorter than the offsets used here would throw.
            if (ret.Item1 && ret.Item2 == 0)
            {
                float temp_E = 0;
                float temp_N = 0;
                // Bytes 1 to 4 and bytes 5 to 8 are big-endian 32-bit integers for the two
                // coordinates, stored in float variables.
                temp_E = ret.Item3[1] << 24
                         | ret.Item3[2] << 16
                         | ret.Item3[3] << 8
                         | ret.Item3[4];

                temp_N = ret.Item3[5] << 24
                         | ret.Item3[6] << 16
                         | ret.Item3[7] << 8
                         | ret.Item3[8];

                // Coordinates arrive as degrees times 100000, so a raw 11345678 becomes about
                // 113.457.
                temp_E = temp_E / 100000;
                temp_N = temp_N / 100000;

                // A signal byte above 31 is treated as invalid and reported as 0.
                DtuData.SignalIntensity = ret.Item3[9] <= 31 ? ret.Item3[9] : 0;
                // Byte 0 selects the hemisphere pair: 1 is E/N, 2 is E/S, 3 is W/N and 4 is W/S.
                // Any other value reports the position as not located.
                if (ret.Item3[0] == 1)
                {
                    DtuData.LocationForGPS = "E:" + temp_E.ToString() + "/N:" + temp_N.ToString();
                }
                else if (ret.Item3[0] == 2)
                {
                    DtuData.LocationForGPS = "E:" + temp_E.ToString() + "/S:" + temp_N.ToString();
                }
                else if (ret.Item3[0] == 3)
                {
                    DtuData.LocationForGPS = "W:" + temp_E.ToString() + "/N:" + temp_N.ToString();
                }
                else if (ret.Item3[0] == 4)
                {
                    DtuData.LocationForGPS = "W:" + temp_E.ToString() + "/S:" + temp_N.ToString();
                }
                else
                {
                    DtuData.LocationForGPS = "未定位";
                }

                state[0] = true;
            }

            // The second query returns version text, build time and network status at fixed byte
            // offsets.
            ret = SyvivioCmd.SendCommand(pack_addr, 0xB0, send_data, 150, 200, 3);
            if (ret.Item1 && ret.Item2 == 0)
            {
                // Bytes 0 to 7 are the version and bytes 8 to 19 the build time, both ASCII with
                // NUL padding stripped.
                DtuData.DtuSoftVersion = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(0).Take(8).ToArray());
                DtuData.DtuSoftVersion = DtuData.DtuSoftVersion.Replace("\0", "");
                DtuData.CompileTime = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(8).Take(12).ToArray());
                DtuData.CompileTime = DtuData.CompileTime.Replace("\0", "");
                // Any nonzero value in byte 20 is reported as GPS on.
                DtuData.GPS_Switch = ret.Item3[20] == 0 ? "GPS功能关闭" : "GPS功能开启";

                // For byte 23, values 0 to 5 map to fixed texts; any other value appends the raw
                // code, so 7 reads "其他错误7".
                switch (ret.Item3[23])
                {
                    case 0:
                        DtuData.StateForSIM = "正在搜网";
                        break;
                    case 1:
                        DtuData.StateForSIM = "无服务";
                        break;
                    case 2:
                        DtuData.StateForSIM = "限制服务";
                        break;
                    case 3:
                        DtuData.StateForSIM = "正常服务";
                        break;
                    case 4:
                        DtuData.StateForSIM = "系统空闲";
                        break;
                    case 5:
                        DtuData.StateForSIM = "未检测到卡";
                        break;
                    default:
                        DtuData.StateForSIM = "其他错误" + ret.Item3[23];
                        break;
                }

                // Byte 24 selects the network type from 0 to 6, and anything else is reported as
                // an error.
                switch (ret.Item3[24])
                {
                    case 0:
                        DtuData.NetworkFormat = "GSM";
                        break;
                    case 1:
                        DtuData.NetworkFormat = "TD-SCDMA";
                        break;
                    case 2:
                        DtuData.NetworkFormat = "WCDMA";
                        break;
                    case 3:
                        DtuData.NetworkFormat = "LTE-TDD";
                        break;
                    case 4:
                        DtuData.NetworkFormat = "LTE-FDD";
                        break;
                    case 5:
                        DtuData.NetworkFormat = "CDMA1X";
                        break;
                    case 6:
                        DtuData.NetworkFormat = "CDMA2000";
                        break;
                    default:
                        DtuData.NetworkFormat = "其他错误";
                        break;
                }

                // Byte 25 maps 0 to 2 onto the platform connection states, and anything else is
                // reported as an error.
                switch (ret.Item3[25])
                {
                    case 0:
                        DtuData.PlatformConnect = "未连接";
                        break;
                    case 1:
                        DtuData.PlatformConnect = "正在登录";
                        break;
                    case 2:
                        DtuData.PlatformConnect = "已登录";
                        break;
                    default:
                        DtuData.PlatformConnect = "其他错误";
                        break;
                }

                // In byte 26, both 2 and 255 report the same moving state.
                switch (ret.Item3[26])
                {
                    case 0:
                        DtuData.ACC_State = "故障";
                        break;
                    case 1:
                        DtuData.ACC_State = "静止";
                        break;
                    case 2:
                        DtuData.ACC_State = "移动";
                        break;
                    case 255:
                        DtuData.ACC_State = "移动";
                        break;
                    default:
                        DtuData.ACC_State = "其他错误";
                        break;
                }

                // In byte 27, 1 is GPS, 2 is LBS and 255 means none; 0 and the other values fall
                // into the error text.
                switch (ret.Item3[27])
                {
                    case 1:
                        DtuData.GPS_Type = "GPS";
                        break;
                    case 2:
                        DtuData.GPS_Type = "LBS";
                        break;
                    case 255:
                        DtuData.GPS_Type = "无";
                        break;
                    default:
                        DtuData.GPS_Type = "其他错误";
                        break;
                }

                state[1] = true;
            }

            // The third query carries two short ASCII codes and the IMEI.
            ret = SyvivioCmd.SendCommand(pack_addr, 0xB3, send_data, 150, 200, 3);
            if (ret.Item1 && ret.Item2 == 0)
            {
                DtuData.DtuFirm = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(0).Take(4).ToArray());
                // The type is taken from bytes 4 and 5 without stripping NULs, unlike the IMEI
                // taken from bytes 18 to 32.
                DtuData.DtuType = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(4).Take(2).ToArray());
                DtuData.IMEI = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(18).Take(15).ToArray());
                DtuData.IMEI = DtuData.IMEI.Replace("\0", "");
                state[2] = true;
            }

            // The fourth query carries Bluetooth status, ICCID and IMSI, and its Bluetooth block
            // can sit at one of two offsets.
            ret = SyvivioCmd.SendCommand(pack_addr, 0xB6, send_data, 150, 200, 3);
            if (ret.Item1 && ret.Item2 == 0)
            {
                // The newer layout is detected by nonzero data in bytes 55 to 57, or a nonzero
                // byte 58. When all four are zero, the older layout at byte 0 is read instead.
                if (!(ret.Item3[55] == 0 && ret.Item3[56] == 0 && ret.Item3[57] == 0) || (ret.Item3[58] != 0)) // 考虑兼容
                {
                    // Bit 0 is the APP, bit 1 the BMS and bit 2 authentication. A status of 0x05
                    // gives "无BMS," followed by "鉴权成功".
                    DtuData.BluState = (ret.Item3[55] & 0x01) == 0 ? "无APP," : "";
                    DtuData.BluState += (ret.Item3[55] & 0x02) == 0 ? "无BMS," : "";
                    DtuData.BluState += (ret.Item3[55] & 0x04) == 0 ? "无鉴权" : "鉴权成功";

                    DtuData.BluMAC = "";
                    // The six MAC bytes become two-digit hex groups, each followed by a colon,
                    // such as "0A:1B:...:FF:".
                    for (int i = 0; i < 6; i++)
                    {
                        DtuData.BluMAC = DtuData.BluMAC + ret.Item3[56 + i].ToString("X2") + ":";
                    }

                    // Removing the last character drops the trailing colon left by the loop.
                    DtuData.BluMAC = DtuData.BluMAC.Remove(DtuData.BluMAC.Length - 1, 1);

                    // Hardware and software versions are stored in tenths, so byte 23 is shown as
                    // "2.3".
                    double temp = ret.Item3[62];
                    DtuData.BluHardVersion = (temp / 10).ToString("0.0");
                    temp = ret.Item3[63];
                    DtuData.BluSoftVersion = (temp / 10).ToString("0.0");
                    // Only the newer layout carries this ten-byte ASCII field. On the older
                    // layout, BluFirm is not written during this call.
                    DtuData.BluFirm = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(64).Take(10).ToArray());
                }
                else
                {
                    // The older layout packs the same status, MAC and version fields at bytes 0 to
                    // 8.
                    DtuData.BluState = (ret.Item3[0] & 0x01) == 0 ? "无APP," : "";
                    DtuData.BluState += (ret.Item3[0] & 0x02) == 0 ? "无BMS," : "";
                    DtuData.BluState += (ret.Item3[0] & 0x04) == 0 ? "无鉴权" : "鉴权成功";

                    DtuData.BluMAC = "";
                    for (int i = 0; i < 6; i++)
                    {
                        DtuData.BluMAC = DtuData.BluMAC + ret.Item3[1 + i].ToString("X2") + ":";
                    }

                    DtuData.BluMAC = DtuData.BluMAC.Remove(DtuData.BluMAC.Length - 1, 1);

                    double temp = ret.Item3[7];
                    DtuData.BluHardVersion = (temp / 10).ToString("0.0");
                    temp = ret.Item3[8];
                    DtuData.BluSoftVersion = (temp / 10).ToString("0.0");
                }
                
                // ICCID (bytes 19 to 38) and IMSI (bytes 39 to 53) sit at the same offsets in both
                // layouts, and their NUL padding is stripped.
                DtuData.ICCID = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(19).Take(20).ToArray());
                DtuData.IMSI = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(39).Take(15).ToArray());
                DtuData.ICCID = DtuData.ICCID.Replace("\0", "");
                DtuData.IMSI = DtuData.IMSI.Replace("\0", "");
                state[3] = true;
            }

            // A single failed query makes the whole call return false, even though the fields from
            // the successful queries stay filled.
            if (state[0] && state[1] && state[2] && state[3])
            {
                return true;
            }

            return false;
        }
    }
}
