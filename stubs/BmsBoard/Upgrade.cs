// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// 固件升级握手：HEX 引导（0x09 进入、0x11 整片校验、0x12 块信息/ST 数据块、0x13 PIC 数据块/完成、0x10 回到应用、0x81），
// DTU OTA（0x26/0x27/0x28）与二进制 OTA（0x20~0x23）。每块校验 (Σdata + sum) ≡ 0；整片校验通过后报告新版本。
using System;
using System.Collections.Generic;
using System.Linq;

namespace BmsBoard
{
    /// <summary>一次升级任务收到的块</summary>
    class UpgradeTask
    {
        public byte Mcu;
        public int ImageSum = -1;
        public int PendingBlock = -1, PendingSum;
        public SortedDictionary<int, byte[]> Blocks = new SortedDictionary<int, byte[]>();
        public bool BadBlock, ImageOk;
        /// <summary>二进制 OTA 状态：0 计算中 1 忙 2 准备升级 3 校验错误 4 无任务</summary>
        public byte BinState = 4;
    }

    partial class Pack
    {
        public bool InBoot;
        public UpgradeTask Boot, DtuOta, BinOta;
    }

    static class Upgrade
    {
        static readonly byte[] BootMagic = { 0xAA, 0x55, 0xA5, 0x5A, 0xF0, 0x0F };
        static readonly byte[] AppMagic = { 0x55, 0xAA, 0x5A, 0xA5, 0x0F, 0xF0 };
        /// <summary>PIC 的整片固定 992 块，块信息里的块号偏移 32</summary>
        const int PicBlocks = 992, PicOffset = 32;

        [Handlers]
        static void Register()
        {
            Pack.Initializers.Add(p => { p.InBoot = false; p.Boot = p.DtuOta = p.BinOta = null; });
            var t = Handlers.Ef;
            t[0x09] = r =>
            {
                if (r.Len != 7 || !r.Data.Skip(1).SequenceEqual(BootMagic)) return EfReply.Refuse();
                r.Pack.InBoot = true;
                r.Pack.Boot = new UpgradeTask { Mcu = r[0] };
                return EfReply.Ok();
            };
            t[0x11] = r =>
            {
                if (r.Len != 3 || r.Pack.Boot == null) return EfReply.Refuse();
                r.Pack.Boot.Mcu = r[0];
                r.Pack.Boot.ImageSum = Codec.Get16(r.Data, 1);
                return EfReply.Ok();
            };
            t[0x12] = BootBlock;
            t[0x13] = BootData;
            t[0x10] = r =>
            {
                if (r.Len != 7 || !r.Data.Skip(1).SequenceEqual(AppMagic)) return EfReply.Refuse();
                var p = r.Pack;
                if (p.Boot != null && p.Boot.ImageOk) NewVersion(p.SoftVersion);
                p.InBoot = false;
                p.Boot = null;
                return EfReply.Ok();
            };
            t[0x81] = r => EfReply.Ok();

            t[0x26] = r =>
            {
                if (r.Len != 129 || !r.Is(0xAA)) return EfReply.Refuse();
                r.Pack.DtuOta = new UpgradeTask();
                return EfReply.Ok(0x01, 0x00);
            };
            t[0x27] = r =>
            {
                var task = r.Pack.DtuOta;
                if (task == null || r.Len != 133 || !r.Is(0xAA)) return EfReply.Refuse();
                if (!BlockOk(r.Data, 3, 128, Codec.Get16(r.Data, 131))) { task.BadBlock = true; return EfReply.Refuse(); }
                task.Blocks[Codec.Get16(r.Data, 1)] = r.Data.Skip(3).Take(128).ToArray();
                return EfReply.Ok(0x01);
            };
            t[0x28] = r =>
            {
                var task = r.Pack.DtuOta;
                if (task == null || !r.Is(0x55)) return EfReply.Refuse();
                // 块号从 1 起连续、没有坏块
                bool ok = !task.BadBlock && task.Blocks.Count > 0 && task.Blocks.Keys.SequenceEqual(Enumerable.Range(1, task.Blocks.Count));
                if (ok) NewVersion(r.Pack.DtuSoftVersion);
                r.Pack.DtuOta = null;
                return EfReply.Ok(ok ? (byte)0x01 : (byte)0x00);
            };

            t[0x20] = r =>
            {
                if (r.Len < 2 || !r.Is(0xAA) || r[1] != 0x02) return EfReply.Ok(0x02, 0x00);     // 固件类型不匹配
                r.Pack.BinOta = new UpgradeTask { BinState = 1 };
                return EfReply.Ok(0x01, 0x00);
            };
            t[0x21] = r =>
            {
                var task = r.Pack.BinOta;
                if (task == null || r.Len < 6 || !r.Is(0xAA)) return EfReply.Refuse();
                int n = r.Len - 5;
                if (!BlockOk(r.Data, 3, n, Codec.Get16(r.Data, 3 + n))) { task.BadBlock = true; return EfReply.Refuse(); }
                task.Blocks[Codec.Get16(r.Data, 1)] = r.Data.Skip(3).Take(n).ToArray();
                return EfReply.Ok();
            };
            t[0x22] = r =>
            {
                var task = r.Pack.BinOta;
                if (task == null || !r.Is(0x55)) return EfReply.Refuse();
                int first = task.Blocks.Count > 0 ? task.Blocks.Keys.First() : 0;
                bool ok = !task.BadBlock && task.Blocks.Count > 0 && first <= 1
                    && task.Blocks.Keys.SequenceEqual(Enumerable.Range(first, task.Blocks.Count));
                task.BinState = ok ? (byte)2 : (byte)3;
                if (ok) NewVersion(r.Pack.SoftVersion);
                return EfReply.Ok();
            };
            t[0x23] = r => r.Is(0x55) ? EfReply.Ok(r.Pack.BinOta == null ? (byte)4 : r.Pack.BinOta.BinState, 0, 0) : EfReply.Refuse();
        }

