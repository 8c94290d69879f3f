/*
 * Declares part of a Windows Forms calibration form: the controls for numbered cell, temperature
 * and current channels, a pack channel and several command buttons, plus four lists of
 * calib_control, a worker-thread reference and a timer. Construction and set-up are two separate
 * steps. The constructor only calls InitializeComponent. The public FormInit then runs four set-up
 * steps in a fixed order, and does so only when a caller invokes it after construction.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;          //对文件操作
using System.Net;         //用于网络通讯
using System.Net.Sockets; //用于网络通讯
using System.Threading;

namespace BMS_TOOL
{
    public partial class Form_Calib : Form
    {
        /// <summary>
        /// Declared without an initializer, so it is null until assigned. Windows Forms controls
        /// belong to the thread that created them, so any code running on this thread must go
        /// through Invoke or BeginInvoke to read or change the form's text boxes and buttons.
        /// </summary>
        private System.Threading.Thread Thread_Main;

        /// <summary>
        /// The constructor does not call FormInit. Anything the four set-up steps prepare is
        /// therefore not in place right after new Form_Calib() returns, only after a caller has
        /// also invoked FormInit.
        /// </summary>
        public Form_Calib()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        /// <summary>
        /// Runs InitControl, InitEventHandle, InitOther and InitThread in sequence on the calling
        /// thread. Each call repeats all four steps, because no flag here records that set-up has
        /// already run.
        /// </summary>
        public void FormInit()
        {
            InitControl();
            InitEventHandle();
            InitOther();
            InitThread();
        }
        /// <summary>
        /// Private, unlike most controls declared here, so other classes cannot read or set this
        /// box through a reference to the form.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_calib_password;
        private System.Windows.Forms.GroupBox groupBox39;
        /// <summary>
        /// The current channels are numbered cur1 to cur3. Each has a _calib text box, a c text
        /// box, a _calib button and a _c label, and none of them has an _offset box.
        /// </summary>
        public System.Windows.Forms.TextBox textBox_cur3_calib;
        public System.Windows.Forms.TextBox textBox_cur2_calib;
        public System.Windows.Forms.TextBox textBox_cur3c;
        public System.Windows.Forms.Label label_cur1_c;
        public System.Windows.Forms.Button button_cur3_calib;
        public System.Windows.Forms.Button button_cur1_calib;
        public System.Windows.Forms.Label label_cur3_c;
        public System.Windows.Forms.TextBox textBox_cur1c;
        public System.Windows.Forms.TextBox textBox_cur1_calib;
        public System.Windows.Forms.TextBox textBox_cur2c;
        public System.Windows.Forms.Label label_cur2_c;
        public System.Windows.Forms.Button button_cur2_calib;
        /// <summary>
        /// Declared private, while every other group box here is public, so only this class can
        /// reach it.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox10;
        public System.Windows.Forms.Label label324;
        public System.Windows.Forms.Label label325;
        /// <summary>
        /// The temperature channels are numbered temp1 to temp14 and follow the same four-control
        /// pattern as the current channels. Their _offset boxes are declared separately, further
        /// down, in a group of their own.
        /// </summary>
        public System.Windows.Forms.TextBox textBox_temp1_calib;
        public System.Windows.Forms.Button button_temp1_calib;
        public System.Windows.Forms.TextBox textBox_temp1c;
        public System.Windows.Forms.Label label_temp1_c;
        public System.Windows.Forms.TextBox textBox_temp3_calib;
        public System.Windows.Forms.Label label_temp2_c;
        public System.Windows.Forms.TextBox textBox_temp14_calib;
        public System.Windows.Forms.Button button_temp2_calib;
        public System.Windows.Forms.TextBox textBox_temp14c;
        public System.Windows.Forms.TextBox textBox_temp2c;
        public System.Windows.Forms.Button button_temp14_calib;
        public System.Windows.Forms.TextBox textBox_temp2_calib;
        public System.Windows.Forms.Label label_temp14_c;
        public System.Windows.Forms.Label label_temp3_c;
        public System.Windows.Forms.TextBox textBox_temp13_calib;
        public System.Windows.Forms.Button button_temp3_calib;
        public System.Windows.Forms.TextBox textBox_temp13c;
        public System.Windows.Forms.TextBox textBox_temp3c;
        public System.Windows.Forms.Button button_temp13_calib;
        public System.Windows.Forms.Label label_temp4_c;
        public System.Windows.Forms.Label label_temp13_c;
        public System.Windows.Forms.Button button_temp4_calib;
        public System.Windows.Forms.TextBox textBox_temp12_calib;
        public System.Windows.Forms.TextBox textBox_temp4c;
        public System.Windows.Forms.TextBox textBox_temp12c;
        public System.Windows.Forms.TextBox textBox_temp4_calib;
        public System.Windows.Forms.Button button_temp12_calib;
        public System.Windows.Forms.Label label_temp5_c;
        public System.Windows.Forms.Label label_temp12_c;
        public System.Windows.Forms.Button button_temp5_calib;
        public System.Windows.Forms.TextBox textBox_temp11_calib;
        public System.Windows.Forms.TextBox textBox_temp5c;
        public System.Windows.Forms.TextBox textBox_temp11c;
        public System.Windows.Forms.TextBox textBox_temp5_calib;
        public System.Windows.Forms.Button button_temp11_calib;
        public System.Windows.Forms.Label label_temp6_c;
        public System.Windows.Forms.Label label_temp11_c;
        public System.Windows.Forms.Button button_temp6_calib;
        public System.Windows.Forms.TextBox textBox_temp10_calib;
        public System.Windows.Forms.TextBox textBox_temp6c;
        public System.Windows.Forms.TextBox textBox_temp10c;
        public System.Windows.Forms.TextBox textBox_temp6_calib;
        public System.Windows.Forms.TextBox textBox_temp9_calib;
        public System.Windows.Forms.Label label_temp7_c;
        public System.Windows.Forms.Button button_temp10_calib;
        public System.Windows.Forms.Button button_temp7_calib;
        public System.Windows.Forms.Label label_temp10_c;
        public System.Windows.Forms.TextBox textBox_temp7c;
        public System.Windows.Forms.Button button_temp9_calib;
        public System.Windows.Forms.TextBox textBox_temp7_calib;
        public System.Windows.Forms.TextBox textBox_temp9c;
        public System.Windows.Forms.Label label_temp8_c;
        public System.Windows.Forms.Label label_temp9_c;
        public System.Windows.Forms.Button button_temp8_calib;
        public System.Windows.Forms.TextBox textBox_temp8_calib;
        public System.Windows.Forms.TextBox textBox_temp8c;
        /// <summary>
        /// Public, so other classes can reach this group box and the controls around it through the
        /// form.
        /// </summary>
        public System.Windows.Forms.GroupBox groupBox9;
        /// <summary>
        /// The button and text box share the UpdataCalibVol suffix as a pair; the name is used here
        /// as it stands.
        /// </summary>
        public System.Windows.Forms.Button button_UpdataCalibVol;
        public System.Windows.Forms.TextBox textBox_UpdataCalibVol;
        /// <summary>
        /// The cell channels are numbered cell1 to cell32 and are declared in a mixed order rather
        /// than by number. Each has a _calib box, a c box, a _calib button and a _c label. A
        /// matching _offset box for each cell appears in a later block.
        /// </summary>
        public System.Windows.Forms.TextBox textBox_cell28_calib;
        public System.Windows.Forms.TextBox textBox_cell28c;
        public System.Windows.Forms.Button button_cell28_calib;
        public System.Windows.Forms.Label label_cell28_c;
        public System.Windows.Forms.TextBox textBox_cell27_calib;
        public System.Windows.Forms.TextBox textBox_cell27c;
        public System.Windows.Forms.Button button_cell27_calib;
        public System.Windows.Forms.Label label_cell27_c;
        public System.Windows.Forms.TextBox textBox_cell26_calib;
        public System.Windows.Forms.TextBox textBox_cell26c;
        public System.Windows.Forms.Button button_cell26_calib;
        public System.Windows.Forms.Label label_cell26_c;
        public System.Windows.Forms.TextBox textBox_cell25_calib;
        public System.Windows.Forms.TextBox textBox_cell25c;
        public System.Windows.Forms.Button button_cell25_calib;
        public System.Windows.Forms.Label label_cell25_c;
        /// <summary>
        /// A single button whose name covers the cell voltages as a batch, separate from the
        /// per-cell _calib buttons.
        /// </summary>
        public System.Windows.Forms.Button button_batch_calibration_cell_voltage;
        /// <summary>
        /// The pack channel uses the same naming as a cell: textBox_pack_calib, textBox_pack_c,
        /// button_pack_calib and label_pack_c. Its offset box is textBox_pack_offset, and unlike
        /// the cells it carries an underscore before the c.
        /// </summary>
        public System.Windows.Forms.TextBox textBox_pack_calib;
        public System.Windows.Forms.TextBox textBox_pack_c;
        public System.Windows.Forms.Button button_pack_calib;
        public System.Windows.Forms.Label label_pack_c;
        public System.Windows.Forms.TextBox textBox_cell16_calib;
        public System.Windows.Forms.TextBox textBox_cell16c;
        public System.Windows.Forms.Button button_cell16_calib;
        public System.Windows.Forms.Label label_cell16_c;
        public System.Windows.Forms.TextBox textBox_cell15_calib;
        public System.Windows.Forms.TextBox textBox_cell15c;
        public System.Windows.Forms.Button button_cell15_calib;
        public System.Windows.Forms.Label label_cell15_c;
        public System.Windows.Forms.TextBox textBox_cell14_calib;
        public System.Windows.Forms.TextBox textBox_cell14c;
        public System.Windows.Forms.Button button_cell14_calib;
        public System.Windows.Forms.Label label_cell14_c;
        public System.Windows.Forms.TextBox textBox_cell13_calib;
        public System.Windows.Forms.TextBox textBox_cell13c;
        public System.Windows.Forms.Button button_cell13_calib;
        public System.Windows.Forms.Label label_cell13_c;
        public System.Windows.Forms.TextBox textBox_cell12_calib;
        public System.Windows.Forms.TextBox textBox_cell12c;
        public System.Windows.Forms.Button button_cell12_calib;
        public System.Windows.Forms.Label label_cell12_c;
        public System.Windows.Forms.TextBox textBox_cell11_calib;
        public System.Windows.Forms.TextBox textBox_cell11c;
        public System.Windows.Forms.Button button_cell11_calib;
        public System.Windows.Forms.Label label_cell11_c;
        public System.Windows.Forms.TextBox textBox_cell10_calib;
        public System.Windows.Forms.TextBox textBox_cell10c;
        public System.Windows.Forms.TextBox textBox_cell9_calib;
        public System.Windows.Forms.Button button_cell10_calib;
        public System.Windows.Forms.Label label_cell10_c;
        public System.Windows.Forms.Button button_cell9_calib;
        public System.Windows.Forms.TextBox textBox_cell9c;
        public System.Windows.Forms.Label label_cell9_c;
        public System.Windows.Forms.TextBox textBox_cell24_calib;
        public System.Windows.Forms.TextBox textBox_cell24c;
        public System.Windows.Forms.Button button_cell24_calib;
        public System.Windows.Forms.Label label_cell24_c;
        public System.Windows.Forms.TextBox textBox_cell8_calib;
        public System.Windows.Forms.TextBox textBox_cell8c;
        public System.Windows.Forms.Button button_cell8_calib;
        public System.Windows.Forms.Label label_cell8_c;
        public System.Windows.Forms.TextBox textBox_cell23_calib;
        public System.Windows.Forms.TextBox textBox_cell23c;
        public System.Windows.Forms.Button button_cell23_calib;
        public System.Windows.Forms.Label label_cell23_c;
        public System.Windows.Forms.TextBox textBox_cell7_calib;
        public System.Windows.Forms.TextBox textBox_cell7c;
        public System.Windows.Forms.Button button_cell7_calib;
        public System.Windows.Forms.Label label_cell7_c;
        public System.Windows.Forms.TextBox textBox_cell22_calib;
        public System.Windows.Forms.TextBox textBox_cell22c;
        public System.Windows.Forms.Button button_cell22_calib;
        public System.Windows.Forms.Label label_cell22_c;
        public System.Windows.Forms.TextBox textBox_cell6_calib;
        public System.Windows.Forms.TextBox textBox_cell6c;
        public System.Windows.Forms.Button button_cell6_calib;
        public System.Windows.Forms.Label label_cell6_c;
        public System.Windows.Forms.TextBox textBox_cell21_calib;
        public System.Windows.Forms.TextBox textBox_cell21c;
        public System.Windows.Forms.Button button_cell21_calib;
        public System.Windows.Forms.Label label_cell21_c;
        public System.Windows.Forms.TextBox textBox_cell5_calib;
        public System.Windows.Forms.TextBox textBox_cell5c;
        public System.Windows.Forms.Button button_cell5_calib;
        public System.Windows.Forms.Label label_cell5_c;
        public System.Windows.Forms.TextBox textBox_cell20_calib;
        public System.Windows.Forms.TextBox textBox_cell20c;
        public System.Windows.Forms.Button button_cell20_calib;
        public System.Windows.Forms.Label label_cell20_c;
        public System.Windows.Forms.TextBox textBox_cell4_calib;
        public System.Windows.Forms.TextBox textBox_cell4c;
        public System.Windows.Forms.Button button_cell4_calib;
        public System.Windows.Forms.Label label_cell4_c;
        public System.Windows.Forms.TextBox textBox_cell19_calib;
        public System.Windows.Forms.TextBox textBox_cell19c;
        public System.Windows.Forms.Button button_cell19_calib;
        public System.Windows.Forms.Label label_cell19_c;
        public System.Windows.Forms.TextBox textBox_cell3_calib;
        public System.Windows.Forms.TextBox textBox_cell3c;
        public System.Windows.Forms.Button button_cell3_calib;
        public System.Windows.Forms.Label label_cell3_c;
        public System.Windows.Forms.TextBox textBox_cell18_calib;
        public System.Windows.Forms.TextBox textBox_cell18c;
        public System.Windows.Forms.TextBox textBox_cell17_calib;
        public System.Windows.Forms.Button button_cell18_calib;
        public System.Windows.Forms.Label label_cell18_c;
        public System.Windows.Forms.Button button_cell17_calib;
        public System.Windows.Forms.TextBox textBox_cell17c;
        public System.Windows.Forms.Label label_cell17_c;
        /// <summary>
        /// Labels with numeric names such as label291, label150 or label38 are named only by
        /// number, so nothing in their names ties them to a channel.
        /// </summary>
        public System.Windows.Forms.Label label291;
        public System.Windows.Forms.Label label292;
        public System.Windows.Forms.TextBox textBox_cell2_calib;
        public System.Windows.Forms.TextBox textBox_cell2c;
        public System.Windows.Forms.TextBox textBox_cell1_calib;
        public System.Windows.Forms.Button button_cell2_calib;
        public System.Windows.Forms.Label label_cell2_c;
        public System.Windows.Forms.Button button_cell1_calib;
        public System.Windows.Forms.TextBox textBox_cell1c;
        public System.Windows.Forms.Label label_cell1_c;
        public System.Windows.Forms.Label label150;
        public System.Windows.Forms.Label label125;
        /// <summary>
        /// A single reset button declared among the cell controls, with no numbered counterpart.
        /// </summary>
        public System.Windows.Forms.Button button_calibration_reset;
        public System.Windows.Forms.TextBox textBox_cell32_calib;
        public System.Windows.Forms.TextBox textBox_cell32c;
        public System.Windows.Forms.Button button_cell32_calib;
        public System.Windows.Forms.Label label_cell32_c;
        public System.Windows.Forms.TextBox textBox_cell31_calib;
        public System.Windows.Forms.TextBox textBox_cell31c;
        public System.Windows.Forms.Button button_cell31_calib;
        public System.Windows.Forms.Label label_cell31_c;
        public System.Windows.Forms.TextBox textBox_cell30_calib;
        public System.Windows.Forms.TextBox textBox_cell30c;
        public System.Windows.Forms.Button button_cell30_calib;
        public System.Windows.Forms.Label label_cell30_c;
        public System.Windows.Forms.TextBox textBox_cell29_calib;
        public System.Windows.Forms.TextBox textBox_cell29c;
        public System.Windows.Forms.Button button_cell29_calib;
        public System.Windows.Forms.Label label_cell29_c;
        /// <summary>
        /// A pair of buttons with opposite names, declared next to each other.
        /// </summary>
        public System.Windows.Forms.Button button_CloseDtu;
        public System.Windows.Forms.Button button_OpenDtu;
        /// <summary>
        /// A button and a text box for mileage, declared as a pair.
        /// </summary>
        public System.Windows.Forms.Button button_MileageCalib;
        public System.Windows.Forms.TextBox textBox_Mileage;
        public System.Windows.Forms.Label label38;
        /// <summary>
        /// The offset boxes start here. Pack comes first, then cells 16 down to 1, then cells 32
        /// down to 17, and the temperature offsets follow. Anyone adding a channel must add its
        /// _offset box as well as its other four controls.
        /// </summary>
        public System.Windows.Forms.TextBox textBox_pack_offset;
        public System.Windows.Forms.TextBox textBox_cell16_offset;
        public System.Windows.Forms.TextBox textBox_cell15_offset;
        public System.Windows.Forms.TextBox textBox_cell14_offset;
        public System.Windows.Forms.TextBox textBox_cell13_offset;
        public System.Windows.Forms.TextBox textBox_cell12_offset;
        public System.Windows.Forms.TextBox textBox_cell11_offset;
        public System.Windows.Forms.TextBox textBox_cell10_offset;
        public System.Windows.Forms.TextBox textBox_cell9_offset;
        public System.Windows.Forms.TextBox textBox_cell8_offset;
        public System.Windows.Forms.TextBox textBox_cell7_offset;
        public System.Windows.Forms.TextBox textBox_cell6_offset;
        public System.Windows.Forms.TextBox textBox_cell5_offset;
        public System.Windows.Forms.TextBox textBox_cell4_offset;
        public System.Windows.Forms.TextBox textBox_cell3_offset;
        public System.Windows.Forms.TextBox textBox_cell2_offset;
        public System.Windows.Forms.TextBox textBox_cell1_offset;
        public System.Windows.Forms.Label label39;
        public System.Windows.Forms.TextBox textBox_cell32_offset;
        public System.Windows.Forms.TextBox textBox_cell31_offset;
        public System.Windows.Forms.TextBox textBox_cell30_offset;
        public System.Windows.Forms.TextBox textBox_cell29_offset;
        public System.Windows.Forms.TextBox textBox_cell28_offset;
        public System.Windows.Forms.TextBox textBox_cell27_offset;
        public System.Windows.Forms.TextBox textBox_cell26_offset;
        public System.Windows.Forms.TextBox textBox_cell25_offset;
        public System.Windows.Forms.TextBox textBox_cell24_offset;
        public System.Windows.Forms.TextBox textBox_cell23_offset;
        public System.Windows.Forms.TextBox textBox_cell22_offset;
        public System.Windows.Forms.TextBox textBox_cell21_offset;
        public System.Windows.Forms.TextBox textBox_cell20_offset;
        public System.Windows.Forms.TextBox textBox_cell19_offset;
        public System.Windows.Forms.TextBox textBox_cell18_offset;
        public System.Windows.Forms.TextBox textBox_cell17_offset;
        public System.Windows.Forms.Label label48;
        public System.Windows.Forms.Label label49;
        /// <summary>
        /// These are the temperature offset boxes for temp1 to temp14, declared in a mixed order.
        /// No current channel has a matching offset box.
        /// </summary>
        public System.Windows.Forms.TextBox textBox_temp1_offset;
        public System.Windows.Forms.TextBox textBox_temp14_offset;
        public System.Windows.Forms.TextBox textBox_temp2_offset;
        public System.Windows.Forms.TextBox textBox_temp13_offset;
        public System.Windows.Forms.TextBox textBox_temp3_offset;
        public System.Windows.Forms.TextBox textBox_temp4_offset;
        public System.Windows.Forms.TextBox textBox_temp12_offset;
        public System.Windows.Forms.TextBox textBox_temp5_offset;
        public System.Windows.Forms.TextBox textBox_temp11_offset;
        public System.Windows.Forms.TextBox textBox_temp6_offset;
        public System.Windows.Forms.TextBox textBox_temp10_offset;
        public System.Windows.Forms.TextBox textBox_temp7_offset;
        public System.Windows.Forms.TextBox textBox_temp9_offset;
        public System.Windows.Forms.TextBox textBox_temp8_offset;
        /// <summary>
        /// A separate current channel with its own _calib box, value box, button and label, outside
        /// the cur1 to cur3 numbering.
        /// </summary>
        public System.Windows.Forms.TextBox textBox_SpecialCurCalib;
        public System.Windows.Forms.TextBox textBox_SpecialCur;
        public System.Windows.Forms.Button button_SpecialCurCalib;
        public System.Windows.Forms.Label label_SpecialCur;
        /// <summary>
        /// These four buttons form two on/off pairs, for factory test and limit current. Like
        /// textBox_calib_password, they are private, so only this class can reach them.
        /// </summary>
        private System.Windows.Forms.Button button_FactoryTestON;
        private System.Windows.Forms.Button button_FactoryTestOFF;
        private System.Windows.Forms.Button button_LimitCurOFF;
        private System.Windows.Forms.Button button_LimitCurON;

        /// <summary>
        /// Each list is created where it is declared, so it is non-null from construction and stays
        /// empty until code adds items. Being public fields, other classes can replace a list or
        /// change its contents.
        /// </summary>
        public System.Collections.Generic.List<calib_control> ListCell = new List<calib_control>();
        public System.Collections.Generic.List<calib_control> ListTemp = new List<calib_control>();
        public System.Collections.Generic.List<calib_control> ListCurrent = new List<calib_control>();
        public System.Collections.Generic.List<calib_control> ListPack = new List<calib_control>();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// A public label, alone among the GPS controls that follow.
        /// </summary>
        public System.Windows.Forms.Label label1;
        /// <summary>
        /// A private combo box paired with public set and get buttons. Other classes can click or
        /// reach the buttons through the form but cannot read or change the combo box directly.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_GpsSwitch;
        public System.Windows.Forms.Button button_SetGpsSwitch;
        public System.Windows.Forms.Button button_GetGpsSwitch;
        /// <summary>
        /// Created with the parameterless constructor, so it is not added to the components
        /// container. A Windows Forms timer starts disabled with a 100 ms interval, raises Tick on
        /// the UI thread, and fires only after Start is called or Enabled is set.
        /// </summary>
        private System.Windows.Forms.Timer IntervalTimer = new System.Windows.Forms.Timer();
    }
}
