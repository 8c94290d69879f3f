// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// 校验与帧编解码：EF 帧、YD/T1363（十六进制与 ASCII-INFO）、Modbus RTU、解锁算法、升级块校验。
using System;
using System.Collections.Generic;
using System.Text;

namespace BmsBoard
{
    static class Codec
    {
        #region EF 帧
        /// <summary>EF 和校验：(0x10000 − Σ bytes[from..to)) 取低 16 位</summary>
        public static ushort EfSum(byte[] a, int from, int to)
        {
            int s = 0;
            for (int i = from; i < to; i++) s += a[i];
            return (ushort)((0x10000 - s) & 0xFFFF);
        }

        /// <summary>EF | ADDR | CMD | LEN=1+m | FLAG | DATA[m] | CK | 16</summary>
        public static byte[] EfFrame(byte addr, byte cmd, byte flag, byte[] data)
        {
            var f = new byte[8 + data.Length];
            f[0] = 0xEF; f[1] = addr; f[2] = cmd; f[3] = (byte)(1 + data.Length); f[4] = flag;
            Array.Copy(data, 0, f, 5, data.Length);
            ushort ck = EfSum(f, 1, 5 + data.Length);
            f[5 + data.Length] = (byte)(ck >> 8);
            f[6 + data.Length] = (byte)ck;
            f[7 + data.Length] = 0x16;
            return f;
        }

        /// <summary>请求帧是否完整正确（长度 7+LEN、结尾 16、校验）</summary>
        public static bool EfValid(byte[] f)
        {
            if (f.Length < 7 || f[0] != 0xEF || f.Length != 7 + f[3] || f[f.Length - 1] != 0x16) return false;
            ushort ck = EfSum(f, 1, f.Length - 3);
            return f[f.Length - 3] == (byte)(ck >> 8) && f[f.Length - 2] == (byte)ck;
        }
        #endregion

        #region YD/T1363
        /// <summary>LENGTH = LCHK&lt;&lt;12 | LENID，LCHK 为 LENID 三个半字节和的补码低 4 位</summary>
        public static int YdLength(int lenid)
        {
            int s = ((lenid >> 8) & 0xF) + ((lenid >> 4) & 0xF) + (lenid & 0xF);
            return (((-s) & 0xF) << 12) | (lenid & 0xFFF);
        }

        public static string Hex(byte[] b)
        {
            var sb = new StringBuilder(b.Length * 2);
            foreach (var x in b) sb.Append(x.ToString("X2"));
            return sb.ToString();
        }

        /// <summary>十六进制帧：7E + 十六进制(VER ADR CID1 RTN LENGTH INFO) + CHKSUM(4) + 0D</summary>
        public static byte[] YdHexFrame(byte ver, byte adr, byte cid1, byte rtn, byte[] info)
        {
            int len = YdLength(info.Length * 2);
            var body = new List<byte> { ver, adr, cid1, rtn, (byte)(len >> 8), (byte)len };
            body.AddRange(info);
            string s = Hex(body.ToArray());
            int sum = 0;
            foreach (char c in s) sum += c;
            s += ((-sum) & 0xFFFF).ToString("X4");
            var f = new List<byte> { 0x7E };
            f.AddRange(Encoding.ASCII.GetBytes(s));
            f.Add(0x0D);
            return f.ToArray();
        }

        /// <summary>ASCII-INFO 帧（只用于 CID2=0x51 的应答）：头部十六进制，INFO 为原始字节，LENID=字节数，
        /// CHKSUM 为 SOI 之后头部字符和原始 INFO 的字节和补码</summary>
        public static byte[] YdAsciiFrame(byte ver, byte adr, byte cid1, byte rtn, byte[] info)
        {
            int len = YdLength(info.Length);
            string head = Hex(new byte[] { ver, adr, cid1, rtn, (byte)(len >> 8), (byte)len });
            var f = new List<byte> { 0x7E };
            f.AddRange(Encoding.ASCII.GetBytes(head));
            f.AddRange(info);
            int sum = 0;
            for (int i = 1; i < f.Count; i++) sum += f[i];
            f.AddRange(Encoding.ASCII.GetBytes(((-sum) & 0xFFFF).ToString("X4")));
            f.Add(0x0D);
            return f.ToArray();
        }

