/*
 * Builds and checks serial request frames for a Modbus-style slave at address 0x01 and for a
 * framed firmware-update exchange that goes through SyvivioCmd.SendCommand. The Modbus methods
 * build a frame, append the CRC from crc16 with the low byte first, send it through
 * SerialHelper.SendMessageNow, and accept the reply only when its length, header and CRC all
 * match. Register and coil values that are read are stored in ZaldatiaData. The OTA methods wrap
 * commands 0x20 to 0x23 and turn each reply into a success flag and a localized status string.
 * Small checksum and time-formatting helpers follow at the end.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using WindowsFormsApplication1;

namespace BMS_TOOL
{
    partial class Protocol
    {
        //保留寄存器
        //模组类数据获取，0x03命令连续获取，统一获取
        public static bool ZaldatiaModbus03()
        {
            // Starts true and is cleared by any failed range, but later ranges are still requested
            // and stored, so one false result can leave part of ModbusReg refreshed.
            bool read_ok = true;
            // Each row is {start register, register count}, read as a separate request. The counts
            // must fit in one reply, and start + count must stay inside ZaldatiaData.ModbusReg.
            int[,] ranges = new int[,] { { 0, 33 }, { 40, 40 }, { 1000, 16 } };
            try
            {
                for (int r = 0; r < ranges.GetLength(0); r++)
                {
                    // Waits 50 ms before each request after the first, so consecutive requests are
                    // not sent back to back.
                    if (r > 0) Thread.Sleep(50);
                    int start = ranges[r, 0], len = ranges[r, 1];
                    // The request is slave address, function 0x03, start register (high, low),
                    // register count (high, low), then two CRC bytes that are filled in below.
                    byte[] send = new byte[] { 0x01, 0x03, (byte)(start >> 8), (byte)(start), (byte)(len >> 8), (byte)(len), 0x00, 0x00 };
                    // crc16 returns the CRC with its bytes swapped, so the cast puts the CRC high
                    // byte last and the shift puts the low byte before it, giving low-byte-first
                    // order on the wire.
                    send[send.Length - 1] = (byte)crc16(send.Skip(0).Take(send.Length - 2).ToArray());
                    send[send.Length - 2] = (byte)(crc16(send.Skip(0).Take(send.Length - 2).ToArray()) >> 8);

                    // The expected reply is address, function, byte count, two bytes per register
                    // and two CRC bytes: 33 registers give 2*33+5 = 71 bytes.
                    byte[] buf = SerialHelper.SendMessageNow("拓邦命令", send, 2 * (len) + 5, 300);
                    // A reply with the wrong length, slave address, function code or byte count
                    // fails this range without any CRC check.
                    if (buf.Length == 2 * len + 5 && buf[0] == 0x01 && buf[1] == 0x03 && buf[2] == 2 * len)
                    {
                        byte low = (byte)crc16(buf.Skip(0).Take(buf.Length - 2).ToArray());
                        byte high = (byte)(crc16(buf.Skip(0).Take(buf.Length - 2).ToArray()) >> 8);
                        if (low == buf[buf.Length - 1] && high == buf[buf.Length - 2])
                        {
                            for (int i = 0; i < len; i++)
                            {
                                // Each register arrives big-endian; for example, bytes 0x12, 0x34
                                // are stored as 0x1234 at index start + i.
                                ZaldatiaData.ModbusReg[start + i] = (ushort)(buf[3 + i * 2] * 256 + buf[4 + i * 2]);
                            }
                        }
                        else read_ok = false;
                    }
                    else read_ok = false;
                }
            }
            catch
            {
                // Any exception raised during send or parsing fails the whole read, and registers
                // already stored stay in place.
                read_ok = false;
            }
            return read_ok;
        }
        //01命令获取剩余量
        public static bool ZaldaTiaModbus01(int start,int len)
        {
            bool set_ok = true;
            byte[] send = new byte[] { 0x01, 0x01, (byte)(start >> 8), (byte)(start), (byte)(len >> 8), (byte)(len), 0x00, 0x00 };
            send[send.Length - 1] = (byte)crc16(send.Skip(0).Take(send.Length - 2).ToArray());
            send[send.Length - 2] = (byte)(crc16(send.Skip(0).Take(send.Length - 2).ToArray()) >> 8);
            // The reply packs 8 coils per byte and rounds up: len 10 gives 10/8 = 1 plus 1 for the
            // remainder, so 2 data bytes and a 7-byte reply.
            int len_odd = (len) / 8;
            len_odd += ((len) % 8 > 0 ? 1 : 0);
            // Unlike the 0x03 reader, this method has no try/catch, so exceptions from the send
            // reach the caller.
            byte[] buf = SerialHelper.SendMessageNow("拓邦命令", send, len_odd + 5, 300);
            if (buf.Length == len_odd + 5 && buf[0] == send[0] && buf[1] == send[1] && buf[2] == len_odd)
            {
                byte low = (byte)crc16(buf.Skip(0).Take(buf.Length - 2).ToArray());
                byte high = (byte)(crc16(buf.Skip(0).Take(buf.Length - 2).ToArray()) >> 8);
                if (low == buf[buf.Length - 1] && high == buf[buf.Length - 2])
                {
                    for (int i = 0; i < len; i++)
                    {
                        // Coil i is bit i%8 of data byte i/8, counted from the least significant
                        // bit: coil 9 is bit 1 of the second data byte.
                        bool set = (buf[3+i/8] & (1 << i%8)) > 0;
                        ZaldatiaData.SetBitValue(start + i, set);
                    }
                }
                else set_ok = false;
            }
            else set_ok = false;

            return set_ok;
        }

        //工装模拟设备时写保留寄存器
        public static bool ZaldatiaModbus10(int start,ushort[] usData)
        {
            // The frame is 7 header bytes, two bytes per register and 2 CRC bytes, so 3 registers
            // give a 15-byte frame.
            byte[] send = new byte[9 + usData.Length * 2];
            send[0] = 0x01;
            send[1] = 0x10;
            send[2] = (byte)(start >> 8);
            send[3] = (byte)(start);
            send[4] = (byte)(usData.Length >> 8);
            send[5] = (byte)(usData.Length);
            // The byte count field is one byte and equals twice the register count.
            send[6] = (byte)(usData.Length*2);
            for (int i = 0; i < usData.Length; i++)
            {
                send[7 + i * 2] = (byte)(usData[i] >> 8);
                send[8 + i * 2] = (byte)(usData[i]);
            }

            send[send.Length - 1] = (byte)crc16(send.Skip(0).Take(send.Length - 2).ToArray());
            send[send.Length - 2] = (byte)(crc16(send.Skip(0).Take(send.Length - 2).ToArray()) >> 8);


            // A successful write reply is 8 bytes that echo the address, function, start register
            // and register count.
            byte[] buf = SerialHelper.SendMessageNow("拓邦命令", send, 0x08, 300);
            if (buf.Length == 8 && buf[0] == 0x01 && buf[1] == 0x10 && buf[2] == send[2] && buf[3] == send[3]
                && buf[4] == send[4] && buf[5] == send[5] )
            {
                byte low = (byte)crc16(buf.Skip(0).Take(buf.Length - 2).ToArray());
                byte high = (byte)(crc16(buf.Skip(0).Take(buf.Length - 2).ToArray()) >> 8);
                if (low == buf[buf.Length - 1] && high == buf[buf.Length - 2])
                {
                    return true;
                }
                
            }
            return false;
        }
        //06命令写数据
        public static bool ZaldatiaModbus06(int addr, int value)
        {
            byte[] send = new byte[8];
            send[0] = 0x01;
            send[1] = 0x06;
            send[2] = (byte)(addr >> 8);
            send[3] = (byte)(addr);
            send[4] = (byte)(value >> 8);
            send[5] = (byte)(value);

            send[send.Length - 1] = (byte)crc16(send.Skip(0).Take(send.Length - 2).ToArray());
            send[send.Length - 2] = (byte)(crc16(send.Skip(0).Take(send.Length - 2).ToArray()) >> 8);

            // SingleWire is cleared only for this exchange and then set to true, whatever its
            // value was before the call.
            SerialHelper.SingleWire = false;
            byte[] buf = SerialHelper.SendMessageNow("拓邦命令", send, 0x08, 300);
            SerialHelper.SingleWire = true;
            // A single-register write is confirmed by an exact echo of the first six request bytes
            // plus a valid CRC.
            if (buf.Length == 8 && buf[0] == send[0] && buf[1] == send[1] && buf[2] == send[2] && buf[3] == send[3]
                && buf[4] == send[4] && buf[5] == send[5] )
            {
                byte low = (byte)crc16(buf.Skip(0).Take(buf.Length - 2).ToArray());
                byte high = (byte)(crc16(buf.Skip(0).Take(buf.Length - 2).ToArray()) >> 8);
                if (low == buf[buf.Length - 1] && high == buf[buf.Length - 2])
                {
                    
                    return true;
                    

                }
                return false;
            }
            return false;
        }
        //获取并联OTA模式
        public static System.Tuple<bool, int> GetParallelOtaMode(int pack_addr,int tryCnt)
        {
            bool result = false;
            int mode = 0;

            // Sends command 0x00FA with a single 0x55 byte; success needs both a reply flag in
            // Item1 and a zero return code in Item2.
            var mode_cmd = SyvivioCmd.SendCommand(pack_addr, 0x00FA, new byte[] { 0x55 },9, 300, tryCnt);
            try
            {
                if(mode_cmd.Item1&& mode_cmd.Item2 == 0)
                {
                    result = true;
                    // The mode is the first byte of the reply data; an empty data array throws,
                    // which the catch turns into (false, 0).
                    mode = mode_cmd.Item3[0];
                }
            }
            catch
            {

            }



            return new Tuple<bool, int>(result, mode);
        }

        #region 二进制OTA升级
        //0x20 起始握手命令
        public static System.Tuple<bool, string> BinHandshake(int pack_addr, byte[] data, int tryCnt)
        {
            bool result = false;
            string str = "";


            // The command content is 0xAA, 0x02 and then the caller's handshake bytes unchanged.
            byte[] CommandContent = new byte[data.Length + 2];
            CommandContent[0] = 0xAA;
            CommandContent[1] = 0x02;
            for (int i = 0; i < data.Length; i++)
            {
                CommandContent[2 + i] = data[i];
            }


            var cmd = SyvivioCmd.SendCommand(pack_addr, 0x20, CommandContent, 10, 500, tryCnt);
            


            try
            {
                if (cmd.Item1 == false)
                {
                    str = csv.Language.GetLanguage("无回复");
                }
                else
                {
                    if (cmd.Item2 == 0)
                    {
                        // Only status byte 0x01 gives a true result; codes 0x02 to 0x04 and any
                        // other value each map to their own message key.
                        switch (cmd.Item3[0])
                        {
                            case 0x01:
                                str = csv.Language.GetLanguage("成功");
                                result = true;
                                break;
                            case 0x02:
                                str = csv.Language.GetLanguage("固件类型不匹配");
                                break;
                            case 0x03:
                                str = csv.Language.GetLanguage("固件特征码不匹配");
                                break;
                            case 0x04:
                                str = csv.Language.GetLanguage("固件存储空间擦除中");
                                break;
                            default:
                                str = csv.Language.GetLanguage("其他错误");
                                break;
                        }
                    }
                    else
                    {
                        // A non-zero return code is shown as two hex digits, for example 5 becomes
                        // "RTN ERROR：0x05".
                        str = "RTN ERROR：0x" + cmd.Item2.ToString("X2");
                    }
                }

            }
            catch
            {
                str = csv.Language.GetLanguage("解析回复异常");
            }


            return new Tuple<bool, string>(result, str);

        }
        //0x21 发送应用程序指令
        public static System.Tuple<bool, string> BinSendAppData(int pack_addr, int index, byte[] data, int tryCnt)
        {
            bool result = false;
            string str = "";


            // The content is 0xAA, the packet index big-endian in two bytes, the data, and a
            // two-byte checksum; indexes above 0xFFFF lose their high bits.
            byte[] CommandContent = new byte[data.Length + 5];
            CommandContent[0] = 0xAA;
            CommandContent[1] = (byte)(index / 0x100);
            CommandContent[2] = (byte)(index % 0x100);
            for (int i = 0; i < data.Length; i++)
            {
                CommandContent[3 + i] = data[i];
            }
            // The checksum is 0x10000 minus the byte sum: data {0x01, 0x02} sums to 3, giving
            // 0xFFFD, sent as 0xFF then 0xFD; empty data gives 0x10000, sent as 0x00, 0x00.
            int sum = 0;
            for (int i = 0; i < data.Length; i++)
            {
                sum += data[i] % 0x10000;
            }
            sum = 0x10000 - sum;
            CommandContent[data.Length + 3] = (byte)(sum / 0x100);
            CommandContent[data.Length + 4] = (byte)(sum);



            var cmd = SyvivioCmd.SendCommand(pack_addr, 0x21, CommandContent, 8, 200, tryCnt);



            try
            {
                if (cmd.Item1 == false)
                {
                    str = csv.Language.GetLanguage("无回复");
                }
                else
                {
                    if (cmd.Item2 == 0)
                    {
                        str = csv.Language.GetLanguage("成功");
                        result = true;
                    }
                    else
                    {
                        str = "RTN ERROR：0x" + cmd.Item2.ToString("X2");
                    }
                }

            }
            catch
            {
                str = csv.Language.GetLanguage("解析回复异常");
            }


            return new Tuple<bool, string>(result, str);
        }
        //0x22 应用程序发送完成
        public static System.Tuple<bool, string> BinSendAppDataOK(int pack_addr, int tryCnt)
        {
            bool result = false;
            string str = "";

            var cmd = SyvivioCmd.SendCommand(pack_addr, 0x22, new byte[] { 0x55 }, 8, 500, tryCnt);



            try
            {
                if (cmd.Item1 == false)
                {
                    str = csv.Language.GetLanguage("无回复");
                }
                else
                {
                    if (cmd.Item2 == 0)
                    {
                        str = csv.Language.GetLanguage("成功");
                        result = true;
                    }
                    else
                    {
                        str = "RTN ERROR：0x" + cmd.Item2.ToString("X2");
                    }
                }
            }
            catch
            {
                str = csv.Language.GetLanguage("解析回复异常");
            }

            return new Tuple<bool, string>(result, str);
        }
        /// <summary>
        /// Sends command 0x23 to query the firmware check state after the transfer has ended.
        /// </summary>
        public static System.Tuple<bool, string> BinCheckAppDataOK(int pack_addr, int tryCnt)
        {
            bool result = false;
            string str = "";

            var cmd = SyvivioCmd.SendCommand(pack_addr, 0x23, new byte[] { 0x55 }, 11, 200, tryCnt);

            
            try
            {
                if (cmd.Item1 == false)
                {
                    str = csv.Language.GetLanguage("无回复");
                }
                else
                {
                    if (cmd.Item2 == 0)
                    {
                        // Any zero return code gives true, even for "busy" or "check error"
                        // states, so callers must read the string to know whether the upgrade is
                        // ready.
                        result = true;
                        switch (cmd.Item3[0])
                        {
                            case 0:
                                str = csv.Language.GetLanguage("固件校验计算中");
                                break;
                            case 1:
                                str = csv.Language.GetLanguage("设备忙");
                                break;
                            case 2:
                                str = csv.Language.GetLanguage("准备升级");
                                break;
                            case 3:
                                str = csv.Language.GetLanguage("固件校验错误");
                                break;
                            case 4:
                                str = csv.Language.GetLanguage("无升级任务");
                                break;
                            default:
                                str = csv.Language.GetLanguage("其他");
                                break;
                        }
                    }
                    else
                    {
                        str = "RTN ERROR：0x" + cmd.Item2.ToString("X2");
                    }
                }
            }
            catch
            {
                str = csv.Language.GetLanguage("解析回复异常");
            }

            return new Tuple<bool, string>(result, str);
        }
        #endregion

        /// <summary>
        /// Computes an MSB-first CRC-8 with initial value 0 and no final XOR; "8540" selects
        /// polynomial 0x31, "8210" selects 0x07, and any other type uses 0x5e.
        /// </summary>
        private static byte ucCheckCrc8(string type, byte[] buf) //计算CRC8校验值
        {
            int i = 0;
            byte ch_multinomial = 0, ch_check_value, ch_crc8_value = 0;

            switch (type)
            {
                case "8540":
                    ch_multinomial = 0x31;//8540 电流传感器 
                    break;
                case "8210":
                    ch_multinomial = 0x07;//8210
                    break;
                case "864321":
                    ch_multinomial = 0x5e;
                    break;
                default:
                    ch_multinomial = 0x5e;
                    break;
            }


            for (int j = 0; j < buf.Length; j++)
            {
                ch_check_value = buf[j];
                ch_crc8_value ^= ch_check_value;
                i = 0;
                while (i < 8)//对一字节内的8个bit做处理
                {
                    if ((ch_crc8_value & 0x80) != 0) //生成多像式的最高位为1的情况
                    {
                        ch_crc8_value <<= 1;
                        ch_crc8_value ^= ch_multinomial;
                    }
                    else ch_crc8_value <<= 1;
                    i++;
                }
                // Returning at the last byte gives the same value as the return after the loop; an
                // empty buffer skips the loop and returns 0.
                if (j == buf.Length - 1)//最后一个字节完成，输出最终的结果     
                    return ch_crc8_value;
            }
            return (ch_crc8_value);
        }
        /// <summary>
        /// Computes the Modbus CRC-16 (initial 0xFFFF, reflected polynomial 0xA001), but returns it
        /// with its two bytes swapped.
        /// </summary>
        private static int crc16(byte[] data)
        {
            int CRCL = 0x00FF;
            int CRCH = 0x00FF;
            int len = data.Length;
            int i, j;

            if (len > 0)
            {
                UInt16 tmp = 0xFFFF;
                for (i = 0; i < len; i++)
                {
                    tmp = (ushort)(tmp ^ data[i]);

                    for (j = 0; j < 8; j++)
                    {
                        tmp = (tmp & 0x0001) == 0x0001 ? (ushort)((tmp >> 1) ^ 0xA001) : (ushort)(tmp >> 1);
                    }
                }
                CRCH = (byte)((tmp & 0xFF00) >> 8);
                CRCL = (byte)(tmp & 0x00FF);
                // For a CRC of 0x1234 this returns 0x3412, so callers write 0x34 and then 0x12,
                // which is the low byte first.
                return CRCL * 0x100 + CRCH;
            }
            // Empty input returns 0 instead of the 0xFFFF initial value.
            return 0;
        }

        //计算和校验
        private static byte CheckSum(byte[] arr)
        {
            // The % 0x10000 has no effect on a byte, so this is a plain sum of the bytes.
            int temp = 0;
            for (int i = 0; i < arr.Length; i++)
            {
                temp += (arr[i] % 0x10000);
            }

            // Only the low byte of the two's complement is kept: {0x10, 0x20} sums to 0x30, giving
            // 0xFFD0 and the result 0xD0, so the bytes plus the checksum add to zero modulo 256.
            temp = 0x10000 - temp;

            return (byte)temp;
        }

        //帧转时间串
        private static string gettime(byte[] time)
        {
            // Reads six bytes (year offset from 2000, month, day, hour, minute, second) and throws
            // if fewer are given.
            var str = "";
            // "#00" pads each field to two digits, so 7 becomes "07", and the year is padded to
            // four digits.
            str += (2000 + time[0]).ToString("#0000") + "-";
            str += time[1].ToString("#00") + "-";
            str += time[2].ToString("#00") + " ";
            str += time[3].ToString("#00") + ":";
            str += time[4].ToString("#00") + ":";
            str += (time[5].ToString("#00"));
            return str;
        }
    }
}
