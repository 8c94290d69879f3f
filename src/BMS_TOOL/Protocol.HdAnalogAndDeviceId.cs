/*
 * Decodes battery-pack telemetry for three HD reply layouts into the shared BmsData.Pack entry for
 * a pack address, and reads or writes a pack's company-name block and device ID. Each analog
 * reader sends two requests and decodes only when both succeed. It walks the reply with a single
 * running cursor, so every field's position depends on every earlier read and skip. After decoding
 * it derives max/min/spread figures from what it just stored. The firm-info writers first read the
 * current 80-byte block and send it back with only their own fields replaced, so the read must
 * succeed before any write is sent. The device-ID calls pick one of two command sets by product
 * mode, and the reader and writer share the same mode list so an ID is read back from where it was
 * written.
 */
using System;
using System.Linq;
using System.Text;

namespace BMS_TOOL
{
    partial class Protocol
    {
        /// <summary>
        /// Decodes the HD20 reply layout into BmsData.Pack[pack_addr] and returns true only if the
        /// whole decode ran without an exception. Fields are read in a fixed order from one cursor,
        /// so inserting or removing a read shifts every later field. Values already written stay in
        /// BmsData even when a later index error makes the method return false.
        /// </summary>
        private static bool GetAnalogData_HD20_01(int pack_addr)
        {
            bool processed = false;
            // Both requests are sent before any check, and both replies must succeed before
            // decoding starts. Success means Item1 is true and Item2 is zero.
            Tuple<bool, byte, byte[]> BaseInfoCmd = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xdb, new byte[] { 0x55 }, 150, 300, 3);
            // This reply is used only as a fallback for FullCap, read from its bytes 1 and 2, when
            // the main reply is too short to carry that value.
            Tuple<bool, byte, byte[]> FullCapCmd = SendCommandGetParam(pack_addr, 100, 1, 200, 3);
            if (BaseInfoCmd.Item1 == true && BaseInfoCmd.Item2 == 0 && FullCapCmd.Item1 == true && FullCapCmd.Item2 == 0)
            {
                // An index past the end of either reply throws here. The empty catch turns that
                // into a false return, and fields stored before the failure are left in place.
                try
                {
                    int i = 0;
                    // Big-endian unsigned pair scaled by 100: bytes 0x14,0xB4 give 5300, stored as
                    // 53.00.
                    BmsData.Pack[pack_addr].PackVol = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                    // The short cast makes the current signed: bytes 0xFF,0x9C give -100, stored
                    // as -1.00.
                    BmsData.Pack[pack_addr].PackCur = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 100.0;
                    BmsData.Pack[pack_addr].Soc = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 10.0);
                    BmsData.Pack[pack_addr].RCap = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                    BmsData.Pack[pack_addr].Cell.Num = BaseInfoCmd.Item3[i++];
                    // Walks every slot of the Vol array, not just Num slots. Slots at or past Num
                    // are zeroed without consuming bytes, so stale cells from a pack that had more
                    // cells earlier are cleared.
                    for (int j = 0; j < BmsData.Pack[pack_addr].Cell.Vol.Length; j++)
                    {
                        BmsData.Pack[pack_addr].Cell.Vol[j] = (j < BmsData.Pack[pack_addr].Cell.Num) ? (BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) : 0;
                    }
                    // temp_num counts readings actually present in the frame. Slots not flagged
                    // IsValid take no bytes.
                    int temp_num = BaseInfoCmd.Item3[i++];
                    int k = 0;
                    // Only valid slots consume a 2-byte signed reading scaled by 10. Invalid slots
                    // are set to 0, and the loop stops once temp_num readings are taken, leaving
                    // later slots untouched. With temp_num 2 and flags true,false,true,true, slot
                    // 0 is read, slot 1 becomes 0, slot 2 is read, and slot 3 keeps its old value.
                    for (int j = 0; j < BmsData.Pack[pack_addr].Temp.CellTemp.Length; j++)
                    {
                        if (k >= temp_num)
                            break;
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid == true)
                        {
                            k++;
                            BmsData.Pack[pack_addr].Temp.CellTemp[j].Value = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 10.0;
                        }
                        else
                            BmsData.Pack[pack_addr].Temp.CellTemp[j].Value = 0;
                    }

                    // Seeds MaxTemp and MinTemp from the first valid slot. If no slot is valid,
                    // both keep their previous values.
                    for (int j = 0; j < BmsData.Pack[pack_addr].Temp.CellTemp.Length; j++)
                    {
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid == true)
                        {
                            BmsData.Pack[pack_addr].Temp.MaxTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            BmsData.Pack[pack_addr].Temp.MinTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            break;
                        }
                    }

