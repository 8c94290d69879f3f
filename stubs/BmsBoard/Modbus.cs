// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// Modbus RTU 从机 1：03 读保持寄存器、01 读线圈、10 写多个寄存器、06 写单个寄存器（应答为回显）。
using System;
using System.Collections.Generic;
using System.Linq;

namespace BmsBoard
{
    partial class Board
    {
        /// <summary>Modbus 保持寄存器（1020 个字）</summary>
        public ushort[] ModbusReg = new ushort[1020];
        /// <summary>线圈（告警位 1~90）</summary>
        public bool[] Coils = new bool[128];
    }

    static class Modbus
    {
        public const byte Slave = 0x01;

        [Handlers]
        static void Register()
        {
            Board.BoardInitializers.Add(Defaults);
            Handlers.Control["coil"] = (b, a) =>
            {
                int n = int.Parse(a[0]);
                b.Coils[n] = a[1] == "on";
                return null;
            };
            Handlers.Control["mreg"] = (b, a) =>
            {
                int n = int.Parse(a[0]);
                if (a.Length > 1) b.ModbusReg[n] = (ushort)int.Parse(a[1]);
                return "ok " + b.ModbusReg[n];
            };
        }

        static void Defaults(Board b)
        {
            Array.Clear(b.ModbusReg, 0, b.ModbusReg.Length);
            Array.Clear(b.Coils, 0, b.Coils.Length);
            var r = b.ModbusReg;
            r[40] = 3;          // 电池版本
            r[41] = 2000;       // 充电电流请求 20.00A
            r[42] = 5840;       // 充电电压请求 58.40V
            r[43] = 1;
            r[44] = 4000; r[45] = 5840; r[46] = 0;
            r[52] = 6000;       // 放电电流请求
            r[53] = 0x0101;     // 485 协议版本
            r[54] = 0x5A44;     // 厂家代码 "ZD"
            r[55] = 0x0102; r[56] = 0x5A44; r[57] = 0x0100;
            r[58] = 0x0007;
        }

        /// <summary>实时量寄存器 0~32 与设备ID 1000~1013 取自第一个包</summary>
        static void Refresh(Board b)
        {
            var p = b.Find(0xFF);
            if (p == null) return;
            p.Advance();
            var r = b.ModbusReg;
            int n = p.CellNum;
            r[0] = (ushort)Math.Round(p.PackV * 100);
            r[1] = (ushort)n;
            r[2] = (ushort)Math.Round(p.Soc);
            r[3] = (ushort)Math.Round(p.RCapAh * 100);
            r[4] = (ushort)Math.Round(p.SohPct);
            r[5] = (ushort)Math.Round(Math.Max(0, p.Current) * 100);
            r[6] = (ushort)(short)Math.Round(p.EnvTemp);
            var temps = p.ValidCellTemps(8).Select(i => p.CellTemp(i)).DefaultIfEmpty(0).ToList();
            r[7] = (ushort)(short)Math.Round(temps.Min());
            r[8] = (ushort)(short)Math.Round(p.MosTemp);
            for (int i = 0; i < 20; i++) r[9 + i] = (ushort)(i < n ? p.CellMv(i) : 0);
            r[29] = (ushort)(short)Math.Round(temps.Max());
            r[32] = (ushort)((p.ChgMos ? 1 : 0) | (p.DsgMos ? 2 : 0));
            var id = p.GetBytes(Pack.ID_INDEX, 28);
            for (int i = 0; i < 14; i++) r[1000 + i] = (ushort)(id[2 * i] << 8 | id[2 * i + 1]);
        }

        /// <summary>帧长：01~06 固定 8 字节，0F/10 为 9+字节数；未知功能码 −1</summary>
        public static int FrameLength(List<byte> buf)
        {
            if (buf.Count < 2) return 0;
            switch (buf[1])
            {
                case 0x01: case 0x02: case 0x03: case 0x04: case 0x05: case 0x06: return 8;
                case 0x0F: case 0x10: return buf.Count < 7 ? 0 : 9 + buf[6];
                default: return -1;
            }
        }

        public static byte[] Handle(Board b, byte[] f)
        {
            byte fn = f[1];
            int start = Codec.Get16(f, 2), cnt = Codec.Get16(f, 4);
            var body = new List<byte> { Slave, fn };
            switch (fn)
            {
                case 0x03:
                case 0x04:
                    // Under Modbus, a count outside 1 to 125 gets exception code 3 and only an
                    // address range past the table gets code 2; this stub answers 2 for both.
                    if (cnt < 1 || cnt > 125 || start + cnt > b.ModbusReg.Length) return Exception(fn, 2);
                    Refresh(b);
                    body.Add((byte)(2 * cnt));
                    for (int i = 0; i < cnt; i++) Codec.Put16(body, b.ModbusReg[start + i]);
                    return Codec.ModbusFrame(body);
                case 0x01:
                case 0x02:
                    // Under Modbus, a coil count outside 1 to 2000 is exception 3; this stub
                    // returns 2 here as well.
                    if (cnt < 1 || cnt > 2000 || start + cnt > b.Coils.Length) return Exception(fn, 2);
                    int nb = (cnt + 7) / 8;
                    var bits = new byte[nb];
                    for (int i = 0; i < cnt; i++) if (b.Coils[start + i]) bits[i / 8] |= (byte)(1 << (i % 8));
                    body.Add((byte)nb);
                    body.AddRange(bits);
                    return Codec.ModbusFrame(body);
                case 0x06:
                    if (start >= b.ModbusReg.Length) return Exception(fn, 2);
                    b.ModbusReg[start] = (ushort)cnt;
                    return (byte[])f.Clone();
                case 0x10:
                    // Under Modbus, a count outside 1 to 123, or a byte count that is not twice
                    // the count, is exception 3; this stub sends 2 and sets no upper limit.
                    if (cnt < 1 || f[6] != 2 * cnt || start + cnt > b.ModbusReg.Length) return Exception(fn, 2);
                    for (int i = 0; i < cnt; i++) b.ModbusReg[start + i] = (ushort)Codec.Get16(f, 7 + 2 * i);
                    return Codec.ModbusFrame(f.Take(6).ToList());
                default:
                    return Exception(fn, 1);
            }
        }

        static byte[] Exception(byte fn, byte code)
        {
            return Codec.ModbusFrame(new List<byte> { Slave, (byte)(fn | 0x80), code });
        }
    }
}
