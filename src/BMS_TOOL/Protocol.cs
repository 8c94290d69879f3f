/*
 * Decodes battery-pack replies into the shared BmsData.Pack entry for one pack address, using two
 * payload layouts. Each analog reader sends one query and one parameter read, and requires both
 * replies to report success. It then walks the reply payload with a single running offset, scaling
 * big-endian fields into pack, cell and temperature values and working out the cell-voltage
 * extremes. The alarm reader walks a second reply the same way, setting per-cell fault flags and
 * named State entries bit by bit. Each method returns true only if its whole decode finishes; an
 * exception part-way through returns false and leaves the fields written so far in place.
 */
using System;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using WindowsFormsApplication1;

namespace BMS_TOOL
{
    internal partial class Protocol
    {
        /// <summary>
        /// 获取模拟量信息 CN20 V20.1版本
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <returns></returns>
        static bool GetAnalogData_CN20_01(int pack_addr)
        {
            // The result stays false unless the decode reaches its last step, and it is the
            // method's only success signal.
            bool result = false;
            // Both requests run outside the try block, so an exception thrown by either call
            // reaches the caller instead of being swallowed.
            Tuple<bool, byte, byte[]> tuple = SyvivioCmd.SendCommand(pack_addr, 0xDB, new byte[] { 0x55 }, 150, 300);
            Tuple<bool, byte, byte[]> rcap = SendCommandGetParam(pack_addr, 0x64, 1, 200);
            // Item1 is treated as the success flag and Item2 must be zero for both replies;
            // otherwise nothing in the pack is touched and false is returned.
            if (tuple.Item1 && tuple.Item2 == 0x00 && rcap.Item1 && rcap.Item2 == 0x00)
            {
                try
                {

                    // i is the read offset into the payload and every field consumes its bytes in
                    // order, so adding or dropping a read shifts every later field.
                    int i = 0;
                    // Fields are big-endian, high byte first: bytes 0x14 0xB4 give 5300, which is
                    // stored as 53.00.
                    BmsData.Pack[pack_addr].PackVol = (tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 100.0;
                    // The Int16 cast makes the current signed: 0xFF 0x38 is 65336, which becomes
                    // -200 and is stored as -2.00.
                    BmsData.Pack[pack_addr].PackCur = (Int16)(tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 100.0;
                    // SOC uses one decimal place: 0x03 0xE8 is 1000, which is stored as 100.0.
                    BmsData.Pack[pack_addr].Soc = (tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 10.0;
                    BmsData.Pack[pack_addr].RCap = (tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 100.0;
                    BmsData.Pack[pack_addr].Cell.Num = tuple.Item3[i++];
                    // Only the first Cell.Num slots consume two bytes each; the remaining slots up
                    // to the array length are zeroed without reading, so Num decides how far the
                    // offset moves.
                    for (int j = 0; j < BmsData.Pack[pack_addr].Cell.Vol.Length; j++)//电芯电压
                    {
                        // Cell voltages are kept as raw integers with no scaling, unlike the pack
                        // voltage.
                        BmsData.Pack[pack_addr].Cell.Vol[j] = j < BmsData.Pack[pack_addr].Cell.Num ? (tuple.Item3[i++] * 256 + tuple.Item3[i++]):0;
                    }
                    int tmp_num = tuple.Item3[i++];
                    int cnt = 0;
                    // Only slots flagged IsValid consume two bytes; invalid slots get 0.0 and
                    // consume nothing. Once tmp_num values are read the loop stops, and later
                    // slots keep their previous values. The offset after the loop is therefore
                    // right only if the IsValid flags match the count the reply reports.
                    for (int j = 0; j < 8; j++)//温度
                    {
                        if (cnt >= tmp_num)
                        {
                            break;
                        }
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid)
                        {
                            cnt++;
                            BmsData.Pack[pack_addr].Temp.CellTemp[j].Value = (Int16)(tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 10.0;
                        }
                        else
                        {
                            BmsData.Pack[pack_addr].Temp.CellTemp[j].Value = 0.0;
                        }
                    }
                    // The extremes are seeded from the first valid slot; if no slot is valid,
                    // MaxTemp and MinTemp keep whatever they held before.
                    for (int j = 0; j < 8; j++)
                    {
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid)
                        {
                            BmsData.Pack[pack_addr].Temp.MaxTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            BmsData.Pack[pack_addr].Temp.MinTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            break;
                        }
                    }
                    // Every valid slot is scanned, including the seed. For example, readings of
                    // 25.1, 27.4 and 24.8 give a max of 27.4 and a min of 24.8.
                    for (int j = 0; j < 8; j++)
                    {
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid)
                        {
                            if (BmsData.Pack[pack_addr].Temp.MaxTemp < BmsData.Pack[pack_addr].Temp.CellTemp[j].Value)
                            {
                                BmsData.Pack[pack_addr].Temp.MaxTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            }
                            if (BmsData.Pack[pack_addr].Temp.MinTemp > BmsData.Pack[pack_addr].Temp.CellTemp[j].Value)
                            {
                                BmsData.Pack[pack_addr].Temp.MinTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            }
                        }
                    }
                    // MOS and environment temperatures are signed tenths like the cell
                    // temperatures: 0xFF 0xF6 becomes -10, which is stored as -1.0.
                    BmsData.Pack[pack_addr].Temp.MosTemp.Value = (Int16)(tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 10.0;
                    BmsData.Pack[pack_addr].Temp.EnvTemp.Value = (Int16)(tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 10.0;
                    BmsData.Pack[pack_addr].Cycle = tuple.Item3[i++] * 256 + tuple.Item3[i++];
                    // Six bytes after the cycle count are skipped unread.
                    i += 6;
                    // The four bytes are packed out of order: the first goes into bits 8 to 15,
                    // the second into bits 0 to 7, the third into bits 24 to 31 and the fourth
                    // into bits 16 to 23. So 0x01 0x02 0x03 0x04 gives 0x03040102.
                    uint u32 = (uint)((tuple.Item3[i++]<<8) + tuple.Item3[i++] + (tuple.Item3[i++] << 24)) + ((uint)tuple.Item3[i++]<<16);
                    // Shift binds more loosely than subtraction, so the mask is 1 shifted by 15
                    // minus j. IsBal[0] is bit 15, the top bit of the first byte, and IsBal[15] is
                    // bit 0.
                    for (int j = 0; j < 16; j++)
                    {
                        uint value = (u32 & (uint)(0x1 << 15 - j));
                        BmsData.Pack[pack_addr].Cell.IsBal[j] = value != 0 ? true : false;
                    }
                    // IsBal[16] is bit 31, the top bit of the third byte. For j of 0 the int shift
                    // gives a negative value, and casting it to uint in the default unchecked
                    // context yields 0x80000000.
                    for (int j = 0; j < 16; j++)
                    {
                        uint value = (u32 & (uint)(0x1 << 31 - j));
                        BmsData.Pack[pack_addr].Cell.IsBal[16 + j] = value != 0 ? true : false;
                    }

                    // SOH uses tenths, like SOC.
                    BmsData.Pack[pack_addr].Soh = (tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 10.0;
                    // Full capacity comes from the payload when bytes remain after SOH. A shorter
                    // reply falls back to bytes 1 and 2 of the parameter reply, in the same
                    // hundredths scale.
                    if (i < tuple.Item3.Length)
                    {
                        BmsData.Pack[pack_addr].FullCap = (tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 100.0;
                    }
                    else
                    {
                        BmsData.Pack[pack_addr].FullCap = (rcap.Item3[1] * 256 + rcap.Item3[2]) / 100.0;
                    }
                    // These steps skip 34 bytes of fields that are not stored, grouped by field
                    // width. They must match the payload layout for the optional tail fields below
                    // to line up.
                    i += 2;
                    i += 2;
                    i += 1;
                    i += 2;
                    i += 1;
                    i += 2;
                    i += 2;
                    i += 1;
                    i += 2;
                    i += 1;
                    i += 2;
                    i += 4;
                    i += 4;
                    i += 4;
                    i += 4;
                    // The tail fields are read only when the reply is long enough. When it is not,
                    // BalTemp keeps its previous value and PackCur keeps the 16-bit reading.
                    if (i + 2 <= tuple.Item3.Length)
                    {
                        BmsData.Pack[pack_addr].Temp.BalTemp.Value = (Int16)(tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 10.0;
                    }
                    // When four more bytes are present, a signed 32-bit current replaces the
                    // 16-bit PackCur read earlier.
                    if (i + 4 <= tuple.Item3.Length)
                    {
                        // Each byte is shifted as an int and widened to ulong, and the Int32 cast
                        // keeps the low 32 bits as a signed value. So FF FF FF 9C becomes -100,
                        // which is stored as -1.00.
                        ulong u64 = (ulong)(tuple.Item3[i++] <<  24)  + (ulong)(tuple.Item3[i++] << 16) + (ulong)(tuple.Item3[i++] << 8) + (ulong)(tuple.Item3[i++]);
                        BmsData.Pack[pack_addr].PackCur = (Int32)u64 / 100.0;
                    }
                    // Both extremes start from the first cell's voltage with 1-based indexes, and
                    // strict comparisons keep the first cell on ties. For example, 3300, 3350,
                    // 3350, 3280 gives a max of 3350 at index 2, a min of 3280 at index 4 and a
                    // difference of 70.
                    int tmp = BmsData.Pack[pack_addr].Cell.Vol[0];
                    int tmp2 = BmsData.Pack[pack_addr].Cell.Vol[0];
                    int index = 1;
                    int index2 = 1;
                    // With Num at zero the loop is skipped. Vol[0] was zeroed above, so max, min
                    // and difference are all 0 and both indexes are 1.
                    for (int j = 0; j < BmsData.Pack[pack_addr].Cell.Num; j++)
                    {
                        if (tmp < BmsData.Pack[pack_addr].Cell.Vol[j])
                        {
                            tmp = BmsData.Pack[pack_addr].Cell.Vol[j];
                            index = j + 1;
                        }
                        if (tmp2 > BmsData.Pack[pack_addr].Cell.Vol[j])
                        {
                            tmp2 = BmsData.Pack[pack_addr].Cell.Vol[j];
                            index2 = j + 1;
                        }
                    }
                    BmsData.Pack[pack_addr].Cell.MaxVol = tmp;
                    BmsData.Pack[pack_addr].Cell.MaxVolIndex = index;
                    BmsData.Pack[pack_addr].Cell.MinVol = tmp2;
                    BmsData.Pack[pack_addr].Cell.MinVolIndex = index2;
                    BmsData.Pack[pack_addr].Cell.DifVol = tmp - tmp2;
                    // Any exception, such as an index past the end of a short payload, lands in
                    // the empty catch. The result stays false and the fields already set keep
                    // their new values.
                    result = true;
                }
                catch
                {
                    
                }
            }
            return result;
        }
        /// <summary>
        /// 获取告警信息 CN20 v20.1版本
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <returns></returns>
        static bool GetAlarmData_CN20_01(int pack_addr)
        {
            // Unlike the analog readers, the request here is inside the try, so a send that throws
            // also yields false.
            bool result = false;
            try
            {
                Tuple<bool, byte, byte[]> tuple = SyvivioCmd.SendCommand(pack_addr, 0xDC, new byte[] { 0x55 }, 150, 300);
                // Only a successful reply with zero status is decoded; otherwise no flag is
                // touched.
                if (tuple.Item1 && tuple.Item2 == 0x00)
                {
                    int i = 0;
                    i++;//组地址
                    // One status byte is read per cell, using the Cell.Num set by the analog read,
                    // so that read must have run for this offset to match the reply.
                    for (int j = 0; j < BmsData.Pack[pack_addr].Cell.Num; j++)//单体状态
                    {
                        byte err = tuple.Item3[i++];
                        // Matched codes only ever set a flag to true and nothing here clears them,
                        // so a flag set by an earlier reply stays set; unmatched codes change
                        // nothing.
                        switch (err)
                        {
                            case 0xF0:
                                BmsData.Pack[pack_addr].Cell.IsErr[j] = true;
                                break;
                            case 0xF1:
                                BmsData.Pack[pack_addr].Cell.IsUVP[j] = true;
                                break;
                            case 0xF2:
                                BmsData.Pack[pack_addr].Cell.IsOVP[j] = true;
                                break;
                            case 0x01:
                                BmsData.Pack[pack_addr].Cell.IsUVA[j] = true;
                                break;
                            case 0x02:
                                BmsData.Pack[pack_addr].Cell.IsOVA[j] = true;
                                break;
                        }
                    }
                    // The offset moves forward by the value of the byte at i without first
                    // stepping past that byte. With the three-byte skip below, a value of 4 moves
                    // the offset 7 bytes forward.
                    i += (tuple.Item3[i]);//温度状态
                    i += 3;//告警信息个数

                    // Fourteen status bytes follow, each mapped bit by bit, low bit first, to
                    // named State entries. SetValue gets true for a set bit and false for a clear
                    // one.
                    byte test =  tuple.Item3[i++];
                    BmsData.Pack[pack_addr].State.SetValue("单体过压保护", ((test & 0x01) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("单体欠压告警", ((test & 0x02) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("充电过流1保护", ((test & 0x04) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("单体过压告警", ((test & 0x08) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("放电过流1保护", ((test & 0x10) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("放电温度保护", ((test & 0x20) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("充电温度保护", ((test & 0x40) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("总电压低告警", ((test & 0x80) > 0));
                    test = tuple.Item3[i++];
                    BmsData.Pack[pack_addr].State.SetValue("限流开启", ((test & 0x01) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("充电MOS开启", ((test & 0x02) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("放电MOS开启", ((test & 0x04) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("短路保护", ((test & 0x08) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("单体欠压保护", ((test & 0x10) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("总电压欠压保护", ((test & 0x20) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("反接保护", ((test & 0x40) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("容量低告警", ((test & 0x80) > 0));
                    test = tuple.Item3[i++];
                    BmsData.Pack[pack_addr].State.SetValue("蜂鸣器响", ((test & 0x01) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("充电器故障", ((test & 0x02) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("模块通讯中断", ((test & 0x04) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("满充状态", ((test & 0x08) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("充电器在线", ((test & 0x10) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("加热膜开启", ((test & 0x20) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("有效放电电流", ((test & 0x40) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("有效充电电流", ((test & 0x80) > 0));
                    test = tuple.Item3[i++];
                    BmsData.Pack[pack_addr].State.SetValue("高温禁充保护", ((test & 0x01) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("充电高温告警", ((test & 0x02) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("低温禁充保护", ((test & 0x04) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("充电低温告警", ((test & 0x08) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("电池组失效", ((test & 0x10) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("放电高温告警", ((test & 0x20) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("低温禁放保护", ((test & 0x40) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("放电低温告警", ((test & 0x80) > 0));
                    test = tuple.Item3[i++];
                    BmsData.Pack[pack_addr].State.SetValue("高温禁放保护", ((test & 0x01) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("消防事件告警", ((test & 0x02) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("短路保护锁定", ((test & 0x04) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("充电过流锁定", ((test & 0x08) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("放电过流锁定", ((test & 0x10) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("环境低温保护", ((test & 0x20) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("环境高温保护", ((test & 0x40) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("满充计算使能", ((test & 0x80) > 0));
                    test = tuple.Item3[i++];
                    BmsData.Pack[pack_addr].State.SetValue("总电压过压告警", ((test & 0x01) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("MOS温度告警", ((test & 0x02) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("环境低温告警", ((test & 0x04) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("环境高温告警", ((test & 0x08) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("电芯低温告警", ((test & 0x10) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("电芯高温告警", ((test & 0x20) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("放电过流告警", ((test & 0x40) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("充电过流告警", ((test & 0x80) > 0));
                    test = tuple.Item3[i++];
                    BmsData.Pack[pack_addr].State.SetValue("均衡温度告警", ((test & 0x01) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("均衡温度保护", ((test & 0x02) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("放电MOS失效", ((test & 0x04) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("充电MOS失效", ((test & 0x08) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("电流传感器失效", ((test & 0x10) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("AFE供电异常", ((test & 0x20) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("温度传感器失效", ((test & 0x40) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("电芯损坏", ((test & 0x80) > 0));
                    test = tuple.Item3[i++];//放电运行告警信息0  BIT0： 放电过流2保护 BIT1： 智能间歇充电 BIT2： 总电压过压保护 BIT3： MOS温度保护 BIT4： 放电MOS强制断开 BIT5： 充电MOS强制断开 BIT6 ~ BIT7： 预留
                    BmsData.Pack[pack_addr].State.SetValue("放电过流2保护", ((test & 0x01) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("智能间歇充电", ((test & 0x02) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("总电压过压保护", ((test & 0x04) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("MOS温度保护", ((test & 0x08) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("放电MOS强制断开", ((test & 0x10) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("充电MOS强制断开", ((test & 0x20) > 0));
                    // Bit 0 of this byte is not mapped. Any bit not listed in a group leaves its
                    // State entry untouched.
                    test = tuple.Item3[i++];
                    BmsData.Pack[pack_addr].State.SetValue("电池低温保护", ((test & 0x02) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("电池高温保护", ((test & 0x04) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("电芯压差大告警", ((test & 0x08) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("MOS高温告警", ((test & 0x10) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("电芯超高温保护", ((test & 0x20) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("禁止开启放电限流", ((test & 0x40) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("容量低保护", ((test & 0x80) > 0));
                    test = tuple.Item3[i++];
                    BmsData.Pack[pack_addr].State.SetValue("电芯压差大保护", ((test & 0x01) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("通讯防盗功能开启", ((test & 0x02) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("陀螺仪防盗功能开启", ((test & 0x04) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("陀螺仪防盗激活", ((test & 0x08) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("陀螺仪防盗锁定", ((test & 0x10) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("SOH异常告警", ((test & 0x20) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("陀螺仪故障", ((test & 0x40) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("限流异常保护", ((test & 0x80) > 0));
                    test = tuple.Item3[i++];//运行状态0
                    BmsData.Pack[pack_addr].State.SetValue("充电匹配状态使能", ((test & 0x01) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("防打火状态使能", ((test & 0x02) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("预充MOS开启", ((test & 0x04) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("电池总压异常", ((test & 0x08) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("电源电压异常", ((test & 0x10) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("放电MOS驱动电压异常", ((test & 0x20) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("充电MOS驱动电压异常", ((test & 0x40) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("电芯超低压保护", ((test & 0x80) > 0));
                    test = tuple.Item3[i++];//运行状态1  BIT0： 温差大保护 BIT1： 继电器2闭合 BIT2： 继电器1闭合 BIT3： 脱扣器闭合 BIT5： 满充请求 BIT6： 强充请求 BIT7： DTU电源关闭
                    BmsData.Pack[pack_addr].State.SetValue("温差大保护", ((test & 0x01) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("继电器2闭合", ((test & 0x02) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("继电器1闭合", ((test & 0x04) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("脱扣器闭合", ((test & 0x08) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("满充请求", ((test & 0x20) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("强充请求", ((test & 0x40) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("DTU电源关闭", ((test & 0x80) > 0));
                    test = tuple.Item3[i++];//运行状态2  BIT1： 系统锁 BIT7： 风扇开启
                    BmsData.Pack[pack_addr].State.SetValue("系统锁", ((test & 0x02) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("风扇开启", ((test & 0x80) > 0));
                    test = tuple.Item3[i++];//运行状态3  BIT1： 充电过流2保护 BIT2： 主机掉线 BIT3： 从机掉线
                    BmsData.Pack[pack_addr].State.SetValue("充电过流2保护", ((test & 0x02) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("主机掉线", ((test & 0x04) > 0));
                    BmsData.Pack[pack_addr].State.SetValue("从机掉线", ((test & 0x08) > 0));
                    // Reaching here means all fourteen bytes were present. A short reply throws
                    // during decoding, the empty catch keeps false, and flags already set stay
                    // set.
                    result = true;
                }
            }
            catch
            {
                
            }
            return result;
        }


        /// <summary>
        /// 获取模拟量信息 JZ30
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <returns></returns>
        static bool GetAnalogData_JZ30_01(int pack_addr)
        {
            // This uses the same request pair and opening fields as the CN20 analog reader, but
            // with five temperature slots and no optional tail, and full capacity always comes
            // from the parameter reply.
            bool result = false;
            Tuple<bool, byte, byte[]> tuple = SyvivioCmd.SendCommand(pack_addr, 0xDB, new byte[] { 0x55 }, 150, 300);
            Tuple<bool, byte, byte[]> rcap = SendCommandGetParam(pack_addr, 0x64, 1, 200);
            // Both replies must succeed with zero status before any field is written.
            if (tuple.Item1 && tuple.Item2 == 0x00 && rcap.Item1 && rcap.Item2 == 0x00)
            {
                try
                {

                    int i = 0;
                    BmsData.Pack[pack_addr].PackVol = (tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 100.0;
                    BmsData.Pack[pack_addr].PackCur = (Int16)(tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 100.0;
                    BmsData.Pack[pack_addr].Soc = (tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 10.0;
                    BmsData.Pack[pack_addr].RCap = (tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 100.0;
                    BmsData.Pack[pack_addr].Cell.Num = tuple.Item3[i++];
                    // As in the CN20 layout, only the first Cell.Num slots consume bytes and the
                    // rest are zeroed.
                    for (int j = 0; j < BmsData.Pack[pack_addr].Cell.Vol.Length; j++)//电芯电压
                    {
                        BmsData.Pack[pack_addr].Cell.Vol[j] = j < BmsData.Pack[pack_addr].Cell.Num ? (tuple.Item3[i++] * 256 + tuple.Item3[i++]) : 0;
                    }
                    int tmp_num = tuple.Item3[i++];
                    int cnt = 0;
                    // Only the first five CellTemp slots are used. Valid slots consume two bytes
                    // each until tmp_num values are read, and invalid ones get 0.0 without
                    // consuming input.
                    for (int j = 0; j < 5; j++)//温度
                    {
                        if (cnt >= tmp_num)
                        {
                            break;
                        }
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid)
                        {
                            cnt++;
                            BmsData.Pack[pack_addr].Temp.CellTemp[j].Value = (Int16)(tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 10.0;
                        }
                        else
                        {
                            BmsData.Pack[pack_addr].Temp.CellTemp[j].Value = 0.0;
                        }
                    }
                    // If none of the five slots is valid, MaxTemp and MinTemp keep their old
                    // values.
                    for (int j = 0; j < 5; j++)
                    {
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid)
                        {
                            BmsData.Pack[pack_addr].Temp.MaxTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            BmsData.Pack[pack_addr].Temp.MinTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            break;
                        }
                    }
                    for (int j = 0; j < 5; j++)
                    {
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid)
                        {
                            if (BmsData.Pack[pack_addr].Temp.MaxTemp < BmsData.Pack[pack_addr].Temp.CellTemp[j].Value)
                            {
                                BmsData.Pack[pack_addr].Temp.MaxTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            }
                            if (BmsData.Pack[pack_addr].Temp.MinTemp > BmsData.Pack[pack_addr].Temp.CellTemp[j].Value)
                            {
                                BmsData.Pack[pack_addr].Temp.MinTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            }
                        }
                    }
                    BmsData.Pack[pack_addr].Temp.MosTemp.Value = (Int16)(tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 10.0;
                    BmsData.Pack[pack_addr].Temp.EnvTemp.Value = (Int16)(tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 10.0;
                    BmsData.Pack[pack_addr].Cycle = tuple.Item3[i++] * 256 + tuple.Item3[i++];
                    // Six bytes are skipped, then the balance word is packed in the same
                    // out-of-order way as the CN20 reader: bytes 0x01 0x02 0x03 0x04 give
                    // 0x03040102.
                    i += 6;
                    uint u32 = (uint)((tuple.Item3[i++] << 8) + tuple.Item3[i++] + (tuple.Item3[i++] << 24)) + ((uint)tuple.Item3[i++] << 16);
                    for (int j = 0; j < 16; j++)
                    {
                        // IsBal[0] through IsBal[15] take bits 15 down to 0, which come from the
                        // first two bytes read.
                        uint value = (u32 & (uint)(0x1 << 15 - j));
                        BmsData.Pack[pack_addr].Cell.IsBal[j] = value != 0 ? true : false;
                    }
                    for (int j = 0; j < 16; j++)
                    {
                        // IsBal[16] through IsBal[31] take bits 31 down to 16, which come from the
                        // third and fourth bytes read.
                        uint value = (u32 & (uint)(0x1 << 31 - j));
                        BmsData.Pack[pack_addr].Cell.IsBal[16 + j] = value != 0 ? true : false;
                    }

                    // SOH and balance temperature are read unconditionally here. A reply that ends
                    // earlier throws, and the method returns false with the earlier fields already
                    // written.
                    BmsData.Pack[pack_addr].Soh = (tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 10.0;
                    BmsData.Pack[pack_addr].Temp.BalTemp.Value = (Int16)(tuple.Item3[i++] * 256 + tuple.Item3[i++]) / 10.0;

                    // This is the same extreme search as the CN20 reader: 1-based indexes, the
                    // first cell kept on ties, and everything zero with index 1 when Num is zero.
                    int tmp = BmsData.Pack[pack_addr].Cell.Vol[0];
                    int tmp2 = BmsData.Pack[pack_addr].Cell.Vol[0];
                    int index = 1;
                    int index2 = 1;
                    for (int j = 0; j < BmsData.Pack[pack_addr].Cell.Num; j++)
                    {
                        if (tmp < BmsData.Pack[pack_addr].Cell.Vol[j])
                        {
                            tmp = BmsData.Pack[pack_addr].Cell.Vol[j];
                            index = j + 1;
                        }
                        if (tmp2 > BmsData.Pack[pack_addr].Cell.Vol[j])
                        {
                            tmp2 = BmsData.Pack[pack_addr].Cell.Vol[j];
                            index2 = j + 1;
                        }
                    }
                    BmsData.Pack[pack_addr].Cell.MaxVol = tmp;
                    BmsData.Pack[pack_addr].Cell.MaxVolIndex = index;
                    BmsData.Pack[pack_addr].Cell.MinVol = tmp2;
                    BmsData.Pack[pack_addr].Cell.MinVolIndex = index2;
                    BmsData.Pack[pack_addr].Cell.DifVol = tmp - tmp2;
                    // Full capacity always comes from bytes 1 and 2 of the parameter reply in
                    // hundredths: 0x27 0x10 is 10000, which is stored as 100.00. It is set last,
                    // so any earlier exception leaves the previous FullCap in place.
                    BmsData.Pack[pack_addr].FullCap = (rcap.Item3[1] * 256 + rcap.Item3[2]) / 100.0;      
                    result = true;
                }
                catch
                {
                }
            }
            // False covers a failed reply, a non-zero status and any exception during decoding.
            return result;
        }
    }
}
