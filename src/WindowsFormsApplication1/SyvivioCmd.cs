/*
 * Builds, sends and checks two command framings over RS-485 or CAN, chosen by CommTool.Name.
 * SendCommand and CanSendBatchCommand wrap data in a binary frame (0xEF, address, command, length,
 * data, 16-bit checksum, 0x16) built by SendCmd and validated by DecodeCmd; SendCmdYD1363 builds a
 * hex-text frame between 0x7E and 0x0D that the YD1363 decoders check. Each builder stores the
 * expected address, command or CID1 in static fields that the matching decoder compares against,
 * so one send and its decode must not interleave with another call. Results come back as (ok,
 * response code, data), with failures given as (false, 0, empty) rather than exceptions.
 */
using BMS_TOOL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindowsApplication1;

namespace WindowsFormsApplication1
{
    public class SyvivioCmd
    {
        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="addr">地址</param>
        /// <param name="cmd">命令</param>
        /// <param name="arr">数据</param>
        /// <param name="rev_len">接收长度</param>
        /// <param name="delay">超时时间</param>
        /// <param name="try_cnt">重试次数</param>
        /// <returns>(ok 是否正确 响应码 数据)</returns>
        public static Tuple<bool, byte, byte[]> SendCommand(int addr, byte cmd, byte[] arr, int rev_len, int delay = 300, int try_cnt = 3)
        {
            byte[] data1 = new byte[0];
            // Returned unchanged when try_cnt is 0 or less or when building the frame throws.
            Tuple<bool, byte, byte[]> ret = new Tuple<bool, byte, byte[]>(false, (0), data1);
            try
            {
                byte[] cmd_load = SendCmd(addr, cmd, arr);
                for (int i = 0; i < try_cnt; i++)
                {
                    byte[] revBuf;
                    // rev_len only matters on RS-485; the CAN path waits up to delay for a reply
                    // to addr.
                    if (CommTool.Name == "485")
                        revBuf = SerialHelper.SendMessageNow("设备命令", cmd_load, rev_len, delay);
                    else
                        revBuf = CanHelper.SendData(addr, cmd_load, delay);
                    
                    // Each attempt overwrites ret, so a run of failures returns the last attempt's
                    // decode.
                    ret = DecodeCmd(revBuf);
                    if (ret.Item1)
                    {
                        break;
                    }
                    // A single try returns at once without the retry pause.
                    if (try_cnt == 1)
                    {
                        break;
                    }
                    // Pauses grow per failed attempt: 150, 170 and 190 ms for the default three
                    // tries, the last one included.
                    System.Threading.Thread.Sleep(150 + i * 20);
                }
            }
            catch
            {

            }
            return ret;
        }

        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="addr">地址</param>
        /// <param name="cmd">命令</param>
        /// <param name="arr">数据</param>
        /// <param name="rev_len">接收长度</param>
        /// <param name="delay">超时时间</param>
        /// <returns>(ok 是否正确 响应码 数据)</returns>
        public static System.Collections.Generic.List<Tuple<bool, byte, byte[]>> CanSendBatchCommand(int addr, byte cmd, byte[] arr, int rev_len, int delay)
        {
            byte[] data1 = new byte[0];
            System.Collections.Generic.List<Tuple<bool, byte, byte[]>> ret_array = new System.Collections.Generic.List<Tuple<bool, byte, byte[]>>();

            Tuple<bool, byte, byte[]> ret = new Tuple<bool, byte, byte[]>(false, (0), data1);
            try
            {
                byte[] cmd_load = SendCmd(addr, cmd, arr);
                // One send collects replies from several nodes, each paired with its source
                // address.
                List<Tuple<int, byte[]>> revBuf = CanHelper.SendDataBatch(addr, cmd_load, delay);

                for (int i = 0; i < revBuf.Count; i++)
                {
                    // DecodeCmd checks replies against the static Addr, so it is switched to each
                    // responder's address before decoding; the list keeps reply order.
                    Addr = (byte)revBuf[i].Item1;
                    ret = DecodeCmd(revBuf[i].Item2);
                    ret_array.Add(ret);
                }
                return ret_array;
            }
            catch
            {

            }
            // Any exception yields an empty list, not a partial one.
            return new System.Collections.Generic.List<Tuple<bool, byte, byte[]>>();
        }

