/*
 * Holds the BMS mode the parameter table is set up for; Init stores the given mode, which starts
 * as NONE.
 */
namespace BMS_TOOL
{
    /// <summary>
    /// 参数信息：按BMS模式初始化
    /// </summary>
    public static class ParamInfo
    {
        /// <summary>
        /// 参数表对应的BMS模式
        /// </summary>
        public static EnumBmsMode BmsMode = EnumBmsMode.NONE;

        public static void Init(EnumBmsMode mode)
        {
            BmsMode = mode;
        }
    }
}