        /// <summary>解析十六进制请求帧（校验 CHKSUM；LCHK 不查）</summary>
        public static bool YdParse(byte[] f, out byte ver, out byte adr, out byte cid1, out byte cid2, out byte[] info)
        {
            ver = adr = cid1 = cid2 = 0; info = null;
            if (f.Length < 18 || f[0] != 0x7E || f[f.Length - 1] != 0x0D || (f.Length - 2) % 2 != 0) return false;
            string s = Encoding.ASCII.GetString(f, 1, f.Length - 2);
            int sum = 0;
            for (int i = 0; i < s.Length - 4; i++) sum += s[i];
            int ck;
            if (!TryHex(s.Substring(s.Length - 4), out ck) || ck != ((-sum) & 0xFFFF)) return false;
            var b = new byte[(s.Length - 4) / 2];
            for (int i = 0; i < b.Length; i++)
            {
                int v;
                if (!TryHex(s.Substring(2 * i, 2), out v)) return false;
                b[i] = (byte)v;
            }
            int n = ((b[4] << 8 | b[5]) & 0xFFF) / 2;
            if (6 + n != b.Length) return false;
            ver = b[0]; adr = b[1]; cid1 = b[2]; cid2 = b[3];
            info = new byte[n];
            Array.Copy(b, 6, info, 0, n);
            return true;
        }

        static bool TryHex(string s, out int v)
        {
            return int.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out v);
        }
        #endregion

        #region Modbus
        /// <summary>CRC-16/MODBUS（初值 0xFFFF，反射多项式 0xA001）</summary>
        public static ushort Crc16Modbus(byte[] a, int n)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < n; i++)
            {
                crc ^= a[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        /// <summary>附加 CRC（低字节在前）</summary>
        public static byte[] ModbusFrame(List<byte> body)
        {
            ushort crc = Crc16Modbus(body.ToArray(), body.Count);
            body.Add((byte)crc);
            body.Add((byte)(crc >> 8));
            return body.ToArray();
        }

        public static bool ModbusValid(byte[] f)
        {
            if (f.Length < 4) return false;
            ushort crc = Crc16Modbus(f, f.Length - 2);
            return f[f.Length - 2] == (byte)crc && f[f.Length - 1] == (byte)(crc >> 8);
        }
        #endregion

        #region 写使能解锁与升级校验
        /// <summary>CRC8：初值 0，高位在前，不反射，无结尾异或</summary>
        public static byte Crc8(byte poly, byte[] d)
        {
            byte c = 0;
            foreach (var b in d)
            {
                c ^= b;
                for (int i = 0; i < 8; i++)
                    c = (c & 0x80) != 0 ? (byte)((c << 1) ^ poly) : (byte)(c << 1);
            }
            return c;
        }

        /// <summary>工具的 crc16：CRC-16/MODBUS 高低字节交换；空数组为 0</summary>
        public static ushort Crc16Swapped(byte[] d)
        {
            if (d.Length == 0) return 0;
            ushort crc = Crc16Modbus(d, d.Length);
            return (ushort)(((crc & 0xFF) << 8) | (crc >> 8));
        }

        /// <summary>(0x10000 − Σ) 的低字节</summary>
        public static byte Sum8(byte[] d)
        {
            int s = 0;
            foreach (var b in d) s += b;
            return (byte)(0x10000 - s);
        }

        /// <summary>写使能应答：挑战字节和 %5 选算法（0:CRC8 0x31, 1:CRC8 0x07, 2:CRC8 0x5E, 3:crc16 交换, 4:和校验）</summary>
        public static ushort UnlockAnswer(byte[] challenge)
        {
            int s = 0;
            foreach (var b in challenge) s += b;
            switch (s % 5)
            {
                case 0: return Crc8(0x31, challenge);
                case 1: return Crc8(0x07, challenge);
                case 2: return Crc8(0x5E, challenge);
                case 3: return Crc16Swapped(challenge);
                default: return Sum8(challenge);
            }
        }

        /// <summary>升级数据块校验：(0x10000 − Σ data) 取低 16 位</summary>
        public static ushort BlockSum(byte[] d, int off, int n)
        {
            int s = 0;
            for (int i = 0; i < n; i++) s += d[off + i];
            return (ushort)((0x10000 - s) & 0xFFFF);
        }
        #endregion

        #region 字段
        public static byte[] Ascii(string s, int len, byte pad = 0)
        {
            var r = new byte[len];
            for (int i = 0; i < len; i++) r[i] = pad;
            var b = Encoding.ASCII.GetBytes(s ?? "");
            Array.Copy(b, r, Math.Min(len, b.Length));
            return r;
        }

        public static void Put16(List<byte> l, int v) { l.Add((byte)(v >> 8)); l.Add((byte)v); }
        public static void Put32(List<byte> l, long v) { l.Add((byte)(v >> 24)); l.Add((byte)(v >> 16)); l.Add((byte)(v >> 8)); l.Add((byte)v); }
        public static int Get16(byte[] a, int i) { return a[i] << 8 | a[i + 1]; }
        public static byte Bcd(int v) { return (byte)((v / 10 % 10) << 4 | v % 10); }
        #endregion
    }
}
