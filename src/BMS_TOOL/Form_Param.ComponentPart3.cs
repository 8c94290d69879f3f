/*
 * Positions parameter text boxes, unit labels and hidden read/set buttons inside group boxes.
 */
using NPOI.XSSF.UserModel;
using NPOI.XWPF.UserModel;
using System.Drawing;
using System.Windows.Forms;

namespace BMS_TOOL
{
    public partial class Form_Param : Form
    {
        /// <summary>
        /// Each parameter's text box and buttons share one TabIndex.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.textBox_p23.Name = "textBox_p23";
            this.textBox_p23.Size = new System.Drawing.Size(45, 23);
            this.textBox_p23.TabIndex = 72;
            this.textBox_p23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label196
            //
            this.label196.Location = new System.Drawing.Point(7, 40);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(72, 35);
            this.label196.TabIndex = 73;
            this.label196.Text = "告警恢复";
            this.label196.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(75, 108);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(15, 17);
            this.label96.TabIndex = 69;
            this.label96.Text = "S";

            this.button_p26s.Location = new System.Drawing.Point(206, 105);
            this.button_p26s.Name = "button_p26s";
            this.button_p26s.Size = new System.Drawing.Size(42, 23);
            this.button_p26s.TabIndex = 26;
            this.button_p26s.Text = "设置";
            this.button_p26s.UseVisualStyleBackColor = true;
            this.button_p26s.Visible = false;
            //
            // button_p26g
            //
            this.button_p26g.Location = new System.Drawing.Point(160, 105);
            this.button_p26g.Name = "button_p26g";
            this.button_p26g.Size = new System.Drawing.Size(42, 23);
            this.button_p26g.TabIndex = 26;
            this.button_p26g.Text = "读取";
            this.button_p26g.UseVisualStyleBackColor = true;
            this.button_p26g.Visible = false;
            // label98
            //
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(75, 21);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(16, 17);
            this.label98.TabIndex = 67;
            this.label98.Text = "A";
            //
            // label99
            //
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(75, 79);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(16, 17);
            this.label99.TabIndex = 66;
            this.label99.Text = "A";

            //
            // textBox_p26
            //
            this.textBox_p26.Location = new System.Drawing.Point(109, 105);
            this.textBox_p26.MaxLength = 5;
            this.textBox_p26.Name = "textBox_p26";
            this.textBox_p26.Size = new System.Drawing.Size(45, 23);
            this.textBox_p26.TabIndex = 26;
            this.textBox_p26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            //
            //label18
            //
            this.label18.Location = new System.Drawing.Point(7, 102);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 29);
            this.label18.TabIndex = 54;
            this.label18.Text = "保护延时";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.button_p24s.Location = new System.Drawing.Point(206, 76);
            this.button_p24s.Name = "button_p24s";
            this.button_p24s.Size = new System.Drawing.Size(42, 23);
            this.button_p24s.TabIndex = 24;
            this.button_p24s.Text = "设置";
            this.button_p24s.UseVisualStyleBackColor = true;
            this.button_p24s.Visible = false;

            this.button_p24g.Location = new System.Drawing.Point(160, 76);
            this.button_p24g.Name = "button_p24g";
            this.button_p24g.Size = new System.Drawing.Size(42, 23);
            this.button_p24g.TabIndex = 24;
            this.button_p24g.Text = "读取";
            this.button_p24g.UseVisualStyleBackColor = true;
            this.button_p24g.Visible = false;

            this.textBox_p24.Location = new System.Drawing.Point(109, 76);
            this.textBox_p24.MaxLength = 7;
            this.textBox_p24.Name = "textBox_p24";
            this.textBox_p24.Size = new System.Drawing.Size(45, 23);
            this.textBox_p24.TabIndex = 24;
            this.textBox_p24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            //label197
            //
            this.label197.Location = new System.Drawing.Point(7, 73);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(72, 29);
            this.label197.TabIndex = 42;
            this.label197.Text = "保护";
            this.label197.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.button_p22s.Location = new System.Drawing.Point(206, 18);
            this.button_p22s.Name = "button_p22s";
            this.button_p22s.Size = new System.Drawing.Size(42, 23);
            this.button_p22s.TabIndex = 22;
            this.button_p22s.Text = "设置";
            this.button_p22s.UseVisualStyleBackColor = true;
            this.button_p22s.Visible = false;

