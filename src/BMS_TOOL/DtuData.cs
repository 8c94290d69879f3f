/*
 * Holds DTU readings as static fields, so every part of the program reads and writes one shared
 * copy with no instance or setup call. Numbers and switches start at 0 or false, while each string
 * stays null until something assigns it, so readers must allow for null.
 */
namespace BMS_TOOL
{
    /// <summary>
    /// Dtu
    /// </summary>
    public class DtuData
    {
        /// <summary>
        /// Holds 0 until a reading is stored, so a 0 here cannot be told apart from a real zero
        /// reading.
        /// </summary>
        public static int SignalIntensity=0;
        public static bool IsGpsSwitchOpen=false;
        public static bool IsBdsSwitchOpen=false;
        public static bool IsLbsSwitchOpen=false;
        public static string LocationForGPS;
        public static string DtuSoftVersion;
        public static string DtuHardVersion;
        public static string DtuProtocolVersion;
        public static string DtuType;
        public static string DtuFirm;
        public static string IMEI;
        public static string StateForSIM;
        public static string PlatformConnect;
        public static string NetworkFormat;
        public static string CompileTime;
        public static string Mileage;
        public static string Displacement;
        public static string SearchStarNum;
        public static string GPS_Switch;
        public static string ACC_State;
        public static string GPS_Type;
        public static string BluState;
        public static string BluMAC;
        public static string BluSoftVersion;

        public static string BluHardVersion;
        public static string BluFirm;
        public static string ICCID;
        public static string IMSI;
        public static string T_SmartConnect;
        public static string PlatformProtocolVersion;
        public static string DefaultProductID;
        public static string NewProductID;
        public static string CompanyID;
        public static string TSmartIP;
        public static string DebugData;
        public static int DebugDataIndex;
        public static string WordIP;
        /// <summary>
        /// Longitude and Latitude are doubles that stay 0 until assigned, unlike the GPS location
        /// string, which starts null.
        /// </summary>
        public static double Longitude;
        public static double Latitude;
    }
}
