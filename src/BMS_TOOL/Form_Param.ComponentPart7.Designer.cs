using System.Windows.Forms;

namespace BMS_TOOL
{
    public partial class Form_Param : System.Windows.Forms.Form
    {
        private void InitializeComponentPart7()
        {
            this.textBox_p124.Location = new System.Drawing.Point(193, 25);
            this.textBox_p124.MaxLength = 7;
            this.textBox_p124.Name = "textBox_p124";
            this.textBox_p124.Size = new System.Drawing.Size(45, 23);
            this.textBox_p124.TabIndex = 212;
            this.textBox_p124.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_p158_Unit
            // 
            this.label_p158_Unit.AutoSize = true;
            this.label_p158_Unit.Location = new System.Drawing.Point(158, 96);
            this.label_p158_Unit.Name = "label_p158_Unit";
            this.label_p158_Unit.Size = new System.Drawing.Size(16, 17);
            this.label_p158_Unit.TabIndex = 224;
            this.label_p158_Unit.Text = "A";
            // 
            // button_p124g
            // 
            this.button_p124g.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p124g.Location = new System.Drawing.Point(244, 25);
            this.button_p124g.Name = "button_p124g";
            this.button_p124g.Size = new System.Drawing.Size(42, 23);
            this.button_p124g.TabIndex = 210;
            this.button_p124g.Text = "读取";
            this.button_p124g.UseVisualStyleBackColor = true;
            this.button_p124g.Visible = false;
            // 
            // label_p157_Unit
            // 
            this.label_p157_Unit.AutoSize = true;
            this.label_p157_Unit.Location = new System.Drawing.Point(158, 62);
            this.label_p157_Unit.Name = "label_p157_Unit";
            this.label_p157_Unit.Size = new System.Drawing.Size(27, 17);
            this.label_p157_Unit.TabIndex = 223;
            this.label_p157_Unit.Text = "mV";
            // 
            // button_p124s
            // 
            this.button_p124s.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p124s.Location = new System.Drawing.Point(294, 25);
            this.button_p124s.Name = "button_p124s";
            this.button_p124s.Size = new System.Drawing.Size(42, 23);
            this.button_p124s.TabIndex = 211;
            this.button_p124s.Text = "设置";
            this.button_p124s.UseVisualStyleBackColor = true;
            this.button_p124s.Visible = false;
            // 
            // label_p124_Unit
            // 
            this.label_p124_Unit.AutoSize = true;
            this.label_p124_Unit.Location = new System.Drawing.Point(158, 28);
            this.label_p124_Unit.Name = "label_p124_Unit";
            this.label_p124_Unit.Size = new System.Drawing.Size(16, 17);
            this.label_p124_Unit.TabIndex = 222;
            this.label_p124_Unit.Text = "A";
            // 
            // label_p157
            // 
            this.label_p157.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_p157.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_p157.Location = new System.Drawing.Point(12, 56);
            this.label_p157.Name = "label_p157";
            this.label_p157.Size = new System.Drawing.Size(138, 29);
            this.label_p157.TabIndex = 207;
            this.label_p157.Text = "满充电压";
            this.label_p157.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_p170s
            // 
            this.button_p170s.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p170s.Location = new System.Drawing.Point(294, 127);
            this.button_p170s.Name = "button_p170s";
            this.button_p170s.Size = new System.Drawing.Size(42, 23);
            this.button_p170s.TabIndex = 221;
            this.button_p170s.Text = "设置";
            this.button_p170s.UseVisualStyleBackColor = true;
            this.button_p170s.Visible = false;
            // 
            // textBox_p157
            // 
            this.textBox_p157.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_p157.Location = new System.Drawing.Point(193, 59);
            this.textBox_p157.MaxLength = 7;
            this.textBox_p157.Name = "textBox_p157";
            this.textBox_p157.Size = new System.Drawing.Size(45, 23);
            this.textBox_p157.TabIndex = 213;
            this.textBox_p157.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_p170g
            // 
            this.button_p170g.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p170g.Location = new System.Drawing.Point(244, 127);
            this.button_p170g.Name = "button_p170g";
            this.button_p170g.Size = new System.Drawing.Size(42, 23);
            this.button_p170g.TabIndex = 220;
            this.button_p170g.Text = "读取";
            this.button_p170g.UseVisualStyleBackColor = true;
            this.button_p170g.Visible = false;
            // 
            // button_p157g
            // 
            this.button_p157g.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p157g.Location = new System.Drawing.Point(244, 59);
            this.button_p157g.Name = "button_p157g";
            this.button_p157g.Size = new System.Drawing.Size(42, 23);
            this.button_p157g.TabIndex = 214;
            this.button_p157g.Text = "读取";
            this.button_p157g.UseVisualStyleBackColor = true;
            this.button_p157g.Visible = false;
            // 
            // textBox_p170
            // 
            this.textBox_p170.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_p170.Location = new System.Drawing.Point(193, 127);
            this.textBox_p170.MaxLength = 7;
            this.textBox_p170.Name = "textBox_p170";
            this.textBox_p170.Size = new System.Drawing.Size(45, 23);
            this.textBox_p170.TabIndex = 219;
            this.textBox_p170.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_p157s
            // 
            this.button_p157s.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p157s.Location = new System.Drawing.Point(294, 59);
            this.button_p157s.Name = "button_p157s";
            this.button_p157s.Size = new System.Drawing.Size(42, 23);
            this.button_p157s.TabIndex = 215;
            this.button_p157s.Text = "设置";
            this.button_p157s.UseVisualStyleBackColor = true;
            this.button_p157s.Visible = false;
            // 
            // label_p170
            // 
            this.label_p170.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_p170.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_p170.Location = new System.Drawing.Point(12, 119);
            this.label_p170.Name = "label_p170";
            this.label_p170.Size = new System.Drawing.Size(140, 40);
            this.label_p170.TabIndex = 209;
            this.label_p170.Text = "温差大保护值";
            this.label_p170.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_p158
            // 
            this.label_p158.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_p158.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_p158.Location = new System.Drawing.Point(12, 90);
            this.label_p158.Name = "label_p158";
            this.label_p158.Size = new System.Drawing.Size(138, 29);
            this.label_p158.TabIndex = 208;
            this.label_p158.Text = "满充电流";
            this.label_p158.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_p158s
            // 
            this.button_p158s.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p158s.Location = new System.Drawing.Point(294, 93);
            this.button_p158s.Name = "button_p158s";
            this.button_p158s.Size = new System.Drawing.Size(42, 23);
            this.button_p158s.TabIndex = 217;
            this.button_p158s.Text = "设置";
            this.button_p158s.UseVisualStyleBackColor = true;
            this.button_p158s.Visible = false;
            // 
            // textBox_p158
            // 
            this.textBox_p158.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_p158.Location = new System.Drawing.Point(193, 93);
            this.textBox_p158.MaxLength = 7;
            this.textBox_p158.Name = "textBox_p158";
            this.textBox_p158.Size = new System.Drawing.Size(45, 23);
            this.textBox_p158.TabIndex = 218;
            this.textBox_p158.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_p158g
            // 
            this.button_p158g.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p158g.Location = new System.Drawing.Point(244, 93);
            this.button_p158g.Name = "button_p158g";
            this.button_p158g.Size = new System.Drawing.Size(42, 23);
            this.button_p158g.TabIndex = 216;
            this.button_p158g.Text = "读取";
            this.button_p158g.UseVisualStyleBackColor = true;
            this.button_p158g.Visible = false;
            // 
            // groupBox60
            // 
            this.groupBox60.Controls.Add(this.label_p290);
            this.groupBox60.Controls.Add(this.textBox_p290);
            this.groupBox60.Controls.Add(this.button_p290g);
            this.groupBox60.Controls.Add(this.button_p290s);
            this.groupBox60.Controls.Add(this.label3);
            this.groupBox60.Controls.Add(this.label_p289);
            this.groupBox60.Controls.Add(this.textBox_p289);
            this.groupBox60.Controls.Add(this.button_p289g);
            this.groupBox60.Controls.Add(this.button_p289s);
            this.groupBox60.Controls.Add(this.label2);
            this.groupBox60.Controls.Add(this.label_p272);
            this.groupBox60.Controls.Add(this.label313);
            this.groupBox60.Controls.Add(this.textBox_p272);
            this.groupBox60.Controls.Add(this.label316);
            this.groupBox60.Controls.Add(this.button_p272g);
            this.groupBox60.Controls.Add(this.label317);
            this.groupBox60.Controls.Add(this.button_p272s);
            this.groupBox60.Controls.Add(this.label318);
            this.groupBox60.Controls.Add(this.label_p273);
            this.groupBox60.Controls.Add(this.button_p275s);
            this.groupBox60.Controls.Add(this.textBox_p273);
            this.groupBox60.Controls.Add(this.button_p275g);
            this.groupBox60.Controls.Add(this.button_p273g);
            this.groupBox60.Controls.Add(this.textBox_p275);
            this.groupBox60.Controls.Add(this.button_p273s);
            this.groupBox60.Controls.Add(this.label_p275);
            this.groupBox60.Controls.Add(this.label_p274);
            this.groupBox60.Controls.Add(this.button_p274s);
            this.groupBox60.Controls.Add(this.textBox_p274);
            this.groupBox60.Controls.Add(this.button_p274g);
            this.groupBox60.Location = new System.Drawing.Point(16, 348);
            this.groupBox60.Name = "groupBox60";
            this.groupBox60.Size = new System.Drawing.Size(348, 189);
            this.groupBox60.TabIndex = 229;
            this.groupBox60.TabStop = false;
            this.groupBox60.Text = "满充保护";
            this.groupBox60.Visible = false;
            // 
            // label_p290
            // 
            this.label_p290.AutoSize = true;
            this.label_p290.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_p290.Location = new System.Drawing.Point(10, 164);
            this.label_p290.Name = "label_p290";
            this.label_p290.Size = new System.Drawing.Size(104, 17);
            this.label_p290.TabIndex = 231;
            this.label_p290.Text = "总体满充保护延时";
            // 
            // textBox_p290
            // 
            this.textBox_p290.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_p290.Location = new System.Drawing.Point(191, 161);
            this.textBox_p290.MaxLength = 7;
            this.textBox_p290.Name = "textBox_p290";
            this.textBox_p290.Size = new System.Drawing.Size(45, 23);
            this.textBox_p290.TabIndex = 234;
            // 
            // button_p290g
            // 
            this.button_p290g.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p290g.Location = new System.Drawing.Point(242, 161);
            this.button_p290g.Name = "button_p290g";
            this.button_p290g.Size = new System.Drawing.Size(42, 23);
            this.button_p290g.TabIndex = 232;
            this.button_p290g.Text = "读取";
            this.button_p290g.UseVisualStyleBackColor = true;
            this.button_p290g.Visible = false;
            // 
            // button_p290s
            // 
            this.button_p290s.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p290s.Location = new System.Drawing.Point(292, 161);
            this.button_p290s.Name = "button_p290s";
            this.button_p290s.Size = new System.Drawing.Size(42, 23);
            this.button_p290s.TabIndex = 233;
            this.button_p290s.Text = "设置";
            this.button_p290s.UseVisualStyleBackColor = true;
            this.button_p290s.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(154, 164);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 17);
            this.label3.TabIndex = 235;
            this.label3.Text = "S";
            // 
            // label_p289
            // 
            this.label_p289.AutoSize = true;
            this.label_p289.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_p289.Location = new System.Drawing.Point(10, 74);
            this.label_p289.Name = "label_p289";
            this.label_p289.Size = new System.Drawing.Size(104, 17);
            this.label_p289.TabIndex = 226;
            this.label_p289.Text = "单体满充保护延时";
            // 
            // textBox_p289
            // 
            this.textBox_p289.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_p289.Location = new System.Drawing.Point(191, 71);
            this.textBox_p289.MaxLength = 7;
            this.textBox_p289.Name = "textBox_p289";
            this.textBox_p289.Size = new System.Drawing.Size(45, 23);
            this.textBox_p289.TabIndex = 229;
            // 
            // button_p289g
            // 
            this.button_p289g.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p289g.Location = new System.Drawing.Point(242, 71);
            this.button_p289g.Name = "button_p289g";
            this.button_p289g.Size = new System.Drawing.Size(42, 23);
            this.button_p289g.TabIndex = 227;
            this.button_p289g.Text = "读取";
            this.button_p289g.UseVisualStyleBackColor = true;
            this.button_p289g.Visible = false;
            // 
            // button_p289s
            // 
            this.button_p289s.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p289s.Location = new System.Drawing.Point(292, 71);
            this.button_p289s.Name = "button_p289s";
            this.button_p289s.Size = new System.Drawing.Size(42, 23);
            this.button_p289s.TabIndex = 228;
            this.button_p289s.Text = "设置";
            this.button_p289s.UseVisualStyleBackColor = true;
            this.button_p289s.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(154, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 17);
            this.label2.TabIndex = 230;
            this.label2.Text = "S";
            // 
            // label_p272
            // 
            this.label_p272.AutoSize = true;
            this.label_p272.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_p272.Location = new System.Drawing.Point(10, 16);
            this.label_p272.Name = "label_p272";
            this.label_p272.Size = new System.Drawing.Size(80, 17);
            this.label_p272.TabIndex = 206;
            this.label_p272.Text = "单体满充保护";
            // 
            // label313
            // 
            this.label313.AutoSize = true;
            this.label313.Location = new System.Drawing.Point(154, 137);
            this.label313.Name = "label313";
            this.label313.Size = new System.Drawing.Size(16, 17);
            this.label313.TabIndex = 225;
            this.label313.Text = "V";
            // 
            // textBox_p272
            // 
            this.textBox_p272.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_p272.Location = new System.Drawing.Point(191, 13);
            this.textBox_p272.MaxLength = 7;
            this.textBox_p272.Name = "textBox_p272";
            this.textBox_p272.Size = new System.Drawing.Size(45, 23);
            this.textBox_p272.TabIndex = 212;
            // 
            // label316
            // 
            this.label316.AutoSize = true;
            this.label316.Location = new System.Drawing.Point(154, 106);
            this.label316.Name = "label316";
            this.label316.Size = new System.Drawing.Size(16, 17);
            this.label316.TabIndex = 224;
            this.label316.Text = "V";
            // 
            // button_p272g
            // 
            this.button_p272g.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p272g.Location = new System.Drawing.Point(242, 13);
            this.button_p272g.Name = "button_p272g";
            this.button_p272g.Size = new System.Drawing.Size(42, 23);
            this.button_p272g.TabIndex = 210;
            this.button_p272g.Text = "读取";
            this.button_p272g.UseVisualStyleBackColor = true;
            this.button_p272g.Visible = false;
            // 
            // label317
            // 
            this.label317.AutoSize = true;
            this.label317.Location = new System.Drawing.Point(154, 47);
            this.label317.Name = "label317";
            this.label317.Size = new System.Drawing.Size(27, 17);
            this.label317.TabIndex = 223;
            this.label317.Text = "mV";
            // 
            // button_p272s
            // 
            this.button_p272s.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p272s.Location = new System.Drawing.Point(292, 13);
            this.button_p272s.Name = "button_p272s";
            this.button_p272s.Size = new System.Drawing.Size(42, 23);
            this.button_p272s.TabIndex = 211;
            this.button_p272s.Text = "设置";
            this.button_p272s.UseVisualStyleBackColor = true;
            this.button_p272s.Visible = false;
            // 
            // label318
            // 
            this.label318.AutoSize = true;
            this.label318.Location = new System.Drawing.Point(154, 16);
            this.label318.Name = "label318";
            this.label318.Size = new System.Drawing.Size(27, 17);
            this.label318.TabIndex = 222;
            this.label318.Text = "mV";
            // 
            // label_p273
            // 
            this.label_p273.AutoSize = true;
            this.label_p273.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_p273.Location = new System.Drawing.Point(10, 45);
            this.label_p273.Name = "label_p273";
            this.label_p273.Size = new System.Drawing.Size(104, 17);
            this.label_p273.TabIndex = 207;
            this.label_p273.Text = "单体满充保护恢复";
            // 
            // button_p275s
            // 
            this.button_p275s.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p275s.Location = new System.Drawing.Point(292, 132);
            this.button_p275s.Name = "button_p275s";
            this.button_p275s.Size = new System.Drawing.Size(42, 23);
            this.button_p275s.TabIndex = 221;
            this.button_p275s.Text = "设置";
            this.button_p275s.UseVisualStyleBackColor = true;
            this.button_p275s.Visible = false;
            // 
            // textBox_p273
            // 
            this.textBox_p273.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_p273.Location = new System.Drawing.Point(191, 42);
            this.textBox_p273.MaxLength = 7;
            this.textBox_p273.Name = "textBox_p273";
            this.textBox_p273.Size = new System.Drawing.Size(45, 23);
            this.textBox_p273.TabIndex = 213;
            // 
            // button_p275g
            // 
            this.button_p275g.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p275g.Location = new System.Drawing.Point(242, 132);
            this.button_p275g.Name = "button_p275g";
            this.button_p275g.Size = new System.Drawing.Size(42, 23);
            this.button_p275g.TabIndex = 220;
            this.button_p275g.Text = "读取";
            this.button_p275g.UseVisualStyleBackColor = true;
            this.button_p275g.Visible = false;
            // 
            // button_p273g
            // 
            this.button_p273g.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p273g.Location = new System.Drawing.Point(242, 42);
            this.button_p273g.Name = "button_p273g";
            this.button_p273g.Size = new System.Drawing.Size(42, 23);
            this.button_p273g.TabIndex = 214;
            this.button_p273g.Text = "读取";
            this.button_p273g.UseVisualStyleBackColor = true;
            this.button_p273g.Visible = false;
            // 
            // textBox_p275
            // 
            this.textBox_p275.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_p275.Location = new System.Drawing.Point(191, 132);
            this.textBox_p275.MaxLength = 7;
            this.textBox_p275.Name = "textBox_p275";
            this.textBox_p275.Size = new System.Drawing.Size(45, 23);
            this.textBox_p275.TabIndex = 219;
            // 
            // button_p273s
            // 
            this.button_p273s.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p273s.Location = new System.Drawing.Point(292, 42);
            this.button_p273s.Name = "button_p273s";
            this.button_p273s.Size = new System.Drawing.Size(42, 23);
            this.button_p273s.TabIndex = 215;
            this.button_p273s.Text = "设置";
            this.button_p273s.UseVisualStyleBackColor = true;
            this.button_p273s.Visible = false;
            // 
            // label_p275
            // 
            this.label_p275.AutoSize = true;
            this.label_p275.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_p275.Location = new System.Drawing.Point(10, 135);
            this.label_p275.Name = "label_p275";
            this.label_p275.Size = new System.Drawing.Size(104, 17);
            this.label_p275.TabIndex = 209;
            this.label_p275.Text = "总体满充保护恢复";
            // 
            // label_p274
            // 
            this.label_p274.AutoSize = true;
            this.label_p274.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_p274.Location = new System.Drawing.Point(10, 104);
            this.label_p274.Name = "label_p274";
            this.label_p274.Size = new System.Drawing.Size(80, 17);
            this.label_p274.TabIndex = 208;
            this.label_p274.Text = "总体满充保护";
            // 
            // button_p274s
            // 
            this.button_p274s.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p274s.Location = new System.Drawing.Point(292, 101);
            this.button_p274s.Name = "button_p274s";
            this.button_p274s.Size = new System.Drawing.Size(42, 23);
            this.button_p274s.TabIndex = 217;
            this.button_p274s.Text = "设置";
            this.button_p274s.UseVisualStyleBackColor = true;
            this.button_p274s.Visible = false;
            // 
            // textBox_p274
            // 
            this.textBox_p274.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_p274.Location = new System.Drawing.Point(191, 101);
            this.textBox_p274.MaxLength = 7;
            this.textBox_p274.Name = "textBox_p274";
            this.textBox_p274.Size = new System.Drawing.Size(45, 23);
            this.textBox_p274.TabIndex = 218;
            // 
            // button_p274g
            // 
            this.button_p274g.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_p274g.Location = new System.Drawing.Point(242, 101);
            this.button_p274g.Name = "button_p274g";
            this.button_p274g.Size = new System.Drawing.Size(42, 23);
            this.button_p274g.TabIndex = 216;
            this.button_p274g.Text = "读取";
            this.button_p274g.UseVisualStyleBackColor = true;
            this.button_p274g.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label_p105);
            this.groupBox4.Controls.Add(this.label_u108);
            this.groupBox4.Controls.Add(this.textBox_dsg_ocp2);
            this.groupBox4.Controls.Add(this.label_107);
            this.groupBox4.Controls.Add(this.button_get_dsg_ocp2);
            this.groupBox4.Controls.Add(this.label_u106);
            this.groupBox4.Controls.Add(this.button_set_dsg_ocp2);
            this.groupBox4.Controls.Add(this.label_u105);
            this.groupBox4.Controls.Add(this.label_p106);
            this.groupBox4.Controls.Add(this.button_set_chg_ocp2_delay);
            this.groupBox4.Controls.Add(this.textBox_dsg_ocp2_delay);
            this.groupBox4.Controls.Add(this.button_get_chg_ocp2_delay);
            this.groupBox4.Controls.Add(this.button_get_dsg_ocp2_delay);
            this.groupBox4.Controls.Add(this.textBox_chg_ocp2_delay);
            this.groupBox4.Controls.Add(this.button_set_dsg_ocp2_delay);
            this.groupBox4.Controls.Add(this.label_p108);
            this.groupBox4.Controls.Add(this.label_p107);
            this.groupBox4.Controls.Add(this.button_set_chg_ocp2);
            this.groupBox4.Controls.Add(this.textBox_chg_ocp2);
            this.groupBox4.Controls.Add(this.button_get_chg_ocp2);
            this.groupBox4.Location = new System.Drawing.Point(373, 15);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(348, 154);
            this.groupBox4.TabIndex = 226;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "二级过流";
            // 
            // label_p105
            // 
            this.label_p105.AutoSize = true;
            this.label_p105.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_p105.Location = new System.Drawing.Point(12, 28);
            this.label_p105.Name = "label_p105";
            this.label_p105.Size = new System.Drawing.Size(99, 17);
            this.label_p105.TabIndex = 206;
            this.label_p105.Text = "放电2级过流保护";
            // 
            // label_u108
            // 
            this.label_u108.AutoSize = true;
            this.label_u108.Location = new System.Drawing.Point(156, 111);
            this.label_u108.Name = "label_u108";
            this.label_u108.Size = new System.Drawing.Size(26, 17);
            this.label_u108.TabIndex = 225;
            this.label_u108.Text = "mS";
            // 
            // textBox_dsg_ocp2
            // 
            this.textBox_dsg_ocp2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_dsg_ocp2.Location = new System.Drawing.Point(193, 25);
            this.textBox_dsg_ocp2.MaxLength = 7;
            this.textBox_dsg_ocp2.Name = "textBox_dsg_ocp2";
            this.textBox_dsg_ocp2.Size = new System.Drawing.Size(45, 23);
            this.textBox_dsg_ocp2.TabIndex = 212;
            this.textBox_dsg_ocp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_107
            // 
            this.label_107.AutoSize = true;
            this.label_107.Location = new System.Drawing.Point(156, 84);
            this.label_107.Name = "label_107";
            this.label_107.Size = new System.Drawing.Size(16, 17);
            this.label_107.TabIndex = 224;
            this.label_107.Text = "A";
            // 
            // button_get_dsg_ocp2
            // 
            this.button_get_dsg_ocp2.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_get_dsg_ocp2.Location = new System.Drawing.Point(244, 25);
            this.button_get_dsg_ocp2.Name = "button_get_dsg_ocp2";
            this.button_get_dsg_ocp2.Size = new System.Drawing.Size(42, 23);
            this.button_get_dsg_ocp2.TabIndex = 210;
            this.button_get_dsg_ocp2.Text = "读取";
            this.button_get_dsg_ocp2.UseVisualStyleBackColor = true;
            this.button_get_dsg_ocp2.Visible = false;
            // 
            // label_u106
            // 
            this.label_u106.AutoSize = true;
            this.label_u106.Location = new System.Drawing.Point(156, 57);
            this.label_u106.Name = "label_u106";
            this.label_u106.Size = new System.Drawing.Size(26, 17);
            this.label_u106.TabIndex = 223;
            this.label_u106.Text = "mS";
            // 
            // button_set_dsg_ocp2
            // 
            this.button_set_dsg_ocp2.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_set_dsg_ocp2.Location = new System.Drawing.Point(294, 25);
            this.button_set_dsg_ocp2.Name = "button_set_dsg_ocp2";
            this.button_set_dsg_ocp2.Size = new System.Drawing.Size(42, 23);
            this.button_set_dsg_ocp2.TabIndex = 211;
            this.button_set_dsg_ocp2.Text = "设置";
            this.button_set_dsg_ocp2.UseVisualStyleBackColor = true;
            this.button_set_dsg_ocp2.Visible = false;
            // 
            // label_u105
            // 
            this.label_u105.AutoSize = true;
            this.label_u105.Location = new System.Drawing.Point(156, 28);
            this.label_u105.Name = "label_u105";
            this.label_u105.Size = new System.Drawing.Size(16, 17);
            this.label_u105.TabIndex = 222;
            this.label_u105.Text = "A";
            // 
            // label_p106
            // 
            this.label_p106.AutoSize = true;
            this.label_p106.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_p106.Location = new System.Drawing.Point(12, 55);
            this.label_p106.Name = "label_p106";
            this.label_p106.Size = new System.Drawing.Size(99, 17);
            this.label_p106.TabIndex = 207;
            this.label_p106.Text = "放电2级过流延时";
            // 
            // button_set_chg_ocp2_delay
            // 
            this.button_set_chg_ocp2_delay.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_set_chg_ocp2_delay.Location = new System.Drawing.Point(294, 106);
            this.button_set_chg_ocp2_delay.Name = "button_set_chg_ocp2_delay";
            this.button_set_chg_ocp2_delay.Size = new System.Drawing.Size(42, 23);
            this.button_set_chg_ocp2_delay.TabIndex = 221;
            this.button_set_chg_ocp2_delay.Text = "设置";
            this.button_set_chg_ocp2_delay.UseVisualStyleBackColor = true;
            this.button_set_chg_ocp2_delay.Visible = false;
            // 
            // textBox_dsg_ocp2_delay
            // 
            this.textBox_dsg_ocp2_delay.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_dsg_ocp2_delay.Location = new System.Drawing.Point(193, 52);
            this.textBox_dsg_ocp2_delay.MaxLength = 7;
            this.textBox_dsg_ocp2_delay.Name = "textBox_dsg_ocp2_delay";
            this.textBox_dsg_ocp2_delay.Size = new System.Drawing.Size(45, 23);
            this.textBox_dsg_ocp2_delay.TabIndex = 213;
            this.textBox_dsg_ocp2_delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_get_chg_ocp2_delay
            // 
            this.button_get_chg_ocp2_delay.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_get_chg_ocp2_delay.Location = new System.Drawing.Point(244, 106);
            this.button_get_chg_ocp2_delay.Name = "button_get_chg_ocp2_delay";
            this.button_get_chg_ocp2_delay.Size = new System.Drawing.Size(42, 23);
            this.button_get_chg_ocp2_delay.TabIndex = 220;
            this.button_get_chg_ocp2_delay.Text = "读取";
            this.button_get_chg_ocp2_delay.UseVisualStyleBackColor = true;
            this.button_get_chg_ocp2_delay.Visible = false;
            // 
            // button_get_dsg_ocp2_delay
            // 
            this.button_get_dsg_ocp2_delay.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_get_dsg_ocp2_delay.Location = new System.Drawing.Point(244, 52);
            this.button_get_dsg_ocp2_delay.Name = "button_get_dsg_ocp2_delay";
            this.button_get_dsg_ocp2_delay.Size = new System.Drawing.Size(42, 23);
            this.button_get_dsg_ocp2_delay.TabIndex = 214;
            this.button_get_dsg_ocp2_delay.Text = "读取";
            this.button_get_dsg_ocp2_delay.UseVisualStyleBackColor = true;
            this.button_get_dsg_ocp2_delay.Visible = false;
            // 
            // textBox_chg_ocp2_delay
            // 
            this.textBox_chg_ocp2_delay.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_chg_ocp2_delay.Location = new System.Drawing.Point(193, 106);
            this.textBox_chg_ocp2_delay.MaxLength = 7;
            this.textBox_chg_ocp2_delay.Name = "textBox_chg_ocp2_delay";
            this.textBox_chg_ocp2_delay.Size = new System.Drawing.Size(45, 23);
            this.textBox_chg_ocp2_delay.TabIndex = 219;
            this.textBox_chg_ocp2_delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_set_dsg_ocp2_delay
            // 
            this.button_set_dsg_ocp2_delay.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_set_dsg_ocp2_delay.Location = new System.Drawing.Point(294, 52);
            this.button_set_dsg_ocp2_delay.Name = "button_set_dsg_ocp2_delay";
            this.button_set_dsg_ocp2_delay.Size = new System.Drawing.Size(42, 23);
            this.button_set_dsg_ocp2_delay.TabIndex = 215;
            this.button_set_dsg_ocp2_delay.Text = "设置";
            this.button_set_dsg_ocp2_delay.UseVisualStyleBackColor = true;
            this.button_set_dsg_ocp2_delay.Visible = false;
            // 
            // label_p108
            // 
            this.label_p108.AutoSize = true;
            this.label_p108.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_p108.Location = new System.Drawing.Point(12, 109);
            this.label_p108.Name = "label_p108";
            this.label_p108.Size = new System.Drawing.Size(99, 17);
            this.label_p108.TabIndex = 209;
            this.label_p108.Text = "充电2级过流延时";
            // 
            // label_p107
            // 
            this.label_p107.AutoSize = true;
            this.label_p107.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_p107.Location = new System.Drawing.Point(12, 82);
            this.label_p107.Name = "label_p107";
            this.label_p107.Size = new System.Drawing.Size(99, 17);
            this.label_p107.TabIndex = 208;
            this.label_p107.Text = "充电2级过流保护";
            // 
            // button_set_chg_ocp2
            // 
            this.button_set_chg_ocp2.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_set_chg_ocp2.Location = new System.Drawing.Point(294, 79);
            this.button_set_chg_ocp2.Name = "button_set_chg_ocp2";
            this.button_set_chg_ocp2.Size = new System.Drawing.Size(42, 23);
            this.button_set_chg_ocp2.TabIndex = 217;
            this.button_set_chg_ocp2.Text = "设置";
            this.button_set_chg_ocp2.UseVisualStyleBackColor = true;
            this.button_set_chg_ocp2.Visible = false;
            // 
            // textBox_chg_ocp2
            // 
            this.textBox_chg_ocp2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_chg_ocp2.Location = new System.Drawing.Point(193, 79);
            this.textBox_chg_ocp2.MaxLength = 7;
            this.textBox_chg_ocp2.Name = "textBox_chg_ocp2";
            this.textBox_chg_ocp2.Size = new System.Drawing.Size(45, 23);
            this.textBox_chg_ocp2.TabIndex = 218;
            this.textBox_chg_ocp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_get_chg_ocp2
            // 
            this.button_get_chg_ocp2.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_get_chg_ocp2.Location = new System.Drawing.Point(244, 79);
            this.button_get_chg_ocp2.Name = "button_get_chg_ocp2";
            this.button_get_chg_ocp2.Size = new System.Drawing.Size(42, 23);
            this.button_get_chg_ocp2.TabIndex = 216;
            this.button_get_chg_ocp2.Text = "读取";
            this.button_get_chg_ocp2.UseVisualStyleBackColor = true;
            this.button_get_chg_ocp2.Visible = false;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.button_p123s);
            this.groupBox22.Controls.Add(this.button_p123g);
            this.groupBox22.Controls.Add(this.textBox_p123);
            this.groupBox22.Controls.Add(this.label348);
            this.groupBox22.Controls.Add(this.label349);
            this.groupBox22.Location = new System.Drawing.Point(16, 141);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(335, 75);
            this.groupBox22.TabIndex = 96;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "休眠参数";
            // 
            // button_p123s
            // 
            this.button_p123s.Location = new System.Drawing.Point(287, 27);
            this.button_p123s.Name = "button_p123s";
            this.button_p123s.Size = new System.Drawing.Size(42, 23);
            this.button_p123s.TabIndex = 83;
            this.button_p123s.Text = "设置";
            this.button_p123s.UseVisualStyleBackColor = true;
            this.button_p123s.Visible = false;
            // 
            // button_p123g
            // 
            this.button_p123g.Location = new System.Drawing.Point(242, 27);
            this.button_p123g.Name = "button_p123g";
            this.button_p123g.Size = new System.Drawing.Size(42, 23);
            this.button_p123g.TabIndex = 82;
            this.button_p123g.Text = "读取";
            this.button_p123g.UseVisualStyleBackColor = true;
            this.button_p123g.Visible = false;
            // 
            // textBox_p123
            // 
            this.textBox_p123.Location = new System.Drawing.Point(191, 29);
            this.textBox_p123.MaxLength = 5;
            this.textBox_p123.Name = "textBox_p123";
            this.textBox_p123.Size = new System.Drawing.Size(45, 23);
            this.textBox_p123.TabIndex = 81;
            this.textBox_p123.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label348
            // 
            this.label348.AutoSize = true;
            this.label348.Location = new System.Drawing.Point(148, 30);
            this.label348.Name = "label348";
            this.label348.Size = new System.Drawing.Size(29, 17);
            this.label348.TabIndex = 80;
            this.label348.Text = "min";
            // 
            // label349
            // 
            this.label349.AutoSize = true;
            this.label349.Location = new System.Drawing.Point(18, 30);
            this.label349.Name = "label349";
            this.label349.Size = new System.Drawing.Size(56, 17);
            this.label349.TabIndex = 77;
            this.label349.Text = "休眠时间";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.button_p178s);
            this.groupBox12.Controls.Add(this.button_p178g);
            this.groupBox12.Controls.Add(this.textBox_p178);
            this.groupBox12.Controls.Add(this.label346);
            this.groupBox12.Controls.Add(this.button_p177s);
            this.groupBox12.Controls.Add(this.button_p177g);
            this.groupBox12.Controls.Add(this.textBox_p177);
            this.groupBox12.Controls.Add(this.label345);
            this.groupBox12.Controls.Add(this.label344);
            this.groupBox12.Location = new System.Drawing.Point(18, 15);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(333, 120);
            this.groupBox12.TabIndex = 94;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "短路参数";
            // 
            // button_p178s
            // 
            this.button_p178s.Location = new System.Drawing.Point(285, 67);
            this.button_p178s.Name = "button_p178s";
            this.button_p178s.Size = new System.Drawing.Size(42, 23);
            this.button_p178s.TabIndex = 87;
            this.button_p178s.Text = "设置";
            this.button_p178s.UseVisualStyleBackColor = true;
            this.button_p178s.Visible = false;
            // 
            // button_p178g
            // 
            this.button_p178g.Location = new System.Drawing.Point(240, 67);
            this.button_p178g.Name = "button_p178g";
            this.button_p178g.Size = new System.Drawing.Size(42, 23);
            this.button_p178g.TabIndex = 86;
            this.button_p178g.Text = "读取";
            this.button_p178g.UseVisualStyleBackColor = true;
            this.button_p178g.Visible = false;
            // 
            // textBox_p178
            // 
            this.textBox_p178.Location = new System.Drawing.Point(186, 69);
            this.textBox_p178.MaxLength = 5;
            this.textBox_p178.Name = "textBox_p178";
            this.textBox_p178.Size = new System.Drawing.Size(45, 23);
            this.textBox_p178.TabIndex = 85;
            this.textBox_p178.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label346
            // 
            this.label346.AutoSize = true;
            this.label346.Location = new System.Drawing.Point(18, 70);
            this.label346.Name = "label346";
            this.label346.Size = new System.Drawing.Size(92, 17);
            this.label346.TabIndex = 84;
            this.label346.Text = "短路自恢复次数";
            // 
            // button_p177s
            // 
            this.button_p177s.Location = new System.Drawing.Point(285, 27);
            this.button_p177s.Name = "button_p177s";
            this.button_p177s.Size = new System.Drawing.Size(42, 23);
            this.button_p177s.TabIndex = 83;
            this.button_p177s.Text = "设置";
            this.button_p177s.UseVisualStyleBackColor = true;
            this.button_p177s.Visible = false;
            // 
            // button_p177g
            // 
            this.button_p177g.Location = new System.Drawing.Point(240, 27);
            this.button_p177g.Name = "button_p177g";
            this.button_p177g.Size = new System.Drawing.Size(42, 23);
            this.button_p177g.TabIndex = 82;
            this.button_p177g.Text = "读取";
            this.button_p177g.UseVisualStyleBackColor = true;
            this.button_p177g.Visible = false;
            // 
            // textBox_p177
            // 
            this.textBox_p177.Location = new System.Drawing.Point(186, 29);
            this.textBox_p177.MaxLength = 5;
            this.textBox_p177.Name = "textBox_p177";
            this.textBox_p177.Size = new System.Drawing.Size(45, 23);
            this.textBox_p177.TabIndex = 81;
            this.textBox_p177.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label345
            // 
            this.label345.AutoSize = true;
            this.label345.Location = new System.Drawing.Point(148, 30);
            this.label345.Name = "label345";
            this.label345.Size = new System.Drawing.Size(29, 17);
            this.label345.TabIndex = 80;
            this.label345.Text = "min";
            // 
            // label344
            // 
            this.label344.AutoSize = true;
            this.label344.Location = new System.Drawing.Point(18, 30);
            this.label344.Name = "label344";
            this.label344.Size = new System.Drawing.Size(116, 17);
            this.label344.TabIndex = 77;
            this.label344.Text = "短路自恢复间隔时间";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button_p179s);
            this.groupBox3.Controls.Add(this.button_p179g);
            this.groupBox3.Controls.Add(this.textBox_p179);
            this.groupBox3.Controls.Add(this.label180);
            this.groupBox3.Controls.Add(this.label97);
            this.groupBox3.Controls.Add(this.button_p160g);
            this.groupBox3.Controls.Add(this.label_u160);
            this.groupBox3.Controls.Add(this.label_p160);
            this.groupBox3.Controls.Add(this.button_p160s);
            this.groupBox3.Controls.Add(this.textBox_p160);
            this.groupBox3.Location = new System.Drawing.Point(16, 222);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(335, 120);
            this.groupBox3.TabIndex = 93;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "限流参数";
            // 
            // button_p179s
            // 
            this.button_p179s.Location = new System.Drawing.Point(287, 73);
            this.button_p179s.Name = "button_p179s";
            this.button_p179s.Size = new System.Drawing.Size(42, 23);
            this.button_p179s.TabIndex = 82;
            this.button_p179s.Text = "设置";
            this.button_p179s.UseVisualStyleBackColor = true;
            this.button_p179s.Visible = false;
            // 
            // button_p179g
            // 
            this.button_p179g.Location = new System.Drawing.Point(242, 73);
            this.button_p179g.Name = "button_p179g";
            this.button_p179g.Size = new System.Drawing.Size(42, 23);
            this.button_p179g.TabIndex = 81;
            this.button_p179g.Text = "读取";
            this.button_p179g.UseVisualStyleBackColor = true;
            this.button_p179g.Visible = false;
            // 
            // textBox_p179
            // 
            this.textBox_p179.Location = new System.Drawing.Point(191, 73);
            this.textBox_p179.MaxLength = 5;
            this.textBox_p179.Name = "textBox_p179";
            this.textBox_p179.Size = new System.Drawing.Size(45, 23);
            this.textBox_p179.TabIndex = 80;
            this.textBox_p179.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.Location = new System.Drawing.Point(149, 78);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(29, 17);
            this.label180.TabIndex = 79;
            this.label180.Text = "min";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(19, 78);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(104, 17);
            this.label97.TabIndex = 78;
            this.label97.Text = "充电限流释放间隔";
            // 
            // button_p160g
            // 
            this.button_p160g.Location = new System.Drawing.Point(242, 37);
            this.button_p160g.Name = "button_p160g";
            this.button_p160g.Size = new System.Drawing.Size(42, 23);
            this.button_p160g.TabIndex = 75;
            this.button_p160g.Text = "读取";
            this.button_p160g.UseVisualStyleBackColor = true;
            this.button_p160g.Visible = false;
            // 
            // label_u160
            // 
            this.label_u160.AutoSize = true;
            this.label_u160.Location = new System.Drawing.Point(149, 40);
            this.label_u160.Name = "label_u160";
            this.label_u160.Size = new System.Drawing.Size(27, 17);
            this.label_u160.TabIndex = 77;
            this.label_u160.Text = "mA";
            // 
            // label_p160
            // 
            this.label_p160.AutoSize = true;
            this.label_p160.Location = new System.Drawing.Point(19, 42);
            this.label_p160.Name = "label_p160";
            this.label_p160.Size = new System.Drawing.Size(56, 17);
            this.label_p160.TabIndex = 76;
            this.label_p160.Text = "充电限流";
            // 
            // button_p160s
            // 
            this.button_p160s.Location = new System.Drawing.Point(287, 37);
            this.button_p160s.Name = "button_p160s";
            this.button_p160s.Size = new System.Drawing.Size(42, 23);
            this.button_p160s.TabIndex = 73;
            this.button_p160s.Text = "设置";
            this.button_p160s.UseVisualStyleBackColor = true;
            this.button_p160s.Visible = false;
            // 
            // textBox_p160
            // 
            this.textBox_p160.Location = new System.Drawing.Point(191, 37);
            this.textBox_p160.MaxLength = 7;
            this.textBox_p160.Name = "textBox_p160";
            this.textBox_p160.Size = new System.Drawing.Size(45, 23);
            this.textBox_p160.TabIndex = 74;
            this.textBox_p160.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_param_password
            // 
            this.textBox_param_password.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_param_password.Location = new System.Drawing.Point(954, 600);
            this.textBox_param_password.MaxLength = 8;
            this.textBox_param_password.Multiline = true;
            this.textBox_param_password.Name = "textBox_param_password";
            this.textBox_param_password.Size = new System.Drawing.Size(118, 28);
            this.textBox_param_password.TabIndex = 103;
            this.textBox_param_password.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_params_reset
            // 
            this.button_params_reset.Location = new System.Drawing.Point(423, 598);
            this.button_params_reset.Name = "button_params_reset";
            this.button_params_reset.Size = new System.Drawing.Size(112, 34);
            this.button_params_reset.TabIndex = 102;
            this.button_params_reset.Text = "恢复出厂设置";
            this.button_params_reset.UseVisualStyleBackColor = true;
            // 
            // button_params_export
            // 
            this.button_params_export.Location = new System.Drawing.Point(336, 598);
            this.button_params_export.Name = "button_params_export";
            this.button_params_export.Size = new System.Drawing.Size(80, 34);
            this.button_params_export.TabIndex = 101;
            this.button_params_export.Text = "导出参数";
            this.button_params_export.UseVisualStyleBackColor = true;
            // 
            // button_params_import
            // 
            this.button_params_import.Location = new System.Drawing.Point(250, 598);
            this.button_params_import.Name = "button_params_import";
            this.button_params_import.Size = new System.Drawing.Size(80, 34);
            this.button_params_import.TabIndex = 100;
            this.button_params_import.Text = "导入参数";
            this.button_params_import.UseVisualStyleBackColor = true;
            // 
            // button_params_set_batch
            // 
            this.button_params_set_batch.Location = new System.Drawing.Point(144, 598);
            this.button_params_set_batch.Name = "button_params_set_batch";
            this.button_params_set_batch.Size = new System.Drawing.Size(100, 34);
            this.button_params_set_batch.TabIndex = 99;
            this.button_params_set_batch.Text = "批量写入参数";
            this.button_params_set_batch.UseVisualStyleBackColor = true;
            // 
            // button_params_get_batch
            // 
            this.button_params_get_batch.Location = new System.Drawing.Point(32, 598);
            this.button_params_get_batch.Name = "button_params_get_batch";
            this.button_params_get_batch.Size = new System.Drawing.Size(105, 34);
            this.button_params_get_batch.TabIndex = 98;
            this.button_params_get_batch.Text = "批量读取参数";
            this.button_params_get_batch.UseVisualStyleBackColor = true;
            // 
            // button_InputCheck
            // 
            this.button_InputCheck.Location = new System.Drawing.Point(583, 598);
            this.button_InputCheck.Name = "button_InputCheck";
            this.button_InputCheck.Size = new System.Drawing.Size(112, 34);
            this.button_InputCheck.TabIndex = 104;
            this.button_InputCheck.Text = "导入对比参数";
            this.button_InputCheck.UseVisualStyleBackColor = true;
            // 
            // button_Check
            // 
            this.button_Check.Location = new System.Drawing.Point(701, 598);
            this.button_Check.Name = "button_Check";
            this.button_Check.Size = new System.Drawing.Size(92, 34);
            this.button_Check.TabIndex = 105;
            this.button_Check.Text = "对比";
            this.button_Check.UseVisualStyleBackColor = true;
            this.button_Check.Visible = false;
            // 
            // label_CheckResult
            // 
            this.label_CheckResult.AutoSize = true;
            this.label_CheckResult.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CheckResult.Location = new System.Drawing.Point(799, 600);
            this.label_CheckResult.Name = "label_CheckResult";
            this.label_CheckResult.Size = new System.Drawing.Size(110, 31);
            this.label_CheckResult.TabIndex = 106;
            this.label_CheckResult.Text = "对比结果";
            this.label_CheckResult.Visible = false;
            // 
            // Form_Param
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1110, 658);
            this.Controls.Add(this.label_CheckResult);
            this.Controls.Add(this.button_Check);
            this.Controls.Add(this.button_InputCheck);
            this.Controls.Add(this.textBox_param_password);
            this.Controls.Add(this.button_params_reset);
            this.Controls.Add(this.button_params_export);
            this.Controls.Add(this.button_params_import);
            this.Controls.Add(this.button_params_set_batch);
            this.Controls.Add(this.button_params_get_batch);
            this.Controls.Add(this.tabControl_Param);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Form_Param";
            this.Text = "Form_Param";
            this.tabControl_Param.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.groupBox_CurLimit.ResumeLayout(false);
            this.groupBox_CurLimit.PerformLayout();
            this.groupBox_ForceChg.ResumeLayout(false);
            this.groupBox_ForceChg.PerformLayout();
            this.groupBox34.ResumeLayout(false);
            this.groupBox34.PerformLayout();
            this.groupBox33.ResumeLayout(false);
            this.groupBox33.PerformLayout();
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox44.ResumeLayout(false);
            this.groupBox44.PerformLayout();
            this.groupBox53.ResumeLayout(false);
            this.groupBox53.PerformLayout();
            this.groupBox54.ResumeLayout(false);
            this.groupBox54.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox38.ResumeLayout(false);
            this.groupBox38.PerformLayout();
            this.groupBox37.ResumeLayout(false);
            this.groupBox37.PerformLayout();
            this.groupBox36.ResumeLayout(false);
            this.groupBox36.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox_FullChg.ResumeLayout(false);
            this.groupBox_FullChg.PerformLayout();
            this.groupBox_DcdcTemp.ResumeLayout(false);
            this.groupBox_DcdcTemp.PerformLayout();
            this.groupBox_NorlaRo.ResumeLayout(false);
            this.groupBox_NorlaRo.PerformLayout();
            this.groupBox60.ResumeLayout(false);
            this.groupBox60.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }

    
}
