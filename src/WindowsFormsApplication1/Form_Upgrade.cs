/*
 * Loads a HEX or BIN firmware file and runs one of three device upgrades: BMS boot, DTU, or binary
 * OTA. Button clicks on the UI thread only check inputs, disable the controls and set a flag in
 * Task. A background thread polls those flags whenever ThreadTask.CheckTask gives it this page's
 * turn. It clears each flag, runs the matching sequence through UpgradeHandle, then hands control
 * back with ThreadTask.GotoMain. Progress and results go back to the UI through synchronous Invoke
 * calls, so the worker waits until each screen update is done.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 升级界面：选择HEX/BIN文件，BMS引导升级、DTU升级、二进制OTA升级
    /// </summary>
    public partial class Form_Upgrade : Form
    {
        /// <summary>
        /// 页面后台线程
        /// </summary>
        private Thread Thread_Main;

        /// <summary>
        /// 升级协议（内含文件解析 HexHandle）
        /// </summary>
        private BootProtocol_Def Boot = new BootProtocol_Def();

        /// <summary>
        /// 已加载文件的类型："HEX"、"BIN"，未加载为空
        /// </summary>
        private string FileType = "";

        /// <summary>
        /// 页面任务标志（按键置位，后台线程执行后清除）
        /// </summary>
        public class Task
        {
            /// <summary>
            /// These flags are static, so they are shared by every instance of the form. The button
            /// handler sets them on the UI thread. Thread_Main_Handle clears each one before
            /// running its upgrade, so each click runs that upgrade once.
            /// </summary>
            public static bool IsStartBms = false;
            public static bool IsStartDtu = false;
            public static bool IsStartOta = false;
        }

        public Form_Upgrade()
        {
            InitializeComponent();
        }

        #region 接口函数
        /// <summary>
        /// 页面初始化（Form1_Load调用），启动后台线程
        /// </summary>
        public void FormInit()
        {
            // Order matters here. InitControl sets the pack-address value before InitEventHandle
            // attaches ValueChanged, so that first value does not count as a user choice and
            // IsSelectOtaPackAddr stays false. The thread starts last, once every control it
            // touches is ready.
            InitControl();
            InitEventHandle();
            InitOther();
            InitThread();
        }

        /// <summary>
        /// 加载升级文件（.hex 按HEX解析，其他按BIN解析）并显示解析结果，界面线程调用
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns>解析成功</returns>
        public bool LoadFile(string path)
        {
            Hex_Def hex = Boot.HexHandle;
            bool ok;
            // The extension test ignores case, so "FW.HEX" is parsed as HEX. Every other
            // extension, or none, goes to the BIN decoder.
            if (path.EndsWith(".hex", StringComparison.OrdinalIgnoreCase))
            {
                ok = hex.Decoder(path);
                // FileType is set only when parsing succeeds. A failed load clears it, which
                // blocks every upgrade button until a valid file is loaded.
                FileType = ok ? "HEX" : "";
            }
            else
            {
                ok = hex.DecodeBin(path);
                FileType = ok ? "BIN" : "";
            }
            //BIN文件用于DTU和OTA升级，显示传输文件包地址
            PublicTask.IsShowOtaPackAddr = FileType == "BIN";

            textBox_FilePath.Text = path;
            // For a BIN file, the MCU field shows the word "BIN" because there is no MCU type to
            // show.
            textBox_McuType.Text = FileType == "HEX" ? hex.McuType : FileType;
            textBox_BlockNum.Text = ok ? hex.BlockNum.ToString() : "";
            // Only the low 16 bits are shown, as four hex digits. For example, a checksum of
            // 0x12345 is shown as "2345".
            textBox_CheckSum.Text = FileType == "HEX" ? (hex.CheckSum & 0xFFFF).ToString("X4") : "";
            textBox_DataLen.Text = FileType == "HEX" ? hex.GetDataLen().ToString() : "";
            textBox_NewVersion.Text = FileType == "HEX" && hex.NewHexRule ? hex.NewHexVersion : "";
            label_OtaPackAddr.Visible = PublicTask.IsShowOtaPackAddr;
            numericUpDown_OtaPackAddr.Visible = PublicTask.IsShowOtaPackAddr;
            // Loading a new file resets the progress and result display, so numbers from an
            // earlier upgrade are not left on screen.
            progressBar_Upgrade.Value = 0;
            label_Progress.Text = "";
            label_Result.Text = "";
            if (!ok)
            {
                MessageBox.Show(csv.Language.GetLanguage("文件解析失败"));
            }
            return ok;
        }
        #endregion

        #region 初始化
        ///<summary>
        /// 初始化控件
        ///</summary>
        private void InitControl()
        {
            // The address range is 0 to PACK_NUM-1. NumericUpDown throws if Value is set outside
            // Minimum..Maximum, so BmsData.PackAddr must already be within that range here.
            numericUpDown_OtaPackAddr.Maximum = BmsData.PACK_NUM - 1;
            numericUpDown_OtaPackAddr.Value = BmsData.PackAddr;
            label_OtaPackAddr.Visible = PublicTask.IsShowOtaPackAddr;
            numericUpDown_OtaPackAddr.Visible = PublicTask.IsShowOtaPackAddr;
        }

        ///<summary>
        /// 初始化事件
        ///</summary>
        private void InitEventHandle()
        {
            button_OpenFile.Click += button_OpenFile_Click;
            // All three upgrade buttons share one handler. It tells them apart by comparing sender
            // with each button.
            button_BmsUpgrade.Click += button_Upgrade_Click;
            button_DtuUpgrade.Click += button_Upgrade_Click;
            button_OtaUpgrade.Click += button_Upgrade_Click;
            numericUpDown_OtaPackAddr.ValueChanged += numericUpDown_OtaPackAddr_ValueChanged;
        }

        ///<summary>
        /// 初始化其他
        ///</summary>
        private void InitOther()
        {
            progressBar_Upgrade.Minimum = 0;
            progressBar_Upgrade.Value = 0;
            label_Progress.Text = "";
            label_Result.Text = "";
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
            Thread_Main.Start();
        }
        #endregion

        #region"事件处理"
        ///<summary>
        /// 打开文件
        ///</summary>
        private void button_OpenFile_Click(object sender, EventArgs e)
        {
            string path = Boot.HexHandle.OpenHexFile("HEX/BIN|*.hex;*.bin|HEX|*.hex|BIN|*.bin");
            // An empty path leaves the current file and its displayed details unchanged.
            if (path != "")
            {
                LoadFile(path);
            }
        }

        ///<summary>
        /// 开始升级：BMS需HEX文件，DTU、OTA需BIN文件；升级期间不允许离开此界面
        ///</summary>
        private void button_Upgrade_Click(object sender, EventArgs e)
        {
            // If the port is closed, the click is ignored without any message.
            if (!CommTool.IsOpen)
            {
                return;
            }
            if (sender == button_BmsUpgrade && FileType != "HEX")
            {
                MessageBox.Show(csv.Language.GetLanguage("请选择HEX文件"));
                return;
            }
            // Both DTU and OTA require a BIN file. Only the BMS button accepts HEX.
            if (sender != button_BmsUpgrade && FileType != "BIN")
            {
                MessageBox.Show(csv.Language.GetLanguage("请选择BIN文件"));
                return;
            }
            // The buttons are disabled here and enabled again only in ShowResult. The raised
            // IsBmsUpgrade flag is cleared in UpgradeHandle's finally block.
            PublicTask.IsBmsUpgrade = true;
            SetButtons(false);
            progressBar_Upgrade.Value = 0;
            label_Progress.Text = "";
            label_Result.Text = csv.Language.GetLanguage("升级中");
            if (sender == button_BmsUpgrade)
            {
                Task.IsStartBms = true;
            }
            else if (sender == button_DtuUpgrade)
            {
                Task.IsStartDtu = true;
            }
            else
            {
                Task.IsStartOta = true;
            }
        }

        ///<summary>
        /// 选择传输文件包地址
        ///</summary>
        private void numericUpDown_OtaPackAddr_ValueChanged(object sender, EventArgs e)
        {
            PublicTask.IsSelectOtaPackAddr = true;
            // Once the user changes the value, OtaUpgrade uses this address instead of
            // BmsData.PackAddr. It keeps doing so for the rest of the session, because nothing on
            // this page resets the flag.
            PublicTask.SelectOtaPackAddr = (int)numericUpDown_OtaPackAddr.Value;
        }

        ///<summary>
        /// 升级期间禁止按键
        ///</summary>
        private void SetButtons(bool enable)
        {
            button_OpenFile.Enabled = enable;
            button_BmsUpgrade.Enabled = enable;
            button_DtuUpgrade.Enabled = enable;
            button_OtaUpgrade.Enabled = enable;
            numericUpDown_OtaPackAddr.Enabled = enable;
        }
        #endregion

        #region"设备处理"
        ///<summary>
        /// 读取BMS版本和BOOT信息并显示
        ///</summary>
        ///<param name="addr">包地址</param>
        ///<param name="before">升级前读取（同时显示为升级前版本）</param>
        private bool ReadVersionHandle(int addr, bool before)
        {
            // Only the software-version read sets the return value. A failed GetBootInfo still
            // lets this method report success and show whatever boot fields are stored in
            // BmsData.Pack.
            bool ok = Protocol.GetUpgradeSoftVersion(addr);
            Protocol.GetBootInfo(addr);
            BmsData.PackType pack = BmsData.Pack[addr];
            this.Invoke(new EventHandler(delegate
            {
                if (before)
                {
                    textBox_VersionBefore.Text = pack.SoftVersion;
                }
                textBox_SoftVersion.Text = pack.SoftVersion;
                textBox_BootVer.Text = pack.BootVer.Trim('\0');
                textBox_ProtVer.Text = pack.ProtVer.Trim('\0');
                // Date and time are joined, then every null character is removed and the ends
                // trimmed. If both fields are all nulls, the box ends up empty instead of showing
                // a lone space.
                textBox_BootDate.Text = (pack.BootDate + " " + pack.BootTime).Replace("\0", "").Trim();
                textBox_BootPCB.Text = pack.BootPCB.Trim('\0', ' ');
            }));
            return ok;
        }

        ///<summary>
        /// 读取DTU版本并显示
        ///</summary>
        private bool ReadDtuVersionHandle(int addr, bool before)
        {
            bool ok = Protocol.GetDtuInfo_V30(addr);
            this.Invoke(new EventHandler(delegate
            {
                if (before)
                {
                    textBox_VersionBefore.Text = DtuData.DtuSoftVersion;
                }
                textBox_DtuVersion.Text = DtuData.DtuSoftVersion;
            }));
            return ok;
        }

        ///<summary>
        /// 显示进度
        ///</summary>
        private void ShowProgress(int done, int total)
        {
            this.Invoke(new EventHandler(delegate
            {
                // Maximum is set before Value, so done never exceeds the current range. For
                // example, 3 of 120 shows "3/120".
                progressBar_Upgrade.Maximum = total;
                progressBar_Upgrade.Value = done;
                label_Progress.Text = done + "/" + total;
            }));
        }

        ///<summary>
        /// 显示结果（err为空表示成功）
        ///</summary>
        private void ShowResult(string err)
        {
            this.Invoke(new EventHandler(delegate
            {
                SetButtons(true);
                // An empty error string means success. Any other text is added after the localized
                // failure prefix.
                label_Result.Text = err == "" ? csv.Language.GetLanguage("升级成功") : csv.Language.GetLanguage("升级失败") + "：" + err;
                MessageBox.Show(label_Result.Text);
            }));
        }

        ///<summary>
        /// 执行一个升级任务：结束（含异常）时清除升级标志并显示结果
        ///</summary>
        private void UpgradeHandle(Func<string> upgrade)
        {
            // This default stays in place if upgrade() throws. The finally block then still clears
            // the flags, enables the buttons and shows a failure, and the exception reaches the
            // thread loop's catch.
            string err = csv.Language.GetLanguage("通讯失败");
            try
            {
                err = upgrade();
            }
            finally
            {
                PublicTask.IsBmsUpgrade = false;
                // Clearing the parallel flag here undoes what OtaUpgrade sets. Doing it in finally
                // means the flag is also cleared after BMS and DTU runs and after exceptions.
                PublicTask.IsUpdataParallel = false;
                ShowResult(err);
            }
        }

        ///<summary>
        /// BMS引导升级：匹配地址、读版本、进入BOOT、握手、逐块发送、完成、回到APP、读版本
        ///</summary>
        private string BmsUpgrade()
        {
            Hex_Def hex = Boot.HexHandle;
            if (!Boot.MatchAddr(BmsData.PackAddr))
            {
                return csv.Language.GetLanguage("匹配地址失败");
            }
            // After a match, the address Boot reports is used from here on, and it may differ from
            // BmsData.PackAddr.
            int addr = Boot.Address;
            ReadVersionHandle(addr, true);
            Boot.JumpToBoot(addr);
            // The one-second pause gives the device time to restart into its boot loader before
            // the handshake.
            Thread.Sleep(1000);
            if (!Boot.Handshake(addr))
            {
                return csv.Language.GetLanguage("握手失败");
            }
            int num = hex.BlockNum;
            ShowProgress(0, num);
            for (int i = 0; i < num; i++)
            {
                //PIC先发块信息（块校验），再发数据；ST的数据块自带块号和校验
                bool ok = hex.McuType == "PIC" ? Boot.SendBlockInfo(addr, i) && Boot.SendBlockData(addr, i) : Boot.SendBlockData(addr, i);
                if (!ok)
                {
                    // The block number in the message counts from one. For example, a failure at i
                    // = 4 of 50 blocks reads "5/50".
                    return csv.Language.GetLanguage("发送数据失败") + " " + (i + 1) + "/" + num;
                }
                ShowProgress(i + 1, num);
            }
            // The results of SendUpgradeOK and JumpToAPP are not checked. Success depends only on
            // reading the version after the device returns to its application.
            Boot.SendUpgradeOK(addr);
            Boot.JumpToAPP(addr);
            Thread.Sleep(1000);
            return ReadVersionHandle(addr, false) ? "" : csv.Language.GetLanguage("读取失败");
        }

        ///<summary>
        /// DTU升级：读版本、握手（特征码）、逐块发送、完成确认、读版本
        ///</summary>
        private string DtuUpgrade()
        {
            int addr = BmsData.PackAddr;
            ReadDtuVersionHandle(addr, true);
            // The 3 passed to the DTU calls is a repeat count given to Boot. This method does not
            // retry on its own.
            if (!Boot.DtuHandshake(addr, 3))
            {
                return csv.Language.GetLanguage("握手失败");
            }
            int num = Boot.HexHandle.BlockNum;
            ShowProgress(0, num);
            for (int i = 0; i < num; i++)
            {
                if (!Boot.DtuSendBlockData(addr, i, 3))
                {
                    return csv.Language.GetLanguage("发送数据失败") + " " + (i + 1) + "/" + num;
                }
                ShowProgress(i + 1, num);
            }
            // A failed finish step is reported as a firmware check error, not as a communication
            // error.
            if (!Boot.DtuSendFinish(addr, 3))
            {
                return csv.Language.GetLanguage("固件校验错误");
            }
            Thread.Sleep(1000);
            return ReadDtuVersionHandle(addr, false) ? "" : csv.Language.GetLanguage("读取失败");
        }

        ///<summary>
        /// 二进制OTA升级到传输文件包地址：读OTA模式和版本、握手（擦除中则重试）、逐块发送、发送完成、等待固件校验、读版本
        ///</summary>
        private string OtaUpgrade()
        {
            // The user's selected address takes priority. Without a selection, the current pack
            // address is used.
            int addr = PublicTask.IsSelectOtaPackAddr ? PublicTask.SelectOtaPackAddr : BmsData.PackAddr;
            PublicTask.UpdataParallelAddr = addr;
            // These shared flags publish the OTA target address to other parts of the program.
            // UpgradeHandle clears them when the run ends.
            PublicTask.IsUpdataParallel = true;
            Hex_Def hex = Boot.HexHandle;

            Tuple<bool, int> mode = Protocol.GetParallelOtaMode(addr, 3);
            this.Invoke(new EventHandler(delegate
            {
                textBox_OtaMode.Text = mode.Item1 ? mode.Item2.ToString() : "";
            }));
            ReadVersionHandle(addr, true);

            Tuple<bool, string> ret = Protocol.BinHandshake(addr, hex.ConditionCode, 3);
            // The handshake is retried only while it fails because flash erase is still in
            // progress, at most 10 more times, one second apart. That allows up to 11 attempts
            // over about ten seconds. Any other failure text stops the retries at once. The test
            // compares localized strings, so Protocol must return exactly these translated texts.
            for (int i = 0; i < 10 && !ret.Item1 && ret.Item2 == csv.Language.GetLanguage("固件存储空间擦除中"); i++)
            {
                Thread.Sleep(1000);
                ret = Protocol.BinHandshake(addr, hex.ConditionCode, 3);
            }
            if (!ret.Item1)
            {
                return ret.Item2;
            }

            int num = hex.BlockNum;
            ShowProgress(0, num);
            for (int i = 0; i < num; i++)
            {
                // Each block comes from GetBlock with its index. The device's reason for failure
                // is added to the message.
                ret = Protocol.BinSendAppData(addr, i, hex.GetBlock(i), 3);
                if (!ret.Item1)
                {
                    return csv.Language.GetLanguage("发送数据失败") + " " + (i + 1) + "/" + num + " " + ret.Item2;
                }
                ShowProgress(i + 1, num);
            }
            ret = Protocol.BinSendAppDataOK(addr, 3);
            if (!ret.Item1)
            {
                return ret.Item2;
            }

            //等待固件校验：计算中、设备忙时继续查询
            ret = Protocol.BinCheckAppDataOK(addr, 3);
            // Polling goes on for up to 30 more seconds, but only while the reply succeeds with
            // "computing" or "busy". A failed reply, or a status that is still busy after 30
            // polls, falls through to the next check.
            for (int i = 0; i < 30 && ret.Item1 && (ret.Item2 == csv.Language.GetLanguage("固件校验计算中") || ret.Item2 == csv.Language.GetLanguage("设备忙")); i++)
            {
                Thread.Sleep(1000);
                ret = Protocol.BinCheckAppDataOK(addr, 3);
            }
            // Only the "ready to upgrade" status counts as a passed firmware check. Any other
            // final status text is returned as the error.
            if (ret.Item2 != csv.Language.GetLanguage("准备升级"))
            {
                return ret.Item2;
            }
            Thread.Sleep(1000);
            return ReadVersionHandle(addr, false) ? "" : csv.Language.GetLanguage("读取失败");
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
                    // The page does its work only when ThreadTask gives it its turn, and it hands
                    // control back right after.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            //进入升级界面时读取版本
                            if (PublicTask.IsSelectUpgrade)
                            {
                                PublicTask.IsSelectUpgrade = false;
                                // This version read on entering the page runs before any pending
                                // upgrade flag in the same pass, and its result is not used.
                                ReadVersionHandle(BmsData.PackAddr, false);
                            }
                            if (Task.IsStartBms)
                            {
                                Task.IsStartBms = false;
                                UpgradeHandle(BmsUpgrade);
                            }
                            if (Task.IsStartDtu)
                            {
                                Task.IsStartDtu = false;
                                UpgradeHandle(DtuUpgrade);
                            }
                            if (Task.IsStartOta)
                            {
                                Task.IsStartOta = false;
                                UpgradeHandle(OtaUpgrade);
                            }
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
    }
}