        /// <summary>
        /// YD1363 国标协议命令
        /// </summary>
        public static Tuple<bool, byte, byte[]> SendCmdYD1363(int addr, byte ver, byte cid1, byte cid2, byte[] info, int rev_len)
        {
            // Binary form before hex encoding: VER, ADR, CID1, CID2, two LENGTH bytes, INFO, two
            // checksum bytes.
            byte[] cmd = new byte[8 + info.Length];
            int index = 0;
            cmd[index++] = ver;
            Addr = (byte)addr;
            cmd[index++] = (byte)addr;
            Cid1 = cid1;
            cmd[index++] = cid1;
            cmd[index++] = cid2;
            // Cal_LENGTH puts the INFO hex-character count in the low 12 bits and its nibble check
            // in the top 4.
            int length = Cal_LENGTH(info);
            cmd[index++] = (byte)(length >> 8);
            cmd[index++] = (byte)length;

            for (int i = 0; i < info.Length; i++)
            {
                cmd[index++] = info[i];
            }
            string str = "";
            for (int i = 0; i < index; i++)
            {
                str += cmd[i].ToString("X2");
            }
            // The checksum sums the ASCII codes of the hex text, not the raw bytes: text "21" sums
            // 0x32 + 0x31 = 0x63, so the value is -0x63 and bytes 0xFF, 0x9D are appended (0xFF9D
            // = 0x10000 - 0x63).
            int check_sum = 0;
            for (int i = 0; i < str.Length; i++)
            {
                check_sum += str[i];
            }
            check_sum = ~(check_sum & 0xFFFF) + 1;
            cmd[index++] = (byte)(check_sum >> 8);
            cmd[index++] = (byte)check_sum;
            // The whole frame, checksum included, is re-encoded as hex text, two characters per
            // byte, then wrapped in 0x7E and 0x0D.
            str = "";
            for (int i = 0; i < cmd.Length; i++)
            {
                str += cmd[i].ToString("X2");
            }
            index = 0;

            byte[] vs_cmd = new byte[str.Length + 2];

            vs_cmd[index++] = 0x7E;
            for (int i = 0; i < (str.Length); i++)
            {
                vs_cmd[index++] = (byte)str[i];
            }
            vs_cmd[index++] = 0x0D;

            byte[] data1 = new byte[0];
            Tuple<bool, byte, byte[]> send_Ok = new Tuple<bool, byte, byte[]>(false, (0), data1);

            for (int i = 0; i < 3; i++)
            {
                byte[] revBuf;
                if (CommTool.Name == "485")
                    revBuf = SerialHelper.SendMessageNow("设备命令", vs_cmd, rev_len, 400);
                else
                    revBuf = CanHelper.SendData(addr, vs_cmd, 400);
                // Replies to CID2 0x51 carry INFO as plain ASCII, so they use the other decoder.
                if (cid2 == 0x51)
                    send_Ok = DecodeYD1363_ASIIC(revBuf);
                else
                    send_Ok = DecodeYD1363(revBuf);
                if (send_Ok.Item1)
                {
                    break;
                }
                // Three tries at 400 ms each with 100 ms between failures; the last decode result
                // is returned.
                System.Threading.Thread.Sleep(100);
            }
            return send_Ok;
        }

        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="addr">(地址)</param>
        /// <param name="cmd">(命令)</param>
        /// <param name="arr">(数据域)</param>
        /// <returns></returns>
        private static byte[] SendCmd(int addr, byte cmd, byte[] arr)
        {
            // Stores the expected command and address for DecodeCmd.
            Cmd = cmd;
            Addr = (byte)addr;
            int index = 0;
            // Four header bytes plus three trailer bytes; the length byte keeps only the low 8
            // bits of arr.Length.
            byte[] sendStr = new byte[arr.Length + 7];
            sendStr[index++] = 0xEF;
            sendStr[index++] = (byte)addr;
            sendStr[index++] = cmd;
            sendStr[index++] = (byte)arr.Length;
            for (int i = 0; i < arr.Length; i++)
            {
                sendStr[index++] = arr[i];
            }
            // Checksum placeholder filled in by CheckSum.
            sendStr[index++] = 0x00;
            sendStr[index++] = 0x00;
            sendStr[index++] = 0x16;
            // Example: address 1, command 0x03 and no data sum to 1 + 3 + 0 = 4, giving EF 01 03
            // 00 FF FC 16.
            sendStr = CheckSum(sendStr);
            return sendStr;
        }

