/*
 * Sends control and query commands to a battery pack addressed by pack_addr and copies decoded
 * replies into the shared BmsData.Pack entry for that address or into BmsData's mode fields. Every
 * method builds a small payload, sends it through the SendCommand helper (or a sibling helper),
 * and treats the exchange as successful only when Item1 is true and Item2 is zero. Item3 then
 * carries the reply bytes, which are read as big-endian 16-bit words. GetBmsMode stores
 * BmsData.BmsMode, and SetMos and SetSleep take an EnumBmsMode argument that picks their payload
 * layout, so a caller can pass the detected mode back into them.
 */
using System;
using System.Linq;
using System.Text;
using WindowsFormsApplication1;

namespace BMS_TOOL
{
    partial class Protocol
    {
        public static Tuple<bool,bool> GetCalibOffset(int pack_addr)
        {
            bool isOK1 = false, isOK2 = false;
            int inter_temp = 0;
            // Reply layout used below: byte 0 is skipped, bytes 1-2 are read, bytes 3-6 are
            // skipped, and fixed-width words follow from byte 7.
            Tuple<bool, byte, byte[]> ret =  SendCommandGetParam(pack_addr, 0xB6, 36, 300, 3);
            if (ret.Item1 && ret.Item2 == 0)
            {
                int index = 1;
                // C# evaluates operands left to right, so the first index++ reads the high byte
                // and the second the low byte. For example, bytes 0xFF, 0x9C give 65436, and the
                // short cast turns that into -100.
                inter_temp = (short)(ret.Item3[index++] * 256 + ret.Item3[index++]);
                index = 7;
                // Cells 0 to 15 occupy bytes 7 to 38. This leaves index at 39 for the pack offset.
                for (int i = 0; i < 16; i++)
                {
                    BmsData.Pack[pack_addr].Cell.Offset[i] = (short)(ret.Item3[index++] * 256 + ret.Item3[index++]);
                }
                // The pack offset is scaled by 1/100, so a raw -100 becomes -1.00. After this
                // read, index is 41 in both branches.
                BmsData.Pack[pack_addr].PackOffset = (short)(ret.Item3[index++] * 256 + ret.Item3[index++]) / 100.0;
                // The two branches read the same 24 bytes from index 41 with different meanings.
                // In this project's layout, the word at bytes 49-50 is the fifth cell temperature
                // rather than a balance temperature. The three temperature slots that the reply
                // leaves out are set to zero.
                if (ProjectInfo.Name == EnumProjectName.ZALDATIA_HD_PROJECT)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        // Temperature offsets are scaled by 1/10, so a raw -100 becomes -10.0.
                        BmsData.Pack[pack_addr].Temp.CellTemp[i].Offset = (short)(ret.Item3[index++] * 256 + ret.Item3[index++]) / 10.0;
                    }
                    BmsData.Pack[pack_addr].Temp.EnvTemp.Offset = (short)(ret.Item3[index++] * 256 + ret.Item3[index++]) / 10.0;
                    BmsData.Pack[pack_addr].Temp.MosTemp.Offset = (short)(ret.Item3[index++] * 256 + ret.Item3[index++]) / 10.0;
                    BmsData.Pack[pack_addr].Temp.IntTemp.Offset = (short)(ret.Item3[index++] * 256 + ret.Item3[index++]) / 10.0;
                    for (int i = 0; i < 3; i++)
                    {
                        BmsData.Pack[pack_addr].Temp.CellTemp[5+i].Offset = 0.0;
                    }
                }
                else
                {
                    // Bytes 41 to 48 hold cell temperatures 0 to 3. Balance, environment, MOS and
                    // internal temperatures follow, then cell temperatures 4 to 7 at bytes 57 to
                    // 64.
                    for (int i = 0; i < 4; i++)
                    {
                        BmsData.Pack[pack_addr].Temp.CellTemp[i].Offset = (short)(ret.Item3[index++] * 256 + ret.Item3[index++]) / 10.0;
                    }
                    BmsData.Pack[pack_addr].Temp.BalTemp.Offset = (short)(ret.Item3[index++] * 256 + ret.Item3[index++]) / 10.0;
                    BmsData.Pack[pack_addr].Temp.EnvTemp.Offset = (short)(ret.Item3[index++] * 256 + ret.Item3[index++]) / 10.0;
                    BmsData.Pack[pack_addr].Temp.MosTemp.Offset = (short)(ret.Item3[index++] * 256 + ret.Item3[index++]) / 10.0;
                    BmsData.Pack[pack_addr].Temp.IntTemp.Offset = (short)(ret.Item3[index++] * 256 + ret.Item3[index++]) / 10.0;
                    for (int i = 0; i < 4; i++)
                    {
                        BmsData.Pack[pack_addr].Temp.CellTemp[4 + i].Offset = (short)(ret.Item3[index++] * 256 + ret.Item3[index++]) / 10.0;
                    }
                }
                isOK1 = true;
            }
            // Only cells beyond the sixteenth need a second request. For example, Num 20 gives num
            // 4, and Num 16 or less gives 0. This request runs even if the first one failed.
            int num = BmsData.Pack[pack_addr].Cell.Num - 16 > 0 ? BmsData.Pack[pack_addr].Cell.Num - 16 : 0;
            if (num > 0)
            {
                // The cell count is sent as the third argument. The reply words start at byte 1,
                // like the first reply.
                ret = SendCommandGetParam(pack_addr, 0x100, num, 300, 3);
                if (ret.Item1 && ret.Item2 == 0)
                {
                    int index = 1;
                    for (int i = 0; i < num; i++)
                    {
                        // Values land in slots 16 and up, continuing after the 16 offsets filled
                        // from the first reply.
                        BmsData.Pack[pack_addr].Cell.Offset[16 + i] = (short)(ret.Item3[index++] * 256 + ret.Item3[index++]);
                    }
                    isOK2 = true;
                }
            }
            else
            {
                // No extra cells means nothing to read, so this half counts as successful.
                isOK2 = true;
            }

