/*
 * Uploads one test record to the MES as JSON. The caller sets Url, assigns the fields of the
 * shared PostData and calls Post. Post serializes PostData, sends it synchronously and keeps the
 * raw reply text, the parsed RevData and any error message. The Get methods then read that state.
 * Each Post call overwrites all three results.
 */
using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace EvlaRenMes
{
    /// <summary>
    /// MES 上传接口：把 PostData 以 JSON 形式 POST 到 Url，回复解析到 RevData
    /// </summary>
    public static class UploadDataApi
    {
        #region 数据

        /// <summary>
        /// 接口地址
        /// </summary>
        public static string Url = "";

        /// <summary>
        /// 待上传数据（共用一份，每次上传前由调用方逐项赋值）
        /// </summary>
        public static PostDataType PostData = new PostDataType();

        /// <summary>
        /// 服务器回复；未上传或回复无法解析时为 null
        /// </summary>
        public static RevDataType RevData = null;

        /// <summary>
        /// 回复原文
        /// </summary>
        private static string RevJson = "";

        /// <summary>
        /// 上传失败时的异常信息
        /// </summary>
        private static string PostErrorMessage = "";

        /// <summary>
        /// 超时时间(ms)
        /// </summary>
        private const int TimeOut = 5000;

        /// <summary>
        /// 上传数据，字段名即 JSON 键名
        /// </summary>
        public class PostDataType
        {
            /// <summary>
            /// Post does not reset PostData, so any field the caller leaves unassigned still holds
            /// the value from the previous upload.
            /// </summary>
            public double ZDY;
            public double SJRL;
            public double CMRL;
            public double ZDL;
            public double SYRL;
            public int XHCS;
            public double SOC;
            public double SOH;
            public double SOE;
            public double DY_MAX;
            public double DY_MIN;
            public double DY_DIFF;
            /// <summary>
            /// A null cell is still written as a JSON null under its key, because the serializer's
            /// default keeps null members.
            /// </summary>
            public double? DY1;
            public double? DY2;
            public double? DY3;
            public double? DY4;
            public double? DY5;
            public double? DY6;
            public double? DY7;
            public double? DY8;
            public double? DY9;
            public double? DY10;
            public double? DY11;
            public double? DY12;
            public double? DY13;
            public double? DY14;
            public double? DY15;
            public double? DY16;
            public double? DY17;
            public double? DY18;
            public double? DY19;
            public double? DY20;
            public double? DY21;
            public double? DY22;
            public double? DY23;
            public double? DY24;
            public double? DY25;
            public double? DY26;
            public double? DY27;
            public double? DY28;
            public double? DY29;
            public double? DY30;
            public double? DY31;
            public double? DY32;
            public int? WD1;
            public int? WD2;
            public int? WD3;
            public int? WD4;
            public int? WD5;
            public int? WD6;
            public int? WD7;
            public int? WD8;
            public string CREATE_NAME;
            public string CREATE_TIME;
            public string SN;
            public string RJBB;
            public string WO;
            public string NG_MSG;
        }

        /// <summary>
        /// 服务器回复
        /// </summary>
        public class RevDataType
        {
            /// <summary>
            /// Stays false when the reply JSON has no result key.
            /// </summary>
            public bool result;
        }

        #endregion

        #region 接口

        /// <summary>
        /// 以 JSON POST 上传数据；收到成功的 HTTP 回复返回 true（数据是否被接收看 RevData.result）
        /// </summary>
        public static bool Post()
        {
            // Results are cleared first so that no getter can show data from an earlier upload
            // after this one fails.
            RevData = null;
            RevJson = "";
            PostErrorMessage = "";
            try
            {
                // A new client is created and disposed on every call, with its own 5000 ms
                // timeout.
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromMilliseconds(TimeOut);
                    StringContent content = new StringContent(GetPostJson(), Encoding.UTF8, "application/json");
                    // .Result blocks the calling thread until a reply arrives or the timeout
                    // fires. A timeout surfaces as an exception and ends in the catch below.
                    HttpResponseMessage response = client.PostAsync(Url, content).Result;
                    // The body is read before the status check, so after an HTTP error status
                    // RevJson still holds the server's reply while Post returns false.
                    RevJson = response.Content.ReadAsStringAsync().Result;
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception ex)
            {
                // GetBaseException unwraps the AggregateException raised by .Result, so the stored
                // message is that of the underlying network or timeout error.
                PostErrorMessage = ex.GetBaseException().Message;
                return false;
            }

            // 回复不是有效 JSON 时 RevData 保持 null
            try
            {
                // An empty body deserializes to null, and malformed JSON throws and is caught. In
                // both cases Post still returns true, so callers must check RevData for null
                // before reading result.
                RevData = JsonConvert.DeserializeObject<RevDataType>(RevJson);
            }
            catch
            {
                RevData = null;
            }
            return true;
        }

        /// <summary>
        /// 接口地址
        /// </summary>
        public static string GetApi()
        {
            return Url;
        }

        /// <summary>
        /// 上传数据的 JSON
        /// </summary>
        public static string GetPostJson()
        {
            return JsonConvert.SerializeObject(PostData);
        }

        /// <summary>
        /// 回复原文
        /// </summary>
        public static string GetRevJson()
        {
            return RevJson;
        }

        /// <summary>
        /// 上传失败的原因
        /// </summary>
        public static string GetPostErrorMessage()
        {
            return PostErrorMessage;
        }

        #endregion
    }
}
