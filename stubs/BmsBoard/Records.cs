// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// 履历：运行/告警记录（0x01/0xF1 数量，0x03/0xF3/0x40/0x41 读一条，0x02/0xF2 清除），使用记录 0xDE。
// 记录按 0x04 报告的版本编码（02/04/05；默认 05）；序号从 0 起。运行记录每 60 秒增加一条，注入告警位时增加告警记录。
using System;
using System.Collections.Generic;
using System.Linq;

namespace BmsBoard
{
    /// <summary>一条记录：时间、事件码、当时的读数快照</summary>
    partial class Record
    {
        public DateTime Time;
        public byte Code;
        public short Cur;
        public int PackV, RCap, DCap, Fcc, Soc, Soh, Cycle, Soe;
        public int[] Temps = new int[8];
        public int[] Cells = new int[30];
        public byte[] Status = new byte[11];

        public static Record Take(Pack p, byte code, DateTime t)
        {
            p.Advance();
            var r = new Record
            {
                Time = t, Code = code,
                Cur = (short)Math.Round(p.Current * 100),
                PackV = (int)Math.Round(p.PackV * 100),
                RCap = (int)Math.Round(p.RCapAh * 100),
                DCap = p.Regs[101], Fcc = p.Regs[100],
                Soc = (int)Math.Round(p.Soc), Soh = (int)Math.Round(p.SohPct),
                Cycle = p.Cycle, Soe = (int)Math.Round(p.SoePct * 10),
            };
            for (int i = 0; i < 8; i++) r.Temps[i] = (int)Math.Round(p.CellTemp(i) * 10) + 2731;
            for (int i = 0; i < 30; i++) r.Cells[i] = i < p.CellNum ? p.CellMv(i) : 0;
            Array.Copy(p.Status, r.Status, 11);
            return r;
        }
    }

    partial class Pack
    {
        public List<Record> RunRecords = new List<Record>();
        public List<Record> AlarmRecords = new List<Record>();
        public DateTime LastRunRecord;
        /// <summary>0xDE 使用记录：事件（1 BMS生产 2 PACK生产 3 BMS断电 4 DTU更换 5 BMS返工）、时间、SN、IMEI</summary>
        public List<Tuple<byte, DateTime, string, string>> UseRecords = new List<Tuple<byte, DateTime, string, string>>();
    }

    static class Records
    {
        /// <summary>运行记录间隔</summary>
        public static TimeSpan RunInterval = TimeSpan.FromSeconds(60);

        [Handlers]
        static void Register()
        {
            Pack.Initializers.Add(Defaults);
            Board.BoardInitializers.Add(b => RunInterval = TimeSpan.FromSeconds(60));
            Board.Tickers.Add(b =>
            {
                foreach (var p in b.Packs.Values)
                    if (DateTime.Now - p.LastRunRecord >= RunInterval) AddRun(p);
            });
            Control.AlarmHooks.Add((p, s, bit) =>
            {
                if ((p.Status[s] & (1 << bit)) != 0) p.AlarmRecords.Add(Record.Take(p, (byte)(s * 8 + bit + 1), p.Rtc));
            });
            Handlers.Control["record"] = (b, a) =>
            {
                var p = b.Sel;
                if (a[0] == "run") AddRun(p);
                else if (a[0] == "alarm") p.AlarmRecords.Add(Record.Take(p, a.Length > 1 ? Convert.ToByte(a[1], 16) : (byte)0x17, p.Rtc));
                else if (a[0] == "interval") RunInterval = TimeSpan.FromSeconds(double.Parse(a[1], System.Globalization.CultureInfo.InvariantCulture));
                else throw new ArgumentException("record run|alarm [code]|interval <s>");
                return "ok " + p.RunRecords.Count + " " + p.AlarmRecords.Count;
            };
            Handlers.Control["history"] = (b, a) => { b.Sel.HistoryVersion = Convert.ToByte(a[0], 16); return null; };

            var t = Handlers.Ef;
            t[0x01] = r => Count(r.Pack.RunRecords);
            t[0xF1] = r => Count(r.Pack.AlarmRecords);
            t[0x03] = r => Read(r, r.Pack.RunRecords);
            t[0x40] = r => Read(r, r.Pack.RunRecords);
            t[0xF3] = r => Read(r, r.Pack.AlarmRecords);
            t[0x41] = r => Read(r, r.Pack.AlarmRecords);
            t[0x02] = r => { r.Pack.RunRecords.Clear(); return EfReply.Ok(); };
            t[0xF2] = r => { r.Pack.AlarmRecords.Clear(); return EfReply.Ok(); };
            t[0xDE] = UseRecords;
        }

