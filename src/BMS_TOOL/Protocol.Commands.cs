/*
 * Builds the byte payloads for the register and byte read/write commands and passes them to
 * SyvivioCmd.SendCommand, which returns a (flag, code, payload) tuple. SendCommandCalib sends a
 * write-enable before its 0x92 write. GetAnalogHandle reads design capacity and NTC config with
 * SendCommandGetParam, then fills BmsData.Pack[pack_addr]. For the JZ_V1, CN_V1, CN_V2, HD10_V1
 * and HD15_V1 modes it decodes a real-time frame itself; other modes go to the GetAnalogData_*
 * helpers. Callers here count a reply as good only when Item1 is true and Item2 is 0.
 */
using System;
using System.Windows.Forms;
using WindowsFormsApplication1;

namespace BMS_TOOL
{
    partial class Protocol
    {
        #region byte
        /// <summary>
        /// The header is the start index (2 bytes, high first), the register count (2 bytes), then
        /// the byte count (1 byte), followed by the raw bytes. For index 0x0102 and a 4-byte arr,
        /// the buffer is 01 02 00 02 04 followed by the 4 data bytes.
        /// </summary>
        public static Tuple<bool, byte, byte[]> SendCommandSetParam(int addr, int index, byte[] arr, int delay, int try_cnt)
        {
            byte[] arr1 = new byte[0];
            Tuple<bool, byte, byte[]> ret = new Tuple<bool, byte, byte[]>(false, 0, arr1);
            byte[] buf = new byte[arr.Length + 5];
            int ii = 0;
            buf[ii++] = (byte)(index >> 8);
            buf[ii++] = (byte)(index & 0xFF);
            // The register count is half the byte count, so an odd-length arr drops the last half
            // register from this field, but every byte is still copied.
            buf[ii++] = (byte)((arr.Length / 2) >> 8);
            buf[ii++] = (byte)(arr.Length / 2);
            // The byte count goes in one byte, so an arr longer than 255 bytes wraps here; for
            // example, 256 bytes is sent as 0.
            buf[ii++] = (byte)(arr.Length);
            for (int i = 0; i < arr.Length; i++)
            {
                buf[ii++] = arr[i];
            }

            // Command 0x90. The tuple from SendCommand is returned as is, so callers check Item1
            // and Item2 themselves.
            ret = SyvivioCmd.SendCommand(addr, 0x90, buf, 12, delay, try_cnt);
            return ret;
        }

        /// <summary>
        /// The request is four bytes: the start index, then the register count num, each high byte
        /// first. For example, index 101 with num 1 gives 00 65 00 01.
        /// </summary>
        public static Tuple<bool, byte, byte[]> SendCommandGetParam(int addr, int index, int num, int delay,
            int try_cnt = 3)
        {
            byte[] arr1 = new byte[0];
            Tuple<bool, byte, byte[]> ret = new Tuple<bool, byte, byte[]>(false, 0, arr1);
            byte[] buf = new byte[4];
            int ii = 0;
            buf[ii++] = (byte)(index >> 8);
            buf[ii++] = (byte)(index & 0xFF);
            buf[ii++] = (byte)(num >> 8);
            buf[ii++] = (byte)(num & 0xFF);

            // The fourth argument is num * 2 + 9 here and num + 9 in SendCommandGetByte, which
            // fits two bytes per register against one byte per item.
            ret = SyvivioCmd.SendCommand(addr, 0x83, buf, num * 2 + 9, delay, try_cnt);
            return ret;
        }
        #endregion

        #region byte
        /// <summary>
        /// The layout is the same as SendCommandSetParam, except the count field holds the byte
        /// count itself, not half of it. A 3-byte arr at index 5 gives 00 05 00 03 03 plus the
        /// data.
        /// </summary>
        public static Tuple<bool, byte, byte[]> SendCommandSetByte(int addr, int index, byte[] arr, int delay, int try_cnt)
        {
            byte[] arr1 = new byte[0];
            Tuple<bool, byte, byte[]> ret = new Tuple<bool, byte, byte[]>(false, 0, arr1);
            byte[] buf = new byte[arr.Length + 5];
            int ii = 0;
            buf[ii++] = (byte)(index >> 8);
            buf[ii++] = (byte)(index & 0xFF);
            buf[ii++] = (byte)(arr.Length >> 8);
            buf[ii++] = (byte)(arr.Length);
            buf[ii++] = (byte)(arr.Length);
            for (int i = 0; i < arr.Length; i++)
            {
                buf[ii++] = arr[i];
            }

            ret = SyvivioCmd.SendCommand(addr, 0xBC, buf, 12, delay, try_cnt);
            return ret;
        }

