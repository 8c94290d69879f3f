/*
 * Carries the serial command frames over CAN through the native VCI adapter library, always on
 * device index 0 and channel 0. Open turns the baud text into bit timing, then opens, initialises
 * and starts the adapter, and records DevType and isOpen for every later call. SendData and
 * SendDataBatch both run Exchange. Exchange drains stale frames, sends the segments produced by
 * Split, and reassembles reply segments per source address until the last segment arrives or the
 * timeout ends. When the adapter is not open, Exchange returns an empty result.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindowsApplication1;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// CAN 收发（SerialHelper.SendMessageNow 的 CAN 对应），经 CAN 适配器的 VCI_* 接口。
    /// 帧约定：标准帧，请求 ID 0x600+地址（0xFF 为所有包），应答 ID 0x700+应答地址；
    /// 串口帧切成每段至多 7 字节，data[0] 为段头（bit7 最后一段，bit0~6 段序号模 128）。
    /// </summary>
    public static class CanHelper
    {
        #region 适配器接口
        /// <summary>
        /// 适配器接口库（libvcican.so；替身见 stubs/vcican）
        /// </summary>
        const string VciLib = "vcican";

        /// <summary>
        /// 一个 CAN 帧
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct CanFrame
        {
            /// <summary>
            /// Sequential layout with an 8-byte by-value array, so each element of a CanFrame[] can
            /// be passed directly to the native calls.
            /// </summary>
            public uint Id;
            public byte Len;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Data;
        }

        /// <summary>
        /// Open and Exchange treat a return of 1 from open, init and start as success.
        /// </summary>
        [DllImport(VciLib)]
        static extern uint VCI_OpenDevice(uint devType, uint devIndex, uint reserved);

        [DllImport(VciLib)]
        static extern uint VCI_InitCAN(uint devType, uint devIndex, uint canIndex, byte timing0, byte timing1);

        [DllImport(VciLib)]
        static extern uint VCI_StartCAN(uint devType, uint devIndex, uint canIndex);

        /// <summary>
        /// Returns the number of frames accepted; Exchange requires all of them.
        /// </summary>
        [DllImport(VciLib)]
        static extern uint VCI_Transmit(uint devType, uint devIndex, uint canIndex, [In] CanFrame[] frames, uint count);

        /// <summary>
        /// Returns how many frames were written into the buffer, waiting at most waitMs for the
        /// first one.
        /// </summary>
        [DllImport(VciLib)]
        static extern uint VCI_Receive(uint devType, uint devIndex, uint canIndex, [Out] CanFrame[] frames, uint size, int waitMs);

        [DllImport(VciLib)]
        static extern uint VCI_CloseDevice(uint devType, uint devIndex);
        #endregion

        #region 变量
        /// <summary>
        /// 请求帧 ID 基址（+目标地址）
        /// </summary>
        const uint RequestId = 0x600;

        /// <summary>
        /// 应答帧 ID 基址（+应答地址）
        /// </summary>
        const uint ReplyId = 0x700;

        /// <summary>
        /// 设备类型（设备索引和 CAN 通道都用 0）
        /// </summary>
        static uint DevType;

        /// <summary>
        /// Set only after a full open, init and start succeeds; Exchange does nothing while it is
        /// false.
        /// </summary>
        static bool isOpen = false;
        #endregion

        #region 打开关闭
        /// <summary>
        /// 打开适配器
        /// </summary>
        /// <param name="devType">设备类型</param>
        /// <param name="baudRate">波特率文字，如 "250K"</param>
        /// <returns>是否成功</returns>
        public static bool Open(CanDeviceType devType, string baudRate)
        {
            // Any device that is already open is released first, so calling Open again reopens
            // cleanly.
            Close();
            CanBaudRate rate;
            // The text must match an enum member after "BAUD_" is prefixed, case-sensitively; for
            // example "250K" becomes BAUD_250K.
            if (!Enum.TryParse("BAUD_" + baudRate, out rate))
            {
                return false;
            }
            DevType = (uint)devType;
            if (VCI_OpenDevice(DevType, 0, 0) != 1)
            {
                return false;
            }
            // 位定时：高字节 BTR0，低字节 BTR1
            if (VCI_InitCAN(DevType, 0, 0, (byte)((int)rate >> 8), (byte)rate) != 1 || VCI_StartCAN(DevType, 0, 0) != 1)
            {
                // If init or start fails, the device is closed again and isOpen stays false.
                VCI_CloseDevice(DevType, 0);
                return false;
            }
            isOpen = true;
            return true;
        }

        /// <summary>
        /// 关闭适配器
        /// </summary>
        public static void Close()
        {
            if (isOpen)
            {
                isOpen = false;
                VCI_CloseDevice(DevType, 0);
            }
        }
        #endregion

        #region 收发
        /// <summary>
        /// 发送一帧并等待应答
        /// </summary>
        /// <param name="addr">地址</param>
        /// <param name="cmd">命令帧</param>
        /// <param name="delay">超时时间(ms)</param>
        /// <returns>应答数据；空数组表示无应答</returns>
        public static byte[] SendData(int addr, byte[] cmd, int delay)
        {
            var ret = Exchange(addr, cmd, delay, false);
            // Only the first completed reply is used; in this mode Exchange returns as soon as it
            // has one.
            return ret.Count > 0 ? ret[0].Item2 : new byte[0];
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
            return Exchange(addr, cmd, delay, true);
        }

        /// <summary>
        /// 分段发出命令帧，在超时前收集并重组应答
        /// </summary>
        /// <param name="all">true 收到超时为止；false 收到 addr 的一帧应答即返回</param>
        static List<Tuple<int, byte[]>> Exchange(int addr, byte[] cmd, int delay, bool all)
        {
            var ret = new List<Tuple<int, byte[]>>();
            if (!isOpen)
            {
                return ret;
            }
            // Each receive call fetches at most 64 frames.
            var buf = new CanFrame[64];
            // 丢弃迟到的旧应答
            while (VCI_Receive(DevType, 0, 0, buf, (uint)buf.Length, 0) > 0)
            {
            }

            var frames = Split(addr, cmd);
            // A partial transmit returns an empty result with no retry.
            if (VCI_Transmit(DevType, 0, 0, frames, (uint)frames.Length) != frames.Length)
            {
                return ret;
            }

            // 各应答地址已收到的段
            var parts = new Dictionary<int, List<byte>>();
            var segs = new Dictionary<int, int>();
            // The deadline is absolute and the remaining time is recomputed every pass, so the
            // total wait never exceeds delay. A delay of 0 or less returns empty at once.
            DateTime end = DateTime.Now.AddMilliseconds(delay);
            while (true)
            {
                int left = (int)(end - DateTime.Now).TotalMilliseconds;
                if (left <= 0)
                {
                    break;
                }
                uint n = VCI_Receive(DevType, 0, 0, buf, (uint)buf.Length, left);
                for (int i = 0; i < n; i++)
                {
                    CanFrame f = buf[i];
                    // Masking off the low byte keeps only replies in the 0x700 block. For example,
                    // ID 0x705 passes with source 5, while request IDs such as 0x605 are dropped.
                    // A frame with Len 0 has no segment header and is dropped too.
                    if ((f.Id & ~0xFFu) != ReplyId || f.Len < 1)
                    {
                        continue;
                    }
                    int src = (int)(f.Id & 0xFF);
                    // Replies from other addresses are skipped only for a single-reply request to
                    // one specific address; broadcast (0xFF) and batch requests accept any source.
                    if (!all && addr != 0xFF && src != addr)
                    {
                        continue;
                    }
                    // segs counts the segments received per source, and the next expected sequence
                    // number is that count modulo 128.
                    int seq = f.Data[0] & 0x7F;
                    // 段序号不连续：丢掉该地址已收的段，序号 0 则重新开始
                    if (!parts.ContainsKey(src) || seq != (segs[src] & 0x7F))
                    {
                        parts.Remove(src);
                        if (seq != 0)
                        {
                            continue;
                        }
                        parts[src] = new List<byte>();
                        segs[src] = 0;
                    }
                    // Byte 0 is the segment header, so the payload is Data[1] through Data[Len-1].
                    for (int j = 1; j < f.Len; j++)
                    {
                        parts[src].Add(f.Data[j]);
                    }
                    segs[src]++;
                    if ((f.Data[0] & 0x80) != 0)
                    {
                        ret.Add(new Tuple<int, byte[]>(src, parts[src].ToArray()));
                        // Removing the entry lets a later reply from the same address start again
                        // at sequence 0; in batch mode one address can therefore appear more than
                        // once.
                        parts.Remove(src);
                        if (!all)
                        {
                            return ret;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 命令帧切成 CAN 帧：每段 7 字节，前加段头
        /// </summary>
        static CanFrame[] Split(int addr, byte[] cmd)
        {
            // The count is ceil(length/7), but at least 1. For example, a 20-byte command gives 3
            // frames carrying 7, 7 and 6 bytes, with headers 0x00, 0x01, 0x82 and Len 8, 8, 7. An
            // empty command still sends one frame with header 0x80 and Len 1.
            int count = Math.Max(1, (cmd.Length + 6) / 7);
            var frames = new CanFrame[count];
            for (int i = 0; i < count; i++)
            {
                int len = Math.Min(7, cmd.Length - i * 7);
                // addr is masked to one byte, so the broadcast address 0xFF sends on ID 0x6FF.
                frames[i] = new CanFrame { Id = RequestId | (uint)(addr & 0xFF), Len = (byte)(len + 1), Data = new byte[8] };
                // The sequence number wraps modulo 128, matching the receiver's check.
                frames[i].Data[0] = (byte)((i & 0x7F) | (i == count - 1 ? 0x80 : 0));
                Array.Copy(cmd, i * 7, frames[i].Data, 1, len);
            }
            return frames;
        }
        #endregion
    }
}
