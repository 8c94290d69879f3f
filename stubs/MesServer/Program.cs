// 工厂 MES 服务器的替身（真实的 MES 在工厂内网，这里拿不到），供测试和 README 的启动命令使用。
// 在 127.0.0.1 上监听 HTTP，收程序的测试结果上传和工序校验，记住收到的内容并据此回答：
//   POST <地址>check  {"SN":...}        工序校验：SN 已知 → {"result":true,"message":"校验成功"}，否则 result=false 和原因
//   POST <地址>其他路径 {"SN":...,...}    上传：SN 非空 → 记下该 SN，{"result":true,"message":"上传成功"}；
//                                        SN 为空 → {"result":false,"message":"SN为空，拒收"}
// 启动：mono MesServer.exe [端口]（不给端口时取一个空闲端口）。标准输出第一行为 "url http://127.0.0.1:端口/mes/"，
// 程序里的 MES地址（HdTestData.Standrds.MesFilePath）填这个地址；此后每收到一个请求输出一行 "check <JSON>" 或 "upload <JSON>"。
// 标准输入命令：known <SN>（把 SN 记为已知，工序校验可通过）；quit（退出）。
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MesServer
{
    static class Program
    {
        /// <summary>已知的 SN：上传被接收的和 known 命令给的</summary>
        static readonly HashSet<string> Known = new HashSet<string>();

        static readonly object Gate = new object();

        static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : FreePort();
            string url = "http://127.0.0.1:" + port + "/mes/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Console.OutputEncoding = new UTF8Encoding(false);
            Output("url " + url);

            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (HttpListenerException)
                    {
                        return;     // quit 后停止监听
                    }
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            }) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] cmd = line.Trim().Split(new[] { ' ' }, 2);
                if (cmd[0] == "known" && cmd.Length == 2)
                {
                    lock (Gate) Known.Add(cmd[1].Trim());
                    Output("ok");
                }
                else if (cmd[0] == "quit")
                {
                    break;
                }
            }
            listener.Stop();
            return 0;
        }

        static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static void Output(string text)
        {
            lock (Gate)
            {
                Console.WriteLine(text);
                Console.Out.Flush();
            }
        }

        static void Handle(HttpListenerContext context)
        {
            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            bool isCheck = context.Request.Url.AbsolutePath.TrimEnd('/').EndsWith("/check");
            object reply;
            JObject data = null;
            try
            {
                data = JObject.Parse(body);
            }
            catch (JsonException)
            {
            }
            string sn = data == null ? "" : (string)data["SN"] ?? "";
            Output((isCheck ? "check " : "upload ") + (data == null ? body.Replace("\n", " ") : data.ToString(Formatting.None)));

            if (data == null)
            {
                reply = new { result = false, message = "数据格式错误" };
            }
            else if (isCheck)
            {
                bool known;
                lock (Gate) known = Known.Contains(sn);
                reply = known ? new { result = true, message = "校验成功" } : new { result = false, message = "工序校验失败：未知SN " + sn };
            }
            else if (sn.Trim() == "")
            {
                reply = new { result = false, message = "SN为空，拒收" };
            }
            else
            {
                lock (Gate) Known.Add(sn);
                reply = new { result = true, message = "上传成功" };
            }

            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
