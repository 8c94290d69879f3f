/*
 * Runs one factory test pass for a battery pack and shows the outcome on the form. It resets the
 * result grid, checks the entered battery ID and the pack's owner company, and can write the
 * company name and ID to the board. It then gathers nine board operations, copies the live pack
 * and DTU values into HdTestData.BmsData, and compares each enabled test item against
 * HdTestData.Standrds. Control moves through the labels End (board or ownership failure), EndOk
 * (save) and End3 (upload for two companies, grid update and counters). The method runs off the UI
 * thread, so every control access goes through Invoke, and Task.IsTestGo both gates the run and is
 * cleared when it ends.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Microsoft.VisualBasic;

using Formatting = Newtonsoft.Json.Formatting;

namespace BMS_TOOL
{
    public partial class Form_ZaldaTiaTest : Form
    {



        // 功能测试流程
        public void TestFunctionOfHD()
        {
            // The whole run is gated on Task.IsTestGo, which is cleared again at the very end.
            // Each trigger therefore produces exactly one pass through this sequence.
            if (Task.IsTestGo)
            {
                // result starts true. Only the End block or the final grid pass, when it finds a
                // tested item with IsOk false, turns it false. It decides the OK/NG label and
                // which daily counter goes up.
                bool result = true;
                // Holds the text written into the 485 item at End. It stays empty on the
                // ownership-mismatch path, gets a fixed text when the ownership read fails, and
                // otherwise collects one entry for each failed board operation.
                string setBatInfo_ErrorInfo = "";
                // This start time is captured once and passed unchanged to both SaveExecel and
                // SaveBrivaDorMES, so both receive the same value whenever they run.
                DateTime s = DateTime.Now;
                // Restart zeroes the stopwatch and starts it again. The time box reads it at the
                // start, where it shows about 0.0, and again at the end, and TestTime is derived
                // from it.
                HdTestWatch.Restart();
                // 每次测试重新取数，失败路径上传或保存的不是上一包的数据
                HdTestData.BmsData = new HdTestData.BmsDataClass();
                HdTestData.Init();
                // StartTime is set before any board traffic. EvlaRenMesHandle later sends this
                // value as CREATE_TIME, so the upload carries the moment the test began.
                HdTestData.BmsData.StartTime = DateTime.Now;

                // This method runs off the UI thread, so resetting the grid and reading the text
                // boxes must go through Invoke. The standards copy the operator's entered IDs
                // here, before any board traffic starts.
                Invoke(new EventHandler(delegate
                {
                    // Every item is reset, tested or not, so stale IsOk, IsHasTest or Result
                    // values from the previous pack cannot reach the final grid pass.
                    for (int i = 0; i < HdTestData.ListHdTestItem.Count; i++)  // 初始化UI,测试结果置空
                    {
                        // Every item starts as OK but not yet tested. Only items that end with
                        // IsHasTest set are written back to the grid and can turn the overall
                        // result to NG.
                        HdTestData.ListHdTestItem[i].IsOk = true;
                        HdTestData.ListHdTestItem[i].IsHasTest = false;
                        HdTestData.ListHdTestItem[i].Result = "";
                        // Only enabled items have their grid row cleared. Index maps an item to
                        // its row, and untested rows keep whatever they already show.
                        if (HdTestData.ListHdTestItem[i].IsTest)
                        {
                            // Column 2 holds the result text and column 3 the PASS/FAIL verdict.
                            // This matches the writes made after End3.
                            dataGridView_hd_test_show.Rows[HdTestData.ListHdTestItem[i].Index].Cells[2].Value = "";
                            dataGridView_hd_test_show.Rows[HdTestData.ListHdTestItem[i].Index].Cells[3].Value = "";
                            dataGridView_hd_test_show.Rows[HdTestData.ListHdTestItem[i].Index].DefaultCellStyle.BackColor = Color.White;
                        }
                    }
                    // The stopwatch was just restarted, so this shows roughly 0.0. Dividing by a
                    // double keeps the tenths, so 1234 ms shows as 1.2.
                    textBox_hd_test_time.Text = (HdTestWatch.ElapsedMilliseconds / (double)1000).ToString("0.0");

                    // BatID is what the blank check below and the battery-code comparison use. The
                    // write blocks further down read textBox_id again on their own.
                    HdTestData.Standrds.BatID = textBox_id.Text;
                    HdTestData.Standrds.BmsSn1 = textBox_ModuleID.Text;
                    // ModuleId and Standrds.BmsSn1 both take the module box. The SN1 check later
                    // compares the board's BmsSn1 with this entered value.
                    HdTestData.BmsData.ModuleId = textBox_ModuleID.Text;

                }));
                // A blank battery ID (spaces are ignored) fails the battery-code item and jumps
                // straight to End3. No read or write is then sent to the board, and nothing is
                // saved.
                if (HdTestData.Standrds.BatID.Replace(" ", "") == "")
                {
                    // When this item is enabled, marking it tested and failed makes the final grid
                    // pass show FAIL and turn result false, even though End is skipped.
                    HdTestData.HdTestItem("测试电池编码").IsHasTest = true;
                    HdTestData.HdTestItem("测试电池编码").IsOk = false;
                }
                else
                {

                    // Ownership is read and checked before anything is written. A pack owned by
                    // another company is rejected unless the user has super permissions.
                    if (Protocol.GetBatFirmInfo(BmsData.PackAddr))
                    {
                        // A pack is rejected only when both hold: the company check fails and the
                        // user has no super permissions. On a failed ownership read, the company
                        // is never compared.
                        if (Form_Enroll.CheckCompanyBattery(BmsData.CompanyName) == false && Task.IsSuperPermissions == false)
                        {
                            // MessageBox.Show is modal, so this test thread waits here until the
                            // operator closes the message before going on to End.
                            MessageBox.Show(csv.Language.GetLanguage("当前上位机用户和电池所属公司不匹配，不允许修改"));
                            // Jumping to End records the failure in the 485 item. In this branch
                            // the error text is still empty.
                            goto End;
                        }
                    }
                    else
                    {

                        // A failed ownership read is reported through the 485 item with this text.
                        setBatInfo_ErrorInfo = "读取电池所属公司失败";
                        goto End;

                    }

                    //先保存ID，再写出货地址,延时后再查询其他数据，因为发完厂商写入指令后，MCU会重启，导致其他数据无法读取

                    if (HdTestData.Standrds.BrivaDorMode == "组装测试")
                    {
                        // The ID to write is read from the text box again through Invoke, not
                        // taken from Standrds.BatID, so the board gets whatever the box holds at
                        // this moment.
                        string id = "";
                        // Starts true, so when the BMS mode is not in the list below, no
                        // company-name write is made and this stays true.
                        bool IsSendCompanyOk = true;
                        Invoke(new EventHandler(delegate
                        {
                            id = textBox_id.Text;
                        }));
                        // An empty box skips both the company-name write and the ID write.
                        if (id != "")
                        {
                            // The company-name write is skipped for the one named company here,
                            // and also for any BMS mode outside the eight listed.
                            if (EnrollInfo.UserCompany != "jalratia")
                            {
                                if ((BmsData.BmsMode == EnumBmsMode.JZ30_V2) ||
                                    (BmsData.BmsMode == EnumBmsMode.HD30_V1) ||
                                    (BmsData.BmsMode == EnumBmsMode.HD30_V2) ||
                                    (BmsData.BmsMode == EnumBmsMode.HD30_V3) ||
                                     (BmsData.BmsMode == EnumBmsMode.HD35_V1) ||
                                      (BmsData.BmsMode == EnumBmsMode.HD40_V1) ||
                                       (BmsData.BmsMode == EnumBmsMode.HD50_V1) ||
                                       (BmsData.BmsMode == EnumBmsMode.HD50_V2)
                                    )
                                {
                                    // Sends the registered user's company name to the pack as its
                                    // firm name. This comes before the ID write, in line with the
                                    // note above.
                                    IsSendCompanyOk = Protocol.SetBatFirmName(BmsData.PackAddr, EnrollInfo.UserCompany);
                                }
                            }
                            // This pause separates the company-name write from the ID write. Per
                            // the note above, the board restarts after the maker write, so the
                            // reads further down follow a delay.
                            Thread.Sleep(300);
                            // Writes the entered ID to the pack. GetDeviceID below reads the ID
                            // back, and the battery-code check compares that read-back value with
                            // the entered one.
                            bool TempState = Protocol.SetDeviceID(BmsData.BmsMode, BmsData.PackAddr, id);

                        }
                    }

                    // For these companies the ID is written whatever the station mode is. If the
                    // station is also in assembly mode, the firm name and ID are sent a second
                    // time.
                    if (EnrollInfo.UserCompany == "seldavio"||EnrollInfo.UserCompany == "dalbevio")
                    {

                        // This block repeats the write sequence for the two listed companies. It
                        // reads the text box again, so it uses the same entered ID.
                        string id = "";
                        bool IsSendCompanyOk = true;
                        Invoke(new EventHandler(delegate
                        {
                            id = textBox_id.Text;
                        }));
                        if (id != "")
                        {
                            // Inside the branch for the two listed companies this test always
                            // holds, so the company-name write here depends only on the BMS mode.
                            if (EnrollInfo.UserCompany != "jalratia")
                            {
                                if ((BmsData.BmsMode == EnumBmsMode.JZ30_V2) ||
                                    (BmsData.BmsMode == EnumBmsMode.HD30_V1) ||
                                    (BmsData.BmsMode == EnumBmsMode.HD30_V2) ||
                                    (BmsData.BmsMode == EnumBmsMode.HD30_V3) ||
                                     (BmsData.BmsMode == EnumBmsMode.HD35_V1) ||
                                      (BmsData.BmsMode == EnumBmsMode.HD40_V1) ||
                                       (BmsData.BmsMode == EnumBmsMode.HD50_V1) ||
                                       (BmsData.BmsMode == EnumBmsMode.HD50_V2)
                                    )
                                {
                                    IsSendCompanyOk = Protocol.SetBatFirmName(BmsData.PackAddr, EnrollInfo.UserCompany);
                                }
                            }
                            Thread.Sleep(300);
                            // Same ID write as in the assembly block. For these companies it runs
                            // even when the station is not in assembly mode.
                            bool TempState = Protocol.SetDeviceID(BmsData.BmsMode, BmsData.PackAddr, id);
                            // This extra pause gives the board time before the block of reads
                            // starts.
                            Thread.Sleep(100);
                        }
                    }



                    // Nine board operations are gathered here, and any single false sends the run
                    // to End with a combined message. Slot 7 is a write (the shipping area,
                    // province and city), not a read.
                    bool[] readInfo = new bool[9];
                    // Every call below runs, and its result is stored, even after an earlier one
                    // fails. That way the error text can name every failing step, not just the
                    // first.
                    readInfo[0] = Protocol.GetAnalogHandle(BmsData.BmsMode, BmsData.PackAddr);
                    Thread.Sleep(100);
                    // The pauses differ: 10 ms after the alarm read and 100 ms after the other
                    // steps.
                    readInfo[1] = Protocol.GetAlarmHandle(BmsData.BmsMode, BmsData.PackAddr);
                    Thread.Sleep(10);
                    readInfo[2] = Protocol.GetDeviceID(BmsData.BmsMode, BmsData.PackAddr);
                    Thread.Sleep(100);
                    readInfo[3] = Protocol.GetOtherInfo(BmsData.BmsMode, BmsData.PackAddr);
                    Thread.Sleep(100);
                    // The DTU and Bluetooth reads are made for every BMS mode. A failure in either
                    // one alone sends the run to End.
                    readInfo[4] = Protocol.GetDtuInfo_V30(BmsData.PackAddr);
                    Thread.Sleep(100);
                    readInfo[5] = Protocol.GetBluetoothInfo_V30(BmsData.PackAddr);
                    Thread.Sleep(100);
                    // The value this read brings back is later taken from BmsData.Peak[0] as the
                    // historical voltage difference.
                    readInfo[6] = Protocol.GetPeak(BmsData.PackAddr);
                    Thread.Sleep(100);
                    // The shipping area, province and city from the standards are written before
                    // any check runs. A pack that later fails the ID check has still had them
                    // written.
                    readInfo[7] = Protocol.SetBatFirmInfo(BmsData.PackAddr, HdTestData.Standrds.Area, HdTestData.Standrds.Province, HdTestData.Standrds.City);
                    Thread.Sleep(100);

                    // The clock is set only when both hold: the RTC item is enabled and the user
                    // is one of the two listed companies. Other users get a read-only comparison.
                    if (HdTestData.HdTestItem("测试RTC").IsTest)
                    {
                        if (EnrollInfo.UserCompany == "seldavio" || EnrollInfo.UserCompany == "dalbevio" )
                        {

                            // For these companies the board clock is set to the PC's time first.
                            // The 1 s pause lets the value settle before GetRtc below reads it
                            // back.
                            Protocol.SetRtc(BmsData.BmsMode, BmsData.PackAddr, DateTime.Now.ToString());
                            Thread.Sleep(1000);
                        }
                    }
                    // The RTC read runs on every pass, even when the RTC item is disabled. A
                    // failed clock read therefore sends the run to End in all cases.
                    readInfo[8] = Protocol.GetRtc(BmsData.BmsMode, BmsData.PackAddr);
                    bool readInfoResult = true;
                    // The scan stops at the first false. The message builder below then checks all
                    // nine slots again on its own, so every failure is still listed.
                    for (int i = 0; i < readInfo.Length; i++)
                    {
                        if (readInfo[i] == false)
                        {
                            readInfoResult = false;
                            break;
                        }
                    }


                    // If any board operation failed, no limit check runs. Each failed step adds
                    // its own text plus a "、" separator, for example "读取模拟量错误、读取RTC时间错误、".
                    if (readInfoResult == false)
                    {
                        setBatInfo_ErrorInfo += (readInfo[0] == false) ? "读取模拟量错误、" : "";
                        setBatInfo_ErrorInfo += (readInfo[1] == false) ? "读取告警量错误、" : "";
                        setBatInfo_ErrorInfo += (readInfo[2] == false) ? "读取电池编码错误、" : "";
                        setBatInfo_ErrorInfo += (readInfo[3] == false) ? "读取软件信息错误、" : "";
                        setBatInfo_ErrorInfo += (readInfo[4] == false) ? "读取DTU信息错误、" : "";
                        setBatInfo_ErrorInfo += (readInfo[5] == false) ? "读取蓝牙信息错误、" : "";
                        setBatInfo_ErrorInfo += (readInfo[6] == false) ? "读取历史极值错误、" : "";
                        setBatInfo_ErrorInfo += (readInfo[7] == false) ? "设置出货地址错误、" : "";
                        setBatInfo_ErrorInfo += (readInfo[8] == false) ? "读取RTC时间错误、" : "";
                        goto End;
                    }
                    else
                    {

                        // The live pack values are copied into HdTestData once. Every check and
                        // the saved record then use the same snapshot, even if the live data
                        // refreshes meanwhile.
                        HdTestData.BmsData.Cell.Num = BmsData.Pack[BmsData.PackAddr].Cell.Num;
                        // The max and min cell voltages and their indices are copied as the pack
                        // reports them; they are not recomputed from Vol.
                        HdTestData.BmsData.Cell.MaxVol = BmsData.Pack[BmsData.PackAddr].Cell.MaxVol;
                        HdTestData.BmsData.Cell.MaxVolIndex = BmsData.Pack[BmsData.PackAddr].Cell.MaxVolIndex;
                        HdTestData.BmsData.Cell.MinVol = BmsData.Pack[BmsData.PackAddr].Cell.MinVol;
                        HdTestData.BmsData.Cell.MinVolIndex = BmsData.Pack[BmsData.PackAddr].Cell.MinVolIndex;
                        HdTestData.BmsData.Cell.DifVol = BmsData.Pack[BmsData.PackAddr].Cell.DifVol;
                        // The loop length comes from HdTestData's Vol array, and the same index
                        // reads the pack's array, so the pack array must be at least as long.
                        for (int i = 0; i < HdTestData.BmsData.Cell.Vol.Length; i++)
                        {
                            HdTestData.BmsData.Cell.Vol[i] = BmsData.Pack[BmsData.PackAddr].Cell.Vol[i];
                        }
                        // Exactly five cell-temperature channels are copied. The cell-temperature
                        // check and its text rely on the same count.
                        for (int i = 0; i < 5; i++)
                        {
                            HdTestData.BmsData.Temp.CellTemp[i].Value = BmsData.Pack[BmsData.PackAddr].Temp.CellTemp[i].Value;
                            HdTestData.BmsData.Temp.CellTemp[i].IsValid = BmsData.Pack[BmsData.PackAddr].Temp.CellTemp[i].IsValid;
                        }
                        HdTestData.BmsData.Temp.EnvTemp.Value = BmsData.Pack[BmsData.PackAddr].Temp.EnvTemp.Value;
                        HdTestData.BmsData.Temp.EnvTemp.IsValid = BmsData.Pack[BmsData.PackAddr].Temp.EnvTemp.IsValid;

                        HdTestData.BmsData.Temp.MosTemp.Value = BmsData.Pack[BmsData.PackAddr].Temp.MosTemp.Value;
                        HdTestData.BmsData.Temp.MosTemp.IsValid = BmsData.Pack[BmsData.PackAddr].Temp.MosTemp.IsValid;
                        HdTestData.BmsData.Temp.IntTemp.Value = BmsData.Pack[BmsData.PackAddr].Temp.IntTemp.Value;
                        HdTestData.BmsData.Temp.IntTemp.IsValid = BmsData.Pack[BmsData.PackAddr].Temp.IntTemp.IsValid;

                        // The cell-temperature check compares only these two extremes with its
                        // range; the five per-channel values are used only for display.
                        HdTestData.BmsData.Temp.MaxTemp = BmsData.Pack[BmsData.PackAddr].Temp.MaxTemp;
                        HdTestData.BmsData.Temp.MinTemp = BmsData.Pack[BmsData.PackAddr].Temp.MinTemp;
                        // The spread is recomputed from max and min here. For example, max 31 and
                        // min 26 give a DifTemp of 5.
                        HdTestData.BmsData.Temp.DifTemp = BmsData.Pack[BmsData.PackAddr].Temp.MaxTemp - BmsData.Pack[BmsData.PackAddr].Temp.MinTemp;
                        HdTestData.BmsData.PackVol = BmsData.Pack[BmsData.PackAddr].PackVol;
                        HdTestData.BmsData.PackCur = BmsData.Pack[BmsData.PackAddr].PackCur;

                        HdTestData.BmsData.RCap = BmsData.Pack[BmsData.PackAddr].RCap;
                        HdTestData.BmsData.FullCap = BmsData.Pack[BmsData.PackAddr].FullCap;
                        HdTestData.BmsData.DesignCap = BmsData.Pack[BmsData.PackAddr].DesignCap;
                        HdTestData.BmsData.Cycle = BmsData.Pack[BmsData.PackAddr].Cycle;
                        HdTestData.BmsData.Soc = BmsData.Pack[BmsData.PackAddr].Soc;
                        HdTestData.BmsData.Soh = BmsData.Pack[BmsData.PackAddr].Soh;
                        HdTestData.BmsData.Soe = BmsData.Pack[BmsData.PackAddr].Soe;

                        // GetErrorState builds the status text for the pack. An empty string is
                        // what the BMS-status check and the upload's failure list treat as no
                        // error.
                        HdTestData.BmsData.BmsStatus = GetErrorState(BmsData.PackAddr);
                        HdTestData.BmsData.BmsSoftVersion = BmsData.Pack[BmsData.PackAddr].SoftVersion;
                        // The DTU fields come from the shared DtuData object, not from the pack
                        // entry, so they hold whatever the DTU read stored there.
                        HdTestData.BmsData.DtuSoftVersion = DtuData.DtuSoftVersion;
                        HdTestData.BmsData.IMEI = DtuData.IMEI;
                        HdTestData.BmsData.ICCID = DtuData.ICCID;
                        HdTestData.BmsData.IMSI = DtuData.IMSI;
                        HdTestData.BmsData.Signal = DtuData.SignalIntensity;
                        HdTestData.BmsData.LocationForGPS = DtuData.LocationForGPS;
                        HdTestData.BmsData.T_SmartConnect = DtuData.T_SmartConnect;
                        HdTestData.BmsData.PlatformConnect = DtuData.PlatformConnect;
                        HdTestData.BmsData.BluState = DtuData.BluState;
                        // BatId is the ID read back from the board. The semi-finished branch below
                        // may replace it with the entered ID.
                        HdTestData.BmsData.BatId = BmsData.Pack[BmsData.PackAddr].BatId;
                        // The historical peak value is truncated to int before it is compared with
                        // its limit.
                        HdTestData.BmsData.HisVolDif = (int)BmsData.Peak[0].Value;
                        HdTestData.BmsData.BmsSn1 = BmsData.Pack[BmsData.PackAddr].BmsSN1;
                        HdTestData.BmsData.BmsHardVersion = BmsData.Pack[BmsData.PackAddr].HardVersion;
                        // SystemTime is kept as text here. The RTC check parses it back into a
                        // DateTime.
                        HdTestData.BmsData.SystemTime = BmsData.Pack[BmsData.PackAddr].RtcTime;


                        HdTestData.BmsData.Longitude = DtuData.Longitude;
                        HdTestData.BmsData.Latitude = DtuData.Latitude;

                        #region 工序校验
                        // The process check runs first among the item checks. If it fails, End3
                        // still runs the upload for the two listed companies and updates the grid,
                        // but 485 and save are never set.
                        if (HdTestData.HdTestItem("工序校验").IsTest)
                        {
                            // Only the exact text "校验成功" passes. Any other answer ends the run at
                            // End3, skipping all later checks and the save.
                            string processResult = GfMesProcessCheck();
                            HdTestData.HdTestItem("工序校验").IsHasTest = true;
                            // Result keeps the full reply text, so a rejection shows the checker's
                            // own message in the grid.
                            HdTestData.HdTestItem("工序校验").IsOk = (processResult == "校验成功");
                            HdTestData.HdTestItem("工序校验").Result = processResult;
                            if (HdTestData.HdTestItem("工序校验").IsOk == false)
                            {
                                goto End3;
                            }
                        }
                        #endregion

                        #region 测试电池编码
                        if (HdTestData.HdTestItem("测试电池编码").IsTest)
                        {
                            HdTestData.HdTestItem("测试电池编码").IsHasTest = true;
                            // In semi-finished mode the board's ID is not compared. The entered ID
                            // is taken as the battery ID, and later prefix, length and date checks
                            // read that value.
                            if (HdTestData.HdTestItem("半成品测试").IsTest)
                            {
                                HdTestData.HdTestItem("测试电池编码").IsOk = true;
                                HdTestData.BmsData.BatId = HdTestData.Standrds.BatID;
                            }
                            else
                            {
                                // The comparison is exact and case-sensitive with no trimming, so
                                // "AB12 " and "AB12" do not match.
                                HdTestData.HdTestItem("测试电池编码").IsOk = (HdTestData.Standrds.BatID == HdTestData.BmsData.BatId);
                            }
                            HdTestData.HdTestItem("测试电池编码").Result = HdTestData.BmsData.BatId;

                            // An ID mismatch stops the run here, so no settings are written to a
                            // pack with the wrong code.
                            if (HdTestData.HdTestItem("测试电池编码").IsOk == false)
                            {
                                goto End3;
                            }

                        }

                        #endregion
                        #region 测试电池编码前缀
                        if (HdTestData.HdTestItem("测试电池编码前缀").IsTest)
                        {
                            // Len is the shorter of the two lengths, so Substring cannot run past
                            // the end of the ID. For example, ID "AB12" with prefix "AB123" gives
                            // Len 4 and Result "AB12".
                            int Len = (HdTestData.BmsData.BatId.Length > HdTestData.Standrds.BatIdPrefix.Length) ? HdTestData.Standrds.BatIdPrefix.Length : HdTestData.BmsData.BatId.Length;
                            HdTestData.HdTestItem("测试电池编码前缀").IsHasTest = true;
                            // IndexOf == 0 means the ID starts with the prefix.
                            HdTestData.HdTestItem("测试电池编码前缀").IsOk = (HdTestData.BmsData.BatId.IndexOf(HdTestData.Standrds.BatIdPrefix) == 0);
                            // Result shows at most prefix-length characters of the ID, so the
                            // operator can see the part that was compared.
                            HdTestData.HdTestItem("测试电池编码前缀").Result = HdTestData.BmsData.BatId.Substring(0, Len);

                        }
                        #endregion
                        #region 测试电池编码长度
                        if (HdTestData.HdTestItem("测试电池编码长度").IsTest)
                        {
                            HdTestData.HdTestItem("测试电池编码长度").IsHasTest = true;
                            // The length must match exactly. For example, a configured length of
                            // 22 fails an ID of 21 or 23 characters.
                            HdTestData.HdTestItem("测试电池编码长度").IsOk = (HdTestData.BmsData.BatId.Length == HdTestData.Standrds.BatIdLen);
                            HdTestData.HdTestItem("测试电池编码长度").Result = HdTestData.BmsData.BatId.Length.ToString();

                        }
                        #endregion
                        #region 测试BMS SN1
                        if (HdTestData.HdTestItem("测试BMS SN1").IsTest)
                        {
                            HdTestData.HdTestItem("测试BMS SN1").IsHasTest = true;
                            // The board's SN1 must equal the module ID typed at the start. An
                            // empty box passes only if the board also reports an empty SN1.
                            HdTestData.HdTestItem("测试BMS SN1").IsOk = (HdTestData.BmsData.BmsSn1 == HdTestData.Standrds.BmsSn1);
                            HdTestData.HdTestItem("测试BMS SN1").Result = HdTestData.BmsData.BmsSn1;
                        }
                        #endregion

                        #region 测试工位
                        if (HdTestData.HdTestItem("测试工位").IsTest)
                        {
                            HdTestData.HdTestItem("测试工位").IsHasTest = true;
                            // This item always passes; it exists to record the station mode in the
                            // grid and the saved data.
                            HdTestData.HdTestItem("测试工位").IsOk = true;
                            HdTestData.HdTestItem("测试工位").Result = HdTestData.Standrds.BrivaDorMode;
                        }
                        #endregion

                        #region 测试蜂鸣器
                        if (HdTestData.HdTestItem("测试蜂鸣器").IsTest)
                        {

                            bool sendResult = false;
                            sendResult = Protocol.SetBuzzer(BmsData.PackAddr, true);
                            // The buzzer sounds for 3 s and is then switched off. Only the result
                            // of the off command decides whether the operator dialog is shown.
                            Thread.Sleep(3000);
                            sendResult = Protocol.SetBuzzer(BmsData.PackAddr, false);
                            if (sendResult == true)
                            {
                                // 对话框在界面线程上模态显示
                                Invoke(new EventHandler(delegate { FormBuzzerTest.ShowDialog(); }));
                            }
                            // IsHasTest is set whether or not the dialog was shown, so the grid
                            // shows the item either way.
                            HdTestData.HdTestItem("测试蜂鸣器").IsHasTest = true;
                            // The operator's answer in the dialog is the verdict. A failed buzzer
                            // command fails the item without asking.
                            HdTestData.HdTestItem("测试蜂鸣器").IsOk = (sendResult == true) ? FormBuzzerTest.GetTestResult() : false;
                            if (HdTestData.HdTestItem("测试蜂鸣器").IsOk)
                            {
                                HdTestData.HdTestItem("测试蜂鸣器").Result = "正常";
                            }
                            else
                            {
                                // The two failure texts tell an operator rejection ("abnormal")
                                // apart from a failed buzzer command.
                                HdTestData.HdTestItem("测试蜂鸣器").Result = (sendResult == true) ? "异常" : "设置蜂鸣器失败";
                            }
                            // The displayed text is also kept in BmsData as BuzzerState.
                            HdTestData.BmsData.BuzzerState = HdTestData.HdTestItem("测试蜂鸣器").Result;
                        }
                        #endregion
                        #region 测试设计容量
                        if (HdTestData.HdTestItem("测试设计容量").IsTest)
                        {
                            HdTestData.HdTestItem("测试设计容量").IsHasTest = true;
                            // Design capacity must equal the configured value exactly; there is no
                            // tolerance band.
                            HdTestData.HdTestItem("测试设计容量").IsOk = HdTestData.BmsData.DesignCap == HdTestData.Standrds.DesignCap;

                            HdTestData.HdTestItem("测试设计容量").Result = HdTestData.BmsData.DesignCap.ToString();

                        }
                        #endregion
                        #region 测试串数
                        if (HdTestData.HdTestItem("测试串数").IsTest)
                        {
                            HdTestData.HdTestItem("测试串数").IsHasTest = true;
                            // Cell.Num must equal the configured count. The same Cell.Num also
                            // sets how many DYn fields EvlaRenMesHandle fills.
                            HdTestData.HdTestItem("测试串数").IsOk = HdTestData.BmsData.Cell.Num == HdTestData.Standrds.CellNum;
                            HdTestData.HdTestItem("测试串数").Result = HdTestData.BmsData.Cell.Num.ToString();

                        }
                        #endregion

                        #region 测试设计BMS状态
                        if (HdTestData.HdTestItem("测试BMS状态").IsTest)
                        {
                            HdTestData.HdTestItem("测试BMS状态").IsHasTest = true;
                            // An empty status string means the board reports no error state. Any
                            // text is shown as both the result and the error info.
                            HdTestData.HdTestItem("测试BMS状态").IsOk = HdTestData.BmsData.BmsStatus == "";
                            HdTestData.HdTestItem("测试BMS状态").Result = HdTestData.BmsData.BmsStatus;
                            // ErrorInfo gets the same text as Result. The upload later puts this
                            // item's Result at the front of NG_MSG.
                            HdTestData.HdTestItem("测试BMS状态").ErrorInfo = HdTestData.BmsData.BmsStatus;
                        }
                        #endregion

                        #region 测试设计BMS软件版本
                        if (HdTestData.HdTestItem("测试BMS软件版本").IsTest)
                        {
                            HdTestData.HdTestItem("测试BMS软件版本").IsHasTest = true;
                            // The standard may list several accepted versions, split on either an
                            // ASCII or a full-width comma. A match must be exact, so stray spaces
                            // around an entry never match.
                            string[] szTemp = HdTestData.Standrds.BmsSoftVersion.Split(',', '，');
                            // IsOk starts false and turns true only on a match. Splitting an empty
                            // standard gives one empty entry, which matches only an empty board
                            // version.
                            HdTestData.HdTestItem("测试BMS软件版本").IsOk = false;
                            for (int i = 0; i < szTemp.Length; i++)
                            {
                                if (szTemp[i] == HdTestData.BmsData.BmsSoftVersion)
                                {
                                    HdTestData.HdTestItem("测试BMS软件版本").IsOk = true;
                                    break;
                                }
                            }
                            HdTestData.HdTestItem("测试BMS软件版本").Result = HdTestData.BmsData.BmsSoftVersion;
                        }
                        #endregion

                        #region 测试设计DTU软件版本
                        if (HdTestData.HdTestItem("测试DTU软件版本").IsTest)
                        {
                            HdTestData.HdTestItem("测试DTU软件版本").IsHasTest = true;
                            // The DTU version must match the single configured text exactly;
                            // unlike the BMS version, no list is accepted.
                            HdTestData.HdTestItem("测试DTU软件版本").IsOk = HdTestData.BmsData.DtuSoftVersion == HdTestData.Standrds.DtuSoftVersion;
                            HdTestData.HdTestItem("测试DTU软件版本").Result = HdTestData.BmsData.DtuSoftVersion;

                        }
                        #endregion

                        #region 测试SOC
                        if (HdTestData.HdTestItem("测试SOC").IsTest)
                        {
                            HdTestData.HdTestItem("测试SOC").IsHasTest = true;
                            // Both bounds are inclusive. With SocMin 20 and SocMax 80, readings of
                            // 20 and 80 pass and 81 fails.
                            HdTestData.HdTestItem("测试SOC").IsOk = (HdTestData.BmsData.Soc >= HdTestData.Standrds.SocMin) &&
                                                                (HdTestData.BmsData.Soc <= HdTestData.Standrds.SocMax);
                            HdTestData.HdTestItem("测试SOC").Result = HdTestData.BmsData.Soc.ToString();
                        }
                        #endregion

                        #region 测试SOH
                        if (HdTestData.HdTestItem("测试SOH").IsTest)
                        {
                            HdTestData.HdTestItem("测试SOH").IsHasTest = true;
                            // Inclusive range like SOC. For example, SohMin 95 and SohMax 100 pass
                            // 95 and fail 94.
                            HdTestData.HdTestItem("测试SOH").IsOk = (HdTestData.BmsData.Soh >= HdTestData.Standrds.SohMin) &&
                                                                (HdTestData.BmsData.Soh <= HdTestData.Standrds.SohMax);
                            HdTestData.HdTestItem("测试SOH").Result = HdTestData.BmsData.Soh.ToString();

                        }
                        #endregion

                        #region 测试总压
                        if (HdTestData.HdTestItem("测试总压").IsTest)
                        {
                            HdTestData.HdTestItem("测试总压").IsHasTest = true;
                            // Pack voltage passes when it lies within the inclusive min–max range
                            // from the standards.
                            HdTestData.HdTestItem("测试总压").IsOk = (HdTestData.BmsData.PackVol >= HdTestData.Standrds.PackVolMin) &&
                                                                (HdTestData.BmsData.PackVol <= HdTestData.Standrds.PackVolMax);

                            HdTestData.HdTestItem("测试总压").Result = HdTestData.BmsData.PackVol.ToString();

                        }
                        #endregion

                        #region 测试电芯温度
                        if (HdTestData.HdTestItem("测试电芯温度").IsTest)
                        {
                            // Valid channels are joined with a trailing space, so readings 25 and
                            // 26 give "25 26 ". Invalid channels are left out of the text.
                            string temp = "";
                            for (int i = 0; i < 5; i++)
                            {
                                if (HdTestData.BmsData.Temp.CellTemp[i].IsValid)
                                {
                                    temp += (HdTestData.BmsData.Temp.CellTemp[i].Value.ToString() + " ");
                                }
                            }
                            HdTestData.HdTestItem("测试电芯温度").IsHasTest = true;
                            // Both the hottest and the coldest cell must lie in the inclusive
                            // range. With 10 to 45, max 31 and min 26 pass, and max 46 fails.
                            HdTestData.HdTestItem("测试电芯温度").IsOk = (HdTestData.BmsData.Temp.MaxTemp >= HdTestData.Standrds.CellTempMin) &&
                                                                (HdTestData.BmsData.Temp.MaxTemp <= HdTestData.Standrds.CellTempMax) &&
                                                                (HdTestData.BmsData.Temp.MinTemp >= HdTestData.Standrds.CellTempMin) &&
                                                                (HdTestData.BmsData.Temp.MinTemp <= HdTestData.Standrds.CellTempMax);

                            HdTestData.HdTestItem("测试电芯温度").Result = temp;
                        }
                        #endregion

                        #region 测试环境温度
                        if (HdTestData.HdTestItem("测试环境温度").IsTest)
                        {
                            HdTestData.HdTestItem("测试环境温度").IsHasTest = true;
                            // The IsValid flag is not consulted here; the raw Value is compared
                            // with the inclusive range. The MOS check below works the same way.
                            HdTestData.HdTestItem("测试环境温度").IsOk = (HdTestData.BmsData.Temp.EnvTemp.Value >= HdTestData.Standrds.EnvTempMin) &&
                                                                (HdTestData.BmsData.Temp.EnvTemp.Value <= HdTestData.Standrds.EnvTempMax);

                            HdTestData.HdTestItem("测试环境温度").Result = HdTestData.BmsData.Temp.EnvTemp.Value.ToString();

                        }
                        #endregion

                        #region 测试MOS温度
                        if (HdTestData.HdTestItem("测试MOS温度").IsTest)
                        {
                            HdTestData.HdTestItem("测试MOS温度").IsHasTest = true;
                            HdTestData.HdTestItem("测试MOS温度").IsOk = (HdTestData.BmsData.Temp.MosTemp.Value >= HdTestData.Standrds.MosTempMin) &&
                                                                (HdTestData.BmsData.Temp.MosTemp.Value <= HdTestData.Standrds.MosTempMax);

                            HdTestData.HdTestItem("测试MOS温度").Result = HdTestData.BmsData.Temp.MosTemp.Value.ToString();

                        }
                        #endregion


                        #region 测试电池温度温差
                        if (HdTestData.HdTestItem("测试电池温度温差").IsTest)
                        {
                            HdTestData.HdTestItem("测试电池温度温差").IsHasTest = true;

                            // The limit is strict: a spread equal to the limit fails. The same
                            // holds for the static and historical voltage-difference checks below.
                            HdTestData.HdTestItem("测试电池温度温差").IsOk = (HdTestData.BmsData.Temp.DifTemp < HdTestData.Standrds.DifTemp);

                            HdTestData.HdTestItem("测试电池温度温差").Result = HdTestData.BmsData.Temp.DifTemp.ToString();
                        }
                        #endregion

                        #region 测试静态压差
                        if (HdTestData.HdTestItem("测试静态压差").IsTest)
                        {
                            HdTestData.HdTestItem("测试静态压差").IsHasTest = true;

                            // For example, with NowVolDif at 50, a difference of 49 passes and 50
                            // fails.
                            HdTestData.HdTestItem("测试静态压差").IsOk = (HdTestData.BmsData.Cell.DifVol < HdTestData.Standrds.NowVolDif);

                            HdTestData.HdTestItem("测试静态压差").Result = HdTestData.BmsData.Cell.DifVol.ToString();

                        }
                        #endregion

                        #region 测试历史极值压差
                        if (HdTestData.HdTestItem("测试历史最大压差").IsTest)
                        {
                            HdTestData.HdTestItem("测试历史最大压差").IsHasTest = true;
                            HdTestData.HdTestItem("测试历史最大压差").IsOk = (HdTestData.BmsData.HisVolDif < HdTestData.Standrds.HisVolDif);

                            HdTestData.HdTestItem("测试历史最大压差").Result = HdTestData.BmsData.HisVolDif.ToString();
                        }
                        #endregion

                        #region 测试循环次数
                        if (HdTestData.HdTestItem("测试循环次数").IsTest)
                        {
                            HdTestData.HdTestItem("测试循环次数").IsHasTest = true;
                            // The cycle count must fall within the inclusive range. With CycleMin
                            // 0 and CycleMax 5, a new pack at 0 passes and 6 fails.
                            HdTestData.HdTestItem("测试循环次数").IsOk = (HdTestData.BmsData.Cycle >= HdTestData.Standrds.CycleMin) &&
                                                                (HdTestData.BmsData.Cycle <= HdTestData.Standrds.CycleMax);
                            HdTestData.HdTestItem("测试循环次数").Result = HdTestData.BmsData.Cycle.ToString();
                        }
                        #endregion

                        #region 测试信号强度
                        if (HdTestData.HdTestItem("测试信号强度").IsTest)
                        {
                            HdTestData.HdTestItem("测试信号强度").IsHasTest = true;
                            // Signal must be strictly above the limit; equal fails.
                            HdTestData.HdTestItem("测试信号强度").IsOk = (HdTestData.BmsData.Signal > HdTestData.Standrds.Signal);

                            HdTestData.HdTestItem("测试信号强度").Result = HdTestData.BmsData.Signal.ToString();

                        }
                        #endregion

                        #region 测试编码日期差
                        if (HdTestData.HdTestItem("测试编码日期差").IsTest)
                        {
                            try
                            {
                                // Characters 15–20 of the ID are read as YYMMDD in the 2000s. For
                                // example, "230415" becomes 2023-04-15. A short or non-numeric ID
                                // lands in the catch block, which fails the item.
                                int Year = 2000 + int.Parse(HdTestData.BmsData.BatId.Substring(15, 2));
                                int Month = int.Parse(HdTestData.BmsData.BatId.Substring(17, 2));
                                int Day = int.Parse(HdTestData.BmsData.BatId.Substring(19, 2));

                                // An impossible date, such as month 13 or day 31 in April, also
                                // throws here and lands in the same catch.
                                DateTime date1 = new DateTime(Year, Month, Day);
                                TimeSpan ts = DateTime.Now - date1;

                                // A date more than BatIdDateDiff days old fails. A date in the
                                // future gives a negative TotalDays and passes.
                                if (ts.TotalDays > HdTestData.Standrds.BatIdDateDiff)
                                {
                                    HdTestData.HdTestItem("测试编码日期差").IsOk = false;
                                }
                                else
                                {
                                    HdTestData.HdTestItem("测试编码日期差").IsOk = true;
                                }
                                // TotalDays is fractional, so the result reads like "12.53…", not
                                // a whole number of days.
                                HdTestData.HdTestItem("测试编码日期差").Result = ts.TotalDays.ToString();
                            }
                            catch
                            {
                                HdTestData.HdTestItem("测试编码日期差").Result = "编码日期解析出错";
                                HdTestData.HdTestItem("测试编码日期差").IsOk = false;

                            }
                            // IsHasTest is set after the try/catch, so a parse failure is shown as
                            // FAIL instead of leaving the row blank.
                            HdTestData.HdTestItem("测试编码日期差").IsHasTest = true;
                        }
                        #endregion

                        #region 测试定位
                        if (HdTestData.HdTestItem("测试定位").IsTest)
                        {
                            HdTestData.HdTestItem("测试定位").IsHasTest = true;
                            // Both the "not located" text and an empty string count as no fix.
                            HdTestData.HdTestItem("测试定位").IsOk = (HdTestData.BmsData.LocationForGPS != "未定位") && (HdTestData.BmsData.LocationForGPS != "");
                            HdTestData.HdTestItem("测试定位").Result = HdTestData.BmsData.LocationForGPS;
                        }
                        #endregion

                        #region 测试经度
                        if (HdTestData.HdTestItem("测试经度").IsTest)
                        {
                            HdTestData.HdTestItem("测试经度").IsHasTest = true;
                            // Longitude and latitude each need to fall inside their own inclusive
                            // window from the standards.
                            HdTestData.HdTestItem("测试经度").IsOk = (HdTestData.BmsData.Longitude >= HdTestData.Standrds.LongitudeMin) && (HdTestData.BmsData.Longitude <= HdTestData.Standrds.LongitudeMax);
                            HdTestData.HdTestItem("测试经度").Result = HdTestData.BmsData.Longitude.ToString();
                        }
                        #endregion

                        #region 测试纬度
                        if (HdTestData.HdTestItem("测试纬度").IsTest)
                        {
                            HdTestData.HdTestItem("测试纬度").IsHasTest = true;
                            HdTestData.HdTestItem("测试纬度").IsOk = (HdTestData.BmsData.Latitude >= HdTestData.Standrds.LatitudeMin) && (HdTestData.BmsData.Latitude <= HdTestData.Standrds.LatitudeMax);
                            HdTestData.HdTestItem("测试纬度").Result = HdTestData.BmsData.Latitude.ToString();
                        }
                        #endregion

                        #region 测试TSMART
                        if (HdTestData.HdTestItem("测试TSMART登录").IsTest)
                        {
                            HdTestData.HdTestItem("测试TSMART登录").IsHasTest = true;
                            // The login state must equal the success text exactly; any other
                            // state, including an empty one, fails.
                            HdTestData.HdTestItem("测试TSMART登录").IsOk = HdTestData.BmsData.T_SmartConnect == "登录成功";
                            HdTestData.HdTestItem("测试TSMART登录").Result = HdTestData.BmsData.T_SmartConnect;

                        }
                        #endregion
                        #region 测试云平台
                        if (HdTestData.HdTestItem("测试平台登录").IsTest)
                        {
                            HdTestData.HdTestItem("测试平台登录").IsHasTest = true;
                            // Passes only when the platform state is the exact "logged in" text.
                            HdTestData.HdTestItem("测试平台登录").IsOk = HdTestData.BmsData.PlatformConnect == "已登录";
                            HdTestData.HdTestItem("测试平台登录").Result = HdTestData.BmsData.PlatformConnect;

                        }
                        #endregion

                        #region 测试IMEI
                        if (HdTestData.HdTestItem("测试IMEI").IsTest)
                        {
                            HdTestData.HdTestItem("测试IMEI").IsHasTest = true;
                            // The IMEI only needs at least 10 characters, while the ICCID must be
                            // exactly 20.
                            HdTestData.HdTestItem("测试IMEI").IsOk = HdTestData.BmsData.IMEI.Length >= 10;
                            HdTestData.HdTestItem("测试IMEI").Result = HdTestData.BmsData.IMEI;
                        }
                        #endregion
                        #region 测试ICCID

                        if (HdTestData.HdTestItem("测试ICCID").IsTest)
                        {
                            HdTestData.HdTestItem("测试ICCID").IsHasTest = true;
                            // A 20-character ICCID passes; 19 or 21 characters fail.
                            HdTestData.HdTestItem("测试ICCID").IsOk = HdTestData.BmsData.ICCID.Length == 20;
                            HdTestData.HdTestItem("测试ICCID").Result = HdTestData.BmsData.ICCID;
                        }
                        #endregion

                        #region 测试蓝牙
                        if (HdTestData.HdTestItem("测试蓝牙").IsTest)
                        {
                            HdTestData.HdTestItem("测试蓝牙").IsHasTest = true;
                            // Two exact states count as success: plain authentication success, and
                            // authentication success with no BMS.
                            HdTestData.HdTestItem("测试蓝牙").IsOk = HdTestData.BmsData.BluState == "鉴权成功" ||
                                HdTestData.BmsData.BluState == "无BMS,鉴权成功";
                            HdTestData.HdTestItem("测试蓝牙").Result = HdTestData.BmsData.BluState;
                        }
                        #endregion

                        #region 功能配置
                        if (HdTestData.HdTestItem("设置功能配置").IsTest)
                        {
                            HdTestData.HdTestItem("设置功能配置").IsHasTest = true;
                            // IsOk reflects only whether the write of the seven function flags
                            // succeeded. Unlike the protocol setting below, nothing is read back.
                            HdTestData.HdTestItem("设置功能配置").IsOk = Protocol.SetFunction(
                                 BmsData.PackAddr,
                                 HdTestData.Standrds.FuncChgMatching,
                                 HdTestData.Standrds.FuncStaticSleep,
                                 HdTestData.Standrds.FuncArcProtect,
                                 HdTestData.Standrds.FuncSocProtect,
                                 HdTestData.Standrds.FuncFactoryPattern,
                                 HdTestData.Standrds.FuncAntiTheft,
                                 HdTestData.Standrds.FuncDsgMatching);
                            // Result shows the configured function text, not a value read from the
                            // board.
                            HdTestData.HdTestItem("设置功能配置").Result =  HdTestData.Standrds.SetFunction;
                        }
                        #endregion
                        #region 设置IP地址
                        if (HdTestData.HdTestItem("设置IP地址").IsTest)
                        {
                            HdTestData.HdTestItem("设置IP地址").IsHasTest = true;
                            // The IP write passes when the board accepts the command. Result shows
                            // the configured address.
                            HdTestData.HdTestItem("设置IP地址").IsOk = Protocol.SetDtuIP(BmsData.BmsMode, BmsData.PackAddr, HdTestData.Standrds.DtuIp);
                            HdTestData.HdTestItem("设置IP地址").Result = HdTestData.Standrds.DtuIp;
                        }
                        #endregion

                        #region 设置一线通协议
                        if (HdTestData.HdTestItem("设置一线通协议").IsTest)
                        {
                          
                            // The protocol is written, then read back after 100 ms. The item
                            // passes only if both steps succeed and the stored value equals the
                            // configured index.
                            bool Result1 = Protocol.SetIsdnPortocol(BmsData.PackAddr, HdTestData.Standrds.IsdnProtocolIndex);
                            Thread.Sleep(100);
                            bool Result2 = Protocol.GetIsdnPortocol(BmsData.PackAddr);
                            // Both calls have already run, so the non-short-circuit & only
                            // combines their results.
                            if (Result1 & Result2)
                            {
                                HdTestData.HdTestItem("设置一线通协议").IsHasTest = true;
                                HdTestData.HdTestItem("设置一线通协议").IsOk = HdTestData.Standrds.IsdnProtocolIndex == BmsData.Pack[BmsData.PackAddr].IsdnProtocol;
                                // Result shows the name of the protocol actually read back, so a
                                // mismatch is visible in the grid.
                                HdTestData.HdTestItem("设置一线通协议").Result = IsdnProtocol.GetIsdnProtocolName(BmsData.Pack[BmsData.PackAddr].IsdnProtocol);
                            }
                            else
                            {
                                HdTestData.HdTestItem("设置一线通协议").IsHasTest = true;
                                HdTestData.HdTestItem("设置一线通协议").IsOk = false;
                                HdTestData.HdTestItem("设置一线通协议").Result = "读写协议失败";
                            }
                        }



                        #endregion


                        #region 半成品测试
                        if (HdTestData.HdTestItem("半成品测试").IsTest)
                        {
                            HdTestData.HdTestItem("半成品测试").IsHasTest = true;
                            // When enabled, this item only records that the semi-finished path was
                            // used and always passes.
                            HdTestData.HdTestItem("半成品测试").IsOk = true;
                            HdTestData.HdTestItem("半成品测试").Result = "正常";
                        }



                        #endregion

                        #region 测试RTC

                        if (HdTestData.HdTestItem("测试RTC").IsTest)
                        {
                            // The board time must be within 5 minutes of the PC clock in either
                            // direction.
                            DateTime dateTime1 = DateTime.Parse(HdTestData.BmsData.SystemTime);

                            TimeSpan timeSpan = DateTime.Now - dateTime1;
                            HdTestData.HdTestItem("测试RTC").IsHasTest = true;
                            HdTestData.HdTestItem("测试RTC").IsOk = (Math.Abs(timeSpan.TotalMinutes) <= 5) ? true : false;
                            HdTestData.HdTestItem("测试RTC").Result = HdTestData.BmsData.SystemTime;
                        }


                        #endregion

                        #region 测试休眠
                        if (HdTestData.HdTestItem("测试休眠").IsTest)
                        {
                            bool testResult = true;
                            // Sleep is sent only if every item tested so far passed. Items that
                            // run later (485, save, upload) are not part of this check.
                            for (int i = 0; i < HdTestData.ListHdTestItem.Count; i++)  //如果其他测试都通过再休眠
                            {
                                if (HdTestData.ListHdTestItem[i].IsTest && HdTestData.ListHdTestItem[i].IsHasTest)
                                {
                                    if (HdTestData.ListHdTestItem[i].IsOk == false)
                                    {
                                        testResult = false;
                                        break;
                                    }
                                }
                            }
                            if (testResult == true)
                            {
                                // The sleep command is sent twice, and only the second reply
                                // decides the item.
                                Protocol.SetSleep(BmsData.BmsMode, BmsData.PackAddr, true);
                                HdTestData.HdTestItem("测试休眠").IsHasTest = true;
                                // Only items tested before this point count toward the sleep
                                // decision. If any failed, this item stays untested and its grid
                                // row stays blank.
                                HdTestData.HdTestItem("测试休眠").IsOk = Protocol.SetSleep(BmsData.BmsMode, BmsData.PackAddr, true);
                                HdTestData.HdTestItem("测试休眠").Result = HdTestData.HdTestItem("测试休眠").IsOk? "休眠成功":"休眠失败";
                                // Once the board sleeps it stops answering. Background BMS and DTU
                                // polling is stopped so it does not run into failed reads.
                                PublicTask.IsStopMonitorBMS = true;//停止监视
                                PublicTask.IsStopMonitorDTU = true;

                            }



                        }

                    
                        #endregion

                        #region 测试其他信息

                        // EndTime is taken before the 485, upload and save steps, so their
                        // duration is not in the recorded test time.
                        HdTestData.BmsData.EndTime = DateTime.Now;
                        // Integer division: the test time is whole seconds, truncated.
                        HdTestData.BmsData.TestTime=HdTestWatch.ElapsedMilliseconds/1000;
                        




                        #endregion

                        #region 485通信
                        if (HdTestData.HdTestItem("测试485").IsTest)
                        {
                            HdTestData.HdTestItem("测试485").IsHasTest = true;
                            // Reaching this point means all nine board operations succeeded, so
                            // the 485 link is counted as working.
                            HdTestData.HdTestItem("测试485").IsOk = true;
                            HdTestData.HdTestItem("测试485").Result ="成功";
                        }
                        #endregion



                        #region 测试上传MES

                        // The upload gate below sees the sleep item too, so a failed sleep command
                        // blocks the upload for the company in the first branch.
                        if (HdTestData.HdTestItem("测试上传MES").IsTest)
                        {
                            
                            bool testResult = true;
                            // The upload happens only if every item tested so far passed. For this
                            // company, a failure leaves the item untested and it is not shown.
                            for (int i = 0; i < HdTestData.ListHdTestItem.Count; i++) // 如果其他测试都通过才上传
                            {
                                if (HdTestData.ListHdTestItem[i].IsTest && HdTestData.ListHdTestItem[i].IsHasTest)
                                {
                                    if (HdTestData.ListHdTestItem[i].IsOk == false)
                                    {
                                        testResult = false;
                                        break;
                                    }
                                }
                            }

                            // The upload path depends on the registered company: the first branch
                            // uploads only after a full pass, the second always saves, and the two
                            // listed companies upload at End3.
                            if (EnrollInfo.UserCompany == "teltara")
                            {
                                if (testResult == true)
                                {
                                    // The item passes only on "上传成功" or "不上传"; any other reply,
                                    // such as an error text, fails it.
                                    string MesResult = GfMesHandle();

                                    HdTestData.HdTestItem("测试上传MES").IsHasTest = true;
                                    // "不上传" (not uploaded) also counts as a pass.
                                    HdTestData.HdTestItem("测试上传MES").IsOk = MesResult == "上传成功"||MesResult=="不上传";
                                    HdTestData.HdTestItem("测试上传MES").Result =MesResult;

                                }
                            }
                            else if (EnrollInfo.UserCompany == "jalvoza")
                            {
                                HdTestData.HdTestItem("测试上传MES").IsHasTest = true;
                                // For this company the upload runs whether or not earlier items
                                // failed.
                                HdTestData.HdTestItem("测试上传MES").IsOk = SaveBrivaDorMES(s);
                                // The grid shows only success or failure; no reply detail is kept.
                                HdTestData.HdTestItem("测试上传MES").Result = HdTestData.HdTestItem("测试上传MES").IsOk ? "成功" : "失败";


                            }
                            else if (EnrollInfo.UserCompany == "seldavio" || EnrollInfo.UserCompany == "dalbevio" )
                            {
                           

                            }else
                            {
                                // Any company without an upload path fails this item.
                                HdTestData.HdTestItem("测试上传MES").IsHasTest = true;
                                HdTestData.HdTestItem("测试上传MES").IsOk = false;
                                HdTestData.HdTestItem("测试上传MES").Result = "失败";


                            }


                        }
                        #endregion

                        #region 其他信息
                        // Jumping to EndOk skips the End block, so result stays true on this path
                        // until the grid pass checks each item.
                        goto EndOk;
                    }
                    // End is reached only on ownership or read failures. The collected error text
                    // goes into the 485 item, and a missing battery ID is filled from the entered
                    // one so the record still has an ID. The run is NG even when 485 is not tested.
                    End:;
                    {
                        // result is set false here regardless of the item flags, so the run shows
                        // NG even if no enabled item failed.
                        result = false;
                        if (HdTestData.HdTestItem("测试485").IsTest)
                        {
                            HdTestData.HdTestItem("测试485").IsHasTest = true;
                            HdTestData.HdTestItem("测试485").IsOk = false;
                            HdTestData.HdTestItem("测试485").Result = setBatInfo_ErrorInfo;
                            // Both null and empty count as missing, so the record still carries
                            // the ID that was typed.
                            if (HdTestData.BmsData.BatId == "" || HdTestData.BmsData.BatId == null)
                            {
                                HdTestData.BmsData.BatId = HdTestData.Standrds.BatID;
                            }
                        }
                        // The failure path skips the save at EndOk.
                        goto End3;
                    }
                    // EndOk is reached only from the normal path after all checks.
                    EndOk:;

                    // Saving runs only on the normal path, after every check, including upload,
                    // has set its result.
                    if (HdTestData.HdTestItem("测试保存").IsTest)
                    {
                        HdTestData.HdTestItem("测试保存").IsHasTest = true;
                        // The save runs even when earlier items failed. It receives the start time
                        // s, and the item passes only when SaveExecel returns true.
                        HdTestData.HdTestItem("测试保存").IsOk = SaveExecel(s);
                        HdTestData.HdTestItem("测试保存").Result = HdTestData.HdTestItem("测试保存").IsOk ? "成功" : "失败";
                    }

                    #endregion
                }
            // End3 is reached from a blank ID, a failed process check, an ID mismatch, the End
            // block, or after the save.
            End3:;
                #region 朗泰通上传MES
                // For these companies the upload runs at End3 on every path, pass or fail, so
                // failed packs are reported too.
                if (EnrollInfo.UserCompany == "seldavio" || EnrollInfo.UserCompany == "dalbevio")
                {
                
                        // EvlaRenMesHandle returns the success text, the server's reply JSON on
                        // rejection, or the failure text. Only the exact success text passes.
                        string MesResult = EvlaRenMesHandle();
                        // IsHasTest is set even when the upload item is disabled, but the grid
                        // pass below shows an item only when IsTest is also set.
                        HdTestData.HdTestItem("测试上传MES").IsHasTest = true;
                        HdTestData.HdTestItem("测试上传MES").IsOk = MesResult == "上传成功" ;
                        HdTestData.HdTestItem("测试上传MES").Result = MesResult;
                   

                }
                #endregion


                // The stopwatch stops before the UI update, so the final time shown leaves out the
                // grid and counter work.
                HdTestWatch.Stop();
                Invoke(new EventHandler(delegate
                {
                    // Only items that are both enabled and evaluated get a result and a colour;
                    // other rows keep the blank state set at the start.
                    for (int i = 0; i < HdTestData.ListHdTestItem.Count; i++)
                    {
                        if (HdTestData.ListHdTestItem[i].IsTest && HdTestData.ListHdTestItem[i].IsHasTest)
                        {
                            dataGridView_hd_test_show.Rows[HdTestData.ListHdTestItem[i].Index].Cells[2].Value = HdTestData.ListHdTestItem[i].Result;
                            dataGridView_hd_test_show.Rows[HdTestData.ListHdTestItem[i].Index].Cells[3].Value = HdTestData.ListHdTestItem[i].IsOk ? "PASS" : "FAIL";
                            dataGridView_hd_test_show.Rows[HdTestData.ListHdTestItem[i].Index].DefaultCellStyle.BackColor = HdTestData.ListHdTestItem[i].IsOk ? Color.Green : Color.Red;
                            if (HdTestData.ListHdTestItem[i].IsOk == false)
                            {
                                // The grid scrolls to the first failed row only; result turns
                                // false after that row.
                                if (result == true)
                                {
                                    // Index is the item's row in the grid, so the view jumps to
                                    // the first failed row in list order.
                                    dataGridView_hd_test_show.FirstDisplayedScrollingRowIndex = HdTestData.ListHdTestItem[i].Index;
                                }
                                result = false;
                            }
                        }
                    }
                    // The ID boxes are cleared so the next pack must be scanned fresh.
                    textBox_ModuleID.Text = "";
                    textBox_id.Text = "";
                    // The start button is enabled again here; it is disabled again just below if
                    // the batch limit has been reached.
                    button_OnekeySet.Enabled = true;
                    if (result == true)
                    {
                        label_hd_result.ForeColor = Color.Green;
                        label_hd_result.Text = "OK";
                        // TestNumCnt counts passes only. Once it reaches the configured batch
                        // size, the start button stays disabled.
                        TestNumCnt++;
                        // With TestNum at 100, the 100th pass shows the completion message and
                        // disables the start button. Failed runs never count toward this limit.
                        if (TestNumCnt >= HdTestData.Standrds.TestNum)
                        {
                            MessageBox.Show(csv.Language.GetLanguage("本次测试完成"));
                            button_OnekeySet.Enabled = false;
                        }
                        // TodayPassCount goes up on every pass, separate from TestNumCnt, which
                        // only the batch limit uses.
                        TodayPassCount++;
                    }
                    else
                    {
                        label_hd_result.ForeColor = Color.Red;
                        label_hd_result.Text = "NG";
                        TodayNGCount++;
                    }
                    // Both labels are rebuilt from the counters after every run, pass or fail.
                    label_testCount.Text = "本次测试OK数量:" + TestNumCnt.ToString();
                    label_todayCount.Text = "今日统计: OK:" + TodayPassCount.ToString() + "   NG:" + TodayNGCount.ToString();
                    // The daily counts are saved after every test, so a restart keeps them.
                    SaveTodayCount();
                    // The stopwatch was stopped at End3, so this shows the time from the start of
                    // the run up to that point, to one decimal place.
                    textBox_hd_test_time.Text = (HdTestWatch.ElapsedMilliseconds / (double)1000).ToString("0.0");
                }));
                HdTestWatch.Stop();
                // Invoke waits for the UI work to finish, so IsTestGo is cleared only after the
                // results and counters are shown and saved.
                Task.IsTestGo = false;
            }
        }


    }
}
