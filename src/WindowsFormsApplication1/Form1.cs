/*
 * Builds the main window of the BMS tool. It sets the BMS mode from the project, fills the tab
 * pages with child page forms, and adds or removes tabs according to project, enrolled role,
 * factory-test mode and BMS mode. The constructor reads serial, CAN and language settings from
 * System_Setting.xml before the port dialog opens, and Form1_FormClosing writes them back. Each
 * tab selection names one page form through ThreadTask.SetTask. A background loop started in
 * Form1_Load runs only while this form's own name is the current task, and only then does it react
 * to BMS mode, language and user-company changes by rebuilding tabs and the title through Invoke.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using csv;
using BMS_TOOL;
using System.Xml;


namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static handle to the one main window; the constructor assigns it right after the thread
        /// task list is set up, so it is null until then.
        /// </summary>
        public static Form1 form;
        /// <summary>
        /// Background loop created by InitThread; it runs Thread_Main_Handle for the life of the
        /// process.
        /// </summary>
        Thread Thread_Main;

        /// <summary>
        /// 是否以测试版标题显示
        /// </summary>
        bool debugCheckCompany = false;

        #region 窗口变量
        /// <summary>
        /// 实时监控界面
        /// </summary>
        Form_Monitor FormMonitor = new Form_Monitor();

        /// <summary>
        /// 制表数据界面
        /// </summary>
        Form_TabulateData FormTabulateData = new Form_TabulateData();

        /// <summary>
        /// 校准界面
        /// </summary>
        Form_Calib FormCalib = new Form_Calib();

        /// <summary>
        /// 并机监测界面
        /// </summary>
        Form_Parallel FormParallel = new Form_Parallel();

        /// <summary>
        /// 历史记录界面
        /// </summary>
        Form_History FormHistory = new Form_History();

        /// <summary>
        /// 拓邦历史履历界面
        /// </summary>
        Form_HistorySyvivio FormHistorySyvivio = new Form_HistorySyvivio();

        /// <summary>
        /// 参数设置界面
        /// </summary>
        Form_Param FormParam = new Form_Param();

        /// <summary>
        /// 系统设置界面
        /// </summary>
        Form_SystemSetting FormSystemSetting = new Form_SystemSetting();

        /// <summary>
        /// 信息界面
        /// </summary>
        Form_BatInfo FormBatInfo = new Form_BatInfo();

        /// <summary>
        /// SNMP界面
        /// </summary>
        Form_SNMP FormSNMP = new Form_SNMP();

        /// <summary>
        /// WIFI界面
        /// </summary>
        Form_Wifi FormWifi = new Form_Wifi();

        /// <summary>
        /// 双登专用界面
        /// </summary>
        Form_GarmeLinASCII FormGarmeLinASCII = new Form_GarmeLinASCII();

        /// <summary>
        /// 防盗界面
        /// </summary>
        Form_BurglarAlarm FormBurglarAlarm = new Form_BurglarAlarm();

        /// <summary>
        /// 软件历史更新记录
        /// </summary>
        Form_Update FormUpdate = new Form_Update();

        /// <summary>
        /// 升级界面
        /// </summary>
        Form_Upgrade FormUpgrade = new Form_Upgrade();

        /// <summary>
        /// DTU调试界面
        /// </summary>
        Form_DtuDebug FormDtuDebug = new Form_DtuDebug();

        /// <summary>
        /// 协议调试界面
        /// </summary>
        Form_PowerCabinet FormPowerCabinet = new Form_PowerCabinet();

        /// <summary>
        /// 科信界面
        /// </summary>
        Form_CymeRix FormCymeRix = new Form_CymeRix();

        /// <summary>
        /// 小工具集合界面
        /// </summary>
        Form_SmallTool FormSmallTool = new Form_SmallTool();

        /// <summary>
        /// 换电模式界面
        /// </summary>
        Form_ZaldaTiaTest FormZaldaTiaTest = new Form_ZaldaTiaTest();

        /// <summary>
        /// 换电维护界面
        /// </summary>
        Form_MaintainHD FormMaintainHD = new Form_MaintainHD();

        /// <summary>
        /// 上一次窗口状态
        /// </summary>
        FormWindowState lastWindowState = FormWindowState.Normal;

        /// <summary>
        /// 密码确认界面
        /// </summary>
        Form_Password FormPassword = new Form_Password();

        #endregion

        Form_CommTool FormCommTool = new Form_CommTool();
        Form_ShowHD Form_ShowHD = new Form_ShowHD();
        public Form_TestHD Form_TestHD = new Form_TestHD();
        Form_HD_Limit Form_HD_Limit = new Form_HD_Limit();

        /// <summary>
        /// 控件数组
        /// </summary>
        static Queue<Control> allCtrls = new Queue<Control>();

        #region 变量
        /// <summary>
        /// 上一次BMS的模式
        /// </summary>
        EnumBmsMode LastBmsMode = EnumBmsMode.NONE;

        /// <summary>
        /// 上一次登录用户
        /// </summary>
        string LastUserCompany = "";

        /// <summary>
        /// 上一次语言
        /// </summary>
        LanguageEnum LastLanguage = LanguageEnum.NOEN;
        /// <summary>
        /// Window-scaling helper: Form1_Load records the starting width and height and tags the
        /// controls, and Form1_Resize calls it when the window moves between Normal and Maximized.
        /// </summary>
        FormSetSelfAuto fa = new FormSetSelfAuto();
        #endregion

        /// <summary>
        /// Startup order matters here. The BMS mode is chosen before ParamInfo.Init reads it, task
        /// names are registered before ThreadTask.Init, settings are read before the port dialog,
        /// and InitControl fills allCtrls before InitLanguage translates them.
        /// </summary>
        public Form1()
        {
            // Any exception during startup is caught here and shown in a message box; the form is
            // still constructed, possibly only part-way set up.
            try{
            InitializeComponent();

            #region 用户相关
            // Starts outside end-customer mode; BmsModeChange checks this flag for the storage
            // project to choose the reduced tab set.
            SystemSetting.IsEndCustomerMode = false;
            // Default BMS mode per project family: storage and GARMELIN start as CN_V1, base
            // station as JZ20_V1, and every other project as HD50_V1. BmsModeChange later compares
            // the live mode against this value.
            if (ProjectInfo.Name == EnumProjectName.STORE_ENERGY_PROJECT || ProjectInfo.Name == EnumProjectName.GARMELIN_PROJECT)
            {//储能系列
                BmsData.BmsMode = EnumBmsMode.CN_V1;
            }
            else if (ProjectInfo.Name == EnumProjectName.BASE_STATION_PROJECT)
            {//基站系列
                BmsData.BmsMode = EnumBmsMode.JZ20_V1;
            }
            else
            {//换电系列
                BmsData.BmsMode = EnumBmsMode.HD50_V1;
            }
            // Only the ZALDATIA_HD project requires enrollment; InitEnroll and InitInterface both
            // branch on this setting.
            if (ProjectInfo.Name == EnumProjectName.ZALDATIA_HD_PROJECT)
            {
                ProjectInfo.Enroll = EnumEnroll.ENABLE;
            }
            else
            {
                ProjectInfo.Enroll = EnumEnroll.DISABLE;
            }
            #endregion

            // The shared data and task modules are set up before any page form is hosted.
            // ParamInfo takes the mode chosen above.
            BmsData.Init(); 
            HdTestData.Init();
            PublicTask.Init();
            ParamInfo.Init(BmsData.BmsMode);
            History.InitHistoryParam();

            //线程优先级配置
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = Name, Priority = 0 });
            // Each page form's Name is registered with a priority. Tab selection later passes one
            // of these same names to ThreadTask.SetTask, so a page left off this list has no task
            // entry.
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormMonitor.Name, Priority = 1 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormTabulateData.Name, Priority = 2 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormParallel.Name, Priority = 1 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormCalib.Name, Priority = 2 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormHistory.Name, Priority = 2 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormHistorySyvivio.Name, Priority = 2 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormParam.Name, Priority = 2 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormSystemSetting.Name, Priority = 2 });
            // Only one of GARMELIN's ASCII page and the battery-info page is registered. This
            // matches InitControl and Form1_Load, which host and initialise only that same form on
            // tabPage_other.
            if (ProjectInfo.Name == EnumProjectName.GARMELIN_PROJECT)
            {
                ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormGarmeLinASCII.Name, Priority = 2 });
            }
            else
            {
                ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormBatInfo.Name, Priority = 2 });
            }
            // The Wifi and SNMP pages are registered only for the storage project, the same
            // condition under which InitControl hosts them.
            if (ProjectInfo.Name == EnumProjectName.STORE_ENERGY_PROJECT)
            {
                ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormWifi.Name, Priority = 2 });
            }
            if (ProjectInfo.Name == EnumProjectName.STORE_ENERGY_PROJECT)
            {
                ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormSNMP.Name, Priority = 2 });
            }
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormBurglarAlarm.Name, Priority = 2 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormUpdate.Name, Priority = 2 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormUpgrade.Name, Priority = 2 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormDtuDebug.Name, Priority = 2 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormPowerCabinet.Name, Priority = 2 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormCymeRix.Name, Priority = 2 });
            // Registered by a literal name rather than a form field, because no Form_Message
            // instance is held here.
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = "Form_Message", Priority = 2 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormSmallTool.Name, Priority = 2 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormZaldaTiaTest.Name, Priority = 2 });
            ThreadTask.ListTask.Add(new ThreadTask.TaskType { Name = FormMaintainHD.Name, Priority = 2 });
            // Init runs only after the whole list is built, so every conditional entry above is
            // already in place.
            ThreadTask.Init();

            // The language pack is loaded before InitEnroll, so the enrollment dialog and later
            // lookups can already use Language.GetLanguage.
            form = this;
            Language.Init_Language_Pack();
            // Enrollment can end the process here, before any settings are read or any page is
            // built.
            InitEnroll();
            // 先读设置，串口对话框以保存的串口为默认值，打开的串口在关闭时保存
            InitSetting();
            // Shown modally, so the constructor waits until the port dialog closes. The serial
            // values loaded by InitSetting are already in CommTool at this point.
            FormCommTool.ShowDialog();

            // InitControl has to run before InitLanguage. Its last step, CheckAllCtrls, is what
            // fills allCtrls, and InitLanguage only translates controls in that queue.
            InitControl();
            InitEventHandle();
            InitMode();
            InitLanguage();
            // Sets the window title last, after the language has been chosen by InitSetting.
            InitInterface();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Language.GetLanguage("空间名")+":" + ex.Source + "；\n" +
                     Language.GetLanguage("方法名")+":" + ex.TargetSite + "\n" +
                         Language.GetLanguage("故障点")+":" + ex.StackTrace.Substring(ex.StackTrace.LastIndexOf("\\") + 1, ex.StackTrace.Length - ex.StackTrace.LastIndexOf("\\") - 1) + "\n" +
                         Language.GetLanguage("错误提示")+":" + ex.Message);

            }
        }
        /// <summary>
        /// Changes the native window creation parameters for this form before its handle is
        /// created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                // Adds WS_EX_COMPOSITED, which makes Windows paint the form and all its child
                // controls together in one double-buffered pass. This cuts the flicker of the many
                // hosted page forms.
                myCp.ExStyle |= 0x02000000;
                return myCp;
            }
        }

        /// <summary>
        /// Runs once from the constructor. Form1_Load and BmsModeChange later assign the same tab
        /// parents again, so this is only the first pass.
        /// </summary>
        private void InitMode()
        {
            // The one-key page is detached for every role; none of the later tab rebuilds here
            // attaches it again.
            tabPage_onekey.Parent = null;
            // Role strings are compared exactly. "管理员" and "供应商" keep every page; "客户" and any
            // other value, including an empty one, lose the small-tool, calibration and DTU-debug
            // pages.
            switch (EnrollInfo.Property)
            {
                case "管理员":

                    break;
                case "供应商":
                    break;
                case "客户":
                    tabPage_smalltool.Parent = null;
                    tabPage_calibration.Parent = null;
                    tabPage_DtuDebug.Parent = null;
                    break;
                default:
                    tabPage_smalltool.Parent = null;
                    tabPage_calibration.Parent = null;
                    tabPage_DtuDebug.Parent = null;
                    break;
            }
        }

        /// <summary>
        /// Checks the stored enrollment credentials against the installation company and acts only
        /// when that check fails.
        /// </summary>
        private void InitEnroll()
        {
            Form_Enroll enroll = new Form_Enroll();
            if (!enroll.CheckPassword(EnrollInfo.Password, EnrollInfo.InstallationCompany))//生产部分
            {
                // A failed check matters only when enrollment is enabled, which is only the
                // ZALDATIA_HD project; other projects carry on as if the check had passed.
                if (ProjectInfo.Enroll == EnumEnroll.ENABLE)
                {
                    enroll.ShowDialog();
                    if (!Form_Enroll.EnrollOK)
                    {
                        // Ends the process at once if the modal enrollment dialog closes without
                        // success, so no window is ever shown.
                        Process.GetCurrentProcess().Kill();
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a translation for each collected control by its Name.
        /// </summary>
        private void InitLanguage()
        {
         foreach( Control item in allCtrls)
         {
             string str = Language.GetLanguage(item.Name);
             // An empty result means the pack has no entry for that name, and the control keeps
             // its designer text. For example, tabPage_SNMP with no entry stays "SNMP".
             if (str != "")
             {
                 item.Text = str;
             }
         }
        }
        #region 初始化
        /// <summary>
        /// 开启配置刷新线程
        /// </summary>
        private void InitThread()
        {
            // Started only from Form1_Load, after every page form's FormInit has run.
            this.Thread_Main = new Thread(new ThreadStart(Thread_Main_Handle));
            // A background thread does not keep the process alive on its own; closing is in any
            // case finished by Process.Kill in Form1_FormClosing.
            this.Thread_Main.IsBackground = true;
            this.Thread_Main.Start();
        }
        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEventHandle()
        {
            // Subscribed in code rather than in the designer. Selecting fires before the switch
            // happens, so the handler can still cancel it.
            tabControl1.Selecting += new TabControlCancelEventHandler(tabControl1_Selecting);//tab切换之前
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            #region 校准
            // A Form must have TopLevel false before it can be added as a child control; WinForms
            // throws if a top-level form is added to a TabPage.
            FormCalib.TopLevel = false;
            tabPage_calibration.Controls.Add(FormCalib);
            FormCalib.Size = tabPage_calibration.Size;
            FormCalib.Show();
            #endregion

            #region 实时监控
            FormMonitor.TopLevel = false;
            tabPage_Monitor.Controls.Add(FormMonitor);
            // The monitor page is sized through its own SetInitialSize rather than by setting Size
            // like the other pages.
            FormMonitor.SetInitialSize(tabPage_Monitor.Size);
            FormMonitor.Show();
            #endregion

            #region 制表数据
            FormTabulateData.TopLevel = false;
            tabPage_TabulateData.Controls.Add(FormTabulateData);
            FormTabulateData.Size = tabPage_TabulateData.Size;
            FormTabulateData.Show();
            #endregion

            #region 并机监控
            FormParallel.TopLevel = false;
            tabPage_parallel.Controls.Add(FormParallel);
            FormParallel.Size = tabPage_parallel.Size;
            FormParallel.Show();
            #endregion

            #region 历史记录
            FormHistory.TopLevel = false;
            tabPage_history.Controls.Add(FormHistory);
            FormHistory.Size = tabPage_history.Size;
            FormHistory.Show();
            #endregion

            #region 拓邦历史履历
            FormHistorySyvivio.TopLevel = false;
            tabPage_historySyvivio.Controls.Add(FormHistorySyvivio);
            FormHistorySyvivio.Size = tabPage_historySyvivio.Size;
            FormHistorySyvivio.Show();
            #endregion

            #region 参数设置
            FormParam.TopLevel = false;
            tabPage_Param.Controls.Add(FormParam);
            FormParam.Size = tabPage_Param.Size;
            FormParam.Show();
            #endregion

            #region 系统设置
            FormSystemSetting.TopLevel = false;
            tabPage_system_set.Controls.Add(FormSystemSetting);
            FormSystemSetting.Size = tabPage_system_set.Size;
            FormSystemSetting.Show();
            #endregion

            #region 用户参数
            // The same tabPage_other hosts either GARMELIN's ASCII page or the battery-info page,
            // never both.
            if (ProjectInfo.Name == EnumProjectName.GARMELIN_PROJECT)
            {
                FormGarmeLinASCII.TopLevel = false;
                tabPage_other.Controls.Add(FormGarmeLinASCII);
                FormGarmeLinASCII.Size = tabPage_other.Size;
                FormGarmeLinASCII.Show();
            }
            else
            {
                FormBatInfo.TopLevel = false;
                tabPage_other.Controls.Add(FormBatInfo);
                FormBatInfo.Size = tabPage_other.Size;
                FormBatInfo.Show();
            }
            #endregion

            #region Wifi界面
            // The Wifi and SNMP pages are hosted only for the storage project. For other projects
            // those tabs stay empty unless BmsModeChange detaches them.
            if (ProjectInfo.Name == EnumProjectName.STORE_ENERGY_PROJECT)
            {
                FormWifi.TopLevel = false;
                tabPage_Wifi.Controls.Add(FormWifi);
                FormWifi.Size = tabPage_Wifi.Size;
                FormWifi.Show();
            }
            #endregion

            #region SNMP界面
            if (ProjectInfo.Name == EnumProjectName.STORE_ENERGY_PROJECT)
            {
                FormSNMP.TopLevel = false;
                tabPage_SNMP.Controls.Add(FormSNMP);
                FormSNMP.Size = tabPage_SNMP.Size;
                FormSNMP.Show();
            }
            #endregion

            #region 防盗控制
            FormBurglarAlarm.TopLevel = false;
            tabPage_BurglarAlarm.Controls.Add(FormBurglarAlarm);
            FormBurglarAlarm.Size = tabPage_BurglarAlarm.Size;
            FormBurglarAlarm.Show();
            #endregion

            #region 更新历史
            FormUpdate.TopLevel = false;
            tabPage_Help.Controls.Add(FormUpdate);
            FormUpdate.Size = tabPage_Help.Size;
            FormUpdate.Show();
            #endregion

            #region 升级
            FormUpgrade.TopLevel = false;
            tabPage_grade.Controls.Add(FormUpgrade);
            FormUpgrade.Size = tabPage_grade.Size;
            FormUpgrade.Show();
            #endregion

            #region DTU调试
            FormDtuDebug.TopLevel = false;
            tabPage_DtuDebug.Controls.Add(FormDtuDebug);
            FormDtuDebug.Size = tabPage_DtuDebug.Size;
            FormDtuDebug.Show();
            #endregion

            #region 科华时序开关柜测试
            FormPowerCabinet.TopLevel = false;
            tabPage_PowerCabinet.Controls.Add(FormPowerCabinet);
            FormPowerCabinet.Size = tabPage_PowerCabinet.Size;
            FormPowerCabinet.Show();
            #endregion

            #region 科新测试
            FormCymeRix.TopLevel = false;
            tabPage_CymeRix.Controls.Add(FormCymeRix);
            FormCymeRix.Size = tabPage_CymeRix.Size;
            FormCymeRix.Show();
            #endregion

            #region 小工具集合
            FormSmallTool.TopLevel = false;
            tabPage_smalltool.Controls.Add(FormSmallTool);
            FormSmallTool.Size = tabPage_smalltool.Size;
            FormSmallTool.Show();
            #endregion

            #region 换电测试界面
            FormZaldaTiaTest.TopLevel = false;
            tabPage_hd_test.Controls.Add(FormZaldaTiaTest);
            FormZaldaTiaTest.Size = tabPage_hd_test.Size;
            FormZaldaTiaTest.Show();
            #endregion

            #region 换电管理临时界面
            FormMaintainHD.TopLevel = false;
            tabPage_MaintainHD.Controls.Add(FormMaintainHD);
            FormMaintainHD.Size = tabPage_MaintainHD.Size;
            FormMaintainHD.Show();
            #endregion

            // Runs after every page form is hosted, so the controls inside the hosted forms are
            // collected too. All tabs are still attached at this point, so controls on pages
            // hidden later are translated as well.
            CheckAllCtrls(this);
        }

        /// <summary>
        /// 获取所有控件
        /// </summary>
        /// <param name="item"></param>
        static private void CheckAllCtrls(Control item)
        {
            // Depth-first walk: a control's descendants are queued before the control itself. The
            // queue is static and never cleared, so walking a second time would queue every
            // control twice.
            for (int i = 0; i < item.Controls.Count; i++)
            {
                if (item.Controls[i].HasChildren)
                {
                    CheckAllCtrls(item.Controls[i]);
                }
                allCtrls.Enqueue(item.Controls[i]);
            }
        }

        /// <summary>
        /// 初始化XML设置文件
        /// </summary>
        private void InitSetting()
        {
            #region 读取设置
            // The settings folder is on the D drive when that drive root exists, and on the C
            // drive otherwise. SaveSetting uses the same rule, so both methods resolve to the same
            // file.
            string path = "";
            if (!Directory.Exists(@"D:\"))
            {
                path = @"C:\BMS测试数据，勿删";
            }
            else
            {
                path = @"D:\BMS测试数据，勿删";
            }

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            path = path + @"\System_Setting.xml";

            try
            {
                #region 语言
                XmlDocument doc = new XmlDocument();
                // A missing file, malformed XML, a missing Serial or Language node or attribute,
                // or a non-numeric baud rate or data-bits value throws here or below. Any of these
                // leads to the defaults in the catch block.
                doc.Load(path);

                XmlNode root = doc.SelectSingleNode("System_Setting");
                XmlNode node = root.SelectSingleNode("Serial");

                // One stop bit is set first as a fallback, and the switch below replaces it.
                CommTool.SerialInfo.StopBits = StopBits.One;

                CommTool.SerialInfo.PortName = node.Attributes["串口"].Value;
                CommTool.SerialInfo.BaudRate = int.Parse(node.Attributes["串口波特率"].Value);
                CommTool.SerialInfo.DataBits = int.Parse(node.Attributes["数据位"].Value);
                CommTool.CanInfo.BaudRate = node.Attributes["CAN波特率"].Value;
                // These case strings are the enum names that StopBits.ToString() and
                // Parity.ToString() write in SaveSetting and in the catch block below, so saved
                // values load back unchanged. Any other text falls back to One or None.
                switch (node.Attributes["停止位"].Value)
                {
                    case "None":
                        CommTool.SerialInfo.StopBits = StopBits.None;
                        break;
                    case "One":
                        CommTool.SerialInfo.StopBits = StopBits.One;
                        break;
                    case "Two":
                        CommTool.SerialInfo.StopBits = StopBits.Two;
                        break;
                    case "OnePointFive":
                        CommTool.SerialInfo.StopBits = StopBits.OnePointFive;
                        break;
                    default:
                        CommTool.SerialInfo.StopBits = StopBits.One;
                        break;
                }

                switch (node.Attributes["校验"].Value)
                {
                    case "None":
                        CommTool.SerialInfo.Parity = Parity.None;
                        break;
                    case "Odd":
                        CommTool.SerialInfo.Parity = Parity.Odd;
                        break;
                    case "Even":
                        CommTool.SerialInfo.Parity = Parity.Even;
                        break;
                    case "Mark":
                        CommTool.SerialInfo.Parity = Parity.Mark;
                        break;
                    case "Space":
                        CommTool.SerialInfo.Parity = Parity.Space;
                        break;
                    default:
                        CommTool.SerialInfo.Parity = Parity.None;
                        break;
                }

                node = root.SelectSingleNode("Language");

                // English-mode builds always use English. Otherwise only "chinese" or "english"
                // change the language, and any other text leaves the current selection as it was.
                if (ProjectInfo.IsEnglishMode()) csv.Language.SelectLanguage = LanguageEnum.ENGLISH;
                else
                {
                    if (node.InnerText == "chinese")
                    {
                        csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
                    }
                    else if (node.InnerText == "english")
                    {
                        csv.Language.SelectLanguage = csv.LanguageEnum.ENGLISH;
                    }
                }
                #endregion


            }
            catch
            {
                //配置文件有问题
                CommTool.SerialInfo.BaudRate = 9600;
                // Defaults for an unreadable settings file: 9600 baud, 250K CAN, no parity, one
                // stop bit and 8 data bits. PortName is not set here.
                CommTool.CanInfo.BaudRate = "250K";
                CommTool.SerialInfo.Parity = Parity.None;
                CommTool.SerialInfo.StopBits = StopBits.One;
                CommTool.SerialInfo.DataBits = 8;

                if (ProjectInfo.IsEnglishMode()) csv.Language.SelectLanguage = LanguageEnum.ENGLISH;
                else csv.Language.SelectLanguage = csv.LanguageEnum.CHINESE;
                //初始化新的配置文件
                XmlDocument doc = new XmlDocument();
                XmlDeclaration xmldecl;

                xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                doc.AppendChild(xmldecl);
                XmlElement rootElement = doc.CreateElement("System_Setting");
                doc.AppendChild(rootElement);

                XmlNode root = doc.SelectSingleNode("System_Setting");
                XmlElement node = doc.CreateElement("Serial");
                // The port attribute is written empty, so the port dialog has no saved port to
                // preselect next time.
                node.SetAttribute("串口", "");
                node.SetAttribute("串口波特率", CommTool.SerialInfo.BaudRate.ToString());
                node.SetAttribute("CAN波特率", CommTool.CanInfo.BaudRate);
                node.SetAttribute("校验", CommTool.SerialInfo.Parity.ToString());
                node.SetAttribute("数据位", CommTool.SerialInfo.DataBits.ToString());
                node.SetAttribute("停止位", CommTool.SerialInfo.StopBits.ToString());
                root.AppendChild(node);


                node = doc.CreateElement("Language");
                node.InnerText = "chinese";
                root.AppendChild(node);

                // Writes a fresh file with these defaults, replacing the unreadable one so the
                // next start can read it.
                doc.Save(path);

            }
            #endregion

        }

        private void InitInterface()
        {
           string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            version = "V" + version.Substring(4, version.Length - 4);
            // debugCheckCompany is false in this code, so the project branch below, using
            // ProjectInfo.GetVersion, sets the title.
            if (debugCheckCompany == true)
            {
                this.Text = (csv.Language.SelectLanguage == LanguageEnum.CHINESE) ? ("Battery Management System（测试） " + version) : ("Battery Management System（Test） " + version);
            }
            else
            {
                // Each branch assigns Text from scratch, so repeated calls from ChangeLanguage and
                // BmsModeChange rebuild the title instead of stacking suffixes. GARMELIN shares
                // the base-station label.
                if (ProjectInfo.Name == EnumProjectName.STORE_ENERGY_PROJECT)
                { 
                 this.Text = (csv.Language.SelectLanguage == LanguageEnum.CHINESE) ? ("Battery Management System(储能系列) V") : ("Battery Management System(Energy storage series) V");
                }
                else if (ProjectInfo.Name == EnumProjectName.BASE_STATION_PROJECT || ProjectInfo.Name == EnumProjectName.GARMELIN_PROJECT)
                {
                    this.Text = (csv.Language.SelectLanguage == LanguageEnum.CHINESE) ? ("Battery Management System(基站系列) V") : ("Battery Management System(Energy storage series) V");
                }
                else
                {
                    this.Text = (csv.Language.SelectLanguage == LanguageEnum.CHINESE) ? ("Battery Management System(换电系列) V") : ("Battery Management System(Changing electricity series) V");
                }
                this.Text = this.Text + ProjectInfo.GetVersion(); 
            }

            // With enrollment enabled, the title shows one company when the installation and
            // current user companies match, and both when they differ.
            if (ProjectInfo.Enroll== EnumEnroll.ENABLE)
            {
                if (EnrollInfo.InstallationCompany == EnrollInfo.UserCompany)
                {
                    this.Text = this.Text + "-" + Language.GetLanguage("当前用户") + ":" + EnrollInfo.InstallationCompany;
                }
                else
                {
                    this.Text = this.Text + "-" + Language.GetLanguage("安装用户") + ":" + EnrollInfo.InstallationCompany + ",  " + Language.GetLanguage("当前用户") + ":" + EnrollInfo.UserCompany;
                }
            }
         }
        /// <summary>
        /// 保存设置
        /// </summary>
        private void SaveSetting()
        {
            string path = "";
            // Must resolve the same path as InitSetting.
            if (!Directory.Exists(@"D:\"))
            {
                path = @"C:\BMS测试数据，勿删";
            }
            else
            {
                path = @"D:\BMS测试数据，勿删";
            }

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            path = path + @"\System_Setting.xml";

            try
            {
                XmlDocument doc = new XmlDocument();
                // Only updates an existing file. If it is missing or malformed, the catch below
                // drops the error and nothing is saved.
                doc.Load(path);

                XmlNode root = doc.SelectSingleNode("System_Setting");
                XmlNode node;

                node = root.SelectSingleNode("Serial");

                // PortName is written as it stands, so the port chosen in the port dialog becomes
                // the default for the next start.
                node.Attributes["CAN波特率"].Value = CommTool.CanInfo.BaudRate;
                node.Attributes["串口"].Value = CommTool.SerialInfo.PortName;
                node.Attributes["串口波特率"].Value = CommTool.SerialInfo.BaudRate.ToString();
                node.Attributes["校验"].Value = CommTool.SerialInfo.Parity.ToString();
                node.Attributes["数据位"].Value = CommTool.SerialInfo.DataBits.ToString();
                node.Attributes["停止位"].Value = CommTool.SerialInfo.StopBits.ToString();

                node = root.SelectSingleNode("Language");
                // For a language other than Chinese or English, the Language node keeps its
                // earlier text.
                if (Language.SelectLanguage == csv.LanguageEnum.CHINESE)
                {
                    node.InnerText = "chinese";
                }
                else if (Language.SelectLanguage == csv.LanguageEnum.ENGLISH)
                {
                    node.InnerText = "english";
                }
                doc.Save(path);

            }
            catch
            {
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 选项卡 切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // While a firmware upgrade or history read is running, every tab change is cancelled,
            // so the page doing that work stays in front.
            if (PublicTask.IsBmsUpgrade || PublicTask.IsHistoryReading)
            {
                MessageBox.Show(Language.GetLanguage("请暂停后再离开此界面"));
                e.Cancel = true;
            }
            else
            {
                // For JZ_V1, CN_V1 and CN_V2, only a switch to the battery-swap test tab is
                // refused; every other tab still goes ahead.
                if ((BmsData.BmsMode == EnumBmsMode.JZ_V1) || (BmsData.BmsMode == EnumBmsMode.CN_V1) || (BmsData.BmsMode == EnumBmsMode.CN_V2))
                {

                    if (e.TabPage.Name == tabPage_hd_test.Name)
                    {
                        MessageBox.Show(Language.GetLanguage("此BMS不支持该模式"));
                        e.Cancel = true;
                        return;
                    }
                }
                // Repaints the tab strip now, before the task switch and any password dialog
                // below.
                tabControl1.Update();
                //切换选中界面
                if (e.TabPage.Name == tabPage_calibration.Name)
                {
                    // Each page tab passes its hosted form's Name, the same name registered in the
                    // constructor, to ThreadTask.SetTask.
                    ThreadTask.SetTask(FormCalib.Name);
                }
                else if (e.TabPage.Name == tabPage_history.Name)
                {
                    ThreadTask.SetTask(FormHistory.Name);
                }
                else if (e.TabPage.Name == tabPage_historySyvivio.Name)
                {
                    ThreadTask.SetTask(FormHistorySyvivio.Name);

                }

                else if (e.TabPage.Name == tabPage_Param.Name)
                {
                    ThreadTask.SetTask(FormParam.Name);

                }
                else if (e.TabPage.Name == tabPage_system_set.Name)
                {
                    ThreadTask.SetTask(FormSystemSetting.Name);
                }
                else if (e.TabPage.Name == tabPage_other.Name)
                {
                    if (ProjectInfo.Name == EnumProjectName.GARMELIN_PROJECT)
                    {
                        ThreadTask.SetTask(FormGarmeLinASCII.Name);
                    }
                    else
                    {
                        ThreadTask.SetTask(FormBatInfo.Name);
                    }
                }
                else if (e.TabPage.Name == tabPage_Wifi.Name)
                {
                    ThreadTask.SetTask(FormWifi.Name);
                }
                else if (e.TabPage.Name == tabPage_SNMP.Name)
                {
                    ThreadTask.SetTask(FormSNMP.Name);
                }
                else if (e.TabPage.Name == tabPage_BurglarAlarm.Name)
                {
                    ThreadTask.SetTask(FormBurglarAlarm.Name);
                }
                else if (e.TabPage.Name == tabPage_CymeRix.Name)
                {
                    ThreadTask.SetTask(FormCymeRix.Name);
                }
                else if (e.TabPage.Name == tabPage_Help.Name)
                {
                    ThreadTask.SetTask(FormUpdate.Name);
                }
                else if (e.TabPage.Name == tabPage_grade.Name)
                {
                    // Marks that the upgrade tab was chosen, alongside the task switch.
                    PublicTask.IsSelectUpgrade = true;
                    ThreadTask.SetTask(FormUpgrade.Name);
                }
                else if (e.TabPage.Name == tabPage_DtuDebug.Name)
                {
                    ThreadTask.SetTask(FormDtuDebug.Name);
                }
                else if (e.TabPage.Name == tabPage_PowerCabinet.Name)
                {
                    // The "供应商" role must type a password to open the protocol-debug tab; every
                    // other role goes straight in. Closing the dialog without confirming cancels
                    // the switch.
                    if (EnrollInfo.Property == "供应商")
                    {
                        FormPassword.Sure = false;
                        FormPassword.InputPassword = "";
                        FormPassword.ShowDialog();
                        if (FormPassword.Sure == true)
                        {
                            // The entered password is checked by ProjectInfo.IsCheckPasswordOk; a
                            // wrong one cancels the switch and shows a message.
                            if (ProjectInfo.IsCheckPasswordOk(FormPassword.InputPassword))
                            {
                                ThreadTask.SetTask(FormPowerCabinet.Name);
                            }
                            else
                            {
                                e.Cancel = true;
                                MessageBox.Show(Language.GetLanguage("密码错误"));
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        ThreadTask.SetTask(FormPowerCabinet.Name);
                    }

                }
                else if (e.TabPage.Name == tabPage_smalltool.Name)
                {
                    ThreadTask.SetTask(FormSmallTool.Name);
                }
                else if (e.TabPage.Name == tabPage_hd_test.Name)
                {
                    ThreadTask.SetTask(FormZaldaTiaTest.Name);
                }
                else if (e.TabPage.Name == tabPage_MaintainHD.Name)
                {
                    ThreadTask.SetTask(FormMaintainHD.Name);
                }
                else if (e.TabPage.Name == tabPage_TabulateData.Name)
                {
                    ThreadTask.SetTask(FormTabulateData.Name);
                }
                else
                {
                    // Tabs without their own branch, such as monitoring and parallel, set the task
                    // to this form's own name. That is the name Thread_Main_Handle waits for
                    // before it checks mode, language and scheduling.
                    ThreadTask.SetTask(this.Name);
                }
            }
        }
        /// <summary>
        /// 目录复制到目录
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="aimPath"></param>
        private void CopyDir(string srcPath, string aimPath)
        {
            // Copies a directory tree recursively. For aimPath "out", the separator is added to
            // give "out\", so a source file "a.txt" lands at "out\a.txt".
            try
            {
                // 检查目标目录是否以目录分割字符结束如果不是则添加之
                if (aimPath[aimPath.Length - 1] != System.IO.Path.DirectorySeparatorChar)

                    aimPath += System.IO.Path.DirectorySeparatorChar;

                // 判断目标目录是否存在如果不存在则新建之

                if (!System.IO.Directory.Exists(aimPath))

                    System.IO.Directory.CreateDirectory(aimPath);



                // 得到源目录的文件列表，该里面是包含文件以及目录路径的一个数组

                string[] fileList = System.IO.Directory.GetFileSystemEntries(srcPath);

                //遍历所有的文件和目录

                foreach (string file in fileList)

                {

                    // Each entry is tried on its own. A failing file or subfolder is skipped and
                    // the rest are still copied; existing target files are overwritten.
                    try
                    {
                        //先当作目录处理如果存在这个目录就递归Copy该目录下面的文件



                        if (System.IO.Directory.Exists(file))

                            CopyDir(file, aimPath + System.IO.Path.GetFileName(file));

                        //否则直接Copy文件

                        else

                            System.IO.File.Copy(file, aimPath + System.IO.Path.GetFileName(file), true);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        private void Thread_Main_Handle()
        {
            // Polls forever every 20 ms. It exits only when the process ends, since the thread is
            // a background one.
            while (true)
            {
                try
                {
                    // Mode, language and scheduling are handled only while the selected task is
                    // this form's own name, which tab selection sets for tabs without a
                    // hosted-form branch.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        // BMS-mode tab rebuilds run only while the communication port is open;
                        // language changes are applied even without a connection.
                        if (CommTool.IsOpen)
                        {
                            BmsModeChange();
                        }
                        ChangeLanguage();
                        ThreadTask.Schedules();//线程任务调度
                    }
                    // The 20 ms pause also applies when CheckTask is false, so the loop never
                    // spins without waiting.
                    Thread.Sleep(20);

                }
                catch (Exception ex)
                {
                    // Same fault-point text as the constructor's handler. After the box is closed,
                    // the loop carries on with its next pass.
                    MessageBox.Show(Language.GetLanguage("空间名") + ":" + ex.Source + "；\n" +
                     Language.GetLanguage("方法名") + ":" + ex.TargetSite + "\n" +
                         Language.GetLanguage("故障点") + ":" + ex.StackTrace.Substring(ex.StackTrace.LastIndexOf("\\") + 1, ex.StackTrace.Length - ex.StackTrace.LastIndexOf("\\") - 1) + "\n" +
                         Language.GetLanguage("错误提示") + ":" + ex.Message);
                }
            }
        }
        /// <summary>
        /// 切换语言
        /// </summary>
        private void ChangeLanguage()
        {
            // LastLanguage starts as NOEN, which no selectable language equals. So the first pass
            // always translates every control and rebuilds the title, even without a change.
            if (!LastLanguage.Equals(csv.Language.SelectLanguage))
            {
                LastLanguage = csv.Language.SelectLanguage;

                // Invoke runs the block on the UI thread and waits for it to finish; control text
                // must not be changed from this background thread.
                this.Invoke(new EventHandler(delegate
                {
                    foreach (Control item in allCtrls)
                    {
                        string str = Language.GetLanguage(item.Name);
                        if (str != "")
                        {
                            item.Text = str;
                        }
                    }

                    InitInterface();

                    // Switching to English detaches the battery-swap test tab. Switching back does
                    // not attach it here; only BmsModeChange attaches it again.
                    if (LastLanguage.Equals(csv.LanguageEnum.ENGLISH))
                    {
                        tabPage_hd_test.Parent = null;
                    }
                }));
            }
        }
        /// <summary>
        /// BMS类型切换
        /// </summary>
        private void BmsModeChange()
        {
            // LastBmsMode starts as NONE, so the first call, from Form1_Load, always builds the
            // tab set. After that, a rebuild happens only when BmsData.BmsMode changes.
            if (!LastBmsMode.Equals(BmsData.BmsMode))
            {
                LastBmsMode = BmsData.BmsMode;

                // Setting a tab's Parent to null removes it, and setting it to tabControl1 appends
                // it at the end. Each branch first detaches the optional tabs, then reattaches the
                // chosen ones in a fixed order, so that order is the final tab order.
                this.Invoke(new EventHandler(delegate
                {
                    // GARMELIN keeps user parameters, upgrade and help, adds calibration for "管理员"
                    // or "供应商" and small tools for "管理员" only, and drops Wifi and SNMP.
                    if (ProjectInfo.Name == EnumProjectName.GARMELIN_PROJECT)
                    {

                        tabPage_SNMP.Parent = null;
                        tabPage_Wifi.Parent = null;
                        tabPage_other.Parent = null;
                        tabPage_BurglarAlarm.Parent = null;
                        tabPage_calibration.Parent = null;
                        tabPage_grade.Parent = null;
                        tabPage_hd_test.Parent = null;
                        tabPage_MaintainHD.Parent = null;
                        tabPage_onekey.Parent = null;
                        tabPage_DtuDebug.Parent = null;
                        tabPage_CymeRix.Parent = null;
                        tabPage_PowerCabinet.Parent = null;
                        tabPage_smalltool.Parent = null;
                        tabPage_Help.Parent = null;

                        // Second pass. Everything it reattaches was detached just above, so those
                        // tabs are appended after the permanent ones in this order.
                        tabPage_Wifi.Parent = null;
                        tabPage_other.Parent = tabControl1;


                        tabPage_BurglarAlarm.Parent = null;


                        // Calibration appears only for the "管理员" or "供应商" role. This repeats, on
                        // every mode change, the role rule that Form1_Load applies once.
                        tabPage_calibration.Parent = ((EnrollInfo.Property == "管理员") || (EnrollInfo.Property == "供应商"))
                            ? tabControl1
                            : null;

                        tabPage_grade.Parent = tabControl1;

                        tabPage_hd_test.Parent = null;

                        tabPage_MaintainHD.Parent = null;

                        tabPage_onekey.Parent = null;

                        tabPage_DtuDebug.Parent = null;

                        tabPage_PowerCabinet.Parent = null;

                        tabPage_smalltool.Parent = EnrollInfo.Property == "管理员"
                            ? tabControl1
                            : null;

                        tabPage_Help.Parent = tabControl1;


                    }
                    else if (ProjectInfo.Name == EnumProjectName.STORE_ENERGY_PROJECT)
                    {
                        // End-customer storage mode keeps only the tabs not detached here plus the
                        // upgrade tab. Wifi and SNMP are not touched in this branch, so they keep
                        // whatever parent they already had.
                        if (SystemSetting.IsEndCustomerMode)
                        {
                            tabPage_TabulateData.Parent = null;
                            tabPage_historySyvivio.Parent = null;
                            tabPage_Param.Parent = null;
                            tabPage_other.Parent = null;
                            tabPage_BurglarAlarm.Parent = null;
                            tabPage_calibration.Parent = null;
                            tabPage_grade.Parent = tabControl1;
                            tabPage_hd_test.Parent = null;
                            tabPage_MaintainHD.Parent = null;
                            tabPage_onekey.Parent = null;
                            tabPage_DtuDebug.Parent = null;
                            tabPage_CymeRix.Parent = null;
                            tabPage_PowerCabinet.Parent = null;
                            tabPage_smalltool.Parent = null;
                            tabPage_Help.Parent = null;
                        }
                        else
                        {
                            // Normal storage mode: user parameters, Wifi, upgrade and help are
                            // always appended, and the calibration, small-tool and CymeRix tabs
                            // depend on role or installation company.
                            tabPage_other.Parent = null;
                            tabPage_BurglarAlarm.Parent = null;
                            tabPage_calibration.Parent = null;
                            tabPage_grade.Parent = null;
                            tabPage_hd_test.Parent = null;
                            tabPage_MaintainHD.Parent = null;
                            tabPage_onekey.Parent = null;
                            tabPage_DtuDebug.Parent = null;
                            tabPage_CymeRix.Parent = null;
                            tabPage_PowerCabinet.Parent = null;
                            tabPage_smalltool.Parent = null;
                            tabPage_Help.Parent = null;

                            tabPage_Wifi.Parent = null;
                            tabPage_other.Parent = tabControl1;

                            tabPage_Wifi.Parent = tabControl1;


                            tabPage_BurglarAlarm.Parent = null;

                            // The CymeRix page is shown only when the installation company equals
                            // this exact string.
                            tabPage_CymeRix.Parent = EnrollInfo.InstallationCompany == "caltalio"
                            ? tabControl1
                            : null;

                            // Same role rule as for GARMELIN: calibration for "管理员" or "供应商" only.
                            tabPage_calibration.Parent = ((EnrollInfo.Property == "管理员") || (EnrollInfo.Property == "供应商"))
                                ? tabControl1
                                : null;

                            tabPage_grade.Parent = tabControl1;

                            tabPage_hd_test.Parent = null;

                            tabPage_MaintainHD.Parent = null;

                            tabPage_onekey.Parent = null;

                            tabPage_DtuDebug.Parent = null;

                            tabPage_PowerCabinet.Parent = null;

                            tabPage_smalltool.Parent = EnrollInfo.Property == "管理员"
                                ? tabControl1
                                : null;

                            tabPage_Help.Parent = tabControl1;

                        }
                    }
                    else if (ProjectInfo.Name == EnumProjectName.BASE_STATION_PROJECT)
                    {
                        // Base-station projects also drop the second history tab. They reattach
                        // user parameters, anti-theft, upgrade and help, plus the role-based tabs,
                        // and the swap-test tab in any language other than English.
                        tabPage_other.Parent = null;
                        tabPage_BurglarAlarm.Parent = null;
                        tabPage_calibration.Parent = null;
                        tabPage_grade.Parent = null;
                        tabPage_hd_test.Parent = null;
                        tabPage_MaintainHD.Parent = null;
                        tabPage_onekey.Parent = null;
                        tabPage_DtuDebug.Parent = null;
                        tabPage_PowerCabinet.Parent = null;
                        tabPage_CymeRix.Parent = null;
                        tabPage_smalltool.Parent = null;
                        tabPage_Help.Parent = null;
                        tabPage_historySyvivio.Parent = null;

                        tabPage_Wifi.Parent = null;
                        tabPage_other.Parent = tabControl1;

                        tabPage_BurglarAlarm.Parent = tabControl1;

                        tabPage_calibration.Parent = ((EnrollInfo.Property == "管理员") || (EnrollInfo.Property == "供应商"))
                            ? tabControl1
                            : null;

                        tabPage_grade.Parent = tabControl1;

                        // The swap-test tab is reused as the wireless-module test and stays hidden
                        // in English, matching what ChangeLanguage does on a switch to English.
                        tabPage_hd_test.Parent = (LanguageEnum.ENGLISH == csv.Language.SelectLanguage)? null : tabControl1;

                        tabPage_MaintainHD.Parent = null;

                        tabPage_onekey.Parent = null;

                        tabPage_DtuDebug.Parent = null;

                        tabPage_PowerCabinet.Parent = null;

                        tabPage_smalltool.Parent = EnrollInfo.Property == "管理员"
                                ? tabControl1
                                : null;

                        tabPage_Help.Parent = tabControl1;
                        // Renamed here as well as in Form1_Load. The language pass in
                        // ChangeLanguage can overwrite a tab's text, and this rebuild then sets it
                        // back.
                        tabPage_hd_test.Text = "无线模块测试";
                    }
                    else
                    {
                        // Every remaining project is a swap family. These nine HD modes get the
                        // swap test, maintenance, DTU-debug and protocol-debug tabs; any other
                        // mode, such as HD50_V3 if it existed, gets the anti-theft tab instead.
                        Boolean HasParam = (BmsData.BmsMode == EnumBmsMode.HD10_V1) ||
                            (BmsData.BmsMode == EnumBmsMode.HD15_V1) ||
                            (BmsData.BmsMode == EnumBmsMode.HD30_V1) ||
                            (BmsData.BmsMode == EnumBmsMode.HD30_V2) ||
                            (BmsData.BmsMode == EnumBmsMode.HD30_V3)||
                            (BmsData.BmsMode == EnumBmsMode.HD35_V1)||
                            (BmsData.BmsMode == EnumBmsMode.HD40_V1)||
                            (BmsData.BmsMode == EnumBmsMode.HD50_V1)||
                            (BmsData.BmsMode == EnumBmsMode.HD50_V2);
                        if (HasParam)
                        {
                            tabPage_other.Parent = null;
                            tabPage_BurglarAlarm.Parent = null;
                            tabPage_calibration.Parent = null;
                            tabPage_grade.Parent = null;
                            tabPage_hd_test.Parent = null;
                            tabPage_MaintainHD.Parent = null;
                            tabPage_onekey.Parent = null;
                            tabPage_DtuDebug.Parent = null;
                            tabPage_SNMP.Parent = null;
                            tabPage_CymeRix.Parent = null;
                            tabPage_PowerCabinet.Parent = null;
                            tabPage_smalltool.Parent = null;
                            tabPage_Help.Parent = null;
                            tabPage_Wifi.Parent = null;

                            // In factory-test mode the user-parameter and maintenance tabs stay
                            // detached, in line with Form1_Load's factory-test removals.
                            tabPage_other.Parent = (ProjectInfo.IsFactoryTestMode()) ? null : tabControl1;


                            tabPage_BurglarAlarm.Parent = null;

                            tabPage_calibration.Parent = ((EnrollInfo.Property == "管理员") || (EnrollInfo.Property == "供应商"))
                                ? tabControl1
                                : null;

                            tabPage_grade.Parent = tabControl1;

                            tabPage_hd_test.Parent = tabControl1;

                            // Maintenance follows the same factory-test rule as the user-parameter
                            // tab above.
                            tabPage_MaintainHD.Parent = (ProjectInfo.IsFactoryTestMode()) ? null : tabControl1;

                            tabPage_onekey.Parent = null;

                            tabPage_DtuDebug.Parent = ((EnrollInfo.Property == "管理员") || (EnrollInfo.Property == "供应商"))
                            ? tabControl1
                            : null;

                            tabPage_PowerCabinet.Parent = ((EnrollInfo.Property == "管理员") || (EnrollInfo.Property == "供应商"))
                            ? tabControl1
                            : null;

                            tabPage_smalltool.Parent = (EnrollInfo.Property == "管理员")
                                ? tabControl1
                                : null;

                            tabPage_Help.Parent = tabControl1;
                        }
                        else
                        {

                            // The swap branch without these parameter modes: swap test,
                            // maintenance and the debug tabs stay hidden and anti-theft is shown.
                            // The CymeRix tab is not touched in this branch.
                            tabPage_other.Parent = null;
                            tabPage_BurglarAlarm.Parent = null;
                            tabPage_calibration.Parent = null;
                            tabPage_grade.Parent = null;
                            tabPage_hd_test.Parent = null;
                            tabPage_MaintainHD.Parent = null;
                            tabPage_onekey.Parent = null;
                            tabPage_DtuDebug.Parent = null;
                            tabPage_PowerCabinet.Parent = null;
                            tabPage_SNMP.Parent = null;
                            tabPage_smalltool.Parent = null;
                            tabPage_Help.Parent = null;
                            tabPage_Wifi.Parent = null;

                            tabPage_other.Parent = (ProjectInfo.IsFactoryTestMode()) ? null : tabControl1;


                            // Anti-theft is the one tab this branch shows that the parameter-mode
                            // branch hides.
                            tabPage_BurglarAlarm.Parent = tabControl1;

                            tabPage_calibration.Parent = ((EnrollInfo.Property == "管理员") || (EnrollInfo.Property == "供应商"))
                                ? tabControl1
                                : null;

                            tabPage_grade.Parent = tabControl1;

                            tabPage_hd_test.Parent = null;

                            tabPage_MaintainHD.Parent = null;

                            tabPage_onekey.Parent = null;

                            tabPage_DtuDebug.Parent = null;

                            tabPage_PowerCabinet.Parent = null;

                            tabPage_smalltool.Parent = (EnrollInfo.Property == "管理员")
                                ? tabControl1
                                : null;

                            tabPage_Help.Parent = tabControl1;
                        }
                    }
                }));
            }

            // Checked on every call, even when the mode did not change. LastUserCompany starts
            // empty, so a non-empty user company retitles the window on the first call.
            if (EnrollInfo.UserCompany != LastUserCompany)
            {
                LastUserCompany = EnrollInfo.UserCompany;

                this.Invoke(new EventHandler(delegate
                {
                    InitInterface();
                }));
            }
        }

        /// <summary>
        /// 关闭窗体，保存串口配置，并关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the port and language, closes an open serial port, and then ends the whole
            // process, background loop included. An exception in any of these steps still leads to
            // the kill.
            try
            {
                SaveSetting();

                //如果串口开了就关闭
                if (SerialHelper.SerialPortIsOpen())
                {
                    SerialHelper.CloseSerialPort();
                }
                // Killing the process means the close never finishes through the normal disposal
                // path; the save and port close above must come first.
                Process.GetCurrentProcess().Kill();
            }
            catch
            {
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// 开启界面刷新线程,默认显示实时监控
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Moves the one-key group box to the position (20, 20) inside its parent.
            PublicTask.SetLocation(groupBox_OneKey, 20, 20);
            // "管理员" keeps every tab. Other roles lose the small-tool and second-history tabs, and
            // only "供应商" keeps calibration. BmsModeChange below may reattach some of these by its
            // own rules.
            if (EnrollInfo.Property == "管理员")
            {
            }
            else
            {
                if (EnrollInfo.Property == "供应商")
                {
                }
                else
                {
                    tabPage_calibration.Parent = null;
                }
                tabPage_smalltool.Parent = null;

                tabPage_historySyvivio.Parent = null;
            }
            // The tabulated-data tab exists only for the storage project; no other branch here
            // reattaches it.
            if (ProjectInfo.Name != EnumProjectName.STORE_ENERGY_PROJECT) tabPage_TabulateData.Parent = null;

            if (ProjectInfo.Name == EnumProjectName.BASE_STATION_PROJECT) tabPage_hd_test.Text = "无线模块测试";

            // Factory-test mode drops the parameter, user-parameter and maintenance tabs.
            // BmsModeChange never reattaches the parameter tab, so it stays hidden.
            if (ProjectInfo.IsFactoryTestMode())
            {
                tabPage_Param.Parent = null;
                tabPage_other.Parent = null;
                tabPage_MaintainHD.Parent = null;
                tabPage_other.Parent = null;
            }
            // Each hosted page is initialised after construction and hosting. The GARMELIN page,
            // or the battery-info page, and the Wifi and SNMP pages follow the same project rules
            // that decided whether they were hosted.
            FormMonitor.FormInit();
            FormTabulateData.FormInit();
            FormParallel.FormInit();
            FormCalib.FormInit();
            FormHistory.FormInit();
            FormHistorySyvivio.FormInit();
            FormParam.FormInit();
            FormSystemSetting.FormInit();
            if (ProjectInfo.Name == EnumProjectName.GARMELIN_PROJECT)
            {
                FormGarmeLinASCII.FormInit();
            }
            else
            {
                FormBatInfo.FormInit();
            }
            if (ProjectInfo.Name == EnumProjectName.STORE_ENERGY_PROJECT)
            {
                FormWifi.FormInit();
                FormSNMP.FormInit();
            }
            FormBurglarAlarm.FormInit();
            FormUpdate.FormInit();
            FormUpgrade.FormInit();
            FormDtuDebug.FormInit();
            FormPowerCabinet.FormInit();
            FormSmallTool.FormInit();
            FormZaldaTiaTest.FormInit();
            FormMaintainHD.FormInit();
            FormCymeRix.FormInit();
            // The polling loop starts only after every page is initialised.
            InitThread();
            // Called directly on the UI thread; the Invoke inside then runs at once. Because
            // LastBmsMode is still NONE here, this builds the first tab set whether or not a port
            // is open.
            BmsModeChange();

            // Attached only now, so the startup layout changes above do not go through the scaling
            // helper.
            this.Resize += new System.EventHandler(Form1_Resize);

            // The scaling helper records the designed size and the controls as the baseline for
            // later rescaling.
            fa._x = this.Width;
            fa._y = this.Height;
            fa.setTag(this);
            // A window larger than the primary screen's working area is shrunk to fit. The resize
            // this causes is not a Normal/Maximized change, so Form1_Resize does not rescale for
            // it.
            Rectangle rect = Screen.PrimaryScreen.WorkingArea;//获取主显示器工作区的宽高
            //判断窗口高度是否大于工作区宽高，如果大于，缩小窗口到合适大小
            if (rect.Height < this.Height)
            {
                this.Height = rect.Height;
            }
            if (rect.Width < this.Width)
            {
                this.Width = rect.Width;
            }
       
         }
         /// <summary>
         /// Rescales only when the window switches between Normal and Maximized. For Maximized,
         /// then Minimized, then Maximized, the last switch starts from Minimized and is skipped.
         /// </summary>
         private void Form1_Resize(object sender, EventArgs e)
         {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized && this.lastWindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                fa.form_Resize(this);
            }

            else if (this.WindowState == System.Windows.Forms.FormWindowState.Normal && this.lastWindowState == System.Windows.Forms.FormWindowState.Maximized)
            {
                fa.form_Resize(this);
            }

            // Updated on every resize, minimizing included, so the next call compares against the
            // most recent state.
            this.lastWindowState = this.WindowState;
         }
        /// <summary>
        /// 获得北京时间
        /// </summary>
        /// <returns></returns>
        public static DateTime GetBeijingTime()
        { 
            // Reads the time from a fixed web service and returns the local clock if anything goes
            // wrong.
            DateTime ConvertedTime;
            System.Net.WebRequest wReq = null;
            System.Net.WebResponse wResp = null;
            try
            {
                // A plain web request to a fixed address. Any network failure is caught below and
                // gives DateTime.Now.
                wReq = System.Net.WebRequest.Create("http://www.beijing-time.org/time.asp");
                wResp = wReq.GetResponse();
                string timeString = string.Empty;
                using (System.IO.Stream s = wResp.GetResponseStream())
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(s, Encoding.UTF8))
                    {
                        timeString = sr.ReadToEnd();
                    }
                }
                // The reply is split on semicolons and line breaks are removed from each piece.
                // The fields are then read by position: year, month and day at 1 to 3, and hours,
                // minutes and seconds at 5 to 7.
                string[] tempArray = timeString.Split(';');
                for (int i = 0; i < tempArray.Length; i++)
                {
                    tempArray[i] = tempArray[i].Replace("\r\n", "");
                }
                // Keeps the text after each key, so a piece "nmin=7" gives "7". The offsets 6, 7
                // and 5 are the lengths of "nyear=", "nmonth=" and the five-character keys.
                string year = tempArray[1].Substring(tempArray[1].IndexOf("nyear=") + 6);
                string month = tempArray[2].Substring(tempArray[2].IndexOf("nmonth=") + 7);
                string day = tempArray[3].Substring(tempArray[3].IndexOf("nday=") + 5);

                string hrs = tempArray[5].Substring(tempArray[5].IndexOf("nhrs=") + 5);

                string min = tempArray[6].Substring(tempArray[6].IndexOf("nmin=") + 5);
                string sec = tempArray[7].Substring(tempArray[7].IndexOf("nsec=") + 5);
                // DateTime.Parse reads the assembled text with the current culture. A reply in an
                // unexpected shape throws and falls through to the local clock.
                ConvertedTime = DateTime.Parse(year + "-" + month + "-" + day + " " + hrs + ":" + min + ":" + sec);
            }
            catch (System.Net.WebException)
            {
                //无法访问时间API
                return DateTime.Now;

            }
            catch (System.Exception)
            {
               
                // Parsing or format errors also return the local clock, so callers always get a
                // value.
                return DateTime.Now;
            }
            finally
            {
                // Runs on every path, returns included, so the response is closed and the request
                // aborted even after a failure.
                if (wResp != null) wResp.Close();
                if (wReq != null) wReq.Abort();
            }
            return ConvertedTime;
        }

    }
}
