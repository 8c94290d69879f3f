using System.Collections.Generic;

namespace BMS_TOOL.科信
{
    /// <summary>
    /// 老化状态与老化数据（老化中由 Form_CymeRix 的页面线程读取各包填充）
    /// </summary>
    public static class Aging
    {
        /// <summary>
        /// 是否正在老化
        /// </summary>
        public static bool IsAging = false;

        /// <summary>
        /// 老化数据，每块电池一项
        /// </summary>
        public static List<AgingData> listAgingData = new List<AgingData>();

        /// <summary>
        /// 清空老化数据
        /// </summary>
        public static void Init()
        {
            listAgingData.Clear();
        }
    }

    /// <summary>
    /// 单块电池的老化数据
    /// </summary>
    public class AgingData
    {
        public string BatId;
        public string BmsSn;
        public string SoftVer;
        public string HardVer;
        public string StartTime;
        public string StopTime;
        public string Result;
        public string ProductionDate;
        /// <summary>
        /// 充电动态压差(mV)
        /// </summary>
        public int ChgDynPreDiff;
        /// <summary>
        /// 放电动态压差(mV)
        /// </summary>
        public int DsgDynPreDiff;
        public double PackVol;
        public double Soc;
        public double TempDelta;
    }
}
