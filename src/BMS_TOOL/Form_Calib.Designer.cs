using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BMS_TOOL
{
    public partial class Form_Calib : Form
    {
        /// <summary>
        /// Per-channel calibration boxes and buttons start disabled; GPS controls start hidden.
        /// </summary>
        void InitializeComponent()
        {
            this.textBox_calib_password = new System.Windows.Forms.TextBox();
            this.groupBox39 = new System.Windows.Forms.GroupBox();
            this.textBox_SpecialCurCalib = new System.Windows.Forms.TextBox();
            this.textBox_SpecialCur = new System.Windows.Forms.TextBox();
            this.button_SpecialCurCalib = new System.Windows.Forms.Button();
            this.label_SpecialCur = new System.Windows.Forms.Label();
            this.textBox_cur3_calib = new System.Windows.Forms.TextBox();
            this.textBox_cur2_calib = new System.Windows.Forms.TextBox();
            this.textBox_cur3c = new System.Windows.Forms.TextBox();
            this.label_cur1_c = new System.Windows.Forms.Label();
            this.button_cur3_calib = new System.Windows.Forms.Button();
            this.button_cur1_calib = new System.Windows.Forms.Button();
            this.label_cur3_c = new System.Windows.Forms.Label();
            this.textBox_cur1c = new System.Windows.Forms.TextBox();
            this.textBox_cur1_calib = new System.Windows.Forms.TextBox();
            this.textBox_cur2c = new System.Windows.Forms.TextBox();
            this.label_cur2_c = new System.Windows.Forms.Label();
            this.button_cur2_calib = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox_temp1_offset = new System.Windows.Forms.TextBox();
            this.textBox_temp14_offset = new System.Windows.Forms.TextBox();
            this.textBox_temp2_offset = new System.Windows.Forms.TextBox();
            this.textBox_temp13_offset = new System.Windows.Forms.TextBox();
            this.textBox_temp3_offset = new System.Windows.Forms.TextBox();
            this.textBox_temp4_offset = new System.Windows.Forms.TextBox();
            this.textBox_temp12_offset = new System.Windows.Forms.TextBox();
            this.textBox_temp5_offset = new System.Windows.Forms.TextBox();
            this.textBox_temp11_offset = new System.Windows.Forms.TextBox();
            this.textBox_temp6_offset = new System.Windows.Forms.TextBox();
            this.textBox_temp10_offset = new System.Windows.Forms.TextBox();
            this.button_temp8_calib = new System.Windows.Forms.Button();
            this.textBox_temp8c = new System.Windows.Forms.TextBox();
            this.textBox_temp7_offset = new System.Windows.Forms.TextBox();
            this.label_temp8_c = new System.Windows.Forms.Label();
            this.textBox_temp9_offset = new System.Windows.Forms.TextBox();
            this.textBox_temp8_calib = new System.Windows.Forms.TextBox();
            this.label324 = new System.Windows.Forms.Label();
            this.textBox_temp8_offset = new System.Windows.Forms.TextBox();
            this.label325 = new System.Windows.Forms.Label();
            this.textBox_temp1_calib = new System.Windows.Forms.TextBox();
            this.button_temp1_calib = new System.Windows.Forms.Button();
            this.textBox_temp1c = new System.Windows.Forms.TextBox();
            this.label_temp1_c = new System.Windows.Forms.Label();
            this.textBox_temp3_calib = new System.Windows.Forms.TextBox();
            this.label_temp2_c = new System.Windows.Forms.Label();
            this.textBox_temp14_calib = new System.Windows.Forms.TextBox();
            this.button_temp2_calib = new System.Windows.Forms.Button();
            this.textBox_temp14c = new System.Windows.Forms.TextBox();
            this.textBox_temp2c = new System.Windows.Forms.TextBox();
            this.button_temp14_calib = new System.Windows.Forms.Button();
            this.textBox_temp2_calib = new System.Windows.Forms.TextBox();
            this.label_temp14_c = new System.Windows.Forms.Label();
            this.label_temp3_c = new System.Windows.Forms.Label();
            this.textBox_temp13_calib = new System.Windows.Forms.TextBox();
            this.button_temp3_calib = new System.Windows.Forms.Button();
            this.textBox_temp13c = new System.Windows.Forms.TextBox();
            this.textBox_temp3c = new System.Windows.Forms.TextBox();
            this.button_temp13_calib = new System.Windows.Forms.Button();
            this.label_temp4_c = new System.Windows.Forms.Label();
            this.label_temp13_c = new System.Windows.Forms.Label();
            this.button_temp4_calib = new System.Windows.Forms.Button();
            this.textBox_temp12_calib = new System.Windows.Forms.TextBox();
            this.textBox_temp4c = new System.Windows.Forms.TextBox();
            this.textBox_temp12c = new System.Windows.Forms.TextBox();
            this.textBox_temp4_calib = new System.Windows.Forms.TextBox();
            this.button_temp12_calib = new System.Windows.Forms.Button();
            this.label_temp5_c = new System.Windows.Forms.Label();
            this.label_temp12_c = new System.Windows.Forms.Label();
            this.button_temp5_calib = new System.Windows.Forms.Button();
            this.textBox_temp11_calib = new System.Windows.Forms.TextBox();
            this.textBox_temp5c = new System.Windows.Forms.TextBox();
            this.textBox_temp11c = new System.Windows.Forms.TextBox();
            this.textBox_temp5_calib = new System.Windows.Forms.TextBox();
            this.button_temp11_calib = new System.Windows.Forms.Button();
            this.label_temp6_c = new System.Windows.Forms.Label();
            this.label_temp11_c = new System.Windows.Forms.Label();
            this.button_temp6_calib = new System.Windows.Forms.Button();
            this.textBox_temp10_calib = new System.Windows.Forms.TextBox();
            this.textBox_temp6c = new System.Windows.Forms.TextBox();
            this.textBox_temp10c = new System.Windows.Forms.TextBox();
            this.textBox_temp6_calib = new System.Windows.Forms.TextBox();
            this.textBox_temp9_calib = new System.Windows.Forms.TextBox();
            this.label_temp7_c = new System.Windows.Forms.Label();
            this.button_temp10_calib = new System.Windows.Forms.Button();
            this.button_temp7_calib = new System.Windows.Forms.Button();
            this.label_temp10_c = new System.Windows.Forms.Label();
            this.textBox_temp7c = new System.Windows.Forms.TextBox();
            this.button_temp9_calib = new System.Windows.Forms.Button();
            this.textBox_temp7_calib = new System.Windows.Forms.TextBox();
            this.textBox_temp9c = new System.Windows.Forms.TextBox();
            this.label_temp9_c = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.textBox_cell32_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell31_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell30_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell29_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell28_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell27_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell26_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell25_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell24_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell23_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell22_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell21_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell20_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell19_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell18_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell17_offset = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.textBox_pack_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell16_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell15_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell14_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell13_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell12_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell11_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell10_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell9_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell8_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell7_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell6_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell5_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell4_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell3_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell2_offset = new System.Windows.Forms.TextBox();
            this.textBox_cell1_offset = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.button_OpenDtu = new System.Windows.Forms.Button();
            this.button_CloseDtu = new System.Windows.Forms.Button();
            this.textBox_cell32_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell32c = new System.Windows.Forms.TextBox();
            this.button_cell32_calib = new System.Windows.Forms.Button();
            this.label_cell32_c = new System.Windows.Forms.Label();
            this.textBox_cell31_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell31c = new System.Windows.Forms.TextBox();
            this.button_cell31_calib = new System.Windows.Forms.Button();
            this.label_cell31_c = new System.Windows.Forms.Label();
            this.textBox_cell30_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell30c = new System.Windows.Forms.TextBox();
            this.button_cell30_calib = new System.Windows.Forms.Button();
            this.label_cell30_c = new System.Windows.Forms.Label();
            this.textBox_cell29_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell29c = new System.Windows.Forms.TextBox();
            this.button_cell29_calib = new System.Windows.Forms.Button();
            this.label_cell29_c = new System.Windows.Forms.Label();
            this.button_UpdataCalibVol = new System.Windows.Forms.Button();
            this.textBox_UpdataCalibVol = new System.Windows.Forms.TextBox();
            this.textBox_cell28_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell28c = new System.Windows.Forms.TextBox();
            this.button_cell28_calib = new System.Windows.Forms.Button();
            this.label_cell28_c = new System.Windows.Forms.Label();
            this.textBox_cell27_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell27c = new System.Windows.Forms.TextBox();
            this.button_cell27_calib = new System.Windows.Forms.Button();
            this.label_cell27_c = new System.Windows.Forms.Label();
            this.textBox_cell26_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell26c = new System.Windows.Forms.TextBox();
            this.button_cell26_calib = new System.Windows.Forms.Button();
            this.label_cell26_c = new System.Windows.Forms.Label();
            this.textBox_cell25_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell25c = new System.Windows.Forms.TextBox();
            this.button_cell25_calib = new System.Windows.Forms.Button();
            this.label_cell25_c = new System.Windows.Forms.Label();
            this.button_batch_calibration_cell_voltage = new System.Windows.Forms.Button();
            this.textBox_pack_calib = new System.Windows.Forms.TextBox();
            this.textBox_pack_c = new System.Windows.Forms.TextBox();
            this.button_pack_calib = new System.Windows.Forms.Button();
            this.label_pack_c = new System.Windows.Forms.Label();
            this.textBox_cell16_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell16c = new System.Windows.Forms.TextBox();
            this.button_cell16_calib = new System.Windows.Forms.Button();
            this.label_cell16_c = new System.Windows.Forms.Label();
            this.textBox_cell15_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell15c = new System.Windows.Forms.TextBox();
            this.button_cell15_calib = new System.Windows.Forms.Button();
            this.label_cell15_c = new System.Windows.Forms.Label();
            this.textBox_cell14_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell14c = new System.Windows.Forms.TextBox();
            this.button_cell14_calib = new System.Windows.Forms.Button();
            this.label_cell14_c = new System.Windows.Forms.Label();
            this.textBox_cell13_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell13c = new System.Windows.Forms.TextBox();
            this.button_cell13_calib = new System.Windows.Forms.Button();
            this.label_cell13_c = new System.Windows.Forms.Label();
            this.textBox_cell12_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell12c = new System.Windows.Forms.TextBox();
            this.button_cell12_calib = new System.Windows.Forms.Button();
            this.label_cell12_c = new System.Windows.Forms.Label();
            this.textBox_cell11_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell11c = new System.Windows.Forms.TextBox();
            this.button_cell11_calib = new System.Windows.Forms.Button();
            this.label_cell11_c = new System.Windows.Forms.Label();
            this.textBox_cell10_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell10c = new System.Windows.Forms.TextBox();
            this.textBox_cell9_calib = new System.Windows.Forms.TextBox();
            this.button_cell10_calib = new System.Windows.Forms.Button();
            this.label_cell10_c = new System.Windows.Forms.Label();
            this.button_cell9_calib = new System.Windows.Forms.Button();
            this.textBox_cell9c = new System.Windows.Forms.TextBox();
            this.label_cell9_c = new System.Windows.Forms.Label();
            this.textBox_cell24_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell24c = new System.Windows.Forms.TextBox();
            this.button_cell24_calib = new System.Windows.Forms.Button();
            this.label_cell24_c = new System.Windows.Forms.Label();
            this.textBox_cell8_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell8c = new System.Windows.Forms.TextBox();
            this.button_cell8_calib = new System.Windows.Forms.Button();
            this.label_cell8_c = new System.Windows.Forms.Label();
            this.textBox_cell23_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell23c = new System.Windows.Forms.TextBox();
            this.button_cell23_calib = new System.Windows.Forms.Button();
            this.label_cell23_c = new System.Windows.Forms.Label();
            this.textBox_cell7_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell7c = new System.Windows.Forms.TextBox();
            this.button_cell7_calib = new System.Windows.Forms.Button();
            this.label_cell7_c = new System.Windows.Forms.Label();
            this.textBox_cell22_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell22c = new System.Windows.Forms.TextBox();
            this.button_cell22_calib = new System.Windows.Forms.Button();
            this.label_cell22_c = new System.Windows.Forms.Label();
            this.textBox_cell6_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell6c = new System.Windows.Forms.TextBox();
            this.button_cell6_calib = new System.Windows.Forms.Button();
            this.label_cell6_c = new System.Windows.Forms.Label();
            this.textBox_cell21_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell21c = new System.Windows.Forms.TextBox();
            this.button_cell21_calib = new System.Windows.Forms.Button();
            this.label_cell21_c = new System.Windows.Forms.Label();
            this.textBox_cell5_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell5c = new System.Windows.Forms.TextBox();
            this.button_cell5_calib = new System.Windows.Forms.Button();
            this.label_cell5_c = new System.Windows.Forms.Label();
            this.textBox_cell20_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell20c = new System.Windows.Forms.TextBox();
            this.button_cell20_calib = new System.Windows.Forms.Button();
            this.label_cell20_c = new System.Windows.Forms.Label();
            this.textBox_cell4_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell4c = new System.Windows.Forms.TextBox();
            this.button_cell4_calib = new System.Windows.Forms.Button();
            this.label_cell4_c = new System.Windows.Forms.Label();
            this.textBox_cell19_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell19c = new System.Windows.Forms.TextBox();
            this.button_cell19_calib = new System.Windows.Forms.Button();
            this.label_cell19_c = new System.Windows.Forms.Label();
            this.textBox_cell3_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell3c = new System.Windows.Forms.TextBox();
            this.button_cell3_calib = new System.Windows.Forms.Button();
            this.label_cell3_c = new System.Windows.Forms.Label();
            this.textBox_cell18_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell18c = new System.Windows.Forms.TextBox();
            this.textBox_cell17_calib = new System.Windows.Forms.TextBox();
            this.button_cell18_calib = new System.Windows.Forms.Button();
            this.label_cell18_c = new System.Windows.Forms.Label();
            this.button_cell17_calib = new System.Windows.Forms.Button();
            this.textBox_cell17c = new System.Windows.Forms.TextBox();
            this.label_cell17_c = new System.Windows.Forms.Label();
            this.label291 = new System.Windows.Forms.Label();
            this.label292 = new System.Windows.Forms.Label();
            this.textBox_cell2_calib = new System.Windows.Forms.TextBox();
            this.textBox_cell2c = new System.Windows.Forms.TextBox();
            this.textBox_cell1_calib = new System.Windows.Forms.TextBox();
            this.button_cell2_calib = new System.Windows.Forms.Button();
            this.label_cell2_c = new System.Windows.Forms.Label();
            this.button_cell1_calib = new System.Windows.Forms.Button();
            this.textBox_cell1c = new System.Windows.Forms.TextBox();
            this.label_cell1_c = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.button_calibration_reset = new System.Windows.Forms.Button();
            this.button_MileageCalib = new System.Windows.Forms.Button();
            this.textBox_Mileage = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.button_FactoryTestON = new System.Windows.Forms.Button();
            this.button_FactoryTestOFF = new System.Windows.Forms.Button();
            this.button_LimitCurOFF = new System.Windows.Forms.Button();
            this.button_LimitCurON = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_GpsSwitch = new System.Windows.Forms.ComboBox();
            this.button_SetGpsSwitch = new System.Windows.Forms.Button();
            this.button_GetGpsSwitch = new System.Windows.Forms.Button();
            this.groupBox39.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_calib_password
            // 
            this.textBox_calib_password.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_calib_password.Location = new System.Drawing.Point(437, 577);
            this.textBox_calib_password.MaxLength = 10;
            this.textBox_calib_password.Multiline = true;
            this.textBox_calib_password.Name = "textBox_calib_password";
            this.textBox_calib_password.Size = new System.Drawing.Size(180, 28);
            this.textBox_calib_password.TabIndex = 101;
            this.textBox_calib_password.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox39
            // 
            this.groupBox39.Controls.Add(this.textBox_SpecialCurCalib);
            this.groupBox39.Controls.Add(this.textBox_SpecialCur);
            this.groupBox39.Controls.Add(this.button_SpecialCurCalib);
            this.groupBox39.Controls.Add(this.label_SpecialCur);
            this.groupBox39.Controls.Add(this.textBox_cur3_calib);
            this.groupBox39.Controls.Add(this.textBox_cur2_calib);
            this.groupBox39.Controls.Add(this.textBox_cur3c);
            this.groupBox39.Controls.Add(this.label_cur1_c);
            this.groupBox39.Controls.Add(this.button_cur3_calib);
            this.groupBox39.Controls.Add(this.button_cur1_calib);
            this.groupBox39.Controls.Add(this.label_cur3_c);
            this.groupBox39.Controls.Add(this.textBox_cur1c);
            this.groupBox39.Controls.Add(this.textBox_cur1_calib);
            this.groupBox39.Controls.Add(this.textBox_cur2c);
            this.groupBox39.Controls.Add(this.label_cur2_c);
            this.groupBox39.Controls.Add(this.button_cur2_calib);
            this.groupBox39.Location = new System.Drawing.Point(653, 429);
            this.groupBox39.Name = "groupBox39";
            this.groupBox39.Size = new System.Drawing.Size(312, 158);
            this.groupBox39.TabIndex = 100;
            this.groupBox39.TabStop = false;
            this.groupBox39.Text = "校准电流";
            // 
            // textBox_SpecialCurCalib
            // 
            this.textBox_SpecialCurCalib.Enabled = false;
            this.textBox_SpecialCurCalib.Location = new System.Drawing.Point(154, 107);
            this.textBox_SpecialCurCalib.Name = "textBox_SpecialCurCalib";
            this.textBox_SpecialCurCalib.Size = new System.Drawing.Size(42, 23);
            this.textBox_SpecialCurCalib.TabIndex = 214;
            // 
            // textBox_SpecialCur
            // 
            this.textBox_SpecialCur.Location = new System.Drawing.Point(106, 107);
            this.textBox_SpecialCur.Name = "textBox_SpecialCur";
            this.textBox_SpecialCur.ReadOnly = true;
            this.textBox_SpecialCur.Size = new System.Drawing.Size(42, 23);
            this.textBox_SpecialCur.TabIndex = 217;
            // 
            // button_SpecialCurCalib
            // 
            this.button_SpecialCurCalib.Enabled = false;
            this.button_SpecialCurCalib.Location = new System.Drawing.Point(202, 105);
            this.button_SpecialCurCalib.Name = "button_SpecialCurCalib";
            this.button_SpecialCurCalib.Size = new System.Drawing.Size(80, 23);
            this.button_SpecialCurCalib.TabIndex = 215;
            this.button_SpecialCurCalib.Text = "校准";
            this.button_SpecialCurCalib.UseVisualStyleBackColor = true;
            // 
            // label_SpecialCur
            // 
            this.label_SpecialCur.AutoSize = true;
            this.label_SpecialCur.Location = new System.Drawing.Point(7, 109);
            this.label_SpecialCur.Name = "label_SpecialCur";
            this.label_SpecialCur.Size = new System.Drawing.Size(72, 17);
            this.label_SpecialCur.TabIndex = 216;
            this.label_SpecialCur.Text = "特殊电流(A)";
            // 
            // textBox_cur3_calib
            // 
            this.textBox_cur3_calib.Enabled = false;
            this.textBox_cur3_calib.Location = new System.Drawing.Point(154, 78);
            this.textBox_cur3_calib.Name = "textBox_cur3_calib";
            this.textBox_cur3_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cur3_calib.TabIndex = 184;
            // 
            // textBox_cur2_calib
            // 
            this.textBox_cur2_calib.Enabled = false;
            this.textBox_cur2_calib.Location = new System.Drawing.Point(154, 51);
            this.textBox_cur2_calib.Name = "textBox_cur2_calib";
            this.textBox_cur2_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cur2_calib.TabIndex = 183;
            // 
            // textBox_cur3c
            // 
            this.textBox_cur3c.Location = new System.Drawing.Point(106, 78);
            this.textBox_cur3c.Name = "textBox_cur3c";
            this.textBox_cur3c.ReadOnly = true;
            this.textBox_cur3c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cur3c.TabIndex = 213;
            // 
            // label_cur1_c
            // 
            this.label_cur1_c.AutoSize = true;
            this.label_cur1_c.Location = new System.Drawing.Point(7, 26);
            this.label_cur1_c.Name = "label_cur1_c";
            this.label_cur1_c.Size = new System.Drawing.Size(72, 17);
            this.label_cur1_c.TabIndex = 203;
            this.label_cur1_c.Text = "静态电流(A)";
            // 
            // button_cur3_calib
            // 
            this.button_cur3_calib.Enabled = false;
            this.button_cur3_calib.Location = new System.Drawing.Point(202, 76);
            this.button_cur3_calib.Name = "button_cur3_calib";
            this.button_cur3_calib.Size = new System.Drawing.Size(80, 23);
            this.button_cur3_calib.TabIndex = 184;
            this.button_cur3_calib.Text = "校准";
            this.button_cur3_calib.UseVisualStyleBackColor = true;
            // 
            // button_cur1_calib
            // 
            this.button_cur1_calib.Enabled = false;
            this.button_cur1_calib.Location = new System.Drawing.Point(202, 22);
            this.button_cur1_calib.Name = "button_cur1_calib";
            this.button_cur1_calib.Size = new System.Drawing.Size(80, 23);
            this.button_cur1_calib.TabIndex = 182;
            this.button_cur1_calib.Text = "校准";
            this.button_cur1_calib.UseVisualStyleBackColor = true;
            // 
            // label_cur3_c
            // 
            this.label_cur3_c.AutoSize = true;
            this.label_cur3_c.Location = new System.Drawing.Point(7, 80);
            this.label_cur3_c.Name = "label_cur3_c";
            this.label_cur3_c.Size = new System.Drawing.Size(72, 17);
            this.label_cur3_c.TabIndex = 211;
            this.label_cur3_c.Text = "放电电流(A)";
            // 
            // textBox_cur1c
            // 
            this.textBox_cur1c.Location = new System.Drawing.Point(106, 24);
            this.textBox_cur1c.Name = "textBox_cur1c";
            this.textBox_cur1c.ReadOnly = true;
            this.textBox_cur1c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cur1c.TabIndex = 205;
            // 
            // textBox_cur1_calib
            // 
            this.textBox_cur1_calib.Enabled = false;
            this.textBox_cur1_calib.Location = new System.Drawing.Point(154, 24);
            this.textBox_cur1_calib.Name = "textBox_cur1_calib";
            this.textBox_cur1_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cur1_calib.TabIndex = 182;
            this.textBox_cur1_calib.Text = "0";
            // 
            // textBox_cur2c
            // 
            this.textBox_cur2c.Location = new System.Drawing.Point(106, 51);
            this.textBox_cur2c.Name = "textBox_cur2c";
            this.textBox_cur2c.ReadOnly = true;
            this.textBox_cur2c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cur2c.TabIndex = 209;
            // 
            // label_cur2_c
            // 
            this.label_cur2_c.AutoSize = true;
            this.label_cur2_c.Location = new System.Drawing.Point(7, 53);
            this.label_cur2_c.Name = "label_cur2_c";
            this.label_cur2_c.Size = new System.Drawing.Size(72, 17);
            this.label_cur2_c.TabIndex = 207;
            this.label_cur2_c.Text = "充电电流(A)";
            // 
            // button_cur2_calib
            // 
            this.button_cur2_calib.Enabled = false;
            this.button_cur2_calib.Location = new System.Drawing.Point(202, 49);
            this.button_cur2_calib.Name = "button_cur2_calib";
            this.button_cur2_calib.Size = new System.Drawing.Size(80, 23);
            this.button_cur2_calib.TabIndex = 183;
            this.button_cur2_calib.Text = "校准";
            this.button_cur2_calib.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label49);
            this.groupBox10.Controls.Add(this.textBox_temp1_offset);
            this.groupBox10.Controls.Add(this.textBox_temp14_offset);
            this.groupBox10.Controls.Add(this.textBox_temp2_offset);
            this.groupBox10.Controls.Add(this.textBox_temp13_offset);
            this.groupBox10.Controls.Add(this.textBox_temp3_offset);
            this.groupBox10.Controls.Add(this.textBox_temp4_offset);
            this.groupBox10.Controls.Add(this.textBox_temp12_offset);
            this.groupBox10.Controls.Add(this.textBox_temp5_offset);
            this.groupBox10.Controls.Add(this.textBox_temp11_offset);
            this.groupBox10.Controls.Add(this.textBox_temp6_offset);
            this.groupBox10.Controls.Add(this.textBox_temp10_offset);
            this.groupBox10.Controls.Add(this.button_temp8_calib);
            this.groupBox10.Controls.Add(this.textBox_temp8c);
            this.groupBox10.Controls.Add(this.textBox_temp7_offset);
            this.groupBox10.Controls.Add(this.label_temp8_c);
            this.groupBox10.Controls.Add(this.textBox_temp9_offset);
            this.groupBox10.Controls.Add(this.textBox_temp8_calib);
            this.groupBox10.Controls.Add(this.label324);
            this.groupBox10.Controls.Add(this.textBox_temp8_offset);
            this.groupBox10.Controls.Add(this.label325);
            this.groupBox10.Controls.Add(this.textBox_temp1_calib);
            this.groupBox10.Controls.Add(this.button_temp1_calib);
            this.groupBox10.Controls.Add(this.textBox_temp1c);
            this.groupBox10.Controls.Add(this.label_temp1_c);
            this.groupBox10.Controls.Add(this.textBox_temp3_calib);
            this.groupBox10.Controls.Add(this.label_temp2_c);
            this.groupBox10.Controls.Add(this.textBox_temp14_calib);
            this.groupBox10.Controls.Add(this.button_temp2_calib);
            this.groupBox10.Controls.Add(this.textBox_temp14c);
            this.groupBox10.Controls.Add(this.textBox_temp2c);
            this.groupBox10.Controls.Add(this.button_temp14_calib);
            this.groupBox10.Controls.Add(this.textBox_temp2_calib);
            this.groupBox10.Controls.Add(this.label_temp14_c);
            this.groupBox10.Controls.Add(this.label_temp3_c);
            this.groupBox10.Controls.Add(this.textBox_temp13_calib);
            this.groupBox10.Controls.Add(this.button_temp3_calib);
            this.groupBox10.Controls.Add(this.textBox_temp13c);
            this.groupBox10.Controls.Add(this.textBox_temp3c);
            this.groupBox10.Controls.Add(this.button_temp13_calib);
            this.groupBox10.Controls.Add(this.label_temp4_c);
            this.groupBox10.Controls.Add(this.label_temp13_c);
            this.groupBox10.Controls.Add(this.button_temp4_calib);
            this.groupBox10.Controls.Add(this.textBox_temp12_calib);
            this.groupBox10.Controls.Add(this.textBox_temp4c);
            this.groupBox10.Controls.Add(this.textBox_temp12c);
            this.groupBox10.Controls.Add(this.textBox_temp4_calib);
            this.groupBox10.Controls.Add(this.button_temp12_calib);
            this.groupBox10.Controls.Add(this.label_temp5_c);
            this.groupBox10.Controls.Add(this.label_temp12_c);
            this.groupBox10.Controls.Add(this.button_temp5_calib);
            this.groupBox10.Controls.Add(this.textBox_temp11_calib);
            this.groupBox10.Controls.Add(this.textBox_temp5c);
            this.groupBox10.Controls.Add(this.textBox_temp11c);
            this.groupBox10.Controls.Add(this.textBox_temp5_calib);
            this.groupBox10.Controls.Add(this.button_temp11_calib);
            this.groupBox10.Controls.Add(this.label_temp6_c);
            this.groupBox10.Controls.Add(this.label_temp11_c);
            this.groupBox10.Controls.Add(this.button_temp6_calib);
            this.groupBox10.Controls.Add(this.textBox_temp10_calib);
            this.groupBox10.Controls.Add(this.textBox_temp6c);
            this.groupBox10.Controls.Add(this.textBox_temp10c);
            this.groupBox10.Controls.Add(this.textBox_temp6_calib);
            this.groupBox10.Controls.Add(this.textBox_temp9_calib);
            this.groupBox10.Controls.Add(this.label_temp7_c);
            this.groupBox10.Controls.Add(this.button_temp10_calib);
            this.groupBox10.Controls.Add(this.button_temp7_calib);
            this.groupBox10.Controls.Add(this.label_temp10_c);
            this.groupBox10.Controls.Add(this.textBox_temp7c);
            this.groupBox10.Controls.Add(this.button_temp9_calib);
            this.groupBox10.Controls.Add(this.textBox_temp7_calib);
            this.groupBox10.Controls.Add(this.textBox_temp9c);
            this.groupBox10.Controls.Add(this.label_temp9_c);
            this.groupBox10.Location = new System.Drawing.Point(653, 2);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(312, 421);
            this.groupBox10.TabIndex = 99;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "校准温度";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(200, 15);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(44, 17);
            this.label49.TabIndex = 228;
            this.label49.Text = "偏差值";
            // 
            // textBox_temp1_offset
            // 
            this.textBox_temp1_offset.Enabled = false;
            this.textBox_temp1_offset.Location = new System.Drawing.Point(203, 33);
            this.textBox_temp1_offset.Name = "textBox_temp1_offset";
            this.textBox_temp1_offset.ReadOnly = true;
            this.textBox_temp1_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp1_offset.TabIndex = 227;
            // 
            // textBox_temp14_offset
            // 
            this.textBox_temp14_offset.Enabled = false;
            this.textBox_temp14_offset.Location = new System.Drawing.Point(203, 382);
            this.textBox_temp14_offset.Name = "textBox_temp14_offset";
            this.textBox_temp14_offset.ReadOnly = true;
            this.textBox_temp14_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp14_offset.TabIndex = 241;
            // 
            // textBox_temp2_offset
            // 
            this.textBox_temp2_offset.Enabled = false;
            this.textBox_temp2_offset.Location = new System.Drawing.Point(203, 58);
            this.textBox_temp2_offset.Name = "textBox_temp2_offset";
            this.textBox_temp2_offset.ReadOnly = true;
            this.textBox_temp2_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp2_offset.TabIndex = 229;
            // 
            // textBox_temp13_offset
            // 
            this.textBox_temp13_offset.Enabled = false;
            this.textBox_temp13_offset.Location = new System.Drawing.Point(203, 355);
            this.textBox_temp13_offset.Name = "textBox_temp13_offset";
            this.textBox_temp13_offset.ReadOnly = true;
            this.textBox_temp13_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp13_offset.TabIndex = 240;
            // 
            // textBox_temp3_offset
            // 
            this.textBox_temp3_offset.Enabled = false;
            this.textBox_temp3_offset.Location = new System.Drawing.Point(203, 85);
            this.textBox_temp3_offset.Name = "textBox_temp3_offset";
            this.textBox_temp3_offset.ReadOnly = true;
            this.textBox_temp3_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp3_offset.TabIndex = 230;
            // 
            // textBox_temp4_offset
            // 
            this.textBox_temp4_offset.Enabled = false;
            this.textBox_temp4_offset.Location = new System.Drawing.Point(203, 112);
            this.textBox_temp4_offset.Name = "textBox_temp4_offset";
            this.textBox_temp4_offset.ReadOnly = true;
            this.textBox_temp4_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp4_offset.TabIndex = 231;
            // 
            // textBox_temp12_offset
            // 
            this.textBox_temp12_offset.Enabled = false;
            this.textBox_temp12_offset.Location = new System.Drawing.Point(203, 222);
            this.textBox_temp12_offset.Name = "textBox_temp12_offset";
            this.textBox_temp12_offset.ReadOnly = true;
            this.textBox_temp12_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp12_offset.TabIndex = 239;
            // 
            // textBox_temp5_offset
            // 
            this.textBox_temp5_offset.Enabled = false;
            this.textBox_temp5_offset.Location = new System.Drawing.Point(203, 249);
            this.textBox_temp5_offset.Name = "textBox_temp5_offset";
            this.textBox_temp5_offset.ReadOnly = true;
            this.textBox_temp5_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp5_offset.TabIndex = 232;
            // 
            // textBox_temp11_offset
            // 
            this.textBox_temp11_offset.Enabled = false;
            this.textBox_temp11_offset.Location = new System.Drawing.Point(203, 195);
            this.textBox_temp11_offset.Name = "textBox_temp11_offset";
            this.textBox_temp11_offset.ReadOnly = true;
            this.textBox_temp11_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp11_offset.TabIndex = 238;
            // 
            // textBox_temp6_offset
            // 
            this.textBox_temp6_offset.Enabled = false;
            this.textBox_temp6_offset.Location = new System.Drawing.Point(203, 276);
            this.textBox_temp6_offset.Name = "textBox_temp6_offset";
            this.textBox_temp6_offset.ReadOnly = true;
            this.textBox_temp6_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp6_offset.TabIndex = 233;
            // 
            // textBox_temp10_offset
            // 
            this.textBox_temp10_offset.Enabled = false;
            this.textBox_temp10_offset.Location = new System.Drawing.Point(203, 168);
            this.textBox_temp10_offset.Name = "textBox_temp10_offset";
            this.textBox_temp10_offset.ReadOnly = true;
            this.textBox_temp10_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp10_offset.TabIndex = 237;
            // 
            // button_temp8_calib
            // 
            this.button_temp8_calib.Enabled = false;
            this.button_temp8_calib.Location = new System.Drawing.Point(251, 330);
            this.button_temp8_calib.Name = "button_temp8_calib";
            this.button_temp8_calib.Size = new System.Drawing.Size(40, 23);
            this.button_temp8_calib.TabIndex = 209;
            this.button_temp8_calib.Text = "校准";
            this.button_temp8_calib.UseVisualStyleBackColor = true;
            // 
            // textBox_temp8c
            // 
            this.textBox_temp8c.Enabled = false;
            this.textBox_temp8c.Location = new System.Drawing.Point(106, 330);
            this.textBox_temp8c.Name = "textBox_temp8c";
            this.textBox_temp8c.ReadOnly = true;
            this.textBox_temp8c.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp8c.TabIndex = 169;
            // 
            // textBox_temp7_offset
            // 
            this.textBox_temp7_offset.Enabled = false;
            this.textBox_temp7_offset.Location = new System.Drawing.Point(203, 303);
            this.textBox_temp7_offset.Name = "textBox_temp7_offset";
            this.textBox_temp7_offset.ReadOnly = true;
            this.textBox_temp7_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp7_offset.TabIndex = 234;
            // 
            // label_temp8_c
            // 
            this.label_temp8_c.AutoSize = true;
            this.label_temp8_c.Enabled = false;
            this.label_temp8_c.Location = new System.Drawing.Point(7, 333);
            this.label_temp8_c.Name = "label_temp8_c";
            this.label_temp8_c.Size = new System.Drawing.Size(76, 17);
            this.label_temp8_c.TabIndex = 167;
            this.label_temp8_c.Text = "接口温度(℃)";
            // 
            // textBox_temp9_offset
            // 
            this.textBox_temp9_offset.Enabled = false;
            this.textBox_temp9_offset.Location = new System.Drawing.Point(203, 141);
            this.textBox_temp9_offset.Name = "textBox_temp9_offset";
            this.textBox_temp9_offset.ReadOnly = true;
            this.textBox_temp9_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp9_offset.TabIndex = 236;
            // 
            // textBox_temp8_calib
            // 
            this.textBox_temp8_calib.Enabled = false;
            this.textBox_temp8_calib.Location = new System.Drawing.Point(154, 330);
            this.textBox_temp8_calib.Name = "textBox_temp8_calib";
            this.textBox_temp8_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp8_calib.TabIndex = 209;
            // 
            // label324
            // 
            this.label324.AutoSize = true;
            this.label324.Location = new System.Drawing.Point(153, 15);
            this.label324.Name = "label324";
            this.label324.Size = new System.Drawing.Size(44, 17);
            this.label324.TabIndex = 144;
            this.label324.Text = "校准值";
            // 
            // textBox_temp8_offset
            // 
            this.textBox_temp8_offset.Enabled = false;
            this.textBox_temp8_offset.Location = new System.Drawing.Point(203, 330);
            this.textBox_temp8_offset.Name = "textBox_temp8_offset";
            this.textBox_temp8_offset.ReadOnly = true;
            this.textBox_temp8_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp8_offset.TabIndex = 235;
            // 
            // label325
            // 
            this.label325.AutoSize = true;
            this.label325.Location = new System.Drawing.Point(103, 15);
            this.label325.Name = "label325";
            this.label325.Size = new System.Drawing.Size(44, 17);
            this.label325.TabIndex = 143;
            this.label325.Text = "读取值";
            // 
            // textBox_temp1_calib
            // 
            this.textBox_temp1_calib.Enabled = false;
            this.textBox_temp1_calib.Location = new System.Drawing.Point(154, 33);
            this.textBox_temp1_calib.Name = "textBox_temp1_calib";
            this.textBox_temp1_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp1_calib.TabIndex = 202;
            // 
            // button_temp1_calib
            // 
            this.button_temp1_calib.Enabled = false;
            this.button_temp1_calib.Location = new System.Drawing.Point(251, 33);
            this.button_temp1_calib.Name = "button_temp1_calib";
            this.button_temp1_calib.Size = new System.Drawing.Size(40, 23);
            this.button_temp1_calib.TabIndex = 202;
            this.button_temp1_calib.Text = "校准";
            this.button_temp1_calib.UseVisualStyleBackColor = true;
            // 
            // textBox_temp1c
            // 
            this.textBox_temp1c.Enabled = false;
            this.textBox_temp1c.Location = new System.Drawing.Point(106, 33);
            this.textBox_temp1c.Name = "textBox_temp1c";
            this.textBox_temp1c.ReadOnly = true;
            this.textBox_temp1c.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp1c.TabIndex = 12;
            // 
            // label_temp1_c
            // 
            this.label_temp1_c.AutoSize = true;
            this.label_temp1_c.Enabled = false;
            this.label_temp1_c.Location = new System.Drawing.Point(7, 36);
            this.label_temp1_c.Name = "label_temp1_c";
            this.label_temp1_c.Size = new System.Drawing.Size(83, 17);
            this.label_temp1_c.TabIndex = 11;
            this.label_temp1_c.Text = "电芯温度1(℃)";
            // 
            // textBox_temp3_calib
            // 
            this.textBox_temp3_calib.Enabled = false;
            this.textBox_temp3_calib.Location = new System.Drawing.Point(154, 85);
            this.textBox_temp3_calib.Name = "textBox_temp3_calib";
            this.textBox_temp3_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp3_calib.TabIndex = 204;
            // 
            // label_temp2_c
            // 
            this.label_temp2_c.AutoSize = true;
            this.label_temp2_c.Enabled = false;
            this.label_temp2_c.Location = new System.Drawing.Point(7, 61);
            this.label_temp2_c.Name = "label_temp2_c";
            this.label_temp2_c.Size = new System.Drawing.Size(83, 17);
            this.label_temp2_c.TabIndex = 143;
            this.label_temp2_c.Text = "电芯温度2(℃)";
            // 
            // textBox_temp14_calib
            // 
            this.textBox_temp14_calib.Enabled = false;
            this.textBox_temp14_calib.Location = new System.Drawing.Point(154, 382);
            this.textBox_temp14_calib.Name = "textBox_temp14_calib";
            this.textBox_temp14_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp14_calib.TabIndex = 194;
            // 
            // button_temp2_calib
            // 
            this.button_temp2_calib.Enabled = false;
            this.button_temp2_calib.Location = new System.Drawing.Point(251, 58);
            this.button_temp2_calib.Name = "button_temp2_calib";
            this.button_temp2_calib.Size = new System.Drawing.Size(40, 23);
            this.button_temp2_calib.TabIndex = 203;
            this.button_temp2_calib.Text = "校准";
            this.button_temp2_calib.UseVisualStyleBackColor = true;
            // 
            // textBox_temp14c
            // 
            this.textBox_temp14c.Enabled = false;
            this.textBox_temp14c.Location = new System.Drawing.Point(106, 382);
            this.textBox_temp14c.Name = "textBox_temp14c";
            this.textBox_temp14c.ReadOnly = true;
            this.textBox_temp14c.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp14c.TabIndex = 193;
            // 
            // textBox_temp2c
            // 
            this.textBox_temp2c.Enabled = false;
            this.textBox_temp2c.Location = new System.Drawing.Point(106, 58);
            this.textBox_temp2c.Name = "textBox_temp2c";
            this.textBox_temp2c.ReadOnly = true;
            this.textBox_temp2c.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp2c.TabIndex = 145;
            // 
            // button_temp14_calib
            // 
            this.button_temp14_calib.Enabled = false;
            this.button_temp14_calib.Location = new System.Drawing.Point(251, 382);
            this.button_temp14_calib.Name = "button_temp14_calib";
            this.button_temp14_calib.Size = new System.Drawing.Size(40, 23);
            this.button_temp14_calib.TabIndex = 192;
            this.button_temp14_calib.Text = "校准";
            this.button_temp14_calib.UseVisualStyleBackColor = true;
            // 
            // textBox_temp2_calib
            // 
            this.textBox_temp2_calib.Enabled = false;
            this.textBox_temp2_calib.Location = new System.Drawing.Point(154, 58);
            this.textBox_temp2_calib.Name = "textBox_temp2_calib";
            this.textBox_temp2_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp2_calib.TabIndex = 203;
            // 
            // label_temp14_c
            // 
            this.label_temp14_c.AutoSize = true;
            this.label_temp14_c.Enabled = false;
            this.label_temp14_c.Location = new System.Drawing.Point(7, 388);
            this.label_temp14_c.Name = "label_temp14_c";
            this.label_temp14_c.Size = new System.Drawing.Size(83, 17);
            this.label_temp14_c.TabIndex = 191;
            this.label_temp14_c.Text = "其它温度7(℃)";
            // 
            // label_temp3_c
            // 
            this.label_temp3_c.AutoSize = true;
            this.label_temp3_c.Enabled = false;
            this.label_temp3_c.Location = new System.Drawing.Point(7, 88);
            this.label_temp3_c.Name = "label_temp3_c";
            this.label_temp3_c.Size = new System.Drawing.Size(83, 17);
            this.label_temp3_c.TabIndex = 147;
            this.label_temp3_c.Text = "电芯温度3(℃)";
            // 
            // textBox_temp13_calib
            // 
            this.textBox_temp13_calib.Enabled = false;
            this.textBox_temp13_calib.Location = new System.Drawing.Point(154, 355);
            this.textBox_temp13_calib.Name = "textBox_temp13_calib";
            this.textBox_temp13_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp13_calib.TabIndex = 190;
            // 
            // button_temp3_calib
            // 
            this.button_temp3_calib.Enabled = false;
            this.button_temp3_calib.Location = new System.Drawing.Point(251, 85);
            this.button_temp3_calib.Name = "button_temp3_calib";
            this.button_temp3_calib.Size = new System.Drawing.Size(40, 23);
            this.button_temp3_calib.TabIndex = 204;
            this.button_temp3_calib.Text = "校准";
            this.button_temp3_calib.UseVisualStyleBackColor = true;
            // 
            // textBox_temp13c
            // 
            this.textBox_temp13c.Enabled = false;
            this.textBox_temp13c.Location = new System.Drawing.Point(106, 355);
            this.textBox_temp13c.Name = "textBox_temp13c";
            this.textBox_temp13c.ReadOnly = true;
            this.textBox_temp13c.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp13c.TabIndex = 189;
            // 
            // textBox_temp3c
            // 
            this.textBox_temp3c.Enabled = false;
            this.textBox_temp3c.Location = new System.Drawing.Point(106, 85);
            this.textBox_temp3c.Name = "textBox_temp3c";
            this.textBox_temp3c.ReadOnly = true;
            this.textBox_temp3c.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp3c.TabIndex = 149;
            // 
            // button_temp13_calib
            // 
            this.button_temp13_calib.Enabled = false;
            this.button_temp13_calib.Location = new System.Drawing.Point(251, 355);
            this.button_temp13_calib.Name = "button_temp13_calib";
            this.button_temp13_calib.Size = new System.Drawing.Size(40, 23);
            this.button_temp13_calib.TabIndex = 188;
            this.button_temp13_calib.Text = "校准";
            this.button_temp13_calib.UseVisualStyleBackColor = true;
            // 
            // label_temp4_c
            // 
            this.label_temp4_c.AutoSize = true;
            this.label_temp4_c.Enabled = false;
            this.label_temp4_c.Location = new System.Drawing.Point(7, 118);
            this.label_temp4_c.Name = "label_temp4_c";
            this.label_temp4_c.Size = new System.Drawing.Size(83, 17);
            this.label_temp4_c.TabIndex = 151;
            this.label_temp4_c.Text = "电芯温度4(℃)";
            // 
            // label_temp13_c
            // 
            this.label_temp13_c.AutoSize = true;
            this.label_temp13_c.Enabled = false;
            this.label_temp13_c.Location = new System.Drawing.Point(7, 361);
            this.label_temp13_c.Name = "label_temp13_c";
            this.label_temp13_c.Size = new System.Drawing.Size(83, 17);
            this.label_temp13_c.TabIndex = 187;
            this.label_temp13_c.Text = "其它温度6(℃)";
            // 
            // button_temp4_calib
            // 
            this.button_temp4_calib.Enabled = false;
            this.button_temp4_calib.Location = new System.Drawing.Point(251, 112);
            this.button_temp4_calib.Name = "button_temp4_calib";
            this.button_temp4_calib.Size = new System.Drawing.Size(40, 23);
            this.button_temp4_calib.TabIndex = 205;
            this.button_temp4_calib.Text = "校准";
            this.button_temp4_calib.UseVisualStyleBackColor = true;
            // 
            // textBox_temp12_calib
            // 
            this.textBox_temp12_calib.Enabled = false;
            this.textBox_temp12_calib.Location = new System.Drawing.Point(154, 222);
            this.textBox_temp12_calib.Name = "textBox_temp12_calib";
            this.textBox_temp12_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp12_calib.TabIndex = 186;
            // 
            // textBox_temp4c
            // 
            this.textBox_temp4c.Enabled = false;
            this.textBox_temp4c.Location = new System.Drawing.Point(106, 112);
            this.textBox_temp4c.Name = "textBox_temp4c";
            this.textBox_temp4c.ReadOnly = true;
            this.textBox_temp4c.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp4c.TabIndex = 153;
            // 
            // textBox_temp12c
            // 
            this.textBox_temp12c.Enabled = false;
            this.textBox_temp12c.Location = new System.Drawing.Point(106, 222);
            this.textBox_temp12c.Name = "textBox_temp12c";
            this.textBox_temp12c.ReadOnly = true;
            this.textBox_temp12c.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp12c.TabIndex = 185;
            // 
            // textBox_temp4_calib
            // 
            this.textBox_temp4_calib.Enabled = false;
            this.textBox_temp4_calib.Location = new System.Drawing.Point(154, 112);
            this.textBox_temp4_calib.Name = "textBox_temp4_calib";
            this.textBox_temp4_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp4_calib.TabIndex = 205;
            // 
            // button_temp12_calib
            // 
            this.button_temp12_calib.Enabled = false;
            this.button_temp12_calib.Location = new System.Drawing.Point(251, 222);
            this.button_temp12_calib.Name = "button_temp12_calib";
            this.button_temp12_calib.Size = new System.Drawing.Size(40, 23);
            this.button_temp12_calib.TabIndex = 184;
            this.button_temp12_calib.Text = "校准";
            this.button_temp12_calib.UseVisualStyleBackColor = true;
            // 
            // label_temp5_c
            // 
            this.label_temp5_c.AutoSize = true;
            this.label_temp5_c.Enabled = false;
            this.label_temp5_c.Location = new System.Drawing.Point(7, 255);
            this.label_temp5_c.Name = "label_temp5_c";
            this.label_temp5_c.Size = new System.Drawing.Size(80, 17);
            this.label_temp5_c.TabIndex = 155;
            this.label_temp5_c.Text = "均衡温度 (℃)";
            // 
            // label_temp12_c
            // 
            this.label_temp12_c.AutoSize = true;
            this.label_temp12_c.Enabled = false;
            this.label_temp12_c.Location = new System.Drawing.Point(7, 228);
            this.label_temp12_c.Name = "label_temp12_c";
            this.label_temp12_c.Size = new System.Drawing.Size(83, 17);
            this.label_temp12_c.TabIndex = 183;
            this.label_temp12_c.Text = "电芯温度8(℃)";
            // 
            // button_temp5_calib
            // 
            this.button_temp5_calib.Enabled = false;
            this.button_temp5_calib.Location = new System.Drawing.Point(251, 249);
            this.button_temp5_calib.Name = "button_temp5_calib";
            this.button_temp5_calib.Size = new System.Drawing.Size(40, 23);
            this.button_temp5_calib.TabIndex = 206;
            this.button_temp5_calib.Text = "校准";
            this.button_temp5_calib.UseVisualStyleBackColor = true;
            // 
            // textBox_temp11_calib
            // 
            this.textBox_temp11_calib.Enabled = false;
            this.textBox_temp11_calib.Location = new System.Drawing.Point(154, 195);
            this.textBox_temp11_calib.Name = "textBox_temp11_calib";
            this.textBox_temp11_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp11_calib.TabIndex = 182;
            // 
            // textBox_temp5c
            // 
            this.textBox_temp5c.Enabled = false;
            this.textBox_temp5c.Location = new System.Drawing.Point(106, 249);
            this.textBox_temp5c.Name = "textBox_temp5c";
            this.textBox_temp5c.ReadOnly = true;
            this.textBox_temp5c.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp5c.TabIndex = 157;
            // 
            // textBox_temp11c
            // 
            this.textBox_temp11c.Enabled = false;
            this.textBox_temp11c.Location = new System.Drawing.Point(106, 195);
            this.textBox_temp11c.Name = "textBox_temp11c";
            this.textBox_temp11c.ReadOnly = true;
            this.textBox_temp11c.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp11c.TabIndex = 181;
            // 
            // textBox_temp5_calib
            // 
            this.textBox_temp5_calib.Enabled = false;
            this.textBox_temp5_calib.Location = new System.Drawing.Point(154, 249);
            this.textBox_temp5_calib.Name = "textBox_temp5_calib";
            this.textBox_temp5_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp5_calib.TabIndex = 206;
            // 
            // button_temp11_calib
            // 
            this.button_temp11_calib.Enabled = false;
            this.button_temp11_calib.Location = new System.Drawing.Point(251, 195);
            this.button_temp11_calib.Name = "button_temp11_calib";
            this.button_temp11_calib.Size = new System.Drawing.Size(40, 23);
            this.button_temp11_calib.TabIndex = 180;
            this.button_temp11_calib.Text = "校准";
            this.button_temp11_calib.UseVisualStyleBackColor = true;
            // 
            // label_temp6_c
            // 
            this.label_temp6_c.AutoSize = true;
            this.label_temp6_c.Enabled = false;
            this.label_temp6_c.Location = new System.Drawing.Point(7, 279);
            this.label_temp6_c.Name = "label_temp6_c";
            this.label_temp6_c.Size = new System.Drawing.Size(80, 17);
            this.label_temp6_c.TabIndex = 159;
            this.label_temp6_c.Text = "环境温度 (℃)";
            // 
            // label_temp11_c
            // 
            this.label_temp11_c.AutoSize = true;
            this.label_temp11_c.Enabled = false;
            this.label_temp11_c.Location = new System.Drawing.Point(7, 201);
            this.label_temp11_c.Name = "label_temp11_c";
            this.label_temp11_c.Size = new System.Drawing.Size(83, 17);
            this.label_temp11_c.TabIndex = 179;
            this.label_temp11_c.Text = "电芯温度7(℃)";
            // 
            // button_temp6_calib
            // 
            this.button_temp6_calib.Enabled = false;
            this.button_temp6_calib.Location = new System.Drawing.Point(251, 276);
            this.button_temp6_calib.Name = "button_temp6_calib";
            this.button_temp6_calib.Size = new System.Drawing.Size(40, 23);
            this.button_temp6_calib.TabIndex = 207;
            this.button_temp6_calib.Text = "校准";
            this.button_temp6_calib.UseVisualStyleBackColor = true;
            // 
            // textBox_temp10_calib
            // 
            this.textBox_temp10_calib.Enabled = false;
            this.textBox_temp10_calib.Location = new System.Drawing.Point(154, 168);
            this.textBox_temp10_calib.Name = "textBox_temp10_calib";
            this.textBox_temp10_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp10_calib.TabIndex = 178;
            // 
            // textBox_temp6c
            // 
            this.textBox_temp6c.Enabled = false;
            this.textBox_temp6c.Location = new System.Drawing.Point(106, 276);
            this.textBox_temp6c.Name = "textBox_temp6c";
            this.textBox_temp6c.ReadOnly = true;
            this.textBox_temp6c.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp6c.TabIndex = 161;
            // 
            // textBox_temp10c
            // 
            this.textBox_temp10c.Enabled = false;
            this.textBox_temp10c.Location = new System.Drawing.Point(106, 168);
            this.textBox_temp10c.Name = "textBox_temp10c";
            this.textBox_temp10c.ReadOnly = true;
            this.textBox_temp10c.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp10c.TabIndex = 177;
            // 
            // textBox_temp6_calib
            // 
            this.textBox_temp6_calib.Enabled = false;
            this.textBox_temp6_calib.Location = new System.Drawing.Point(154, 276);
            this.textBox_temp6_calib.Name = "textBox_temp6_calib";
            this.textBox_temp6_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp6_calib.TabIndex = 207;
            // 
            // textBox_temp9_calib
            // 
            this.textBox_temp9_calib.Enabled = false;
            this.textBox_temp9_calib.Location = new System.Drawing.Point(154, 141);
            this.textBox_temp9_calib.Name = "textBox_temp9_calib";
            this.textBox_temp9_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp9_calib.TabIndex = 176;
            // 
            // label_temp7_c
            // 
            this.label_temp7_c.AutoSize = true;
            this.label_temp7_c.Enabled = false;
            this.label_temp7_c.Location = new System.Drawing.Point(7, 306);
            this.label_temp7_c.Name = "label_temp7_c";
            this.label_temp7_c.Size = new System.Drawing.Size(89, 17);
            this.label_temp7_c.TabIndex = 163;
            this.label_temp7_c.Text = "MOS温度  (℃)";
            // 
            // button_temp10_calib
            // 
            this.button_temp10_calib.Enabled = false;
            this.button_temp10_calib.Location = new System.Drawing.Point(251, 168);
            this.button_temp10_calib.Name = "button_temp10_calib";
            this.button_temp10_calib.Size = new System.Drawing.Size(40, 23);
            this.button_temp10_calib.TabIndex = 175;
            this.button_temp10_calib.Text = "校准";
            this.button_temp10_calib.UseVisualStyleBackColor = true;
            // 
            // button_temp7_calib
            // 
            this.button_temp7_calib.Enabled = false;
            this.button_temp7_calib.Location = new System.Drawing.Point(251, 303);
            this.button_temp7_calib.Name = "button_temp7_calib";
            this.button_temp7_calib.Size = new System.Drawing.Size(40, 23);
            this.button_temp7_calib.TabIndex = 208;
            this.button_temp7_calib.Text = "校准";
            this.button_temp7_calib.UseVisualStyleBackColor = true;
            // 
            // label_temp10_c
            // 
            this.label_temp10_c.AutoSize = true;
            this.label_temp10_c.Enabled = false;
            this.label_temp10_c.Location = new System.Drawing.Point(7, 174);
            this.label_temp10_c.Name = "label_temp10_c";
            this.label_temp10_c.Size = new System.Drawing.Size(83, 17);
            this.label_temp10_c.TabIndex = 174;
            this.label_temp10_c.Text = "电芯温度6(℃)";
            // 
            // textBox_temp7c
            // 
            this.textBox_temp7c.Enabled = false;
            this.textBox_temp7c.Location = new System.Drawing.Point(106, 303);
            this.textBox_temp7c.Name = "textBox_temp7c";
            this.textBox_temp7c.ReadOnly = true;
            this.textBox_temp7c.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp7c.TabIndex = 165;
            // 
            // button_temp9_calib
            // 
            this.button_temp9_calib.Enabled = false;
            this.button_temp9_calib.Location = new System.Drawing.Point(251, 141);
            this.button_temp9_calib.Name = "button_temp9_calib";
            this.button_temp9_calib.Size = new System.Drawing.Size(40, 23);
            this.button_temp9_calib.TabIndex = 173;
            this.button_temp9_calib.Text = "校准";
            this.button_temp9_calib.UseVisualStyleBackColor = true;
            // 
            // textBox_temp7_calib
            // 
            this.textBox_temp7_calib.Enabled = false;
            this.textBox_temp7_calib.Location = new System.Drawing.Point(154, 303);
            this.textBox_temp7_calib.Name = "textBox_temp7_calib";
            this.textBox_temp7_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp7_calib.TabIndex = 208;
            // 
            // textBox_temp9c
            // 
            this.textBox_temp9c.Enabled = false;
            this.textBox_temp9c.Location = new System.Drawing.Point(106, 141);
            this.textBox_temp9c.Name = "textBox_temp9c";
            this.textBox_temp9c.ReadOnly = true;
            this.textBox_temp9c.Size = new System.Drawing.Size(42, 23);
            this.textBox_temp9c.TabIndex = 172;
            // 
            // label_temp9_c
            // 
            this.label_temp9_c.AutoSize = true;
            this.label_temp9_c.Enabled = false;
            this.label_temp9_c.Location = new System.Drawing.Point(7, 147);
            this.label_temp9_c.Name = "label_temp9_c";
            this.label_temp9_c.Size = new System.Drawing.Size(83, 17);
            this.label_temp9_c.TabIndex = 171;
            this.label_temp9_c.Text = "电芯温度5(℃)";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.textBox_cell32_offset);
            this.groupBox9.Controls.Add(this.textBox_cell31_offset);
            this.groupBox9.Controls.Add(this.textBox_cell30_offset);
            this.groupBox9.Controls.Add(this.textBox_cell29_offset);
            this.groupBox9.Controls.Add(this.textBox_cell28_offset);
            this.groupBox9.Controls.Add(this.textBox_cell27_offset);
            this.groupBox9.Controls.Add(this.textBox_cell26_offset);
            this.groupBox9.Controls.Add(this.textBox_cell25_offset);
            this.groupBox9.Controls.Add(this.textBox_cell24_offset);
            this.groupBox9.Controls.Add(this.textBox_cell23_offset);
            this.groupBox9.Controls.Add(this.textBox_cell22_offset);
            this.groupBox9.Controls.Add(this.textBox_cell21_offset);
            this.groupBox9.Controls.Add(this.textBox_cell20_offset);
            this.groupBox9.Controls.Add(this.textBox_cell19_offset);
            this.groupBox9.Controls.Add(this.textBox_cell18_offset);
            this.groupBox9.Controls.Add(this.textBox_cell17_offset);
            this.groupBox9.Controls.Add(this.label48);
            this.groupBox9.Controls.Add(this.textBox_pack_offset);
            this.groupBox9.Controls.Add(this.textBox_cell16_offset);
            this.groupBox9.Controls.Add(this.textBox_cell15_offset);
            this.groupBox9.Controls.Add(this.textBox_cell14_offset);
            this.groupBox9.Controls.Add(this.textBox_cell13_offset);
            this.groupBox9.Controls.Add(this.textBox_cell12_offset);
            this.groupBox9.Controls.Add(this.textBox_cell11_offset);
            this.groupBox9.Controls.Add(this.textBox_cell10_offset);
            this.groupBox9.Controls.Add(this.textBox_cell9_offset);
            this.groupBox9.Controls.Add(this.textBox_cell8_offset);
            this.groupBox9.Controls.Add(this.textBox_cell7_offset);
            this.groupBox9.Controls.Add(this.textBox_cell6_offset);
            this.groupBox9.Controls.Add(this.textBox_cell5_offset);
            this.groupBox9.Controls.Add(this.textBox_cell4_offset);
            this.groupBox9.Controls.Add(this.textBox_cell3_offset);
            this.groupBox9.Controls.Add(this.textBox_cell2_offset);
            this.groupBox9.Controls.Add(this.textBox_cell1_offset);
            this.groupBox9.Controls.Add(this.label39);
            this.groupBox9.Controls.Add(this.button_OpenDtu);
            this.groupBox9.Controls.Add(this.button_CloseDtu);
            this.groupBox9.Controls.Add(this.textBox_cell32_calib);
            this.groupBox9.Controls.Add(this.textBox_cell32c);
            this.groupBox9.Controls.Add(this.button_cell32_calib);
            this.groupBox9.Controls.Add(this.label_cell32_c);
            this.groupBox9.Controls.Add(this.textBox_cell31_calib);
            this.groupBox9.Controls.Add(this.textBox_cell31c);
            this.groupBox9.Controls.Add(this.button_cell31_calib);
            this.groupBox9.Controls.Add(this.label_cell31_c);
            this.groupBox9.Controls.Add(this.textBox_cell30_calib);
            this.groupBox9.Controls.Add(this.textBox_cell30c);
            this.groupBox9.Controls.Add(this.button_cell30_calib);
            this.groupBox9.Controls.Add(this.label_cell30_c);
            this.groupBox9.Controls.Add(this.textBox_cell29_calib);
            this.groupBox9.Controls.Add(this.textBox_cell29c);
            this.groupBox9.Controls.Add(this.button_cell29_calib);
            this.groupBox9.Controls.Add(this.label_cell29_c);
            this.groupBox9.Controls.Add(this.button_UpdataCalibVol);
            this.groupBox9.Controls.Add(this.textBox_UpdataCalibVol);
            this.groupBox9.Controls.Add(this.textBox_cell28_calib);
            this.groupBox9.Controls.Add(this.textBox_cell28c);
            this.groupBox9.Controls.Add(this.button_cell28_calib);
            this.groupBox9.Controls.Add(this.label_cell28_c);
            this.groupBox9.Controls.Add(this.textBox_cell27_calib);
            this.groupBox9.Controls.Add(this.textBox_cell27c);
            this.groupBox9.Controls.Add(this.button_cell27_calib);
            this.groupBox9.Controls.Add(this.label_cell27_c);
            this.groupBox9.Controls.Add(this.textBox_cell26_calib);
            this.groupBox9.Controls.Add(this.textBox_cell26c);
            this.groupBox9.Controls.Add(this.button_cell26_calib);
            this.groupBox9.Controls.Add(this.label_cell26_c);
            this.groupBox9.Controls.Add(this.textBox_cell25_calib);
            this.groupBox9.Controls.Add(this.textBox_cell25c);
            this.groupBox9.Controls.Add(this.button_cell25_calib);
            this.groupBox9.Controls.Add(this.label_cell25_c);
            this.groupBox9.Controls.Add(this.button_batch_calibration_cell_voltage);
            this.groupBox9.Controls.Add(this.textBox_pack_calib);
            this.groupBox9.Controls.Add(this.textBox_pack_c);
            this.groupBox9.Controls.Add(this.button_pack_calib);
            this.groupBox9.Controls.Add(this.label_pack_c);
            this.groupBox9.Controls.Add(this.textBox_cell16_calib);
            this.groupBox9.Controls.Add(this.textBox_cell16c);
            this.groupBox9.Controls.Add(this.button_cell16_calib);
            this.groupBox9.Controls.Add(this.label_cell16_c);
            this.groupBox9.Controls.Add(this.textBox_cell15_calib);
            this.groupBox9.Controls.Add(this.textBox_cell15c);
            this.groupBox9.Controls.Add(this.button_cell15_calib);
            this.groupBox9.Controls.Add(this.label_cell15_c);
            this.groupBox9.Controls.Add(this.textBox_cell14_calib);
            this.groupBox9.Controls.Add(this.textBox_cell14c);
            this.groupBox9.Controls.Add(this.button_cell14_calib);
            this.groupBox9.Controls.Add(this.label_cell14_c);
            this.groupBox9.Controls.Add(this.textBox_cell13_calib);
            this.groupBox9.Controls.Add(this.textBox_cell13c);
            this.groupBox9.Controls.Add(this.button_cell13_calib);
            this.groupBox9.Controls.Add(this.label_cell13_c);
            this.groupBox9.Controls.Add(this.textBox_cell12_calib);
            this.groupBox9.Controls.Add(this.textBox_cell12c);
            this.groupBox9.Controls.Add(this.button_cell12_calib);
            this.groupBox9.Controls.Add(this.label_cell12_c);
            this.groupBox9.Controls.Add(this.textBox_cell11_calib);
            this.groupBox9.Controls.Add(this.textBox_cell11c);
            this.groupBox9.Controls.Add(this.button_cell11_calib);
            this.groupBox9.Controls.Add(this.label_cell11_c);
            this.groupBox9.Controls.Add(this.textBox_cell10_calib);
            this.groupBox9.Controls.Add(this.textBox_cell10c);
            this.groupBox9.Controls.Add(this.textBox_cell9_calib);
            this.groupBox9.Controls.Add(this.button_cell10_calib);
            this.groupBox9.Controls.Add(this.label_cell10_c);
            this.groupBox9.Controls.Add(this.button_cell9_calib);
            this.groupBox9.Controls.Add(this.textBox_cell9c);
            this.groupBox9.Controls.Add(this.label_cell9_c);
            this.groupBox9.Controls.Add(this.textBox_cell24_calib);
            this.groupBox9.Controls.Add(this.textBox_cell24c);
            this.groupBox9.Controls.Add(this.button_cell24_calib);
            this.groupBox9.Controls.Add(this.label_cell24_c);
            this.groupBox9.Controls.Add(this.textBox_cell8_calib);
            this.groupBox9.Controls.Add(this.textBox_cell8c);
            this.groupBox9.Controls.Add(this.button_cell8_calib);
            this.groupBox9.Controls.Add(this.label_cell8_c);
            this.groupBox9.Controls.Add(this.textBox_cell23_calib);
            this.groupBox9.Controls.Add(this.textBox_cell23c);
            this.groupBox9.Controls.Add(this.button_cell23_calib);
            this.groupBox9.Controls.Add(this.label_cell23_c);
            this.groupBox9.Controls.Add(this.textBox_cell7_calib);
            this.groupBox9.Controls.Add(this.textBox_cell7c);
            this.groupBox9.Controls.Add(this.button_cell7_calib);
            this.groupBox9.Controls.Add(this.label_cell7_c);
            this.groupBox9.Controls.Add(this.textBox_cell22_calib);
            this.groupBox9.Controls.Add(this.textBox_cell22c);
            this.groupBox9.Controls.Add(this.button_cell22_calib);
            this.groupBox9.Controls.Add(this.label_cell22_c);
            this.groupBox9.Controls.Add(this.textBox_cell6_calib);
            this.groupBox9.Controls.Add(this.textBox_cell6c);
            this.groupBox9.Controls.Add(this.button_cell6_calib);
            this.groupBox9.Controls.Add(this.label_cell6_c);
            this.groupBox9.Controls.Add(this.textBox_cell21_calib);
            this.groupBox9.Controls.Add(this.textBox_cell21c);
            this.groupBox9.Controls.Add(this.button_cell21_calib);
            this.groupBox9.Controls.Add(this.label_cell21_c);
            this.groupBox9.Controls.Add(this.textBox_cell5_calib);
            this.groupBox9.Controls.Add(this.textBox_cell5c);
            this.groupBox9.Controls.Add(this.button_cell5_calib);
            this.groupBox9.Controls.Add(this.label_cell5_c);
            this.groupBox9.Controls.Add(this.textBox_cell20_calib);
            this.groupBox9.Controls.Add(this.textBox_cell20c);
            this.groupBox9.Controls.Add(this.button_cell20_calib);
            this.groupBox9.Controls.Add(this.label_cell20_c);
            this.groupBox9.Controls.Add(this.textBox_cell4_calib);
            this.groupBox9.Controls.Add(this.textBox_cell4c);
            this.groupBox9.Controls.Add(this.button_cell4_calib);
            this.groupBox9.Controls.Add(this.label_cell4_c);
            this.groupBox9.Controls.Add(this.textBox_cell19_calib);
            this.groupBox9.Controls.Add(this.textBox_cell19c);
            this.groupBox9.Controls.Add(this.button_cell19_calib);
            this.groupBox9.Controls.Add(this.label_cell19_c);
            this.groupBox9.Controls.Add(this.textBox_cell3_calib);
            this.groupBox9.Controls.Add(this.textBox_cell3c);
            this.groupBox9.Controls.Add(this.button_cell3_calib);
            this.groupBox9.Controls.Add(this.label_cell3_c);
            this.groupBox9.Controls.Add(this.textBox_cell18_calib);
            this.groupBox9.Controls.Add(this.textBox_cell18c);
            this.groupBox9.Controls.Add(this.textBox_cell17_calib);
            this.groupBox9.Controls.Add(this.button_cell18_calib);
            this.groupBox9.Controls.Add(this.label_cell18_c);
            this.groupBox9.Controls.Add(this.button_cell17_calib);
            this.groupBox9.Controls.Add(this.textBox_cell17c);
            this.groupBox9.Controls.Add(this.label_cell17_c);
            this.groupBox9.Controls.Add(this.label291);
            this.groupBox9.Controls.Add(this.label292);
            this.groupBox9.Controls.Add(this.textBox_cell2_calib);
            this.groupBox9.Controls.Add(this.textBox_cell2c);
            this.groupBox9.Controls.Add(this.textBox_cell1_calib);
            this.groupBox9.Controls.Add(this.button_cell2_calib);
            this.groupBox9.Controls.Add(this.label_cell2_c);
            this.groupBox9.Controls.Add(this.button_cell1_calib);
            this.groupBox9.Controls.Add(this.textBox_cell1c);
            this.groupBox9.Controls.Add(this.label_cell1_c);
            this.groupBox9.Controls.Add(this.label150);
            this.groupBox9.Controls.Add(this.label125);
            this.groupBox9.Location = new System.Drawing.Point(25, 2);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(592, 563);
            this.groupBox9.TabIndex = 98;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "校准电压";
            // 
            // textBox_cell32_offset
            // 
            this.textBox_cell32_offset.Enabled = false;
            this.textBox_cell32_offset.Location = new System.Drawing.Point(463, 441);
            this.textBox_cell32_offset.Name = "textBox_cell32_offset";
            this.textBox_cell32_offset.ReadOnly = true;
            this.textBox_cell32_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell32_offset.TabIndex = 278;
            // 
            // textBox_cell31_offset
            // 
            this.textBox_cell31_offset.Enabled = false;
            this.textBox_cell31_offset.Location = new System.Drawing.Point(463, 414);
            this.textBox_cell31_offset.Name = "textBox_cell31_offset";
            this.textBox_cell31_offset.ReadOnly = true;
            this.textBox_cell31_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell31_offset.TabIndex = 277;
            // 
            // textBox_cell30_offset
            // 
            this.textBox_cell30_offset.Enabled = false;
            this.textBox_cell30_offset.Location = new System.Drawing.Point(463, 387);
            this.textBox_cell30_offset.Name = "textBox_cell30_offset";
            this.textBox_cell30_offset.ReadOnly = true;
            this.textBox_cell30_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell30_offset.TabIndex = 276;
            // 
            // textBox_cell29_offset
            // 
            this.textBox_cell29_offset.Enabled = false;
            this.textBox_cell29_offset.Location = new System.Drawing.Point(463, 360);
            this.textBox_cell29_offset.Name = "textBox_cell29_offset";
            this.textBox_cell29_offset.ReadOnly = true;
            this.textBox_cell29_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell29_offset.TabIndex = 275;
            // 
            // textBox_cell28_offset
            // 
            this.textBox_cell28_offset.Enabled = false;
            this.textBox_cell28_offset.Location = new System.Drawing.Point(463, 333);
            this.textBox_cell28_offset.Name = "textBox_cell28_offset";
            this.textBox_cell28_offset.ReadOnly = true;
            this.textBox_cell28_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell28_offset.TabIndex = 274;
            // 
            // textBox_cell27_offset
            // 
            this.textBox_cell27_offset.Enabled = false;
            this.textBox_cell27_offset.Location = new System.Drawing.Point(463, 306);
            this.textBox_cell27_offset.Name = "textBox_cell27_offset";
            this.textBox_cell27_offset.ReadOnly = true;
            this.textBox_cell27_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell27_offset.TabIndex = 273;
            // 
            // textBox_cell26_offset
            // 
            this.textBox_cell26_offset.Enabled = false;
            this.textBox_cell26_offset.Location = new System.Drawing.Point(463, 279);
            this.textBox_cell26_offset.Name = "textBox_cell26_offset";
            this.textBox_cell26_offset.ReadOnly = true;
            this.textBox_cell26_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell26_offset.TabIndex = 272;
            // 
            // textBox_cell25_offset
            // 
            this.textBox_cell25_offset.Enabled = false;
            this.textBox_cell25_offset.Location = new System.Drawing.Point(463, 252);
            this.textBox_cell25_offset.Name = "textBox_cell25_offset";
            this.textBox_cell25_offset.ReadOnly = true;
            this.textBox_cell25_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell25_offset.TabIndex = 271;
            // 
            // textBox_cell24_offset
            // 
            this.textBox_cell24_offset.Enabled = false;
            this.textBox_cell24_offset.Location = new System.Drawing.Point(463, 225);
            this.textBox_cell24_offset.Name = "textBox_cell24_offset";
            this.textBox_cell24_offset.ReadOnly = true;
            this.textBox_cell24_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell24_offset.TabIndex = 270;
            // 
            // textBox_cell23_offset
            // 
            this.textBox_cell23_offset.Enabled = false;
            this.textBox_cell23_offset.Location = new System.Drawing.Point(463, 198);
            this.textBox_cell23_offset.Name = "textBox_cell23_offset";
            this.textBox_cell23_offset.ReadOnly = true;
            this.textBox_cell23_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell23_offset.TabIndex = 269;
            // 
            // textBox_cell22_offset
            // 
            this.textBox_cell22_offset.Enabled = false;
            this.textBox_cell22_offset.Location = new System.Drawing.Point(463, 171);
            this.textBox_cell22_offset.Name = "textBox_cell22_offset";
            this.textBox_cell22_offset.ReadOnly = true;
            this.textBox_cell22_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell22_offset.TabIndex = 268;
            // 
            // textBox_cell21_offset
            // 
            this.textBox_cell21_offset.Enabled = false;
            this.textBox_cell21_offset.Location = new System.Drawing.Point(463, 144);
            this.textBox_cell21_offset.Name = "textBox_cell21_offset";
            this.textBox_cell21_offset.ReadOnly = true;
            this.textBox_cell21_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell21_offset.TabIndex = 267;
            // 
            // textBox_cell20_offset
            // 
            this.textBox_cell20_offset.Enabled = false;
            this.textBox_cell20_offset.Location = new System.Drawing.Point(463, 117);
            this.textBox_cell20_offset.Name = "textBox_cell20_offset";
            this.textBox_cell20_offset.ReadOnly = true;
            this.textBox_cell20_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell20_offset.TabIndex = 266;
            // 
            // textBox_cell19_offset
            // 
            this.textBox_cell19_offset.Enabled = false;
            this.textBox_cell19_offset.Location = new System.Drawing.Point(463, 90);
            this.textBox_cell19_offset.Name = "textBox_cell19_offset";
            this.textBox_cell19_offset.ReadOnly = true;
            this.textBox_cell19_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell19_offset.TabIndex = 265;
            // 
            // textBox_cell18_offset
            // 
            this.textBox_cell18_offset.Enabled = false;
            this.textBox_cell18_offset.Location = new System.Drawing.Point(463, 63);
            this.textBox_cell18_offset.Name = "textBox_cell18_offset";
            this.textBox_cell18_offset.ReadOnly = true;
            this.textBox_cell18_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell18_offset.TabIndex = 264;
            // 
            // textBox_cell17_offset
            // 
            this.textBox_cell17_offset.Enabled = false;
            this.textBox_cell17_offset.Location = new System.Drawing.Point(463, 36);
            this.textBox_cell17_offset.Name = "textBox_cell17_offset";
            this.textBox_cell17_offset.ReadOnly = true;
            this.textBox_cell17_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell17_offset.TabIndex = 263;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(459, 15);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(44, 17);
            this.label48.TabIndex = 262;
            this.label48.Text = "偏差值";
            // 
            // textBox_pack_offset
            // 
            this.textBox_pack_offset.Enabled = false;
            this.textBox_pack_offset.Location = new System.Drawing.Point(199, 470);
            this.textBox_pack_offset.Name = "textBox_pack_offset";
            this.textBox_pack_offset.ReadOnly = true;
            this.textBox_pack_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_pack_offset.TabIndex = 261;
            // 
            // textBox_cell16_offset
            // 
            this.textBox_cell16_offset.Enabled = false;
            this.textBox_cell16_offset.Location = new System.Drawing.Point(199, 441);
            this.textBox_cell16_offset.Name = "textBox_cell16_offset";
            this.textBox_cell16_offset.ReadOnly = true;
            this.textBox_cell16_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell16_offset.TabIndex = 260;
            // 
            // textBox_cell15_offset
            // 
            this.textBox_cell15_offset.Enabled = false;
            this.textBox_cell15_offset.Location = new System.Drawing.Point(199, 414);
            this.textBox_cell15_offset.Name = "textBox_cell15_offset";
            this.textBox_cell15_offset.ReadOnly = true;
            this.textBox_cell15_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell15_offset.TabIndex = 259;
            // 
            // textBox_cell14_offset
            // 
            this.textBox_cell14_offset.Enabled = false;
            this.textBox_cell14_offset.Location = new System.Drawing.Point(199, 387);
            this.textBox_cell14_offset.Name = "textBox_cell14_offset";
            this.textBox_cell14_offset.ReadOnly = true;
            this.textBox_cell14_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell14_offset.TabIndex = 258;
            // 
            // textBox_cell13_offset
            // 
            this.textBox_cell13_offset.Enabled = false;
            this.textBox_cell13_offset.Location = new System.Drawing.Point(199, 360);
            this.textBox_cell13_offset.Name = "textBox_cell13_offset";
            this.textBox_cell13_offset.ReadOnly = true;
            this.textBox_cell13_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell13_offset.TabIndex = 257;
            // 
            // textBox_cell12_offset
            // 
            this.textBox_cell12_offset.Enabled = false;
            this.textBox_cell12_offset.Location = new System.Drawing.Point(199, 333);
            this.textBox_cell12_offset.Name = "textBox_cell12_offset";
            this.textBox_cell12_offset.ReadOnly = true;
            this.textBox_cell12_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell12_offset.TabIndex = 256;
            // 
            // textBox_cell11_offset
            // 
            this.textBox_cell11_offset.Enabled = false;
            this.textBox_cell11_offset.Location = new System.Drawing.Point(199, 306);
            this.textBox_cell11_offset.Name = "textBox_cell11_offset";
            this.textBox_cell11_offset.ReadOnly = true;
            this.textBox_cell11_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell11_offset.TabIndex = 255;
            // 
            // textBox_cell10_offset
            // 
            this.textBox_cell10_offset.Enabled = false;
            this.textBox_cell10_offset.Location = new System.Drawing.Point(199, 279);
            this.textBox_cell10_offset.Name = "textBox_cell10_offset";
            this.textBox_cell10_offset.ReadOnly = true;
            this.textBox_cell10_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell10_offset.TabIndex = 254;
            // 
            // textBox_cell9_offset
            // 
            this.textBox_cell9_offset.Enabled = false;
            this.textBox_cell9_offset.Location = new System.Drawing.Point(199, 252);
            this.textBox_cell9_offset.Name = "textBox_cell9_offset";
            this.textBox_cell9_offset.ReadOnly = true;
            this.textBox_cell9_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell9_offset.TabIndex = 253;
            // 
            // textBox_cell8_offset
            // 
            this.textBox_cell8_offset.Enabled = false;
            this.textBox_cell8_offset.Location = new System.Drawing.Point(199, 225);
            this.textBox_cell8_offset.Name = "textBox_cell8_offset";
            this.textBox_cell8_offset.ReadOnly = true;
            this.textBox_cell8_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell8_offset.TabIndex = 252;
            // 
            // textBox_cell7_offset
            // 
            this.textBox_cell7_offset.Enabled = false;
            this.textBox_cell7_offset.Location = new System.Drawing.Point(199, 198);
            this.textBox_cell7_offset.Name = "textBox_cell7_offset";
            this.textBox_cell7_offset.ReadOnly = true;
            this.textBox_cell7_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell7_offset.TabIndex = 251;
            // 
            // textBox_cell6_offset
            // 
            this.textBox_cell6_offset.Enabled = false;
            this.textBox_cell6_offset.Location = new System.Drawing.Point(199, 171);
            this.textBox_cell6_offset.Name = "textBox_cell6_offset";
            this.textBox_cell6_offset.ReadOnly = true;
            this.textBox_cell6_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell6_offset.TabIndex = 250;
            // 
            // textBox_cell5_offset
            // 
            this.textBox_cell5_offset.Enabled = false;
            this.textBox_cell5_offset.Location = new System.Drawing.Point(199, 144);
            this.textBox_cell5_offset.Name = "textBox_cell5_offset";
            this.textBox_cell5_offset.ReadOnly = true;
            this.textBox_cell5_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell5_offset.TabIndex = 249;
            // 
            // textBox_cell4_offset
            // 
            this.textBox_cell4_offset.Enabled = false;
            this.textBox_cell4_offset.Location = new System.Drawing.Point(199, 117);
            this.textBox_cell4_offset.Name = "textBox_cell4_offset";
            this.textBox_cell4_offset.ReadOnly = true;
            this.textBox_cell4_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell4_offset.TabIndex = 248;
            // 
            // textBox_cell3_offset
            // 
            this.textBox_cell3_offset.Enabled = false;
            this.textBox_cell3_offset.Location = new System.Drawing.Point(199, 90);
            this.textBox_cell3_offset.Name = "textBox_cell3_offset";
            this.textBox_cell3_offset.ReadOnly = true;
            this.textBox_cell3_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell3_offset.TabIndex = 247;
            // 
            // textBox_cell2_offset
            // 
            this.textBox_cell2_offset.Enabled = false;
            this.textBox_cell2_offset.Location = new System.Drawing.Point(199, 63);
            this.textBox_cell2_offset.Name = "textBox_cell2_offset";
            this.textBox_cell2_offset.ReadOnly = true;
            this.textBox_cell2_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell2_offset.TabIndex = 246;
            // 
            // textBox_cell1_offset
            // 
            this.textBox_cell1_offset.Enabled = false;
            this.textBox_cell1_offset.Location = new System.Drawing.Point(199, 36);
            this.textBox_cell1_offset.Name = "textBox_cell1_offset";
            this.textBox_cell1_offset.ReadOnly = true;
            this.textBox_cell1_offset.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell1_offset.TabIndex = 245;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(200, 15);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(44, 17);
            this.label39.TabIndex = 244;
            this.label39.Text = "偏差值";
            // 
            // button_OpenDtu
            // 
            this.button_OpenDtu.Enabled = false;
            this.button_OpenDtu.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_OpenDtu.Location = new System.Drawing.Point(111, 509);
            this.button_OpenDtu.Name = "button_OpenDtu";
            this.button_OpenDtu.Size = new System.Drawing.Size(67, 36);
            this.button_OpenDtu.TabIndex = 243;
            this.button_OpenDtu.Text = "开启DTU";
            this.button_OpenDtu.UseVisualStyleBackColor = true;
            // 
            // button_CloseDtu
            // 
            this.button_CloseDtu.Enabled = false;
            this.button_CloseDtu.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_CloseDtu.Location = new System.Drawing.Point(38, 509);
            this.button_CloseDtu.Name = "button_CloseDtu";
            this.button_CloseDtu.Size = new System.Drawing.Size(67, 36);
            this.button_CloseDtu.TabIndex = 242;
            this.button_CloseDtu.Text = "关闭DTU";
            this.button_CloseDtu.UseVisualStyleBackColor = true;
            // 
            // textBox_cell32_calib
            // 
            this.textBox_cell32_calib.Enabled = false;
            this.textBox_cell32_calib.Location = new System.Drawing.Point(415, 441);
            this.textBox_cell32_calib.Name = "textBox_cell32_calib";
            this.textBox_cell32_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell32_calib.TabIndex = 241;
            // 
            // textBox_cell32c
            // 
            this.textBox_cell32c.Enabled = false;
            this.textBox_cell32c.Location = new System.Drawing.Point(367, 441);
            this.textBox_cell32c.Name = "textBox_cell32c";
            this.textBox_cell32c.ReadOnly = true;
            this.textBox_cell32c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell32c.TabIndex = 240;
            // 
            // button_cell32_calib
            // 
            this.button_cell32_calib.Enabled = false;
            this.button_cell32_calib.Location = new System.Drawing.Point(517, 441);
            this.button_cell32_calib.Name = "button_cell32_calib";
            this.button_cell32_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell32_calib.TabIndex = 239;
            this.button_cell32_calib.Text = "校准";
            this.button_cell32_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell32_c
            // 
            this.label_cell32_c.AutoSize = true;
            this.label_cell32_c.Enabled = false;
            this.label_cell32_c.Location = new System.Drawing.Point(292, 444);
            this.label_cell32_c.Name = "label_cell32_c";
            this.label_cell32_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell32_c.TabIndex = 238;
            this.label_cell32_c.Text = "电池32 (mV)";
            // 
            // textBox_cell31_calib
            // 
            this.textBox_cell31_calib.Enabled = false;
            this.textBox_cell31_calib.Location = new System.Drawing.Point(415, 414);
            this.textBox_cell31_calib.Name = "textBox_cell31_calib";
            this.textBox_cell31_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell31_calib.TabIndex = 237;
            // 
            // textBox_cell31c
            // 
            this.textBox_cell31c.Enabled = false;
            this.textBox_cell31c.Location = new System.Drawing.Point(367, 414);
            this.textBox_cell31c.Name = "textBox_cell31c";
            this.textBox_cell31c.ReadOnly = true;
            this.textBox_cell31c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell31c.TabIndex = 236;
            // 
            // button_cell31_calib
            // 
            this.button_cell31_calib.Enabled = false;
            this.button_cell31_calib.Location = new System.Drawing.Point(517, 414);
            this.button_cell31_calib.Name = "button_cell31_calib";
            this.button_cell31_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell31_calib.TabIndex = 235;
            this.button_cell31_calib.Text = "校准";
            this.button_cell31_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell31_c
            // 
            this.label_cell31_c.AutoSize = true;
            this.label_cell31_c.Enabled = false;
            this.label_cell31_c.Location = new System.Drawing.Point(292, 417);
            this.label_cell31_c.Name = "label_cell31_c";
            this.label_cell31_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell31_c.TabIndex = 234;
            this.label_cell31_c.Text = "电池31 (mV)";
            // 
            // textBox_cell30_calib
            // 
            this.textBox_cell30_calib.Enabled = false;
            this.textBox_cell30_calib.Location = new System.Drawing.Point(415, 387);
            this.textBox_cell30_calib.Name = "textBox_cell30_calib";
            this.textBox_cell30_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell30_calib.TabIndex = 233;
            // 
            // textBox_cell30c
            // 
            this.textBox_cell30c.Enabled = false;
            this.textBox_cell30c.Location = new System.Drawing.Point(367, 387);
            this.textBox_cell30c.Name = "textBox_cell30c";
            this.textBox_cell30c.ReadOnly = true;
            this.textBox_cell30c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell30c.TabIndex = 232;
            // 
            // button_cell30_calib
            // 
            this.button_cell30_calib.Enabled = false;
            this.button_cell30_calib.Location = new System.Drawing.Point(517, 387);
            this.button_cell30_calib.Name = "button_cell30_calib";
            this.button_cell30_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell30_calib.TabIndex = 231;
            this.button_cell30_calib.Text = "校准";
            this.button_cell30_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell30_c
            // 
            this.label_cell30_c.AutoSize = true;
            this.label_cell30_c.Enabled = false;
            this.label_cell30_c.Location = new System.Drawing.Point(292, 390);
            this.label_cell30_c.Name = "label_cell30_c";
            this.label_cell30_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell30_c.TabIndex = 230;
            this.label_cell30_c.Text = "电池30 (mV)";
            // 
            // textBox_cell29_calib
            // 
            this.textBox_cell29_calib.Enabled = false;
            this.textBox_cell29_calib.Location = new System.Drawing.Point(415, 360);
            this.textBox_cell29_calib.Name = "textBox_cell29_calib";
            this.textBox_cell29_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell29_calib.TabIndex = 229;
            // 
            // textBox_cell29c
            // 
            this.textBox_cell29c.Enabled = false;
            this.textBox_cell29c.Location = new System.Drawing.Point(367, 360);
            this.textBox_cell29c.Name = "textBox_cell29c";
            this.textBox_cell29c.ReadOnly = true;
            this.textBox_cell29c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell29c.TabIndex = 228;
            // 
            // button_cell29_calib
            // 
            this.button_cell29_calib.Enabled = false;
            this.button_cell29_calib.Location = new System.Drawing.Point(517, 360);
            this.button_cell29_calib.Name = "button_cell29_calib";
            this.button_cell29_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell29_calib.TabIndex = 227;
            this.button_cell29_calib.Text = "校准";
            this.button_cell29_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell29_c
            // 
            this.label_cell29_c.AutoSize = true;
            this.label_cell29_c.Enabled = false;
            this.label_cell29_c.Location = new System.Drawing.Point(292, 363);
            this.label_cell29_c.Name = "label_cell29_c";
            this.label_cell29_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell29_c.TabIndex = 226;
            this.label_cell29_c.Text = "电池29 (mV)";
            // 
            // button_UpdataCalibVol
            // 
            this.button_UpdataCalibVol.Location = new System.Drawing.Point(463, 515);
            this.button_UpdataCalibVol.Name = "button_UpdataCalibVol";
            this.button_UpdataCalibVol.Size = new System.Drawing.Size(80, 23);
            this.button_UpdataCalibVol.TabIndex = 225;
            this.button_UpdataCalibVol.Text = "更新校准值";
            this.button_UpdataCalibVol.UseVisualStyleBackColor = true;
            this.button_UpdataCalibVol.Visible = false;
            // 
            // textBox_UpdataCalibVol
            // 
            this.textBox_UpdataCalibVol.Location = new System.Drawing.Point(398, 515);
            this.textBox_UpdataCalibVol.Name = "textBox_UpdataCalibVol";
            this.textBox_UpdataCalibVol.Size = new System.Drawing.Size(59, 23);
            this.textBox_UpdataCalibVol.TabIndex = 223;
            this.textBox_UpdataCalibVol.Visible = false;
            // 
            // textBox_cell28_calib
            // 
            this.textBox_cell28_calib.Enabled = false;
            this.textBox_cell28_calib.Location = new System.Drawing.Point(415, 333);
            this.textBox_cell28_calib.Name = "textBox_cell28_calib";
            this.textBox_cell28_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell28_calib.TabIndex = 222;
            // 
            // textBox_cell28c
            // 
            this.textBox_cell28c.Enabled = false;
            this.textBox_cell28c.Location = new System.Drawing.Point(367, 333);
            this.textBox_cell28c.Name = "textBox_cell28c";
            this.textBox_cell28c.ReadOnly = true;
            this.textBox_cell28c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell28c.TabIndex = 221;
            // 
            // button_cell28_calib
            // 
            this.button_cell28_calib.Enabled = false;
            this.button_cell28_calib.Location = new System.Drawing.Point(517, 333);
            this.button_cell28_calib.Name = "button_cell28_calib";
            this.button_cell28_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell28_calib.TabIndex = 220;
            this.button_cell28_calib.Text = "校准";
            this.button_cell28_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell28_c
            // 
            this.label_cell28_c.AutoSize = true;
            this.label_cell28_c.Enabled = false;
            this.label_cell28_c.Location = new System.Drawing.Point(292, 336);
            this.label_cell28_c.Name = "label_cell28_c";
            this.label_cell28_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell28_c.TabIndex = 219;
            this.label_cell28_c.Text = "电池28 (mV)";
            // 
            // textBox_cell27_calib
            // 
            this.textBox_cell27_calib.Enabled = false;
            this.textBox_cell27_calib.Location = new System.Drawing.Point(415, 306);
            this.textBox_cell27_calib.Name = "textBox_cell27_calib";
            this.textBox_cell27_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell27_calib.TabIndex = 218;
            // 
            // textBox_cell27c
            // 
            this.textBox_cell27c.Enabled = false;
            this.textBox_cell27c.Location = new System.Drawing.Point(367, 306);
            this.textBox_cell27c.Name = "textBox_cell27c";
            this.textBox_cell27c.ReadOnly = true;
            this.textBox_cell27c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell27c.TabIndex = 217;
            // 
            // button_cell27_calib
            // 
            this.button_cell27_calib.Enabled = false;
            this.button_cell27_calib.Location = new System.Drawing.Point(517, 306);
            this.button_cell27_calib.Name = "button_cell27_calib";
            this.button_cell27_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell27_calib.TabIndex = 216;
            this.button_cell27_calib.Text = "校准";
            this.button_cell27_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell27_c
            // 
            this.label_cell27_c.AutoSize = true;
            this.label_cell27_c.Enabled = false;
            this.label_cell27_c.Location = new System.Drawing.Point(292, 309);
            this.label_cell27_c.Name = "label_cell27_c";
            this.label_cell27_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell27_c.TabIndex = 215;
            this.label_cell27_c.Text = "电池27 (mV)";
            // 
            // textBox_cell26_calib
            // 
            this.textBox_cell26_calib.Enabled = false;
            this.textBox_cell26_calib.Location = new System.Drawing.Point(415, 279);
            this.textBox_cell26_calib.Name = "textBox_cell26_calib";
            this.textBox_cell26_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell26_calib.TabIndex = 214;
            // 
            // textBox_cell26c
            // 
            this.textBox_cell26c.Enabled = false;
            this.textBox_cell26c.Location = new System.Drawing.Point(367, 279);
            this.textBox_cell26c.Name = "textBox_cell26c";
            this.textBox_cell26c.ReadOnly = true;
            this.textBox_cell26c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell26c.TabIndex = 213;
            // 
            // button_cell26_calib
            // 
            this.button_cell26_calib.Enabled = false;
            this.button_cell26_calib.Location = new System.Drawing.Point(517, 279);
            this.button_cell26_calib.Name = "button_cell26_calib";
            this.button_cell26_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell26_calib.TabIndex = 212;
            this.button_cell26_calib.Text = "校准";
            this.button_cell26_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell26_c
            // 
            this.label_cell26_c.AutoSize = true;
            this.label_cell26_c.Enabled = false;
            this.label_cell26_c.Location = new System.Drawing.Point(292, 282);
            this.label_cell26_c.Name = "label_cell26_c";
            this.label_cell26_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell26_c.TabIndex = 211;
            this.label_cell26_c.Text = "电池26 (mV)";
            // 
            // textBox_cell25_calib
            // 
            this.textBox_cell25_calib.Enabled = false;
            this.textBox_cell25_calib.Location = new System.Drawing.Point(415, 252);
            this.textBox_cell25_calib.Name = "textBox_cell25_calib";
            this.textBox_cell25_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell25_calib.TabIndex = 210;
            // 
            // textBox_cell25c
            // 
            this.textBox_cell25c.Enabled = false;
            this.textBox_cell25c.Location = new System.Drawing.Point(367, 252);
            this.textBox_cell25c.Name = "textBox_cell25c";
            this.textBox_cell25c.ReadOnly = true;
            this.textBox_cell25c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell25c.TabIndex = 209;
            // 
            // button_cell25_calib
            // 
            this.button_cell25_calib.Enabled = false;
            this.button_cell25_calib.Location = new System.Drawing.Point(517, 252);
            this.button_cell25_calib.Name = "button_cell25_calib";
            this.button_cell25_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell25_calib.TabIndex = 208;
            this.button_cell25_calib.Text = "校准";
            this.button_cell25_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell25_c
            // 
            this.label_cell25_c.AutoSize = true;
            this.label_cell25_c.Enabled = false;
            this.label_cell25_c.Location = new System.Drawing.Point(292, 255);
            this.label_cell25_c.Name = "label_cell25_c";
            this.label_cell25_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell25_c.TabIndex = 207;
            this.label_cell25_c.Text = "电池25 (mV)";
            // 
            // button_batch_calibration_cell_voltage
            // 
            this.button_batch_calibration_cell_voltage.Location = new System.Drawing.Point(224, 504);
            this.button_batch_calibration_cell_voltage.Name = "button_batch_calibration_cell_voltage";
            this.button_batch_calibration_cell_voltage.Size = new System.Drawing.Size(145, 45);
            this.button_batch_calibration_cell_voltage.TabIndex = 185;
            this.button_batch_calibration_cell_voltage.Text = "批量校准";
            this.button_batch_calibration_cell_voltage.UseVisualStyleBackColor = true;
            // 
            // textBox_pack_calib
            // 
            this.textBox_pack_calib.Enabled = false;
            this.textBox_pack_calib.Location = new System.Drawing.Point(151, 470);
            this.textBox_pack_calib.Name = "textBox_pack_calib";
            this.textBox_pack_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_pack_calib.TabIndex = 201;
            // 
            // textBox_pack_c
            // 
            this.textBox_pack_c.Enabled = false;
            this.textBox_pack_c.Location = new System.Drawing.Point(103, 470);
            this.textBox_pack_c.Name = "textBox_pack_c";
            this.textBox_pack_c.ReadOnly = true;
            this.textBox_pack_c.Size = new System.Drawing.Size(42, 23);
            this.textBox_pack_c.TabIndex = 137;
            // 
            // button_pack_calib
            // 
            this.button_pack_calib.Enabled = false;
            this.button_pack_calib.Location = new System.Drawing.Point(247, 470);
            this.button_pack_calib.Name = "button_pack_calib";
            this.button_pack_calib.Size = new System.Drawing.Size(40, 23);
            this.button_pack_calib.TabIndex = 201;
            this.button_pack_calib.Text = "校准";
            this.button_pack_calib.UseVisualStyleBackColor = true;
            // 
            // label_pack_c
            // 
            this.label_pack_c.AutoSize = true;
            this.label_pack_c.Enabled = false;
            this.label_pack_c.Location = new System.Drawing.Point(28, 473);
            this.label_pack_c.Name = "label_pack_c";
            this.label_pack_c.Size = new System.Drawing.Size(48, 17);
            this.label_pack_c.TabIndex = 135;
            this.label_pack_c.Text = "总压(V)";
            // 
            // textBox_cell16_calib
            // 
            this.textBox_cell16_calib.Enabled = false;
            this.textBox_cell16_calib.Location = new System.Drawing.Point(151, 441);
            this.textBox_cell16_calib.Name = "textBox_cell16_calib";
            this.textBox_cell16_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell16_calib.TabIndex = 200;
            // 
            // textBox_cell16c
            // 
            this.textBox_cell16c.Enabled = false;
            this.textBox_cell16c.Location = new System.Drawing.Point(103, 441);
            this.textBox_cell16c.Name = "textBox_cell16c";
            this.textBox_cell16c.ReadOnly = true;
            this.textBox_cell16c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell16c.TabIndex = 129;
            // 
            // button_cell16_calib
            // 
            this.button_cell16_calib.Enabled = false;
            this.button_cell16_calib.Location = new System.Drawing.Point(247, 441);
            this.button_cell16_calib.Name = "button_cell16_calib";
            this.button_cell16_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell16_calib.TabIndex = 200;
            this.button_cell16_calib.Text = "校准";
            this.button_cell16_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell16_c
            // 
            this.label_cell16_c.AutoSize = true;
            this.label_cell16_c.Enabled = false;
            this.label_cell16_c.Location = new System.Drawing.Point(28, 444);
            this.label_cell16_c.Name = "label_cell16_c";
            this.label_cell16_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell16_c.TabIndex = 127;
            this.label_cell16_c.Text = "电池16 (mV)";
            // 
            // textBox_cell15_calib
            // 
            this.textBox_cell15_calib.Enabled = false;
            this.textBox_cell15_calib.Location = new System.Drawing.Point(151, 414);
            this.textBox_cell15_calib.Name = "textBox_cell15_calib";
            this.textBox_cell15_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell15_calib.TabIndex = 199;
            // 
            // textBox_cell15c
            // 
            this.textBox_cell15c.Enabled = false;
            this.textBox_cell15c.Location = new System.Drawing.Point(103, 414);
            this.textBox_cell15c.Name = "textBox_cell15c";
            this.textBox_cell15c.ReadOnly = true;
            this.textBox_cell15c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell15c.TabIndex = 121;
            // 
            // button_cell15_calib
            // 
            this.button_cell15_calib.Enabled = false;
            this.button_cell15_calib.Location = new System.Drawing.Point(247, 414);
            this.button_cell15_calib.Name = "button_cell15_calib";
            this.button_cell15_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell15_calib.TabIndex = 199;
            this.button_cell15_calib.Text = "校准";
            this.button_cell15_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell15_c
            // 
            this.label_cell15_c.AutoSize = true;
            this.label_cell15_c.Enabled = false;
            this.label_cell15_c.Location = new System.Drawing.Point(28, 417);
            this.label_cell15_c.Name = "label_cell15_c";
            this.label_cell15_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell15_c.TabIndex = 119;
            this.label_cell15_c.Text = "电池15 (mV)";
            // 
            // textBox_cell14_calib
            // 
            this.textBox_cell14_calib.Enabled = false;
            this.textBox_cell14_calib.Location = new System.Drawing.Point(151, 387);
            this.textBox_cell14_calib.Name = "textBox_cell14_calib";
            this.textBox_cell14_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell14_calib.TabIndex = 198;
            // 
            // textBox_cell14c
            // 
            this.textBox_cell14c.Enabled = false;
            this.textBox_cell14c.Location = new System.Drawing.Point(103, 387);
            this.textBox_cell14c.Name = "textBox_cell14c";
            this.textBox_cell14c.ReadOnly = true;
            this.textBox_cell14c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell14c.TabIndex = 113;
            // 
            // button_cell14_calib
            // 
            this.button_cell14_calib.Enabled = false;
            this.button_cell14_calib.Location = new System.Drawing.Point(247, 387);
            this.button_cell14_calib.Name = "button_cell14_calib";
            this.button_cell14_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell14_calib.TabIndex = 198;
            this.button_cell14_calib.Text = "校准";
            this.button_cell14_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell14_c
            // 
            this.label_cell14_c.AutoSize = true;
            this.label_cell14_c.Enabled = false;
            this.label_cell14_c.Location = new System.Drawing.Point(28, 390);
            this.label_cell14_c.Name = "label_cell14_c";
            this.label_cell14_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell14_c.TabIndex = 111;
            this.label_cell14_c.Text = "电池14 (mV)";
            // 
            // textBox_cell13_calib
            // 
            this.textBox_cell13_calib.Enabled = false;
            this.textBox_cell13_calib.Location = new System.Drawing.Point(151, 360);
            this.textBox_cell13_calib.Name = "textBox_cell13_calib";
            this.textBox_cell13_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell13_calib.TabIndex = 197;
            // 
            // textBox_cell13c
            // 
            this.textBox_cell13c.Enabled = false;
            this.textBox_cell13c.Location = new System.Drawing.Point(103, 360);
            this.textBox_cell13c.Name = "textBox_cell13c";
            this.textBox_cell13c.ReadOnly = true;
            this.textBox_cell13c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell13c.TabIndex = 105;
            // 
            // button_cell13_calib
            // 
            this.button_cell13_calib.Enabled = false;
            this.button_cell13_calib.Location = new System.Drawing.Point(247, 360);
            this.button_cell13_calib.Name = "button_cell13_calib";
            this.button_cell13_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell13_calib.TabIndex = 197;
            this.button_cell13_calib.Text = "校准";
            this.button_cell13_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell13_c
            // 
            this.label_cell13_c.AutoSize = true;
            this.label_cell13_c.Enabled = false;
            this.label_cell13_c.Location = new System.Drawing.Point(28, 363);
            this.label_cell13_c.Name = "label_cell13_c";
            this.label_cell13_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell13_c.TabIndex = 103;
            this.label_cell13_c.Text = "电池13 (mV)";
            // 
            // textBox_cell12_calib
            // 
            this.textBox_cell12_calib.Enabled = false;
            this.textBox_cell12_calib.Location = new System.Drawing.Point(151, 333);
            this.textBox_cell12_calib.Name = "textBox_cell12_calib";
            this.textBox_cell12_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell12_calib.TabIndex = 196;
            // 
            // textBox_cell12c
            // 
            this.textBox_cell12c.Enabled = false;
            this.textBox_cell12c.Location = new System.Drawing.Point(103, 333);
            this.textBox_cell12c.Name = "textBox_cell12c";
            this.textBox_cell12c.ReadOnly = true;
            this.textBox_cell12c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell12c.TabIndex = 97;
            // 
            // button_cell12_calib
            // 
            this.button_cell12_calib.Enabled = false;
            this.button_cell12_calib.Location = new System.Drawing.Point(247, 333);
            this.button_cell12_calib.Name = "button_cell12_calib";
            this.button_cell12_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell12_calib.TabIndex = 196;
            this.button_cell12_calib.Text = "校准";
            this.button_cell12_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell12_c
            // 
            this.label_cell12_c.AutoSize = true;
            this.label_cell12_c.Enabled = false;
            this.label_cell12_c.Location = new System.Drawing.Point(28, 336);
            this.label_cell12_c.Name = "label_cell12_c";
            this.label_cell12_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell12_c.TabIndex = 95;
            this.label_cell12_c.Text = "电池12 (mV)";
            // 
            // textBox_cell11_calib
            // 
            this.textBox_cell11_calib.Enabled = false;
            this.textBox_cell11_calib.Location = new System.Drawing.Point(151, 306);
            this.textBox_cell11_calib.Name = "textBox_cell11_calib";
            this.textBox_cell11_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell11_calib.TabIndex = 195;
            // 
            // textBox_cell11c
            // 
            this.textBox_cell11c.Enabled = false;
            this.textBox_cell11c.Location = new System.Drawing.Point(103, 306);
            this.textBox_cell11c.Name = "textBox_cell11c";
            this.textBox_cell11c.ReadOnly = true;
            this.textBox_cell11c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell11c.TabIndex = 89;
            // 
            // button_cell11_calib
            // 
            this.button_cell11_calib.Enabled = false;
            this.button_cell11_calib.Location = new System.Drawing.Point(247, 306);
            this.button_cell11_calib.Name = "button_cell11_calib";
            this.button_cell11_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell11_calib.TabIndex = 195;
            this.button_cell11_calib.Text = "校准";
            this.button_cell11_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell11_c
            // 
            this.label_cell11_c.AutoSize = true;
            this.label_cell11_c.Enabled = false;
            this.label_cell11_c.Location = new System.Drawing.Point(28, 309);
            this.label_cell11_c.Name = "label_cell11_c";
            this.label_cell11_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell11_c.TabIndex = 87;
            this.label_cell11_c.Text = "电池11 (mV)";
            // 
            // textBox_cell10_calib
            // 
            this.textBox_cell10_calib.Enabled = false;
            this.textBox_cell10_calib.Location = new System.Drawing.Point(151, 279);
            this.textBox_cell10_calib.Name = "textBox_cell10_calib";
            this.textBox_cell10_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell10_calib.TabIndex = 194;
            // 
            // textBox_cell10c
            // 
            this.textBox_cell10c.Enabled = false;
            this.textBox_cell10c.Location = new System.Drawing.Point(103, 279);
            this.textBox_cell10c.Name = "textBox_cell10c";
            this.textBox_cell10c.ReadOnly = true;
            this.textBox_cell10c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell10c.TabIndex = 77;
            // 
            // textBox_cell9_calib
            // 
            this.textBox_cell9_calib.Enabled = false;
            this.textBox_cell9_calib.Location = new System.Drawing.Point(151, 252);
            this.textBox_cell9_calib.Name = "textBox_cell9_calib";
            this.textBox_cell9_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell9_calib.TabIndex = 193;
            // 
            // button_cell10_calib
            // 
            this.button_cell10_calib.Enabled = false;
            this.button_cell10_calib.Location = new System.Drawing.Point(247, 279);
            this.button_cell10_calib.Name = "button_cell10_calib";
            this.button_cell10_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell10_calib.TabIndex = 194;
            this.button_cell10_calib.Text = "校准";
            this.button_cell10_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell10_c
            // 
            this.label_cell10_c.AutoSize = true;
            this.label_cell10_c.Enabled = false;
            this.label_cell10_c.Location = new System.Drawing.Point(28, 282);
            this.label_cell10_c.Name = "label_cell10_c";
            this.label_cell10_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell10_c.TabIndex = 74;
            this.label_cell10_c.Text = "电池10 (mV)";
            // 
            // button_cell9_calib
            // 
            this.button_cell9_calib.Enabled = false;
            this.button_cell9_calib.Location = new System.Drawing.Point(247, 252);
            this.button_cell9_calib.Name = "button_cell9_calib";
            this.button_cell9_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell9_calib.TabIndex = 193;
            this.button_cell9_calib.Text = "校准";
            this.button_cell9_calib.UseVisualStyleBackColor = true;
            // 
            // textBox_cell9c
            // 
            this.textBox_cell9c.Enabled = false;
            this.textBox_cell9c.Location = new System.Drawing.Point(103, 252);
            this.textBox_cell9c.Name = "textBox_cell9c";
            this.textBox_cell9c.ReadOnly = true;
            this.textBox_cell9c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell9c.TabIndex = 72;
            // 
            // label_cell9_c
            // 
            this.label_cell9_c.AutoSize = true;
            this.label_cell9_c.Enabled = false;
            this.label_cell9_c.Location = new System.Drawing.Point(28, 255);
            this.label_cell9_c.Name = "label_cell9_c";
            this.label_cell9_c.Size = new System.Drawing.Size(70, 17);
            this.label_cell9_c.TabIndex = 71;
            this.label_cell9_c.Text = "电池9 (mV)";
            // 
            // textBox_cell24_calib
            // 
            this.textBox_cell24_calib.Enabled = false;
            this.textBox_cell24_calib.Location = new System.Drawing.Point(415, 225);
            this.textBox_cell24_calib.Name = "textBox_cell24_calib";
            this.textBox_cell24_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell24_calib.TabIndex = 70;
            // 
            // textBox_cell24c
            // 
            this.textBox_cell24c.Enabled = false;
            this.textBox_cell24c.Location = new System.Drawing.Point(367, 225);
            this.textBox_cell24c.Name = "textBox_cell24c";
            this.textBox_cell24c.ReadOnly = true;
            this.textBox_cell24c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell24c.TabIndex = 69;
            // 
            // button_cell24_calib
            // 
            this.button_cell24_calib.Enabled = false;
            this.button_cell24_calib.Location = new System.Drawing.Point(517, 225);
            this.button_cell24_calib.Name = "button_cell24_calib";
            this.button_cell24_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell24_calib.TabIndex = 68;
            this.button_cell24_calib.Text = "校准";
            this.button_cell24_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell24_c
            // 
            this.label_cell24_c.AutoSize = true;
            this.label_cell24_c.Enabled = false;
            this.label_cell24_c.Location = new System.Drawing.Point(292, 228);
            this.label_cell24_c.Name = "label_cell24_c";
            this.label_cell24_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell24_c.TabIndex = 67;
            this.label_cell24_c.Text = "电池24 (mV)";
            // 
            // textBox_cell8_calib
            // 
            this.textBox_cell8_calib.Enabled = false;
            this.textBox_cell8_calib.Location = new System.Drawing.Point(151, 225);
            this.textBox_cell8_calib.Name = "textBox_cell8_calib";
            this.textBox_cell8_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell8_calib.TabIndex = 192;
            // 
            // textBox_cell8c
            // 
            this.textBox_cell8c.Enabled = false;
            this.textBox_cell8c.Location = new System.Drawing.Point(103, 225);
            this.textBox_cell8c.Name = "textBox_cell8c";
            this.textBox_cell8c.ReadOnly = true;
            this.textBox_cell8c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell8c.TabIndex = 65;
            // 
            // button_cell8_calib
            // 
            this.button_cell8_calib.Enabled = false;
            this.button_cell8_calib.Location = new System.Drawing.Point(247, 225);
            this.button_cell8_calib.Name = "button_cell8_calib";
            this.button_cell8_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell8_calib.TabIndex = 192;
            this.button_cell8_calib.Text = "校准";
            this.button_cell8_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell8_c
            // 
            this.label_cell8_c.AutoSize = true;
            this.label_cell8_c.Enabled = false;
            this.label_cell8_c.Location = new System.Drawing.Point(28, 228);
            this.label_cell8_c.Name = "label_cell8_c";
            this.label_cell8_c.Size = new System.Drawing.Size(70, 17);
            this.label_cell8_c.TabIndex = 63;
            this.label_cell8_c.Text = "电池8 (mV)";
            // 
            // textBox_cell23_calib
            // 
            this.textBox_cell23_calib.Enabled = false;
            this.textBox_cell23_calib.Location = new System.Drawing.Point(415, 198);
            this.textBox_cell23_calib.Name = "textBox_cell23_calib";
            this.textBox_cell23_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell23_calib.TabIndex = 62;
            // 
            // textBox_cell23c
            // 
            this.textBox_cell23c.Enabled = false;
            this.textBox_cell23c.Location = new System.Drawing.Point(367, 198);
            this.textBox_cell23c.Name = "textBox_cell23c";
            this.textBox_cell23c.ReadOnly = true;
            this.textBox_cell23c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell23c.TabIndex = 61;
            // 
            // button_cell23_calib
            // 
            this.button_cell23_calib.Enabled = false;
            this.button_cell23_calib.Location = new System.Drawing.Point(517, 198);
            this.button_cell23_calib.Name = "button_cell23_calib";
            this.button_cell23_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell23_calib.TabIndex = 60;
            this.button_cell23_calib.Text = "校准";
            this.button_cell23_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell23_c
            // 
            this.label_cell23_c.AutoSize = true;
            this.label_cell23_c.Enabled = false;
            this.label_cell23_c.Location = new System.Drawing.Point(292, 201);
            this.label_cell23_c.Name = "label_cell23_c";
            this.label_cell23_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell23_c.TabIndex = 59;
            this.label_cell23_c.Text = "电池23 (mV)";
            // 
            // textBox_cell7_calib
            // 
            this.textBox_cell7_calib.Enabled = false;
            this.textBox_cell7_calib.Location = new System.Drawing.Point(151, 198);
            this.textBox_cell7_calib.Name = "textBox_cell7_calib";
            this.textBox_cell7_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell7_calib.TabIndex = 191;
            // 
            // textBox_cell7c
            // 
            this.textBox_cell7c.Enabled = false;
            this.textBox_cell7c.Location = new System.Drawing.Point(103, 198);
            this.textBox_cell7c.Name = "textBox_cell7c";
            this.textBox_cell7c.ReadOnly = true;
            this.textBox_cell7c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell7c.TabIndex = 57;
            // 
            // button_cell7_calib
            // 
            this.button_cell7_calib.Enabled = false;
            this.button_cell7_calib.Location = new System.Drawing.Point(247, 198);
            this.button_cell7_calib.Name = "button_cell7_calib";
            this.button_cell7_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell7_calib.TabIndex = 191;
            this.button_cell7_calib.Text = "校准";
            this.button_cell7_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell7_c
            // 
            this.label_cell7_c.AutoSize = true;
            this.label_cell7_c.Enabled = false;
            this.label_cell7_c.Location = new System.Drawing.Point(28, 201);
            this.label_cell7_c.Name = "label_cell7_c";
            this.label_cell7_c.Size = new System.Drawing.Size(70, 17);
            this.label_cell7_c.TabIndex = 55;
            this.label_cell7_c.Text = "电池7 (mV)";
            // 
            // textBox_cell22_calib
            // 
            this.textBox_cell22_calib.Enabled = false;
            this.textBox_cell22_calib.Location = new System.Drawing.Point(415, 171);
            this.textBox_cell22_calib.Name = "textBox_cell22_calib";
            this.textBox_cell22_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell22_calib.TabIndex = 54;
            // 
            // textBox_cell22c
            // 
            this.textBox_cell22c.Enabled = false;
            this.textBox_cell22c.Location = new System.Drawing.Point(367, 171);
            this.textBox_cell22c.Name = "textBox_cell22c";
            this.textBox_cell22c.ReadOnly = true;
            this.textBox_cell22c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell22c.TabIndex = 53;
            // 
            // button_cell22_calib
            // 
            this.button_cell22_calib.Enabled = false;
            this.button_cell22_calib.Location = new System.Drawing.Point(517, 171);
            this.button_cell22_calib.Name = "button_cell22_calib";
            this.button_cell22_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell22_calib.TabIndex = 52;
            this.button_cell22_calib.Text = "校准";
            this.button_cell22_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell22_c
            // 
            this.label_cell22_c.AutoSize = true;
            this.label_cell22_c.Enabled = false;
            this.label_cell22_c.Location = new System.Drawing.Point(292, 174);
            this.label_cell22_c.Name = "label_cell22_c";
            this.label_cell22_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell22_c.TabIndex = 51;
            this.label_cell22_c.Text = "电池22 (mV)";
            // 
            // textBox_cell6_calib
            // 
            this.textBox_cell6_calib.Enabled = false;
            this.textBox_cell6_calib.Location = new System.Drawing.Point(151, 171);
            this.textBox_cell6_calib.Name = "textBox_cell6_calib";
            this.textBox_cell6_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell6_calib.TabIndex = 190;
            // 
            // textBox_cell6c
            // 
            this.textBox_cell6c.Enabled = false;
            this.textBox_cell6c.Location = new System.Drawing.Point(103, 171);
            this.textBox_cell6c.Name = "textBox_cell6c";
            this.textBox_cell6c.ReadOnly = true;
            this.textBox_cell6c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell6c.TabIndex = 49;
            // 
            // button_cell6_calib
            // 
            this.button_cell6_calib.Enabled = false;
            this.button_cell6_calib.Location = new System.Drawing.Point(247, 171);
            this.button_cell6_calib.Name = "button_cell6_calib";
            this.button_cell6_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell6_calib.TabIndex = 190;
            this.button_cell6_calib.Text = "校准";
            this.button_cell6_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell6_c
            // 
            this.label_cell6_c.AutoSize = true;
            this.label_cell6_c.Enabled = false;
            this.label_cell6_c.Location = new System.Drawing.Point(28, 174);
            this.label_cell6_c.Name = "label_cell6_c";
            this.label_cell6_c.Size = new System.Drawing.Size(70, 17);
            this.label_cell6_c.TabIndex = 47;
            this.label_cell6_c.Text = "电池6 (mV)";
            // 
            // textBox_cell21_calib
            // 
            this.textBox_cell21_calib.Enabled = false;
            this.textBox_cell21_calib.Location = new System.Drawing.Point(415, 144);
            this.textBox_cell21_calib.Name = "textBox_cell21_calib";
            this.textBox_cell21_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell21_calib.TabIndex = 46;
            // 
            // textBox_cell21c
            // 
            this.textBox_cell21c.Enabled = false;
            this.textBox_cell21c.Location = new System.Drawing.Point(367, 144);
            this.textBox_cell21c.Name = "textBox_cell21c";
            this.textBox_cell21c.ReadOnly = true;
            this.textBox_cell21c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell21c.TabIndex = 45;
            // 
            // button_cell21_calib
            // 
            this.button_cell21_calib.Enabled = false;
            this.button_cell21_calib.Location = new System.Drawing.Point(517, 144);
            this.button_cell21_calib.Name = "button_cell21_calib";
            this.button_cell21_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell21_calib.TabIndex = 44;
            this.button_cell21_calib.Text = "校准";
            this.button_cell21_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell21_c
            // 
            this.label_cell21_c.AutoSize = true;
            this.label_cell21_c.Enabled = false;
            this.label_cell21_c.Location = new System.Drawing.Point(292, 147);
            this.label_cell21_c.Name = "label_cell21_c";
            this.label_cell21_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell21_c.TabIndex = 43;
            this.label_cell21_c.Text = "电池21 (mV)";
            // 
            // textBox_cell5_calib
            // 
            this.textBox_cell5_calib.Enabled = false;
            this.textBox_cell5_calib.Location = new System.Drawing.Point(151, 144);
            this.textBox_cell5_calib.Name = "textBox_cell5_calib";
            this.textBox_cell5_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell5_calib.TabIndex = 189;
            // 
            // textBox_cell5c
            // 
            this.textBox_cell5c.Enabled = false;
            this.textBox_cell5c.Location = new System.Drawing.Point(103, 144);
            this.textBox_cell5c.Name = "textBox_cell5c";
            this.textBox_cell5c.ReadOnly = true;
            this.textBox_cell5c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell5c.TabIndex = 41;
            // 
            // button_cell5_calib
            // 
            this.button_cell5_calib.Enabled = false;
            this.button_cell5_calib.Location = new System.Drawing.Point(247, 144);
            this.button_cell5_calib.Name = "button_cell5_calib";
            this.button_cell5_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell5_calib.TabIndex = 189;
            this.button_cell5_calib.Text = "校准";
            this.button_cell5_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell5_c
            // 
            this.label_cell5_c.AutoSize = true;
            this.label_cell5_c.Enabled = false;
            this.label_cell5_c.Location = new System.Drawing.Point(28, 147);
            this.label_cell5_c.Name = "label_cell5_c";
            this.label_cell5_c.Size = new System.Drawing.Size(70, 17);
            this.label_cell5_c.TabIndex = 39;
            this.label_cell5_c.Text = "电池5 (mV)";
            // 
            // textBox_cell20_calib
            // 
            this.textBox_cell20_calib.Enabled = false;
            this.textBox_cell20_calib.Location = new System.Drawing.Point(415, 117);
            this.textBox_cell20_calib.Name = "textBox_cell20_calib";
            this.textBox_cell20_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell20_calib.TabIndex = 38;
            // 
            // textBox_cell20c
            // 
            this.textBox_cell20c.Enabled = false;
            this.textBox_cell20c.Location = new System.Drawing.Point(367, 117);
            this.textBox_cell20c.Name = "textBox_cell20c";
            this.textBox_cell20c.ReadOnly = true;
            this.textBox_cell20c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell20c.TabIndex = 37;
            // 
            // button_cell20_calib
            // 
            this.button_cell20_calib.Enabled = false;
            this.button_cell20_calib.Location = new System.Drawing.Point(517, 117);
            this.button_cell20_calib.Name = "button_cell20_calib";
            this.button_cell20_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell20_calib.TabIndex = 36;
            this.button_cell20_calib.Text = "校准";
            this.button_cell20_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell20_c
            // 
            this.label_cell20_c.AutoSize = true;
            this.label_cell20_c.Enabled = false;
            this.label_cell20_c.Location = new System.Drawing.Point(292, 120);
            this.label_cell20_c.Name = "label_cell20_c";
            this.label_cell20_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell20_c.TabIndex = 35;
            this.label_cell20_c.Text = "电池20 (mV)";
            // 
            // textBox_cell4_calib
            // 
            this.textBox_cell4_calib.Enabled = false;
            this.textBox_cell4_calib.Location = new System.Drawing.Point(151, 117);
            this.textBox_cell4_calib.Name = "textBox_cell4_calib";
            this.textBox_cell4_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell4_calib.TabIndex = 188;
            // 
            // textBox_cell4c
            // 
            this.textBox_cell4c.Enabled = false;
            this.textBox_cell4c.Location = new System.Drawing.Point(103, 117);
            this.textBox_cell4c.Name = "textBox_cell4c";
            this.textBox_cell4c.ReadOnly = true;
            this.textBox_cell4c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell4c.TabIndex = 33;
            // 
            // button_cell4_calib
            // 
            this.button_cell4_calib.Enabled = false;
            this.button_cell4_calib.Location = new System.Drawing.Point(247, 117);
            this.button_cell4_calib.Name = "button_cell4_calib";
            this.button_cell4_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell4_calib.TabIndex = 188;
            this.button_cell4_calib.Text = "校准";
            this.button_cell4_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell4_c
            // 
            this.label_cell4_c.AutoSize = true;
            this.label_cell4_c.Enabled = false;
            this.label_cell4_c.Location = new System.Drawing.Point(28, 120);
            this.label_cell4_c.Name = "label_cell4_c";
            this.label_cell4_c.Size = new System.Drawing.Size(70, 17);
            this.label_cell4_c.TabIndex = 31;
            this.label_cell4_c.Text = "电池4 (mV)";
            // 
            // textBox_cell19_calib
            // 
            this.textBox_cell19_calib.Enabled = false;
            this.textBox_cell19_calib.Location = new System.Drawing.Point(415, 90);
            this.textBox_cell19_calib.Name = "textBox_cell19_calib";
            this.textBox_cell19_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell19_calib.TabIndex = 30;
            // 
            // textBox_cell19c
            // 
            this.textBox_cell19c.Enabled = false;
            this.textBox_cell19c.Location = new System.Drawing.Point(367, 90);
            this.textBox_cell19c.Name = "textBox_cell19c";
            this.textBox_cell19c.ReadOnly = true;
            this.textBox_cell19c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell19c.TabIndex = 29;
            // 
            // button_cell19_calib
            // 
            this.button_cell19_calib.Enabled = false;
            this.button_cell19_calib.Location = new System.Drawing.Point(517, 90);
            this.button_cell19_calib.Name = "button_cell19_calib";
            this.button_cell19_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell19_calib.TabIndex = 28;
            this.button_cell19_calib.Text = "校准";
            this.button_cell19_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell19_c
            // 
            this.label_cell19_c.AutoSize = true;
            this.label_cell19_c.Enabled = false;
            this.label_cell19_c.Location = new System.Drawing.Point(292, 93);
            this.label_cell19_c.Name = "label_cell19_c";
            this.label_cell19_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell19_c.TabIndex = 27;
            this.label_cell19_c.Text = "电池19 (mV)";
            // 
            // textBox_cell3_calib
            // 
            this.textBox_cell3_calib.Enabled = false;
            this.textBox_cell3_calib.Location = new System.Drawing.Point(151, 90);
            this.textBox_cell3_calib.Name = "textBox_cell3_calib";
            this.textBox_cell3_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell3_calib.TabIndex = 187;
            // 
            // textBox_cell3c
            // 
            this.textBox_cell3c.Enabled = false;
            this.textBox_cell3c.Location = new System.Drawing.Point(103, 90);
            this.textBox_cell3c.Name = "textBox_cell3c";
            this.textBox_cell3c.ReadOnly = true;
            this.textBox_cell3c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell3c.TabIndex = 25;
            // 
            // button_cell3_calib
            // 
            this.button_cell3_calib.Enabled = false;
            this.button_cell3_calib.Location = new System.Drawing.Point(247, 90);
            this.button_cell3_calib.Name = "button_cell3_calib";
            this.button_cell3_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell3_calib.TabIndex = 187;
            this.button_cell3_calib.Text = "校准";
            this.button_cell3_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell3_c
            // 
            this.label_cell3_c.AutoSize = true;
            this.label_cell3_c.Enabled = false;
            this.label_cell3_c.Location = new System.Drawing.Point(28, 93);
            this.label_cell3_c.Name = "label_cell3_c";
            this.label_cell3_c.Size = new System.Drawing.Size(70, 17);
            this.label_cell3_c.TabIndex = 23;
            this.label_cell3_c.Text = "电池3 (mV)";
            // 
            // textBox_cell18_calib
            // 
            this.textBox_cell18_calib.Enabled = false;
            this.textBox_cell18_calib.Location = new System.Drawing.Point(415, 63);
            this.textBox_cell18_calib.Name = "textBox_cell18_calib";
            this.textBox_cell18_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell18_calib.TabIndex = 22;
            // 
            // textBox_cell18c
            // 
            this.textBox_cell18c.Enabled = false;
            this.textBox_cell18c.Location = new System.Drawing.Point(367, 63);
            this.textBox_cell18c.Name = "textBox_cell18c";
            this.textBox_cell18c.ReadOnly = true;
            this.textBox_cell18c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell18c.TabIndex = 21;
            // 
            // textBox_cell17_calib
            // 
            this.textBox_cell17_calib.Enabled = false;
            this.textBox_cell17_calib.Location = new System.Drawing.Point(415, 36);
            this.textBox_cell17_calib.Name = "textBox_cell17_calib";
            this.textBox_cell17_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell17_calib.TabIndex = 20;
            // 
            // button_cell18_calib
            // 
            this.button_cell18_calib.Enabled = false;
            this.button_cell18_calib.Location = new System.Drawing.Point(517, 63);
            this.button_cell18_calib.Name = "button_cell18_calib";
            this.button_cell18_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell18_calib.TabIndex = 19;
            this.button_cell18_calib.Text = "校准";
            this.button_cell18_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell18_c
            // 
            this.label_cell18_c.AutoSize = true;
            this.label_cell18_c.Enabled = false;
            this.label_cell18_c.Location = new System.Drawing.Point(292, 66);
            this.label_cell18_c.Name = "label_cell18_c";
            this.label_cell18_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell18_c.TabIndex = 18;
            this.label_cell18_c.Text = "电池18 (mV)";
            // 
            // button_cell17_calib
            // 
            this.button_cell17_calib.Enabled = false;
            this.button_cell17_calib.Location = new System.Drawing.Point(517, 36);
            this.button_cell17_calib.Name = "button_cell17_calib";
            this.button_cell17_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell17_calib.TabIndex = 17;
            this.button_cell17_calib.Text = "校准";
            this.button_cell17_calib.UseVisualStyleBackColor = true;
            // 
            // textBox_cell17c
            // 
            this.textBox_cell17c.Enabled = false;
            this.textBox_cell17c.Location = new System.Drawing.Point(367, 36);
            this.textBox_cell17c.Name = "textBox_cell17c";
            this.textBox_cell17c.ReadOnly = true;
            this.textBox_cell17c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell17c.TabIndex = 16;
            // 
            // label_cell17_c
            // 
            this.label_cell17_c.AutoSize = true;
            this.label_cell17_c.Enabled = false;
            this.label_cell17_c.Location = new System.Drawing.Point(292, 39);
            this.label_cell17_c.Name = "label_cell17_c";
            this.label_cell17_c.Size = new System.Drawing.Size(77, 17);
            this.label_cell17_c.TabIndex = 15;
            this.label_cell17_c.Text = "电池17 (mV)";
            // 
            // label291
            // 
            this.label291.AutoSize = true;
            this.label291.Location = new System.Drawing.Point(414, 15);
            this.label291.Name = "label291";
            this.label291.Size = new System.Drawing.Size(44, 17);
            this.label291.TabIndex = 14;
            this.label291.Text = "校准值";
            // 
            // label292
            // 
            this.label292.AutoSize = true;
            this.label292.Location = new System.Drawing.Point(363, 15);
            this.label292.Name = "label292";
            this.label292.Size = new System.Drawing.Size(44, 17);
            this.label292.TabIndex = 13;
            this.label292.Text = "读取值";
            // 
            // textBox_cell2_calib
            // 
            this.textBox_cell2_calib.Enabled = false;
            this.textBox_cell2_calib.Location = new System.Drawing.Point(151, 63);
            this.textBox_cell2_calib.Name = "textBox_cell2_calib";
            this.textBox_cell2_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell2_calib.TabIndex = 186;
            // 
            // textBox_cell2c
            // 
            this.textBox_cell2c.Enabled = false;
            this.textBox_cell2c.Location = new System.Drawing.Point(103, 63);
            this.textBox_cell2c.Name = "textBox_cell2c";
            this.textBox_cell2c.ReadOnly = true;
            this.textBox_cell2c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell2c.TabIndex = 11;
            // 
            // textBox_cell1_calib
            // 
            this.textBox_cell1_calib.Enabled = false;
            this.textBox_cell1_calib.Location = new System.Drawing.Point(151, 36);
            this.textBox_cell1_calib.Name = "textBox_cell1_calib";
            this.textBox_cell1_calib.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell1_calib.TabIndex = 185;
            // 
            // button_cell2_calib
            // 
            this.button_cell2_calib.Enabled = false;
            this.button_cell2_calib.Location = new System.Drawing.Point(247, 63);
            this.button_cell2_calib.Name = "button_cell2_calib";
            this.button_cell2_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell2_calib.TabIndex = 186;
            this.button_cell2_calib.Text = "校准";
            this.button_cell2_calib.UseVisualStyleBackColor = true;
            // 
            // label_cell2_c
            // 
            this.label_cell2_c.AutoSize = true;
            this.label_cell2_c.Enabled = false;
            this.label_cell2_c.Location = new System.Drawing.Point(28, 66);
            this.label_cell2_c.Name = "label_cell2_c";
            this.label_cell2_c.Size = new System.Drawing.Size(70, 17);
            this.label_cell2_c.TabIndex = 6;
            this.label_cell2_c.Text = "电池2 (mV)";
            // 
            // button_cell1_calib
            // 
            this.button_cell1_calib.Enabled = false;
            this.button_cell1_calib.Location = new System.Drawing.Point(247, 36);
            this.button_cell1_calib.Name = "button_cell1_calib";
            this.button_cell1_calib.Size = new System.Drawing.Size(40, 23);
            this.button_cell1_calib.TabIndex = 185;
            this.button_cell1_calib.Text = "校准";
            this.button_cell1_calib.UseVisualStyleBackColor = true;
            // 
            // textBox_cell1c
            // 
            this.textBox_cell1c.Enabled = false;
            this.textBox_cell1c.Location = new System.Drawing.Point(103, 36);
            this.textBox_cell1c.Name = "textBox_cell1c";
            this.textBox_cell1c.ReadOnly = true;
            this.textBox_cell1c.Size = new System.Drawing.Size(42, 23);
            this.textBox_cell1c.TabIndex = 3;
            // 
            // label_cell1_c
            // 
            this.label_cell1_c.AutoSize = true;
            this.label_cell1_c.Enabled = false;
            this.label_cell1_c.Location = new System.Drawing.Point(28, 39);
            this.label_cell1_c.Name = "label_cell1_c";
            this.label_cell1_c.Size = new System.Drawing.Size(70, 17);
            this.label_cell1_c.TabIndex = 2;
            this.label_cell1_c.Text = "电池1 (mV)";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(150, 15);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(44, 17);
            this.label150.TabIndex = 1;
            this.label150.Text = "校准值";
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(100, 15);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(44, 17);
            this.label125.TabIndex = 0;
            this.label125.Text = "读取值";
            // 
            // button_calibration_reset
            // 
            this.button_calibration_reset.Enabled = false;
            this.button_calibration_reset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_calibration_reset.Location = new System.Drawing.Point(272, 571);
            this.button_calibration_reset.Name = "button_calibration_reset";
            this.button_calibration_reset.Size = new System.Drawing.Size(107, 36);
            this.button_calibration_reset.TabIndex = 97;
            this.button_calibration_reset.Text = "出厂设置";
            this.button_calibration_reset.UseVisualStyleBackColor = true;
            // 
            // button_MileageCalib
            // 
            this.button_MileageCalib.Enabled = false;
            this.button_MileageCalib.Location = new System.Drawing.Point(855, 593);
            this.button_MileageCalib.Name = "button_MileageCalib";
            this.button_MileageCalib.Size = new System.Drawing.Size(80, 23);
            this.button_MileageCalib.TabIndex = 246;
            this.button_MileageCalib.Text = "校准";
            this.button_MileageCalib.UseVisualStyleBackColor = true;
            // 
            // textBox_Mileage
            // 
            this.textBox_Mileage.Location = new System.Drawing.Point(807, 593);
            this.textBox_Mileage.Name = "textBox_Mileage";
            this.textBox_Mileage.Size = new System.Drawing.Size(42, 23);
            this.textBox_Mileage.TabIndex = 245;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(680, 596);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(60, 17);
            this.label38.TabIndex = 244;
            this.label38.Text = "里程(KM)";
            // 
            // button_FactoryTestON
            // 
            this.button_FactoryTestON.Location = new System.Drawing.Point(25, 571);
            this.button_FactoryTestON.Name = "button_FactoryTestON";
            this.button_FactoryTestON.Size = new System.Drawing.Size(89, 27);
            this.button_FactoryTestON.TabIndex = 247;
            this.button_FactoryTestON.Text = "进入工厂测试";
            this.button_FactoryTestON.UseVisualStyleBackColor = true;
            // 
            // button_FactoryTestOFF
            // 
            this.button_FactoryTestOFF.Location = new System.Drawing.Point(25, 604);
            this.button_FactoryTestOFF.Name = "button_FactoryTestOFF";
            this.button_FactoryTestOFF.Size = new System.Drawing.Size(89, 27);
            this.button_FactoryTestOFF.TabIndex = 248;
            this.button_FactoryTestOFF.Text = "退出工厂测试";
            this.button_FactoryTestOFF.UseVisualStyleBackColor = true;
            // 
            // button_LimitCurOFF
            // 
            this.button_LimitCurOFF.Location = new System.Drawing.Point(136, 604);
            this.button_LimitCurOFF.Name = "button_LimitCurOFF";
            this.button_LimitCurOFF.Size = new System.Drawing.Size(89, 27);
            this.button_LimitCurOFF.TabIndex = 250;
            this.button_LimitCurOFF.Text = "关闭限流";
            this.button_LimitCurOFF.UseVisualStyleBackColor = true;
            // 
            // button_LimitCurON
            // 
            this.button_LimitCurON.Location = new System.Drawing.Point(136, 571);
            this.button_LimitCurON.Name = "button_LimitCurON";
            this.button_LimitCurON.Size = new System.Drawing.Size(89, 27);
            this.button_LimitCurON.TabIndex = 249;
            this.button_LimitCurON.Text = "开启限流";
            this.button_LimitCurON.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(680, 633);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 17);
            this.label1.TabIndex = 251;
            this.label1.Text = "GPS开关";
            this.label1.Visible = false;
            // 
            // comboBox_GpsSwitch
            // 
            this.comboBox_GpsSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GpsSwitch.FormattingEnabled = true;
            this.comboBox_GpsSwitch.Items.AddRange(new object[] {
            "开启",
            "关闭"});
            this.comboBox_GpsSwitch.Location = new System.Drawing.Point(759, 630);
            this.comboBox_GpsSwitch.Name = "comboBox_GpsSwitch";
            this.comboBox_GpsSwitch.Size = new System.Drawing.Size(90, 25);
            this.comboBox_GpsSwitch.TabIndex = 252;
            this.comboBox_GpsSwitch.Visible = false;
            // 
            // button_SetGpsSwitch
            // 
            this.button_SetGpsSwitch.Location = new System.Drawing.Point(856, 630);
            this.button_SetGpsSwitch.Name = "button_SetGpsSwitch";
            this.button_SetGpsSwitch.Size = new System.Drawing.Size(79, 25);
            this.button_SetGpsSwitch.TabIndex = 253;
            this.button_SetGpsSwitch.Text = "设置";
            this.button_SetGpsSwitch.UseVisualStyleBackColor = true;
            this.button_SetGpsSwitch.Visible = false;
            // 
            // button_GetGpsSwitch
            // 
            this.button_GetGpsSwitch.Enabled = false;
            this.button_GetGpsSwitch.Location = new System.Drawing.Point(634, 629);
            this.button_GetGpsSwitch.Name = "button_GetGpsSwitch";
            this.button_GetGpsSwitch.Size = new System.Drawing.Size(40, 25);
            this.button_GetGpsSwitch.TabIndex = 254;
            this.button_GetGpsSwitch.Text = "读取";
            this.button_GetGpsSwitch.UseVisualStyleBackColor = true;
            this.button_GetGpsSwitch.Visible = false;
            // 
            // Form_Calib
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1061, 670);
            this.Controls.Add(this.button_GetGpsSwitch);
            this.Controls.Add(this.button_SetGpsSwitch);
            this.Controls.Add(this.comboBox_GpsSwitch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_LimitCurOFF);
            this.Controls.Add(this.button_LimitCurON);
            this.Controls.Add(this.button_FactoryTestOFF);
            this.Controls.Add(this.button_FactoryTestON);
            this.Controls.Add(this.button_MileageCalib);
            this.Controls.Add(this.textBox_Mileage);
            this.Controls.Add(this.textBox_calib_password);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.groupBox39);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.button_calibration_reset);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Form_Calib";
            this.Text = "Form_Calib";
            this.groupBox39.ResumeLayout(false);
            this.groupBox39.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
