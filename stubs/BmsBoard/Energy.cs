// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// 累计量 0xCA/0xCB、峰值 0x31、并联数据 0x73、充电信息 0x50、逆变器协议 0x74/0x75、一线通 0xE4、CAS 记录 0xE1/0xE2。
using System;
using System.Collections.Generic;
using System.Linq;

namespace BmsBoard
{
    partial class Pack
    {
        /// <summary>峰值（按 0x31 的编码存原始字）与时间：0 压差mV、1 最高单体mV、2 最低单体mV、
        /// 3 最大充电电流(0.01A)、4 最大放电电流(s16 0.01A，负)、5 最高电芯温度、6 最低电芯温度、7 最高环境温度、8 最高MOS温度、9 最低环境温度（0.1K）</summary>
        public int[] Peak = new int[10];
        public DateTime[] PeakTime = new DateTime[10];
        public bool PeaksValid;
        public int InverterCan, Inverter485, Isdn;
    }

    static class Energy
    {
        static readonly bool[] peakIsMin = { false, false, true, false, true, false, true, false, false, true };
        static DateTime lastPeak;

        [Handlers]
        static void Register()
        {
            Pack.Initializers.Add(p => { p.PeaksValid = false; p.InverterCan = 1; p.Inverter485 = 1; p.Isdn = 0; });
            Board.Tickers.Add(b =>
            {
                if ((DateTime.Now - lastPeak).TotalMilliseconds < 1000) return;
                lastPeak = DateTime.Now;
                foreach (var p in b.Packs.Values) UpdatePeaks(p);
            });
            var t = Handlers.Ef;
            t[0xCA] = Totals;
            t[0xCB] = r =>
            {
                if (r.Len != 8) return EfReply.Refuse();
                r.Pack.ChgAh = U32(r.Data, 0) / 1000.0;
                r.Pack.DsgAh = U32(r.Data, 4) / 1000.0;
                return EfReply.Ok();
            };
            t[0x31] = r =>
            {
                if (r.Is(0xAA)) { r.Pack.PeaksValid = false; UpdatePeaks(r.Pack); return EfReply.Ok(); }
                if (!r.Is(0x55)) return EfReply.Refuse();
                UpdatePeaks(r.Pack);
                var d = new List<byte>();
                for (int i = 0; i < 10; i++)
                {
                    Codec.Put16(d, r.Pack.Peak[i]);
                    var tm = r.Pack.PeakTime[i];
                    d.AddRange(new[] { (byte)(tm.Year - 2000), (byte)tm.Month, (byte)tm.Day, (byte)tm.Hour, (byte)tm.Minute, (byte)tm.Second });
                }
                return EfReply.Ok(d);
            };
            t[0x73] = r => EfReply.Ok(Parallel(r.Board));
            t[0x50] = r => r.Is(0x55) ? EfReply.Ok(ChargerInfo(r.Pack)) : EfReply.Refuse();
            t[0x75] = r =>
            {
                if (!r.Is(0x55)) return EfReply.Refuse();
                var d = new byte[32];
                d[0] = 0x0F;        // CAN 协议 0~3 可选
                d[16] = 0x07;       // 485 协议 0~2 可选
                return EfReply.Ok(d);
            };
            t[0x74] = r =>
            {
                var p = r.Pack;
                if (r.Len == 1 && r.Is(0x55)) return EfReply.Ok((byte)p.InverterCan, (byte)p.Inverter485);
                if (r.Len == 3 && r.Is(0xAA)) { p.InverterCan = r[1]; p.Inverter485 = r[2]; p.Regs[0x44] = (ushort)(p.Inverter485 << 8 | p.InverterCan); return EfReply.Ok(); }
                return EfReply.Refuse();
            };
            t[0xE4] = r =>
            {
                var p = r.Pack;
                if (r.Len == 1 && r.Is(0x55))
                {
                    var d = new byte[18];
                    d[0] = 1; d[1] = (byte)p.Isdn; d[2] = 0x3F;    // 协议 0~5 可选
                    return EfReply.Ok(d);
                }
                if (r.Len == 3 && r.Is(0xAA)) { p.Isdn = r[2]; return EfReply.Ok(); }
                return EfReply.Refuse();
            };
            t[0xE1] = r => r.Is(0x55) ? EfReply.Ok(0, 0) : EfReply.Refuse();
            t[0xE2] = r => EfReply.Refuse();    // 没有 CAS 记录
        }

        static long U32(byte[] d, int i) { return (long)((uint)(d[i] << 24 | d[i + 1] << 16 | d[i + 2] << 8 | d[i + 3])); }

        /// <summary>0xCA：读 [55] → 充/放电容量 u32 (0.001Ah)、充/放电能量 u32 (0.001kWh)；写 [AA idx u32]（0 充电能量，1 放电能量）</summary>
        static EfReply Totals(EfReq r)
        {
            var p = r.Pack;
            p.Advance();
            if (r.Len == 1 && r.Is(0x55))
            {
                var d = new List<byte>();
                Codec.Put32(d, (long)(p.ChgAh * 1000)); Codec.Put32(d, (long)(p.DsgAh * 1000));
                Codec.Put32(d, (long)(p.ChgKwh * 1000)); Codec.Put32(d, (long)(p.DsgKwh * 1000));
                return EfReply.Ok(d);
            }
            if (r.Len == 6 && r.Is(0xAA))
            {
                double v = (int)U32(r.Data, 2) / 1000.0;
                switch (r[1])
                {
                    case 0: p.ChgKwh = v; break;
                    case 1: p.DsgKwh = v; break;
                    case 2: p.ChgAh = v; break;
                    case 3: p.DsgAh = v; break;
                    default: return EfReply.Refuse();
                }
                return EfReply.Ok();
            }
            return EfReply.Refuse();
        }

