/*
 * Holds live battery data as process-wide static state: a 256-slot array of per-address pack
 * records, one parallel summary, ten peak records and a function-configuration record. The static
 * constructor runs Init on first use of the class, so the arrays are never null. Init swaps in new
 * objects, so any reference a caller kept to an old pack or sub-record stops tracking the data
 * afterwards. Pages such as calibration fetch a pack with Pack[PackAddr] and read it. Temperature
 * items become valid only through SetNtcConfig; until it runs for an address, that pack's
 * temperatures stay invalid and are hidden.
 */
using System;

namespace BMS_TOOL
{
    /// <summary>
    /// BMS实时数据（由Protocol填充，界面读取）
    /// </summary>
    public static class BmsData
    {
        #region 常量
        /// <summary>
        /// 包地址个数（地址为一个字节：0~255，含广播地址0xFF）
        /// </summary>
        public const int PACK_NUM = 256;
        /// <summary>
        /// 最大电芯个数
        /// </summary>
        public const int CELL_NUM = 32;
        /// <summary>
        /// 电芯温度个数
        /// </summary>
        public const int CELL_TEMP_NUM = 8;
        #endregion

        #region 类型定义
        /// <summary>
        /// 温度项
        /// </summary>
        public class TempItem
        {
            /// <summary>
            /// 是否有效（仅由SetNtcConfig设置）
            /// </summary>
            public bool IsValid = false;
            public double Value = 0;
            /// <summary>
            /// 校准偏移
            /// </summary>
            public double Offset = 0;
        }

        /// <summary>
        /// 电芯数据
        /// </summary>
        public class CellType
        {
            /// <summary>
            /// Count of cells in use. The calibration page enables only rows whose index is below
            /// Num, so Vol and Offset entries at or beyond it are shown as disabled rows.
            /// </summary>
            public int Num = 0;
            /// <summary>
            /// 电芯电压(mV)，固定32个
            /// </summary>
            public int[] Vol = new int[CELL_NUM];
            public int MaxVol = 0;
            public int MinVol = 0;
            /// <summary>
            /// 最高/最低电压电芯序号（从1开始）
            /// </summary>
            public int MaxVolIndex = 0;
            public int MinVolIndex = 0;
            public int DifVol = 0;
            /// <summary>
            /// 电芯电压校准偏移
            /// </summary>
            public int[] Offset = new int[CELL_NUM];
            /// <summary>
            /// 均衡
            /// </summary>
            public bool[] IsBal = new bool[CELL_NUM];
            /// <summary>
            /// 故障
            /// </summary>
            public bool[] IsErr = new bool[CELL_NUM];
            /// <summary>
            /// 过压告警
            /// </summary>
            public bool[] IsOVA = new bool[CELL_NUM];
            /// <summary>
            /// 过压保护
            /// </summary>
            public bool[] IsOVP = new bool[CELL_NUM];
            /// <summary>
            /// 欠压告警
            /// </summary>
            public bool[] IsUVA = new bool[CELL_NUM];
            /// <summary>
            /// 欠压保护
            /// </summary>
            public bool[] IsUVP = new bool[CELL_NUM];
        }

        /// <summary>
        /// 温度数据
        /// </summary>
        public class TempType
        {
            /// <summary>
            /// 电芯温度1~8
            /// </summary>
            public TempItem[] CellTemp = new TempItem[CELL_TEMP_NUM];
            /// <summary>
            /// 均衡温度
            /// </summary>
            public TempItem BalTemp = new TempItem();
            /// <summary>
            /// 环境温度
            /// </summary>
            public TempItem EnvTemp = new TempItem();
            /// <summary>
            /// 接口温度
            /// </summary>
            public TempItem IntTemp = new TempItem();
            /// <summary>
            /// MOS温度
            /// </summary>
            public TempItem MosTemp = new TempItem();
            /// <summary>
            /// 3.3V处温度
            /// </summary>
            public TempItem T33Temp = new TempItem();
            /// <summary>
            /// 有效电芯温度中的最高/最低值
            /// </summary>
            public double MaxTemp = 0;
            /// <summary>
            /// The comment above covers both MaxTemp and MinTemp; no code in this class computes
            /// them.
            /// </summary>
            public double MinTemp = 0;

