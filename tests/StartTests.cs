/*
 * Checks startup behaviour: password rejection by both the static check and the enrollment dialog,
 * the NTC mask in the battery data model, token passing between Form1 and a page, proportional
 * control scaling, and language lookup. All form and control work goes through Ui, so it runs on
 * one message-loop thread. The assembly attribute turns off parallel runs because the tests share
 * static state such as PublicTask, ThreadTask.ListTask and the selected language. Tests that need
 * the language pack initialise it themselves instead of relying on run order.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;
using WindowsFormsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// 启动相关：注册校验、数据模型、调度、缩放、语言包
    /// </summary>
    public class StartTests
    {
        // 2001-01-01 的日期密码（校验位正确但已过期）
        const string ExpiredCode = "02775A";

        /// <summary>
        /// Each input must be refused by both ProjectInfo.IsCheckPasswordOk and the dialog's
        /// CheckPassword, and Form_Enroll.EnrollOK must stay false afterwards.
        /// </summary>
        [Theory]
        [InlineData(ExpiredCode)]   // 过期
        [InlineData("02775B")]      // 校验位错误
        [InlineData("GGGGG8")]      // 校验位正确但不是16进制
        [InlineData("0277")]        // 长度错误
        [InlineData("")]
        [InlineData(null)]
        public void DatedCodeIsRefused(string code)
        {
            Assert.False(ProjectInfo.IsCheckPasswordOk(code));
            PublicTask.Init();
            // CheckPassword is a form method, so it is run on the UI thread and its bool is
            // marshalled back.
            Assert.False(Ui.Run(() => new Form_Enroll().CheckPassword(code, "caltalio")));
            Assert.False(Form_Enroll.EnrollOK);
        }

        [Fact]
        public void EnrollDialogRefusesExpiredCode()
        {
            PublicTask.Init();
            csv.Language.Init_Language_Pack();
            csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
            var enroll = Ui.Page(() => new Form_Enroll());
            // Discards message boxes captured earlier, so the WaitMessage below can only match
            // text produced by this click.
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                enroll.Controls.Find("textBox_company", true)[0].Text = "caltalio";
                enroll.Controls.Find("textBox_password", true)[0].Text = ExpiredCode;
                ((Button)enroll.Controls.Find("button_ok", true)[0]).PerformClick();
            });
            // Ui's timer captures and closes the dialog's message box; Chinese is selected above,
            // so the captured text is the Chinese key rather than its English translation.
            Assert.True(Ui.WaitMessage("密码错误"));
            Assert.False(Form_Enroll.EnrollOK);
        }

        [Fact]
        public void EnrollmentIsEnforcedForThisBuild()
        {
            Assert.Equal(EnumProjectName.ZALDATIA_HD_PROJECT, ProjectInfo.Name);
            Assert.Equal(EnumEnroll.ENABLE, ProjectInfo.Enroll);
        }

        [Fact]
        public void BmsDataInitAndNtcConfig()
        {
            BmsData.Init();
            // Init leaves every temperature channel of every pack invalid, so any channel found
            // valid below was enabled by SetNtcConfig.
            Assert.All(BmsData.Pack, p => Assert.All(p.Temp.CellTemp, t => Assert.False(t.IsValid)));
            // bit0~3 电芯1~4，bit5 环境，bit8 电芯5
            BmsData.SetNtcConfig(BmsData.PackAddr, 0x012F);
            var temp = BmsData.Pack[BmsData.PackAddr].Temp;
            // 0x012F sets bits 0–3, 5 and 8, so CellTemp[3] (bit 3), CellTemp[4] (bit 8) and
            // EnvTemp (bit 5) must become valid.
            Assert.True(temp.CellTemp[3].IsValid && temp.CellTemp[4].IsValid && temp.EnvTemp.IsValid);
            // Bits 4, 6, 7 and 9 upward are clear, so these channels must stay invalid under this
            // mask.
            Assert.False(temp.CellTemp[5].IsValid || temp.BalTemp.IsValid || temp.MosTemp.IsValid || temp.IntTemp.IsValid);
            // The mask applies only to the addressed pack; the next pack keeps the state Init gave
            // it.
            Assert.False(BmsData.Pack[BmsData.PackAddr + 1].Temp.CellTemp[0].IsValid);
        }

        [Fact]
        public void PageLoopTakesTokenAndHandsItBack()
        {
            var page = Ui.Page(() => new Form_Parallel());
            Ui.Paused = true;
            try
            {
                ThreadTask.ListTask.Clear();
                ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = "Form1", Priority = 0 });
                ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = page.Name, Priority = 2 });
                ThreadTask.Init();
                ThreadTask.SetTask(page.Name);
                Ui.Run(page.FormInit);
                // 每轮调度把令牌交给页面，页面线程处理后交还 Form1
                for (int round = 0; round < 10; round++)
                {
                    ThreadTask.Schedules();
                    var watch = Stopwatch.StartNew();
                    // Polls for up to 3 s for the page thread to return the token to Form1; the
                    // assert below fails the round if the wait ran out.
                    while (!ThreadTask.CheckTask("Form1") && watch.ElapsedMilliseconds < 3000)
                        Thread.Sleep(5);
                    Assert.True(ThreadTask.CheckTask("Form1"));
                }
            }
            finally
            {
                // Restored in finally so that a failed assert does not leave the shared scheduler
                // stopped for later tests.
                Ui.Paused = false;
            }
        }

        [Fact]
        public void FormSetSelfAutoScalesChildren()
        {
            // 控件都在界面线程上创建和缩放（libgdiplus 不能多线程同时用）
            Ui.Run(() =>
            {
                var panel = new Panel { Size = new Size(400, 300) };
                var box = new Panel { Location = new Point(10, 20), Size = new Size(100, 50) };
                var button = new Button { Location = new Point(5, 6), Size = new Size(30, 10) };
                box.Controls.Add(button);
                panel.Controls.Add(box);
                // _x and _y record the 400x300 base size, and setTag stores each child's starting
                // geometry in its Tag; resizing to 800x600 then doubles both axes.
                var fa = new FormSetSelfAuto { _x = panel.Width, _y = panel.Height };
                fa.setTag(panel);
                panel.Size = new Size(800, 600);
                fa.form_Resize(panel);
                // Worked values: box (10,20,100x50) doubles to (20,40,200x100), and the nested
                // button (5,6,30x10) doubles to (10,12,60x20), which shows that scaling reaches
                // grandchildren.
                Assert.Equal(new Rectangle(20, 40, 200, 100), box.Bounds);
                Assert.Equal(new Rectangle(10, 12, 60, 20), button.Bounds);
                // The fifth colon-separated Tag field holds the original font size; at factor 2
                // the new size must be twice that, compared to one decimal place.
                Assert.Equal(button.Font.Size, 2 * Convert.ToSingle(((string)button.Tag).Split(':')[4]), 1);
            });
        }

        [Fact]
        public void LanguagePackLookup()
        {
            csv.Language.Init_Language_Pack();
            csv.Language.SelectLanguage = csv.LanguageEnum.ENGLISH;
            // English maps the Chinese key to its translation, Chinese returns the key unchanged,
            // and an unknown key yields an empty string.
            Assert.Equal("Wrong password", csv.Language.GetLanguage("密码错误"));
            csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
            Assert.Equal("密码错误", csv.Language.GetLanguage("密码错误"));
            Assert.Equal("", csv.Language.GetLanguage("没有这个词"));
        }
    }
}
