/*
 * Reads identity, version, boot, clock, CAS parameter and CAS record data from the battery pack at
 * pack_addr, and writes its clock and CAS parameters. Each method sends one or more commands
 * through SendCommand, SendCommandGetByte, SendCmdYD1363 or SendCommandGetParam. A reply counts as
 * good only when Item1 is true and Item2 is zero, and fixed byte offsets of the Item3 payload are
 * then decoded into BmsData.Pack[pack_addr] or the static History object. Methods that take an
 * EnumBmsMode branch on it to choose the command form or the reply layout, and several of them
 * blank their target fields first so that a failed query leaves empty strings instead of earlier
 * values.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using static WindowsFormsApplication1.SyvivioCmd;

namespace BMS_TOOL
{
    partial class Protocol
    {   //    获取版本号
        /// <summary>
        /// Fills the identity and version strings of one pack and returns true once any version
        /// reply is decoded. The two serial numbers are read first with separate commands. The
        /// mode-specific 0xD0 reply then replaces them and adds the remaining fields. Any
        /// exception, including reading past the end of a payload that is too short, lands in the
        /// catch block and makes the method return false.
        /// </summary>
        public static bool GetOtherInfo(EnumBmsMode mode, int pack_addr)
        {
            try
            {
                // Blank every field first so that a failed or partial query cannot leave values
                // from an earlier pack or call. BmsMcu and BatId are not cleared here.
                BmsData.Pack[pack_addr].ProductCode = "";
                BmsData.Pack[pack_addr].BmsSN1 = "";
                BmsData.Pack[pack_addr].BmsSN2 = "";
                BmsData.Pack[pack_addr].HardVersion = "";
                BmsData.Pack[pack_addr].SoftVersion = "";
                BmsData.Pack[pack_addr].ProtocolVersion = "";
                BmsData.Pack[pack_addr].BatVersion = "";
                BmsData.Pack[pack_addr].HardVersionZaldatia = "";
                BmsData.Pack[pack_addr].SoftVersionZaldatia = "";
                BmsData.Pack[pack_addr].RunArea = "";

                // The serial number text starts at payload byte 1 and is up to 20 bytes long.
                // Trailing zero padding is removed on the next lines.
                var args = SendCommandGetByte(pack_addr, 0xFA, 20, 150);
                if (args.Item1 && (args.Item2 == 0))
                {
                    BmsData.Pack[pack_addr].BmsSN1 = Encoding.ASCII.GetString(args.Item3.Skip(1).Take(20).ToArray());
                    BmsData.Pack[pack_addr].BmsSN1 = BmsData.Pack[pack_addr].BmsSN1.Replace("\0", "");
                }
                args = SendCommandGetByte(pack_addr, 0x1D4, 20, 150);
                if (args.Item1 && (args.Item2 == 0))
                {
                    BmsData.Pack[pack_addr].BmsSN2 = Encoding.ASCII.GetString(args.Item3.Skip(1).Take(20).ToArray());
                    BmsData.Pack[pack_addr].BmsSN2 = BmsData.Pack[pack_addr].BmsSN2.Replace("\0", "");
                }

                // This mode list differs from the one in SetRtc and GetRtc: here JZ20_V1 is
                // included, and CN20_V1 and CN30_V1 have a branch of their own.
                if (mode == EnumBmsMode.HD30_V1 || mode == EnumBmsMode.HD30_V2 || mode == EnumBmsMode.HD30_V3 || mode == EnumBmsMode.HD35_V1 || mode == EnumBmsMode.HD40_V1 || mode == EnumBmsMode.HD50_V1 || mode == EnumBmsMode.HD50_V2 || mode == EnumBmsMode.JZ20_V1 || mode == EnumBmsMode.JZ30_V2)
                {
                    // The 0x55 read request returns one block. Bytes 2-13 hold the product code,
                    // 14-33 SN1, 34-53 SN2, 54-68 the MCU text and 69-88 the hardware version.
                    // These are the same offsets in all three branches.
                    args = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xD0, new byte[] { 0x55 }, 150, 400);
                    if (args.Item1 && (args.Item2 == 0))
                    {
                        BmsData.Pack[pack_addr].ProductCode = Encoding.ASCII.GetString(args.Item3.Skip(2).Take(12).ToArray());
                        BmsData.Pack[pack_addr].ProductCode = BmsData.Pack[pack_addr].ProductCode.Replace("\0", "");

                        // On success these values overwrite the serial numbers read by 0xFA and
                        // 0x1D4 above. If 0xD0 fails, the earlier values are kept.
                        BmsData.Pack[pack_addr].BmsSN1 = Encoding.ASCII.GetString(args.Item3.Skip(14).Take(20).ToArray());
                        BmsData.Pack[pack_addr].BmsSN1 = BmsData.Pack[pack_addr].BmsSN1.Replace("\0", "");
                        BmsData.Pack[pack_addr].BmsSN2 = Encoding.ASCII.GetString(args.Item3.Skip(34).Take(20).ToArray());
                        BmsData.Pack[pack_addr].BmsSN2 = BmsData.Pack[pack_addr].BmsSN2.Replace("\0", "");
                        BmsData.Pack[pack_addr].BmsMcu = Encoding.ASCII.GetString(args.Item3.Skip(54).Take(15).ToArray());
                        BmsData.Pack[pack_addr].BmsMcu = BmsData.Pack[pack_addr].BmsMcu.Replace("\0", "");
                        BmsData.Pack[pack_addr].HardVersion = Encoding.ASCII.GetString(args.Item3.Skip(69).Take(20).ToArray());
                        BmsData.Pack[pack_addr].HardVersion = BmsData.Pack[pack_addr].HardVersion.Replace("\0", "");
                        // The version bytes are printed in decimal and joined with dots. For
                        // example, bytes 1, 2 and 10 give "1.2.10". Byte 94 must exist or the
                        // catch block runs.
                        BmsData.Pack[pack_addr].SoftVersion = args.Item3[89].ToString() + "." + args.Item3[90].ToString() + "." + args.Item3[91].ToString();
                        BmsData.Pack[pack_addr].ProtocolVersion = args.Item3[92].ToString() + "." + args.Item3[93].ToString() + "." + args.Item3[94].ToString();
                        // The optional tail fields depend on payload length. More than 100 bytes
                        // covers bytes 95-100, more than 120 covers bytes 101-120, and more than
                        // 140 covers bytes 121-140, so older boards with shorter replies keep
                        // those fields empty.
                        if (args.Item3.Length > 100)
                        {
                            BmsData.Pack[pack_addr].BatVersion = Encoding.ASCII.GetString(args.Item3.Skip(95).Take(6).ToArray());
                            BmsData.Pack[pack_addr].BatVersion = BmsData.Pack[pack_addr].BatVersion.Replace("\0", "");
                        }
                        if (args.Item3.Length > 120)
                        {
                            BmsData.Pack[pack_addr].HardVersionZaldatia = Encoding.ASCII.GetString(args.Item3.Skip(101).Take(20).ToArray());
                            BmsData.Pack[pack_addr].HardVersionZaldatia = BmsData.Pack[pack_addr].HardVersionZaldatia.Replace("\0", "");
                        }
                        if (args.Item3.Length > 140)
                        {
                            BmsData.Pack[pack_addr].SoftVersionZaldatia = Encoding.ASCII.GetString(args.Item3.Skip(121).Take(20).ToArray());
                            BmsData.Pack[pack_addr].SoftVersionZaldatia = BmsData.Pack[pack_addr].SoftVersionZaldatia.Replace("\0", "");
                        }
                        if (args.Item3.Length >= 142)
                        {
                            // RunArea is the single byte 141 as a decimal number string, for
                            // example 0x02 becomes "2".
                            BmsData.Pack[pack_addr].RunArea = args.Item3[141].ToString();
                        }
                        return true;
                    }
                    else
                    {
                        // BmsMcu and RunArea are cleared only on this path. The serial numbers
                        // from the first two commands stay, and the method falls through to return
                        // false.
                        BmsData.Pack[pack_addr].ProductCode = "";
                        BmsData.Pack[pack_addr].BmsMcu = "";
                        BmsData.Pack[pack_addr].HardVersion = "";
                        BmsData.Pack[pack_addr].SoftVersion = "";
                        BmsData.Pack[pack_addr].ProtocolVersion = "";
                        BmsData.Pack[pack_addr].RunArea = "";
                    }
                }
                else if (mode == EnumBmsMode.CN20_V1 || mode == EnumBmsMode.CN30_V1)
                {
                    args = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xD0, new byte[] { 0x55 }, 150, 400);
                    if (args.Item1 && (args.Item2 == 0))
                    {
                        BmsData.Pack[pack_addr].ProductCode = Encoding.ASCII.GetString(args.Item3.Skip(2).Take(12).ToArray());
                        BmsData.Pack[pack_addr].ProductCode = BmsData.Pack[pack_addr].ProductCode.Replace("\0", "");
                        BmsData.Pack[pack_addr].BmsSN1 = Encoding.ASCII.GetString(args.Item3.Skip(14).Take(20).ToArray());
                        BmsData.Pack[pack_addr].BmsSN1 = BmsData.Pack[pack_addr].BmsSN1.Replace("\0", "");
                        BmsData.Pack[pack_addr].BmsSN2 = Encoding.ASCII.GetString(args.Item3.Skip(34).Take(20).ToArray());
                        BmsData.Pack[pack_addr].BmsSN2 = BmsData.Pack[pack_addr].BmsSN2.Replace("\0", "");
                        BmsData.Pack[pack_addr].BmsMcu = Encoding.ASCII.GetString(args.Item3.Skip(54).Take(15).ToArray());
                        BmsData.Pack[pack_addr].BmsMcu = BmsData.Pack[pack_addr].BmsMcu.Replace("\0", "");
                        BmsData.Pack[pack_addr].HardVersion = Encoding.ASCII.GetString(args.Item3.Skip(69).Take(20).ToArray());
                        BmsData.Pack[pack_addr].HardVersion = BmsData.Pack[pack_addr].HardVersion.Replace("\0", "");
                        BmsData.Pack[pack_addr].SoftVersion = args.Item3[89].ToString() + "." + args.Item3[90].ToString() + "." + args.Item3[91].ToString();
                        BmsData.Pack[pack_addr].ProtocolVersion = args.Item3[92].ToString() + "." + args.Item3[93].ToString() + "." + args.Item3[94].ToString();
                        // These modes carry a 40-byte battery ID at bytes 95-134 instead of the
                        // battery version and Zaldatia fields. It is read only when all 135 bytes
                        // are present.
                        if (args.Item3.Length >= 135)
                        {
                            BmsData.Pack[pack_addr].BatId = Encoding.ASCII.GetString(args.Item3.Skip(95).Take(40).ToArray());
                            BmsData.Pack[pack_addr].BatId = BmsData.Pack[pack_addr].BatId.Replace("\0", "");
                        }
                        return true;
                    }
                    else
                    {
                        BmsData.Pack[pack_addr].ProductCode = "";
                        BmsData.Pack[pack_addr].BmsMcu = "";
                        BmsData.Pack[pack_addr].HardVersion = "";
                        BmsData.Pack[pack_addr].SoftVersion = "";
                        BmsData.Pack[pack_addr].ProtocolVersion = "";
                    }
                }
                else
                {
                    // All other modes try the same 0xD0 request, passing 163 and an extra trailing
                    // argument. If that request fails, the YD1363 query below is tried.
                    args = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xD0, new byte[] { 0x55 }, 163, 400,1);
                    if (args.Item1 && (args.Item2 == 0))
                    {
                        BmsData.Pack[pack_addr].ProductCode = Encoding.ASCII.GetString(args.Item3.Skip(2).Take(12).ToArray());
                        BmsData.Pack[pack_addr].ProductCode = BmsData.Pack[pack_addr].ProductCode.Replace("\0", "");
                        BmsData.Pack[pack_addr].BmsSN1 = Encoding.ASCII.GetString(args.Item3.Skip(14).Take(20).ToArray());
                        BmsData.Pack[pack_addr].BmsSN1 = BmsData.Pack[pack_addr].BmsSN1.Replace("\0", "");
                        BmsData.Pack[pack_addr].BmsSN2 = Encoding.ASCII.GetString(args.Item3.Skip(34).Take(20).ToArray());
                        BmsData.Pack[pack_addr].BmsSN2 = BmsData.Pack[pack_addr].BmsSN2.Replace("\0", "");
                        BmsData.Pack[pack_addr].BmsMcu = Encoding.ASCII.GetString(args.Item3.Skip(54).Take(15).ToArray());
                        BmsData.Pack[pack_addr].BmsMcu = BmsData.Pack[pack_addr].BmsMcu.Replace("\0", "");
                        BmsData.Pack[pack_addr].HardVersion = Encoding.ASCII.GetString(args.Item3.Skip(69).Take(20).ToArray());
                        BmsData.Pack[pack_addr].HardVersion = BmsData.Pack[pack_addr].HardVersion.Replace("\0", "");
                        BmsData.Pack[pack_addr].SoftVersion = args.Item3[89].ToString() + "." + args.Item3[90].ToString() + "." + args.Item3[91].ToString();
                        BmsData.Pack[pack_addr].ProtocolVersion = args.Item3[92].ToString() + "." + args.Item3[93].ToString() + "." + args.Item3[94].ToString();
                        if (args.Item3.Length >= 135)
                        {
                            BmsData.Pack[pack_addr].BatId = Encoding.ASCII.GetString(args.Item3.Skip(95).Take(40).ToArray());
                            BmsData.Pack[pack_addr].BatId = BmsData.Pack[pack_addr].BatId.Replace("\0", "");
                        }
                        // A reply of at least 155 bytes carries a text software version at bytes
                        // 135-154, which replaces the dotted form built just above.
                        if (args.Item3.Length >= 155)
                        {
                            BmsData.Pack[pack_addr].SoftVersion = Encoding.ASCII.GetString(args.Item3.Skip(135).Take(20).ToArray());
                            BmsData.Pack[pack_addr].SoftVersion = BmsData.Pack[pack_addr].SoftVersion.Replace("\0", "");
                        }
                        return true;
                    }
                    else
                    {
                        // This is the fallback YD1363 query 0x51. Its reply uses the system
                        // default encoding, with the hardware version in bytes 0-19 and the
                        // software version in bytes 20-23. Spaces are stripped but zero bytes are
                        // not.
                        args = WindowsFormsApplication1.SyvivioCmd.SendCmdYD1363(pack_addr, 0x21, 0x46, 0x51, new byte[] { 0x00 }, 0x52);
                        if (args.Item1 && (args.Item2 == 0))
                        {
                            BmsData.Pack[pack_addr].HardVersion = Encoding.Default.GetString(args.Item3.Skip(0).Take(20).ToArray());
                            BmsData.Pack[pack_addr].SoftVersion = Encoding.Default.GetString(args.Item3.Skip(20).Take(4).ToArray());
                            BmsData.Pack[pack_addr].HardVersion = BmsData.Pack[pack_addr].HardVersion.Replace(" ", "");
                            BmsData.Pack[pack_addr].SoftVersion = BmsData.Pack[pack_addr].SoftVersion.Replace(" ", "");
                            return true;
                        }
                        else
                        {
                            BmsData.Pack[pack_addr].ProductCode = "";
                            BmsData.Pack[pack_addr].BmsMcu = "";
                            BmsData.Pack[pack_addr].HardVersion = "";
                            BmsData.Pack[pack_addr].SoftVersion = "";
                            BmsData.Pack[pack_addr].ProtocolVersion = "";
                        }
                    }
                }
                // This is reached only when the mode's version query failed, both queries in the
                // last branch.
                return false;
            }
            catch
            {
                // Only these four fields are reset here. Fields set before the exception keep
                // their new values.
                BmsData.Pack[pack_addr].ProductCode = "";
                BmsData.Pack[pack_addr].HardVersion = "";
                BmsData.Pack[pack_addr].SoftVersion = "";
                BmsData.Pack[pack_addr].ProtocolVersion = "";
                return false;
            }
        }

        //    获取Upgrade后的版本号
        public static bool GetUpgradeSoftVersion(int pack_addr)
        {
            // Becomes true if either of the two independent queries below succeeds. A failure of
            // the first query does not stop the second.
            bool btemp = false;
            BmsData.Pack[pack_addr].Sensor = "";
            BmsData.Pack[pack_addr].SoftVersion = "";
            BmsData.Pack[pack_addr].FactoryName = "";
            // The YD1363 query 0x51 supplies the sensor text in bytes 0-19, the software version
            // in 20-23 and the factory name in 24-87, all with spaces removed.
            var args = WindowsFormsApplication1.SyvivioCmd.SendCmdYD1363(pack_addr, 0x21, 0x46, 0x51, new byte[] { 0x00 },200);
            if (args.Item1 && (args.Item2 == 0))
            {
                try
                {
                    // If decoding throws partway, the fields already set keep their values, btemp
                    // stays false, and the catch block ignores the error.
                    BmsData.Pack[pack_addr].Sensor = Encoding.Default.GetString(args.Item3.Skip(0).Take(20).ToArray());
                    BmsData.Pack[pack_addr].SoftVersion = Encoding.Default.GetString(args.Item3.Skip(20).Take(4).ToArray());
                    BmsData.Pack[pack_addr].FactoryName = Encoding.Default.GetString(args.Item3.Skip(24).Take(64).ToArray());
                    BmsData.Pack[pack_addr].Sensor = BmsData.Pack[pack_addr].Sensor.Replace(" ", "");
                    BmsData.Pack[pack_addr].SoftVersion = BmsData.Pack[pack_addr].SoftVersion.Replace(" ", "");
                    BmsData.Pack[pack_addr].FactoryName = BmsData.Pack[pack_addr].FactoryName.Replace(" ", "");
                    btemp = true;
                }
                catch
                {

                }
            }

            try
            {

                // A successful 0xD0 reply replaces SoftVersion with the dotted decimal form of
                // bytes 89-91, so this form takes precedence over the YD1363 text.
                args = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xD0, new byte[] { 0x55 },150, 300);
                if (args.Item1 && (args.Item2 == 0))
                {
                    BmsData.Pack[pack_addr].SoftVersion = args.Item3[89].ToString() + "." + args.Item3[90].ToString() + "." + args.Item3[91].ToString();
                    btemp = true;
                }
            }
            catch
            {

            }
            return btemp;
        }

        /// <summary>
        /// Sends the read flag 0x55, the 16-bit parameter index high byte first, and then 0x00
        /// 0x0A. For example, index 0x0123 is sent as 0x01, 0x23. A failed reply returns 0, which
        /// looks the same as a parameter whose value is zero.
        /// </summary>
        public static int GetCasParam(int pack_addr, int index)
        {
            Tuple<bool, byte, byte[]> args;
            args = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xE0, new byte[] { 0x55, (byte)(index >> 8), (byte)(index >> 0), 0x00, 0x0A }, 150, 200);
            if (args.Item1 && (args.Item2 == 0))
            {
                //应答同 0x83：字节数，其后为大端字；返回 index 处的字
                return (args.Item3[1] << 8) + args.Item3[2];
            }

            return 0;

        }

        /// <summary>
        /// Sends the write flag 0xAA, the index, then 0x00 0x02 and two 16-bit values high byte
        /// first. Only the low 16 bits of param1 and param2 are sent, so 70000 (0x11170) goes out
        /// as 0x11, 0x70. Returns 1 on an accepted reply and 0 otherwise.
        /// </summary>
        public static int SetCasParam(int pack_addr, int index, int param1, int param2)
        {
            Tuple<bool, byte, byte[]> args;
            args = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xE0, new byte[] { 0xAA, (byte)(index >> 8), (byte)(index >> 0), 0x00, 0x02, (byte)(param1 >> 8), (byte)(param1 >> 0), (byte)(param2 >> 8), (byte)(param2 >> 0) }, 150, 200);
            if (args.Item1 && (args.Item2 == 0))
            {
                //板子应答即设置成功
                return 1;
            }
            return 0;
        }

        //    开发软件获取BOOT详细信息
        public static bool GetBootInfo(int pack_addr)
        {
            // Any exception, such as a reply shorter than 40 bytes, is swallowed and the method
            // returns false with whatever fields were already set.
            try
            {
                BmsData.Pack[pack_addr].BootVer = "";
                BmsData.Pack[pack_addr].ProtVer = "";
                BmsData.Pack[pack_addr].BootTime = "";
                BmsData.Pack[pack_addr].BootDate = "";
                BmsData.Pack[pack_addr].BootPCB = "";
                // Command 0x70 takes no parameters. The reply is split into fixed ASCII fields:
                // bytes 0-3, 4-7, 8-15, 16-26 and 27-39. Unlike GetOtherInfo, no zero padding is
                // removed.
                var args = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0x70, new byte[] { }, 150, 200);
                if (args.Item1 && (args.Item2 == 0))
                {
                    BmsData.Pack[pack_addr].BootVer = Encoding.ASCII.GetString(args.Item3.Skip(0).Take(4).ToArray());
                    BmsData.Pack[pack_addr].ProtVer = Encoding.ASCII.GetString(args.Item3.Skip(4).Take(4).ToArray());
                    BmsData.Pack[pack_addr].BootTime = Encoding.ASCII.GetString(args.Item3.Skip(8).Take(8).ToArray());
                    BmsData.Pack[pack_addr].BootDate = Encoding.ASCII.GetString(args.Item3.Skip(16).Take(11).ToArray());
                    BmsData.Pack[pack_addr].BootPCB = Encoding.ASCII.GetString(args.Item3.Skip(27).Take(13).ToArray());
                    return true;
                }
            }
            catch
            {


            }
            return false;

        }

        public static bool SetRtc(EnumBmsMode mode, int pack_addr, string date)
        {
            DateTime dt;
            try
            {
                // Parsing uses the current culture, so the accepted text format depends on the
                // machine settings. Text that cannot be parsed returns false before anything is
                // sent.
                dt = DateTime.Parse(date);
            }
            catch
            {
                return false;
            }
            if (mode == EnumBmsMode.HD30_V1 || mode == EnumBmsMode.HD30_V2 || mode == EnumBmsMode.HD30_V3 || mode == EnumBmsMode.HD35_V1 || mode == EnumBmsMode.HD40_V1 || mode == EnumBmsMode.HD50_V1 || mode == EnumBmsMode.HD50_V2 || mode == EnumBmsMode.CN20_V1 || mode == EnumBmsMode.CN30_V1 || mode == EnumBmsMode.JZ30_V2)
            {
                // The layout is 0xAA (write), the year high byte then low byte, and then one byte
                // each for month, day, hour, minute and second in plain binary. For example, hour
                // 13 is sent as 0x0D.
                var Parameters = new byte[] { 0xAA, (byte)(dt.Year >> 8), (byte)(dt.Year >> 0), (byte)(dt.Month >> 0), (byte)(dt.Day >> 0), (byte)(dt.Hour >> 0), (byte)(dt.Minute >> 0), (byte)(dt.Second >> 0) };
                var args = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0x4E, Parameters, 8, 300);
                if (args.Item1 && (args.Item2 == 0))
                {
                    return true;
                }
            }
            else
            {
                //yd1363
                var Parameters = new byte[] { (byte)(dt.Year >> 8), (byte)(dt.Year >> 0), (byte)(dt.Month >> 0), (byte)(dt.Day >> 0), (byte)(dt.Hour >> 0), (byte)(dt.Minute >> 0), (byte)(dt.Second >> 0) };
                // The YD1363 form sends the same seven time bytes without the 0xAA flag, as
                // command 0x4E.
                var args = WindowsFormsApplication1.SyvivioCmd.SendCmdYD1363(pack_addr, 0x21, 0x46, 0x4E, Parameters, 50);
                if (args.Item1 && (args.Item2 == 0))
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Reads the pack clock into RtcTime as DateTime.ToString text, which is formatted with the
        /// current culture. IsRtcError is set to true only when decoding or building the time
        /// throws. A failed reply just returns false and leaves IsRtcError unchanged.
        /// </summary>
        public static bool GetRtc(EnumBmsMode mode, int pack_addr)
        {
            try
            {


                if (mode == EnumBmsMode.HD30_V1 || mode == EnumBmsMode.HD30_V2 || mode == EnumBmsMode.HD30_V3 || mode == EnumBmsMode.HD35_V1 || mode == EnumBmsMode.HD40_V1 || mode == EnumBmsMode.HD50_V1 || mode == EnumBmsMode.HD50_V2 || mode == EnumBmsMode.CN20_V1 || mode == EnumBmsMode.CN30_V1 || mode == EnumBmsMode.JZ30_V2)
                {
                    // The 0x55 read flag on 0x4E returns the same seven-byte layout that SetRtc
                    // writes, with the year big-endian in bytes 0-1.
                    var args = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0x4E, new byte[] { 0x55 }, 0x0F, 300);
                    if (args.Item1 && (args.Item2 == 0))
                    {

                        var year = (args.Item3[0] << 8) + args.Item3[1];
                        var month = args.Item3[2];
                        var day = args.Item3[3];
                        var hour = args.Item3[4];
                        var minute = args.Item3[5];
                        var second = args.Item3[6];
                        // Out-of-range values, such as month 0 or day 32, make the DateTime
                        // constructor throw. The outer catch then marks the clock as faulty.
                        var date = new DateTime(year, month, day, hour, minute, second);
                        BmsData.Pack[pack_addr].RtcTime = date.ToString();
                        BmsData.Pack[pack_addr].IsRtcError = false;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    //yd1363
                    var Parameters = new byte[] { };
                    // The YD1363 read uses command 0x4D, while the write in SetRtc uses 0x4E. The
                    // reply has the same seven-byte time layout.
                    var args = WindowsFormsApplication1.SyvivioCmd.SendCmdYD1363(pack_addr, 0x21, 0x46, 0x4D, Parameters, 32);
                    if (args.Item1 && (args.Item2 == 0))
                    {
                        try
                        {
                            var year = (args.Item3[0] << 8) + args.Item3[1];
                            var month = args.Item3[2];
                            var day = args.Item3[3];
                            var hour = args.Item3[4];
                            var minute = args.Item3[5];
                            var second = args.Item3[6];
                            var date = new DateTime(year, month, day, hour, minute, second);
                            BmsData.Pack[pack_addr].RtcTime = date.ToString();
                            BmsData.Pack[pack_addr].IsRtcError = false;
                            return true;
                        }
                        catch
                        {
                            BmsData.Pack[pack_addr].IsRtcError = true;
                        }

                    }
                }
                return false;
            }
            catch
            {
                BmsData.Pack[pack_addr].IsRtcError = true;
                return false;
            }
        }

        public static bool GetHistoryVersion(int pack_addr,byte baud)
        {
            // The version is cleared first so that a failed query leaves it empty.
            History.Version = ""; 
            // The caller's baud byte is the only parameter. The first reply byte is stored as two
            // upper-case hex digits, for example 0x1A becomes "1A".
            var args = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0x04, new byte[] { baud }, 0x09, 150, 1);
            if (args.Item1 && (args.Item2 == 0))
            {
                History.Version = args.Item3[0].ToString("X2");
                return true;
            }
            return false;
        }
        /// <summary>
        /// Runs three queries in order, with 50 ms pauses between them. It returns true only when
        /// both the 0xB4 and the 0x64 parameter reads succeed. The first, YD1363, query never
        /// decides the result.
        /// </summary>
        public static bool GetHistoryInfo(int pack_addr)
        {
            var args = WindowsFormsApplication1.SyvivioCmd.SendCmdYD1363(pack_addr, 0x21, 0x46, 0x51, new byte[] { 0x00 },200);
            if (args.Item1 && (args.Item2 == 0))
            {
                try
                {
                    // Reply bytes 20-21 are read as text. Only "DM" changes History.Version, and
                    // any other value leaves it as it was.
                    var str = Encoding.Default.GetString(args.Item3.Skip(20).Take(2).ToArray());
                    str = str.Replace(" ", "");
                    if (str == "DM")
                    {
                        History.Version = "DM";
                    }
                }
                catch
                {

                }
            }
            Thread.Sleep(50);

            // The word at bytes 1-2 is treated either as a cell count or as a bit mask of fitted
            // cells, and the word at bytes 3-4 is the NTC setting passed to SetNtcConfig.
            args = SendCommandGetParam(pack_addr, 0xB4, 0x02, 300);
            if (args.Item1 && (args.Item2 == 0))
            {
                int i, j = 0;
                var temp = (args.Item3[1] * 256) + args.Item3[2];
                for (i = 0; i < 16; ++i)
                {
                    if ((temp & (1 << i)) != 0)
                    {
                        j++;
                    }
                }
                // If fewer than 5 bits are set, the word is used as the count itself. Otherwise
                // the number of set bits is used. For example, 0x000F (4 bits) gives 15 cells, and
                // 0x00FF (8 bits) gives 8 cells.
                if (j < 5)
                {
                    BmsData.Pack[pack_addr].Cell.Num = temp;
                }
                else
                {
                    BmsData.Pack[pack_addr].Cell.Num = j;
                }

                var temp1 = (args.Item3[3] * 256) + args.Item3[4];
                BmsData.SetNtcConfig(pack_addr, (ushort)temp1);
            }
            else
            {
                return false;
            }
            Thread.Sleep(50);
            args = SendCommandGetParam(pack_addr, 0x64, 0x01, 300);
            if (args.Item1 && (args.Item2 == 0))
            {
                // The capacity word is in units of 1/100. For example, 0x2710 (10000) becomes an
                // FCC of 100.0.
                History.Data.FCC = ((args.Item3[1] * 256) + args.Item3[2]) / 100.0;
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool GetCasRecordNum(int pack_addr)
        {
            // The 0x55 read on 0xE1 returns the record count big-endian in bytes 0-1, for example
            // 0x00, 0x2A gives 42.
            var args = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xE1, new byte[] { 0x55 }, 0x0A, 300);
            if (args.Item1 && (args.Item2 == 0))
            {
                History.CasRecordNum = (args.Item3[0] << 8) + args.Item3[1];
                return true;
            }
            return false;

        }
        /// <summary>
        /// Requests record number index, sent high byte first. The reply is read in order through
        /// the running offset i: bytes 0-1 sequence number, byte 2 mode, bytes 3-8 the first time,
        /// bytes 9-10 the highest total voltage in 1/100 units, and bytes 11-16 the time stored in
        /// History.Data.Time.
        /// </summary>
        public static bool GetCasRecord(int pack_addr, int index)
        {
            var args = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xE2, new byte[] { 0x55, (byte)(index >> 8), (byte)(index >> 0) }, 0x88, 300);
            if (args.Item1 && (args.Item2 == 0))
            {
                int i = 0;
                string str = "";
                // C# evaluates operands left to right, so the first i++ reads byte 0 as the high
                // byte and the second reads byte 1.
                str += "序号：" + (args.Item3[i++] * 256 + args.Item3[i++]).ToString() + "\r\n";
                str += "模式：" + args.Item3[i++].ToString() + "\r\n";
                // Each time byte is printed as two hex digits, not decimal, so a month byte of
                // 0x11 shows as "11" while 0x0B shows as "0B".
                str += "时间：20" + args.Item3[i++].ToString("X2") + "-" + args.Item3[i++].ToString("X2") + "-" + args.Item3[i++].ToString("X2")
                    + " " + args.Item3[i++].ToString("X2") + ":" + args.Item3[i++].ToString("X2") + ":" + args.Item3[i++].ToString("X2") + "\r\n";
                str += "最高电池总压：" + (((args.Item3[i++] << 8) + args.Item3[i++]) / 100.0).ToString() + "";
                // A time that is no valid date, for example 0x13 as the month, is replaced with
                // the same fixed value as in the history records.
                try
                {
                    History.Data.Time = DateTime.Parse("20" + args.Item3[i++].ToString("X2") + "-" + args.Item3[i++].ToString("X2") + "-" + args.Item3[i++].ToString("X2")
                        + " " + args.Item3[i++].ToString("X2") + ":" + args.Item3[i++].ToString("X2") + ":" + args.Item3[i++].ToString("X2"));
                }
                catch { History.Data.Time = DateTime.Parse("2019-10-01 00:00:00"); }
                return true;
            }
            else
            {
            }
            return false;
        }
    }
}
