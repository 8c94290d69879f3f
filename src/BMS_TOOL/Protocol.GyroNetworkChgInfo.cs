/*
 * Static helpers on Protocol that exchange command frames with the battery pack at pack_addr,
 * mostly through SyvivioCmd.SendCommand. A reply counts as success only when its Item1 is true and
 * its Item2 is zero; the payload in Item3 is then decoded into BmsData.Pack[pack_addr] or simply
 * acknowledged. Most commands come in pairs: a read request (payload led by 0x55 or 0xA5) and a
 * write request (led by 0xAA or 0x5A) that use the same byte layout. Because of this, the Set
 * methods send back the fields that the matching Get method stored, so a caller should read, edit
 * the pack fields, then write. BmsData.BmsMode and the IsNewInverterPortocol flag, which
 * GetInverterPortocol sets, decide which inverter-protocol command is used.
 */
using System;
using System.Linq;
using System.Text;
using WindowsFormsApplication1;


namespace BMS_TOOL
{
    partial class Protocol
    {
        public static bool SetGroyBurglarOn(int pack_addr, bool isEnable)
        {
            // Read step of a read-modify-write. Command 0x96 fetches the current two-byte setting
            // so that every bit except 0x40 in Item3[1], and all of Item3[2], can be written back
            // unchanged.
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 0x96, new byte[] { 0x02, 0x02, 0x00, 0x01 }, 8, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                // Sets or clears bit 0x40 and leaves the other bits alone. For example, 0x05
                // becomes 0x45 when enabling, and 0x45 becomes 0x05 when disabling.
                result.Item3[1] = isEnable ? (byte)(result.Item3[1] | 0x40) : (byte)(result.Item3[1] & ~0x40);
                // Write step: command 0x95 repeats the 0x96 header, then sends 0x02 and the two
                // data bytes. The method returns true only if both the read and the write replies
                // succeed.
                result = SyvivioCmd.SendCommand(pack_addr, 0x95, new byte[] { 0x02, 0x02, 0x00, 0x01, 0x02, result.Item3[1], result.Item3[2] }, 8, 300, 3);
                if (result.Item1 && result.Item2 == 0)
                {
                    return true;
                }
            }
            return false;
        }
        public static bool SetGroyBurglarMode(int pack_addr, bool isCharge)
        {
            // Same read-modify-write as SetGroyBurglarOn, but on bit 0x80 of the same setting, so
            // the two methods never disturb each other's bit.
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 0x96, new byte[] { 0x02, 0x02, 0x00, 0x01 }, 8, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                result.Item3[1] = isCharge ? (byte)(result.Item3[1] | 0x80) : (byte)(result.Item3[1] & ~0x80);
                result = SyvivioCmd.SendCommand(pack_addr, 0x95, new byte[] { 0x02, 0x02, 0x00, 0x01, 0x02, result.Item3[1], result.Item3[2] }, 8, 300, 3);
                if (result.Item1 && result.Item2 == 0)
                {
                    return true;
                }
            }
            return false;
        }
        public static bool SetGroyBurglarChgTime(int pack_addr, int time)
        {
            // The time goes out big-endian in two bytes: 300 becomes 0x01, 0x2C. The casts drop
            // higher bits, so values above 65535 wrap; 70000, for example, is sent as 0x11, 0x70.
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 0x95, 
                new byte[] { 0x02, 0x0c, 0x00, 0x01, 0x02, (byte)(time / 256), (byte)(time) }, 8, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        public static bool SetGroyBurglarLockTime(int pack_addr, int time)
        {
            // Same encoding as SetGroyBurglarChgTime, but the second header byte is 0x0D instead
            // of 0x0C.
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 0x95,
                new byte[] { 0x02, 0x0D, 0x00, 0x01, 0x02, (byte)(time / 256), (byte)(time) }, 8, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        public static bool UnlockBurglarLock(int pack_addr)
        {
            // Command 5 with the fixed pair 0xaa, 0x55. There is no read step, and the result
            // depends only on the reply status.
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 5, new byte[] { 0xaa, 0x55 },
                8, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        //网络设置-第一部分：IP，子网掩码，网关，MAC地址
        public static bool GetNetwork(int pack_addr)
        {
            // Reply layout, 18 bytes in order: IP bytes 0-3, subnet mask 4-7, gateway 8-11, MAC
            // 12-17. SetNetwork writes the same layout back.
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 0xF9, new byte[] { 0x55 },
                10 + 16, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                // ptr runs through the four fields in order, so each loop starts where the
                // previous one stopped.
                int ptr = 0;
                for (int i = 0; i < 4; i++)
                {
                    BmsData.Pack[pack_addr].Network.NetworkIp[i] = result.Item3[ptr++];
                }
                for (int i = 0; i < 4; i++)
                {
                    BmsData.Pack[pack_addr].Network.NetworkSub[i] = result.Item3[ptr++];
                }
                for (int i = 0; i < 4; i++)
                {
                    BmsData.Pack[pack_addr].Network.NetworkGate[i] = result.Item3[ptr++];
                }
                for (int i = 0; i < 6; i++)
                {
                    BmsData.Pack[pack_addr].Network.NetworkMac[i] = result.Item3[ptr++];
                }
                return true;
            }
            return false;
        }
        public static bool SetNetwork(int pack_addr)
        {
            int ptr = 0;
            // One marker byte plus the 18 address bytes that GetNetwork reads. The method sends
            // whatever is currently held in Pack[pack_addr].Network.
            byte[] sendbuffer = new byte[1 + 18];
            // 0xaa marks a write on command 0xF9, where 0x55 marks the read in GetNetwork.
            sendbuffer[ptr++] = 0xaa;
            for (int i = 0; i < 4; i++)
            {
                sendbuffer[ptr++] = BmsData.Pack[pack_addr].Network.NetworkIp[i];
            }
            for (int i = 0; i < 4; i++)
            {
                sendbuffer[ptr++] = BmsData.Pack[pack_addr].Network.NetworkSub[i];
            }
            for (int i = 0; i < 4; i++)
            {
                sendbuffer[ptr++] = BmsData.Pack[pack_addr].Network.NetworkGate[i];
            }
            for (int i = 0; i < 6; i++)
            {
                sendbuffer[ptr++] = BmsData.Pack[pack_addr].Network.NetworkMac[i];
            }
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 0xF9, sendbuffer,
                8, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        //网络设置-第二部分：上位机IP，用户名，密码
        public static bool GetNetwork2(int pack_addr)
        {
            // Reply layout: remote IP in bytes 0-3, a 20-byte ASCII user name in bytes 4-23, and a
            // 20-byte ASCII password in bytes 24-43.
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 0xF9, new byte[] { 0xA5 },
                10 + 42, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                int ptr = 0;
                for (int i = 0; i < 4; i++)
                {
                    BmsData.Pack[pack_addr].Network.RemoteIp[i] = result.Item3[ptr++];
                }
                // GetString keeps any zero padding as '\0' characters, so the stored strings stay
                // 20 characters long. SetNetwork2 then turns them back into the same zero bytes.
                BmsData.Pack[pack_addr].Network.UserName = Encoding.ASCII.GetString(result.Item3.Skip(ptr).Take(20).ToArray());
                ptr += 20;
                // ptr already points at the password field because of the += 20 above.
                BmsData.Pack[pack_addr].Network.Password = Encoding.ASCII.GetString(result.Item3.Skip(ptr).Take(20).ToArray());
                return true;
            }
            return false;
        }
        public static bool SetNetwork2(int pack_addr)
        {
            int ptr = 0;
            // 1 marker + 4 IP + 20 user name + 20 password = 45 bytes, which matches the read
            // layout of GetNetwork2 after its marker.
            byte[] sendbuffer = new byte[1 + 44];
            // 0x5A marks the write on command 0xF9, paired with the 0xA5 read in GetNetwork2.
            sendbuffer[ptr++] = 0x5A;
            for (int i = 0; i < 4; i++)
            {
                sendbuffer[ptr++] = BmsData.Pack[pack_addr].Network.RemoteIp[i];
            }
            // Copies at most 20 characters and pads shorter names with zeros. Each char is cast to
            // byte, so only its low 8 bits are sent. UserName must not be null, because .Length is
            // read with no check.
            for (int i = 0; i < 20; i++)
            {
                if (i < BmsData.Pack[pack_addr].Network.UserName.Length)
                {
                    sendbuffer[ptr++] = (byte)BmsData.Pack[pack_addr].Network.UserName[i];
                }
                else
                {
                    sendbuffer[ptr++] = 0;
                }
            }
            // Same fixed 20-byte, zero-padded field for the password, with the same rules on
            // length and null.
            for (int i = 0; i < 20; i++)
            {
                if (i < BmsData.Pack[pack_addr].Network.Password.Length)
                {
                    sendbuffer[ptr++] = (byte)BmsData.Pack[pack_addr].Network.Password[i];
                }
                else
                {
                    sendbuffer[ptr++] = 0;
                }
            }
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 0xF9, sendbuffer,
                8, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        //特殊设置
        public static bool SetSpecialValue(int pack_addr, int type, ushort value)
        {
            // EnableWrite runs first, followed by a 100 ms pause, before the 0x9A write. Its own
            // outcome is not checked; only the 0x9A reply decides the return value.
            BMS_TOOL.Protocol.EnableWrite(pack_addr);
            System.Threading.Thread.Sleep(100);
            // Payload: 0xAA, the type in one byte, then the value big-endian. For example, type 3
            // with value 1000 sends AA 03 03 E8.
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 0x9A, new byte[] { 0xAA,
                ((byte)(type)),(byte)(value / 256),(byte)(value) }, 8, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                return true;
            }
            return false;
        }


        public static bool FactoryTest(int pack_addr, bool isON)
        {
            // Command 0xAB is shared with LimitCurON. Here the sub-code is 0x01 to switch on and
            // 0x02 to switch off; LimitCurON uses 0xA1 and 0xA2.
            byte commandbyte = isON ? (byte)0x01 : (byte)0x02;
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 0xAB, new byte[] { 0xaa, commandbyte }, 8, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        public static bool GetInverterPortocol(int pack_addr)
        {
            // The first 32 reply bytes are two 16-byte bitmaps: CAN protocols in bytes 0-15 and
            // 485 protocols in bytes 16-31.
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 0x75, new byte[] { 0x55 },
                40, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                // A successful 0x75 reply marks the pack as using the new scheme.
                // SetInverterPortocol relies on this flag in the CN20_V1 and CN30_V1 modes.
                BmsData.Pack[pack_addr].IsNewInverterPortocol = true;
                for (int i = 0; i < 16; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        // Bit j of byte i becomes table entry i*8+j. For example, byte 3 = 0x05
                        // sets entries 24 and 26 and clears 25 and 27-31.
                        BmsData.Pack[pack_addr].InverterCanTable[i * 8 + j] = (result.Item3[i] & (1 << j)) > 0 ? true : false;
                    }
                }
                for (int i = 0; i < 16; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        BmsData.Pack[pack_addr].Inverter485Table[i * 8 + j] = (result.Item3[16+i] & (1 << j)) > 0 ? true : false;
                    }
                }
                // Reads the currently selected protocols, with CAN in byte 0 and 485 in byte 1. If
                // this second command fails, the method returns false, but the flag and tables set
                // above are kept.
                result = SyvivioCmd.SendCommand(pack_addr, 0x74, new byte[] { 0x55 }, 10, 300, 3);
                if (result.Item1 && result.Item2 == 0)
                {
                    BmsData.Pack[pack_addr].InverterCanProtocol = result.Item3[0];
                    BmsData.Pack[pack_addr].Inverter485Protocol = result.Item3[1];
                    return true;
                }

            }
            else
            {
                // No 0x75 reply: the pack is treated as using the old scheme. All 128 CAN entries
                // are marked available, and the 485 table is left as it was.
                BmsData.Pack[pack_addr].IsNewInverterPortocol = false;
                for (int i = 0; i < 128; i++)
                {
                    BmsData.Pack[pack_addr].InverterCanTable[i] = true;
                }
                if (BmsData.BmsMode == EnumBmsMode.CN20_V1 || BmsData.BmsMode == EnumBmsMode.CN30_V1)
                {
                    // In the CN20_V1 and CN30_V1 modes the old scheme reads parameter 0x44
                    // instead. Here the 485 protocol is in byte 1 and the CAN protocol in byte 2,
                    // which is a different order from the 0x74 reply.
                    result = SendCommandGetParam(pack_addr,0x44, 1, 300,3);
                    if (result.Item1 && result.Item2 == 0)
                    {
                        BmsData.Pack[pack_addr].Inverter485Protocol = result.Item3[1];
                        BmsData.Pack[pack_addr].InverterCanProtocol = result.Item3[2];
                        return true;
                    }
                }
                else 
                {
                    // In other modes only the CAN protocol is read, from byte 0 of the 0x74 reply,
                    // and Inverter485Protocol is not updated.
                    result = SyvivioCmd.SendCommand(pack_addr, 0x74, new byte[] { 0x55 }, 9, 300, 3);
                    if (result.Item1 && result.Item2 == 0)
                    {
                        BmsData.Pack[pack_addr].InverterCanProtocol = result.Item3[0];
                        return true;
                    }
                }
            }
            return false;
        }
        public static bool SetInverterPortocol(int pack_addr)
        {
            // The branch depends on both BmsMode and IsNewInverterPortocol, so GetInverterPortocol
            // should run first to set the flag for this pack.
            if (BmsData.BmsMode == EnumBmsMode.CN20_V1 || BmsData.BmsMode == EnumBmsMode.CN30_V1)
            {
                if (BmsData.Pack[pack_addr].IsNewInverterPortocol)
                {
                    Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 0x74,
                        new byte[] { 0xAA, (byte)BmsData.Pack[pack_addr].InverterCanProtocol, (byte)BmsData.Pack[pack_addr].Inverter485Protocol },
                        8, 300, 3);
                    if (result.Item1 && result.Item2 == 0)
                    {
                        return true;
                    }
                }
                else
                {
                    // Old-scheme write for these modes: parameter 0x44 with bytes 0x00 and the CAN
                    // protocol. Inverter485Protocol is not sent on this path.
                    Tuple<bool, byte, byte[]> result = BMS_TOOL.Protocol.SendCommandSetParam(pack_addr, 0x44, new byte[]{
                        0x00,(byte)BmsData.Pack[pack_addr].InverterCanProtocol }, 300, 3);
                    if (result.Item1 && result.Item2 == 0)
                    {
                        return true;
                    }
                }
            }
            else
            {
                // Outside CN20_V1 and CN30_V1, the 0x74 write is used whatever
                // IsNewInverterPortocol holds, and it sends both the CAN and the 485 selection.
                Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 0x74,
                    new byte[] { 0xAA, (byte)BmsData.Pack[pack_addr].InverterCanProtocol, (byte)BmsData.Pack[pack_addr].Inverter485Protocol },
                    8, 300, 3);
                if (result.Item1 && result.Item2 == 0)
                {
                    return true;
                }
            }
            return false;
        }
        public static bool GetIsdnPortocol(int pack_addr)
        {
            // In the reply, byte 0 is skipped, byte 1 holds the selected protocol, and bytes 2-9
            // form a 64-entry availability bitmap.
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr,0xE4, new byte[] { 0x55 },
                26, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                BmsData.Pack[pack_addr].IsdnProtocol = result.Item3[1];
                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        // Bit j of byte 2+i becomes entry i*8+j. For example, byte 2 = 0x80 sets
                        // only entry 7.
                        BmsData.Pack[pack_addr].IsdnProtocolTable[i * 8 + j] = (result.Item3[2 + i] & (1 << j)) > 0 ? true : false;
                    }
                }
                return true;
            }
            return false;
        }
        public static bool SetIsdnPortocol(int pack_addr, int protocol)
        {
            // Write payload: 0xAA, 0x00, then the protocol number truncated to one byte.
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 0xE4,
                new byte[] { 0xAA, 0x00, (byte)(protocol) },
                8, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        public static bool LimitCurON(int pack_addr, bool isON)
        {
            byte commandbyte = isON ? (byte)0xA1 : (byte)0xA2;
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr,0xAB, new byte[] { 0xaa, commandbyte }, 8, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        public static bool GetChgInfo(int pack_addr)
        {
            // Every decoded field below is stored as text in ChgInfoData[0..11] for display.
            // Multi-byte values are big-endian pairs.
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr,0x50, new byte[] { 0x55 }, 80, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                // Any IndexOutOfRangeException from a reply shorter than 24 bytes is swallowed, so
                // the method then returns false. Slots written before that point keep their new
                // text.
                try
                {
                    int ptr = 0;
                    // C# evaluates operands left to right, so the first ptr++ reads the high byte
                    // and the second the low byte. For example, 0x0A, 0x28 gives 2600, which is
                    // stored as "26.00".
                    BmsData.Pack[pack_addr].ChgInfoData[0] = ((double)(result.Item3[ptr++] * 256 + result.Item3[ptr++]) / 100.0).ToString("#0.00");
                    BmsData.Pack[pack_addr].ChgInfoData[1] = ((double)(result.Item3[ptr++] * 256 + result.Item3[ptr++]) / 100.0).ToString("#0.00");
                    // A status word of 0x0055 means charging allowed and 0x00AA means charging
                    // forbidden. Any other pair is shown as four hex digits; 0x01, 0x55, for
                    // example, becomes "0155".
                    if (result.Item3[ptr] == 0x00 && result.Item3[ptr + 1] == 0x55)
                    {
                        BmsData.Pack[pack_addr].ChgInfoData[2] = "允许充电";
                    }
                    else if (result.Item3[ptr] == 0x00 && result.Item3[ptr + 1] == 0xAA)
                    {
                        BmsData.Pack[pack_addr].ChgInfoData[2] = "禁止充电";
                    }
                    else
                    {
                        BmsData.Pack[pack_addr].ChgInfoData[2] = result.Item3[ptr].ToString("X2") + result.Item3[ptr + 1].ToString("X2");
                    }
                    ptr += 2;
                    // Bytes 6-9 hold a second pair of hundredths values, followed by a second
                    // charge-permission word at bytes 10-11.
                    BmsData.Pack[pack_addr].ChgInfoData[3] = ((double)(result.Item3[ptr++] * 256 + result.Item3[ptr++]) / 100.0).ToString("#0.00");
                    BmsData.Pack[pack_addr].ChgInfoData[4] = ((double)(result.Item3[ptr++] * 256 + result.Item3[ptr++]) / 100.0).ToString("#0.00");
                    if (result.Item3[ptr] == 0x00 && result.Item3[ptr + 1] == 0x55)
                    {
                        BmsData.Pack[pack_addr].ChgInfoData[5] = "允许充电";
                    }
                    else if (result.Item3[ptr] == 0x00 && result.Item3[ptr + 1] == 0xAA)
                    {
                        BmsData.Pack[pack_addr].ChgInfoData[5] = "禁止充电";
                    }
                    else
                    {
                        BmsData.Pack[pack_addr].ChgInfoData[5] = result.Item3[ptr].ToString("X2") + result.Item3[ptr + 1].ToString("X2");
                    }
                    ptr += 2;
                    // Calibration word at bytes 12-13. 0x00AA means no capacity calibration,
                    // 0x0055 discharge calibration, 0x00A5 charge calibration and 0x005A release
                    // of calibration. Anything else is shown as hex.
                    if (result.Item3[ptr] == 0x00 && result.Item3[ptr + 1] == 0xAA)
                    {
                        BmsData.Pack[pack_addr].ChgInfoData[6] = "不校准容量";
                    }
                    else if (result.Item3[ptr] == 0x00 && result.Item3[ptr + 1] == 0x55)
                    {
                        BmsData.Pack[pack_addr].ChgInfoData[6] = "容量放电校准";
                    }
                    else if (result.Item3[ptr] == 0x00 && result.Item3[ptr + 1] == 0xA5)
                    {
                        BmsData.Pack[pack_addr].ChgInfoData[6] = "容量充电校准";
                    }
                    else if (result.Item3[ptr] == 0x00 && result.Item3[ptr + 1] == 0x5A)
                    {
                        BmsData.Pack[pack_addr].ChgInfoData[6] = "解除容量校准";
                    }
                    else
                    {
                        BmsData.Pack[pack_addr].ChgInfoData[6] = result.Item3[ptr].ToString("X2") + result.Item3[ptr + 1].ToString("X2");
                    }
                    ptr += 2;
                    BmsData.Pack[pack_addr].ChgInfoData[7] = ((double)(result.Item3[ptr++] * 256 + result.Item3[ptr++]) / 100.0).ToString("#0.00");
                    // Bytes 16-17 are stored as a plain integer, without the /100 scaling used for
                    // bytes 14-15.
                    BmsData.Pack[pack_addr].ChgInfoData[8] = (result.Item3[ptr++] * 256 + result.Item3[ptr++]).ToString();
                    // Bytes 18-19: 0x01AB means in-cabinet state and 0x02AB means out-of-cabinet
                    // state. Other pairs are shown as hex.
                    if (result.Item3[ptr] == 0x01 && result.Item3[ptr + 1] == 0xAB)
                    {
                        BmsData.Pack[pack_addr].ChgInfoData[9] = "柜内状态";
                    }
                    else if (result.Item3[ptr] == 0x02 && result.Item3[ptr + 1] == 0xAB)
                    {
                        BmsData.Pack[pack_addr].ChgInfoData[9] = "柜外状态";
                    }
                    else
                    {
                        BmsData.Pack[pack_addr].ChgInfoData[9] = result.Item3[ptr].ToString("X2") + result.Item3[ptr + 1].ToString("X2");
                    }
                    ptr += 2;
                    // Bytes 20-21 are stored as a plain integer.
                    BmsData.Pack[pack_addr].ChgInfoData[10] = (result.Item3[ptr++] * 256 + result.Item3[ptr++]).ToString();
                    // Feature flags come from the low byte of the word at 22-23 only. Each set bit
                    // appends a name followed by '|'; for example, 0x03 gives "SOH校准功能|BMS防盗功能|".
                    // If no bit is set, the slot stays empty.
                    BmsData.Pack[pack_addr].ChgInfoData[11] = "";
                    if ((result.Item3[ptr + 1] & 0x01) > 0) { BmsData.Pack[pack_addr].ChgInfoData[11] += "SOH校准功能|"; }
                    if ((result.Item3[ptr + 1] & 0x02) > 0) { BmsData.Pack[pack_addr].ChgInfoData[11] += "BMS防盗功能|"; }
                    if ((result.Item3[ptr + 1] & 0x04) > 0) { BmsData.Pack[pack_addr].ChgInfoData[11] += "换电柜升级BMS功能|"; }
                    return true;
                }
                catch
                {
                }
            }
            return false;
        }
        public static bool GetBmsInfo(int pack_addr)
        {
            // This is the only call here that passes 400 rather than 300. No try/catch wraps the
            // decoding, so a reply shorter than 141 bytes throws out of the method instead of
            // returning false.
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 
                0xD0, new byte[] { (byte)0x55 }, 
                150, 400, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                // Bytes 0-1 hold the design capacity in hundredths; 0x27, 0x10, for example, gives
                // 100.0.
                BmsData.Pack[pack_addr].DesignCap = (result.Item3[0] * 256 + result.Item3[1]) / 100.0;
                // Fixed ASCII fields follow in turn: product code 2-13, serial 1 14-33, serial 2
                // 34-53, MCU 54-68 and hardware version 69-88. Trailing zero padding is removed
                // from each.
                BmsData.Pack[pack_addr].ProductCode = Encoding.ASCII.GetString(result.Item3.Skip(2).Take(12).ToArray());
                BmsData.Pack[pack_addr].ProductCode = BmsData.Pack[pack_addr].ProductCode.Replace("\0", "");
                BmsData.Pack[pack_addr].BmsSN1 = Encoding.ASCII.GetString(result.Item3.Skip(14).Take(20).ToArray());
                BmsData.Pack[pack_addr].BmsSN1 = BmsData.Pack[pack_addr].BmsSN1.Replace("\0", "");
                BmsData.Pack[pack_addr].BmsSN2 = Encoding.ASCII.GetString(result.Item3.Skip(34).Take(20).ToArray());
                BmsData.Pack[pack_addr].BmsSN2 = BmsData.Pack[pack_addr].BmsSN2.Replace("\0", "");
                BmsData.Pack[pack_addr].BmsMcu = Encoding.ASCII.GetString(result.Item3.Skip(54).Take(15).ToArray());
                BmsData.Pack[pack_addr].BmsMcu = BmsData.Pack[pack_addr].BmsMcu.Replace("\0", "");
                BmsData.Pack[pack_addr].HardVersion = Encoding.ASCII.GetString(result.Item3.Skip(69).Take(20).ToArray());
                BmsData.Pack[pack_addr].HardVersion = BmsData.Pack[pack_addr].HardVersion.Replace("\0", "");
                // The software version is three bytes in dotted decimal; bytes 1, 2, 10, for
                // example, give "1.2.10". The protocol version at 92-94 uses the same format.
                BmsData.Pack[pack_addr].SoftVersion = result.Item3[89].ToString() + "." + result.Item3[90].ToString() + "." + result.Item3[91].ToString();
                BmsData.Pack[pack_addr].SoftVersion = BmsData.Pack[pack_addr].SoftVersion.Replace("\0", "");
                BmsData.Pack[pack_addr].ProtocolVersion = result.Item3[92].ToString() + "." + result.Item3[93].ToString() + "." + result.Item3[94].ToString();
                // Battery version at bytes 95-100, then two 20-byte HardVersionZaldatia and
                // SoftVersionZaldatia fields at 101-120 and 121-140.
                BmsData.Pack[pack_addr].BatVersion = Encoding.ASCII.GetString(result.Item3.Skip(95).Take(6).ToArray());
                BmsData.Pack[pack_addr].BatVersion = BmsData.Pack[pack_addr].BatVersion.Replace("\0", "");
                BmsData.Pack[pack_addr].HardVersionZaldatia = Encoding.ASCII.GetString(result.Item3.Skip(101).Take(20).ToArray());
                BmsData.Pack[pack_addr].HardVersionZaldatia = BmsData.Pack[pack_addr].HardVersionZaldatia.Replace("\0", "");
                BmsData.Pack[pack_addr].SoftVersionZaldatia = Encoding.ASCII.GetString(result.Item3.Skip(121).Take(20).ToArray());
                BmsData.Pack[pack_addr].SoftVersionZaldatia = BmsData.Pack[pack_addr].SoftVersionZaldatia.Replace("\0", "");
                // RunArea is cleared first, so a reply without byte 141 leaves it empty rather
                // than holding a value from an earlier pack or call.
                BmsData.Pack[pack_addr].RunArea = "";
                if (result.Item3.Length >= 142)
                {
                    BmsData.Pack[pack_addr].RunArea = result.Item3[141].ToString();
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool SetAntiTheft(int pack_addr, bool isEnable)
        {
            // Command 0xDA takes one sub-code: 0xAB to enable and 0xAC to disable.
            byte commandbyte = isEnable ? (byte)0xAB : (byte)0xAC;
            Tuple<bool, byte, byte[]> result = SyvivioCmd.SendCommand(pack_addr, 
                0xDA, new byte[] { commandbyte }, 
                8, 300, 3);
            if (result.Item1 && result.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        public static bool DtuGetBmsStatus(int pack_addr)
        {
            // Stays false unless the whole status block decodes. Any exception, such as a short
            // reply, is swallowed, and strDtuGetBmsStatus is then left unchanged.
            bool result = false;
            try
            {
                Tuple<bool, byte, byte[]> result1 = SyvivioCmd.SendCommand(pack_addr,
                    0xDC, new byte[] { (byte)0x55 },
                    150, 300, 3);
                if (result1.Item1 && result1.Item2 == 0)
                {
                    int ptr = 0;
                    // The skip distance depends on the pack. After one leading byte, one byte per
                    // cell is skipped, using Cell.Num, which must already match this pack.
                    ptr++;
                    for (int i = 0; i < BmsData.Pack[pack_addr].Cell.Num; i++)
                    {
                        ptr++;
                    }
                    // The byte reached here is a length. Its value is added to ptr, then 3 and 9
                    // more bytes are skipped. For example, with 16 cells ptr is 17; if that byte
                    // is 4, the flags start at 17+4+3+9 = 33.
                    ptr += result1.Item3[ptr];
                    ptr += 3;
                    ptr += 9;
                    string str = "";
                    byte val;
                    // The first flag byte holds protection states such as ambient temperature, MOS
                    // temperature, cell voltage difference, total voltage and MOS fault. Each set
                    // bit appends one line of text.
                    val = result1.Item3[ptr++];
                    str += ((val & 0x80) > 0) ? "环境低温保护\r\n" : "";

                    str += ((val & 0x40) > 0) ? "环境高温保护\r\n" : "";

                    str += ((val & 0x20) > 0) ? "MOS高温保护\r\n" : "";

                    str += ((val & 0x10) > 0) ? "超高温告警\r\n" : "";

                    str += ((val & 0x08) > 0) ? "单芯间压差过大\r\n" : "";

                    str += ((val & 0x04) > 0) ? "总电压欠压保护\r\n" : "";

                    str += ((val & 0x02) > 0) ? "总电压过压保护\r\n" : "";

                    str += ((val & 0x01) > 0) ? "MOS异常\r\n" : "";
                    // The second flag byte covers state-fault, over-temperature, low-temperature,
                    // charge and discharge over-current, cell over- and under-voltage, and
                    // short-circuit protection.
                    val = result1.Item3[ptr++];
                    str += ((val & 0x80) > 0) ? "状态异常保护\r\n" : "";

                    str += ((val & 0x40) > 0) ? "过温保护\r\n" : "";

                    str += ((val & 0x20) > 0) ? "低温保护\r\n" : "";

                    str += ((val & 0x10) > 0) ? "充电过流保护\r\n" : "";

                    str += ((val & 0x08) > 0) ? "放电过流保护\r\n" : "";

                    str += ((val & 0x04) > 0) ? "单芯过压保护\r\n" : "";

                    str += ((val & 0x02) > 0) ? "单芯欠压保护\r\n" : "";

                    str += ((val & 0x01) > 0) ? "短路保护\r\n" : "";
                    // In the third flag byte only the low four bits are decoded: battery-loss,
                    // discharge current-limit, and ambient high and low temperature warnings.
                    val = result1.Item3[ptr++];
                    str += ((val & 0x08) > 0) ? "电池丢失告警\r\n" : "";

                    str += ((val & 0x04) > 0) ? "放电限流告警\r\n" : "";

                    str += ((val & 0x02) > 0) ? "环境高温告警\r\n" : "";

                    str += ((val & 0x01) > 0) ? "环境低温告警\r\n" : "";
                    // The fourth flag byte holds the eight warning-level alarms for MOS
                    // temperature, cell voltage difference, total voltage, and cell temperature
                    // and voltage.
                    val = result1.Item3[ptr++];
                    str += ((val & 0x80) > 0) ? "MOS高温告警\r\n" : "";

                    str += ((val & 0x40) > 0) ? "单芯压差过大告警\r\n" : "";

                    str += ((val & 0x20) > 0) ? "总电压低告警\r\n" : "";

                    str += ((val & 0x10) > 0) ? "总电压高告警\r\n" : "";

                    str += ((val & 0x08) > 0) ? "电芯高温告警\r\n" : "";

                    str += ((val & 0x04) > 0) ? "电芯低温告警\r\n" : "";

                    str += ((val & 0x02) > 0) ? "电芯电压高告警\r\n" : "";

                    str += ((val & 0x01) > 0) ? "电芯电压低告警\r\n" : "";
                    // In the fifth byte, bits 0x20 and 0x10 are the BMS-reset-DTU and sleep flags,
                    // and the low nibble is the working state. 0-4 map to discharge, charge, load
                    // present, charger present and discharge current-limit; 5-15 all show as
                    // no-load. For example, 0x31 adds both flags and the charge state.
                    val = result1.Item3[ptr++];
                    str += ((val & 0x20) > 0) ? "BMS复位DTU标志\r\n" : "";
                    str += ((val & 0x10) > 0) ? "休眠标志\r\n" : "";
                    if ((val & 0x0F) == 0x00)
                    {
                        str += "放电状态\r\n";
                    }
                    else if ((val & 0x0F) == 0x01)
                    {
                        str += "充电状态\r\n";
                    }
                    else if ((val & 0x0F) == 0x02)
                    {
                        str += "负载在位状态\r\n";
                    }
                    else if ((val & 0x0F) == 0x03)
                    {
                        str += "充电在位状态\r\n";
                    }
                    else if ((val & 0x0F) == 0x04)
                    {
                        str += "放电限流状态\r\n";
                    }
                    else
                    {
                        str += "空载状态\r\n";
                    }
                    // Five bytes are skipped before the last flags are read.
                    ptr += 5;
                    val = result1.Item3[ptr++];
                    val = result1.Item3[ptr++];
                    // Only bit 0 of this byte is tested, and it adds the cell-failure line.
                    str += ((val & 0x01) > 0) ? "电芯失效\r\n" : "";
                    // In the last byte, bit 1 reports that SOH calibration is enabled and bit 0
                    // that the anti-theft function is enabled.
                    val = result1.Item3[ptr++];
                    str += ((val & 0x02) > 0) ? "SOH标定使能状态\r\n" : "";
                    str += ((val & 0x01) > 0) ? "防盗功能使能状态\r\n" : "";
                    // The text is stored only after every byte has been read, so a partial decode
                    // never replaces the previous status text.
                    BmsData.Pack[pack_addr].strDtuGetBmsStatus = str;
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }
    }
}
