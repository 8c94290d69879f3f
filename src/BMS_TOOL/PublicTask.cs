/*
 * Keeps static flags shared across the tool for upgrade, monitoring, history and parallel-address
 * state, picks a folder for saved data, and rescales controls against their parent's design size.
 * SetSize and SetLocation depend on colon-separated Tag strings. The parent's Tag starts with its
 * design width and height, and the control's Tag holds design width, height, x and y in that
 * order. SysInfoPath stays empty until Init runs.
 */
using System;

namespace BMS_TOOL
{
    public class PublicTask
    {
        /// <summary>
        /// 是否显示传输文件包地址栏
        /// </summary>
        public static bool IsShowOtaPackAddr = false;
        /// <summary>
        /// 是否在传输文件时进行了地址过滤选择
        /// </summary>
        public static bool IsSelectOtaPackAddr = false;
        /// <summary>
        /// 被选择的地址
        /// </summary>
        public static int SelectOtaPackAddr = 0;

        /// <summary>
        /// 是否正在升级并联，如果升级并联，则不会做并联信息读取
        /// </summary>
        public static bool IsUpdataParallel = false;

        public static bool IsUpdataDtuDebug = false;
        /// <summary>
        /// 升级并联时的地址
        /// </summary>
        public static int UpdataParallelAddr = 0;

        /// <summary>
        /// 系统信息保存路径
        /// </summary>
        public static string SysInfoPath = "";

        /// <summary>
        /// Scales a design size by the ratio of the parent's current size to its design size, then
        /// writes the design values back into Tag so later rescaling starts from them. Example:
        /// with a parent Tag of "800:600" and a parent width of 1600, a width of 100 gives
        /// 1600*100/800 = 200 pixels. Integer division truncates the result, and a design dimension
        /// of zero throws.
        /// </summary>
        public static void SetSize(System.Windows.Forms.Control control, int width, int height)
        {
            // Nothing changes unless both tags are set, and the control needs a parent, otherwise
            // reading Parent.Tag throws.
            if (control.Parent.Tag != null && control.Tag != null)
            {
                //保存了父容器初始的宽高数据
                string[] arr = control.Parent.Tag.ToString().Split(new[] { ':' });
                int wid = Convert.ToInt32(arr[0]);
                int hei = Convert.ToInt32(arr[1]);
                //计算实际宽度
                int os_wid = control.Parent.Width * width / wid;
                int os_hei = control.Parent.Height * height / hei;
                control.Size = new System.Drawing.Size(os_wid, os_hei);
                //设置控件宽高保存
                string[] arr2 = control.Tag.ToString().Split(new[] { ':' });
                // Only the first two fields are replaced; the location fields and any fields after
                // them are kept unchanged.
                arr2[0] = width.ToString();
                arr2[1] = height.ToString();
                string str2 = "";
                for (int i = 0; i < arr2.Length; i++)
                {
                    str2 += arr2[i] + ":";
                }
                // Removes the trailing colon that the loop adds after the last field.
                control.Tag = str2.Substring(0, str2.Length - 1);
            }
        }

        /// <summary>
        /// Uses the same scaling as SetSize, applied to position: x uses the width ratio and y uses
        /// the height ratio. The control's Tag must have at least four fields, or writing index 2
        /// or 3 throws.
        /// </summary>
        public static void SetLocation(System.Windows.Forms.Control control, int x, int y)
        {
            if (control.Parent.Tag != null && control.Tag != null)
            {
                //保存了父容器初始的宽高数据
                string[] arr = control.Parent.Tag.ToString().Split(new[] { ':' });
                int wid = Convert.ToInt32(arr[0]);
                int hei = Convert.ToInt32(arr[1]);
                //计算实际位置xy
                int os_wid = control.Parent.Width * x / wid;
                int os_hei = control.Parent.Height * y / hei;
                control.Location = new System.Drawing.Point(os_wid, os_hei);
                //设置控件XY保存
                string[] arr2 = control.Tag.ToString().Split(new[] { ':' });
                arr2[2] = x.ToString();
                arr2[3] = y.ToString();
                string str2 = "";
                for (int i = 0; i < arr2.Length; i++)
                {
                    str2 += arr2[i] + ":";
                }
                control.Tag = str2.Substring(0, str2.Length - 1);
            }
        }

        public static bool IsBmsUpgrade = false;

        public static bool IsHistoryReading = false;

        public static bool IsStopMonitorBMS = false;

        public static bool IsStopMonitorDTU = false;

        public static bool IsSelectUpgrade = false;

        public static void Init()
        {
            //获取系统信息保存路径
            string path = "";
            // Uses drive D when it exists and otherwise falls back to drive C.
            if (!System.IO.Directory.Exists("D:\\"))
            {
                path = "C:\\BMS测试数据，勿删";
            }
            else
            {
                path = "D:\\BMS测试数据，勿删";
            }
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            SysInfoPath = path;
        }

        /// <summary>
        /// 是否正在监控BMS
        /// </summary>
        public static bool IsStartMonitor = false;

        /// <summary>
        /// 是否要读取并联数据
        /// </summary>
        public static bool IsGetParallelData = false;

        /// <summary>
        /// 是否正在升级板子地址
        /// </summary>
        public static bool IsUpdataBmsAddr = false;

        /// <summary>
        /// 是否正在升级陀螺仪版本
        /// </summary>
        public static bool IsUpdataGyro = false;
    }
}
