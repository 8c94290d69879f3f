using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;
using WindowsApplication1;
using WindowsFormsApplication1;
using Xunit;

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// 带 CAN 的第二个板替身（--can-port）：程序经 CanHelper → libvcican.so（stubs/vcican）→ 本机 TCP → Can.cs
    /// </summary>
    public sealed class CanFixture : IDisposable
    {
        public readonly int Port;
        readonly Process board;
        readonly BlockingCollection<string> lines = new BlockingCollection<string>();

        public CanFixture()
        {
            // 别的测试留下的页面线程不再被调度，等它们手上的收发做完（链路是静态的，不能同时收发）
            Ui.Select("CanTests");
            Thread.Sleep(1500);
            string repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(CanFixture).Assembly.Location), "..", "..", "..", ".."));
            // Mono 在 BMS_TOOL.exe 所在目录找 DllImport("vcican") 的 libvcican.so；换文件用先删后拷（已映射的旧文件不受影响）
            string lib = Path.Combine(repo, "stubs", "vcican", "libvcican.so");
            if (!File.Exists(lib))
                throw new InvalidOperationException("build it first: gcc -shared -fPIC -o stubs/vcican/libvcican.so stubs/vcican/vcican.c");
            string dest = Path.Combine(Path.GetDirectoryName(typeof(CommTool).Assembly.Location), "libvcican.so");
            // The library is replaced only when its bytes differ, so a copy the process has
            // already loaded stays in place when nothing changed.
            if (!File.Exists(dest) || !File.ReadAllBytes(dest).SequenceEqual(File.ReadAllBytes(lib)))
            {
                // File.Delete does nothing when the file is missing, so a first run with no copy
                // also takes this path.
                File.Delete(dest);
                File.Copy(lib, dest);
            }

            Port = FreePort();
            // BMS_CAN_ADDR decides where the CAN adapter connects. PortDialogConnectsOverCan
            // points it at an unused port to make opening fail, and the test Dispose sets it back
            // to this port.
            Environment.SetEnvironmentVariable("BMS_CAN_ADDR", "localhost:" + Port);
            // A random eight-character suffix keeps link paths from different runs apart.
            string link = "/tmp/bmsboard-can-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string exe = Path.Combine(repo, "stubs", "BmsBoard", "bin", "Debug", "net48", "BmsBoard.exe");
            board = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --link " + link + " --can-port " + Port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            // Output is read on its own thread and queued line by line. CompleteAdding at end of
            // output lets a waiting TryTake return at once instead of sitting out its timeout.
            new Thread(() =>
            {
                string l;
                while ((l = board.StandardOutput.ReadLine()) != null) lines.Add(l);
                lines.CompleteAdding();
            }) { IsBackground = true }.Start();
            // The first output line must be exactly "BmsBoard ready: " followed by this link path.
            // The 15 s wait covers start-up.
            string ready = NextLine(15000);
            if (ready != "BmsBoard ready: " + link)
            {
                // When a constructor throws, no fixture exists and Dispose never runs, so the
                // board process has to be stopped here or it keeps running.
                Stop();
                throw new InvalidOperationException("CAN stand-in did not start: " + ready);
            }
        }

        /// <summary>
        /// Binding to port 0 lets the system pick an unused loopback port. The listener is stopped
        /// so the board can bind the number, and nothing holds the port after that.
        /// </summary>
        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        string NextLine(int ms)
        {
            string l;
            // Returns marker strings instead of throwing, so a failed assert shows them as the
            // received reply.
            try { return lines.TryTake(out l, ms) ? l : "(no answer)"; }
            catch (InvalidOperationException) { return "(stand-in ended)"; }
        }

        public string Send(string line)
        {
            // The lock pairs each command with the next output line. Without it, two callers could
            // each take the other's reply.
            lock (lines)
            {
                board.StandardInput.WriteLine(line);
                board.StandardInput.Flush();
                return NextLine(5000);
            }
        }

        public void Do(params string[] commands)
        {
            // Every reply must start with "ok". The first command that fails stops the rest.
            foreach (var c in commands) Assert.StartsWith("ok", Send(c));
        }

        void Stop()
        {
            try
            {
                // Exceptions are swallowed because the process may already have exited with its
                // input closed. It is killed if it has not exited after 5 s.
                board.StandardInput.WriteLine("quit");
                board.StandardInput.Close();
            }
            catch { }
            if (!board.WaitForExit(5000)) board.Kill();
        }

        public void Dispose()
        {
            CanHelper.Close();
            Stop();
        }
    }

    /// <summary>
    /// 链路设为 CAN（CommTool.Name = "CAN"、CommTool.CanInfo.BaudRate）时，程序自己的协议代码经 CAN 适配器替身收发；
    /// 与其他板测试同在 "Board" 集合（共用静态链路，不并行），每个测试结束恢复 RS-485
    /// </summary>
    [Collection("Board")]
    public class CanTests : IClassFixture<CanFixture>, IDisposable
    {
        readonly BoardFixture board;
        readonly CanFixture can;

        public CanTests(BoardFixture board, CanFixture can)
        {
            this.board = board;
            this.can = can;
            Ui.Select("CanTests");
            board.Reset();
            can.Do("reset");
            if (csv.Language.GetLanguage("CAN打开失败") == "")
                csv.Language.Init_Language_Pack();
            csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
        }

        public void Dispose()
        {
            CanHelper.Close();
            Environment.SetEnvironmentVariable("BMS_CAN_ADDR", "localhost:" + can.Port);
            // 对话框打开 CAN 时关了串口：重新接上 BoardFixture 的替身
            if (!SerialHelper.SerialPortIsOpen())
                SerialHelper.OpenSerialPort(board.Link, 9600, StopBits.One, Parity.None, 8);
            CommTool.Name = "485";
            CommTool.CanInfo.BaudRate = "250K";
            CommTool.IsOpen = true;
        }

        /// <summary>像端口对话框那样打开 CAN</summary>
        static void Connect(string baudRate = "250K")
        {
            CommTool.CanInfo.BaudRate = baudRate;
            // The adapter is opened before the link is switched, so if opening fails the assert
            // stops the test while the link is still RS-485.
            Assert.True(CanHelper.Open(CanDeviceType.VCI_USBCAN2, CommTool.CanInfo.BaudRate));
            CommTool.Name = "CAN";
            CommTool.IsOpen = true;
        }

        static byte[] ModelQuery() { return new byte[0]; }

        /// <summary>
        /// NUL padding is stripped so that model names compare equal to plain strings.
        /// </summary>
        static string Text(byte[] b) { return Encoding.ASCII.GetString(b).Replace("\0", ""); }

        [Theory]
        [InlineData("HD50.01", EnumBmsMode.HD50_V1)]   // EF 帧
        [InlineData("HD15", EnumBmsMode.HD15_V1)]      // 老型号：YD/T1363 0x42/0x44
        public void AnalogReadOverCan(string model, EnumBmsMode mode)
        {
            // Cell and sensor numbers are 1-based here. "cellmv 5" shows up in Vol[4] and "temp 2"
            // in CellTemp[1]. The untouched cells run 3300, 3301, … 3315 mV.
            can.Do("model " + model, "cellmv 5 3412", "current -2.5", "temp 2 31.5");
            Connect();
            Assert.True(Protocol.GetBmsMode(1));
            Assert.Equal(mode, BmsData.BmsMode);
            Assert.True(Protocol.GetAnalogHandle(mode, 1));
            var p = BmsData.Pack[1];
            Assert.Equal(16, p.Cell.Num);
            Assert.Equal(3300, p.Cell.Vol[0]);
            Assert.Equal(3412, p.Cell.Vol[4]);
            Assert.Equal(3315, p.Cell.Vol[15]);
            // Pack voltage is the sum of the cell millivolts divided by 1000, to two decimals.
            Assert.Equal(p.Cell.Vol.Sum() / 1000.0, p.PackVol, 2);
            Assert.Equal(-2.5, p.PackCur, 2);
            Assert.Equal(50.0, p.FullCap, 2);
            Assert.Equal(31.5, p.Temp.CellTemp[1].Value, 1);
        }

        [Fact]
        public void BatchCollectsEveryPackThatAnswers()
        {
            // After "pack 2", the model command applies to pack 2 only, and pack 1 keeps HD50.01.
            can.Do("pack 2", "model HD35.01");
            Connect();
            var all = SyvivioCmd.CanSendBatchCommand(0xFF, 0xFB, ModelQuery(), 0x12, 300);
            Assert.Equal(2, all.Count);
            Assert.All(all, r => Assert.True(r.Item1 && r.Item2 == 0));
            // Answers are sorted because they do not arrive in a fixed order.
            Assert.Equal(new[] { "HD35.01", "HD50.01" }, all.Select(r => Text(r.Item3)).OrderBy(s => s));

            // 指定地址只有该包应答
            var one = SyvivioCmd.CanSendBatchCommand(2, 0xFB, ModelQuery(), 0x12, 300);
            Assert.Single(one);
            Assert.Equal("HD35.01", Text(one[0].Item3));

            // With pack 2 dropped, the broadcast collects a single answer.
            can.Do("drop 2");
            Assert.Single(SyvivioCmd.CanSendBatchCommand(0xFF, 0xFB, ModelQuery(), 0x12, 300));
        }

        [Fact]
        public void LongFramesAreSegmented()
        {
            Connect();
            Assert.True(Protocol.GetBmsMode(1));
            // 升级用的长帧（>200 字节，约 30 个 CAN 帧）：未知命令也有完整的应答帧
            var ret = SyvivioCmd.SendCommand(1, 0xFB, new byte[240], 0x12, 300, 1);
            Assert.True(ret.Item1);
            Assert.Equal("HD50.01", Text(ret.Item3));
        }

        [Fact]
        public void SilentBoardGivesFalseAfterRetries()
        {
            Connect();
            can.Do("silent on");
            var sw = Stopwatch.StartNew();
            // 3 × 300 ms plus 150 + 170 + 190 ms comes to 1410 ms. 1350 leaves slack for timer
            // resolution, and 4000 allows for a slow host.
            var ret = SyvivioCmd.SendCommand(1, 0xFB, ModelQuery(), 0x12, 300, 3);
            Assert.False(ret.Item1);
            Assert.Empty(ret.Item3);
            // 3 次各等 300ms，其间 150/170/190ms
            Assert.InRange(sw.ElapsedMilliseconds, 1350, 4000);
            Assert.False(SyvivioCmd.SendCmdYD1363(1, 0x20, 0x4A, 0x42, new byte[] { 1 }, 100).Item1);
            // A silent bus gives an empty list, not an exception.
            Assert.Empty(SyvivioCmd.CanSendBatchCommand(0xFF, 0xFB, ModelQuery(), 0x12, 300));
            can.Do("silent off");
            // Answers resume without reopening the adapter.
            Assert.True(SyvivioCmd.SendCommand(1, 0xFB, ModelQuery(), 0x12, 300, 3).Item1);
        }

        [Fact]
        public void WrongBitRateOrClosedAdapterGetsNoAnswer()
        {
            // 替身总线为 250K，500K 打得开但收不到应答
            Connect("500K");
            Assert.False(SyvivioCmd.SendCommand(1, 0xFB, ModelQuery(), 0x12, 200, 2).Item1);
            Connect("250K");
            Assert.True(SyvivioCmd.SendCommand(1, 0xFB, ModelQuery(), 0x12, 200, 2).Item1);
            CanHelper.Close();
            // After Close, sending fails. The adapter is not reopened implicitly.
            Assert.False(SyvivioCmd.SendCommand(1, 0xFB, ModelQuery(), 0x12, 200, 2).Item1);
        }

        static T Find<T>(Form page, string name) where T : Control
        {
            // Single requires the control name to be unique in the form and throws otherwise.
            return (T)page.Controls.Find(name, true).Single();
        }

        [Fact]
        public void PortDialogConnectsOverCan()
        {
            CommTool.CanInfo.BaudRate = "250K";
            var dialog = Ui.Page(() => new Form_CommTool());
            try
            {
                Ui.Run(() =>
                {
                    Assert.Equal("RS-485", Find<ComboBox>(dialog, "comboBox_link").Text);
                    Assert.Equal("250K", Find<ComboBox>(dialog, "comboBox_canbaud").Text);
                    Assert.False(Find<ComboBox>(dialog, "comboBox_canbaud").Enabled);
                    Find<ComboBox>(dialog, "comboBox_link").SelectedItem = "CAN";
                    Assert.True(Find<ComboBox>(dialog, "comboBox_canbaud").Enabled);
                    Assert.False(Find<ComboBox>(dialog, "comboBox_port").Enabled);
                    Assert.Equal("VCI_USBCAN2", Find<ComboBox>(dialog, "comboBox_candevice").Text);
                });

                // 没有适配器（替身没在听）：提示打开失败
                Environment.SetEnvironmentVariable("BMS_CAN_ADDR", "localhost:" + CanFixture.FreePort());
                // Earlier messages are cleared, so WaitMessage can only match the one raised by
                // this click.
                Ui.TakeMessages();
                Ui.Run(() => Find<Button>(dialog, "button_open").PerformClick());
                Assert.True(Ui.WaitMessage("CAN打开失败"));
                Assert.Equal("485", CommTool.Name);

                Environment.SetEnvironmentVariable("BMS_CAN_ADDR", "localhost:" + can.Port);
                Ui.Run(() =>
                {
                    Find<ComboBox>(dialog, "comboBox_canbaud").SelectedItem = "500K";
                    Find<Button>(dialog, "button_open").PerformClick();
                });
                Assert.Equal("CAN", CommTool.Name);
                Assert.Equal("500K", CommTool.CanInfo.BaudRate);
                Assert.True(CommTool.IsOpen);
                // Opening CAN closes the serial port. The test Dispose reopens it.
                Assert.False(SerialHelper.SerialPortIsOpen());
                // At 500K the bus gives no answer.
                Assert.False(Protocol.GetBmsMode(1));

                Ui.Run(() =>
                {
                    Find<ComboBox>(dialog, "comboBox_canbaud").SelectedItem = "250K";
                    Find<Button>(dialog, "button_open").PerformClick();
                });
                Assert.Equal("250K", CommTool.CanInfo.BaudRate);
                Assert.True(Protocol.GetBmsMode(1));
                Assert.Equal(EnumBmsMode.HD50_V1, BmsData.BmsMode);
            }
            finally
            {
                // The dialog is closed on the UI thread even after a failure, so later tests do
                // not find it open.
                Ui.Run(() => dialog.Close());
            }
        }
    }
}
