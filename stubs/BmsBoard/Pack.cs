// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// 每个包地址一份状态：寄存器/字节存储、字符串块、告警状态、物理模型（电芯、温度、电流、容量）。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BmsBoard
{
    /// <summary>型号族：决定 0xDB/0xD0/YD 0x42 等的编码</summary>
    enum Family { HD20, HD35, HD40, CN20, JZ30, CN10, LegacyHD10, LegacyHD15, LegacyCN }

    partial class Pack
    {
        public byte Addr;
        public string Model;

        #region 存储
        /// <summary>0x83/0x90/0x92/0xE0 寄存器空间</summary>
        public ushort[] Regs = new ushort[65536];
        /// <summary>0xBC/0xBD 字节空间（0xFA SN1，0x112 电池编码，0x13E 波特率，0x1D4 SN2）</summary>
        public byte[] Bytes = new byte[65536];
        /// <summary>0x95/0x96 防盗/陀螺仪寄存器空间</summary>
        public ushort[] Gyro = new ushort[65536];
        /// <summary>命令 → 定长字符串块（0xD6 公司、0xD4 产品ID、0xD3/0xD5 IP、0xDF 密钥……）</summary>
        public Dictionary<string, byte[]> Blob = new Dictionary<string, byte[]>();

        public const int ID_INDEX = 274, SN1_INDEX = 0xFA, SN2_INDEX = 0x1D4, BAUD_INDEX = 0x13E;
        #endregion

        #region 状态
        /// <summary>25 个状态字节：S1 bit1 充电MOS、bit2 放电MOS，S2 bit0 蜂鸣器</summary>
        public byte[] Status = new byte[25];
        /// <summary>单体告警码：00 正常 01 欠压告警 02 过压告警 F0 故障 F1 欠压保护 F2 过压保护</summary>
        public byte[] CellCode = new byte[32];
        public TimeSpan RtcOffset;
        public byte HistoryVersion;
        public byte ParamVersion;
        public byte[] SoftVersion = new byte[3];
        public byte[] ProtocolVersion = new byte[3];
        public string Sleep = "";
        public byte[] Challenge;
        /// <summary>控制命令指定的下一次挑战（null 则随机）</summary>
        public ulong? NextChallenge;
        DateTime unlockedUntil;
        public int WireResIndex; public short WireResValue;
        #endregion

        #region 物理模型
        public int[] RawCellMv = new int[32];
        /// <summary>电芯温度1~8、均衡、环境、MOS、接口（℃）</summary>
        public double[] RawCellTemp = new double[8];
        public double RawBal, RawEnv, RawMos, RawInt;
        /// <summary>电流 A（充电为正）</summary>
        public double Current;
        public double RCapAh;
        public int Cycle;
        public double SohPct, SoePct;
        /// <summary>累计充放电容量 Ah、能量 kWh</summary>
        public double ChgAh, DsgAh, ChgKwh, DsgKwh;
        DateTime lastAdvance = DateTime.Now;
        #endregion

        public Pack(byte addr)
        {
            Addr = addr;
            Defaults();
        }

        /// <summary>出厂值（恢复出厂 0xA3/0xA4 也走这里，物理量和地址不变）</summary>
        public void Defaults()
        {
            Model = Model ?? "HD50.01";
            Array.Clear(Regs, 0, Regs.Length);
            Array.Clear(Bytes, 0, Bytes.Length);
            Array.Clear(Gyro, 0, Gyro.Length);
            Blob.Clear();
            Regs[0x44] = 0x0101;        // 逆变器协议 485/CAN
            Regs[100] = 5000;           // 满充容量 50.00Ah
            Regs[101] = 5000;           // 设计容量 50.00Ah
            Regs[110] = 0x4002;         // 功能字1：充电匹配、静置休眠
            Regs[111] = 0x0200;         // 功能字2：防打火
            Regs[180] = 16;             // 电芯个数
            Regs[181] = 0x00EF;         // NTC：电芯温度1~4、环境、MOS、接口
            PutBytes(SN1_INDEX, Codec.Ascii("SN1" + Addr.ToString("D3") + "2024060100", 20));
            PutBytes(SN2_INDEX, Codec.Ascii("SN2" + Addr.ToString("D3") + "2024060100", 20));
            PutBytes(ID_INDEX, Codec.Ascii("BAT" + Addr.ToString("D3") + "000000000001", 32));
            Bytes[BAUD_INDEX] = 0x04; Bytes[BAUD_INDEX + 1] = 0x04;
            Array.Clear(Status, 0, Status.Length);
            Status[1] = 0x06;           // 充放电 MOS 开
            Array.Clear(CellCode, 0, CellCode.Length);
            HistoryVersion = 0x05;
            ParamVersion = 0x12;
            SoftVersion = new byte[] { 1, 2, 3 };
            ProtocolVersion = new byte[] { 1, 0, 0 };
            RtcOffset = TimeSpan.Zero;
            Sleep = "";
            Challenge = null;
            NextChallenge = null;
            unlockedUntil = DateTime.MinValue;
            WireResIndex = 0; WireResValue = 0;
            for (int i = 0; i < RawCellMv.Length; i++) RawCellMv[i] = 3300 + i;
            for (int i = 0; i < RawCellTemp.Length; i++) RawCellTemp[i] = 25.0 + i * 0.5;
            RawBal = 26.0; RawEnv = 24.0; RawMos = 30.0; RawInt = 28.0;
            Current = 0;
            RCapAh = 40.0;
            Cycle = 12;
            SohPct = 98.0; SoePct = 80.0;
            ChgAh = 1234.5; DsgAh = 1200.25; ChgKwh = 74.1; DsgKwh = 72.0;
            foreach (var init in Initializers) init(this);
        }

        /// <summary>其他文件（记录、DTU、升级……）追加的出厂值</summary>
        public static readonly List<Action<Pack>> Initializers = new List<Action<Pack>>();

        public void PutBytes(int index, byte[] b) { Array.Copy(b, 0, Bytes, index, b.Length); }
        public byte[] GetBytes(int index, int n) { var r = new byte[n]; Array.Copy(Bytes, index, r, 0, n); return r; }

        public byte[] GetBlob(string key, int len)
        {
            byte[] b;
            if (!Blob.TryGetValue(key, out b)) Blob[key] = b = new byte[len];
            return b;
        }

        #region 写使能
        public void Unlock(bool ok) { unlockedUntil = ok ? DateTime.Now.AddSeconds(10) : DateTime.MinValue; }
        public bool Unlocked { get { return DateTime.Now < unlockedUntil; } }
        #endregion

        #region 型号
        public Family Family
        {
            get
            {
                switch (Model)
                {
                    case "HD35.01": return Family.HD35;
                    case "HD40.01": case "HD50.01": case "HD50.02": return Family.HD40;
                    case "CN20.01": case "CN30.01": return Family.CN20;
                    case "JZ30.02": return Family.JZ30;
                    case "CN10.02": return Family.CN10;
                    case "HD10": return Family.LegacyHD10;
                    case "HD15": return Family.LegacyHD15;
                    case "CN10.01": return Family.LegacyCN;
                    default: return Family.HD20;   // HD20.0x、JZ20.01 及未知文本（工具按 HD30_V1 处理）
                }
            }
        }
        /// <summary>老型号：0xFB 不认（FLAG≠0）</summary>
        public bool Legacy { get { return Family == Family.LegacyHD10 || Family == Family.LegacyHD15 || Family == Family.LegacyCN; } }
        #endregion

        #region 物理模型
        /// <summary>按时间推进：剩余容量积分电流，累计充放电量</summary>
        public void Advance()
        {
            var now = DateTime.Now;
            double h = (now - lastAdvance).TotalHours;
            lastAdvance = now;
            if (h <= 0) return;
            double ah = Current * h;
            RCapAh = Math.Max(0, Math.Min(FullCapAh, RCapAh + ah));
            if (ah > 0) { ChgAh += ah; ChgKwh += ah * PackV / 1000; }
            else { DsgAh -= ah; DsgKwh -= ah * PackV / 1000; }
        }

        /// <summary>电芯个数：寄存器 0xB4，少于 5 个置位视为个数，否则为位图</summary>
        public int CellNum
        {
            get
            {
                int v = Regs[180], bits = 0;
                for (int i = 0; i < 16; i++) if ((v & (1 << i)) != 0) bits++;
                return Math.Min(32, bits < 5 ? v : bits);
            }
        }
        public double FullCapAh { get { return Regs[100] / 100.0; } }
        public double DesignCapAh { get { return Regs[101] / 100.0; } }
        public double Soc { get { return FullCapAh > 0 ? RCapAh * 100 / FullCapAh : 0; } }

        /// <summary>上报电芯电压 = 原始值 + 校准偏移（0xB9+i；17~20 节在 0x100+i）</summary>
        public int CellMv(int i)
        {
            int reg = i < 16 ? 0xB9 + i : 0x100 + i - 16;
            return RawCellMv[i] + (short)Regs[reg];
        }
        /// <summary>总压 = 上报电芯和 + 偏移 0xC9（0.01V）</summary>
        public double PackV
        {
            get
            {
                double s = 0;
                for (int i = 0; i < CellNum; i++) s += CellMv(i);
                return s / 1000.0 + (short)Regs[0xC9] / 100.0;
            }
        }
        /// <summary>电芯温度 i（换电工程布局：1~5 在 0xCA~0xCE；6~8 用 0xD3~0xD5）</summary>
        public double CellTemp(int i)
        {
            int reg = i < 5 ? 0xCA + i : 0xD2 + (i - 4);
            return RawCellTemp[i] + (short)Regs[reg] / 10.0;
        }
        /// <summary>上报电流 = 原始电流 + 静置/充电/放电偏移（0xB6/0xB7/0xB8，0.01A）</summary>
        public double CurrentReported
        {
            get { return Current + (short)Regs[Current > 0 ? 0xB7 : Current < 0 ? 0xB8 : 0xB6] / 100.0; }
        }

        /// <summary>0x92 标定寄存器对应的原始读数（寄存器单位）；不是标定寄存器时为 null</summary>
        public int? CalibRaw(int reg)
        {
            if (reg >= 0xB9 && reg <= 0xC8) return RawCellMv[reg - 0xB9];
            if (reg >= 0x100 && reg < 0x110) return RawCellMv[reg - 0x100 + 16];
            if (reg == 0xC9) return (int)Math.Round((PackV - (short)Regs[0xC9] / 100.0) * 100);
            if (reg >= 0xCA && reg <= 0xCE) return (int)Math.Round(RawCellTemp[reg - 0xCA] * 10);
            if (reg >= 0xD3 && reg <= 0xD5) return (int)Math.Round(RawCellTemp[reg - 0xD2 + 4] * 10);
            if (reg == 0xCF) return (int)Math.Round(RawEnv * 10);
            if (reg == 0xD0) return (int)Math.Round(RawMos * 10);
            if (reg == 0xD1) return (int)Math.Round(RawInt * 10);
            if (reg >= 0xB6 && reg <= 0xB8) return (int)Math.Round(Current * 100);
            return null;
        }
        public double EnvTemp { get { return RawEnv + (short)Regs[0xCF] / 10.0; } }
        public double MosTemp { get { return RawMos + (short)Regs[0xD0] / 10.0; } }
        public double IntTemp { get { return RawInt + (short)Regs[0xD1] / 10.0; } }
        public double BalTemp { get { return RawBal; } }

        public int Ntc { get { return Regs[181]; } }
        /// <summary>有效的电芯温度序号（NTC bit0~3 → 1~4，bit8~11 → 5~8）</summary>
        public List<int> ValidCellTemps(int max)
        {
            var l = new List<int>();
            for (int i = 0; i < max; i++)
                if ((Ntc & (1 << (i < 4 ? i : 4 + i))) != 0) l.Add(i);
            return l;
        }

        public bool ChgMos { get { return (Status[1] & 2) != 0; } set { Status[1] = (byte)(value ? Status[1] | 2 : Status[1] & ~2); } }
        public bool DsgMos { get { return (Status[1] & 4) != 0; } set { Status[1] = (byte)(value ? Status[1] | 4 : Status[1] & ~4); } }
        public bool Buzzer { get { return (Status[2] & 1) != 0; } set { Status[2] = (byte)(value ? Status[2] | 1 : Status[2] & ~1); } }

        /// <summary>均衡：电压高于最低 10mV 以上的电芯，bit 位图（bit0 = 第 1 节）</summary>
        public uint BalanceBits
        {
            get
            {
                int n = CellNum;
                if (n == 0) return 0;
                int min = Enumerable.Range(0, n).Min(i => CellMv(i));
                uint r = 0;
                for (int i = 0; i < n; i++) if (CellMv(i) - min > 10) r |= 1u << i;
                return r;
            }
        }
        /// <summary>16 位字：bit15 为该字的第一节</summary>
        public int BalWord(int first)
        {
            uint b = BalanceBits; int w = 0;
            for (int j = 0; j < 16; j++) if ((b & (1u << (first + j))) != 0) w |= 0x8000 >> j;
            return w;
        }

        public DateTime Rtc { get { return DateTime.Now + RtcOffset; } }
        #endregion
    }

    /// <summary>整块板：按地址的包、Modbus 表、故障注入开关</summary>
    partial class Board
    {
        public SortedDictionary<int, Pack> Packs = new SortedDictionary<int, Pack>();
        public bool Silent, Corrupt, Echo;
        public int DelayMs;

        public Board()
        {
            Packs[1] = new Pack(1);
            foreach (var init in BoardInitializers) init(this);
        }

        public static readonly List<Action<Board>> BoardInitializers = new List<Action<Board>>();

        /// <summary>按地址找包；0xFF 由第一个包回答；没有包则为 null（不应答）</summary>
        public Pack Find(int addr)
        {
            if (addr == 0xFF) return Packs.Count > 0 ? Packs.Values.First() : null;
            Pack p;
            return Packs.TryGetValue(addr, out p) ? p : null;
        }

        public void Move(Pack p, int newAddr)
        {
            if (newAddr == p.Addr || newAddr == 0xFF) return;
            Packs.Remove(p.Addr);
            p.Addr = (byte)newAddr;
            Packs[newAddr] = p;
        }
    }
}
