// Sunny.UI 控件库的替身：只含本项目用到的类型与成员，是一个小型可用的替代实现（自有代码）。
// Stand-in for the Sunny.UI control library (a small working replacement, own code).
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Sunny.UI
{
    #region 文本框
    /// <summary>
    /// 文本框：可限定为整数/小数输入，回车可当 Tab 用
    /// </summary>
    public class UITextBox : TextBox
    {
        /// <summary>
        /// 输入类型（String 为默认，不限制输入）
        /// </summary>
        public enum UIEditType
        {
            String,
            Integer,
            Double
        }

        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;

        /// <summary>
        /// 输入类型：Integer/Double 时只接受数字字符
        /// </summary>
        public UIEditType Type { get; set; } = UIEditType.String;

        /// <summary>
        /// 回车键移到下一个控件
        /// </summary>
        public bool EnterAsTab { get; set; }

        /// <summary>
        /// 仅保存设置（外观属性）
        /// </summary>
        public bool ShowText { get; set; }

        /// <summary>
        /// 水印文字（仅保存设置）
        /// </summary>
        public string Watermark { get; set; } = "";

        /// <summary>
        /// 文字对齐，映射到 TextAlign 的左/中/右
        /// </summary>
        public ContentAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                switch (value)
                {
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        TextAlign = HorizontalAlignment.Center;
                        break;
                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        TextAlign = HorizontalAlignment.Right;
                        break;
                    default:
                        TextAlign = HorizontalAlignment.Left;
                        break;
                }
            }
        }

        /// <summary>
        /// 整数值：空文本为 0，非数字抛出 FormatException
        /// </summary>
        public int IntValue
        {
            get { return Text.Trim() == "" ? 0 : int.Parse(Text.Trim(), CultureInfo.CurrentCulture); }
            set { Text = value.ToString(CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// 小数值：空文本为 0，非数字抛出 FormatException
        /// </summary>
        public double DoubleValue
        {
            get { return Text.Trim() == "" ? 0 : double.Parse(Text.Trim(), CultureInfo.CurrentCulture); }
            set { Text = value.ToString(CultureInfo.CurrentCulture); }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (EnterAsTab && e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                Control parent = Parent;
                if (parent != null)
                {
                    parent.SelectNextControl(this, true, true, true, true);
                }
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Type != UIEditType.String && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
            {
                string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (!(Type == UIEditType.Double && sep.IndexOf(e.KeyChar) >= 0))
                {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }
    }
    #endregion

    #region 标签 / 复选框 / 按钮 / 面板
    public class UILabel : Label
    {
    }

    /// <summary>
    /// This is the plain WinForms check box with the system look. The Sunny.UI check box draws its
    /// own box and style colours, so this one can look different on screen.
    /// </summary>
    public class UICheckBox : CheckBox
    {
    }

    /// <summary>
    /// 按钮
    /// </summary>
    public class UIButton : Button
    {
        /// <summary>
        /// 提示文字字体（仅保存设置）
        /// </summary>
        public Font TipsFont { get; set; }
    }

    /// <summary>
    /// 带图标编号的按钮
    /// </summary>
    public class UISymbolButton : UIButton
    {
        /// <summary>
        /// 图标编号（仅保存设置，不绘制图标）
        /// </summary>
        public int Symbol { get; set; }
    }

    /// <summary>
    /// 面板
    /// </summary>
    public class UIPanel : Panel
    {
        /// <summary>
        /// 文字对齐（仅保存设置）
        /// </summary>
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleCenter;
    }
    #endregion

    #region 下拉框
    /// <summary>
    /// 下拉框样式
    /// </summary>
    public enum UIDropDownStyle
    {
        DropDown,
        DropDownList
    }

    /// <summary>
    /// 下拉框
    /// </summary>
    public class UIComboBox : ComboBox
    {
        /// <summary>
        /// 下拉样式，映射到基类的 ComboBoxStyle
        /// </summary>
        public new UIDropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? UIDropDownStyle.DropDownList : UIDropDownStyle.DropDown; }
            set { base.DropDownStyle = value == UIDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>
        /// 填充色，映射到 BackColor
        /// </summary>
        public Color FillColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>
        /// 以下为外观属性，仅保存设置
        /// </summary>
        public Color ItemHoverColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public int SymbolSize { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public string Watermark { get; set; } = "";
    }
    #endregion

    #region 表格 / 页面
    /// <summary>
    /// 表格
    /// </summary>
    public class UIDataGridView : DataGridView
    {
        /// <summary>
        /// 当前选中行号，无选中为 -1；设为越界值时清除选中
        /// </summary>
        public int SelectedIndex
        {
            get { return CurrentCell == null ? -1 : CurrentCell.RowIndex; }
            set
            {
                if (value < 0 || value >= Rows.Count)
                {
                    CurrentCell = null;
                    ClearSelection();
                    return;
                }
                foreach (DataGridViewCell cell in Rows[value].Cells)
                {
                    if (cell.Visible)
                    {
                        CurrentCell = cell;
                        break;
                    }
                }
                Rows[value].Selected = true;
            }
        }
    }

    /// <summary>
    /// 页面：无边框的 Form，由宿主设 TopLevel = false 后嵌入
    /// </summary>
    public class UIPage : Form
    {
        public UIPage()
        {
            FormBorderStyle = FormBorderStyle.None;
        }
    }
    #endregion
}
