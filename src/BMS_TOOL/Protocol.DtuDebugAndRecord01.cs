/*
 * Sends configuration and debug commands to a battery pack through SyvivioCmd.SendCommand, and
 * decodes two layouts of stored history records into the shared static History state. Each command
 * helper builds a byte payload and sends it with a command code. It succeeds only when the call
 * reports success and a zero status byte. Both decoders start at offset 2 of the received array
 * and move a running index forward. They write straight into History.Data, and also into the
 * parameter arrays for record 02. They read BmsData for the mode and for the selected pack's cell
 * count. Any exception makes them return false, and fields written before the failure keep their
 * new values.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using WindowsFormsApplication1;

namespace BMS_TOOL
{
    partial class Protocol
    {
        /// <summary>
        /// Scales the energy by 1000, truncates it to an int and sends it with command 0xCA. The
        /// payload is a 0xAA byte, the index cast to a byte (only its low 8 bits survive), and then
        /// the value as four big-endian bytes.
        /// </summary>
        public static bool SetEnergySum(int pack_addr, int index, double energy)
        {
            // The cast truncates toward zero, so 12.345 becomes 12345 (0x3039), which is sent as
            // 00 00 30 39. A negative energy is sent as its two's-complement bytes.
            int sum_data = (int)(energy * 1000);

            byte[] data =
            {
                0xAA,
                (byte)index,
                (byte)((sum_data>>24)&0xff),
                (byte)((sum_data>>16)&0xff),
                (byte)((sum_data>> 8)&0xff),
                (byte)((sum_data>> 0)&0xff)
            };

            // The result is read as a tuple: Item1 is the success flag and Item2 is a status byte
            // that must be zero for the call to count as accepted.
            var F = SyvivioCmd.SendCommand(pack_addr, 0xCA, data, 0x08);

            if ((F.Item1 == true) && (F.Item2 == 0x00))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the charge and discharge totals together with command 0xCB, each scaled by 1000
        /// and truncated to an int. It returns true only on reported success with a zero status.
        /// </summary>
        public static bool SetCapSum(int pack_addr, double chg_cap, double dsg_cap)
        {
            int chg_sum_data = (int)(chg_cap * 1000);
            int dsg_sum_data = (int)(dsg_cap * 1000);

            // Eight bytes: the charge value first, then the discharge value, each big-endian. For
            // example, a charge total of 1.5 becomes 1500 (0x05DC), which is sent as 00 00 05 DC.
            byte[] data =
            {
                (byte)((chg_sum_data>>24)&0xff),
                (byte)((chg_sum_data>>16)&0xff),
                (byte)((chg_sum_data>> 8)&0xff),
                (byte)((chg_sum_data>> 0)&0xff),
                (byte)((dsg_sum_data>>24)&0xff),
                (byte)((dsg_sum_data>>16)&0xff),
                (byte)((dsg_sum_data>> 8)&0xff),
                (byte)((dsg_sum_data>> 0)&0xff)
            };
            var F = SyvivioCmd.SendCommand(pack_addr, 0xCB, data, 0x96);

            if ((F.Item1 == true) && (F.Item2 == 0x00))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends command 0x29 with the two-byte payload AA BB. This is the only helper here that
        /// passes the two extra arguments 500 and 3 to SendCommand. Success means a reported send
        /// plus a zero status.
        /// </summary>
        public static bool ResetDtu(int pack_addr)
        {
            byte[] data =
            {
                (byte)0xAA,(byte)0xBB
            };

            var F = SyvivioCmd.SendCommand(pack_addr, 0x29, data, 0x08, 500, 3);

            return F.Item1 && F.Item2 == 0x00;
        }

        /// <summary>
        /// Sends command 0xD7 with a second payload byte of 0. It returns true only when the send
        /// succeeds with a zero status.
        /// </summary>
        public static bool EnableDtuDebug(int pack_addr)
        {
            byte[] data =
            {
                (byte)0xAA,(byte)0
            };

            var F = SyvivioCmd.SendCommand(pack_addr, 0xD7, data, 0x09);

            if ((F.Item1 == true) && (F.Item2 == 0x00))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Takes two steps. It first selects a debug type with command 0xD7, then reads the text
        /// back with command 0xD8. On success DtuData.DebugData is replaced only when the count the
        /// device reports is at least the requested index. Any exception, such as a reply shorter
        /// than two bytes, gives false.
        /// </summary>
        public static bool GetDutDebug(int pack_addr, int type, int index)
        {
            try
            {
                // The type is sent as type+1, so type 0 goes out as 1 and never matches the 0 that
                // EnableDtuDebug sends with the same command.
                byte[] data =
                    {
                    (byte)0xAA,(byte)(type+1)
                    };

                var F = SyvivioCmd.SendCommand(pack_addr, 0xD7, data, 0x09);
                // The reply to the 0xD7 request is not checked; F is overwritten by the 0xD8 reply
                // after a fixed 200 ms pause.
                Thread.Sleep(200);
                F = SyvivioCmd.SendCommand(pack_addr, 0xD8, new byte[] { 0x55 }, 0x94);

                if ((F.Item1 == true) && (F.Item2 == 0x00))
                {
                    // The first two reply bytes form a big-endian count. For example, 00 05 is 5,
                    // and any index from 0 to 5 passes.
                    if ((F.Item3[0] * 256 + F.Item3[1]) >= index)
                    {
                        // The bytes after the count are decoded as text with the system default
                        // encoding.
                        DtuData.DebugData = Encoding.Default.GetString(F.Item3.Skip(2).Take(F.Item3.Length - 2).ToArray());
                    }

                    // True means the read succeeded. It is returned even when the count was below
                    // the index and DebugData was left unchanged.
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        #region 历史记录解码
        /// <summary>
        /// Decodes the compact record layout. Bytes 2–7 hold the time, 8 the mode, 9–10 the signed
        /// current, 11–12 the pack voltage, 13–14 the remaining capacity, 15–22 eight status bytes,
        /// 23–30 eight temperatures and 31–62 sixteen cell voltages. The full capacity is packed
        /// into the spare bits of cells 0–7. A record shorter than 63 bytes throws and the method
        /// returns false.
        /// </summary>
        static bool DecodeRecord_01(byte[] rev)
        {
            int index = 2;
            try
            {
                try
                {
                    // Each time byte is printed as two hex digits, so the digits are read as
                    // packed decimal: 0x12 gives the text "12". A byte such as 0x1A gives "1A",
                    // which does not parse.
                    History.Data.Time = DateTime.Parse("20" + rev[index++].ToString("X2") +
                    "-" + rev[index++].ToString("X2") +
                    "-" + rev[index++].ToString("X2") +
                    " " + rev[index++].ToString("X2") +
                    ":" + rev[index++].ToString("X2") +
                    ":" + rev[index++].ToString("X2"));
                }
                catch
                {
                    // An unparseable time is replaced with a fixed fallback time rather than
                    // failing the record. The index has already moved past the bytes read before
                    // the throw.
                    History.Data.Time = DateTime.Parse("2019-10-01 00:00:00");
                }

                // The mode byte is looked up as "HistoryMode_" plus its decimal value, so 0x2B
                // uses the key "HistoryMode_43".
                History.Data.Mode = csv.Language.GetLanguage("HistoryMode_" + rev[index++].ToString());

                Int16 data = 0;
                // Casting to Int16 makes the current signed: bytes FF 38 give -200, which is -2.00
                // after the divide by 100, or -20.0 in CN_V2 mode. C# evaluates the two index++
                // reads left to right, so the high byte comes first.
                data = (Int16)((rev[index++] << 8) + rev[index++]);
                History.Data.Cur = data;

                // Only the current's scale depends on the BMS mode: tenths in CN_V2, hundredths
                // otherwise.
                if (BmsData.BmsMode == EnumBmsMode.CN_V2)
                {
                    History.Data.Cur = History.Data.Cur / 10.0;
                }
                else
                {
                    History.Data.Cur = History.Data.Cur / 100.0;
                }
                // Voltage and remaining capacity are unsigned big-endian values in hundredths, so
                // 0x1388 (5000) becomes 50.00.
                History.Data.PackVolt = ((rev[index++] << 8) + rev[index++]) / 100.0;
                History.Data.Rcap = (rev[index++] << 8) + rev[index++];
                History.Data.Rcap = History.Data.Rcap / 100.0;
                // The flags are cleared before the eight status bytes are applied. In each byte,
                // bit 0x01 maps to the first name listed and 0x80 to the last.
                History.Data.State.Init();

                byte b = rev[index++];

                History.Data.State.SetValue("单体过压保护", (b & 0x01) > 0);
                History.Data.State.SetValue("单体欠压告警", (b & 0x02) > 0);
                History.Data.State.SetValue("充电过流1保护", (b & 0x04) > 0);
                History.Data.State.SetValue("单体过压告警", (b & 0x08) > 0);
                History.Data.State.SetValue("放电过流1保护", (b & 0x10) > 0);
                History.Data.State.SetValue("放电温度保护", (b & 0x20) > 0);
                History.Data.State.SetValue("充电温度保护", (b & 0x40) > 0);
                History.Data.State.SetValue("总电压低告警", (b & 0x80) > 0);

                b = rev[index++];

                History.Data.State.SetValue("限流开启", (b & 0x01) > 0);
                History.Data.State.SetValue("充电MOS开启", (b & 0x02) > 0);
                History.Data.State.SetValue("放电MOS开启", (b & 0x04) > 0);
                History.Data.State.SetValue("短路保护", (b & 0x08) > 0);
                History.Data.State.SetValue("单体欠压保护", (b & 0x10) > 0);
                History.Data.State.SetValue("总电压欠压保护", (b & 0x20) > 0);
                History.Data.State.SetValue("反接保护", (b & 0x40) > 0);
                History.Data.State.SetValue("容量低告警", (b & 0x80) > 0);

                b = rev[index++];

                History.Data.State.SetValue("蜂鸣器响", (b & 0x01) > 0);
                History.Data.State.SetValue("充电器故障", (b & 0x02) > 0);
                History.Data.State.SetValue("模块通讯中断", (b & 0x04) > 0);
                History.Data.State.SetValue("满充状态", (b & 0x08) > 0);
                History.Data.State.SetValue("充电器在线", (b & 0x10) > 0);
                History.Data.State.SetValue("加热膜开启", (b & 0x20) > 0);
                History.Data.State.SetValue("有效放电电流", (b & 0x40) > 0);
                History.Data.State.SetValue("有效充电电流", (b & 0x80) > 0);

                b = rev[index++];

                History.Data.State.SetValue("高温禁充保护", (b & 0x01) > 0);
                History.Data.State.SetValue("充电高温告警", (b & 0x02) > 0);
                History.Data.State.SetValue("低温禁充保护", (b & 0x04) > 0);
                History.Data.State.SetValue("充电低温告警", (b & 0x08) > 0);
                History.Data.State.SetValue("电池组失效", (b & 0x10) > 0);
                History.Data.State.SetValue("放电高温告警", (b & 0x20) > 0);
                History.Data.State.SetValue("低温禁放保护", (b & 0x40) > 0);
                History.Data.State.SetValue("放电低温告警", (b & 0x80) > 0);

                b = rev[index++];

                History.Data.State.SetValue("高温禁放保护", (b & 0x01) > 0);
                History.Data.State.SetValue("消防事件告警", (b & 0x02) > 0);
                History.Data.State.SetValue("短路保护锁定", (b & 0x04) > 0);
                History.Data.State.SetValue("充电过流锁定", (b & 0x08) > 0);
                History.Data.State.SetValue("放电过流锁定", (b & 0x10) > 0);
                History.Data.State.SetValue("环境低温保护", (b & 0x20) > 0);
                History.Data.State.SetValue("环境高温保护", (b & 0x40) > 0);
                History.Data.State.SetValue("满充计算使能", (b & 0x80) > 0);

                b = rev[index++];

                History.Data.State.SetValue("总电压过压告警", (b & 0x01) > 0);
                History.Data.State.SetValue("MOS温度告警", (b & 0x02) > 0);
                History.Data.State.SetValue("环境低温告警", (b & 0x04) > 0);
                History.Data.State.SetValue("环境高温告警", (b & 0x08) > 0);
                History.Data.State.SetValue("电芯低温告警", (b & 0x10) > 0);
                History.Data.State.SetValue("电芯高温告警", (b & 0x20) > 0);
                History.Data.State.SetValue("放电过流告警", (b & 0x40) > 0);
                History.Data.State.SetValue("充电过流告警", (b & 0x80) > 0);

                b = rev[index++];

                History.Data.State.SetValue("均衡温度告警", (b & 0x01) > 0);
                History.Data.State.SetValue("均衡温度保护", (b & 0x02) > 0);
                History.Data.State.SetValue("放电MOS失效", (b & 0x04) > 0);
                History.Data.State.SetValue("充电MOS失效", (b & 0x08) > 0);
                History.Data.State.SetValue("电流传感器失效", (b & 0x10) > 0);
                History.Data.State.SetValue("AFE供电异常", (b & 0x20) > 0);
                History.Data.State.SetValue("温度传感器失效", (b & 0x40) > 0);
                History.Data.State.SetValue("电芯损坏", (b & 0x80) > 0);

                b = rev[index++];

                History.Data.State.SetValue("放电过流2保护", (b & 0x01) > 0);
                History.Data.State.SetValue("智能间歇充电", (b & 0x02) > 0);
                History.Data.State.SetValue("总电压过压保护", (b & 0x04) > 0);
                History.Data.State.SetValue("MOS温度保护", (b & 0x08) > 0);
                History.Data.State.SetValue("放电MOS强制断开", (b & 0x10) > 0);
                History.Data.State.SetValue("充电MOS强制断开", (b & 0x20) > 0);
                History.Data.State.SetValue("环境温度放电保护", (b & 0x40) > 0);
                History.Data.State.SetValue("环境温度充电保护", (b & 0x80) > 0);

                // A byte below 0xCB is taken as a positive temperature (0 to 202). From 0xCB up it
                // is read as a signed byte, so 0xCB gives -53 and 0xFF gives -1.
                for (int i = 0; i < 8; i++)
                {
                    var d = rev[index++];

                    if (d < 0xCB)
                    {
                        History.Data.Temp[i] = d;
                    }
                    else
                    {
                        History.Data.Temp[i] = (sbyte)d;
                    }
                }

                // FCC is reset because the loop below builds it up by shifting.
                History.Data.FCC = 0;

                for (int i = 0; i < 16; i++)
                {
                    if (i < 8)
                    {
                        // For cells 0–7 the top two bits (0xC0) of each high byte are shifted into
                        // FCC, with cell 0 most significant. If all eight hold binary 01, FCC is
                        // 0x5555 (21845), which becomes 218.45 after the divide.
                        History.Data.FCC = History.Data.FCC * 4;
                        // This peeks at the same high byte without advancing the index, so the
                        // cell-voltage read below starts on that same byte.
                        History.Data.FCC += (rev[index] & 0xC0) >> 6;
                        // Only the low nibble of the high byte belongs to the voltage, giving a
                        // 12-bit value; bits 0x30 are ignored.
                        History.Data.CellVolt[i] = (rev[index++] & 0x0f) * 256 + rev[index++];
                    }
                    else
                    {
                        // Cells 8–15 use full 16-bit big-endian values.
                        History.Data.CellVolt[i] = rev[index++] * 256 + rev[index++];
                    }
                }

                History.Data.FCC = History.Data.FCC / 100.0;
                // SOC is the remaining capacity as a percentage of FCC, capped at 100. For
                // example, Rcap 50.00 with FCC 100.00 gives 50, and Rcap 120 with FCC 100 is
                // capped to 100.
                History.Data.Soc = (int)(History.Data.Rcap * 100 / History.Data.FCC);
                if (History.Data.Soc > 100)
                {
                    History.Data.Soc = 100;
                }
                // The extremes start from cell 0 and scan only as many cells as the currently
                // selected pack reports. The difference is the spread across those cells.
                History.Data.VoltMax = History.Data.CellVolt[0];
                History.Data.VoltMin = History.Data.CellVolt[0];

                for (int i = 0; i < BmsData.Pack[BmsData.PackAddr].Cell.Num; i++)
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

                History.Data.VoltDif = History.Data.VoltMax - History.Data.VoltMin;

                return true;
            }
            catch
            {
                // Any exception, usually an index past the end of the array, gives false. Fields
                // set before it are not rolled back.
                return false;
            }
        }

        /// <summary>
        /// Decodes the extended record layout, which either carries a parameter snapshot or a full
        /// data record. A data record needs 124 bytes: time 2–7, mode 8, thirteen 16-bit values
        /// 9–34, eight temperatures 35–50, thirty cells 51–110, cycle and driving voltage 111–114,
        /// and eleven status bytes 115–125. A parameter record needs 128 bytes.
        /// </summary>
        static bool DecodeRecord_02(byte[] rev)
        {
            int index = 2;

            try
            {
                try
                {
                    History.Data.Time = DateTime.Parse("20" + rev[index++].ToString("X2") +
                    "-" + rev[index++].ToString("X2") +
                    "-" + rev[index++].ToString("X2") +
                    " " + rev[index++].ToString("X2") +
                    ":" + rev[index++].ToString("X2") +
                    ":" + rev[index++].ToString("X2"));
                }
                catch
                {
                    History.Data.Time = DateTime.Parse("2019-10-01 00:00:00");
                }

                // The mode byte is read here without advancing the index, because the parameter
                // branch copies it as ParamArray[0].
                History.Data.Mode = csv.Language.GetLanguage("HistoryMode_" + rev[index].ToString());

                // Mode codes 0x84 to 0x87 mark parameter snapshots. These fill the parameter lists
                // instead of History.Data and return before any data fields are touched.
                if ((rev[index] == (byte)0x84) ||
                    (rev[index] == (byte)0x85) ||
                    (rev[index] == (byte)0x86) ||
                    (rev[index] == (byte)0x87))
                {
                    // Copies 120 bytes starting at the mode byte, so parameter values begin at
                    // ParamArray[1].
                    for (int i = 0; i < 120; i++)
                    {
                        History.ParamArray[i] = rev[index + i];
                    }

                    History.IsParam = true;

                    // 0x84 and 0x86 fill ListParam1 and set ParamIndex to 0; 0x85 and 0x87 fill
                    // ListParam2 and set ParamIndex to 1.
                    if (rev[index] == 0x84 || rev[index] == 0x86)
                    {
                        History.ParamIndex = 0;

                        for (int i = 0; i < History.ListParam1.Count; i++)
                        {
                            // Parameter i is the big-endian pair at ParamArray[1+2i] and [2+2i].
                            // For example, i = 2 reads bytes 5 and 6.
                            int a = History.ParamArray[1 + i * 2] * 256 + History.ParamArray[2 + i * 2];

                            DataTable dt = new DataTable();
                            string str = History.ListParam1[i].Algo;

                            // A non-empty Algo is an expression in x. Every "x" is replaced by the
                            // decimal value, so "x*0.1" with a = 250 becomes "250*0.1".
                            // DataTable.Compute then evaluates it and the result is stored as
                            // text.
                            if (str != "")
                            {
                                str = str.Replace("x", a.ToString());
                                object res = dt.Compute(str, "");
                                History.ListParam1[i].Value = res.ToString();
                            }
                            else
                            {
                                // With no expression the raw value is shown as four hex digits,
                                // for example 0x0E42.
                                History.ListParam1[i].Value = "0x" + a.ToString("X4");
                            }
                        }
                    }
                    else
                    {
                        History.ParamIndex = 1;

                        for (int i = 0; i < History.ListParam2.Count; i++)
                        {
                            int a = History.ParamArray[1 + i * 2] * 256 + History.ParamArray[2 + i * 2];

                            DataTable dt = new DataTable();
                            string str = History.ListParam2[i].Algo;

                            if (str != "")
                            {
                                str = str.Replace("x", a.ToString());
                                object res = dt.Compute(str, "");
                                History.ListParam2[i].Value = res.ToString();
                            }
                            else
                            {
                                History.ListParam2[i].Value = "0x" + a.ToString("X4");
                            }
                        }
                    }
                    return true;
                }

                // WarningLevel is reset for every data record. It stays empty unless the mode code
                // is listed in A1 (first level) or B1 (second level).
                History.Data.WarningLevel = "";

                // A mode code in A1 marks a first-level warning and one in B1 a second-level
                // warning. B1 is checked last, so it would win if a code appeared in both lists.
                int[] A1 = { 0x2B, 0x33, 0x34,0x6D };

                int[] B1 = { 0x37, 0x1B,0x6C,
                0x17, 0x18, 0x15,
                0x16, 0x19, 0x1A,
                0x29, 0x6E};

                // This read advances past the mode byte, so the current starts at offset 9.
                int a1 = rev[index++];

                for (int i = 0; i < A1.Length; i++)
                {
                    if (A1[i] == a1)
                    {
                        History.Data.WarningLevel = "一级告警";
                    }
                }

                for (int i = 0; i < B1.Length; i++)
                {
                    if (B1[i] == a1)
                    {
                        History.Data.WarningLevel = "二级告警";
                    }
                }

                Int16 data = 0;
                data = (Int16)((rev[index++] << 8) + rev[index++]);
                History.Data.Cur = data;
                // Unlike record 01, the current here is always in hundredths, whatever the BMS
                // mode.
                History.Data.Cur = History.Data.Cur / 100.0;
                History.Data.PackVolt = ((rev[index++] << 8) + rev[index++]) / 100.0;
                History.Data.Rcap = (rev[index++] << 8) + rev[index++];
                History.Data.Rcap = History.Data.Rcap / 100.0;

                // Dcap and FCC are in hundredths like Rcap. The values from SOC to mileage that
                // follow are stored as raw unsigned 16-bit numbers.
                History.Data.Dcap = (rev[index++] << 8) + rev[index++];
                History.Data.Dcap = History.Data.Dcap / 100.0;

                History.Data.FCC = (rev[index++] << 8) + rev[index++];
                History.Data.FCC = History.Data.FCC / 100.0;

                History.Data.Soc = (rev[index++] << 8) + rev[index++];

                History.Data.Soh = (rev[index++] << 8) + rev[index++];

                History.Data.ChgCnt = (rev[index++] << 8) + rev[index++];

                History.Data.DsgCnt = (rev[index++] << 8) + rev[index++];

                History.Data.ChgDepth = (rev[index++] << 8) + rev[index++];

                History.Data.DsgDepth = (rev[index++] << 8) + rev[index++];

                History.Data.Mileage = (rev[index++] << 8) + rev[index++];


                for (int i = 0; i < 8; i++)
                {
                    // Temperatures are 16-bit raw values. The code subtracts 2731 and divides by
                    // ten, so 2981 becomes 25.0 and 2631 becomes -10.0.
                    History.Data.Temp[i] = (rev[index++] << 8) + rev[index++];
                    History.Data.Temp[i] = (History.Data.Temp[i] - 2731) / 10.0;
                }

                // Thirty cells, each a full 16-bit big-endian value with no packed bits.
                for (int i = 0; i < 30; i++)
                {
                    History.Data.CellVolt[i] = (rev[index++] << 8) + rev[index++];
                }

                History.Data.Cycle = (rev[index++] << 8) + rev[index++];

                // The driving voltage is in hundredths, like the pack voltage.
                History.Data.DrivingVol = ((rev[index++] << 8) + rev[index++]) / 100.0;

                History.Data.VoltMax = History.Data.CellVolt[0];
                History.Data.VoltMin = History.Data.CellVolt[0];

                // The loop bound is 32, but only cells below the selected pack's count are
                // compared, starting from cell 0.
                for (int i = 0; i < 32; i++)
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

                // The flags are cleared, then eleven status bytes are applied. The first eight use
                // the same bit order as record 01.
                History.Data.State.Init();

                byte b = rev[index++];

                History.Data.State.SetValue("单体过压保护", (b & 0x01) > 0);
                History.Data.State.SetValue("单体欠压告警", (b & 0x02) > 0);
                History.Data.State.SetValue("充电过流1保护", (b & 0x04) > 0);
                History.Data.State.SetValue("单体过压告警", (b & 0x08) > 0);
                History.Data.State.SetValue("放电过流1保护", (b & 0x10) > 0);
                History.Data.State.SetValue("放电温度保护", (b & 0x20) > 0);
                History.Data.State.SetValue("充电温度保护", (b & 0x40) > 0);
                History.Data.State.SetValue("总电压低告警", (b & 0x80) > 0);

                b = rev[index++];

                History.Data.State.SetValue("限流开启", (b & 0x01) > 0);
                History.Data.State.SetValue("充电MOS开启", (b & 0x02) > 0);
                History.Data.State.SetValue("放电MOS开启", (b & 0x04) > 0);
                History.Data.State.SetValue("短路保护", (b & 0x08) > 0);
                History.Data.State.SetValue("单体欠压保护", (b & 0x10) > 0);
                History.Data.State.SetValue("总电压欠压保护", (b & 0x20) > 0);
                History.Data.State.SetValue("反接保护", (b & 0x40) > 0);
                History.Data.State.SetValue("容量低告警", (b & 0x80) > 0);

                b = rev[index++];

                History.Data.State.SetValue("蜂鸣器响", (b & 0x01) > 0);
                History.Data.State.SetValue("充电器故障", (b & 0x02) > 0);
                History.Data.State.SetValue("模块通讯中断", (b & 0x04) > 0);
                History.Data.State.SetValue("满充状态", (b & 0x08) > 0);
                History.Data.State.SetValue("充电器在线", (b & 0x10) > 0);
                History.Data.State.SetValue("加热膜开启", (b & 0x20) > 0);
                History.Data.State.SetValue("有效放电电流", (b & 0x40) > 0);
                History.Data.State.SetValue("有效充电电流", (b & 0x80) > 0);

                b = rev[index++];

                History.Data.State.SetValue("高温禁充保护", (b & 0x01) > 0);
                History.Data.State.SetValue("充电高温告警", (b & 0x02) > 0);
                History.Data.State.SetValue("低温禁充保护", (b & 0x04) > 0);
                History.Data.State.SetValue("充电低温告警", (b & 0x08) > 0);
                History.Data.State.SetValue("电池组失效", (b & 0x10) > 0);
                History.Data.State.SetValue("放电高温告警", (b & 0x20) > 0);
                History.Data.State.SetValue("低温禁放保护", (b & 0x40) > 0);
                History.Data.State.SetValue("放电低温告警", (b & 0x80) > 0);

                b = rev[index++];

                History.Data.State.SetValue("高温禁放保护", (b & 0x01) > 0);
                History.Data.State.SetValue("消防事件告警", (b & 0x02) > 0);
                History.Data.State.SetValue("短路保护锁定", (b & 0x04) > 0);
                History.Data.State.SetValue("充电过流锁定", (b & 0x08) > 0);
                History.Data.State.SetValue("放电过流锁定", (b & 0x10) > 0);
                History.Data.State.SetValue("环境低温保护", (b & 0x20) > 0);
                History.Data.State.SetValue("环境高温保护", (b & 0x40) > 0);
                History.Data.State.SetValue("满充计算使能", (b & 0x80) > 0);

                b = rev[index++];

                History.Data.State.SetValue("总电压过压告警", (b & 0x01) > 0);
                History.Data.State.SetValue("MOS温度告警", (b & 0x02) > 0);
                History.Data.State.SetValue("环境低温告警", (b & 0x04) > 0);
                History.Data.State.SetValue("环境高温告警", (b & 0x08) > 0);
                History.Data.State.SetValue("电芯低温告警", (b & 0x10) > 0);
                History.Data.State.SetValue("电芯高温告警", (b & 0x20) > 0);
                History.Data.State.SetValue("放电过流告警", (b & 0x40) > 0);
                History.Data.State.SetValue("充电过流告警", (b & 0x80) > 0);

                b = rev[index++];
                History.Data.State.SetValue("均衡温度告警", (b & 0x01) > 0);
                History.Data.State.SetValue("均衡温度保护", (b & 0x02) > 0);
                History.Data.State.SetValue("放电MOS失效", (b & 0x04) > 0);
                History.Data.State.SetValue("充电MOS失效", (b & 0x08) > 0);
                History.Data.State.SetValue("电流传感器失效", (b & 0x10) > 0);
                History.Data.State.SetValue("AFE供电异常", (b & 0x20) > 0);
                History.Data.State.SetValue("温度传感器失效", (b & 0x40) > 0);
                History.Data.State.SetValue("电芯损坏", (b & 0x80) > 0);

                b = rev[index++];
                History.Data.State.SetValue("放电过流2保护", (b & 0x01) > 0);
                History.Data.State.SetValue("智能间歇充电", (b & 0x02) > 0);
                History.Data.State.SetValue("总电压过压保护", (b & 0x04) > 0);
                History.Data.State.SetValue("MOS温度保护", (b & 0x08) > 0);
                History.Data.State.SetValue("放电MOS强制断开", (b & 0x10) > 0);
                History.Data.State.SetValue("充电MOS强制断开", (b & 0x20) > 0);
                History.Data.State.SetValue("环境温度放电保护", (b & 0x40) > 0);
                History.Data.State.SetValue("环境温度充电保护", (b & 0x80) > 0);

                // Bit 0x01 of this byte is not mapped to any flag.
                b = rev[index++];
                History.Data.State.SetValue("电池低温保护", (b & 0x02) > 0);
                History.Data.State.SetValue("电池高温保护", (b & 0x04) > 0);
                History.Data.State.SetValue("电芯压差大告警", (b & 0x08) > 0);
                History.Data.State.SetValue("MOS高温告警", (b & 0x10) > 0);
                History.Data.State.SetValue("电芯超高温保护", (b & 0x20) > 0);
                History.Data.State.SetValue("禁止开启放电限流", (b & 0x40) > 0);
                History.Data.State.SetValue("容量低保护", (b & 0x80) > 0);

                b = rev[index++];
                History.Data.State.SetValue("电芯压差大保护", (b & 0x01) > 0);
                History.Data.State.SetValue("通讯防盗功能开启", (b & 0x02) > 0);
                History.Data.State.SetValue("陀螺仪防盗功能开启", (b & 0x04) > 0);
                History.Data.State.SetValue("陀螺仪防盗激活", (b & 0x08) > 0);
                History.Data.State.SetValue("陀螺仪防盗锁定", (b & 0x10) > 0);
                History.Data.State.SetValue("SOH异常告警", (b & 0x20) > 0);
                History.Data.State.SetValue("陀螺仪故障", (b & 0x40) > 0);
                History.Data.State.SetValue("限流异常保护", (b & 0x80) > 0);

                b = rev[index++];
                History.Data.State.SetValue("充电匹配状态使能", (b & 0x01) > 0);
                History.Data.State.SetValue("防打火状态使能", (b & 0x02) > 0);
                History.Data.State.SetValue("预充MOS开启", (b & 0x04) > 0);
                History.Data.State.SetValue("电池总压异常", (b & 0x08) > 0);
                History.Data.State.SetValue("电源电压异常", (b & 0x10) > 0);
                History.Data.State.SetValue("放电MOS驱动电压异常", (b & 0x20) > 0);
                History.Data.State.SetValue("充电MOS驱动电压异常", (b & 0x40) > 0);
                History.Data.State.SetValue("电芯超低压保护", (b & 0x80) > 0);
            }
            catch
            {
                // Any exception, usually a record shorter than the layout needs, gives false.
                // Values already written to History.Data remain.
                return false;
            }

            return true;
        }

        #endregion
    }
}
