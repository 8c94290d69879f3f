/*
 * Declares the fields behind a Windows Forms parameter editor: one tab control, several tab pages,
 * group boxes, labels, and a long run of numbered entries. Most numbered entries combine a text
 * box with two buttons whose names end in g and s. There are also 16-member check-box series,
 * several temperature-sensor check boxes and a few combo boxes. This declaration has no methods,
 * only a length constant, a thread reference and control fields, and each of those fields stays
 * null until something assigns it. Public fields can be reached from outside the form, while the
 * labels and several action buttons are private to Form_Param.
 */
using System.Windows.Forms;
using Sunny.UI;

namespace BMS_TOOL
{
    public partial class Form_Param : Form
    {
        /// <summary>
        /// A public const is compiled into every assembly that reads it as a literal. Changing 512
        /// here therefore reaches other assemblies only after they are rebuilt. Inside one
        /// assembly, any buffer or loop bounded by this name gets the new value on the next build.
        /// </summary>
        public const int PARAM_LEN_MAX = 512;
        /// <summary>
        /// Holds a reference to a thread and is null until assigned. WinForms controls belong to
        /// the thread that created their handles. Code running on any other thread must go through
        /// Control.Invoke or BeginInvoke before it reads or writes the text boxes, buttons or check
        /// boxes declared below; touching them directly from another thread throws or corrupts UI
        /// state.
        /// </summary>
        private System.Threading.Thread Thread_Main;

