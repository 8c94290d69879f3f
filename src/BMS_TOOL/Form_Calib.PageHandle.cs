/*
 * Background handlers for the calibration page. UpdatePageHandle reads the current pack's analog
 * values and calibration offsets, then fills the cell, pack-voltage, temperature and current rows,
 * enabling only channels the pack has. CalibPageHandle checks each request flag in Form_Calib.Task
 * and clears it before acting. It then sends the matching protocol command with the typed value
 * scaled to register units and reports success or failure. Every control access goes through
 * Invoke, either directly or via GetText and ShowResult, because these methods run off the UI
 * thread.
 */
using csv;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BMS_TOOL
{
    public partial class Form_Calib : Form
    {
        #region"设备处理"
        /// <summary>
        /// 电流校准寄存器起始地址：代码中没有给出电流的寄存器，按GetCalibOffset读取的校准块布局，
        /// 取单体偏移(0xB9)之前的三个寄存器0xB6~0xB8，依次为静态、充电、放电电流
        /// </summary>
        private const int CALIB_CUR_REG = 0xB6;

        ///<summary>
        /// 每2秒刷新页面数据：读取值、偏差值，并使能电池包具有的通道
        ///</summary>
        private void UpdatePageHandle()
        {
            // The address is read once so the read, the lookup and the display all use one pack
            // even if PackAddr changes during the cycle.
            int addr = BmsData.PackAddr;
            // If the analog read fails, offsets are not read and the page keeps its previous
            // contents.
            if (!Protocol.GetAnalogHandle(BmsData.BmsMode, addr))
            {
                return;
            }
            Protocol.GetCalibOffset(addr);

            BmsData.PackType pack = BmsData.Pack[addr];
            BmsData.TempType temp = pack.Temp;
            //温度行顺序与NTC配置位一致（电芯1~4、均衡、环境、MOS、接口、电芯5~8），其它温度6、7没有数据
            BmsData.TempItem[] temps = { temp.CellTemp[0], temp.CellTemp[1], temp.CellTemp[2], temp.CellTemp[3],
                temp.BalTemp, temp.EnvTemp, temp.MosTemp, temp.IntTemp,
                temp.CellTemp[4], temp.CellTemp[5], temp.CellTemp[6], temp.CellTemp[7] };

            this.Invoke(new EventHandler(delegate
            {
                for (int i = 0; i < ListCell.Count; i++)
                {
                    // Vol and Offset have 32 entries, so ListCell must not have more rows than
                    // that. With Num = 16, rows 0-15 show values and rows 16 onward are disabled
                    // and keep their old text.
                    ShowRow(ListCell[i], i < pack.Cell.Num, pack.Cell.Vol[i].ToString(), pack.Cell.Offset[i].ToString());
                }
                ShowRow(ListPack[0], true, pack.PackVol.ToString("#0.00"), pack.PackOffset.ToString("#0.00"));
                for (int i = 0; i < ListTemp.Count; i++)
                {
                    // Rows past the twelve-entry temps array, and rows whose item is not valid,
                    // are disabled. ShowRow ignores the empty strings passed for them.
                    bool valid = i < temps.Length && temps[i].IsValid;
                    ShowRow(ListTemp[i], valid, valid ? temps[i].Value.ToString("#0.0") : "", valid ? temps[i].Offset.ToString("#0.0") : "");
                }
                //板子只上报一个电流，三路都显示它
                for (int i = 0; i < ListCurrent.Count; i++)
                {
                    // An empty offset string is passed, so the current rows' offset boxes are
                    // cleared on every refresh.
                    ShowRow(ListCurrent[i], true, pack.PackCur.ToString("#0.00"), "");
                }
                //特殊电流输入框随解锁后的校准按键使能
                textBox_SpecialCurCalib.Enabled = button_SpecialCurCalib.Enabled;
            }));
        }

        ///<summary>
        /// 显示一行的读取值、偏差值，并设置整行是否可用
        ///</summary>
        private void ShowRow(calib_control row, bool enable, string get, string offset)
        {
            row.label_item.Enabled = enable;
            row.textBox_get.Enabled = enable;
            row.textBox_set.Enabled = enable;
            row.textBox_offset.Enabled = enable;
            row.button_set.Enabled = enable;
            // Text is written only for enabled rows, so a disabled row keeps whatever it last
            // showed.
            if (enable)
            {
                row.textBox_get.Text = get;
                row.textBox_offset.Text = offset;
            }
        }

        ///<summary>
        /// 执行置位的标定任务（先清标志，出错时不会反复执行）
        ///</summary>
        private void CalibPageHandle()
        {
            int addr = BmsData.PackAddr;
            bool ok;

            //单体电压：1~16节寄存器0xB9起，17节起0x100起（GetCalibOffset的布局），单位mV
            if (Form_Calib.Task.IsCalibCellVol)
            {
                Form_Calib.Task.IsCalibCellVol = false;
                int i = Form_Calib.Task.CalibCellIndex;
                // Register selection example: index 3 gives 0xBC and index 16 gives 0x100. Index
                // 20 gives 0x104. The scale is 1, so the typed mV value is sent unchanged.
                CalibHandle(i < 16 ? 0xB9 + i : 0x100 + i - 16, ListCell[i].textBox_set, 1);
            }

            //批量校准可用的单体
            if (Form_Calib.Task.IsCalibAllVol)
            {
                Form_Calib.Task.IsCalibAllVol = false;
                // Values are collected on the UI thread in the order of the enabled rows.
                List<int> values = new List<int>();
                ok = true;
                this.Invoke(new EventHandler(delegate
                {
                    foreach (calib_control row in ListCell.Where(r => r.textBox_set.Enabled))
                    {
                        int value;
                        // A failed parse still adds 0 so later rows keep their positions, but ok
                        // becomes false and nothing is sent.
                        ok &= int.TryParse(row.textBox_set.Text, out value);
                        values.Add(value);
                    }
                }));
                // Short-circuit order: the first 16 values go from 0xB9, and the rest go from
                // 0x100 only when there are more than 16. With 20 enabled rows, 16 values are
                // sent, then 4. With no enabled rows, or if the first send fails, the later sends
                // are skipped and failure is shown.
                ok = ok && values.Count > 0
                    && Protocol.SendCommandCalib(addr, 0xB9, values.Take(16).ToArray())
                    && (values.Count <= 16 || Protocol.SendCommandCalib(addr, 0x100, values.Skip(16).ToArray()));
                Form_Calib.Task.IsTime2S = true;
                ShowResult(ok);
            }

            //总压：寄存器0xC9，单位0.01V
            if (Form_Calib.Task.IsCalibPackVol)
            {
                Form_Calib.Task.IsCalibPackVol = false;
                // The typed volts are multiplied by 100 and rounded; for example, 52.34 V is sent
                // as 5234.
                CalibHandle(0xC9, ListPack[0].textBox_set, 100);
            }

            //温度：寄存器为行的addr，单位0.1℃
            if (Form_Calib.Task.IsCalibTemp)
            {
                Form_Calib.Task.IsCalibTemp = false;
                int i = Form_Calib.Task.CalibTempIndex;
                // Each temperature row carries its own register. The value is multiplied by 10;
                // for example, 25.3 is sent as 253.
                CalibHandle(ListTemp[i].addr, ListTemp[i].textBox_set, 10);
            }

            //电流：单位0.01A
            if (Form_Calib.Task.IsCalibCur)
            {
                Form_Calib.Task.IsCalibCur = false;
                int i = Form_Calib.Task.CalibCurIndex;
                // Index 0 to 2 selects registers 0xB6 to 0xB8. The amps are multiplied by 100; for
                // example, 1.25 A is sent as 125.
                CalibHandle(CALIB_CUR_REG + i, ListCurrent[i].textBox_set, 100);
            }

            //特殊电流：单位0.01A，类型1
            if (Form_Calib.Task.IsCalibSpecialCur)
            {
                Form_Calib.Task.IsCalibSpecialCur = false;
                double value;
                // The rounded value is cast to int and then to ushort. In an unchecked context a
                // negative input wraps: -1.50 becomes -150, which is sent as 65386.
                ok = double.TryParse(GetText(textBox_SpecialCurCalib), out value)
                    && Protocol.SetSpecialValue(addr, 1, (ushort)(int)Math.Round(value * 100));
                ShowResult(ok);
            }

            //校准出厂设置
            if (Form_Calib.Task.IsFactorySetting)
            {
                Form_Calib.Task.IsFactorySetting = false;
                // Factory setting is followed by IsTime2S, like the calibration writes. The DTU,
                // mileage, test-mode, limit and GPS commands below do not set it.
                ok = Protocol.FactorySetting(addr);
                Form_Calib.Task.IsTime2S = true;
                ShowResult(ok);
            }

            //DTU电源
            if (Form_Calib.Task.IsOpenDtuPower || Form_Calib.Task.IsCloseDtuPower)
            {
                // The direction is captured before both flags are cleared. If both flags were set,
                // open wins and only one command is sent.
                bool open = Form_Calib.Task.IsOpenDtuPower;
                Form_Calib.Task.IsOpenDtuPower = false;
                Form_Calib.Task.IsCloseDtuPower = false;
                ShowResult(Protocol.SetDtuPower(addr, open));
            }

            //里程（km）
            if (Form_Calib.Task.IsCalibMileage)
            {
                Form_Calib.Task.IsCalibMileage = false;
                int mileage;
                // A non-integer or negative entry is refused with a message and nothing is sent.
                if (!int.TryParse(GetText(textBox_Mileage), out mileage) || mileage < 0)
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        MessageBox.Show(Language.GetLanguage("请输入正确的里程"));
                    }));
                }
                else
                {
                    ShowResult(Protocol.SetMileage(addr, mileage));
                }
                this.Invoke(new EventHandler(delegate
                {
                    // The button is re-enabled whether the input was refused or sent.
                    button_MileageCalib.Enabled = true;
                }));
            }

            //工厂测试模式
            if (Form_Calib.Task.IsFactoryTestON || Form_Calib.Task.IsFactoryTestOFF)
            {
                // If both flags are set, ON wins, and both are cleared so only one command goes
                // out.
                bool on = Form_Calib.Task.IsFactoryTestON;
                Form_Calib.Task.IsFactoryTestON = false;
                Form_Calib.Task.IsFactoryTestOFF = false;
                ShowResult(Protocol.FactoryTest(addr, on));
            }

            //限流功能
            if (Form_Calib.Task.IsLimitCurON || Form_Calib.Task.IsLimitCurOFF)
            {
                bool on = Form_Calib.Task.IsLimitCurON;
                Form_Calib.Task.IsLimitCurON = false;
                Form_Calib.Task.IsLimitCurOFF = false;
                ShowResult(Protocol.LimitCurON(addr, on));
            }

            //设置GPS开关：页面只有一个开关，总开关与GPS、北斗、基站定位一起开关
            if (Form_Calib.Task.IsSetGpsSwitch)
            {
                Form_Calib.Task.IsSetGpsSwitch = false;
                bool open = Form_Calib.Task.IsGpsSwitchOpen;
                // The one page setting is sent as the same value for all four switches.
                ShowResult(Protocol.SetGpsSwitch(addr, open, open, open, open));
            }

            //读取GPS开关：取DTU信息中的GPS开关状态（HD、JZ30用V30，其它用V10）
            if (Form_Calib.Task.IsGetGpsSwitch)
            {
                Form_Calib.Task.IsGetGpsSwitch = false;
                EnumBmsMode mode = BmsData.BmsMode;
                // These eight models read DTU information with the V30 command; all other modes
                // use V10.
                if (mode == EnumBmsMode.JZ30_V2 || mode == EnumBmsMode.HD30_V1 || mode == EnumBmsMode.HD30_V2 ||
                    mode == EnumBmsMode.HD30_V3 || mode == EnumBmsMode.HD35_V1 || mode == EnumBmsMode.HD40_V1 ||
                    mode == EnumBmsMode.HD50_V1 || mode == EnumBmsMode.HD50_V2)
                {
                    ok = Protocol.GetDtuInfo_V30(addr);
                }
                else
                {
                    ok = Protocol.GetDtuInfo_V10(addr);
                }
                //V30为"开启/关闭/错误"，V10为"GPS功能开启/关闭"
                string state = DtuData.GPS_Switch ?? "";
                this.Invoke(new EventHandler(delegate
                {
                    // Index 0 means the state ends with 开启 and index 1 means it ends with 关闭. Any
                    // other text, including the V30 error value, or a failed read shows the
                    // read-failure message.
                    if (ok && state.EndsWith("开启"))
                    {
                        comboBox_GpsSwitch.SelectedIndex = 0;
                    }
                    else if (ok && state.EndsWith("关闭"))
                    {
                        comboBox_GpsSwitch.SelectedIndex = 1;
                    }
                    else
                    {
                        MessageBox.Show(Language.GetLanguage("读取失败"));
                    }
                }));
            }
        }

        ///<summary>
        /// 发送一个通道的校准值（输入值×倍率），显示结果，并让下一轮立即刷新
        ///</summary>
        private void CalibHandle(int reg, TextBox box, double scale)
        {
            double value;
            // A parse failure skips the send. Both outcomes still set IsTime2S and show a result,
            // and the rounded product is sent as a single register value.
            bool ok = double.TryParse(GetText(box), out value)
                && Protocol.SendCommandCalib(BmsData.PackAddr, reg, new int[] { (int)Math.Round(value * scale) });
            Form_Calib.Task.IsTime2S = true;
            ShowResult(ok);
        }

        ///<summary>
        /// 在界面线程读取输入框
        ///</summary>
        private string GetText(Control box)
        {
            // Invoke waits for the delegate, so text is assigned before it is returned.
            string text = "";
            this.Invoke(new EventHandler(delegate
            {
                text = box.Text;
            }));
            return text;
        }

        ///<summary>
        /// 显示设置成功或失败
        ///</summary>
        private void ShowResult(bool ok)
        {
            // Invoke waits for the modal message box to be closed, so the background loop pauses
            // until the user dismisses it.
            this.Invoke(new EventHandler(delegate
            {
                MessageBox.Show(Language.GetLanguage(ok ? "设置成功" : "设置失败"));
            }));
        }
        #endregion
    }
}
