// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// stdin 控制命令（故障注入与状态设置），每条回答 "ok"；作用于当前选中的包（默认地址 1）。
//   silent on|off        不再应答任何帧
//   corrupt on|off       应答的校验故意算错
//   echo on|off          应答前先回显请求（单线通讯）
//   delay <ms>           应答前等待
//   pack <addr>          选中（没有则新建）地址为 addr 的包
//   drop <addr>          去掉地址为 addr 的包（之后发给它的帧不应答）
//   model <text>         0xFB 返回的型号（HD50.01、CN10.02、HD20.01……；HD10/HD15/CN10.01 为老型号）
//   alarm <S> <bit> on|off   状态字节 S（0~24）的位（S1 bit1/2 充放电MOS，S2 bit0 蜂鸣器）
//   cellcode <cell> <hex>    单体告警码（1 起；00/01/02/F0/F1/F2）
//   cellmv <cell> <mV>       原始电芯电压（1 起）
//   temp <n> <°C>            原始电芯温度 n（1~8）
//   current <A>              电流（充电为正），剩余容量随时间积分
//   reg <idx> [value]        读/写寄存器（回答 "ok 值"）
//   challenge <16 hex>       下一次写使能挑战用这 8 个字节（测试覆盖五种校验算法）
//   reset                    所有包恢复出厂值、只留地址 1 的包、清除故障开关
//   record run|alarm [code]|interval <s>   追加运行/告警记录、设运行记录间隔（Records.cs；回答 "ok 运行数 告警数"）
//   history <hex>            0x04 报告的履历版本（Records.cs）
//   coil <n> on|off          Modbus 线圈；mreg <n> [value] 读/写 Modbus 寄存器（Modbus.cs）
//   quit                     结束（stdin 关闭也结束）
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BmsBoard
{
    partial class Board
    {
        public int Selected = 1;
        public Pack Sel { get { Pack p; return Packs.TryGetValue(Selected, out p) ? p : null; } }

        public static readonly List<Action<Board>> Tickers = new List<Action<Board>>();
        /// <summary>主循环每 20ms 调用一次（记录随时间增长等）</summary>
        public void Tick() { foreach (var t in Tickers) t(this); }
    }

    static class Control
    {
        static bool On(string s)
        {
            if (s == "on") return true;
            if (s == "off") return false;
            throw new ArgumentException("on|off expected");
        }

        static double Num(string s) { return double.Parse(s, CultureInfo.InvariantCulture); }

        static Pack Sel(Board b)
        {
            var p = b.Sel;
            if (p == null) throw new InvalidOperationException("no pack at address " + b.Selected);
            return p;
        }

        [Handlers]
        static void Register()
        {
            var t = Handlers.Control;
            t["silent"] = (b, a) => { b.Silent = On(a[0]); return null; };
            t["corrupt"] = (b, a) => { b.Corrupt = On(a[0]); return null; };
            t["echo"] = (b, a) => { b.Echo = On(a[0]); return null; };
            t["delay"] = (b, a) => { b.DelayMs = int.Parse(a[0]); return null; };
            t["pack"] = (b, a) =>
            {
                int addr = int.Parse(a[0]);
                if (addr < 0 || addr > 254) throw new ArgumentException("address 0..254");
                if (!b.Packs.ContainsKey(addr)) b.Packs[addr] = new Pack((byte)addr);
                b.Selected = addr;
                return null;
            };
            t["drop"] = (b, a) => { b.Packs.Remove(int.Parse(a[0])); return null; };
            t["model"] = (b, a) => { Sel(b).Model = string.Join(" ", a); return null; };
            t["alarm"] = (b, a) =>
            {
                var p = Sel(b);
                int s = int.Parse(a[0]), bit = int.Parse(a[1]);
                if (s < 0 || s >= p.Status.Length || bit < 0 || bit > 7) throw new ArgumentException("status 0..24, bit 0..7");
                p.Status[s] = (byte)(On(a[2]) ? p.Status[s] | (1 << bit) : p.Status[s] & ~(1 << bit));
                foreach (var h in AlarmHooks) h(p, s, bit);
                return null;
            };
            t["cellcode"] = (b, a) => { Sel(b).CellCode[int.Parse(a[0]) - 1] = Convert.ToByte(a[1], 16); return null; };
            t["cellmv"] = (b, a) => { Sel(b).RawCellMv[int.Parse(a[0]) - 1] = int.Parse(a[1]); return null; };
            t["temp"] = (b, a) => { Sel(b).RawCellTemp[int.Parse(a[0]) - 1] = Num(a[1]); return null; };
            t["current"] = (b, a) => { var p = Sel(b); p.Advance(); p.Current = Num(a[0]); return null; };
            t["reg"] = (b, a) =>
            {
                var p = Sel(b);
                int idx = int.Parse(a[0]);
                if (a.Length > 1) p.Regs[idx] = (ushort)int.Parse(a[1]);
                return "ok " + p.Regs[idx];
            };
            t["challenge"] = (b, a) => { Sel(b).NextChallenge = Convert.ToUInt64(a[0], 16); return null; };
            t["reset"] = (b, a) =>
            {
                var fresh = new Board();
                b.Packs = fresh.Packs;
                b.Selected = 1;
                b.Silent = b.Corrupt = b.Echo = false;
                b.DelayMs = 0;
                foreach (var init in Board.BoardInitializers) init(b);
                return null;
            };
        }

        /// <summary>告警位被注入时的附加动作（如追加告警记录）：(包, 状态字节, 位)</summary>
        public static readonly List<Action<Pack, int, int>> AlarmHooks = new List<Action<Pack, int, int>>();
    }
}
