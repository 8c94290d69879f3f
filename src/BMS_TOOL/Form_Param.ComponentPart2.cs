/*
 * Lays out the form's threshold groups: each row pairs an entry box with read and set buttons, and
 * the buttons start hidden.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using System.Security.Principal;
using System.Net.Sockets;
using Microsoft.VisualBasic;
using System.Resources;


namespace BMS_TOOL
{
    public partial class Form_Param : Form
    {
		/// <summary>
		/// Only sets properties and parents, so every control field must already be constructed.
		/// </summary>
		private void InitializeComponentPart2()
		{
			this.label226.Size = new System.Drawing.Size(72, 29);
			this.label226.TabIndex = 42;
			this.label226.Text = "保护";
			this.label226.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.textBox_p60.Location = new System.Drawing.Point(110, 50);
			this.textBox_p60.MaxLength = 7;
			this.textBox_p60.Name = "textBox_p60";
			this.textBox_p60.Size = new System.Drawing.Size(45, 23);
			this.textBox_p60.TabIndex = 60;
			this.textBox_p60.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.label227.Location = new System.Drawing.Point(7, 40);
			this.label227.Name = "label227";
			this.label227.Size = new System.Drawing.Size(72, 35);
			this.label227.TabIndex = 38;
			this.label227.Text = "告警恢复";
			this.label227.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_p59s.Location = new System.Drawing.Point(207, 19);
			this.button_p59s.Name = "button_p59s";
			this.button_p59s.Size = new System.Drawing.Size(42, 23);
			this.button_p59s.TabIndex = 59;
			this.button_p59s.Text = "设置";
			this.button_p59s.UseVisualStyleBackColor = true;
			this.button_p59s.Visible = false;
			this.textBox_p59.Location = new System.Drawing.Point(110, 19);
			this.textBox_p59.MaxLength = 7;
			this.textBox_p59.Name = "textBox_p59";
			this.textBox_p59.Size = new System.Drawing.Size(45, 23);
			this.textBox_p59.TabIndex = 59;
			this.textBox_p59.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.button_p59g.Location = new System.Drawing.Point(161, 19);
			this.button_p59g.Name = "button_p59g";
			this.button_p59g.Size = new System.Drawing.Size(42, 23);
			this.button_p59g.TabIndex = 59;
			this.button_p59g.Text = "读取";
			this.button_p59g.UseVisualStyleBackColor = true;
			this.button_p59g.Visible = false;
			this.label228.Location = new System.Drawing.Point(7, 15);
			this.label228.Name = "label228";
			this.label228.Size = new System.Drawing.Size(72, 29);
			this.label228.TabIndex = 34;
			this.label228.Text = "告警";
			this.label228.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox23
			// 
			this.groupBox23.Controls.Add(this.label81);
			this.groupBox23.Controls.Add(this.button_p53s);
			this.groupBox23.Controls.Add(this.label82);
			this.groupBox23.Controls.Add(this.button_p53g);
			this.groupBox23.Controls.Add(this.label83);
			this.groupBox23.Controls.Add(this.button_p52s);
			this.groupBox23.Controls.Add(this.label84);
			this.groupBox23.Controls.Add(this.button_p52g);
			this.groupBox23.Controls.Add(this.label85);
			this.groupBox23.Controls.Add(this.button_p51s);
			this.groupBox23.Controls.Add(this.button_p51g);
			this.groupBox23.Controls.Add(this.button_p50s);
			this.groupBox23.Controls.Add(this.button_p50g);
			this.groupBox23.Controls.Add(this.textBox_p53);
			this.groupBox23.Controls.Add(this.textBox_p52);
			this.groupBox23.Controls.Add(this.label201);
			this.groupBox23.Controls.Add(this.label203);
			this.groupBox23.Controls.Add(this.textBox_p51);
			this.groupBox23.Controls.Add(this.label216);
			this.groupBox23.Controls.Add(this.textBox_p50);
			this.groupBox23.Controls.Add(this.label217);
			this.groupBox23.Controls.Add(this.button_p49s);
			this.groupBox23.Controls.Add(this.textBox_p49);
			this.groupBox23.Controls.Add(this.button_p49g);
			this.groupBox23.Controls.Add(this.label218);
			this.groupBox23.Location = new System.Drawing.Point(548, 359);
			this.groupBox23.Name = "groupBox23";
			this.groupBox23.Size = new System.Drawing.Size(255, 166);
			this.groupBox23.TabIndex = 79;
			this.groupBox23.TabStop = false;
			this.groupBox23.Text = "电芯放电高温";
			// 
			// label81
			// 
			this.label81.AutoSize = true;
			this.label81.Location = new System.Drawing.Point(87, 136);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(15, 17);
			this.label81.TabIndex = 85;
			this.label81.Text = "S";
			// 
			// button_p53s
			// 
			this.button_p53s.Location = new System.Drawing.Point(207, 131);
			this.button_p53s.Name = "button_p53s";
			this.button_p53s.Size = new System.Drawing.Size(42, 23);
			this.button_p53s.TabIndex = 53;
			this.button_p53s.Text = "设置";
			this.button_p53s.UseVisualStyleBackColor = true;
			this.button_p53s.Visible = false;
			// 
			// label82
			// 
			this.label82.AutoSize = true;
			this.label82.Location = new System.Drawing.Point(87, 107);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(20, 17);
			this.label82.TabIndex = 84;
			this.label82.Text = "℃";
			// 
			// button_p53g
			// 
			this.button_p53g.Location = new System.Drawing.Point(161, 131);
			this.button_p53g.Name = "button_p53g";
			this.button_p53g.Size = new System.Drawing.Size(42, 23);
			this.button_p53g.TabIndex = 53;
			this.button_p53g.Text = "读取";
			this.button_p53g.UseVisualStyleBackColor = true;
			this.button_p53g.Visible = false;
			// 
			// label83
			// 
			this.label83.AutoSize = true;
			this.label83.Location = new System.Drawing.Point(87, 78);
			this.label83.Name = "label83";
			this.label83.Size = new System.Drawing.Size(20, 17);
			this.label83.TabIndex = 83;
			this.label83.Text = "℃";
			// 
			// button_p52s
			// 
			this.button_p52s.Location = new System.Drawing.Point(207, 105);
			this.button_p52s.Name = "button_p52s";
			this.button_p52s.Size = new System.Drawing.Size(42, 23);
			this.button_p52s.TabIndex = 52;
			this.button_p52s.Text = "设置";
			this.button_p52s.UseVisualStyleBackColor = true;
			this.button_p52s.Visible = false;
			// 
			// label84
			// 
			this.label84.AutoSize = true;
			this.label84.Location = new System.Drawing.Point(87, 20);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(20, 17);
			this.label84.TabIndex = 82;
			this.label84.Text = "℃";
			// 
			// button_p52g
			// 
			this.button_p52g.Location = new System.Drawing.Point(161, 105);
			this.button_p52g.Name = "button_p52g";
			this.button_p52g.Size = new System.Drawing.Size(42, 23);
			this.button_p52g.TabIndex = 52;
			this.button_p52g.Text = "读取";
			this.button_p52g.UseVisualStyleBackColor = true;
			this.button_p52g.Visible = false;
			// 
			// label85
			// 
			this.label85.AutoSize = true;
			this.label85.Location = new System.Drawing.Point(87, 49);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(20, 17);
			this.label85.TabIndex = 81;
			this.label85.Text = "℃";
			// 
			// button_p51s
			// 
			this.button_p51s.Location = new System.Drawing.Point(207, 75);
			this.button_p51s.Name = "button_p51s";
			this.button_p51s.Size = new System.Drawing.Size(42, 23);
			this.button_p51s.TabIndex = 51;
			this.button_p51s.Text = "设置";
			this.button_p51s.UseVisualStyleBackColor = true;
			this.button_p51s.Visible = false;
			// 
			// button_p51g
			// 
			this.button_p51g.Location = new System.Drawing.Point(161, 75);
			this.button_p51g.Name = "button_p51g";
			this.button_p51g.Size = new System.Drawing.Size(42, 23);
			this.button_p51g.TabIndex = 51;
			this.button_p51g.Text = "读取";
			this.button_p51g.UseVisualStyleBackColor = true;
			this.button_p51g.Visible = false;
			// 
			// button_p50s
			// 
			this.button_p50s.Location = new System.Drawing.Point(207, 46);
			this.button_p50s.Name = "button_p50s";
			this.button_p50s.Size = new System.Drawing.Size(42, 23);
			this.button_p50s.TabIndex = 50;
			this.button_p50s.Text = "设置";
			this.button_p50s.UseVisualStyleBackColor = true;
			this.button_p50s.Visible = false;
			// 
			// button_p50g
			// 
			this.button_p50g.Location = new System.Drawing.Point(161, 46);
			this.button_p50g.Name = "button_p50g";
			this.button_p50g.Size = new System.Drawing.Size(42, 23);
			this.button_p50g.TabIndex = 50;
			this.button_p50g.Text = "读取";
			this.button_p50g.UseVisualStyleBackColor = true;
			this.button_p50g.Visible = false;
			// 
			// textBox_p53
			// 
			this.textBox_p53.Location = new System.Drawing.Point(110, 135);
			this.textBox_p53.MaxLength = 5;
			this.textBox_p53.Name = "textBox_p53";
			this.textBox_p53.Size = new System.Drawing.Size(45, 23);
			this.textBox_p53.TabIndex = 53;
			this.textBox_p53.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox_p52
			// 
			this.textBox_p52.Location = new System.Drawing.Point(110, 106);
			this.textBox_p52.MaxLength = 7;
			this.textBox_p52.Name = "textBox_p52";
			this.textBox_p52.Size = new System.Drawing.Size(45, 23);
			this.textBox_p52.TabIndex = 52;
			this.textBox_p52.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label201
			// 
			this.label201.Location = new System.Drawing.Point(7, 130);
			this.label201.Name = "label201";
			this.label201.Size = new System.Drawing.Size(72, 29);
			this.label201.TabIndex = 50;
			this.label201.Text = "保护延时";
			this.label201.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label203
			// 
			this.label203.Location = new System.Drawing.Point(7, 99);
			this.label203.Name = "label203";
			this.label203.Size = new System.Drawing.Size(72, 35);
			this.label203.TabIndex = 46;
			this.label203.Text = "保护恢复";
			this.label203.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_p51
			// 
			this.textBox_p51.Location = new System.Drawing.Point(110, 77);
			this.textBox_p51.MaxLength = 7;
			this.textBox_p51.Name = "textBox_p51";
			this.textBox_p51.Size = new System.Drawing.Size(45, 23);
			this.textBox_p51.TabIndex = 51;
			this.textBox_p51.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label216
			// 
			this.label216.Location = new System.Drawing.Point(7, 73);
			this.label216.Name = "label216";
			this.label216.Size = new System.Drawing.Size(72, 29);
			this.label216.TabIndex = 42;
			this.label216.Text = "保护";
			this.label216.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_p50
			// 
			this.textBox_p50.Location = new System.Drawing.Point(110, 48);
			this.textBox_p50.MaxLength = 7;
			this.textBox_p50.Name = "textBox_p50";
			this.textBox_p50.Size = new System.Drawing.Size(45, 23);
			this.textBox_p50.TabIndex = 50;
			this.textBox_p50.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label217
			// 
			this.label217.Location = new System.Drawing.Point(7, 40);
			this.label217.Name = "label217";
			this.label217.Size = new System.Drawing.Size(72, 35);
			this.label217.TabIndex = 38;
			this.label217.Text = "告警恢复";
			this.label217.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button_p49s
			// 
			this.button_p49s.Location = new System.Drawing.Point(207, 17);
			this.button_p49s.Name = "button_p49s";
			this.button_p49s.Size = new System.Drawing.Size(42, 23);
			this.button_p49s.TabIndex = 49;
			this.button_p49s.Text = "设置";
			this.button_p49s.UseVisualStyleBackColor = true;
			this.button_p49s.Visible = false;
			// 
			// textBox_p49
			// 
			this.textBox_p49.Location = new System.Drawing.Point(110, 17);
			this.textBox_p49.MaxLength = 7;
			this.textBox_p49.Name = "textBox_p49";
			this.textBox_p49.Size = new System.Drawing.Size(45, 23);
			this.textBox_p49.TabIndex = 49;
			this.textBox_p49.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// button_p49g
			// 
			this.button_p49g.Location = new System.Drawing.Point(161, 17);
			this.button_p49g.Name = "button_p49g";
			this.button_p49g.Size = new System.Drawing.Size(42, 23);
			this.button_p49g.TabIndex = 49;
			this.button_p49g.Text = "读取";
			this.button_p49g.UseVisualStyleBackColor = true;
			this.button_p49g.Visible = false;
			// 
			// label218
			// 
			this.label218.Location = new System.Drawing.Point(7, 15);
			this.label218.Name = "label218";
			this.label218.Size = new System.Drawing.Size(72, 29);
			this.label218.TabIndex = 34;
			this.label218.Text = "告警";
			this.label218.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox26
			// 
			this.groupBox26.Controls.Add(this.label71);
			this.groupBox26.Controls.Add(this.button_p58s);
			this.groupBox26.Controls.Add(this.label72);
			this.groupBox26.Controls.Add(this.button_p58g);
			this.groupBox26.Controls.Add(this.label73);
			this.groupBox26.Controls.Add(this.button_p57s);
			this.groupBox26.Controls.Add(this.label74);
			this.groupBox26.Controls.Add(this.button_p57g);
			this.groupBox26.Controls.Add(this.label75);
			this.groupBox26.Controls.Add(this.button_p56s);
			this.groupBox26.Controls.Add(this.button_p56g);
			this.groupBox26.Controls.Add(this.button_p55s);
			this.groupBox26.Controls.Add(this.button_p55g);
			this.groupBox26.Controls.Add(this.textBox_p58);
			this.groupBox26.Controls.Add(this.textBox_p57);
			this.groupBox26.Controls.Add(this.label229);
			this.groupBox26.Controls.Add(this.label230);
			this.groupBox26.Controls.Add(this.textBox_p56);
			this.groupBox26.Controls.Add(this.label231);
			this.groupBox26.Controls.Add(this.textBox_p55);
			this.groupBox26.Controls.Add(this.label232);
			this.groupBox26.Controls.Add(this.button_p54s);
			this.groupBox26.Controls.Add(this.textBox_p54);
			this.groupBox26.Controls.Add(this.button_p54g);
			this.groupBox26.Controls.Add(this.label233);
			this.groupBox26.Location = new System.Drawing.Point(809, 187);
			this.groupBox26.Name = "groupBox26";
			this.groupBox26.Size = new System.Drawing.Size(255, 166);
			this.groupBox26.TabIndex = 80;
			this.groupBox26.TabStop = false;
			this.groupBox26.Text = "环境充电低温";
			// 
			// label71
			// 
			this.label71.AutoSize = true;
			this.label71.Location = new System.Drawing.Point(78, 139);
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size(15, 17);
			this.label71.TabIndex = 75;
			this.label71.Text = "S";
			// 
			// button_p58s
			// 
			this.button_p58s.Location = new System.Drawing.Point(207, 132);
			this.button_p58s.Name = "button_p58s";
			this.button_p58s.Size = new System.Drawing.Size(42, 23);
			this.button_p58s.TabIndex = 58;
			this.button_p58s.Text = "设置";
			this.button_p58s.UseVisualStyleBackColor = true;
			this.button_p58s.Visible = false;
			// 
			// label72
			// 
			this.label72.AutoSize = true;
			this.label72.Location = new System.Drawing.Point(78, 108);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(20, 17);
			this.label72.TabIndex = 74;
			this.label72.Text = "℃";
			// 
			// button_p58g
			// 
			this.button_p58g.Location = new System.Drawing.Point(161, 132);
			this.button_p58g.Name = "button_p58g";
			this.button_p58g.Size = new System.Drawing.Size(42, 23);
			this.button_p58g.TabIndex = 58;
			this.button_p58g.Text = "读取";
			this.button_p58g.UseVisualStyleBackColor = true;
			this.button_p58g.Visible = false;
			// 
			// label73
			// 
			this.label73.AutoSize = true;
			this.label73.Location = new System.Drawing.Point(78, 79);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(20, 17);
			this.label73.TabIndex = 73;
			this.label73.Text = "℃";
			// 
			// button_p57s
			// 
			this.button_p57s.Location = new System.Drawing.Point(207, 105);
			this.button_p57s.Name = "button_p57s";
			this.button_p57s.Size = new System.Drawing.Size(42, 23);
			this.button_p57s.TabIndex = 57;
			this.button_p57s.Text = "设置";
			this.button_p57s.UseVisualStyleBackColor = true;
			this.button_p57s.Visible = false;
			// 
			// label74
			// 
			this.label74.AutoSize = true;
			this.label74.Location = new System.Drawing.Point(78, 21);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(20, 17);
			this.label74.TabIndex = 72;
			this.label74.Text = "℃";
			// 
			// button_p57g
			// 
			this.button_p57g.Location = new System.Drawing.Point(161, 105);
			this.button_p57g.Name = "button_p57g";
			this.button_p57g.Size = new System.Drawing.Size(42, 23);
			this.button_p57g.TabIndex = 57;
			this.button_p57g.Text = "读取";
			this.button_p57g.UseVisualStyleBackColor = true;
			this.button_p57g.Visible = false;
			// 
			// label75
			// 
			this.label75.AutoSize = true;
			this.label75.Location = new System.Drawing.Point(78, 50);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(20, 17);
			this.label75.TabIndex = 71;
			this.label75.Text = "℃";
			// 
			// button_p56s
			// 
			this.button_p56s.Location = new System.Drawing.Point(207, 76);
			this.button_p56s.Name = "button_p56s";
			this.button_p56s.Size = new System.Drawing.Size(42, 23);
			this.button_p56s.TabIndex = 56;
			this.button_p56s.Text = "设置";
			this.button_p56s.UseVisualStyleBackColor = true;
			this.button_p56s.Visible = false;
			// 
			// button_p56g
			// 
			this.button_p56g.Location = new System.Drawing.Point(161, 76);
			this.button_p56g.Name = "button_p56g";
			this.button_p56g.Size = new System.Drawing.Size(42, 23);
			this.button_p56g.TabIndex = 56;
			this.button_p56g.Text = "读取";
			this.button_p56g.UseVisualStyleBackColor = true;
			this.button_p56g.Visible = false;
			// 
			// button_p55s
			// 
			this.button_p55s.Location = new System.Drawing.Point(207, 47);
			this.button_p55s.Name = "button_p55s";
			this.button_p55s.Size = new System.Drawing.Size(42, 23);
			this.button_p55s.TabIndex = 55;
			this.button_p55s.Text = "设置";
			this.button_p55s.UseVisualStyleBackColor = true;
			this.button_p55s.Visible = false;
			// 
			// button_p55g
			// 
			this.button_p55g.Location = new System.Drawing.Point(161, 47);
			this.button_p55g.Name = "button_p55g";
			this.button_p55g.Size = new System.Drawing.Size(42, 23);
			this.button_p55g.TabIndex = 55;
			this.button_p55g.Text = "读取";
			this.button_p55g.UseVisualStyleBackColor = true;
			this.button_p55g.Visible = false;
			// 
			// textBox_p58
			// 
			this.textBox_p58.Location = new System.Drawing.Point(110, 134);
			this.textBox_p58.MaxLength = 5;
			this.textBox_p58.Name = "textBox_p58";
			this.textBox_p58.Size = new System.Drawing.Size(45, 23);
			this.textBox_p58.TabIndex = 58;
			this.textBox_p58.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox_p57
			// 
			this.textBox_p57.Location = new System.Drawing.Point(110, 105);
			this.textBox_p57.MaxLength = 7;
			this.textBox_p57.Name = "textBox_p57";
			this.textBox_p57.Size = new System.Drawing.Size(45, 23);
			this.textBox_p57.TabIndex = 57;
			this.textBox_p57.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label229
			// 
			this.label229.Location = new System.Drawing.Point(7, 130);
			this.label229.Name = "label229";
			this.label229.Size = new System.Drawing.Size(72, 29);
			this.label229.TabIndex = 50;
			this.label229.Text = "保护延时";
			this.label229.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label230
			// 
			this.label230.Location = new System.Drawing.Point(7, 99);
			this.label230.Name = "label230";
			this.label230.Size = new System.Drawing.Size(72, 35);
			this.label230.TabIndex = 46;
			this.label230.Text = "保护恢复";
			this.label230.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_p56
			// 
			this.textBox_p56.Location = new System.Drawing.Point(110, 76);
			this.textBox_p56.MaxLength = 7;
			this.textBox_p56.Name = "textBox_p56";
			this.textBox_p56.Size = new System.Drawing.Size(45, 23);
			this.textBox_p56.TabIndex = 56;
			this.textBox_p56.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label231
			// 
			this.label231.Location = new System.Drawing.Point(7, 73);
			this.label231.Name = "label231";
			this.label231.Size = new System.Drawing.Size(72, 29);
			this.label231.TabIndex = 42;
			this.label231.Text = "保护";
			this.label231.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_p55
			// 
			this.textBox_p55.Location = new System.Drawing.Point(110, 47);
			this.textBox_p55.MaxLength = 7;
			this.textBox_p55.Name = "textBox_p55";
			this.textBox_p55.Size = new System.Drawing.Size(45, 23);
			this.textBox_p55.TabIndex = 55;
			this.textBox_p55.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label232
			// 
			this.label232.Location = new System.Drawing.Point(7, 40);
			this.label232.Name = "label232";
			this.label232.Size = new System.Drawing.Size(72, 35);
			this.label232.TabIndex = 38;
			this.label232.Text = "告警恢复";
			this.label232.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button_p54s
			// 
			this.button_p54s.Location = new System.Drawing.Point(207, 18);
			this.button_p54s.Name = "button_p54s";
			this.button_p54s.Size = new System.Drawing.Size(42, 23);
			this.button_p54s.TabIndex = 54;
			this.button_p54s.Text = "设置";
			this.button_p54s.UseVisualStyleBackColor = true;
			this.button_p54s.Visible = false;
			// 
			// textBox_p54
			// 
			this.textBox_p54.Location = new System.Drawing.Point(110, 18);
			this.textBox_p54.MaxLength = 7;
			this.textBox_p54.Name = "textBox_p54";
			this.textBox_p54.Size = new System.Drawing.Size(45, 23);
			this.textBox_p54.TabIndex = 54;
			this.textBox_p54.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// button_p54g
			// 
			this.button_p54g.Location = new System.Drawing.Point(161, 18);
			this.button_p54g.Name = "button_p54g";
			this.button_p54g.Size = new System.Drawing.Size(42, 23);
			this.button_p54g.TabIndex = 54;
			this.button_p54g.Text = "读取";
			this.button_p54g.UseVisualStyleBackColor = true;
			this.button_p54g.Visible = false;
			// 
			// label233
			// 
			this.label233.Location = new System.Drawing.Point(7, 15);
			this.label233.Name = "label233";
			this.label233.Size = new System.Drawing.Size(72, 29);
			this.label233.TabIndex = 34;
			this.label233.Text = "告警";
			this.label233.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox24
			// 
			this.groupBox24.Controls.Add(this.label66);
			this.groupBox24.Controls.Add(this.button_p48s);
			this.groupBox24.Controls.Add(this.label67);
			this.groupBox24.Controls.Add(this.button_p48g);
			this.groupBox24.Controls.Add(this.label68);
			this.groupBox24.Controls.Add(this.button_p47s);
			this.groupBox24.Controls.Add(this.label69);
			this.groupBox24.Controls.Add(this.button_p47g);
			this.groupBox24.Controls.Add(this.label70);
			this.groupBox24.Controls.Add(this.button_p46s);
			this.groupBox24.Controls.Add(this.button_p46g);
			this.groupBox24.Controls.Add(this.button_p45s);
			this.groupBox24.Controls.Add(this.button_p45g);
			this.groupBox24.Controls.Add(this.textBox_p48);
			this.groupBox24.Controls.Add(this.textBox_p47);
			this.groupBox24.Controls.Add(this.label219);
			this.groupBox24.Controls.Add(this.label220);
			this.groupBox24.Controls.Add(this.textBox_p46);
			this.groupBox24.Controls.Add(this.label221);
			this.groupBox24.Controls.Add(this.textBox_p45);
			this.groupBox24.Controls.Add(this.label222);
			this.groupBox24.Controls.Add(this.button_p44s);
			this.groupBox24.Controls.Add(this.textBox_p44);
			this.groupBox24.Controls.Add(this.button_p44g);
			this.groupBox24.Controls.Add(this.label223);
			this.groupBox24.Location = new System.Drawing.Point(548, 187);
			this.groupBox24.Name = "groupBox24";
			this.groupBox24.Size = new System.Drawing.Size(255, 166);
			this.groupBox24.TabIndex = 78;
			this.groupBox24.TabStop = false;
			this.groupBox24.Text = "电芯放电低温";
			// 
			// label66
			// 
			this.label66.AutoSize = true;
			this.label66.Location = new System.Drawing.Point(78, 139);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(15, 17);
			this.label66.TabIndex = 70;
			this.label66.Text = "S";
			// 
			// button_p48s
			// 
			this.button_p48s.Location = new System.Drawing.Point(207, 132);
			this.button_p48s.Name = "button_p48s";
			this.button_p48s.Size = new System.Drawing.Size(42, 23);
			this.button_p48s.TabIndex = 48;
			this.button_p48s.Text = "设置";
			this.button_p48s.UseVisualStyleBackColor = true;
			this.button_p48s.Visible = false;
			// 
			// label67
			// 
			this.label67.AutoSize = true;
			this.label67.Location = new System.Drawing.Point(78, 108);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(20, 17);
			this.label67.TabIndex = 69;
			this.label67.Text = "℃";
			// 
			// button_p48g
			// 
			this.button_p48g.Location = new System.Drawing.Point(161, 132);
			this.button_p48g.Name = "button_p48g";
			this.button_p48g.Size = new System.Drawing.Size(42, 23);
			this.button_p48g.TabIndex = 48;
			this.button_p48g.Text = "读取";
			this.button_p48g.UseVisualStyleBackColor = true;
			this.button_p48g.Visible = false;
			// 
			// label68
			// 
			this.label68.AutoSize = true;
			this.label68.Location = new System.Drawing.Point(78, 79);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(20, 17);
			this.label68.TabIndex = 68;
			this.label68.Text = "℃";
			// 
			// button_p47s
			// 
			this.button_p47s.Location = new System.Drawing.Point(207, 105);
			this.button_p47s.Name = "button_p47s";
			this.button_p47s.Size = new System.Drawing.Size(42, 23);
			this.button_p47s.TabIndex = 47;
			this.button_p47s.Text = "设置";
			this.button_p47s.UseVisualStyleBackColor = true;
			this.button_p47s.Visible = false;
			// 
			// label69
			// 
			this.label69.AutoSize = true;
			this.label69.Location = new System.Drawing.Point(78, 21);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(20, 17);
			this.label69.TabIndex = 67;
			this.label69.Text = "℃";
			// 
			// button_p47g
			// 
			this.button_p47g.Location = new System.Drawing.Point(161, 105);
			this.button_p47g.Name = "button_p47g";
			this.button_p47g.Size = new System.Drawing.Size(42, 23);
			this.button_p47g.TabIndex = 47;
			this.button_p47g.Text = "读取";
			this.button_p47g.UseVisualStyleBackColor = true;
			this.button_p47g.Visible = false;
			// 
			// label70
			// 
			this.label70.AutoSize = true;
			this.label70.Location = new System.Drawing.Point(78, 50);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(20, 17);
			this.label70.TabIndex = 66;
			this.label70.Text = "℃";
			// 
			// button_p46s
			// 
			this.button_p46s.Location = new System.Drawing.Point(207, 76);
			this.button_p46s.Name = "button_p46s";
			this.button_p46s.Size = new System.Drawing.Size(42, 23);
			this.button_p46s.TabIndex = 46;
			this.button_p46s.Text = "设置";
			this.button_p46s.UseVisualStyleBackColor = true;
			this.button_p46s.Visible = false;
			// 
			// button_p46g
			// 
			this.button_p46g.Location = new System.Drawing.Point(161, 76);
			this.button_p46g.Name = "button_p46g";
			this.button_p46g.Size = new System.Drawing.Size(42, 23);
			this.button_p46g.TabIndex = 46;
			this.button_p46g.Text = "读取";
			this.button_p46g.UseVisualStyleBackColor = true;
			this.button_p46g.Visible = false;
			// 
			// button_p45s
			// 
			this.button_p45s.Location = new System.Drawing.Point(207, 47);
			this.button_p45s.Name = "button_p45s";
			this.button_p45s.Size = new System.Drawing.Size(42, 23);
			this.button_p45s.TabIndex = 45;
			this.button_p45s.Text = "设置";
			this.button_p45s.UseVisualStyleBackColor = true;
			this.button_p45s.Visible = false;
			// 
			// button_p45g
			// 
			this.button_p45g.Location = new System.Drawing.Point(161, 47);
			this.button_p45g.Name = "button_p45g";
			this.button_p45g.Size = new System.Drawing.Size(42, 23);
			this.button_p45g.TabIndex = 45;
			this.button_p45g.Text = "读取";
			this.button_p45g.UseVisualStyleBackColor = true;
			this.button_p45g.Visible = false;
			// 
			// textBox_p48
			// 
			this.textBox_p48.Location = new System.Drawing.Point(110, 134);
			this.textBox_p48.MaxLength = 5;
			this.textBox_p48.Name = "textBox_p48";
			this.textBox_p48.Size = new System.Drawing.Size(45, 23);
			this.textBox_p48.TabIndex = 48;
			this.textBox_p48.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox_p47
			// 
			this.textBox_p47.Location = new System.Drawing.Point(110, 105);
			this.textBox_p47.MaxLength = 7;
			this.textBox_p47.Name = "textBox_p47";
			this.textBox_p47.Size = new System.Drawing.Size(45, 23);
			this.textBox_p47.TabIndex = 47;
			this.textBox_p47.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label219
			// 
			this.label219.Location = new System.Drawing.Point(7, 130);
			this.label219.Name = "label219";
			this.label219.Size = new System.Drawing.Size(72, 29);
			this.label219.TabIndex = 50;
			this.label219.Text = "保护延时";
			this.label219.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label220
			// 
			this.label220.Location = new System.Drawing.Point(7, 99);
			this.label220.Name = "label220";
			this.label220.Size = new System.Drawing.Size(72, 35);
			this.label220.TabIndex = 46;
			this.label220.Text = "保护恢复";
			this.label220.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_p46
			// 
			this.textBox_p46.Location = new System.Drawing.Point(110, 76);
			this.textBox_p46.MaxLength = 7;
			this.textBox_p46.Name = "textBox_p46";
			this.textBox_p46.Size = new System.Drawing.Size(45, 23);
			this.textBox_p46.TabIndex = 46;
			this.textBox_p46.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label221
			// 
			this.label221.Location = new System.Drawing.Point(7, 73);
			this.label221.Name = "label221";
			this.label221.Size = new System.Drawing.Size(72, 29);
			this.label221.TabIndex = 42;
			this.label221.Text = "保护";
			this.label221.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_p45
			// 
			this.textBox_p45.Location = new System.Drawing.Point(110, 47);
			this.textBox_p45.MaxLength = 7;
			this.textBox_p45.Name = "textBox_p45";
			this.textBox_p45.Size = new System.Drawing.Size(45, 23);
			this.textBox_p45.TabIndex = 45;
			this.textBox_p45.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label222
			// 
			this.label222.Location = new System.Drawing.Point(7, 40);
			this.label222.Name = "label222";
			this.label222.Size = new System.Drawing.Size(72, 35);
			this.label222.TabIndex = 38;
			this.label222.Text = "告警恢复";
			this.label222.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button_p44s
			// 
			this.button_p44s.Location = new System.Drawing.Point(207, 18);
			this.button_p44s.Name = "button_p44s";
			this.button_p44s.Size = new System.Drawing.Size(42, 23);
			this.button_p44s.TabIndex = 44;
			this.button_p44s.Text = "设置";
			this.button_p44s.UseVisualStyleBackColor = true;
			this.button_p44s.Visible = false;
			// 
			// textBox_p44
			// 
			this.textBox_p44.Location = new System.Drawing.Point(110, 18);
			this.textBox_p44.MaxLength = 7;
			this.textBox_p44.Name = "textBox_p44";
			this.textBox_p44.Size = new System.Drawing.Size(45, 23);
			this.textBox_p44.TabIndex = 44;
			this.textBox_p44.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// button_p44g
			// 
			this.button_p44g.Location = new System.Drawing.Point(161, 18);
			this.button_p44g.Name = "button_p44g";
			this.button_p44g.Size = new System.Drawing.Size(42, 23);
			this.button_p44g.TabIndex = 44;
			this.button_p44g.Text = "读取";
			this.button_p44g.UseVisualStyleBackColor = true;
			this.button_p44g.Visible = false;
			// 
			// label223
			// 
			this.label223.Location = new System.Drawing.Point(7, 15);
			this.label223.Name = "label223";
			this.label223.Size = new System.Drawing.Size(72, 29);
			this.label223.TabIndex = 34;
			this.label223.Text = "告警";
			this.label223.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox21
			// 
			this.groupBox21.Controls.Add(this.label76);
			this.groupBox21.Controls.Add(this.button_p43s);
			this.groupBox21.Controls.Add(this.label77);
			this.groupBox21.Controls.Add(this.button_p43g);
			this.groupBox21.Controls.Add(this.label78);
			this.groupBox21.Controls.Add(this.button_p42s);
			this.groupBox21.Controls.Add(this.label79);
			this.groupBox21.Controls.Add(this.button_p42g);
			this.groupBox21.Controls.Add(this.label80);
			this.groupBox21.Controls.Add(this.button_p41s);
			this.groupBox21.Controls.Add(this.button_p41g);
			this.groupBox21.Controls.Add(this.button_p40s);
			this.groupBox21.Controls.Add(this.button_p40g);
			this.groupBox21.Controls.Add(this.textBox_p43);
			this.groupBox21.Controls.Add(this.textBox_p42);
			this.groupBox21.Controls.Add(this.label210);
			this.groupBox21.Controls.Add(this.label211);
			this.groupBox21.Controls.Add(this.textBox_p41);
			this.groupBox21.Controls.Add(this.label212);
			this.groupBox21.Controls.Add(this.textBox_p40);
			this.groupBox21.Controls.Add(this.label213);
			this.groupBox21.Controls.Add(this.button_p39s);
			this.groupBox21.Controls.Add(this.textBox_p39);
			this.groupBox21.Controls.Add(this.button_p39g);
			this.groupBox21.Controls.Add(this.label214);
			this.groupBox21.Location = new System.Drawing.Point(287, 359);
			this.groupBox21.Name = "groupBox21";
			this.groupBox21.Size = new System.Drawing.Size(255, 166);
			this.groupBox21.TabIndex = 77;
			this.groupBox21.TabStop = false;
			this.groupBox21.Text = "电芯充电高温";
			// 
			// label76
			// 
			this.label76.AutoSize = true;
			this.label76.Location = new System.Drawing.Point(78, 137);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(15, 17);
			this.label76.TabIndex = 80;
			this.label76.Text = "S";
			// 
			// button_p43s
			// 
			this.button_p43s.Location = new System.Drawing.Point(207, 131);
			this.button_p43s.Name = "button_p43s";
			this.button_p43s.Size = new System.Drawing.Size(42, 23);
			this.button_p43s.TabIndex = 43;
			this.button_p43s.Text = "设置";
			this.button_p43s.UseVisualStyleBackColor = true;
			this.button_p43s.Visible = false;
			// 
			// label77
			// 
			this.label77.AutoSize = true;
			this.label77.Location = new System.Drawing.Point(78, 108);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(20, 17);
			this.label77.TabIndex = 79;
			this.label77.Text = "℃";
			// 
			// button_p43g
			// 
			this.button_p43g.Location = new System.Drawing.Point(161, 131);
			this.button_p43g.Name = "button_p43g";
			this.button_p43g.Size = new System.Drawing.Size(42, 23);
			this.button_p43g.TabIndex = 43;
			this.button_p43g.Text = "读取";
			this.button_p43g.UseVisualStyleBackColor = true;
			this.button_p43g.Visible = false;
			// 
			// label78
			// 
			this.label78.AutoSize = true;
			this.label78.Location = new System.Drawing.Point(78, 79);
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size(20, 17);
			this.label78.TabIndex = 78;
			this.label78.Text = "℃";
			// 
			// button_p42s
			// 
			this.button_p42s.Location = new System.Drawing.Point(207, 105);
			this.button_p42s.Name = "button_p42s";
			this.button_p42s.Size = new System.Drawing.Size(42, 23);
			this.button_p42s.TabIndex = 42;
			this.button_p42s.Text = "设置";
			this.button_p42s.UseVisualStyleBackColor = true;
			this.button_p42s.Visible = false;
			// 
			// label79
			// 
			this.label79.AutoSize = true;
			this.label79.Location = new System.Drawing.Point(78, 21);
			this.label79.Name = "label79";
			this.label79.Size = new System.Drawing.Size(20, 17);
			this.label79.TabIndex = 77;
			this.label79.Text = "℃";
			// 
			// button_p42g
			// 
			this.button_p42g.Location = new System.Drawing.Point(161, 105);
			this.button_p42g.Name = "button_p42g";
			this.button_p42g.Size = new System.Drawing.Size(42, 23);
			this.button_p42g.TabIndex = 42;
			this.button_p42g.Text = "读取";
			this.button_p42g.UseVisualStyleBackColor = true;
			this.button_p42g.Visible = false;
			// 
			// label80
			// 
			this.label80.AutoSize = true;
			this.label80.Location = new System.Drawing.Point(78, 50);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(20, 17);
			this.label80.TabIndex = 76;
			this.label80.Text = "℃";
			// 
			// button_p41s
			// 
			this.button_p41s.Location = new System.Drawing.Point(207, 75);
			this.button_p41s.Name = "button_p41s";
			this.button_p41s.Size = new System.Drawing.Size(42, 23);
			this.button_p41s.TabIndex = 41;
			this.button_p41s.Text = "设置";
			this.button_p41s.UseVisualStyleBackColor = true;
			this.button_p41s.Visible = false;
			// 
			// button_p41g
			// 
			this.button_p41g.Location = new System.Drawing.Point(161, 75);
			this.button_p41g.Name = "button_p41g";
			this.button_p41g.Size = new System.Drawing.Size(42, 23);
			this.button_p41g.TabIndex = 41;
			this.button_p41g.Text = "读取";
			this.button_p41g.UseVisualStyleBackColor = true;
			this.button_p41g.Visible = false;
			// 
			// button_p40s
			// 
			this.button_p40s.Location = new System.Drawing.Point(207, 46);
			this.button_p40s.Name = "button_p40s";
			this.button_p40s.Size = new System.Drawing.Size(42, 23);
			this.button_p40s.TabIndex = 40;
			this.button_p40s.Text = "设置";
			this.button_p40s.UseVisualStyleBackColor = true;
			this.button_p40s.Visible = false;
			// 
			// button_p40g
			// 
			this.button_p40g.Location = new System.Drawing.Point(161, 46);
			this.button_p40g.Name = "button_p40g";
			this.button_p40g.Size = new System.Drawing.Size(42, 23);
			this.button_p40g.TabIndex = 40;
			this.button_p40g.Text = "读取";
			this.button_p40g.UseVisualStyleBackColor = true;
			this.button_p40g.Visible = false;
			// 
			// textBox_p43
			// 
			this.textBox_p43.Location = new System.Drawing.Point(110, 135);
			this.textBox_p43.MaxLength = 5;
			this.textBox_p43.Name = "textBox_p43";
			this.textBox_p43.Size = new System.Drawing.Size(45, 23);
			this.textBox_p43.TabIndex = 43;
			this.textBox_p43.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox_p42
			// 
			this.textBox_p42.Location = new System.Drawing.Point(110, 106);
			this.textBox_p42.MaxLength = 7;
			this.textBox_p42.Name = "textBox_p42";
			this.textBox_p42.Size = new System.Drawing.Size(45, 23);
			this.textBox_p42.TabIndex = 42;
			this.textBox_p42.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label210
			// 
			this.label210.Location = new System.Drawing.Point(7, 130);
			this.label210.Name = "label210";
			this.label210.Size = new System.Drawing.Size(72, 29);
			this.label210.TabIndex = 50;
			this.label210.Text = "保护延时";
			this.label210.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label211
			// 
			this.label211.Location = new System.Drawing.Point(7, 99);
			this.label211.Name = "label211";
			this.label211.Size = new System.Drawing.Size(72, 35);
			this.label211.TabIndex = 46;
			this.label211.Text = "保护恢复";
			this.label211.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_p41
			// 
			this.textBox_p41.Location = new System.Drawing.Point(110, 77);
			this.textBox_p41.MaxLength = 7;
			this.textBox_p41.Name = "textBox_p41";
			this.textBox_p41.Size = new System.Drawing.Size(45, 23);
			this.textBox_p41.TabIndex = 41;
			this.textBox_p41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label212
			// 
			this.label212.Location = new System.Drawing.Point(7, 73);
			this.label212.Name = "label212";
			this.label212.Size = new System.Drawing.Size(72, 29);
			this.label212.TabIndex = 42;
			this.label212.Text = "保护";
			this.label212.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_p40
			// 
			this.textBox_p40.Location = new System.Drawing.Point(110, 48);
			this.textBox_p40.MaxLength = 7;
			this.textBox_p40.Name = "textBox_p40";
			this.textBox_p40.Size = new System.Drawing.Size(45, 23);
			this.textBox_p40.TabIndex = 40;
			this.textBox_p40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label213
			// 
			this.label213.Location = new System.Drawing.Point(7, 40);
			this.label213.Name = "label213";
			this.label213.Size = new System.Drawing.Size(72, 35);
			this.label213.TabIndex = 38;
			this.label213.Text = "告警恢复";
			this.label213.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button_p39s
			// 
			this.button_p39s.Location = new System.Drawing.Point(207, 17);
			this.button_p39s.Name = "button_p39s";
			this.button_p39s.Size = new System.Drawing.Size(42, 23);
			this.button_p39s.TabIndex = 39;
			this.button_p39s.Text = "设置";
			this.button_p39s.UseVisualStyleBackColor = true;
			this.button_p39s.Visible = false;
			// 
			// textBox_p39
			// 
			this.textBox_p39.Location = new System.Drawing.Point(110, 17);
			this.textBox_p39.MaxLength = 7;
			this.textBox_p39.Name = "textBox_p39";
			this.textBox_p39.Size = new System.Drawing.Size(45, 23);
			this.textBox_p39.TabIndex = 39;
			this.textBox_p39.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// button_p39g
			// 
			this.button_p39g.Location = new System.Drawing.Point(161, 17);
			this.button_p39g.Name = "button_p39g";
			this.button_p39g.Size = new System.Drawing.Size(42, 23);
			this.button_p39g.TabIndex = 39;
			this.button_p39g.Text = "读取";
			this.button_p39g.UseVisualStyleBackColor = true;
			this.button_p39g.Visible = false;
			// 
			// label214
			// 
			this.label214.Location = new System.Drawing.Point(7, 15);
			this.label214.Name = "label214";
			this.label214.Size = new System.Drawing.Size(72, 29);
			this.label214.TabIndex = 34;
			this.label214.Text = "告警";
			this.label214.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox20
			// 
			this.groupBox20.Controls.Add(this.label56);
			this.groupBox20.Controls.Add(this.button_p38s);
			this.groupBox20.Controls.Add(this.label57);
			this.groupBox20.Controls.Add(this.button_p38g);
			this.groupBox20.Controls.Add(this.label58);
			this.groupBox20.Controls.Add(this.button_p37s);
			this.groupBox20.Controls.Add(this.label59);
			this.groupBox20.Controls.Add(this.button_p37g);
			this.groupBox20.Controls.Add(this.label60);
			this.groupBox20.Controls.Add(this.button_p36s);
			this.groupBox20.Controls.Add(this.button_p36g);
			this.groupBox20.Controls.Add(this.button_p35s);
			this.groupBox20.Controls.Add(this.button_p35g);
			this.groupBox20.Controls.Add(this.textBox_p38);
			this.groupBox20.Controls.Add(this.textBox_p37);
			this.groupBox20.Controls.Add(this.label205);
			this.groupBox20.Controls.Add(this.label206);
			this.groupBox20.Controls.Add(this.textBox_p36);
			this.groupBox20.Controls.Add(this.label207);
			this.groupBox20.Controls.Add(this.textBox_p35);
			this.groupBox20.Controls.Add(this.label208);
			this.groupBox20.Controls.Add(this.button_p34s);
			this.groupBox20.Controls.Add(this.textBox_p34);
			this.groupBox20.Controls.Add(this.button_p34g);
			this.groupBox20.Controls.Add(this.label209);
			this.groupBox20.Location = new System.Drawing.Point(287, 187);
			this.groupBox20.Name = "groupBox20";
			this.groupBox20.Size = new System.Drawing.Size(255, 166);
			this.groupBox20.TabIndex = 76;
			this.groupBox20.TabStop = false;
			this.groupBox20.Text = "电芯充电低温";
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Location = new System.Drawing.Point(78, 139);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(15, 17);
			this.label56.TabIndex = 65;
			this.label56.Text = "S";
			// 
			// button_p38s
			// 
			this.button_p38s.Location = new System.Drawing.Point(207, 132);
			this.button_p38s.Name = "button_p38s";
			this.button_p38s.Size = new System.Drawing.Size(42, 23);
			this.button_p38s.TabIndex = 38;
			this.button_p38s.Text = "设置";
			this.button_p38s.UseVisualStyleBackColor = true;
			this.button_p38s.Visible = false;
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(78, 108);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(20, 17);
			this.label57.TabIndex = 64;
			this.label57.Text = "℃";
			// 
			// button_p38g
			// 
			this.button_p38g.Location = new System.Drawing.Point(161, 132);
			this.button_p38g.Name = "button_p38g";
			this.button_p38g.Size = new System.Drawing.Size(42, 23);
			this.button_p38g.TabIndex = 38;
			this.button_p38g.Text = "读取";
			this.button_p38g.UseVisualStyleBackColor = true;
			this.button_p38g.Visible = false;
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(78, 79);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(20, 17);
			this.label58.TabIndex = 63;
			this.label58.Text = "℃";
			// 
			// button_p37s
			// 
			this.button_p37s.Location = new System.Drawing.Point(207, 105);
			this.button_p37s.Name = "button_p37s";
			this.button_p37s.Size = new System.Drawing.Size(42, 23);
			this.button_p37s.TabIndex = 37;
			this.button_p37s.Text = "设置";
			this.button_p37s.UseVisualStyleBackColor = true;
			this.button_p37s.Visible = false;
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(78, 21);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(20, 17);
			this.label59.TabIndex = 62;
			this.label59.Text = "℃";
			// 
			// button_p37g
			// 
			this.button_p37g.Location = new System.Drawing.Point(161, 105);
			this.button_p37g.Name = "button_p37g";
			this.button_p37g.Size = new System.Drawing.Size(42, 23);
			this.button_p37g.TabIndex = 37;
			this.button_p37g.Text = "读取";
			this.button_p37g.UseVisualStyleBackColor = true;
			this.button_p37g.Visible = false;
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Location = new System.Drawing.Point(78, 50);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(20, 17);
			this.label60.TabIndex = 61;
			this.label60.Text = "℃";
			// 
			// button_p36s
			// 
			this.button_p36s.Location = new System.Drawing.Point(207, 76);
			this.button_p36s.Name = "button_p36s";
			this.button_p36s.Size = new System.Drawing.Size(42, 23);
			this.button_p36s.TabIndex = 36;
			this.button_p36s.Text = "设置";
			this.button_p36s.UseVisualStyleBackColor = true;
			this.button_p36s.Visible = false;
			// 
			// button_p36g
			// 
			this.button_p36g.Location = new System.Drawing.Point(161, 76);
			this.button_p36g.Name = "button_p36g";
			this.button_p36g.Size = new System.Drawing.Size(42, 23);
			this.button_p36g.TabIndex = 36;
			this.button_p36g.Text = "读取";
			this.button_p36g.UseVisualStyleBackColor = true;
			this.button_p36g.Visible = false;
			// 
			// button_p35s
			// 
			this.button_p35s.Location = new System.Drawing.Point(207, 47);
			this.button_p35s.Name = "button_p35s";
			this.button_p35s.Size = new System.Drawing.Size(42, 23);
			this.button_p35s.TabIndex = 35;
			this.button_p35s.Text = "设置";
			this.button_p35s.UseVisualStyleBackColor = true;
			this.button_p35s.Visible = false;
			// 
			// button_p35g
			// 
			this.button_p35g.Location = new System.Drawing.Point(161, 47);
			this.button_p35g.Name = "button_p35g";
			this.button_p35g.Size = new System.Drawing.Size(42, 23);
			this.button_p35g.TabIndex = 35;
			this.button_p35g.Text = "读取";
			this.button_p35g.UseVisualStyleBackColor = true;
			this.button_p35g.Visible = false;
			// 
			// textBox_p38
			// 
			this.textBox_p38.Location = new System.Drawing.Point(110, 134);
			this.textBox_p38.MaxLength = 5;
			this.textBox_p38.Name = "textBox_p38";
			this.textBox_p38.Size = new System.Drawing.Size(45, 23);
			this.textBox_p38.TabIndex = 38;
			this.textBox_p38.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox_p37
			// 
			this.textBox_p37.Location = new System.Drawing.Point(110, 105);
			this.textBox_p37.MaxLength = 7;
			this.textBox_p37.Name = "textBox_p37";
			this.textBox_p37.Size = new System.Drawing.Size(45, 23);
			this.textBox_p37.TabIndex = 37;
			this.textBox_p37.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label205
			// 
			this.label205.Location = new System.Drawing.Point(7, 130);
			this.label205.Name = "label205";
			this.label205.Size = new System.Drawing.Size(72, 29);
			this.label205.TabIndex = 50;
			this.label205.Text = "保护延时";
			this.label205.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label206
			// 
			this.label206.Location = new System.Drawing.Point(7, 99);
			this.label206.Name = "label206";
			this.label206.Size = new System.Drawing.Size(72, 35);
			this.label206.TabIndex = 46;
			this.label206.Text = "保护恢复";
			this.label206.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_p36
			// 
			this.textBox_p36.Location = new System.Drawing.Point(110, 76);
			this.textBox_p36.MaxLength = 7;
			this.textBox_p36.Name = "textBox_p36";
			this.textBox_p36.Size = new System.Drawing.Size(45, 23);
			this.textBox_p36.TabIndex = 36;
			this.textBox_p36.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label207
			// 
			this.label207.Location = new System.Drawing.Point(7, 73);
			this.label207.Name = "label207";
			this.label207.Size = new System.Drawing.Size(72, 29);
			this.label207.TabIndex = 42;
			this.label207.Text = "保护";
			this.label207.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_p35
			// 
			this.textBox_p35.Location = new System.Drawing.Point(110, 47);
			this.textBox_p35.MaxLength = 7;
			this.textBox_p35.Name = "textBox_p35";
			this.textBox_p35.Size = new System.Drawing.Size(45, 23);
			this.textBox_p35.TabIndex = 35;
			this.textBox_p35.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label208
			// 
			this.label208.Location = new System.Drawing.Point(7, 40);
			this.label208.Name = "label208";
			this.label208.Size = new System.Drawing.Size(72, 35);
			this.label208.TabIndex = 38;
			this.label208.Text = "告警恢复";
			this.label208.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button_p34s
			// 
			this.button_p34s.Location = new System.Drawing.Point(207, 18);
			this.button_p34s.Name = "button_p34s";
			this.button_p34s.Size = new System.Drawing.Size(42, 23);
			this.button_p34s.TabIndex = 34;
			this.button_p34s.Text = "设置";
			this.button_p34s.UseVisualStyleBackColor = true;
			this.button_p34s.Visible = false;
			// 
			// textBox_p34
			// 
			this.textBox_p34.Location = new System.Drawing.Point(110, 18);
			this.textBox_p34.MaxLength = 7;
			this.textBox_p34.Name = "textBox_p34";
			this.textBox_p34.Size = new System.Drawing.Size(45, 23);
			this.textBox_p34.TabIndex = 34;
			this.textBox_p34.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// button_p34g
			// 
			this.button_p34g.Location = new System.Drawing.Point(161, 18);
			this.button_p34g.Name = "button_p34g";
			this.button_p34g.Size = new System.Drawing.Size(42, 23);
			this.button_p34g.TabIndex = 34;
			this.button_p34g.Text = "读取";
			this.button_p34g.UseVisualStyleBackColor = true;
			this.button_p34g.Visible = false;
			// 
			// label209
			// 
			this.label209.Location = new System.Drawing.Point(7, 15);
			this.label209.Name = "label209";
			this.label209.Size = new System.Drawing.Size(72, 29);
			this.label209.TabIndex = 34;
			this.label209.Text = "告警";
			this.label209.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.comboBox_p32);
			this.groupBox19.Controls.Add(this.label91);
			this.groupBox19.Controls.Add(this.button_p32s);
			this.groupBox19.Controls.Add(this.button_p32g);
			this.groupBox19.Controls.Add(this.label93);
			this.groupBox19.Controls.Add(this.button_p31s);
			this.groupBox19.Controls.Add(this.label94);
			this.groupBox19.Controls.Add(this.button_p31g);
			this.groupBox19.Controls.Add(this.label95);
			this.groupBox19.Controls.Add(this.textBox_p32);
			this.groupBox19.Controls.Add(this.label_ShortDeley);
			this.groupBox19.Controls.Add(this.textBox_p31);
			this.groupBox19.Controls.Add(this.label14);
			this.groupBox19.Controls.Add(this.button_p29s);
			this.groupBox19.Controls.Add(this.button_p29g);
			this.groupBox19.Controls.Add(this.textBox_p29);
			this.groupBox19.Controls.Add(this.label198);
			this.groupBox19.Controls.Add(this.button_p28s);
			this.groupBox19.Controls.Add(this.button_p28g);
			this.groupBox19.Controls.Add(this.button_p27s);
			this.groupBox19.Controls.Add(this.button_p27g);
			this.groupBox19.Controls.Add(this.textBox_p28);
			this.groupBox19.Controls.Add(this.label200);
			this.groupBox19.Controls.Add(this.textBox_p27);
			this.groupBox19.Controls.Add(this.label202);
			this.groupBox19.Location = new System.Drawing.Point(26, 358);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(255, 168);
			this.groupBox19.TabIndex = 75;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "放电过流1";
			// 
			// comboBox_p32
			// 
			this.comboBox_p32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_p32.FormattingEnabled = true;
			this.comboBox_p32.Items.AddRange(new object[] {
            "300",
            "500",
            "800",
            "1000"});
			this.comboBox_p32.Location = new System.Drawing.Point(109, 132);
			this.comboBox_p32.Name = "comboBox_p32";
			this.comboBox_p32.Size = new System.Drawing.Size(45, 25);
			this.comboBox_p32.TabIndex = 156;
			// 
			// label91
			// 
			this.label91.AutoSize = true;
			this.label91.Location = new System.Drawing.Point(65, 108);
			this.label91.Name = "label91";
			this.label91.Size = new System.Drawing.Size(15, 17);
			this.label91.TabIndex = 95;
			this.label91.Text = "S";
			// 
			// button_p32s
			// 
			this.button_p32s.Location = new System.Drawing.Point(206, 132);
			this.button_p32s.Name = "button_p32s";
			this.button_p32s.Size = new System.Drawing.Size(42, 23);
			this.button_p32s.TabIndex = 32;
			this.button_p32s.Text = "设置";
			this.button_p32s.UseVisualStyleBackColor = true;
			this.button_p32s.Visible = false;
			// 
			// button_p32g
			// 
			this.button_p32g.Location = new System.Drawing.Point(160, 132);
			this.button_p32g.Name = "button_p32g";
			this.button_p32g.Size = new System.Drawing.Size(42, 23);
			this.button_p32g.TabIndex = 32;
			this.button_p32g.Text = "读取";
			this.button_p32g.UseVisualStyleBackColor = true;
			this.button_p32g.Visible = false;
			// 
			// label93
			// 
			this.label93.AutoSize = true;
			this.label93.Location = new System.Drawing.Point(65, 21);
			this.label93.Name = "label93";
			this.label93.Size = new System.Drawing.Size(16, 17);
			this.label93.TabIndex = 93;
			this.label93.Text = "A";
			// 
			// button_p31s
			// 
			this.button_p31s.Location = new System.Drawing.Point(206, 105);
			this.button_p31s.Name = "button_p31s";
			this.button_p31s.Size = new System.Drawing.Size(42, 23);
			this.button_p31s.TabIndex = 31;
			this.button_p31s.Text = "设置";
			this.button_p31s.UseVisualStyleBackColor = true;
			this.button_p31s.Visible = false;
			// 
			// label94
			// 
			this.label94.AutoSize = true;
			this.label94.Location = new System.Drawing.Point(65, 50);
			this.label94.Name = "label94";
			this.label94.Size = new System.Drawing.Size(16, 17);
			this.label94.TabIndex = 92;
			this.label94.Text = "A";
			// 
			// button_p31g
			// 
			this.button_p31g.Location = new System.Drawing.Point(160, 105);
			this.button_p31g.Name = "button_p31g";
			this.button_p31g.Size = new System.Drawing.Size(42, 23);
			this.button_p31g.TabIndex = 31;
			this.button_p31g.Text = "读取";
			this.button_p31g.UseVisualStyleBackColor = true;
			this.button_p31g.Visible = false;
			// 
			// label95
			// 
			this.label95.AutoSize = true;
			this.label95.Location = new System.Drawing.Point(65, 79);
			this.label95.Name = "label95";
			this.label95.Size = new System.Drawing.Size(16, 17);
			this.label95.TabIndex = 91;
			this.label95.Text = "A";
			// 
			// textBox_p32
			// 
			this.textBox_p32.Location = new System.Drawing.Point(109, 134);
			this.textBox_p32.MaxLength = 1;
			this.textBox_p32.Name = "textBox_p32";
			this.textBox_p32.Size = new System.Drawing.Size(45, 23);
			this.textBox_p32.TabIndex = 32;
			// 
			// label_ShortDeley
			// 
			this.label_ShortDeley.Location = new System.Drawing.Point(7, 130);
			this.label_ShortDeley.Name = "label_ShortDeley";
			this.label_ShortDeley.Size = new System.Drawing.Size(96, 29);
			this.label_ShortDeley.TabIndex = 70;
			this.label_ShortDeley.Text = "短路延时 uS";
			this.label_ShortDeley.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_ShortDeley.Visible = false;
			// 
			// textBox_p31
			// 
			this.textBox_p31.Location = new System.Drawing.Point(109, 105);
			this.textBox_p31.MaxLength = 5;
			this.textBox_p31.Name = "textBox_p31";
			this.textBox_p31.Size = new System.Drawing.Size(45, 23);
			this.textBox_p31.TabIndex = 31;
			this.textBox_p31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(7, 102);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 29);
			this.label14.TabIndex = 68;
			this.label14.Text = "保护延时";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button_p29s
			// 
			this.button_p29s.Location = new System.Drawing.Point(206, 76);
			this.button_p29s.Name = "button_p29s";
			this.button_p29s.Size = new System.Drawing.Size(42, 23);
			this.button_p29s.TabIndex = 29;
			this.button_p29s.Text = "设置";
			this.button_p29s.UseVisualStyleBackColor = true;
			this.button_p29s.Visible = false;
			// 
			// button_p29g
			// 
			this.button_p29g.Location = new System.Drawing.Point(160, 76);
			this.button_p29g.Name = "button_p29g";
			this.button_p29g.Size = new System.Drawing.Size(42, 23);
			this.button_p29g.TabIndex = 29;
			this.button_p29g.Text = "读取";
			this.button_p29g.UseVisualStyleBackColor = true;
			this.button_p29g.Visible = false;
			// 
			// textBox_p29
			// 
			this.textBox_p29.Location = new System.Drawing.Point(109, 76);
			this.textBox_p29.MaxLength = 7;
			this.textBox_p29.Name = "textBox_p29";
			this.textBox_p29.Size = new System.Drawing.Size(45, 23);
			this.textBox_p29.TabIndex = 29;
			this.textBox_p29.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label198
			// 
			this.label198.Location = new System.Drawing.Point(7, 73);
			this.label198.Name = "label198";
			this.label198.Size = new System.Drawing.Size(72, 29);
			this.label198.TabIndex = 60;
			this.label198.Text = "保护";
			this.label198.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button_p28s
			// 
			this.button_p28s.Location = new System.Drawing.Point(206, 47);
			this.button_p28s.Name = "button_p28s";
			this.button_p28s.Size = new System.Drawing.Size(42, 23);
			this.button_p28s.TabIndex = 28;
			this.button_p28s.Text = "设置";
			this.button_p28s.UseVisualStyleBackColor = true;
			this.button_p28s.Visible = false;
			// 
			// button_p28g
			// 
			this.button_p28g.Location = new System.Drawing.Point(160, 47);
			this.button_p28g.Name = "button_p28g";
			this.button_p28g.Size = new System.Drawing.Size(42, 23);
			this.button_p28g.TabIndex = 28;
			this.button_p28g.Text = "读取";
			this.button_p28g.UseVisualStyleBackColor = true;
			this.button_p28g.Visible = false;
			// 
			// button_p27s
			// 
			this.button_p27s.Location = new System.Drawing.Point(206, 18);
			this.button_p27s.Name = "button_p27s";
			this.button_p27s.Size = new System.Drawing.Size(42, 23);
			this.button_p27s.TabIndex = 27;
			this.button_p27s.Text = "设置";
			this.button_p27s.UseVisualStyleBackColor = true;
			this.button_p27s.Visible = false;
			// 
			// button_p27g
			// 
			this.button_p27g.Location = new System.Drawing.Point(160, 18);
			this.button_p27g.Name = "button_p27g";
			this.button_p27g.Size = new System.Drawing.Size(42, 23);
			this.button_p27g.TabIndex = 27;
			this.button_p27g.Text = "读取";
			this.button_p27g.UseVisualStyleBackColor = true;
			this.button_p27g.Visible = false;
			// 
			// textBox_p28
			// 
			this.textBox_p28.Location = new System.Drawing.Point(109, 47);
			this.textBox_p28.MaxLength = 7;
			this.textBox_p28.Name = "textBox_p28";
			this.textBox_p28.Size = new System.Drawing.Size(45, 23);
			this.textBox_p28.TabIndex = 28;
			this.textBox_p28.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label200
			// 
			this.label200.Location = new System.Drawing.Point(7, 40);
			this.label200.Name = "label200";
			this.label200.Size = new System.Drawing.Size(72, 35);
			this.label200.TabIndex = 50;
			this.label200.Text = "告警恢复";
			this.label200.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_p27
			// 
			this.textBox_p27.Location = new System.Drawing.Point(109, 18);
			this.textBox_p27.MaxLength = 7;
			this.textBox_p27.Name = "textBox_p27";
			this.textBox_p27.Size = new System.Drawing.Size(45, 23);
			this.textBox_p27.TabIndex = 27;
			this.textBox_p27.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label202
			// 
			this.label202.Location = new System.Drawing.Point(7, 15);
			this.label202.Name = "label202";
			this.label202.Size = new System.Drawing.Size(72, 29);
			this.label202.TabIndex = 42;
			this.label202.Text = "告警";
			this.label202.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.label92);
			this.groupBox18.Controls.Add(this.button_p23s);
			this.groupBox18.Controls.Add(this.button_p23g);
			this.groupBox18.Controls.Add(this.textBox_p23);
			this.groupBox18.Controls.Add(this.label196);
			this.groupBox18.Controls.Add(this.label96);
			this.groupBox18.Controls.Add(this.button_p26s);
			this.groupBox18.Controls.Add(this.button_p26g);
			this.groupBox18.Controls.Add(this.label98);
			this.groupBox18.Controls.Add(this.label99);
			this.groupBox18.Controls.Add(this.textBox_p26);
			this.groupBox18.Controls.Add(this.label18);
			this.groupBox18.Controls.Add(this.button_p24s);
			this.groupBox18.Controls.Add(this.button_p24g);
			this.groupBox18.Controls.Add(this.textBox_p24);
			this.groupBox18.Controls.Add(this.label197);
			this.groupBox18.Controls.Add(this.button_p22s);
			this.groupBox18.Controls.Add(this.textBox_p22);
			this.groupBox18.Controls.Add(this.button_p22g);
			this.groupBox18.Controls.Add(this.label199);
			this.groupBox18.Location = new System.Drawing.Point(26, 187);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(255, 166);
			this.groupBox18.TabIndex = 71;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "充电1过流";
			// 
			// label92
			// 
			this.label92.AutoSize = true;
			this.label92.Location = new System.Drawing.Point(75, 50);
			this.label92.Name = "label92";
			this.label92.Size = new System.Drawing.Size(16, 17);
			this.label92.TabIndex = 74;
			this.label92.Text = "A";
			// 
			// button_p23s
			// 
			this.button_p23s.Location = new System.Drawing.Point(206, 47);
			this.button_p23s.Name = "button_p23s";
			this.button_p23s.Size = new System.Drawing.Size(42, 23);
			this.button_p23s.TabIndex = 70;
			this.button_p23s.Text = "设置";
			this.button_p23s.UseVisualStyleBackColor = true;
			this.button_p23s.Visible = false;
			// 
			// button_p23g
			// 
			this.button_p23g.Location = new System.Drawing.Point(160, 47);
			this.button_p23g.Name = "button_p23g";
			this.button_p23g.Size = new System.Drawing.Size(42, 23);
			this.button_p23g.TabIndex = 71;
			this.button_p23g.Text = "读取";
			this.button_p23g.UseVisualStyleBackColor = true;
			this.button_p23g.Visible = false;
			// 
			// textBox_p23
			// 
			this.textBox_p23.Location = new System.Drawing.Point(109, 47);
			this.textBox_p23.MaxLength = 7;
		}
	}
}
