/*
 * Builds the calibration page's model, wires its controls to handlers, and runs the background
 * loop that does the device work. InitControl groups each row of controls (label, read-back box,
 * target box, offset box, button) into calib_control entries in ListPack, ListCell, ListTemp and
 * ListCurrent. InitEventHandle then hooks those buttons and the extra controls to handlers. The
 * handlers never talk to the device: they only raise flags on the shared Form_Calib.Task object.
 * Thread_Main_Handle polls those flags on a worker thread, with a 2-second timer flag triggering a
 * periodic page refresh.
 */
using csv;
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace BMS_TOOL
{
    public partial class Form_Calib : Form
    {
        #region"初始化"

        ///<summary>
        /// 初始化控件结构体链表
        ///</summary>
        private void InitControl()
        {
            // All four lists are cleared first so that calling InitControl again rebuilds them
            // instead of appending a second set of rows.
            ListCell.Clear();
            ListTemp.Clear();
            ListCurrent.Clear();
            ListPack.Clear();


            // ListPack holds a single entry; InitEventHandle and button_calib_Click reach it as
            // ListPack[0], so it must never be left empty.
            ListPack.Add(new calib_control()
            {
                label_item = label_pack_c,
                textBox_get = textBox_pack_c,
                textBox_set = textBox_pack_calib,
                textBox_offset = textBox_pack_offset,
                button_set = button_pack_calib
            });

            // Cell rows are added in order, so list index i is cell i+1: the cell 5 button sits at
            // index 4, and that zero-based index is what button_calib_Click stores in
            // CalibCellIndex. Cell and pack entries leave addr unset.
            ListCell.Add(new calib_control()
            {
                label_item = label_cell1_c,
                textBox_get = textBox_cell1c,
                textBox_set = textBox_cell1_calib,
                textBox_offset = textBox_cell1_offset,
                button_set = button_cell1_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell2_c,
                textBox_get = textBox_cell2c,
                textBox_set = textBox_cell2_calib,
                textBox_offset = textBox_cell2_offset,
                button_set = button_cell2_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell3_c,
                textBox_get = textBox_cell3c,
                textBox_set = textBox_cell3_calib,
                textBox_offset = textBox_cell3_offset,
                button_set = button_cell3_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell4_c,
                textBox_get = textBox_cell4c,
                textBox_set = textBox_cell4_calib,
                textBox_offset = textBox_cell4_offset,
                button_set = button_cell4_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell5_c,
                textBox_get = textBox_cell5c,
                textBox_set = textBox_cell5_calib,
                textBox_offset = textBox_cell5_offset,
                button_set = button_cell5_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell6_c,
                textBox_get = textBox_cell6c,
                textBox_set = textBox_cell6_calib,
                textBox_offset = textBox_cell6_offset,
                button_set = button_cell6_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell7_c,
                textBox_get = textBox_cell7c,
                textBox_set = textBox_cell7_calib,
                textBox_offset = textBox_cell7_offset,
                button_set = button_cell7_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell8_c,
                textBox_get = textBox_cell8c,
                textBox_set = textBox_cell8_calib,
                textBox_offset = textBox_cell8_offset,
                button_set = button_cell8_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell9_c,
                textBox_get = textBox_cell9c,
                textBox_set = textBox_cell9_calib,
                textBox_offset = textBox_cell9_offset,
                button_set = button_cell9_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell10_c,
                textBox_get = textBox_cell10c,
                textBox_set = textBox_cell10_calib,
                textBox_offset = textBox_cell10_offset,
                button_set = button_cell10_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell11_c,
                textBox_get = textBox_cell11c,
                textBox_set = textBox_cell11_calib,
                textBox_offset = textBox_cell11_offset,
                button_set = button_cell11_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell12_c,
                textBox_get = textBox_cell12c,
                textBox_set = textBox_cell12_calib,
                textBox_offset = textBox_cell12_offset,
                button_set = button_cell12_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell13_c,
                textBox_get = textBox_cell13c,
                textBox_set = textBox_cell13_calib,
                textBox_offset = textBox_cell13_offset,
                button_set = button_cell13_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell14_c,
                textBox_get = textBox_cell14c,
                textBox_set = textBox_cell14_calib,
                textBox_offset = textBox_cell14_offset,
                button_set = button_cell14_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell15_c,
                textBox_get = textBox_cell15c,
                textBox_set = textBox_cell15_calib,
                textBox_offset = textBox_cell15_offset,
                button_set = button_cell15_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell16_c,
                textBox_get = textBox_cell16c,
                textBox_set = textBox_cell16_calib,
                textBox_offset = textBox_cell16_offset,
                button_set = button_cell16_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell17_c,
                textBox_get = textBox_cell17c,
                textBox_set = textBox_cell17_calib,
                textBox_offset = textBox_cell17_offset,
                button_set = button_cell17_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell18_c,
                textBox_get = textBox_cell18c,
                textBox_set = textBox_cell18_calib,
                textBox_offset = textBox_cell18_offset,
                button_set = button_cell18_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell19_c,
                textBox_get = textBox_cell19c,
                textBox_set = textBox_cell19_calib,
                textBox_offset = textBox_cell19_offset,
                button_set = button_cell19_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell20_c,
                textBox_get = textBox_cell20c,
                textBox_set = textBox_cell20_calib,
                textBox_offset = textBox_cell20_offset,
                button_set = button_cell20_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell21_c,
                textBox_get = textBox_cell21c,
                textBox_set = textBox_cell21_calib,
                textBox_offset = textBox_cell21_offset,
                button_set = button_cell21_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell22_c,
                textBox_get = textBox_cell22c,
                textBox_set = textBox_cell22_calib,
                textBox_offset = textBox_cell22_offset,
                button_set = button_cell22_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell23_c,
                textBox_get = textBox_cell23c,
                textBox_set = textBox_cell23_calib,
                textBox_offset = textBox_cell23_offset,
                button_set = button_cell23_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell24_c,
                textBox_get = textBox_cell24c,
                textBox_set = textBox_cell24_calib,
                textBox_offset = textBox_cell24_offset,
                button_set = button_cell24_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell25_c,
                textBox_get = textBox_cell25c,
                textBox_set = textBox_cell25_calib,
                textBox_offset = textBox_cell25_offset,
                button_set = button_cell25_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell26_c,
                textBox_get = textBox_cell26c,
                textBox_set = textBox_cell26_calib,
                textBox_offset = textBox_cell26_offset,
                button_set = button_cell26_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell27_c,
                textBox_get = textBox_cell27c,
                textBox_set = textBox_cell27_calib,
                textBox_offset = textBox_cell27_offset,
                button_set = button_cell27_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell28_c,
                textBox_get = textBox_cell28c,
                textBox_set = textBox_cell28_calib,
                textBox_offset = textBox_cell28_offset,
                button_set = button_cell28_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell29_c,
                textBox_get = textBox_cell29c,
                textBox_set = textBox_cell29_calib,
                textBox_offset = textBox_cell29_offset,
                button_set = button_cell29_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell30_c,
                textBox_get = textBox_cell30c,
                textBox_set = textBox_cell30_calib,
                textBox_offset = textBox_cell30_offset,
                button_set = button_cell30_calib
            });
            ListCell.Add(new calib_control()
            {
                label_item = label_cell31_c,
                textBox_get = textBox_cell31c,
                textBox_set = textBox_cell31_calib,
                textBox_offset = textBox_cell31_offset,
                button_set = button_cell31_calib
            });
            // This is the 32nd and last cell entry, so ListCell.Count is 32 and valid
            // CalibCellIndex values run from 0 to 31.
            ListCell.Add(new calib_control()
            {
                label_item = label_cell32_c,
                textBox_get = textBox_cell32c,
                textBox_set = textBox_cell32_calib,
                textBox_offset = textBox_cell32_offset,
                button_set = button_cell32_calib
            });

            // The temperature list is filled differently depending on ProjectInfo.Name; both
            // branches add 14 rows in the same label order, each with its own addr value.
            if (ProjectInfo.Name == EnumProjectName.ZALDATIA_HD_PROJECT)
            {
                // Unlike cells, each temperature entry carries an addr value alongside its
                // controls; CalibTempIndex later selects an entry by its zero-based position in
                // this list.
                ListTemp.Add(new calib_control()
                {
                    addr = 0xCA,
                    label_item = label_temp1_c,
                    textBox_get = textBox_temp1c,
                    textBox_set = textBox_temp1_calib,
                    textBox_offset = textBox_temp1_offset,
                    button_set = button_temp1_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xCB,
                    label_item = label_temp2_c,
                    textBox_get = textBox_temp2c,
                    textBox_set = textBox_temp2_calib,
                    textBox_offset = textBox_temp2_offset,
                    button_set = button_temp2_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xCC,
                    label_item = label_temp3_c,
                    textBox_get = textBox_temp3c,
                    textBox_set = textBox_temp3_calib,
                    textBox_offset = textBox_temp3_offset,
                    button_set = button_temp3_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xCD,
                    label_item = label_temp4_c,
                    textBox_get = textBox_temp4c,
                    textBox_set = textBox_temp4_calib,
                    textBox_offset = textBox_temp4_offset,
                    button_set = button_temp4_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xCE,
                    label_item = label_temp5_c,
                    textBox_get = textBox_temp5c,
                    textBox_set = textBox_temp5_calib,
                    textBox_offset = textBox_temp5_offset,
                    button_set = button_temp5_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xCF,
                    label_item = label_temp6_c,
                    textBox_get = textBox_temp6c,
                    textBox_set = textBox_temp6_calib,
                    textBox_offset = textBox_temp6_offset,
                    button_set = button_temp6_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD0,
                    label_item = label_temp7_c,
                    textBox_get = textBox_temp7c,
                    textBox_set = textBox_temp7_calib,
                    textBox_offset = textBox_temp7_offset,
                    button_set = button_temp7_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD1,
                    label_item = label_temp8_c,
                    textBox_get = textBox_temp8c,
                    textBox_set = textBox_temp8_calib,
                    textBox_offset = textBox_temp8_offset,
                    button_set = button_temp8_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xCE,
                    label_item = label_temp9_c,
                    textBox_get = textBox_temp9c,
                    textBox_set = textBox_temp9_calib,
                    textBox_offset = textBox_temp9_offset,
                    button_set = button_temp9_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD3,
                    label_item = label_temp10_c,
                    textBox_get = textBox_temp10c,
                    textBox_set = textBox_temp10_calib,
                    textBox_offset = textBox_temp10_offset,
                    button_set = button_temp10_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD4,
                    label_item = label_temp11_c,
                    textBox_get = textBox_temp11c,
                    textBox_set = textBox_temp11_calib,
                    textBox_offset = textBox_temp11_offset,
                    button_set = button_temp11_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD5,
                    label_item = label_temp12_c,
                    textBox_get = textBox_temp12c,
                    textBox_set = textBox_temp12_calib,
                    textBox_offset = textBox_temp12_offset,
                    button_set = button_temp12_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD6,
                    label_item = label_temp13_c,
                    textBox_get = textBox_temp13c,
                    textBox_set = textBox_temp13_calib,
                    textBox_offset = textBox_temp13_offset,
                    button_set = button_temp13_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD7,
                    label_item = label_temp14_c,
                    textBox_get = textBox_temp14c,
                    textBox_set = textBox_temp14_calib,
                    textBox_offset = textBox_temp14_offset,
                    button_set = button_temp14_calib
                });
            }
            else
            {
                // Branch used for every project other than the one tested above; as in the other
                // branch, temp1 is index 0 and temp14 is index 13.
                ListTemp.Add(new calib_control()
                {
                    addr = 0xCA,
                    label_item = label_temp1_c,
                    textBox_get = textBox_temp1c,
                    textBox_set = textBox_temp1_calib,
                    textBox_offset = textBox_temp1_offset,
                    button_set = button_temp1_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xCB,
                    label_item = label_temp2_c,
                    textBox_get = textBox_temp2c,
                    textBox_set = textBox_temp2_calib,
                    textBox_offset = textBox_temp2_offset,
                    button_set = button_temp2_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xCC,
                    label_item = label_temp3_c,
                    textBox_get = textBox_temp3c,
                    textBox_set = textBox_temp3_calib,
                    textBox_offset = textBox_temp3_offset,
                    button_set = button_temp3_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xCD,
                    label_item = label_temp4_c,
                    textBox_get = textBox_temp4c,
                    textBox_set = textBox_temp4_calib,
                    textBox_offset = textBox_temp4_offset,
                    button_set = button_temp4_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xCE,
                    label_item = label_temp5_c,
                    textBox_get = textBox_temp5c,
                    textBox_set = textBox_temp5_calib,
                    textBox_offset = textBox_temp5_offset,
                    button_set = button_temp5_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xCF,
                    label_item = label_temp6_c,
                    textBox_get = textBox_temp6c,
                    textBox_set = textBox_temp6_calib,
                    textBox_offset = textBox_temp6_offset,
                    button_set = button_temp6_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD0,
                    label_item = label_temp7_c,
                    textBox_get = textBox_temp7c,
                    textBox_set = textBox_temp7_calib,
                    textBox_offset = textBox_temp7_offset,
                    button_set = button_temp7_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD1,
                    label_item = label_temp8_c,
                    textBox_get = textBox_temp8c,
                    textBox_set = textBox_temp8_calib,
                    textBox_offset = textBox_temp8_offset,
                    button_set = button_temp8_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD2,
                    label_item = label_temp9_c,
                    textBox_get = textBox_temp9c,
                    textBox_set = textBox_temp9_calib,
                    textBox_offset = textBox_temp9_offset,
                    button_set = button_temp9_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD3,
                    label_item = label_temp10_c,
                    textBox_get = textBox_temp10c,
                    textBox_set = textBox_temp10_calib,
                    textBox_offset = textBox_temp10_offset,
                    button_set = button_temp10_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD4,
                    label_item = label_temp11_c,
                    textBox_get = textBox_temp11c,
                    textBox_set = textBox_temp11_calib,
                    textBox_offset = textBox_temp11_offset,
                    button_set = button_temp11_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD5,
                    label_item = label_temp12_c,
                    textBox_get = textBox_temp12c,
                    textBox_set = textBox_temp12_calib,
                    textBox_offset = textBox_temp12_offset,
                    button_set = button_temp12_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD6,
                    label_item = label_temp13_c,
                    textBox_get = textBox_temp13c,
                    textBox_set = textBox_temp13_calib,
                    textBox_offset = textBox_temp13_offset,
                    button_set = button_temp13_calib
                });
                ListTemp.Add(new calib_control()
                {
                    addr = 0xD7,
                    label_item = label_temp14_c,
                    textBox_get = textBox_temp14c,
                    textBox_set = textBox_temp14_calib,
                    textBox_offset = textBox_temp14_offset,
                    button_set = button_temp14_calib
                });
            }

            // Current rows have no offset text box and no addr; only the label, read-back box,
            // target box and button are set. Button cur1 maps to CalibCurIndex 0.
            ListCurrent.Add(new calib_control()
            {
                label_item = label_cur1_c,
                textBox_get = textBox_cur1c,
                textBox_set = textBox_cur1_calib,
                button_set = button_cur1_calib
            });
            ListCurrent.Add(new calib_control()
            {
                label_item = label_cur2_c,
                textBox_get = textBox_cur2c,
                textBox_set = textBox_cur2_calib,
                button_set = button_cur2_calib
            });
            ListCurrent.Add(new calib_control()
            {
                label_item = label_cur3_c,
                textBox_get = textBox_cur3c,
                textBox_set = textBox_cur3_calib,
                button_set = button_cur3_calib
            });

        }

        ///<summary>
        /// 初始化事件
        ///</summary>
        private void InitEventHandle()
        {
            // Event wiring depends on InitControl having run first, since it walks the lists and
            // indexes ListPack[0], which throws on an empty list. Calling this method twice would
            // subscribe every handler twice, so one click would run the handler twice.
            IntervalTimer.Tick += IntervalTimer_Tick;

            for (int i = 0; i < ListCell.Count; i++)
            {
                // Every per-row calibration button shares one handler, which tells them apart by
                // comparing the sender with the stored button references.
                ListCell[i].button_set.Click += button_calib_Click;
            }
            ListPack[0].button_set.Click += button_calib_Click;
            // The batch-calibration and fill-all buttons also go through button_calib_Click rather
            // than handlers of their own.
            button_batch_calibration_cell_voltage.Click += button_calib_Click;
            button_UpdataCalibVol.Click += button_calib_Click;

            for (int i = 0; i < ListTemp.Count; i++)
            {
                ListTemp[i].button_set.Click += button_calib_Click;

            }

            for (int i = 0; i < ListCurrent.Count; i++)
            {
                ListCurrent[i].button_set.Click += button_calib_Click;

            }




            // The reset button is routed through the same shared handler, where it ends up raising
            // IsFactorySetting.
            button_calibration_reset.Click += button_calib_Click;
            // Password checking runs on every keystroke, not on a confirm button.
            textBox_calib_password.TextChanged += textBox_calib_password_TextChanged;
            // Both DTU buttons share one handler, which checks the sender to pick which flag to
            // raise.
            button_CloseDtu.Click += button_SetDtuPower_Click;
            button_OpenDtu.Click += button_SetDtuPower_Click;
            button_MileageCalib.Click += button_MileageCalib_Click;
            button_SpecialCurCalib.Click += button_SpecialCurCalib_Click;
            button_FactoryTestON.Click += button_FactoryTestON_Click;
            button_FactoryTestOFF.Click += button_FactoryTestOFF_Click;
            button_LimitCurON.Click += button_LimitCurON_Click;
            button_LimitCurOFF.Click += button_LimitCurOFF_Click;

            button_SetGpsSwitch.Click += button_SetGpsSwitch_Click;
            button_GetGpsSwitch.Click += button_GetGpsSwitch_Click;
        }

        ///<summary>
        /// 初始化其他
        ///</summary>
        private void InitOther()
        {
            // 2000 ms interval: each tick raises IsTime2S, so the worker thread refreshes the page
            // at most once every 2 seconds.
            IntervalTimer.Interval = 2000;
            IntervalTimer.Start();
        }
        #endregion

        #region"线程"
        ///<summary>
        /// 初始化线程
        ///</summary>
        private void InitThread()
        {
            // IsBackground lets the process exit while this endless loop is still running; nothing
            // in this file stops the thread.
            Thread_Main = new Thread(Thread_Main_Handle)
            {
                IsBackground = true
            };
            Thread_Main.Start();
        }
        #endregion

        #region"事件处理"
        ///<summary>
        /// 标定点击按键
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void button_calib_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while the communication port is closed, since the worker thread
            // only acts on flags when CommTool.IsOpen is true.
            if (!CommTool.IsOpen)
            {
                return;
            }

            // Only one calibration job of these six kinds may be pending: if any of them is still
            // set, the click is dropped until the worker thread clears it. Other flags such as
            // IsCalibMileage are not part of this check.
            if (Form_Calib.Task.IsCalibCellVol == true ||
                Form_Calib.Task.IsCalibCur == true ||
                Form_Calib.Task.IsCalibPackVol == true ||
                Form_Calib.Task.IsCalibTemp == true ||
                Form_Calib.Task.IsCalibAllVol == true ||
                Form_Calib.Task.IsFactorySetting == true)
                return;

            for (int i = 0; i < ListCell.Count; i++)
            {
                // The sender is cast to Button, so this handler assumes it is only attached to
                // Button controls; a match stores the zero-based row index for the worker thread.
                if ((Button)sender == ListCell[i].button_set)
                {
                    Form_Calib.Task.IsCalibCellVol = true;
                    Form_Calib.Task.CalibCellIndex = i;

                    return;
                }
            }
            // Batch calibration sets only a flag; which cells are covered is decided by the worker
            // thread.
            if ((Button)sender == button_batch_calibration_cell_voltage)
            {
                Form_Calib.Task.IsCalibAllVol = true;
                return;
            }
            else if ((Button)sender == button_UpdataCalibVol)
            {
                // check_count counts how many cell target boxes were enabled, and therefore
                // filled, and it feeds the pack voltage computed below.
                int check_count = 0;
                //将统一标定值填入可用的单体标定框
                for (int i = 0; i < ListCell.Count; i++)
                {
                    //检查标定值
                    if (ListCell[i].textBox_set.Enabled)
                    {
                        check_count++;
                        // The same text goes into every enabled cell box before any parsing, so a
                        // non-numeric entry is still copied into the cells even though the pack
                        // box is then left alone.
                        ListCell[i].textBox_set.Text = textBox_UpdataCalibVol.Text;
                    }
                }
                //更新总压值
                try
                {
                    // The shared value is read as an integer; int.Parse throws on empty or
                    // non-numeric text, and the catch then returns without touching the pack box.
                    int temp = int.Parse(textBox_UpdataCalibVol.Text);

                    double voltage = 0;
                    // Pack voltage is the per-cell value times the number of filled cells, divided
                    // by 1000. Example: 3300 with 16 enabled cells gives 3300 * 16 / 1000.0 =
                    // 52.8, shown as "52.80". With no enabled cells the result is 0.
                    voltage = temp * check_count / 1000.0;

                    // The "#0.00" format always shows two decimals and at least one integer digit,
                    // so 0.5 becomes "0.50".
                    textBox_pack_calib.Text = voltage.ToString("#0.00");
                }
                catch
                {
                    return;
                }
                return;
            }
            else if ((Button)sender == ListPack[0].button_set)
            {
                // No return here, but the else chain below is skipped, so the method still ends
                // after setting the flag.
                Form_Calib.Task.IsCalibPackVol = true;
            }
            else
            {
                // Temperature and current buttons are checked only after the cell, batch, fill and
                // pack buttons fail to match; each match stores its zero-based list index.
                for (int i = 0; i < ListTemp.Count; i++)
                {
                    if ((Button)sender == ListTemp[i].button_set)
                    {
                        Form_Calib.Task.IsCalibTemp = true;
                        Form_Calib.Task.CalibTempIndex = i;

                        return;
                    }
                }
                for (int i = 0; i < ListCurrent.Count; i++)
                {
                    if ((Button)sender == ListCurrent[i].button_set)
                    {
                        Form_Calib.Task.IsCalibCur = true;
                        Form_Calib.Task.CalibCurIndex = i;

                        return;
                    }
                }

                // The reset button is checked last; a sender that matches nothing changes no flag.
                if ((Button)sender == button_calibration_reset)
                {
                    Form_Calib.Task.IsFactorySetting = true;

                    return;
                }
            }

        }

        /// <summary>
        /// DTU电源控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SetDtuPower_Click(object sender, EventArgs e)
        {
            // The two checks are independent ifs; since the sender is a single control, at most
            // one flag is raised per click.
            if (sender == (object)this.button_CloseDtu)
            {
                Form_Calib.Task.IsCloseDtuPower = true;
            }

            if (sender == (object)this.button_OpenDtu)
            {
                Form_Calib.Task.IsOpenDtuPower = true;
            }
        }

        /// <summary>
        /// 标定里程
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void button_MileageCalib_Click(object sender, EventArgs e)
        {
            // The button is disabled at once so repeated clicks cannot queue the request again; it
            // is turned back on only by code elsewhere, such as the password handler.
            try
            {
                button_MileageCalib.Enabled = false;
                Form_Calib.Task.IsCalibMileage = true;
            }
            catch
            {
                MessageBox.Show(csv.Language.GetLanguage("请输入正确的里程"));
            }
            
        }

        ///<summary>
        /// 定时器中断事件，置更新标志为真
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void IntervalTimer_Tick(object sender, EventArgs e)
        {
            // Runs on every timer tick; the worker thread clears the flag after each refresh, so
            // ticks during a refresh merge into one.
            Form_Calib.Task.IsTime2S = true;
        }

        /// <summary>
        /// 识别密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_calib_password_TextChanged(object sender, EventArgs e)
        {
            // The path depends on EnrollInfo.Property: for the fixed role value, the box text is
            // compared on each keystroke with a fixed string and is not cleared on success.
            if (EnrollInfo.Property == "管理员")
            {
                if (this.textBox_calib_password.Text == "<ADMIN_PASSWORD>")
                {
                    Form_Calib.Task.IsPassword = true;
                }
            }
            //密码为6位
            else if (this.textBox_calib_password.Text.Length == 6)
            {
                //日期密码，规则同注册（ProjectInfo.IsCheckPasswordOk）
                if (ProjectInfo.IsCheckPasswordOk(this.textBox_calib_password.Text))
                {
                    // Clearing the text fires TextChanged again from inside this handler; that
                    // nested call has length 0 and skips the check, but since IsPassword is
                    // already true it runs the enabling block too.
                    Form_Calib.Task.IsPassword = true;
                    this.textBox_calib_password.Text = "";
                }
                else
                {
                    // Each time the text reaches 6 characters with a wrong value, a message is
                    // shown; the text is kept, so the user must edit it.
                    MessageBox.Show(csv.Language.GetLanguage("密码错误"));
                }
            }

            // Runs on every text change once IsPassword is true, and nothing in this file sets it
            // back to false, so the unlocked controls stay unlocked.
            if (Form_Calib.Task.IsPassword)
            {
                this.button_calibration_reset.Enabled = true;
                this.button_UpdataCalibVol.Visible = true;
                this.textBox_UpdataCalibVol.Visible = true;
                this.button_CloseDtu.Enabled = true;
                this.button_OpenDtu.Enabled = true;
                this.button_MileageCalib.Enabled = true;
                this.button_SpecialCurCalib.Enabled = true;
            }
        }

        /// <summary>
        /// 特殊电流值设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SpecialCurCalib_Click(object sender, EventArgs e)
        {
            // Sets only the flag; the special current value is read and sent by the worker thread.
            Form_Calib.Task.IsCalibSpecialCur = true;
        }

        /// <summary>
        /// 开启工厂测试模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_FactoryTestON_Click(object sender, EventArgs e)
        {
            // The ON and OFF requests use separate flags, so both can be pending at once; their
            // order is decided by the worker thread.
            Form_Calib.Task.IsFactoryTestON = true;
        }

        /// <summary>
        /// 关闭工厂测试模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_FactoryTestOFF_Click(object sender, EventArgs e)
        {
            Form_Calib.Task.IsFactoryTestOFF = true;
        }

        /// <summary>
        /// 开启限流功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_LimitCurON_Click(object sender, EventArgs e)
        {
            // Like the factory test pair, the limit ON and OFF buttons each raise their own flag
            // without clearing the other.
            Form_Calib.Task.IsLimitCurON = true;
        }

        /// <summary>
        /// 关闭限流功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_LimitCurOFF_Click(object sender, EventArgs e)
        {
            Form_Calib.Task.IsLimitCurOFF = true;
        }
 

        /// <summary>
        /// 设置GPS开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SetGpsSwitch_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen; that case shows a failure message and
            // raises no flag.
            if (this.comboBox_GpsSwitch.SelectedIndex >= 0)
            {
                // Index 0 means switch open; any other selected index sends the closed state. The
                // state is stored before IsSetGpsSwitch so it is in place when the worker thread
                // picks up the request.
                Form_Calib.Task.IsGpsSwitchOpen = (this.comboBox_GpsSwitch.SelectedIndex == 0);

                Form_Calib.Task.IsSetGpsSwitch = true;

                
            }
            else
            {
                MessageBox.Show(csv.Language.GetLanguage("设置失败"));
            }
        }

        /// <summary>
        /// 获取GPS开关状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_GetGpsSwitch_Click(object sender, EventArgs e)
        {
            // Raises a request only; the reply is handled by the worker thread.
            Form_Calib.Task.IsGetGpsSwitch = true;
        }
        #endregion

        #region"子线程函数"

        ///<summary>
        /// 标定页面的后台处理
        ///</summary>
        private void Thread_Main_Handle()
        {
            // Endless polling loop; each pass sleeps 10 ms, and an exception shows a message and
            // then moves on to the next pass.
            while (true)
            {
                try
                {
                    // Work runs only when ThreadTask.CheckTask returns true for this form's Name,
                    // and ThreadTask.GotoMain is called after each such pass even when the port is
                    // closed.
                    if (ThreadTask.CheckTask(this.Name))
                    {
                        if (CommTool.IsOpen)
                        {
                            if (Form_Calib.Task.IsTime2S)
                            {
                                // The periodic refresh runs before the flag is cleared, so a tick
                                // that comes in during UpdatePageHandle is overwritten and lost.
                                UpdatePageHandle();
                                Form_Calib.Task.IsTime2S = false;
                            }

                            // Runs on every pass while the port is open, so calibration flags
                            // raised by the UI handlers are acted on here.
                            CalibPageHandle();
                        }
                        ThreadTask.GotoMain();
                    }
                    Thread.Sleep(10);
                }
                catch (Exception Err)
                {
                    // Invoke marshals the message box onto the UI thread and blocks this worker
                    // thread until the user closes it, so polling pauses meanwhile.
                    this.Invoke((EventHandler)(delegate
                    {
                        MessageBox.Show(csv.Language.GetLanguage("空间名") + ":" + Err.Source + "；\n" +
                                        csv.Language.GetLanguage("方法名") + ":" + Err.TargetSite + "\n" +
                                         csv.Language.GetLanguage("故障点") + ":" + Err.StackTrace.Substring(Err.StackTrace.LastIndexOf("\\") + 1, Err.StackTrace.Length - Err.StackTrace.LastIndexOf("\\") - 1) + "\n" +
                                         csv.Language.GetLanguage("错误提示") + ":" + Err.Message);
                    }));
                }
            }
        }

        #endregion

    }
}