        /// <summary>
        /// The root of the tab pages below and the only public control above the pages. Other
        /// classes can switch the selected page through it, so renaming it or making it private
        /// breaks any outside code that refers to it.
        /// </summary>
        public TabControl tabControl_Param;
        /// <summary>
        /// The first tab page field. Declaring a TabPage does not add it to tabControl_Param. A
        /// page appears only once it is placed in the tab control's TabPages collection, and the
        /// order of that collection, not the order of these fields, decides the tab order.
        /// </summary>
        private TabPage tabPage8;
        /// <summary>
        /// The suffixes declared after this group box run from p59 to p63. Each suffix has a
        /// textBox_pN, a button_pNg and a button_pNs, which is the pattern most numbered entries in
        /// this class follow. Any code that builds a control name from a number must keep all three
        /// names in step.
        /// </summary>
        private GroupBox groupBox25;
        private Label label86;
        /// <summary>
        /// Buttons are public, so another class can subscribe to their Click events or disable
        /// them. Disabling a button here does not clear the matching text box, and the reverse is
        /// also true.
        /// </summary>
        public Button button_p63s;
        private Label label87;
        public Button button_p63g;
        private Label label88;
        public Button button_p62s;
        private Label label89;
        public Button button_p62g;
        private Label label90;
        public Button button_p61s;
        public Button button_p61g;
        public Button button_p60s;
        public Button button_p60g;
        /// <summary>
        /// TextBox.Text is never null; it returns an empty string when nothing is typed. Any code
        /// that turns this into a number has to handle both an empty string and non-numeric text
        /// before using the value.
        /// </summary>
        public TextBox textBox_p63;
        public TextBox textBox_p62;
        private Label label224;
        private Label label225;
        public TextBox textBox_p61;
        private Label label226;
        public TextBox textBox_p60;
        private Label label227;
        public Button button_p59s;
        public TextBox textBox_p59;
        public Button button_p59g;
        private Label label228;
        /// <summary>
        /// The entries declared after this box use suffixes p49 to p53, in the same
        /// text-box-plus-two-buttons layout as the group above.
        /// </summary>
        private GroupBox groupBox23;
        private Label label81;
        public Button button_p53s;
        private Label label82;
        public Button button_p53g;
        private Label label83;
        public Button button_p52s;
        private Label label84;
        public Button button_p52g;
        private Label label85;
        public Button button_p51s;
        public Button button_p51g;
        public Button button_p50s;
        public Button button_p50g;
        public TextBox textBox_p53;
        public TextBox textBox_p52;
        private Label label201;
        private Label label203;
        public TextBox textBox_p51;
        private Label label216;
        public TextBox textBox_p50;
        private Label label217;
        public Button button_p49s;
        public TextBox textBox_p49;
        public Button button_p49g;
        private Label label218;
        /// <summary>
        /// Suffixes p54 to p58 follow this box. Labels here sit between the buttons in declaration
        /// order, but their position on screen comes from their Location, not from where the field
        /// is declared.
        /// </summary>
        private GroupBox groupBox26;
        private Label label71;
        public Button button_p58s;
        private Label label72;
        public Button button_p58g;
        private Label label73;
        public Button button_p57s;
        private Label label74;
        public Button button_p57g;
        private Label label75;
        public Button button_p56s;
        public Button button_p56g;
        public Button button_p55s;
        public Button button_p55g;
        public TextBox textBox_p58;
        public TextBox textBox_p57;
        private Label label229;
        private Label label230;
        public TextBox textBox_p56;
        private Label label231;
        public TextBox textBox_p55;
        private Label label232;
        public Button button_p54s;
        public TextBox textBox_p54;
        public Button button_p54g;
        private Label label233;
        /// <summary>
        /// Suffixes p44 to p48 follow this box, with one private label per entry plus extra private
        /// labels.
        /// </summary>
        private GroupBox groupBox24;
        private Label label66;
        public Button button_p48s;
        private Label label67;
        public Button button_p48g;
        private Label label68;
        public Button button_p47s;
        private Label label69;
        public Button button_p47g;
        private Label label70;
        public Button button_p46s;
        public Button button_p46g;
        public Button button_p45s;
        public Button button_p45g;
        public TextBox textBox_p48;
        public TextBox textBox_p47;
        private Label label219;
        private Label label220;
        public TextBox textBox_p46;
        private Label label221;
        public TextBox textBox_p45;
        private Label label222;
        public Button button_p44s;
        public TextBox textBox_p44;
        public Button button_p44g;
        private Label label223;
        /// <summary>
        /// Suffixes p39 to p43 follow this box, in the same layout as the other numbered groups.
        /// </summary>
        private GroupBox groupBox21;
        private Label label76;
        public Button button_p43s;
        private Label label77;
        public Button button_p43g;
        private Label label78;
        public Button button_p42s;
        private Label label79;
        public Button button_p42g;
        private Label label80;
        public Button button_p41s;
        public Button button_p41g;
        public Button button_p40s;
        public Button button_p40g;
        public TextBox textBox_p43;
        public TextBox textBox_p42;
        private Label label210;
        private Label label211;
        public TextBox textBox_p41;
        private Label label212;
        public TextBox textBox_p40;
        private Label label213;
        public Button button_p39s;
        public TextBox textBox_p39;
        public Button button_p39g;
        private Label label214;
        /// <summary>
        /// Suffixes p34 to p38 follow this box.
        /// </summary>
        private GroupBox groupBox20;
        private Label label56;
        public Button button_p38s;
        private Label label57;
        public Button button_p38g;
        private Label label58;
        public Button button_p37s;
        private Label label59;
        public Button button_p37g;
        private Label label60;
        public Button button_p36s;
        public Button button_p36g;
        public Button button_p35s;
        public Button button_p35g;
        public TextBox textBox_p38;
        public TextBox textBox_p37;
        private Label label205;
        private Label label206;
        public TextBox textBox_p36;
        private Label label207;
        public TextBox textBox_p35;
        private Label label208;
        public Button button_p34s;
        public TextBox textBox_p34;
        public Button button_p34g;
        private Label label209;
        /// <summary>
        /// This group mixes a public combo box and a private text box under the same suffix p32.
        /// Outside code can reach comboBox_p32 but not textBox_p32, so anything outside Form_Param
        /// that needs the p32 value has to go through the combo box.
        /// </summary>
        private GroupBox groupBox19;
        public ComboBox comboBox_p32;
        private Label label91;
        public Button button_p32s;
        public Button button_p32g;
        private Label label93;
        public Button button_p31s;
        private Label label94;
        public Button button_p31g;
        private Label label95;
        /// <summary>
        /// Private, unlike most other numbered text boxes, so only members of Form_Param can read
        /// or change it.
        /// </summary>
        private TextBox textBox_p32;
        /// <summary>
        /// Private labels such as this one are reachable only inside Form_Param; their text can be
        /// changed only from within the form.
        /// </summary>
        private Label label_ShortDeley;
        public TextBox textBox_p31;
        private Label label14;
        public Button button_p29s;
        public Button button_p29g;
        public TextBox textBox_p29;
        private Label label198;
        public Button button_p28s;
        public Button button_p28g;
        public Button button_p27s;
        public Button button_p27g;
        public TextBox textBox_p28;
        private Label label200;
        public TextBox textBox_p27;
        private Label label202;
        /// <summary>
        /// The entries declared after this box are p22, p23, p24 and p26, each with a public text
        /// box and two public buttons.
        /// </summary>
        private GroupBox groupBox18;
        private Label label92;
        public Button button_p23s;
        public Button button_p23g;
        public TextBox textBox_p23;
        private Label label196;
        private Label label96;
        public Button button_p26s;
        public Button button_p26g;
        private Label label98;
        private Label label99;
        public TextBox textBox_p26;
        private Label label18;
        public Button button_p24s;
        public Button button_p24g;
        public TextBox textBox_p24;
        private Label label197;
        public Button button_p22s;
        public TextBox textBox_p22;
        public Button button_p22g;
        private Label label199;
        /// <summary>
        /// Five private labels are declared together before the entries p17 to p21. Which label
        /// sits next to which text box is decided by layout, not by this order.
        /// </summary>
        private GroupBox groupBox17;
        private Label label61;
        private Label label62;
        private Label label63;
        private Label label64;
        private Label label65;
        public Button button_p21s;
        public Button button_p21g;
        public Button button_p20s;
        public Button button_p20g;
        public Button button_p19s;
        public Button button_p19g;
        public Button button_p18s;
        public Button button_p18g;
        public TextBox textBox_p21;
        public TextBox textBox_p20;
        private Label label190;
        private Label label191;
        public TextBox textBox_p19;
        private Label label192;
        public TextBox textBox_p18;
        private Label label193;
        public Button button_p17s;
        public TextBox textBox_p17;
        public Button button_p17g;
        private Label label194;
        /// <summary>
        /// Suffixes p7 to p11 follow this box.
        /// </summary>
        private GroupBox groupBox16;
        private Label label50;
        public Button button_p11s;
        private Label label52;
        public Button button_p11g;
        private Label label53;
        public Button button_p10s;
        private Label label54;
        public Button button_p10g;
        private Label label55;
        public Button button_p9s;
        public Button button_p9g;
        public Button button_p8s;
        public Button button_p8g;
        public TextBox textBox_p11;
        public TextBox textBox_p10;
        private Label label185;
        private Label label186;
        public TextBox textBox_p9;
        private Label label187;
        public TextBox textBox_p8;
        private Label label188;
        public Button button_p7s;
        public TextBox textBox_p7;
        public Button button_p7g;
        private Label label189;
        /// <summary>
        /// Suffixes p12 to p16 follow this box.
        /// </summary>
        private GroupBox groupBox14;
        private Label label43;
        public Button button_p16s;
        private Label label44;
        public Button button_p16g;
        private Label label45;
        private Label label46;
        public Button button_p15s;
        private Label label47;
        public Button button_p15g;
        public Button button_p14s;
        public Button button_p14g;
        public Button button_p13s;
        public Button button_p13g;
        public TextBox textBox_p16;
        public TextBox textBox_p15;
        private Label label143;
        private Label label144;
        public TextBox textBox_p14;
        private Label label145;
        public TextBox textBox_p13;
        private Label label146;
        public Button button_p12s;
        public TextBox textBox_p12;
        public Button button_p12g;
        private Label label147;
        /// <summary>
        /// Suffixes p2 to p6 follow this box. label_p2 is the only label in the group named after
        /// its suffix.
        /// </summary>
        private GroupBox groupBox15;
        private Label label42;
        private Label label41;
        private Label label40;
        private Label label30;
        private Label label22;
        public Button button_p6s;
        public Button button_p6g;
        public Button button_p5s;
        public Button button_p5g;
        public Button button_p4s;
        public Button button_p4g;
        public Button button_p3s;
        public Button button_p3g;
        public TextBox textBox_p6;
        public TextBox textBox_p5;
        private Label label148;
        private Label label149;
        public TextBox textBox_p4;
        private Label label182;
        public TextBox textBox_p3;
        private Label label183;
        public Button button_p2s;
        public TextBox textBox_p2;
        public Button button_p2g;
        private Label label_p2;
        /// <summary>
        /// A second tab page. Like tabPage8, it shows nothing until it is added to
        /// tabControl_Param.TabPages.
        /// </summary>
        private TabPage tabPage12;
        /// <summary>
        /// Suffixes p173 to p176 follow this box, with the same g and s button pairing.
        /// </summary>
        private GroupBox groupBox34;
        private Label label179;
        private Label label170;
        public Button button_p176s;
        public Button button_p176g;
        public Button button_p175s;
        public Button button_p175g;
        public Button button_p174s;
        public Button button_p174g;
        public TextBox textBox_p176;
        private Label label276;
        public TextBox textBox_p175;
        private Label label277;
        public TextBox textBox_p174;
        private Label label278;
        public Button button_p173s;
        public TextBox textBox_p173;
        public Button button_p173g;
        private Label label279;
        /// <summary>
        /// After this box come p0 and p1, then p88, p89, p90 and p95 to p97. Their declaration
        /// order is not sequential, so any code that pairs controls by position instead of by
        /// suffix would mismatch them.
        /// </summary>
        private GroupBox groupBox33;
        public Button button_p1s;
        public Button button_p1g;
        public Button button_p0s;
        public Button button_p0g;
        private Label label36;
        public TextBox textBox_p1;
        private Label label34;
        public TextBox textBox_p0;
        private Label label33;
        private Label label4;
        private Label label169;
        private Label label164;
        private Label label165;
        private Label label166;
        private Label label167;
        private Label label168;
        public Button button_p90s;
        public Button button_p90g;
        public TextBox textBox_p90;
        private Label label10;
        public Button button_p97s;
        public Button button_p97g;
        public Button button_p96s;
        public Button button_p96g;
        public Button button_p95s;
        public Button button_p95g;
        public Button button_p89s;
        public Button button_p89g;
        public TextBox textBox_p97;
        public TextBox textBox_p96;
        private Label label269;
        private Label label270;
        public TextBox textBox_p95;
        private Label label271;
        public TextBox textBox_p89;
        private Label label272;
        public Button button_p88s;
        public TextBox textBox_p88;
        public Button button_p88g;
        private Label label273;
        /// <summary>
        /// Suffixes p79 to p87 follow this box, declared in descending and mixed order rather than
        /// ascending.
        /// </summary>
        private GroupBox groupBox32;
        private Label label157;
        private Label label155;
        private Label label154;
        private Label label153;
        private Label label140;
        public Button button_p87s;
        private Label label141;
        public Button button_p87g;
        private Label label142;
        public TextBox textBox_p87;
        private Label label151;
        private Label label9;
        private Label label152;
        public Button button_p82s;
        public Button button_p82g;
        public TextBox textBox_p82;
        private Label label268;
        public Button button_p81s;
        public Button button_p81g;
        public TextBox textBox_p81;
        private Label label267;
        public Button button_p80s;
        public Button button_p80g;
        public TextBox textBox_p80;
        private Label label266;
        public Button button_p79s;
        public Button button_p79g;
        public TextBox textBox_p79;
        private Label label265;
        public Button button_p86s;
        public Button button_p86g;
        public Button button_p85s;
        public Button button_p85g;
        public Button button_p84s;
        public Button button_p84g;
        public TextBox textBox_p86;
        private Label label261;
        public TextBox textBox_p85;
        private Label label262;
        public TextBox textBox_p84;
        private Label label263;
        public Button button_p83s;
        public TextBox textBox_p83;
        public Button button_p83g;
        private Label label264;
        /// <summary>
        /// Suffixes p91 to p94, p98 and p99 follow this box.
        /// </summary>
        private GroupBox groupBox31;
        private Label label162;
        private Label label163;
        private Label label158;
        private Label label159;
        private Label label160;
        private Label label161;
        public Button button_p99s;
        public Button button_p99g;
        public TextBox textBox_p99;
        private Label label259;
        public Button button_p98s;
        public Button button_p98g;
        public Button button_p94s;
        public Button button_p94g;
        public Button button_p93s;
        public Button button_p93g;
        public Button button_p92s;
        public Button button_p92g;
        public TextBox textBox_p98;
        public TextBox textBox_p94;
        private Label label254;
        private Label label255;
        public TextBox textBox_p93;
        private Label label256;
        public TextBox textBox_p92;
        private Label label257;
        public Button button_p91s;
        public TextBox textBox_p91;
        public Button button_p91g;
        private Label label258;
        /// <summary>
        /// Suffixes p74 to p78 follow this box.
        /// </summary>
        private GroupBox groupBox30;
        private Label label116;
        public Button button_p78s;
        private Label label117;
        public Button button_p78g;
        private Label label119;
        public Button button_p77s;
        private Label label138;
        public Button button_p77g;
        private Label label139;
        public Button button_p76s;
        public Button button_p76g;
        public Button button_p75s;
        public Button button_p75g;
        public TextBox textBox_p78;
        public TextBox textBox_p77;
        private Label label249;
        private Label label250;
        public TextBox textBox_p76;
        private Label label251;
        public TextBox textBox_p75;
        private Label label252;
        public Button button_p74s;
        public TextBox textBox_p74;
        public Button button_p74g;
        private Label label253;
        /// <summary>
        /// Suffixes p69 to p73 follow this box.
        /// </summary>
        private GroupBox groupBox27;
        private Label label106;
        public Button button_p73s;
        private Label label107;
        public Button button_p73g;
        private Label label108;
        public Button button_p72s;
        private Label label109;
        public Button button_p72g;
        private Label label110;
        public Button button_p71s;
        public Button button_p71g;
        public Button button_p70s;
        public Button button_p70g;
        public TextBox textBox_p73;
        public TextBox textBox_p72;
        private Label label234;
        private Label label235;
        public TextBox textBox_p71;
        private Label label236;
        public TextBox textBox_p70;
        private Label label237;
        public Button button_p69s;
        public TextBox textBox_p69;
        public Button button_p69g;
        private Label label238;
        /// <summary>
        /// Suffixes p64 to p68 follow this box, after a run of five private labels.
        /// </summary>
        private GroupBox groupBox28;
        private Label label105;
        private Label label104;
        private Label label103;
        private Label label102;
        private Label label101;
        public Button button_p68s;
        public Button button_p68g;
        public Button button_p67s;
        public Button button_p67g;
        public Button button_p66s;
        public Button button_p66g;
        public Button button_p65s;
        public Button button_p65g;
        public TextBox textBox_p68;
        public TextBox textBox_p67;
        private Label label239;
        private Label label240;
        public TextBox textBox_p66;
        private Label label241;
        public TextBox textBox_p65;
        private Label label242;
        public Button button_p64s;
        public TextBox textBox_p64;
        public Button button_p64g;
        private Label label243;
        /// <summary>
        /// A third tab page, which holds the bit-style check-box series and the sensor check boxes
        /// that follow.
        /// </summary>
        private TabPage tabPage13;
        private GroupBox groupBox44;
        public CheckBox checkBox_function1_15;
        public CheckBox checkBox_function2_6;
        /// <summary>
        /// Sensor check boxes are declared after this box: CellNtc1 to CellNtc4, MosNtc, EnvNtc and
        /// BalNtc. More follow later: CellNtc5 to CellNtc8, IntNtc and DcdcNtc. Entries p180 and
        /// p181 sit in the same run.
        /// </summary>
        private GroupBox groupBox54;
        public CheckBox checkBox_CellNtc2;
        public TextBox textBox_p181;
        public CheckBox checkBox_CellNtc1;
        public CheckBox checkBox_MosNtc;
        public CheckBox checkBox_EnvNtc;
        public CheckBox checkBox_CellNtc3;
        public CheckBox checkBox_BalNtc;
        public Button button_p181s;
        public CheckBox checkBox_CellNtc4;
        public Button button_p181g;
        private Label label29;
        public TextBox textBox_p180;
        public Button button_p180s;
        public Button button_p180g;
        /// <summary>
        /// The entries p161, p162 and p165 have g and s buttons here, alongside two public text
        /// boxes whose names mention record start and stop times. CheckBox.Checked and TextBox.Text
        /// raise change events even when set from code, so programmatic updates can fire handlers.
        /// </summary>
        private GroupBox groupBox13;
        public Button button_p161s;
        public Button button_p161g;
        public Button button_p165s;
        public Button button_p165g;
        public Button button_p162s;
        public Button button_p162g;
        private Label label129;
        public TextBox textBox_p161;
        private Label label128;
        public TextBox textBox_RecordStopTime;
        private Label label127;
        public TextBox textBox_RecordStartTime;
        private GroupBox groupBox38;
        public CheckBox checkBox_warning2_4;
        public CheckBox checkBox_warning2_3;
        public CheckBox checkBox_warning2_2;
        public CheckBox checkBox_warning2_1;
        public CheckBox checkBox_warning2_0;
        public CheckBox checkBox_warning1_15;
        public CheckBox checkBox_warning1_14;
        public CheckBox checkBox_warning1_13;
        public CheckBox checkBox_warning1_12;
        public CheckBox checkBox_warning1_11;
        public CheckBox checkBox_warning1_0;
        public CheckBox checkBox_warning1_10;
        public CheckBox checkBox_warning1_1;
        public CheckBox checkBox_warning1_9;
        public CheckBox checkBox_warning1_2;
        public CheckBox checkBox_warning1_8;
        public CheckBox checkBox_warning1_3;
        public CheckBox checkBox_warning1_7;
        public CheckBox checkBox_warning1_4;
        public CheckBox checkBox_warning1_6;
        public CheckBox checkBox_warning1_5;
        public Button button_p114s;
        public Button button_p114g;
        private GroupBox groupBox37;
        public CheckBox checkBox_protect2_4;
        public CheckBox checkBox_protect2_3;
        public CheckBox checkBox_protect2_2;
        public CheckBox checkBox_protect2_1;
        public CheckBox checkBox_protect2_0;
        public CheckBox checkBox_protect1_15;
        public CheckBox checkBox_protect1_14;
        public CheckBox checkBox_protect1_13;
        public CheckBox checkBox_protect1_12;
        public CheckBox checkBox_protect1_11;
        public CheckBox checkBox_protect1_10;
        public CheckBox checkBox_protect1_9;
        public CheckBox checkBox_protect1_8;
        public CheckBox checkBox_protect1_7;
        public CheckBox checkBox_protect1_6;
        public CheckBox checkBox_protect1_5;
        public CheckBox checkBox_protect1_4;
        public CheckBox checkBox_protect1_3;
        public CheckBox checkBox_protect1_2;
        public CheckBox checkBox_protect1_1;
        public CheckBox checkBox_protect1_0;
        public Button button_p112s;
        public Button button_p112g;
        /// <summary>
        /// The function1 and function2 check boxes, two combo boxes, and button_p110s and
        /// button_p110g are declared after this box.
        /// </summary>
        private GroupBox groupBox36;
        /// <summary>
        /// A ComboBox returns SelectedIndex −1 and a null SelectedItem when nothing is selected.
        /// Code that reads it has to allow for that before indexing.
        /// </summary>
        public ComboBox comboBox_function_airosol;
        public CheckBox checkBox_function2_15;
        public CheckBox checkBox_function2_14;
        public CheckBox checkBox_function2_13;
        public CheckBox checkBox_function2_12;
        public CheckBox checkBox_function2_11;
        public CheckBox checkBox_function2_10;
        public CheckBox checkBox_function2_9;
        public CheckBox checkBox_function2_8;
        public CheckBox checkBox_function2_7;
        public CheckBox checkBox_function2_5;
        public CheckBox checkBox_function2_4;
        public CheckBox checkBox_function2_3;
        public CheckBox checkBox_function2_2;
        public CheckBox checkBox_function2_1;
        public CheckBox checkBox_function2_0;
        /// <summary>
        /// Follows the same SelectedIndex −1 rule as the combo box above.
        /// </summary>
        public ComboBox comboBox_limit_charge_mode;
        public CheckBox checkBox_function1_14;
        public CheckBox checkBox_function1_13;
        public CheckBox checkBox_function1_12;
        public CheckBox checkBox_function1_11;
        public CheckBox checkBox_function1_10;
        public CheckBox checkBox_function1_9;
        public CheckBox checkBox_function1_8;
        public CheckBox checkBox_function1_7;
        public CheckBox checkBox_function1_6;
        public CheckBox checkBox_function1_5;
        public CheckBox checkBox_function1_4;
        public CheckBox checkBox_function1_3;
        public CheckBox checkBox_function1_2;
        public CheckBox checkBox_function1_1;
        public CheckBox checkBox_function1_0;
        public Button button_p110s;
        public Button button_p110g;
        /// <summary>
        /// A fourth tab page. Its first group uses descriptive get and set button names instead of
        /// the pN scheme.
        /// </summary>
        private TabPage tabPage4;
        /// <summary>
        /// The fields after this box pair textBox_chg_ocp2, textBox_dsg_ocp2 and their delay text
        /// boxes with buttons whose names begin button_get_ and button_set_. Code that maps
        /// controls by the g and s suffix pattern will not match these.
        /// </summary>
        private GroupBox groupBox4;
        private Label label_p105;
        private Label label_u108;
        public TextBox textBox_dsg_ocp2;
        private Label label_107;
        public Button button_get_dsg_ocp2;
        private Label label_u106;
        public Button button_set_dsg_ocp2;
        private Label label_u105;
        private Label label_p106;
        public Button button_set_chg_ocp2_delay;
        public TextBox textBox_dsg_ocp2_delay;
        public Button button_get_chg_ocp2_delay;
        public Button button_get_dsg_ocp2_delay;
        public TextBox textBox_chg_ocp2_delay;
        public Button button_set_dsg_ocp2_delay;
        private Label label_p108;
        private Label label_p107;
        public Button button_set_chg_ocp2;
        public TextBox textBox_chg_ocp2;
        public Button button_get_chg_ocp2;
        /// <summary>
        /// The single numbered entry p123 follows this box.
        /// </summary>
        private GroupBox groupBox22;
        public Button button_p123s;
        public Button button_p123g;
        public TextBox textBox_p123;
        private Label label348;
        private Label label349;
        /// <summary>
        /// Entries p177 and p178 follow this box.
        /// </summary>
        private GroupBox groupBox12;
        public Button button_p178s;
        public Button button_p178g;
        public TextBox textBox_p178;
        private Label label346;
        public Button button_p177s;
        public Button button_p177g;
        public TextBox textBox_p177;
        private Label label345;
        private Label label344;
        /// <summary>
        /// Entries p179 and p160 follow this box. Their labels include label_u160 and label_p160,
        /// named after the suffix.
        /// </summary>
        private GroupBox groupBox3;
        public Button button_p179s;
        public Button button_p179g;
        public TextBox textBox_p179;
        private Label label180;
        private Label label97;
        public Button button_p160g;
        private Label label_u160;
        private Label label_p160;
        public Button button_p160s;
        public TextBox textBox_p160;
        /// <summary>
        /// Private, so only Form_Param can read what is typed here.
        /// </summary>
        private TextBox textBox_param_password;
        /// <summary>
        /// These action buttons are private, unlike the per-entry buttons. Their Click handlers can
        /// be attached only from inside Form_Param.
        /// </summary>
        private Button button_params_export;
        private Button button_params_import;
        private Button button_params_set_batch;
        private Button button_params_get_batch;
        /// <summary>
        /// Public text box; outside code can read or overwrite its text.
        /// </summary>
        public TextBox textBox_CellNum;
        /// <summary>
        /// These three text boxes share suffixes with button_p112 and button_p114 but are declared
        /// apart from the check-box groups they sit beside.
        /// </summary>
        public TextBox textBox_p114;
        public TextBox textBox_p112;
        public TextBox textBox_p113;
        public TextBox textBox_p162;
        public TextBox textBox_p167;
        public TextBox textBox_p166;
        public TextBox textBox_p165;
        public TextBox textBox_p164;
        public TextBox textBox_p163;
        public CheckBox checkBox_warning2_15;
        public CheckBox checkBox_warning2_14;
        public CheckBox checkBox_warning2_13;
        public CheckBox checkBox_warning2_12;
        public CheckBox checkBox_warning2_11;
        public CheckBox checkBox_warning2_10;
        public CheckBox checkBox_warning2_9;
        public CheckBox checkBox_warning2_8;
        public CheckBox checkBox_warning2_7;
        public CheckBox checkBox_warning2_6;
        public CheckBox checkBox_warning2_5;
        public CheckBox checkBox_protect2_15;
        public CheckBox checkBox_protect2_14;
        public CheckBox checkBox_protect2_13;
        public CheckBox checkBox_protect2_12;
        public CheckBox checkBox_protect2_11;
        public CheckBox checkBox_protect2_10;
        public CheckBox checkBox_protect2_9;
        public CheckBox checkBox_protect2_8;
        public CheckBox checkBox_protect2_7;
        public CheckBox checkBox_protect2_6;
        public CheckBox checkBox_protect2_5;
        public TextBox textBox_p115;
        public TextBox textBox_p111;
        public TextBox textBox_p110;
        /// <summary>
        /// Two private buttons and a private result label. Only Form_Param can change the label's
        /// text or handle the buttons' clicks.
        /// </summary>
        private Button button_InputCheck;
        private Button button_Check;
        private Label label_CheckResult;
        private Label label174;
        /// <summary>
        /// Entry p101, followed by p104, each with a public text box and g and s buttons.
        /// </summary>
        public Button button_p101s;
        public TextBox textBox_p101;
        public Button button_p101g;
        private Label label283;
        private Label label172;
        public Button button_p104s;
        public Button button_p104g;
        public TextBox textBox_p104;
        private Label label280;
        /// <summary>
        /// Entries p272 to p275 follow this box, declared out of order, with named value labels
        /// such as label_p272.
        /// </summary>
        private GroupBox groupBox60;
        private Label label_p272;
        private Label label313;
        public TextBox textBox_p272;
        private Label label316;
        public Button button_p272g;
        private Label label317;
        public Button button_p272s;
        private Label label318;
        private Label label_p273;
        public Button button_p275s;
        public TextBox textBox_p273;
        public Button button_p275g;
        public Button button_p273g;
        public TextBox textBox_p275;
        public Button button_p273s;
        private Label label_p275;
        private Label label_p274;
        public Button button_p274s;
        public TextBox textBox_p274;
        public Button button_p274g;
        /// <summary>
        /// Another sensor check box, declared apart from the CellNtc series.
        /// </summary>
        public CheckBox checkBox_IntNtc;
        /// <summary>
        /// Unit labels in this run are separate fields from the value labels. Changing a unit text
        /// means setting the _Unit label, not the label named after the suffix.
        /// </summary>
        private Label label_p172_Unit;
        public Button button_p172s;
        public Button button_p172g;
        public TextBox textBox_p172;
        private Label label_p172;
        private Label label_p171_Unit;
        public Button button_p171s;
        public Button button_p171g;
        public TextBox textBox_p171;
        private Label label_p171;
        private Label label_p124;
        private Label label_p170_Unit;
        public TextBox textBox_p124;
        private Label label_p158_Unit;
        public Button button_p124g;
        private Label label_p157_Unit;
        public Button button_p124s;
        private Label label_p124_Unit;
        private Label label_p157;
        public Button button_p170s;
        public TextBox textBox_p157;
        public Button button_p170g;
        public Button button_p157g;
        public TextBox textBox_p170;
        public Button button_p157s;
        private Label label_p170;
        private Label label_p158;
        public Button button_p158s;
        public TextBox textBox_p158;
        public Button button_p158g;
        /// <summary>
        /// Charge and discharge current limit entries, each a public text box with buttons ending
        /// Get and Set plus a private unit label.
        /// </summary>
        private GroupBox groupBox_CurLimit;
        private Label label_ChgCurLimit_Unit;
        private Label label17;
        public Button button_DsgCurLimitSet;
        public Button button_DsgCurLimitGet;
        public TextBox textBox_DsgCurLimit;
        private Label label_DsgCurLimit;
        public Button button_ChgCurLimitSet;
        public TextBox textBox_ChgCurLimit;
        public Button button_ChgCurLimitGet;
        private Label label_ChgCurLimit;
        /// <summary>
        /// Four entries follow this box, each a public text box with Get and Set buttons and a
        /// private unit label: ForceOnChgVol, ForceOnSoc, ForceOffChgVol and ForceOffSoc.
        /// </summary>
        private GroupBox groupBox_ForceChg;
        private Label label_ForceOffSoc_Unit;
        private Label label_ForceOffChgVol_Unit;
        private Label label_ForceOnChgVol_Unit;
        private Label label_ForceOnSoc_Unit;
        public Button button_ForceOffSocSet;
        public Button button_ForceOffSocGet;
        public Button button_ForceOffChgVolSet;
        public Button button_ForceOffChgVolGet;
        public Button button_ForceOnSocSet;
        public Button button_ForceOnSocGet;
        public TextBox textBox_ForceOffSoc;
        private Label label_ForceOffSoc;
        public TextBox textBox_ForceOffChgVol;
        private Label label_ForceOffChgVol;
        public TextBox textBox_ForceOnSoc;
        private Label label_ForceOnSoc;
        public Button button_ForceOnChgVolSet;
        public TextBox textBox_ForceOnChgVol;
        public Button button_ForceOnChgVolGet;
        private Label label_ForceOnChgVol;
        public CheckBox checkBox_CellNtc6;
        public CheckBox checkBox_CellNtc5;
        public CheckBox checkBox_CellNtc7;
        public CheckBox checkBox_CellNtc8;
        /// <summary>
        /// VoltDiff uses the SetX and GetX naming order, which differs from the XSet and XGet order
        /// in the groups above.
        /// </summary>
        private Label label_VoltDiff_Unit;
        public Button button_SetVoltDiff;
        public Button button_GetVoltDiff;
        public TextBox textBox_VoltDiff;
        private Label label_VoltDiff;
        /// <summary>
        /// Three DCDC temperature entries follow this box, with button names ending _Get and _Set,
        /// a third naming style for the same kind of pair.
        /// </summary>
        private GroupBox groupBox_DcdcTemp;
        private Label label_DcdcTempProtect;
        public TextBox textBox_DcdcTempProtect;
        private Label label_DcdcTempProtectDelay_Unit;
        public Button button_DcdcTempProtect_Get;
        private Label label_DcdcTempProtectRls_Unit;
        public Button button_DcdcTempProtect_Set;
        private Label label_DcdcTempProtect_Unit;
        private Label label_DcdcTempProtectRls;
        public TextBox textBox_DcdcTempProtectRls;
        public Button button_DcdcTempProtectRls_Get;
        public Button button_DcdcTempProtectRls_Set;
        private Label label_DcdcTempProtectDelay;
        public Button button_DcdcTempProtectDelay_Set;
        public TextBox textBox_DcdcTempProtectDelay;
        public Button button_DcdcTempProtectDelay_Get;
        private GroupBox groupBox_NorlaRo;
        /// <summary>
        /// The DCDC sensor check box, declared next to the DCDC group rather than with the other
        /// sensor boxes.
        /// </summary>
        public CheckBox checkBox_DcdcNtc;
        /// <summary>
        /// Private like the other batch buttons, so its Click handler can be attached only inside
        /// the form.
        /// </summary>
        private Button button_params_reset;
        private GroupBox groupBox53;
        /// <summary>
        /// Entries p282 and p283 follow, then p290 and p289, each with a public text box and g and
        /// s buttons.
        /// </summary>
        private GroupBox groupBox_FullChg;
        private Label label8;
        private Label label11;
        private Label label_p282;
        public TextBox textBox_p282;
        public Button button_p282g;
        public Button button_p282s;
        private Label label_p283;
        public Button button_p283s;
        public TextBox textBox_p283;
        public Button button_p283g;