                    // Every valid slot takes part, including valid slots past temp_num that still
                    // hold older values.
                    for (int j = 0; j < BmsData.Pack[pack_addr].Temp.CellTemp.Length; j++)
                    {
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid == true)
                        {
                            if (BmsData.Pack[pack_addr].Temp.MaxTemp < BmsData.Pack[pack_addr].Temp.CellTemp[j].Value)
                                BmsData.Pack[pack_addr].Temp.MaxTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            if (BmsData.Pack[pack_addr].Temp.MinTemp > BmsData.Pack[pack_addr].Temp.CellTemp[j].Value)
                                BmsData.Pack[pack_addr].Temp.MinTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                        }
                    }
                    BmsData.Pack[pack_addr].Temp.MosTemp.Value = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 10.0;
                    BmsData.Pack[pack_addr].Temp.EnvTemp.Value = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 10.0;

                    BmsData.Pack[pack_addr].Cycle = BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++];
                    BmsData.Pack[pack_addr].DsgCapSum = BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++];
                    BmsData.Pack[pack_addr].ChgCapSum = BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++];
                    BmsData.Pack[pack_addr].PreDsgTime = BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++];

                    // The four bytes form two big-endian halves: the first pair becomes the low 16
                    // bits and the second pair the high 16 bits. Bytes 0x80,0x01,0x00,0x00 give
                    // 0x00008001.
                    UInt32 cellBalSte = (UInt32)((BaseInfoCmd.Item3[i++] << 8) + BaseInfoCmd.Item3[i++] + (BaseInfoCmd.Item3[i++] << 24) + (BaseInfoCmd.Item3[i++] << 16));
                    // The cell order runs from the top bit down: IsBal[0] tests bit 15 and
                    // IsBal[15] tests bit 0. With 0x8001, cells 1 and 16 are marked as balancing.
                    for (int j = 0; j < 16; j++)
                    {
                        UInt32 temp = (UInt32)(cellBalSte & (0x01 << (15 - j)));
                        BmsData.Pack[pack_addr].Cell.IsBal[j] = temp == 0 ? false : true;
                    }
                    // IsBal[16] tests bit 31 down to IsBal[31] at bit 16, so the second byte pair
                    // covers cells 17 to 32 the same way.
                    for (int j = 0; j < 16; j++)
                    {
                        UInt32 temp = (UInt32)(cellBalSte & (0x01 << (31 - j)));
                        BmsData.Pack[pack_addr].Cell.IsBal[16 + j] = temp == 0 ? false : true;
                    }

                    BmsData.Pack[pack_addr].Soh = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 10.0);

                    // Four bytes are passed over without being decoded.
                    i += 4;

                    // IntTemp is read only if at least two bytes remain; otherwise it is zeroed.
                    // When skipped, the cursor is not advanced, so the next offsets are two bytes
                    // earlier.
                    if (i <= (BaseInfoCmd.Item3.Length - 2))
                    {
                        BmsData.Pack[pack_addr].Temp.IntTemp.Value = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 10.0;
                    }
                    else
                    {
                        BmsData.Pack[pack_addr].Temp.IntTemp.Value = 0;
                    }

                    bool FccCmd = false;
                    // Six more bytes are passed over. If even one byte remains afterwards, the
                    // block below is decoded and needs twelve bytes; a shorter tail throws and
                    // ends the method with false.
                    i += 6;
                    if (i < BaseInfoCmd.Item3.Length)
                    {
                        FccCmd = true;
                        BmsData.Pack[pack_addr].FullCap = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                        BmsData.Pack[pack_addr].Volt33V = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                        BmsData.Pack[pack_addr].VoltB = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                        BmsData.Pack[pack_addr].VoltP = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                        BmsData.Pack[pack_addr].VoltC = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                        // This value has 2731 subtracted before scaling by 10: a raw 3031 gives
                        // (3031 - 2731) / 10 = 30.0.
                        BmsData.Pack[pack_addr].Temp.T33Temp.Value = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++] - 2731) / 10.0);
                    }
                    else
                    {
                        // When the frame ends early, these readings are zeroed. FullCap is left
                        // for the fallback below.
                        BmsData.Pack[pack_addr].Volt33V = 0;
                        BmsData.Pack[pack_addr].VoltB = 0;
                        BmsData.Pack[pack_addr].VoltP = 0;
                        BmsData.Pack[pack_addr].VoltC = 0;
                        BmsData.Pack[pack_addr].Temp.T33Temp.Value = 0;
                    }

                    // Seeded from cell 1 with 1-based indexes. Strict comparisons keep the first
                    // cell on ties. For 3300, 3310, 3290 the result is max 3310 at index 2, min
                    // 3290 at index 3, and DifVol 20. With Num 0, Vol[0] was zeroed above, so all
                    // three results are 0 and both indexes are 1.
                    int maxCellVol = BmsData.Pack[pack_addr].Cell.Vol[0];
                    int minCellVol = BmsData.Pack[pack_addr].Cell.Vol[0];
                    int maxVolIndex = 1;
                    int minVolIndex = 1;
                    for (int j = 0; j < BmsData.Pack[pack_addr].Cell.Num; j++)
                    {
                        if (maxCellVol < BmsData.Pack[pack_addr].Cell.Vol[j])
                        {
                            maxCellVol = BmsData.Pack[pack_addr].Cell.Vol[j];
                            maxVolIndex = j + 1;
                        }
                        if (minCellVol > BmsData.Pack[pack_addr].Cell.Vol[j])
                        {
                            minCellVol = BmsData.Pack[pack_addr].Cell.Vol[j];
                            minVolIndex = j + 1;
                        }
                    }

                    BmsData.Pack[pack_addr].Cell.MaxVol = maxCellVol;
                    BmsData.Pack[pack_addr].Cell.MaxVolIndex = maxVolIndex;
                    BmsData.Pack[pack_addr].Cell.MinVol = minCellVol;
                    BmsData.Pack[pack_addr].Cell.MinVolIndex = minVolIndex;
                    BmsData.Pack[pack_addr].Cell.DifVol = maxCellVol - minCellVol;

                    // Uses the FullCap from the main reply when it carried one. Otherwise it takes
                    // bytes 1 and 2 of the parameter reply, scaled by 100.
                    if (FccCmd == false)
                        BmsData.Pack[pack_addr].FullCap = ((FullCapCmd.Item3[1] * 256 + FullCapCmd.Item3[2]) / 100.0);

                    processed = true;
                }
                catch
                {

                }
            }
            return processed;
        }
        
        /// <summary>
        /// Decodes the HD35 reply layout. It shares the HD20 opening and cell/temperature handling
        /// but with exactly five temperature slots, and it has a different middle section. After
        /// the cycle count it decodes SOH, SOE, a discharge-limit current and IntTemp with no
        /// length checks, and FullCap always comes from the parameter reply.
        /// </summary>
        private static bool GetAnalogData_HD35_01(int pack_addr)
        {
            bool processed = false;
            Tuple<bool, byte, byte[]> BaseInfoCmd = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xdb, new byte[] { 0x55 }, 150, 300, 3);
            Tuple<bool, byte, byte[]> FullCapCmd = SendCommandGetParam(pack_addr, 100, 1, 200, 3);
            if (BaseInfoCmd.Item1 == true && BaseInfoCmd.Item2 == 0 && FullCapCmd.Item1 == true && FullCapCmd.Item2 == 0)
            {
                try
                {
                    int i = 0;
                    BmsData.Pack[pack_addr].PackVol = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                    BmsData.Pack[pack_addr].PackCur = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 100.0;
                    BmsData.Pack[pack_addr].Soc = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 10.0);
                    BmsData.Pack[pack_addr].RCap = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                    BmsData.Pack[pack_addr].Cell.Num = BaseInfoCmd.Item3[i++];
                    for (int j = 0; j < BmsData.Pack[pack_addr].Cell.Vol.Length; j++)
                    {
                        BmsData.Pack[pack_addr].Cell.Vol[j] = (j < BmsData.Pack[pack_addr].Cell.Num) ? (BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) : 0;
                    }
                    int temp_num = BaseInfoCmd.Item3[i++];
                    int k = 0;
                    // Fixed at five slots, so CellTemp must have at least five entries or this
                    // throws and the method returns false.
                    for (int j = 0; j < 5; j++)
                    {
                        if (k >= temp_num)
                            break;
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid == true)
                        {
                            k++;
                            BmsData.Pack[pack_addr].Temp.CellTemp[j].Value = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 10.0;
                        }
                        else
                            BmsData.Pack[pack_addr].Temp.CellTemp[j].Value = 0;
                    }

                    for (int j = 0; j < 5; j++)
                    {
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid == true)
                        {
                            BmsData.Pack[pack_addr].Temp.MaxTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            BmsData.Pack[pack_addr].Temp.MinTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            break;
                        }
                    }
                    for (int j = 0; j < 5; j++)
                    {
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid == true)
                        {
                            if (BmsData.Pack[pack_addr].Temp.MaxTemp < BmsData.Pack[pack_addr].Temp.CellTemp[j].Value)
                                BmsData.Pack[pack_addr].Temp.MaxTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            if (BmsData.Pack[pack_addr].Temp.MinTemp > BmsData.Pack[pack_addr].Temp.CellTemp[j].Value)
                                BmsData.Pack[pack_addr].Temp.MinTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                        }
                    }
                    BmsData.Pack[pack_addr].Temp.MosTemp.Value = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 10.0;
                    BmsData.Pack[pack_addr].Temp.EnvTemp.Value = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 10.0;

                    BmsData.Pack[pack_addr].Cycle = BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++];
                    // Six bytes are passed over here, where the HD20 layout reads four 2-byte
                    // counters, so the balance bits start two bytes earlier in this layout.
                    i += 6;
                    UInt32 cellBalSte = (UInt32)((BaseInfoCmd.Item3[i++] << 8) + BaseInfoCmd.Item3[i++] + (BaseInfoCmd.Item3[i++] << 24) + (BaseInfoCmd.Item3[i++] << 16));
                    for (int j = 0; j < 16; j++)
                    {
                        UInt32 temp = (UInt32)(cellBalSte & (0x01 << (15 - j)));
                        BmsData.Pack[pack_addr].Cell.IsBal[j] = temp == 0 ? false : true;
                    }
                    for (int j = 0; j < 16; j++)
                    {
                        UInt32 temp = (UInt32)(cellBalSte & (0x01 << (31 - j)));
                        BmsData.Pack[pack_addr].Cell.IsBal[16 + j] = temp == 0 ? false : true;
                    }

                    // SOH and SOE are scaled by 10 and the limit current by 100. All four values
                    // are read unconditionally, so a frame that ends early returns false.
                    BmsData.Pack[pack_addr].Soh = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 10.0);
                    BmsData.Pack[pack_addr].Soe = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 10.0);
                    BmsData.Pack[pack_addr].DsgLimitCur = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                    BmsData.Pack[pack_addr].Temp.IntTemp.Value = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 10.0;

                    int maxCellVol = BmsData.Pack[pack_addr].Cell.Vol[0];
                    int minCellVol = BmsData.Pack[pack_addr].Cell.Vol[0];
                    int maxVolIndex = 1;
                    int minVolIndex = 1;
                    for (int j = 0; j < BmsData.Pack[pack_addr].Cell.Num; j++)
                    {
                        if (maxCellVol < BmsData.Pack[pack_addr].Cell.Vol[j])
                        {
                            maxCellVol = BmsData.Pack[pack_addr].Cell.Vol[j];
                            maxVolIndex = j + 1;
                        }
                        if (minCellVol > BmsData.Pack[pack_addr].Cell.Vol[j])
                        {
                            minCellVol = BmsData.Pack[pack_addr].Cell.Vol[j];
                            minVolIndex = j + 1;
                        }
                    }

                    BmsData.Pack[pack_addr].Cell.MaxVol = maxCellVol;
                    BmsData.Pack[pack_addr].Cell.MaxVolIndex = maxVolIndex;
                    BmsData.Pack[pack_addr].Cell.MinVol = minCellVol;
                    BmsData.Pack[pack_addr].Cell.MinVolIndex = minVolIndex;
                    BmsData.Pack[pack_addr].Cell.DifVol = maxCellVol - minCellVol;
                    // FullCap always comes from bytes 1 and 2 of the parameter reply, scaled by
                    // 100; no value for it is taken from the main frame.
                    BmsData.Pack[pack_addr].FullCap = ((FullCapCmd.Item3[1] * 256 + FullCapCmd.Item3[2]) / 100.0);
                    processed = true;
                }
                catch
                {

                }
            }
            return processed;
        }
        /// <summary>
        /// Decodes the HD40 reply layout: eight temperature slots, the same middle section as HD35,
        /// then SOP and power figures, followed by optional trailing fields. Each trailing field is
        /// read only if the cursor has not yet reached the end of the reply.
        /// </summary>
        private static bool GetAnalogData_HD40_01(int pack_addr)
        {
            bool processed = false;
            Tuple<bool, byte, byte[]> BaseInfoCmd = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xdb, new byte[] { 0x55 }, 150, 300, 3);
            Tuple<bool, byte, byte[]> FullCapCmd = SendCommandGetParam(pack_addr, 100, 1, 200, 3);
            if (BaseInfoCmd.Item1 == true && BaseInfoCmd.Item2 == 0 && FullCapCmd.Item1 == true && FullCapCmd.Item2 == 0)
            {
                try
                {
                    int i = 0;
                    BmsData.Pack[pack_addr].PackVol = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                    BmsData.Pack[pack_addr].PackCur = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 100.0;
                    BmsData.Pack[pack_addr].Soc = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 10.0);
                    BmsData.Pack[pack_addr].RCap = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                    BmsData.Pack[pack_addr].Cell.Num = BaseInfoCmd.Item3[i++];
                    for (int j = 0; j < BmsData.Pack[pack_addr].Cell.Vol.Length; j++)
                    {
                        BmsData.Pack[pack_addr].Cell.Vol[j] = (j < BmsData.Pack[pack_addr].Cell.Num) ? (BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) : 0;
                    }
                    int temp_num = BaseInfoCmd.Item3[i++];
                    int k = 0;
                    // Fixed at eight slots, so CellTemp needs at least eight entries.
                    for (int j = 0; j < 8; j++)
                    {
                        if (k >= temp_num)
                            break;
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid == true)
                        {
                            k++;
                            BmsData.Pack[pack_addr].Temp.CellTemp[j].Value = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 10.0;
                        }
                        else
                            BmsData.Pack[pack_addr].Temp.CellTemp[j].Value = 0;
                    }

                    for (int j = 0; j < 8; j++)
                    {
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid == true)
                        {
                            BmsData.Pack[pack_addr].Temp.MaxTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            BmsData.Pack[pack_addr].Temp.MinTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            break;
                        }
                    }
                    for (int j = 0; j < 8; j++)
                    {
                        if (BmsData.Pack[pack_addr].Temp.CellTemp[j].IsValid == true)
                        {
                            if (BmsData.Pack[pack_addr].Temp.MaxTemp < BmsData.Pack[pack_addr].Temp.CellTemp[j].Value)
                                BmsData.Pack[pack_addr].Temp.MaxTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                            if (BmsData.Pack[pack_addr].Temp.MinTemp > BmsData.Pack[pack_addr].Temp.CellTemp[j].Value)
                                BmsData.Pack[pack_addr].Temp.MinTemp = BmsData.Pack[pack_addr].Temp.CellTemp[j].Value;
                        }
                    }
                    BmsData.Pack[pack_addr].Temp.MosTemp.Value = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 10.0;
                    BmsData.Pack[pack_addr].Temp.EnvTemp.Value = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 10.0;

                    BmsData.Pack[pack_addr].Cycle = BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++];
                    i += 6;

                    UInt32 cellBalSte = (UInt32)((BaseInfoCmd.Item3[i++] << 8) + BaseInfoCmd.Item3[i++] + (BaseInfoCmd.Item3[i++] << 24) + (BaseInfoCmd.Item3[i++] << 16));
                    for (int j = 0; j < 16; j++)
                    {
                        UInt32 temp = (UInt32)(cellBalSte & (0x01 << (15 - j)));
                        BmsData.Pack[pack_addr].Cell.IsBal[j] = temp == 0 ? false : true;
                    }
                    for (int j = 0; j < 16; j++)
                    {
                        UInt32 temp = (UInt32)(cellBalSte & (0x01 << (31 - j)));
                        BmsData.Pack[pack_addr].Cell.IsBal[16 + j] = temp == 0 ? false : true;
                    }

                    BmsData.Pack[pack_addr].Soh = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 10.0);
                    BmsData.Pack[pack_addr].Soe = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 10.0);
                    BmsData.Pack[pack_addr].DsgLimitCur = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                    BmsData.Pack[pack_addr].Temp.IntTemp.Value = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 10.0;
                    // Sop is stored as the raw 16-bit value with no scaling. PowerDissipation is
                    // scaled by 100.
                    BmsData.Pack[pack_addr].Sop = (BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]);
                    BmsData.Pack[pack_addr].PowerDissipation = (BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0;
                    // Two bytes are passed over before the optional fields.
                    i += 2;
                    // Each guard checks only that one byte remains, yet reads two. A reply ending
                    // on an odd byte throws, and the catch returns false.
                    if (i < BaseInfoCmd.Item3.Length)
                        BmsData.Pack[pack_addr].FullCap = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);

                    if (i < BaseInfoCmd.Item3.Length)
                        BmsData.Pack[pack_addr].Volt33V = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                    if (i < BaseInfoCmd.Item3.Length)
                        BmsData.Pack[pack_addr].VoltB = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                    if (i < BaseInfoCmd.Item3.Length)
                        BmsData.Pack[pack_addr].VoltP = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                    if (i < BaseInfoCmd.Item3.Length)
                        BmsData.Pack[pack_addr].VoltC = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++]) / 100.0);
                    if (i < BaseInfoCmd.Item3.Length)
                        BmsData.Pack[pack_addr].Temp.T33Temp.Value = ((BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++] - 2731) / 10.0);
                    // Two bytes are passed over before the signed backup current, which is scaled
                    // by 100 like PackCur.
                    i += 2;
                    if (i < BaseInfoCmd.Item3.Length)
                        BmsData.Pack[pack_addr].BackupCur = ((short)(BaseInfoCmd.Item3[i++] * 256 + BaseInfoCmd.Item3[i++])) / 100.0;
                    int maxCellVol = BmsData.Pack[pack_addr].Cell.Vol[0];
                    int minCellVol = BmsData.Pack[pack_addr].Cell.Vol[0];
                    int maxVolIndex = 1;
                    int minVolIndex = 1;
                    for (int j = 0; j < BmsData.Pack[pack_addr].Cell.Num; j++)
                    {
                        if (maxCellVol < BmsData.Pack[pack_addr].Cell.Vol[j])
                        {
                            maxCellVol = BmsData.Pack[pack_addr].Cell.Vol[j];
                            maxVolIndex = j + 1;
                        }
                        if (minCellVol > BmsData.Pack[pack_addr].Cell.Vol[j])
                        {
                            minCellVol = BmsData.Pack[pack_addr].Cell.Vol[j];
                            minVolIndex = j + 1;
                        }
                    }

                    BmsData.Pack[pack_addr].Cell.MaxVol = maxCellVol;
                    BmsData.Pack[pack_addr].Cell.MaxVolIndex = maxVolIndex;
                    BmsData.Pack[pack_addr].Cell.MinVol = minCellVol;
                    BmsData.Pack[pack_addr].Cell.MinVolIndex = minVolIndex;
                    BmsData.Pack[pack_addr].Cell.DifVol = maxCellVol - minCellVol;
                    // This assignment runs whether or not the frame carried a FullCap, so the
                    // stored value is always the one from the parameter reply.
                    BmsData.Pack[pack_addr].FullCap = ((FullCapCmd.Item3[1] * 256 + FullCapCmd.Item3[2]) / 100.0);
                    processed = true;
                }
                catch
                {

                }
            }
            return processed;
        }
        /// <summary>
        /// Reads the firm-info block and stores its first 20 bytes as BmsData.CompanyName.
        /// </summary>
        public static bool GetBatFirmInfo(int pack_addr)
        {
            try
            {
                // Cleared first, so any failure leaves CompanyName empty rather than holding an
                // older pack's name.
                BmsData.CompanyName = "";
                int i = 0;
                byte[] cmd = new byte[1];
                cmd[i++] = 0x55;
                Tuple<bool, byte, byte[]> BatteryFirmCmd = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xD6, cmd, 88, 200, 3);
                if (BatteryFirmCmd.Item1 == true && BatteryFirmCmd.Item2 == 0)
                {
                    // Take(20) returns fewer bytes if the reply is shorter. The UTF-8 decode then
                    // has every space, NUL and CR-LF pair removed, including spaces inside the
                    // name.
                    BmsData.CompanyName = Encoding.UTF8.GetString(BatteryFirmCmd.Item3.Skip(0).Take(20).ToArray());
                    BmsData.CompanyName = BmsData.CompanyName.Replace(" ", "");
                    BmsData.CompanyName = BmsData.CompanyName.Replace("\0", "");
                    BmsData.CompanyName = BmsData.CompanyName.Replace("\r\n", "");
                    return true;
                }
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Writes a new company name by read-modify-write of the 80-byte firm-info block. The
        /// request byte 0x55 reads the block and the marker byte 0xAA writes it back. It returns
        /// true only if both exchanges succeed; an exception also gives false.
        /// </summary>
        public static bool SetBatFirmName(int pack_addr, string BatFirm)
        {
            try
            {
                int i = 0;
                byte[] cmd = new byte[1];
                cmd[i++] = 0x55;
                Tuple<bool, byte, byte[]> BatteryFirmCmd = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xD6, cmd, 88, 200, 3);
                // A fixed 200 ms pause separates the read from the write.
                System.Threading.Thread.Sleep(200);
                if (BatteryFirmCmd.Item1 == true && BatteryFirmCmd.Item2 == 0)
                {
                    // Frame layout is the 0xAA marker followed by the 80 bytes just read. The read
                    // reply must hold at least 80 bytes, or the copy throws and the method returns
                    // false.
                    byte[] newCmd = new byte[81];
                    i = 0;
                    newCmd[i++] = 0xAA;
                    for (int j = 0; j < 80; j++)
                    {
                        newCmd[i++] = BatteryFirmCmd.Item3[j];
                    }
                    // A null BatFirm throws inside the try and gives false.
                    byte[] bytes = Encoding.UTF8.GetBytes(BatFirm);
                    // The name fills frame bytes 1 to 20 (block offsets 0 to 19). It is NUL-padded
                    // when short and cut at 20 bytes when long. The cut counts bytes, so a
                    // multi-byte UTF-8 character can be split.
                    for (int j = 0; j < 20; j++)
                    {
                        if (j < bytes.Length)
                            newCmd[1 + j] = bytes[j];
                        else
                            newCmd[1 + j] = 0;
                    }

                    BatteryFirmCmd = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xD6, newCmd, 8, 500, 3);
                    if (BatteryFirmCmd.Item1 == true && BatteryFirmCmd.Item2 == 0)
                        return true;
                    return false;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Writes three 20-byte text fields into the firm-info block using the same
        /// read-modify-write frame as SetBatFirmName, leaving the name field as read. Null
        /// arguments are treated as empty strings, which writes a field of 20 zero bytes.
        /// </summary>
        public static bool SetBatFirmInfo(int pack_addr, string TerminalClient, string Province, string City)
        {
            int i = 0;
            if (TerminalClient == null)
                TerminalClient = "";
            if (Province == null)
                Province = "";
            if (City == null)
                City = "";
            byte[] TerminalClientBytes = Encoding.UTF8.GetBytes(TerminalClient);
            byte[] ProvinceBytes = Encoding.UTF8.GetBytes(Province);
            byte[] CityBytes = Encoding.UTF8.GetBytes(City);
            try
            {
                byte[] cmd = new byte[1];
                cmd[i++] = 0x55;
                Tuple<bool, byte, byte[]> BatteryFirmCmd = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xD6, cmd, 88, 200, 3);
                System.Threading.Thread.Sleep(200);
                if (BatteryFirmCmd.Item1 == true && BatteryFirmCmd.Item2 == 0)
                {
                    byte[] newCmd = new byte[81];
                    i = 0;
                    newCmd[i++] = 0xAA;
                    for (int j = 0; j < 80; j++)
                    {
                        newCmd[i++] = BatteryFirmCmd.Item3[j];
                    }
                    // Fields start after the marker and the 20-byte name: TerminalClient at frame
                    // bytes 21 to 40, Province at 41 to 60, City at 61 to 80. Together they fill
                    // the 81-byte frame exactly.
                    i = 21;
                    // Each field is NUL-padded or cut at 20 UTF-8 bytes, the same as the name
                    // field.
                    for (int j = 0; j < 20; j++)
                    {
                        if (j < TerminalClientBytes.Length)
                            newCmd[i++] = TerminalClientBytes[j];
                        else
                            newCmd[i++] = 0;
                    }
                    for (int j = 0; j < 20; j++)
                    {
                        if (j < ProvinceBytes.Length)
                            newCmd[i++] = ProvinceBytes[j];
                        else
                            newCmd[i++] = 0;
                    }
                    for (int j = 0; j < 20; j++)
                    {
                        if (j < CityBytes.Length)
                            newCmd[i++] = CityBytes[j];
                        else
                            newCmd[i++] = 0;
                    }
                    BatteryFirmCmd = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xD6, newCmd, 8, 500, 3);
                    if (BatteryFirmCmd.Item1 == true && BatteryFirmCmd.Item2 == 0)
                        return true;
                    return false;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Sends a single-byte command and reports whether the reply succeeded. There is no try
        /// block here, so anything SendCommand throws reaches the caller.
        /// </summary>
        public static bool FactorySetting(int pack_addr)
        {
            Tuple<bool, byte, byte[]> BatTypeCmd = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xa4, new byte[] { 0xf0 }, 8, 2500, 3);
            if (BatTypeCmd.Item1 == true && BatTypeCmd.Item2 == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads the pack's device ID into BatId. It clears BatId first so a failure leaves it
        /// empty, and returns false on an unsuccessful reply or any exception.
        /// </summary>
        public static bool GetDeviceID(EnumBmsMode productVer, int pack_addr)
        {
            try
            {
                BmsData.Pack[pack_addr].BatId = "";
                // These eight modes use the dedicated 0xd2 request. All other modes read a 32-byte
                // data block. SetDeviceID tests the same list, so reads and writes take the same
                // path for a given mode.
                if (productVer == EnumBmsMode.HD30_V1 ||
                    productVer == EnumBmsMode.HD30_V2 ||
                    productVer == EnumBmsMode.HD30_V3 ||
                    productVer == EnumBmsMode.HD35_V1 ||
                    productVer == EnumBmsMode.HD40_V1 ||
                    productVer == EnumBmsMode.HD50_V1 ||
                    productVer == EnumBmsMode.HD50_V2 ||
                    productVer == EnumBmsMode.JZ30_V2)
                {
                    byte[] cmd = new byte[] { 0x55 };
                    Tuple<bool, byte, byte[]> BarcodeCmd = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xd2, cmd, 40, 200, 3);
                    if (BarcodeCmd.Item1 == true && BarcodeCmd.Item2 == 0)
                    {
                        // The whole reply is decoded with the platform default encoding, and only
                        // NUL characters are removed.
                        BmsData.Pack[pack_addr].BatId = Encoding.Default.GetString(BarcodeCmd.Item3);
                        BmsData.Pack[pack_addr].BatId = BmsData.Pack[pack_addr].BatId.Replace("\0", "");
                        return true;
                    }
                    return false;
                }
                else
                {
                    // Block address 274 and length 32 are sent big-endian: {0x01, 0x12, 0x00,
                    // 0x20}.
                    int dataBlockAddr = 274;
                    int len = 32;
                    byte[] cmd = new byte[] { (byte)(dataBlockAddr >> 8), (byte)(dataBlockAddr), (byte)((len >> 8) & 0xff), (byte)(len) };
                    Tuple<bool, byte, byte[]> BatFirmInfoCmd = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xBD, cmd, 41, 200, 3);
                    if (BatFirmInfoCmd.Item1 == true && BatFirmInfoCmd.Item2 == 0)
                    {
                        // Byte 0 of the reply is skipped and the next 32 bytes form the ID.
                        BmsData.Pack[pack_addr].BatId = Encoding.Default.GetString(BatFirmInfoCmd.Item3.Skip(1).Take(32).ToArray());
                        BmsData.Pack[pack_addr].BatId = BmsData.Pack[pack_addr].BatId.Replace("\0", "");
                        return true;
                    }
                    return false;
                }
            }
            catch
            {
                return false;
            }



        }

        /// <summary>
        /// Writes a device ID of up to 32 characters using the same mode split as GetDeviceID.
        /// There is no try block, so a null id throws to the caller.
        /// </summary>
        public static bool SetDeviceID(EnumBmsMode productVer, int pack_addr, string id)
        {
            if (productVer == EnumBmsMode.HD30_V1 ||
                    productVer == EnumBmsMode.HD30_V2 ||
                    productVer == EnumBmsMode.HD30_V3 ||
                    productVer == EnumBmsMode.HD35_V1 ||
                    productVer == EnumBmsMode.HD40_V1 ||
                    productVer == EnumBmsMode.HD50_V1 ||
                    productVer == EnumBmsMode.HD50_V2 ||
                    productVer == EnumBmsMode.JZ30_V2)
            {
                // The frame is the 0xaa marker plus 32 ID bytes. Longer ids are cut and shorter
                // ones NUL-padded.
                byte[] cmd = new byte[33];
                cmd[0] = 0xaa;
                for (int i = 0; i < 32; i++)
                {
                    if (i < id.Length)
                        cmd[1 + i] = (byte)id[i];
                    else
                        cmd[1 + i] = 0;
                }

                Tuple<bool, byte, byte[]> FlashWriteCmd = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xd2, cmd, 8, 200, 3);
                if (FlashWriteCmd.Item1 == true && FlashWriteCmd.Item2 == 0)
                {
                    return true;
                }
                return false;
            }
            else
            {
                int dataBlockAddr = 274;
                int length = 32;
                int index = 0;
                // The frame is 4 header bytes, one extra length byte and 32 ID bytes, so length +
                // 5 = 37.
                byte[] cmd = new byte[length + 5];
                // Address and length are big-endian, then the length is repeated as one byte: the
                // header is {0x01, 0x12, 0x00, 0x20, 0x20}. This is the same block GetDeviceID
                // reads.
                cmd[index++] = (byte)(dataBlockAddr / 256);
                cmd[index++] = (byte)(dataBlockAddr % 256);
                cmd[index++] = (byte)(length / 256);
                cmd[index++] = (byte)(length % 256);
                cmd[index++] = (byte)(length);
                // Same rule as above: characters cut to their low byte, NUL padding after the ID,
                // and anything past 32 characters dropped.
                for (int i = 0; i < length; i++)
                {
                    if (i < id.Length)
                        cmd[index++] = (byte)id[i];
                    else
                        cmd[index++] = 0;
                }
                Tuple<bool, byte, byte[]> BatId_Cmd = WindowsFormsApplication1.SyvivioCmd.SendCommand(pack_addr, 0xbc, cmd, 150, 300, 3);
                if (BatId_Cmd.Item1 == true && BatId_Cmd.Item2 == 0)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
