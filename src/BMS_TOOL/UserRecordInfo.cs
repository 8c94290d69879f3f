/*
 * Holds the usage records read from a battery: the record count the battery reports and a list of
 * entries, each with index, event, time, BMS serial and DTU IMEI.
 */
using System.Collections.Generic;

namespace BMS_TOOL
{
    /// <summary>
    /// 电池使用记录（生产、断电、DTU更换、返工）
    /// </summary>
    public static class UserRecordInfo
    {
        public class UserRecordType
        {
            public int Index;
            public string Event = "";
            public string Time = "";
            public string BmsSn = "";
            public string DtuImei = "";
        }

        /// <summary>
        /// 电池上报的记录条数
        /// </summary>
        public static int RecordNum = 0;

        public static List<UserRecordType> ListUserRecord = new List<UserRecordType>();
    }
}