            this.textBox_p22.Location = new System.Drawing.Point(109, 18);
            this.textBox_p22.MaxLength = 7;
            this.textBox_p22.Name = "textBox_p22";
            this.textBox_p22.Size = new System.Drawing.Size(45, 23);
            this.textBox_p22.TabIndex = 22;
            this.textBox_p22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.button_p22g.Location = new System.Drawing.Point(160, 18);
            this.button_p22g.Name = "button_p22g";
            this.button_p22g.Size = new System.Drawing.Size(42, 23);
            this.button_p22g.TabIndex = 22;
            this.button_p22g.Text = "读取";
            this.button_p22g.UseVisualStyleBackColor = true;
            this.button_p22g.Visible = false;
            //
            // label199
            //
            this.label199.Location = new System.Drawing.Point(7, 15);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size(72, 29);
            this.label199.TabIndex = 34;
            this.label199.Text = "告警";
            this.label199.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // groupBox17
            //
            this.groupBox17.Controls.Add(this.label61);
            this.groupBox17.Controls.Add(this.label62);
            this.groupBox17.Controls.Add(this.label63);
            this.groupBox17.Controls.Add(this.label64);
            this.groupBox17.Controls.Add(this.label65);
            this.groupBox17.Controls.Add(this.button_p21s);
            this.groupBox17.Controls.Add(this.button_p21g);
            this.groupBox17.Controls.Add(this.button_p20s);
            this.groupBox17.Controls.Add(this.button_p20g);
            this.groupBox17.Controls.Add(this.button_p19s);
            this.groupBox17.Controls.Add(this.button_p19g);
            this.groupBox17.Controls.Add(this.button_p18s);
            this.groupBox17.Controls.Add(this.button_p18g);
            this.groupBox17.Controls.Add(this.textBox_p21);
            this.groupBox17.Controls.Add(this.textBox_p20);
            this.groupBox17.Controls.Add(this.label190);
            this.groupBox17.Controls.Add(this.label191);
            this.groupBox17.Controls.Add(this.textBox_p19);
            this.groupBox17.Controls.Add(this.label192);
            this.groupBox17.Controls.Add(this.textBox_p18);
            this.groupBox17.Controls.Add(this.label193);
            this.groupBox17.Controls.Add(this.button_p17s);
            this.groupBox17.Controls.Add(this.textBox_p17);
            this.groupBox17.Controls.Add(this.button_p17g);
            this.groupBox17.Controls.Add(this.label194);
            this.groupBox17.Location = new System.Drawing.Point(809, 15);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(255, 166);
            this.groupBox17.TabIndex = 72;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "总压欠压";
            //
            // label61
            //
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(78, 142);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(15, 17);
            this.label61.TabIndex = 60;
            this.label61.Text = "S";
            //
            // label62
            //
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(78, 113);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(16, 17);
            this.label62.TabIndex = 59;
            this.label62.Text = "V";
            //
            // label63
            //
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(78, 84);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(16, 17);
            this.label63.TabIndex = 58;
            this.label63.Text = "V";
            //
            // label64
            //
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(78, 21);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(16, 17);
            this.label64.TabIndex = 57;
            this.label64.Text = "V";
            //
            // label65
            //
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(78, 55);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(16, 17);
            this.label65.TabIndex = 56;
            this.label65.Text = "V";
            //
            // button_p21s
            //
            this.button_p21s.Location = new System.Drawing.Point(207, 135);
            this.button_p21s.Name = "button_p21s";
            this.button_p21s.Size = new System.Drawing.Size(42, 23);
            this.button_p21s.TabIndex = 21;
            this.button_p21s.Text = "设置";
            this.button_p21s.UseVisualStyleBackColor = true;
            this.button_p21s.Visible = false;
            //
            // button_p21g
            //
            this.button_p21g.Location = new System.Drawing.Point(161, 135);
            this.button_p21g.Name = "button_p21g";
            this.button_p21g.Size = new System.Drawing.Size(42, 23);
            this.button_p21g.TabIndex = 21;
            this.button_p21g.Text = "读取";
            this.button_p21g.UseVisualStyleBackColor = true;
            this.button_p21g.Visible = false;
            //
            // button_p20s
            //
            this.button_p20s.Location = new System.Drawing.Point(207, 108);
            this.button_p20s.Name = "button_p20s";
            this.button_p20s.Size = new System.Drawing.Size(42, 23);
            this.button_p20s.TabIndex = 20;
            this.button_p20s.Text = "设置";
            this.button_p20s.UseVisualStyleBackColor = true;
            this.button_p20s.Visible = false;
            //
            // button_p20g
            //
            this.button_p20g.Location = new System.Drawing.Point(161, 108);
            this.button_p20g.Name = "button_p20g";
            this.button_p20g.Size = new System.Drawing.Size(42, 23);
            this.button_p20g.TabIndex = 20;
            this.button_p20g.Text = "读取";
            this.button_p20g.UseVisualStyleBackColor = true;
            this.button_p20g.Visible = false;
            //
            // button_p19s
            //
            this.button_p19s.Location = new System.Drawing.Point(207, 79);
            this.button_p19s.Name = "button_p19s";
            this.button_p19s.Size = new System.Drawing.Size(42, 23);
            this.button_p19s.TabIndex = 19;
            this.button_p19s.Text = "设置";
            this.button_p19s.UseVisualStyleBackColor = true;
            this.button_p19s.Visible = false;
            //
            // button_p19g
            //
            this.button_p19g.Location = new System.Drawing.Point(161, 79);
            this.button_p19g.Name = "button_p19g";
            this.button_p19g.Size = new System.Drawing.Size(42, 23);
            this.button_p19g.TabIndex = 19;
            this.button_p19g.Text = "读取";
            this.button_p19g.UseVisualStyleBackColor = true;
            this.button_p19g.Visible = false;
            //
            // button_p18s
            //
            this.button_p18s.Location = new System.Drawing.Point(207, 50);
            this.button_p18s.Name = "button_p18s";
            this.button_p18s.Size = new System.Drawing.Size(42, 23);
            this.button_p18s.TabIndex = 18;
            this.button_p18s.Text = "设置";
            this.button_p18s.UseVisualStyleBackColor = true;
            this.button_p18s.Visible = false;
            //
            // button_p18g
            //
            this.button_p18g.Location = new System.Drawing.Point(161, 50);
            this.button_p18g.Name = "button_p18g";
            this.button_p18g.Size = new System.Drawing.Size(42, 23);
            this.button_p18g.TabIndex = 18;
            this.button_p18g.Text = "读取";
            this.button_p18g.UseVisualStyleBackColor = true;
            this.button_p18g.Visible = false;
            //
            // textBox_p21
            //
            this.textBox_p21.Location = new System.Drawing.Point(110, 137);
            this.textBox_p21.MaxLength = 5;
            this.textBox_p21.Name = "textBox_p21";
            this.textBox_p21.Size = new System.Drawing.Size(45, 23);
            this.textBox_p21.TabIndex = 21;
            this.textBox_p21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox_p20
            //
            this.textBox_p20.Location = new System.Drawing.Point(110, 108);
            this.textBox_p20.MaxLength = 6;
            this.textBox_p20.Name = "textBox_p20";
            this.textBox_p20.Size = new System.Drawing.Size(45, 23);
            this.textBox_p20.TabIndex = 20;
            this.textBox_p20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label190
            //
            this.label190.Location = new System.Drawing.Point(7, 130);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(72, 29);
            this.label190.TabIndex = 50;
            this.label190.Text = "保护延时";
            this.label190.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label191
            //
            this.label191.Location = new System.Drawing.Point(7, 99);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(72, 35);
            this.label191.TabIndex = 46;
            this.label191.Text = "保护恢复";
            this.label191.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBox_p19
            //
            this.textBox_p19.Location = new System.Drawing.Point(110, 79);
            this.textBox_p19.MaxLength = 6;
            this.textBox_p19.Name = "textBox_p19";
            this.textBox_p19.Size = new System.Drawing.Size(45, 23);
            this.textBox_p19.TabIndex = 19;
            this.textBox_p19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label192
            //
            this.label192.Location = new System.Drawing.Point(7, 73);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(72, 29);
            this.label192.TabIndex = 42;
            this.label192.Text = "保护";
            this.label192.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBox_p18
            //
            this.textBox_p18.Location = new System.Drawing.Point(110, 50);
            this.textBox_p18.MaxLength = 6;
            this.textBox_p18.Name = "textBox_p18";
            this.textBox_p18.Size = new System.Drawing.Size(45, 23);
            this.textBox_p18.TabIndex = 18;
            this.textBox_p18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label193
            //
            this.label193.Location = new System.Drawing.Point(7, 40);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(72, 35);
            this.label193.TabIndex = 38;
            this.label193.Text = "告警恢复";
            this.label193.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // button_p17s
            //
            this.button_p17s.Location = new System.Drawing.Point(207, 18);
            this.button_p17s.Name = "button_p17s";
            this.button_p17s.Size = new System.Drawing.Size(42, 23);
            this.button_p17s.TabIndex = 17;
            this.button_p17s.Text = "设置";
            this.button_p17s.UseVisualStyleBackColor = true;
            this.button_p17s.Visible = false;
            //
            // textBox_p17
            //
            this.textBox_p17.Location = new System.Drawing.Point(110, 18);
            this.textBox_p17.MaxLength = 6;
            this.textBox_p17.Name = "textBox_p17";
            this.textBox_p17.Size = new System.Drawing.Size(45, 23);
            this.textBox_p17.TabIndex = 17;
            this.textBox_p17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // button_p17g
            //
            this.button_p17g.Location = new System.Drawing.Point(161, 18);
            this.button_p17g.Name = "button_p17g";
            this.button_p17g.Size = new System.Drawing.Size(42, 23);
            this.button_p17g.TabIndex = 17;
            this.button_p17g.Text = "读取";
            this.button_p17g.UseVisualStyleBackColor = true;
            this.button_p17g.Visible = false;
            //
            // label194
            //
            this.label194.Location = new System.Drawing.Point(7, 15);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(72, 29);
            this.label194.TabIndex = 34;
            this.label194.Text = "告警";
            this.label194.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // groupBox16
            //
            this.groupBox16.Controls.Add(this.label50);
            this.groupBox16.Controls.Add(this.button_p11s);
            this.groupBox16.Controls.Add(this.label52);
            this.groupBox16.Controls.Add(this.button_p11g);
            this.groupBox16.Controls.Add(this.label53);
            this.groupBox16.Controls.Add(this.button_p10s);
            this.groupBox16.Controls.Add(this.label54);
            this.groupBox16.Controls.Add(this.button_p10g);
            this.groupBox16.Controls.Add(this.label55);
            this.groupBox16.Controls.Add(this.button_p9s);
            this.groupBox16.Controls.Add(this.button_p9g);
            this.groupBox16.Controls.Add(this.button_p8s);
            this.groupBox16.Controls.Add(this.button_p8g);
            this.groupBox16.Controls.Add(this.textBox_p11);
            this.groupBox16.Controls.Add(this.textBox_p10);
            this.groupBox16.Controls.Add(this.label185);
            this.groupBox16.Controls.Add(this.label186);
            this.groupBox16.Controls.Add(this.textBox_p9);
            this.groupBox16.Controls.Add(this.label187);
            this.groupBox16.Controls.Add(this.textBox_p8);
            this.groupBox16.Controls.Add(this.label188);
            this.groupBox16.Controls.Add(this.button_p7s);
            this.groupBox16.Controls.Add(this.textBox_p7);
            this.groupBox16.Controls.Add(this.button_p7g);
            this.groupBox16.Controls.Add(this.label189);
            this.groupBox16.Location = new System.Drawing.Point(548, 15);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(255, 166);
            this.groupBox16.TabIndex = 74;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "总压过压";
            //
            // label50
            //
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(78, 139);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(15, 17);
            this.label50.TabIndex = 65;
            this.label50.Text = "S";
            //
            // button_p11s
            //
            this.button_p11s.Location = new System.Drawing.Point(207, 132);
            this.button_p11s.Name = "button_p11s";
            this.button_p11s.Size = new System.Drawing.Size(42, 23);
            this.button_p11s.TabIndex = 11;
            this.button_p11s.Text = "设置";
            this.button_p11s.UseVisualStyleBackColor = true;
            this.button_p11s.Visible = false;
            //
            // label52
            //
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(78, 110);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(16, 17);
            this.label52.TabIndex = 64;
            this.label52.Text = "V";
            //
            // button_p11g
            //
            this.button_p11g.Location = new System.Drawing.Point(161, 132);
            this.button_p11g.Name = "button_p11g";
            this.button_p11g.Size = new System.Drawing.Size(42, 23);
            this.button_p11g.TabIndex = 11;
            this.button_p11g.Text = "读取";
            this.button_p11g.UseVisualStyleBackColor = true;
            this.button_p11g.Visible = false;
            //
            // label53
            //
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(78, 81);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(16, 17);
            this.label53.TabIndex = 63;
            this.label53.Text = "V";
            //
            // button_p10s
            //
            this.button_p10s.Location = new System.Drawing.Point(207, 105);
            this.button_p10s.Name = "button_p10s";
            this.button_p10s.Size = new System.Drawing.Size(42, 23);
            this.button_p10s.TabIndex = 10;
            this.button_p10s.Text = "设置";
            this.button_p10s.UseVisualStyleBackColor = true;
            this.button_p10s.Visible = false;
            //
            // label54
            //
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(78, 21);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(16, 17);
            this.label54.TabIndex = 62;
            this.label54.Text = "V";
            //
            // button_p10g
            //
            this.button_p10g.Location = new System.Drawing.Point(161, 105);
            this.button_p10g.Name = "button_p10g";
            this.button_p10g.Size = new System.Drawing.Size(42, 23);
            this.button_p10g.TabIndex = 10;
            this.button_p10g.Text = "读取";
            this.button_p10g.UseVisualStyleBackColor = true;
            this.button_p10g.Visible = false;
            //
            // label55
            //
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(78, 52);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(16, 17);
            this.label55.TabIndex = 61;
            this.label55.Text = "V";
            //
            // button_p9s
            //
            this.button_p9s.Location = new System.Drawing.Point(207, 76);
            this.button_p9s.Name = "button_p9s";
            this.button_p9s.Size = new System.Drawing.Size(42, 23);
            this.button_p9s.TabIndex = 9;
            this.button_p9s.Text = "设置";
            this.button_p9s.UseVisualStyleBackColor = true;
            this.button_p9s.Visible = false;
            //
            // button_p9g
            //
            this.button_p9g.Location = new System.Drawing.Point(161, 76);
            this.button_p9g.Name = "button_p9g";
            this.button_p9g.Size = new System.Drawing.Size(42, 23);
            this.button_p9g.TabIndex = 9;
            this.button_p9g.Text = "读取";
            this.button_p9g.UseVisualStyleBackColor = true;
            this.button_p9g.Visible = false;
            //
            // button_p8s
            //
            this.button_p8s.Location = new System.Drawing.Point(207, 47);
            this.button_p8s.Name = "button_p8s";
            this.button_p8s.Size = new System.Drawing.Size(42, 23);
            this.button_p8s.TabIndex = 8;
            this.button_p8s.Text = "设置";
            this.button_p8s.UseVisualStyleBackColor = true;
            this.button_p8s.Visible = false;
            //
            // button_p8g
            //
            this.button_p8g.Location = new System.Drawing.Point(161, 47);
            this.button_p8g.Name = "button_p8g";
            this.button_p8g.Size = new System.Drawing.Size(42, 23);
            this.button_p8g.TabIndex = 8;
            this.button_p8g.Text = "读取";
            this.button_p8g.UseVisualStyleBackColor = true;
            this.button_p8g.Visible = false;
            //
            // textBox_p11
            //
            this.textBox_p11.Location = new System.Drawing.Point(110, 134);
            this.textBox_p11.MaxLength = 5;
            this.textBox_p11.Name = "textBox_p11";
            this.textBox_p11.Size = new System.Drawing.Size(45, 23);
            this.textBox_p11.TabIndex = 11;
            this.textBox_p11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox_p10
            //
            this.textBox_p10.Location = new System.Drawing.Point(110, 105);
            this.textBox_p10.MaxLength = 6;
            this.textBox_p10.Name = "textBox_p10";
            this.textBox_p10.Size = new System.Drawing.Size(45, 23);
            this.textBox_p10.TabIndex = 10;
            this.textBox_p10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label185
            //
            this.label185.Location = new System.Drawing.Point(7, 130);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(72, 29);
            this.label185.TabIndex = 50;
            this.label185.Text = "保护延时";
            this.label185.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label186
            //
            this.label186.Location = new System.Drawing.Point(7, 99);
            this.label186.Name = "label186";
            this.label186.Size = new System.Drawing.Size(72, 35);
            this.label186.TabIndex = 46;
            this.label186.Text = "保护恢复";
            this.label186.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBox_p9
            //
            this.textBox_p9.Location = new System.Drawing.Point(110, 76);
            this.textBox_p9.MaxLength = 6;
            this.textBox_p9.Name = "textBox_p9";
            this.textBox_p9.Size = new System.Drawing.Size(45, 23);
            this.textBox_p9.TabIndex = 9;
            this.textBox_p9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label187
            //
            this.label187.Location = new System.Drawing.Point(7, 73);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(72, 29);
            this.label187.TabIndex = 42;
            this.label187.Text = "保护";
            this.label187.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBox_p8
            //
            this.textBox_p8.Location = new System.Drawing.Point(110, 47);
            this.textBox_p8.MaxLength = 6;
            this.textBox_p8.Name = "textBox_p8";
            this.textBox_p8.Size = new System.Drawing.Size(45, 23);
            this.textBox_p8.TabIndex = 8;
            this.textBox_p8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label188
            //
            this.label188.Location = new System.Drawing.Point(7, 40);
            this.label188.Name = "label188";
            this.label188.Size = new System.Drawing.Size(72, 35);
            this.label188.TabIndex = 38;
            this.label188.Text = "告警恢复";
            this.label188.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // button_p7s
            //
            this.button_p7s.Location = new System.Drawing.Point(207, 18);
            this.button_p7s.Name = "button_p7s";
            this.button_p7s.Size = new System.Drawing.Size(42, 23);
            this.button_p7s.TabIndex = 7;
            this.button_p7s.Text = "设置";
            this.button_p7s.UseVisualStyleBackColor = true;
            this.button_p7s.Visible = false;
            //
            // textBox_p7
            //
            this.textBox_p7.Location = new System.Drawing.Point(110, 18);
            this.textBox_p7.MaxLength = 6;
            this.textBox_p7.Name = "textBox_p7";
            this.textBox_p7.Size = new System.Drawing.Size(45, 23);
            this.textBox_p7.TabIndex = 7;
            this.textBox_p7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // button_p7g
            //
            this.button_p7g.Location = new System.Drawing.Point(161, 18);
            this.button_p7g.Name = "button_p7g";
            this.button_p7g.Size = new System.Drawing.Size(42, 23);
            this.button_p7g.TabIndex = 7;
            this.button_p7g.Text = "读取";
            this.button_p7g.UseVisualStyleBackColor = true;
            this.button_p7g.Visible = false;
            //
            // label189
            //
            this.label189.Location = new System.Drawing.Point(7, 15);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(72, 29);
            this.label189.TabIndex = 34;
            this.label189.Text = "告警";
            this.label189.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // groupBox14
            //
            this.groupBox14.Controls.Add(this.label43);
            this.groupBox14.Controls.Add(this.button_p16s);
            this.groupBox14.Controls.Add(this.label44);
            this.groupBox14.Controls.Add(this.button_p16g);
            this.groupBox14.Controls.Add(this.label45);
            this.groupBox14.Controls.Add(this.label46);
            this.groupBox14.Controls.Add(this.button_p15s);
            this.groupBox14.Controls.Add(this.label47);
            this.groupBox14.Controls.Add(this.button_p15g);
            this.groupBox14.Controls.Add(this.button_p14s);
            this.groupBox14.Controls.Add(this.button_p14g);
            this.groupBox14.Controls.Add(this.button_p13s);
            this.groupBox14.Controls.Add(this.button_p13g);
            this.groupBox14.Controls.Add(this.textBox_p16);
            this.groupBox14.Controls.Add(this.textBox_p15);
            this.groupBox14.Controls.Add(this.label143);
            this.groupBox14.Controls.Add(this.label144);
            this.groupBox14.Controls.Add(this.textBox_p14);
            this.groupBox14.Controls.Add(this.label145);
            this.groupBox14.Controls.Add(this.textBox_p13);
            this.groupBox14.Controls.Add(this.label146);
            this.groupBox14.Controls.Add(this.button_p12s);
            this.groupBox14.Controls.Add(this.textBox_p12);
            this.groupBox14.Controls.Add(this.button_p12g);
            this.groupBox14.Controls.Add(this.label147);
            this.groupBox14.Location = new System.Drawing.Point(287, 15);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(255, 166);
            this.groupBox14.TabIndex = 73;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "单体欠压";
            //
            // label43
            //
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(76, 139);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(15, 17);
            this.label43.TabIndex = 60;
            this.label43.Text = "S";
            //
            // button_p16s
            //
            this.button_p16s.Location = new System.Drawing.Point(207, 132);
            this.button_p16s.Name = "button_p16s";
            this.button_p16s.Size = new System.Drawing.Size(42, 23);
            this.button_p16s.TabIndex = 16;
            this.button_p16s.Text = "设置";
            this.button_p16s.UseVisualStyleBackColor = true;
            this.button_p16s.Visible = false;
            //
            // label44
            //
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(76, 110);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(27, 17);
            this.label44.TabIndex = 59;
            this.label44.Text = "mV";
            //
            // button_p16g
            //
            this.button_p16g.Location = new System.Drawing.Point(161, 132);
            this.button_p16g.Name = "button_p16g";
            this.button_p16g.Size = new System.Drawing.Size(42, 23);
            this.button_p16g.TabIndex = 16;
            this.button_p16g.Text = "读取";
            this.button_p16g.UseVisualStyleBackColor = true;
            this.button_p16g.Visible = false;
            //
            // label45
            //
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(76, 81);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(27, 17);
            this.label45.TabIndex = 58;
            this.label45.Text = "mV";
            //
            // label46
            //
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(76, 21);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(27, 17);
            this.label46.TabIndex = 57;
            this.label46.Text = "mV";
            //
            // button_p15s
            //
            this.button_p15s.Location = new System.Drawing.Point(207, 105);
            this.button_p15s.Name = "button_p15s";
            this.button_p15s.Size = new System.Drawing.Size(42, 23);
            this.button_p15s.TabIndex = 15;
            this.button_p15s.Text = "设置";
            this.button_p15s.UseVisualStyleBackColor = true;
            this.button_p15s.Visible = false;
            //
            // label47
            //
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(76, 52);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(27, 17);
            this.label47.TabIndex = 56;
            this.label47.Text = "mV";
            //
            // button_p15g
            //
            this.button_p15g.Location = new System.Drawing.Point(161, 105);
            this.button_p15g.Name = "button_p15g";
            this.button_p15g.Size = new System.Drawing.Size(42, 23);
            this.button_p15g.TabIndex = 15;
            this.button_p15g.Text = "读取";
            this.button_p15g.UseVisualStyleBackColor = true;
            this.button_p15g.Visible = false;
            //
            // button_p14s
            //
            this.button_p14s.Location = new System.Drawing.Point(207, 76);
            this.button_p14s.Name = "button_p14s";
            this.button_p14s.Size = new System.Drawing.Size(42, 23);
            this.button_p14s.TabIndex = 14;
            this.button_p14s.Text = "设置";
            this.button_p14s.UseVisualStyleBackColor = true;
            this.button_p14s.Visible = false;
            //
            // button_p14g
            //
            this.button_p14g.Location = new System.Drawing.Point(161, 76);
            this.button_p14g.Name = "button_p14g";
            this.button_p14g.Size = new System.Drawing.Size(42, 23);
            this.button_p14g.TabIndex = 14;
            this.button_p14g.Text = "读取";
            this.button_p14g.UseVisualStyleBackColor = true;
            this.button_p14g.Visible = false;
            //
            // button_p13s
            //
            this.button_p13s.Location = new System.Drawing.Point(207, 47);
            this.button_p13s.Name = "button_p13s";
            this.button_p13s.Size = new System.Drawing.Size(42, 23);
            this.button_p13s.TabIndex = 13;
            this.button_p13s.Text = "设置";
            this.button_p13s.UseVisualStyleBackColor = true;
            this.button_p13s.Visible = false;
            //
            // button_p13g
            //
            this.button_p13g.Location = new System.Drawing.Point(161, 47);
            this.button_p13g.Name = "button_p13g";
            this.button_p13g.Size = new System.Drawing.Size(42, 23);
            this.button_p13g.TabIndex = 13;
            this.button_p13g.Text = "读取";
            this.button_p13g.UseVisualStyleBackColor = true;
            this.button_p13g.Visible = false;
            //
            // textBox_p16
            //
            this.textBox_p16.Location = new System.Drawing.Point(110, 134);
            this.textBox_p16.MaxLength = 5;
            this.textBox_p16.Name = "textBox_p16";
            this.textBox_p16.Size = new System.Drawing.Size(45, 23);
            this.textBox_p16.TabIndex = 16;
            this.textBox_p16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox_p15
            //
            this.textBox_p15.Location = new System.Drawing.Point(110, 105);
            this.textBox_p15.MaxLength = 4;
            this.textBox_p15.Name = "textBox_p15";
            this.textBox_p15.Size = new System.Drawing.Size(45, 23);
            this.textBox_p15.TabIndex = 15;
            this.textBox_p15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label143
            //
            this.label143.Location = new System.Drawing.Point(7, 130);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(72, 29);
            this.label143.TabIndex = 50;
            this.label143.Text = "保护延时";
            this.label143.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label144
            //
            this.label144.Location = new System.Drawing.Point(7, 99);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(72, 35);
            this.label144.TabIndex = 46;
            this.label144.Text = "保护恢复";
            this.label144.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBox_p14
            //
            this.textBox_p14.Location = new System.Drawing.Point(110, 76);
            this.textBox_p14.MaxLength = 4;
            this.textBox_p14.Name = "textBox_p14";
            this.textBox_p14.Size = new System.Drawing.Size(45, 23);
            this.textBox_p14.TabIndex = 14;
            this.textBox_p14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label145
            //
            this.label145.Location = new System.Drawing.Point(7, 73);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(72, 29);
            this.label145.TabIndex = 42;
            this.label145.Text = "保护";
            this.label145.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBox_p13
            //
            this.textBox_p13.Location = new System.Drawing.Point(110, 47);
            this.textBox_p13.MaxLength = 4;
            this.textBox_p13.Name = "textBox_p13";
            this.textBox_p13.Size = new System.Drawing.Size(45, 23);
            this.textBox_p13.TabIndex = 13;
            this.textBox_p13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label146
            //
            this.label146.Location = new System.Drawing.Point(7, 40);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(72, 35);
            this.label146.TabIndex = 38;
            this.label146.Text = "告警恢复";
            this.label146.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // button_p12s
            //
            this.button_p12s.Location = new System.Drawing.Point(207, 18);
            this.button_p12s.Name = "button_p12s";
            this.button_p12s.Size = new System.Drawing.Size(42, 23);
            this.button_p12s.TabIndex = 12;
            this.button_p12s.Text = "设置";
            this.button_p12s.UseVisualStyleBackColor = true;
            this.button_p12s.Visible = false;
            //
            // textBox_p12
            //
            this.textBox_p12.Location = new System.Drawing.Point(110, 18);
            this.textBox_p12.MaxLength = 4;
            this.textBox_p12.Name = "textBox_p12";
            this.textBox_p12.Size = new System.Drawing.Size(45, 23);
            this.textBox_p12.TabIndex = 12;
            this.textBox_p12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // button_p12g
            //
            this.button_p12g.Location = new System.Drawing.Point(161, 18);
            this.button_p12g.Name = "button_p12g";
            this.button_p12g.Size = new System.Drawing.Size(42, 23);
            this.button_p12g.TabIndex = 12;
            this.button_p12g.Text = "读取";
            this.button_p12g.UseVisualStyleBackColor = true;
            this.button_p12g.Visible = false;
            //
            // label147
            //
            this.label147.Location = new System.Drawing.Point(7, 15);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(72, 29);
            this.label147.TabIndex = 34;
            this.label147.Text = "告警";
            this.label147.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // groupBox15
            //
            this.groupBox15.Controls.Add(this.label42);
            this.groupBox15.Controls.Add(this.label41);
            this.groupBox15.Controls.Add(this.label40);
            this.groupBox15.Controls.Add(this.label30);
            this.groupBox15.Controls.Add(this.label22);
            this.groupBox15.Controls.Add(this.button_p6s);
            this.groupBox15.Controls.Add(this.button_p6g);
            this.groupBox15.Controls.Add(this.button_p5s);
            this.groupBox15.Controls.Add(this.button_p5g);
            this.groupBox15.Controls.Add(this.button_p4s);
            this.groupBox15.Controls.Add(this.button_p4g);
            this.groupBox15.Controls.Add(this.button_p3s);
            this.groupBox15.Controls.Add(this.button_p3g);
            this.groupBox15.Controls.Add(this.textBox_p6);
            this.groupBox15.Controls.Add(this.textBox_p5);
            this.groupBox15.Controls.Add(this.label148);
            this.groupBox15.Controls.Add(this.label149);
            this.groupBox15.Controls.Add(this.textBox_p4);
            this.groupBox15.Controls.Add(this.label182);
            this.groupBox15.Controls.Add(this.textBox_p3);
            this.groupBox15.Controls.Add(this.label183);
            this.groupBox15.Controls.Add(this.button_p2s);
            this.groupBox15.Controls.Add(this.textBox_p2);
            this.groupBox15.Controls.Add(this.button_p2g);
            this.groupBox15.Controls.Add(this.label_p2);
            this.groupBox15.Location = new System.Drawing.Point(26, 15);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(255, 166);
            this.groupBox15.TabIndex = 70;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "单体过压";
            //
            // label42
            //
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(73, 137);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(15, 17);
            this.label42.TabIndex = 55;
            this.label42.Text = "S";
            //
            // label41
            //
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(73, 108);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(27, 17);
            this.label41.TabIndex = 54;
            this.label41.Text = "mV";
            //
            // label40
            //
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(73, 79);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(27, 17);
            this.label40.TabIndex = 53;
            this.label40.Text = "mV";
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(73, 21);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(27, 17);
            this.label30.TabIndex = 52;
            this.label30.Text = "mV";
            //
            // label22
            //
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(73, 50);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(27, 17);
            this.label22.TabIndex = 51;
            this.label22.Text = "mV";
            //
            // button_p6s
            //
            this.button_p6s.Location = new System.Drawing.Point(206, 133);
            this.button_p6s.Name = "button_p6s";
            this.button_p6s.Size = new System.Drawing.Size(42, 23);
            this.button_p6s.TabIndex = 6;
            this.button_p6s.Text = "设置";
            this.button_p6s.UseVisualStyleBackColor = true;
            this.button_p6s.Visible = false;
            //
            // button_p6g
            //
            this.button_p6g.Location = new System.Drawing.Point(160, 133);
            this.button_p6g.Name = "button_p6g";
            this.button_p6g.Size = new System.Drawing.Size(42, 23);
            this.button_p6g.TabIndex = 6;
            this.button_p6g.Text = "读取";
            this.button_p6g.UseVisualStyleBackColor = true;
            this.button_p6g.Visible = false;
            //
            // button_p5s
            //
            this.button_p5s.Location = new System.Drawing.Point(206, 105);
            this.button_p5s.Name = "button_p5s";
            this.button_p5s.Size = new System.Drawing.Size(42, 23);
            this.button_p5s.TabIndex = 5;
            this.button_p5s.Text = "设置";
            this.button_p5s.UseVisualStyleBackColor = true;
            this.button_p5s.Visible = false;
            //
            // button_p5g
            //
            this.button_p5g.Location = new System.Drawing.Point(160, 105);
            this.button_p5g.Name = "button_p5g";
            this.button_p5g.Size = new System.Drawing.Size(42, 23);
            this.button_p5g.TabIndex = 5;
            this.button_p5g.Text = "读取";
            this.button_p5g.UseVisualStyleBackColor = true;
            this.button_p5g.Visible = false;
            //
            // button_p4s
            //
            this.button_p4s.Location = new System.Drawing.Point(206, 76);
            this.button_p4s.Name = "button_p4s";
            this.button_p4s.Size = new System.Drawing.Size(42, 23);
            this.button_p4s.TabIndex = 4;
            this.button_p4s.Text = "设置";
            this.button_p4s.UseVisualStyleBackColor = true;
            this.button_p4s.Visible = false;
            //
            // button_p4g
            //
            this.button_p4g.Location = new System.Drawing.Point(160, 76);
            this.button_p4g.Name = "button_p4g";
            this.button_p4g.Size = new System.Drawing.Size(42, 23);
            this.button_p4g.TabIndex = 4;
            this.button_p4g.Text = "读取";
            this.button_p4g.UseVisualStyleBackColor = true;
            this.button_p4g.Visible = false;
            //
            // button_p3s
            //
            this.button_p3s.Location = new System.Drawing.Point(206, 47);
            this.button_p3s.Name = "button_p3s";
            this.button_p3s.Size = new System.Drawing.Size(42, 23);
            this.button_p3s.TabIndex = 3;
            this.button_p3s.Text = "设置";
            this.button_p3s.UseVisualStyleBackColor = true;
            this.button_p3s.Visible = false;
            //
            // button_p3g
            //
            this.button_p3g.Location = new System.Drawing.Point(160, 47);
            this.button_p3g.Name = "button_p3g";
            this.button_p3g.Size = new System.Drawing.Size(42, 23);
            this.button_p3g.TabIndex = 3;
            this.button_p3g.Text = "读取";
            this.button_p3g.UseVisualStyleBackColor = true;
            this.button_p3g.Visible = false;
            //
            // textBox_p6
            //
            this.textBox_p6.Location = new System.Drawing.Point(109, 134);
            this.textBox_p6.MaxLength = 5;
            this.textBox_p6.Name = "textBox_p6";
            this.textBox_p6.Size = new System.Drawing.Size(45, 23);
            this.textBox_p6.TabIndex = 6;
            this.textBox_p6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox_p5
            //
            this.textBox_p5.Location = new System.Drawing.Point(109, 105);
            this.textBox_p5.MaxLength = 4;
            this.textBox_p5.Name = "textBox_p5";
            this.textBox_p5.Size = new System.Drawing.Size(45, 23);
            this.textBox_p5.TabIndex = 5;
            this.textBox_p5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label148
            //
            this.label148.Location = new System.Drawing.Point(7, 130);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(72, 29);
            this.label148.TabIndex = 50;
            this.label148.Text = "保护延时";
            this.label148.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label149
            //
            this.label149.Location = new System.Drawing.Point(7, 99);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(72, 35);
            this.label149.TabIndex = 46;
            this.label149.Text = "Protect Release";
            this.label149.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBox_p4
            //
            this.textBox_p4.Location = new System.Drawing.Point(109, 76);
            this.textBox_p4.MaxLength = 4;
            this.textBox_p4.Name = "textBox_p4";
            this.textBox_p4.Size = new System.Drawing.Size(45, 23);
            this.textBox_p4.TabIndex = 4;
            this.textBox_p4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label182
            //
            this.label182.BackColor = System.Drawing.Color.Transparent;
            this.label182.Location = new System.Drawing.Point(7, 73);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(72, 29);
            this.label182.TabIndex = 42;
            this.label182.Text = "保护";
            this.label182.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBox_p3
            //
            this.textBox_p3.Location = new System.Drawing.Point(109, 47);
            this.textBox_p3.MaxLength = 4;
            this.textBox_p3.Name = "textBox_p3";
            this.textBox_p3.Size = new System.Drawing.Size(45, 23);
            this.textBox_p3.TabIndex = 3;
            this.textBox_p3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label183
            //
            this.label183.Location = new System.Drawing.Point(7, 40);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(72, 35);
            this.label183.TabIndex = 38;
            this.label183.Text = "Alarm Release";
            this.label183.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // button_p2s
            //
            this.button_p2s.Location = new System.Drawing.Point(206, 18);
            this.button_p2s.Name = "button_p2s";
            this.button_p2s.Size = new System.Drawing.Size(42, 23);
            this.button_p2s.TabIndex = 2;
            this.button_p2s.Text = "设置";
            this.button_p2s.UseVisualStyleBackColor = true;
            this.button_p2s.Visible = false;
            //
            // textBox_p2
            //
            this.textBox_p2.Location = new System.Drawing.Point(109, 18);
            this.textBox_p2.MaxLength = 4;
            this.textBox_p2.Name = "textBox_p2";
            this.textBox_p2.Size = new System.Drawing.Size(45, 23);
            this.textBox_p2.TabIndex = 2;
            this.textBox_p2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // button_p2g
            //
            this.button_p2g.Location = new System.Drawing.Point(160, 18);
            this.button_p2g.Name = "button_p2g";
            this.button_p2g.Size = new System.Drawing.Size(42, 23);
            this.button_p2g.TabIndex = 2;
            this.button_p2g.Text = "读取";
            this.button_p2g.UseVisualStyleBackColor = true;
            this.button_p2g.Visible = false;
            //
            // label_p2
            //
            this.label_p2.Location = new System.Drawing.Point(7, 15);
            this.label_p2.Name = "label_p2";
            this.label_p2.Size = new System.Drawing.Size(72, 29);
            this.label_p2.TabIndex = 34;
            this.label_p2.Text = "告警";
            this.label_p2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tabPage12
            //
            this.tabPage12.BackColor = System.Drawing.Color.WhiteSmoke;
            #region 二

