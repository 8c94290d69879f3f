/*
 * Drives the two history pages through their buttons on the UI thread and checks the grids, the
 * messages shown, the exported .xls files and the board fixture's replies. The constructor resets
 * the fixture, makes sure a language pack is loaded with Chinese selected, and builds each page
 * only once, keeping it in static fields shared by all tests. Each test selects a page and a
 * record type with Open, starts a read by clicking, and waits in Done for the read button to be
 * enabled again and PublicTask.IsHistoryReading to clear. Exported files are read back with NPOI
 * and compared with the grid, header row first.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BMS_TOOL;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using WindowsFormsApplication1;
using Xunit;

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// 历史记录页和历史履历页：页面像 Form1 那样加入（构造、FormInit、选中），经电池管理板替身读取、停止、清除、导出
    /// </summary>
    [Collection("Board")]
    public class HistoryTests
    {
        /// <summary>
        /// Shared by the "Board" collection, so xUnit runs these tests one after another against
        /// the same fixture.
        /// </summary>
        readonly BoardFixture board;
        // 后台线程执行静态任务标志，所以每种页面只建一个
        static Form_History page;
        static Form_HistorySyvivio syvivio;

        public HistoryTests(BoardFixture board)
        {
            this.board = board;
            // xUnit builds a new instance for every test, so each test starts from the reset
            // state. The row counts below rely on it: three run records after a reset, so a plain
            // read gives 3 rows.
            board.Reset();
            // The pack is loaded only when a lookup of 读取失败 returns an empty string. Chinese is
            // then forced because the assertions compare Chinese messages, combo items and column
            // names.
            if (csv.Language.GetLanguage("读取失败") == "")
                csv.Language.Init_Language_Pack();
            csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
            // Only the first test builds the pages and runs FormInit; later tests reuse them.
            if (page == null)
            {
                page = Ui.Page(() => new Form_History());
                Ui.Run(page.FormInit);
                syvivio = Ui.Page(() => new Form_HistorySyvivio());
                Ui.Run(syvivio.FormInit);
            }
            // Discards messages left by FormInit or by earlier tests, so that Assert.Empty and
            // WaitMessage see only this test's messages.
            Ui.TakeMessages();
        }

        #region 辅助
        /// <summary>
        /// Searches nested controls too; Single throws when the name is missing or appears twice,
        /// so a renamed control fails the test at once.
        /// </summary>
        static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        static void Click(Form f, string button)
        {
            Ui.Run(() => Find<Button>(f, button).PerformClick());
        }

        static void Type(Form f, string box, string text)
        {
            Ui.Run(() => Find<TextBox>(f, box).Text = text);
        }

        /// <summary>选中页面和履历类型</summary>
        static void Open(Form f, string type)
        {
            // The page is selected before the combo box is set, and the chosen item decides which
            // record type the read and clear buttons work on.
            Ui.Select(f.Name);
            Ui.Run(() => Find<ComboBox>(f, "comboBox_type").SelectedItem = type);
        }

        static DataGridView Grid(Form f, string name = "dataGridView_history")
        {
            return Find<DataGridView>(f, name);
        }

        static int Rows(Form f, string grid = "dataGridView_history")
        {
            return Ui.Run(() => Grid(f, grid).Rows.Count);
        }

        static object Cell(Form f, int row, string column)
        {
            return Ui.Run(() => Grid(f).Rows[row].Cells[column].Value);
        }

        /// <summary>等读取结束（读取按键恢复、IsHistoryReading 清除）</summary>
        static bool Done(Form f)
        {
            // Waits up to 30 seconds. Both conditions must hold, so the next step never overlaps a
            // background read that is still running.
            return Ui.WaitFor(() => Find<Button>(f, "button_read").Enabled && !PublicTask.IsHistoryReading, 30000);
        }

        /// <summary>清空上一次的表格后点击读取</summary>
        static void StartRead(Form f)
        {
            // Clearing first means any row counted while waiting comes from this read only.
            Ui.Run(() => Grid(f).Rows.Clear());
            Click(f, "button_read");
        }

        static void Read(Form f)
        {
            StartRead(f);
            Assert.True(Done(f));
        }

        /// <summary>替身上再加 n 条运行记录，并让每条应答慢一些（读取要几秒）</summary>
        void ManyRecords(int n)
        {
            // Each extra record adds one row on top of the three a reset leaves. For example, ten
            // records give 13 rows.
            for (int i = 0; i < n; i++) board.Do("record run");
            board.Send("delay 80");
        }

        /// <summary>用 NPOI 读回导出文件的一张表</summary>
        static ISheet Sheet(string path, string name)
        {
            using (var fs = File.OpenRead(path))
                return new HSSFWorkbook(fs).GetSheet(name);
        }

        /// <summary>单元格的值（数字取数值，不按单元格格式）</summary>
        static string Text(ISheet sheet, int row, int column)
        {
            ICell c = sheet.GetRow(row).GetCell(column);
            // Numeric cells come back as plain numbers, so 3301 reads "3301" and matches
            // Convert.ToString of the grid value.
            return c.CellType == CellType.Numeric ? c.NumericCellValue.ToString() : c.StringCellValue;
        }

        static DateTime Time(object cell)
        {
            // Time cells are strings in exactly this format; any other format makes ParseExact
            // throw and fails the test.
            return DateTime.ParseExact((string)cell, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        #endregion

        [Fact]
        public void ReadFillsGridWithBoardRecords()
        {
            // The three reset records plus two new ones give 5 rows, numbered 0 to 4. Row 0 still
            // shows 3301 for cell 2 while row 4 shows 3456, so the change applies only to records
            // added after it.
            board.Do("cellmv 2 3456", "record run", "record run");
            Open(page, "运行履历");
            Read(page);
            Assert.Empty(Ui.TakeMessages());
            Assert.Equal(5, Rows(page));
            Assert.Equal("5/5", Ui.Run(() => Find<Label>(page, "label_progress").Text));
            Assert.Equal(4, Cell(page, 4, "序号"));
            Assert.Equal(3301, Cell(page, 0, "单体2"));
            Assert.Equal(3456, Cell(page, 4, "单体2"));
            Assert.Equal(3315, Cell(page, 4, "单体16"));
            // Only 16 cell columns are built.
            Assert.False(Ui.Run(() => Grid(page).Columns.Contains("单体17")));
            Assert.InRange((double)Cell(page, 4, "总压(V)"), 53.07, 53.08);
            Assert.Equal(80, Cell(page, 4, "SOC(%)"));
            Assert.Equal(12, Cell(page, 4, "循环次数"));
            Assert.Equal(25.0, (double)Cell(page, 4, "温度1(℃)"), 1);
            Assert.Equal(25.5, (double)Cell(page, 4, "温度2(℃)"), 1);
            Assert.Equal("充电MOS开启 放电MOS开启", Cell(page, 4, "状态"));
            // The first record is expected to be stamped about 30 minutes ago, with 5 seconds of
            // slack either way.
            Assert.InRange((DateTime.Now.AddMinutes(-30) - Time(Cell(page, 0, "时间"))).TotalSeconds, -5, 5);

            board.Do("record alarm 17");
            Open(page, "告警履历");
            Read(page);
            // One alarm record exists after a reset, so adding one gives 2 rows.
            Assert.Equal(2, Rows(page));
            Assert.Equal("一级告警", Cell(page, 0, "告警等级"));

            // 禁止开启放电限流是第 9 个状态字节的 0x40
            board.Do("alarm 8 6 on", "record run");
            Open(page, "运行履历");
            Read(page);
            // Row 5 is the sixth run record, the one added after the earlier five.
            Assert.Contains("禁止开启放电限流", (string)Cell(page, 5, "状态"));

            // 第 8 个状态字节的 0x40/0x80 是环境温度放电/充电保护，不是环境高温保护
            board.Do("alarm 8 6 off", "alarm 7 6 on", "record run", "alarm 7 7 on", "record run");
            Read(page);
            Assert.Equal("环境温度放电保护", Cell(page, 6, "保护"));
            Assert.Equal("环境温度充电保护 环境温度放电保护", Cell(page, 7, "保护"));
        }

        [Fact]
        public void StopEndsReadEarly()
        {
            ManyRecords(30);
            Open(page, "运行履历");
            StartRead(page);
            // Stop is clicked only after at least three rows have arrived.
            Assert.True(Ui.WaitFor(() => Grid(page).Rows.Count >= 3));
            Click(page, "button_stop");
            Assert.True(Done(page));
            // The fixture holds 33 records, so an upper bound of 32 proves the stop cut the read
            // short.
            Assert.InRange(Rows(page), 3, 32);
            Assert.Empty(Ui.TakeMessages());
        }

        [Fact]
        public void IsHistoryReadingWhileReading()
        {
            ManyRecords(10);
            Open(page, "运行履历");
            Assert.False(PublicTask.IsHistoryReading);
            StartRead(page);
            Assert.True(Ui.WaitFor(() => PublicTask.IsHistoryReading));
            Assert.True(Done(page));
            Assert.False(PublicTask.IsHistoryReading);
            // 3 reset records plus 10 added.
            Assert.Equal(13, Rows(page));
        }

        [Fact]
        public void SilentBoardEndsReadWithMessage()
        {
            ManyRecords(30);
            Open(page, "运行履历");
            StartRead(page);
            Assert.True(Ui.WaitFor(() => Grid(page).Rows.Count >= 2));
            // Silencing the fixture mid-read must end the read with 读取失败 within 15 seconds,
            // keeping the rows already read.
            board.Do("silent on");
            Assert.True(Ui.WaitMessage("读取失败", 15000));
            Assert.True(Done(page));
            Assert.InRange(Rows(page), 2, 32);
            board.Do("silent off");
        }

        [Fact]
        public void ClearEmptiesBoardList()
        {
            Open(page, "运行履历");
            Click(page, "button_clear");
            Assert.True(Ui.WaitMessage("清除成功"));
            // 运行记录清空，告警记录还在
            Assert.Equal("ok 1 1", board.Send("record run"));
        }

        [Fact]
        public void ExportWritesGridRows()
        {
            Open(page, "运行履历");
            Read(page);
            string path = Path.Combine(Path.GetTempPath(), "history-" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                // 覆盖更大的旧文件：旧文件的尾部不留下
                File.WriteAllBytes(path, new byte[1 << 20]);
                Assert.True(Ui.Run(() => page.ExportExcel(path)));
                // A file smaller than the 1 MiB written beforehand shows the export truncated the
                // old content.
                Assert.True(new FileInfo(path).Length < 1 << 20);
                ISheet sheet = Sheet(path, "运行履历");
                Ui.Run(() =>
                {
                    var grid = Grid(page);
                    Assert.Equal(3, grid.Rows.Count);
                    // LastRowNum is zero-based: header row 0 plus 3 data rows gives 3.
                    Assert.Equal(grid.Rows.Count, sheet.LastRowNum);
                    for (int j = 0; j < grid.ColumnCount; j++)
                    {
                        // Headers are in sheet row 0, and grid row i is in sheet row i + 1.
                        Assert.Equal(grid.Columns[j].HeaderText, Text(sheet, 0, j));
                        for (int i = 0; i < grid.Rows.Count; i++)
                            Assert.Equal(Convert.ToString(grid.Rows[i].Cells[j].Value), Text(sheet, i + 1, j));
                    }
                });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SyvivioPageReadsAndClearsItsRecordTypes()
        {
            board.Do("record alarm 17");
            Open(syvivio, "拓邦告警履历");
            Read(syvivio);
            // As on the other page, one reset alarm record plus the added one give 2 rows.
            Assert.Equal(2, Rows(syvivio));
            Assert.Equal("二级告警", Cell(syvivio, 1, "告警等级"));
            Open(syvivio, "拓邦运行履历");
            Read(syvivio);
            Assert.Equal(3, Rows(syvivio));
            Assert.Equal(3300, Cell(syvivio, 2, "单体1"));

            Open(syvivio, "拓邦告警履历");
            Click(syvivio, "button_clear");
            Assert.True(Ui.WaitMessage("清除成功"));
            // The first number counts run records (3 reset plus 1 just added) and the second
            // counts alarm records, which the clear emptied. Clearing the alarm type therefore
            // left the run records.
            Assert.Equal("ok 4 0", board.Send("record run"));
        }

        [Fact]
        public void SyvivioPageReadsCasRecordsAndExportsThem()
        {
            // Two CAS records exist after a reset, so one more gives 3 rows, and the last has
            // index 2.
            board.Do("cas add");
            Ui.Select(syvivio.Name);
            Click(syvivio, "button_ReadCas");
            Assert.True(Done(syvivio));
            Assert.Empty(Ui.TakeMessages());
            Assert.Equal(3, Rows(syvivio, "dataGridView_cas"));
            Ui.Run(() =>
            {
                var rows = Grid(syvivio, "dataGridView_cas").Rows;
                Assert.Equal(2, rows[2].Cells[0].Value);
                // The oldest CAS record is expected about 20 minutes old and the newest about now.
                Assert.InRange((DateTime.Now.AddMinutes(-20) - Time(rows[0].Cells[1].Value)).TotalSeconds, -5, 5);
                Assert.InRange((DateTime.Now - Time(rows[2].Cells[1].Value)).TotalSeconds, -5, 5);
            });

            string path = Path.Combine(Path.GetTempPath(), "cas-" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                Assert.True(Ui.Run(() => syvivio.ExportExcel(path)));
                ISheet sheet = Sheet(path, "CAS记录");
                // Header plus 3 records; the index is written as a number and reads back "2".
                Assert.Equal(3, sheet.LastRowNum);
                Assert.Equal("2", Text(sheet, 3, 0));
            }
            finally
            {
                File.Delete(path);
            }

            // 时间不是有效日期（月 0x13）的记录也读入，时间记为固定值
            board.Do("cas add 01 241301120000");
            Click(syvivio, "button_ReadCas");
            Assert.True(Done(syvivio));
            Assert.Empty(Ui.TakeMessages());
            Assert.Equal(4, Rows(syvivio, "dataGridView_cas"));
            Assert.Equal("2019-10-01 00:00:00", Ui.Run(() => Grid(syvivio, "dataGridView_cas").Rows[3].Cells[1].Value));
        }

        [Fact]
        public void SyvivioPageSetsCasParam()
        {
            Ui.Select(syvivio.Name);
            // Param1 is written to register 768 (the index) and param2 to 769 (index + 1), as the
            // fixture's register replies show.
            Type(syvivio, "textBox_CasIndex", "768");
            Type(syvivio, "textBox_CasParam1", "1234");
            Type(syvivio, "textBox_CasParam2", "5678");
            Click(syvivio, "button_SetCasParam");
            Assert.True(Ui.WaitMessage("设置成功"));
            Assert.Equal("ok 5678", board.Send("reg 769"));
            Assert.Equal("ok 1234", board.Send("reg 768"));
            // 读回：页面显示 GetCasParam 读到的 index、index+1 处的值
            Type(syvivio, "textBox_CasParam1", "");
            Type(syvivio, "textBox_CasParam2", "");
            Click(syvivio, "button_GetCasParam");
            // The boxes were emptied beforehand, so any text here must come from the read-back.
            Assert.True(Ui.WaitFor(() => Find<TextBox>(syvivio, "textBox_CasParam1").Text != ""));
            Assert.Equal("1234", Find<TextBox>(syvivio, "textBox_CasParam1").Text);
            Assert.Equal("5678", Find<TextBox>(syvivio, "textBox_CasParam2").Text);
        }
    }
}