        private Label label_p290;
        public TextBox textBox_p290;
        public Button button_p290g;
        public Button button_p290s;
        private Label label3;
        private Label label_p289;
        public TextBox textBox_p289;
        public Button button_p289g;
        public Button button_p289s;
        private Label label2;
        public CheckBox checkBox_function3_1;
        public CheckBox checkBox_function3_0;
        /// <summary>
        /// The text box for suffix p291. Its g and s buttons are declared at the end of the class.
        /// </summary>
        public TextBox textBox_p291;
        public CheckBox checkBox_function3_15;
        public CheckBox checkBox_function3_14;
        public CheckBox checkBox_function3_13;
        public CheckBox checkBox_function3_12;
        public CheckBox checkBox_function3_11;
        public CheckBox checkBox_function3_10;
        public CheckBox checkBox_function3_9;
        public CheckBox checkBox_function3_8;
        public CheckBox checkBox_function3_7;
        public CheckBox checkBox_function3_6;
        public CheckBox checkBox_function3_5;
        public CheckBox checkBox_function3_4;
        public CheckBox checkBox_function3_3;
        public CheckBox checkBox_function3_2;
        /// <summary>
        /// The last group box field. Like every other field here, it is null until assigned and
        /// shows nothing until it is added to a parent's Controls.
        /// </summary>
        private GroupBox groupBox1;
        /// <summary>
        /// Closes the p291 entry. Because all numbered buttons are public fields, outside code can
        /// call PerformClick on them, which raises Click just as a user click would.
        /// </summary>
        public Button button_p291s;
        public Button button_p291g;
    }
}
