/*
 * Runs the battery-ID, DTU IP, function-flag, DTU-monitor and sleep requests that the form raises
 * through boolean flags on Task and PublicTask, one handler per request family. Each handler tests
 * its flags, sends the protocol request to the pack at BmsData.PackAddr, and then clears the flag
 * so the request runs once. All control reads and writes go through Invoke, which runs them on the
 * UI thread and waits for them. SecurityCheck gates the ID, IP and function flags: it clears any
 * request that fails the communication, version or company checks, so a handler run after it only
 * sees requests that passed. Results travel through the shared BmsData and DtuData objects, which
 * the protocol calls fill and the handlers then copy into the controls.
 */
using System;
using System.Windows.Forms;
using csv;
using System.Threading;
using System.Drawing;
using Timer = System.Windows.Forms.Timer;

namespace BMS_TOOL
{
    public partial class Form_ZaldaTiaTest : Form
    {
        /// <summary>
        /// 权限校验
        /// </summary>
        public void SecurityCheck()
        {
            #region 厂家、通信模式检验
            // The mode and version check only runs when at least one ID, IP or function request is
            // pending; sleep, DTU monitoring and company change are not gated here.
            if (Task.IsGetBatID || Task.IsSetBatID || Task.IsGetDtuIP || Task.IsSetDtuIP || Task.IsGetFunc || Task.IsSetFunc)
            {
                bool IsSecurity = true;
                // The BMS mode is read from the pack first, because the version check and every
                // later mode comparison use BmsData.BmsMode.
                if (!Protocol.GetBmsMode((byte)BmsData.PackAddr)) //通讯失败，获取BMS模式失败
                {
                    IsSecurity = false;
                    MessageBox.Show(Language.GetLanguage("通讯失败"));
                }
                else
                {
                    // Runs only when the mode read succeeded, so a mode mismatch and a
                    // communication failure each raise a separate message, never both.
                    if (!ProjectInfo.IsVersionCorrect()) //由电池信息，返回最新的BMS模式，对比用户匹配好的BMS模式    判断当前上位机是否和电池协议匹配版本一致
                    {
                        IsSecurity = false;
                        MessageBox.Show(Language.GetLanguage("上位机不匹配") + ":" + BmsData.BmsMode);
                    }
                }
                // On failure every pending get or set flag in this group is cleared and its button
                // re-enabled, so the handlers that follow find no request to run.
                if (!IsSecurity)
                {
                    // Invoke runs the delegate on the UI thread and blocks until it ends, so the
                    // flags are already cleared when the code below runs.
                    Invoke(new EventHandler(delegate
                    {
                        if (Task.IsGetBatID)
                        {
                            Task.IsGetBatID = false;
                            button_hd_get_id.Enabled = true;
                        }
                        if (Task.IsSetBatID)
                        {
                            Task.IsSetBatID = false;
                            button_hd_set_id.Enabled = true;
                        }
                        if (Task.IsGetDtuIP)
                        {
                            Task.IsGetDtuIP = false;
                            button_hd_get_ip.Enabled = true;
                        }
                        if (Task.IsSetDtuIP)
                        {
                            Task.IsSetDtuIP = false;
                            button_hd_set_ip.Enabled = true;
                        }
                        if (Task.IsGetFunc)
                        {
                            Task.IsGetFunc = false;
                            button_hd_get_func.Enabled = true;
                        }
                        if (Task.IsSetFunc)
                        {
                            Task.IsSetFunc = false;
                            button_hd_set_func.Enabled = true;
                        }
                    }));
                }
            }
            #endregion
            #region 管理员、更改公司权限检验
            // The company check is skipped for users whose EnrollInfo.Property is the literal 管理员;
            // every other user goes through it for write requests.
            if (EnrollInfo.Property != "管理员")
            {
                // Only write requests are checked against the company; the get requests were
                // already handled by the section above.
                if (Task.IsSetBatID || Task.IsSetDtuIP || Task.IsSetFunc)
                {
                    // Only these modes carry a company name that can be checked. This list matches
                    // the modes used by the handlers below.
                    if (BmsData.BmsMode == EnumBmsMode.JZ30_V2 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V2 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V3 ||
                        BmsData.BmsMode == EnumBmsMode.HD35_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD40_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD50_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD50_V2
                        )
                    {
                        // Waits 50 ms between the mode query above and the next requests to the
                        // pack.
                        Thread.Sleep(50);
                        bool IsOk = true;

                        //当是设置BatId时，先获取一遍，然后判断是否是预制BatId
                        if (Task.IsSetBatID)
                        {
                            // The typed ID is read on the UI thread with its spaces removed, so an
                            // entry of "00 85" counts as the 4-character code "0085".
                            string id = "";
                            this.Invoke(new EventHandler(delegate
                            {
                                id = textBox_id.Text;
                                id = id.Replace(" ", "");
                            }));
                            // A 4-character entry is taken as a company-change code, not a new ID.
                            // In this branch the set request is ended here whatever the outcome,
                            // and BatIdHandle later finds IsSetBatID clear.
                            if (id.Length == 4)
                            {
                                if (Protocol.GetDeviceID(BmsData.BmsMode, (byte)BmsData.PackAddr))
                                {
                                    // The code is the sum of the current BatId's character codes
                                    // plus its length, in a ushort. For BatId "AB" that is 65 + 66
                                    // + 2 = 133, formatted with "X4" as "0085".
                                    ushort userId = 0;
                                    for (int i = 0; i < BmsData.Pack[BmsData.PackAddr].BatId.Length; i++)
                                    {
                                        userId += (ushort)BmsData.Pack[BmsData.PackAddr].BatId[i];
                                    }
                                    userId += (ushort)BmsData.Pack[BmsData.PackAddr].BatId.Length;
                                    string batID = userId.ToString("X4");
                                    // The comparison is exact and "X4" gives uppercase hex, so
                                    // "0085" matches but a lowercase entry such as "00ab" would
                                    // not match "00AB".
                                    if (batID == id)
                                    {
                                        // On a match the pack's company name is overwritten with
                                        // the logged-in user's company. Only success shows a
                                        // message; a failed write shows nothing here.
                                        if (Protocol.SetBatFirmName((byte)BmsData.PackAddr, EnrollInfo.UserCompany))
                                        {
                                            this.Invoke(new EventHandler(delegate
                                            {
                                                MessageBox.Show(Language.GetLanguage("更改公司ID成功"));
                                            }));
                                        }//不处理异常情况
                                    }
                                }
                                // The button is re-enabled and the flag cleared even when the ID
                                // read or the code match failed, so the user can retry.
                                this.Invoke(new EventHandler(delegate
                                {
                                    button_hd_set_id.Enabled = true;
                                }));
                                Task.IsSetBatID = false;
                            }
                        }

                        // This check runs after the code branch above, even when that branch has
                        // just written the user's company into the pack.
                        if (Protocol.GetBatFirmInfo((byte)BmsData.PackAddr))
                        {
                            // The write is refused when the company read from the pack fails
                            // Form_Enroll.CheckCompanyBattery, unless Task.IsSuperPermissions is
                            // set.
                            if (!Form_Enroll.CheckCompanyBattery(BmsData.CompanyName) && !Task.IsSuperPermissions) //电池所属公司名和上位机用款当前公司用户名为校验为同一个
                            {
                                IsOk = false;
                                MessageBox.Show(Language.GetLanguage("当前上位机用户和电池所属公司不匹配，不允许修改"));
                            }
                        }
                        else
                        {
                            IsOk = false;
                            MessageBox.Show(Language.GetLanguage("设置失败"));
                        }
                        // A failed company read and a company mismatch are treated alike: all
                        // three pending writes are dropped and their buttons re-enabled.
                        if (!IsOk)
                        {
                            Invoke(new EventHandler(delegate
                            {
                                Task.IsSetBatID = false;
                                Task.IsSetDtuIP = false;
                                Task.IsSetFunc = false;
                                button_hd_set_id.Enabled = true;
                                button_hd_set_ip.Enabled = true;
                                // The function-set button comes back only outside factory test
                                // mode, while the ID and IP buttons are always re-enabled.
                                button_hd_set_func.Enabled = !ProjectInfo.IsFactoryTestMode();
                            }));
                        }
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// BatId任务处理
        /// </summary>
        private void BatIdHandle()
        {
            #region 获取
            // The text box is filled with the stored BatId even when the read fails, so it may
            // show the last value read.
            if (Task.IsGetBatID)
            {
                bool IsOK = false;
                if (Protocol.GetDeviceID(BmsData.BmsMode, (byte)BmsData.PackAddr))
                {
                    IsOK = true;
                }
                this.Invoke(new EventHandler(delegate
                {
                    // IsDisableAutoTest is set on each ID read, whether the read succeeds or
                    // fails.
                    IsDisableAutoTest = true;
                    textBox_id.Text = BmsData.Pack[BmsData.PackAddr].BatId;
                    button_hd_get_id.Enabled = true;
                    if (IsOK)
                    {
                        if (BmsData.Pack[BmsData.PackAddr].BatId.IndexOf(" ") > 0)
                        {
                            MessageBox.Show(Language.GetLanguage("读取的设备编码不符合规范"));
                        }
                    }
                    else
                    {
                        MessageBox.Show(Language.GetLanguage("读取失败"));
                    }
                }));
                // The flag is cleared only after the synchronous Invoke returns, so the button is
                // already enabled when the request counts as done.
                Task.IsGetBatID = false;
            }
            #endregion
            #region 设置
            // A set request that reaches this point has passed SecurityCheck, or that check did
            // not apply to it.
            if (Task.IsSetBatID)
            {
                string id = "";
                this.Invoke(new EventHandler(delegate
                {
                    id = textBox_id.Text.Replace(" ", "");
                }));
                // An empty or all-space entry skips every protocol call, but the button is still
                // re-enabled and the flag cleared below.
                if (id.Replace(" ", "") != "")
                {
                    bool IsOk1 = true;
                    // IsOk1 starts as true, so administrators and packs in modes outside the list
                    // never fail on the company-name write.
                    if (EnrollInfo.Property != "管理员")
                    {
                        if (BmsData.BmsMode == EnumBmsMode.JZ30_V2 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V2 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V3 ||
                        BmsData.BmsMode == EnumBmsMode.HD35_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD40_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD50_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD50_V2
                        )
                        {
                            // For a non-administrator on one of the listed modes, the company name
                            // is written before the ID, so the pack is tagged with the writer's
                            // company.
                            IsOk1 = Protocol.SetBatFirmName((byte)BmsData.PackAddr, EnrollInfo.UserCompany);
                        }
                    }
                    // The ID is written even when the company-name write above failed; that
                    // failure only changes which message is shown.
                    bool IsOk2 = Protocol.SetDeviceID(BmsData.BmsMode, (byte)BmsData.PackAddr, id);
                    // Waits 100 ms after the write before reading the ID back for verification.
                    Thread.Sleep(100);
                    bool IsOk3 = Protocol.GetDeviceID(BmsData.BmsMode, (byte)BmsData.PackAddr);//获取一下写入的ID是否正确
                    // Success needs all three protocol calls to succeed and the read-back BatId to
                    // equal the typed text exactly, spaces already removed.
                    if (IsOk2 && IsOk1 && IsOk3 && id == BmsData.Pack[BmsData.PackAddr].BatId)
                    {
                        this.Invoke(new EventHandler(delegate
                        {
                            MessageBox.Show(Language.GetLanguage("设置成功"));
                        }));
                    }
                    else
                    {
                        this.Invoke(new EventHandler(delegate
                        {
                            MessageBox.Show(Language.GetLanguage("设置电池编码失败"));
                        }));
                    }
                }
                this.Invoke(new EventHandler(delegate
                {
                    button_hd_set_id.Enabled = true;
                }));
                Task.IsSetBatID = false;
            }
            // Company change reuses the checksum rule from SecurityCheck, but it reads the text
            // box raw, so spaces in the entry make the match fail.
            if (Task.IsChangeCompany)
            {
                bool IsOk = false;
                string id = "";
                this.Invoke(new EventHandler(delegate
                {
                    id = textBox_id.Text;
                }));
                
                // The checksum is built from the BatId read from the pack now, not from a value
                // the form stored earlier.
                if(Protocol.GetDeviceID(BmsData.BmsMode, (byte)BmsData.PackAddr))
                {
                    ushort userId = 0;
                    for(int i=0;i< BmsData.Pack[BmsData.PackAddr].BatId.Length; i++)
                    {
                        userId += (ushort)(BmsData.Pack[BmsData.PackAddr].BatId[i]);
                    }
                    userId += (ushort)(BmsData.Pack[BmsData.PackAddr].BatId.Length);
                    string batID = userId.ToString("X4");
                    if(batID == id)
                    {
                        // A matching code on a mode outside this list leaves IsOk false and shows
                        // the failure message.
                        if (BmsData.BmsMode == EnumBmsMode.JZ30_V2 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V2 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V3 ||
                        BmsData.BmsMode == EnumBmsMode.HD35_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD40_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD50_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD50_V2
                        )
                        {
                            if (Protocol.SetBatFirmName((byte)BmsData.PackAddr, EnrollInfo.UserCompany))
                            {
                                IsOk = true;
                            }
                        }
                    }
                }
                // Unlike the ID-write path, both success and failure show a message here, and the
                // company-change request re-enables the same button as ID writes.
                this.Invoke(new EventHandler(delegate
                {
                    button_hd_set_id.Enabled = true;
                    if (IsOk)
                    {
                        MessageBox.Show(Language.GetLanguage("更改公司名称成功"));
                    }
                    else
                    {
                        MessageBox.Show(Language.GetLanguage("设置失败"));
                    }
                }));
                Task.IsChangeCompany = false;

            }
            #endregion
        }
        /// <summary>
        /// DtuIp任务处理
        /// </summary>
        private void DtuIpHandle()
        {
            #region 获取
            // A DTU IP read does not need the company check; it only has to pass the mode and
            // version check in SecurityCheck.
            if (Task.IsGetDtuIP)
            {
                bool IsOK = false;
                if (Protocol.GetDtuIP(BmsData.BmsMode, (byte)BmsData.PackAddr))
                {
                    IsOK = true;
                }
                this.Invoke(new EventHandler(delegate
                {
                    // DtuData.WordIP is shown even when the read fails, so the box can show a
                    // value from an earlier read.
                    textBox_ip.Text = DtuData.WordIP;
                    button_hd_get_ip.Enabled = true;
                    if (!IsOK)
                    {
                        MessageBox.Show(Language.GetLanguage("读取失败"));
                    }
                }));
                Task.IsGetDtuIP = false;
            }
            #endregion
            #region 设置
            if (Task.IsSetDtuIP)
            {
                string ip = "";
                this.Invoke(new EventHandler(delegate
                {
                    ip = textBox_ip.Text;
                }));
                // Only an empty string is skipped. The IP text goes to Protocol.SetDtuIP
                // unchanged, with no trimming or format check here.
                if (ip != "")
                {
                    bool IsOk = Protocol.SetDtuIP(BmsData.BmsMode, (byte)BmsData.PackAddr, ip);
                    if (!IsOk)
                    {
                        this.Invoke(new EventHandler(delegate
                        {
                            MessageBox.Show(Language.GetLanguage("设置IP失败"));
                        }));
                    }
                    else
                    {
                        this.Invoke(new EventHandler(delegate
                        {
                            MessageBox.Show(Language.GetLanguage("设置成功"));
                        }));
                    }
                }
                this.Invoke(new EventHandler(delegate
                {
                    button_hd_set_ip.Enabled = true;
                }));
                Task.IsSetDtuIP = false;
            }
            #endregion
        }
        /// <summary>
        /// 功能处理
        /// </summary>
        private void FuncHandle()
        {
            #region 获取
            // Each checkbox is updated only when the read succeeds; on failure the boxes keep
            // their earlier state.
            if (Task.IsGetFunc)
            {
                if (Protocol.GetFunction((byte)BmsData.PackAddr))
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        checkBox_charger_match.Checked = BmsData.Func.IsChgMatching;
                        checkBox_sleep.Checked = BmsData.Func.IsStaticSleep;
                        checkBox_arc_protect.Checked = BmsData.Func.IsArcProtect;
                        checkBox_SocPretect.Checked = BmsData.Func.IsSocProtect;
                        checkBox_FactoryPattern.Checked = BmsData.Func.IsFactoryPattern;
                        checkBox_anti_theft.Checked = BmsData.Func.IsAntiTheft;
                        checkBox_DsgMatch.Checked = BmsData.Func.IsDsgMatching;
                        button_hd_get_func.Enabled = true;
                    }));
                }
                else
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        button_hd_get_func.Enabled = true;
                        MessageBox.Show(Language.GetLanguage("读取失败"));
                    }));
                }
                // The flag is cleared before the 100 ms pause, which gives the pack time before a
                // set in the same pass sends its request.
                Task.IsGetFunc = false;
                Thread.Sleep(100);
            }
            #endregion
            #region 设置
            if (Task.IsSetFunc)
            {
                // The array order must match the positional parameters of Protocol.SetFunction:
                // charger match, sleep, arc protect, SOC protect, factory pattern, anti-theft,
                // discharge match.
                bool[] isFunc = new bool[7];
                // All seven checkbox states are captured in one UI-thread call, so the command
                // uses a single consistent snapshot of the boxes.
                this.Invoke(new EventHandler(delegate
                {
                    isFunc[0] = checkBox_charger_match.Checked;
                    isFunc[1] = checkBox_sleep.Checked;
                    isFunc[2] = checkBox_arc_protect.Checked;
                    isFunc[3] = checkBox_SocPretect.Checked;
                    isFunc[4] = checkBox_FactoryPattern.Checked;
                    isFunc[5] = checkBox_anti_theft.Checked;
                    isFunc[6] = checkBox_DsgMatch.Checked;
                    
                }));
                // The result gives only success or failure. The boxes are not re-read from the
                // pack after the write.
                if (Protocol.SetFunction((byte)BmsData.PackAddr, isFunc[0], isFunc[1], isFunc[2], isFunc[3],isFunc[4], isFunc[5], isFunc[6]))
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        button_hd_set_func.Enabled = true;
                        MessageBox.Show(Language.GetLanguage("设置成功"));
                    }));
                }
                else
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        button_hd_set_func.Enabled = true;
                        MessageBox.Show(Language.GetLanguage("设置失败"));
                    }));
                }
                Task.IsSetFunc = false;
                // Pauses 100 ms after the write, as the read above does, before the next request
                // goes to the pack.
                Thread.Sleep(100);
            }
            #endregion
        }
        /// <summary>
        /// DTU信息处理
        /// </summary>
        private void MonitorDtuHandle()
        {
            // A stop request raised through PublicTask ends a running DTU test on the UI thread:
            // it clears the test flag, resets the button text and stops HD_IntervalTimer.
            if (PublicTask.IsStopMonitorDTU)
            {
                this.Invoke(new EventHandler(delegate
                {
                    if (Task.IsDtuTest)
                    {
                        Task.IsDtuTest = false;
                        button_signal_test.Text = "开始";
                        HD_IntervalTimer.Stop();
                    }
            }));
                PublicTask.IsStopMonitorDTU = false;
            }
            // A poll runs only while the test is on and IsDtuTestTime is set; clearing
            // IsDtuTestTime at the end limits it to one poll per time it is set.
            if (Task.IsDtuTest && Task.IsDtuTestTime)
            {
                // The mode is read again on each poll and its result is not checked, so if the
                // read fails the comparisons below use the mode already stored in BmsData.
                Protocol.GetBmsMode((byte)BmsData.PackAddr);
                // The listed modes get the V30 DTU query plus firm, Bluetooth, product code,
                // product ID and mileage reads; any other mode gets only the V10 DTU query.
                if (BmsData.BmsMode == EnumBmsMode.JZ30_V2 ||
                    BmsData.BmsMode == EnumBmsMode.HD30_V1 ||
                    BmsData.BmsMode == EnumBmsMode.HD30_V2 ||
                    BmsData.BmsMode == EnumBmsMode.HD30_V3 ||
                    BmsData.BmsMode == EnumBmsMode.HD35_V1 ||
                    BmsData.BmsMode == EnumBmsMode.HD40_V1 ||
                    BmsData.BmsMode == EnumBmsMode.HD50_V1 ||
                    BmsData.BmsMode == EnumBmsMode.HD50_V2
                    )
                {
                    Protocol.GetDtuInfo_V30((byte)BmsData.PackAddr);//获取DTU信息
                    Protocol.GetBatFirmInfo((byte)BmsData.PackAddr);
                    Protocol.GetBluetoothInfo_V30((byte)BmsData.PackAddr);
                    Protocol.GetBmsProductCode((byte)BmsData.PackAddr); 
                    Protocol.GetProductID((byte)BmsData.PackAddr);
         
                    Protocol.GetMile((byte)BmsData.PackAddr);
                }
                else
                {
                    Protocol.GetDtuInfo_V10((byte)BmsData.PackAddr);//获取DTU信息
                }
                
                // Grid rows are filled by position through the counter i, so the row layout
                // depends on the mode. In the listed modes, rows 3–5 hold the hardware and
                // protocol versions and DTU type moves to row 6; otherwise it is row 3.
                this.Invoke(new EventHandler(delegate
                {
                    // Row indexes past the grid's row count throw. The catch drops that exception,
                    // so rows after the failing index keep their old values and columns are not
                    // resized.
                    try
                    {
                        int i = 0;
                        #region 定位状态
                        // The location row is red for an empty value or the literal 未定位, and green
                        // for any other text.
                        dataGridView_hd_dtu_info.Rows[i].DefaultCellStyle.BackColor = (DtuData.LocationForGPS == "未定位" || DtuData.LocationForGPS == "") ? Color.Red : Color.Green;
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.LocationForGPS;
                        #endregion
                        #region 4G信号强度
                        // Signal intensity 15–31 is green and 10–14 is yellow; anything else, such
                        // as 9 or 32, is red.
                        if (DtuData.SignalIntensity >= 15 && DtuData.SignalIntensity <= 31)
                        {
                            dataGridView_hd_dtu_info.Rows[i].DefaultCellStyle.BackColor = Color.Green;
                        }
                        else if (DtuData.SignalIntensity >= 10 && DtuData.SignalIntensity < 15)
                        {
                            dataGridView_hd_dtu_info.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                        }
                        else
                        {
                            dataGridView_hd_dtu_info.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                        }
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.SignalIntensity.ToString();
                        #endregion
                        #region 版本号
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.DtuSoftVersion;
                        // These three version rows exist only for the listed modes, so every later
                        // row shifts down by three in those modes.
                        if (BmsData.BmsMode == EnumBmsMode.JZ30_V2 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V2 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V3 ||
                        BmsData.BmsMode == EnumBmsMode.HD35_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD40_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD50_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD50_V2
                        )
                        {
                            dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.DtuHardVersion;
                            dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.DtuProtocolVersion;
                            dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.PlatformProtocolVersion;
                        }
                        #endregion
                        #region DTU产品类型
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.DtuType;
                        #endregion
                        #region DTU型号
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.DtuFirm;
                        #endregion
                        #region DTU编译时间
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.CompileTime;
                        #endregion
                        #region 4G网络类型
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.NetworkFormat;
                        #endregion
                        #region SIM卡状态
                        // SIM and platform rows are green only on an exact string match (正常服务 and
                        // 已登录), so any other text is red.
                        dataGridView_hd_dtu_info.Rows[i].DefaultCellStyle.BackColor = DtuData.StateForSIM == "正常服务" ? Color.Green : Color.Red;
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.StateForSIM;
                        #endregion
                        #region 平台连接
                        dataGridView_hd_dtu_info.Rows[i].DefaultCellStyle.BackColor = (DtuData.PlatformConnect == "已登录" ) ? Color.Green : Color.Red;
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.PlatformConnect;
                        #endregion
                        #region GPS开关状态
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.GPS_Switch;//GPS开关状态
                        #endregion
                        #region GPS上传类型
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.GPS_Type;//GPS上传类型
                        #endregion                       
                        #region ACC状态
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.ACC_State;
                        #endregion
                        #region IMEI
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.IMEI;
                        #endregion
                        #region SIMID
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.ICCID;
                        #endregion
                        #region IMSI
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.IMSI; 
                        #endregion
                        // Mileage and the 天塔 connection row add two more positions in the listed
                        // modes. With the three trailing rows added below, the grid needs 27 rows
                        // for those modes and 19 for the others.
                        if (BmsData.BmsMode == EnumBmsMode.JZ30_V2 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V2 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V3 ||
                        BmsData.BmsMode == EnumBmsMode.HD35_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD40_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD50_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD50_V2
                        )
                        {
                            #region 里程
                            dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.Mileage;
                            #endregion

                            #region 天塔连接状态
                            // The 天塔 connection row is green only when the status is exactly 登录成功.
                            dataGridView_hd_dtu_info.Rows[i].DefaultCellStyle.BackColor = (DtuData.T_SmartConnect == "登录成功") ? Color.Green : Color.Red;
                            dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.T_SmartConnect;//天塔连接状态
                            #endregion
                        }
                        #region 蓝牙状态
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.BluState;
                        #endregion
                        #region 蓝牙MAC
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.BluMAC;
                        #endregion
                        #region 蓝牙版本信息
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.BluSoftVersion;
                        #endregion
                        #region 蓝牙硬件信息
                        dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.BluHardVersion;
                        if (BmsData.BmsMode == EnumBmsMode.JZ30_V2 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V2 ||
                        BmsData.BmsMode == EnumBmsMode.HD30_V3 ||
                        BmsData.BmsMode == EnumBmsMode.HD35_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD40_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD50_V1 ||
                        BmsData.BmsMode == EnumBmsMode.HD50_V2
                        )
                        {
                            #region 默认产品ID
                            // Company name and product code come from BmsData, filled by
                            // GetBatFirmInfo and GetBmsProductCode earlier in this poll, not from
                            // DtuData.
                            dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = DtuData.DefaultProductID;
                            #endregion
                            #region 公司名
                            dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = BmsData.CompanyName;
                            #endregion
                            #region 产品代码（型号）
                            dataGridView_hd_dtu_info.Rows[i++].Cells[1].Value = BmsData.Pack[BmsData.PackAddr].ProductCode;
                            #endregion
                        }
                        #endregion
                        // Column widths are fitted to all cell contents after each full refresh.
                        dataGridView_hd_dtu_info.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                    }
                    catch
                    {

                    }
                }));
                // Cleared outside the Invoke, after the UI update has finished, so the next poll
                // cannot start while the grid is still being filled.
                Task.IsDtuTestTime = false;
            }
        }
        /// <summary>
        /// 休眠处理
        /// </summary>
        private void SleepHandle()
        {
            // The sleep command is sent with true, and no other check comes before it, such as the
            // SecurityCheck gate the ID, IP and function requests pass.
            if (Task.IsSleep)
            {
                bool IsSleepOK = Protocol.SetSleep(BmsData.BmsMode, (byte)BmsData.PackAddr, true);
                this.Invoke(new EventHandler(delegate
                {
                    // While a DTU test is running, the signal-test button's click handler is
                    // called with that button as sender, before the result message is shown.
                    if (Task.IsDtuTest)
                    {
                        HD_handle_Click(button_signal_test, null);
                    }
                    if (IsSleepOK)
                    {
                        MessageBox.Show(Language.GetLanguage("休眠成功"));
                    }
                    else
                    {
                        MessageBox.Show(Language.GetLanguage("休眠失败"));
                    }
                }));
                // The flag is cleared after the message box closes, since Invoke waits for the
                // modal dialog to be dismissed.
                Task.IsSleep = false;
            }
        }
    }
}