        static void Defaults(Pack p)
        {
            p.RunRecords.Clear();
            p.AlarmRecords.Clear();
            var now = p.Rtc;
            for (int i = 3; i >= 1; i--) p.RunRecords.Add(Record.Take(p, 0x01, now.AddMinutes(-10 * i)));
            p.AlarmRecords.Add(Record.Take(p, 0x2B, now.AddMinutes(-5)));
            p.LastRunRecord = DateTime.Now;
            p.UseRecords.Clear();
            string sn = "SN1" + p.Addr.ToString("D3") + "2024060100";
            p.UseRecords.Add(Tuple.Create((byte)1, new DateTime(2024, 6, 1, 9, 0, 0), sn, "861234567890123"));
            p.UseRecords.Add(Tuple.Create((byte)2, new DateTime(2024, 6, 3, 14, 30, 0), sn, "861234567890123"));
            p.UseRecords.Add(Tuple.Create((byte)4, new DateTime(2024, 9, 9, 10, 15, 0), sn, "861234567890999"));
        }

        static void AddRun(Pack p)
        {
            p.RunRecords.Add(Record.Take(p, p.Current > 0 ? (byte)0x02 : p.Current < 0 ? (byte)0x03 : (byte)0x01, p.Rtc));
            p.LastRunRecord = DateTime.Now;
        }

        static EfReply Count(List<Record> l)
        {
            return EfReply.Ok((byte)(l.Count >> 8), (byte)l.Count);
        }

        static EfReply Read(EfReq r, List<Record> l)
        {
            if (r.Len != 2) return EfReply.Refuse();
            int idx = Codec.Get16(r.Data, 0);
            if (idx >= l.Count) return EfReply.Refuse();
            return EfReply.Ok(Encode(idx, l[idx], r.Pack.HistoryVersion));
        }

        /// <summary>版本 02/04（124 字节）与 05（126 字节，加 SOE）的日志记录</summary>
        public static byte[] Encode(int idx, Record x, byte version)
        {
            var d = new List<byte>();
            Codec.Put16(d, idx);
            var t = x.Time;
            d.AddRange(new[] { Codec.Bcd(t.Year % 100), Codec.Bcd(t.Month), Codec.Bcd(t.Day), Codec.Bcd(t.Hour), Codec.Bcd(t.Minute), Codec.Bcd(t.Second) });
            d.Add(x.Code);
            Codec.Put16(d, x.Cur);
            Codec.Put16(d, x.PackV);
            Codec.Put16(d, x.RCap);
            Codec.Put16(d, x.DCap);
            Codec.Put16(d, x.Fcc);
            Codec.Put16(d, x.Soc);
            Codec.Put16(d, x.Soh);
            Codec.Put16(d, x.Cycle);        // 充电次数
            Codec.Put16(d, x.Cycle);        // 放电次数
            Codec.Put16(d, 80);             // 充电深度
            Codec.Put16(d, 80);             // 放电深度
            Codec.Put16(d, 0);              // 里程
            foreach (var v in x.Temps) Codec.Put16(d, v);
            foreach (var v in x.Cells) Codec.Put16(d, v);
            Codec.Put16(d, x.Cycle);
            Codec.Put16(d, x.PackV);        // 驱动电压
            d.AddRange(x.Status);
            if (version != 0x02 && version != 0x04) Codec.Put16(d, x.Soe);
            return d.ToArray();
        }

        /// <summary>0xDE [55 页]：总数，然后本页最多 4 条 × 43 字节（页从 0 起）</summary>
        static EfReply UseRecords(EfReq r)
        {
            if (r.Len != 2 || !r.Is(0x55)) return EfReply.Refuse();
            var l = r.Pack.UseRecords;
            var d = new List<byte> { (byte)l.Count };
            for (int i = r[1] * 4; i < Math.Min(l.Count, r[1] * 4 + 4); i++)
            {
                var u = l[i];
                d.Add((byte)(i + 1));
                d.Add(u.Item1);
                d.AddRange(new[] { (byte)(u.Item2.Year - 2000), (byte)u.Item2.Month, (byte)u.Item2.Day, (byte)u.Item2.Hour, (byte)u.Item2.Minute, (byte)u.Item2.Second });
                d.AddRange(Codec.Ascii(u.Item3, 20));
                d.AddRange(Codec.Ascii(u.Item4, 15));
            }
            return EfReply.Ok(d);
        }
    }
}
