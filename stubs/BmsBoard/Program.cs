// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// 入口：打开伪终端、把从端链接到 --link 路径、按首字节分帧并应答；stdin 一行一条控制命令。
// 用法：mono BmsBoard.exe [--link /tmp/ttyBMS] [--verbose] [--no-stdin] [--can-port N [--can-rate 250K]]（CAN 见 Can.cs）
//   --verbose   在 stderr 打印收发的帧
//   --no-stdin  不读控制命令，一直运行到 Ctrl+C（手动和程序一起启动时用）
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace BmsBoard
{
    static class Native
    {
        public const int O_RDWR = 2, O_NOCTTY = 0x100, POLLIN = 1, EINTR = 4, TCSANOW = 0;

        [StructLayout(LayoutKind.Sequential)]
        public struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)] public static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] public static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] public static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] public static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] public static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] public static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] public static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] public static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] public static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);
        [DllImport("libc", SetLastError = true)] public static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)] public static extern int unlink(string path);
        [DllImport("libc", SetLastError = true)] public static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] public static extern int tcsetattr(int fd, int act, byte[] termios);
        [DllImport("libc", SetLastError = true)] public static extern void cfmakeraw(byte[] termios);
    }

    /// <summary>伪终端：主端由替身读写，从端链接给工具；替身自己也开着从端，工具关口时主端不会出 EIO</summary>
    class Pty
    {
        public int Master, Slave;
        public string SlaveName, Link;

        public static Pty Open(string link)
        {
            var p = new Pty { Link = link };
            p.Master = Native.posix_openpt(Native.O_RDWR | Native.O_NOCTTY);
            if (p.Master < 0 || Native.grantpt(p.Master) != 0 || Native.unlockpt(p.Master) != 0)
                throw new IOException("posix_openpt failed, errno " + Marshal.GetLastWin32Error());
            p.SlaveName = Marshal.PtrToStringAnsi(Native.ptsname(p.Master));
            p.Slave = Native.open(p.SlaveName, Native.O_RDWR | Native.O_NOCTTY);
            if (p.Slave < 0) throw new IOException("open " + p.SlaveName + " failed");
            // 原始模式：不回显、不转换，二进制透明
            var tio = new byte[256];
            if (Native.tcgetattr(p.Slave, tio) == 0) { Native.cfmakeraw(tio); Native.tcsetattr(p.Slave, Native.TCSANOW, tio); }
            Native.unlink(link);
            if (Native.symlink(p.SlaveName, link) != 0) throw new IOException("symlink " + link + " failed, errno " + Marshal.GetLastWin32Error());
            return p;
        }

        /// <summary>等最多 ms 毫秒，读到的字节（没有则空）</summary>
        public byte[] Read(int ms)
        {
            var fds = new[] { new Native.PollFd { fd = Master, events = Native.POLLIN } };
            if (Native.poll(fds, 1, ms) <= 0 || (fds[0].revents & Native.POLLIN) == 0) return new byte[0];
            var buf = new byte[4096];
            long n = (long)Native.read(Master, buf, (IntPtr)buf.Length);
            if (n <= 0) { Thread.Sleep(ms); return new byte[0]; }
            return buf.Take((int)n).ToArray();
        }

        /// <summary>一帧一次 write()</summary>
        public void Write(byte[] b)
        {
            int off = 0;
            while (off < b.Length)
            {
                var part = off == 0 ? b : b.Skip(off).ToArray();
                long n = (long)Native.write(Master, part, (IntPtr)part.Length);
                if (n <= 0) return;
                off += (int)n;
            }
        }

        public void Close()
        {
            Native.unlink(Link);
            Native.close(Slave);
            Native.close(Master);
        }
    }

    enum Kind { Ef, Yd, Modbus }

    /// <summary>按首字节分帧：EF 按 LEN，7E 到 0D，01 按 Modbus 功能码；不合法就丢一个字节重新同步</summary>
    class Framer
    {
        readonly List<byte> buf = new List<byte>();
        DateTime last = DateTime.Now;

        public void Add(byte[] b) { if (b.Length > 0) { buf.AddRange(b); last = DateTime.Now; } }

        public IEnumerable<Tuple<Kind, byte[]>> Take()
        {
            var r = new List<Tuple<Kind, byte[]>>();
            while (buf.Count > 0)
            {
                int need;
                Kind kind;
                switch (buf[0])
                {
                    case 0xEF: kind = Kind.Ef; need = buf.Count < 4 ? 0 : 7 + buf[3]; break;
                    case 0x7E:
                        kind = Kind.Yd;
                        int end = buf.IndexOf(0x0D);
                        need = end < 0 ? (buf.Count > 1024 ? -1 : 0) : end + 1;
                        break;
                    case Modbus.Slave: kind = Kind.Modbus; need = Modbus.FrameLength(buf); break;
                    default: kind = Kind.Ef; need = -1; break;
                }
                if (need == 0 || (need > 0 && buf.Count < need))
                {
                    // 半帧超过 300ms 不再等，丢一个字节重新同步
                    if ((DateTime.Now - last).TotalMilliseconds > 300) { buf.RemoveAt(0); continue; }
                    break;
                }
                if (need < 0) { buf.RemoveAt(0); continue; }
                var f = buf.Take(need).ToArray();
                bool ok = kind == Kind.Ef ? Codec.EfValid(f) : kind == Kind.Modbus ? Codec.ModbusValid(f) : true;
                if (!ok) { buf.RemoveAt(0); continue; }
                buf.RemoveRange(0, need);
                r.Add(Tuple.Create(kind, f));
            }
            return r;
        }
    }

    partial class Board
    {
        public bool Verbose;

        /// <summary>一帧请求 → 一帧应答（null 表示不应答）</summary>
        public byte[] Handle(Kind kind, byte[] f, out Action after)
        {
            after = null;
            if (Silent) return null;          // 线路断开：收不到，状态也不变
            byte[] reply = null;
            if (kind == Kind.Ef) reply = HandleEf(f, out after);
            else if (kind == Kind.Yd) reply = HandleYd(f);
            else reply = Modbus.Handle(this, f);
            if (reply == null) return null;
            if (Corrupt) CorruptChecksum(kind, reply);
            if (kind != Kind.Modbus && reply.SequenceEqual(f) && Verbose)
                Console.Error.WriteLine("warning: reply equals request, the tool will strip it as echo");
            if (Echo && kind != Kind.Modbus) reply = f.Concat(reply).ToArray();
            return reply;
        }

        /// <summary>故障注入：改坏应答的校验（EF 校验低字节、YD 最后一个校验字符、Modbus CRC 高字节）</summary>
        static void CorruptChecksum(Kind kind, byte[] r)
        {
            if (kind == Kind.Ef) r[r.Length - 2] ^= 0x5A;
            else if (kind == Kind.Yd) r[r.Length - 2] = (byte)(r[r.Length - 2] == '0' ? '1' : '0');
            else r[r.Length - 1] ^= 0x5A;
        }

        byte[] HandleEf(byte[] f, out Action after)
        {
            after = null;
            var p = Find(f[1]);
            if (p == null) return null;
            var req = new EfReq { Board = this, Pack = p, Addr = f[1], Cmd = f[2], Data = f.Skip(4).Take(f[3]).ToArray() };
            EfHandler h;
            EfReply rep;
            try { rep = Handlers.Ef.TryGetValue(req.Cmd, out h) ? h(req) : EfReply.Refuse(); }
            catch (Exception e) { if (Verbose) Console.Error.WriteLine(e); rep = EfReply.Refuse(); }
            if (rep == null) return null;
            after = req.After;
            return Codec.EfFrame(p.Addr, req.Cmd, rep.Flag, rep.Data);
        }

        byte[] HandleYd(byte[] f)
        {
            var req = new YdReq { Board = this };
            if (!Codec.YdParse(f, out req.Ver, out req.Adr, out req.Cid1, out req.Cid2, out req.Info)) return null;
            req.Pack = Find(req.Adr);
            if (req.Pack == null) return null;
            YdHandler h;
            YdReply rep;
            try { rep = Handlers.Yd.TryGetValue(req.Cid2, out h) ? h(req) : new YdReply { Rtn = 0x04, Info = new byte[0] }; }
            catch (Exception e) { if (Verbose) Console.Error.WriteLine(e); rep = new YdReply { Rtn = 0x04, Info = new byte[0] }; }
            if (rep == null) return null;
            return rep.AsciiInfo ? Codec.YdAsciiFrame(req.Ver, req.Adr, req.Cid1, rep.Rtn, rep.Info)
                                 : Codec.YdHexFrame(req.Ver, req.Adr, req.Cid1, rep.Rtn, rep.Info);
        }
    }

    static class Program
    {
        static volatile bool stop;

        static int Main(string[] args)
        {
            string link = "/tmp/ttyBMS";
            bool verbose = false, noStdin = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--link" && i + 1 < args.Length) link = args[++i];
                else if (args[i] == "--verbose") verbose = true;
                else if (args[i] == "--no-stdin") noStdin = true;
                else if (Can.Option(args, ref i)) { }
                else { Console.Error.WriteLine("usage: BmsBoard.exe [--link PATH] [--verbose] [--no-stdin] [--can-port N [--can-rate 250K]]"); return 2; }
            }
            var stdout = new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true };
            Console.SetOut(stdout);

            Handlers.RegisterAll();
            var board = new Board { Verbose = verbose };
            Pty pty;
            try { pty = Pty.Open(link); }
            catch (Exception e) { Console.Error.WriteLine(e.Message); return 1; }
            if (!Can.Start(board)) { pty.Close(); return 1; }

            if (noStdin) Console.CancelKeyPress += (o, e) => { e.Cancel = true; stop = true; };
            else new Thread(() => ReadControl(board)) { IsBackground = true }.Start();
            Console.WriteLine("BmsBoard ready: " + link);

            var framer = new Framer();
            while (!stop)
            {
                framer.Add(pty.Read(20));
                foreach (var fr in framer.Take())
                {
                    byte[] reply;
                    Action after;
                    int delay;
                    lock (board)
                    {
                        reply = board.Handle(fr.Item1, fr.Item2, out after);
                        delay = board.DelayMs;
                    }
                    if (verbose) Console.Error.WriteLine("<- " + Codec.Hex(fr.Item2) + "\n-> " + (reply == null ? "(none)" : Codec.Hex(reply)));
                    if (reply == null) continue;
                    if (delay > 0) Thread.Sleep(delay);
                    pty.Write(reply);
                    if (after != null) lock (board) after();
                }
                lock (board) board.Tick();
            }
            pty.Close();
            return 0;
        }

        /// <summary>stdin 控制命令，每行回答 "ok"（或 "ok 值"、"error: ..."）；stdin 关闭或 quit 结束</summary>
        static void ReadControl(Board board)
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                var w = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                if (w[0] == "quit") { Console.WriteLine("ok"); break; }
                string answer;
                Func<Board, string[], string> cmd;
                if (!Handlers.Control.TryGetValue(w[0], out cmd)) answer = "error: unknown command " + w[0];
                else
                {
                    try { lock (board) answer = cmd(board, w.Skip(1).ToArray()) ?? "ok"; }
                    catch (Exception e) { answer = "error: " + e.Message; }
                }
                Console.WriteLine(answer);
            }
            stop = true;
        }
    }
}