        static bool BlockOk(byte[] d, int off, int n, int sum)
        {
            return Codec.BlockSum(d, off, n) == sum;
        }

        /// <summary>版本号最后一位加一</summary>
        static void NewVersion(byte[] v) { v[2]++; }

        /// <summary>0x12：PIC 块信息 [00 (blk+32)BE sumBE]；ST 数据块 [03 blkBE 128 数据 sumBE]</summary>
        static EfReply BootBlock(EfReq r)
        {
            var task = r.Pack.Boot;
            if (task == null) return EfReply.Refuse();
            if (r.Len == 5)
            {
                task.PendingBlock = Codec.Get16(r.Data, 1) - PicOffset;
                task.PendingSum = Codec.Get16(r.Data, 3);
                return EfReply.Ok();
            }
            if (r.Len == 133)
            {
                if (!BlockOk(r.Data, 3, 128, Codec.Get16(r.Data, 131))) { task.BadBlock = true; return EfReply.Refuse(); }
                task.Blocks[Codec.Get16(r.Data, 1)] = r.Data.Skip(3).Take(128).ToArray();
                return EfReply.Ok();
            }
            return EfReply.Refuse();
        }

        /// <summary>0x13：PIC 数据块 [00 + 128]（按上一条块信息核对），或完成 [mcu AA 55 A5 5A F0 0F]（核对整片）</summary>
        static EfReply BootData(EfReq r)
        {
            var task = r.Pack.Boot;
            if (task == null) return EfReply.Refuse();
            if (r.Len == 129)
            {
                if (task.PendingBlock < 0 || !BlockOk(r.Data, 1, 128, task.PendingSum)) { task.BadBlock = true; return EfReply.Refuse(); }
                task.Blocks[task.PendingBlock] = r.Data.Skip(1).ToArray();
                task.PendingBlock = -1;
                return EfReply.Ok();
            }
            if (r.Len == 7 && r.Data.Skip(1).SequenceEqual(BootMagic))
            {
                int blocks = task.Mcu == 0 ? PicBlocks : (task.Blocks.Count == 0 ? 0 : task.Blocks.Keys.Max() + 1);
                int sum = 0;
                for (int b = 0; b < blocks; b++)
                {
                    byte[] data;
                    if (task.Blocks.TryGetValue(b, out data)) foreach (var x in data) sum += x;
                    else sum += 0xFF * 128;
                }
                task.ImageOk = !task.BadBlock && blocks > 0 && task.ImageSum >= 0 && ((sum + task.ImageSum) & 0xFFFF) == 0;
                return task.ImageOk ? EfReply.Ok() : EfReply.Refuse();
            }
            return EfReply.Refuse();
        }
    }
}
