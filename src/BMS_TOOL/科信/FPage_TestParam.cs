/*
 * Edits the limits of a test scheme. Each row of uiPanel_TestParam pairs a check box with either a
 * min/max pair of text boxes, a single text box or a protocol combo. The controls are stored in
 * INI files under their control Name in section 测试参数, so Save, Import, Export and Load all share
 * one format. Load fills the panel and locks it, and Set unlocks it after a password. Save
 * rebuilds Test.Items from the controls and writes the local config. FormClosing records
 * Test.IniFilePath so the next Load reopens that scheme.
 */
using Sunny.UI;
using System;
using System.IO;
using System.Windows.Forms;
using File = System.IO.File;

namespace BMS_TOOL.科信
{
    public partial class FPage_TestParam : UIEditForm
    {
        public bool IsAdmin = false;
        /// <summary>
        /// True only between a successful password in uiSymbolButton_Set_Click and the next Save.
        /// Save uses it to decide whether Export becomes enabled.
        /// </summary>
        private bool IsSet = false;
        public FPage_TestParam()
        {
            InitializeComponent();
            // Walks all 128 slots of both tables, but only slots 0–31 hold names and the rest are
            // null, so the test keeps just the named entries. The filled slots are contiguous, so
            // each combo item's position equals its table slot; for example, item 2 is slot 2.
            for (int i = 0; i < 128; i++)
            {
                var temp4 = Get485ProtocolItem(i);
                var temp3 = GetCanProtocolItem(i);
                if (temp3 != null && temp3 != "")
                {
                    uiComboBox_Item17.Items.Add(temp3);
                }
                if (temp4 != null && temp4 != "")
                {
                    uiComboBox_Item18.Items.Add(temp4);
                }
            }
        }

