/*
 * Shared static Wi-Fi and Bluetooth values; strings start empty and numbers at 0 until assigned.
 */
namespace BMS_TOOL
{
    public class WifiData
    {
        public static int WifiSignalIntensity;
        public static string WifiMac = "";
        public static int WifiConnectState;
        public static string BluMac = "";
        public static int BluConnectState;
        public static string SN ="";
    }
}
