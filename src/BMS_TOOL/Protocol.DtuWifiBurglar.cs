/*
 * Queries a battery pack through SyvivioCmd.SendCommand for DTU, Bluetooth, Wi-Fi, peak-record,
 * parallel-group and anti-theft data, decodes each reply by fixed byte offsets, and stores the
 * results in the static DtuData, WifiData and BmsData holders. Each method sends a command code
 * with a small payload; where one command both reads and writes, 0x55 as the first byte reads and
 * 0xAA writes. A call counts as good only when the returned tuple's first item is true and its
 * second is zero; the third item is the byte payload, walked with a running offset. Two-byte
 * numbers are big-endian, because C# evaluates operands left to right and hi*256+lo therefore
 * reads the high byte first. The methods keep no state of their own and report only a bool, so
 * callers read the decoded values from the shared holders afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;

namespace BMS_TOOL
{
    internal partial class Protocol
    {
        /// <summary>
        /// Reads the DTU status block with command 0xD9 into DtuData. The payload needs at least
        /// 112 bytes: five ASCII strings at 0–69, one byte passed over at 70, four three-byte
        /// versions at 71–82, a 12-byte compile time, a hemisphere code and two coordinates at
        /// 95–103, then one status byte each at 104–111. A too-short reply makes an index throw,
        /// and the catch turns that into false while keeping the fields decoded so far.
        /// </summary>
        public static bool GetDtuInfo_V30(int pack_addr)
        {
            // Only these fields are blanked first. DtuProtocolVersion, the coordinates,
            // PlatformConnect, SignalIntensity, ACC_State, GPS_Type and T_SmartConnect keep their
            // previous values until a reply reaches them.
            DtuData.DtuFirm = "";
            DtuData.DtuType = "";
            DtuData.IMEI = "";
            DtuData.ICCID = "";
            DtuData.IMSI = "";
            DtuData.DtuSoftVersion = "";
            DtuData.DtuHardVersion = "";
            DtuData.CompileTime = "";
            DtuData.GPS_Switch = "";
            DtuData.LocationForGPS = "";
            DtuData.StateForSIM = "";
            DtuData.NetworkFormat = "";
            DtuData.PlatformProtocolVersion = "";

            // Sends the read marker 0x55. GetWifiInfo sends this same request and decodes the
            // reply with a different layout.
            var ret = SyvivioCmd.SendCommand(pack_addr, 0xD9, new byte[] { 0x55 }, 150, 300, 3);
            if ((ret.Item1 == true) && (ret.Item2 == 0))
            {
                try
                {
                    int addr = 0;
                    // When the payload is short, Skip/Take return fewer bytes instead of throwing,
                    // so the string steps never fail; only the indexed reads further down can.
                    // Trailing NUL padding is removed after each string.
                    DtuData.DtuFirm = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(addr).Take(10).ToArray());
                    addr += 10;
                    DtuData.DtuFirm = DtuData.DtuFirm.Replace("\0", "");
                    DtuData.DtuType = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(addr).Take(10).ToArray());
                    addr += 10;
                    DtuData.DtuType = DtuData.DtuType.Replace("\0", "");
                    DtuData.IMEI = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(addr).Take(15).ToArray());
                    addr += 15;
                    DtuData.IMEI = DtuData.IMEI.Replace("\0", "");
                    DtuData.ICCID = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(addr).Take(20).ToArray());
                    addr += 20;
                    DtuData.ICCID = DtuData.ICCID.Replace("\0", "");
                    DtuData.IMSI = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(addr).Take(15).ToArray());
                    addr += 15;
                    DtuData.IMSI = DtuData.IMSI.Replace("\0", "");

                    // Byte 70 is skipped without being read.
                    addr += 1;
                    // Each version is three bytes shown as dotted decimal; for example 1, 2, 10
                    // gives "1.2.10".
                    DtuData.PlatformProtocolVersion = ret.Item3[addr++].ToString() + "." + ret.Item3[addr++].ToString() + "." + ret.Item3[addr++].ToString();
                    DtuData.DtuProtocolVersion = ret.Item3[addr++].ToString() + "." + ret.Item3[addr++].ToString() + "." + ret.Item3[addr++].ToString();
                    DtuData.DtuHardVersion = ret.Item3[addr++].ToString() + "." + ret.Item3[addr++].ToString() + "." + ret.Item3[addr++].ToString();
                    DtuData.DtuSoftVersion = ret.Item3[addr++].ToString() + "." + ret.Item3[addr++].ToString() + "." + ret.Item3[addr++].ToString();
                    // Unlike the strings above, the compile time keeps any NUL padding.
                    DtuData.CompileTime = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(addr).Take(12).ToArray());
                    addr += 12;

                    int EorW = ret.Item3[addr++];
                    float Longitude = 0;
                    float Latitude = 0;
                    // Each coordinate is a four-byte big-endian integer in units of 1/100000
                    // degree. Bytes 00 AD F3 40 give 11400000, which becomes 114 after the
                    // division below. The sum is computed as an int, so a first byte of 0x80 or
                    // more gives a negative value.
                    Longitude = (ret.Item3[addr++] << 24) + (ret.Item3[addr++] << 16) + (ret.Item3[addr++] << 8) + ret.Item3[addr++];
                    Latitude = (ret.Item3[addr++] << 24) + (ret.Item3[addr++] << 16) + (ret.Item3[addr++] << 8) + ret.Item3[addr++];
                    Longitude /= 100000;
                    Latitude /= 100000;
                    DtuData.Longitude = Longitude;
                    DtuData.Latitude = Latitude;


                    // The hemisphere code only chooses the letters. Longitude and Latitude are
                    // stored whatever the code is, and any code other than 1–4 produces the
                    // not-located text.
                    switch (EorW)
                    {
                        case 1:
                            DtuData.LocationForGPS = "E:" + Longitude.ToString() + "/N:" + Latitude.ToString();
                            break;
                        case 2:
                            DtuData.LocationForGPS = "E:" + Longitude.ToString() + "/S:" + Latitude.ToString();
                            break;
                        case 3:
                            DtuData.LocationForGPS = "W:" + Longitude.ToString() + "/N:" + Latitude.ToString();
                            break;
                        case 4:
                            DtuData.LocationForGPS = "W:" + Longitude.ToString() + "/S:" + Latitude.ToString();
                            break;
                        default:
                            DtuData.LocationForGPS = "未定位";
                            break;
                    }

                    // Bytes 104–106 are codes mapped to display text. An unknown value falls
                    // through to a generic error text and does not cause a failure.
                    int simcardstate = ret.Item3[addr++];
                    switch (simcardstate)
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
                        case 6:
                            DtuData.StateForSIM = "断开网络，等待休眠";
                            break;
                        default:
                            DtuData.StateForSIM = "其他错误";
                            break;
                    }

                    int networkformat = ret.Item3[addr++];
                    switch (networkformat)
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

                    int land = ret.Item3[addr++];
                    switch (land)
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

                    // Signal strength is stored as the raw byte, 0–255.
                    DtuData.SignalIntensity = ret.Item3[addr++];
                    int acc = ret.Item3[addr++];
                    switch (acc)
                    {
                        case 1:
                            DtuData.ACC_State = "故障";
                            break;
                        case 2:
                            DtuData.ACC_State = "静止";
                            break;
                        case 3:
                            DtuData.ACC_State = "移动";
                            break;
                        case 0xff:
                            DtuData.ACC_State = "无";
                            break;
                        default:
                            DtuData.ACC_State = "其他错误";
                            break;
                    }

                    // The GPS switch byte is read in place, and the offset is advanced separately
                    // below.
                    if (ret.Item3[addr] == 0)
                    {
                        DtuData.GPS_Switch = "关闭";
                    }
                    else if (ret.Item3[addr] == 1)
                    {
                        DtuData.GPS_Switch = "开启";
                    }
                    else
                    {
                        DtuData.GPS_Switch = "错误";
                    }
                    addr++;
                    int gpstype = ret.Item3[addr++];
                    switch (gpstype)
                    {
                        case 1:
                            DtuData.GPS_Type = "GPS/BD";
                            break;
                        case 2:
                            DtuData.GPS_Type = "LBS";
                            break;
                        case 3:
                            DtuData.GPS_Type = "BD";
                            break;
                        case 0xff:
                            DtuData.GPS_Type = "无";
                            break;
                        default:
                            DtuData.GPS_Type = "其他错误";
                            break;
                    }

                    // For codes 0, 2, 3 and any unknown code, the number appears in the text; for
                    // example 7 becomes the error text followed by "(7)".
                    int tsmart = ret.Item3[addr++];
                    switch (tsmart)
                    {
                        case 0:
                            DtuData.T_SmartConnect = "未登陆(0)";
                            break;
                        case 1:
                            DtuData.T_SmartConnect = "登录成功";
                            break;
                        case 2:
                            DtuData.T_SmartConnect = "连接平台失败(2)";
                            break;
                        case 3:
                            DtuData.T_SmartConnect = "获取秘钥失败(3)";
                            break;
                        default:
                            DtuData.T_SmartConnect = "其他错误(" + tsmart.ToString() + ")";
                            break;
                    }
                    
                }
                catch
                {
                    return false;
                }

                // True means the whole layout was decoded. False covers both a failed command and
                // a payload too short for the layout.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads Bluetooth module status with command 0xD1 into DtuData: a state byte at 0, the MAC
        /// at 1–6, hardware and software versions at 7–12, and firmware text at 13–22. The Blu
        /// fields are blanked first, so after a failure they are empty or only partly filled. Any
        /// exception, including one from a short payload, returns false.
        /// </summary>
        public static bool GetBluetoothInfo_V30(int pack_addr)
        {
            try
            {
                DtuData.BluState = "";
                DtuData.BluMAC = "";
                DtuData.BluSoftVersion = "";
                DtuData.BluHardVersion = "";
                DtuData.BluFirm = "";

                byte[] resp = new byte[1];
                resp[0] = 0x55;

                var ret = SyvivioCmd.SendCommand(pack_addr, 0xD1, resp, 150, 200, 3);
                if ((ret.Item1 == true) && (ret.Item2 == 0))
                {
                    //0 状态
                    //Bit0=0 无APP，Bit0=1 有APP；
                    //Bit1=0 无BMS， Bit1=1 有BMS；
                    //Bit2=0 无验证， Bit2=1 有验证；
                    //Bit3=0 无蓝牙， Bit3=1 有蓝牙；
                    DtuData.BluState = (ret.Item3[0] & 0x01) == 0 ? "无APP," : "";
                    DtuData.BluState += (ret.Item3[0] & 0x02) == 0 ? "无BMS," : "";
                    DtuData.BluState += (ret.Item3[0] & 0x08) == 0 ? "无蓝牙," : "";
                    // Bits 4 and 5 are examined only when bit 2 is set. Each missing part from
                    // bits 0, 1 and 3 adds its text with a trailing comma before this phrase. So
                    // 0x3F gives only the text for both APP and cabinet authenticated, while 0x04
                    // gives the three missing-part texts and then the generic success text.
                    if ((ret.Item3[0] & 0x04) == 0)
                    {
                        DtuData.BluState += "无鉴权";
                    }
                    else
                    {
                        if ((ret.Item3[0] & 0x10) == 0x10 && (ret.Item3[0] & 0x20) == 0x00)
                        {
                            DtuData.BluState += "APP鉴权成功";
                        }
                        else if ((ret.Item3[0] & 0x10) == 0x00 && (ret.Item3[0] & 0x20) == 0x20)
                        {
                            DtuData.BluState += "换电柜鉴权成功";
                        }
                        else if ((ret.Item3[0] & 0x30) == 0x30)
                        {
                            DtuData.BluState += "APP、换电柜鉴权成功";
                        }
                        else
                        {
                            DtuData.BluState += "鉴权成功";
                        }
                    }

                    //1-6 蓝牙地址
                    DtuData.BluMAC = "";
                    // Each of bytes 1–6 becomes two upper-case hex digits followed by a colon, and
                    // the last colon is removed afterwards, giving for example
                    // "0A:1B:2C:3D:4E:5F".
                    for (int i = 0; i < 6; i++)
                    {
                        DtuData.BluMAC += ((ret.Item3[1 + i]).ToString("X2")) + ":";
                    }
                    DtuData.BluMAC = DtuData.BluMAC.Remove(DtuData.BluMAC.Length - 1, 1);
                    //7-9 蓝牙硬件版本号
                    DtuData.BluHardVersion = ret.Item3[7].ToString() + "." + ret.Item3[8].ToString() + "." + ret.Item3[9].ToString();
                    //10-12 蓝牙软件版本号
                    DtuData.BluSoftVersion = ret.Item3[10].ToString() + "." + ret.Item3[11].ToString() + "." + ret.Item3[12].ToString();
                    //13-22 蓝牙固件
                    DtuData.BluFirm = System.Text.Encoding.Default.GetString(ret.Item3.Skip(13).Take(10).ToArray());
                    // The firmware text is decoded with Encoding.Default rather than the ASCII
                    // decoding used for the DTU strings, and its NUL padding is stripped.
                    DtuData.BluFirm = DtuData.BluFirm.Replace("\0","");
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads ten peak records with command 49 and payload 0x55. Each record is 8 bytes: a
        /// two-byte big-endian value, then six bytes passed to gettime, 80 bytes in all. There is
        /// no try/catch here, so a short payload throws to the caller. BmsData.Peak must hold at
        /// least ten entries.
        /// </summary>
        public static bool GetPeak(int pack_addr)
        {
            var req = SyvivioCmd.SendCommand(pack_addr, 49, new byte[] { 0x55 }, 150, 200, 3);
        
            int addr = 0;
            if (req.Item1 && req.Item2 == 0)
            {
                // Records 0–2 keep the raw unsigned 16-bit value.
                BmsData.Peak[0].Value = req.Item3[addr++] * 256 + req.Item3[addr++];
                BmsData.Peak[0].Time = gettime(req.Item3.Skip(addr).Take(6).ToArray());
                addr += 6;

                BmsData.Peak[1].Value = req.Item3[addr++] * 256 + req.Item3[addr++];
                BmsData.Peak[1].Time = gettime(req.Item3.Skip(addr).Take(6).ToArray());
                addr += 6;

                BmsData.Peak[2].Value = (req.Item3[addr++] * 256 + req.Item3[addr++]);
                BmsData.Peak[2].Time = gettime(req.Item3.Skip(addr).Take(6).ToArray());
                addr += 6;

                // Record 3 is scaled by 1/100, so bytes 01 F4 (500) give 5.0.
                BmsData.Peak[3].Value = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 100.0;
                BmsData.Peak[3].Time = gettime(req.Item3.Skip(addr).Take(6).ToArray());
                addr += 6;

                // Record 4 is read as a signed 16-bit value, scaled by 1/100 and negated. Bytes 01
                // F4 give -5.0, and bytes FF 38 (-200) give 2.0.
                BmsData.Peak[4].Value = (short)(req.Item3[addr++] * 256 + req.Item3[addr++]) / 100.0 * -1;
                BmsData.Peak[4].Time = gettime(req.Item3.Skip(addr).Take(6).ToArray());
                addr += 6;

                // Records 5–9 subtract 2731 and then divide by 10. A raw 2981 gives 25.0, a raw
                // 2731 gives 0.0, and raw values below 2731 come out negative.
                BmsData.Peak[5].Value = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731.0) / 10.0;
                BmsData.Peak[5].Time = gettime(req.Item3.Skip(addr).Take(6).ToArray());
                addr += 6;

                BmsData.Peak[6].Value = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731.0) / 10.0;
                BmsData.Peak[6].Time = gettime(req.Item3.Skip(addr).Take(6).ToArray());
                addr += 6;

                BmsData.Peak[7].Value = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731.0) / 10.0;
                BmsData.Peak[7].Time = gettime(req.Item3.Skip(addr).Take(6).ToArray());
                addr += 6;

                BmsData.Peak[8].Value = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731.0) / 10.0;
                BmsData.Peak[8].Time = gettime(req.Item3.Skip(addr).Take(6).ToArray());
                addr += 6;

                BmsData.Peak[9].Value = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731.0) / 10.0;
                BmsData.Peak[9].Time = gettime(req.Item3.Skip(addr).Take(6).ToArray());
                addr += 6;



                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the same command as GetPeak but with 0xAA instead of 0x55. Only the reply status
        /// is checked; its payload is ignored.
        /// </summary>
        public static bool ClearPeak(int pack_addr)
        {
            var req = SyvivioCmd.SendCommand(pack_addr, 49, new byte[] { 0xaa }, 150, 200, 3);
            if (req.Item1 && req.Item2 == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Decodes the 0xD9 reply as the Wi-Fi layout into WifiData: the Wi-Fi MAC at 0–5, the
        /// Bluetooth MAC at 6–11, a 20-byte ASCII serial at 12–31, then signal, Wi-Fi state and
        /// Bluetooth state at 32–34. The request bytes are identical to GetDtuInfo_V30, so which
        /// decoder fits depends on the device that answers. A payload shorter than 35 bytes is
        /// caught and gives false.
        /// </summary>
        public static bool GetWifiInfo(int pack_addr)
        {
            var ret = SyvivioCmd.SendCommand(pack_addr, 0xD9, new byte[] { 0x55 }, 150, 300, 3);
            if ((ret.Item1 == true) && (ret.Item2 == 0))
            {
                try
                {
                    int addr = 0;
                    WifiData.WifiMac = "";
                    for (int i = 0; i < 6; i++)
                    {
                        WifiData.WifiMac += ((ret.Item3[addr++]).ToString("X2")) + ":";
                    }
                    // Drops the trailing colon. The Bluetooth MAC below is handled the same way.
                    WifiData.WifiMac = WifiData.WifiMac.Substring(0, WifiData.WifiMac.Length - 1);

                    WifiData.BluMac = "";
                    for (int i = 0; i < 6; i++)
                    {
                        WifiData.BluMac += ((ret.Item3[addr++]).ToString("X2")) + ":";
                    }
                    WifiData.BluMac = WifiData.BluMac.Substring(0, WifiData.BluMac.Length - 1);

                    // Unlike the DTU strings, the serial number is not stripped of NUL padding.
                    WifiData.SN = System.Text.Encoding.ASCII.GetString(ret.Item3.Skip(addr).Take(20).ToArray());
                    addr += 20;
                    // The signal byte is reinterpreted as signed, so 0xC4 becomes -60.
                    WifiData.WifiSignalIntensity = (sbyte)ret.Item3[addr++];
                    // Both state bytes are stored raw; they are not mapped to text here.
                    WifiData.WifiConnectState = ret.Item3[addr++];
                    WifiData.BluConnectState = ret.Item3[addr++];
                }
                catch
                {
                    return false;
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads a text parameter through command 0xBE with payload [0x55, cmd]. cmd is cast to a
        /// byte, so only its low 8 bits are sent. The whole reply payload is decoded with
        /// Encoding.Default, and NUL bytes are not trimmed. The third SendCommand argument is len +
        /// 8, so it grows with the requested field. On a failed command or any exception, value is
        /// set to an empty string and false is returned.
        /// </summary>
        public static bool GetGarmeLinASCII(int pack_addr, int cmd, int len, out string value)
        {
            try
            {
                byte[] data = new byte[2];
                data[0] = 0x55;
                data[1] = (byte)cmd;

                var ret = SyvivioCmd.SendCommand(pack_addr, 0xbe, data, len + 8, 200, 2);
                if ((ret.Item1 == true) && (ret.Item2 == 0))
                {
                    value = System.Text.Encoding.Default.GetString(ret.Item3);

                    return true;
                }
            }
            catch
            { }

            value = "";
            return false;
        }

        /// <summary>
        /// Writes a text parameter through command 0xBE with payload [0xAA, cmd, then exactly len
        /// text bytes]. The text is cut or zero-padded to len; for example, len 5 and "AB" send AA,
        /// cmd, 41 42 00 00 00.
        /// </summary>
        public static bool SetGarmeLinASCII(int pack_addr, int cmd, int len, string value)
        {
            // Exceptions are caught and reported as false. Examples are a null value with len
            // above zero, or a negative len, which fails either when the array is sized or when it
            // is indexed.
            try
            {
                byte[] data = new byte[len + 2];
                data[0] = 0xaa;
                data[1] = (byte)cmd;
                for (int i = 0; i < len; i++)
                {
                    // Each char is narrowed to the low 8 bits of its UTF-16 code unit, so
                    // characters beyond that range do not arrive intact.
                    if (i < value.Length)
                        data[i + 2] = (byte)value[i];
                    else
                        data[i + 2] = 0;
                }

                // Only the reply status matters here; the third argument is a fixed 8 instead of
                // scaling with len.
                var ret = SyvivioCmd.SendCommand(pack_addr, 0xbe, data, 8, 200, 2);
                if ((ret.Item1 == true) && (ret.Item2 == 0))
                {
                    return true;
                }
            }
            catch
            { }

            return false;
        }

        /// <summary>
        /// Reads the parallel-group summary with command 0x73 and an empty payload into
        /// BmsData.ParallelData. The first byte selects the layout. Version 1 reads 60 bytes;
        /// version 2 reads 62, adding an online count after ParallelNum and a flag byte at the end.
        /// For any other version only Version is stored and true is still returned, so the other
        /// fields keep their old values. A short payload throws and is caught as false.
        /// </summary>
        public static bool ReadParallelData(int pack_addr)
        {
            try
            {
                byte[] data = new byte[0];

                var req = SyvivioCmd.SendCommand(pack_addr, 0x73, data, 200, 300, 2);
                
                if (req.Item1 && req.Item2 == 0)
                {
                    int addr = 0;
                    BmsData.ParallelData.Version = req.Item3[addr++];
                    if(BmsData.ParallelData.Version == 1)
                    {
                        BmsData.ParallelData.ParallelNum = req.Item3[addr++];
                        // Pack voltage, voltage limits, SOC and SOH are scaled by 1/100.
                        // Capacities and current limits are scaled by 1/10. Cell voltages stay
                        // raw.
                        BmsData.ParallelData.PackVol = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 100.0;
                        // Current is a signed 16-bit value: bytes FF 9C are -100, which gives
                        // -10.0.
                        BmsData.ParallelData.PackCur = (short)(req.Item3[addr++] * 256 + req.Item3[addr++]) / 10.0;
                        BmsData.ParallelData.DCap = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 10.0;
                        BmsData.ParallelData.FullCap = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 10.0;
                        BmsData.ParallelData.RCap = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 10.0;
                        BmsData.ParallelData.Soc = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 100.0;
                        BmsData.ParallelData.Soh = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 100.0;
                        BmsData.ParallelData.ChgCurLimit = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 10.0;
                        BmsData.ParallelData.ChgVolLimit = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 100.0;
                        BmsData.ParallelData.DsgCurLimit = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 10.0;
                        BmsData.ParallelData.DsgVolLimit = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 100.0;
                        BmsData.ParallelData.CellVolMax = req.Item3[addr++] * 256 + req.Item3[addr++];
                        BmsData.ParallelData.CellVolMin = req.Item3[addr++] * 256 + req.Item3[addr++];
                        // Index fields join two bytes with "--", so 2 and 7 give "2--7". The first
                        // byte is read before the second because operands are evaluated left to
                        // right.
                        BmsData.ParallelData.CellVolMaxIndex = req.Item3[addr++]+"--"+ req.Item3[addr++];
                        BmsData.ParallelData.CellVolMinIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        // Temperatures subtract 2731 as an int and then divide by 10.0. A raw 2981
                        // gives 25.0, and a raw 2631 gives -10.0.
                        BmsData.ParallelData.CellTempMax = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731) / 10.0;
                        BmsData.ParallelData.CellTempMin = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731) / 10.0;
                        BmsData.ParallelData.CellTempMaxIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        BmsData.ParallelData.CellTempMinIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        BmsData.ParallelData.EnvTempMax = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731) / 10.0;
                        BmsData.ParallelData.EnvTempMin = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731) / 10.0;
                        BmsData.ParallelData.EnvTempMaxIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        BmsData.ParallelData.EnvTempMinIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        BmsData.ParallelData.MosTempMax = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731) / 10.0;
                        BmsData.ParallelData.MosTempMin = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731) / 10.0;
                        BmsData.ParallelData.MosTempMaxIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        BmsData.ParallelData.MosTempMinIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        BmsData.ParallelData.CycleMax = req.Item3[addr++] * 256 + req.Item3[addr++];
                        BmsData.ParallelData.CycleAvg = req.Item3[addr++] * 256 + req.Item3[addr++];
                    }
                    else if(BmsData.ParallelData.Version == 2)
                    {
                        BmsData.ParallelData.ParallelNum = req.Item3[addr++];
                        BmsData.ParallelData.ParalleOnlineNum = req.Item3[addr++];
                        BmsData.ParallelData.PackVol = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 100.0;
                        BmsData.ParallelData.PackCur = (short)(req.Item3[addr++] * 256 + req.Item3[addr++]) / 10.0;
                        BmsData.ParallelData.DCap = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 10.0;
                        BmsData.ParallelData.FullCap = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 10.0;
                        BmsData.ParallelData.RCap = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 10.0;
                        BmsData.ParallelData.Soc = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 100.0;
                        BmsData.ParallelData.Soh = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 100.0;
                        BmsData.ParallelData.ChgCurLimit = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 10.0;
                        BmsData.ParallelData.ChgVolLimit = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 100.0;
                        BmsData.ParallelData.DsgCurLimit = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 10.0;
                        BmsData.ParallelData.DsgVolLimit = (req.Item3[addr++] * 256 + req.Item3[addr++]) / 100.0;
                        BmsData.ParallelData.CellVolMax = req.Item3[addr++] * 256 + req.Item3[addr++];
                        BmsData.ParallelData.CellVolMin = req.Item3[addr++] * 256 + req.Item3[addr++];
                        BmsData.ParallelData.CellVolMaxIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        BmsData.ParallelData.CellVolMinIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        BmsData.ParallelData.CellTempMax = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731) / 10.0;
                        BmsData.ParallelData.CellTempMin = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731) / 10.0;
                        BmsData.ParallelData.CellTempMaxIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        BmsData.ParallelData.CellTempMinIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        BmsData.ParallelData.EnvTempMax = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731) / 10.0;
                        BmsData.ParallelData.EnvTempMin = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731) / 10.0;
                        BmsData.ParallelData.EnvTempMaxIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        BmsData.ParallelData.EnvTempMinIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        BmsData.ParallelData.MosTempMax = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731) / 10.0;
                        BmsData.ParallelData.MosTempMin = (req.Item3[addr++] * 256 + req.Item3[addr++] - 2731) / 10.0;
                        BmsData.ParallelData.MosTempMaxIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        BmsData.ParallelData.MosTempMinIndex = req.Item3[addr++] + "--" + req.Item3[addr++];
                        BmsData.ParallelData.CycleMax = req.Item3[addr++] * 256 + req.Item3[addr++];
                        BmsData.ParallelData.CycleAvg = req.Item3[addr++] * 256 + req.Item3[addr++];
                        // The system byte carries six flags: bit 7 charge enable, bit 6 discharge
                        // enable, bit 5 forced-charge request, bit 4 full-charge request, bit 1
                        // protection and bit 0 fault. Bits 2 and 3 are not decoded. For example,
                        // 0xC1 sets both enables and the fault flag.
                        int sys = req.Item3[addr++];
                        BmsData.ParallelData.IsChgEnable = ( (sys & 0x80) == 0x00) ? false: true;
                        BmsData.ParallelData.IsDsgEnable = ((sys & 0x40) == 0x00) ? false : true;
                        BmsData.ParallelData.IsForceChgRequest = ((sys & 0x20) == 0x00) ? false : true;
                        BmsData.ParallelData.IsFullChgRequest = ((sys & 0x10) == 0x00) ? false : true;
                        BmsData.ParallelData.IsSystemProtect = ((sys & 0x02) == 0x00) ? false : true;
                        BmsData.ParallelData.IsSystemFault = ((sys & 0x01) == 0x00) ? false : true;
                    }

                    return true;
                }
            }
            catch
            { }

            return false;
        }

        //恢复出厂设置
        public static bool RestoreFactorySetting(int pack_addr)
        {
            // EnableWrite is called first, then a 100 ms pause, then command 0xA3 with 0xF0. Only
            // the reply to the restore command decides the result.
            EnableWrite(pack_addr);
            System.Threading.Thread.Sleep(100);
            var req = SyvivioCmd.SendCommand(pack_addr, 0xA3, new byte[] { 0xF0 }, 8, 1300, 3);
            if (req.Item1 && req.Item2 == 0)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Sends the read request 02 02 00 0D with command 0x96 and takes two fields from the
        /// reply: bit 0x20 of byte 1 as the alarm switch, and bytes 25–26, big-endian, as the alarm
        /// time. GetGroyBurglar sends the same request and decodes other bits and bytes of it.
        /// pack_addr also indexes BmsData.Pack, so it must be a valid index there. Any exception
        /// gives false.
        /// </summary>
        public static bool GetComBurglarAlarm(int pack_addr)
        {
            try
            {
                var result = SyvivioCmd.SendCommand(pack_addr, 0x96, new byte[] { 0x02, 0x02, 0x00, 0x0D }, 100, 300, 3);
                if (result.Item1 && result.Item2 == 0)
                {
                    BmsData.Pack[pack_addr].ComBurglarAlarmFunc = ((result.Item3[1] & 0x20) > 0) ? true : false;
                    BmsData.Pack[pack_addr].ComBurglarAlarmTime = result.Item3[25] * 256 + result.Item3[26];
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Does a read-modify-write on the flag bytes. It reads bytes 1–2 with 02 02 00 01, changes
        /// only bit 0x20 of byte 1, and writes both bytes back with command 0x95. The other bits of
        /// byte 1 are kept, including the two that GetGroyBurglar reads. For example, 0x45 becomes
        /// 0x65 when enabling, and 0x65 becomes 0x45 when disabling. There is no catch, so a short
        /// first reply throws to the caller.
        /// </summary>
        public static bool SetComBurglarAlarmFunc(int pack_addr, bool enable)
        {
            var result = SyvivioCmd.SendCommand(pack_addr, 0x96, new byte[] { 0x02, 0x02, 0x00, 0x01 }, 8, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                // The byte array held in the returned tuple is changed in place, and its bytes 1
                // and 2 then form the end of the write payload.
                result.Item3[1] = enable ? (byte)(result.Item3[1] | 0x20) : (byte)(result.Item3[1] & (~0x20));

                result = SyvivioCmd.SendCommand(pack_addr, 0x95, new byte[] { 0x02, 0x02, 0x00, 0x01, 0x02, result.Item3[1], result.Item3[2] }, 8, 300, 3);
                if (result.Item1 && result.Item2 == 0)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Writes time as two big-endian bytes with command 0x95. Values above 65535 keep only
        /// their low 16 bits, so 70000 is sent as 11 70 and reads back as 4464. A negative time
        /// such as -1 is sent as 00 FF.
        /// </summary>
        public static bool SetComBurglarAlarmTime(int pack_addr, int time)
        {
            var result = SyvivioCmd.SendCommand(pack_addr, 0x95, new byte[] { 0x02, 0x0E, 0x00, 0x01, 0x02, (byte)(time / 256), (byte)time }, 8, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                return true;
            }
            else
                return false;
        }
        
        /// <summary>
        /// Reads bytes 1–2 of the reply to 00 00 00 01 as an unsigned big-endian count of tenths of
        /// a degree, stored as text with one decimal; raw 453 gives "45.3" and FF FF gives
        /// "6553.5". GroyAngle is cleared first, so it stays empty if the command fails or throws.
        /// </summary>
        public static bool GetGroyAngle(int pack_addr)
        {
            try
            {
                BmsData.Pack[pack_addr].GroyAngle = "";
                var result = SyvivioCmd.SendCommand(pack_addr, 0x96, new byte[] { 0x00, 0x00, 0x00, 0x01 }, 8, 300, 3);
                if (result.Item1 && result.Item2 == 0)
                {
                    double angle = result.Item3[1] * 256 + result.Item3[2];
                    BmsData.Pack[pack_addr].GroyAngle = (angle/10.0).ToString("#0.0");
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Decodes the same 0x96 reply as GetComBurglarAlarm. Bit 0x40 of byte 1 is the function
        /// switch and bit 0x80 is the charge mode. Bytes 21–22 are the charge time and bytes 23–24
        /// the lock time, both big-endian. Unlike GetComBurglarAlarm there is no catch, so a short
        /// reply or an out-of-range pack_addr throws to the caller.
        /// </summary>
        public static bool GetGroyBurglar(int pack_addr)
        {
            var result = SyvivioCmd.SendCommand(pack_addr, 0x96, new byte[] { 0x02, 0x02, 0x00, 0x0D }, 100, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                BmsData.Pack[pack_addr].GroyBurglarFunc = ((result.Item3[1] & 0x40) > 0) ? true : false;
                BmsData.Pack[pack_addr].GroyBurglarChgMode = ((result.Item3[1] & 0x80) > 0) ? true : false;
                BmsData.Pack[pack_addr].GroyBurglarChgTime = result.Item3[21]*256+result.Item3[22];
                BmsData.Pack[pack_addr].GroyBurglarLockTime = result.Item3[23] * 256 + result.Item3[24];
                return true;
            }
            else
                return false;
        }

    }
}