        private void uiSymbolButton_Save_Click(object sender, EventArgs e)
        {
            try
            {
                /*--------------------测试参数的二次封装------------------*/
                Test.Items.Clear(); //首先清空已有的项
                // Test.Items is rebuilt from scratch in a fixed order defined only here. The
                // communication and serial-number entries are always enabled and take nothing from
                // the form.
                Test.AddString("BMS通讯", "", true, "BMS通讯正常", true);
                //通讯比较特殊，需要单独处理
                Test.AddString("Mes通讯", "", true, "MES通讯正常", true);
                //通讯比较特殊，需要单独处理
                /*--------------------服务器存储参数的封装------------------*/
                Test.AddString("PackSN", "", true, "", false);
                Test.AddString("BMS SN", "", true, "", false);
                // Item order comes from the order of these calls, not from the check box
                // numbering; 动态温差 (check box 22) therefore sits right after 静态温差.
                Test.AddString("软件版本", "", uiCheckBox_Item1.Checked, uiTextBox_Item1.Text, true);
                Test.AddString("硬件版本", "", uiCheckBox_Item2.Checked, uiTextBox_Item2.Text, true);

                /*--------------------主界面显示参数的封装------------------*/
                Test.AddInteger("剩余容量", "AH", uiCheckBox_Item3.Checked, uiTextBox_MinItem3.IntValue, uiTextBox_MaxItem3.IntValue);
                Test.AddInteger("剩余SOC", "%", uiCheckBox_Item4.Checked, uiTextBox_MinItem4.IntValue, uiTextBox_MaxItem4.IntValue);
                Test.AddInteger("配组压差", "mV", uiCheckBox_Item5.Checked, uiTextBox_MinItem5.IntValue, uiTextBox_MaxItem5.IntValue);
                Test.AddDouble("配组内阻差", "mΩ", uiCheckBox_Item6.Checked, uiTextBox_MinItem6.DoubleValue, uiTextBox_MaxItem6.DoubleValue);
                Test.AddDouble("电池电压", "V", uiCheckBox_Item7.Checked, uiTextBox_MinItem7.DoubleValue, uiTextBox_MaxItem7.DoubleValue);
                Test.AddInteger("静态压差", "mV", uiCheckBox_Item8.Checked, uiTextBox_MinItem8.IntValue, uiTextBox_MaxItem8.IntValue);
                Test.AddDouble("静态温差", "℃", uiCheckBox_Item9.Checked, uiTextBox_MinItem9.DoubleValue, uiTextBox_MaxItem9.DoubleValue);
                Test.AddDouble("动态温差", "℃", uiCheckBox_Item22.Checked, uiTextBox_MinItem22.DoubleValue, uiTextBox_MaxItem22.DoubleValue);
                Test.AddDouble("对地绝缘P-", "MΩ", uiCheckBox_Item10.Checked, uiTextBox_MinItem10.DoubleValue, uiTextBox_MaxItem10.DoubleValue);
                Test.AddDouble("对地绝缘P+", "MΩ", uiCheckBox_Item11.Checked, uiTextBox_MinItem11.DoubleValue, uiTextBox_MaxItem11.DoubleValue);
                Test.AddDouble("接地电阻", "mΩ", uiCheckBox_Item12.Checked, uiTextBox_MinItem12.DoubleValue, uiTextBox_MaxItem12.DoubleValue);
                // 写入时间 has no editable value: only its check box comes from the form, and its
                // expected text is constant.
                Test.AddString("写入时间", "", uiCheckBox_Item13.Checked, "写入北京时间成功", false);
                Test.AddDouble("放电容量", "AH", uiCheckBox_Item14.Checked, uiTextBox_MinItem14.DoubleValue, uiTextBox_MaxItem14.DoubleValue);
                Test.AddDouble("充电容量", "AH", uiCheckBox_Item15.Checked, uiTextBox_MinItem15.DoubleValue, uiTextBox_MaxItem15.DoubleValue);
                // The protocol rows store the combo's displayed name, not its index. Slot 0's name
                // depends on the UI language, so the same choice is saved as different text in
                // Chinese and in English.
                Test.AddString("CAN协议", "", uiCheckBox_Item17.Checked, uiComboBox_Item17.Text, true);
                Test.AddString("485协议", "", uiCheckBox_Item18.Checked, uiComboBox_Item18.Text, true);
                Test.AddInteger("放电电压差", "mV", uiCheckBox_Item19.Checked, uiTextBox_MinItem19.IntValue, uiTextBox_MaxItem19.IntValue);
                Test.AddInteger("充电电压差", "mV", uiCheckBox_Item20.Checked, uiTextBox_MinItem20.IntValue, uiTextBox_MaxItem20.IntValue);
                // These three rows are always enabled, use a constant expected text and have no
                // controls on the panel.
                Test.AddString("告警类型", "", true, "无", false);
                Test.AddString("保护类型", "", true, "无", false);
                Test.AddString("故障类型", "", true, "无", false);
                Test.AddDouble("成品内阻", "mΩ", true, uiTextBox_MinItem21.DoubleValue, uiTextBox_MaxItem21.DoubleValue);
                /*--------------------保存这里自己的测试参数------------------*/
                string configPath = Directory.Exists("D:\\") ? @"D:\CymeRixConfig\TestParam.ini" : @"C:\CymeRixConfig\TestParam.ini";
                var ini = new IniFile(configPath);
                //将控件的参数写进对应的文件
                foreach (Control col in uiPanel_TestParam.Controls)
                {
                    if (col is UICheckBox)
                    {
                        ini.Write("测试参数", col.Name, ((UICheckBox)col).Checked);
                    }
                    if (col is UITextBox)
                    {
                        ini.Write("测试参数", col.Name, col.Text);
                    }
                    if (col is UIComboBox)
                    {
                        ini.Write("测试参数", col.Name, col.Text);
                    }
                }
                ini.UpdateFile();
                // Relocks the panel and Save. Export is enabled only if this save followed an
                // unlock through Set, and IsSet is then cleared, so a later save without a new
                // password leaves Export disabled.
                uiPanel_TestParam.Enabled = false;
                uiSymbolButton_Export.Enabled = IsSet;
                IsSet = false;
                uiSymbolButton_Save.Enabled = false;
                FormEx.ShowSuccessTip(this, "设置成功");
            }
            catch (Exception c)
            {
                // If an exception occurs, the message is shown and the locking steps above are
                // skipped, so the panel stays unlocked.
                FormEx.ShowErrorTip(this, "参数错误:" + c.Message);
            }
        }

        private void uiSymbolButton_Import_Click(object sender, EventArgs e)
        {
            String path;
            OpenFileDialog o = new OpenFileDialog();
            o.Filter = "ini文件|*.ini";
            o.RestoreDirectory = true;
            if (o.ShowDialog() == DialogResult.OK)
            {
                path = o.FileName;
                // The path is recorded before the file is read; FormClosing later saves it, so
                // Load reopens this file next time.
                Test.IniFilePath = o.FileName;
            }
            else
            {
                return;
            }
            IniFile configInIFile = new IniFile(path);
            try
            {
                // A check box missing from the file defaults to checked, and a missing text
                // defaults to empty. A row absent from the INI therefore enables that test with a
                // blank value.
                foreach (Control col in uiPanel_TestParam.Controls)
                {
                    if (col is UICheckBox)
                    {
                        ((UICheckBox)col).Checked = configInIFile.ReadBool("测试参数", col.Name, true);
                    }
                    if (col is UITextBox)
                    {
                        col.Text = configInIFile.ReadString("测试参数", col.Name, "");
                    }
                    if (col is UIComboBox)
                    {
                        col.Text = configInIFile.ReadString("测试参数", col.Name, "");
                    }
                }
                // Import enables Save but leaves the panel locked, so the values can be applied
                // without editing and changed only after Set.
                uiSymbolButton_Save.Enabled = true;
                this.Text = "当前方案:" + Path.GetFileName(path);
                FormEx.ShowSuccessTip(this, "导入成功");
            }
            catch (Exception err)
            {
                FormEx.ShowErrorTip(this, "导入失败");
            }
        }

