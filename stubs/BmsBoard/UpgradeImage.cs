// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// 升级页用的观察与故障注入命令（作用于选中的包）：
//   image boot|dtu|bin   最近一次 HEX 引导（0x09 起）/DTU OTA（0x26 起）/二进制 OTA（0x20 起）收到的块，按块号拼接（回答 "ok 数据hex"，没有为 "ok -"）
//   garble <n>           之后收到的第 n 个升级数据块（0x12 ST 块、0x13 PIC 块、0x21、0x27）在校验前改坏一个数据字节，块校验失败而被拒绝
using System;
using System.Linq;

namespace BmsBoard
{
    partial class Pack
    {
        /// <summary>最近一次升级任务（Upgrade.cs 在结束时把任务清掉，这里留住收到的块）</summary>
        public UpgradeTask LastBoot, LastDtu, LastBin;
        /// <summary>还差几个数据块改坏（0 表示不改）</summary>
        public int Garble;
    }

    static class UpgradeImage
    {
        static bool wrapped;

        [Handlers]
        static void Register()
        {
            // 各文件的 Register 顺序不定，等全部登记完（建板时）再包一层
            Board.BoardInitializers.Add(b => Wrap());

            var t = Handlers.Control;
            t["image"] = (b, a) =>
            {
                var p = b.Sel;
                if (p == null) throw new InvalidOperationException("no pack at address " + b.Selected);
                var task = a[0] == "boot" ? p.LastBoot : a[0] == "dtu" ? p.LastDtu : a[0] == "bin" ? p.LastBin : null;
                if (task == null || task.Blocks.Count == 0) return "ok -";
                return "ok " + Codec.Hex(task.Blocks.Values.SelectMany(x => x).ToArray());
            };
            t["garble"] = (b, a) =>
            {
                var p = b.Sel;
                if (p == null) throw new InvalidOperationException("no pack at address " + b.Selected);
                p.Garble = int.Parse(a[0]);
                return null;
            };
        }

        static void Wrap()
        {
            if (wrapped) return;
            wrapped = true;
            Keep(0x09, p => p.LastBoot = p.Boot);
            Keep(0x26, p => p.LastDtu = p.DtuOta);
            Keep(0x20, p => p.LastBin = p.BinOta);
            foreach (byte cmd in new byte[] { 0x12, 0x13, 0x21, 0x27 })
            {
                EfHandler h = Handlers.Ef[cmd];
                Handlers.Ef[cmd] = r =>
                {
                    // 数据块：0x12/0x27 133 字节、0x13 129 字节、0x21 至少 6 字节；0x12 块信息（5 字节）和 0x13 完成（7 字节）不算
                    bool block = r.Cmd == 0x21 ? r.Len >= 6 : r.Cmd == 0x13 ? r.Len == 129 : r.Len == 133;
                    if (block && r.Pack.Garble > 0 && --r.Pack.Garble == 0)
                        r.Data[r.Cmd == 0x13 ? r.Len - 1 : r.Len - 3] ^= 0xFF;
                    return h(r);
                };
            }
        }

        /// <summary>任务开始的命令应答之后记下新任务</summary>
        static void Keep(byte cmd, Action<Pack> keep)
        {
            EfHandler h = Handlers.Ef[cmd];
            Handlers.Ef[cmd] = r =>
            {
                var rep = h(r);
                keep(r.Pack);
                return rep;
            };
        }
    }
}
