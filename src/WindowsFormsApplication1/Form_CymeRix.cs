/*
 * Embeds an aging page in a borderless host form and runs a background loop that reads every pack
 * on the link into the aging list. The loop works only when the shared task switch gives the turn
 * to this form's Name. FormInit must be called after construction: it embeds the page, wires the
 * test-parameter button and then starts the thread. On each turn the loop finds the pack addresses
 * from parallel data and reads each pack's identity once per aging run. It then reads analog
 * values and updates that pack's record on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;
using BMS_TOOL.科信;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// CymeRix测试界面：页面内容为老化页，按键打开测试参数
    /// </summary>
    public partial class Form_CymeRix : Form
    {
        /// <summary>
        /// 页面后台线程
        /// </summary>
        private Thread Thread_Main;

        /// <summary>
        /// 老化页（嵌入为页面内容）
        /// </summary>
        private FPage_Aging PageAging;

        /// <summary>
        /// 各地址电池在本次老化中的数据项；项已不在老化列表中（重新开始老化）时重新读取电池信息
        /// </summary>
        private Dictionary<int, AgingData> AgingPacks = new Dictionary<int, AgingData>();

        public Form_CymeRix()
        {
            InitializeComponent();
        }

        #region 接口函数
        /// <summary>
        /// 页面初始化（Form1_Load调用），启动后台线程
        /// </summary>
        public void FormInit()
        {
            InitControl();
            InitEventHandle();
            InitThread();
        }
        #endregion

        #region"初始化"
        ///<summary>
        /// 初始化控件：嵌入老化页
        ///</summary>
        private void InitControl()
        {
            PageAging = new FPage_Aging();
            // A Form must have TopLevel set to false before it can be added to another control's
            // Controls collection.
            PageAging.TopLevel = false;
            PageAging.Dock = DockStyle.Fill;
            this.Controls.Add(PageAging);
            // Docking goes in reverse z-order, so bringing the Fill page to the front makes it
            // fill the space left by the right-docked button panel.
            PageAging.BringToFront();
            PageAging.Show();
        }

        ///<summary>
        /// 初始化事件
        ///</summary>
        private void InitEventHandle()
        {
            button_TestParam.Click += button_TestParam_Click;
        }
        #endregion

        #region"线程"
        ///<summary>
        /// 初始化线程
        ///</summary>
        private void InitThread()
        {
            Thread_Main = new Thread(Thread_Main_Handle)
            {
                IsBackground = true
            };
            // IsBackground lets the process exit while this endless loop is still running.
            Thread_Main.Start();
        }
        #endregion

        #region"事件处理"
        ///<summary>
        /// 打开测试参数
        ///</summary>
        private void button_TestParam_Click(object sender, EventArgs e)
        {
            // ShowDialog does not dispose the form when it closes, so the using block disposes it.
            using (FPage_TestParam frm = new FPage_TestParam())
            {
                frm.ShowDialog();
            }
        }
        #endregion

        #region"子线程函数"
        ///<summary>
        /// 页面后台处理：轮到本页面(this.Name)时执行，然后交还主任务
        ///</summary>
        private void Thread_Main_Handle()
        {
            while (true)
            {
                try
                {
                    // The turn is handed back with GotoMain whether or not the port is open.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            AgingHandle();
                        }
                        ThreadTask.GotoMain();
                    }
                    Thread.Sleep(10);
                }
                catch (Exception Err)
                {
                    this.Invoke((EventHandler)(delegate
                    {
                        MessageBox.Show(csv.Language.GetLanguage("空间名") + ":" + Err.Source + "；\n" +
                                        csv.Language.GetLanguage("方法名") + ":" + Err.TargetSite + "\n" +
                                         csv.Language.GetLanguage("故障点") + ":" + Err.StackTrace.Substring(Err.StackTrace.LastIndexOf("\\") + 1, Err.StackTrace.Length - Err.StackTrace.LastIndexOf("\\") - 1) + "\n" +
                                         csv.Language.GetLanguage("错误提示") + ":" + Err.Message);
                    }));
                }
            }
        }
        #endregion

        #region"设备处理"
        ///<summary>
        /// 老化读数：老化中逐个读取链路上的包，把读数记入该电池的老化数据项
        ///</summary>
        private void AgingHandle()
        {
            if (!Aging.IsAging)
            {
                return;
            }
            //链路上的包：并机数据的包数（地址从1起）；读不到并机数据时只读当前地址
            List<int> addrs = new List<int>();
            // For example, ParallelNum 3 gives addresses 1, 2, 3, while a failed read or a count
            // of 0 gives only BmsData.PackAddr.
            if (Protocol.ReadParallelData(BmsData.PackAddr) && BmsData.ParallelData.ParallelNum > 0)
            {
                for (int addr = 1; addr <= BmsData.ParallelData.ParallelNum; addr++)
                {
                    addrs.Add(addr);
                }
            }
            else
            {
                addrs.Add(BmsData.PackAddr);
            }

            foreach (int addr in addrs)
            {
                AgingData data;
                // A stored record counts only while the aging list still holds it, so a cleared
                // list makes each pack read its identity again.
                if (!AgingPacks.TryGetValue(addr, out data) || !Aging.listAgingData.Contains(data))
                {
                    //本次老化首次读到：先读电池编码和BMS信息（SN、版本）
                    if (!Protocol.GetDeviceID(BmsData.BmsMode, addr) || !Protocol.GetBmsInfo(addr))
                    {
                        // A failed identity read skips this pack for this turn; it is tried again
                        // on the next turn.
                        continue;
                    }
                    // A null here tells the UI delegate to create a new record.
                    data = null;
                }
                if (!Protocol.GetAnalogHandle(BmsData.BmsMode, addr))
                {
                    continue;
                }
                BmsData.PackType pack = BmsData.Pack[addr];
                //老化列表在界面线程上清空和显示，所以也在界面线程上修改
                this.Invoke(new EventHandler(delegate
                {
                    // Aging may have stopped between the device read and this delegate running, so
                    // the state is checked again here.
                    if (!Aging.IsAging)
                    {
                        return;
                    }
                    if (data == null)
                    {
                        //生产日期取老化当天（与老化统计表的生产日期列一致）
                        data = new AgingData
                        {
                            BatId = pack.BatId,
                            BmsSn = pack.BmsSN1,
                            SoftVer = pack.SoftVersion,
                            HardVer = pack.HardVersion,
                            StartTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            ProductionDate = DateTime.Now.ToString("yyyy-MM-dd"),
                        };
                        Aging.listAgingData.Add(data);
                        AgingPacks[addr] = data;
                    }
                    data.PackVol = pack.PackVol;
                    data.Soc = pack.Soc;
                    //动态压差：充电（电流为正）和放电（电流为负）时的最大压差
                    if (pack.PackCur > 0)
                    {
                        // This keeps a running maximum: charging readings of 12, 30, 18 leave 30;
                        // a current of exactly 0 updates neither field.
                        data.ChgDynPreDiff = Math.Max(data.ChgDynPreDiff, pack.Cell.DifVol);
                    }
                    else if (pack.PackCur < 0)
                    {
                        data.DsgDynPreDiff = Math.Max(data.DsgDynPreDiff, pack.Cell.DifVol);
                    }
                    // For example, a max of 35 and a min of 28 give 7, which is kept only if it is
                    // larger than the stored value.
                    data.TempDelta = Math.Max(data.TempDelta, pack.Temp.MaxTemp - pack.Temp.MinTemp);
                }));
            }
        }
        #endregion
    }
}
