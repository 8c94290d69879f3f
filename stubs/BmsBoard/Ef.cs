// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// EF 帧命令：寄存器/字节存储、写使能、型号与信息、编码字符串、RTC、控制命令、模拟量 0xDB、告警 0xDC。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BmsBoard
{
    static class Ef
    {
        static readonly Random rnd = new Random();

        [Handlers]
        static void Register()
        {
            var t = Handlers.Ef;
            #region 存储
            t[0x83] = r => ReadWords(r, r.Pack.Regs);
            t[0x90] = r => WriteWords(r, r.Pack.Regs);
            t[0x92] = r => r.Pack.Unlocked ? Calibrate(r) : EfReply.Refuse();
            t[0xBD] = ReadBytes;
            t[0xBC] = WriteBytes;
            t[0xE0] = CasParam;
            t[0xFF] = EnableWrite;
            #endregion

            #region 型号与信息
            t[0xFB] = r => r.Pack.Legacy ? EfReply.Refuse() : EfReply.Ok(Codec.Ascii(r.Pack.Model, 10));
            t[0xC2] = r => r.Pack.Family == Family.LegacyHD10 || r.Pack.Family == Family.LegacyHD15 ? EfReply.Ok(0, 0, 0, 0) : EfReply.Refuse();
            t[0x04] = r => EfReply.Ok(r.Pack.Family == Family.LegacyHD15 ? (byte)2 : r.Pack.Family == Family.LegacyHD10 ? (byte)1 : r.Pack.HistoryVersion);
            t[0x80] = r => EfReply.Ok(r.Pack.ParamVersion);
            t[0xD0] = BmsInfo;
            t[0x70] = r => EfReply.Ok(Encoding.ASCII.GetBytes("B1.0P2.0" + "12:00:00" + "Jun 01 2024" + "PCB-HD50-V1  "));
            t[0xFA] = r => r.Is(0x55) ? EfReply.Ok(0x00) : EfReply.Refuse();
            #endregion

            #region 字符串块
            t[0xD2] = BatteryId;
            t[0xD6] = r => Block(r, "D6", 80);
            t[0xDF] = r => Block(r, "DF", 16);
            t[0xD4] = ProductIds;
            #endregion

            #region RTC 与控制
            t[0x4E] = Rtc;
            t[0xA0] = MosBuzzer;
            t[0xA1] = r => { r.Pack.Sleep = r.Is(0xAA) && r.Len >= 2 ? (r[1] == 0xAA ? "deep" : "light") : "sleep"; return EfReply.Ok(); };
            t[0x29] = Power;
            t[0x05] = r => EfReply.Ok();
            t[0x06] = r => r.Is(0xAA) ? EfReply.Ok() : EfReply.Refuse();
            t[0x07] = SetAddress;
            t[0x82] = WireResistance;
            t[0x9A] = r =>
            {
                if (!r.Pack.Unlocked || r.Len < 4 || !r.Is(0xAA)) return EfReply.Refuse();
                r.Pack.GetBlob("9A", 512)[r[1] * 2] = r[2];
                r.Pack.GetBlob("9A", 512)[r[1] * 2 + 1] = r[3];
                return EfReply.Ok();
            };
            t[0xA3] = r => { if (!r.Pack.Unlocked) return EfReply.Refuse(); r.Pack.Defaults(); return EfReply.Ok(); };
            t[0xA4] = r => { r.Pack.Defaults(); return EfReply.Ok(); };
            t[0xAB] = FactoryAndLimit;
            t[0xDA] = r =>
            {
                if (r.Len < 1 || (r[0] != 0xAB && r[0] != 0xAC)) return EfReply.Refuse();
                r.Pack.Regs[111] = (ushort)(r[0] == 0xAB ? r.Pack.Regs[111] | 0x0002 : r.Pack.Regs[111] & ~0x0002);
                return EfReply.Ok();
            };
            #endregion

            t[0xDB] = Analog;
            t[0xDC] = r => EfReply.Ok(AlarmData(r.Pack));
        }

        #region 存储
        /// <summary>0x83/0x96 读：idx BE, num BE → [2num, regs BE]</summary>
        public static EfReply ReadWords(EfReq r, ushort[] store)
        {
            if (r.Len < 4) return EfReply.Refuse();
            int idx = Codec.Get16(r.Data, 0), num = Codec.Get16(r.Data, 2);
            if (num == 0 || num > 120 || idx + num > store.Length) return EfReply.Refuse();
            var d = new List<byte> { (byte)(2 * num) };
            for (int i = 0; i < num; i++) Codec.Put16(d, store[idx + i]);
            return EfReply.Ok(d);
        }

        /// <summary>0x90/0x92/0x95 写：idx BE, num BE, 2num, data → [idx BE, num BE]</summary>
        public static EfReply WriteWords(EfReq r, ushort[] store)
        {
            if (r.Len < 5) return EfReply.Refuse();
            int idx = Codec.Get16(r.Data, 0), num = Codec.Get16(r.Data, 2);
            if (r[4] != (byte)(2 * num) || r.Len != 5 + 2 * num || idx + num > store.Length) return EfReply.Refuse();
            for (int i = 0; i < num; i++) store[idx + i] = (ushort)Codec.Get16(r.Data, 5 + 2 * i);
            return EfReply.Ok(r.Data.Take(4).ToArray());
        }

        /// <summary>0x92 标定：与 0x90 同格式，值为标准表测得的真值，板子存 偏移 = 真值 − 原始读数</summary>
        static EfReply Calibrate(EfReq r)
        {
            if (r.Len < 5) return EfReply.Refuse();
            int idx = Codec.Get16(r.Data, 0), num = Codec.Get16(r.Data, 2);
            if (r[4] != (byte)(2 * num) || r.Len != 5 + 2 * num || idx + num > r.Pack.Regs.Length) return EfReply.Refuse();
            for (int i = 0; i < num; i++)
            {
                int value = (short)Codec.Get16(r.Data, 5 + 2 * i);
                int? raw = r.Pack.CalibRaw(idx + i);
                r.Pack.Regs[idx + i] = (ushort)(raw.HasValue ? value - raw.Value : value);
            }
            return EfReply.Ok(r.Data.Take(4).ToArray());
        }

        static EfReply ReadBytes(EfReq r)
        {
            if (r.Len < 4) return EfReply.Refuse();
            int idx = Codec.Get16(r.Data, 0), num = Codec.Get16(r.Data, 2);
            if (num == 0 || num > 240 || idx + num > r.Pack.Bytes.Length) return EfReply.Refuse();
            var d = new List<byte> { (byte)num };
            d.AddRange(r.Pack.GetBytes(idx, num));
            return EfReply.Ok(d);
        }

        /// <summary>0xBC：idx BE, num BE（字节数）, num, data</summary>
        static EfReply WriteBytes(EfReq r)
        {
            if (r.Len < 5) return EfReply.Refuse();
            int idx = Codec.Get16(r.Data, 0), num = Codec.Get16(r.Data, 2);
            if (r[4] != (byte)num || r.Len != 5 + num || idx + num > r.Pack.Bytes.Length) return EfReply.Refuse();
            r.Pack.PutBytes(idx, r.Data.Skip(5).ToArray());
            return EfReply.Ok(r.Data.Take(4).ToArray());
        }

        /// <summary>0xE0：读 55 idx 00 0A → [2num, regs BE]（同 0x83）；写 AA idx 00 02 p1 p2（寄存器空间）</summary>
        static EfReply CasParam(EfReq r)
        {
            if (r.Len == 5 && r.Is(0x55))
            {
                int idx = Codec.Get16(r.Data, 1), num = Codec.Get16(r.Data, 3);
                var d = new List<byte> { (byte)(2 * num) };
                for (int i = 0; i < num; i++) Codec.Put16(d, r.Pack.Regs[(idx + i) & 0xFFFF]);
                return EfReply.Ok(d);
            }
            if (r.Len >= 5 && r.Is(0xAA))
            {
                int idx = Codec.Get16(r.Data, 1), num = Codec.Get16(r.Data, 3);
                if (r.Len != 5 + 2 * num) return EfReply.Refuse();
                for (int i = 0; i < num; i++) r.Pack.Regs[(idx + i) & 0xFFFF] = (ushort)Codec.Get16(r.Data, 5 + 2 * i);
                return EfReply.Ok(r.Data.Skip(1).Take(4).ToArray());
            }
            return EfReply.Refuse();
        }

        /// <summary>0xFF：[55] 给 8 字节挑战；[AA hi lo] 按 Protocol.7 的规则核对</summary>
        static EfReply EnableWrite(EfReq r)
        {
            if (r.Len == 1 && r.Is(0x55))
            {
                var c = new byte[8];
                if (r.Pack.NextChallenge.HasValue)
                {
                    for (int i = 0; i < 8; i++) c[i] = (byte)(r.Pack.NextChallenge.Value >> (56 - 8 * i));
                    r.Pack.NextChallenge = null;
                }
                else lock (rnd) rnd.NextBytes(c);
                r.Pack.Challenge = c;
                return EfReply.Ok(c);
            }
            if (r.Len == 3 && r.Is(0xAA))
            {
                bool ok = r.Pack.Challenge != null && Codec.UnlockAnswer(r.Pack.Challenge) == Codec.Get16(r.Data, 1);
                r.Pack.Challenge = null;
                r.Pack.Unlock(ok);
                return ok ? EfReply.Ok() : EfReply.Refuse();
            }
            return EfReply.Refuse();
        }
        #endregion

        #region 信息
        /// <summary>0xD0：HD/JZ 布局 142 字节；CN20/CN30 与老型号 155 字节（95 电池编码 40，135 软件版本文本 20）</summary>
        static EfReply BmsInfo(EfReq r)
        {
            var p = r.Pack;
            var d = new List<byte>();
            Codec.Put16(d, p.Regs[101]);
            d.AddRange(Codec.Ascii("PC" + p.Model.Replace(".", ""), 12));
            d.AddRange(p.GetBytes(Pack.SN1_INDEX, 20));
            d.AddRange(p.GetBytes(Pack.SN2_INDEX, 20));
            d.AddRange(Codec.Ascii("STM32F103RCT6", 15));
            d.AddRange(Codec.Ascii("HW-" + p.Model + "-V1", 20));
            d.AddRange(p.SoftVersion);
            d.AddRange(p.ProtocolVersion);
            if (p.Family == Family.CN20 || p.Legacy || p.Family == Family.CN10)
            {
                d.AddRange(p.GetBytes(Pack.ID_INDEX, 32));
                d.AddRange(new byte[8]);
                d.AddRange(Codec.Ascii("V" + string.Join(".", p.SoftVersion), 20));
            }
            else
            {
                d.AddRange(Codec.Ascii("B1.0", 6));
                d.AddRange(Codec.Ascii("ZHW-V1.0", 20));
                d.AddRange(Codec.Ascii("ZSW-V" + string.Join(".", p.SoftVersion), 20));
                d.Add(1);
            }
            return EfReply.Ok(d);
        }
        #endregion

        #region 字符串块
        /// <summary>读 [55] 返回整块；写 [AA + len 字节] 存入</summary>
        public static EfReply Block(EfReq r, string key, int len)
        {
            var b = r.Pack.GetBlob(key, len);
            if (r.Len == 1 && r.Is(0x55)) return EfReply.Ok((byte[])b.Clone());
            if (r.Len == 1 + len && r.Is(0xAA)) { Array.Copy(r.Data, 1, b, 0, len); return EfReply.Ok(); }
            return EfReply.Refuse();
        }

        /// <summary>0xD2 电池编码：与字节空间 274 同一份（其他型号用 0xBD/0xBC 274 读写）</summary>
        static EfReply BatteryId(EfReq r)
        {
            if (r.Len == 1 && r.Is(0x55)) return EfReply.Ok(r.Pack.GetBytes(Pack.ID_INDEX, 32));
            if (r.Len == 33 && r.Is(0xAA)) { r.Pack.PutBytes(Pack.ID_INDEX, r.Data.Skip(1).ToArray()); return EfReply.Ok(); }
            return EfReply.Refuse();
        }

        /// <summary>0xD4：读 96 字节（默认ID、新ID、公司ID）；写 CC+32 / AA+32+01 / BB+32</summary>
        static EfReply ProductIds(EfReq r)
        {
            var b = r.Pack.GetBlob("D4", 96);
            if (r.Len == 1 && r.Is(0x55)) return EfReply.Ok((byte[])b.Clone());
            int at = r.Is(0xCC) && r.Len == 33 ? 0 : r.Is(0xAA) && r.Len == 34 ? 32 : r.Is(0xBB) && r.Len == 33 ? 64 : -1;
            if (at < 0) return EfReply.Refuse();
            Array.Copy(r.Data, 1, b, at, 32);
            return EfReply.Ok();
        }
        #endregion

        #region RTC 与控制
        /// <summary>0x4E：[55] → 年BE 月 日 时 分 秒；[AA 年BE 月 日 时 分 秒] 设置（rtc = 主机时间 + 偏移）</summary>
        static EfReply Rtc(EfReq r)
        {
            if (r.Len == 1 && r.Is(0x55)) return EfReply.Ok(RtcBytes(r.Pack));
            if (r.Len == 8 && r.Is(0xAA)) return SetRtc(r.Pack, r.Data, 1) ? EfReply.Ok() : EfReply.Refuse();
            return EfReply.Refuse();
        }

        public static byte[] RtcBytes(Pack p)
        {
            var t = p.Rtc;
            return new byte[] { (byte)(t.Year >> 8), (byte)t.Year, (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second };
        }

        public static bool SetRtc(Pack p, byte[] d, int at)
        {
            try
            {
                var t = new DateTime(Codec.Get16(d, at), d[at + 2], d[at + 3], d[at + 4], d[at + 5], d[at + 6]);
                p.RtcOffset = t - DateTime.Now;
                return true;
            }
            catch { return false; }
        }

        /// <summary>0xA0：新型号 [AA chg dsg]（55 开 AA 关 0 不变）、[AA 0 0 AA/55] 蜂鸣器；老型号 [chg dsg]（F0 开 0F 关）</summary>
        static EfReply MosBuzzer(EfReq r)
        {
            var p = r.Pack;
            if (r.Len == 4 && r.Is(0xAA))
            {
                if (r[3] != 0xAA && r[3] != 0x55) return EfReply.Refuse();
                p.Buzzer = r[3] == 0xAA;
                return EfReply.Ok();
            }
            if (r.Len == 3 && r.Is(0xAA))
            {
                if (r[1] == 0x55 || r[1] == 0xAA) p.ChgMos = r[1] == 0x55;
                if (r[2] == 0x55 || r[2] == 0xAA) p.DsgMos = r[2] == 0x55;
                return EfReply.Ok();
            }
            if (r.Len == 2)
            {
                if (r[0] == 0xF0 || r[0] == 0x0F) p.ChgMos = r[0] == 0xF0;
                if (r[1] == 0xF0 || r[1] == 0x0F) p.DsgMos = r[1] == 0xF0;
                return EfReply.Ok();
            }
            return EfReply.Refuse();
        }

        /// <summary>0x29：[AA AA] 复位、[AA DD] DTU 上电、[AA CC] DTU 断电、[AA BB] DTU 复位</summary>
        static EfReply Power(EfReq r)
        {
            if (r.Len != 2 || !r.Is(0xAA)) return EfReply.Refuse();
            var p = r.Pack;
            switch (r[1])
            {
                case 0xAA: p.Sleep = ""; break;
                case 0xDD: p.Status[16] &= 0x7F; break;     // HD50 布局 S16 bit7 = DTU电源关闭
                case 0xCC: p.Status[16] |= 0x80; break;
                case 0xBB: break;
                default: return EfReply.Refuse();
            }
            return EfReply.Ok();
        }

        /// <summary>0x07 [AA new]：从旧地址应答，然后包移到新地址</summary>
        static EfReply SetAddress(EfReq r)
        {
            if (r.Len != 2 || !r.Is(0xAA) || r[1] == 0 || r[1] == 0xFF) return EfReply.Refuse();
            if (r[1] != r.Pack.Addr && r.Board.Packs.ContainsKey(r[1])) return EfReply.Refuse();
            int to = r[1];
            var p = r.Pack;
            r.After = () => r.Board.Move(p, to);
            return EfReply.Ok();
        }

        /// <summary>0x82：写 [AA idx val]；读 [55] → idx u16, val s16(0.1)</summary>
        static EfReply WireResistance(EfReq r)
        {
            var p = r.Pack;
            if (r.Len == 5 && r.Is(0xAA)) { p.WireResIndex = Codec.Get16(r.Data, 1); p.WireResValue = (short)Codec.Get16(r.Data, 3); return EfReply.Ok(); }
            if (r.Len == 1 && r.Is(0x55))
            {
                var d = new List<byte>();
                Codec.Put16(d, p.WireResIndex); Codec.Put16(d, p.WireResValue);
                return EfReply.Ok(d);
            }
            return EfReply.Refuse();
        }

        /// <summary>0xAB：[AA 01/02] 工厂测试开/关（功能字2 0x4000），[AA A1/A2] 限流开/关（功能字1 0x0001）</summary>
        static EfReply FactoryAndLimit(EfReq r)
        {
            if (r.Len != 2 || !r.Is(0xAA)) return EfReply.Refuse();
            var regs = r.Pack.Regs;
            switch (r[1])
            {
                case 0x01: regs[111] |= 0x4000; break;
                case 0x02: regs[111] &= unchecked((ushort)~0x4000); break;
                case 0xA1: regs[110] |= 0x0001; break;
                case 0xA2: regs[110] &= unchecked((ushort)~0x0001); break;
                default: return EfReply.Refuse();
            }
            return EfReply.Ok();
        }
        #endregion

        #region 模拟量与告警
        static void Temp01(List<byte> d, double c) { Codec.Put16(d, (short)Math.Round(c * 10)); }

        /// <summary>0xDB [55]：共同前缀 + 按型号族的尾部（HD 超集、CN20/CN30、JZ30）</summary>
        static EfReply Analog(EfReq r)
        {
            var p = r.Pack;
            p.Advance();
            int n = p.CellNum;
            var temps = p.ValidCellTemps(p.Family == Family.HD35 || p.Family == Family.JZ30 ? 5 : 8);
            var d = new List<byte>();
            Codec.Put16(d, (int)Math.Round(p.PackV * 100));
            Codec.Put16(d, (short)Math.Round(p.CurrentReported * 100));
            Codec.Put16(d, (int)Math.Round(p.Soc * 10));
            Codec.Put16(d, (int)Math.Round(p.RCapAh * 100));
            d.Add((byte)n);
            for (int i = 0; i < n; i++) Codec.Put16(d, p.CellMv(i));
            d.Add((byte)temps.Count);
            foreach (int i in temps) Temp01(d, p.CellTemp(i));
            Temp01(d, p.MosTemp);
            Temp01(d, p.EnvTemp);
            Codec.Put16(d, p.Cycle);
            Codec.Put16(d, (int)Math.Min(65535, p.DsgAh));
            Codec.Put16(d, (int)Math.Min(65535, p.ChgAh));
            Codec.Put16(d, 0);                                      // 预放电时间
            Codec.Put16(d, p.BalWord(0));
            Codec.Put16(d, p.BalWord(16));
            Codec.Put16(d, (int)Math.Round(p.SohPct * 10));
            switch (p.Family)
            {
                case Family.CN20:
                    Codec.Put16(d, p.Regs[100]);                    // 满充容量
                    d.AddRange(new byte[34]);                       // 解码器跳过的 34 字节
                    Temp01(d, p.BalTemp);
                    Codec.Put32(d, (int)Math.Round(p.CurrentReported * 100));
                    break;
                case Family.JZ30:
                    Temp01(d, p.BalTemp);
                    break;
                default:
                    Codec.Put16(d, (int)Math.Round(p.SoePct * 10));
                    Codec.Put16(d, 10000);                          // 放电限流 100.00A
                    Temp01(d, p.IntTemp);
                    Codec.Put16(d, (int)Math.Round(Math.Abs(p.PackV * p.Current)));   // SOP W
                    Codec.Put16(d, 150);                            // 功耗 1.50
                    Codec.Put16(d, 0);
                    Codec.Put16(d, p.Regs[100]);
                    Codec.Put16(d, 330);                            // 3.3V
                    Codec.Put16(d, (int)Math.Round(p.PackV * 100)); // B+
                    Codec.Put16(d, (int)Math.Round(p.PackV * 100)); // P+
                    Codec.Put16(d, (int)Math.Round(p.PackV * 100)); // C+
                    Codec.Put16(d, (int)Math.Round(p.RawInt * 10) + 2731);   // 3.3V 处温度 0.1K
                    Codec.Put16(d, 0);
                    Codec.Put16(d, 0);                              // 备电电流
                    break;
            }
            return EfReply.Ok(d);
        }

        /// <summary>0xDC 数据：组号、单体码、B=4 及 4 字节、2 字节、25 个状态字节</summary>
        public static byte[] AlarmData(Pack p)
        {
            var d = new List<byte> { 0 };
            for (int i = 0; i < p.CellNum; i++) d.Add(p.CellCode[i]);
            d.Add(4);
            d.AddRange(new byte[4]);
            d.AddRange(new byte[2]);
            d.AddRange(p.Status);
            return d.ToArray();
        }
        #endregion
    }
}
