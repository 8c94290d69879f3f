/*
 * Runs xUnit tests against the main window Form1, which is built once and shared by every test in
 * the class. An orderer puts the Form1 collection after all other collections. Main builds the
 * window lazily. Before building it, Main resets the global task and monitor state and pre-sets
 * the enrolment result, so the window starts as if registration had already succeeded. Field reads
 * private or public controls of that window by reflection. The tests check two things: leaving a
 * tab is refused while an upgrade or history-read flag is set, and a language switch relabels a
 * tab page and is written to the settings file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BMS_TOOL;
using WindowsFormsApplication1;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("BMS_TOOL.Tests.Form1Last", "BMS_TOOL.Tests")]

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// Form1 的页面实例与测试自建的页面同名，会抢同一个任务，所以 Form1 的测试放在最后
    /// </summary>
    public class Form1Last : ITestCollectionOrderer
    {
        /// <summary>
        /// OrderBy is stable. Collections whose display name contains Form1 get key 1 and move
        /// after every collection with key 0, and the collections within each group keep their
        /// relative order.
        /// </summary>
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName.Contains("Form1") ? 1 : 0);
        }
    }

    /// <summary>
    /// 主窗口：在注册之后开始（注册给出的角色和结果），串口对话框取消
    /// </summary>
    [Collection("Form1")]
    public class Form1Tests
    {
        /// <summary>
        /// Shared by all tests in the class and never reset, so each test sees the tab and language
        /// state left by the one before it.
        /// </summary>
        static Form1 main;

        static Form1 Main()
        {
            if (main == null)
            {
                // Form1 自己调度：清掉前面测试的任务表，停下代替它的调度和监控
                Ui.Paused = true;
                ThreadTask.ListTask.Clear();
                ThreadTask.SetTask("");
                PublicTask.IsStartMonitor = false;
                // The role and enrolment result are set before the window is constructed, so it
                // starts as an administrator session without a real registration step.
                EnrollInfo.Property = "管理员";
                Form_Enroll.EnrollOK = true;
                Ui.AutoClose.Add(typeof(Form_Enroll));
                Ui.AutoClose.Add(typeof(Form_CommTool));
                main = Ui.Page(() => new Form1());
            }
            return main;
        }

        static T Field<T>(string name)
        {
            // Looks up public or non-public instance fields by exact name on the shared window. A
            // wrong name makes GetField return null and this line throw NullReferenceException. A
            // wrong T throws InvalidCastException.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(Main());
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void LeavingTabIsRefusedDuringUpgradeOrHistoryRead(bool upgrade, bool history)
        {
            // Chinese is selected so the refusal text the assertion waits for is the Chinese
            // message.
            csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
            var tabs = Field<TabControl>("tabControl1");
            var grade = Field<TabPage>("tabPage_grade");
            var system = Field<TabPage>("tabPage_system_set");
            Ui.Run(() => tabs.SelectedTab = grade);
            // Messages raised while selecting the grade tab are taken here, so the wait below only
            // sees the message from the blocked switch.
            Ui.TakeMessages();
            PublicTask.IsBmsUpgrade = upgrade;
            PublicTask.IsHistoryReading = history;
            // Both flags are global. The finally block clears them even if an assertion fails,
            // because otherwise later tests would find tab changes refused.
            try
            {
                Ui.Run(() => tabs.SelectedTab = system);
                Assert.True(Ui.WaitMessage("请暂停后再离开此界面"));
                Assert.Same(grade, Ui.Run(() => tabs.SelectedTab));
            }
            finally
            {
                PublicTask.IsBmsUpgrade = PublicTask.IsHistoryReading = false;
            }
            // With both flags cleared, the same switch must now succeed, which shows the refusal
            // came from the flags alone.
            Ui.Run(() => tabs.SelectedTab = system);
            Assert.Same(system, Ui.Run(() => tabs.SelectedTab));
        }

        /// <summary>
        /// Form1 主线程每轮做的语言切换（直接调用，不等调度轮到它）
        /// </summary>
        static void ChangeLanguage()
        {
            // ChangeLanguage is private, so it is invoked by reflection. Its effect depends on
            // csv.Language.SelectLanguage, which each caller sets first.
            typeof(Form1).GetMethod("ChangeLanguage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main(), null);
        }

        [Fact]
        public void EnglishIsAppliedFromLanguagePackAndSaved()
        {
            var system = Field<TabPage>("tabPage_system_set");
            try
            {
                csv.Language.SelectLanguage = csv.LanguageEnum.ENGLISH;
                ChangeLanguage();
                Assert.Equal("System Settings", Ui.Run(() => system.Text));
                // SaveSetting is also private and is invoked while English is selected. The XML
                // under PublicTask.SysInfoPath must then hold the lowercase value english.
                Ui.Run(() => typeof(Form1).GetMethod("SaveSetting", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main(), null));
                string path = PublicTask.SysInfoPath + @"\System_Setting.xml";
                Assert.Contains("<Language>english</Language>", File.ReadAllText(path));
            }
            finally
            {
                // Chinese is restored in finally, so a failed assertion does not leave English
                // texts on the shared window for later tests.
                csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
                ChangeLanguage();
            }
            Assert.Equal("系统设置", Ui.Run(() => system.Text));
        }
    }
}
