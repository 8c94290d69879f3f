// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// DTU/GPS/蓝牙/网络/防盗：0xD9 0xD1 0xD3 0xD5 0xC3/0xC4 0xDD 0x30 0xF9 0x95/0x96 0xD7/0xD8 0xBE 0xC8/0xB0/0xB3/0xB6。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BmsBoard
{
    partial class Pack
    {
        public long Mileage;
        public int Displacement, Satellites;
        /// <summary>GPS 开关：b7 总开关，b0 GPS，b1 北斗，b2 基站定位</summary>
        public byte GpsSwitch;
        public byte[] DtuSoftVersion = new byte[3];
        public int DtuDebugType;
    }

    static class Dtu
    {
        [Handlers]
        static void Register()
        {
            Pack.Initializers.Add(Defaults);
            var t = Handlers.Ef;
            t[0xD9] = r => r.Is(0x55) ? EfReply.Ok(DtuInfo(r.Pack)) : EfReply.Refuse();
            t[0xD1] = r => r.Is(0x55) ? EfReply.Ok(Bluetooth(r.Pack)) : EfReply.Refuse();
            t[0xD3] = r => Ef.Block(r, "D3", 128);
            t[0xD5] = r => Ef.Block(r, "D5", 128);
            t[0xC3] = r => { r.Pack.Blob["C3"] = (byte[])r.Data.Clone(); return EfReply.Ok(); };
            t[0xC4] = r => r.Is(0xF0) ? EfReply.Ok(r.Pack.GetBlob("C3", 0)) : EfReply.Refuse();
            t[0xDD] = Mile;
            t[0x30] = MileageAndSwitch;
            t[0xF9] = Network;
            t[0x96] = r => Ef.ReadWords(r, r.Pack.Gyro);
            t[0x95] = r => Ef.WriteWords(r, r.Pack.Gyro);
            t[0xD7] = r =>
            {
                if (r.Len != 2 || !r.Is(0xAA)) return EfReply.Refuse();
                r.Pack.DtuDebugType = r[1];
                return EfReply.Ok(r[1]);
            };
            t[0xD8] = r =>
            {
                if (!r.Is(0x55)) return EfReply.Refuse();
                var text = Encoding.ASCII.GetBytes(r.Pack.DtuDebugType == 0 ? "" : "debug type " + (r.Pack.DtuDebugType - 1) + " ok");
                var d = new List<byte>();
                Codec.Put16(d, text.Length);
                d.AddRange(text);
                return EfReply.Ok(d);
            };
            t[0xBE] = r =>
            {
                if (r.Len == 2 && r.Is(0x55)) return EfReply.Ok(r.Pack.GetBlob("BE" + r[1], 0));
                if (r.Len >= 2 && r.Is(0xAA)) { r.Pack.Blob["BE" + r[1]] = r.Data.Skip(2).ToArray(); return EfReply.Ok(); }
                return EfReply.Refuse();
            };
            // DTU 信息 V10
            t[0xC8] = r => EfReply.Ok(Position(r.Pack, 10, 0, 1, 5, 9));
            t[0xB0] = r =>
            {
                var d = new byte[28];
                Array.Copy(Codec.Ascii("V" + string.Join(".", r.Pack.DtuSoftVersion), 8), d, 8);
                Array.Copy(Codec.Ascii("240601120000", 12), 0, d, 8, 12);
                d[20] = r.Pack.GpsSwitch; d[23] = 1; d[24] = 2; d[25] = 1; d[26] = 2; d[27] = 1;
                return EfReply.Ok(d);
            };
            t[0xB3] = r =>
            {
                var d = new byte[33];
                Array.Copy(Codec.Ascii("ZDTU", 4), d, 4);
                Array.Copy(Codec.Ascii("4G", 2), 0, d, 4, 2);
                Array.Copy(Codec.Ascii("861234567890123", 15), 0, d, 18, 15);
                return EfReply.Ok(d);
            };
            t[0xB6] = r =>
            {
                var d = new byte[74];
                Array.Copy(Codec.Ascii("89860012345678901234", 20), 0, d, 19, 20);
                Array.Copy(Codec.Ascii("460001234567890", 15), 0, d, 39, 15);
                d[55] = 1;
                Array.Copy(new byte[] { 0xC0, 0x11, 0x22, 0x33, 0x44, 0x55 }, 0, d, 56, 6);
                d[62] = 10; d[63] = 12;
                Array.Copy(Codec.Ascii("BT-FW-1.2", 10), 0, d, 64, 10);
                return EfReply.Ok(d);
            };
        }

        static void Defaults(Pack p)
        {
            p.Mileage = 123456; p.Displacement = 12; p.Satellites = 9;
            p.GpsSwitch = 0x81;
            p.DtuSoftVersion = new byte[] { 2, 0, 5 };
            p.DtuDebugType = 0;
            Array.Copy(Codec.Ascii("dtu.example.net:9000", 128), p.GetBlob("D3", 128), 128);
            Array.Copy(Codec.Ascii("tsmart.example.net:9100", 128), p.GetBlob("D5", 128), 128);
            p.Blob["C3"] = Encoding.ASCII.GetBytes("192.168.1.10:9000");
            var net1 = p.GetBlob("F9a", 18);
            Array.Copy(new byte[] { 192, 168, 1, 100, 255, 255, 255, 0, 192, 168, 1, 1, 0x02, 0x00, 0x00, 0x12, 0x34, 0x56 }, net1, 18);
            var net2 = p.GetBlob("F9b", 44);
            Array.Copy(new byte[] { 192, 168, 1, 2 }, net2, 4);
            Array.Copy(Codec.Ascii("admin", 20), 0, net2, 4, 20);
            Array.Copy(Codec.Ascii("123456", 20), 0, net2, 24, 20);
            p.Gyro[0x0000] = 123;         // 角度 12.3°
            p.Gyro[0x0202] = 0x4000;      // 高字节 b6 陀螺仪防盗
            p.Gyro[0x020C] = 30;          // 陀螺仪充电时间
            p.Gyro[0x020D] = 60;          // 陀螺仪锁定时间
            p.Gyro[0x020E] = 120;         // 通讯防盗时间
        }

        static byte[] Position(Pack p, int len, int hemi, int lon, int lat, int signal)
        {
            var d = new byte[len];
            d[hemi] = 1;                  // 东经北纬
            long lo = 11390512, la = 2254321;   // ×1e-5 度
            for (int i = 0; i < 4; i++) { d[lon + i] = (byte)(lo >> (24 - 8 * i)); d[lat + i] = (byte)(la >> (24 - 8 * i)); }
            if (signal >= 0) d[signal] = 25;
            return d;
        }

        /// <summary>0xD9 布局 A（DTU 信息 V30，112 字节）；[109] 为 GPS 开关（与 0x30 一致）</summary>
        static byte[] DtuInfo(Pack p)
        {
            var d = new List<byte>();
            d.AddRange(Codec.Ascii("ZDTU", 10));
            d.AddRange(Codec.Ascii("4G-CAT1", 10));
            d.AddRange(Codec.Ascii("861234567890123", 15));
            d.AddRange(Codec.Ascii("89860012345678901234", 20));
            d.AddRange(Codec.Ascii("460001234567890", 15));
            d.Add(0);
            d.AddRange(new byte[] { 1, 0, 0 });          // 平台协议版本
            d.AddRange(new byte[] { 1, 1, 0 });          // DTU 协议版本
            d.AddRange(new byte[] { 1, 0, 2 });          // 硬件版本
            d.AddRange(p.DtuSoftVersion);
            d.AddRange(Codec.Ascii("240601120000", 12));
            d.AddRange(Position(p, 9, 0, 1, 5, -1));     // 半球、经度、纬度
            d.Add(1); d.Add(2); d.Add(1); d.Add(25);     // SIM、网络、平台登录、信号
            d.Add(p.Status[16] >= 0x80 ? (byte)0xFF : (byte)2);   // ACC（DTU 断电时无）
            d.Add((byte)((p.GpsSwitch & 0x80) != 0 ? 1 : 0));
            d.Add(1);                                    // GPS 类型
            d.Add(1);                                    // T-Smart
            return d.ToArray();
        }

        static byte[] Bluetooth(Pack p)
        {
            var d = new List<byte> { 0x0F };
            d.AddRange(new byte[] { 0xC0, 0x11, 0x22, 0x33, 0x44, 0x55 });
            d.AddRange(new byte[] { 1, 0, 0 });
            d.AddRange(new byte[] { 1, 2, 0 });
            d.AddRange(Codec.Ascii("BT-FW-1.2", 10));
            return d.ToArray();
        }

        /// <summary>0xDD：读 [55] → 里程 u32, 位移 u16, 卫星数 u16；写 [AA m1 u32 m2 u16 m3 u16]</summary>
        static EfReply Mile(EfReq r)
        {
            var p = r.Pack;
            if (r.Len == 1 && r.Is(0x55))
            {
                var d = new List<byte>();
                Codec.Put32(d, p.Mileage); Codec.Put16(d, p.Displacement); Codec.Put16(d, p.Satellites);
                return EfReply.Ok(d);
            }
            if (r.Len == 9 && r.Is(0xAA))
            {
                p.Mileage = (long)((uint)(r[1] << 24 | r[2] << 16 | r[3] << 8 | r[4]));
                p.Displacement = Codec.Get16(r.Data, 5);
                p.Satellites = Codec.Get16(r.Data, 7);
                return EfReply.Ok();
            }
            return EfReply.Refuse();
        }

        /// <summary>0x30 [AA 里程 u32 开关]：全 FF 表示不改；应答 2 字节（开关、结果）</summary>
        static EfReply MileageAndSwitch(EfReq r)
        {
            if (r.Len != 6 || !r.Is(0xAA)) return EfReply.Refuse();
            var p = r.Pack;
            if (!(r[1] == 0xFF && r[2] == 0xFF && r[3] == 0xFF && r[4] == 0xFF))
                p.Mileage = (long)((uint)(r[1] << 24 | r[2] << 16 | r[3] << 8 | r[4]));
            if (r[5] != 0xFF) p.GpsSwitch = r[5];
            return EfReply.Ok(p.GpsSwitch, 0x01);
        }

        /// <summary>0xF9：[55] 读本地网络 18 字节；[AA+18] 写；[A5] 读远端 44 字节；[5A+44] 写</summary>
        static EfReply Network(EfReq r)
        {
            var p = r.Pack;
            if (r.Len == 1 && r.Is(0x55)) return EfReply.Ok((byte[])p.GetBlob("F9a", 18).Clone());
            if (r.Len == 1 && r.Is(0xA5)) return EfReply.Ok((byte[])p.GetBlob("F9b", 44).Clone());
            if (r.Len == 19 && r.Is(0xAA)) { Array.Copy(r.Data, 1, p.GetBlob("F9a", 18), 0, 18); return EfReply.Ok(); }
            if (r.Len == 45 && r.Is(0x5A)) { Array.Copy(r.Data, 1, p.GetBlob("F9b", 44), 0, 44); return EfReply.Ok(); }
            return EfReply.Refuse();
        }
    }
}
