/*
 * Uploads one battery pack's test result. It joins the names of the failed test items into one
 * slash-separated message, copies pack, cell-voltage and temperature readings from HdTestData into
 * UploadDataApi.PostData, posts them, and turns the reply into a status text. UploadDataApi
 * carries the request between steps. Url and PostData must be filled before GetApi, GetPostJson
 * and Post are called, and RevData is read only after Post returns true. A log entry is written
 * through LogWrite with the URL, the posted JSON and either the reply or the post error. Any
 * exception is shown in a message box instead.
 */
using System;
using System.Windows.Forms;
using EvlaRenMes;

namespace BMS_TOOL
{
    public partial class Form_ZaldaTiaTest : Form
    {
        /// <summary>
        /// Returns "上传成功" only when Post succeeds and the reply's result is true. When the reply's
        /// result is false, it returns the reply JSON so the caller can show the server's own text.
        /// In every other case, including a failed post, a null reply or an exception, it returns
        /// the initial "上传失败".
        /// </summary>
        private string EvlaRenMesHandle()
        {
            // This default is what the catch path and the post-failure and null-reply branches
            // return, because none of them reassign str.
            string str = "上传失败";
            try
            {
                #region 先计算待上传数据

                // The status item's Result starts the message. An empty Result adds nothing, so no
                // leading "/" appears. A value such as "A" becomes "A/".
                var wrong = HdTestData.HdTestItem("测试BMS状态").Result == ""
                    ? ""
                    : HdTestData.HdTestItem("测试BMS状态").Result + "/";
                // Only items with IsTest set count, and of those only the ones whose IsOk is false
                // add their name, in list order; the status item is already at the front. Example:
                // status "A" plus failed items "B" and "C" give "A/B/C/" before trimming.
                for (var t = 0; t < HdTestData.ListHdTestItem.Count; t++)
                {
                    if (HdTestData.ListHdTestItem[t].IsTest)
                    {
                        // The status item is skipped by Name, so its text is not added twice. The
                        // text appended for each failed item is its Item value, not its Name.
                        wrong += (HdTestData.ListHdTestItem[t].IsOk || HdTestData.ListHdTestItem[t].Name == "测试BMS状态") ? "" : HdTestData.ListHdTestItem[t].Item + "/";
                    }
                }

                // The guard keeps an empty message empty. Without it, Substring would get a length
                // of -1 and throw, landing in the catch path.
                if (wrong.Length > 0)
                    wrong = wrong.Substring(0, wrong.Length - 1);

                #endregion

                #region 上传数据到mes


                // The target address is the MesFilePath setting taken from the test standards.
                UploadDataApi.Url = HdTestData.Standrds.MesFilePath;
                UploadDataApi.PostData.ZDY = HdTestData.BmsData.PackVol;
                UploadDataApi.PostData.SJRL = HdTestData.BmsData.DesignCap;
                UploadDataApi.PostData.CMRL = HdTestData.BmsData.FullCap;
                UploadDataApi.PostData.ZDL = HdTestData.BmsData.PackCur;
                UploadDataApi.PostData.SYRL = HdTestData.BmsData.RCap;
                UploadDataApi.PostData.XHCS = HdTestData.BmsData.Cycle;
                UploadDataApi.PostData.SOC = HdTestData.BmsData.Soc;
                UploadDataApi.PostData.SOH = HdTestData.BmsData.Soh;
                UploadDataApi.PostData.SOE = HdTestData.BmsData.Soe;
                // The cell extremes and the spread are divided by 1000d, so an integer reading of
                // 3312 is sent as 3.312.
                UploadDataApi.PostData.DY_MAX = HdTestData.BmsData.Cell.MaxVol / 1000d;
                UploadDataApi.PostData.DY_MIN = HdTestData.BmsData.Cell.MinVol / 1000d;
                UploadDataApi.PostData.DY_DIFF = HdTestData.BmsData.Cell.DifVol / 1000d;
                // Each DYn is filled only when Cell.Num exceeds n-1. For Num = 16, DY1 to DY16 get
                // values and DY17 to DY32 stay null. At most 32 cells are sent. The cast to
                // double? comes before the division, so 3312 / 1000 yields 3.312 instead of
                // integer 3.
                UploadDataApi.PostData.DY1 = HdTestData.BmsData.Cell.Num <= 0
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[0] / 1000;
                UploadDataApi.PostData.DY2 = HdTestData.BmsData.Cell.Num <= 1
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[1] / 1000;
                UploadDataApi.PostData.DY3 = HdTestData.BmsData.Cell.Num <= 2
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[2] / 1000;
                UploadDataApi.PostData.DY4 = HdTestData.BmsData.Cell.Num <= 3
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[3] / 1000;
                UploadDataApi.PostData.DY5 = HdTestData.BmsData.Cell.Num <= 4
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[4] / 1000;
                UploadDataApi.PostData.DY6 = HdTestData.BmsData.Cell.Num <= 5
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[5] / 1000;
                UploadDataApi.PostData.DY7 = HdTestData.BmsData.Cell.Num <= 6
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[6] / 1000;
                UploadDataApi.PostData.DY8 = HdTestData.BmsData.Cell.Num <= 7
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[7] / 1000;
                UploadDataApi.PostData.DY9 = HdTestData.BmsData.Cell.Num <= 8
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[8] / 1000;
                UploadDataApi.PostData.DY10 = HdTestData.BmsData.Cell.Num <= 9
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[9] / 1000;
                UploadDataApi.PostData.DY11 = HdTestData.BmsData.Cell.Num <= 10
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[10] / 1000;
                UploadDataApi.PostData.DY12 = HdTestData.BmsData.Cell.Num <= 11
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[11] / 1000;
                UploadDataApi.PostData.DY13 = HdTestData.BmsData.Cell.Num <= 12
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[12] / 1000;
                UploadDataApi.PostData.DY14 = HdTestData.BmsData.Cell.Num <= 13
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[13] / 1000;
                UploadDataApi.PostData.DY15 = HdTestData.BmsData.Cell.Num <= 14
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[14] / 1000;
                UploadDataApi.PostData.DY16 = HdTestData.BmsData.Cell.Num <= 15
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[15] / 1000;
                UploadDataApi.PostData.DY17 = HdTestData.BmsData.Cell.Num <= 16
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[16] / 1000;
                UploadDataApi.PostData.DY18 = HdTestData.BmsData.Cell.Num <= 17
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[17] / 1000;
                UploadDataApi.PostData.DY19 = HdTestData.BmsData.Cell.Num <= 18
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[18] / 1000;
                UploadDataApi.PostData.DY20 = HdTestData.BmsData.Cell.Num <= 19
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[19] / 1000;
                UploadDataApi.PostData.DY21 = HdTestData.BmsData.Cell.Num <= 20
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[20] / 1000;
                UploadDataApi.PostData.DY22 = HdTestData.BmsData.Cell.Num <= 21
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[21] / 1000;
                UploadDataApi.PostData.DY23 = HdTestData.BmsData.Cell.Num <= 22
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[22] / 1000;
                UploadDataApi.PostData.DY24 = HdTestData.BmsData.Cell.Num <= 23
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[23] / 1000;
                UploadDataApi.PostData.DY25 = HdTestData.BmsData.Cell.Num <= 24
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[24] / 1000;
                UploadDataApi.PostData.DY26 = HdTestData.BmsData.Cell.Num <= 25
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[25] / 1000;
                UploadDataApi.PostData.DY27 = HdTestData.BmsData.Cell.Num <= 26
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[26] / 1000;
                UploadDataApi.PostData.DY28 = HdTestData.BmsData.Cell.Num <= 27
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[27] / 1000;
                UploadDataApi.PostData.DY29 = HdTestData.BmsData.Cell.Num <= 28
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[28] / 1000;
                UploadDataApi.PostData.DY30 = HdTestData.BmsData.Cell.Num <= 29
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[29] / 1000;
                UploadDataApi.PostData.DY31 = HdTestData.BmsData.Cell.Num <= 30
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[30] / 1000;
                UploadDataApi.PostData.DY32 = HdTestData.BmsData.Cell.Num <= 31
                    ? null
                    : (double?) HdTestData.BmsData.Cell.Vol[31] / 1000;
                // WD1 to WD5 come from the first five CellTemp entries. An entry whose IsValid is
                // false is sent as null. The int? cast gives both branches of the conditional the
                // same nullable type.
                UploadDataApi.PostData.WD1 =
                    HdTestData.BmsData.Temp.CellTemp[0].IsValid
                        ? (int?) HdTestData.BmsData.Temp.CellTemp[0].Value
                        : null;
                UploadDataApi.PostData.WD2 =
                    HdTestData.BmsData.Temp.CellTemp[1].IsValid
                        ? (int?) HdTestData.BmsData.Temp.CellTemp[1].Value
                        : null;
                UploadDataApi.PostData.WD3 =
                    HdTestData.BmsData.Temp.CellTemp[2].IsValid
                        ? (int?) HdTestData.BmsData.Temp.CellTemp[2].Value
                        : null;
                UploadDataApi.PostData.WD4 =
                    HdTestData.BmsData.Temp.CellTemp[3].IsValid
                        ? (int?) HdTestData.BmsData.Temp.CellTemp[3].Value
                        : null;
                UploadDataApi.PostData.WD5 =
                    HdTestData.BmsData.Temp.CellTemp[4].IsValid
                        ? (int?) HdTestData.BmsData.Temp.CellTemp[4].Value
                        : null;
                // WD6 to WD8 follow the same rule for the environment, MOS and internal
                // temperatures, in that order.
                UploadDataApi.PostData.WD6 = HdTestData.BmsData.Temp.EnvTemp.IsValid
                    ? (int?) HdTestData.BmsData.Temp.EnvTemp.Value
                    : null;
                UploadDataApi.PostData.WD7 = HdTestData.BmsData.Temp.MosTemp.IsValid
                    ? (int?) HdTestData.BmsData.Temp.MosTemp.Value
                    : null;
                UploadDataApi.PostData.WD8 = HdTestData.BmsData.Temp.IntTemp.IsValid
                    ? (int?) HdTestData.BmsData.Temp.IntTemp.Value
                    : null;
                // The record is stamped with the operator and work order from the standards, and
                // with the BMS id and software version read from the pack.
                UploadDataApi.PostData.CREATE_NAME = HdTestData.Standrds.TestControler;
                // The time sent is the test start time, not the upload time. It is formatted in
                // 24-hour form, for example 2:05:09 PM becomes "14:05:09".
                UploadDataApi.PostData.CREATE_TIME = HdTestData.BmsData.StartTime.ToString("yyyy-MM-dd HH:mm:ss");
                UploadDataApi.PostData.SN = HdTestData.BmsData.BatId;
                UploadDataApi.PostData.RJBB = HdTestData.BmsData.BmsSoftVersion;
                UploadDataApi.PostData.WO = HdTestData.Standrds.WorkOrderNumber;
                // NG_MSG is an empty string when the status Result is empty and every tested item
                // passed.
                UploadDataApi.PostData.NG_MSG = wrong;

                string log;
                // The URL and request body go into the log before posting, so the log still shows
                // what was attempted when Post fails.
                log = "url:" + UploadDataApi.GetApi() + "------" +
                      DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n";

                log += "POST:\r\n" + UploadDataApi.GetPostJson() + "\r\n";
                // Post returns false when the request itself failed. In that case no reply is
                // inspected and only GetPostErrorMessage is logged.
                var outRes = UploadDataApi.Post();
                if (outRes)
                {
                    // A successful post can still leave RevData null. That case shows a message
                    // box and keeps str at the failure text.
                    if (UploadDataApi.RevData != null)
                    {
                        if (UploadDataApi.RevData.result)
                        {
                            str = "上传成功";
                        }
                        else
                        {
                            str = UploadDataApi.GetRevJson();
                        }

                        // The reply JSON is logged whether the result is true or false.
                        log += "回复:\r\n" + UploadDataApi.GetRevJson() + "\r\n";
                    }
                    else
                    {
                        MessageBox.Show(csv.Language.GetLanguage("MES无回复"));
                        log += "回复:\r\n" + UploadDataApi.GetRevJson() + "\r\n";
                    }
                }
                else
                {
                    log += "POST错误:" + UploadDataApi.GetPostErrorMessage() + "\r\n";
                }

                // LogWrite is reached only when no exception occurs, so the catch path writes no
                // log entry.
                LogWrite(log);

                #endregion
            }
            catch (Exception er)
            {
                this.Invoke(new EventHandler(delegate
                {
                    MessageBox.Show(csv.Language.GetLanguage("空间名") + ":" + er.Source + "；\n" + csv.Language.GetLanguage("方法名") + ":" + er.TargetSite + "\n" + csv.Language.GetLanguage("故障点") + ":" +
                                    er.StackTrace.Substring(er.StackTrace.LastIndexOf("\\") + 1,
                                        er.StackTrace.Length - er.StackTrace.LastIndexOf("\\") - 1) + "\n" + csv.Language.GetLanguage("错误提示") +
                                    ":" + er.Message);
                }));
            }

            // The caller receives either one of the two fixed texts or the server's reply JSON.
            return str;
        }
    }
}
