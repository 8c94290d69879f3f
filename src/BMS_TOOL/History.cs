/*
 * Static, process-wide state for parameter definitions and one shared measurement record.
 * InitHistoryParam fills two ordered lists of ParamDef entries, and each entry pairs a display
 * name with a unit and a conversion formula written in x. Value is left empty here. Nothing in
 * this class clears the lists, so an entry's position is its identity and calling InitHistoryParam
 * more than once appends a second copy of every entry. Data, the counters, the flags and the
 * 128-byte buffer hold shared state that other code reads and writes, with no logic of their own
 * here.
 */
using NPOI.SS.Formula;
using System;
using System.Collections.Generic;

namespace BMS_TOOL
{
    /// <summary>
    /// Every member is static, so one copy of each list, counter and buffer is shared by all
    /// callers in the process.
    /// </summary>
    public class History
    {        
        /// <summary>
        /// Appends 59 definitions to ListParam1 and 59 to ListParam2, in a fixed order. Code that
        /// pairs these entries with positional data depends on that order, so inserting, removing
        /// or reordering a line shifts every later entry. The method does not clear either list
        /// first, so a second call doubles both lists.
        /// </summary>
        public static void InitHistoryParam()
        {
            // An Algo of x*1 keeps the value unchanged, so x = 3650 stays 3650 in the mV unit
            // given here.
            ListParam1.Add(new ParamDef { Name = "单体过压告警", Unit = "mV", Algo = "x*1", });
            ListParam1.Add(new ParamDef { Name = "单体过压告警恢复", Unit = "mV", Algo = "x*1", });
            ListParam1.Add(new ParamDef { Name = "单体过压保护", Unit = "mV", Algo = "x*1", });
            ListParam1.Add(new ParamDef { Name = "单体过压保护恢复", Unit = "mV", Algo = "x*1", });
            // Delay entries use a divisor instead of a multiplier: read as arithmetic, x/2 turns x
            // = 10 into 5 S.
            ListParam1.Add(new ParamDef { Name = "单体过压保护延时", Unit = "S", Algo = "x/2", });
            ListParam1.Add(new ParamDef { Name = "单体欠压告警", Unit = "mV", Algo = "x*1", });
            ListParam1.Add(new ParamDef { Name = "单体欠压告警恢复", Unit = "mV", Algo = "x*1", });
            ListParam1.Add(new ParamDef { Name = "单体欠压保护", Unit = "mV", Algo = "x*1", });
            ListParam1.Add(new ParamDef { Name = "单体欠压保护恢复", Unit = "mV", Algo = "x*1", });
            ListParam1.Add(new ParamDef { Name = "单体欠压保护延时", Unit = "S", Algo = "x/2", });
            // Read as arithmetic, x/100 scales by a hundredth, so x = 5120 becomes 51.2 in the
            // unit V given here.
            ListParam1.Add(new ParamDef { Name = "总压过压告警", Unit = "V", Algo = "x/100", });
            ListParam1.Add(new ParamDef { Name = "总压过压告警恢复", Unit = "V", Algo = "x/100", });
            ListParam1.Add(new ParamDef { Name = "总压过压保护", Unit = "V", Algo = "x/100", });
            ListParam1.Add(new ParamDef { Name = "总压过压保护恢复", Unit = "V", Algo = "x/100", });
            ListParam1.Add(new ParamDef { Name = "总压过压保护延时", Unit = "S", Algo = "x/2", });
            ListParam1.Add(new ParamDef { Name = "总压欠压告警", Unit = "V", Algo = "x/100", });
            ListParam1.Add(new ParamDef { Name = "总压欠压告警恢复", Unit = "V", Algo = "x/100", });
            ListParam1.Add(new ParamDef { Name = "总压欠压保护", Unit = "V", Algo = "x/100", });
            ListParam1.Add(new ParamDef { Name = "总压欠压保护恢复", Unit = "V", Algo = "x/100", });
            ListParam1.Add(new ParamDef { Name = "总压欠压保护延时", Unit = "S", Algo = "x/2", });
            ListParam1.Add(new ParamDef { Name = "充电过流告警", Unit = "A", Algo = "x/100", });
            ListParam1.Add(new ParamDef { Name = "充电过流告警恢复", Unit = "A", Algo = "x/100", });
            ListParam1.Add(new ParamDef { Name = "充电过流保护", Unit = "A", Algo = "x/100", });
            // The current-protection delays divide by 4 instead of 2, so x = 10 gives 2.5 S rather
            // than 5 S.
            ListParam1.Add(new ParamDef { Name = "充电过流保护延时", Unit = "S", Algo = "x/4", });
            ListParam1.Add(new ParamDef { Name = "放电过流告警", Unit = "A", Algo = "x/100", });
            ListParam1.Add(new ParamDef { Name = "放电过流告警恢复", Unit = "A", Algo = "x/100", });
            ListParam1.Add(new ParamDef { Name = "放电过流保护", Unit = "A", Algo = "x/100", });
            ListParam1.Add(new ParamDef { Name = "放电过流保护延时", Unit = "S", Algo = "x/4", });
            // Temperature entries subtract an offset and then divide by ten. For example, x = 2981
            // gives (2981 - 2731)/10 = 25 ℃, and any x below 2731 gives a negative temperature.
            ListParam1.Add(new ParamDef { Name = "充电低温告警", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "充电低温告警恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "充电低温保护", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "充电低温保护恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "充电低温保护延时", Unit = "S", Algo = "x/2", });
            ListParam1.Add(new ParamDef { Name = "充电高温告警", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "充电高温告警恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "充电高温保护", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "充电高温保护恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "充电高温保护延时", Unit = "S", Algo = "x/2", });
            ListParam1.Add(new ParamDef { Name = "放电低温告警", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "放电低温告警恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "放电低温保护", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "放电低温保护恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "放电低温保护延时", Unit = "S", Algo = "x/2", });
            ListParam1.Add(new ParamDef { Name = "放电高温告警", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "放电高温告警恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "放电高温保护", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "放电高温保护恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "放电高温保护延时", Unit = "S", Algo = "x/2", });
            ListParam1.Add(new ParamDef { Name = "环境低温告警", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "环境低温告警恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "环境低温保护", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "环境低温保护恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "环境低温保护延时", Unit = "S", Algo = "x/2", });
            ListParam1.Add(new ParamDef { Name = "环境高温告警", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "环境高温告警恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "环境高温保护", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "环境高温保护恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam1.Add(new ParamDef { Name = "环境高温保护延时", Unit = "S", Algo = "x/2", });
            // This is the last entry added to ListParam1. All entries from here on go to
            // ListParam2.
            ListParam1.Add(new ParamDef { Name = "静置休眠延时", Unit = "Min", Algo = "x*1", });
            // ListParam2 starts here. Its index 0 is this entry, not a continuation of
            // ListParam1's numbering.
            ListParam2.Add(new ParamDef { Name = "MOS高温告警", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam2.Add(new ParamDef { Name = "MOS高温告警恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam2.Add(new ParamDef { Name = "MOS高温保护", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam2.Add(new ParamDef { Name = "MOS高温保护恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam2.Add(new ParamDef { Name = "MOS高温保护延时", Unit = "S", Algo = "x/2", });
            ListParam2.Add(new ParamDef { Name = "均衡高温告警", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam2.Add(new ParamDef { Name = "均衡高温告警恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam2.Add(new ParamDef { Name = "均衡高温保护", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam2.Add(new ParamDef { Name = "均衡高温保护恢复", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam2.Add(new ParamDef { Name = "均衡高温保护延时", Unit = "S", Algo = "x/2", });
            ListParam2.Add(new ParamDef { Name = "均衡开启电压", Unit = "mV", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "均衡关闭电压", Unit = "mV", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "均衡开启压差", Unit = "mV", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "均衡关闭压差", Unit = "mV", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "充电MOS失效单体电压", Unit = "mV", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "放电MOS失效单体电压", Unit = "mV", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "充电MOS失效总压", Unit = "V", Algo = "x/100", });
            ListParam2.Add(new ParamDef { Name = "放电MOS失效总压", Unit = "V", Algo = "x/100", });
            // The unit here is V while the Algo is x*1. Unlike the other V entries, which divide
            // by 100, no scaling is applied, so x is taken as is.
            ListParam2.Add(new ParamDef { Name = "电芯失效压差", Unit = "V", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "电芯失效压差恢复", Unit = "V", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "放电保护释放间隔", Unit = "S", Algo = "x*1", });
            // An empty Unit marks a plain count. The formula still exists and leaves x unchanged.
            ListParam2.Add(new ParamDef { Name = "放电保护自恢复次数", Unit = "", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "充电保护释放间隔", Unit = "S", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "充电保护自恢复次数", Unit = "", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "短路保护自恢复间隔", Unit = "Min", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "短路保护自恢复次数", Unit = "", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "加热膜开启温度", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam2.Add(new ParamDef { Name = "加热膜关闭温度", Unit = "℃", Algo = "(x - 2731)/10", });
            ListParam2.Add(new ParamDef { Name = "加热膜充电开启电压", Unit = "V", Algo = "x/100", });
            ListParam2.Add(new ParamDef { Name = "智能间歇充电SOC", Unit = "%", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "低容量SOC告警", Unit = "%", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "低容量SOC告警恢复", Unit = "%", Algo = "x*1", });
            // The capacity entries use x/100, so x = 10000 reads as 100 in the AH unit given.
            ListParam2.Add(new ParamDef { Name = "电池设计容量", Unit = "AH", Algo = "x/100", });
            ListParam2.Add(new ParamDef { Name = "电池显示剩余容量", Unit = "AH", Algo = "x/100", });
            ListParam2.Add(new ParamDef { Name = "电池显示真实容量", Unit = "AH", Algo = "x/100", });
            ListParam2.Add(new ParamDef { Name = "电池满充容量", Unit = "AH", Algo = "x/100", });
            ListParam2.Add(new ParamDef { Name = "对比容量", Unit = "AH", Algo = "x/100", });
            ListParam2.Add(new ParamDef { Name = "电池自放电电流", Unit = "mA", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "放电二级过流保护", Unit = "A", Algo = "x/100", });
            ListParam2.Add(new ParamDef { Name = "放电二级过流保护延时", Unit = "S", Algo = "x/4", });
            ListParam2.Add(new ParamDef { Name = "充电二级过流保护", Unit = "A", Algo = "x/100", });
            ListParam2.Add(new ParamDef { Name = "充电二级过流保护延时", Unit = "S", Algo = "x/4", });
            ListParam2.Add(new ParamDef { Name = "历史纪录间隔", Unit = "S", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "线阻", Unit = "", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "掉电复位次数", Unit = "", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "循环次数", Unit = "", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "短路保护次数", Unit = "", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "温度保护次数", Unit = "", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "过流保护次数", Unit = "", Algo = "x*1", });
            ListParam2.Add(new ParamDef { Name = "过放保护次数", Unit = "", Algo = "x*1", });
            // This is the last entry with a formula. The eight entries added after it, under the
            // 特殊处理 marker, have empty Algo and Unit, so they carry no conversion in this table.
            ListParam2.Add(new ParamDef { Name = "过充保护次数", Unit = "", Algo = "x*1", });

            //特殊处理
            ListParam2.Add(new ParamDef { Name = "NTC配置", Unit = "", Algo = "", });
            ListParam2.Add(new ParamDef { Name = "CELL配置", Unit = "", Algo = "", });
            ListParam2.Add(new ParamDef { Name = "功能配置1", Unit = "", Algo = "", });
            ListParam2.Add(new ParamDef { Name = "功能配置2", Unit = "", Algo = "", });
            ListParam2.Add(new ParamDef { Name = "保护配置1", Unit = "", Algo = "", });
            ListParam2.Add(new ParamDef { Name = "保护配置2", Unit = "", Algo = "", });
            ListParam2.Add(new ParamDef { Name = "告警配置1", Unit = "", Algo = "", });
            ListParam2.Add(new ParamDef { Name = "告警配置2", Unit = "", Algo = "", });

        }

        /// <summary>
        /// One parameter's descriptor. Name, Unit and Algo are set once by InitHistoryParam, and
        /// Value is left for other code to fill.
        /// </summary>
        public class ParamDef
        {
            /// <summary>
            /// All four fields start as empty strings rather than null, so an entry that was never
            /// filled still reads as "" instead of null.
            /// </summary>
            public string Name = "";
            /// <summary>
            /// This field holds a formula as text written in terms of x. It is empty for the
            /// entries that are meant to be handled separately.
            /// </summary>
            public string Algo = "";
            public string Unit = "";
            /// <summary>
            /// InitHistoryParam never sets this field, so it stays "" until other code writes it.
            /// </summary>
            public string Value = "";
        }
        /// <summary>
        /// This flag starts false. No code in this class changes it.
        /// </summary>
        public static bool IsParam = false;
        public static string Version = "";
        /// <summary>
        /// These lists are created at type initialization and start empty. They hold entries only
        /// after InitHistoryParam has run.
        /// </summary>
        public static List<ParamDef> ListParam1 = new List<ParamDef>();
        public static List<ParamDef> ListParam2 = new List<ParamDef>();
   
        /// <summary>
        /// A single snapshot of readings. Every field is public and mutable, and array fields are
        /// allocated fresh for each instance.
        /// </summary>
        public class uData
        {
            /// <summary>
            /// new DateTime() equals DateTime.MinValue, so a record that is never stamped keeps
            /// that value.
            /// </summary>
            public DateTime Time= new DateTime();  
            /// <summary>
            /// This field and the other uninitialized string fields start as null, whereas
            /// WarningLevel starts as "".
            /// </summary>
            public string Mode;
            public double Cur;
            public double PackVolt;
            public double Rcap;
            public double Dcap;
            public int Soc;
            public int Soh;
            public double SOE;
            public int ChgCnt;
            public int DsgCnt;
            public int ChgDepth;
            public int DsgDepth;
            public int Mileage;
            public int TriggerParam;
            public double BackupVol;
            public double BackupCur;
            public double TotalChargingCapacity;
            public double TotalDischargingCapacity;
            public double TotalChargedEnergy;
            public double TotalDischargedEnergy;
            public int VoltMin;
            public int VoltMax;
            public int VoltDif;
            public int Cycle;
            public double FCC = 0;
            public double DrivingVol;
            public string WarningLevel = "";
            /// <summary>
            /// This array has exactly 9 slots. Writing at index 9 or above throws
            /// IndexOutOfRangeException.
            /// </summary>
            public double[] Temp = new double[9];
            public StatusType State = new StatusType();
            /// <summary>
            /// This array holds up to 32 values per record. An index of 32 or above throws.
            /// </summary>
            public int[] CellVolt = new int[32];
            /// <summary>
            /// This array holds up to 8 values, which is separate from the 9-slot Temp array and
            /// from the three single-value temperatures below.
            /// </summary>
            public double[] CellTemp = new double[8];
            public double EnvTemp = 0;
            public double MosTemp = 0;
            public double IntTemp = 0;
        }

        /// <summary>
        /// The one shared record. Callers that change its fields affect every other reader, because
        /// no copy is made here.
        /// </summary>
        public static uData Data = new uData();

        /// <summary>
        /// These counters start at 0, and no code in this class changes them.
        /// </summary>
        public static int WarnningNum = 0;
        public static int RunningNum = 0;

        public static int CasRecordNum = 0;


        /// <summary>
        /// A fixed 128-byte buffer. Because it is static, its contents persist between uses until
        /// overwritten, and any index of 128 or more throws.
        /// </summary>
        public static byte[] ParamArray=new byte[128];
        /// <summary>
        /// This index starts at 0 and is not bounded against ParamArray's length anywhere in this
        /// class.
        /// </summary>
        public static int ParamIndex = 0;
    }
}
