/*
 * Wraps one static SerialPort that every SerialHelper instance and static call shares, so opening,
 * reconfiguring, writing and reading all act on the same port. OpenSerialPort must succeed first:
 * SendMessage returns false on a closed port, and SendMessageNow returns an empty array.
 * SendMessageNow sends, waits through ReceiveMessage, and in SingleWire mode strips an echo of the
 * sent bytes from the reply. The instance queues work in stages: EnQueue stores a request, each
 * SendMessageHandle call moves one request through send and receive into the reply queue, and
 * DeQueue hands the pair out. Configuration changes, sends and replies are logged through
 * DebugWrite.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// 串口类
/// </summary>
public class SerialHelper
{

    #region 发送超时

    /// <summary>
    /// Set to the length of the last frame written by SendMessageNow.
    /// </summary>
    static int SendLength = 0;
    #endregion

    /// <summary>
    /// 可选择是否单线通讯
    /// true则串口会把收到的发出的数据当成串口接收到的批量数据
    /// true会判断是否已发送的数据格式是否为发送数据+接受数据
    /// 两者满足一定减去发送数据，保留剩余
    /// </summary>
    public static bool SingleWire=true;
    /// <summary>
    /// Static, so port name and settings persist across all instances and calls until changed
    /// again.
    /// </summary>
    private static SerialPort serial_port = new SerialPort();
    /// <summary>
    /// Requests stored by EnQueue; nothing is written to the port until SendMessageHandle dequeues
    /// them.
    /// </summary>
    private Queue<SendMessageForm> QueueSendMessage = new Queue<SendMessageForm>();
    /// <summary>
    /// Request/reply pairs produced by SendMessageHandle, read back with GetQueueCount and DeQueue.
    /// </summary>
    private Queue<MessageForm> QueueMessage = new Queue<MessageForm>();

    /// <summary>
    /// 获取连接到电脑的所有该引擎
    /// </summary>
    /// <returns></returns>
    public static string[] GetSerialPortList()
    {

        // Only names exactly equal to "COM0" through "COM99" survive the filter below; any other
        // name is dropped.
        string[] strs = SerialPort.GetPortNames();
        string serial_search_string = string.Empty;
        List<string> listStr = new List<string>();
        foreach (string sn in strs)
        {


            // For "COM12" the loop stops at j = 12 and adds it once.
            for (int j = 0; j < 100; j++)
            {
                string strtmp = "COM" + j.ToString();

                if (strtmp == sn)
                {
                    listStr.Add(strtmp);
                    break;
                }
            }

        }


        // Port numbers are parsed so the order is numeric: as strings "COM10" would sort before
        // "COM2". A name longer than four characters has two digits, so "COM12" yields 12 and
        // "COM7" yields 7.
        int[] array = new int[listStr.Count];
        for (int i = 0; i < array.Length; i++)
        {
            //多于双位，截取数字
            if (listStr[i].Length > 4)
            {
                array[i] = Convert.ToByte(listStr[i].Substring(3, 2));
            }
            else
            {
                array[i] = Convert.ToByte(listStr[i].Substring(3, 1));
            }

        }

        //冒泡算法排序
        for (int i = 0; i < array.Length - 1; i++)
        {
            // Each pass moves the smallest remaining number down to index i. The swap needs no
            // temporary: with 3 at j and 1 at j-1, j becomes 4, j-1 becomes 3, then j becomes 1.
            for (int j = array.Length - 1; j > i; j--)
            {
                if (array[j] < array[j - 1])
                {
                    array[j] = array[j] + array[j - 1];
                    array[j - 1] = array[j] - array[j - 1];
                    array[j] = array[j] - array[j - 1];
                }
            }
        }
        // The list is rebuilt from the sorted numbers, so {"COM10","COM3"} returns
        // {"COM3","COM10"}.
        listStr.Clear();
        for (int i = 0; i < array.Length; i++)
        {
            listStr.Add("COM" + array[i].ToString());
        }
        return listStr.ToArray();
    }


    /// <summary>
    /// 串口是否已打开
    /// </summary>
    /// <returns></returns>
    public static bool SerialPortIsOpen()
    {
        return SerialHelper.serial_port.IsOpen;
    }

    /// <summary>
    /// 配置串口（波特率，数据位，校验，停止位，中断时间，输入输出最大值，是否支持管脚标识位）
    /// </summary>
    /// <returns></returns>
    public static void SetBaudRate(int baudrate)
    {
        // Applied to the shared port at once, then the full current configuration is logged.
        SerialHelper.serial_port.BaudRate = baudrate;
        string str_debug = "更改串口配置：," + serial_port.BaudRate.ToString() + "," + serial_port.StopBits.ToString() + "," + serial_port.Parity.ToString() + "," + serial_port.DataBits.ToString();
        DebugWrite(str_debug);
    }

    /// <summary>
    /// 获取配置串口（波特率，数据位，校验，停止位，中断时间，输入输出最大值，是否支持管脚标识位）
    /// </summary>
    /// <returns></returns>
    public static int GetBaudRate()
    {
        return SerialHelper.serial_port.BaudRate;
    }


    /// <summary>
    /// 设置停止位
    /// </summary>
    /// <param name="stopbit"></param>
    public static void SetStopBit(StopBits stopbit)
    {
        SerialHelper.serial_port.StopBits = stopbit;
    }

    /// <summary>
    /// 配置串口（波特率，数据位，校验，停止位，中断时间，输入输出最大值，是否支持管脚标识位）
    /// </summary>
    /// <param name="ubaudrate"></param>
    /// <param name="ustopbit"></param>
    /// <param name="uparity"></param>
    /// <param name="udata_bits"></param>
    public void SetSetting(int ubaudrate, StopBits ustopbit, Parity uparity, int udata_bits)
    {

        // Any exception from an invalid value is swallowed. Settings assigned before the failing
        // one keep their new values, so a rejected parity leaves the new baud rate and stop bits
        // in place.
        try
        {
            SerialHelper.serial_port.BaudRate = ubaudrate;
            SerialHelper.serial_port.StopBits = ustopbit;
            SerialHelper.serial_port.Parity = uparity;
            SerialHelper.serial_port.DataBits = udata_bits;
        }
        catch
        {
        }
    }


    /// <summary>
    /// 发送队列入队
    /// </summary>
    /// <param name="dealy"></param>
    /// <param name="array"></param>
    public void EnQueue(string command, int dealy, byte[] array)
    {
        // Only stores the request; the delay later becomes the receive timeout in milliseconds.
        SendMessageForm obj = new SendMessageForm();
        obj.SetParam(command, dealy, array);
        QueueSendMessage.Enqueue(obj);
    }

    /// <summary>
    /// 接受队列个数
    /// </summary>
    /// <returns></returns>
    public int GetQueueCount()
    {
        return QueueMessage.Count;
    }

    /// <summary>
    /// 接受队列出队
    /// </summary>
    /// <param name="command"></param>
    /// <param name="send"></param>
    /// <param name="rev"></param>
    public void DeQueue(out string command, out byte[] send, out byte[] rev)
    {
        // Queue.Dequeue throws InvalidOperationException on an empty queue, so callers check
        // GetQueueCount first.
        MessageForm obj = new MessageForm();
        obj = QueueMessage.Dequeue();
        command = obj.command;
        send = obj.send_array;
        rev = obj.rev_array;
    }

    /// <summary>
    /// 发送并且接受字符串，会暂停循环处理接受队列里头的数据
    /// </summary>
    /// <param name="command"></param>
    /// <param name="send"></param>
    /// <param name="rev"></param>
    public static byte[] SendMessageNow(string command, byte[] send, int rev_len, int dalay)
    {
        // A closed port gives an empty array, as does a failed write further down.
        if (!SerialPortIsOpen())
        {
            return new byte[0];
        }

        string str_tmp = "";
        // Drops stale input so bytes left from earlier traffic are not taken as part of this
        // reply.
        serial_port.DiscardInBuffer();
        if (SendMessage(send))
        {
            //发送换回
            SendLength = send.Length;

            str_tmp = "发送成功<" + command + ">:" + byteToHexStr(send);
            DebugWrite(str_tmp);
            // Slow links get twice the wait: a 100 ms delay at 4800 baud becomes 200 ms.
            if (serial_port.BaudRate < 9600)
            {
                dalay *= 2;
            }

            byte[] b = ReceiveMessage(dalay, rev_len, send);
            if (SingleWire) {
                //剔除发送数据
                if (b.Length >= send.Length) {
                    int raw_len = 0;
                    for (int i = 0; i < send.Length; i++) {
                        if (b[i] == send[i])
                            raw_len++;
                    }

                    if (send.Length==raw_len)
                        b = b.Skip(send.Length).Take(b.Length - send.Length).ToArray();

                }
            }

            str_tmp = "接受<" + command + ">:" + byteToHexStr(b);
            DebugWrite(str_tmp);

            return b;

        }
        else
        {
            str_tmp = "发送失败<" + command + ">:" + byteToHexStr(send);
            DebugWrite(str_tmp);
            return new byte[0];

        }
    }


    /// <summary>
    ///  发送接受队列处理
    /// </summary>
    public void SendMessageHandle()
    {
        // Handles at most one request per call, so it is called repeatedly to drain the queue. A
        // rev_len of 1000 means the receive normally ends on the quiet-line check or the timeout,
        // not on length. A request whose write fails is already dequeued and produces no reply
        // entry. Exceptions are swallowed.
        SendMessageForm obj = new SendMessageForm();
        MessageForm obj_m = new MessageForm();
        try
        {
            if (QueueSendMessage.Count > 0)
            {
                obj = QueueSendMessage.Dequeue();
                if (SendMessage(obj.send_array))
                {
                    byte[] b = ReceiveMessage(obj.delay, 1000, obj.send_array);
                    obj_m.SetParam(obj.command, obj.send_array, b);
                    QueueMessage.Enqueue(obj_m);
                }

            }
        }
        catch { }


    }


    /// <summary>
    /// 只能在串口未打开的时候才能设置串口
    /// </summary>
    /// <param name="uparity"></param>
    /// <param name="data_bits"></param>
    public static void ChangeSetting( int uBaud, StopBits stop_bit, Parity uparity, int data_bits)
    {
        // The data_bits argument is ignored and 8 is always applied. The log shows the requested
        // stop bits and parity even if a setter threw.
        int _dataBits = 8;  //数据位默认设置为8
        try
        {
            SerialHelper.serial_port.BaudRate = uBaud;
            SerialHelper.serial_port.StopBits = stop_bit;
            SerialHelper.serial_port.Parity = uparity;
            SerialHelper.serial_port.DataBits = _dataBits;//默认设置为8
        }
        catch
        {
        }
        string str_debug = "更改串口配置：," + serial_port.BaudRate.ToString() + "," + stop_bit.ToString() + "," + uparity.ToString() + "," + _dataBits.ToString();
        DebugWrite(str_debug);
    }

    /// <summary>
    /// 打开串口
    /// </summary>
    /// <returns></returns>
    public static bool OpenSerialPort(string Comx, int uBaud, StopBits stop_bit, Parity uparity, int data_bits)
    {
        bool result = false;
        // PortName cannot be changed while the port is open, so an open port is closed first.
        if (SerialHelper.serial_port.IsOpen)
        {
            SerialHelper.serial_port.Close();
        }
        // These assignments sit outside the try blocks, so an invalid port name or setting throws
        // to the caller instead of returning false.
        SerialHelper.serial_port.PortName = Comx;
        SerialHelper.serial_port.BaudRate = uBaud;
        SerialHelper.serial_port.StopBits = stop_bit;
        SerialHelper.serial_port.Parity = uparity;
        SerialHelper.serial_port.DataBits = data_bits;
        try
        {

            if (SerialHelper.serial_port.IsOpen)
            {
                SerialHelper.serial_port.Close();
            }
            //端口打开
            try {
                // A failed Open, for example on a port in use or absent, is reported as false
                // rather than thrown.
                SerialHelper.serial_port.Open();
                result = true;
            }
            catch {
                result = false;
            }
        }
        catch
        {
            result = false;
        }
        string str_debug = result ? "成功" : "失败";
        str_debug = "打开串口：" + Comx + "," + serial_port.BaudRate.ToString() + "," + serial_port.StopBits.ToString() + "," + serial_port.Parity.ToString() + "," + serial_port.DataBits.ToString() + "--->" + str_debug;
        DebugWrite(str_debug);
        return result;




    }


    /// <summary>
    /// 关闭串口
    /// </summary>
    /// <returns></returns>
    public static void CloseSerialPort()
    {
        // 关闭串口
        try
        {
            // Close errors are swallowed, and the log line is written either way.
            SerialHelper.serial_port.Close();

        }
        catch { }
        DebugWrite("关闭串口");
    }

    /// <summary>
    /// 发送信息
    /// </summary>
    /// <param name="message">信息字节</param>
    /// <returns></returns>
    public static bool SendMessage(byte[] message)
    {

        // Only IOException is turned into false; other exceptions from Write reach the caller.
        if (SerialHelper.serial_port.IsOpen)
        {
            try
            {
                //发送
                SerialHelper.serial_port.Write(message, 0, message.Length);
                return true;
            }
            catch (System.IO.IOException ex)
            {
                Console.WriteLine(ex);
                return false;
            }
        }
        else
        {
            return false;
        }



    }

    /// <summary>
    /// Discards bytes received but not yet read.
    /// </summary>
    public static void Clear() {
        serial_port.DiscardInBuffer();
    }

    /// <summary>
    /// 接收信息
    /// </summary>
    /// <returns></returns>
    public static byte[] ReceiveMessage(int delay_ms, int rev_len, byte[] send)
    {

        // Polls BytesToRead until one of three conditions is met: delay_ms elapses, the count
        // reaches rev_len, or the count stays unchanged for five polls 10 ms apart (about 50 ms of
        // silence) once at least send.Length bytes are present. With fewer than send.Length bytes,
        // the silence check never fires and only the timeout or length ends the wait.
        Stopwatch sp_timeout = new Stopwatch();
        int last_m_bytes = 0;
        int cont_c = 0;
        int cur_m_bytes = 0;//记录第一次接收的COUNT
        int send_avoid_cnt = 0;
        string re_str = "";
        bool ReadFlag = false;
        try
        {


            sp_timeout.Restart();
            while (sp_timeout.ElapsedMilliseconds < delay_ms && cur_m_bytes < rev_len)
            {


                // After the single in-loop read, the bytes already taken are added back, so
                // cur_m_bytes keeps counting everything received. This keeps both the rev_len test
                // and the silence test consistent.
                cur_m_bytes = SerialHelper.serial_port.BytesToRead + send_avoid_cnt; //第一次接收不受干扰的长度 
                byte[] arry_Msg = new byte[cur_m_bytes];


                if (!ReadFlag)
                {
                    // The port is read only once inside the loop, when the count first reaches
                    // rev_len. If that never happens, re_str stays empty and all data comes from
                    // the read after the loop.
                    if (cur_m_bytes >= rev_len)//达数据长度就开始读取
                    {

                        send_avoid_cnt = cur_m_bytes;
                        // 读取字节，原始读取数组
                        SerialHelper.serial_port.Read(arry_Msg, 0, cur_m_bytes);

                        // 转换成字符串输出
                        for (int i = 0; i < cur_m_bytes; i++)
                        {

                            re_str += arry_Msg[i].ToString("X2");
                        }
                        /*发送时可能发生读取，增加刷新数据*/
                        int len = send.Length > send_avoid_cnt ? send_avoid_cnt : send.Length;
                        for (int i = 0; i < len; i++)
                        {
                            if (send[i] != arry_Msg[i])
                                break;
                            // If the read began with the whole request, it is an echo, and rev_len
                            // grows by the request length so the loop keeps waiting for the real
                            // reply. With an 8-byte request and rev_len 7, eight echoed bytes
                            // raise the target to 15.
                            if (i == len - 1) {
                                rev_len += send.Length;
                            }
                        }
                        ReadFlag = true;
                    }
                }

                if (last_m_bytes == cur_m_bytes && cur_m_bytes >= send.Length)
                {
                    cont_c++;
                    if (cont_c >= 5)
                    {
                        break;
                    }
                    else
                    {
                        Thread.Sleep(10);
                    }
                }
                else
                {
                    //如果不相等则再次读取数据长度
                    cont_c = 0;
                    last_m_bytes = cur_m_bytes;
                }
            }

            sp_timeout.Stop();
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex);
        }


        try
        {

            // The hex text of the in-loop read is turned back into bytes. Any exception in this
            // part returns an empty array.
            byte[] re_byte = StrToHexByte(re_str);
            // Collects anything that arrived after the in-loop read and appends it after those
            // bytes. With nothing pending no read is made (Mono blocks on a zero-byte read).
            cur_m_bytes = SerialHelper.serial_port.BytesToRead;
            byte[] arry_Msg = new byte[cur_m_bytes];
            if (cur_m_bytes > 0) SerialHelper.serial_port.Read(arry_Msg, 0, cur_m_bytes);
            //取两流的和给byte
            byte[] re_byte_add = new byte[re_byte.Length + arry_Msg.Length];
            for (int i = 0; i < re_byte_add.Length; i++)
            {
                if (i < re_byte.Length)
                {
                    re_byte_add[i] = re_byte[i];
                }
                else
                {
                    re_byte_add[i] = arry_Msg[i - re_byte.Length];
                }
            }

            return re_byte_add;
        }
        catch
        {
            return new byte[0];
        }

    }

    /// <summary>
    /// 从机接受专用
    /// </summary>
    /// <param name="delay_ms"></param>
    /// <returns></returns>
    public static byte[] SlaveReceiveMessage(int delay_ms)
    {

        // Returns whatever arrives without a length target. It stops when the count is unchanged
        // for five polls 10 ms apart, or when delay_ms passes, then reads the whole count. If
        // nothing arrives, the count stays 0 and an empty array comes back after about 50 ms.
        Stopwatch sp_timeout = new Stopwatch();
        int last_m_bytes = 0;
        int cont_c = 0;
        int cur_m_bytes = 0;//记录第一次接收的COUNT
        last_m_bytes = cur_m_bytes;
        try
        {
            sp_timeout.Restart();

            while (sp_timeout.ElapsedMilliseconds < delay_ms)
            {
                cur_m_bytes = SerialHelper.serial_port.BytesToRead; //第一次接收不受干扰的长度 
                if (last_m_bytes == cur_m_bytes)
                {
                    cont_c++;
                    if (cont_c >= 5)
                    {
                        break;
                    }
                    else
                    {
                        Thread.Sleep(10);
                    }
                }
                else
                {
                    last_m_bytes = cur_m_bytes;
                    cont_c = 0;
                }
            }


            byte[] arry_Msg = new byte[cur_m_bytes];
            SerialHelper.serial_port.Read(arry_Msg, 0, cur_m_bytes);
            return arry_Msg;




        }
        catch
        {
            // After an exception it waits 5 ms, then reads the last seen count outside any try.
            Thread.Sleep(5);

        }

        byte[] arry_Msg2 = new byte[cur_m_bytes];
        SerialHelper.serial_port.Read(arry_Msg2, 0, cur_m_bytes);
        return arry_Msg2;


    }


    /// <summary>
    /// ascii字符串转byte
    /// </summary>
    /// <param name="hexString"></param>
    /// <returns></returns>
    static byte[] StrToHexByte(string hexString)
    {

        // Spaces are removed first. An odd-length string gets a trailing space so the pair loop
        // covers every character. A pair that Convert.ToByte rejects shows a localized message box
        // and stops, leaving the remaining bytes zero. Text built by ReceiveMessage has two hex
        // digits per byte, so its length is always even.
        hexString = hexString.Replace(" ", "");
        if ((hexString.Length % 2) != 0)
        {
            hexString += " ";

        }

        byte[] returnBytes = new byte[hexString.Length / 2];

        for (int i = 0; i < returnBytes.Length; i++)
        {
            try
            {
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            catch
            {
                MessageBox.Show(csv.Language.GetLanguage("请输入正确的16进制数据"));
                break;
            }

        }
        return returnBytes;
    }

    /// <summary>
    /// 字节数转ascii字符串
    /// </summary>
    /// <param name="bytes"></param>
    /// <returns></returns>
    static string byteToHexStr(byte[] bytes)
    {
        // Each byte becomes two uppercase hex digits followed by a space, so {0x01, 0xAB} gives
        // "01 AB ". A null array gives an empty string.
        string returnStr = "";
        if (bytes != null)
        {
            for (int i = 0; i < bytes.Length; i++)
            {
                returnStr += bytes[i].ToString("X2");
                returnStr += ' ';
            }
        }
        return returnStr;
    }

    public static void DebugWrite(string txt_data)
    {
        try
        {
            // Appends the text with a time stamp to Debug\yyyy-MM-dd.txt under the startup folder.
            // Every failure is caught, so logging never throws to its caller.
            txt_data = txt_data + "-----" + DateTime.Now.ToString("HH:mm:ss:fff") + "\r\n";
            string dictory = Application.StartupPath + "\\Debug\\";
            //如果不存在，就创建Debug文件夹
            if (!Directory.Exists(dictory))

            {

                Directory.CreateDirectory(dictory);

            }
            //删除日志

            try
            {

                // Deletes only the files dated exactly 7, 8 and 9 days back, so a file older than
                // that stays if it was not removed on one of those days.
                for (int i = 7; i < 10; i++)
                {
                    string _path = dictory + DateTime.Now.AddDays(-i).ToString("yyyy-MM-dd") + ".txt";
                    if (System.IO.File.Exists(_path))
                    {
                        System.IO.File.Delete(_path);
                    }

                }
            }
            catch
            {

            }



            string file_path = dictory + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            //文件不存在,创建一个文件用来写日志报告；
            if (!System.IO.File.Exists(file_path))
            {
                // The handle from File.Create is disposed at once so the append below can open the
                // file.
                System.IO.File.Create(file_path).Dispose();

            }

            //往日志报告文件中追加数据
            System.IO.File.AppendAllText(file_path, txt_data);
        }
        catch
        {

        }
    }


}
/// <summary>
/// 接受消息对象
/// </summary>
public class MessageForm
{
    /// <summary>
    /// One finished exchange: the caller's label, the bytes written and the bytes received.
    /// </summary>
    public string command;
    public byte[] send_array;
    public byte[] rev_array;


    public void SetParam(string n_command, byte[] send, byte[] rev)
    {
        this.command = n_command;
        this.send_array = send;
        this.rev_array = rev;

    }
}
/// <summary>
/// 发送消息对象
/// </summary>
public class SendMessageForm
{
    /// <summary>
    /// One pending request; delay is the receive timeout in milliseconds passed to ReceiveMessage.
    /// </summary>
    public string command;
    public int delay;
    public byte[] send_array;

    public void SetParam(string n_command, int n_delay, byte[] array)
    {
        this.command = n_command;
        this.delay = n_delay;
        this.send_array = array;
    }
}
/// <summary>
/// 接受消息对象
/// </summary>
public class ReceiveMessageForm
{
    public string command;
    public byte[] rev_array;

    /// <summary>
    /// Stores both arguments into the fields.
    /// </summary>
    public void GetParam(string n_command, byte[] array)
    {
        this.command = n_command;
        this.rev_array = array;
    }
}
