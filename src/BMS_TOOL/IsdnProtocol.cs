/*
 * Maps a protocol index to a display name, using a table that is rebuilt on every call.
 */
namespace BMS_TOOL
{
    public class IsdnProtocol
    {
        public static string GetIsdnProtocolName(int index)
        {
            string[] GetIsdnProtocolName = new string[64];
            GetIsdnProtocolName[1] = "雅迪一线通";
            GetIsdnProtocolName[2] = "锂神一线通";
            GetIsdnProtocolName[3] = "小呗一线通";
            GetIsdnProtocolName[4] = "锂享一线通";
            // Only indexes 1 to 4 have names; 0 and 5 to 63 return null, 64 and above return an
            // empty string, and a negative index throws.
            if (index < 64)
            {
                return GetIsdnProtocolName[index];
            }
            return "";
        }
    }
}