        /// <summary>
        /// This is the byte-wise read under command 0xBD, with the same 4-byte request as
        /// SendCommandGetParam.
        /// </summary>
        public static Tuple<bool, byte, byte[]> SendCommandGetByte(int addr, int index, int num, int delay,
            int try_cnt = 3)
        {
            byte[] arr1 = new byte[0];
            Tuple<bool, byte, byte[]> ret = new Tuple<bool, byte, byte[]>(false, 0, arr1);
            byte[] buf = new byte[4];
            int ii = 0;
            buf[ii++] = (byte)(index >> 8);
            buf[ii++] = (byte)(index & 0xFF);
            buf[ii++] = (byte)(num >> 8);
            buf[ii++] = (byte)(num & 0xFF);

            ret = SyvivioCmd.SendCommand(addr, 0xBD, buf, num + 9, delay, try_cnt);
            return ret;
        }
        #endregion

        #region board
        /// <summary>
        /// Writes calibration values as 16-bit registers starting at index. It returns true only
        /// when the 0x92 reply has Item1 true and Item2 equal to 0.
        /// </summary>
        public static bool SendCommandCalib(int pack_addr, int index, int[] regBuf)
        {
            try
            {
                // Write-enable is sent first, with a 100 ms pause, so the 0x92 write follows it
                // and does not arrive with it.
                EnableWrite(pack_addr);
                System.Threading.Thread.Sleep(100);
                byte[] buf = new byte[regBuf.Length * 2 + 5];
                int ii = 0;
                // For an index in 0..65535, dividing by 256 and taking the remainder gives the
                // same high and low bytes as shifting and masking.
                buf[ii++] = (byte)(index / 256);
                buf[ii++] = (byte)(index % 256);
                buf[ii++] = (byte)(regBuf.Length / 256);
                buf[ii++] = (byte)(regBuf.Length % 256);
                // The byte count is two per value, so three values give 3 registers and 6 bytes.
                buf[ii++] = (byte)(regBuf.Length * 2);
                for (int i = 0; i < regBuf.Length; i++)
                {
                    // Each value is sent as a 16-bit high byte then low byte; a negative value
                    // goes out in two's complement (-100 as FF 9C).
                    buf[ii++] = (byte)(regBuf[i] >> 8);
                    buf[ii++] = (byte)regBuf[i];
                }

                Tuple<bool, byte, byte[]> tupe = SyvivioCmd.SendCommand(pack_addr, 0x92, buf, 12, 800, 3);
                if (tupe.Item1 && tupe.Item2 == 0)
                {
                    return true;
                }
            }
            catch
            {
            }

            // False covers a failed or non-zero reply and any exception, including one thrown by
            // EnableWrite. The catch swallows the error.
            return false;
        }
        #endregion