            /// <summary>
            /// A new array of a reference type holds nulls, so each of the eight slots is filled
            /// here. Without this, the IsValid writes in SetNtcConfig and the reads on the
            /// calibration page would throw NullReferenceException.
            /// </summary>
            public TempType()
            {
                for (int i = 0; i < CellTemp.Length; i++)
                {
                    CellTemp[i] = new TempItem();
                }
            }
        }

        /// <summary>
        /// 网络设置
        /// </summary>
        public class NetworkType
        {
            /// <summary>
            /// The IP, subnet and gateway are four bytes each, one per dotted-decimal part; the MAC
            /// is six bytes.
            /// </summary>
            public byte[] NetworkIp = new byte[4];
            public byte[] NetworkSub = new byte[4];
            public byte[] NetworkGate = new byte[4];
            public byte[] NetworkMac = new byte[6];
            /// <summary>
            /// 上位机IP
            /// </summary>
            public byte[] RemoteIp = new byte[4];
            /// <summary>
            /// 用户名、密码（各最多20字节）
            /// </summary>
            public string UserName = "";
            public string Password = "";
        }

        /// <summary>
        /// 单个电池包数据
        /// </summary>
        public class PackType
        {
            /// <summary>
            /// 状态、告警、保护、故障
            /// </summary>
            public StatusType State = new StatusType();
            /// <summary>
            /// Each pack gets its own status, cell, temperature and network objects, so no two
            /// addresses share a sub-record.
            /// </summary>
            public CellType Cell = new CellType();
            public TempType Temp = new TempType();
            public NetworkType Network = new NetworkType();

            #region 模拟量
            public double PackVol = 0;
            public double PackCur = 0;
            public double RCap = 0;
            public double FullCap = 0;
            public double DesignCap = 0;
            public double Soc = 0;
            public double Soh = 0;
            public double Soe = 0;
            public int Sop = 0;
            public int Cycle = 0;
            public double BackupCur = 0;
            public double DsgLimitCur = 0;
            public double PowerDissipation = 0;
            /// <summary>
            /// 预放电时间
            /// </summary>
            public int PreDsgTime = 0;
            /// <summary>
            /// 总压校准偏移
            /// </summary>
            public double PackOffset = 0;
            public double Volt33V = 0;
            public double VoltB = 0;
            public double VoltC = 0;
            public double VoltP = 0;
            /// <summary>
            /// 累计充放电容量(Ah)、能量(kWh)
            /// </summary>
            public double ChgCapSum = 0;
            public double DsgCapSum = 0;
            public double ChgEnergySum = 0;
            public double DsgEnergySum = 0;
            /// <summary>
            /// 导线内阻
            /// </summary>
            public int WireResistanceIndex = 0;
            public double WireResistanceValue = 0;
            #endregion

            #region 防盗
            public bool ComBurglarAlarmFunc = false;
            public int ComBurglarAlarmTime = 0;
            public bool GroyBurglarFunc = false;
            public bool GroyBurglarChgMode = false;
            public int GroyBurglarChgTime = 0;
            public int GroyBurglarLockTime = 0;
            public string GroyAngle = "";
            #endregion

            #region 逆变器/一线通协议
            public bool IsNewInverterPortocol = false;
            public int InverterCanProtocol = 0;
            public int Inverter485Protocol = 0;
            /// <summary>
            /// The CAN and 485 tables have 128 flags each and the ISDN table has 64. An index
            /// outside these sizes throws IndexOutOfRangeException.
            /// </summary>
            public bool[] InverterCanTable = new bool[128];
            public bool[] Inverter485Table = new bool[128];
            public int IsdnProtocol = 0;
            public bool[] IsdnProtocolTable = new bool[64];
            #endregion

