/*
 * Reads and writes records, mileage, keys, product and company identifiers, server addresses,
 * function flag words and capacity totals on a device addressed by pack_addr. Each method builds a
 * payload, passes it to SyvivioCmd.SendCommand, and counts the reply as success only when Item1 is
 * true and Item2 is zero. The reply bytes in Item3 are parsed into shared static stores such as
 * History, DtuData, BmsData and UserRecordInfo, which callers read afterwards. Changes to the
 * function flag words go through the same order every time: GetFunction loads both words, the
 * chosen bits are changed, EnableWrite runs, then the write command is sent. The two IP setters
 * read the address back and succeed only if it matches what was written.
 */
using System;
using System.Linq;
using System.Text;
using WindowsFormsApplication1;

namespace BMS_TOOL
{
    partial class Protocol
    {
        /// <summary>
        /// 上传record数量
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <param name="str_type"></param>
        /// <returns></returns>
        public static bool GetRecordNum(int pack_addr, string str_type)
        {
            // Command 0x01 is sent for "运行履历", and any other string sends 0xF1, with an empty
            // payload. The count comes back big-endian in the first two reply bytes. For example,
            // bytes 0x01 and 0x2C give 1 * 256 + 44 = 300. The count is stored in
            // History.RunningNum or History.WarnningNum, and the same string test chooses which
            // one.
            byte[] nullData = new byte[0];
            byte cmd = 0;
            if (str_type == "运行履历")
            {
                cmd = 0x01;
            }
            else
            {
                cmd = 0xF1; //告警履历
            }

            Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, cmd, nullData, 10, 300, 3);
            if (rt.Item1 && ((rt.Item2 == 0)))
            {
                if (str_type == "运行履历")
                {
                    History.RunningNum = rt.Item3[0] * 256 + rt.Item3[1];
                }
                else
                {
                    History.WarnningNum = rt.Item3[0] * 256 + rt.Item3[1];
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// The record index is sent as two big-endian bytes, so index 300 becomes 0x01 0x2C. The
        /// command byte depends on the four type strings. The reply is decoded by the DecodeRecord_
        /// variant that matches History.Version, and that decoder's result becomes the return
        /// value.
        /// </summary>
        public static bool GetRecord(int pack_addr, int index, string str_type)
        {
            bool rt = false;
            byte[] sendData = { (byte)(index >> 8), (byte)(index) };
            byte cmd = 0;
            if (str_type == "运行履历")
            {
                cmd = 3;
            }
            else if (str_type == "告警履历")
            {
                cmd = 243;
            }
            else if (str_type == "拓邦运行履历")
            {
                cmd = 0x40;
            }
            else if (str_type == "拓邦告警履历")
            {
                cmd = 0x41;
            }
            // IsParam is cleared before any request, so it stays false even when every attempt
            // fails.
            History.IsParam = false;
            // Versions "02", "04", "08" and "10" pass 136 as the size argument. Every other
            // version, including "DM", "D0" and unknown values, passes 180. Adding a new version
            // may mean updating both this test and the decoder chain below.
            int size = ((History.Version == "02") || (History.Version == "04") || (History.Version == "08") || 
                (History.Version == "10") )?136:180;
            // There are up to three attempts. The first good reply is decoded and the loop breaks,
            // so rt holds the decoder's result. A failed attempt resets rt to false, and the next
            // attempt then runs.
            for (int i = 0; i < 3; i++)
            {
                Tuple<bool, byte, byte[]> data = SyvivioCmd.SendCommand(pack_addr, cmd, sendData, size, 300, 1);
                if (data.Item1 && ((data.Item2 == 0)))
                {
                    if (History.Version == "01")
                    {
                        rt = DecodeRecord_01(data.Item3);
                    }
                    else if ((History.Version == "02") || (History.Version == "04"))
                    {
                        rt = DecodeRecord_02(data.Item3);
                    }
                    else if ((History.Version == "05"))
                    {
                        rt = DecodeRecord_05(data.Item3);
                    }
                    else if ((History.Version == "06"))
                    {
                        rt = DecodeRecord_06(data.Item3);
                    }
                    else if ((History.Version == "07"))
                    {
                        rt = DecodeRecord_07(data.Item3);
                    }
                    else if ((History.Version == "08"))
                    {
                        rt = DecodeRecord_08(data.Item3);
                    }
                    else if ((History.Version == "09"))
                    {
                        rt = DecodeRecord_09(data.Item3);
                    }
                    else if ((History.Version == "10"))
                    {
                        rt = DecodeRecord_10(data.Item3);
                    }
                    else if ((History.Version == "DM") ||(History.Version == "D0"))
                    {
                        // "DM" and "D0" share the same decoder. Any version not matched above
                        // falls through to DecodeRecord_Other.
                        rt = DecodeRecord_DM(data.Item3);
                    }
                    else
                    {
                        rt = DecodeRecord_Other(data.Item3);
                    }
                    break;
                }
                rt = false;
            }

            return rt;
        }

        /// <summary>
        /// 清除履历
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <param name="str_type"></param>
        /// <returns></returns>
        public static bool ClearRecord(int pack_addr, string str_type)
        {
            // This pairs with GetRecordNum: "运行履历" sends 0x02 and any other string sends 0xF2,
            // with an empty payload. Only the status of the reply is checked, and its contents are
            // ignored.
            byte[] nullData = new byte[0];
            byte cmd = 0;
            if (str_type == "运行履历")
            {
                cmd = 0x02;
            }
            else
            {
                cmd = 0xF2; //告警履历
            }

            Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, cmd, nullData, 8, 300, 3);
            if (rt.Item1 && ((rt.Item2 == 0)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置里程
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool SetMileage(int pack_addr, int value)
        {
            // The payload is marker 0xAA, then value as four big-endian bytes, then 0xFF. For
            // example, value 1000 (0x000003E8) is sent as AA 00 00 03 E8 FF. SetGpsSwitch uses the
            // same command 0x30 but puts 0xFF in the four value positions and its switch byte
            // last.
            byte[] sendData = { 0xAA,
                (byte)(value>>24),(byte)(value>>16),(byte)(value>>8),(byte)value,
                0xFF,
            };
            Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0x30, sendData, 
                10, 500, 3);
            if (rt.Item1 && ((rt.Item2 == 0)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// GPS开关
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <param name="bitAll"></param>
        /// <param name="bitGps"></param>
        /// <param name="bitBds"></param>
        /// <param name="bitLbs"></param>
        /// <returns></returns>
        public static bool SetGpsSwitch(int pack_addr, bool bitAll, bool bitGps, bool bitBds, bool bitLbs)
        {
            // Bit 7 holds bitAll and bits 0, 1 and 2 hold bitGps, bitBds and bitLbs. For example,
            // bitAll, bitGps and bitLbs true with bitBds false give 0x80 | 0x01 | 0x04 = 0x85.
            byte switcher = 0;
            switcher |= (bitAll ? (byte)(0x01 << 7) : (byte)0x00);
            switcher |= (bitGps ? (byte)0x01 : (byte)0x00);
            switcher |= (bitBds ? (byte)0x02 : (byte)0x00);
            switcher |= (bitLbs ? (byte)0x04 : (byte)0x00);

            byte[] sendData = { 0xAA,0xFF,0xFF,0xFF,0xFF,switcher,};
            Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0x30, sendData,
                10, 500, 3);
            if (rt.Item1 && ((rt.Item2 == 0)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取里程
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <returns></returns>
        public static bool GetMile(int pack_addr)
        {
            // The three DtuData strings are cleared first, so a failed read leaves them empty
            // rather than stale.
            try
            {
                DtuData.Mileage = "";
                DtuData.Displacement = "";
                DtuData.SearchStarNum = "";
                Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xDD, new byte[] { 0x55 },
                150, 200, 3);
                if (rt.Item1 && ((rt.Item2 == 0)))
                {
                    // && binds tighter than ||, so the test is true whenever bytes 2 and 3 are
                    // both 0xFF. In that case the mileage shows as "-" instead of a number.
                    if (rt.Item3[0] == 0xFF && rt.Item3[1] == 0xFF && rt.Item3[2] == 0xFF && rt.Item3[3] == 0xFF
                        || rt.Item3[2] == 0xFF && rt.Item3[3] == 0xFF)
                    {
                        DtuData.Mileage = "-";
                    }
                    else
                    {
                        // Bytes 0 to 3 form a big-endian 32-bit value. A reply shorter than four
                        // bytes throws an exception, which is caught below, and the method returns
                        // false.
                        DtuData.Mileage = ((rt.Item3[0] << 24) + (rt.Item3[1] << 16) + (rt.Item3[2] << 8) + rt.Item3[3]).ToString();
                    }

                    // Displacement and satellite count are only set when the reply is long enough
                    // to hold them. Otherwise they stay as the empty strings set above.
                    if (rt.Item3.Length > 5)
                        DtuData.Displacement = ((rt.Item3[4] << 8) + rt.Item3[5]).ToString();
                    if (rt.Item3.Length > 7)
                        DtuData.SearchStarNum = ((rt.Item3[6] << 8) + rt.Item3[7]).ToString();

                    return true;
                }
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// 设置里程
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <param name="mile1"></param>
        /// <param name="mile2"></param>
        /// <returns></returns>
        public static bool SetMile(int pack_addr, int mile1, int mile2, int mile3)
        {
            try
            {
                // mile1 is sent as four big-endian bytes, and mile2 and mile3 as two each, so only
                // their low 16 bits are sent. The total is 9 bytes with the 0xAA marker, which
                // command 0xDD tells apart from the single 0x55 byte that GetMile sends.
                byte[] sendData = { 0xAA, (byte)(mile1 >> 24), (byte)(mile1 >> 16), (byte)(mile1 >> 8), (byte)(mile1),
                            (byte)(mile2 >> 8), (byte)(mile2),(byte)(mile3 >> 8), (byte)(mile3)};

                // The cached mileage is cleared so the next GetMile result is shown fresh, whether
                // or not this write succeeds.
                DtuData.Mileage = "";
                Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xDD, sendData,
                    8, 200, 3);
                if (rt.Item1 && ((rt.Item2 == 0)))
                {
                    return true;
                }
            }
            catch
            {

            }
            return false;
        }
        /// <summary>
        /// Command 0xDF with payload 0x55 reads the key. The whole reply is decoded with the system
        /// default encoding, and NUL characters are removed, so padding does not appear in
        /// SecretKey.
        /// </summary>
        public static bool GetSecret(int pack_addr)
        {
            try
            {
                Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xDF, new byte[] { 0x55 },
                24, 200, 3);
                if (rt.Item1 && ((rt.Item2 == 0)))
                {
                    BmsData.Pack[pack_addr].SecretKey = Encoding.Default.GetString(rt.Item3);
                    BmsData.Pack[pack_addr].SecretKey = BmsData.Pack[pack_addr].SecretKey.Replace("\0", "");
                    return true;
                }
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// The payload is 0xAA followed by exactly 16 bytes: the UTF-8 bytes of str, cut at 16 or
        /// padded with zeros. A character whose UTF-8 bytes cross the 16-byte limit is sent only in
        /// part.
        /// </summary>
        public static bool SetSecret(int pack_addr, string str)
        {
            try
            {
                byte[] sendData = new byte[17];
                sendData[0x00] = 0xAA;
                byte[] data = Encoding.UTF8.GetBytes(str);
                for (int i = 0; i < 16; i++)
                {
                    if (i < data.Length)
                    {
                        sendData[(1 + i)] = data[i];
                    }
                    else
                    {
                        sendData[(1 + i)] = 0x00;
                    }
                }

                Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xDF, sendData,
                8, 200, 3);
                if (rt.Item1 && ((rt.Item2 == 0)))
                {
                    return true;
                }
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// This is a two-step exchange on command 0xFF. It reads 16 bytes with payload 0x55,
        /// derives a 16-bit value from them, and sends that value back after 0xAA.
        /// </summary>
        public static bool EnableWrite(int pack_addr)
        {
            // For the listed HD modes this returns false without touching the device unless the
            // project is ZALDATIA_HD_PROJECT.
            if ((ProjectInfo.Name != EnumProjectName.ZALDATIA_HD_PROJECT)
                && ((BmsData.BmsMode == EnumBmsMode.HD10_V1) || (BmsData.BmsMode == EnumBmsMode.HD15_V1)
                || (BmsData.BmsMode == EnumBmsMode.HD30_V1) || (BmsData.BmsMode == EnumBmsMode.HD30_V2)
                || (BmsData.BmsMode == EnumBmsMode.HD30_V3) || (BmsData.BmsMode == EnumBmsMode.HD35_V1)
                || (BmsData.BmsMode == EnumBmsMode.HD40_V1) || (BmsData.BmsMode == EnumBmsMode.HD50_V1)
                || (BmsData.BmsMode == EnumBmsMode.HD50_V2))
                )
            {
                return false;
            }
            Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xFF, new byte[] { 0x55 }, 16,
             300, 3);
            if (rt.Item1 && ((rt.Item2 == 0)))
            {
                // The sum of all reply bytes modulo 5 chooses one of five checks. For example,
                // bytes that add up to 1027 give 1027 % 5 = 2, so the third option runs.
                int sum = 0;
                for (int i = 0; i < rt.Item3.Length; i++)
                {
                    sum += (int)rt.Item3[i];
                }

                sum = sum % 5;

                ushort sel_crc = 0;
                switch (sum)
                {
                    case 0:
                        sel_crc = (ushort)ucCheckCrc8("8540", rt.Item3);
                        break;
                    case 1:
                        sel_crc = (ushort)ucCheckCrc8("8210", rt.Item3);
                        break;
                    case 2:
                        sel_crc = (ushort)ucCheckCrc8("864321", rt.Item3);
                        break;
                    case 3:
                        sel_crc = (ushort)crc16(rt.Item3);
                        break;
                    case 4:
                        sel_crc = (ushort)CheckSum(rt.Item3);
                        break;
                    default:
                        sel_crc = (ushort)CheckSum(rt.Item3);
                        break;
                }

                // The derived value is sent high byte first. The method returns true only if both
                // the read and this reply succeed.
                rt = SyvivioCmd.SendCommand(pack_addr, 0xFF,
                        new byte[] { 0xAA, (byte)(sel_crc >> 8), (byte)(sel_crc) },
                        8, 300, 3);
                if (rt.Item1 && ((rt.Item2 == 0)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 读取使用记录
        /// </summary>
        /// <returns></returns>
        public static bool GetUseRecord(int pack_addr, int index)
        {
            // The payload is 0x55 plus the low byte of index. The reply starts with one count
            // byte, followed by 43-byte records: index (1), event code (1), time (6), serial (20)
            // and IMEI (15).
            Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xDE, new byte[] { 0x55, (byte)(index) }, 200, 300, 3);
            if (rt.Item1 && ((rt.Item2 == 0)))
            {
                try
                {
                    int index1 = 0;
                    // The list is cleared before parsing. If an exception is thrown partway
                    // through, the list keeps the records read so far and the method returns
                    // false.
                    UserRecordInfo.ListUserRecord.Clear();
                    UserRecordInfo.RecordNum = rt.Item3[index1++];
                    // The loop count uses integer division of the bytes after the count byte, so a
                    // partial record at the end is ignored. For example, an 88-byte reply gives 87
                    // / 43 = 2 records.
                    for (int i = 0; i < (rt.Item3.Length - 1) / 43; i++)
                    {
                        var oneRecord = new UserRecordInfo.UserRecordType();

                        oneRecord.Index = rt.Item3[index1++];
                        // Codes 1 to 5 map to fixed event labels. Any other code is stored as
                        // "解析错误" and parsing continues.
                        switch (rt.Item3[index1++])
                        {
                            case 1:
                                oneRecord.Event = "BMS生产记录";
                                break;
                            case 2:
                                oneRecord.Event = "PACK生产记录";
                                break;
                            case 3:
                                oneRecord.Event = "BMS断电记录";
                                break;
                            case 4:
                                oneRecord.Event = "DTU更换记录";
                                break;
                            case 5:
                                oneRecord.Event = "BMS返工记录";
                                break;
                            default:
                                oneRecord.Event = "解析错误";
                                break;
                        }

                        // The year byte is added to 2000 and padded to four digits, and month,
                        // day, hour, minute and second are padded to two. For example, month byte
                        // 3 becomes "03".
                        oneRecord.Time = (2000 + rt.Item3[index1++]).ToString("#0000") + "-" +
                            rt.Item3[index1++].ToString("#00") + "-" +
                            rt.Item3[index1++].ToString("#00") + " " +
                            rt.Item3[index1++].ToString("#00") + ":" +
                            rt.Item3[index1++].ToString("#00") + ":" +
                            rt.Item3[index1++].ToString("#00");
                        // The serial and IMEI are read as fixed-width ASCII fields without
                        // trimming, so any padding bytes stay in the strings.
                        oneRecord.BmsSn = Encoding.ASCII.GetString(rt.Item3.Skip(index1).Take(20).ToArray());
                        index1 += 20;
                        oneRecord.DtuImei = Encoding.ASCII.GetString(rt.Item3.Skip(index1).Take(15).ToArray());
                        index1 += 15;

                        UserRecordInfo.ListUserRecord.Add(oneRecord);
                    }

                    return true;
                }
                catch
                {

                }
            }
            return false;
        }



        /// <summary>
        /// Both version fields are cleared first, so a failed read leaves them empty. Only the
        /// first reply byte is used, written as two hex digits, so 0x1A becomes "1A". The same text
        /// goes to the pack entry and to the global BmsParamVersion.
        /// </summary>
        public static bool GetParamVersion(int pack_addr)
        {
            BmsData.BmsParamVersion = "";
            BmsData.Pack[pack_addr].ParamVersion = "";
            Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0x80, new byte[] { },
                9, 500, 3);
            if (rt.Item1 && ((rt.Item2 == 0)))
            {
                try
                {
                    BmsData.Pack[pack_addr].ParamVersion = rt.Item3[0].ToString("X2");
                    BmsData.BmsParamVersion = rt.Item3[0].ToString("X2");
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// The product code is the 12 ASCII bytes that follow the first two reply bytes, with NULs
        /// removed. Take returns fewer bytes when the reply is short, so a short reply gives a
        /// shorter code rather than an exception.
        /// </summary>
        public static bool GetBmsProductCode(int pack_addr)
        {
            BmsData.Pack[pack_addr].ProductCode = "";
            Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xD0, new byte[] { 0x55, },
                150, 300, 3);
            if (rt.Item1 && ((rt.Item2 == 0)))
            {
                try
                {
                    BmsData.Pack[pack_addr].ProductCode = Encoding.ASCII.GetString(rt.Item3.Skip(2).Take(12).ToArray());
                    BmsData.Pack[pack_addr].ProductCode = BmsData.Pack[pack_addr].ProductCode.Replace("\0", "");
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Command 0xD4 with 0x55 reads three 32-byte fields at offsets 0, 32 and 64. Only
        /// CompanyID has spaces and NULs removed, so the two product IDs keep any padding they
        /// contain.
        /// </summary>
        public static bool GetProductID(int pack_addr)
        {
            try
            {
                DtuData.DefaultProductID = "";
                DtuData.NewProductID = "";
                DtuData.CompanyID = "";

                byte[] sendData = new byte[] { 0x55 };
                Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xD4, sendData, 105, 300, 3);
                if (rt.Item1 && ((rt.Item2 == 0)))
                {
                    DtuData.DefaultProductID = Encoding.Default.GetString(rt.Item3.Skip(0).Take(32).ToArray());
                    DtuData.NewProductID = Encoding.Default.GetString(rt.Item3.Skip(32).Take(32).ToArray());
                    DtuData.CompanyID = Encoding.Default.GetString(rt.Item3.Skip(64).Take(32).ToArray());
                    DtuData.CompanyID = DtuData.CompanyID.Replace(" ", "");
                    DtuData.CompanyID = DtuData.CompanyID.Replace("\0", "");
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
        /// 设置产品型号
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool SetDefaultProductID(int pack_addr, string id)
        {
            // The 0xCC marker on command 0xD4 selects the default product ID. SetNewProductID uses
            // 0xAA and SetCompanyID uses 0xBB on the same command. Each character is cast to byte,
            // so only its low 8 bits are sent.
            bool ret = false;
            byte[] sendData = new byte[33];
            sendData[0] = 0xCC;
            // The first 32 characters are copied; a shorter id is zero-padded.
            for (int i = 0; i < 32; i++)
            {
                sendData[1 + i] = (i < id.Length) ? (byte)(id[i]) : (byte)0x00;
            }

            Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xD4, sendData, 8, 500, 3);
            ret = rt.Item1 && ((rt.Item2 == 0)) ? true : false;

            return ret;
        }
        /// <summary>
        /// The layout is 0xAA, then 32 bytes of id cut or zero-padded, then a fixed 0x01 at index
        /// 33, for 34 bytes in total.
        /// </summary>
        public static bool SetNewProductID(int pack_addr, string id)
        {
            bool ret = false;
            byte[] sendData = new byte[34];
            sendData[0] = 0xAA;
            for (int i = 0; i < 32; i++)
            {
                if (i < id.Length)
                {
                    sendData[1 + i] = (byte)(id[i]);
                }
                else
                {
                    sendData[1 + i] = 0x00;
                }
            }
            sendData[33] = 0x01;

            Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xD4, sendData, 8, 300, 3);
            ret = rt.Item1 && ((rt.Item2 == 0)) ? true : false;

            return ret;
        }

        /// <summary>
        /// The layout is 0xBB followed by 32 bytes of id cut or zero-padded. GetProductID reads
        /// this value back from offset 64.
        /// </summary>
        public static bool SetCompanyID(int pack_addr, string id)
        {
            byte[] sendData = new byte[33];
            sendData[0] = 0xBB;
            for (int i = 0; i < 32; i++)
            {
                if (i < id.Length)
                {
                    sendData[1 + i] = (byte)(id[i]);
                }
                else
                {
                    sendData[1 + i] = 0x00;
                }
            }

            Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xD4, sendData, 8, 500, 3);
            if (rt.Item1 && ((rt.Item2 == 0)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// The address is cleared first, so a failed read leaves it empty. The whole reply is
        /// decoded with the system default encoding, and NULs are removed.
        /// </summary>
        public static bool GetTSmartIP(int pack_addr)
        {
            DtuData.TSmartIP = "";
            Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xD5, new byte[] { 0x55 },
            136, 300, 3);
            if (rt.Item1 && ((rt.Item2 == 0)))
            {
                try
                {
                    DtuData.TSmartIP = Encoding.Default.GetString(rt.Item3);
                    DtuData.TSmartIP = DtuData.TSmartIP.Replace("\0", "");
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The layout is 0xAA followed by exactly 128 bytes: each character's low byte, then zeros
        /// to fill. Characters past 128 are dropped.
        /// </summary>
        public static bool SetTSmartIP(int pack_addr, string ip)
        {
            byte[] sendData = new byte[129];
            sendData[0] = 0xAA;
            for (int i = 0; i < 128; i++)
            {
                if (i < ip.Length)
                {
                    sendData[i + 1] = (byte)(ip[i]);
                }
                else
                {
                    sendData[i + 1] = 0x00;
                }
            }
            Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xD5, sendData, 8, 500, 3);
            if (rt.Item1 && ((rt.Item2 == 0)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取IP
        /// </summary>
        /// <param name="productVer"></param>
        /// <param name="pack_addr"></param>
        /// <returns></returns>
        public static bool GetDtuIP(EnumBmsMode productVer, int pack_addr)
        {
            // The eight listed modes read with command 0xD3 and payload 0x55. All other modes use
            // 0xC4 with 0xF0 and pass 700 and 6 instead of 300 and 3. SetDtuIP tests the same
            // eight modes, so the two lists should be changed together.
            if (productVer == EnumBmsMode.HD30_V1 ||
                productVer == EnumBmsMode.HD30_V2 ||
                productVer == EnumBmsMode.HD30_V3 ||
                productVer == EnumBmsMode.HD35_V1 ||
                productVer == EnumBmsMode.HD40_V1 ||
                productVer == EnumBmsMode.HD50_V1 ||
                productVer == EnumBmsMode.HD50_V2 ||
                productVer == EnumBmsMode.JZ30_V2)
            {
                Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xd3, new byte[] { 0x55 },
                    136, 300, 3);
                if (rt.Item1 && ((rt.Item2 == 0)))
                {
                    try
                    {
                        DtuData.WordIP = Encoding.Default.GetString(rt.Item3);
                        DtuData.WordIP = DtuData.WordIP.Replace("\0", "");
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xc4, new byte[] { 0xf0 },
                 150, 700, 6);
                if (rt.Item1 && ((rt.Item2 == 0)))
                {
                    try
                    {
                        DtuData.WordIP = Encoding.Default.GetString(rt.Item3);
                        DtuData.WordIP = DtuData.WordIP.Replace("\0", "");
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// For the listed modes the write uses 0xD3 with 0xAA and a 128-byte zero-padded field. For
        /// other modes it uses 0xC3 with the raw characters and no marker or padding, so an empty
        /// ip sends an empty payload.
        /// </summary>
        public static bool SetDtuIP(EnumBmsMode productVer, int pack_addr, string ip)
        {
            string readIp = "";

            if (productVer == EnumBmsMode.JZ30_V2 ||
                productVer == EnumBmsMode.HD30_V1 ||
                productVer == EnumBmsMode.HD30_V2 ||
                productVer == EnumBmsMode.HD30_V3 ||
                productVer == EnumBmsMode.HD35_V1 ||
                productVer == EnumBmsMode.HD40_V1 ||
                productVer == EnumBmsMode.HD50_V1 ||
                productVer == EnumBmsMode.HD50_V2)
            {
                byte[] sendData = new byte[129];
                sendData[0] = 0xAA;
                for (int i = 0; i < 128; i++)
                {
                    if (i < ip.Length)
                    {
                        sendData[i + 1] = (byte)(ip[i]);
                    }
                    else
                    {
                        sendData[i + 1] = 0x00;
                    }
                }

                // After a successful write the address is read back the same way GetDtuIP reads
                // it. The method returns true only if the NUL-stripped text equals ip exactly.
                Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xD3, sendData, 8, 800, 3);
                if (rt.Item1 && ((rt.Item2 == 0)))
                {
                    rt = SyvivioCmd.SendCommand(pack_addr, 0xD3, new byte[] { 0x55 },
                        136, 500, 3);
                    if (rt.Item1 && ((rt.Item2 == 0)))
                    {
                        try
                        {
                            readIp = Encoding.Default.GetString(rt.Item3);
                            readIp = readIp.Replace("\0", "");
                            if (readIp == ip)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        catch
                        {

                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Each character is cast to byte, so only its low 8 bits are sent, and the payload
                // length equals ip.Length.
                byte[] sendData = new byte[ip.Length];
                for (int i = 0; i < ip.Length; i++)
                {
                    sendData[i] = (byte)(ip[i]);
                }

                Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xC3, sendData, 8, 800, 6);
                if (rt.Item1 && ((rt.Item2 == 0)))
                {
                    rt = SyvivioCmd.SendCommand(pack_addr, 0xc4, new byte[] { 0xf0 },
                        150, 800, 6);
                    if (rt.Item1 && ((rt.Item2 == 0)))
                    {
                        try
                        {
                            readIp = Encoding.Default.GetString(rt.Item3);
                            readIp = readIp.Replace("\0", "");
                            if (readIp == ip)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        catch
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// This reads two words starting at index 110, sent as 00 6E 00 02. The first reply byte is
        /// skipped, and Word1 and Word2 come from bytes 1-2 and 3-4, big-endian. Each flag is then
        /// taken from one bit of those words, and SetFunction uses the same bit masks.
        /// </summary>
        public static bool GetFunction(int pack_addr)
        {
            int index = 110;
            int words = 2;
            byte[] sendData = new byte[4] {
            (byte)((index>>8)),
            (byte)(index),
            (byte)((words>>8)),
            (byte)(words)};

            Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0x83, sendData,
                 150, 300, 3);
            if (rt.Item1 && ((rt.Item2 == 0)))
            {
                BmsData.Func.Word1 = rt.Item3[1] * 256 + rt.Item3[2];
                BmsData.Func.Word2 = rt.Item3[3] * 256 + rt.Item3[4];

                BmsData.Func.IsChgMatching = ((BmsData.Func.Word1 & 0x4000) == 0) ? false : true;
                BmsData.Func.IsStaticSleep = ((BmsData.Func.Word1 & 0x0002) == 0) ? false : true;
                BmsData.Func.IsArcProtect = ((BmsData.Func.Word2 & 0x0200) == 0) ? false : true;
                BmsData.Func.IsSocProtect = ((BmsData.Func.Word2 & 0x0080) == 0) ? false : true;
                BmsData.Func.IsFactoryPattern = ((BmsData.Func.Word2 & 0x4000) == 0) ? false : true;
                BmsData.Func.IsLimitCur = ((BmsData.Func.Word1 & (0x0001)) == 0) ? false : true;
                BmsData.Func.IsAntiTheft = ((BmsData.Func.Word2 & (0x0002)) == 0) ? false : true;
                BmsData.Func.IsDsgMatching = ((BmsData.Func.Word2 & (0x0008)) == 0) ? false : true;

                return true;
            }

            return false;
        }

        /// <summary>
        /// The current words are read first so that other bits are kept. funcIndex 0 changes Word1
        /// and 1 changes Word2. For example, index 3 with check true ORs in 0x0008, and with check
        /// false ANDs with ~0x0008. Any other funcIndex changes neither word, but both are still
        /// written.
        /// </summary>
        public static bool SetSingalFunc(int pack_addr, int funcIndex, int index, bool check)
        {
            if (GetFunction(pack_addr))
            {
                if (funcIndex == 0)
                {
                    BmsData.Func.Word1 = (check) ? BmsData.Func.Word1 | (0x0001 << index) :
                   BmsData.Func.Word1 & (~(0x0001 << index));
                }
                else if (funcIndex == 1)
                {
                    BmsData.Func.Word2 = (check) ? BmsData.Func.Word2 | (0x0001 << index) :
                   BmsData.Func.Word2 & (~(0x0001 << index));
                }
                int i = 110;
                int k = 2;
                // The write payload is index 110 and count 2 as big-endian pairs, a byte count of
                // 4, then Word1 and Word2, each high byte first.
                byte[] sendData = new byte[9] {
                    (byte)(i/256),   (byte)(i%256),
                    (byte)(k/256),   (byte)(k%256),
                    4,
                    (byte)(BmsData.Func.Word1>>8),   (byte)(BmsData.Func.Word1 % 256),
                    (byte)(BmsData.Func.Word2>>8),   (byte)(BmsData.Func.Word2 % 256),
                    };

                // EnableWrite runs before the 0x90 write, with a 100 ms pause after it, and its
                // return value is not checked.
                EnableWrite(pack_addr);
                System.Threading.Thread.Sleep(100);

                Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0x90, sendData,
                    150, 300, 3);
                if (rt.Item1 && ((rt.Item2 == 0)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Each flag sets its mask with OR or clears it with AND by 0xFFFF minus the mask. For
        /// example, Word1 0x4003 with charger_match false gives 0x4003 &amp; 0xBFFF = 0x0003. Bits
        /// not tied to a parameter keep the values just read by GetFunction.
        /// </summary>
        public static bool SetFunction(int pack_addr, bool charger_match, bool static_sleep,
            bool arc_protect, bool soc_protect, bool factory_pattern,
            bool anti_theft, bool dsg_match)
        {
            if (GetFunction(pack_addr))
            {
                BmsData.Func.Word1 = (charger_match) ? BmsData.Func.Word1 | 0x4000 :
                    BmsData.Func.Word1 & (0xffff - 0x4000);
                BmsData.Func.Word1 = (static_sleep) ? BmsData.Func.Word1 | 0x0002 :
                        BmsData.Func.Word1 & (0xffff - 0x0002);
                BmsData.Func.Word2 = (arc_protect) ? BmsData.Func.Word2 | 0x0200 :
                   BmsData.Func.Word2 & (0xffff - 0x0200);
                BmsData.Func.Word2 = (soc_protect) ? BmsData.Func.Word2 | 0x0080 :
                    BmsData.Func.Word2 & (0xffff - 0x0080);
                BmsData.Func.Word2 = (factory_pattern) ? BmsData.Func.Word2 | 0x4000 :
                    BmsData.Func.Word2 & (0xffff - 0x4000);
                BmsData.Func.Word2 = (anti_theft) ? BmsData.Func.Word2 | 0x0002 :
                    BmsData.Func.Word2 & (0xffff - 0x0002);
                BmsData.Func.Word2 = (dsg_match) ? BmsData.Func.Word2 | 0x0008 :
                    BmsData.Func.Word2 & (0xffff - 0x0008);

                int i = 110;
                int k = 2;
                byte[] sendData = new byte[9] {
                    (byte)(i/256),   (byte)(i%256),
                    (byte)(k/256),   (byte)(k%256),
                    4,
                    (byte)(BmsData.Func.Word1>>8),   (byte)(BmsData.Func.Word1 % 256),
                    (byte)(BmsData.Func.Word2>>8),   (byte)(BmsData.Func.Word2 % 256),
                    };

                // The order matches SetSingalFunc: read, change bits, EnableWrite, wait 100 ms,
                // then write with command 0x90.
                EnableWrite(pack_addr);
                System.Threading.Thread.Sleep(100);

                Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0x90, sendData,
                    150, 300, 3);
                if (rt.Item1 && ((rt.Item2 == 0)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The reply holds big-endian 32-bit totals: charge capacity, discharge capacity, then
        /// optionally charge and discharge energy. Each total is divided by 1000 after reading.
        /// productVer is not used.
        /// </summary>
        public static bool GetCapSum(EnumBmsMode productVer, int pack_addr)
        {
            try
            {
                byte[] sendData = { 0x55 };

                Tuple<bool, byte, byte[]> rt = SyvivioCmd.SendCommand(pack_addr, 0xCA, sendData,
                     150, 300, 3);
                if (rt.Item1 && ((rt.Item2 == 0)))
                {
                    int index = 0;
                    // All four totals are reset first, so a reply with only the two capacity
                    // values leaves both energy totals at 0.
                    BmsData.Pack[pack_addr].ChgCapSum = 0;
                    BmsData.Pack[pack_addr].DsgCapSum = 0;
                    BmsData.Pack[pack_addr].ChgEnergySum = 0;
                    BmsData.Pack[pack_addr].DsgEnergySum = 0;
                    BmsData.Pack[pack_addr].ChgCapSum = (rt.Item3[index++] << 24) + (rt.Item3[index++] << 16) + (rt.Item3[index++] << 8) + rt.Item3[index++];
                    BmsData.Pack[pack_addr].DsgCapSum = (rt.Item3[index++] << 24) + (rt.Item3[index++] << 16) + (rt.Item3[index++] << 8) + rt.Item3[index++];
                    // An energy total is read only when more bytes remain. A reply shorter than 8
                    // bytes throws an exception, which is caught below, and the method returns
                    // false with the totals already reset.
                    if (rt.Item3.Length > index)
                    {
                        BmsData.Pack[pack_addr].ChgEnergySum = (rt.Item3[index++] << 24) + (rt.Item3[index++] << 16) + (rt.Item3[index++] << 8) + rt.Item3[index++];
                    }
                    if (rt.Item3.Length > index)
                    {
                        BmsData.Pack[pack_addr].DsgEnergySum = (rt.Item3[index++] << 24) + (rt.Item3[index++] << 16) + (rt.Item3[index++] << 8) + rt.Item3[index++];
                    }
                    BmsData.Pack[pack_addr].ChgCapSum /= 1000; //0.001Ah
                    BmsData.Pack[pack_addr].DsgCapSum /= 1000; //0.001Ah


                    BmsData.Pack[pack_addr].ChgEnergySum /= 1000; //0.001KWh
                    BmsData.Pack[pack_addr].DsgEnergySum /= 1000; //0.001KWh
                    return true;
                }
            }
            catch
            {

            }

            return false;
        }
    }
}
