/*
 * Decodes one binary history frame into the shared static History state and returns whether
 * decoding finished without an exception. Two layouts are handled; both read a time stamp from
 * offsets 2 to 7 and a mode byte at offset 8. Four mode values mark a parameter snapshot: its
 * bytes are copied and each entry of ListParam1 or ListParam2 is evaluated from them. Every other
 * mode is a data record: scaled measurements, cell voltages and 88 status flags go into
 * History.Data, with the cell count taken from BmsData.Pack[BmsData.PackAddr]. The two layouts
 * differ only in the block after the discharge count and in how many temperatures and cells they
 * carry.
 */
using System;
using System.Data;

namespace BMS_TOOL
{
    partial class Protocol
    {
        /// <summary>
        /// Data records read offsets 2 through 123, so rev needs at least 124 bytes. Parameter
        /// records read offsets 2 through 127, so rev needs at least 128 bytes. A shorter buffer
        /// throws inside the outer try, and the method then returns false.
        /// </summary>
        static bool DecodeRecord_07(byte[] rev)
        {
            // Offsets 0 and 1 are never read. Every later read advances index by one, so the order
            // of the statements below fixes which byte lands in which field.
            int index = 2;

            // The outer try turns any failure into a false return: a short buffer, a missing pack
            // entry or an expression that Compute rejects. Fields assigned before the failure keep
            // their new values.
            try
            {
                try
                {
                    // Each byte is printed as two hex digits, so BCD-coded bytes read as decimal.
                    // For example, 0x59 becomes "59". A byte such as 0x5A becomes "5A",
                    // DateTime.Parse throws, and the fallback below is used. The six index++ reads
                    // run left to right, so index is 8 afterwards.
                    History.Data.Time = DateTime.Parse("20" + rev[index++].ToString("X2") + "-" + rev[index++].ToString("X2") + "-" + rev[index++].ToString("X2") + " " + rev[index++].ToString("X2") + ":" + rev[index++].ToString("X2") + ":" + rev[index++].ToString("X2"));
                }
                catch
                {
                    // A fixed fallback time lets an unreadable stamp replace only Time, so the
                    // rest of the frame is still decoded.
                    History.Data.Time = DateTime.Parse("2019-10-01 00:00:00");
                }
                // index is not advanced here, so offset 8 is read three times: as the language
                // key, as the branch selector and, in the data branch, as id. The key uses the
                // decimal value; for example, 0x84 gives "HistoryMode_132".
                History.Data.Mode = csv.Language.GetLanguage("HistoryMode_" + rev[index].ToString());

                // These four mode values mean a parameter snapshot, not a data record.
                if (rev[index] == 0x84 || rev[index] == 0x85 || rev[index] == 0x86 || rev[index] == 0x87)
                {
                    // The copy starts at the mode byte itself, so ParamArray[0] holds the mode and
                    // parameter words start at ParamArray[1]. Only these 120 entries are
                    // refreshed.
                    for (int n = 0; n < 120; n++)
                    {
                        History.ParamArray[n] = rev[index + n];
                    }
                    History.IsParam = true;

                    // Modes 0x84 and 0x86 fill ListParam1 and set ParamIndex to 0. Modes 0x85 and
                    // 0x87 fill ListParam2 and set ParamIndex to 1.
                    if (rev[index] == 0x84 || rev[index] == 0x86)
                    {
                        History.ParamIndex = 0;

                        for (int i = 0; i < History.ListParam1.Count; i++)
                        {
                            // Entry i is the big-endian pair at offsets 1+2i and 2+2i. For
                            // example, ParamArray[1]=0x0C and ParamArray[2]=0x80 give 3200. Entry
                            // 58 reaches offset 118, the last full pair inside the 120 copied
                            // bytes.
                            int value = History.ParamArray[1 + i * 2] * 256 + History.ParamArray[2 + i * 2];

                            DataTable dt = new DataTable();
                            string algo = History.ListParam1[i].Algo;
                            if (algo != "")
                            {
                                // The decimal value is substituted for x, and DataTable.Compute
                                // evaluates the resulting expression. For example, Algo "x/10"
                                // with value 3200 becomes "3200/10" and stores "320".
                                algo = algo.Replace("x", value.ToString());
                                var result = dt.Compute(algo, "");
                                History.ListParam1[i].Value = result.ToString();
                            }
                            else
                            {
                                // With no expression, the raw word is shown as four hex digits;
                                // for example, 3200 gives "0x0C80".
                                History.ListParam1[i].Value = "0x" + value.ToString("X4");
                            }
                        }
                    }
                    else
                    {
                        // This mirrors the ListParam1 loop, reading the same byte offsets of the
                        // snapshot.
                        History.ParamIndex = 1;

                        for (int i = 0; i < History.ListParam2.Count; i++)
                        {
                            int value = History.ParamArray[1 + i * 2] * 256 + History.ParamArray[2 + i * 2];

                            DataTable dt = new DataTable();
                            string algo = History.ListParam2[i].Algo;
                            if (algo != "")
                            {
                                algo = algo.Replace("x", value.ToString());
                                var result = dt.Compute(algo, "");
                                History.ListParam2[i].Value = result.ToString();
                            }
                            else
                            {
                                History.ListParam2[i].Value = "0x" + value.ToString("X4");
                            }
                        }
                    }
                }
                else
                {
                    // The level is cleared first, so an id found in neither list leaves it empty.
                    History.Data.WarningLevel = "";
                    int[] array = new int[] { 0x2B, 0x33, 0x34, 0x6D };
                    int[] array2 = new int[] { 0x37, 0x1B, 0x6C, 0x17, 0x18, 0x15, 0x16, 0x19, 0x1A, 0x29, 0x6E };

                    // id is the mode byte at offset 8, because index still points at it. The
                    // increment moves reading on to offset 9.
                    int id = rev[index++];

                    // The two lists share no value, so at most one of the two loops assigns a
                    // label. The four parameter modes appear in neither list.
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (array[i] == id)
                        {
                            History.Data.WarningLevel = "一级告警";
                        }
                    }

                    for (int z = 0; z < array2.Length; z++)
                    {
                        if (array2[z] == id)
                        {
                            History.Data.WarningLevel = "二级告警";
                        }
                    }

                    short tmp;
                    // The cast to short makes the word signed. For example, 0xFF38 gives -200, and
                    // dividing by 100 then gives -2.
                    tmp = (short)((rev[index++] << 8) + rev[index++]);
                    History.Data.Cur = tmp;
                    History.Data.Cur /= 100;
                    // The word is unsigned and divided by 100.0 in floating point; for example,
                    // 0x1388 = 5000 gives 50.0.
                    History.Data.PackVolt = ((rev[index++] << 8) + rev[index++]) / 100.0;
                    // Rcap, Dcap and FCC are stored raw and then divided by 100 in place, so the
                    // field types decide whether fractions are kept.
                    History.Data.Rcap = (rev[index++] << 8) + rev[index++];
                    History.Data.Rcap /= 100;
                    History.Data.Dcap = (rev[index++] << 8) + rev[index++];
                    History.Data.Dcap /= 100;
                    History.Data.FCC = (rev[index++] << 8) + rev[index++];
                    History.Data.FCC /= 100;
                    // Soc through Mileage are stored as raw unsigned words with no scaling.
                    // Mileage ends at offset 32.
                    History.Data.Soc = (rev[index++] << 8) + rev[index++];
                    History.Data.Soh = (rev[index++] << 8) + rev[index++];
                    History.Data.ChgCnt = (rev[index++] << 8) + rev[index++];
                    History.Data.DsgCnt = (rev[index++] << 8) + rev[index++];
                    History.Data.ChgDepth = (rev[index++] << 8) + rev[index++];
                    History.Data.DsgDepth = (rev[index++] << 8) + rev[index++];
                    History.Data.Mileage = (rev[index++] << 8) + rev[index++];

                    // Nine temperature words occupy offsets 33 to 50. For example, raw 2981 gives
                    // (2981 - 2731) / 10 = 25.
                    for (int z = 0; z < 9; z++)
                    {
                        History.Data.Temp[z] = (rev[index++] << 8) + rev[index++];
                        History.Data.Temp[z] = (History.Data.Temp[z] - 2731) / 10;
                    }
                    // Twenty-nine cell words, stored raw, occupy offsets 51 to 108.
                    for (int a = 0; a < 29; a++)
                    {
                        History.Data.CellVolt[a] = (rev[index++] << 8) + rev[index++];
                    }
                    History.Data.Cycle = (rev[index++] << 8) + rev[index++];
                    // DrivingVol uses the same /100.0 scaling as PackVolt. It is the last word, at
                    // offsets 111 and 112.
                    History.Data.DrivingVol = ((rev[index++] << 8) + rev[index++]) / 100.0;

                    // Both extremes start from cell 0. If the pack's cell count is 0, the loop
                    // changes nothing and VoltDif is 0.
                    History.Data.VoltMax = History.Data.CellVolt[0];
                    History.Data.VoltMin = History.Data.CellVolt[0];

                    // Only indices below both 32 and the current pack's Cell.Num are compared. For
                    // example, with Cell.Num 16, cells 0 to 15 are compared.
                    for (int a = 0; a < 16 * 2; a++)
                    {
                        if (a < BmsData.Pack[BmsData.PackAddr].Cell.Num)
                        {
                            if (History.Data.CellVolt[a] > History.Data.VoltMax)
                            {
                                History.Data.VoltMax = History.Data.CellVolt[a];
                            }
                            if (History.Data.CellVolt[a] < History.Data.VoltMin)
                            {
                                History.Data.VoltMin = History.Data.CellVolt[a];
                            }
                        }
                    }
                    // For example, a maximum of 3350 and a minimum of 3310 give a VoltDif of 40,
                    // in the raw cell units.
                    History.Data.VoltDif = History.Data.VoltMax - History.Data.VoltMin;

                    // Init runs before any flag is set. The following eleven bytes, at offsets 113
                    // to 123, each set eight named flags.
                    History.Data.State.Init();
                    //state bit
                    byte val = rev[index++];
                    // Within each byte, mask 1 is bit 0 and mask 0x80 is bit 7. A flag is true
                    // when its bit is set.
                    History.Data.State.SetValue("单体过压保护", (val & 1) > 0);
                    History.Data.State.SetValue("单体欠压告警", (val & 2) > 0);
                    History.Data.State.SetValue("充电过流1保护", (val & 4) > 0);
                    History.Data.State.SetValue("单体过压告警", (val & 8) > 0);
                    History.Data.State.SetValue("放电过流1保护", (val & 0x10) > 0);
                    History.Data.State.SetValue("放电温度保护", (val & 0x20) > 0);
                    History.Data.State.SetValue("充电温度保护", (val & 0x40) > 0);
                    History.Data.State.SetValue("总电压低告警", (val & 0x80) > 0);
                    // Each reassignment of val consumes the next byte. Reordering these blocks
                    // would move every later flag onto a different byte.
                    val = rev[index++];
                    History.Data.State.SetValue("限流开启", (val & 1) > 0);
                    History.Data.State.SetValue("充电MOS开启", (val & 2) > 0);
                    History.Data.State.SetValue("放电MOS开启", (val & 4) > 0);
                    History.Data.State.SetValue("短路保护", (val & 8) > 0);
                    History.Data.State.SetValue("单体欠压保护", (val & 0x10) > 0);
                    History.Data.State.SetValue("总电压欠压保护", (val & 0x20) > 0);
                    History.Data.State.SetValue("反接保护", (val & 0x40) > 0);
                    History.Data.State.SetValue("容量低告警", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("蜂鸣器响", (val & 1) > 0);
                    History.Data.State.SetValue("充电器故障", (val & 2) > 0);
                    History.Data.State.SetValue("模块通讯中断", (val & 4) > 0);
                    History.Data.State.SetValue("满充状态", (val & 8) > 0);
                    History.Data.State.SetValue("充电器在线", (val & 0x10) > 0);
                    History.Data.State.SetValue("加热膜开启", (val & 0x20) > 0);
                    History.Data.State.SetValue("有效放电电流", (val & 0x40) > 0);
                    History.Data.State.SetValue("有效充电电流", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("高温禁充保护", (val & 1) > 0);
                    History.Data.State.SetValue("充电高温告警", (val & 2) > 0);
                    History.Data.State.SetValue("低温禁充保护", (val & 4) > 0);
                    History.Data.State.SetValue("充电低温告警", (val & 8) > 0);
                    History.Data.State.SetValue("电池组失效", (val & 0x10) > 0);
                    History.Data.State.SetValue("放电高温告警", (val & 0x20) > 0);
                    History.Data.State.SetValue("低温禁放保护", (val & 0x40) > 0);
                    History.Data.State.SetValue("放电低温告警", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("高温禁放保护", (val & 1) > 0);
                    History.Data.State.SetValue("消防事件告警", (val & 2) > 0);
                    History.Data.State.SetValue("短路保护锁定", (val & 4) > 0);
                    History.Data.State.SetValue("充电过流锁定", (val & 8) > 0);
                    History.Data.State.SetValue("放电过流锁定", (val & 0x10) > 0);
                    History.Data.State.SetValue("环境低温保护", (val & 0x20) > 0);
                    History.Data.State.SetValue("环境高温保护", (val & 0x40) > 0);
                    History.Data.State.SetValue("满充计算使能", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("总电压过压告警", (val & 1) > 0);
                    History.Data.State.SetValue("MOS温度告警", (val & 2) > 0);
                    History.Data.State.SetValue("环境低温告警", (val & 4) > 0);
                    History.Data.State.SetValue("环境高温告警", (val & 8) > 0);
                    History.Data.State.SetValue("电芯低温告警", (val & 0x10) > 0);
                    History.Data.State.SetValue("电芯高温告警", (val & 0x20) > 0);
                    History.Data.State.SetValue("放电过流告警", (val & 0x40) > 0);
                    History.Data.State.SetValue("充电过流告警", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("均衡温度告警", (val & 1) > 0);
                    History.Data.State.SetValue("均衡温度保护", (val & 2) > 0);
                    History.Data.State.SetValue("放电MOS失效", (val & 4) > 0);
                    History.Data.State.SetValue("充电MOS失效", (val & 8) > 0);
                    History.Data.State.SetValue("电流传感器失效", (val & 0x10) > 0);
                    History.Data.State.SetValue("AFE供电异常", (val & 0x20) > 0);
                    History.Data.State.SetValue("温度传感器失效", (val & 0x40) > 0);
                    History.Data.State.SetValue("电芯损坏", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("放电过流2保护", (val & 1) > 0);
                    History.Data.State.SetValue("智能间歇充电", (val & 2) > 0);
                    History.Data.State.SetValue("总电压过压保护", (val & 4) > 0);
                    History.Data.State.SetValue("MOS温度保护", (val & 8) > 0);
                    History.Data.State.SetValue("放电MOS强制断开", (val & 0x10) > 0);
                    History.Data.State.SetValue("充电MOS强制断开", (val & 0x20) > 0);
                    History.Data.State.SetValue("环境温度放电保护", (val & 0x40) > 0);
                    History.Data.State.SetValue("环境温度充电保护", (val & 0x80) > 0);
                    val = rev[index++];
                    // Bit 0 of this byte is not read, so this byte sets only seven flags.
                    History.Data.State.SetValue("电池低温保护", (val & 2) > 0);
                    History.Data.State.SetValue("电池高温保护", (val & 4) > 0);
                    History.Data.State.SetValue("电芯压差大告警", (val & 8) > 0);
                    History.Data.State.SetValue("MOS高温告警", (val & 0x10) > 0);
                    History.Data.State.SetValue("电芯超高温保护", (val & 0x20) > 0);
                    History.Data.State.SetValue("禁止开启放电限流", (val & 0x40) > 0);
                    History.Data.State.SetValue("容量低保护", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("电芯压差大保护", (val & 1) > 0);
                    History.Data.State.SetValue("通讯防盗功能开启", (val & 2) > 0);
                    History.Data.State.SetValue("陀螺仪防盗功能开启", (val & 4) > 0);
                    History.Data.State.SetValue("陀螺仪防盗激活", (val & 8) > 0);
                    History.Data.State.SetValue("陀螺仪防盗锁定", (val & 0x10) > 0);
                    History.Data.State.SetValue("SOH异常告警", (val & 0x20) > 0);
                    History.Data.State.SetValue("陀螺仪故障", (val & 0x40) > 0);
                    History.Data.State.SetValue("限流异常保护", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("充电匹配状态使能", (val & 1) > 0);
                    History.Data.State.SetValue("防打火状态使能", (val & 2) > 0);
                    History.Data.State.SetValue("预充MOS开启", (val & 4) > 0);
                    History.Data.State.SetValue("电池总压异常", (val & 8) > 0);
                    History.Data.State.SetValue("电源电压异常", (val & 0x10) > 0);
                    History.Data.State.SetValue("放电MOS驱动电压异常", (val & 0x20) > 0);
                    History.Data.State.SetValue("充电MOS驱动电压异常", (val & 0x40) > 0);
                    // This is the last byte read, at offset 123.
                    History.Data.State.SetValue("电芯超低压保护", (val & 0x80) > 0);
                }

                // This is reached only when every read and evaluation above completed.
                return true;
            }
            catch
            {
                // Every failure gives the same false result; the caller cannot tell one cause from
                // another.
                return false;
            }
        }

        /// <summary>
        /// This uses the same framing, parameter branch and status-flag layout as DecodeRecord_07.
        /// The data branch differs after DsgCnt: a four-byte value replaces ChgDepth and DsgDepth,
        /// eight temperatures are read instead of nine, and thirty cells instead of twenty-nine.
        /// The data part is still 115 bytes after offset 8, so Mileage, the last cell, Cycle and
        /// the status bytes sit at the same offsets in both layouts.
        /// </summary>
        static bool DecodeRecord_08(byte[] rev)
        {
            int index = 2;

            try
            {
                try
                {
                    // This is the same BCD-as-hex parse as in DecodeRecord_07; index ends at 8.
                    History.Data.Time = DateTime.Parse("20" + rev[index++].ToString("X2") + "-" + rev[index++].ToString("X2") + "-" + rev[index++].ToString("X2") + " " + rev[index++].ToString("X2") + ":" + rev[index++].ToString("X2") + ":" + rev[index++].ToString("X2"));
                }
                catch
                {
                    // As in DecodeRecord_07, only Time falls back, and decoding continues.
                    History.Data.Time = DateTime.Parse("2019-10-01 00:00:00");
                }
                // The mode byte at offset 8 is read without advancing index, and is used again as
                // the selector and the id.
                History.Data.Mode = csv.Language.GetLanguage("HistoryMode_" + rev[index].ToString());

                // The parameter branch matches DecodeRecord_07: 120 bytes are copied from offset
                // 8, and each list entry i reads offsets 1+2i and 2+2i.
                if (rev[index] == 0x84 || rev[index] == 0x85 || rev[index] == 0x86 || rev[index] == 0x87)
                {
                    for (int n = 0; n < 120; n++)
                    {
                        History.ParamArray[n] = rev[index + n];
                    }
                    History.IsParam = true;

                    if (rev[index] == 0x84 || rev[index] == 0x86)
                    {
                        History.ParamIndex = 0;

                        for (int i = 0; i < History.ListParam1.Count; i++)
                        {
                            // For example, ParamArray[1]=0x01 and ParamArray[2]=0x2C give 300.
                            int value = History.ParamArray[1 + i * 2] * 256 + History.ParamArray[2 + i * 2];

                            DataTable dt = new DataTable();
                            string algo = History.ListParam1[i].Algo;
                            if (algo != "")
                            {
                                // For example, Algo "x*2" with value 300 becomes "300*2", and
                                // Compute returns 600.
                                algo = algo.Replace("x", value.ToString());
                                var result = dt.Compute(algo, "");
                                History.ListParam1[i].Value = result.ToString();
                            }
                            else
                            {
                                History.ListParam1[i].Value = "0x" + value.ToString("X4");
                            }
                        }
                    }
                    else
                    {
                        History.ParamIndex = 1;

                        for (int i = 0; i < History.ListParam2.Count; i++)
                        {
                            // The same offsets are used as for ListParam1, so both lists read the
                            // snapshot at identical positions.
                            int value = History.ParamArray[1 + i * 2] * 256 + History.ParamArray[2 + i * 2];

                            DataTable dt = new DataTable();
                            string algo = History.ListParam2[i].Algo;
                            if (algo != "")
                            {
                                algo = algo.Replace("x", value.ToString());
                                var result = dt.Compute(algo, "");
                                History.ListParam2[i].Value = result.ToString();
                            }
                            else
                            {
                                History.ListParam2[i].Value = "0x" + value.ToString("X4");
                            }
                        }
                    }
                }
                else
                {
                    // The level is cleared so that an unlisted id leaves it empty; the lists are
                    // the same as in DecodeRecord_07.
                    History.Data.WarningLevel = "";
                    int[] array = new int[] { 0x2B, 0x33, 0x34, 0x6D };
                    int[] array2 = new int[] { 0x37, 0x1B, 0x6C, 0x17, 0x18, 0x15, 0x16, 0x19, 0x1A, 0x29, 0x6E };

                    int id = rev[index++];

                    for (int i = 0; i < array.Length; i++)
                    {
                        if (array[i] == id)
                        {
                            History.Data.WarningLevel = "一级告警";
                        }
                    }

                    for (int z = 0; z < array2.Length; z++)
                    {
                        if (array2[z] == id)
                        {
                            History.Data.WarningLevel = "二级告警";
                        }
                    }

                    short tmp;
                    double dtmp;

                    // This is the signed current at offsets 9 and 10, scaled as in
                    // DecodeRecord_07.
                    tmp = (short)((rev[index++] << 8) + rev[index++]);
                    History.Data.Cur = tmp;
                    History.Data.Cur /= 100;
                    History.Data.PackVolt = ((rev[index++] << 8) + rev[index++]) / 100.0;
                    History.Data.Rcap = (rev[index++] << 8) + rev[index++];
                    History.Data.Rcap /= 100;
                    History.Data.Dcap = (rev[index++] << 8) + rev[index++];
                    History.Data.Dcap /= 100;
                    History.Data.FCC = (rev[index++] << 8) + rev[index++];
                    History.Data.FCC /= 100;
                    History.Data.Soc = (rev[index++] << 8) + rev[index++];
                    History.Data.Soh = (rev[index++] << 8) + rev[index++];
                    History.Data.ChgCnt = (rev[index++] << 8) + rev[index++];
                    // After DsgCnt at offsets 25 and 26, this layout writes neither ChgDepth nor
                    // DsgDepth.
                    History.Data.DsgCnt = (rev[index++] << 8) + rev[index++];
                    // A big-endian 32-bit value that no column shows. It is read only to move past
                    // its four bytes; Cur keeps the current decoded above.
                    dtmp = (rev[index++] << 24) + (rev[index++] << 16) + (rev[index++] << 8) + rev[index++];
                    // Mileage lands at offsets 31 and 32, the same as in the 07 layout, because
                    // the four skipped bytes take the place of the two depth words.
                    History.Data.Mileage = (rev[index++] << 8) + rev[index++];

                    // Eight temperature words occupy offsets 33 to 48. Temp[8] is not written by
                    // this decoder.
                    for (int z = 0; z < 8; z++)
                    {
                        History.Data.Temp[z] = (rev[index++] << 8) + rev[index++];
                        History.Data.Temp[z] = (History.Data.Temp[z] - 2731) / 10;
                    }
                    // Thirty cell words occupy offsets 49 to 108, ending where the 07 layout's
                    // twenty-nine cells end.
                    for (int a = 0; a < 30; a++)
                    {
                        History.Data.CellVolt[a] = (rev[index++] << 8) + rev[index++];
                    }
                    History.Data.Cycle = (rev[index++] << 8) + rev[index++];
                    History.Data.DrivingVol = ((rev[index++] << 8) + rev[index++]) / 100.0;

                    History.Data.VoltMax = History.Data.CellVolt[0];
                    History.Data.VoltMin = History.Data.CellVolt[0];

                    // The extremes are computed as in DecodeRecord_07, limited by both 32 and the
                    // current pack's Cell.Num.
                    for (int a = 0; a < 16 * 2; a++)
                    {
                        if (a < BmsData.Pack[BmsData.PackAddr].Cell.Num)
                        {
                            if (History.Data.CellVolt[a] > History.Data.VoltMax)
                            {
                                History.Data.VoltMax = History.Data.CellVolt[a];
                            }
                            if (History.Data.CellVolt[a] < History.Data.VoltMin)
                            {
                                History.Data.VoltMin = History.Data.CellVolt[a];
                            }
                        }
                    }
                    History.Data.VoltDif = History.Data.VoltMax - History.Data.VoltMin;

                    // Init runs first; the eleven status bytes at offsets 113 to 123 follow, in
                    // the same order and with the same masks as in DecodeRecord_07.
                    History.Data.State.Init();
                    //state bit
                    byte val = rev[index++];
                    History.Data.State.SetValue("单体过压保护", (val & 1) > 0);
                    History.Data.State.SetValue("单体欠压告警", (val & 2) > 0);
                    History.Data.State.SetValue("充电过流1保护", (val & 4) > 0);
                    History.Data.State.SetValue("单体过压告警", (val & 8) > 0);
                    History.Data.State.SetValue("放电过流1保护", (val & 0x10) > 0);
                    History.Data.State.SetValue("放电温度保护", (val & 0x20) > 0);
                    History.Data.State.SetValue("充电温度保护", (val & 0x40) > 0);
                    History.Data.State.SetValue("总电压低告警", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("限流开启", (val & 1) > 0);
                    History.Data.State.SetValue("充电MOS开启", (val & 2) > 0);
                    History.Data.State.SetValue("放电MOS开启", (val & 4) > 0);
                    History.Data.State.SetValue("短路保护", (val & 8) > 0);
                    History.Data.State.SetValue("单体欠压保护", (val & 0x10) > 0);
                    History.Data.State.SetValue("总电压欠压保护", (val & 0x20) > 0);
                    History.Data.State.SetValue("反接保护", (val & 0x40) > 0);
                    History.Data.State.SetValue("容量低告警", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("蜂鸣器响", (val & 1) > 0);
                    History.Data.State.SetValue("充电器故障", (val & 2) > 0);
                    History.Data.State.SetValue("模块通讯中断", (val & 4) > 0);
                    History.Data.State.SetValue("满充状态", (val & 8) > 0);
                    History.Data.State.SetValue("充电器在线", (val & 0x10) > 0);
                    History.Data.State.SetValue("加热膜开启", (val & 0x20) > 0);
                    History.Data.State.SetValue("有效放电电流", (val & 0x40) > 0);
                    History.Data.State.SetValue("有效充电电流", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("高温禁充保护", (val & 1) > 0);
                    History.Data.State.SetValue("充电高温告警", (val & 2) > 0);
                    History.Data.State.SetValue("低温禁充保护", (val & 4) > 0);
                    History.Data.State.SetValue("充电低温告警", (val & 8) > 0);
                    History.Data.State.SetValue("电池组失效", (val & 0x10) > 0);
                    History.Data.State.SetValue("放电高温告警", (val & 0x20) > 0);
                    History.Data.State.SetValue("低温禁放保护", (val & 0x40) > 0);
                    History.Data.State.SetValue("放电低温告警", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("高温禁放保护", (val & 1) > 0);
                    History.Data.State.SetValue("消防事件告警", (val & 2) > 0);
                    History.Data.State.SetValue("短路保护锁定", (val & 4) > 0);
                    History.Data.State.SetValue("充电过流锁定", (val & 8) > 0);
                    History.Data.State.SetValue("放电过流锁定", (val & 0x10) > 0);
                    History.Data.State.SetValue("环境低温保护", (val & 0x20) > 0);
                    History.Data.State.SetValue("环境高温保护", (val & 0x40) > 0);
                    History.Data.State.SetValue("满充计算使能", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("总电压过压告警", (val & 1) > 0);
                    History.Data.State.SetValue("MOS温度告警", (val & 2) > 0);
                    History.Data.State.SetValue("环境低温告警", (val & 4) > 0);
                    History.Data.State.SetValue("环境高温告警", (val & 8) > 0);
                    History.Data.State.SetValue("电芯低温告警", (val & 0x10) > 0);
                    History.Data.State.SetValue("电芯高温告警", (val & 0x20) > 0);
                    History.Data.State.SetValue("放电过流告警", (val & 0x40) > 0);
                    History.Data.State.SetValue("充电过流告警", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("均衡温度告警", (val & 1) > 0);
                    History.Data.State.SetValue("均衡温度保护", (val & 2) > 0);
                    History.Data.State.SetValue("放电MOS失效", (val & 4) > 0);
                    History.Data.State.SetValue("充电MOS失效", (val & 8) > 0);
                    History.Data.State.SetValue("电流传感器失效", (val & 0x10) > 0);
                    History.Data.State.SetValue("AFE供电异常", (val & 0x20) > 0);
                    History.Data.State.SetValue("温度传感器失效", (val & 0x40) > 0);
                    History.Data.State.SetValue("电芯损坏", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("放电过流2保护", (val & 1) > 0);
                    History.Data.State.SetValue("智能间歇充电", (val & 2) > 0);
                    History.Data.State.SetValue("总电压过压保护", (val & 4) > 0);
                    History.Data.State.SetValue("MOS温度保护", (val & 8) > 0);
                    History.Data.State.SetValue("放电MOS强制断开", (val & 0x10) > 0);
                    History.Data.State.SetValue("充电MOS强制断开", (val & 0x20) > 0);
                    History.Data.State.SetValue("环境温度放电保护", (val & 0x40) > 0);
                    History.Data.State.SetValue("环境温度充电保护", (val & 0x80) > 0);
                    // As in the 07 layout, bit 0 of this byte is not read.
                    val = rev[index++];
                    History.Data.State.SetValue("电池低温保护", (val & 2) > 0);
                    History.Data.State.SetValue("电池高温保护", (val & 4) > 0);
                    History.Data.State.SetValue("电芯压差大告警", (val & 8) > 0);
                    History.Data.State.SetValue("MOS高温告警", (val & 0x10) > 0);
                    History.Data.State.SetValue("电芯超高温保护", (val & 0x20) > 0);
                    History.Data.State.SetValue("禁止开启放电限流", (val & 0x40) > 0);
                    History.Data.State.SetValue("容量低保护", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("电芯压差大保护", (val & 1) > 0);
                    History.Data.State.SetValue("通讯防盗功能开启", (val & 2) > 0);
                    History.Data.State.SetValue("陀螺仪防盗功能开启", (val & 4) > 0);
                    History.Data.State.SetValue("陀螺仪防盗激活", (val & 8) > 0);
                    History.Data.State.SetValue("陀螺仪防盗锁定", (val & 0x10) > 0);
                    History.Data.State.SetValue("SOH异常告警", (val & 0x20) > 0);
                    History.Data.State.SetValue("陀螺仪故障", (val & 0x40) > 0);
                    History.Data.State.SetValue("限流异常保护", (val & 0x80) > 0);
                    val = rev[index++];
                    History.Data.State.SetValue("充电匹配状态使能", (val & 1) > 0);
                    History.Data.State.SetValue("防打火状态使能", (val & 2) > 0);
                    History.Data.State.SetValue("预充MOS开启", (val & 4) > 0);
                    History.Data.State.SetValue("电池总压异常", (val & 8) > 0);
                    History.Data.State.SetValue("电源电压异常", (val & 0x10) > 0);
                    History.Data.State.SetValue("放电MOS驱动电压异常", (val & 0x20) > 0);
                    History.Data.State.SetValue("充电MOS驱动电压异常", (val & 0x40) > 0);
                    History.Data.State.SetValue("电芯超低压保护", (val & 0x80) > 0);
                }

                // This is reached only when all reads above completed.
                return true;
            }
            catch
            {
                // Any exception gives false, and fields set before it keep their new values.
                return false;
            }
        }
    }
}