        /// <summary>
        /// 命令解码
        /// </summary>
        /// <param name="arr">(数据)</param>
        /// <returns>(ok 是否正确 响应码 数据)</returns>
        private static Tuple<bool, byte, byte[]> DecodeCmd(byte[] arr)
        {
            try
            {
                bool ok = true;
                int len = 1;
                if (arr.Length >= 8)
                {
                    // Addr 0xFF accepts a reply from any address.
                    if (arr[0] != 0xEF || (arr[1] != Addr && Addr != 0xFF) || arr[2] != Cmd || arr[arr.Length - 1] != 0x16)
                    {
                        ok = false;
                    }
                    else
                    {
                        // Recomputing the checksum on a copy and comparing whole frames verifies
                        // the two checksum bytes.
                        byte[] arr_check = CheckSum(arr);
                        if (arr_check.SequenceEqual(arr))
                        {
                            // The length byte counts the response code plus data: EF 01 03 03 00
                            // 12 34 xx xx 16 gives code 0x00 and data 12 34.
                            len = arr[3];
                        }
                        else
                        {
                            ok = false;
                        }
                    }
                }
                else
                {
                    ok = false;
                }
                // The response code is read even from a rejected frame, while data stays empty
                // because len remains 1.
                byte flag = (byte)(arr.Length > 4 ? arr[4] : 0);
                // A valid frame with length 0 makes this size -1, which throws and falls to the
                // catch.
                byte[] data1 = new byte[len - 1];
                for (int i = 0; i < data1.Length; i++)
                {
                    data1[i] = arr[5 + i];
                }

                Tuple<bool, byte, byte[]> ret = new Tuple<bool, byte, byte[]>(ok, flag, data1);
                return ret;
            }
            catch
            {
                byte[] data1 = new byte[0];
                Tuple<bool, byte, byte[]> ret = new Tuple<bool, byte, byte[]>(false, (0), data1);
                return ret;
            }

        }

        /// <summary>
        /// Hex-decodes the text between 0x7E and 0x0D, checks the four-character checksum, matches
        /// ADR and CID1, and returns RTN with the INFO bytes.
        /// </summary>
        private static Tuple<bool, byte, byte[]> DecodeYD1363(byte[] arr)
        {
            byte flag = 0;
            bool ok = false;
            try
            {
                if (arr[0] == 0x7E && arr[arr.Length - 1] == 0x0D)
                {
                    var arr1 = arr.Skip(1).Take(arr.Length - 2).ToArray();
                    string str = System.Text.Encoding.ASCII.GetString(arr1.Skip(0).Take(arr1.Length).ToArray());
                    // The text is decoded whole, checksum included; an odd character count leaves
                    // the last byte 0.
                    byte[] ret = StrToHexBytes(str);
                    string str_check = str.Substring(str.Length - 4, 4);
                    ushort check = 0;
                    for (int i = 0; i < str.Length - 4; i++)
                    {
                        check += str[i];
                    }
                    // Same rule as the sender: the 16-bit negated sum of the ASCII codes must
                    // equal the last four characters read as hex.
                    check = (ushort)((~check + 1) & 0xFFFF);
                    if (check == Convert.ToInt32(str_check, 16))
                    {
                        if (ret[1] == Addr && ret[2] == Cid1)
                        {
                            flag = ret[3];
                            int ret_length = (ret[4] * 256 + ret[5]);

                            // Only the low 12 bits count, as hex characters, so halving gives
                            // bytes: LENGTH 0xD012 gives 18 characters, 9 bytes.
                            ret_length = (ret_length & 0xFFF) / 2;

                            byte[] data1 = new byte[ret_length];

                            ok = true;
                            for (int i = 0; i < ret_length; i++)
                            {
                                // INFO starts after VER, ADR, CID1, RTN and the two LENGTH bytes.
                                data1[i] = ret[6 + i];
                            }


                            Tuple<bool, byte, byte[]> ret_hex = new Tuple<bool, byte, byte[]>(ok, flag, data1);
                            return ret_hex;
                        }
                    }

                }
            }
            catch
            {

            }

            byte[] data = new byte[0];

            Tuple<bool, byte, byte[]> ret1 = new Tuple<bool, byte, byte[]>(false, (0), data);
            return ret1;
        }

