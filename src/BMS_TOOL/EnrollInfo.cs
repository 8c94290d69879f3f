/*
 * Persists four registration strings as attributes of a single Enroll root element in an XML file
 * under the system information folder. Load copies the attributes into the static fields and
 * leaves them untouched if reading fails. Save writes the current fields back, replacing the file.
 * The registration dialog calls Load, edits the fields, then calls Save.
 */
using System.IO;
using System.Xml;

namespace BMS_TOOL
{
    /// <summary>
    /// 注册信息：用户权限、注册密码、安装公司和当前公司，保存在系统信息目录下
    /// </summary>
    public static class EnrollInfo
    {
        /// <summary>
        /// 用户权限：管理员 / 供应商 / 客户
        /// </summary>
        public static string Property = "";

        /// <summary>
        /// 注册密码
        /// </summary>
        public static string Password = "";

        /// <summary>
        /// 安装上位机的公司
        /// </summary>
        public static string InstallationCompany = "";

        /// <summary>
        /// 当前使用的公司
        /// </summary>
        public static string UserCompany = "";

        /// <summary>
        /// The path is rebuilt on each access from PublicTask.SysInfoPath, so a change to that
        /// folder takes effect on the next Load or Save.
        /// </summary>
        private static string FilePath
        {
            get { return Path.Combine(PublicTask.SysInfoPath, "Enroll_Info.xml"); }
        }

        /// <summary>
        /// 读取注册信息，文件不存在或损坏时保持为空
        /// </summary>
        public static void Load()
        {
            // A missing file, bad XML or a missing Enroll root all throw before the first
            // assignment, and the catch swallows them, so the fields keep their earlier values.
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(File.ReadAllText(FilePath));
                XmlElement node = (XmlElement)xml.SelectSingleNode("Enroll");
                // GetAttribute returns an empty string for an absent attribute, so a file lacking
                // one of the four still loads.
                Property = node.GetAttribute("权限");
                Password = node.GetAttribute("密码");
                InstallationCompany = node.GetAttribute("安装公司");
                UserCompany = node.GetAttribute("当前公司");
            }
            catch
            {
                //无注册信息
            }
        }

        /// <summary>
        /// 保存注册信息
        /// </summary>
        public static void Save()
        {
            XmlDocument xml = new XmlDocument();
            XmlElement node = xml.CreateElement("Enroll");
            node.SetAttribute("权限", Property);
            node.SetAttribute("密码", Password);
            node.SetAttribute("安装公司", InstallationCompany);
            node.SetAttribute("当前公司", UserCompany);
            xml.AppendChild(node);
            // This call is outside any try, so a missing or unwritable folder raises an exception
            // to the caller.
            xml.Save(FilePath);
        }
    }
}
