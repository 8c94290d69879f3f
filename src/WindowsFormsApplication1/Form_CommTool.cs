using System;
using System.IO.Ports;
using System.Windows.Forms;
using BMS_TOOL;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 串口选择界面（启动时模态显示，打开成功后CommTool.IsOpen=true）
    /// </summary>
    public partial class Form_CommTool : Form
    {
        public Form_CommTool()
        {
            InitializeComponent();
            InitEventHandle();
        }

        #region 初始化
        ///<summary>
        /// 初始化控件：串口列表、可选参数及默认值（取自CommTool.SerialInfo）
        ///</summary>
        private void InitControl()
        {
            //串口：列表只含COMn，可直接输入其他名称（如/dev/ttyUSB0）
            comboBox_port.Items.Clear();
            comboBox_port.Items.AddRange(SerialHelper.GetSerialPortList());
            if (!string.IsNullOrEmpty(CommTool.SerialInfo.PortName))
            {
                comboBox_port.Text = CommTool.SerialInfo.PortName;
            }
            else if (comboBox_port.Items.Count > 0)
            {
                comboBox_port.SelectedIndex = 0;
            }

            //波特率
            comboBox_baud.Items.Clear();
            foreach (int baud in new int[] { 1200, 2400, 4800, 9600, 14400, 19200, 38400, 57600, 115200 })
            {
                comboBox_baud.Items.Add(baud);
            }
            comboBox_baud.SelectedItem = comboBox_baud.Items.Contains(CommTool.SerialInfo.BaudRate) ? CommTool.SerialInfo.BaudRate : 9600;

            //校验
            comboBox_parity.Items.Clear();
            foreach (Parity parity in new Parity[] { Parity.None, Parity.Odd, Parity.Even, Parity.Mark, Parity.Space })
            {
                comboBox_parity.Items.Add(parity);
            }
            comboBox_parity.SelectedItem = CommTool.SerialInfo.Parity;

            //数据位
            comboBox_databits.Items.Clear();
            comboBox_databits.Items.Add(8);
            comboBox_databits.Items.Add(7);
            comboBox_databits.SelectedItem = comboBox_databits.Items.Contains(CommTool.SerialInfo.DataBits) ? CommTool.SerialInfo.DataBits : 8;

            //停止位
            comboBox_stopbits.Items.Clear();
            foreach (StopBits stopBits in new StopBits[] { StopBits.One, StopBits.OnePointFive, StopBits.Two })
            {
                comboBox_stopbits.Items.Add(stopBits);
            }
            comboBox_stopbits.SelectedItem = comboBox_stopbits.Items.Contains(CommTool.SerialInfo.StopBits) ? CommTool.SerialInfo.StopBits : StopBits.One;
        }

        ///<summary>
        /// 初始化事件
        ///</summary>
        private void InitEventHandle()
        {
            this.Load += Form_CommTool_Load;
            button_open.Click += button_open_Click;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 显示时刷新串口列表和默认值
        /// </summary>
        private void Form_CommTool_Load(object sender, EventArgs e)
        {
            InitControl();
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        private void button_open_Click(object sender, EventArgs e)
        {
            string portName = comboBox_port.Text.Trim();
            int baudRate = (int)comboBox_baud.SelectedItem;
            Parity parity = (Parity)comboBox_parity.SelectedItem;
            int dataBits = (int)comboBox_databits.SelectedItem;
            StopBits stopBits = (StopBits)comboBox_stopbits.SelectedItem;

            bool result = false;
            try
            {
                //串口打开时不能修改端口名，先关闭
                if (SerialHelper.SerialPortIsOpen())
                {
                    SerialHelper.CloseSerialPort();
                    CommTool.IsOpen = false;
                }
                result = SerialHelper.OpenSerialPort(portName, baudRate, stopBits, parity, dataBits);
            }
            catch
            {
                //端口名为空等参数错误
                result = false;
            }

            if (result)
            {
                CommTool.Name = "485";
                CommTool.SerialInfo.PortName = portName;
                CommTool.SerialInfo.BaudRate = baudRate;
                CommTool.SerialInfo.StopBits = stopBits;
                CommTool.SerialInfo.Parity = parity;
                CommTool.SerialInfo.DataBits = dataBits;
                CommTool.IsOpen = true;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(csv.Language.GetLanguage("串口打开失败"));
            }
        }
        #endregion
    }
}
