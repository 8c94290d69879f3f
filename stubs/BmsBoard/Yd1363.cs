// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// YD/T1363 帧：模拟量 0x42、告警 0x44、时间 0x4D/0x4E、版本文本 0x51（ASCII-INFO）。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BmsBoard
{
    static class Yd1363
    {
        [Handlers]
        static void Register()
        {
            var t = Handlers.Yd;
            t[0x42] = Analog;
            t[0x44] = r => YdReply.Ok(Alarm(r.Pack));
            t[0x4D] = r => YdReply.Ok(Ef.RtcBytes(r.Pack));
            t[0x4E] = r => r.Info.Length == 7 && Ef.SetRtc(r.Pack, r.Info, 0) ? YdReply.Ok(new byte[0]) : new YdReply { Rtn = 0x04, Info = new byte[0] };
            t[0x51] = r => new YdReply { AsciiInfo = true, Info = VersionText(r.Pack) };
        }

        static void Temp01K(List<byte> d, double c) { Codec.Put16(d, (int)Math.Round(c * 10) + 2731); }

        /// <summary>0x42 INFO：DATAFLAG, N, N×mV, T, T×0.1K, 电流, 总压, 剩余容量, P, 满充, 循环, SOC, SOH, 均衡</summary>
        static YdReply Analog(YdReq r)
        {
            var p = r.Pack;
            p.Advance();
            int n = p.CellNum;
            var d = new List<byte> { 0, (byte)n };
            for (int i = 0; i < n; i++) Codec.Put16(d, p.CellMv(i));
            var temps = new List<double>();
            bool fixed7 = p.Family != Family.LegacyHD10 && p.Family != Family.LegacyHD15;
            // CN/JZ 固定 7 个：电芯1~4、均衡、环境、MOS；HD10/HD15 只发有效的
            for (int i = 0; i < 4; i++) if (fixed7 || (p.Ntc & (1 << i)) != 0) temps.Add(p.CellTemp(i));
            if (fixed7 || (p.Ntc & 0x10) != 0) temps.Add(p.BalTemp);
            if (fixed7 || (p.Ntc & 0x20) != 0) temps.Add(p.EnvTemp);
            if (fixed7 || (p.Ntc & 0x40) != 0) temps.Add(p.MosTemp);
            d.Add((byte)temps.Count);
            foreach (var c in temps) Temp01K(d, c);
            Codec.Put16(d, (short)Math.Round(p.Current * (p.Family == Family.CN10 ? 10 : 100)));
            Codec.Put16(d, (int)Math.Round(p.PackV * 100));
            Codec.Put16(d, (int)Math.Round(p.RCapAh * 100));
            bool wide = n > 16;
            d.Add((byte)(wide ? 6 : 4));
            Codec.Put16(d, p.Regs[100]);
            Codec.Put16(d, p.Cycle);
            d.Add((byte)Math.Round(p.Soc));
            d.Add((byte)Math.Round(p.SohPct));
            if (wide) Codec.Put16(d, p.BalWord(16));
            Codec.Put16(d, p.BalWord(0));
            return YdReply.Ok(d.ToArray());
        }

        /// <summary>0x44 INFO：DATAFLAG, N, N 个单体码, 4 及 4 字节, 2 字节, 13 及 13 个状态字节</summary>
        static byte[] Alarm(Pack p)
        {
            int n = p.CellNum;
            var d = new List<byte> { 0, (byte)n };
            for (int i = 0; i < n; i++) d.Add(p.CellCode[i]);
            d.Add(4);
            d.AddRange(new byte[4]);
            d.AddRange(new byte[2]);
            d.Add(13);
            d.AddRange(p.Status.Take(13));
            return d.ToArray();
        }

        /// <summary>0x51：传感器/硬件 20，软件版本 4，厂家 64，空格填充</summary>
        public static byte[] VersionText(Pack p)
        {
            var d = new List<byte>();
            d.AddRange(Codec.Ascii("HW-" + p.Model, 20, 0x20));
            d.AddRange(Codec.Ascii("V" + string.Concat(p.SoftVersion.Select(b => (char)('0' + b % 10))), 4, 0x20));
            d.AddRange(Codec.Ascii("BMS BOARD STAND-IN", 64, 0x20));
            return d.ToArray();
        }
    }
}
