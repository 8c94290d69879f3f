/*
 * Global test plan: a list of test items, each either a string expectation or a numeric min–max
 * range, plus the path of the scheme file in use. Each Add method appends one item without
 * checking for duplicate names, so a caller that rebuilds the plan must clear Items first.
 */
using System.Collections.Generic;

namespace BMS_TOOL.科信
{
    /// <summary>
    /// 测试参数：测试项列表（由测试参数页保存时重建）和当前方案文件路径
    /// </summary>
    public static class Test
    {
        #region 数据

        /// <summary>
        /// 当前方案文件路径；空表示未命名（使用本地配置）
        /// </summary>
        public static string IniFilePath = "";

        /// <summary>
        /// 测试项列表
        /// </summary>
        public static List<TestItem> Items = new List<TestItem>();

        /// <summary>
        /// 测试项的值类型
        /// </summary>
        public enum ItemType
        {
            String,
            Integer,
            Double,
        }

        /// <summary>
        /// 测试项
        /// </summary>
        public class TestItem
        {
            public string Name;
            public string Unit;
            /// <summary>
            /// Items keep their place in the list even when disabled.
            /// </summary>
            public bool Enabled;
            public ItemType Type;
            /// <summary>
            /// 字符串项的期望值
            /// </summary>
            public string Value;
            /// <summary>
            /// 字符串项的第 5 个参数（含义待定：通讯、版本、协议项为 true）
            /// </summary>
            public bool Flag;
            /// <summary>
            /// Only integer and double items set Min and Max; string items leave both at 0.
            /// </summary>
            public double Min;
            public double Max;
        }

        #endregion

        #region 添加测试项

        /// <summary>
        /// 添加字符串项
        /// </summary>
        public static void AddString(string name, string unit, bool enabled, string value, bool b)
        {
            // Only string items carry Value and Flag; numeric items leave Value null and Flag
            // false.
            Items.Add(new TestItem { Name = name, Unit = unit, Enabled = enabled, Type = ItemType.String, Value = value, Flag = b });
        }

        /// <summary>
        /// 添加整数项（范围 min~max）
        /// </summary>
        public static void AddInteger(string name, string unit, bool enabled, int min, int max)
        {
            // Integer bounds are stored as double, so integer and double items are range-checked
            // the same way.
            Items.Add(new TestItem { Name = name, Unit = unit, Enabled = enabled, Type = ItemType.Integer, Min = min, Max = max });
        }

        /// <summary>
        /// 添加小数项（范围 min~max）
        /// </summary>
        public static void AddDouble(string name, string unit, bool enabled, double min, double max)
        {
            Items.Add(new TestItem { Name = name, Unit = unit, Enabled = enabled, Type = ItemType.Double, Min = min, Max = max });
        }

        #endregion
    }
}