            /// <summary>
            /// 充电信息
            /// </summary>
            public string[] ChgInfoData = new string[12];
            /// <summary>
            /// DCDC获取的BMS状态（原始字节）
            /// </summary>
            public byte[] DcdcGetBmsState = new byte[6];
            public bool IsRtcError = false;

            #region 信息
            /// <summary>
            /// The information strings start as empty strings rather than null, so display code can
            /// show them before any read completes.
            /// </summary>
            public string BatId = "";
            public string BatVersion = "";
            public string BmsMcu = "";
            public string BmsSN1 = "";
            public string BmsSN2 = "";
            public string BootDate = "";
            public string BootPCB = "";
            public string BootTime = "";
            public string BootVer = "";
            public string ProtVer = "";
            public string FactoryName = "";
            public string Sensor = "";
            public string HardVersion = "";
            public string SoftVersion = "";
            public string HardVersionZaldatia = "";
            public string SoftVersionZaldatia = "";
            public string ProductCode = "";
            public string ProtocolVersion = "";
            public string ParamVersion = "";
            public string RunArea = "";
            public string RtcTime = "";
            public string SecretKey = "";
            public string strDtuGetBmsStatus = "";
            #endregion
        }

        /// <summary>
        /// 并联汇总数据
        /// </summary>
        public class ParallelDataType
        {
            public int Version = 0;
            public int ParallelNum = 0;
            public int ParalleOnlineNum = 0;
            public double PackVol = 0;
            public double PackCur = 0;
            public double DCap = 0;
            public double FullCap = 0;
            public double RCap = 0;
            public double Soc = 0;
            public double Soh = 0;
            public double ChgCurLimit = 0;
            public double ChgVolLimit = 0;
            public double DsgCurLimit = 0;
            public double DsgVolLimit = 0;
            public int CellVolMax = 0;
            public int CellVolMin = 0;
            /// <summary>
            /// 序号格式 "包--序号"
            /// </summary>
            public string CellVolMaxIndex = "";
            /// <summary>
            /// The minimum-cell index uses the same "pack--index" text format as CellVolMaxIndex,
            /// and so do the temperature index strings below.
            /// </summary>
            public string CellVolMinIndex = "";
            public double CellTempMax = 0;
            public double CellTempMin = 0;
            public string CellTempMaxIndex = "";
            public string CellTempMinIndex = "";
            public double EnvTempMax = 0;
            public double EnvTempMin = 0;
            public string EnvTempMaxIndex = "";
            public string EnvTempMinIndex = "";
            public double MosTempMax = 0;
            public double MosTempMin = 0;
            public string MosTempMaxIndex = "";
            public string MosTempMinIndex = "";
            public int CycleMax = 0;
            public int CycleAvg = 0;
            public bool IsChgEnable = false;
            public bool IsDsgEnable = false;
            public bool IsForceChgRequest = false;
            public bool IsFullChgRequest = false;
            public bool IsSystemProtect = false;
            public bool IsSystemFault = false;
        }

        /// <summary>
        /// 峰值记录
        /// </summary>
        public class PeakType
        {
            /// <summary>
            /// Pairs a peak value with its time, which is kept as display text rather than as a
            /// DateTime.
            /// </summary>
            public double Value = 0;
            public string Time = "";
        }

        /// <summary>
        /// 功能配置（参数110/111）
        /// </summary>
        public class FuncType
        {
            public int Word1 = 0;
            public int Word2 = 0;
            public bool IsChgMatching = false;
            public bool IsStaticSleep = false;
            public bool IsArcProtect = false;
            public bool IsSocProtect = false;
            public bool IsFactoryPattern = false;
            public bool IsLimitCur = false;
            public bool IsAntiTheft = false;
            public bool IsDsgMatching = false;
        }
        #endregion

