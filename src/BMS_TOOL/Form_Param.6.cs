using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace BMS_TOOL
{
    public partial class Form_Param : Form
    {
        #region 变量定义
        /// <summary>
        /// 参数表一行：参数对应的文本框、读写按键和占用的参数个数
        /// </summary>
        public class ParamRow
        {
            public TextBox textBox_item;
            public Button button_read;
            public Button button_write;
            public int len = 1;
        }

        /// <summary>
        /// 页面任务标志（静态，后台线程读取）
        /// </summary>
        public class Task
        {
            public static bool IsGetAllParam = false;
            public static bool IsSetAllParam = false;
            public static bool IsGetSingleParam = false;
            public static bool IsSetSingleParam = false;
            public static bool IsRestoreFactory = false;
            public static bool IsReadVersionForParam = false;
            public static bool IsPassword = false;
            public static int GetParamIndex = 0;
            public static int SetParamIndex = 0;
        }

        public List<ParamRow> list_Param = new List<ParamRow>();
        public List<CheckBox> list_function1 = new List<CheckBox>();
        public List<CheckBox> list_function2 = new List<CheckBox>();
        public List<CheckBox> list_function3 = new List<CheckBox>();
        public List<CheckBox> list_protect1 = new List<CheckBox>();
        public List<CheckBox> list_protect2 = new List<CheckBox>();
        public List<CheckBox> list_warning1 = new List<CheckBox>();
        public List<CheckBox> list_warning2 = new List<CheckBox>();
        public List<CheckBox> list_ntc = new List<CheckBox>();
        private ToolTip toolTip_Show = new ToolTip();
        #endregion

        #region 窗体初始化
        public Form_Param()
        {
            InitializeComponent();
        }

        public void FormInit()
        {
            InitControl();
            InitEventHandle();
            InitOther();
            InitThread();
        }

        private void InitControl()
        {
            for (int i = 0; i < PARAM_LEN_MAX; i++)
            {
                list_Param.Add(new ParamRow());
            }
        }
        #endregion

        #region 参数处理（参数页议题完成）
        private void SetProtectWarningItem(string mode)
        {
        }

        private XmlDocument ExportParam()
        {
            return new XmlDocument();
        }

        private void ImportParam(XmlDocument xml_doc)
        {
        }

        private void button_InputCheck_Click(object sender, EventArgs e)
        {
        }

        private void button_Check_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 子线程函数
        /// <summary>
        /// 参数页面的后台处理
        /// </summary>
        private void Thread_Main_Handle()
        {
            while (true)
            {
                try
                {
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        ThreadTask.GotoMain();
                    }
                    Thread.Sleep(10);
                }
                catch (Exception Err)
                {
                    this.Invoke((EventHandler)(delegate
                    {
                        MessageBox.Show(csv.Language.GetLanguage("错误提示") + ":" + Err.Message);
                    }));
                }
            }
        }
        #endregion
    }
}
