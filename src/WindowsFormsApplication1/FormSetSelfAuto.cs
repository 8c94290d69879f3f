/*
 * Scales a form's controls in proportion to its size. setTag stores each descendant's original
 * width, height, left, top and font size in Tag as a colon-separated string. form_Resize divides
 * the current size by _x and _y and reapplies those stored values. setTag must run, and _x and _y
 * must be set to nonzero initial sizes, before the first resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 窗口控件自适应缩放
    /// 控件Tag格式 "宽:高:左:上:字号"，与PublicTask.SetSize/SetLocation一致
    /// </summary>
    public class FormSetSelfAuto
    {
        /// <summary>
        /// 窗口初始宽度
        /// </summary>
        public float _x;

        /// <summary>
        /// 窗口初始高度
        /// </summary>
        public float _y;

        /// <summary>
        /// 递归记录所有子控件的初始宽、高、左、上、字号到Tag
        /// </summary>
        public void setTag(Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                con.Tag = con.Width + ":" + con.Height + ":" + con.Left + ":" + con.Top + ":" + con.Font.Size;
                if (con.Controls.Count > 0)
                {
                    setTag(con);
                }
            }
        }

        /// <summary>
        /// 按当前窗口大小与初始大小的比例缩放所有子控件
        /// </summary>
        public void form_Resize(Control cons)
        {
            // For example, _x=800, _y=600 and a current size of 1200×900 give ratios 1.5 and 1.5.
            // A control tagged "100:20:10:10:10.5" becomes 150×30 at (15,15) with font size 15.75.
            float newx = cons.Width / _x;
            float newy = cons.Height / _y;
            setControls(newx, newy, cons);
        }

        /// <summary>
        /// 按比例设置子控件的大小、位置和字号
        /// </summary>
        private void setControls(float newx, float newy, Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                // Any non-null Tag is parsed as the five-field string. Controls without a Tag keep
                // their size, but their children are still scaled.
                if (con.Tag != null)
                {
                    string[] mytag = con.Tag.ToString().Split(new[] { ':' });
                    con.Width = Convert.ToInt32(Convert.ToSingle(mytag[0]) * newx);
                    con.Height = Convert.ToInt32(Convert.ToSingle(mytag[1]) * newy);
                    con.Left = Convert.ToInt32(Convert.ToSingle(mytag[2]) * newx);
                    con.Top = Convert.ToInt32(Convert.ToSingle(mytag[3]) * newy);
                    // Font size follows only the height ratio. It is computed from the stored
                    // original size, so repeated resizes do not compound.
                    float currentSize = Convert.ToSingle(mytag[4]) * newy;
                    con.Font = new Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);
                }
                if (con.Controls.Count > 0)
                {
                    setControls(newx, newy, con);
                }
            }
        }
    }
}
