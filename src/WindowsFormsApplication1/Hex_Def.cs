/*
 * Loads firmware for download: an Intel HEX file, optionally led by a CRC-protected version
 * header, or a raw binary file is unpacked into a 512 KB image pre-filled with 0xFF and handed out
 * in 128-byte blocks. Decoder checks the header, feeds each record line to DecodeLine, which
 * stores bytes relative to the first stored address, then picks the MCU family from the first data
 * address and sets BlockNum and CheckSum. DecodeBin instead splits a 128-byte leading code from
 * the rest of the file. PIC_Eeprom_Decoder separately collects the 512 bytes at 0xF00000. Decoder
 * and DecodeBin reuse the same image and fields, so each call replaces the previous result.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace WindowsFormsApplication1
{
    class Hex_Def
    {
        #region  文件读取解密部分
        /// <summary>
        /// Set only by Decoder: "ST", "PIC" or "RENESAS" on success, empty when the first address
        /// is not recognised; DecodeBin leaves it unchanged.
        /// </summary>
        public string McuType { get; private set; }
        /// <summary>
        /// The negated 16-bit byte sum held as an int, so it is usually negative; only Decoder sets
        /// it.
        /// </summary>
        public int CheckSum { get; private set; }
        /// <summary>
        /// Count of 128-byte blocks in the loaded image, fixed at 992 for PIC.
        /// </summary>
        public int BlockNum { get; private set; }
        /// <summary>
        /// Set only for PIC images: the data block count plus 32.
        /// </summary>
        public int FastBlockNum { get; private set; }

        /* 打开Hex文件 */
        public string OpenHexFile(string filter)
        {
            string file_path;
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.Filter = filter;
            OFD.RestoreDirectory = true;
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                file_path = OFD.FileName;
            }
            else
            {
                // A cancelled dialog yields an empty path rather than null.
                return "";
            }
            return file_path;
        }

        /* 解析二进制 Hex文件 */
        public bool DecodeBin(string file_path)
        {
            try
            {
                // Refills the image with 0xFF and zeroes data_len, so GetDataLen returns 0 after a
                // binary load.
                BinDataInit();
                FileStream fs = new FileStream(file_path, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                // The first 128 bytes are kept apart as ConditionCode and are not part of the
                // image.
                ConditionCode = br.ReadBytes(128);
                byte[] data;
                // A file shorter than 128 bytes makes the count negative, which throws and returns
                // false; one longer than 128 bytes plus 512 KB overruns the image and also returns
                // false.
                data = br.ReadBytes((int)fs.Length - 128);
                for (int i = 0; i < data.Length; i++)
                {
                    bin[i] = data[i];
                }
                // Rounds up: a 300-byte payload gives (300 + 127) / 128 = 3 blocks, the last
                // padded with 0xFF.
                BlockNum = (data.Length + 127) / 128;
                fs.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /* 读取Hex文件，生成二进制流 */
        public bool Decoder(string file_path)
        {
            // Index of the first record line: 0 for a plain HEX file, 24 when the versioned header
            // is present.
            int line = 0;
            bool ok = false;

            try
            {
                // These fields survive BinDataInit, so they are reset here before any record is
                // parsed.
                first_init = false;
                first_addr = 0;
                start_addr = 0;
                base_addr = 0;
                start_init = false;
                line_cnt = 0;

                DecodeIsOk = false;
                true_addr = 0;
                /* 读取存储到数组里 */
                BootFirstLine = "";
                string[] all_line = System.IO.File.ReadAllLines(file_path);

                // An empty file throws here and the catch reports false.
                if (all_line[0] != "NEW_HEX_RULE")
                {
                    NewHexRule = false;
                }
                else
                {
                    if (all_line[0] == "NEW_HEX_RULE")
                    {
                        NewHexRule = true;
                        NewHexRuleVersion = all_line[1];
                        if (NewHexRuleVersion == "V1.0.0")
                        {
                            line = 24;
                            // A non-numeric or out-of-range CRC line throws and the load fails.
                            int CRC16_Get = Convert.ToUInt16(all_line[2]);
                            string str = "";
                            // The record lines are rejoined with "\r\n" after each one, the last
                            // included, so the CRC does not depend on the file's own line endings
                            // but does include any trailing blank lines.
                            for (int i = 0; i < all_line.Length - 24; i++)
                            {
                                str += all_line[24 + i] + "\r\n";
                            }
                            int CRC16_Cal = StringCRC16(str);
                            if (CRC16_Cal == CRC16_Get)
                            {
                                NewHexVersion = all_line[3];
                                for (int i = 0; i < 20; i++)
                                {
                                    OldHexVersion[i] = all_line[4 + i];
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            // Any other rule version is rejected before the records are read.
                            return false;
                        }

                    }
                    else
                    {
                        NewHexRule = false;
                    }

                }

                StreamReader sr = new StreamReader(file_path);
                // Fills the image with 0xFF so gaps between records read as erased bytes.
                BinDataInit();
                while (true)
                {
                    // Stops on a malformed line or when DecodeLine sets DecodeIsOk; running out of
                    // lines first throws and is reported as failure.
                    string strLine = all_line[line++];
                    bool decdoe_ok = DecodeLine(strLine);
                    if (!decdoe_ok)
                    {
                        ok = false;
                        break;
                    }
                    if (DecodeIsOk)
                    {
                        ok = true;
                        break;
                    }
                }

            }
            catch
            {
                ok = false;
            }

            // The first data record's address picks the family: 0x08004000, 0x08008000 and
            // 0x08020000 mean ST, 0x8000 means RENESAS with the same block and checksum routines,
            // 0x1000 means PIC, and 0 means PIC only if the record at 0x18 matches the stored
            // line; any other address fails.
            if (ok)
            {
                // 确认主机类型
                if (first_addr == 134234112)
                {
                    McuType = "ST";
                    BlockNum = ST_GetBlockNum();
                    CheckSum = ST_GetCheckSum();
                    return true;
                }
                else if (first_addr == 134250496)
                {
                    McuType = "ST";
                    BlockNum = ST_GetBlockNum();
                    CheckSum = ST_GetCheckSum();
                    return true;
                }
                else if (first_addr == 4096)
                {
                    // PIC images always use 992 blocks whatever the data length, and the checksum
                    // covers all of them.
                    McuType = "PIC";
                    BlockNum = 992;
                    FastBlockNum = PIC_Fast_GetBlockNum();
                    CheckSum = PIC_GetCheckSum();
                    return true;
                }
                else if (first_addr == 32768)
                {
                    McuType = "RENESAS";
                    BlockNum = ST_GetBlockNum();
                    CheckSum = ST_GetCheckSum();
                    return true;
                }
                else if (first_addr == 134348800)
                {
                    McuType = "ST";
                    BlockNum = ST_GetBlockNum();
                    CheckSum = ST_GetCheckSum();
                    return true;
                }
                else if (first_addr == 0)
                {
                    if (BootFirstLine == ":100018000CEF08F003EEBDF00E0EF66E0F0EF76E45")
                    {
                        McuType = "PIC";
                        BlockNum = 992;
                        FastBlockNum = PIC_Fast_GetBlockNum();
                        CheckSum = PIC_GetCheckSum();
                        return true;
                    }
                    else
                    {
                        McuType = "";
                        return false;
                    }
                }
                else
                {
                    McuType = "";
                    return false;
                }

            }
            else
            {

                return false;
            }
        }

        /* 读取每个块128byte的数据 */
        /* index - 表示的是第几块 */
        public byte[] GetBlock(int index)
        {
            // Block n covers image bytes n*128 to n*128+127; bytes past the data read as 0xFF, and
            // n of 4096 or more runs past the 512 KB image and throws.
            byte[] block = new byte[128];
            for (int i = 0; i < 128; i++)
            {
                block[i] = bin[index * 128 + i];
            }
            return block;
        }

        /* ST 的块数计算 */
        private int ST_GetBlockNum()
        {
            // Rounds the image length up to whole blocks: data_len 4096 gives 32, 4097 gives 33.
            return (data_len + 127) / 128;
        }
        private int ST_GetCheckSum()
        {
            int block_num = ST_GetBlockNum();
            // The 16-bit sum wraps on overflow and includes the 0xFF padding of the last block.
            ushort sum = 0;
            for (int i = 0; i < block_num * 128; i++)
            {
                sum += bin[i];
            }
            // ~ promotes the ushort to int, so the result is the negated sum: a sum of 0x1234
            // returns -0x1234, whose low 16 bits 0xEDCC added to 0x1234 give 0x10000.
            return ~sum + 1;
        }

        /* PIC_Fast 的块数计算 */
        private int PIC_Fast_GetBlockNum()
        {
            // Data blocks rounded up, plus 32 extra blocks.
            return (data_len + 127) / 128 + 32;
        }
        private int PIC_GetCheckSum()
        {
            ushort sum = 0;
            // Uses BlockNum, so Decoder sets it to 992 first; the loop sums 126976 bytes.
            for (int i = 0; i < BlockNum * 128; i++)
            {
                sum += bin[i];
            }
            return ~sum + 1;
        }

        /* 解析一行的命令 */
        private bool DecodeLine(string line)
        {

            // An empty line throws here, which Decoder reports as failure.
            if (line[0] != ':')
            {
                return false;
            }

            // Record fields sit at fixed positions as hex: length at 1, address at 3, type at 7,
            // data from 9.
            line_len = byte.Parse(line.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
            data_type = byte.Parse(line.Substring(7, 2), System.Globalization.NumberStyles.HexNumber);
            offset_addr = uint.Parse(line.Substring(3, 4), System.Globalization.NumberStyles.HexNumber);
            if (line_len > 0)
            {
                // Only the first line may set up addressing from scratch; later lines rely on
                // start_init and base_addr set here or by the first data record.
                if (line_cnt == 0) // 第一行不一定都是数据行
                {
                    if (data_type == 0)
                    {
                        // A data record on the first line fixes the image start at its 16-bit
                        // address, raised to 0x1000 if lower, so bytes below 0x1000 are dropped: a
                        // file starting at 0 stores address 0x1010 at image offset 0x10.
                        start_addr = offset_addr;
                        if(start_addr < 0x1000)
                        {
                            start_addr = 0x1000;
                        }
                        base_addr = 0;
                        start_init = true;
                    }
                    else if (data_type == 0x04) /*两个字节是超长的偏移地址*/
                    {
                        // Extended linear address: the data field is the upper 16 bits, so data
                        // 0800 becomes base 0x08000000.
                        base_addr = uint.Parse(line.Substring(9, line_len * 2), System.Globalization.NumberStyles.HexNumber);
                        base_addr <<= 16;
                    }
                    else if (data_type == 0x02) /*两个字节是超长的偏移地址*/
                    {
                        // Extended segment address: the data field times 16.
                        base_addr = uint.Parse(line.Substring(9, line_len * 2), System.Globalization.NumberStyles.HexNumber);
                        base_addr <<= 4;
                    }
                    else
                    {

                    }
                }

                // Later address records update the base; decoding ends early once the base lies
                // more than 256 KB (0x40000) past start_addr, and because the subtraction is
                // unsigned a base below start_addr also ends it.
                if (data_type == 0x04 && start_init) /*两个字节是超长的偏移地址*/
                {
                    base_addr = uint.Parse(line.Substring(9, line_len * 2), System.Globalization.NumberStyles.HexNumber);
                    base_addr <<= 16;
                    if (base_addr - start_addr > 0x40000) // 超过256KB 跳出
                    {
                        DecodeIsOk = true;
                    }
                }
                else if (data_type == 0x02 && start_init) /*两个字节是超长的偏移地址*/
                {
                    base_addr = uint.Parse(line.Substring(9, line_len * 2), System.Globalization.NumberStyles.HexNumber);
                    base_addr <<= 4;
                    if (base_addr - start_addr > 0x40000)
                    {
                        DecodeIsOk = true;
                    }

                }
                else if (data_type == 0)
                {
                    // When the file began with an address record, the first data record sets the
                    // image start without the 0x1000 floor.
                    if (!start_init)
                    {
                        start_init = true;
                        start_addr = base_addr + offset_addr;
                    }
                    true_addr = base_addr + offset_addr;
                    if (!first_init)
                    {
                        first_init = true;
                        // first_addr is recorded even when the record lies below start_addr and is
                        // not stored; Decoder uses it to pick the MCU family.
                        first_addr = true_addr;
                    }
                    if (true_addr == 0x18)
                    {
                        // Kept for the PIC check in Decoder when first_addr is 0.
                        BootFirstLine = line; // 用于PIC判断
                    }
                    // Records below the image start are skipped.
                    if (true_addr >= start_addr)
                    {
                        for (byte i = 0; i < line_len; i++)
                        {
                            data[i] = byte.Parse(line.Substring(9 + i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                            bin[true_addr - start_addr + i] = data[i];
                            // data_len ends at the last byte written, so with ascending records it
                            // is the image length: start 0x08004000 and a 16-byte record at
                            // 0x08004FF0 give 0xFF0 + 16 = 4096.
                            data_len = (int)(true_addr - start_addr) + i + 1;
                        }

                    }
                }
            }
            else
            {
                // Only the exact end-of-file record finishes decoding; other zero-length records
                // are ignored.
                if (line == ":00000001FF")
                {
                    DecodeIsOk = true;
                }
            }
            // Counts every parsed line, so the first-line setup runs once per decode.
            line_cnt++;
            return true;
        }

        /*PIC的eeprom解析相关*/
        public bool PIC_Eeprom_OK { get; private set; }
        /// <summary>
        /// Succeeds only if the end-of-file record is reached and exactly 0x200 bytes fell inside
        /// 0xF00000 to 0xF001FF; a file without an end record reads a null line, which throws and
        /// returns false.
        /// </summary>
        public bool PIC_Eeprom_Decoder(string file_path)
        {
            bool ret = false;
            try
            {
                PIC_Eeprom_OK = false;
                PIC_Eeprom_Base_Addr = 0;
                StreamReader sr = new StreamReader(file_path);
                eeprom_len = 0;
                while (true)
                {
                    string strLine = sr.ReadLine();
                    bool decdoe_ok = PIC_DecodeParamLine(strLine);
                    if (!decdoe_ok)
                    {
                        PIC_Eeprom_OK = false;
                        ret = false;
                        break;
                    }
                    if (PIC_Eeprom_OK)
                    {
                        // Bytes are counted per write, so a repeated address counts twice and can
                        // push the total off 0x200.
                        if (eeprom_len == 0x200)
                        {
                            PIC_Eeprom_OK = true;
                            ret = true;
                        }
                        else
                        {
                            PIC_Eeprom_OK = false;
                            ret = false;
                        }
                        break;
                    }
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        public byte[] GetPIC_Eeprom()
        {
            // Returns the internal array itself; bytes not in the file keep their values from an
            // earlier decode, or zero.
            return PIC_Eeprom;
        }
        private bool PIC_DecodeParamLine(string line)
        {
            if (line[0] != ':')
            {
                return false;
            }

            byte point_cnt = byte.Parse(line.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
            byte row_type = byte.Parse(line.Substring(7, 2), System.Globalization.NumberStyles.HexNumber);
            uint addr = uint.Parse(line.Substring(3, 4), System.Globalization.NumberStyles.HexNumber);

            if (point_cnt > 0)
            {
                if (row_type == 04) /*两个字节是超长的偏移地址*/
                {
                    PIC_Eeprom_Base_Addr = uint.Parse(line.Substring(9, point_cnt * 2), System.Globalization.NumberStyles.HexNumber);
                    PIC_Eeprom_Base_Addr <<= 16;
                }
                else if (row_type == 0)
                {
                    uint start_addr = PIC_Eeprom_Base_Addr + addr;
                    // Only the record's start address is range-checked, so a record crossing
                    // 0xF00200 writes past the 512-byte array, throws, and the decode returns
                    // false.
                    if(start_addr >= 0xF00000 && start_addr < 0xF00200)
                    {
                        for(byte i=0;i< point_cnt; i++)
                        {
                            byte value = byte.Parse(line.Substring(9 + i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                            // Address 0xF00000 maps to index 0 and 0xF001FF to index 511.
                            PIC_Eeprom[start_addr - 0xF00000 + i] = value;
                            eeprom_len++;
                        }
                    }
                }
            }
            else
            {
                if (line == ":00000001FF")
                {
                    PIC_Eeprom_OK = true;
                }
            }
            return true;
        }

        /*字符串CRC 校验 解码使用*/
        private int StringCRC16(string str)
        {
            // Reflected CRC-16 with polynomial 0xA001 and start value 0xFFFF, fed the low 8 bits
            // of each character, least significant bit first; higher bits of non-ASCII characters
            // never reach the CRC.
            ushort crc = 0xFFFF;
            for (int i = 0; i < str.Length; i++)
            {
                ushort temp = str[i];
                for (byte j = 0; j < 8; j++)
                {
                    ushort ret = (ushort)(temp ^ crc);
                    ret = (ushort)(ret & 0x01);
                    crc = (ushort)(ret > 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1));
                    temp >>= 1;
                }
            }
            return crc;
        }
        /// <summary>
        /// first_init and first_addr hold the address of the first data record seen, stored or not.
        /// </summary>
        private bool first_init = false;
        private uint first_addr = 0;
        /// <summary>
        /// Absolute address that maps to image index 0.
        /// </summary>
        private uint start_addr = 0;
        /// <summary>
        /// Upper address part from the latest type 02 or 04 record, added to each record's 16-bit
        /// offset.
        /// </summary>
        private uint base_addr = 0;
        private uint offset_addr = 0;
        private uint true_addr = 0;
        private byte line_len = 0;
        /// <summary>
        /// Image index one past the last byte written.
        /// </summary>
        private int data_len = 0;
        uint data_type = 0;

        byte[] data = new byte[256];
        /// <summary>
        /// 512 KB firmware image, indexed by address minus start_addr.
        /// </summary>
        byte[] bin = new byte[512 * 1024];
        /// <summary>
        /// Set only by DecodeBin from the first 128 bytes of a binary file.
        /// </summary>
        public byte[] ConditionCode = new byte[128];

        /// <summary>
        /// Stays empty unless a data record starts at address 0x18.
        /// </summary>
        private string BootFirstLine = "";
        private bool DecodeIsOk = false;
        private uint line_cnt = 0;
        private bool start_init = false;

        public bool NewHexRule = false;
        public string NewHexRuleVersion = "";
        public string NewHexVersion = "";
        public string[] OldHexVersion = new string[20];

        private void BinDataInit()
        {
            base_addr = 0;
            offset_addr = 0;
            line_len = 0;
            data_type = 0;
            DecodeIsOk = false;
            data_len = 0;
            line_cnt = 0;
            // start_addr, start_init and first_addr are not reset here; Decoder clears them
            // itself.
            for (int i = 0; i < bin.Length; i++)
            {
                bin[i] = 0xFF;
            }
        }

        /// <summary>
        /// 用于获取读取到的二进制流长度
        /// </summary>
        /// <returns>数据流长度</returns>
        public int GetDataLen()
        {
            return data_len;
        }

        byte[] PIC_Eeprom = new byte[512];
        uint PIC_Eeprom_Base_Addr = 0;
        /// <summary>
        /// Byte count written by PIC_DecodeParamLine, compared with 0x200.
        /// </summary>
        int eeprom_len = 0;
        #endregion
    }
}
