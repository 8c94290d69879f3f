/*
 * Loads Language_Pack.csv from the startup folder into a static table, one row per line and the
 * fields in columns. GetLanguage matches a text against column 0 and returns the column chosen by
 * SelectLanguage. The file's encoding is guessed by GetType before reading. Without the file, or
 * before Init_Language_Pack runs, the table has no rows and every lookup returns an empty string.
 */
namespace csv
{
    using System;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// 语言类，默认只支持中文和英文，如想要支持其他语言则修改csv文件
    /// </summary>
    public class Language
    {
        public static LanguageEnum SelectLanguage = LanguageEnum.CHINESE;

        private static DataTable Language_Data = new DataTable();
        /// <summary>
        /// 读取程序目录下的语言包csv文件
        /// </summary>
        public static void Init_Language_Pack()
        {
            string path = Path.Combine(Application.StartupPath, "Language_Pack.csv");

            if (!File.Exists(path))
            {
                return;
            }
            // The whole file is read once here to pick the encoding, then opened again for line
            // reading.
            var encoding = GetType(path);
            FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            StreamReader sr = new System.IO.StreamReader(fs, encoding);
            //记录每次读取的一行记录
            string strLine = "";
            string[] aryLine = null;
            // The table gets ten unnamed columns, so a line can hold at most ten fields; an
            // eleventh field makes the row assignment throw.
            for (int i = 0; i < 10; i++)
            {
                DataColumn new_col = new DataColumn();
                Language_Data.Columns.Add(new_col);
            }

            //逐行读取CSV中的数据
            while ((strLine = sr.ReadLine()) != null)
            {
                // A plain comma split with no quote handling: a comma inside a text also starts a
                // new field.
                aryLine = strLine.Split(',');
                DataRow new_row = Language_Data.NewRow();
                for (int i = 0; i < aryLine.Length; i++)
                {
                    new_row[i] = aryLine[i];
                }

                Language_Data.Rows.Add(new_row);
            }
            sr.Close();
            fs.Close();
        }

        public static string GetLanguage(string str)
        {
            string result = "";
            for (int i = 0; i < Language_Data.Rows.Count; i++)
            {
                // The first row whose key matches exactly wins. No match returns an empty string.
                if (str == (Language_Data.Rows[i][0].ToString()))
                {
                    int index_language = 0;
                    // Chinese reads column 1 and English column 2; every other value falls back to
                    // column 1.
                    switch (SelectLanguage)
                    {
                        case LanguageEnum.CHINESE:
                            index_language = 1;
                            break;
                        case LanguageEnum.ENGLISH:
                            index_language = 2;
                            break;
                        case LanguageEnum.NOEN:
                            index_language = 1;
                            break;
                        default:
                            index_language = 1;
                            break;
                    }

                    result = Language_Data.Rows[i][index_language].ToString();
                    break;
                }
            }


            return result;
        }


        public static Encoding GetType(string FILE_NAME)
        {
            System.IO.FileStream fs = new System.IO.FileStream(FILE_NAME, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Encoding r = GetType(fs);
            fs.Close();
            return r;
        }

        /// <summary>
        /// 给定文件流，读取文件的二进制数据，判断文件的编码类型
        /// </summary>
        /// <param name="fs">文件流</param>
        /// <returns>文件的编码类型</returns>
        public static System.Text.Encoding GetType(FileStream fs)
        {

            byte[] ss_ = new byte[] { 0xFF, 0xFE, 0x41 };
            byte[] b_ = new byte[] { 0xFE, 0xFF, 0x00 };
            byte[] UTF8 = new byte[] { 0xEF, 0xBB, 0xBF }; //带BOM
            Encoding reVal = Encoding.Default;

            BinaryReader r = new BinaryReader(fs, System.Text.Encoding.Default);
            int i;
            // The whole file is read into memory for the check.
            int.TryParse(fs.Length.ToString(), out i);
            byte[] ss = r.ReadBytes(i);
            // UTF-8 is chosen when the bytes form valid UTF-8 or begin with the UTF-8 BOM, so a
            // plain ASCII file also counts as UTF-8. An empty file passes IsUTF8Bytes before any
            // index is read. Otherwise the two UTF-16 byte-order checks run, and the default falls
            // back to Encoding.Default.
            if (IsUTF8Bytes(ss) || (ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF))
            {
                reVal = Encoding.UTF8;
            }
            else if ((ss[0] == 0xFE && ss[1] == 0xFF && ss[2] == 0x00))
            {
                reVal = Encoding.BigEndianUnicode;
            }
            else if ((ss[0] == 0xFF && ss[1] == 0xFE && ss[2] == 0x41))
            {
                reVal = Encoding.Unicode;
            }
            r.Close();
            return reVal;

        }

        /// <summary>
        /// 判断是否是不带 BOM 的 UTF8 格式
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static bool IsUTF8Bytes(byte[] data)
        {
            // A lead byte's leading 1 bits give the character's total length. For 0xE4 (11100100)
            // the shifts find two more 1 bits, so the counter becomes 3, and each of the two
            // continuation bytes that must follow lowers it by one. A lone 10xxxxxx byte leaves
            // the counter at 1 and is rejected. 0xFE reaches 7 and is rejected.
            int charByteCounter = 1;　 //计算当前正分析的字符应还有的字节数
            byte curByte; //当前分析的字节.
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    if (curByte >= 0x80)
                    {
                        //判断当前 
                        while (((curByte <<= 1) & 0x80) != 0)
                        {
                            charByteCounter++;
                        }
                        //标记位首位若为非0 则至少以2个1开始 如:110XXXXX...........1111110X　
                        if (charByteCounter == 1 || charByteCounter > 6)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    //若是UTF-8 此时第一位必须为1
                    if ((curByte & 0xC0) != 0x80)
                    {
                        return false;
                    }
                    charByteCounter--;
                }
            }
            if (charByteCounter > 1)
            {
                // A file that ends in the middle of a character is not UTF-8.
                return false;
            }
            return true;
        }
    }
}
