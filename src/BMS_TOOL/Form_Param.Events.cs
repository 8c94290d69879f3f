/*
 * Builds the behaviour of the parameter form. Batch and per-parameter buttons do not talk to the
 * device here: they check that CommTool is open and that no other request is running, then raise
 * request flags and indexes on the shared Task object and disable the clicked button. Most
 * remaining handlers keep pairs of controls in step in both directions. These pairs are bitmask
 * text boxes (p110, p111, p112–p115, p181, p291) and their check box lists, the cell mask p180 and
 * a cell count, p32 and a combo box, and start/stop times packed into three text boxes each. A
 * password box reveals the hidden write buttons, and InitThread starts the form's background
 * worker.
 */
using System;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace BMS_TOOL
{
    public partial class Form_Param : Form
    {
        #region 方法
        /// <summary>
        /// Subscribes every handler below. Many handlers serve a pair of controls and tell the
        /// direction apart by comparing sender, so each pair must be wired to the same method on
        /// both sides.
        /// </summary>
        private void InitEventHandle()
        {
            //参数设置
            button_params_get_batch.Click += (s, e) =>
            {
                // Only a running batch write blocks a batch read; the other request flags are not
                // checked here.
                if (!CommTool.IsOpen) return;
                if (Task.IsSetAllParam) return;
                // The button stays disabled after the click; nothing in this handler enables it
                // again.
                button_params_get_batch.Enabled = false;
                Task.IsGetAllParam = true;
                Task.IsReadVersionForParam = true;
            };
            button_params_set_batch.Click += (s, e) =>
            {
                if (!CommTool.IsOpen) return;
                // Ignores the click while any single or batch read/write or a factory restore is
                // in progress, so only one request flag is raised at a time.
                if ((Task.IsSetSingleParam == true ||
                     Task.IsGetSingleParam == true ||
                     Task.IsGetAllParam == true ||
                     Task.IsSetAllParam == true) || Task.IsRestoreFactory)
                    return;
                // This must run before the checks below. It rewrites p112/p113 first, and then
                // they are blanked only if no protect1 box the designer shows is checked.
                UpdataParamToTextBox();
                // Each flag records whether at least one shown box in its group is checked; a
                // group left false has its text boxes blanked below.
                bool isfun = false;
                bool isprt = false;
                bool islvl = false;
                bool isntc = false;
                button_params_set_batch.Enabled = false;
                // A group with no shown box checked has its text boxes blanked (shown: not hidden
                // by the designer, whichever sub-tab is on screen). The blank also fires their
                // TextChanged handlers, which uncheck the shown boxes.
                for (int i = 0; i < list_function1.Count; i++)
                {
                    if (!list_hidden.Contains(list_function1[i]) && list_function1[i].Checked)
                        isfun = true;
                }
                for (int i = 0; i < list_protect1.Count; i++)
                {
                    if (!list_hidden.Contains(list_protect1[i]) && list_protect1[i].Checked)
                        isprt = true;
                }
                for (int i = 0; i < list_warning1.Count; i++)
                {
                    if (!list_hidden.Contains(list_warning1[i]) && list_warning1[i].Checked)
                        islvl = true;
                }
                // NTC boxes are checked without list_hidden, and null entries in list_ntc are
                // skipped.
                for (int i = 0; i < list_ntc.Count; i++)//补充NTC处理
                {
                    if (list_ntc[i] != null)
                    {
                        if (list_ntc[i].Checked)
                            isntc = true;
                    }
                }
                // Blanking p110 only happens when no shown function1 box is checked; p111 and p291
                // are never blanked here.
                if (!isfun)
                    this.textBox_p110.Text = "";
                if (!isprt)
                {
                    this.textBox_p112.Text = "";
                    this.textBox_p113.Text = "";
                }
                if (!islvl)
                {
                    this.textBox_p114.Text = "";
                    this.textBox_p115.Text = "";
                }
                if (!isntc)
                    this.textBox_p181.Text = "";

                // The request flag is raised only after the text boxes above hold their final
                // values.
                Task.IsSetAllParam = true;
            };
            button_params_reset.Click += (s, e) =>
            {
                if (!CommTool.IsOpen) return;
                if ((Task.IsSetSingleParam == true ||
                    Task.IsGetSingleParam == true ||
                    Task.IsGetAllParam == true ||
                    Task.IsSetAllParam == true) || Task.IsRestoreFactory)
                    return;
                // A factory restore is refused while any read or write is pending, and the same
                // guard turns away other requests while this flag is set.
                Task.IsRestoreFactory = true;
                button_params_reset.Enabled = false;
            };
            button_params_export.Click += (s, e) =>
            {
                XmlDocument xml_doc = new XmlDocument();
                // ExportParam builds the document before the user picks a file, so it is built
                // even when the dialog is cancelled.
                xml_doc = ExportParam();
                try
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = "xml flie|*.xml";
                    saveFileDialog.RestoreDirectory = true;
                    // Cancelling the dialog returns before any file is created.
                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                        return;
                    FileStream files = null;
                    // FileMode.Create replaces an existing file of the same name.
                    files = new FileStream(saveFileDialog.FileName, System.IO.FileMode.Create);
                    StreamWriter streamWriter = new System.IO.StreamWriter(files);
                    streamWriter.Write(xml_doc.InnerXml);
                    streamWriter.Flush();
                    streamWriter.Close();
                    files.Close();
                }
                catch (IOException iOEx)
                {
                    // Only IOException is caught, and it is written to the console without telling
                    // the user; other exceptions leave the handler.
                    Console.WriteLine(iOEx.Message);
                }
            };
            button_params_import.Click += (s, e) =>
            {
                string fileName;
                OpenFileDialog TrOpenFileDialog = new OpenFileDialog();
                TrOpenFileDialog.Filter = "xml file|*.xml;";
                TrOpenFileDialog.RestoreDirectory = true;
                if (TrOpenFileDialog.ShowDialog() == DialogResult.OK)
                    fileName = TrOpenFileDialog.FileName;
                else
                    return;
                try
                {
                    // The extension taken here is not used afterwards.
                    string fileType = fileName.Substring(fileName.Length - 4, 4);
                    XmlDocument xml_doc = new XmlDocument();
                    xml_doc.Load(fileName);
                    // Invoke runs ImportParam on the UI thread and waits for it to finish.
                    this.Invoke(new EventHandler((sender, args) =>
                    {
                        ImportParam(xml_doc);
                    }));
                }
                catch
                {
                    // A file that cannot be read or parsed as XML ends here with a localized
                    // message.
                    this.Invoke(new EventHandler((sender, args) =>
                    {
                        MessageBox.Show(csv.Language.GetLanguage("导入参数异常"));
                    }));
                }
            };
            //特殊参数补充
            checkBox_function1_0.CheckedChanged += (s, e) =>
            {
                // The limit-charge combo box is visible only while function1 bit 0 is checked.
                comboBox_limit_charge_mode.Visible = checkBox_function1_0.Checked ? true : false;
            };
            checkBox_function2_0.CheckedChanged += (s, e) =>
            {
                comboBox_function_airosol.Visible = checkBox_function2_0.Checked ? true : false;
            };
            // Checkbox function1_15 and the limit-charge combo box share one handler, and
            // function2_6 and its combo box share another, so each pair stays in step from either
            // side.
            comboBox_limit_charge_mode.SelectedIndexChanged += comboBox_limit_charge_mode_SelectedIndexChanged;
            checkBox_function1_15.CheckedChanged += comboBox_limit_charge_mode_SelectedIndexChanged;
            checkBox_function2_6.CheckedChanged += comboBox_function_airosol_SelectedIndexChanged;
            comboBox_function_airosol.SelectedIndexChanged += comboBox_function_airosol_SelectedIndexChanged;
            // Every edit of the password box is checked at once; there is no confirm button.
            textBox_param_password.TextChanged += textBox_param_password_TextChanged;
            // The text box and the combo box for p32 share one handler that converts in the
            // direction given by sender.
            textBox_p32.TextChanged += comboBox_p32_SelectedIndexChanged;
            comboBox_p32.SelectedIndexChanged += comboBox_p32_SelectedIndexChanged;
            // p181 and every non-null NTC box share one handler: text drives the boxes, and a box
            // change rebuilds the text.
            textBox_p181.TextChanged += checkBox_ntc_CheckedChanged;
            for (int i = 0; i < list_ntc.Count; i++)//补充NTC处理
            {
                if (list_ntc[i] != null)
                {
                    list_ntc[i].CheckedChanged += checkBox_ntc_CheckedChanged;
                }
            }
            // p180 holds a cell mask or count and textBox_CellNum holds the cell count; the shared
            // handler converts between them.
            textBox_p180.TextChanged += textBox_CellNum_TextChanged;
            textBox_CellNum.TextChanged += textBox_CellNum_TextChanged;
            // Each bitmask text box is paired with its check box list; bit i of the number is box
            // i of the list.
            textBox_p110.TextChanged += checkBox_function1_CheckedChanged;
            textBox_p111.TextChanged += checkBox_function2_CheckedChanged;
            textBox_p291.TextChanged += checkBox_function3_CheckedChanged;
            for (int i = 0; i < list_function1.Count; i++)
            {
                list_function1[i].CheckedChanged += checkBox_function1_CheckedChanged;
            }
            for (int i = 0; i < list_function2.Count; i++)
            {
                list_function2[i].CheckedChanged += checkBox_function2_CheckedChanged;
            }
            for (int i = 0; i < list_function3.Count; i++)
            {
                list_function3[i].CheckedChanged += checkBox_function3_CheckedChanged;
            }
            // protect1 and protect2 are wired from their text boxes only; UpdataParamToTextBox
            // writes the boxes back into p112/p113.
            textBox_p112.TextChanged += checkBox_protect1_CheckedChanged;
            textBox_p113.TextChanged += checkBox_protect2_CheckedChanged;
            textBox_p114.TextChanged += checkBox_warnning1_CheckedChanged;
            textBox_p115.TextChanged += checkBox_warnning2_CheckedChanged;
            for (int i = 0; i < list_warning1.Count; i++)
            {
                list_warning1[i].CheckedChanged += checkBox_warnning1_CheckedChanged;
            }
            for (int i = 0; i < list_warning2.Count; i++)
            {
                list_warning2[i].CheckedChanged += checkBox_warnning2_CheckedChanged;
            }
            // The readable start time converts into p162–p164 when the box is validated, usually
            // on losing focus; any change to those three rebuilds it.
            textBox_RecordStartTime.Validated += textBox_RecordStartTime_Validated;
            textBox_p162.TextChanged += textBox_RecordStartTime_Validated;
            textBox_p163.TextChanged += textBox_RecordStartTime_Validated;
            textBox_p164.TextChanged += textBox_RecordStartTime_Validated;
            textBox_RecordStopTime.Validated += textBox_RecordStopTime_Validated;
            textBox_p165.TextChanged += textBox_RecordStopTime_Validated;
            textBox_p166.TextChanged += textBox_RecordStopTime_Validated;
            textBox_p167.TextChanged += textBox_RecordStopTime_Validated;
            button_InputCheck.Click += button_InputCheck_Click;
            button_Check.Click += button_Check_Click;
            
        }
        /// <summary>
        /// Sets the first state of the form. Write-related buttons are hidden here and shown again
        /// only by a passing password in textBox_param_password_TextChanged.
        /// </summary>
        private void InitOther()
        {
            checkBox_function1_15.Checked = false;
            // Index 1 matches the unchecked state of function1_15 set just above, and function2_6
            // is handled the same way, so each pair starts out agreeing.
            comboBox_limit_charge_mode.SelectedIndex = 1;
            checkBox_function2_6.Checked = false;
            comboBox_function_airosol.SelectedIndex = 1;

            // Batch write, import and factory reset start hidden.
            button_params_set_batch.Visible = false;
            button_params_import.Visible = false;
            button_params_reset.Visible = false;

            button_get_dsg_ocp2.Visible = false;
            button_set_dsg_ocp2.Visible = false;
            button_get_chg_ocp2.Visible = false;
            button_set_chg_ocp2.Visible = false;
            button_get_dsg_ocp2_delay.Visible = false;
            button_set_dsg_ocp2_delay.Visible = false;
            button_p32g.Visible = false;
            button_p32s.Visible = false;
            button_p124g.Visible = false;
            button_p157g.Visible = false;
            button_p158g.Visible = false;
            button_p170g.Visible = false;
            button_p171g.Visible = false;
            button_p172g.Visible = false;
            button_p124s.Visible = false;
            button_p157s.Visible = false;
            button_p158s.Visible = false;
            button_p170s.Visible = false;
            button_p171s.Visible = false;
            button_p172s.Visible = false;

            // Per-parameter read and write buttons are optional; null entries in list_Param are
            // skipped.
            for (int i = 0; i < PARAM_LEN_MAX; i++)
            {
                if (list_Param[i].button_read != null)
                {
                    list_Param[i].button_read.Visible = false;
                }
                if (list_Param[i].button_write != null)
                {
                    list_Param[i].button_write.Visible = false;
                }
            }
            //保护警告信息初始化
            SetProtectWarningItem("");
            //提示设置
            toolTip_Show.InitialDelay = 100;//延时
            // ToolTip delays are in milliseconds, so a tip appears after 100 ms and stays for 10
            // s.
            toolTip_Show.AutoPopDelay = 10000;//提示自动消失时间
            toolTip_Show.ReshowDelay = 100;//第二次弹出延时，相应速度
            toolTip_Show.ShowAlways = true;//显示状态
        }
        private void InitThread()//初始化线程
        {
            Thread_Main = new Thread(Thread_Main_Handle);
            // A background thread does not keep the process alive once the foreground threads end.
            Thread_Main.IsBackground = true;
            Thread_Main.Start();
        }
        /// <summary>
        /// Keeps checkbox function1_15 and the limit-charge combo box in step: checked means index
        /// 0, unchecked means index 1.
        /// </summary>
        private void comboBox_limit_charge_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The checkbox side writes the index only when it differs. Once both sides agree, the
            // change events stop firing back and forth.
            if (sender == checkBox_function1_15)
            {
                if (checkBox_function1_15.Checked)
                {
                    if (comboBox_limit_charge_mode.SelectedIndex != 0)
                        comboBox_limit_charge_mode.SelectedIndex = 0;
                }
                else
                {
                    if (comboBox_limit_charge_mode.SelectedIndex != 1)
                        comboBox_limit_charge_mode.SelectedIndex = 1;
                }
            }
            else
            {
                // Any index other than 0 counts as unchecked, including -1 when nothing is
                // selected.
                if (comboBox_limit_charge_mode.SelectedIndex == 0)//40A限充
                    checkBox_function1_15.Checked = true;
                else//40A不限充
                    checkBox_function1_15.Checked = false;
            }
        }
        /// <summary>
        /// Same mapping as the limit-charge pair, for checkbox function2_6 and its combo box:
        /// checked means index 0, anything else means unchecked.
        /// </summary>
        private void comboBox_function_airosol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == checkBox_function2_6)
            {
                if (checkBox_function2_6.Checked)
                {
                    if (comboBox_function_airosol.SelectedIndex != 0)
                        comboBox_function_airosol.SelectedIndex = 0;
                }
                else
                {
                    if (comboBox_function_airosol.SelectedIndex != 1)
                        comboBox_function_airosol.SelectedIndex = 1;
                }
            }
            else
            {
                if (comboBox_function_airosol.SelectedIndex == 0)
                    checkBox_function2_6.Checked = true;
                else
                    checkBox_function2_6.Checked = false;
            }
        }
        /// <summary>
        /// Maps p32 between text and combo box: index 0 to 3 stands for 0.01 to 0.04.
        /// </summary>
        private void comboBox_p32_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == comboBox_p32)
            {
                // Index 2 gives (2 + 1) / 100 = 0.03.
                textBox_p32.Text = ((comboBox_p32.SelectedIndex + 1) / 100d).ToString();
                return;
            }
            try
            {
                if (textBox_p32.Text != "")
                {
                    // The text is scaled by 100 and truncated to int, so "0.02" gives 2 and index
                    // 1.
                    int value = (int)(Convert.ToDouble(textBox_p32.Text) * 100d);
                    // A value outside 1–4 falls back to index 1. If the index actually changes,
                    // the combo box handler then rewrites the text as 0.02.
                    if (value >= 1 && value <= 4)
                        comboBox_p32.SelectedIndex = value - 1;
                    else
                        comboBox_p32.SelectedIndex = 1;
                }
            }
            catch
            {
                // Unparsable text also selects index 1.
                comboBox_p32.SelectedIndex = 1;
            }
        }
        /// <summary>
        /// Converts between p181 and the NTC boxes. Box i maps to bit i, and a null slot leaves its
        /// bit unused without shifting the others.
        /// </summary>
        private void checkBox_ntc_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == textBox_p181)
            {
                if (textBox_p181.Text == "")
                {
                    for (int i = 0; i < list_ntc.Count; i++)
                    {
                        if (list_ntc[i] != null)
                            list_ntc[i].Checked = false;
                    }
                }
                else
                {
                    try
                    {
                        int value = Convert.ToInt32(textBox_p181.Text);
                        for (int i = 0; i < list_ntc.Count; i++)
                        {
                            if (list_ntc[i] != null)
                                list_ntc[i].Checked = (value & (1 << i)) > 0;
                        }
                    }
                    catch
                    {
                        // On unparsable text the boxes keep their current state and only a message
                        // is shown.
                        MessageBox.Show(csv.Language.GetLanguage("NTC设置异常"));
                    }
                }
            }
            else
            {
                // Rebuilds the mask from every non-null box, hidden or not: boxes 0 and 2 checked
                // give 1 + 4 = 5.
                int datatemp = 0;
                for (int i = 0; i < list_ntc.Count; i++)
                {
                    if (list_ntc[i] != null)
                        datatemp += list_ntc[i].Checked ? (1 << i) : 0;
                }
                textBox_p181.Text = datatemp.ToString();
            }
        }
        /// <summary>
        /// Converts between p180 and the cell count. Values 17 to 32 except 31 are taken as a plain
        /// count, and any other value is taken as a mask with one bit per cell.
        /// </summary>
        private void textBox_CellNum_TextChanged(object sender, EventArgs e)
        {
            if (sender == textBox_p180)
            {
                if (textBox_p180.Text == "")
                {
                    textBox_CellNum.Text = "";
                    return;
                }
                try
                {
                    int value = Convert.ToInt32(textBox_p180.Text);
                    // 31 is read as a mask with five bits set, so it shows 5 cells and not 31.
                    if (value >= 17 && value <= 32 && value != 31)//31是5节的掩码
                    {
                        textBox_CellNum.Text = value.ToString();
                    }
                    else
                    {
                        // Counts set bits in the low 16 bits only: 15 gives 4 cells and 31 gives
                        // 5.
                        int count = 0;
                        for (int i = 0; i < 16; i++)
                        {
                            if ((value & (1 << i)) != 0)
                                count++;
                        }
                        textBox_CellNum.Text = count.ToString();
                    }
                }
                catch
                {
                    textBox_CellNum.Text = "";
                }
            }
            else
            {
                try
                {
                    int cellNum = Convert.ToInt32(textBox_CellNum.Text);
                    // A count up to 16 becomes a mask of that many low bits: 5 gives 1+2+4+8+16 =
                    // 31. Zero or a negative count leaves the loop unrun and writes 0.
                    if (cellNum <= 16)
                    {
                        int datatemp = 0;
                        for (int i = 0; i < cellNum; i++)
                            datatemp += 1 << i;
                        textBox_p180.Text = datatemp.ToString();
                    }
                    else
                    {
                        // Counts above 16 are written as the number itself. 31 would come back as
                        // 5 cells, so a count of 31 does not survive the round trip.
                        textBox_p180.Text = cellNum.ToString();
                    }
                }
                catch
                {
                    textBox_p180.Text = "";
                }
            }
        }
        /// <summary>
        /// Converts between p110 and the function1 boxes. A box change rebuilds the number from all
        /// boxes; the text side sets the boxes from its bits.
        /// </summary>
        private void checkBox_function1_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == textBox_p110)
            {
                if (textBox_p110.Text == "")
                {
                    for (int i = 0; i < list_function1.Count; i++)
                    {
                        // An empty p110 unchecks the boxes the designer shows only. A number sets
                        // every box, hidden or not.
                        if (!list_hidden.Contains(list_function1[i]))
                            list_function1[i].Checked = false;
                    }
                }
                else
                {
                    try
                    {
                        // For example, "5" checks boxes 0 and 2 and clears the rest, including
                        // hidden ones.
                        int value = Convert.ToInt32(textBox_p110.Text);
                        for (int i = 0; i < list_function1.Count; i++)
                            list_function1[i].Checked = (value & (1 << i)) > 0;
                    }
                    catch
                    {
                        // Unlike the empty case, unparsable text clears every box, hidden ones
                        // too.
                        for (int i = 0; i < list_function1.Count; i++)
                            list_function1[i].Checked = false;
                    }
                }
            }
            else
            {
                // Hidden boxes count with whatever state they have. A checked hidden box still
                // sets its bit.
                int datatemp = 0;
                for (int i = 0; i < list_function1.Count; i++)
                    datatemp += list_function1[i].Checked ? (1 << i) : 0;
                textBox_p110.Text = datatemp.ToString();
            }
        }
        /// <summary>
        /// Same conversion as function1, for p111. Here the empty case clears every box, because
        /// list_hidden is not consulted.
        /// </summary>
        private void checkBox_function2_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == textBox_p111)
            {
                if (textBox_p111.Text == "")
                {
                    for (int i = 0; i < list_function2.Count; i++)
                        list_function2[i].Checked = false;
                }
                else
                {
                    try
                    {
                        int value = Convert.ToInt32(textBox_p111.Text);
                        for (int i = 0; i < list_function2.Count; i++)
                            list_function2[i].Checked = (value & (1 << i)) > 0;
                    }
                    catch
                    {
                        for (int i = 0; i < list_function2.Count; i++)
                            list_function2[i].Checked = false;
                    }
                }
            }
            else
            {
                int datatemp = 0;
                for (int i = 0; i < list_function2.Count; i++)
                    datatemp += list_function2[i].Checked ? (1 << i) : 0;
                textBox_p111.Text = datatemp.ToString();
            }
        }
        /// <summary>
        /// Same conversion for p291 and the function3 boxes, with list_hidden ignored throughout.
        /// </summary>
        private void checkBox_function3_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == textBox_p291)
            {
                if (textBox_p291.Text == "")
                {
                    for (int i = 0; i < list_function3.Count; i++)
                        list_function3[i].Checked = false;
                }
                else
                {
                    try
                    {
                        int value = Convert.ToInt32(textBox_p291.Text);
                        for (int i = 0; i < list_function3.Count; i++)
                            list_function3[i].Checked = (value & (1 << i)) > 0;
                    }
                    catch
                    {
                        for (int i = 0; i < list_function3.Count; i++)
                            list_function3[i].Checked = false;
                    }
                }
            }
            else
            {
                int datatemp = 0;
                for (int i = 0; i < list_function3.Count; i++)
                    datatemp += list_function3[i].Checked ? (1 << i) : 0;
                textBox_p291.Text = datatemp.ToString();
            }
        }
        /// <summary>
        /// Runs only from p112 and ignores sender, always copying the text into the protect1 boxes.
        /// </summary>
        private void checkBox_protect1_CheckedChanged(object sender, EventArgs e)
        {
            if (textBox_p112.Text == "")
            {
                for (int i = 0; i < list_protect1.Count; i++)
                {
                    if (!list_hidden.Contains(list_protect1[i]))
                        list_protect1[i].Checked = false;
                }
                return;
            }
            try
            {
                // Bit i of the number sets box i, hidden boxes included.
                int value = Convert.ToInt32(textBox_p112.Text);
                for (int i = 0; i < list_protect1.Count; i++)
                    list_protect1[i].Checked = (value & (1 << i)) > 0;
            }
            catch
            {
                // Unparsable text clears every box, hidden or not.
                for (int i = 0; i < list_protect1.Count; i++)
                    list_protect1[i].Checked = false;
            }
        }
        /// <summary>
        /// Copies p113 into the protect2 boxes; an empty value clears them all.
        /// </summary>
        private void checkBox_protect2_CheckedChanged(object sender, EventArgs e)
        {
            if (textBox_p113.Text == "")
            {
                for (int i = 0; i < list_protect2.Count; i++)
                    list_protect2[i].Checked = false;
                return;
            }
            try
            {
                int value = Convert.ToInt32(textBox_p113.Text);
                for (int i = 0; i < list_protect2.Count; i++)
                    list_protect2[i].Checked = (value & (1 << i)) > 0;
            }
            catch
            {
                for (int i = 0; i < list_protect2.Count; i++)
                    list_protect2[i].Checked = false;
            }
        }
        /// <summary>
        /// Converts between p114 and the warning1 boxes.
        /// </summary>
        private void checkBox_warnning1_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == textBox_p114)
            {
                if (textBox_p114.Text == "")
                {
                    for (int i = 0; i < list_warning1.Count; i++)
                    {
                        if (!list_hidden.Contains(list_warning1[i]))
                            list_warning1[i].Checked = false;
                    }
                }
                else
                {
                    try
                    {
                        int value = Convert.ToInt32(textBox_p114.Text);
                        for (int i = 0; i < list_warning1.Count; i++)
                            list_warning1[i].Checked = (value & (1 << i)) > 0;
                    }
                    catch
                    {
                        for (int i = 0; i < list_warning1.Count; i++)
                            list_warning1[i].Checked = false;
                    }
                }
            }
            else
            {
                int datatemp = 0;
                for (int i = 0; i < list_warning1.Count; i++)
                    datatemp += !list_hidden.Contains(list_warning1[i]) ? (list_warning1[i].Checked ? (1 << i) : 0) : (1 << i);
                textBox_p114.Text = datatemp.ToString();
            }
        }
        /// <summary>
        /// Same as warning1, for p115 and the warning2 boxes. The empty case clears every box,
        /// hidden ones too.
        /// </summary>
        private void checkBox_warnning2_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == textBox_p115)
            {
                if (textBox_p115.Text == "")
                {
                    for (int i = 0; i < list_warning2.Count; i++)
                        list_warning2[i].Checked = false;
                }
                else
                {
                    try
                    {
                        int value = Convert.ToInt32(textBox_p115.Text);
                        for (int i = 0; i < list_warning2.Count; i++)
                            list_warning2[i].Checked = (value & (1 << i)) > 0;
                    }
                    catch
                    {
                        for (int i = 0; i < list_warning2.Count; i++)
                            list_warning2[i].Checked = false;
                    }
                }
            }
            else
            {
                int datatemp = 0;
                for (int i = 0; i < list_warning2.Count; i++)
                    datatemp += !list_hidden.Contains(list_warning2[i]) ? (list_warning2[i].Checked ? (1 << i) : 0) : (1 << i);
                textBox_p115.Text = datatemp.ToString();
            }
        }
        /// <summary>
        /// Checks the password on every edit. Only the first two branches unlock the full write
        /// set; the seven-character branch reveals specific buttons only.
        /// </summary>
        private void textBox_param_password_TextChanged(object sender, EventArgs e)
        {
            bool isPass = false;
            string password = textBox_param_password.Text;
            // A six-character entry is checked by ProjectInfo only when EnrollInfo.Property
            // differs from the literal. For the matching property, six characters reach no branch.
            if (password.Length == 6 && EnrollInfo.Property != "管理员")
            {
                if (ProjectInfo.IsCheckPasswordOk(password))
                {
                    isPass = true;
                    // Clearing the box fires this handler again with an empty string, which
                    // matches no branch and returns.
                    textBox_param_password.Text = "";
                }
            }
            else if (password == "PASSWORD")
            {
                if (EnrollInfo.Property == "管理员")
                {
                    isPass = true;
                    textBox_param_password.Text = "";
                }
            }
            else if (password.Length == 7)
            {
                // Characters 0–2 and 4–6 form the six-character code and character 3 is the flag,
                // so "abcBdef" checks "abcdef" with flag B.
                string code = password.Substring(0, 3) + password.Substring(4, 3);
                string flag = password.Substring(3, 1);
                if (flag == "B" && ProjectInfo.IsCheckPasswordOk(code))
                {
                    // These branches leave isPass false, so the batch buttons and Task.IsPassword
                    // are not changed.
                    button_p181g.Visible = true;
                    button_p181s.Visible = true;
                    textBox_param_password.Text = "";
                }
                else if (flag == "E" && ProjectInfo.IsCheckPasswordOk(code))
                {
                    button_p34g.Visible = true;
                    button_p34s.Visible = true;
                    button_p35g.Visible = true;
                    button_p35s.Visible = true;
                    button_p36g.Visible = true;
                    button_p36s.Visible = true;
                    button_p37g.Visible = true;
                    button_p37s.Visible = true;
                    textBox_param_password.Text = "";
                }
            }
            if (!isPass)
                return;
            // A passing password shows every per-parameter read/write button and the three batch
            // buttons that InitOther hid.
            Task.IsPassword = true;
            for (int i = 0; i < PARAM_LEN_MAX; i++)
            {
                if (list_Param[i].button_read != null)
                    list_Param[i].button_read.Visible = true;
                if (list_Param[i].button_write != null)
                    list_Param[i].button_write.Visible = true;
            }
            button_params_set_batch.Visible = true;
            button_params_import.Visible = true;
            button_params_reset.Visible = true;
        }
        /// <summary>
        /// Packs a readable start time into p162–p164 as three 16-bit words of two bytes each:
        /// year−2000 and month, day and hour, minute and second. Each byte holds its decimal digits
        /// as hex digits.
        /// </summary>
        private void textBox_RecordStartTime_Validated(object sender, EventArgs e)
        {
            if (sender == textBox_RecordStartTime)
            {
                if (textBox_RecordStartTime.Text == "")
                {
                    textBox_p162.Text = "";
                    textBox_p163.Text = "";
                    textBox_p164.Text = "";
                    return;
                }
                try
                {
                    DateTime time = DateTime.Parse(textBox_RecordStartTime.Text);
                    // Digits are re-read as hex: minute 45 and second 30 become 0x45 × 256 + 0x30
                    // = 17712. A year before 2000 gives a minus sign, which base-16 parsing
                    // rejects, so the catch blanks all three.
                    textBox_p162.Text = (Convert.ToInt32((time.Year - 2000).ToString(), 16) * 256 + Convert.ToInt32(time.Month.ToString(), 16)).ToString();
                    textBox_p163.Text = (Convert.ToInt32(time.Day.ToString(), 16) * 256 + Convert.ToInt32(time.Hour.ToString(), 16)).ToString();
                    textBox_p164.Text = (Convert.ToInt32(time.Minute.ToString(), 16) * 256 + Convert.ToInt32(time.Second.ToString(), 16)).ToString();
                }
                catch
                {
                    textBox_p162.Text = "";
                    textBox_p163.Text = "";
                    textBox_p164.Text = "";
                }
            }
            else
            {
                try
                {
                    int yearMonth = Convert.ToInt32(textBox_p162.Text);
                    int dayHour = Convert.ToInt32(textBox_p163.Text);
                    int minuteSecond = Convert.ToInt32(textBox_p164.Text);
                    // Reverses the packing by printing each byte in hex. The year byte gets 0x2000
                    // added, so a year byte of 0x23 prints as "2023".
                    textBox_RecordStartTime.Text = ((byte)(yearMonth >> 8) + 0x2000).ToString("X2") + "-" + ((byte)yearMonth).ToString("X2") + "-"
                        + ((byte)(dayHour >> 8)).ToString("X2") + " " + ((byte)dayHour).ToString("X2") + ":"
                        + ((byte)(minuteSecond >> 8)).ToString("X2") + ":" + ((byte)minuteSecond).ToString("X2");
                }
                catch
                {
                    // Any missing or unparsable part blanks the readable time.
                    textBox_RecordStartTime.Text = "";
                }
            }
        }
        /// <summary>
        /// Same packing as the start time, for the stop time and p165–p167.
        /// </summary>
        private void textBox_RecordStopTime_Validated(object sender, EventArgs e)
        {
            if (sender == textBox_RecordStopTime)
            {
                if (textBox_RecordStopTime.Text == "")
                {
                    textBox_p165.Text = "";
                    textBox_p166.Text = "";
                    textBox_p167.Text = "";
                    return;
                }
                try
                {
                    DateTime time = DateTime.Parse(textBox_RecordStopTime.Text);
                    textBox_p165.Text = (Convert.ToInt32((time.Year - 2000).ToString(), 16) * 256 + Convert.ToInt32(time.Month.ToString(), 16)).ToString();
                    textBox_p166.Text = (Convert.ToInt32(time.Day.ToString(), 16) * 256 + Convert.ToInt32(time.Hour.ToString(), 16)).ToString();
                    textBox_p167.Text = (Convert.ToInt32(time.Minute.ToString(), 16) * 256 + Convert.ToInt32(time.Second.ToString(), 16)).ToString();
                }
                catch
                {
                    textBox_p165.Text = "";
                    textBox_p166.Text = "";
                    textBox_p167.Text = "";
                }
            }
            else
            {
                try
                {
                    int yearMonth = Convert.ToInt32(textBox_p165.Text);
                    int dayHour = Convert.ToInt32(textBox_p166.Text);
                    int minuteSecond = Convert.ToInt32(textBox_p167.Text);
                    textBox_RecordStopTime.Text = ((byte)(yearMonth >> 8) + 0x2000).ToString("X2") + "-" + ((byte)yearMonth).ToString("X2") + "-"
                        + ((byte)(dayHour >> 8)).ToString("X2") + " " + ((byte)dayHour).ToString("X2") + ":"
                        + ((byte)(minuteSecond >> 8)).ToString("X2") + ":" + ((byte)minuteSecond).ToString("X2");
                }
                catch
                {
                    textBox_RecordStopTime.Text = "";
                }
            }
        }
        /// <summary>
        /// Queues a read of the parameter whose read button was clicked. The guard is the same as
        /// for batch writes.
        /// </summary>
        private void button_param_get(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen) return;
            if ((Task.IsSetSingleParam == true ||
                     Task.IsGetSingleParam == true ||
                     Task.IsGetAllParam == true ||
                     Task.IsSetAllParam == true) || Task.IsRestoreFactory)
                return;
            for (int i = 0; i < PARAM_LEN_MAX; i++)
            {
                // The sender's position in list_Param becomes GetParamIndex; a button not found in
                // the list does nothing.
                if ((Button)sender == list_Param[i].button_read)
                {
                    Task.IsGetSingleParam = true;
                    Task.GetParamIndex = i;
                    Task.IsReadVersionForParam = true;
                    if (list_Param[Task.GetParamIndex].button_read != null)
                    {
                        list_Param[Task.GetParamIndex].button_read.Enabled = false;
                    }
                    // Blanks the len consecutive entries starting at that index, so a multi-word
                    // parameter shows empty until the read fills it.
                    for (int k = 0; k < list_Param[Task.GetParamIndex].len; k++)
                    {
                        if (list_Param[Task.GetParamIndex + k].textBox_item != null)
                        {
                            list_Param[Task.GetParamIndex + k].textBox_item.Text = "";
                        }
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// Queues a write of the parameter whose write button was clicked.
        /// </summary>
        private void button_param_set(object sender, EventArgs e)
        {
            if (!CommTool.IsOpen) return;
            if ((Task.IsSetSingleParam == true ||
                     Task.IsGetSingleParam == true ||
                     Task.IsGetAllParam == true ||
                     Task.IsSetAllParam == true) || Task.IsRestoreFactory)
                return;
            // Refreshes p112/p113 from their boxes before any index is chosen. This happens even
            // when the sender matches no button.
            UpdataParamToTextBox();
            for (int i = 0; i < PARAM_LEN_MAX; i++)
            {
                if ((Button)sender == list_Param[i].button_write)
                {
                    Task.IsSetSingleParam = true;
                    Task.SetParamIndex = i;
                    Task.IsReadVersionForParam = true;
                    if (list_Param[Task.SetParamIndex].button_write != null)
                    {
                        list_Param[Task.SetParamIndex].button_write.Enabled = false;
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// Writes the protect1 and protect2 boxes into p112 and p113 as bitmasks. Shown boxes give
        /// their checked state, and hidden boxes always give 1.
        /// </summary>
        private void UpdataParamToTextBox()//用于备案写入前数据强制同步
        {
            int datatemp = 0;
            for (int i = 0; i < list_protect1.Count; i++)
            {
                // With box 0 hidden, box 1 checked and box 2 unchecked, the result is 1 + 2 = 3.
                datatemp = !list_hidden.Contains(list_protect1[i]) ? (list_protect1[i].Checked ? datatemp + (1 << i) : datatemp) : datatemp + (1 << i);
            }
            this.textBox_p112.Text = datatemp.ToString();
            datatemp = 0;
            for (int i = 0; i < list_protect2.Count; i++)
            {
                datatemp = !list_hidden.Contains(list_protect2[i]) ? (list_protect2[i].Checked ? datatemp + (1 << i) : datatemp) : datatemp + (1 << i);
            }
            this.textBox_p113.Text = datatemp.ToString();
        }
        #endregion
    }
}
