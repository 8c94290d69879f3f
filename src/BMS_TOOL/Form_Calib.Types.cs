/*
 * Holds the data types for the calibration form: a per-item record that pairs a numeric address
 * and name with its own label, three text boxes, a button and a fetched-data string, and a class
 * of static flags and indexes held at class level rather than per object.
 */
using System;
using System.Windows.Forms;

namespace BMS_TOOL
{
    public partial class Form_Calib : Form
    {
        /// <summary>
        /// Each instance constructs its own Label, TextBoxes and Button, so no two items share a
        /// control.
        /// </summary>
        public class calib_control
        {
            public int addr;
            public String name = "";
            public Label label_item = new Label();
            public TextBox textBox_get = new TextBox();
            public TextBox textBox_set = new TextBox();
            public TextBox textBox_offset = new TextBox();
            public Button button_set = new Button();
            /// <summary>
            /// Starts as an empty string, not null.
            /// </summary>
            public String get_data = "";
        }

        /// <summary>
        /// Every field is static, so the flags are shared by all Form_Calib instances and creating
        /// a Task leaves them unchanged.
        /// </summary>
        public class Task
        {
            public Task()
            {

            }
            public static bool IsCalibCellVol = false;
            /// <summary>
            /// Index paired with IsCalibCellVol; both start at zero.
            /// </summary>
            public static int CalibCellIndex = 0;

            public static bool IsCalibPackVol = false;

            public static bool IsCalibTemp = false;
            public static int CalibTempIndex = 0;

            public static bool IsCalibCur = false;
            public static int CalibCurIndex = 0;

            public static bool IsCalibAllVol = false;

            public static bool IsFactorySetting = false;

            public static bool IsTime2S = false;
            public static bool IsPassword = false;

            public static bool IsCloseDtuPower = false;
            public static bool IsOpenDtuPower = false;

            public static bool IsCalibMileage = false;

            public static bool IsGetGpsSwitch = false;

            public static bool IsGpsSwitchOpen = false;

            public static bool IsSetGpsSwitch = false;

            public static bool IsCalibSpecialCur = false;

            public static bool IsFactoryTestON = false;
            public static bool IsFactoryTestOFF = false;

            public static bool IsLimitCurON = false;
            public static bool IsLimitCurOFF = false;
        }
    }
}
