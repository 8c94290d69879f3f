/*
 * Runs one STA thread with an Application message loop, started lazily by the first Run. Tests
 * marshal form creation and control access onto it through a hidden Control's Invoke. A WinForms
 * timer on that thread checks open forms every 50 ms. It closes modal dialogs whose types are
 * listed in AutoClose, and for any other form with a msgbox_text field it records that text and
 * then closes the form, so TakeMessages and WaitMessage can read it. A second background thread
 * stands in for Form1's scheduling loop and can be held off with Paused. Page, Select and WaitFor
 * build on Run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;

namespace BMS_TOOL.Tests
{
    /// <summary>
    /// 测试用界面线程：像 Program.Main 一样运行消息循环，页面在此线程创建，后台线程的 Invoke 由它执行；
    /// 弹出的 MessageBox 被记录文字后自动关闭。另有一个线程代替 Form1 的主循环做任务调度。
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Created on the UI thread so that its Invoke runs delegates there; it stays null until
        /// Start, which Run checks under gate.
        /// </summary>
        static Control marshal;
        /// <summary>
        /// Written by the timer on the UI thread and read by test threads, so every access locks
        /// the list itself.
        /// </summary>
        static readonly List<string> messages = new List<string>();

        /// <summary>
        /// Makes the lazy Start happen only once when several threads reach Run first.
        /// </summary>
        static readonly object gate = new object();

        /// <summary>
        /// 暂停代替 Form1 的调度（测试自己调度时）
        /// </summary>
        public static volatile bool Paused;

        // 不用静态构造函数：界面线程访问本类的静态字段时会等静态构造函数结束而死锁
        static void Start()
        {
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                marshal = new Control();
                // Forces the handle to exist before ready is signalled, because Invoke on a
                // control without a handle throws.
                marshal.CreateControl();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => CloseMessageBoxes();
                timer.Start();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Blocks until marshal is assigned and has a handle, so Run never sees it half built.
            ready.WaitOne();
            // Form1.Thread_Main_Handle 的调度部分
            new Thread(() =>
            {
                while (true)
                {
                    // Schedules only while Form1 holds the token, that is after the selected page
                    // has handed it back.
                    if (!Paused && ThreadTask.ListTask.Count > 0 && ThreadTask.CheckTask("Form1"))
                        ThreadTask.Schedules();
                    Thread.Sleep(20);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 出现时自动取消关闭的对话框类型（如 Form1 启动时的注册和串口对话框）
        /// </summary>
        public static readonly List<Type> AutoClose = new List<Type>();

        static void CloseMessageBoxes()
        {
            // OpenForms is copied with ToList because closing a form while iterating would change
            // the collection.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Listed dialog types are closed without recording anything, and only while they
                // are shown modally.
                if (AutoClose.Contains(f.GetType()) && f.Modal)
                {
                    f.Close();
                    continue;
                }
                // Forms without a private msgbox_text field, such as ordinary pages, are left
                // open; any form that has the field is treated as a message box.
                var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text == null) continue;
                lock (messages) messages.Add((string)text.GetValue(f));
                f.Close();
            }
        }

        public static T Run<T>(Func<T> func)
        {
            lock (gate)
            {
                if (marshal == null) Start();
            }
            // Invoke blocks until the delegate finishes on the UI thread and rethrows its
            // exceptions, so failed asserts inside reach the caller; the result comes back as
            // object and is cast to T.
            return (T)marshal.Invoke(func);
        }

        public static void Run(Action action)
        {
            Run(() => { action(); return 0; });
        }

        /// <summary>
        /// 在界面线程创建并显示页面（Form1 嵌入页面后也 Show）
        /// </summary>
        public static T Page<T>(Func<T> create) where T : Form
        {
            return Run(() =>
            {
                T page = create();
                // Shown so that the page's handle and load events exist, as they do once Form1
                // embeds it.
                page.Show();
                return page;
            });
        }

        /// <summary>
        /// 只让 Form1 和这个页面参加调度，并选中这个页面（如同点击它的标签页）
        /// </summary>
        public static void Select(string name)
        {
            ThreadTask.SetTask("");
            ThreadTask.ListTask.Clear();
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = "Form1", Priority = 0 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = name, Priority = 2 });
            ThreadTask.Init();
            ThreadTask.SetTask(name);
        }

        /// <summary>
        /// 等待条件成立（条件在界面线程上求值）
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int ms = 8000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                // The condition goes through Run, so it may read controls owned by the UI thread.
                if (Run(condition)) return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// 取出并清空已关闭的 MessageBox 文字
        /// </summary>
        public static List<string> TakeMessages()
        {
            lock (messages)
            {
                var list = messages.ToList();
                messages.Clear();
                return list;
            }
        }

        /// <summary>
        /// 等待一个包含 text 的 MessageBox
        /// </summary>
        public static bool WaitMessage(string text, int ms = 8000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                lock (messages)
                {
                    // Matches by substring, skips null texts, and removes only the first match, so
                    // a second box with the same text needs a second call.
                    int i = messages.FindIndex(m => m != null && m.Contains(text));
                    if (i >= 0) { messages.RemoveAt(i); return true; }
                }
                Thread.Sleep(50);
            }
            return false;
        }
    }
}
