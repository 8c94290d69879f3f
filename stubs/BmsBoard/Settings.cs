// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// 设置与信息页面：0xD9 Wi-Fi 布局 B（储能 Wi-Fi 模块）、0x05 [AA 55] 解除防盗锁。
//   wifi on|off          当前包的 0xD9 改答 Wi-Fi 布局 B（35 字节）/ 恢复 DTU 布局 A
//   burglar [lock]       回答 "ok locked|unlocked"；带 lock 时先置防盗锁定（0x05 [AA 55] 解除）
using System;
using System.Collections.Generic;

namespace BmsBoard
{
    partial class Pack
    {
        /// <summary>装的是 Wi-Fi 模块（0xD9 答布局 B）</summary>
        public bool WifiModule;
        /// <summary>防盗锁定</summary>
        public bool BurglarLocked;
    }

    static class Settings
    {
        static bool hooked;

        [Handlers]
        static void Register()
        {
            // 0xD9、0x05 已由 Dtu.cs、Ef.cs 登记；登记顺序不定，所以在建板时（全部登记之后）再包一层
            Board.BoardInitializers.Add(b => Hook());
            Handlers.Control["wifi"] = (b, a) =>
            {
                if (a[0] != "on" && a[0] != "off") throw new ArgumentException("on|off expected");
                Sel(b).WifiModule = a[0] == "on";
                return null;
            };
            Handlers.Control["burglar"] = (b, a) =>
            {
                var p = Sel(b);
                if (a.Length > 0 && a[0] == "lock") p.BurglarLocked = true;
                return "ok " + (p.BurglarLocked ? "locked" : "unlocked");
            };
        }

        static Pack Sel(Board b)
        {
            var p = b.Sel;
            if (p == null) throw new InvalidOperationException("no pack at address " + b.Selected);
            return p;
        }

        static void Hook()
        {
            if (hooked) return;
            hooked = true;
            var t = Handlers.Ef;
            EfHandler dtu = t[0xD9], release = t[0x05];
            t[0xD9] = r => r.Pack.WifiModule && r.Is(0x55) ? EfReply.Ok(WifiInfo(r.Pack)) : dtu(r);
            t[0x05] = r =>
            {
                if (r.Len == 2 && r.Is(0xAA) && r[1] == 0x55) { r.Pack.BurglarLocked = false; return EfReply.Ok(); }
                return release(r);
            };
        }

        /// <summary>0xD9 布局 B：Wi-Fi MAC 6、蓝牙 MAC 6、SN 20、信号 s8、Wi-Fi 状态、蓝牙状态</summary>
        static byte[] WifiInfo(Pack p)
        {
            var d = new List<byte> { 0x02, 0x57, 0x49, 0x46, 0x49, p.Addr };
            d.AddRange(new byte[] { 0xC0, 0x11, 0x22, 0x33, 0x44, p.Addr });
            d.AddRange(Codec.Ascii("WIFI" + p.Addr.ToString("D3") + "2024060100", 20));
            d.Add(unchecked((byte)-60));
            d.Add(1);
            d.Add(0);
            return d.ToArray();
        }
    }
}
