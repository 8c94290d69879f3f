// Sunny.UI 控件库的替身：只含本项目用到的类型与成员，是一个小型可用的替代实现（自有代码）。
// Stand-in for the Sunny.UI control library (a small working replacement, own code).
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Sunny.UI
{
    #region 提示
    /// <summary>
    /// 窗体提示（以消息框显示）
    /// </summary>
    public static class FormEx
    {
        public static void ShowSuccessTip(this Form form, string text)
        {
            MessageBox.Show(form.TopLevelControl ?? form, text, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowErrorTip(this Form form, string text)
        {
            MessageBox.Show(form.TopLevelControl ?? form, text, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
    #endregion

    #region 输入框
    /// <summary>
    /// 输入对话框
    /// </summary>
    public static class UIInputDialog
    {
        /// <summary>
        /// 模态密码输入框，确定返回 true 并写回 value
        /// </summary>
        /// <param name="checkEmpty">为 true 时空输入不能确定</param>
        /// <param name="desc">提示文字</param>
        /// <param name="topMost">窗体置顶</param>
        /// <param name="maxLength">最大输入长度</param>
        public static bool ShowInputPasswordDialog(IWin32Window owner, ref string value, bool checkEmpty, string desc, bool topMost, int maxLength)
        {
            using (Form frm = new Form())
            {
                Label label = new Label();
                TextBox box = new TextBox();
                Button ok = new Button();
                Button cancel = new Button();

                frm.Text = desc;
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.MaximizeBox = false;
                frm.MinimizeBox = false;
                frm.ShowInTaskbar = false;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.TopMost = topMost;
                frm.ClientSize = new Size(320, 125);

                label.Text = desc;
                label.SetBounds(15, 12, 290, 22);
                box.UseSystemPasswordChar = true;
                box.MaxLength = maxLength;
                box.Text = value ?? "";
                box.SetBounds(15, 38, 290, 25);

                ok.Text = "确定";
                ok.SetBounds(95, 78, 100, 32);
                ok.Click += delegate
                {
                    if (checkEmpty && box.Text == "") { box.Focus(); return; }
                    frm.DialogResult = DialogResult.OK;
                };
                cancel.Text = "取消";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(205, 78, 100, 32);

                frm.Controls.AddRange(new Control[] { label, box, ok, cancel });
                frm.AcceptButton = ok;
                frm.CancelButton = cancel;

                // 页面嵌入时 owner 不是顶层窗体，改用其所在的顶层窗体
                Control c = owner as Control;
                if (c != null && c.TopLevelControl != null) owner = c.TopLevelControl;
                if (frm.ShowDialog(owner) != DialogResult.OK) return false;
                value = box.Text;
                return true;
            }
        }
    }
    #endregion

    #region 字符串转换
    /// <summary>
    /// 字符串转数字，失败返回默认值
    /// </summary>
    public static class StringEx
    {
        public static int ToInt(this string s, int defaultValue)
        {
            int value;
            return int.TryParse(s == null ? "" : s.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out value) ? value : defaultValue;
        }

        public static double ToDouble(this string s, double defaultValue)
        {
            double value;
            return double.TryParse(s == null ? "" : s.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out value) ? value : defaultValue;
        }
    }
    #endregion
}
