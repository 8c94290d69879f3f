// CAN 链路：待 CAN 适配器接入（见 CAN 议题），当前无应答
using System;
using System.Collections.Generic;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// CAN 收发（SerialHelper.SendMessageNow 的 CAN 对应）
    /// </summary>
    public static class CanHelper
    {
        /// <summary>
        /// 发送一帧并等待应答
        /// </summary>
        /// <param name="addr">地址</param>
        /// <param name="cmd">命令帧</param>
        /// <param name="delay">超时时间(ms)</param>
        /// <returns>应答数据；空数组表示无应答</returns>
        public static byte[] SendData(int addr, byte[] cmd, int delay)
        {
            return new byte[0];
        }

        /// <summary>
        /// 发送一帧并收集多个设备的应答
        /// </summary>
        /// <param name="addr">地址</param>
        /// <param name="cmd">命令帧</param>
        /// <param name="delay">超时时间(ms)</param>
        /// <returns>(应答地址, 应答数据) 列表；空列表表示无应答</returns>
        public static List<Tuple<int, byte[]>> SendDataBatch(int addr, byte[] cmd, int delay)
        {
            return new List<Tuple<int, byte[]>>();
        }
    }
}
