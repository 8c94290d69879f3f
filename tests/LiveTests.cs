/*
 * Drives the live-monitoring page and the parallel-summary page against the board fixture, with
 * every control access going through Ui.Run on the UI thread. The tests check that the readings,
 * alarms and MOS states the fixture reports show up in the grids and list boxes, and that button
 * clicks reach the board as frames. Both pages are built once and kept in static fields shared by
 * every test. Each constructor resets the language, the monitor flags, the fixture and the BMS
 * mode, then drains pending messages. Because the pages poll the board on their own, assertions
 * wait with Ui.WaitFor instead of checking at once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;
using WindowsFormsApplication1;
using Xunit;

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// 实时数据页：实时监控（优先级1）和并机汇总（优先级2）像 Form1 那样加入，连上电池管理板替身
    /// </summary>
    [Collection("Board")]
    public class LiveTests : IDisposable
    {
        /// <summary>
        /// Static because xUnit creates a new instance for each test, so instance fields would
        /// build the pages and run FormInit again for every test.
        /// </summary>
        static Form_Monitor monitor;
        static Form_TabulateData tabulate;
        readonly BoardFixture board;

        public LiveTests(BoardFixture board)
        {
            this.board = board;
            // Selecting Chinese matters because every assertion compares against Chinese display
            // texts.
            csv.Language.Init_Language_Pack();
            csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
            if (monitor == null)
            {
                monitor = Ui.Page(() => new Form_Monitor());
                Ui.Run(monitor.FormInit);
                tabulate = Ui.Page(() => new Form_TabulateData());
                Ui.Run(tabulate.FormInit);
            }
            // Clearing both flags stops a test that was left monitoring, or has a pending stop
            // request, from carrying that state into the next test.
            PublicTask.IsStartMonitor = false;
            PublicTask.IsStopMonitorBMS = false;
            // Puts the fixture back to the default readings the assertions rely on, such as cell 1
            // at 3300 mV and cell 16 at 3315 mV.
            board.Reset();
            BmsData.BmsMode = EnumBmsMode.HD50_V1;     // Form1 启动时为换电系列设置
            // Discards messages raised by earlier tests, so later WaitMessage calls only see what
            // this test triggers.
            Ui.TakeMessages();
        }

        public void Dispose()
        {
            PublicTask.IsStartMonitor = false;
            ThreadTask.SetTask("");
            // Reopens the port in case a test closed it; the 300 ms pause then gives the page
            // loops time to notice that monitoring has stopped.
            CommTool.IsOpen = true;
            Thread.Sleep(300);
        }

        /// <summary>实时监控如 Form1 所列：优先级1</summary>
        static void SelectMonitor()
        {
            Ui.Select(monitor.Name);
            // The ListTask entry at index 1 gets priority 1, matching the priority the summary
            // says Form1 gives this page.
            ThreadTask.ListTask[1].Priority = 1;
        }

        static T Find<T>(Form page, string name) where T : Control
        {
            // Single throws when the name matches no control or more than one, so a renamed or
            // duplicated control fails the test immediately.
            return (T)page.Controls.Find(name, true).Single();
        }

        static void Click(string button)
        {
            Ui.Run(() => Find<Button>(monitor, button).PerformClick());
        }

        /// <summary>第 n 节电芯显示的电压</summary>
        static string Cell(int n)
        {
            var grid = Find<DataGridView>(monitor, "dataGridView_Cell");
            // n is 1-based and column 1 holds the voltage text; it returns null when the grid has
            // fewer than n rows, which is why Cell(17) is null for a 16-cell pack.
            return grid.Rows.Count >= n ? (string)grid.Rows[n - 1].Cells[1].Value : null;
        }

        /// <summary>名称/数值表中某一行的数值</summary>
        static string Value(Form page, string grid, string name)
        {
            // Matches on the column 0 label and takes the first hit; it returns null when no row
            // carries that label.
            var row = Find<DataGridView>(page, grid).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[0].Value == name);
            return row == null ? null : (string)row.Cells[1].Value;
        }

        static bool Listed(string box, string name)
        {
            return Find<ListBox>(monitor, box).Items.Cast<string>().Contains(name);
        }

        /// <summary>替身收到的某个 EF 命令的帧数</summary>
        int Got(string cmd)
        {
            // The fixture answers "got <cmd>" with the count as the second space-separated token,
            // so a reply of "ok 1 AAAA" parses to 1.
            return int.Parse(board.Send("got " + cmd).Split(' ')[1]);
        }

        [Fact]
        public void MonitorShowsReadingsAndInjectedAlarm()
        {
            board.Do("cellmv 5 3412", "alarm 1 3 on");
            SelectMonitor();
            Click("button_Monitor");
            // Waits up to 10 s for both the injected cell value and the protection entry before
            // reading the other fields.
            Assert.True(Ui.WaitFor(() => Cell(5) == "3412" && Listed("listBox_Protect", "短路保护"), 10000));
            Ui.Run(() =>
            {
                Assert.Equal("3300", Cell(1));
                Assert.Equal("3315", Cell(16));
                Assert.Null(Cell(17));
                Assert.True(Listed("listBox_State", "放电MOS开启"));
                Assert.Equal("12", Value(monitor, "dataGridView_Analog", "循环次数"));
                // Cell 5 at 3412 mV is above every default cell, so the highest-cell field shows
                // that value followed by the position 5 in brackets.
                Assert.Equal("3412 (5)", Value(monitor, "dataGridView_Analog", "最高单体(mV)"));
                Assert.Equal("25.0", Value(monitor, "dataGridView_Temp", "电芯温度1"));
                Assert.Equal("停止监控", Find<Button>(monitor, "button_Monitor").Text);
            });
        }

        [Fact]
        public void MosOffReachesBoardAndShows()
        {
            SelectMonitor();
            Click("button_Monitor");
            Assert.True(Ui.WaitFor(() => Listed("listBox_State", "充电MOS开启"), 10000));
            Click("button_ChgMosOff");
            Assert.True(Ui.WaitMessage("设置成功"));
            Assert.Equal("ok 4", board.Send("status 1"));      // S1 bit1 充电MOS 清除，bit2 放电MOS 仍开
            Assert.True(Ui.WaitFor(() => !Listed("listBox_State", "充电MOS开启") && Listed("listBox_State", "放电MOS开启")));
            Click("button_DsgMosOff");
            Assert.True(Ui.WaitMessage("设置成功"));
            // With both MOS off the status reads 0; turning only charge back on sets bit1, so the
            // next read is 2.
            Assert.Equal("ok 0", board.Send("status 1"));
            Click("button_ChgMosOn");
            Assert.True(Ui.WaitMessage("设置成功"));
            Assert.Equal("ok 2", board.Send("status 1"));
            Assert.True(Ui.WaitFor(() => Listed("listBox_State", "充电MOS开启") && !Listed("listBox_State", "放电MOS开启")));
        }

        [Fact]
        public void ResetReleaseAndUnlockReachBoard()
        {
            SelectMonitor();
            Click("button_Reset");
            Assert.True(Ui.WaitMessage("设置成功"));
            // Each button sends exactly one frame of its command, and the fixture echoes the count
            // and the payload it received.
            Assert.Equal("ok 1 AAAA", board.Send("got 29"));
            Click("button_ReleaseWarning");
            Assert.True(Ui.WaitMessage("设置成功"));
            Assert.Equal("ok 1 F0", board.Send("got 05"));
            Click("button_SystemUnlock");
            Assert.True(Ui.WaitMessage("设置成功"));
            Assert.Equal("ok 1 AA01", board.Send("got 06"));
        }

        [Fact]
        public void MonitorHandsTokenBackEveryPass()
        {
            // 并机汇总被选中（优先级2），实时监控（优先级1）同时在监控
            Ui.Select(tabulate.Name);
            // Adds a second task entry so the monitor page, at priority 1, competes with the
            // selected summary page for the token.
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = monitor.Name, Priority = 1 });
            Click("button_Monitor");
            Assert.True(Ui.WaitFor(() => Cell(1) == "3300" && Value(tabulate, "dataGridView_Parallel", "并联数量") == "1", 10000));
            // The counts are captured once both pages show data; both must then grow within a
            // second, which proves both pages keep polling while they take turns.
            int alarms = Got("DC"), parallels = Got("73");
            Thread.Sleep(1000);
            Assert.True(Got("DC") > alarms && Got("73") > parallels);

            // 断开：两页都不再收发，仍然轮流拿到并交还任务
            CommTool.IsOpen = false;
            try
            {
                Thread.Sleep(500);
                alarms = Got("DC");
                parallels = Got("73");
                var seen = new HashSet<string>();
                var watch = Stopwatch.StartNew();
                // For 1.5 s this polls CheckTask for all three names; seeing all three proves the
                // token still rotates while the port is closed.
                while (watch.ElapsedMilliseconds < 1500)
                {
                    foreach (var name in new[] { "Form1", monitor.Name, tabulate.Name })
                        if (ThreadTask.CheckTask(name)) seen.Add(name);
                    Thread.Sleep(1);
                }
                Assert.Equal(3, seen.Count);
                // Unchanged counts show that neither page sent frames while the port was closed.
                Assert.Equal(alarms, Got("DC"));
                Assert.Equal(parallels, Got("73"));
            }
            finally
            {
                // Runs even when an assertion fails, so a closed port never leaks into later
                // tests.
                CommTool.IsOpen = true;
            }
        }

        [Fact]
        public void TabulateDataShowsParallelTotals()
        {
            board.Do("pack 2", "cellmv 3 3500");
            Ui.Select(tabulate.Name);
            Assert.True(Ui.WaitFor(() => Value(tabulate, "dataGridView_Parallel", "并联数量") == "2", 10000));
            Ui.Run(() =>
            {
                Assert.Equal("2", Value(tabulate, "dataGridView_Parallel", "版本"));
                Assert.Equal("53.02", Value(tabulate, "dataGridView_Parallel", "总压(V)"));     // (52.92 + 53.12) / 2
                Assert.Equal("100.0", Value(tabulate, "dataGridView_Parallel", "满充容量(Ah)"));
                Assert.Equal("80.0", Value(tabulate, "dataGridView_Parallel", "剩余容量(Ah)"));
                Assert.Equal("3500", Value(tabulate, "dataGridView_Parallel", "最高单体电压(mV)"));
                // The position text joins the pack number and the cell number with "--", here pack
                // 2 and cell 3, where the fixture set 3500 mV.
                Assert.Equal("2--3", Value(tabulate, "dataGridView_Parallel", "最高单体位置"));
                Assert.Equal("是", Value(tabulate, "dataGridView_Parallel", "允许充电"));
            });
        }

        [Fact]
        public void StopMonitorRequestStopsReads()
        {
            SelectMonitor();
            Click("button_Monitor");
            Assert.True(Ui.WaitFor(() => Cell(1) == "3300", 10000));
            // Raises the stop request directly rather than clicking; the wait then requires the
            // page to clear both flags and restore the button text.
            PublicTask.IsStopMonitorBMS = true;
            Assert.True(Ui.WaitFor(() => !PublicTask.IsStartMonitor && !PublicTask.IsStopMonitorBMS
                && Find<Button>(monitor, "button_Monitor").Text == "启动监控"));
            int alarms = Got("DC");
            Thread.Sleep(1000);
            // An unchanged DC count over one second confirms that reads really stopped, not just
            // the display.
            Assert.Equal(alarms, Got("DC"));
        }
    }
}
