using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using BMS_TOOL;
using Xunit;

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// 启动电池管理板替身（stubs/BmsBoard，经伪终端），并像程序自己那样连上它：
    /// SerialHelper.OpenSerialPort、CommTool.Name = "485"、CommTool.IsOpen、BmsData.Init()
    /// </summary>
    public sealed class BoardFixture : IDisposable
    {
        public readonly string Link = "/tmp/bmsboard-test-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly Process board;
        readonly BlockingCollection<string> lines = new BlockingCollection<string>();

        public BoardFixture()
        {
            // tests/bin/Debug/net48 → 仓库根
            string repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(BoardFixture).Assembly.Location), "..", "..", "..", ".."));
            string exe = Path.Combine(repo, "stubs", "BmsBoard", "bin", "Debug", "net48", "BmsBoard.exe");
            board = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --link " + Link)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            new Thread(() =>
            {
                string l;
                while ((l = board.StandardOutput.ReadLine()) != null) lines.Add(l);
                lines.CompleteAdding();
            }) { IsBackground = true }.Start();
            string ready = NextLine(15000);
            if (ready != "BmsBoard ready: " + Link)
            {
                Stop();
                throw new InvalidOperationException("stand-in did not start: " + ready);
            }
            SerialHelper.CloseSerialPort();
            if (!SerialHelper.OpenSerialPort(Link, 9600, StopBits.One, Parity.None, 8))
            {
                Stop();
                throw new InvalidOperationException("cannot open " + Link);
            }
            CommTool.Name = "485";
            CommTool.IsOpen = true;
            BmsData.Init();
        }

        string NextLine(int ms)
        {
            string l;
            try { return lines.TryTake(out l, ms) ? l : "(no answer)"; }
            catch (InvalidOperationException) { return "(stand-in ended)"; }
        }

        /// <summary>发一条控制命令（stubs/BmsBoard/Control.cs），返回替身的回答</summary>
        public string Send(string line)
        {
            lock (lines)
            {
                board.StandardInput.WriteLine(line);
                board.StandardInput.Flush();
                return NextLine(5000);
            }
        }

        /// <summary>控制命令必须回答 ok</summary>
        public void Do(params string[] commands)
        {
            foreach (var c in commands) Assert.StartsWith("ok", Send(c));
        }

        /// <summary>替身恢复出厂，程序一侧的数据清空</summary>
        public void Reset()
        {
            Do("reset");
            BmsData.Init();
            BmsData.PackAddr = 1;
            BmsData.BmsMode = EnumBmsMode.NONE;
            SerialHelper.SingleWire = true;
        }

        void Stop()
        {
            try
            {
                board.StandardInput.WriteLine("quit");
                board.StandardInput.Close();
            }
            catch { }
            if (!board.WaitForExit(5000)) board.Kill();
        }

        public void Dispose()
        {
            CommTool.IsOpen = false;
            SerialHelper.CloseSerialPort();
            Stop();
        }
    }

    [CollectionDefinition("Board")]
    public class BoardCollection : ICollectionFixture<BoardFixture> { }

    /// <summary>调用程序的 Protocol（internal 类）的静态方法</summary>
    static class Tool
    {
        static readonly Type protocol = typeof(BmsData).Assembly.GetType("BMS_TOOL.Protocol", true);

        public static T Call<T>(string name, params object[] args)
        {
            var m = protocol.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Single(x => x.Name == name && x.GetParameters().Length == args.Length
                    && x.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
            return (T)m.Invoke(null, args);
        }

        public static bool Call(string name, params object[] args) { return Call<bool>(name, args); }
    }
}
