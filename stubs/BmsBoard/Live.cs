// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// 实时监控页用的观察命令：EF 命令到达计数、状态字节读取。
//   got <cmd>     选中包收到的 EF 命令 cmd（十六进制）帧数和最后一帧的数据（回答 "ok 次数 数据hex"，没有数据为 "-"）
//   status <S>    选中包状态字节 S（0~24）的值（回答 "ok 值"）
using System;
using System.Collections.Generic;
using System.Linq;

namespace BmsBoard
{
    partial class Pack
    {
        /// <summary>EF 命令 → 收到的帧数</summary>
        public Dictionary<byte, int> Got = new Dictionary<byte, int>();
        /// <summary>EF 命令 → 最后一帧的数据</summary>
        public Dictionary<byte, byte[]> GotData = new Dictionary<byte, byte[]>();
    }

    static class Live
    {
        static bool wrapped;

        [Handlers]
        static void Register()
        {
            // 各文件的 Register 顺序不定，等全部登记完（建板时）再给每个 EF 命令包一层计数
            Board.BoardInitializers.Add(b => Wrap());

            var t = Handlers.Control;
            t["got"] = (b, a) =>
            {
                var p = b.Sel;
                if (p == null) throw new InvalidOperationException("no pack at address " + b.Selected);
                byte cmd = Convert.ToByte(a[0], 16);
                int n;
                byte[] d;
                p.Got.TryGetValue(cmd, out n);
                return "ok " + n + " " + (p.GotData.TryGetValue(cmd, out d) && d.Length > 0 ? Codec.Hex(d) : "-");
            };
            t["status"] = (b, a) =>
            {
                var p = b.Sel;
                if (p == null) throw new InvalidOperationException("no pack at address " + b.Selected);
                return "ok " + p.Status[int.Parse(a[0])];
            };
        }

        static void Wrap()
        {
            if (wrapped) return;
            wrapped = true;
            foreach (byte cmd in Handlers.Ef.Keys.ToList())
            {
                EfHandler h = Handlers.Ef[cmd];
                Handlers.Ef[cmd] = r =>
                {
                    int n;
                    r.Pack.Got.TryGetValue(r.Cmd, out n);
                    r.Pack.Got[r.Cmd] = n + 1;
                    r.Pack.GotData[r.Cmd] = r.Data;
                    return h(r);
                };
            }
        }
    }
}
