// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// CAN 链路：在本机 TCP 端口上听 CAN 适配器替身（stubs/vcican/libvcican.so，程序经 CanHelper 调用），
// 把 CAN 帧重组成 EF / YD/T1363 帧交给与伪终端相同的 Board.Handle，应答再切成 CAN 帧发回。
// 用法：--can-port N [--can-rate 250K]   （伪终端照常打开；位速率与程序所选不同则不应答，像总线不通）
// 约定（与 stubs/vcican/vcican.c 开头相同）：
//   TCP 记录 13 字节：id 4 字节小端、len 1、data 8；id 0xFFFFFFFF 为控制记录，data[0..1] = BTR0、BTR1。
//   标准帧：请求 ID 0x600+目标地址（0xFF：EF 帧由每个包各自应答），应答 ID 0x700+应答包地址；
//   data[0] 段头（bit7 最后一段，bit0~6 段序号模 128），data[1..len-1] 为至多 7 字节的帧内容。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BmsBoard
{
    static class Can
    {
        const int Rec = 13;
        const uint CtrlId = 0xFFFFFFFF, RequestId = 0x600, ReplyId = 0x700;

        /// <summary>监听端口；-1 不开 CAN</summary>
        static int Port = -1;

        /// <summary>总线位定时 BTR0&lt;&lt;8|BTR1（程序 Can_API.cs 的 CanBaudRate），默认 250K</summary>
        static int Timing = 0x011C;

        static readonly Dictionary<string, int> Rates = new Dictionary<string, int>
        {
            { "5K", 0xBFFF }, { "10K", 0x311C }, { "20K", 0x181C }, { "40K", 0x87FF }, { "50K", 0x091C },
            { "80K", 0x83FF }, { "100K", 0x041C }, { "125K", 0x031C }, { "200K", 0x81FA }, { "250K", 0x011C },
            { "400K", 0x80FA }, { "500K", 0x001C }, { "666K", 0x80B6 }, { "800K", 0x0016 }, { "1000K", 0x0014 },
        };

        /// <summary>Program.Main 的参数钩子：认得 --can-port / --can-rate 则取走</summary>
        public static bool Option(string[] args, ref int i)
        {
            if (i + 1 >= args.Length) return false;
            if (args[i] == "--can-port") { Port = int.Parse(args[++i]); return true; }
            if (args[i] == "--can-rate" && Rates.TryGetValue(args[i + 1].ToUpperInvariant(), out Timing)) { i++; return true; }
            return false;
        }

        /// <summary>有 --can-port 时开始监听（每个连接一个线程）；端口打不开返回 false</summary>
        public static bool Start(Board board)
        {
            if (Port < 0) return true;
            TcpListener l;
            try { l = new TcpListener(IPAddress.Loopback, Port); l.Start(); }
            catch (Exception e) { Console.Error.WriteLine("CAN port " + Port + ": " + e.Message); return false; }
            new Thread(() =>
            {
                while (true)
                {
                    var c = l.AcceptTcpClient();
                    new Thread(() => Serve(board, c)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return true;
        }

        static void Serve(Board board, TcpClient c)
        {
            c.NoDelay = true;
            var s = c.GetStream();
            var rec = new byte[Rec];
            var part = new List<byte>();
            bool rateOk = false;
            int dst = -1, next = -1;
            try
            {
                while (ReadFull(s, rec))
                {
                    uint id = BitConverter.ToUInt32(rec, 0);
                    int len = Math.Min((int)rec[4], 8);
                    if (id == CtrlId)
                    {
                        rateOk = len >= 2 && (rec[5] << 8 | rec[6]) == Timing;
                        if (board.Verbose) Console.Error.WriteLine("CAN start, timing " + Codec.Hex(new[] { rec[5], rec[6] }) + (rateOk ? "" : " (bus runs at " + Timing.ToString("X4") + ", no answers)"));
                        continue;
                    }
                    if (!rateOk || (id & ~0xFFu) != RequestId || len < 1) continue;
                    int seq = rec[5] & 0x7F;
                    if (seq == 0) { part.Clear(); dst = (int)(id & 0xFF); next = 0; }
                    else if (next < 0 || seq != (next & 0x7F) || dst != (int)(id & 0xFF)) { next = -1; continue; }
                    part.AddRange(rec.Skip(6).Take(len - 1));
                    next++;
                    if ((rec[5] & 0x80) != 0)
                    {
                        Answer(board, s, dst, part.ToArray());
                        next = -1;
                    }
                }
            }
            catch (IOException) { }
            c.Close();
        }

        static bool ReadFull(Stream s, byte[] b)
        {
            int off = 0;
            while (off < b.Length)
            {
                int n = s.Read(b, off, b.Length - off);
                if (n <= 0) return false;
                off += n;
            }
            return true;
        }

        /// <summary>总线上的包应答一帧：目标 0xFF 的 EF 帧由每个包各自应答（帧内地址换成该包），其余由目标地址的包应答</summary>
        static void Answer(Board board, Stream s, int dst, byte[] f)
        {
            Kind kind;
            if (Codec.EfValid(f)) kind = Kind.Ef;
            else if (f.Length > 1 && f[0] == 0x7E && f[f.Length - 1] == 0x0D) kind = Kind.Yd;
            else return;
            List<int> targets;
            lock (board)
            {
                var first = board.Find(dst);
                if (first == null) return;
                targets = dst == 0xFF && kind == Kind.Ef ? board.Packs.Keys.ToList() : new List<int> { first.Addr };
            }
            foreach (int a in targets)
            {
                var req = f;
                if (kind == Kind.Ef && f[1] != a)
                {
                    req = (byte[])f.Clone();
                    req[1] = (byte)a;
                    ushort ck = Codec.EfSum(req, 1, req.Length - 3);
                    req[req.Length - 3] = (byte)(ck >> 8);
                    req[req.Length - 2] = (byte)ck;
                }
                byte[] reply;
                Action after;
                int delay;
                lock (board)
                {
                    reply = board.Handle(kind, req, out after);
                    delay = board.DelayMs;
                }
                if (board.Verbose) Console.Error.WriteLine("CAN " + (RequestId | (uint)dst).ToString("X3") + " <- " + Codec.Hex(req) + "\nCAN " + (ReplyId | (uint)a).ToString("X3") + " -> " + (reply == null ? "(none)" : Codec.Hex(reply)));
                if (reply == null) continue;
                if (delay > 0) Thread.Sleep(delay);
                Send(s, ReplyId | (uint)a, reply);
                if (after != null) lock (board) after();
            }
        }

        /// <summary>一帧切成 CAN 帧，一次写出</summary>
        static void Send(Stream s, uint id, byte[] f)
        {
            int count = Math.Max(1, (f.Length + 6) / 7);
            var buf = new byte[count * Rec];
            for (int i = 0; i < count; i++)
            {
                int n = Math.Min(7, f.Length - i * 7), o = i * Rec;
                BitConverter.GetBytes(id).CopyTo(buf, o);
                buf[o + 4] = (byte)(n + 1);
                buf[o + 5] = (byte)((i & 0x7F) | (i == count - 1 ? 0x80 : 0));
                Array.Copy(f, i * 7, buf, o + 6, n);
            }
            s.Write(buf, 0, buf.Length);
        }
    }
}