        /// <summary>
        /// Variant for replies whose INFO is plain ASCII: header fields are parsed from the text
        /// and INFO bytes are copied raw.
        /// </summary>
        private static Tuple<bool, byte, byte[]> DecodeYD1363_ASIIC(byte[] arr)
        {
            byte flag = 0;
            bool ok = false;
            try
            {
                if (arr[0] == 0x7E && arr[arr.Length - 1] == 0x0D)
                {
                    var arr1 = arr.Skip(1).Take(arr.Length - 2).ToArray();
                    string str = System.Text.Encoding.ASCII.GetString(arr1.Skip(0).Take(arr1.Length).ToArray());
                    // Skips 0x7E and 12 header characters (VER, ADR, CID1, RTN, LENGTH) and drops
                    // four checksum characters and 0x0D.
                    var data_load = arr.Skip(13).Take(arr.Length - 18).ToArray();
                    string str_check = str.Substring(str.Length - 4, 4);
                    int check = 0;

                    // Sums frame bytes 1 through Length-6, the same characters the other decoder
                    // sums.
                    for (int i = 0; i < arr.Length - 6; i++)
                    {
                        check += arr[i + 1];
                    }
                    check = (ushort)((~check + 1) & 0xFFFF);

                    if (check == Convert.ToInt32(str_check, 16))
                    {
                        if (Convert.ToInt32(str.Substring(2, 2), 16) == Addr && Convert.ToInt32(str.Substring(4, 2), 16) == Cid1)
                        {
                            flag = Convert.ToByte(str.Substring(6, 2), 16);
                            // Here LENGTH's low 12 bits are taken as the raw byte count, not
                            // halved; a count beyond the INFO bytes throws and yields failure.
                            int ret_length = Convert.ToInt32(str.Substring(8, 4), 16);

                            ret_length = (ret_length & 0xFFF);

                            byte[] data1 = new byte[ret_length];

                            ok = true;
                            for (int i = 0; i < ret_length; i++)
                            {
                                data1[i] = data_load[i];
                            }
                            Tuple<bool, byte, byte[]> ret_hex = new Tuple<bool, byte, byte[]>(ok, flag, data1);
                            return ret_hex;
                        }
                    }

                }
            }
            catch
            {

            }

            byte[] data = new byte[0];

            Tuple<bool, byte, byte[]> ret1 = new Tuple<bool, byte, byte[]>(false, (0), data);
            return ret1;
        }

        /// <summary>
        /// 和校验
        /// </summary>
        /// <param name="arr">可变长数组</param>
        /// <returns></returns>
        private static byte[] CheckSum(byte[] arr)
        {
            // Works on a copy and leaves the input unchanged.
            byte[] ret = new byte[arr.Length];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = arr[i];
            }
            int sum = 0;
            // Sums every byte after the 0xEF header up to the checksum bytes, so a frame of 7 + n
            // bytes sums 3 + n bytes.
            for (int i = 1; i < ret.Length - 3; i++)
            {
                sum += ret[i] % 0x10000;
            }
            // Stored as high then low byte of 0x10000 minus the sum; a sum of 0 gives 0x10000,
            // whose bytes are 00 00.
            sum = (0x10000 - sum);
            ret[ret.Length - 3] = (byte)(sum / 256);
            ret[ret.Length - 2] = (byte)(sum % 256);
            return ret;
        }

        private static int Cal_LENGTH(byte[] info)
        {
            // LENID is the INFO length in hex characters and must fit 12 bits, at most 2047 bytes,
            // or it spills into the check nibble.
            int lenid_len = info.Length * 2;
            int DataLengID = (lenid_len >> 8) & 0X0F;
            int DataLengID1 = (lenid_len >> 4) & 0X0F;
            int DataLengID2 = (lenid_len & 0X0F);
            // Addition binds tighter than &, so the three nibbles are summed first; the check is
            // the low 4 bits of the negated sum: 9 bytes give LENID 0x012, nibble sum 3, check 0xD
            // and result 0xD012.
            int check_sum = ~(DataLengID + DataLengID1 + DataLengID2 & 0xFFFF) + 1;
            check_sum = (((check_sum & 0X0F) << 12) + lenid_len);
            return check_sum;
        }

        /// <summary>
        /// 将十六进制字符串转换为字节数组
        /// </summary>
        /// <param name="hexString">由空格隔开的十六进制字符串</param>
        /// <returns></returns>
        private static byte[] StrToHexBytes(string hexString)
        {
            hexString = hexString.Replace(" ", "");

            // An odd length gets a trailing space, so the last pair fails to parse and that byte
            // stays 0.
            if ((hexString.Length % 2) != 0)
                hexString += " ";

            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                try
                {
                    string strbyte = hexString.Substring(i * 2, 2);
                    returnBytes[i] = Convert.ToByte(strbyte, 16);
                }
                catch
                {
                    // A pair that is not hex stops conversion, leaving the remaining bytes 0.
                    break;
                }
            }
            return returnBytes;
        }
        /// <summary>
        /// Cmd, Addr and Cid1 hold the command, address and CID1 of the last frame built, which the
        /// decoders compare replies against; CanSendBatchCommand also rewrites Addr per reply.
        /// </summary>
        private static byte Cmd = 0;
        private static byte Addr = 0;
        private static byte Cid1 = 0;
    }

}