        #region JZ/CN/HD
        /// <summary>
        /// Fills BmsData.Pack[pack_addr] with analog data for the given product mode. It returns
        /// false if either of the first two parameter reads fails, if the mode is not handled, or
        /// if decoding throws.
        /// </summary>
        public static bool GetAnalogHandle(EnumBmsMode productVer, int pack_addr)
        {
            bool res = false;
            // Design capacity and the NTC config are both read from pack_addr. Both reads must
            // succeed, or nothing is decoded and the result is false.
            Tuple<bool, byte, byte[]> tupe = SendCommandGetParam(pack_addr, 101, 1, 200, 3);
            System.Threading.Thread.Sleep(20);
            Tuple<bool, byte, byte[]> tupe_ntc = SendCommandGetParam(pack_addr, 181, 1, 300, 3);
            if (tupe_ntc.Item1 && tupe_ntc.Item2 == 0 && tupe.Item1 && tupe.Item2 == 0)
            {
                // The payload holds the value at bytes 1 and 2, high first, in hundredths. For
                // example, 0x27 0x10 is 10000, giving a DesignCap of 100.0.
                BmsData.Pack[pack_addr].DesignCap = (tupe.Item3[1] * 256 + tupe.Item3[2]) / 100.0;
                int val = tupe_ntc.Item3[1] * 256 + tupe_ntc.Item3[2];
                BmsData.SetNtcConfig(pack_addr, (ushort)val);
                // Soe is cleared on every successful pair of reads, before any frame is decoded.
                BmsData.Pack[pack_addr].Soe = 0;
                if (productVer == EnumBmsMode.JZ_V1 || productVer == EnumBmsMode.CN_V1 || productVer == EnumBmsMode.CN_V2 || productVer == EnumBmsMode.HD10_V1 || productVer == EnumBmsMode.HD15_V1)
                {
                    /*
                     * 铜箔定义的实时数据是：
					0x21 0x01 0x00 0x54 0x00 电芯数量    
					0x0C843=电压14*2 0x19     0x0C4F      0x0C52      0x0C55      0x0C48      0xD    0x05
					 返回的长度                电芯个数*电压电芯电压1电芯电压2电芯电压3电芯电压4                 均衡温度环境温度mos温度PACK电流PACK电压
					0x 0E83              0e 84     
					0C53   0C54    0C55      0C56     0C57   0C58         0A84 0A42
					
					返回这些数据均为字节数据，不能确定哪个是Byte数据，需要根据 长度数据判断，如果是1 就是Byte数据（temp)
					如果是2就是有符号数据(cur 电芯电压)  如果是4就是无符号数
					电芯电压，返回的长度是根据电芯个数决定的，查看长度去判断多少个字节为一个电芯电压
					电芯温度数据，首先判断其是否为断线，（芯片特性，0xFE直接判断断线，其次如果由数据，存在bms超过200度的可能性，
					根据下家APP数据解析中的方案没判断，超过200的为断线）然后判断有效性，将电芯温度 均衡 环境 mos温度都装入结构体中
					根据months的用户名称，知道其有效性，最终去累加计算最大最小值
                    PACK电流，电压也是可以判断有效性的，为0表示无数据
                    */
                    byte[] arr1 = new byte[1];
                    // The pack address is the single data byte of the 0x21/0x46/0x42 request. The
                    // reply is decoded from Item3[1], using a running index.
                    arr1[0] = (byte)pack_addr;
                    //铜箔
                    tupe = SyvivioCmd.SendCmdYD1363(pack_addr, 0x21, 0x46, 0x42, arr1, 300);
                    if (tupe.Item1 && tupe.Item2 == 0)
                    {
                        try
                        {
                            int index = 1;

                            //读电芯个数
                            BmsData.Pack[pack_addr].Cell.Num = tupe.Item3[index++];
                            //读电芯电压
                            for (int i = 0; i < BmsData.Pack[pack_addr].Cell.Vol.Length; i++)
                            {
                                // Slots from Num up to the end of the Vol array are zeroed, so old
                                // readings do not remain for cells the pack no longer reports.
                                // Each reported voltage is an unsigned 16-bit value, high byte
                                // first.
                                if (i < BmsData.Pack[pack_addr].Cell.Num)
                                {
                                    BmsData.Pack[pack_addr].Cell.Vol[i] = tupe.Item3[index] * 256 + tupe.Item3[index + 1];
                                    index += 2;
                                }
                                else
                                {
                                    BmsData.Pack[pack_addr].Cell.Vol[i] = 0;
                                }
                            }
                            //读温度数据
                            //跳过长度
                            int len = tupe.Item3[index++];

                            // start_index jumps over len two-byte temperature words to the pack
                            // current. The fields after the temperatures do not depend on how many
                            // bytes the temperature branch below consumes.
                            int start_index = len * 2 + index;
                            //根据协议定义 电芯
                            if (productVer == EnumBmsMode.JZ_V1 || productVer == EnumBmsMode.CN_V1 || productVer == EnumBmsMode.CN_V2)
                            {
                                // In this layout every sensor has a fixed slot. Four cell
                                // temperatures are read first, and the index advances even for an
                                // invalid sensor, whose value is stored as 0; then come the
                                // balance, ambient and MOS temperatures.
                                for (int i = 0; i < 4; i++)
                                {
                                    if (BmsData.Pack[pack_addr].Temp.CellTemp[i].IsValid)
                                    {
                                        // Raw temperatures are tenths of a kelvin. Subtracting
                                        // 2731 and dividing by 10 gives degrees Celsius, so 0x0BA5
                                        // (2981) becomes 25.0.
                                        BmsData.Pack[pack_addr].Temp.CellTemp[i].Value =
                                            (double)(tupe.Item3[index] * 256 + tupe.Item3[index + 1] - 2731) / 10;
                                        index += 2;
                                    }
                                    else
                                    {
                                        BmsData.Pack[pack_addr].Temp.CellTemp[i].Value = 0;
                                        index += 2;
                                    }
                                }

                                BmsData.Pack[pack_addr].Temp.BalTemp.Value = (double)(tupe.Item3[index] * 256 +
                                                                                tupe.Item3[index + 1] - 2731) / 10;
                                index += 2;
                                BmsData.Pack[pack_addr].Temp.EnvTemp.Value = (double)(tupe.Item3[index] * 256 +
                                                                               tupe.Item3[index + 1] - 2731) / 10;
                                index += 2;
                                BmsData.Pack[pack_addr].Temp.MosTemp.Value = (double)(tupe.Item3[index] * 256 +
                                                                               tupe.Item3[index + 1] - 2731) / 10;
                                index += 2;
                            }
                            else
                            {
                                // In this layout only valid sensors take up bytes, so the index
                                // advances for a valid sensor only. An invalid cell sensor is set
                                // to 0.
                                for (int i = 0; i < 4; i++)
                                {
                                    if (BmsData.Pack[pack_addr].Temp.CellTemp[i].IsValid)
                                    {
                                        BmsData.Pack[pack_addr].Temp.CellTemp[i].Value = (double)(tupe.Item3[index] * 256 + tupe.Item3[index + 1] - 2731) / 10;
                                        index += 2;
                                    }
                                    else
                                    {
                                        BmsData.Pack[pack_addr].Temp.CellTemp[i].Value = 0;
                                    }
                                }

                                // An invalid balance, ambient or MOS sensor takes no bytes, and
                                // its Value keeps what it held before.
                                if (BmsData.Pack[pack_addr].Temp.BalTemp.IsValid)
                                {
                                    BmsData.Pack[pack_addr].Temp.BalTemp.Value =
                                        (double)(tupe.Item3[index] * 256 + tupe.Item3[index + 1] - 2731) / 10;
                                    index += 2;
                                }

                                if (BmsData.Pack[pack_addr].Temp.EnvTemp.IsValid)
                                {
                                    BmsData.Pack[pack_addr].Temp.EnvTemp.Value =
                                        (double)(tupe.Item3[index] * 256 + tupe.Item3[index + 1] - 2731) / 10;
                                    index += 2;
                                }

                                if (BmsData.Pack[pack_addr].Temp.MosTemp.IsValid)
                                {
                                    BmsData.Pack[pack_addr].Temp.MosTemp.Value =
                                        (double)(tupe.Item3[index] * 256 + tupe.Item3[index + 1] - 2731) / 10;
                                    index += 2;
                                }
                            }

                            //计算最大最小温度
                            int temp_idx = 5;
                            // The max/min scan covers CellTemp[0..3] in the JZ/CN modes and
                            // CellTemp[0..4] in the others.
                            if (productVer == EnumBmsMode.JZ_V1 || productVer == EnumBmsMode.CN_V1 ||
                                productVer == EnumBmsMode.CN_V2)
                            {
                                temp_idx = 4;
                            }

                            // The first valid sensor seeds both MaxTemp and MinTemp. If no sensor
                            // is valid, both keep their previous values.
                            for (int i = 0; i < temp_idx; i++)
                            {
                                if (BmsData.Pack[pack_addr].Temp.CellTemp[i].IsValid)
                                {
                                    BmsData.Pack[pack_addr].Temp.MaxTemp = BmsData.Pack[pack_addr].Temp.CellTemp[i].Value;
                                    BmsData.Pack[pack_addr].Temp.MinTemp = BmsData.Pack[pack_addr].Temp.CellTemp[i].Value;
                                    break;
                                }
                            }

                            // Second pass over the valid sensors, widening the range. With 20.5,
                            // 22.0 and 19.8, MaxTemp ends at 22.0 and MinTemp at 19.8.
                            for (int i = 0; i < temp_idx; i++)
                            {
                                if (BmsData.Pack[pack_addr].Temp.CellTemp[i].IsValid)
                                {
                                    if (BmsData.Pack[pack_addr].Temp.MaxTemp < BmsData.Pack[pack_addr].Temp.CellTemp[i].Value)
                                    {
                                        BmsData.Pack[pack_addr].Temp.MaxTemp = BmsData.Pack[pack_addr].Temp.CellTemp[i].Value;
                                    }

                                    if (BmsData.Pack[pack_addr].Temp.MinTemp > BmsData.Pack[pack_addr].Temp.CellTemp[i].Value)
                                    {
                                        BmsData.Pack[pack_addr].Temp.MinTemp = BmsData.Pack[pack_addr].Temp.CellTemp[i].Value;
                                    }
                                }
                            }

                            //pack电流
                            if(productVer==EnumBmsMode.CN_V2)
                            {
                                // Current is signed 16-bit, so the bytes FF 38 give -200. That is
                                // -20.0 for CN_V2, which uses tenths, and -2.00 for the other
                                // modes, which use hundredths.
                                BmsData.Pack[pack_addr].PackCur = ((short)(tupe.Item3[start_index] * 256 + tupe.Item3[start_index + 1])) / 10.0;
                            }
                            else
                            {
                                BmsData.Pack[pack_addr].PackCur = ((short)(tupe.Item3[start_index] * 256 + tupe.Item3[start_index + 1])) / 100.0;
                            }
                            start_index += 2;
                            //pack电压
                            BmsData.Pack[pack_addr].PackVol = (tupe.Item3[start_index] * 256 + tupe.Item3[start_index + 1]) / 100.0;
                            start_index += 2;
                            //剩余电量
                            BmsData.Pack[pack_addr].RCap = (tupe.Item3[start_index] * 256 + tupe.Item3[start_index + 1]) / 100.0;
                            // The next byte is a length field. FullCap is still read as two bytes
                            // after it; only the width of the balance bitmap below depends on it.
                            start_index += 2;
                            //加入长度判断 long为4位
                            int long_len = tupe.Item3[start_index++]; 
                            //满电
                            BmsData.Pack[pack_addr].FullCap = (tupe.Item3[start_index] * 256 + tupe.Item3[start_index + 1]) / 100.0;                           
                            start_index += 2;
                            //循环次数
                            BmsData.Pack[pack_addr].Cycle = (tupe.Item3[start_index] * 256 + tupe.Item3[start_index + 1]);
                            start_index += 2;
                            // SOC and SOH are one byte each, taken as is with no scaling.
                            BmsData.Pack[pack_addr].Soc = tupe.Item3[start_index++];
                            BmsData.Pack[pack_addr].Soh = tupe.Item3[start_index++];
                            //均衡
                            //均衡需要判断长度 有可能为4位int 而不是2位long
                            if(long_len>4)
                            {
                                // A 32-bit bitmap, high byte first. The low 16 bits go to cells
                                // 0-15 and the high 16 bits to cells 16-31.
                                uint bal_val = ((uint)(tupe.Item3[start_index] << 24)) + ((uint)(tupe.Item3[start_index + 1] << 16)) + ((uint)(tupe.Item3[start_index + 2] << 8)) + tupe.Item3[start_index + 3];
                                for (int i = 0; i < 16; i++)
                                {
                                    // Cell i maps to bit 15-i, so 0x8001 marks IsBal[0] and
                                    // IsBal[15]. In the next loop, cell 16+i maps to bit 31-i.
                                    uint val1 = (uint)((bal_val & (0x8000 >> i)));
                                    BmsData.Pack[pack_addr].Cell.IsBal[i] = (val1 == 0 ? false : true);
                                }

                                for (int i = 0; i < 16; i++)
                                {
                                    uint val1 = (uint)((bal_val & (0x80000000 >> i)));
                                    BmsData.Pack[pack_addr].Cell.IsBal[i+16] = (val1 == 0 ? false : true);
                                }
                            }
                            else
                            {
                                // A 16-bit bitmap covers cells 0-15 only, with bit 15 as cell 0.
                                // IsBal entries from 16 upward are left unchanged.
                                uint bal_val = ((uint)(tupe.Item3[start_index] << 8)) + (tupe.Item3[start_index + 1]);
                                for (int i = 0; i < 16; i++)
                                {
                                    uint val1 = (uint)((bal_val & (0x8000 >> i)));
                                    BmsData.Pack[pack_addr].Cell.IsBal[i] = (val1 == 0 ? false : true);
                                }
                            }
                            //找最大/最小值 电芯的值
                            int max = BmsData.Pack[pack_addr].Cell.Vol[0];
                            int min = BmsData.Pack[pack_addr].Cell.Vol[0];
                            // The scan starts from Vol[0], with 1-based indexes. If Num is 0, the
                            // loop does not run, so max and min are both Vol[0] (already zeroed)
                            // and both indexes stay 1.
                            int max_idx = 1;
                            int min_idx = 1;
                            for (int i = 0; i < BmsData.Pack[pack_addr].Cell.Num; i++)
                            {
                                // Strict comparisons keep the first cell on ties. For example,
                                // 3300, 3310, 3290 gives a max of 3310 at index 2, a min of 3290
                                // at index 3, and DifVol of 20.
                                if (max < BmsData.Pack[pack_addr].Cell.Vol[i])
                                {
                                    max = BmsData.Pack[pack_addr].Cell.Vol[i];
                                    max_idx = i + 1;
                                }

                                if (min > BmsData.Pack[pack_addr].Cell.Vol[i])
                                {
                                    min = BmsData.Pack[pack_addr].Cell.Vol[i];
                                    min_idx = i + 1;
                                }
                            }

                            BmsData.Pack[pack_addr].Cell.MaxVol = max;
                            BmsData.Pack[pack_addr].Cell.MaxVolIndex = max_idx;
                            BmsData.Pack[pack_addr].Cell.MinVol = min;
                            BmsData.Pack[pack_addr].Cell.MinVolIndex = min_idx;
                            BmsData.Pack[pack_addr].Cell.DifVol = max - min;
                            // res becomes true only after the whole frame has been decoded. A
                            // short reply that throws midway leaves res false, but the fields
                            // already written keep their new values.
                            res = true;
                        }
                        catch
                        {
                        }
                    }
                }
                else if (productVer == EnumBmsMode.HD30_V1 || 
                    productVer == EnumBmsMode.HD30_V2 || 
                    productVer == EnumBmsMode.HD30_V3 
                    || productVer==EnumBmsMode.JZ20_V1)
                {
                    // Other product modes are decoded by per-model helpers, and their result
                    // becomes the return value.
                    res=GetAnalogData_HD20_01(pack_addr);
                }
                else if (productVer == EnumBmsMode.HD35_V1)
                {
                    res = GetAnalogData_HD35_01(pack_addr);
                }
                else if (productVer ==EnumBmsMode.HD40_V1|| productVer==EnumBmsMode.HD50_V1 
                    || productVer==EnumBmsMode.HD50_V2)
                {
                    res = GetAnalogData_HD40_01(pack_addr);
                }
                else if(productVer==EnumBmsMode.CN20_V1)
                {
                    res = GetAnalogData_CN20_01(pack_addr);
                }
                else if (productVer == EnumBmsMode.CN30_V1)
                {
                    // CN30_V1 uses the same decoder as CN20_V1.
                    res = GetAnalogData_CN20_01(pack_addr);
                }
                else if (productVer == EnumBmsMode.JZ30_V2)
                {
                    res = GetAnalogData_JZ30_01(pack_addr);
                }
                // For a mode that no branch handles, res is still false here.
                return res;
            }

            // This is reached when either the design capacity read or the NTC config read fails,
            // and nothing has been written to the pack.
            return res;
        }
      
        #endregion
    }
}
