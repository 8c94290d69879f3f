/*
 * Builds and sends the payloads for a firmware upgrade. Image data, condition code, checksum and
 * MCU type all come from the shared HexHandle object. One set of commands (0x26 handshake, 0x27
 * blocks, 0x28 finish) forms the DTU path. The boot path uses 0x09 to enter boot, 0x11 handshake,
 * 0x12/0x13 for blocks, then 0x10 to return to the application. JumpToBoot is the only writer of
 * mcu_type, which Handshake, SendBlockData, JumpToAPP and SendUpgradeOK read, so it must run first
 * or those calls send type 0x00. Most methods return true only when the send succeeds and the
 * returned status byte is zero.
 */
using BMS_TOOL;
using System;
using System.Threading;

namespace WindowsFormsApplication1
{
    class BootProtocol_Def
    {

        /// <summary>
        /// DTU握手指令
        /// </summary>
        /// <returns></returns>
        public bool DtuHandshake(int pack_addr,int try_cnt)
        {
            // The payload is the marker 170 followed by the condition code in a fixed 128-byte
            // area. A shorter code leaves trailing zeros, and one longer than 128 bytes throws
            // during the copy.
            byte[] code = this.HexHandle.ConditionCode;
            byte[] buffer = new byte[1 + 128];
            buffer[0] = 170;
            for (int i = 0; i < code.Length; i++)
            {
                buffer[1 + i] = code[i];
            }
            //调用另一个设备类里面封装好的函数
            Tuple<bool, byte, byte[]> ret = SyvivioCmd.SendCommand(pack_addr, 0x26, buffer, 10, 2000, try_cnt);
            // Success needs both the transport flag and a zero status byte; a reply with a nonzero
            // status counts as failure.
            if (ret.Item1 == true && ret.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// DTU发送升级数据
        /// </summary>
        /// <returns></returns>
        public bool DtuSendBlockData(int pack_addr,int block_index,int try_cnt)
        {
            byte[] buffer = new byte[1 + 2 + 128 + 2];
            int index = 0;
            buffer[index++] = 170;
            // The block number goes out one-based and high byte first, so block_index 0 sends 0x00
            // 0x01 and block_index 255 sends 0x01 0x00.
            buffer[index++] = (byte)((block_index+1)>> 8);
            buffer[index++] = (byte)(block_index+1);
            byte[] block = HexHandle.GetBlock(block_index);
            // Assumes GetBlock returns at least 128 bytes; only the first 128 are sent and summed.
            for (int i = 0; i < 128; i++)
            {
                buffer[index++] = block[i];
            }
            ushort sum = 0;
            for (int i = 0; i < 128; i++)
            {
                sum += block[i];
            }
            // Negating the 16-bit sum makes data plus checksum wrap to zero. For example, bytes
            // summing to 0x0100 give ~0x0100 = 0xFEFF, then 0xFF00, and 0x0100 + 0xFF00 = 0x10000.
            sum = (ushort)~sum;
            sum = (ushort)(sum + 1);
            buffer[index++] = (byte)(sum >> 8);
            buffer[index++] = (byte)(sum);
            Tuple<bool, byte, byte[]> ret = SyvivioCmd.SendCommand(pack_addr, 0x27, buffer, 9, 100, try_cnt);
            if (ret.Item1 == true && ret.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// DTU数据发送完成
        /// </summary>
        public bool DtuSendFinish(int pack_addr, int try_cnt)
        {
            byte[] buffer = new byte[1] { 0x55 };
            Tuple<bool, byte, byte[]> ret = SyvivioCmd.SendCommand(pack_addr, 0x28, buffer, 9, 300, try_cnt);
            if (ret.Item1 == true && ret.Item2 == 0)
            {
                // Finishing also requires the first reply byte to be 0x01, so Item3 must hold at
                // least one byte.
                if (ret.Item3[0] == 0x01)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// 匹配地址
        /// </summary>
        /// <returns></returns>
        public int Address { get; private set; }
        /// <summary>
        /// The given address is tried first. If that fails, addresses 0 to 66 inclusive are scanned
        /// with a 30 ms pause between tries. The first one that answers is stored in Address, and
        /// Address keeps its old value when nothing answers.
        /// </summary>
        public bool MatchAddr(int packAddr)
        {
            Tuple<bool, byte, byte[]> ret = BMS_TOOL.Protocol.SendCommandGetParam(packAddr, 0xB4, 2, 120, 2);
            if (ret.Item1 == true)
            {
                this.Address = packAddr;
                return true;
            }
            else
            {
                for (int i = 0; i <= 66; i++)
                {
                    ret = BMS_TOOL.Protocol.SendCommandGetParam(i, 0xB4, 2, 120, 2);
                    if (ret.Item1 == true)
                    {
                        this.Address = i;
                        return true;
                    }
                    Thread.Sleep(30);
                }
                return false;
            }
        }
        public bool SetBaudRate(int pack_addr,int rate)
        {
            byte[] buffer = new byte[2];
            // Only 9600 and 19200 map to codes. Any other rate still sends the buffer as {0x00,
            // 0x00}.
            if (rate == 9600)
            {
                buffer[0] = 0x04;
                buffer[1] = 0x04;
            }
            else if (rate == 19200)
            {
                buffer[0] = 0x05;
                buffer[1] = 0x05;
            }

            // The code pair is written to parameter 0x013E through the BMS_TOOL protocol rather
            // than the upgrade command channel.
            Tuple<bool, byte, byte[]> ret = BMS_TOOL.Protocol.SendCommandSetByte(pack_addr, 0x013E, buffer, 800, 3);
            if (ret.Item1 == true && ret.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// This is the image source for every command here, so replacing it changes what all later
        /// calls send.
        /// </summary>
        public Hex_Def HexHandle = new Hex_Def();
        public void JumpToBoot(int pack_addr)
        {
            // A case-sensitive match on "PIC" gives type 0x00, and any other value gives 0x03.
            // This byte also leads the boot-entry pattern.
            mcu_type = (HexHandle.McuType == "PIC" ? (byte)0x00 : (byte)0x03);
            byte[] buffer = new byte[7] { 0x00, 0xAA, 0x55, 0xA5, 0x5A, 0xF0, 0x0F };
            buffer[0] = (HexHandle.McuType == "PIC" ? (byte)0x00 : (byte)0x03);
            // The request is sent three times with one attempt each, and the replies are not
            // checked.
            SyvivioCmd.SendCommand(pack_addr, 0x09, buffer, 8, 300, 1);
            SyvivioCmd.SendCommand(pack_addr, 0x09, buffer, 8, 300, 1);
            SyvivioCmd.SendCommand(pack_addr, 0x09, buffer, 8, 300, 1);
        }
        public bool Handshake(int pack_addr)
        {
            int checkSum = HexHandle.CheckSum;
            byte[] buffer = new byte[3] { 0x00, 0x00, 0x00 };
            buffer[0] = mcu_type;
            // Only the low 16 bits of CheckSum are sent, high byte first.
            buffer[1] = (byte)(checkSum >> 8);
            buffer[2] = (byte)(checkSum);
            Tuple<bool, byte, byte[]> ret = SyvivioCmd.SendCommand(pack_addr, 0x11, buffer, 8, 500, 3);
            if (ret.Item1 == true && ret.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        public bool SendBlockInfo(int pack_addr, int block_index)
        {
            byte[] block = HexHandle.GetBlock(block_index);
            ushort sum = 0;
            // Unlike the other block senders, this sums the whole block, whatever its length.
            for (int i = 0; i < block.Length; i++)
            {
                sum += block[i];
            }
            // ~sum is computed as an int, then incremented and truncated, which gives the same
            // 16-bit two's complement as the two-step form used elsewhere.
            sum = (ushort)(~sum + 1);
            byte[] buffer = new byte[5] { 0x00, 0x00, 0x00, 0x00, 0x00 };
            buffer[0] = 0x00;
            // The block number is offset by 32, so block_index 0 sends 0x00 0x20 and block_index
            // 224 sends 0x01 0x00.
            buffer[1] = (byte)((block_index + 32) / 256);
            buffer[2] = (byte)((block_index + 32) % 256);
            buffer[3] = (byte)(sum / 256);
            buffer[4] = (byte)(sum % 256);
            Tuple<bool, byte, byte[]> ret = SyvivioCmd.SendCommand(pack_addr, 0x12, buffer, 8, 200, 3);
            if (ret.Item1 == true && ret.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        public string Pre_SoftVersion = "";
        private byte mcu_type = 0x00;
        public bool SendBlockData(int pack_addr, int block_index)
        {
            // For type 0x00 the raw 128 bytes go out under command 0x13 with no block number or
            // checksum. For any other type, command 0x12 carries a zero-based block number, the
            // data and the checksum.
            if (mcu_type == 0)
            {
                byte[] buffer = new byte[1 + 128];
                int index = 0;
                buffer[index++] = 0x00;
                byte[] block = HexHandle.GetBlock(block_index);
                for (int i = 0; i < 128; i ++)
                {
                    buffer[index++] = block[i];
                }
                Tuple<bool, byte, byte[]> ret = SyvivioCmd.SendCommand(pack_addr, 0x13, buffer, 8, 500, 3);
                if (ret.Item1 == true && ret.Item2 == 0)
                {
                    return true;
                }
                return false;
            }
            else
            {
                byte[] buffer = new byte[1 + 2 + 128 + 2];
                int index = 0;
                buffer[index++] = 0x03;
                // This number is zero-based, unlike the one-based number in DtuSendBlockData.
                buffer[index++] = (byte)(block_index >> 8);
                buffer[index++] = (byte)(block_index);
                byte[] block = HexHandle.GetBlock(block_index);
                for (int i = 0; i < 128; i++)
                {
                    buffer[index++] = block[i];
                }
                ushort sum = 0;
                for (int i = 0; i < 128; i++)
                {
                    sum += block[i];
                }
                sum = (ushort)~sum;
                sum = (ushort)(sum + 1);
                buffer[index++] = (byte)(sum >> 8);
                buffer[index++] = (byte)(sum);
                Tuple<bool, byte, byte[]> ret = SyvivioCmd.SendCommand(pack_addr, 0x12, buffer, 8, 300, 3);
                if (ret.Item1 == true && ret.Item2 == 0)
                {
                    return true;
                }
                return false;
            }
        }

        public void JumpToAPP(int pack_addr)
        {
            // The pattern is the boot-entry bytes with each pair swapped. It is sent three times
            // under command 0x10, and replies are ignored.
            byte[] buffer = new byte[7] { 0x00, 0x55, 0xAA, 0x5A, 0xA5, 0x0F, 0xF0 };
            buffer[0] = mcu_type;
            SyvivioCmd.SendCommand(pack_addr, 0x10, buffer, 100, 300, 1);
            SyvivioCmd.SendCommand(pack_addr, 0x10, buffer, 100, 300, 1);
            SyvivioCmd.SendCommand(pack_addr, 0x10, buffer, 100, 300, 1);
        }
        public void SendUpgradeOK(int pack_addr)
        {
            // This reuses the boot-entry pattern under command 0x13, which is the same command the
            // type 0x00 path uses for block data.
            byte[] buffer = new byte[7] { 0x00, 0xAA, 0x55, 0xA5, 0x5A, 0xF0, 0x0F };
            buffer[0] = mcu_type;
            SyvivioCmd.SendCommand(pack_addr, 0x13, buffer, 100, 300, 1);
            SyvivioCmd.SendCommand(pack_addr, 0x13, buffer, 100, 300, 1);
            SyvivioCmd.SendCommand(pack_addr, 0x13, buffer, 100, 300, 1);
        }

        public bool ST_UpgradeParam(int pack_addr)
        {
            // Command 0x81 is sent with an empty payload, and success depends only on the reply
            // status.
            Tuple<bool, byte, byte[]> ret = SyvivioCmd.SendCommand(pack_addr, 0x81, new byte[0], 8, 500, 3);
            if (ret.Item1 == true && ret.Item2 == 0)
            {
                return true;
            }
            return false;
        }
    }
}
