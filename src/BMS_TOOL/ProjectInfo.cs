/*
 * Fixed project identity and feature switches for this build, plus two checks: whether the BMS
 * mode reported by the battery belongs to this project's series, and whether a six-character dated
 * password is well formed and not yet past its date.
 */
using System;
using System.Reflection;

namespace BMS_TOOL
{
    /// <summary>
    /// 工程信息：本版本为换电系列（ZALDATIA_HD_PROJECT）
    /// </summary>
    public static class ProjectInfo
    {
        /// <summary>
        /// 工程名称，编译时确定
        /// </summary>
        public static readonly EnumProjectName Name = EnumProjectName.ZALDATIA_HD_PROJECT;

        /// <summary>
        /// 是否启用注册
        /// </summary>
        public static EnumEnroll Enroll = EnumEnroll.ENABLE;

        /// <summary>
        /// 软件版本号（程序集版本）
        /// </summary>
        public static string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// 是否为纯英文版本
        /// </summary>
        public static bool IsEnglishMode()
        {
            return false;
        }

        /// <summary>
        /// 是否为工厂测试版本
        /// </summary>
        public static bool IsFactoryTestMode()
        {
            return false;
        }

        /// <summary>
        /// 电池返回的BMS模式是否为本工程支持的模式
        /// </summary>
        public static bool IsVersionCorrect()
        {
            //换电系列支持HD，基站系列支持JZ，储能系列支持CN
            string prefix = (Name == EnumProjectName.ZALDATIA_HD_PROJECT) ? "HD" :
                            (Name == EnumProjectName.BASE_STATION_PROJECT) ? "JZ" : "CN";
            // Name is readonly and set to the HD project, so the reported mode's name must start
            // with HD; any project other than HD or base station falls back to CN.
            return BmsData.BmsMode.ToString().StartsWith(prefix);
        }

        /// <summary>
        /// 校验6位日期密码：前5位为16进制日期(yymmdd)，第6位为前5位字符和加5的末位16进制字符，日期未过期为有效
        /// </summary>
        public static bool IsCheckPasswordOk(string code)
        {
            //密码为6位
            if (code == null || code.Length != 6)
            {
                return false;
            }
            try
            {
                // Checksum is the sum of the first five character codes plus 5, keeping only its
                // last uppercase hex digit. For example, "00000" gives 5×48+5 = 245 = 0xF5, so the
                // sixth character must be F; a lowercase f fails. Wrap-around of the ushort sum
                // cannot change that last digit.
                ushort sum = 0;
                for (int i = 0; i < 5; i++)
                    sum += System.Convert.ToChar(code[i]);
                sum += 5;

                string dalib_sum = sum.ToString("X2").Substring(sum.ToString("X2").Length - 1, 1);
                if (code.Substring(5, 1) != dalib_sum)
                {
                    return false;
                }
                // The five hex digits become a number whose decimal digits are read as yyMMdd. An
                // impossible month or day makes DateTime throw, which the catch below turns into
                // false.
                int inputpeg_date_16 = System.Convert.ToInt32(code.Substring(0, 5), 16);

                int year = inputpeg_date_16 / 10000 + 2000;
                int month = (inputpeg_date_16 % 10000) / 100;
                int day = (inputpeg_date_16 % 100);

                // A time of 23:59:59 keeps the password valid for the whole of its final day.
                DateTime date = new DateTime(year, month, day, 23, 59, 59);
                return date > DateTime.Now;
            }
            catch (Exception)
            {
                //非16进制或日期无效
                return false;
            }
        }
    }
}