        private void uiSymbolButton_Export_Click(object sender, EventArgs e)
        {
            SaveFileDialog o = new SaveFileDialog();
            o.Filter = "ini文件|*.ini";
            o.RestoreDirectory = true;
            if (o.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            else
            {
                // Exporting also makes the written file the current scheme, which FormClosing
                // records like an imported one.
                Test.IniFilePath = o.FileName;
                string configInIPath = o.FileName;
                IniFile configInIFile = new IniFile(configInIPath);
                //将控件的参数写进对应的文件
                foreach (Control col in uiPanel_TestParam.Controls)
                {
                    if (col is UICheckBox)
                    {
                        configInIFile.Write("测试参数", col.Name, ((UICheckBox)col).Checked);
                    }
                    if (col is UITextBox)
                    {
                        configInIFile.Write("测试参数", col.Name, col.Text);
                    }
                    if (col is UIComboBox)
                    {
                        configInIFile.Write("测试参数", col.Name, col.Text);
                    }
                }
                configInIFile.UpdateFile();
                this.Text = "当前方案:" + Path.GetFileName(o.FileName);
                FormEx.ShowSuccessTip(this, "导出成功");
            }
        }

        private void uiSymbolButton_Set_Click(object sender, EventArgs e)
        {
            var temp = "";
            // The entry is compared with 测试方案/密码 in the local config, with a built-in fallback
            // when that key is absent. A wrong or cancelled entry leaves everything locked and
            // shows no message.
            if (UIInputDialog.ShowInputPasswordDialog(this, ref temp, true, "请输入密码：", false, 1000))
            {
                // 密码在本地配置（测试方案/密码）中可改，未设置时为 123456
                string configPath = Directory.Exists("D:\\") ? @"D:\CymeRixConfig\TestParam.ini" : @"C:\CymeRixConfig\TestParam.ini";
                if (temp == new IniFile(configPath).ReadString("测试方案", "密码", "123456"))
                {
                    uiPanel_TestParam.Enabled = true;
                    IsSet = true;
                    uiSymbolButton_Save.Enabled = true;
                    // Unlocking detaches the form from any scheme file. Unless the result is
                    // exported, closing records an empty path, and the next Load reads the local
                    // config.
                    Test.IniFilePath = "";
                    this.Text = "当前方案:未命名";
                }
            }
        }

        private void FPage_TestParam_Load(object sender, EventArgs e)
        {
            string configPath = Directory.Exists("D:\\") ? @"D:\CymeRixConfig\TestParam.ini" : @"C:\CymeRixConfig\TestParam.ini";
            var ini = new IniFile(configPath);

            // Holds the scheme path that FormClosing recorded. When it is empty, the controls are
            // restored from the local config that Save writes.
            var filepath = ini.ReadString("测试方案", "路径", "");
            if (filepath != "")
            {
                ini = new IniFile(filepath);
                try
                {
                    foreach (Control col in uiPanel_TestParam.Controls)
                    {
                        if (col is UICheckBox)
                        {
                            ((UICheckBox)col).Checked = ini.ReadBool("测试参数", col.Name, true);
                        }
                        if (col is UITextBox)
                        {
                            col.Text = ini.ReadString("测试参数", col.Name, "");
                        }
                        if (col is UIComboBox)
                        {
                            col.Text = ini.ReadString("测试参数", col.Name, "");
                        }
                    }
                    uiSymbolButton_Save.Enabled = true;
                    Text = "当前方案:" + Path.GetFileName(filepath);
                    Test.IniFilePath = filepath;
                }
                catch (Exception err)
                {
                    FormEx.ShowErrorTip(this, "导入失败");
                }
            }
            else
            {
                // Exceptions in this branch are caught without any message.
                try
                {
                    foreach (Control col in uiPanel_TestParam.Controls)
                    {
                        if (col is UICheckBox)
                        {
                            ((UICheckBox)col).Checked = ini.ReadBool("测试参数", col.Name, true);
                        }
                        if (col is UITextBox)
                        {
                            col.Text = ini.ReadString("测试参数", col.Name, "");
                        }
                        if (col is UIComboBox)
                        {
                            col.Text = ini.ReadString("测试参数", col.Name, "");
                        }
                    }
                    uiSymbolButton_Save.Enabled = true;
                    Text = "当前方案:未命名";
                    Test.IniFilePath = "";
                }
                catch (Exception err)
                {

                }
            }
            // Both branches end with the panel locked and Export disabled, whatever Save state
            // they set.
            uiPanel_TestParam.Enabled = false;
            uiSymbolButton_Export.Enabled = false;
            // Test.Items is left empty here; only Save fills it.
            Test.Items.Clear(); //首先清空已有的项
        }

        private void FPage_TestParam_FormClosing(object sender, FormClosingEventArgs e)
        {
            string configPath = Directory.Exists("D:\\") ? @"D:\CymeRixConfig\TestParam.ini" : @"C:\CymeRixConfig\TestParam.ini";
            var ini = new IniFile(configPath);
            // Only the scheme path, possibly empty, is written on close. Unsaved edits to the
            // controls are not stored.
            ini.Write("测试方案", "路径", Test.IniFilePath);
            ini.UpdateFile();
        }

        #region CAN协议 485协议
        /// <summary>
        /// Builds a fresh 128-slot table on every call, with names only in slots 0–31. Slots 32–127
        /// return null and any index of 128 or more returns empty; the constructor skips both. Slot
        /// 0 reads 默认 when the language is Chinese and Default otherwise.
        /// </summary>
        private string GetCanProtocolItem(int index)
        {
            string[] strArr = new string[128];
            strArr[0] = csv.Language.SelectLanguage == csv.LanguageEnum.CHINESE ? "默认" : "Default";
            strArr[1] = "Deye";
            strArr[2] = "Pylon v2.06";
            strArr[3] = "Growatt";
            strArr[4] = "LUXPOWERTEK";
            strArr[5] = "GOODWE";
            strArr[6] = "Victron";
            strArr[7] = "Sofarsolar";
            strArr[8] = "SMA";
            strArr[9] = "VoltronicPower";
            strArr[10] = "SOL-ARK";
            strArr[11] = "SRNE";
            strArr[12] = "MUST";
            strArr[13] = "SOROTEC";
            strArr[14] = "BLUESUN";
            strArr[15] = "AISWEI";
            strArr[16] = "Schneider";
            strArr[17] = "SUNGROW";
            strArr[18] = "SMK";
            strArr[19] = "Afore";
            strArr[20] = "Sacolar";
            strArr[21] = "INVT";
            strArr[22] = "MEGAREVO";
            strArr[23] = "Sinexcel";
            strArr[24] = "GINLONG";
            strArr[25] = "KSTAR";
            strArr[26] = "Pylon v1.5";
            strArr[27] = "Autel";
            strArr[28] = "STUDER";
            strArr[29] = "HUICHUANG2";
            strArr[30] = "TBB";
            strArr[31] = "SAKO";

            if (index < 128)
            {
                return strArr[index];
            }
            else return "";

        }
        /// <summary>
        /// Same layout and bounds as GetCanProtocolItem; the two tables differ only in the name at
        /// slot 2.
        /// </summary>
        private string Get485ProtocolItem(int index)
        {
            string[] strArr = new string[128];
            strArr[0] = csv.Language.SelectLanguage == csv.LanguageEnum.CHINESE ? "默认" : "Default";
            strArr[1] = "Deye";
            strArr[2] = "Pylon";
            strArr[3] = "Growatt";
            strArr[4] = "LUXPOWERTEK";
            strArr[5] = "GOODWE";
            strArr[6] = "Victron";
            strArr[7] = "Sofarsolar";
            strArr[8] = "SMA";
            strArr[9] = "VoltronicPower";
            strArr[10] = "SOL-ARK";
            strArr[11] = "SRNE";
            strArr[12] = "MUST";
            strArr[13] = "SOROTEC";
            strArr[14] = "BLUESUN";
            strArr[15] = "AISWEI";
            strArr[16] = "Schneider";
            strArr[17] = "SUNGROW";
            strArr[18] = "SMK";
            strArr[19] = "Afore";
            strArr[20] = "Sacolar";
            strArr[21] = "INVT";
            strArr[22] = "MEGAREVO";
            strArr[23] = "Sinexcel";
            strArr[24] = "GINLONG";
            strArr[25] = "KSTAR";
            strArr[26] = "Pylon v1.5";
            strArr[27] = "Autel";
            strArr[28] = "STUDER";
            strArr[29] = "HUICHUANG2";
            strArr[30] = "TBB";
            strArr[31] = "SAKO";
            if (index < 128)
            {
                return strArr[index];
            }
            else return "";
        }

        #endregion
    }

}
