// 电池管理板（设备）替身的一部分，供测试和 README 的启动命令使用。
// 命令处理表：每个文件用带 [Handlers] 的静态 Register() 往表里登记 命令 → 处理函数，
// 新增一族命令只需新增一个文件。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BmsBoard
{
    /// <summary>一条 EF 请求（已按地址找到包）</summary>
    class EfReq
    {
        public Board Board;
        public Pack Pack;
        public byte Addr;
        public byte Cmd;
        public byte[] Data;
        /// <summary>应答写出之后执行（如 0x07 改地址）</summary>
        public Action After;
        public int Len { get { return Data.Length; } }
        public byte this[int i] { get { return Data[i]; } }
        public bool Is(byte first) { return Data.Length > 0 && Data[0] == first; }
    }

    class EfReply
    {
        public byte Flag;
        public byte[] Data;
        public static EfReply Ok(params byte[] data) { return new EfReply { Flag = 0, Data = data ?? new byte[0] }; }
        public static EfReply Ok(List<byte> data) { return Ok(data.ToArray()); }
        /// <summary>有效帧但拒绝（FLAG≠0）</summary>
        public static EfReply Refuse(byte flag = 1) { return new EfReply { Flag = flag, Data = new byte[0] }; }
    }

    /// <summary>一条 YD/T1363 请求</summary>
    class YdReq
    {
        public Board Board;
        public Pack Pack;
        public byte Ver, Adr, Cid1, Cid2;
        public byte[] Info;
    }

    class YdReply
    {
        public byte Rtn;
        public byte[] Info;
        /// <summary>INFO 以原始字节发送（CID2=0x51）</summary>
        public bool AsciiInfo;
        public static YdReply Ok(byte[] info) { return new YdReply { Info = info }; }
    }

    delegate EfReply EfHandler(EfReq r);
    delegate YdReply YdHandler(YdReq r);

    [AttributeUsage(AttributeTargets.Method)]
    class HandlersAttribute : Attribute { }

    static class Handlers
    {
        public static readonly Dictionary<byte, EfHandler> Ef = new Dictionary<byte, EfHandler>();
        public static readonly Dictionary<byte, YdHandler> Yd = new Dictionary<byte, YdHandler>();
        /// <summary>stdin 控制命令：名字 → (板, 参数) → 输出（null 表示 "ok"）</summary>
        public static readonly Dictionary<string, Func<Board, string[], string>> Control = new Dictionary<string, Func<Board, string[], string>>();

        /// <summary>调用所有 [Handlers] 静态方法登记命令</summary>
        public static void RegisterAll()
        {
            var methods = typeof(Handlers).Assembly.GetTypes()
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(m => m.GetCustomAttributes(typeof(HandlersAttribute), false).Length > 0);
            foreach (var m in methods) m.Invoke(null, null);
        }
    }
}