            this.tabPage12.Controls.Add(this.groupBox_CurLimit);
            this.tabPage12.Controls.Add(this.groupBox_ForceChg);
            this.tabPage12.Controls.Add(this.groupBox34);
            this.tabPage12.Controls.Add(this.groupBox33);
            this.tabPage12.Controls.Add(this.groupBox32);
            this.tabPage12.Controls.Add(this.groupBox31);
            this.tabPage12.Controls.Add(this.groupBox30);
            this.tabPage12.Controls.Add(this.groupBox27);
            this.tabPage12.Controls.Add(this.groupBox28);
            this.tabPage12.Location = new Point(4, 26);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new Padding(3);
            this.tabPage12.Size = new Size(1095, 542);
            this.tabPage12.TabIndex = 1;
            this.tabPage12.Text = "参数设置二";
            // 
            // groupBox_CurLimit
            // 
            this.groupBox_CurLimit.Controls.Add(this.label_ChgCurLimit_Unit);
            this.groupBox_CurLimit.Controls.Add(this.label17);
            this.groupBox_CurLimit.Controls.Add(this.button_DsgCurLimitSet);
            this.groupBox_CurLimit.Controls.Add(this.button_DsgCurLimitGet);
            this.groupBox_CurLimit.Controls.Add(this.textBox_DsgCurLimit);
            this.groupBox_CurLimit.Controls.Add(this.label_DsgCurLimit);
            this.groupBox_CurLimit.Controls.Add(this.button_ChgCurLimitSet);
            this.groupBox_CurLimit.Controls.Add(this.textBox_ChgCurLimit);
            this.groupBox_CurLimit.Controls.Add(this.button_ChgCurLimitGet);
            this.groupBox_CurLimit.Controls.Add(this.label_ChgCurLimit);
            this.groupBox_CurLimit.Location = new System.Drawing.Point(686, 452);
            this.groupBox_CurLimit.Name = "groupBox_CurLimit";
            this.groupBox_CurLimit.Size = new System.Drawing.Size(255, 84);
            this.groupBox_CurLimit.TabIndex = 84;
            this.groupBox_CurLimit.TabStop = false;
            this.groupBox_CurLimit.Text = "请求电流限制";
            // 
            // label_ChgCurLimit_Unit
            // 
            this.label_ChgCurLimit_Unit.AutoSize = true;
            this.label_ChgCurLimit_Unit.Location = new System.Drawing.Point(78, 21);
            this.label_ChgCurLimit_Unit.Name = "label_ChgCurLimit_Unit";
            this.label_ChgCurLimit_Unit.Size = new System.Drawing.Size(16, 17);
            this.label_ChgCurLimit_Unit.TabIndex = 70;
            this.label_ChgCurLimit_Unit.Text = "A";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(78, 50);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(16, 17);
            this.label17.TabIndex = 69;
            this.label17.Text = "A";
            // 
            // button_DsgCurLimitSet
            // 
            this.button_DsgCurLimitSet.Location = new System.Drawing.Point(207, 47);
            this.button_DsgCurLimitSet.Name = "button_DsgCurLimitSet";
            this.button_DsgCurLimitSet.Size = new System.Drawing.Size(42, 23);
            this.button_DsgCurLimitSet.TabIndex = 65;
            this.button_DsgCurLimitSet.Text = "设置";
            this.button_DsgCurLimitSet.UseVisualStyleBackColor = true;
            this.button_DsgCurLimitSet.Visible = false;
            // 
            // button_DsgCurLimitGet
            // 
            this.button_DsgCurLimitGet.Location = new System.Drawing.Point(161, 47);
            this.button_DsgCurLimitGet.Name = "button_DsgCurLimitGet";
            this.button_DsgCurLimitGet.Size = new System.Drawing.Size(42, 23);
            this.button_DsgCurLimitGet.TabIndex = 65;
            this.button_DsgCurLimitGet.Text = "读取";
            this.button_DsgCurLimitGet.UseVisualStyleBackColor = true;
            this.button_DsgCurLimitGet.Visible = false;
            // 
            // textBox_DsgCurLimit
            // 
            this.textBox_DsgCurLimit.Location = new System.Drawing.Point(110, 47);
            this.textBox_DsgCurLimit.MaxLength = 7;
            this.textBox_DsgCurLimit.Name = "textBox_DsgCurLimit";
            this.textBox_DsgCurLimit.Size = new System.Drawing.Size(45, 23);
            this.textBox_DsgCurLimit.TabIndex = 65;
            this.textBox_DsgCurLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_DsgCurLimit
            // 
            this.label_DsgCurLimit.Location = new System.Drawing.Point(7, 44);
            this.label_DsgCurLimit.Name = "label_DsgCurLimit";
            this.label_DsgCurLimit.Size = new System.Drawing.Size(72, 29);
            this.label_DsgCurLimit.TabIndex = 38;
            this.label_DsgCurLimit.Text = "放电电流";
            this.label_DsgCurLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_ChgCurLimitSet
            // 
            this.button_ChgCurLimitSet.Location = new System.Drawing.Point(207, 18);
            this.button_ChgCurLimitSet.Name = "button_ChgCurLimitSet";
            this.button_ChgCurLimitSet.Size = new System.Drawing.Size(42, 23);
            this.button_ChgCurLimitSet.TabIndex = 64;
            this.button_ChgCurLimitSet.Text = "设置";
            this.button_ChgCurLimitSet.UseVisualStyleBackColor = true;
            this.button_ChgCurLimitSet.Visible = false;
            // 
            // textBox_ChgCurLimit
            // 
            this.textBox_ChgCurLimit.Location = new System.Drawing.Point(110, 18);
            this.textBox_ChgCurLimit.MaxLength = 7;
            this.textBox_ChgCurLimit.Name = "textBox_ChgCurLimit";
            this.textBox_ChgCurLimit.Size = new System.Drawing.Size(45, 23);
            this.textBox_ChgCurLimit.TabIndex = 64;
            this.textBox_ChgCurLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_ChgCurLimitGet
            // 
            this.button_ChgCurLimitGet.Location = new System.Drawing.Point(161, 18);
            this.button_ChgCurLimitGet.Name = "button_ChgCurLimitGet";
            this.button_ChgCurLimitGet.Size = new System.Drawing.Size(42, 23);
            this.button_ChgCurLimitGet.TabIndex = 64;
            this.button_ChgCurLimitGet.Text = "读取";
            this.button_ChgCurLimitGet.UseVisualStyleBackColor = true;
            this.button_ChgCurLimitGet.Visible = false;
            // 
            // label_ChgCurLimit
            // 
            this.label_ChgCurLimit.Location = new System.Drawing.Point(7, 15);
            this.label_ChgCurLimit.Name = "label_ChgCurLimit";
            this.label_ChgCurLimit.Size = new System.Drawing.Size(72, 29);
            this.label_ChgCurLimit.TabIndex = 34;
            this.label_ChgCurLimit.Text = "充电电流";
            this.label_ChgCurLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_ForceChg
            // 
            this.groupBox_ForceChg.Controls.Add(this.label_ForceOffSoc_Unit);
            this.groupBox_ForceChg.Controls.Add(this.label_ForceOffChgVol_Unit);
            this.groupBox_ForceChg.Controls.Add(this.label_ForceOnChgVol_Unit);
            this.groupBox_ForceChg.Controls.Add(this.label_ForceOnSoc_Unit);
            this.groupBox_ForceChg.Controls.Add(this.button_ForceOffSocSet);
            this.groupBox_ForceChg.Controls.Add(this.button_ForceOffSocGet);
            this.groupBox_ForceChg.Controls.Add(this.button_ForceOffChgVolSet);
            this.groupBox_ForceChg.Controls.Add(this.button_ForceOffChgVolGet);
            this.groupBox_ForceChg.Controls.Add(this.button_ForceOnSocSet);
            this.groupBox_ForceChg.Controls.Add(this.button_ForceOnSocGet);
            this.groupBox_ForceChg.Controls.Add(this.textBox_ForceOffSoc);
            this.groupBox_ForceChg.Controls.Add(this.label_ForceOffSoc);
            this.groupBox_ForceChg.Controls.Add(this.textBox_ForceOffChgVol);
            this.groupBox_ForceChg.Controls.Add(this.label_ForceOffChgVol);
            this.groupBox_ForceChg.Controls.Add(this.textBox_ForceOnSoc);
            this.groupBox_ForceChg.Controls.Add(this.label_ForceOnSoc);
            this.groupBox_ForceChg.Controls.Add(this.button_ForceOnChgVolSet);
            this.groupBox_ForceChg.Controls.Add(this.textBox_ForceOnChgVol);
            this.groupBox_ForceChg.Controls.Add(this.button_ForceOnChgVolGet);
            this.groupBox_ForceChg.Controls.Add(this.label_ForceOnChgVol);
            this.groupBox_ForceChg.Location = new System.Drawing.Point(784, 6);
            this.groupBox_ForceChg.Name = "groupBox_ForceChg";
            this.groupBox_ForceChg.Size = new System.Drawing.Size(255, 166);
            this.groupBox_ForceChg.TabIndex = 83;
            this.groupBox_ForceChg.TabStop = false;
            this.groupBox_ForceChg.Text = "强充参数";
            // 
            // label_ForceOffSoc_Unit
            // 
            this.label_ForceOffSoc_Unit.AutoSize = true;
            this.label_ForceOffSoc_Unit.Location = new System.Drawing.Point(86, 132);
            this.label_ForceOffSoc_Unit.Name = "label_ForceOffSoc_Unit";
            this.label_ForceOffSoc_Unit.Size = new System.Drawing.Size(19, 17);
            this.label_ForceOffSoc_Unit.TabIndex = 72;
            this.label_ForceOffSoc_Unit.Text = "%";
            // 
            // label_ForceOffChgVol_Unit
            // 
            this.label_ForceOffChgVol_Unit.AutoSize = true;
            this.label_ForceOffChgVol_Unit.Location = new System.Drawing.Point(78, 95);
            this.label_ForceOffChgVol_Unit.Name = "label_ForceOffChgVol_Unit";
            this.label_ForceOffChgVol_Unit.Size = new System.Drawing.Size(27, 17);
            this.label_ForceOffChgVol_Unit.TabIndex = 71;
            this.label_ForceOffChgVol_Unit.Text = "mV";
            // 
            // label_ForceOnChgVol_Unit
            // 
            this.label_ForceOnChgVol_Unit.AutoSize = true;
            this.label_ForceOnChgVol_Unit.Location = new System.Drawing.Point(78, 21);
            this.label_ForceOnChgVol_Unit.Name = "label_ForceOnChgVol_Unit";
            this.label_ForceOnChgVol_Unit.Size = new System.Drawing.Size(27, 17);
            this.label_ForceOnChgVol_Unit.TabIndex = 70;
            this.label_ForceOnChgVol_Unit.Text = "mV";
            // 
            // label_ForceOnSoc_Unit
            // 
            this.label_ForceOnSoc_Unit.AutoSize = true;
            this.label_ForceOnSoc_Unit.Location = new System.Drawing.Point(86, 59);
            this.label_ForceOnSoc_Unit.Name = "label_ForceOnSoc_Unit";
            this.label_ForceOnSoc_Unit.Size = new System.Drawing.Size(19, 17);
            this.label_ForceOnSoc_Unit.TabIndex = 69;
            this.label_ForceOnSoc_Unit.Text = "%";
            // 
            // button_ForceOffSocSet
            // 
            this.button_ForceOffSocSet.Location = new System.Drawing.Point(207, 129);
            this.button_ForceOffSocSet.Name = "button_ForceOffSocSet";
            this.button_ForceOffSocSet.Size = new System.Drawing.Size(42, 23);
            this.button_ForceOffSocSet.TabIndex = 67;
            this.button_ForceOffSocSet.Text = "设置";
            this.button_ForceOffSocSet.UseVisualStyleBackColor = true;
            this.button_ForceOffSocSet.Visible = false;
            // 
            // button_ForceOffSocGet
            // 
            this.button_ForceOffSocGet.Location = new System.Drawing.Point(161, 129);
            this.button_ForceOffSocGet.Name = "button_ForceOffSocGet";
            this.button_ForceOffSocGet.Size = new System.Drawing.Size(42, 23);
            this.button_ForceOffSocGet.TabIndex = 67;
            this.button_ForceOffSocGet.Text = "读取";
            this.button_ForceOffSocGet.UseVisualStyleBackColor = true;
            this.button_ForceOffSocGet.Visible = false;
            // 
            // button_ForceOffChgVolSet
            // 
            this.button_ForceOffChgVolSet.Location = new System.Drawing.Point(207, 92);
            this.button_ForceOffChgVolSet.Name = "button_ForceOffChgVolSet";
            this.button_ForceOffChgVolSet.Size = new System.Drawing.Size(42, 23);
            this.button_ForceOffChgVolSet.TabIndex = 66;
            this.button_ForceOffChgVolSet.Text = "设置";
            this.button_ForceOffChgVolSet.UseVisualStyleBackColor = true;
            this.button_ForceOffChgVolSet.Visible = false;
            // 
            // button_ForceOffChgVolGet
            // 
            this.button_ForceOffChgVolGet.Location = new System.Drawing.Point(161, 92);
            this.button_ForceOffChgVolGet.Name = "button_ForceOffChgVolGet";
            this.button_ForceOffChgVolGet.Size = new System.Drawing.Size(42, 23);
            this.button_ForceOffChgVolGet.TabIndex = 66;
            this.button_ForceOffChgVolGet.Text = "读取";
            this.button_ForceOffChgVolGet.UseVisualStyleBackColor = true;
            this.button_ForceOffChgVolGet.Visible = false;
            // 
            // button_ForceOnSocSet
            // 
            this.button_ForceOnSocSet.Location = new System.Drawing.Point(207, 55);
            this.button_ForceOnSocSet.Name = "button_ForceOnSocSet";
            this.button_ForceOnSocSet.Size = new System.Drawing.Size(42, 23);
            this.button_ForceOnSocSet.TabIndex = 65;
            this.button_ForceOnSocSet.Text = "设置";
            this.button_ForceOnSocSet.UseVisualStyleBackColor = true;
            this.button_ForceOnSocSet.Visible = false;
            // 
            // button_ForceOnSocGet
            // 
            this.button_ForceOnSocGet.Location = new System.Drawing.Point(161, 55);
            this.button_ForceOnSocGet.Name = "button_ForceOnSocGet";
            this.button_ForceOnSocGet.Size = new System.Drawing.Size(42, 23);
            this.button_ForceOnSocGet.TabIndex = 65;
            this.button_ForceOnSocGet.Text = "读取";
            this.button_ForceOnSocGet.UseVisualStyleBackColor = true;
            this.button_ForceOnSocGet.Visible = false;
            // 
            // textBox_ForceOffSoc
            // 
            this.textBox_ForceOffSoc.Location = new System.Drawing.Point(112, 132);
            this.textBox_ForceOffSoc.MaxLength = 7;
            this.textBox_ForceOffSoc.Name = "textBox_ForceOffSoc";
            this.textBox_ForceOffSoc.Size = new System.Drawing.Size(45, 23);
            this.textBox_ForceOffSoc.TabIndex = 67;
            this.textBox_ForceOffSoc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_ForceOffSoc
            // 
            this.label_ForceOffSoc.Location = new System.Drawing.Point(6, 125);
            this.label_ForceOffSoc.Name = "label_ForceOffSoc";
            this.label_ForceOffSoc.Size = new System.Drawing.Size(72, 35);
            this.label_ForceOffSoc.TabIndex = 46;
            this.label_ForceOffSoc.Text = "关闭SOC";
            this.label_ForceOffSoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_ForceOffChgVol
            // 
            this.textBox_ForceOffChgVol.Location = new System.Drawing.Point(110, 94);
            this.textBox_ForceOffChgVol.MaxLength = 7;
            this.textBox_ForceOffChgVol.Name = "textBox_ForceOffChgVol";
            this.textBox_ForceOffChgVol.Size = new System.Drawing.Size(45, 23);
            this.textBox_ForceOffChgVol.TabIndex = 66;
            this.textBox_ForceOffChgVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_ForceOffChgVol
            // 
            this.label_ForceOffChgVol.Location = new System.Drawing.Point(6, 88);
            this.label_ForceOffChgVol.Name = "label_ForceOffChgVol";
            this.label_ForceOffChgVol.Size = new System.Drawing.Size(72, 35);
            this.label_ForceOffChgVol.TabIndex = 42;
            this.label_ForceOffChgVol.Text = "关闭电压";
            this.label_ForceOffChgVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_ForceOnSoc
            // 
            this.textBox_ForceOnSoc.Location = new System.Drawing.Point(110, 56);
            this.textBox_ForceOnSoc.MaxLength = 7;
            this.textBox_ForceOnSoc.Name = "textBox_ForceOnSoc";
            this.textBox_ForceOnSoc.Size = new System.Drawing.Size(45, 23);
            this.textBox_ForceOnSoc.TabIndex = 65;
            this.textBox_ForceOnSoc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_ForceOnSoc
            // 
            this.label_ForceOnSoc.Location = new System.Drawing.Point(6, 49);
            this.label_ForceOnSoc.Name = "label_ForceOnSoc";
            this.label_ForceOnSoc.Size = new System.Drawing.Size(72, 35);
            this.label_ForceOnSoc.TabIndex = 38;
            this.label_ForceOnSoc.Text = "开启SOC";
            this.label_ForceOnSoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_ForceOnChgVolSet
            // 
            this.button_ForceOnChgVolSet.Location = new System.Drawing.Point(207, 18);
            this.button_ForceOnChgVolSet.Name = "button_ForceOnChgVolSet";
            this.button_ForceOnChgVolSet.Size = new System.Drawing.Size(42, 23);
            this.button_ForceOnChgVolSet.TabIndex = 64;
            this.button_ForceOnChgVolSet.Text = "设置";
            this.button_ForceOnChgVolSet.UseVisualStyleBackColor = true;
            this.button_ForceOnChgVolSet.Visible = false;
            // 
            // textBox_ForceOnChgVol
            // 
            this.textBox_ForceOnChgVol.Location = new System.Drawing.Point(110, 18);
            this.textBox_ForceOnChgVol.MaxLength = 7;
            this.textBox_ForceOnChgVol.Name = "textBox_ForceOnChgVol";
            this.textBox_ForceOnChgVol.Size = new System.Drawing.Size(45, 23);
            this.textBox_ForceOnChgVol.TabIndex = 64;
            this.textBox_ForceOnChgVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_ForceOnChgVolGet
            // 
            this.button_ForceOnChgVolGet.Location = new System.Drawing.Point(161, 18);
            this.button_ForceOnChgVolGet.Name = "button_ForceOnChgVolGet";
            this.button_ForceOnChgVolGet.Size = new System.Drawing.Size(42, 23);
            this.button_ForceOnChgVolGet.TabIndex = 64;
            this.button_ForceOnChgVolGet.Text = "读取";
            this.button_ForceOnChgVolGet.UseVisualStyleBackColor = true;
            this.button_ForceOnChgVolGet.Visible = false;
            // 
            // label_ForceOnChgVol
            // 
            this.label_ForceOnChgVol.Location = new System.Drawing.Point(7, 15);
            this.label_ForceOnChgVol.Name = "label_ForceOnChgVol";
            this.label_ForceOnChgVol.Size = new System.Drawing.Size(72, 35);
            this.label_ForceOnChgVol.TabIndex = 34;
            this.label_ForceOnChgVol.Text = "开启电压";
            this.label_ForceOnChgVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.label179);
            this.groupBox34.Controls.Add(this.label170);
            this.groupBox34.Controls.Add(this.button_p176s);
            this.groupBox34.Controls.Add(this.button_p176g);
            this.groupBox34.Controls.Add(this.button_p175s);
            this.groupBox34.Controls.Add(this.button_p175g);
            this.groupBox34.Controls.Add(this.button_p174s);
            this.groupBox34.Controls.Add(this.button_p174g);
            this.groupBox34.Controls.Add(this.textBox_p176);
            this.groupBox34.Controls.Add(this.label276);
            this.groupBox34.Controls.Add(this.textBox_p175);
            this.groupBox34.Controls.Add(this.label277);
            this.groupBox34.Controls.Add(this.textBox_p174);
            this.groupBox34.Controls.Add(this.label278);
            this.groupBox34.Controls.Add(this.button_p173s);
            this.groupBox34.Controls.Add(this.textBox_p173);
            this.groupBox34.Controls.Add(this.button_p173g);
            this.groupBox34.Controls.Add(this.label279);
            this.groupBox34.Location = new System.Drawing.Point(263, 400);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(413, 136);
            this.groupBox34.TabIndex = 81;
            this.groupBox34.TabStop = false;
            this.groupBox34.Text = "过流保护释放";
            // 
            // label179
            //
            this.label179.AutoSize = true;
            this.label179.Location = new System.Drawing.Point(238, 77);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(15, 17);
            this.label179.TabIndex = 189;
            this.label179.Text = "S";
            //
            // label170
            //
            this.label170.AutoSize = true;
            this.label170.Location = new System.Drawing.Point(238, 19);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(15, 17);
            this.label170.TabIndex = 188;
            this.label170.Text = "S";
            //
            // button_p176s
            //
            this.button_p176s.Location = new System.Drawing.Point(365, 102);
            this.button_p176s.Name = "button_p176s";
            this.button_p176s.Size = new System.Drawing.Size(42, 23);
            this.button_p176s.TabIndex = 176;
            this.button_p176s.Text = "设置";
            this.button_p176s.UseVisualStyleBackColor = true;
            this.button_p176s.Visible = false;
            //
            // button_p176g
            //
            this.button_p176g.Location = new System.Drawing.Point(315, 102);
            this.button_p176g.Name = "button_p176g";
            this.button_p176g.Size = new System.Drawing.Size(42, 23);
            this.button_p176g.TabIndex = 176;
            this.button_p176g.Text = "读取";
            this.button_p176g.UseVisualStyleBackColor = true;
            this.button_p176g.Visible = false;
            //
            // button_p175s
            //
            this.button_p175s.Location = new System.Drawing.Point(365, 73);
            this.button_p175s.Name = "button_p175s";
            this.button_p175s.Size = new System.Drawing.Size(42, 23);
            this.button_p175s.TabIndex = 175;
            this.button_p175s.Text = "设置";
            this.button_p175s.UseVisualStyleBackColor = true;
            this.button_p175s.Visible = false;
            //
            // button_p175g
            //
            this.button_p175g.Location = new System.Drawing.Point(315, 73);
            this.button_p175g.Name = "button_p175g";
            this.button_p175g.Size = new System.Drawing.Size(42, 23);
            this.button_p175g.TabIndex = 175;
            this.button_p175g.Text = "读取";
            this.button_p175g.UseVisualStyleBackColor = true;
            this.button_p175g.Visible = false;
            //
            // button_p174s
            //
            this.button_p174s.Location = new System.Drawing.Point(365, 44);
            this.button_p174s.Name = "button_p174s";
            this.button_p174s.Size = new System.Drawing.Size(42, 23);
            this.button_p174s.TabIndex = 174;
            this.button_p174s.Text = "设置";
            this.button_p174s.UseVisualStyleBackColor = true;
            this.button_p174s.Visible = false;
            //
            // button_p174g
            //
            this.button_p174g.Location = new System.Drawing.Point(315, 44);
            #endregion
        }
    }
}
