/*
 * Supports a battery test station form. Static Task flags hand jobs to its background thread,
 * BmsModeChange rebuilds parts of the UI when the BMS mode or the user company changes, and
 * GetErrorState names a pack's active alarms, protections and faults. After a test, the HdTestData
 * results are appended as one row to a dated Excel workbook and posted as JSON to an MES server,
 * whose exchanges are logged to a dated text file. Today's OK and NG totals are kept in a small
 * XML file. The Excel row and the MES record share one pass rule: an item fails only if it is
 * enabled, has been tested and is not OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using Application = System.Windows.Forms.Application;
using System.Xml;
using Newtonsoft.Json;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace BMS_TOOL
{
    public partial class Form_ZaldaTiaTest : System.Windows.Forms.Form
    {
        /// <summary>
        /// 页面任务标志（静态，后台线程读取）
        /// </summary>
        public class Task
        {
            /// <summary>
            /// Each flag queues one job for the background thread that reads them.
            /// </summary>
            public static bool IsGetBatID = false;
            public static bool IsSetBatID = false;
            public static bool IsChangeCompany = false;
            public static bool IsSuperPermissions = false;
            public static bool IsGetDtuIP = false;
            public static bool IsSetDtuIP = false;
            public static bool IsGetFunc = false;
            public static bool IsSetFunc = false;
            public static bool IsDtuTest = false;
            public static bool IsDtuTestTime = false;
            public static bool IsSleep = false;
            public static bool IsTestGo = false;
        }

        #region 模式切换
        /// <summary>
        /// BMS模式变化时重建DTU信息表，用户公司变化时重建界面
        /// </summary>
        private void BmsModeChange()
        {
            // The Last values are updated before the UI work is queued, so a repeated call sees no
            // change; Invoke runs the rebuild on the UI thread.
            if (BmsData.BmsMode != LastBmsMode)
            {
                LastBmsMode = BmsData.BmsMode;
                this.Invoke(new EventHandler(delegate
                {
                    InitDataGridViewDtuInfo(LastBmsMode);
                }));
            }
            if (EnrollInfo.UserCompany != LastUserCompany)
            {
                LastUserCompany = EnrollInfo.UserCompany;
                this.Invoke(new EventHandler(delegate
                {
                    InitInterface();
                }));
            }
        }
        #endregion

        #region BMS状态
        /// <summary>
        /// 电池的告警、保护、故障名称，以"、"连接；无异常时为""
        /// </summary>
        private string GetErrorState(int pack_addr)
        {
            // Alarms come first, then protections, then faults; an empty list joins to an empty
            // string.
            List<string> list = new List<string>();
            list.AddRange(BmsData.Pack[pack_addr].State.GetTypeState("告警"));
            list.AddRange(BmsData.Pack[pack_addr].State.GetTypeState("保护"));
            list.AddRange(BmsData.Pack[pack_addr].State.GetTypeState("故障"));
            return string.Join("、", list);
        }
        #endregion

        #region 测试记录
        /// <summary>
        /// 测试记录保存到 Test Records\测试记录_日期.xlsx，每次测试一行：基本信息加每个测试项的结果
        /// </summary>
        private bool SaveExecel(DateTime start)
        {
            try
            {
                // CreateDirectory does nothing if the folder already exists. The file name uses
                // the test start date, so all tests started on one day share one workbook.
                string dir = Path.Combine(Application.StartupPath, "Test Records");
                Directory.CreateDirectory(dir);
                string path = Path.Combine(dir, "测试记录_" + start.ToString("yyyy-MM-dd") + ".xlsx");
                IWorkbook book;
                // The existing file is read fully into memory and its stream is closed, so the
                // same path can be recreated when saving below.
                if (File.Exists(path))
                {
                    using (FileStream fs = File.OpenRead(path))
                    {
                        book = new XSSFWorkbook(fs);
                    }
                }
                else
                {
                    book = new XSSFWorkbook();
                }
                ISheet sheet = book.GetSheet("测试记录") ?? book.CreateSheet("测试记录");

                // 样式属于工作簿，每次打开文件后重建
                FlagICellStyleInit = false;
                InitCellStyle(book);

                HdTestData.BmsDataClass data = HdTestData.BmsData;
                bool isOk = true;
                foreach (HdTestData.HdTestInfo info in HdTestData.ListHdTestItem)
                {
                    // The overall result is NG only when an item is enabled, has been tested and
                    // is not OK; enabled items that never ran, and disabled items, leave it OK.
                    isOk &= !(info.IsTest && info.IsHasTest && !info.IsOk);
                }
                List<string> head = new List<string> { "开始时间", "结束时间", "测试时长(s)", "电池编码", "模组编码", "BMS软件版本", "BMS硬件版本", "IMSI", "蜂鸣器", "测试结论" };
                List<string> value = new List<string> { data.StartTime.ToString("yyyy-MM-dd HH:mm:ss"), data.EndTime.ToString("yyyy-MM-dd HH:mm:ss"), data.TestTime.ToString(), data.BatId, data.ModuleId, data.BmsSoftVersion, data.BmsHardVersion, data.IMSI, data.BuzzerState, isOk ? "OK" : "NG" };
                // Ten fixed columns come first, and the last of them (index 9) is the conclusion;
                // item n then lands in column 10+n, in ListHdTestItem order.
                int fixedCount = head.Count;
                foreach (HdTestData.HdTestInfo info in HdTestData.ListHdTestItem)
                {
                    head.Add(info.Item);
                    // Items that are not enabled, or not yet tested, get an empty cell.
                    value.Add((info.IsTest && info.IsHasTest) ? info.Result : "");
                }

                // 新文件先写表头
                if (sheet.GetRow(0) == null)
                {
                    // The header is written only once, from the item list of the first test saved
                    // to that file.
                    IRow headRow = sheet.CreateRow(0);
                    for (int i = 0; i < head.Count; i++)
                    {
                        headRow.CreateCell(i).SetCellValue(head[i]);
                        headRow.GetCell(i).CellStyle = cellStyle[0];
                        sheet.SetColumnWidth(i, 20 * 256);
                    }
                }
                // With only the header present, LastRowNum is 0, so the first record goes into row
                // 1.
                IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
                for (int i = 0; i < value.Count; i++)
                {
                    ICell cell = row.CreateCell(i);
                    cell.SetCellValue(value[i] ?? "");
                    cell.CellStyle = cellStyle[1];
                    if (i == fixedCount - 1)
                    {
                        cell.CellStyle = isOk ? cellStyle[2] : cellStyle[3];
                    }
                    else if (i >= fixedCount)
                    {
                        HdTestData.HdTestInfo info = HdTestData.ListHdTestItem[i - fixedCount];
                        // Disabled items are grey and tested items green or red; enabled but
                        // untested items keep the plain white style.
                        if (!info.IsTest)
                        {
                            cell.CellStyle = cellStyle[4];
                        }
                        else if (info.IsHasTest)
                        {
                            cell.CellStyle = info.IsOk ? cellStyle[2] : cellStyle[3];
                        }
                    }
                }

                // FileMode.Create truncates the file and rewrites the whole workbook, old rows
                // included.
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    book.Write(fs);
                }
                return true;
            }
            catch
            {
                //文件被占用等
                return false;
            }
        }

        /// <summary>
        /// 单元格样式：0表头，1普通，2通过(绿)，3失败(红)，4未启用(灰)
        /// </summary>
        private void InitCellStyle(IWorkbook book)
        {
            if (FlagICellStyleInit)
            {
                return;
            }
            // Style i takes color[i]: header grey, normal white, pass green, fail rose, disabled
            // darker grey; only the header gets a bold font.
            short[] color = { IndexedColors.Grey25Percent.Index, IndexedColors.White.Index, IndexedColors.LightGreen.Index, IndexedColors.Rose.Index, IndexedColors.Grey40Percent.Index };
            for (int i = 0; i < cellStyle.Length; i++)
            {
                cellStyle[i] = book.CreateCellStyle();
                cellStyle[i].BorderTop = BorderStyle.Thin;
                cellStyle[i].BorderBottom = BorderStyle.Thin;
                cellStyle[i].BorderLeft = BorderStyle.Thin;
                cellStyle[i].BorderRight = BorderStyle.Thin;
                cellStyle[i].Alignment = HorizontalAlignment.Center;
                cellStyle[i].FillForegroundColor = color[i];
                cellStyle[i].FillPattern = FillPattern.SolidForeground;
            }
            IFont font = book.CreateFont();
            font.IsBold = true;
            cellStyle[0].SetFont(font);
            FlagICellStyleInit = true;
        }
        #endregion

        #region MES
        /// <summary>
        /// MES回复
        /// </summary>
        private class MesReply
        {
            /// <summary>
            /// Json.NET fills these from the reply and by default matches property names without
            /// regard to case, so "Result" also lands here.
            /// </summary>
            public bool result;
            public string message;
        }

        /// <summary>
        /// 以JSON POST到MES，请求和回复记入log；连接失败或回复无法解析时返回null
        /// </summary>
        private MesReply MesPost(string url, object data, ref string log)
        {
            // Anonymous objects serialize with their property names as the JSON keys.
            string json = JsonConvert.SerializeObject(data);
            log += "url:" + url + "------" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n";
            log += "POST:\r\n" + json + "\r\n";
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromMilliseconds(5000);
                    // .Result blocks the calling thread until a reply arrives or the 5 s timeout
                    // passes. The HTTP status code isn't checked, so any body is parsed.
                    HttpResponseMessage response = client.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json")).Result;
                    string rev = response.Content.ReadAsStringAsync().Result;
                    log += "回复:\r\n" + rev + "\r\n";
                    // A body that isn't valid JSON throws here, so the method returns null; a
                    // literal null body also gives null.
                    return JsonConvert.DeserializeObject<MesReply>(rev);
                }
            }
            catch (Exception ex)
            {
                // GetBaseException unwraps the AggregateException that .Result raises, so the log
                // holds the underlying message, such as a timeout or a refused connection.
                log += "POST错误:" + ex.GetBaseException().Message + "\r\n";
                return null;
            }
        }

        /// <summary>
        /// 上传MES的测试记录：电池编码、模组编码、工单、测试员、开始时间、结论和已测项目的结果
        /// </summary>
        private object GetMesRecord(DateTime start)
        {
            // Only enabled and tested items are listed. Failing names are joined with "/", so
            // failures A and B give NG_MSG "A/B" and RESULT "NG".
            List<object> items = new List<object>();
            string ng = "";
            foreach (HdTestData.HdTestInfo info in HdTestData.ListHdTestItem)
            {
                if (info.IsTest && info.IsHasTest)
                {
                    items.Add(new { NAME = info.Item, RESULT = info.Result, PASS = info.IsOk });
                    ng += info.IsOk ? "" : info.Item + "/";
                }
            }
            // These property names become the JSON field names sent to the MES.
            return new
            {
                SN = HdTestData.BmsData.BatId,
                MODULE_SN = HdTestData.BmsData.ModuleId,
                WO = HdTestData.Standrds.WorkOrderNumber,
                CREATE_NAME = HdTestData.Standrds.TestControler,
                CREATE_TIME = start.ToString("yyyy-MM-dd HH:mm:ss"),
                RESULT = ng == "" ? "OK" : "NG",
                NG_MSG = ng.TrimEnd('/'),
                ITEMS = items
            };
        }

        /// <summary>
        /// 工序校验：向MES地址下的 check 询问本电池能否进入本工位，允许时返回"校验成功"，否则返回原因
        /// </summary>
        private string GfMesProcessCheck()
        {
            if (string.IsNullOrEmpty(HdTestData.Standrds.MesFilePath))
            {
                return "未设置MES地址";
            }
            string log = "";
            // "/check" is appended to the MES base address after any trailing slash is trimmed, so
            // a base ending in "/" doesn't produce a double slash.
            MesReply reply = MesPost(HdTestData.Standrds.MesFilePath.TrimEnd('/') + "/check",
                new { SN = HdTestData.BmsData.BatId, MODULE_SN = HdTestData.BmsData.ModuleId, WO = HdTestData.Standrds.WorkOrderNumber }, ref log);
            // The log is written even when no reply came, so failed requests are recorded too.
            LogWrite(log);
            if (reply == null)
            {
                return "MES无回复";
            }
            // A refusal without a message falls back to a generic text; otherwise the server's
            // message is returned as the reason.
            return reply.result ? "校验成功" : (string.IsNullOrEmpty(reply.message) ? "校验失败" : reply.message);
        }

        /// <summary>
        /// 上传测试结果：未设置MES地址返回"不上传"，MES接收返回"上传成功"，否则返回原因
        /// </summary>
        private string GfMesHandle()
        {
            if (string.IsNullOrEmpty(HdTestData.Standrds.MesFilePath))
            {
                return "不上传";
            }
            string log = "";
            // The start time comes from HdTestData here, while SaveBrivaDorMES takes it as a
            // parameter.
            MesReply reply = MesPost(HdTestData.Standrds.MesFilePath, GetMesRecord(HdTestData.BmsData.StartTime), ref log);
            LogWrite(log);
            if (reply == null)
            {
                return "MES无回复";
            }
            return reply.result ? "上传成功" : (string.IsNullOrEmpty(reply.message) ? "上传失败" : reply.message);
        }

        /// <summary>
        /// 上传测试结果，MES接收时返回true
        /// </summary>
        private bool SaveBrivaDorMES(DateTime start)
        {
            if (string.IsNullOrEmpty(HdTestData.Standrds.MesFilePath))
            {
                return false;
            }
            string log = "";
            MesReply reply = MesPost(HdTestData.Standrds.MesFilePath, GetMesRecord(start), ref log);
            LogWrite(log);
            // A missing address, no reply and a refusal all return false, so callers can't tell
            // them apart.
            return reply != null && reply.result;
        }

        /// <summary>
        /// MES日志：追加到 Test Records\MES日志_日期.txt
        /// </summary>
        private void LogWrite(string text)
        {
            string dir = Path.Combine(Application.StartupPath, "Test Records");
            Directory.CreateDirectory(dir);
            // The file is named by the current date, not the test start date. AppendAllText
            // creates the file if needed, and I/O errors aren't caught here.
            File.AppendAllText(Path.Combine(dir, "MES日志_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt"), text + "\r\n", Encoding.UTF8);
        }
        #endregion

        #region 今日统计
        /// <summary>
        /// 今日统计文件，与注册信息同目录
        /// </summary>
        private string TodayCountPath
        {
            get { return Path.Combine(PublicTask.SysInfoPath, "Today_Count.xml"); }
        }

        /// <summary>
        /// 读取今日OK/NG数量；文件不是今天的则从0开始
        /// </summary>
        private void InitTodayCount()
        {
            Today = DateTime.Now.ToString("yyyy-MM-dd");
            // The counts are zeroed first, so a missing or unreadable file, a missing node or a
            // file from another day all leave them at 0.
            TodayPassCount = 0;
            TodayNGCount = 0;
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(File.ReadAllText(TodayCountPath));
                XmlElement node = (XmlElement)xml.SelectSingleNode("TodayCount");
                if (node.GetAttribute("日期") == Today)
                {
                    TodayPassCount = int.Parse(node.GetAttribute("OK"));
                    TodayNGCount = int.Parse(node.GetAttribute("NG"));
                }
            }
            catch
            {
                //无统计文件
            }
        }

        /// <summary>
        /// 保存今日OK/NG数量（每次测试结束后在界面线程调用）；跨天后只计刚结束的这一次
        /// </summary>
        private void SaveTodayCount()
        {
            if (DateTime.Now.ToString("yyyy-MM-dd") != Today)
            {
                Today = DateTime.Now.ToString("yyyy-MM-dd");
                // On a new day, the counts restart from just this test, judged by the result label
                // reading exactly "OK", and the count label is refreshed to match; on the same
                // day, the counts are saved as they stand.
                bool isOk = label_hd_result.Text == "OK";
                TodayPassCount = isOk ? 1 : 0;
                TodayNGCount = isOk ? 0 : 1;
                label_todayCount.Text = "今日统计: OK:" + TodayPassCount.ToString() + "   NG:" + TodayNGCount.ToString();
            }
            // The whole file is rewritten each time with a single TodayCount element, and Save
            // exceptions aren't caught here.
            XmlDocument xml = new XmlDocument();
            XmlElement node = xml.CreateElement("TodayCount");
            node.SetAttribute("日期", Today);
            node.SetAttribute("OK", TodayPassCount.ToString());
            node.SetAttribute("NG", TodayNGCount.ToString());
            xml.AppendChild(node);
            xml.Save(TodayCountPath);
        }
        #endregion
    }
}
