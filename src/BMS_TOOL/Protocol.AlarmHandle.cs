/*
 * Reads one battery pack's alarm and status report and decodes it into that pack's shared
 * BmsData.Pack entry. The decoded data lands in two places: per-cell flags in Cell and named
 * boolean keys in State. GetAlarmHandle first clears the cell flags and calls State.Init, then
 * picks a reply layout by product version. One family uses SendCmdYD1363 with a length-counted
 * flag trailer; three families send command 0xDC through SendCommand and walk a mostly fixed
 * layout; two versions hand off to GetAlarmData_CN20_01. In the decoding shown here, every layout
 * starts with one status byte per cell, skips a length-prefixed block, then reads bit-packed flag
 * bytes in strict order, so a wrong offset shifts every later flag.
 */
using System;
using System.Net.Sockets;
using System.Collections.Concurrent;
using System.Windows.Forms;
using WindowsFormsApplication1;

namespace BMS_TOOL
{
    partial class Protocol
    {
        /// <summary>
        /// Returns false for an unlisted product version, for a reply without success status, or
        /// for a reply too short for its layout. pack_addr is both the index into BmsData.Pack and
        /// the address sent with the request, so it must be a valid index. An out-of-range value
        /// throws in the clearing loop, which sits outside any try.
        /// </summary>
        public static bool GetAlarmHandle(EnumBmsMode productVer, int pack_addr)
        {
            // Stays false unless a branch reaches its closing assignment. The empty catch blocks
            // never set it, so any parsing exception ends as false.
            bool ret = false;
            // Clears all five per-cell flag arrays over Cell.Vol.Length entries rather than
            // Cell.Num, so entries past the active cell count are reset too. Each array must be at
            // least that long. A cell whose status byte matches no case below therefore ends with
            // no flag set.
            for (int i = 0; i < BmsData.Pack[pack_addr].Cell.Vol.Length; i++)
            {
                BmsData.Pack[pack_addr].Cell.IsErr[i] = false;
                BmsData.Pack[pack_addr].Cell.IsUVP[i] = false;
                BmsData.Pack[pack_addr].Cell.IsOVP[i] = false;
                BmsData.Pack[pack_addr].Cell.IsUVA[i] = false;
                BmsData.Pack[pack_addr].Cell.IsOVA[i] = false;
            }

            // Resets the named keys before any request goes out. On a failed or absent reply, the
            // caller sees whatever Init leaves instead of the previous poll's flags. Keys written
            // before a mid-parse exception keep their new values, because nothing resets them
            // afterwards.
            BmsData.Pack[pack_addr].State.Init();

            // These five versions share one reply layout. It carries its own count of flag bytes,
            // so a reply with fewer flag bytes decodes only the groups it contains.
            if (productVer == EnumBmsMode.JZ_V1 ||
                productVer == EnumBmsMode.CN_V1 ||
                productVer == EnumBmsMode.CN_V2 ||
                productVer == EnumBmsMode.HD10_V1 ||
                productVer == EnumBmsMode.HD15_V1
                )
            {
                // The payload is the pack address cast to one byte, so only its low 8 bits are
                // sent. This call sits outside the try below, so an exception thrown by
                // SendCmdYD1363 reaches the caller instead of turning into false.
                Tuple<bool, byte, byte[]> ret2 = SyvivioCmd.SendCmdYD1363(pack_addr, 33, 70, 68, new byte[] { (byte)pack_addr }, 200);

                // Decoding runs only when Item1 is true and Item2 is 0. Any other combination
                // leaves ret false, the cell flags cleared and State as Init left it.
                if (ret2.Item1 == true && ret2.Item2 == 0)
                {
                    // Any exception inside is swallowed and ret stays false, for example an index
                    // past the end of Item3 when the reply is shorter than the layout expects.
                    try
                    {
                        // Decoding starts at offset 2; this layout never reads the first two bytes
                        // of Item3.
                        int readIndex = 1;
                        readIndex++;
                        // Reads one status byte per active cell, so Cell.Num bytes are consumed
                        // from offset 2; with 16 cells that is offsets 2 to 17. If Cell.Num
                        // exceeds the flag arrays' length, the loop throws and the method returns
                        // false.
                        for (int i = 0; i < BmsData.Pack[pack_addr].Cell.Num; i++)
                        {
                            // Each byte sets at most one flag: 0xF0 sets IsErr, 0xF1 IsUVP, 0xF2
                            // IsOVP, 0x01 IsUVA and 0x02 IsOVA. Any other value, 0x00 included,
                            // matches no case and leaves all five flags for that cell false.
                            switch (ret2.Item3[readIndex++])
                            {
                                case 0xF0: BmsData.Pack[pack_addr].Cell.IsErr[i] = true; break;
                                case 0xF1: BmsData.Pack[pack_addr].Cell.IsUVP[i] = true; break;
                                case 0xF2: BmsData.Pack[pack_addr].Cell.IsOVP[i] = true; break;
                                case 0x01: BmsData.Pack[pack_addr].Cell.IsUVA[i] = true; break;
                                case 0x02: BmsData.Pack[pack_addr].Cell.IsOVA[i] = true; break;
                            }
                        }

                        //均衡
                        int dat_i = ret2.Item3[readIndex++];
                        // The byte just read is a length prefix and readIndex already points past
                        // it, so adding the two skips the counted block undecoded. Example: with
                        // 16 cells the prefix sits at offset 18, readIndex becomes 19, and a
                        // prefix of 4 puts dat_index at 23.
                        int dat_index = dat_i + readIndex;

                        // Steps over two more bytes without reading them, then reads a second
                        // length byte giving the number of flag bytes that follow. Continuing the
                        // example, offsets 23 and 24 are stepped over, the count comes from 25,
                        // and flag decoding starts at 26.
                        dat_index++; dat_index++; dat_i = ret2.Item3[dat_index++];
                        // Caps the declared flag-byte count at what remains in the reply, so the
                        // guarded reads below never run past the end. Example: count 13 with
                        // dat_index 26 and a 36-byte reply gives 36 - 26 = 10, so only groups one
                        // to ten are decoded. The count byte itself must be in range or its read
                        // throws first, so the remainder is never negative.
                        if (dat_i > ret2.Item3.Length - dat_index)
                        {
                            dat_i = ret2.Item3.Length - dat_index;
                        }
                        // Each block below consumes one byte only when the capped count reaches
                        // its ordinal, so groups map to consecutive bytes in fixed order. A count
                        // of 0 decodes no keys yet still ends with ret true.
                        byte dat = 0;
                        // First flag byte, bits tested low to high. Every key in the group is
                        // written, false as well as true: 0x09 sets the bit-0 and bit-3 keys true
                        // and the other six false.
                        if (dat_i >= 1)
                        {
                            dat = ret2.Item3[dat_index++];
                            BmsData.Pack[pack_addr].State.SetValue("单体过压保护", (dat & 1) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("单体欠压告警", (dat & 2) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("充电过流保护", (dat & 4) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("单体过压告警", (dat & 8) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("放电过流1保护", (dat & 0x10) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("放电温度保护", (dat & 0x20) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("充电温度保护", (dat & 0x40) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("总电压低告警", (dat & 0x80) > 0);
                        }
                        // Second flag byte; bits 1 and 2 are the charge and discharge MOS on keys.
                        // Example: 0x06 sets both of them true and the other six keys of this
                        // group false.
                        if (dat_i >= 2)
                        {
                            dat = ret2.Item3[dat_index++];
                            BmsData.Pack[pack_addr].State.SetValue("限流开启", (dat & 1) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("充电MOS开启", (dat & 2) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("放电MOS开启", (dat & 4) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("短路保护", (dat & 8) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("单体欠压保护", (dat & 0x10) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("总电压欠压保护", (dat & 0x20) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("反接保护", (dat & 0x40) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("容量低告警", (dat & 0x80) > 0);
                        }
                        // Third flag byte, all eight bits mapped. Bits 6 and 7 are the discharge
                        // and charge current keys, so 0x40 alone marks only the discharge one.
                        if (dat_i >= 3)
                        {
                            dat = ret2.Item3[dat_index++];
                            BmsData.Pack[pack_addr].State.SetValue("蜂鸣器响", (dat & 1) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("充电器故障", (dat & 2) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("模块通讯中断", (dat & 4) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("满充状态", (dat & 8) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("充电器在线", (dat & 0x10) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("加热膜开启", (dat & 0x20) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("有效放电电流", (dat & 0x40) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("有效充电电流", (dat & 0x80) > 0);
                        }
                        // Fourth flag byte, needing a count of at least 4. With a capped count of
                        // 3, these temperature inhibit and alarm keys keep the values Init gave
                        // them.
                        if (dat_i >= 4)
                        {
                            dat = ret2.Item3[dat_index++];
                            BmsData.Pack[pack_addr].State.SetValue("高温禁充保护", (dat & 1) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("充电高温告警", (dat & 2) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("低温禁充保护", (dat & 4) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("充电低温告警", (dat & 8) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("电池组失效", (dat & 0x10) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("放电高温告警", (dat & 0x20) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("低温禁放保护", (dat & 0x40) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("放电低温告警", (dat & 0x80) > 0);
                        }
                        // Fifth flag byte. Bits 2 to 4 are the three lock keys; they are rewritten
                        // from the reply on every successful poll, and nothing here holds them
                        // across calls.
                        if (dat_i >= 5)
                        {
                            dat = ret2.Item3[dat_index++];
                            BmsData.Pack[pack_addr].State.SetValue("高温禁放保护", (dat & 1) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("消防事件告警", (dat & 2) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("短路保护锁定", (dat & 4) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("充电过流锁定", (dat & 8) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("放电过流锁定", (dat & 0x10) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("环境低温保护", (dat & 0x20) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("环境高温保护", (dat & 0x40) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("满充计算使能", (dat & 0x80) > 0);
                        }
                        // Sixth flag byte: eight alarm keys, one per bit, from total overvoltage
                        // at bit 0 to charge overcurrent at bit 7.
                        if (dat_i >= 6)
                        {
                            dat = ret2.Item3[dat_index++];
                            BmsData.Pack[pack_addr].State.SetValue("总电压过压告警", (dat & 1) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("MOS温度告警", (dat & 2) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("环境低温告警", (dat & 4) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("环境高温告警", (dat & 8) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("电芯低温告警", (dat & 0x10) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("电芯高温告警", (dat & 0x20) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("放电过流告警", (dat & 0x40) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("充电过流告警", (dat & 0x80) > 0);
                        }
                        // Seventh flag byte. Bits 0 and 1 are the balance temperature keys; bits 2
                        // to 7 are the hardware failure keys for MOS, current sensor, AFE supply,
                        // temperature sensor and cell.
                        if (dat_i >= 7)
                        {
                            dat = ret2.Item3[dat_index++];
                            BmsData.Pack[pack_addr].State.SetValue("均衡温度告警", (dat & 1) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("均衡温度保护", (dat & 2) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("放电MOS失效", (dat & 4) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("充电MOS失效", (dat & 8) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("电流传感器失效", (dat & 0x10) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("AFE供电异常", (dat & 0x20) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("温度传感器失效", (dat & 0x40) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("电芯损坏", (dat & 0x80) > 0);
                        }
                        // Eighth flag byte. Bit 1 (0x02) is not tested, so its value has no
                        // effect; the other seven bits are checked by mask.
                        if (dat_i >= 8)
                        {
                            dat = ret2.Item3[dat_index++];
                            BmsData.Pack[pack_addr].State.SetValue("放电过流2保护", (dat & 0x01) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("总电压过压保护", (dat & 0x04) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("MOS温度保护", (dat & 0x08) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("放电MOS强制断开", (dat & 0x10) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("充电MOS强制断开", (dat & 0x20) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("环境温度放电保护", (dat & 0x40) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("环境温度充电保护", (dat & 0x80) > 0);
                        }
                        // Ninth flag byte; bits 0 and 6 (0x01, 0x40) are not tested. Here bit 3 is
                        // the cell voltage difference alarm, while the HD30 branch below puts the
                        // protection key at that bit, so groups cannot be copied between branches
                        // unchanged.
                        if (dat_i >= 9)
                        {
                            dat = ret2.Item3[dat_index++];
                            BmsData.Pack[pack_addr].State.SetValue("电池低温保护", (dat & 0x02) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("电池高温保护", (dat & 0x04) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("电芯压差大告警", (dat & 0x08) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("MOS高温告警", (dat & 0x10) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("电芯超高温保护", (dat & 0x20) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("容量低保护", (dat & 0x80) > 0);
                        }
                        // Tenth flag byte, all eight bits mapped: voltage difference protection,
                        // anti-theft enable, activation and lock, SOH, gyroscope and current-limit
                        // keys.
                        if (dat_i >= 10)
                        {
                            dat = ret2.Item3[dat_index++];
                            BmsData.Pack[pack_addr].State.SetValue("电芯压差大保护", (dat & 0x01) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("通讯防盗功能开启", (dat & 0x02) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("陀螺仪防盗功能开启", (dat & 0x04) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("陀螺仪防盗激活", (dat & 0x08) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("陀螺仪防盗锁定", (dat & 0x10) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("SOH异常告警", (dat & 0x20) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("陀螺仪故障", (dat & 0x40) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("限流异常保护", (dat & 0x80) > 0);
                        }
                        // Eleventh flag byte, all eight bits mapped, covering the charge matching,
                        // anti-spark, precharge and MOS drive voltage keys.
                        if (dat_i >= 11)
                        {
                            dat = ret2.Item3[dat_index++];
                            BmsData.Pack[pack_addr].State.SetValue("充电匹配状态使能", (dat & 0x01) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("防打火状态使能", (dat & 0x02) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("预充MOS开启", (dat & 0x04) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("电池总压异常", (dat & 0x08) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("电源电压异常", (dat & 0x10) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("放电MOS驱动电压异常", (dat & 0x20) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("充电MOS驱动电压异常", (dat & 0x40) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("电芯超低压保护", (dat & 0x80) > 0);
                        }
                        // Twelfth flag byte, tested from the high bit down; bits 2, 3 and 5 (0x04,
                        // 0x08, 0x20) are not tested.
                        if (dat_i >= 12)
                        {
                            dat = ret2.Item3[dat_index++];
                            BmsData.Pack[pack_addr].State.SetValue("DTU电源关闭", (dat & 0x80) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("加热膜失效故障", (dat & 0x40) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("隔离保护", (dat & 0x10) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("总体满充保护", (dat & 0x02) > 0);
                            BmsData.Pack[pack_addr].State.SetValue("单体满充保护", (dat & 0x01) > 0);
                        }
                        // Thirteenth and last flag byte; only bit 7 is read. Flag bytes beyond the
                        // thirteenth are never read, whatever count the reply declares.
                        if (dat_i >= 13)
                        {
                            dat = ret2.Item3[dat_index++];
                            BmsData.Pack[pack_addr].State.SetValue("充电过流2保护", (dat & 0x80) > 0);
                        }
                        // Reached only when every read above stayed in range. Because the count
                        // was capped, a short flag trailer still counts as success.
                        ret = true;
                    }
                    catch { }
                }
            }
            else if (
                (productVer == EnumBmsMode.HD30_V1) ||
                (productVer == EnumBmsMode.HD30_V2) ||
                (productVer == EnumBmsMode.HD30_V3) ||
                (productVer == EnumBmsMode.HD35_V1) || 
                (productVer == EnumBmsMode.HD40_V1) ||
                (productVer == EnumBmsMode.JZ20_V1)
                )
            {
                // Unlike the first branch, this try also encloses the send, so an exception from
                // SendCommand is swallowed and reported as false.
                try
                {
                    // Sends command 0xDC with the single payload byte 0x55; the three trailing
                    // numbers pass through to SendCommand as given. The JZ30_V2 and HD50 branches
                    // send the identical request and differ only in decoding.
                    Tuple<bool, byte, byte[]> ret2 = SyvivioCmd.SendCommand(pack_addr, 0xDC, new byte[1] { 0x55 }, 150, 300, 3);
                    // Same acceptance rule as the first branch: only Item1 true with Item2 equal
                    // to 0 is decoded.
                    if (ret2.Item1 == true && ret2.Item2 == 0)
                    {
                        // In this reply the cell status bytes start at offset 1, one earlier than
                        // in the first layout.
                        int rec_i = 0;
                        rec_i++;
                        // One status byte per cell with the same value-to-flag mapping as the
                        // first layout. With 16 cells, offsets 1 to 16 are consumed and rec_i ends
                        // at 17.
                        for (int i = 0; i < BmsData.Pack[pack_addr].Cell.Num; i++)
                        {
                            switch (ret2.Item3[rec_i++])
                            {
                                case 0xF0: BmsData.Pack[pack_addr].Cell.IsErr[i] = true; break;
                                case 0xF1: BmsData.Pack[pack_addr].Cell.IsUVP[i] = true; break;
                                case 0xF2: BmsData.Pack[pack_addr].Cell.IsOVP[i] = true; break;
                                case 0x01: BmsData.Pack[pack_addr].Cell.IsUVA[i] = true; break;
                                case 0x02: BmsData.Pack[pack_addr].Cell.IsOVA[i] = true; break;
                            }
                        }

                        //均衡
                        int dat_i = ret2.Item3[rec_i];
                        // rec_i is not moved past the length byte before the prefix is added.
                        // Together with the +3 below, the skip therefore covers the length byte,
                        // the block it counts and two more bytes. Example: prefix 4 at offset 17
                        // gives 21 here.
                        rec_i += dat_i;

                        // Finishes the skip; with the example rec_i is now 24. From here there is
                        // no length field: 17 flag bytes are read at fixed positions, offsets 24
                        // to 40. A reply shorter than 41 bytes then throws and the method returns
                        // false.
                        rec_i += 3;

                        byte dat;
                        // First fixed flag byte, decoded bit 0 upward with 1 << n masks. Every key
                        // is written each time, so 0x00 clears all eight.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("单体过压保护", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("单体欠压告警", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电过流1保护", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("单体过压告警", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电过流1保护", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电温度保护", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电温度保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("总电压低告警", ((dat & (1 << 7)) > 0));

                        // Second byte: current limit, MOS on, short circuit, undervoltage and
                        // reverse keys. 0x06 means both MOS on keys true.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("限流开启", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电MOS开启", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电MOS开启", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("短路保护", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("单体欠压保护", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("总电压欠压保护", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("反接保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("容量低告警", ((dat & (1 << 7)) > 0));

                        // Third byte, with the same bit assignment as the first layout's third
                        // group.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("蜂鸣器响", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电器故障", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("模块通讯中断", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("满充状态", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电器在线", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("加热膜开启", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("有效放电电流", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("有效充电电流", ((dat & (1 << 7)) > 0));

                        // Fourth byte, the temperature inhibit and alarm keys. 0x05 sets the two
                        // charge inhibit keys at bits 0 and 2 true.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("高温禁充保护", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电高温告警", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("低温禁充保护", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电低温告警", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电池组失效", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电高温告警", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("低温禁放保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电低温告警", ((dat & (1 << 7)) > 0));

                        // Fifth byte: the three lock keys on bits 2 to 4 and the full-charge
                        // calculation enable on bit 7.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("高温禁放保护", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("消防事件告警", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("短路保护锁定", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电过流锁定", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电过流锁定", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境低温保护", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境高温保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("满充计算使能", ((dat & (1 << 7)) > 0));

                        // Sixth byte, eight alarm keys, one per bit.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("总电压过压告警", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("MOS温度告警", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境低温告警", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境高温告警", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯低温告警", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯高温告警", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电过流告警", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电过流告警", ((dat & (1 << 7)) > 0));

                        // Seventh byte, the balance temperature and hardware failure keys.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("均衡温度告警", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("均衡温度保护", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电MOS失效", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电MOS失效", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电流传感器失效", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("AFE供电异常", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("温度传感器失效", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯损坏", ((dat & (1 << 7)) > 0));

                        // Eighth byte; bit 1 is not tested, as in the first layout's eighth group.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("放电过流2保护", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("总电压过压保护", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("MOS温度保护", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电MOS强制断开", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电MOS强制断开", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境温度放电保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境温度充电保护", ((dat & (1 << 7)) > 0));

                        // Ninth byte; bits 0 and 6 are not tested. Here bit 3 is the voltage
                        // difference protection key, while the JZ30_V2 branch reads the alarm key
                        // from the same bit.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("电池低温保护", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电池高温保护", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯压差大保护", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("MOS高温告警", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯超高温保护", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("容量低保护", ((dat & (1 << 7)) > 0));

                        // Tenth byte, with a single decoded flag at bit 7; the other seven bits
                        // are ignored.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("采集线异常保护", ((dat & (1 << 7)) > 0));

                        // Two bytes are consumed here. The first read only advances rec_i and its
                        // value is overwritten at once; the second supplies bit 2. Removing either
                        // read would shift every later offset by one.
                        dat = ret2.Item3[rec_i++];
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("电芯失效告警", ((dat & (1 << 2)) > 0));

                        // These first three reads only advance past bytes that are not decoded;
                        // the value tested below comes from the fourth read.
                        dat = ret2.Item3[rec_i++];
                        dat = ret2.Item3[rec_i++];
                        dat = ret2.Item3[rec_i++];
                        // Fully mapped byte: charge matching, anti-spark, precharge MOS, voltage
                        // abnormality and MOS drive keys.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("充电匹配状态使能", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("防打火状态使能", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("预充MOS开启", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电池总压异常", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电源电压异常", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电MOS驱动电压异常", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电MOS驱动电压异常", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯超低压保护", ((dat & (1 << 7)) > 0));


                        // Last fixed byte, offset 40 in the running example. Bits 0 and 1 are not
                        // tested.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("预充电路故障", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("保险丝熔断", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯压差大告警", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("采集线断线告警", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("SOH异常告警", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("DTU电源关闭", ((dat & (1 << 7)) > 0));
                        // The remaining bytes are optional and each is decoded only if the reply
                        // still has a byte at rec_i. In the running example, replies of 41, 42 or
                        // 43 bytes all succeed, decoding zero, one or two extra groups. Keys in an
                        // absent group keep the values Init gave them.
                        if (rec_i < ret2.Item3.Length)
                        {
                            dat = ret2.Item3[rec_i++];
                            BmsData.Pack[pack_addr].State.SetValue("电池丢失告警", ((dat & (1 << 0)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("SOH标定状态", ((dat & (1 << 1)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("电池非法状态", ((dat & (1 << 2)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("ACC状态", ((dat & (1 << 3)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("C+Mos", ((dat & (1 << 4)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("DCDC使能", ((dat & (1 << 5)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("DCDC硬件保护", ((dat & (1 << 6)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("DCDC过温保护", ((dat & (1 << 7)) > 0));
                        }
                        // This guard can pass only if the previous optional byte was read, because
                        // rec_i advances only there. Bits 0 to 2 carry the thermal runaway and
                        // interface temperature keys.
                        if (rec_i < ret2.Item3.Length)
                        {
                            dat = ret2.Item3[rec_i++];
                            BmsData.Pack[pack_addr].State.SetValue("热失控", ((dat & (1 << 0)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("接口温度高温告警", ((dat & (1 << 1)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("接口温度高温保护", ((dat & (1 << 2)) > 0));
                        }
                        // Set once the fixed bytes are decoded; missing optional bytes do not make
                        // the result false.
                        ret = true;
                    }
                }
                catch { }
            }
            else if(productVer == EnumBmsMode.JZ30_V2)
            {
                // JZ30_V2 uses the same request, acceptance check and header as the HD30 branch.
                // It differs in the ninth byte, in the last fixed byte, which it does not decode,
                // and in one extra key in the last optional byte.
                try
                {
                    // Same arguments as the previous branch; an exception inside SendCommand is
                    // caught by the enclosing try.
                    Tuple<bool, byte, byte[]> ret2 = SyvivioCmd.SendCommand(pack_addr, 0xDC, new byte[1] { 0x55 }, 150, 300, 3);
                    // Only a reply with Item1 true and Item2 0 is decoded; otherwise ret stays
                    // false.
                    if (ret2.Item1 == true && ret2.Item2 == 0)
                    {
                        // Cell status bytes start at offset 1, as in the HD30 layout.
                        int rec_i = 0;
                        rec_i++;
                        // Same effect as the earlier cell loops: Cell.Num bytes, with at most one
                        // flag per recognised value.
                        for (int i = 0; i < BmsData.Pack[pack_addr].Cell.Num; i++)
                        {
                            switch (ret2.Item3[rec_i++])
                            {
                                case 0xF0: BmsData.Pack[pack_addr].Cell.IsErr[i] = true; break;
                                case 0xF1: BmsData.Pack[pack_addr].Cell.IsUVP[i] = true; break;
                                case 0xF2: BmsData.Pack[pack_addr].Cell.IsOVP[i] = true; break;
                                case 0x01: BmsData.Pack[pack_addr].Cell.IsUVA[i] = true; break;
                                case 0x02: BmsData.Pack[pack_addr].Cell.IsOVA[i] = true; break;
                            }
                        }

                        //均衡
                        rec_i += ret2.Item3[rec_i];
                        // The add on the previous line reads the length byte at rec_i and jumps by
                        // its value without first stepping past that byte. This +3 then covers the
                        // length byte plus two trailing bytes, giving the same position as the
                        // split form in the HD30 branch.
                        rec_i += 3;

                        byte dat;
                        // First of 17 fixed bytes after the skip. As in the HD30 branch, the reply
                        // must hold at least rec_i + 17 bytes or a read throws and the method
                        // returns false.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("单体过压保护", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("单体欠压告警", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电过流1保护", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("单体过压告警", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电过流1保护", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电温度保护", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电温度保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("总电压低告警", ((dat & (1 << 7)) > 0));

                        // Second byte, bit for bit the same mapping as in the HD30 branch.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("限流开启", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电MOS开启", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电MOS开启", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("短路保护", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("单体欠压保护", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("总电压欠压保护", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("反接保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("容量低告警", ((dat & (1 << 7)) > 0));

                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("蜂鸣器响", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电器故障", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("模块通讯中断", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("满充状态", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电器在线", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("加热膜开启", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("有效放电电流", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("有效充电电流", ((dat & (1 << 7)) > 0));

                        // Fourth byte: temperature inhibit and alarm keys plus the pack failure
                        // key on bit 4.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("高温禁充保护", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电高温告警", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("低温禁充保护", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电低温告警", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电池组失效", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电高温告警", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("低温禁放保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电低温告警", ((dat & (1 << 7)) > 0));

                        // Fifth byte, the lock keys on bits 2 to 4.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("高温禁放保护", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("消防事件告警", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("短路保护锁定", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电过流锁定", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电过流锁定", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境低温保护", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境高温保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("满充计算使能", ((dat & (1 << 7)) > 0));

                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("总电压过压告警", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("MOS温度告警", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境低温告警", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境高温告警", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯低温告警", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯高温告警", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电过流告警", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电过流告警", ((dat & (1 << 7)) > 0));

                        // Seventh byte, the balance temperature and hardware failure keys.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("均衡温度告警", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("均衡温度保护", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电MOS失效", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电MOS失效", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电流传感器失效", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("AFE供电异常", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("温度传感器失效", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯损坏", ((dat & (1 << 7)) > 0));

                        // Eighth byte; bit 1 is not tested.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("放电过流2保护", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("总电压过压保护", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("MOS温度保护", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电MOS强制断开", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电MOS强制断开", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境温度放电保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境温度充电保护", ((dat & (1 << 7)) > 0));

                        // Ninth byte. Bit 3 is the voltage difference alarm key here, where the
                        // HD30 branch uses the protection key; bits 0 and 6 are not tested.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("电池低温保护", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电池高温保护", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯压差大告警", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("MOS高温告警", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯超高温保护", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("容量低保护", ((dat & (1 << 7)) > 0));

                        // Tenth byte; only bit 7 is decoded.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("采集线异常保护", ((dat & (1 << 7)) > 0));

                        // The first read only skips a byte; the second supplies the cell failure
                        // alarm on bit 2.
                        dat = ret2.Item3[rec_i++];
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("电芯失效告警", ((dat & (1 << 2)) > 0));

                        // Three skipped bytes; the fourth read is the fully mapped matching,
                        // anti-spark and precharge byte.
                        dat = ret2.Item3[rec_i++];
                        dat = ret2.Item3[rec_i++];
                        dat = ret2.Item3[rec_i++];
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("充电匹配状态使能", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("防打火状态使能", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("预充MOS开启", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电池总压异常", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电源电压异常", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电MOS驱动电压异常", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电MOS驱动电压异常", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯超低压保护", ((dat & (1 << 7)) > 0));

                        // The seventeenth fixed byte is read only to advance rec_i. The HD30
                        // branch decodes keys from this byte; here none of its bits is tested, so
                        // those keys keep their Init values.
                        dat = ret2.Item3[rec_i++];
                        // Optional byte, decoded only when present, with the same mapping as the
                        // HD30 optional byte at this position.
                        if (rec_i < ret2.Item3.Length)
                        {
                            dat = ret2.Item3[rec_i++];
                            BmsData.Pack[pack_addr].State.SetValue("电池丢失告警", ((dat & (1 << 0)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("SOH标定状态", ((dat & (1 << 1)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("电池非法状态", ((dat & (1 << 2)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("ACC状态", ((dat & (1 << 3)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("C+Mos", ((dat & (1 << 4)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("DCDC使能", ((dat & (1 << 5)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("DCDC硬件保护", ((dat & (1 << 6)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("DCDC过温保护", ((dat & (1 << 7)) > 0));
                        }
                        // Last optional byte. It adds the safety protection key on bit 3 to the
                        // three keys the HD30 branch reads from this position.
                        if (rec_i < ret2.Item3.Length)
                        {
                            dat = ret2.Item3[rec_i++];
                            BmsData.Pack[pack_addr].State.SetValue("热失控", ((dat & (1 << 0)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("接口温度高温告警", ((dat & (1 << 1)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("接口温度高温保护", ((dat & (1 << 2)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("安全保护", ((dat & (1 << 3)) > 0));
                        }
                        // Success once the fixed part is decoded; the optional bytes may be
                        // absent.
                        ret = true;
                    }
                }
                catch { }
            }
            else if(productVer == EnumBmsMode.HD50_V1 || productVer == EnumBmsMode.HD50_V2)
            {
                // HD50 versions share the 0xDC request and header with the two branches above.
                // They store the six bytes after the ninth flag byte raw, decode the next two
                // bytes differently, and make the eighteenth byte mandatory.
                try
                {
                    // Same request as the other 0xDC branches; exceptions from the call are caught
                    // below.
                    Tuple<bool, byte, byte[]> ret2 = SyvivioCmd.SendCommand(pack_addr, 0xDC, new byte[1] { 0x55 }, 150, 300, 3);
                    // Only Item1 true with Item2 0 is decoded.
                    if (ret2.Item1 == true && ret2.Item2 == 0)
                    {
                        int rec_i = 0;
                        rec_i++;
                        // Cell.Num status bytes from offset 1, mapped to the five per-cell flags
                        // as before.
                        for (int i = 0; i < BmsData.Pack[pack_addr].Cell.Num; i++)
                        {
                            switch (ret2.Item3[rec_i++])
                            {
                                case 0xF0: BmsData.Pack[pack_addr].Cell.IsErr[i] = true; break;
                                case 0xF1: BmsData.Pack[pack_addr].Cell.IsUVP[i] = true; break;
                                case 0xF2: BmsData.Pack[pack_addr].Cell.IsOVP[i] = true; break;
                                case 0x01: BmsData.Pack[pack_addr].Cell.IsUVA[i] = true; break;
                                case 0x02: BmsData.Pack[pack_addr].Cell.IsOVA[i] = true; break;
                            }
                        }

                        //均衡
                        rec_i += ret2.Item3[rec_i];
                        // Finishes skipping the length byte, its counted block and two more bytes.
                        // rec_i now points at the first of 18 fixed bytes; with 16 cells and a
                        // prefix of 4 that is offset 24, so the reply must be at least 42 bytes
                        // long.
                        rec_i += 3;

                        byte dat;
                        // Bytes one to nine use the same bit assignment as the HD30 branch,
                        // including the untested bits in the eighth and ninth bytes.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("单体过压保护", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("单体欠压告警", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电过流1保护", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("单体过压告警", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电过流1保护", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电温度保护", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电温度保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("总电压低告警", ((dat & (1 << 7)) > 0));

                        // Second byte: current limit, MOS on, short circuit, undervoltage and
                        // reverse keys.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("限流开启", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电MOS开启", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电MOS开启", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("短路保护", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("单体欠压保护", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("总电压欠压保护", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("反接保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("容量低告警", ((dat & (1 << 7)) > 0));

                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("蜂鸣器响", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电器故障", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("模块通讯中断", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("满充状态", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电器在线", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("加热膜开启", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("有效放电电流", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("有效充电电流", ((dat & (1 << 7)) > 0));

                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("高温禁充保护", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电高温告警", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("低温禁充保护", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电低温告警", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电池组失效", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电高温告警", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("低温禁放保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电低温告警", ((dat & (1 << 7)) > 0));

                        // Fifth byte, the lock keys on bits 2 to 4.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("高温禁放保护", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("消防事件告警", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("短路保护锁定", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电过流锁定", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电过流锁定", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境低温保护", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境高温保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("满充计算使能", ((dat & (1 << 7)) > 0));

                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("总电压过压告警", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("MOS温度告警", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境低温告警", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境高温告警", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯低温告警", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯高温告警", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电过流告警", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电过流告警", ((dat & (1 << 7)) > 0));

                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("均衡温度告警", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("均衡温度保护", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电MOS失效", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电MOS失效", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电流传感器失效", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("AFE供电异常", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("温度传感器失效", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯损坏", ((dat & (1 << 7)) > 0));

                        // Eighth byte; bit 1 is not tested.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("放电过流2保护", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("总电压过压保护", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("MOS温度保护", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电MOS强制断开", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电MOS强制断开", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境温度放电保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("环境温度充电保护", ((dat & (1 << 7)) > 0));

                        // Ninth byte, as in the HD30 branch: bit 3 is the voltage difference
                        // protection key, and bits 0 and 6 are not tested.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("电池低温保护", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电池高温保护", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯压差大保护", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("MOS高温告警", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯超高温保护", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("容量低保护", ((dat & (1 << 7)) > 0));

                        // Copies the next six bytes unchanged into DcdcGetBmsState, which must
                        // hold at least six elements. These sit at the positions the other 0xDC
                        // branches decode bit by bit or skip, and no State key is set from them
                        // here.
                        BmsData.Pack[pack_addr].DcdcGetBmsState[0] = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].DcdcGetBmsState[1] = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].DcdcGetBmsState[2] = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].DcdcGetBmsState[3] = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].DcdcGetBmsState[4] = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].DcdcGetBmsState[5] = ret2.Item3[rec_i++];

                        // Sixteenth fixed byte, with the same mapping as the matching and
                        // anti-spark byte in the other 0xDC layouts.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("充电匹配状态使能", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("防打火状态使能", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("预充MOS开启", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电池总压异常", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电源电压异常", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("放电MOS驱动电压异常", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("充电MOS驱动电压异常", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯超低压保护", ((dat & (1 << 7)) > 0));

                        // Seventeenth byte. Unlike the HD30 layout, bits 0 and 1 are decoded as
                        // the two heating film fault keys.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("加热膜短路故障", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("加热膜开路故障", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("预充电路故障", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("保险丝熔断", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电芯压差大告警", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("采集线断线告警", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("SOH异常告警", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("DTU电源关闭", ((dat & (1 << 7)) > 0));

                        // Eighteenth byte, read unconditionally here, while the other 0xDC
                        // branches treat this position as optional. In the running example it is
                        // offset 41, the last byte a 42-byte reply must contain.
                        dat = ret2.Item3[rec_i++];
                        BmsData.Pack[pack_addr].State.SetValue("电池丢失告警", ((dat & (1 << 0)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("SOH标定状态", ((dat & (1 << 1)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("电池非法状态", ((dat & (1 << 2)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("ACC状态", ((dat & (1 << 3)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("C+Mos", ((dat & (1 << 4)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("DCDC使能", ((dat & (1 << 5)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("DCDC硬件保护", ((dat & (1 << 6)) > 0));
                        BmsData.Pack[pack_addr].State.SetValue("DCDC过温保护", ((dat & (1 << 7)) > 0));

                        // Optional thermal runaway byte. When it is absent, rec_i is not below the
                        // reply length, so every later guard fails too.
                        if (rec_i < ret2.Item3.Length)
                        {
                            dat = ret2.Item3[rec_i++];
                            BmsData.Pack[pack_addr].State.SetValue("热失控", ((dat & (1 << 0)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("接口温度高温告警", ((dat & (1 << 1)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("接口温度高温保护", ((dat & (1 << 2)) > 0));
                        }

                        // Four bytes are stepped over without being read (two, then one, then
                        // one), so the groups below sit four bytes after the thermal runaway byte.
                        // Example: that byte at offset 42 puts the next decoded byte at 47.
                        rec_i += 2;

                        // Part of the four-byte skip; none of these bytes is read.
                        rec_i++;

                        // Last skipped byte; removing any of these increments shifts both optional
                        // groups below by one byte.
                        rec_i++;

                        // Decoded only if the reply reaches past the skipped bytes; in the example
                        // it needs at least 48 bytes. Bits 5 to 7 are not tested.
                        if (rec_i < ret2.Item3.Length)
                        {
                            dat = ret2.Item3[rec_i++];
                            BmsData.Pack[pack_addr].State.SetValue("主动均衡模块接入", ((dat & (1 << 0)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("加热膜异常", ((dat & (1 << 1)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("加热膜接入", ((dat & (1 << 2)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("采样故障", ((dat & (1 << 3)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("温度传感器失效告警", ((dat & (1 << 4)) > 0));
                        }
                        // Eight module fault keys, from module 1 at bit 0 to module 8 at bit 7.
                        // Needs one more byte than the previous group, 49 in the example.
                        if (rec_i < ret2.Item3.Length)
                        {
                            dat = ret2.Item3[rec_i++];
                            BmsData.Pack[pack_addr].State.SetValue("主动均衡模块1故障", ((dat & (1 << 0)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("主动均衡模块2故障", ((dat & (1 << 1)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("主动均衡模块3故障", ((dat & (1 << 2)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("主动均衡模块4故障", ((dat & (1 << 3)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("主动均衡模块5故障", ((dat & (1 << 4)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("主动均衡模块6故障", ((dat & (1 << 5)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("主动均衡模块7故障", ((dat & (1 << 6)) > 0));
                            BmsData.Pack[pack_addr].State.SetValue("主动均衡模块8故障", ((dat & (1 << 7)) > 0));
                        }

                        // Set once the 18 fixed bytes are decoded; the optional bytes do not
                        // affect the result.
                        ret = true;
                    }
                }
                catch { }
            }
            else if(productVer == EnumBmsMode.CN20_V1)
            {
                // CN20_V1 hands the whole request and decoding to GetAlarmData_CN20_01 and returns
                // its result. The cell flags and State were already reset above before it runs.
                ret = GetAlarmData_CN20_01(pack_addr);
            }
            else if (productVer == EnumBmsMode.CN30_V1)
            {
                // CN30_V1 calls the same routine with the same argument as CN20_V1, so both
                // versions take identical handling here.
                ret = GetAlarmData_CN20_01(pack_addr);
            }
            // An unlisted productVer matches no branch, sends nothing and returns false, leaving
            // the cleared cell flags and the state from Init.
            return ret;
        }
    }
}