        static int K(double c) { return (int)Math.Round(c * 10) + 2731; }

        static void UpdatePeaks(Pack p)
        {
            p.Advance();
            int n = Math.Max(1, p.CellNum);
            var cells = Enumerable.Range(0, n).Select(p.CellMv).ToList();
            var temps = p.ValidCellTemps(8).Select(p.CellTemp).DefaultIfEmpty(p.EnvTemp).ToList();
            int[] now =
            {
                cells.Max() - cells.Min(), cells.Max(), cells.Min(),
                (int)Math.Round(Math.Max(0, p.Current) * 100), (short)Math.Round(Math.Min(0, p.Current) * 100),
                K(temps.Max()), K(temps.Min()), K(p.EnvTemp), K(p.MosTemp), K(p.EnvTemp)
            };
            for (int i = 0; i < 10; i++)
            {
                int cur = i == 4 ? (short)p.Peak[i] : p.Peak[i];
                bool better = peakIsMin[i] ? now[i] < cur : now[i] > cur;
                if (!p.PeaksValid || better)
                {
                    p.Peak[i] = now[i] & 0xFFFF;
                    p.PeakTime[i] = p.Rtc;
                }
            }
            p.PeaksValid = true;
        }

        /// <summary>0x73 版本 2：对所有包汇总（62 字节）</summary>
        static byte[] Parallel(Board b)
        {
            var packs = b.Packs.Values.ToList();
            foreach (var p in packs) p.Advance();
            var d = new List<byte> { 2, (byte)packs.Count, (byte)packs.Count };
            Codec.Put16(d, (int)Math.Round(packs.Average(p => p.PackV) * 100));
            Codec.Put16(d, (short)Math.Round(packs.Sum(p => p.Current) * 10));
            Codec.Put16(d, (int)Math.Round(packs.Sum(p => p.DesignCapAh) * 10));
            Codec.Put16(d, (int)Math.Round(packs.Sum(p => p.FullCapAh) * 10));
            Codec.Put16(d, (int)Math.Round(packs.Sum(p => p.RCapAh) * 10));
            Codec.Put16(d, (int)Math.Round(packs.Average(p => p.Soc) * 100));
            Codec.Put16(d, (int)Math.Round(packs.Average(p => p.SohPct) * 100));
            Codec.Put16(d, 500 * packs.Count);     // 充电限流 50.0A/包
            Codec.Put16(d, 5840);                  // 充电限压
            Codec.Put16(d, 1000 * packs.Count);    // 放电限流
            Codec.Put16(d, 4200);                  // 放电限压
            Extreme(d, packs, p => Enumerable.Range(0, p.CellNum).Select(i => (double)p.CellMv(i)), v => (int)v);
            Extreme(d, packs, p => p.ValidCellTemps(8).Select(p.CellTemp), K);
            Extreme(d, packs, p => new[] { p.EnvTemp }, K);
            Extreme(d, packs, p => new[] { p.MosTemp }, K);
            Codec.Put16(d, packs.Max(p => p.Cycle));
            Codec.Put16(d, (int)packs.Average(p => p.Cycle));
            byte sys = 0;
            if (packs.All(p => p.ChgMos)) sys |= 0x80;
            if (packs.All(p => p.DsgMos)) sys |= 0x40;
            if (packs.Any(p => p.Status.Skip(3).Any(s => s != 0) || (p.Status[0] != 0))) sys |= 0x02;
            d.Add(sys);
            return d.ToArray();
        }

        /// <summary>最大、最小值及其 (包地址, 序号从 1 起)</summary>
        static void Extreme(List<byte> d, List<Pack> packs, Func<Pack, IEnumerable<double>> values, Func<double, int> enc)
        {
            var all = packs.SelectMany(p => values(p).Select((v, i) => new { p.Addr, I = i + 1, V = v })).ToList();
            if (all.Count == 0) { d.AddRange(new byte[8]); return; }
            var max = all.OrderByDescending(x => x.V).First();
            var min = all.OrderBy(x => x.V).First();
            Codec.Put16(d, enc(max.V)); Codec.Put16(d, enc(min.V));
            d.Add(max.Addr); d.Add((byte)max.I); d.Add(min.Addr); d.Add((byte)min.I);
        }

        /// <summary>0x50：11 个字 + 2 字节功能位</summary>
        static byte[] ChargerInfo(Pack p)
        {
            var d = new List<byte>();
            Codec.Put16(d, 5840);     // 充电电压请求
            Codec.Put16(d, 2000);     // 充电电流请求
            Codec.Put16(d, p.ChgMos ? 0x0055 : 0x00AA);
            Codec.Put16(d, 5840);
            Codec.Put16(d, 4000);
            Codec.Put16(d, p.ChgMos ? 0x0055 : 0x00AA);
            Codec.Put16(d, 0x00AA);   // 不校准容量
            Codec.Put16(d, (int)Math.Round(p.PackV * 100));
            Codec.Put16(d, p.Cycle);
            Codec.Put16(d, 0x02AB);   // 柜外
            Codec.Put16(d, (int)Math.Round(p.Soc));
            d.Add(0);
            d.Add(0x07);              // SOH 校准、防盗、柜内升级
            return d.ToArray();
        }
    }
}