            // Item1 covers the main block of offsets and Item2 covers cells 17 and up. A caller can
            // tell a partial read from a full failure.
            return new Tuple<bool, bool>(isOK1, isOK2);
        }
        /// <summary>
        /// 设置MOS
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <returns></returns>
        public static bool SetMos(EnumBmsMode mode, int pack_addr, bool isCMos, bool Open)
        {
            // Modes in this list take a three-byte payload that starts with 0xAA. All other modes
            // take a two-byte payload. This list includes JZ20_V1, which SetSleep's list does not.
            if (mode == EnumBmsMode.HD30_V1
                || mode == EnumBmsMode.HD30_V2
                || mode == EnumBmsMode.HD30_V3
                || mode == EnumBmsMode.HD35_V1
                || mode == EnumBmsMode.HD40_V1
                || mode == EnumBmsMode.HD50_V1
                || mode == EnumBmsMode.HD50_V2
                || mode == EnumBmsMode.CN20_V1
                || mode == EnumBmsMode.CN30_V1
                || mode == EnumBmsMode.JZ20_V1
                || mode == EnumBmsMode.JZ30_V2)
            {
                byte[] data = new byte[3];
                data[0] = 0xAA;
                // The switch that isCMos selects gets 0x55 to open or 0xAA to close, and the other
                // switch's byte stays zero. For example, isCMos false with Open true gives {0xAA,
                // 0x00, 0x55}.
                data[1] = isCMos ? (Open ? (byte)0x55 : (byte)0xAA) : (byte)0x00;
                data[2] = isCMos ? (byte)0x00 : (Open ? (byte)0x55 : (byte)0xAA);
                Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xA0, data, 0x08, 300, 3);
                if (ret.Item1 && ret.Item2 == 0)
                {
                    return true;
                }
                return false;
            }
            else
            {
                byte[] data = new byte[2];
                // The older layout uses 0xF0 to open and 0x0F to close, again leaving the
                // unselected switch's byte at zero.
                data[0] = isCMos ? (Open ? (byte)0xF0 : (byte)0x0F) : (byte)0x00;
                data[1] = isCMos ? (byte)0x00 : (Open ? (byte)0xF0 : (byte)0x0F);
                Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xA0, data, 0x08, 300, 3);
                if (ret.Item1 && ret.Item2 == 0)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 蜂鸣器控制
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <param name="isOpen"></param>
        /// <returns></returns>
        public static bool SetBuzzer(int pack_addr, bool isOpen)
        {
            // This uses the same 0xA0 command as SetMos, with only the fourth byte set. No mode
            // check is made, so every device gets this four-byte form.
            byte data = isOpen ? (byte)0xAA : (byte)0x55;
            Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xA0, new byte[] { 0xAA, 0, 0, data }, 0x08, 300, 3);
            if (ret.Item1 && ret.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置休眠模式
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <param name="isDeepSleep"></param>
        /// <returns></returns>
        public static bool SetSleep(EnumBmsMode mode, int pack_addr, bool isDeepSleep = true)
        {
            // Listed modes get a six-byte payload whose second byte chooses deep sleep (0xAA) or
            // the other sleep kind (0xBB). Other modes get a single byte, and isDeepSleep has no
            // effect for them.
            if (mode == EnumBmsMode.HD30_V1
                || mode == EnumBmsMode.HD30_V2
                || mode == EnumBmsMode.HD30_V3
                || mode == EnumBmsMode.HD35_V1
                || mode == EnumBmsMode.HD40_V1
                || mode == EnumBmsMode.HD50_V1
                || mode == EnumBmsMode.HD50_V2
                || mode == EnumBmsMode.CN20_V1
                || mode == EnumBmsMode.CN30_V1
                || mode == EnumBmsMode.JZ30_V2)
            {
                byte data_h = isDeepSleep ? (byte)0xAA : (byte)0xBB;
                Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xA1, new byte[] { 0xAA, data_h, 0, 0, 0, 0 }, 0x08, 300, 3);
                if (ret.Item1 && ret.Item2 == 0)
                {
                    return true;
                }
                return false;
            }
            else
            {
                Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xA1, new byte[] { 0xf0 }, 0x08, 300, 3);
                if (ret.Item1 && ret.Item2 == 0)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 系统复位
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <returns></returns>
        public static bool SetReset(int pack_addr)
        {
            // Reset and DTU power share command 0x29 and differ only in the second payload byte.
            Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0x29, new byte[] { 0xAA, 0xAA }, 0x08, 300, 3);
            if (ret.Item1 && ret.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 开关DTU电源
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <param name="enable"></param>
        /// <returns></returns>

        public static bool SetDtuPower(int pack_addr, bool enable)
        {
            // 0xDD switches the power on and 0xCC switches it off. A failed exchange on either
            // path falls through to the shared false return.
            if (enable)
            {
                Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0x29, new byte[] { 0xAA, 0xDD }, 0x08, 300, 3);
                if (ret.Item1 && ret.Item2 == 0)
                {
                    return true;
                }
            }
            else
            {
                Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0x29, new byte[] { 0xAA, 0xCC }, 0x08, 300, 3);
                if (ret.Item1 && ret.Item2 == 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 解除温度告警
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <returns></returns>
        public static bool ReleaseWarning(int pack_addr)
        {
            Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0x05, new byte[] { 0xf0 }, 0x08, 300, 3);
            if (ret.Item1 && ret.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 接触器解锁
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <returns></returns>
        public static bool SystemUnlock(int pack_addr)
        {
            Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0x06, new byte[] { 0xaa, 0x01 }, 0x08, 300, 3);
            if (ret.Item1 && ret.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置BMS地址
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <param name="new_addr"></param>
        /// <returns></returns>
        public static bool SetBmsAddr(int pack_addr, int new_addr)
        {
            // The new address is cast to a byte, so only its low eight bits are sent. For example,
            // 257 is sent as 1.
            Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0x07, new byte[] { 0xaa, (byte)new_addr }, 0x08, 300, 2);
            if (ret.Item1 && ret.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置导线内阻
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <param name="index"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool SetWireResistance(int pack_addr, int index, int value)
        {
            // Index and value are each split into a high byte (division by 0x100) and a low byte
            // (the byte cast keeps the low eight bits). For example, index 300 becomes 0x01, 0x2C
            // and value 1234 becomes 0x04, 0xD2.
            Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0x82, new byte[] { 0xaa, (byte)(index / 0x100), (byte)(index / 0x01), (byte)(value / 0x100), (byte)(value / 0x01) }, 0x08, 300, 2);
            if (ret.Item1 && ret.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 查询导线内阻
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <returns></returns>
        public static bool GetWireResistance(int pack_addr)
        {
            // The same 0x82 command becomes a query when the payload is a single 0x55 instead of
            // the 0xaa-led set form.
            Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0x82, new byte[] { 0x55 }, 0x0c, 300, 2);
            if (ret.Item1 && ret.Item2 == 0)
            {
                // Unlike GetCalibOffset, this reply's data starts at byte 0. The index is read
                // unsigned, while the value is read signed and scaled by 1/10. For example, bytes
                // 00 05 00 7B give index 5 and value 12.3.
                BmsData.Pack[pack_addr].WireResistanceIndex = ret.Item3[0] * 0x100 + ret.Item3[1];
                BmsData.Pack[pack_addr].WireResistanceValue = (short)(ret.Item3[2] * 0x100 + ret.Item3[3]) / 10.0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查询BMS工程模式
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <returns></returns>
        public static bool GetBmsMode(int pack_addr)
        {
            string modeName = "";
            // BmsModeError is reset to the same string that the version checks below write on a
            // match. An earlier mismatch message therefore does not persist.
            BmsData.BmsModeError = "成功";
            // For this first project the mode is fixed without contacting the device, and the
            // method reports success at once.
            if (ProjectInfo.Name == EnumProjectName.GARMELIN_PROJECT)
            {
                BmsData.BmsMode = EnumBmsMode.CN_V1;
                return true;
            }
            else if (ProjectInfo.Name == EnumProjectName.STORE_ENERGY_PROJECT)
            {
                // The current mode is forced into the CN family before querying. If the query
                // below fails at the transfer level, BmsMode is then still a CN-family value.
                if (BmsData.BmsMode != EnumBmsMode.CN_V1
                    && BmsData.BmsMode != EnumBmsMode.CN_V2
                    && BmsData.BmsMode != EnumBmsMode.CN20_V1
                    && BmsData.BmsMode != EnumBmsMode.CN30_V1)
                {
                    BmsData.BmsMode = EnumBmsMode.CN_V1;
                }
            }
            bool is_OK = true;
            // The first probe asks for a mode name. Item1 false means no usable exchange, so the
            // method returns false and leaves BmsMode as it was.
            Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xfb, new byte[0], 0x12, 200, 2);
            if (ret.Item1)
            {
                if (ret.Item2 == 0)
                {
                    // The reply is decoded with the system default encoding, and NUL padding is
                    // stripped so that the switch compares only the visible text.
                    modeName = Encoding.Default.GetString(ret.Item3);
                    modeName = modeName.Replace("\0", "");
                    switch (modeName)
                    {
                        case "HD20.01":
                            BmsData.BmsMode = EnumBmsMode.HD30_V1;
                            break;
                        case "HD20.02":
                            BmsData.BmsMode = EnumBmsMode.HD30_V2;
                            break;
                        case "HD20.03":
                            BmsData.BmsMode = EnumBmsMode.HD30_V3;
                            break;
                        case "HD35.01":
                            BmsData.BmsMode = EnumBmsMode.HD35_V1;
                            break;
                        case "HD40.01":
                            BmsData.BmsMode = EnumBmsMode.HD40_V1;
                            break;
                        case "HD50.01":
                            BmsData.BmsMode = EnumBmsMode.HD50_V1;
                            break;
                        case "HD50.02":
                            BmsData.BmsMode = EnumBmsMode.HD50_V2;
                            break;
                        case "CN10.02":
                            BmsData.BmsMode = EnumBmsMode.CN_V2;
                            break;
                        case "CN20.01":
                            BmsData.BmsMode = EnumBmsMode.CN20_V1;
                            break;
                        case "CN30.01":
                            BmsData.BmsMode = EnumBmsMode.CN30_V1;
                            break;
                        case "JZ20.01":
                            BmsData.BmsMode = EnumBmsMode.JZ20_V1;
                            break;
                        case "JZ30.02":
                            BmsData.BmsMode = EnumBmsMode.JZ30_V2;
                            break;
                        // An unrecognised name still counts as success and falls back to HD30_V1.
                        default:
                            BmsData.BmsMode = EnumBmsMode.HD30_V1;
                            break;
                    }
                }
                else
                {
                    // A nonzero status on the name query leads to a second probe. A zero status on
                    // it marks an HD10/HD15 device, and a nonzero status marks a CN or JZ device
                    // depending on the project.
                    ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xc2, new byte[0], 0x0c, 100, 2);
                    if (ret.Item1)
                    {
                        if (ret.Item2 == 0)
                        {
                            ret = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0x04, new byte[0], 0x0c, 100, 2);
                            if (ret.Item1 && ret.Item2 == 0)
                            {
                                // A first reply byte of 2 selects HD15_V1. Any other byte, or a
                                // failed 0x04 exchange, selects HD10_V1.
                                if (ret.Item3[0] == 2)
                                {
                                    BmsData.BmsMode = EnumBmsMode.HD15_V1;
                                }
                                else
                                {
                                    BmsData.BmsMode = EnumBmsMode.HD10_V1;
                                }
                            }
                            else
                            {
                                BmsData.BmsMode = EnumBmsMode.HD10_V1;
                            }
                        }
                        else
                        {
                            // The store-energy and default branches both pick CN_V1. Only the
                            // base-station project picks JZ_V1.
                            if (ProjectInfo.Name == EnumProjectName.STORE_ENERGY_PROJECT)
                            {
                                BmsData.BmsMode = EnumBmsMode.CN_V1;
                            }
                            else if (ProjectInfo.Name == EnumProjectName.BASE_STATION_PROJECT)
                            {
                                BmsData.BmsMode = EnumBmsMode.JZ_V1;
                            }
                            else
                            {
                                BmsData.BmsMode = EnumBmsMode.CN_V1;
                            }
                        }
                    }
                    else
                    {
                        // If the second probe's transfer fails, the method returns false. The
                        // version checks below still run and may still set BmsModeError.
                        is_OK = false;
                    }
                }
                // On the fallback path modeName is still empty, so a mismatch message here shows
                // empty parentheses.
                if (ProjectInfo.Name == EnumProjectName.ZALDATIA_HD_PROJECT)
                {
                    if (!ProjectInfo.IsVersionCorrect())
                    {
                        BmsData.BmsModeError = "换电上位机不支持此BMS(" + modeName + ")";
                    }
                    else
                    {
                        BmsData.BmsModeError = "成功";
                    }
                }
                else if (ProjectInfo.Name == EnumProjectName.STORE_ENERGY_PROJECT)
                {
                    if (!ProjectInfo.IsVersionCorrect())
                    {
                        BmsData.BmsModeError = "储能上位机不支持此BMS(" + modeName + ")";
                    }
                    else
                    {
                        BmsData.BmsModeError = "成功";
                    }
                }
                else if (ProjectInfo.Name == EnumProjectName.BASE_STATION_PROJECT)
                {
                    if (!ProjectInfo.IsVersionCorrect())
                    {
                        BmsData.BmsModeError = "基站上位机不支持此BMS(" + modeName + ")";
                    }
                    else
                    {
                        BmsData.BmsModeError = "成功";
                    }
                }
            }
            else
            {
                is_OK = false;
            }
            return is_OK;
        }
        /// <summary>
        /// 查询HEX文件信息
        /// </summary>
        /// <param name="pack_addr"></param>
        /// <returns></returns>
        public static bool GetHexInfo(int pack_addr)
        {
            // The fields are cleared first, so a failed or short reply leaves empty strings rather
            // than values from an earlier pack read.
            BmsData.Pack[pack_addr].Sensor = "";
            BmsData.Pack[pack_addr].SoftVersion = "";
            BmsData.Pack[pack_addr].FactoryName = "";
            Tuple<bool, byte, byte[]> ret = WindowsFormsApplication1.SyvivioCmd.SendCmdYD1363(pack_addr, 33, 70, 81, new byte[] { 0x00 },200);
            if (ret.Item1 && ret.Item2 == 0)
            {
                try
                {
                    // Payload layout: bytes 0-19 sensor, 20-23 software version, 24-87 factory
                    // name. Take returns fewer bytes when the reply is shorter, so a short reply
                    // yields truncated strings rather than an exception.
                    BmsData.Pack[pack_addr].Sensor = Encoding.Default.GetString(ret.Item3.Skip(0).Take(20).ToArray());
                    BmsData.Pack[pack_addr].SoftVersion = Encoding.Default.GetString(ret.Item3.Skip(20).Take(4).ToArray());
                    BmsData.Pack[pack_addr].FactoryName = Encoding.Default.GetString(ret.Item3.Skip(24).Take(64).ToArray());

                    // Every space is removed, not just padding, so a name with inner spaces comes
                    // back joined.
                    BmsData.Pack[pack_addr].Sensor = BmsData.Pack[pack_addr].Sensor.Replace(" ", "");
                    BmsData.Pack[pack_addr].SoftVersion = BmsData.Pack[pack_addr].SoftVersion.Replace(" ", "");
                    BmsData.Pack[pack_addr].FactoryName = BmsData.Pack[pack_addr].FactoryName.Replace(" ", "");
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
                return false;
        }
    }
}