        #region 数据
        /// <summary>
        /// BMS型号（Form1启动时按工程设置）
        /// </summary>
        public static EnumBmsMode BmsMode = EnumBmsMode.NONE;
        /// <summary>
        /// 型号检查结果
        /// </summary>
        public static string BmsModeError = "";
        public static string BmsParamVersion = "";
        /// <summary>
        /// 电池所属公司
        /// </summary>
        public static string CompanyName = "";
        /// <summary>
        /// 当前通讯的板子地址（默认1）
        /// </summary>
        public static int PackAddr = 1;
        /// <summary>
        /// 按地址索引的电池包数据
        /// </summary>
        public static PackType[] Pack;
        /// <summary>
        /// ParallelData, Peak and Func are replaced by Init just like Pack.
        /// </summary>
        public static ParallelDataType ParallelData;
        public static PeakType[] Peak;
        public static FuncType Func;
        #endregion

        /// <summary>
        /// 首次使用时即分配，保证Init之前也不为空
        /// </summary>
        static BmsData()
        {
            // The static constructor runs once, before the first access to any member, so Pack and
            // the other arrays exist even if nobody calls Init.
            Init();
        }

        /// <summary>
        /// 初始化（分配所有包数据，清空状态表；不改BmsMode、PackAddr）
        /// </summary>
        public static void Init()
        {
            // With 256 slots, any one-byte address from 0 to 255 indexes Pack directly without a
            // range check.
            Pack = new PackType[PACK_NUM];
            for (int i = 0; i < Pack.Length; i++)
            {
                Pack[i] = new PackType();
                // StatusType holds its own tables, so each new pack's status is reset through its
                // Init.
                Pack[i].State.Init();
            }
            ParallelData = new ParallelDataType();
            // There are exactly ten peak slots, each pre-filled so callers can write Value and
            // Time without a null check.
            Peak = new PeakType[10];
            for (int i = 0; i < Peak.Length; i++)
            {
                Peak[i] = new PeakType();
            }
            Func = new FuncType();
        }

        /// <summary>
        /// 按NTC配置（参数181）设置温度有效性。
        /// 位定义（与Form_Param的NTC勾选框及校准寄存器0xCA+i顺序一致）：
        /// bit0~3 电芯温度1~4，bit4 均衡，bit5 环境，bit6 MOS，bit7 接口，
        /// bit8~11 电芯温度5~8，bit12 DCDC（无对应数据，忽略）
        /// </summary>
        public static void SetNtcConfig(int pack_addr, ushort cfg)
        {
            // pack_addr must be 0 to 255 or the index throws. Only this pack's temperature
            // validity changes; its Value and Offset fields are left as they are.
            TempType temp = Pack[pack_addr].Temp;
            // Each pass maps bit i to cell temperature i+1 and bit 8+i to cell temperature i+5.
            // For example, cfg 0x010F sets bits 0-3 and 8, so cells 1-5 are valid, cells 6-8 are
            // invalid, and bits 4-7 are clear, leaving the balance, environment, MOS and interface
            // items invalid.
            for (int i = 0; i < 4; i++)
            {
                temp.CellTemp[i].IsValid = (cfg & (1 << i)) != 0;
                temp.CellTemp[4 + i].IsValid = (cfg & (1 << (8 + i))) != 0;
            }
            // Bit 6 is MOS and bit 7 is interface. This is the order of the calibration page's
            // temperature rows. Bit 12 and higher are not read, and T33Temp is never changed here.
            temp.BalTemp.IsValid = (cfg & (1 << 4)) != 0;
            temp.EnvTemp.IsValid = (cfg & (1 << 5)) != 0;
            temp.MosTemp.IsValid = (cfg & (1 << 6)) != 0;
            temp.IntTemp.IsValid = (cfg & (1 << 7)) != 0;
        }
    }
}
