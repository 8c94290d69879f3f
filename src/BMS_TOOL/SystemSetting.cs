/*
 * Holds one static flag that marks customer mode as ended.
 */
namespace BMS_TOOL
{
    public class SystemSetting
    {
        /// <summary>
        /// 结束客户模式
        /// </summary>
        public static bool IsEndCustomerMode = false;
    }
}
