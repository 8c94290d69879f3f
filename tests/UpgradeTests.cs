using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BMS_TOOL;
using WindowsFormsApplication1;
using Xunit;

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// 升级页：页面像 Form1 那样加入（构造、FormInit、选中），对电池管理板替身走 BMS 引导升级、DTU 升级、二进制 OTA，
    /// 以及坏块被拒绝；升级文件由测试生成
    /// </summary>
    [Collection("Board")]
    public class UpgradeTests
    {
        /// <summary>
        /// Static because xUnit builds a new class instance for each test, while the page must be
        /// created and FormInit-ed only once.
        /// </summary>
        static Form_Upgrade page;
        readonly BoardFixture board;

        public UpgradeTests(BoardFixture board)
        {
            this.board = board;
            // An empty result means the pack is not loaded yet, since GetLanguage returns "" for
            // unknown keys.
            if (csv.Language.GetLanguage("升级成功") == "")
                csv.Language.Init_Language_Pack();
            csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
            if (page == null)
            {
                page = Ui.Page(() => new Form_Upgrade());
                Ui.Run(page.FormInit);
            }
            board.Reset();
            Ui.Run(() => Find<NumericUpDown>("numericUpDown_OtaPackAddr").Value = BmsData.PackAddr);
            Ui.Select(page.Name);
            Ui.TakeMessages();
        }

        static T Find<T>(string name) where T : Control
        {
            // Single throws if the name is missing or duplicated, so a renamed control fails the
            // test at once.
            return (T)page.Controls.Find(name, true).Single();
        }

        static string Text(string name)
        {
            return Ui.Run(() => Find<Control>(name).Text);
        }

        static void Click(string button)
        {
            Ui.Run(() => Find<Button>(button).PerformClick());
        }

        /// <summary>测试数据：n 个字节</summary>
        static byte[] Data(int n, int seed)
        {
            // For example, seed 3 gives 3, 10, 17 and so on; the byte cast wraps values past 255.
            return Enumerable.Range(0, n).Select(i => (byte)(i * 7 + seed)).ToArray();
        }

        /// <summary>替身收到的映像：数据按 128 字节块补 0xFF</summary>
        static string Image(byte[] data)
        {
            // Pads up to the next 128-byte multiple: 300 bytes leave 44, so 84 bytes of 0xFF are
            // added; an exact multiple gets (128-0)%128 = 0 bytes of padding.
            var b = data.Concat(Enumerable.Repeat((byte)0xFF, (128 - data.Length % 128) % 128));
            return "ok " + string.Concat(b.Select(x => x.ToString("X2")));
        }

        /// <summary>Intel HEX 一行（末尾为行校验）</summary>
        static string HexLine(int addr, int type, byte[] data)
        {
            var b = new List<byte> { (byte)data.Length, (byte)(addr >> 8), (byte)addr, (byte)type };
            b.AddRange(data);
            // The checksum is the two's complement of the byte sum; for the end record the bytes
            // 00 00 00 01 sum to 1, giving FF.
            return ":" + string.Concat(b.Select(x => x.ToString("X2"))) + ((byte)(0x100 - b.Sum(x => x))).ToString("X2");
        }

        /// <summary>ST 映像（从 0x08004000 起）的 HEX 文件各行</summary>
        static List<string> StHex(byte[] data)
        {
            // A type 04 record with 0x0800 sets the upper address half, so the data records at
            // 0x4000+i land at 0x08004000+i.
            var lines = new List<string> { HexLine(0, 0x04, new byte[] { 0x08, 0x00 }) };
            for (int i = 0; i < data.Length; i += 16)
                lines.Add(HexLine(0x4000 + i, 0x00, data.Skip(i).Take(16).ToArray()));
            lines.Add(":00000001FF");
            return lines;
        }

        static string Write(string ext, Action<string> write)
        {
            // Eight random hex characters keep the files of different tests apart.
            string path = Path.Combine(Path.GetTempPath(), "upgrade-test-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ext);
            write(path);
            return path;
        }

        /// <summary>BIN 文件：128 字节特征码 + 数据</summary>
        static string Bin(byte[] data)
        {
            // The 128-byte prefix comes from Data(128, 0x41); the expected images are built from
            // the data alone, so the prefix is not part of what the board receives.
            return Write(".bin", p => File.WriteAllBytes(p, Data(128, 0x41).Concat(data).ToArray()));
        }

        [Fact]
        public void BmsHexUpgradeEndsOkWithNewVersion()
        {
            var data = Data(300, 3);
            string path = Write(".hex", p => File.WriteAllLines(p, StHex(data)));
            Assert.True(Ui.Run(() => page.LoadFile(path)));
            Assert.Equal("ST", Text("textBox_McuType"));
            // 300 bytes split into 128-byte blocks give 3 blocks, the last of them partial.
            Assert.Equal("3", Text("textBox_BlockNum"));
            Assert.Equal("300", Text("textBox_DataLen"));
            // 整片校验：384 字节（补 0xFF）和的补码
            int sum = data.Sum(x => x) + 84 * 0xFF;
            // The check value is the 16-bit two's complement of that sum, printed as four hex
            // digits.
            Assert.Equal(((0x10000 - sum) & 0xFFFF).ToString("X4"), Text("textBox_CheckSum"));

            Click("button_BmsUpgrade");
            Assert.True(PublicTask.IsBmsUpgrade);
            // 发送数据块期间仍置位（Form1 不允许离开此界面）
            Assert.True(Ui.WaitFor(() => Find<ProgressBar>("progressBar_Upgrade").Value > 0 && PublicTask.IsBmsUpgrade, 15000));
            Assert.True(Ui.WaitMessage("升级成功", 30000));
            Assert.False(PublicTask.IsBmsUpgrade);
            Assert.Equal("3/3", Text("label_Progress"));
            Assert.Equal("1.2.3", Text("textBox_VersionBefore"));
            Assert.Equal("1.2.4", Text("textBox_SoftVersion"));
            Assert.Equal("B1.0", Text("textBox_BootVer"));
            Assert.Equal(Image(data), board.Send("image boot"));
        }

        [Fact]
        public void CorruptedBlockOrFileIsRefused()
        {
            var data = Data(300, 5);
            // 文件不完整（没有结束行）：解析失败
            string cut = Write(".hex", p => File.WriteAllLines(p, StHex(data).Take(10)));
            Assert.False(Ui.Run(() => page.LoadFile(cut)));
            Assert.True(Ui.WaitMessage("文件解析失败"));

            // 第 2 块在线路上被改坏：替身的块校验不过而拒绝
            string path = Write(".hex", p => File.WriteAllLines(p, StHex(data)));
            Assert.True(Ui.Run(() => page.LoadFile(path)));
            board.Do("garble 2");
            Click("button_BmsUpgrade");
            Assert.True(Ui.WaitMessage("升级失败", 30000));
            // The result label names the corrupted block and the total number of blocks.
            Assert.Equal("升级失败：发送数据失败 2/3", Text("label_Result"));
            Assert.False(PublicTask.IsBmsUpgrade);
        }

        [Fact]
        public void DtuUpgradeEndsOk()
        {
            var data = Data(200, 9);
            Assert.True(Ui.Run(() => page.LoadFile(Bin(data))));
            Click("button_DtuUpgrade");
            Assert.True(Ui.WaitMessage("升级成功", 30000));
            Assert.False(PublicTask.IsBmsUpgrade);
            Assert.Equal("2.0.5", Text("textBox_VersionBefore"));
            Assert.Equal("2.0.6", Text("textBox_DtuVersion"));
            Assert.Equal(Image(data), board.Send("image dtu"));
        }

        [Fact]
        public void BinaryOtaToChosenPackEndsOk()
        {
            var data = Data(200, 11);
            board.Do("pack 2");
            Assert.True(Ui.Run(() => page.LoadFile(Bin(data))));
            Assert.True(Ui.Run(() => Find<NumericUpDown>("numericUpDown_OtaPackAddr").Visible));
            Ui.Run(() => Find<NumericUpDown>("numericUpDown_OtaPackAddr").Value = 2);
            Click("button_OtaUpgrade");
            Assert.True(Ui.WaitMessage("升级成功", 30000));
            Assert.False(PublicTask.IsBmsUpgrade || PublicTask.IsUpdataParallel);
            Assert.Equal(2, PublicTask.UpdataParallelAddr);
            Assert.Equal("0", Text("textBox_OtaMode"));
            Assert.Equal("1.2.3", Text("textBox_VersionBefore"));
            Assert.Equal("1.2.4", Text("textBox_SoftVersion"));
            Assert.Equal(Image(data), board.Send("image bin"));
            // 地址 1 的包没有升级
            board.Do("pack 1");
            Assert.Equal("ok -", board.Send("image bin"));
        }
    }
}
