/*
 * Keeps the hardware test state in static members shared across the program: a list of test items
 * looked up by name, one set of test limits and options, and one record of BMS readings. The item
 * list starts empty and the limits start at their field defaults. Init must run before the members
 * of any cell temperature entry are used, because the array of eight cell temperature slots starts
 * out holding null references.
 */
using System;
using System.Collections.Generic;

namespace BMS_TOOL
{
    public class HdTestData
    {
        /// <summary>
        /// One test item; a new item defaults to being tested (IsTest true) but not yet run or
        /// passed, with empty strings rather than null in its text fields.
        /// </summary>
        public class HdTestInfo
        {
           public string  Name="";
            public bool IsTest = true;
            public bool IsOk = false;
            public bool IsHasTest = false;
            public int Index = 0;
            public string Item = "";
            public string Standards = "";
            public string Result = "";
            public string ErrorInfo = "";
        }

        /// <summary>
        /// Shared by all callers; HdTestItem searches it in list order, so when two items share a
        /// Name the earlier one wins.
        /// </summary>
        public static List<HdTestInfo> ListHdTestItem=new List<HdTestInfo>();

        /// <summary>
        /// Linear search by exact, case-sensitive Name; returns null when no item matches or the
        /// list is empty, so callers must check the result before using it.
        /// </summary>
        public static HdTestInfo HdTestItem(string item) 
        {
            for (int i = 0; i < ListHdTestItem.Count; i++)
            {
                if (ListHdTestItem[i].Name==item)
                {
                    return ListHdTestItem[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Groups test limits and options in one object; strings without an initializer are null
        /// until set, while the later ones default to empty strings.
        /// </summary>
        public class TestStandardsClass 
        {
            //初始化条件
            public string BatIdPrefix;
            public string BatSnPrefix;
            public int BatIdLen;
            public int BatSnLen;

            public double DesignCap;
            public int CellNum;
            public double SocMin;
            public double SocMax;
            public double SohMin;
            public double SohMax;
            public double PackVolMin;
            public double PackVolMax;
            public double CellTempMin;
            public double CellTempMax;
            public double EnvTempMin;
            public double EnvTempMax;
            public double MosTempMin;
            public double MosTempMax;
            public int NowVolDif;
            public int HisVolDif;
            public double DifTemp;
            public int CycleMin;
            public int CycleMax;
            public int Signal;
            public string BmsSoftVersion;
            public string DtuSoftVersion;
            public string DtuIp;
            public string TestControler;
            public int TestNum;
            public string BmsSn1;
            //数据占用与便准下发
            public int IsdnProtocolIndex;
            public int BatIdDateDiff;
            public double LongitudeMax;
            public double LongitudeMin;
            public double LatitudeMax;
            public double LatitudeMin;
            public bool FuncChgMatching;
            public bool FuncStaticSleep;
            public bool FuncArcProtect;
            public bool FuncSocProtect;
            public bool FuncFactoryPattern;
            public bool FuncAntiTheft;
            public bool FuncDsgMatching;
            public string SetFunction;

            public bool IsFactoryMode;

            public string Province;
            public string City;
            public string Area;
            public string AreaOther;


            public string HelloHardwareVersion;
            public string HelloSoftwareVersion;
            public bool IsAutoTest = false;
            public string BatID = "";
            public string BatSN = "";

            public string Code = "";

            public string Vendorld = "";
            public string BatInfo = "";

            public string BrivaDorMode="";
            public string ShipmentPlanCode="";

            public string WorkOrderNumber = "";
    public string MesFilePath;
        }


        /// <summary>
        /// Single shared instance of the limits, created before the class is first used; replacing
        /// it swaps the limits for every reader.
        /// </summary>
        public static TestStandardsClass Standrds = new TestStandardsClass();

        public class BmsDataClass
        {
            public DateTime StartTime = new DateTime();
            public DateTime EndTime = new DateTime();
            public double TestTime;
            public string BmsStatus;
            public string BmsSoftVersion;
            public string BmsHardVersion;
            public string DtuSoftVersion;
            public string IMEI;
            public string ICCID;
            public string IMSI;
            public int Signal;
            public string LocationForGPS;
            public string T_SmartConnect;
            public string PlatformConnect;
            public string BluState;

            public string BatId;

            /// <summary>
            /// Vol always has 32 slots that start at 0, independent of Num, so a count above 32
            /// cannot be stored without replacing the array.
            /// </summary>
            public class CellType
            {
                public int Num = 0;
                public int MaxVol = 0;
                public int MinVol = 0;
                public int MaxVolIndex = 0;
                public int MinVolIndex = 0;
                public int DifVol = 0;
                public Int32[] Vol = new Int32[32];
            }
            public CellType Cell = new CellType();

            /// <summary>
            /// CellTemp has 8 slots whose elements start null, while BalTemp, MosTemp, EnvTemp and
            /// IntTemp are created together with the object.
            /// </summary>
            public class TempType
            {
                public class TempType1
                {
                    public bool IsValid = false;
                    public double Value = 0;
                    public double Offset = 0;
                }
              public double MaxTemp = 0;
                public double MinTemp = 0;
                public double DifTemp = 0;
                public TempType1[] CellTemp = new TempType1[8];
                public TempType1 BalTemp = new TempType1();
                public TempType1 MosTemp = new TempType1();
                public TempType1 EnvTemp = new TempType1();
                public TempType1 IntTemp = new TempType1();
            }
            public TempType Temp = new TempType();

            public double PackVol = 0;
            public double PackCur = 0;
            public double RCap = 0;
            public double FullCap = 0;
            public double DesignCap = 0;
            public int Cycle = 0;
            public double Soc = 0;
            public double Soh = 0;
            public double Soe = 0;
            public int HisVolDif;
            public string LedState;
            public string BmsSn1;

            public string ModuleId;

            public string SystemTime;

            public string BuzzerState;
            public double Longitude;
            public double Latitude;
        }
        /// <summary>
        /// Single shared reading record; its nested Cell and Temp objects are created with it, but
        /// the cell temperature entries inside Temp are not.
        /// </summary>
        public static BmsDataClass BmsData = new BmsDataClass();


    /// <summary>
    /// Fills every CellTemp slot with a fresh entry (IsValid false, Value 0) and replaces EnvTemp
    /// and MosTemp, discarding their earlier values; BalTemp, IntTemp and all other fields keep
    /// what they held, so calling it again resets the record only in part.
    /// </summary>
    public static void Init()
    {
        for(int i = 0; i < BmsData.Temp.CellTemp.Length; i++)
        {
            BmsData.Temp.CellTemp[i] = new BmsDataClass.TempType.TempType1();
        }

        BmsData.Temp.EnvTemp = new BmsDataClass.TempType.TempType1();
        BmsData.Temp.MosTemp = new BmsDataClass.TempType.TempType1();
    }
        
    }

}
