/*
 * Drives the embedded Form_CymeRix page against the simulated board. It checks the test-parameter
 * scheme dialog (unlocking, filling, saving to the local INI, exporting and importing a scheme
 * file, and the password), the aging-parameter dialog, and a full aging run over two packs that
 * ends in an .xls report. The constructor resets the board and deletes both INI files before every
 * test, but builds the page only once, in the static field, so later tests reuse it. Buttons that
 * open modal dialogs are clicked through Post, and the dialog is then found with WaitForm. Control
 * reads and writes go through Ui.Run, and Dispose closes any dialogs a test leaves open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;
using BMS_TOOL.科信;
using NPOI.HSSF.UserModel;
using Sunny.UI;
using WindowsFormsApplication1;
using Xunit;
using Scheme = BMS_TOOL.科信.Test;

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// 科信测试页（Form_CymeRix，如 Form1 嵌入）：测试参数方案、导入导出、老化参数、对替身两个包的老化
    /// </summary>
    [Collection("Board")]
    public class CymeRixTests : IDisposable
    {
        /// <summary>
        /// Includes non-public instance members, so reflection can reach private fields such as
        /// FPage_TestParam.IsSet and the FileDialog internals used by ChooseFile.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        // 页面的配置文件：与 FPage_TestParam/FPage_Aging 同一表达式
        static readonly string LocalIni = Directory.Exists("D:\\") ? @"D:\CymeRixConfig\TestParam.ini" : @"C:\CymeRixConfig\TestParam.ini";
        /// <summary>
        /// Deleted in both the constructor and Dispose, so every test starts with no saved aging
        /// parameters.
        /// </summary>
        static readonly string AgingIni = Directory.Exists("D:\\") ? "D:\\CymeRixConfig\\AgingParam.ini" : "C:\\CymeRixConfig\\AgingParam.ini";
        /// <summary>
        /// Static because xUnit creates a new instance of the class for each test, while the page
        /// is built and initialised once and then reused.
        /// </summary>
        static Form_CymeRix page;
        readonly BoardFixture board;
        /// <summary>
        /// Each test instance gets its own temp folder, named from the first 8 hex characters of a
        /// GUID. It holds exported scheme files and the explorer script, and Dispose deletes it
        /// recursively.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "cymerix-" + Guid.NewGuid().ToString("N").Substring(0, 8));

        public CymeRixTests(BoardFixture board)
        {
            this.board = board;
            // The shared board is reset on every construction, so packs, registers and fault
            // switches left by an earlier test do not carry over.
            board.Reset();
            BmsData.BmsMode = EnumBmsMode.HD50_V1;
            // The language pack is initialised only when the lookup of this key comes back empty.
            if (csv.Language.GetLanguage("空间名") == "")
                csv.Language.Init_Language_Pack();
            csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
            // Aging.IsAging is static, so a run left active by an earlier test would otherwise
            // still be on.
            Aging.IsAging = false;
            File.Delete(LocalIni);
            File.Delete(AgingIni);
            Directory.CreateDirectory(dir);
            // FormInit runs only on the first construction, together with creating the page.
            if (page == null)
            {
                page = Ui.Page(() => new Form_CymeRix());
                Ui.Run(page.FormInit);
            }
            Ui.Select(page.Name);
            // Drains the messages queued so far, so WaitMessage checks and the Assert.Empty in the
            // password test see only messages from the current test.
            Ui.TakeMessages();
        }

        public void Dispose()
        {
            // 关掉留下的对话框（测试参数、老化参数、密码框、文件框）
            Ui.Run(() =>
            {
                // ToList snapshots Application.OpenForms first, because closing a form removes it
                // from that collection while the loop is still running.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f is UIEditForm || f.Modal) f.Close();
            });
            Aging.IsAging = false;
            ThreadTask.SetTask("");
            File.Delete(LocalIni);
            File.Delete(AgingIni);
            Directory.Delete(dir, true);
            Thread.Sleep(300);
        }

        #region 辅助
        static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants, and Single throws unless exactly one control has the name,
            // so a renamed or duplicated control fails the test at once.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Only direct children of page are searched, and exactly one FPage_Aging must be among
        /// them.
        /// </summary>
        static FPage_Aging AgingPage { get { return page.Controls.OfType<FPage_Aging>().Single(); } }

        /// <summary>在界面线程稍后点击（按键打开模态框时，测试线程不被挡住）</summary>
        static void Post(Button b)
        {
            // BeginInvoke only queues the click, so Ui.Run returns before any modal dialog the
            // click opens starts its own message loop.
            Ui.Run(() => b.BeginInvoke((Action)b.PerformClick));
        }

        static T WaitForm<T>(Func<T, bool> match) where T : Form
        {
            T form = null;
            // form is assigned inside the wait condition, so once the wait succeeds it holds the
            // first match. On timeout, the failure message names the form type.
            Assert.True(Ui.WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(match)) != null), typeof(T).Name + " did not open");
            return form;
        }

        /// <summary>用页面的“测试参数”按键打开测试参数方案</summary>
        static FPage_TestParam OpenScheme()
        {
            Post(Find<Button>(page, "button_TestParam"));
            return WaitForm<FPage_TestParam>(f => true);
        }

        static void Close(Form f)
        {
            Ui.Run(() => f.Close());
            // Waiting until the form is disposed keeps a later OpenScheme from finding the old
            // dialog still open.
            Assert.True(Ui.WaitFor(() => f.IsDisposed));
        }

        /// <summary>密码解锁所设的状态（FPage_TestParam 修改参数按键通过后的各项），不输入密码</summary>
        static void Unlock(FPage_TestParam dlg)
        {
            Ui.Run(() =>
            {
                Find<UIPanel>(dlg, "uiPanel_TestParam").Enabled = true;
                // IsSet is private, so it is set through reflection with the Any flags.
                typeof(FPage_TestParam).GetField("IsSet", Any).SetValue(dlg, true);
                Find<Button>(dlg, "uiSymbolButton_Save").Enabled = true;
                // Clearing the path makes the scheme count as unnamed, which matches the title set
                // on the next line.
                Scheme.IniFilePath = "";
                dlg.Text = "当前方案:未命名";
            });
        }

        /// <summary>给方案面板的每个控件填入与 seed 有关的值，返回 控件名 → 应保存的文字</summary>
        static Dictionary<string, string> Fill(FPage_TestParam dlg, int seed)
        {
            // Only check boxes, text boxes and combo boxes are recorded, but i counts every child
            // control, labels included. With seed 0, the first control gets i = 1, so a check box
            // there is checked (1 % 3 != 0), an Integer box gets "11", a Double box "1.25", any
            // other text box "V1", and a combo box index 1 % Items.Count.
            return Ui.Run(() =>
            {
                var v = new Dictionary<string, string>();
                int i = seed;
                foreach (Control c in Find<UIPanel>(dlg, "uiPanel_TestParam").Controls)
                {
                    i++;
                    if (c is UICheckBox)
                    {
                        ((UICheckBox)c).Checked = i % 3 != 0;
                        v[c.Name] = ((UICheckBox)c).Checked.ToString();
                    }
                    else if (c is UITextBox)
                    {
                        var t = (UITextBox)c;
                        t.Text = t.Type == UITextBox.UIEditType.Integer ? (10 + i).ToString()
                            : t.Type == UITextBox.UIEditType.Double ? (i + 0.25).ToString("0.00") : "V" + i;
                        v[c.Name] = t.Text;
                    }
                    else if (c is UIComboBox)
                    {
                        var b = (UIComboBox)c;
                        // The modulo keeps the index inside the combo's item range. The recorded
                        // value is the combo's Text after the selection.
                        b.SelectedIndex = i % b.Items.Count;
                        v[c.Name] = b.Text;
                    }
                }
                return v;
            });
        }

        /// <summary>面板各控件显示的文字（与 Fill 的键相同）</summary>
        static Dictionary<string, string> Shown(FPage_TestParam dlg)
        {
            // Produces the same keys and text forms as Fill (a check box as "True" or "False"), so
            // the two dictionaries can be compared directly.
            return Ui.Run(() => Find<UIPanel>(dlg, "uiPanel_TestParam").Controls.Cast<Control>()
                .Where(c => c is UICheckBox || c is UITextBox || c is UIComboBox)
                .ToDictionary(c => c.Name, c => c is UICheckBox ? ((UICheckBox)c).Checked.ToString() : c.Text));
        }

        static Dictionary<string, string> IniValues(string path, IEnumerable<string> keys)
        {
            var ini = new IniFile(path);
            // A key missing from the "测试参数" section reads as null, so it makes the comparison with
            // Fill's values fail.
            return keys.ToDictionary(k => k, k => ini.ReadString("测试参数", k, null));
        }

        /// <summary>下一个文件对话框（打开/保存）选 path 并按确定</summary>
        static void ChooseFile(string path)
        {
            FileDialog dialog = null;
            // An open form counts as the file dialog when its private "owner" field holds a
            // FileDialog. The file-name box and the OK button are then reached through private
            // FileDialog fields, so these field names must exist in the WinForms implementation in
            // use.
            Form form = WaitForm<Form>(f => (dialog = f.GetType().GetField("owner", Any)?.GetValue(f) as FileDialog) != null);
            Ui.Run(() =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
            });
            // The dialog is only hidden, not disposed, once it accepts the path.
            Assert.True(Ui.WaitFor(() => !form.Visible));
        }

        /// <summary>经老化页的“老化参数”按键设置并确定老化参数</summary>
        static void SetAgingParams(Dictionary<string, string> values)
        {
            Post(Find<Button>(AgingPage, "uiButton_AgingParam"));
            // The exact type check excludes forms derived from UIEditForm.
            var frm = WaitForm<UIEditForm>(f => f.GetType() == typeof(UIEditForm));
            Ui.Run(() =>
            {
                // Each key must be the name of a text box in the edit form. An empty dictionary
                // confirms the form with the values it already shows.
                foreach (var kv in values) Find<UITextBox>(frm, kv.Key).Text = kv.Value;
                Find<Button>(frm, "btnOK").PerformClick();
            });
            // The success message confirms the save before the test waits for the form to close.
            Assert.True(Ui.WaitMessage("设置成功"));
            Assert.True(Ui.WaitFor(() => frm.IsDisposed));
        }
        #endregion

        [Fact]
        public void SchemeSaveWritesIniAndLoadRestoresEveryField()
        {
            var dlg = OpenScheme();
            var panel = Find<UIPanel>(dlg, "uiPanel_TestParam");
            var save = Find<Button>(dlg, "uiSymbolButton_Save");
            var export = Find<Button>(dlg, "uiSymbolButton_Export");
            Ui.Run(() =>
            {
                Assert.False(panel.Enabled);
                Assert.False(export.Enabled);
                Assert.Equal("当前方案:未命名", dlg.Text);
            });
            Unlock(dlg);
            var values = Fill(dlg, 0);
            // The panel must hold 57 check boxes, text boxes and combo boxes, so any change to the
            // panel's controls changes this count.
            Assert.Equal(34 + 21 + 2, values.Count);
            Assert.Contains("False", values.Values);

            Ui.Run(() => save.PerformClick());
            Assert.True(Ui.WaitMessage("设置成功"));
            Ui.Run(() =>
            {
                Assert.False(panel.Enabled);       // 保存后重新锁住
                Assert.False(save.Enabled);
                Assert.True(export.Enabled);       // 解锁后的保存才可导出
            });

            // 测试项由面板重建
            Assert.Equal(28, Scheme.Items.Count);
            // Item 1's value comes from its text box and its Enabled flag from its check box. Min
            // and Max come from the MinItem and MaxItem boxes of the same number, parsed by the
            // item's type: item 3 as Integer, item 7 as Double.
            var soft = Scheme.Items.Single(x => x.Name == "软件版本");
            Assert.Equal(values["uiTextBox_Item1"], soft.Value);
            Assert.Equal(bool.Parse(values["uiCheckBox_Item1"]), soft.Enabled);
            var cap = Scheme.Items.Single(x => x.Name == "剩余容量");
            Assert.Equal(Scheme.ItemType.Integer, cap.Type);
            Assert.Equal(int.Parse(values["uiTextBox_MinItem3"]), cap.Min);
            Assert.Equal(int.Parse(values["uiTextBox_MaxItem3"]), cap.Max);
            var vol = Scheme.Items.Single(x => x.Name == "电池电压");
            Assert.Equal(Scheme.ItemType.Double, vol.Type);
            Assert.Equal(double.Parse(values["uiTextBox_MinItem7"]), vol.Min);
            Assert.Equal(values["uiComboBox_Item17"], Scheme.Items.Single(x => x.Name == "CAN协议").Value);
            Assert.Equal(values["uiComboBox_Item18"], Scheme.Items.Single(x => x.Name == "485协议").Value);

            // INI 中每个控件一项（键为控件名）
            Assert.Equal(values, IniValues(LocalIni, values.Keys));

            // 关闭时记下方案路径（未命名为空），再打开时从本地配置恢复每个控件
            Close(dlg);
            Assert.Equal("", new IniFile(LocalIni).ReadString("测试方案", "路径", null));
            dlg = OpenScheme();
            Assert.Equal(values, Shown(dlg));
            Ui.Run(() =>
            {
                Assert.Equal("当前方案:未命名", dlg.Text);
                Assert.False(Find<UIPanel>(dlg, "uiPanel_TestParam").Enabled);
                Assert.True(Find<Button>(dlg, "uiSymbolButton_Save").Enabled);
            });
            Assert.Empty(Scheme.Items);     // 加载后测试项要等保存才重建
            Close(dlg);
        }

        [Fact]
        public void SchemeExportsAndImportsFile()
        {
            string file = Path.Combine(dir, "方案A.ini");
            var dlg = OpenScheme();
            var save = Find<Button>(dlg, "uiSymbolButton_Save");
            var export = Find<Button>(dlg, "uiSymbolButton_Export");
            var import = Find<Button>(dlg, "uiSymbolButton_Import");
            Unlock(dlg);
            // Seed 7 gives the first control i = 8.
            var values = Fill(dlg, 7);
            Ui.Run(() => save.PerformClick());
            Assert.True(Ui.WaitMessage("设置成功"));

            // 导出：另存为方案文件，成为当前方案
            Post(export);
            ChooseFile(file);
            Assert.True(Ui.WaitMessage("导出成功"));
            Assert.Equal(values, IniValues(file, values.Keys));
            // Exporting makes the exported file the current scheme, and the dialog title shows
            // only its file name.
            Assert.Equal(file, Scheme.IniFilePath);
            Assert.Equal("当前方案:方案A.ini", Ui.Run(() => dlg.Text));

            // 改动面板后导入：恢复方案文件中的每个控件
            Unlock(dlg);
            // Seed 20 gives the first control i = 21, a multiple of 3, where seed 7 gave 8. The
            // values therefore differ, and the import has something to restore.
            Assert.NotEqual(values, Fill(dlg, 20));
            Post(import);
            ChooseFile(file);
            Assert.True(Ui.WaitMessage("导入成功"));
            Assert.Equal(values, Shown(dlg));
            Assert.Equal(file, Scheme.IniFilePath);
            Ui.Run(() =>
            {
                Assert.Equal("当前方案:方案A.ini", dlg.Text);
                // After an import, Save stays enabled.
                Assert.True(save.Enabled);
            });

            // 关闭时本地配置记下方案路径，再打开时读这个方案文件
            Close(dlg);
            Assert.Equal(file, new IniFile(LocalIni).ReadString("测试方案", "路径", null));
            dlg = OpenScheme();
            Assert.Equal(values, Shown(dlg));
            Assert.Equal(file, Scheme.IniFilePath);
            Assert.Equal("当前方案:方案A.ini", Ui.Run(() => dlg.Text));
            Close(dlg);
        }

        [Fact]
        public void AgingParamsDialogSavesIni()
        {
            var start = Find<Button>(AgingPage, "uiButton_AgingStart");
            SetAgingParams(new Dictionary<string, string>
            {
                { "充电压差", "80" }, { "放电压差", "60" }, { "出厂最低电压", "45.5" }, { "出厂最高电压", "58.5" },
                { "最低SOC", "30" }, { "最高SOC", "95" }, { "最大温差", "4.5" }, { "软件版本", "1.2.3" }, { "硬件版本", "HW-A" },
            });
            // Start becomes enabled only after the parameters are accepted.
            Assert.True(Ui.Run(() => start.Enabled));
            var ini = new IniFile(AgingIni);
            Assert.Equal(80, ini.ReadInt("老化参数", "充电压差", 0));
            Assert.Equal(60, ini.ReadInt("老化参数", "放电压差", 0));
            Assert.Equal(45.5, ini.ReadDouble("老化参数", "出厂最低电压", 0));
            Assert.Equal(58.5, ini.ReadDouble("老化参数", "出厂最高电压", 0));
            Assert.Equal(30, ini.ReadInt("老化参数", "最低SOC", 0));
            Assert.Equal(95, ini.ReadInt("老化参数", "最高SOC", 0));
            Assert.Equal(4.5, ini.ReadDouble("老化参数", "最大温差", 0));
            Assert.Equal("1.2.3", ini.ReadString("老化参数", "软件版本", null));
            Assert.Equal("HW-A", ini.ReadString("老化参数", "硬件版本", null));

            // 再打开时显示保存的值；取消则不能开始老化
            Post(Find<Button>(AgingPage, "uiButton_AgingParam"));
            var frm = WaitForm<UIEditForm>(f => f.GetType() == typeof(UIEditForm));
            Ui.Run(() =>
            {
                Assert.Equal("80", Find<UITextBox>(frm, "充电压差").Text);
                Assert.Equal("58.5", Find<UITextBox>(frm, "出厂最高电压").Text);
                Assert.Equal("HW-A", Find<UITextBox>(frm, "硬件版本").Text);
                Find<Button>(frm, "btnCancel").PerformClick();
            });
            // Cancelling reports "参数错误" and turns Start off again, even though the earlier values
            // are still in the INI.
            Assert.True(Ui.WaitMessage("参数错误"));
            Assert.False(Ui.Run(() => start.Enabled));
        }

        [Fact]
        public void AgingRunCollectsEachPackJudgesAndWritesXls()
        {
            // Selects (creating) pack 2 and sets its register 101 to 6000, which later shows as a
            // DesignCap of 60.0 for that pack.
            board.Do("pack 2", "reg 101 6000");
            SetAgingParams(new Dictionary<string, string>
            {
                { "充电压差", "80" }, { "放电压差", "50" }, { "出厂最低电压", "40" }, { "出厂最高电压", "60" },
                { "最低SOC", "40" }, { "最高SOC", "90" }, { "最大温差", "5" }, { "软件版本", "1.2.3" }, { "硬件版本", "HW-HD50.01-V1" },
            });
            var start = Find<Button>(AgingPage, "uiButton_AgingStart");
            var grid = Find<DataGridView>(AgingPage, "uiDataGridView_AgingData");
            // One second of slack before the start time. The bound is used to pick report files
            // written during this test and to check the entry's StartTime.
            DateTime begin = DateTime.Now.AddSeconds(-1);

            Ui.Run(() => start.PerformClick());
            Assert.True(Aging.IsAging);
            Assert.Equal("结束老化", Ui.Run(() => start.Text));

            // 包 1 充电时 16 节 3300~3315mV（压差 15），放电时第 5 节 3400mV（压差 100）；包 2 静置
            Func<int, AgingData> entry = a => Aging.listAgingData.FirstOrDefault(d => d.BatId == "BAT00" + a + "000000000001");
            // Pack 1 starts charging. The wait allows up to 20 s for both packs to appear and for
            // pack 1's charge difference to reach 15.
            board.Do("pack 1", "current 10");
            Assert.True(Ui.WaitFor(() => entry(1) != null && entry(2) != null && entry(1).ChgDynPreDiff == 15, 20000));
            // Both commands go to pack 1, which stays selected from the previous call.
            board.Do("cellmv 5 3400", "current -10");
            Assert.True(Ui.WaitFor(() => entry(1).DsgDynPreDiff == 100, 20000));
            // 表格每秒显示一次老化数据
            Assert.True(Ui.WaitFor(() => grid.Rows.Count == 2 && grid.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells[3].Value == "100"), 5000));

            Ui.Run(() =>
            {
                Assert.Equal(2, Aging.listAgingData.Count);
                var p1 = entry(1);
                var p2 = entry(2);
                // The serial numbers come from the board's default use records, "SN1" + the
                // address in three digits + "2024060100": address 2 gives "SN10022024060100".
                Assert.Equal("SN10012024060100", p1.BmsSn);
                Assert.Equal("SN10022024060100", p2.BmsSn);
                Assert.Equal("1.2.3", p1.SoftVer);
                Assert.Equal("HW-HD50.01-V1", p2.HardVer);
                Assert.Equal(0, p2.ChgDynPreDiff);
                Assert.Equal(0, p2.DsgDynPreDiff);
                Assert.Equal(15, p1.ChgDynPreDiff);
                Assert.InRange(p1.PackVol, 53.0, 53.05);     // 52.920V + 96mV
                Assert.Equal(52.92, p2.PackVol);
                Assert.Equal(80.0, p2.Soc);
                Assert.Equal(1.5, p2.TempDelta);               // 电芯温度 25.0~26.5
                Assert.Equal(60.0, BmsData.Pack[2].DesignCap);  // 每个包的设计容量读自该包
                // The production date is today's date, formatted as yyyy-MM-dd.
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), p1.ProductionDate);
                Assert.True(DateTime.Parse(p1.StartTime) >= begin.AddSeconds(-1));
            });

            // 结束：逐个判定并写统计表
            Ui.Run(() => start.PerformClick());
            Assert.False(Aging.IsAging);
            Assert.True(Ui.WaitMessage("保存老化数据成功", 15000));
            // With the limits set above, pack 1's discharge difference of 100 exceeds 50 and
            // fails, while its charge difference of 15 is under 80. Pack 2, at 0 and 0, passes.
            Assert.Equal("放电动态压差异常", entry(1).Result);
            Assert.Equal("PASS", entry(2).Result);
            Ui.Run(() =>
            {
                Assert.Equal("开始老化", start.Text);
                // Column 0 holds the battery ID and column 12 the result.
                var results = grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[0].Value, r => (string)r.Cells[12].Value);
                Assert.Equal("放电动态压差异常", results["BAT001000000000001"]);
                Assert.Equal("PASS", results["BAT002000000000001"]);
            });

            // 文件路径按键打开的文件夹里有这次的统计表（explorer.exe 用记录参数的脚本代替）
            string args = Path.Combine(dir, "explorer_args");
            // A shell script named explorer.exe that writes its arguments to args. Putting dir
            // first on PATH makes a launch of explorer.exe by name run this script, so the folder
            // the button opens can be read back.
            File.WriteAllText(Path.Combine(dir, "explorer.exe"), "#!/bin/sh\necho \"$*\" > \"" + args + "\"\n");
            Process.Start("chmod", "+x \"" + Path.Combine(dir, "explorer.exe") + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // ":" is the Unix PATH separator, matching the chmod call above.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                Ui.Run(() => Find<Button>(AgingPage, "uiButton_FilePath").PerformClick());
                Assert.True(Ui.WaitFor(() => File.Exists(args) && File.ReadAllText(args).Trim() != ""));
            }
            finally
            {
                // Restored in finally, so PATH is back to normal for later tests even if the wait
                // fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
            string folder = File.ReadAllText(args).Trim();
            // Of the report files written since begin, the one last in name order is taken.
            string xls = Directory.GetFiles(folder, "* 统计表.xls").Where(f => File.GetLastWriteTime(f) >= begin).OrderBy(f => f).LastOrDefault();
            Assert.NotNull(xls);
            try
            {
                using (var fs = File.OpenRead(xls))
                {
                    var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                    Assert.Equal("机身编码", sheet.GetRow(0).GetCell(0).StringCellValue);
                    Assert.Equal("测试结果", sheet.GetRow(0).GetCell(12).StringCellValue);
                    // LastRowNum counts from zero, so 2 means one header row plus one row per
                    // pack.
                    Assert.Equal(2, sheet.LastRowNum);
                    var rows = Enumerable.Range(1, 2).Select(sheet.GetRow).ToDictionary(r => r.GetCell(0).ToString(), r => r);
                    Assert.Equal("放电动态压差异常", rows["BAT001000000000001"].GetCell(12).ToString());
                    Assert.Equal("PASS", rows["BAT002000000000001"].GetCell(12).ToString());
                    Assert.Equal("SN10022024060100", rows["BAT002000000000001"].GetCell(1).ToString());
                    // Column 3 holds pack 1's discharge difference as a number.
                    Assert.Equal(100, rows["BAT001000000000001"].GetCell(3).NumericCellValue);
                }
            }
            finally
            {
                // Deleted in finally, so reports from test runs do not build up in the report
                // folder.
                File.Delete(xls);
            }
        }

        [Fact]
        public void AgingStoppedWhileLinkClosedWritesReportAtOnce()
        {
            SetAgingParams(new Dictionary<string, string>());
            var start = Find<Button>(AgingPage, "uiButton_AgingStart");
            DateTime begin = DateTime.Now.AddSeconds(-1);
            Ui.Run(() => start.PerformClick());
            // The link is marked closed only after aging has started, so the stop happens while it
            // is closed.
            CommTool.IsOpen = false;
            try
            {
                // 连接关着结束老化：报告马上生成，不等下次打开（那时可能已开始新的老化）
                Ui.Run(() => start.PerformClick());
                Assert.True(Ui.WaitMessage("保存老化数据成功", 15000));
            }
            finally
            {
                CommTool.IsOpen = true;
                // Removes only reports written since begin from the folder under the startup path,
                // and the link flag is restored first.
                foreach (string f in Directory.GetFiles(Path.Combine(Application.StartupPath, "Monitoring Records", "老化数据"), "* 统计表.xls"))
                    if (File.GetLastWriteTime(f) >= begin) File.Delete(f);
            }
        }

        [Fact]
        public void SchemeUnlocksOnlyWithTheConfiguredPassword()
        {
            // 修改参数的密码取自本地配置
            var ini = new IniFile(LocalIni);
            // UpdateFile writes the password to disk before the dialog opens and reads it.
            ini.Write("测试方案", "密码", "2468");
            ini.UpdateFile();
            var dlg = OpenScheme();
            // A wrong password is tried first, then the configured one, each through the same
            // button and password box.
            foreach (string entry in new[] { "0000", "2468" })
            {
                Post(Find<Button>(dlg, "uiSymbolButton_Set"));
                var pw = WaitForm<Form>(f => f.Text == "请输入密码：" && f.Visible);
                Ui.Run(() =>
                {
                    pw.Controls.OfType<TextBox>().Single().Text = entry;
                    pw.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                });
                Assert.True(Ui.WaitFor(() => !pw.Visible));
                bool unlocked = entry == "2468";
                Ui.Run(() =>
                {
                    Assert.Equal(unlocked, Find<UIPanel>(dlg, "uiPanel_TestParam").Enabled);
                    Assert.Equal(unlocked, (bool)typeof(FPage_TestParam).GetField("IsSet", Any).GetValue(dlg));
                    // Export stays disabled even after a correct unlock, since in the first test
                    // Export is enabled only after a save.
                    Assert.False(Find<Button>(dlg, "uiSymbolButton_Export").Enabled);
                    Assert.Equal("当前方案:未命名", dlg.Text);
                });
            }
            // Neither a wrong nor a right password may show a message.
            Assert.Empty(Ui.TakeMessages());
            Close(dlg);
        }
    }
}
