/*
 * Holds process-wide connection settings in static fields: an open flag, a name, an interval
 * string, and serial-port and CAN parameter records that any caller reads or changes in place.
 */
using System.IO.Ports;

namespace BMS_TOOL
{
    public class CommTool
    {
        public static bool IsOpen = false;

        public static string Name = "";

        public static string IntervalTime = "";

        /// <summary>
        /// Both records are created once when the class loads and then changed field by field, so
        /// all callers share the same two instances.
        /// </summary>
        public static SerialInfoType SerialInfo = new SerialInfoType();
        public static CanInfoType CanInfo = new CanInfoType();

        public class SerialInfoType
        {
            public string PortName;
            public int BaudRate;
            public StopBits StopBits;
            public Parity Parity;
            public int DataBits;
        }

        public class CanInfoType
        {
            public string BaudRate;
        }
    }
}
