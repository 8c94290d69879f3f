/*
 * Opens the link to the device, either an RS-485 serial port or a CAN adapter, from a dialog. Each
 * Load refills every list and preselects values from CommTool.SerialInfo and CommTool.CanInfo,
 * falling back to fixed defaults. The link choice enables only that link's controls. Open closes
 * the current serial link and tries the chosen one. Only on success does it save the settings to
 * CommTool, set CommTool.IsOpen, which other pages check before sending, and close the dialog with
 * OK. On failure it shows a message and stays open.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using BMS_TOOL;
using WindowsApplication1;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 通讯选择界面：RS-485 串口或 CAN 适配器（启动时模态显示，打开成功后CommTool.IsOpen=true）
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
        /// 初始化控件：通讯方式、串口列表、可选参数及默认值（取自CommTool.SerialInfo、CommTool.CanInfo）
        ///</summary>
        private void InitControl()
        {
            //通讯方式
            comboBox_link.Items.Clear();
            comboBox_link.Items.Add("RS-485");
            comboBox_link.Items.Add("CAN");
            // Any saved name other than "CAN", including an empty one on first run, selects
            // RS-485.
            comboBox_link.SelectedIndex = CommTool.Name == "CAN" ? 1 : 0;

            //串口：列表只含COMn，可直接输入其他名称（如/dev/ttyUSB0）
            comboBox_port.Items.Clear();
            // The port box is editable, so a name not in this list can be typed. A saved name is
            // shown even if that port is not present now.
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
            // Items are boxed ints compared by value, so a saved rate missing from the list, e.g.
            // 0 or 256000, falls back to 9600.
            comboBox_baud.SelectedItem = comboBox_baud.Items.Contains(CommTool.SerialInfo.BaudRate) ? CommTool.SerialInfo.BaudRate : 9600;

            //校验
            comboBox_parity.Items.Clear();
            foreach (Parity parity in new Parity[] { Parity.None, Parity.Odd, Parity.Even, Parity.Mark, Parity.Space })
            {
                comboBox_parity.Items.Add(parity);
            }
            // No fallback is needed because these five are all the members of Parity.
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
            // StopBits.None is not offered, so a saved None falls back to One.
            comboBox_stopbits.SelectedItem = comboBox_stopbits.Items.Contains(CommTool.SerialInfo.StopBits) ? CommTool.SerialInfo.StopBits : StopBits.One;

            //CAN设备类型
            comboBox_candevice.Items.Clear();
            comboBox_candevice.Items.AddRange(Enum.GetNames(typeof(CanDeviceType)));
            // The device type is not taken from saved settings; each Load preselects VCI_USBCAN2.
            comboBox_candevice.SelectedItem = nameof(CanDeviceType.VCI_USBCAN2);

            //CAN波特率：CanBaudRate 去掉 BAUD_ 前缀，与设置文件的 "250K" 一致
            comboBox_canbaud.Items.Clear();
            foreach (string name in Enum.GetNames(typeof(CanBaudRate)))
            {
                // This strips the prefix from each enum name; for example, BAUD_250K gives "250K".
                comboBox_canbaud.Items.Add(name.Substring("BAUD_".Length));
            }
            // A missing saved rate becomes "", which matches no item, so "250K" is chosen.
            comboBox_canbaud.SelectedItem = comboBox_canbaud.Items.Contains(CommTool.CanInfo.BaudRate ?? "") ? CommTool.CanInfo.BaudRate : "250K";

            // Called directly so the enabled state matches the link even if setting SelectedIndex
            // above raised no change event.
            SetLinkEnabled();
        }

        ///<summary>
        /// 只有所选通讯方式的参数可改
        ///</summary>
        private void SetLinkEnabled()
        {
            // Index 1 is CAN, following the order in which the two link names were added.
            bool can = comboBox_link.SelectedIndex == 1;
            comboBox_port.Enabled = !can;
            comboBox_baud.Enabled = !can;
            comboBox_parity.Enabled = !can;
            comboBox_databits.Enabled = !can;
            comboBox_stopbits.Enabled = !can;
            comboBox_candevice.Enabled = can;
            comboBox_canbaud.Enabled = can;
        }

        ///<summary>
        /// 初始化事件
        ///</summary>
        private void InitEventHandle()
        {
            this.Load += Form_CommTool_Load;
            button_open.Click += button_open_Click;
            comboBox_link.SelectedIndexChanged += comboBox_link_SelectedIndexChanged;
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
        /// 切换通讯方式
        /// </summary>
        private void comboBox_link_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetLinkEnabled();
        }

        /// <summary>
        /// 打开串口或CAN
        /// </summary>
        private void button_open_Click(object sender, EventArgs e)
        {
            if (comboBox_link.SelectedIndex == 1)
            {
                OpenCan();
                return;
            }
            string portName = comboBox_port.Text.Trim();
            // These casts rely on InitControl having selected an item in each list.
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
                // Closing both links first leaves at most one open after this attempt.
                CanHelper.Close();
                // Bad parameters such as an empty port name throw, and the catch below turns that
                // into failure.
                result = SerialHelper.OpenSerialPort(portName, baudRate, stopBits, parity, dataBits);
            }
            catch
            {
                //端口名为空等参数错误
                result = false;
            }

            // Settings are saved only on success, so a failed attempt keeps the previous values
            // for the next Load.
            if (result)
            {
                CommTool.Name = "485";
                CommTool.SerialInfo.PortName = portName;
                CommTool.SerialInfo.BaudRate = baudRate;
                CommTool.SerialInfo.StopBits = stopBits;
                CommTool.SerialInfo.Parity = parity;
                CommTool.SerialInfo.DataBits = dataBits;
                CommTool.IsOpen = true;
                // Setting DialogResult closes the modal dialog and returns OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(csv.Language.GetLanguage("串口打开失败"));
            }
        }

        /// <summary>
        /// 打开CAN适配器
        /// </summary>
        private void OpenCan()
        {
            string baudRate = (string)comboBox_canbaud.SelectedItem;
            bool result = false;
            try
            {
                //先关闭已打开的链路
                if (SerialHelper.SerialPortIsOpen())
                {
                    SerialHelper.CloseSerialPort();
                }
                CommTool.IsOpen = false;
                // The device name is parsed back to the enum. Parse errors and adapter library
                // errors both end in the catch as failure.
                CanDeviceType devType = (CanDeviceType)Enum.Parse(typeof(CanDeviceType), (string)comboBox_candevice.SelectedItem);
                result = CanHelper.Open(devType, baudRate);
            }
            catch
            {
                //适配器接口库缺失等
                result = false;
            }

            if (result)
            {
                CommTool.Name = "CAN";
                // Only the CAN baud rate is saved, not the device type.
                CommTool.CanInfo.BaudRate = baudRate;
                CommTool.IsOpen = true;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(csv.Language.GetLanguage("CAN打开失败"));
            }
        }
        #endregion
    }
}
