// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// CAS 记录：0xE1 [55] 数量，0xE2 [55 idx] 一条（序号 BE、模式、BCD 时间、最高总压 BE ×0.01、BCD 时间）；序号从 0 起。
// stdin `cas add [mode] [time]` 追加一条（time：12 位十六进制，原样作为两处时间字节发出，可给出无效日期）。Energy.cs 登记的 0xE1/0xE2 空应答在板初始化时（所有 Register 之后）被这里替换。
using System;
using System.Collections.Generic;
using System.Linq;

namespace BmsBoard
{
    partial class Pack
    {
        public List<Record> CasRecords = new List<Record>();
    }

    partial class Record
    {
        /// <summary>`cas add` 给出的原样时间字节；null 时按 Time 编码</summary>
        public byte[] CasTime;
    }

    static class CasRecords
    {
        [Handlers]
        static void Register()
        {
            Pack.Initializers.Add(Defaults);
            // [Handlers] 的调用顺序不定，所以在板初始化时登记
            Board.BoardInitializers.Add(b =>
            {
                Handlers.Ef[0xE1] = r => r.Is(0x55) ? EfReply.Ok((byte)(r.Pack.CasRecords.Count >> 8), (byte)r.Pack.CasRecords.Count) : EfReply.Refuse();
                Handlers.Ef[0xE2] = Read;
            });
            Handlers.Control["cas"] = (b, a) =>
            {
                var p = b.Sel;
                if (a.Length == 0 || a[0] != "add") throw new ArgumentException("cas add [mode] [time]");
                var rec = Record.Take(p, a.Length > 1 ? Convert.ToByte(a[1], 16) : (byte)0x01, p.Rtc);
                if (a.Length > 2) rec.CasTime = Enumerable.Range(0, 6).Select(k => Convert.ToByte(a[2].Substring(k * 2, 2), 16)).ToArray();
                p.CasRecords.Add(rec);
                return "ok " + p.CasRecords.Count;
            };
        }

        static void Defaults(Pack p)
        {
            p.CasRecords.Clear();
            p.CasRecords.Add(Record.Take(p, 0x01, p.Rtc.AddMinutes(-20)));
            p.CasRecords.Add(Record.Take(p, 0x02, p.Rtc.AddMinutes(-10)));
        }

        static EfReply Read(EfReq r)
        {
            if (r.Len != 3 || !r.Is(0x55)) return EfReply.Refuse();
            int idx = Codec.Get16(r.Data, 1);
            var l = r.Pack.CasRecords;
            if (idx >= l.Count) return EfReply.Refuse();
            var x = l[idx];
            var t = x.Time;
            var time = x.CasTime ?? new[] { Codec.Bcd(t.Year % 100), Codec.Bcd(t.Month), Codec.Bcd(t.Day), Codec.Bcd(t.Hour), Codec.Bcd(t.Minute), Codec.Bcd(t.Second) };
            var d = new List<byte>();
            Codec.Put16(d, idx);
            d.Add(x.Code);
            d.AddRange(time);
            Codec.Put16(d, x.PackV);
            d.AddRange(time);
            return EfReply.Ok(d);
        }
    }
}
