namespace BMS_TOOL.科信
{
    partial class FPage_TestParam
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uiTextBox_Item1 = new Sunny.UI.UITextBox();
            this.uiLabel__SoftVer = new Sunny.UI.UILabel();
            this.uiTextBox_Item2 = new Sunny.UI.UITextBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiTextBox_MinItem3 = new Sunny.UI.UITextBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem3 = new Sunny.UI.UITextBox();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem4 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem4 = new Sunny.UI.UITextBox();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem5 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem5 = new Sunny.UI.UITextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem6 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem6 = new Sunny.UI.UITextBox();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem7 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem7 = new Sunny.UI.UITextBox();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.uiLabel12 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem8 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem8 = new Sunny.UI.UITextBox();
            this.uiLabel13 = new Sunny.UI.UILabel();
            this.uiLabel14 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem9 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem9 = new Sunny.UI.UITextBox();
            this.uiLabel15 = new Sunny.UI.UILabel();
            this.uiLabel16 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem10 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem10 = new Sunny.UI.UITextBox();
            this.uiLabel17 = new Sunny.UI.UILabel();
            this.uiLabel18 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem11 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem11 = new Sunny.UI.UITextBox();
            this.uiLabel19 = new Sunny.UI.UILabel();
            this.uiLabel20 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem12 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem12 = new Sunny.UI.UITextBox();
            this.uiLabel21 = new Sunny.UI.UILabel();
            this.uiLabel23 = new Sunny.UI.UILabel();
            this.uiLabel24 = new Sunny.UI.UILabel();
            this.uiLabel25 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem19 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem19 = new Sunny.UI.UITextBox();
            this.uiLabel29 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem15 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem15 = new Sunny.UI.UITextBox();
            this.uiLabel30 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem14 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem14 = new Sunny.UI.UITextBox();
            this.uiLabel31 = new Sunny.UI.UILabel();
            this.uiLabel33 = new Sunny.UI.UILabel();
            this.uiLabel34 = new Sunny.UI.UILabel();
            this.uiLabel35 = new Sunny.UI.UILabel();
            this.uiLabel36 = new Sunny.UI.UILabel();
            this.uiLabel37 = new Sunny.UI.UILabel();
            this.uiLabel38 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem21 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem21 = new Sunny.UI.UITextBox();
            this.uiLabel39 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem20 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem20 = new Sunny.UI.UITextBox();
            this.uiSymbolButton_Export = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton_Import = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton_Save = new Sunny.UI.UISymbolButton();
            this.uiComboBox_Item17 = new Sunny.UI.UIComboBox();
            this.uiComboBox_Item18 = new Sunny.UI.UIComboBox();
            this.uiPanel_TestParam = new Sunny.UI.UIPanel();
            this.uiCheckBox_Item21 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item20 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item19 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item18 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item17 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item15 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item14 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item13 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item12 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item11 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item10 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item9 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item8 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item7 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item6 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item5 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item4 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item3 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item2 = new Sunny.UI.UICheckBox();
            this.uiCheckBox_Item1 = new Sunny.UI.UICheckBox();
            this.uiSymbolButton_Set = new Sunny.UI.UISymbolButton();
            this.uiCheckBox_Item22 = new Sunny.UI.UICheckBox();
            this.uiLabel22 = new Sunny.UI.UILabel();
            this.uiTextBox_MaxItem22 = new Sunny.UI.UITextBox();
            this.uiTextBox_MinItem22 = new Sunny.UI.UITextBox();
            this.uiLabel26 = new Sunny.UI.UILabel();
            this.pnlBtm.SuspendLayout();
            this.uiPanel_TestParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBtm
            // 
            this.pnlBtm.Controls.Add(this.uiSymbolButton_Set);
            this.pnlBtm.Controls.Add(this.uiSymbolButton_Save);
            this.pnlBtm.Controls.Add(this.uiSymbolButton_Import);
            this.pnlBtm.Controls.Add(this.uiSymbolButton_Export);
            this.pnlBtm.Location = new System.Drawing.Point(0, 676);
            this.pnlBtm.Size = new System.Drawing.Size(776, 55);
            this.pnlBtm.Controls.SetChildIndex(this.btnOK, 0);
            this.pnlBtm.Controls.SetChildIndex(this.btnCancel, 0);
            this.pnlBtm.Controls.SetChildIndex(this.uiSymbolButton_Export, 0);
            this.pnlBtm.Controls.SetChildIndex(this.uiSymbolButton_Import, 0);
            this.pnlBtm.Controls.SetChildIndex(this.uiSymbolButton_Save, 0);
            this.pnlBtm.Controls.SetChildIndex(this.uiSymbolButton_Set, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(646, 12);
            this.btnCancel.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(531, 12);
            this.btnOK.Text = "保存";
            this.btnOK.Visible = false;
            // 
            // uiTextBox_Item1
            // 
            this.uiTextBox_Item1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_Item1.EnterAsTab = true;
            this.uiTextBox_Item1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiTextBox_Item1.Location = new System.Drawing.Point(504, 2);
            this.uiTextBox_Item1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_Item1.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_Item1.Name = "uiTextBox_Item1";
            this.uiTextBox_Item1.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_Item1.ShowText = false;
            this.uiTextBox_Item1.Size = new System.Drawing.Size(255, 25);
            this.uiTextBox_Item1.TabIndex = 8;
            this.uiTextBox_Item1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_Item1.Watermark = "";
            // 
            // uiLabel__SoftVer
            // 
            this.uiLabel__SoftVer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel__SoftVer.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel__SoftVer.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel__SoftVer.Location = new System.Drawing.Point(29, 2);
            this.uiLabel__SoftVer.Name = "uiLabel__SoftVer";
            this.uiLabel__SoftVer.Size = new System.Drawing.Size(432, 25);
            this.uiLabel__SoftVer.TabIndex = 9;
            this.uiLabel__SoftVer.Text = "FW Version(软件版本)";
            this.uiLabel__SoftVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiTextBox_Item2
            // 
            this.uiTextBox_Item2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_Item2.EnterAsTab = true;
            this.uiTextBox_Item2.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_Item2.Location = new System.Drawing.Point(504, 30);
            this.uiTextBox_Item2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_Item2.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_Item2.Name = "uiTextBox_Item2";
            this.uiTextBox_Item2.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_Item2.ShowText = false;
            this.uiTextBox_Item2.Size = new System.Drawing.Size(255, 25);
            this.uiTextBox_Item2.TabIndex = 11;
            this.uiTextBox_Item2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_Item2.Watermark = "";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel1.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel1.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel1.Location = new System.Drawing.Point(29, 30);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(432, 25);
            this.uiLabel1.TabIndex = 12;
            this.uiLabel1.Text = "HW Version(硬件版本)";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiTextBox_MinItem3
            // 
            this.uiTextBox_MinItem3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem3.EnterAsTab = true;
            this.uiTextBox_MinItem3.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem3.Location = new System.Drawing.Point(504, 58);
            this.uiTextBox_MinItem3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem3.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem3.Name = "uiTextBox_MinItem3";
            this.uiTextBox_MinItem3.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem3.ShowText = false;
            this.uiTextBox_MinItem3.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem3.TabIndex = 14;
            this.uiTextBox_MinItem3.Text = "0";
            this.uiTextBox_MinItem3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem3.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MinItem3.Watermark = "";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel2.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel2.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel2.Location = new System.Drawing.Point(29, 58);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(432, 25);
            this.uiLabel2.TabIndex = 15;
            this.uiLabel2.Text = "Shipping Capacity(剩余容量)(AH)";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiTextBox_MaxItem3
            // 
            this.uiTextBox_MaxItem3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem3.EnterAsTab = true;
            this.uiTextBox_MaxItem3.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem3.Location = new System.Drawing.Point(651, 58);
            this.uiTextBox_MaxItem3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem3.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem3.Name = "uiTextBox_MaxItem3";
            this.uiTextBox_MaxItem3.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem3.ShowText = false;
            this.uiTextBox_MaxItem3.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem3.TabIndex = 17;
            this.uiTextBox_MaxItem3.Text = "0";
            this.uiTextBox_MaxItem3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem3.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MaxItem3.Watermark = "";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel3.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel3.Location = new System.Drawing.Point(617, 58);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(29, 25);
            this.uiLabel3.TabIndex = 18;
            this.uiLabel3.Text = "-";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel4.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel4.Location = new System.Drawing.Point(617, 86);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(29, 25);
            this.uiLabel4.TabIndex = 23;
            this.uiLabel4.Text = "-";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem4
            // 
            this.uiTextBox_MaxItem4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem4.EnterAsTab = true;
            this.uiTextBox_MaxItem4.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem4.Location = new System.Drawing.Point(651, 86);
            this.uiTextBox_MaxItem4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem4.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem4.Name = "uiTextBox_MaxItem4";
            this.uiTextBox_MaxItem4.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem4.ShowText = false;
            this.uiTextBox_MaxItem4.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem4.TabIndex = 22;
            this.uiTextBox_MaxItem4.Text = "0";
            this.uiTextBox_MaxItem4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem4.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MaxItem4.Watermark = "";
            // 
            // uiTextBox_MinItem4
            // 
            this.uiTextBox_MinItem4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem4.EnterAsTab = true;
            this.uiTextBox_MinItem4.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem4.Location = new System.Drawing.Point(504, 86);
            this.uiTextBox_MinItem4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem4.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem4.Name = "uiTextBox_MinItem4";
            this.uiTextBox_MinItem4.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem4.ShowText = false;
            this.uiTextBox_MinItem4.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem4.TabIndex = 19;
            this.uiTextBox_MinItem4.Text = "0";
            this.uiTextBox_MinItem4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem4.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MinItem4.Watermark = "";
            // 
            // uiLabel5
            // 
            this.uiLabel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel5.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel5.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel5.Location = new System.Drawing.Point(29, 86);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(432, 25);
            this.uiLabel5.TabIndex = 20;
            this.uiLabel5.Text = "Shipping SOC(剩余SOC)(%)";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel6
            // 
            this.uiLabel6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel6.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel6.Location = new System.Drawing.Point(617, 114);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(29, 25);
            this.uiLabel6.TabIndex = 28;
            this.uiLabel6.Text = "-";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem5
            // 
            this.uiTextBox_MaxItem5.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem5.EnterAsTab = true;
            this.uiTextBox_MaxItem5.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem5.Location = new System.Drawing.Point(651, 114);
            this.uiTextBox_MaxItem5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem5.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem5.Name = "uiTextBox_MaxItem5";
            this.uiTextBox_MaxItem5.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem5.ShowText = false;
            this.uiTextBox_MaxItem5.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem5.TabIndex = 27;
            this.uiTextBox_MaxItem5.Text = "0";
            this.uiTextBox_MaxItem5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem5.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MaxItem5.Watermark = "";
            // 
            // uiTextBox_MinItem5
            // 
            this.uiTextBox_MinItem5.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem5.EnterAsTab = true;
            this.uiTextBox_MinItem5.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem5.Location = new System.Drawing.Point(504, 114);
            this.uiTextBox_MinItem5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem5.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem5.Name = "uiTextBox_MinItem5";
            this.uiTextBox_MinItem5.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem5.ShowText = false;
            this.uiTextBox_MinItem5.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem5.TabIndex = 24;
            this.uiTextBox_MinItem5.Text = "0";
            this.uiTextBox_MinItem5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem5.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MinItem5.Watermark = "";
            // 
            // uiLabel7
            // 
            this.uiLabel7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel7.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel7.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel7.Location = new System.Drawing.Point(29, 114);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(432, 25);
            this.uiLabel7.TabIndex = 25;
            this.uiLabel7.Text = "Cell Matching Test--ΔV(配组压差)(mV)";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel8
            // 
            this.uiLabel8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel8.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel8.Location = new System.Drawing.Point(617, 142);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(29, 25);
            this.uiLabel8.TabIndex = 33;
            this.uiLabel8.Text = "-";
            this.uiLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem6
            // 
            this.uiTextBox_MaxItem6.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem6.EnterAsTab = true;
            this.uiTextBox_MaxItem6.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem6.Location = new System.Drawing.Point(651, 142);
            this.uiTextBox_MaxItem6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem6.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem6.Name = "uiTextBox_MaxItem6";
            this.uiTextBox_MaxItem6.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem6.ShowText = false;
            this.uiTextBox_MaxItem6.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem6.TabIndex = 32;
            this.uiTextBox_MaxItem6.Text = "0.00";
            this.uiTextBox_MaxItem6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem6.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MaxItem6.Watermark = "";
            // 
            // uiTextBox_MinItem6
            // 
            this.uiTextBox_MinItem6.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem6.EnterAsTab = true;
            this.uiTextBox_MinItem6.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem6.Location = new System.Drawing.Point(504, 142);
            this.uiTextBox_MinItem6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem6.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem6.Name = "uiTextBox_MinItem6";
            this.uiTextBox_MinItem6.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem6.ShowText = false;
            this.uiTextBox_MinItem6.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem6.TabIndex = 29;
            this.uiTextBox_MinItem6.Text = "0.00";
            this.uiTextBox_MinItem6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem6.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MinItem6.Watermark = "";
            // 
            // uiLabel9
            // 
            this.uiLabel9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel9.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel9.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel9.Location = new System.Drawing.Point(29, 142);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(432, 25);
            this.uiLabel9.TabIndex = 30;
            this.uiLabel9.Text = "Cell Matching Test--ΔR(配组内阻差)(mΩ)";
            this.uiLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel10
            // 
            this.uiLabel10.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel10.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel10.Location = new System.Drawing.Point(617, 170);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(29, 25);
            this.uiLabel10.TabIndex = 38;
            this.uiLabel10.Text = "-";
            this.uiLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem7
            // 
            this.uiTextBox_MaxItem7.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem7.EnterAsTab = true;
            this.uiTextBox_MaxItem7.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem7.Location = new System.Drawing.Point(651, 170);
            this.uiTextBox_MaxItem7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem7.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem7.Name = "uiTextBox_MaxItem7";
            this.uiTextBox_MaxItem7.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem7.ShowText = false;
            this.uiTextBox_MaxItem7.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem7.TabIndex = 37;
            this.uiTextBox_MaxItem7.Text = "0.00";
            this.uiTextBox_MaxItem7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem7.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MaxItem7.Watermark = "";
            // 
            // uiTextBox_MinItem7
            // 
            this.uiTextBox_MinItem7.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem7.EnterAsTab = true;
            this.uiTextBox_MinItem7.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem7.Location = new System.Drawing.Point(504, 170);
            this.uiTextBox_MinItem7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem7.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem7.Name = "uiTextBox_MinItem7";
            this.uiTextBox_MinItem7.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem7.ShowText = false;
            this.uiTextBox_MinItem7.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem7.TabIndex = 34;
            this.uiTextBox_MinItem7.Text = "0.00";
            this.uiTextBox_MinItem7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem7.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MinItem7.Watermark = "";
            // 
            // uiLabel11
            // 
            this.uiLabel11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel11.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel11.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel11.Location = new System.Drawing.Point(29, 170);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(432, 25);
            this.uiLabel11.TabIndex = 35;
            this.uiLabel11.Text = "Pack Voltage电池电压(V)";
            this.uiLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel12
            // 
            this.uiLabel12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel12.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel12.Location = new System.Drawing.Point(617, 198);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(29, 25);
            this.uiLabel12.TabIndex = 43;
            this.uiLabel12.Text = "-";
            this.uiLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem8
            // 
            this.uiTextBox_MaxItem8.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem8.EnterAsTab = true;
            this.uiTextBox_MaxItem8.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem8.Location = new System.Drawing.Point(651, 198);
            this.uiTextBox_MaxItem8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem8.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem8.Name = "uiTextBox_MaxItem8";
            this.uiTextBox_MaxItem8.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem8.ShowText = false;
            this.uiTextBox_MaxItem8.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem8.TabIndex = 42;
            this.uiTextBox_MaxItem8.Text = "0";
            this.uiTextBox_MaxItem8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem8.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MaxItem8.Watermark = "";
            // 
            // uiTextBox_MinItem8
            // 
            this.uiTextBox_MinItem8.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem8.EnterAsTab = true;
            this.uiTextBox_MinItem8.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem8.Location = new System.Drawing.Point(504, 198);
            this.uiTextBox_MinItem8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem8.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem8.Name = "uiTextBox_MinItem8";
            this.uiTextBox_MinItem8.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem8.ShowText = false;
            this.uiTextBox_MinItem8.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem8.TabIndex = 39;
            this.uiTextBox_MinItem8.Text = "0";
            this.uiTextBox_MinItem8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem8.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MinItem8.Watermark = "";
            // 
            // uiLabel13
            // 
            this.uiLabel13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel13.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel13.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel13.Location = new System.Drawing.Point(29, 198);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(432, 25);
            this.uiLabel13.TabIndex = 40;
            this.uiLabel13.Text = "Cell Voltage Difference Static静态压差(mV)";
            this.uiLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel14
            // 
            this.uiLabel14.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel14.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel14.Location = new System.Drawing.Point(617, 226);
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Size = new System.Drawing.Size(29, 25);
            this.uiLabel14.TabIndex = 48;
            this.uiLabel14.Text = "-";
            this.uiLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem9
            // 
            this.uiTextBox_MaxItem9.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem9.EnterAsTab = true;
            this.uiTextBox_MaxItem9.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem9.Location = new System.Drawing.Point(651, 226);
            this.uiTextBox_MaxItem9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem9.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem9.Name = "uiTextBox_MaxItem9";
            this.uiTextBox_MaxItem9.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem9.ShowText = false;
            this.uiTextBox_MaxItem9.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem9.TabIndex = 47;
            this.uiTextBox_MaxItem9.Text = "0.00";
            this.uiTextBox_MaxItem9.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem9.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MaxItem9.Watermark = "";
            // 
            // uiTextBox_MinItem9
            // 
            this.uiTextBox_MinItem9.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem9.EnterAsTab = true;
            this.uiTextBox_MinItem9.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem9.Location = new System.Drawing.Point(504, 226);
            this.uiTextBox_MinItem9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem9.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem9.Name = "uiTextBox_MinItem9";
            this.uiTextBox_MinItem9.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem9.ShowText = false;
            this.uiTextBox_MinItem9.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem9.TabIndex = 44;
            this.uiTextBox_MinItem9.Text = "0.00";
            this.uiTextBox_MinItem9.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem9.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MinItem9.Watermark = "";
            // 
            // uiLabel15
            // 
            this.uiLabel15.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel15.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel15.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel15.Location = new System.Drawing.Point(29, 226);
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Size = new System.Drawing.Size(432, 25);
            this.uiLabel15.TabIndex = 45;
            this.uiLabel15.Text = "Static temperature difference of battery静态温差(℃)";
            this.uiLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel16
            // 
            this.uiLabel16.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel16.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel16.Location = new System.Drawing.Point(617, 285);
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Size = new System.Drawing.Size(29, 25);
            this.uiLabel16.TabIndex = 53;
            this.uiLabel16.Text = "-";
            this.uiLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem10
            // 
            this.uiTextBox_MaxItem10.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem10.EnterAsTab = true;
            this.uiTextBox_MaxItem10.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem10.Location = new System.Drawing.Point(651, 285);
            this.uiTextBox_MaxItem10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem10.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem10.Name = "uiTextBox_MaxItem10";
            this.uiTextBox_MaxItem10.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem10.ShowText = false;
            this.uiTextBox_MaxItem10.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem10.TabIndex = 52;
            this.uiTextBox_MaxItem10.Text = "0.00";
            this.uiTextBox_MaxItem10.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem10.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MaxItem10.Watermark = "";
            // 
            // uiTextBox_MinItem10
            // 
            this.uiTextBox_MinItem10.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem10.EnterAsTab = true;
            this.uiTextBox_MinItem10.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem10.Location = new System.Drawing.Point(504, 285);
            this.uiTextBox_MinItem10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem10.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem10.Name = "uiTextBox_MinItem10";
            this.uiTextBox_MinItem10.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem10.ShowText = false;
            this.uiTextBox_MinItem10.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem10.TabIndex = 49;
            this.uiTextBox_MinItem10.Text = "0.00";
            this.uiTextBox_MinItem10.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem10.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MinItem10.Watermark = "";
            // 
            // uiLabel17
            // 
            this.uiLabel17.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel17.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel17.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel17.Location = new System.Drawing.Point(29, 285);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new System.Drawing.Size(432, 25);
            this.uiLabel17.TabIndex = 50;
            this.uiLabel17.Text = "Insulation Resistance(P-and Chassis)(对地绝缘P-)(MΩ)";
            this.uiLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel18
            // 
            this.uiLabel18.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel18.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel18.Location = new System.Drawing.Point(617, 313);
            this.uiLabel18.Name = "uiLabel18";
            this.uiLabel18.Size = new System.Drawing.Size(29, 25);
            this.uiLabel18.TabIndex = 58;
            this.uiLabel18.Text = "-";
            this.uiLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem11
            // 
            this.uiTextBox_MaxItem11.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem11.EnterAsTab = true;
            this.uiTextBox_MaxItem11.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem11.Location = new System.Drawing.Point(651, 313);
            this.uiTextBox_MaxItem11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem11.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem11.Name = "uiTextBox_MaxItem11";
            this.uiTextBox_MaxItem11.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem11.ShowText = false;
            this.uiTextBox_MaxItem11.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem11.TabIndex = 57;
            this.uiTextBox_MaxItem11.Text = "0.00";
            this.uiTextBox_MaxItem11.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem11.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MaxItem11.Watermark = "";
            // 
            // uiTextBox_MinItem11
            // 
            this.uiTextBox_MinItem11.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem11.EnterAsTab = true;
            this.uiTextBox_MinItem11.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem11.Location = new System.Drawing.Point(504, 313);
            this.uiTextBox_MinItem11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem11.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem11.Name = "uiTextBox_MinItem11";
            this.uiTextBox_MinItem11.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem11.ShowText = false;
            this.uiTextBox_MinItem11.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem11.TabIndex = 54;
            this.uiTextBox_MinItem11.Text = "0.00";
            this.uiTextBox_MinItem11.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem11.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MinItem11.Watermark = "";
            // 
            // uiLabel19
            // 
            this.uiLabel19.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel19.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel19.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel19.Location = new System.Drawing.Point(29, 313);
            this.uiLabel19.Name = "uiLabel19";
            this.uiLabel19.Size = new System.Drawing.Size(432, 25);
            this.uiLabel19.TabIndex = 55;
            this.uiLabel19.Text = "Insulation Resistance(P+and Chassis)(对地绝缘P+)(MΩ)";
            this.uiLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel20
            // 
            this.uiLabel20.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel20.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel20.Location = new System.Drawing.Point(617, 341);
            this.uiLabel20.Name = "uiLabel20";
            this.uiLabel20.Size = new System.Drawing.Size(29, 25);
            this.uiLabel20.TabIndex = 63;
            this.uiLabel20.Text = "-";
            this.uiLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem12
            // 
            this.uiTextBox_MaxItem12.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem12.EnterAsTab = true;
            this.uiTextBox_MaxItem12.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem12.Location = new System.Drawing.Point(651, 341);
            this.uiTextBox_MaxItem12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem12.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem12.Name = "uiTextBox_MaxItem12";
            this.uiTextBox_MaxItem12.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem12.ShowText = false;
            this.uiTextBox_MaxItem12.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem12.TabIndex = 62;
            this.uiTextBox_MaxItem12.Text = "0.00";
            this.uiTextBox_MaxItem12.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem12.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MaxItem12.Watermark = "";
            // 
            // uiTextBox_MinItem12
            // 
            this.uiTextBox_MinItem12.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem12.EnterAsTab = true;
            this.uiTextBox_MinItem12.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem12.Location = new System.Drawing.Point(504, 341);
            this.uiTextBox_MinItem12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem12.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem12.Name = "uiTextBox_MinItem12";
            this.uiTextBox_MinItem12.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem12.ShowText = false;
            this.uiTextBox_MinItem12.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem12.TabIndex = 59;
            this.uiTextBox_MinItem12.Text = "0.00";
            this.uiTextBox_MinItem12.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem12.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MinItem12.Watermark = "";
            // 
            // uiLabel21
            // 
            this.uiLabel21.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel21.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel21.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel21.Location = new System.Drawing.Point(29, 341);
            this.uiLabel21.Name = "uiLabel21";
            this.uiLabel21.Size = new System.Drawing.Size(432, 25);
            this.uiLabel21.TabIndex = 60;
            this.uiLabel21.Text = "Grounding resistance(接地电阻)(mΩ)";
            this.uiLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel23
            // 
            this.uiLabel23.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel23.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel23.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel23.Location = new System.Drawing.Point(29, 369);
            this.uiLabel23.Name = "uiLabel23";
            this.uiLabel23.Size = new System.Drawing.Size(432, 25);
            this.uiLabel23.TabIndex = 65;
            this.uiLabel23.Text = "Write BMS Time(写入时间)";
            this.uiLabel23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel24
            // 
            this.uiLabel24.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel24.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel24.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel24.Location = new System.Drawing.Point(29, 397);
            this.uiLabel24.Name = "uiLabel24";
            this.uiLabel24.Size = new System.Drawing.Size(432, 25);
            this.uiLabel24.TabIndex = 68;
            this.uiLabel24.Text = "Discharge Capacity(放电容量)(AH) ";
            this.uiLabel24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel25
            // 
            this.uiLabel25.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel25.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel25.Location = new System.Drawing.Point(617, 511);
            this.uiLabel25.Name = "uiLabel25";
            this.uiLabel25.Size = new System.Drawing.Size(29, 25);
            this.uiLabel25.TabIndex = 89;
            this.uiLabel25.Text = "-";
            this.uiLabel25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem19
            // 
            this.uiTextBox_MaxItem19.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem19.EnterAsTab = true;
            this.uiTextBox_MaxItem19.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem19.Location = new System.Drawing.Point(651, 511);
            this.uiTextBox_MaxItem19.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem19.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem19.Name = "uiTextBox_MaxItem19";
            this.uiTextBox_MaxItem19.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem19.ShowText = false;
            this.uiTextBox_MaxItem19.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem19.TabIndex = 88;
            this.uiTextBox_MaxItem19.Text = "0";
            this.uiTextBox_MaxItem19.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem19.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MaxItem19.Watermark = "";
            // 
            // uiTextBox_MinItem19
            // 
            this.uiTextBox_MinItem19.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem19.EnterAsTab = true;
            this.uiTextBox_MinItem19.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem19.Location = new System.Drawing.Point(504, 511);
            this.uiTextBox_MinItem19.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem19.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem19.Name = "uiTextBox_MinItem19";
            this.uiTextBox_MinItem19.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem19.ShowText = false;
            this.uiTextBox_MinItem19.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem19.TabIndex = 87;
            this.uiTextBox_MinItem19.Text = "0";
            this.uiTextBox_MinItem19.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem19.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MinItem19.Watermark = "";
            // 
            // uiLabel29
            // 
            this.uiLabel29.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel29.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel29.Location = new System.Drawing.Point(617, 425);
            this.uiLabel29.Name = "uiLabel29";
            this.uiLabel29.Size = new System.Drawing.Size(29, 25);
            this.uiLabel29.TabIndex = 77;
            this.uiLabel29.Text = "-";
            this.uiLabel29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem15
            // 
            this.uiTextBox_MaxItem15.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem15.EnterAsTab = true;
            this.uiTextBox_MaxItem15.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem15.Location = new System.Drawing.Point(651, 425);
            this.uiTextBox_MaxItem15.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem15.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem15.Name = "uiTextBox_MaxItem15";
            this.uiTextBox_MaxItem15.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem15.ShowText = false;
            this.uiTextBox_MaxItem15.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem15.TabIndex = 76;
            this.uiTextBox_MaxItem15.Text = "0";
            this.uiTextBox_MaxItem15.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem15.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MaxItem15.Watermark = "";
            // 
            // uiTextBox_MinItem15
            // 
            this.uiTextBox_MinItem15.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem15.EnterAsTab = true;
            this.uiTextBox_MinItem15.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem15.Location = new System.Drawing.Point(504, 425);
            this.uiTextBox_MinItem15.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem15.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem15.Name = "uiTextBox_MinItem15";
            this.uiTextBox_MinItem15.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem15.ShowText = false;
            this.uiTextBox_MinItem15.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem15.TabIndex = 75;
            this.uiTextBox_MinItem15.Text = "0";
            this.uiTextBox_MinItem15.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem15.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MinItem15.Watermark = "";
            // 
            // uiLabel30
            // 
            this.uiLabel30.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel30.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel30.Location = new System.Drawing.Point(617, 397);
            this.uiLabel30.Name = "uiLabel30";
            this.uiLabel30.Size = new System.Drawing.Size(29, 25);
            this.uiLabel30.TabIndex = 74;
            this.uiLabel30.Text = "-";
            this.uiLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem14
            // 
            this.uiTextBox_MaxItem14.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem14.EnterAsTab = true;
            this.uiTextBox_MaxItem14.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem14.Location = new System.Drawing.Point(651, 397);
            this.uiTextBox_MaxItem14.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem14.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem14.Name = "uiTextBox_MaxItem14";
            this.uiTextBox_MaxItem14.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem14.ShowText = false;
            this.uiTextBox_MaxItem14.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem14.TabIndex = 73;
            this.uiTextBox_MaxItem14.Text = "0";
            this.uiTextBox_MaxItem14.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem14.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MaxItem14.Watermark = "";
            // 
            // uiTextBox_MinItem14
            // 
            this.uiTextBox_MinItem14.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem14.EnterAsTab = true;
            this.uiTextBox_MinItem14.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem14.Location = new System.Drawing.Point(504, 397);
            this.uiTextBox_MinItem14.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem14.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem14.Name = "uiTextBox_MinItem14";
            this.uiTextBox_MinItem14.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem14.ShowText = false;
            this.uiTextBox_MinItem14.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem14.TabIndex = 72;
            this.uiTextBox_MinItem14.Text = "0";
            this.uiTextBox_MinItem14.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem14.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MinItem14.Watermark = "";
            // 
            // uiLabel31
            // 
            this.uiLabel31.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel31.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel31.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel31.Location = new System.Drawing.Point(29, 425);
            this.uiLabel31.Name = "uiLabel31";
            this.uiLabel31.Size = new System.Drawing.Size(432, 25);
            this.uiLabel31.TabIndex = 95;
            this.uiLabel31.Text = "Charge Capacity(充电容量)(AH)";
            this.uiLabel31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel33
            // 
            this.uiLabel33.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel33.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel33.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel33.Location = new System.Drawing.Point(29, 455);
            this.uiLabel33.Name = "uiLabel33";
            this.uiLabel33.Size = new System.Drawing.Size(432, 25);
            this.uiLabel33.TabIndex = 97;
            this.uiLabel33.Text = "PCSCAN default protocol(CAN协议)";
            this.uiLabel33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel34
            // 
            this.uiLabel34.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel34.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel34.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel34.Location = new System.Drawing.Point(29, 483);
            this.uiLabel34.Name = "uiLabel34";
            this.uiLabel34.Size = new System.Drawing.Size(432, 25);
            this.uiLabel34.TabIndex = 98;
            this.uiLabel34.Text = "PCS485 default protocol(485协议)";
            this.uiLabel34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel35
            // 
            this.uiLabel35.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel35.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel35.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel35.Location = new System.Drawing.Point(29, 511);
            this.uiLabel35.Name = "uiLabel35";
            this.uiLabel35.Size = new System.Drawing.Size(432, 25);
            this.uiLabel35.TabIndex = 99;
            this.uiLabel35.Text = "Discharge Voltage Difference(放电压差)(mV)";
            this.uiLabel35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel36
            // 
            this.uiLabel36.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel36.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel36.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel36.Location = new System.Drawing.Point(29, 567);
            this.uiLabel36.Name = "uiLabel36";
            this.uiLabel36.Size = new System.Drawing.Size(432, 25);
            this.uiLabel36.TabIndex = 109;
            this.uiLabel36.Text = "Internal Resistance(成品内阻)(MΩ)";
            this.uiLabel36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel37
            // 
            this.uiLabel37.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel37.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel37.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel37.Location = new System.Drawing.Point(29, 539);
            this.uiLabel37.Name = "uiLabel37";
            this.uiLabel37.Size = new System.Drawing.Size(432, 25);
            this.uiLabel37.TabIndex = 108;
            this.uiLabel37.Text = "Charge Voltage Difference(充电压差)(mV)";
            this.uiLabel37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel38
            // 
            this.uiLabel38.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel38.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel38.Location = new System.Drawing.Point(617, 567);
            this.uiLabel38.Name = "uiLabel38";
            this.uiLabel38.Size = new System.Drawing.Size(29, 25);
            this.uiLabel38.TabIndex = 105;
            this.uiLabel38.Text = "-";
            this.uiLabel38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem21
            // 
            this.uiTextBox_MaxItem21.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem21.EnterAsTab = true;
            this.uiTextBox_MaxItem21.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem21.Location = new System.Drawing.Point(651, 567);
            this.uiTextBox_MaxItem21.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem21.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem21.Name = "uiTextBox_MaxItem21";
            this.uiTextBox_MaxItem21.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem21.ShowText = false;
            this.uiTextBox_MaxItem21.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem21.TabIndex = 104;
            this.uiTextBox_MaxItem21.Text = "0.00";
            this.uiTextBox_MaxItem21.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem21.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MaxItem21.Watermark = "";
            // 
            // uiTextBox_MinItem21
            // 
            this.uiTextBox_MinItem21.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem21.EnterAsTab = true;
            this.uiTextBox_MinItem21.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem21.Location = new System.Drawing.Point(504, 567);
            this.uiTextBox_MinItem21.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem21.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem21.Name = "uiTextBox_MinItem21";
            this.uiTextBox_MinItem21.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem21.ShowText = false;
            this.uiTextBox_MinItem21.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem21.TabIndex = 103;
            this.uiTextBox_MinItem21.Text = "0.00";
            this.uiTextBox_MinItem21.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem21.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MinItem21.Watermark = "";
            // 
            // uiLabel39
            // 
            this.uiLabel39.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel39.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel39.Location = new System.Drawing.Point(617, 539);
            this.uiLabel39.Name = "uiLabel39";
            this.uiLabel39.Size = new System.Drawing.Size(29, 25);
            this.uiLabel39.TabIndex = 102;
            this.uiLabel39.Text = "-";
            this.uiLabel39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem20
            // 
            this.uiTextBox_MaxItem20.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem20.EnterAsTab = true;
            this.uiTextBox_MaxItem20.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem20.Location = new System.Drawing.Point(651, 539);
            this.uiTextBox_MaxItem20.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem20.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem20.Name = "uiTextBox_MaxItem20";
            this.uiTextBox_MaxItem20.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem20.ShowText = false;
            this.uiTextBox_MaxItem20.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem20.TabIndex = 101;
            this.uiTextBox_MaxItem20.Text = "0";
            this.uiTextBox_MaxItem20.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem20.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MaxItem20.Watermark = "";
            // 
            // uiTextBox_MinItem20
            // 
            this.uiTextBox_MinItem20.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem20.EnterAsTab = true;
            this.uiTextBox_MinItem20.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem20.Location = new System.Drawing.Point(504, 539);
            this.uiTextBox_MinItem20.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem20.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem20.Name = "uiTextBox_MinItem20";
            this.uiTextBox_MinItem20.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem20.ShowText = false;
            this.uiTextBox_MinItem20.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem20.TabIndex = 100;
            this.uiTextBox_MinItem20.Text = "0";
            this.uiTextBox_MinItem20.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem20.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_MinItem20.Watermark = "";
            // 
            // uiSymbolButton_Export
            // 
            this.uiSymbolButton_Export.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton_Export.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiSymbolButton_Export.Location = new System.Drawing.Point(352, 12);
            this.uiSymbolButton_Export.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton_Export.Name = "uiSymbolButton_Export";
            this.uiSymbolButton_Export.Size = new System.Drawing.Size(100, 35);
            this.uiSymbolButton_Export.Symbol = 362197;
            this.uiSymbolButton_Export.TabIndex = 3;
            this.uiSymbolButton_Export.Text = "导出";
            this.uiSymbolButton_Export.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiSymbolButton_Export.Click += new System.EventHandler(this.uiSymbolButton_Export_Click);
            // 
            // uiSymbolButton_Import
            // 
            this.uiSymbolButton_Import.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton_Import.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiSymbolButton_Import.Location = new System.Drawing.Point(229, 12);
            this.uiSymbolButton_Import.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton_Import.Name = "uiSymbolButton_Import";
            this.uiSymbolButton_Import.Size = new System.Drawing.Size(100, 35);
            this.uiSymbolButton_Import.Symbol = 362198;
            this.uiSymbolButton_Import.TabIndex = 4;
            this.uiSymbolButton_Import.Text = "导入";
            this.uiSymbolButton_Import.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiSymbolButton_Import.Click += new System.EventHandler(this.uiSymbolButton_Import_Click);
            // 
            // uiSymbolButton_Save
            // 
            this.uiSymbolButton_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton_Save.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiSymbolButton_Save.Location = new System.Drawing.Point(646, 12);
            this.uiSymbolButton_Save.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton_Save.Name = "uiSymbolButton_Save";
            this.uiSymbolButton_Save.Size = new System.Drawing.Size(100, 35);
            this.uiSymbolButton_Save.Symbol = 557697;
            this.uiSymbolButton_Save.TabIndex = 5;
            this.uiSymbolButton_Save.Text = "保存";
            this.uiSymbolButton_Save.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiSymbolButton_Save.Click += new System.EventHandler(this.uiSymbolButton_Save_Click);
            // 
            // uiComboBox_Item17
            // 
            this.uiComboBox_Item17.DataSource = null;
            this.uiComboBox_Item17.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_Item17.FillColor = System.Drawing.Color.White;
            this.uiComboBox_Item17.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiComboBox_Item17.ItemHoverColor = System.Drawing.Color.FromArgb(155, 200, 255);
            this.uiComboBox_Item17.ItemSelectForeColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.uiComboBox_Item17.Location = new System.Drawing.Point(504, 455);
            this.uiComboBox_Item17.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_Item17.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_Item17.Name = "uiComboBox_Item17";
            this.uiComboBox_Item17.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_Item17.Size = new System.Drawing.Size(254, 25);
            this.uiComboBox_Item17.SymbolSize = 24;
            this.uiComboBox_Item17.TabIndex = 110;
            this.uiComboBox_Item17.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_Item17.Watermark = "";
            // 
            // uiComboBox_Item18
            // 
            this.uiComboBox_Item18.DataSource = null;
            this.uiComboBox_Item18.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_Item18.FillColor = System.Drawing.Color.White;
            this.uiComboBox_Item18.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiComboBox_Item18.ItemHoverColor = System.Drawing.Color.FromArgb(155, 200, 255);
            this.uiComboBox_Item18.ItemSelectForeColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.uiComboBox_Item18.Location = new System.Drawing.Point(504, 483);
            this.uiComboBox_Item18.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_Item18.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_Item18.Name = "uiComboBox_Item18";
            this.uiComboBox_Item18.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_Item18.Size = new System.Drawing.Size(254, 25);
            this.uiComboBox_Item18.SymbolSize = 24;
            this.uiComboBox_Item18.TabIndex = 111;
            this.uiComboBox_Item18.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_Item18.Watermark = "";
            // 
            // uiPanel_TestParam
            // 
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item22);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel22);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem22);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem22);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel26);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item21);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item20);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item19);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item18);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item17);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item15);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item14);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item13);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item12);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item11);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item10);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item9);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item8);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item7);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item6);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item5);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item4);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item3);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item2);
            this.uiPanel_TestParam.Controls.Add(this.uiCheckBox_Item1);
            this.uiPanel_TestParam.Controls.Add(this.uiComboBox_Item18);
            this.uiPanel_TestParam.Controls.Add(this.uiComboBox_Item17);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel36);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel37);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel38);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem21);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem21);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel39);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem20);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem20);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel35);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel34);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel33);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel31);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel25);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem19);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem19);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel29);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem15);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem15);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel30);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem14);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem14);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel24);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel23);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel20);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem12);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem12);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel21);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel18);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem11);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem11);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel19);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel16);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem10);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem10);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel17);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel14);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem9);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem9);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel15);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel12);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem8);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem8);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel13);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel10);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem7);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem7);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel11);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel8);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem6);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem6);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel9);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel6);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem5);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem5);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel7);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel4);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem4);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem4);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel5);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel3);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MaxItem3);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_MinItem3);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel2);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_Item2);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel1);
            this.uiPanel_TestParam.Controls.Add(this.uiTextBox_Item1);
            this.uiPanel_TestParam.Controls.Add(this.uiLabel__SoftVer);
            this.uiPanel_TestParam.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiPanel_TestParam.Location = new System.Drawing.Point(0, 40);
            this.uiPanel_TestParam.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel_TestParam.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel_TestParam.Name = "uiPanel_TestParam";
            this.uiPanel_TestParam.Size = new System.Drawing.Size(776, 626);
            this.uiPanel_TestParam.TabIndex = 112;
            this.uiPanel_TestParam.Text = "uiPanel1";
            this.uiPanel_TestParam.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiCheckBox_Item21
            // 
            this.uiCheckBox_Item21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item21.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item21.Location = new System.Drawing.Point(467, 567);
            this.uiCheckBox_Item21.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item21.Name = "uiCheckBox_Item21";
            this.uiCheckBox_Item21.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item21.TabIndex = 131;
            // 
            // uiCheckBox_Item20
            // 
            this.uiCheckBox_Item20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item20.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item20.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item20.Location = new System.Drawing.Point(467, 539);
            this.uiCheckBox_Item20.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item20.Name = "uiCheckBox_Item20";
            this.uiCheckBox_Item20.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item20.TabIndex = 130;
            // 
            // uiCheckBox_Item19
            // 
            this.uiCheckBox_Item19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item19.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item19.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item19.Location = new System.Drawing.Point(467, 511);
            this.uiCheckBox_Item19.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item19.Name = "uiCheckBox_Item19";
            this.uiCheckBox_Item19.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item19.TabIndex = 129;
            // 
            // uiCheckBox_Item18
            // 
            this.uiCheckBox_Item18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item18.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item18.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item18.Location = new System.Drawing.Point(467, 483);
            this.uiCheckBox_Item18.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item18.Name = "uiCheckBox_Item18";
            this.uiCheckBox_Item18.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item18.TabIndex = 128;
            // 
            // uiCheckBox_Item17
            // 
            this.uiCheckBox_Item17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item17.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item17.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item17.Location = new System.Drawing.Point(467, 453);
            this.uiCheckBox_Item17.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item17.Name = "uiCheckBox_Item17";
            this.uiCheckBox_Item17.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item17.TabIndex = 127;
            // 
            // uiCheckBox_Item15
            // 
            this.uiCheckBox_Item15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item15.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item15.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item15.Location = new System.Drawing.Point(467, 425);
            this.uiCheckBox_Item15.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item15.Name = "uiCheckBox_Item15";
            this.uiCheckBox_Item15.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item15.TabIndex = 126;
            // 
            // uiCheckBox_Item14
            // 
            this.uiCheckBox_Item14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item14.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item14.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item14.Location = new System.Drawing.Point(467, 397);
            this.uiCheckBox_Item14.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item14.Name = "uiCheckBox_Item14";
            this.uiCheckBox_Item14.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item14.TabIndex = 125;
            // 
            // uiCheckBox_Item13
            // 
            this.uiCheckBox_Item13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item13.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item13.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item13.Location = new System.Drawing.Point(467, 369);
            this.uiCheckBox_Item13.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item13.Name = "uiCheckBox_Item13";
            this.uiCheckBox_Item13.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item13.TabIndex = 124;
            // 
            // uiCheckBox_Item12
            // 
            this.uiCheckBox_Item12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item12.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item12.Location = new System.Drawing.Point(467, 341);
            this.uiCheckBox_Item12.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item12.Name = "uiCheckBox_Item12";
            this.uiCheckBox_Item12.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item12.TabIndex = 123;
            // 
            // uiCheckBox_Item11
            // 
            this.uiCheckBox_Item11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item11.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item11.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item11.Location = new System.Drawing.Point(467, 313);
            this.uiCheckBox_Item11.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item11.Name = "uiCheckBox_Item11";
            this.uiCheckBox_Item11.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item11.TabIndex = 122;
            // 
            // uiCheckBox_Item10
            // 
            this.uiCheckBox_Item10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item10.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item10.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item10.Location = new System.Drawing.Point(467, 285);
            this.uiCheckBox_Item10.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item10.Name = "uiCheckBox_Item10";
            this.uiCheckBox_Item10.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item10.TabIndex = 121;
            // 
            // uiCheckBox_Item9
            // 
            this.uiCheckBox_Item9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item9.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item9.Location = new System.Drawing.Point(467, 226);
            this.uiCheckBox_Item9.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item9.Name = "uiCheckBox_Item9";
            this.uiCheckBox_Item9.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item9.TabIndex = 120;
            // 
            // uiCheckBox_Item8
            // 
            this.uiCheckBox_Item8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item8.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item8.Location = new System.Drawing.Point(467, 198);
            this.uiCheckBox_Item8.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item8.Name = "uiCheckBox_Item8";
            this.uiCheckBox_Item8.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item8.TabIndex = 119;
            // 
            // uiCheckBox_Item7
            // 
            this.uiCheckBox_Item7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item7.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item7.Location = new System.Drawing.Point(467, 170);
            this.uiCheckBox_Item7.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item7.Name = "uiCheckBox_Item7";
            this.uiCheckBox_Item7.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item7.TabIndex = 118;
            // 
            // uiCheckBox_Item6
            // 
            this.uiCheckBox_Item6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item6.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item6.Location = new System.Drawing.Point(467, 142);
            this.uiCheckBox_Item6.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item6.Name = "uiCheckBox_Item6";
            this.uiCheckBox_Item6.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item6.TabIndex = 117;
            // 
            // uiCheckBox_Item5
            // 
            this.uiCheckBox_Item5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item5.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item5.Location = new System.Drawing.Point(467, 114);
            this.uiCheckBox_Item5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item5.Name = "uiCheckBox_Item5";
            this.uiCheckBox_Item5.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item5.TabIndex = 116;
            // 
            // uiCheckBox_Item4
            // 
            this.uiCheckBox_Item4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item4.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item4.Location = new System.Drawing.Point(467, 86);
            this.uiCheckBox_Item4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item4.Name = "uiCheckBox_Item4";
            this.uiCheckBox_Item4.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item4.TabIndex = 115;
            // 
            // uiCheckBox_Item3
            // 
            this.uiCheckBox_Item3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item3.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item3.Location = new System.Drawing.Point(467, 58);
            this.uiCheckBox_Item3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item3.Name = "uiCheckBox_Item3";
            this.uiCheckBox_Item3.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item3.TabIndex = 114;
            // 
            // uiCheckBox_Item2
            // 
            this.uiCheckBox_Item2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item2.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item2.Location = new System.Drawing.Point(467, 30);
            this.uiCheckBox_Item2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item2.Name = "uiCheckBox_Item2";
            this.uiCheckBox_Item2.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item2.TabIndex = 113;
            // 
            // uiCheckBox_Item1
            // 
            this.uiCheckBox_Item1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item1.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item1.Location = new System.Drawing.Point(467, 2);
            this.uiCheckBox_Item1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item1.Name = "uiCheckBox_Item1";
            this.uiCheckBox_Item1.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item1.TabIndex = 112;
            // 
            // uiSymbolButton_Set
            // 
            this.uiSymbolButton_Set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton_Set.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiSymbolButton_Set.Location = new System.Drawing.Point(504, 12);
            this.uiSymbolButton_Set.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton_Set.Name = "uiSymbolButton_Set";
            this.uiSymbolButton_Set.Size = new System.Drawing.Size(100, 35);
            this.uiSymbolButton_Set.Symbol = 361613;
            this.uiSymbolButton_Set.TabIndex = 6;
            this.uiSymbolButton_Set.Text = "修改参数";
            this.uiSymbolButton_Set.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiSymbolButton_Set.Click += new System.EventHandler(this.uiSymbolButton_Set_Click);
            // 
            // uiCheckBox_Item22
            // 
            this.uiCheckBox_Item22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox_Item22.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiCheckBox_Item22.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiCheckBox_Item22.Location = new System.Drawing.Point(467, 255);
            this.uiCheckBox_Item22.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox_Item22.Name = "uiCheckBox_Item22";
            this.uiCheckBox_Item22.Size = new System.Drawing.Size(30, 25);
            this.uiCheckBox_Item22.TabIndex = 136;
            // 
            // uiLabel22
            // 
            this.uiLabel22.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLabel22.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel22.Location = new System.Drawing.Point(617, 255);
            this.uiLabel22.Name = "uiLabel22";
            this.uiLabel22.Size = new System.Drawing.Size(29, 25);
            this.uiLabel22.TabIndex = 135;
            this.uiLabel22.Text = "-";
            this.uiLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox_MaxItem22
            // 
            this.uiTextBox_MaxItem22.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MaxItem22.EnterAsTab = true;
            this.uiTextBox_MaxItem22.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MaxItem22.Location = new System.Drawing.Point(651, 255);
            this.uiTextBox_MaxItem22.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MaxItem22.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MaxItem22.Name = "uiTextBox_MaxItem22";
            this.uiTextBox_MaxItem22.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MaxItem22.ShowText = false;
            this.uiTextBox_MaxItem22.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MaxItem22.TabIndex = 134;
            this.uiTextBox_MaxItem22.Text = "0.00";
            this.uiTextBox_MaxItem22.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MaxItem22.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MaxItem22.Watermark = "";
            // 
            // uiTextBox_MinItem22
            // 
            this.uiTextBox_MinItem22.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MinItem22.EnterAsTab = true;
            this.uiTextBox_MinItem22.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBox_MinItem22.Location = new System.Drawing.Point(504, 255);
            this.uiTextBox_MinItem22.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MinItem22.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MinItem22.Name = "uiTextBox_MinItem22";
            this.uiTextBox_MinItem22.Padding = new System.Windows.Forms.Padding(5);
            this.uiTextBox_MinItem22.ShowText = false;
            this.uiTextBox_MinItem22.Size = new System.Drawing.Size(108, 25);
            this.uiTextBox_MinItem22.TabIndex = 132;
            this.uiTextBox_MinItem22.Text = "0.00";
            this.uiTextBox_MinItem22.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTextBox_MinItem22.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.uiTextBox_MinItem22.Watermark = "";
            // 
            // uiLabel26
            // 
            this.uiLabel26.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiLabel26.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel26.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiLabel26.Location = new System.Drawing.Point(29, 255);
            this.uiLabel26.Name = "uiLabel26";
            this.uiLabel26.Size = new System.Drawing.Size(432, 25);
            this.uiLabel26.TabIndex = 133;
            this.uiLabel26.Text = "动态温差(℃)";
            this.uiLabel26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FPage_TestParam
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(776, 731);
            this.Controls.Add(this.uiPanel_TestParam);
            this.Name = "FPage_TestParam";
            this.Padding = new System.Windows.Forms.Padding(0, 35, 0, 0);
            this.Text = "当前方案:未命名";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FPage_TestParam_FormClosing);
            this.Load += new System.EventHandler(this.FPage_TestParam_Load);
            this.Controls.SetChildIndex(this.pnlBtm, 0);
            this.Controls.SetChildIndex(this.uiPanel_TestParam, 0);
            this.pnlBtm.ResumeLayout(false);
            this.uiPanel_TestParam.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UITextBox uiTextBox_Item1;
        private Sunny.UI.UILabel uiLabel__SoftVer;
        private Sunny.UI.UITextBox uiTextBox_Item2;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox uiTextBox_MinItem3;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UITextBox uiTextBox_MaxItem3;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UITextBox uiTextBox_MaxItem4;
        private Sunny.UI.UITextBox uiTextBox_MinItem4;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UITextBox uiTextBox_MaxItem5;
        private Sunny.UI.UITextBox uiTextBox_MinItem5;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UILabel uiLabel8;
        private Sunny.UI.UITextBox uiTextBox_MaxItem6;
        private Sunny.UI.UITextBox uiTextBox_MinItem6;
        private Sunny.UI.UILabel uiLabel9;
        private Sunny.UI.UILabel uiLabel10;
        private Sunny.UI.UITextBox uiTextBox_MaxItem7;
        private Sunny.UI.UITextBox uiTextBox_MinItem7;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UILabel uiLabel12;
        private Sunny.UI.UITextBox uiTextBox_MaxItem8;
        private Sunny.UI.UITextBox uiTextBox_MinItem8;
        private Sunny.UI.UILabel uiLabel13;
        private Sunny.UI.UILabel uiLabel14;
        private Sunny.UI.UITextBox uiTextBox_MaxItem9;
        private Sunny.UI.UITextBox uiTextBox_MinItem9;
        private Sunny.UI.UILabel uiLabel15;
        private Sunny.UI.UILabel uiLabel16;
        private Sunny.UI.UITextBox uiTextBox_MaxItem10;
        private Sunny.UI.UITextBox uiTextBox_MinItem10;
        private Sunny.UI.UILabel uiLabel17;
        private Sunny.UI.UILabel uiLabel18;
        private Sunny.UI.UITextBox uiTextBox_MaxItem11;
        private Sunny.UI.UITextBox uiTextBox_MinItem11;
        private Sunny.UI.UILabel uiLabel19;
        private Sunny.UI.UILabel uiLabel20;
        private Sunny.UI.UITextBox uiTextBox_MaxItem12;
        private Sunny.UI.UITextBox uiTextBox_MinItem12;
        private Sunny.UI.UILabel uiLabel21;
        private Sunny.UI.UILabel uiLabel23;
        private Sunny.UI.UILabel uiLabel24;
        private Sunny.UI.UILabel uiLabel25;
        private Sunny.UI.UITextBox uiTextBox_MaxItem19;
        private Sunny.UI.UITextBox uiTextBox_MinItem19;
        private Sunny.UI.UILabel uiLabel29;
        private Sunny.UI.UITextBox uiTextBox_MaxItem15;
        private Sunny.UI.UITextBox uiTextBox_MinItem15;
        private Sunny.UI.UILabel uiLabel30;
        private Sunny.UI.UITextBox uiTextBox_MaxItem14;
        private Sunny.UI.UITextBox uiTextBox_MinItem14;
        private Sunny.UI.UILabel uiLabel31;
        private Sunny.UI.UILabel uiLabel33;
        private Sunny.UI.UILabel uiLabel34;
        private Sunny.UI.UILabel uiLabel35;
        private Sunny.UI.UISymbolButton uiSymbolButton_Save;
        private Sunny.UI.UISymbolButton uiSymbolButton_Import;
        private Sunny.UI.UISymbolButton uiSymbolButton_Export;
        private Sunny.UI.UILabel uiLabel36;
        private Sunny.UI.UILabel uiLabel37;
        private Sunny.UI.UILabel uiLabel38;
        private Sunny.UI.UITextBox uiTextBox_MaxItem21;
        private Sunny.UI.UITextBox uiTextBox_MinItem21;
        private Sunny.UI.UILabel uiLabel39;
        private Sunny.UI.UITextBox uiTextBox_MaxItem20;
        private Sunny.UI.UITextBox uiTextBox_MinItem20;
        private Sunny.UI.UIComboBox uiComboBox_Item17;
        private Sunny.UI.UIComboBox uiComboBox_Item18;
        private Sunny.UI.UIPanel uiPanel_TestParam;
        private Sunny.UI.UICheckBox uiCheckBox_Item21;
        private Sunny.UI.UICheckBox uiCheckBox_Item20;
        private Sunny.UI.UICheckBox uiCheckBox_Item19;
        private Sunny.UI.UICheckBox uiCheckBox_Item18;
        private Sunny.UI.UICheckBox uiCheckBox_Item17;
        private Sunny.UI.UICheckBox uiCheckBox_Item15;
        private Sunny.UI.UICheckBox uiCheckBox_Item14;
        private Sunny.UI.UICheckBox uiCheckBox_Item13;
        private Sunny.UI.UICheckBox uiCheckBox_Item12;
        private Sunny.UI.UICheckBox uiCheckBox_Item11;
        private Sunny.UI.UICheckBox uiCheckBox_Item10;
        private Sunny.UI.UICheckBox uiCheckBox_Item9;
        private Sunny.UI.UICheckBox uiCheckBox_Item8;
        private Sunny.UI.UICheckBox uiCheckBox_Item7;
        private Sunny.UI.UICheckBox uiCheckBox_Item6;
        private Sunny.UI.UICheckBox uiCheckBox_Item5;
        private Sunny.UI.UICheckBox uiCheckBox_Item4;
        private Sunny.UI.UICheckBox uiCheckBox_Item3;
        private Sunny.UI.UICheckBox uiCheckBox_Item2;
        private Sunny.UI.UICheckBox uiCheckBox_Item1;
        private Sunny.UI.UISymbolButton uiSymbolButton_Set;
        private Sunny.UI.UICheckBox uiCheckBox_Item22;
        private Sunny.UI.UILabel uiLabel22;
        private Sunny.UI.UITextBox uiTextBox_MaxItem22;
        private Sunny.UI.UITextBox uiTextBox_MinItem22;
        private Sunny.UI.UILabel uiLabel26;
    }
}
