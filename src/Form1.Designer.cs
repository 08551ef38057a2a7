namespace TK_2_Configurator;

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Resources;
using System.Windows.Forms;

using Microsoft.Win32;

public partial class Form1 : Form
{
    /// <summary>
    /// Layout stays suspended until every control is configured, then runs once.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        var resources = new ComponentResourceManager(typeof(Form1));
        this.My_toolStrip = new ToolStrip();
        this.toolStripButton_Close = new ToolStripButton();
        this.toolStripButton_ReadFileConfiguration = new ToolStripButton();
        this.toolStripButton_Save = new ToolStripButton();
        this.toolStripButton_SaveAS = new ToolStripButton();
        this.toolStripButton_Load_Configuration = new ToolStripButton();
        this.toolStripButton_WriteConfiguration = new ToolStripButton();
        this.toolStripButton_Info = new ToolStripButton();
        this.groupBox_PCN1 = new GroupBox();
        this.label_AP1 = new Label();
        this.textBox_AP1 = new TextBox();
        this.label_CC1 = new Label();
        this.comboBox_Protocol1 = new ComboBox();
        this.checkBox_EnASC1 = new CheckBox();
        this.label_TCPorUDP1 = new Label();
        this.label_Protocol1 = new Label();
        this.label_HH1 = new Label();
        this.label_MM1 = new Label();
        this.label_Minutes1 = new Label();
        this.label_Hours1 = new Label();
        this.label_TestPeriod1 = new Label();
        this.textBox_Minute1 = new TextBox();
        this.label_IP1 = new Label();
        this.textBox_Hour1 = new TextBox();
        this.textBox_ObjectNum1 = new TextBox();
        this.label_ObjectNum1 = new Label();
        this.textBox_Port1 = new TextBox();
        this.textBox_IP1 = new TextBox();
        this.label_Port1 = new Label();
        this.label_UDP1 = new Label();
        this.checkBox_TCPorUDP1 = new CheckBox();
        this.label_EthernetOrGPRS1 = new Label();
        this.checkBox_EthernetOrGPRS1 = new CheckBox();
        this.label_Client1 = new Label();
        this.textBox_ClientPort1 = new TextBox();
        this.toolTip1 = new ToolTip(this.components);
        this.comboBox_Port = new ComboBox();
        this.comboBox_BaundRate = new ComboBox();
        this.checkBox_Parallel_Transmition = new CheckBox();
        this.checkBox_SMS1 = new CheckBox();
        this.checkBox_SMS2 = new CheckBox();
        this.textBox_IP = new TextBox();
        this.textBox_Gateway = new TextBox();
        this.textBox_Mask = new TextBox();
        this.textBox_MAC = new TextBox();
        this.textBox_Port = new TextBox();
        this.label_Socket = new Label();
        this.textBox_ObjectName = new TextBox();
        this.textBox_formatNumber = new TextBox();
        this.button1 = new Button();
        this.deviceAddresscomboBox = new ComboBox();
        this.label_address_TK = new Label();
        this.groupBox2 = new GroupBox();
        this.serialPort1 = new SerialPort(this.components);
        this.groupBox_PCN2 = new GroupBox();
        this.label_CC2 = new Label();
        this.label_AP2 = new Label();
        this.comboBox_Protocol2 = new ComboBox();
        this.checkBox_EnASC2 = new CheckBox();
        this.textBox_AP2 = new TextBox();
        this.label_TCPorUDP2 = new Label();
        this.label_Protocol2 = new Label();
        this.label5 = new Label();
        this.label6 = new Label();
        this.label_Minutes2 = new Label();
        this.label_Hours2 = new Label();
        this.label_TestPeriod2 = new Label();
        this.textBox_Minute2 = new TextBox();
        this.label_IP2 = new Label();
        this.textBox_Hour2 = new TextBox();
        this.textBox_ObjectNum2 = new TextBox();
        this.label_ObjectNum2 = new Label();
        this.textBox_Port2 = new TextBox();
        this.textBox_IP2 = new TextBox();
        this.label_Port2 = new Label();
        this.label15 = new Label();
        this.checkBox_TCPorUDP2 = new CheckBox();
        this.label_EthernetOrGPRS2 = new Label();
        this.checkBox_EthernetOrGPRS2 = new CheckBox();
        this.label_Client2 = new Label();
        this.textBox_ClientPort2 = new TextBox();
        this.groupBox_SMS = new GroupBox();
        this.label_latun = new Label();
        this.label_formatNumber = new Label();
        this.label_ObjectName = new Label();
        this.textBox_Fone2 = new TextBox();
        this.label_Tel2 = new Label();
        this.textBox_Fone1 = new TextBox();
        this.label_Tel1 = new Label();
        this.saveFileDialog1 = new SaveFileDialog();
        this.openFileDialog1 = new OpenFileDialog();
        this.label_TEST = new Label();
        this.button_Test = new Button();
        this.button_TestRead = new Button();
        this.progressBar1 = new ProgressBar();
        this.label_Information = new Label();
        this.menuStrip1 = new MenuStrip();
        this.toolStripMenuItem_File = new ToolStripMenuItem();
        this.toolStripMenuItem_Open = new ToolStripMenuItem();
        this.toolStripMenuItem_Save = new ToolStripMenuItem();
        this.toolStripMenuItem_SaveAS = new ToolStripMenuItem();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.toolStripMenuItem_Exit = new ToolStripMenuItem();
        this.toolStripMenuItem_Settings = new ToolStripMenuItem();
        this.toolStripMenuItem_Lenguage = new ToolStripMenuItem();
        this.toolStripComboBox_Lenguage = new ToolStripComboBox();
        this.toolStripMenuItem_Help = new ToolStripMenuItem();
        this.toolStripMenuItem_About = new ToolStripMenuItem();
        this.groupBox_IP = new GroupBox();
        this.label_MAC = new Label();
        this.label_Mask = new Label();
        this.label_Gateway = new Label();
        this.label_IP = new Label();
        this.label_Port = new Label();
        this.comboBox_Socket = new ComboBox();
        this.label_Code = new Label();
        this.label_EvrntName = new Label();
        this.label_Event = new Label();
        this.label_Restory = new Label();
        this.groupBox1 = new GroupBox();
        this.groupBox3 = new GroupBox();
        this.My_toolStrip.SuspendLayout();
        this.groupBox_PCN1.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.groupBox_PCN2.SuspendLayout();
        this.groupBox_SMS.SuspendLayout();
        this.menuStrip1.SuspendLayout();
        this.groupBox_IP.SuspendLayout();
        this.SuspendLayout();
        // 
        // My_toolStrip
        // 
        this.My_toolStrip.AutoSize = false;
        this.My_toolStrip.Dock = DockStyle.None;
        this.My_toolStrip.Font = new Font("Tempus Sans ITC", 9.0F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
        this.My_toolStrip.ImageScalingSize = new Size(30, 30);
        this.My_toolStrip.Items.AddRange(new ToolStripItem[]
        {
            this.toolStripButton_Close,
            this.toolStripButton_ReadFileConfiguration,
            this.toolStripButton_Save,
            this.toolStripButton_SaveAS,
            this.toolStripButton_Load_Configuration,
            this.toolStripButton_WriteConfiguration,
            this.toolStripButton_Info,
        });
        this.My_toolStrip.Location = new Point(0, 25);
        this.My_toolStrip.Name = "My_toolStrip";
        this.My_toolStrip.Size = new Size(269, 35);
        this.My_toolStrip.TabIndex = 6;
        this.My_toolStrip.Text = "toolStrip1";
        // 
        // toolStripButton_Close
        // 
        this.toolStripButton_Close.AccessibleDescription = "Exit";
        this.toolStripButton_Close.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolStripButton_Close.Image = (Image)resources.GetObject("toolStripButton_Close.Image");
        this.toolStripButton_Close.ImageTransparentColor = Color.Magenta;
        this.toolStripButton_Close.Name = "toolStripButton_Close";
        this.toolStripButton_Close.Size = new Size(34, 32);
        this.toolStripButton_Close.Text = "Exit";
        this.toolStripButton_Close.Click += new EventHandler(this.toolStripButton_Close_Click);
        // 
        // toolStripButton_ReadFileConfiguration
        // 
        this.toolStripButton_ReadFileConfiguration.AccessibleDescription = "Choice of folder for the read of files of configuration";
        this.toolStripButton_ReadFileConfiguration.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolStripButton_ReadFileConfiguration.Image = (Image)resources.GetObject("toolStripButton_ReadFileConfiguration.Image");
        this.toolStripButton_ReadFileConfiguration.ImageTransparentColor = Color.Magenta;
        this.toolStripButton_ReadFileConfiguration.Name =
            "toolStripButton_ReadFileConfiguration";
        this.toolStripButton_ReadFileConfiguration.Size = new Size(34, 32);
        this.toolStripButton_ReadFileConfiguration.Text =
            "Choice of folder for the read of files of configuration";
        this.toolStripButton_ReadFileConfiguration.Click +=
            new EventHandler(this.toolStripButton_ReadFileConfiguration_Click);
        // 
        // toolStripButton_Save
        // 
        this.toolStripButton_Save.AccessibleDescription = "Save Config";
        this.toolStripButton_Save.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolStripButton_Save.Image = (Image)resources.GetObject("toolStripButton_Save.Image");
        this.toolStripButton_Save.ImageTransparentColor = Color.Magenta;
        this.toolStripButton_Save.Name = "toolStripButton_Save";
        this.toolStripButton_Save.Size = new Size(34, 32);
        this.toolStripButton_Save.Text = "Save Config";
        this.toolStripButton_Save.Click += new EventHandler(this.toolStripButton_Save_Click);
        // 
        // toolStripButton_SaveAS
        // 
        this.toolStripButton_SaveAS.AccessibleDescription = "Save As Config";
        this.toolStripButton_SaveAS.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolStripButton_SaveAS.Image = (Image)resources.GetObject("toolStripButton_SaveAS.Image");
        this.toolStripButton_SaveAS.ImageTransparentColor = Color.Magenta;
        this.toolStripButton_SaveAS.Name = "toolStripButton_SaveAS";
        this.toolStripButton_SaveAS.Size = new Size(34, 32);
        this.toolStripButton_SaveAS.Text = "Save As Config";
        this.toolStripButton_SaveAS.Click += new EventHandler(this.toolStripButton_SaveAS_Click);
        // 
        // toolStripButton_Load_Configuration
        // 
        this.toolStripButton_Load_Configuration.AccessibleDescription =
            "Loading of a configuration from Communicator";
        this.toolStripButton_Load_Configuration.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolStripButton_Load_Configuration.Image = (Image)resources.GetObject("toolStripButton_Load_Configuration.Image");
        this.toolStripButton_Load_Configuration.ImageTransparentColor = Color.Magenta;
        this.toolStripButton_Load_Configuration.Name = "toolStripButton_Load_Configuration";
        this.toolStripButton_Load_Configuration.Size = new Size(34, 32);
        this.toolStripButton_Load_Configuration.Text =
            "Loading of a configuration from Communicator";
        this.toolStripButton_Load_Configuration.Click +=
            new EventHandler(this.toolStripButton_Load_Configuration_Click);
        // 
        // toolStripButton_WriteConfiguration
        // 
        this.toolStripButton_WriteConfiguration.AccessibleDescription =
            "Write of a configuration in Communicator";
        this.toolStripButton_WriteConfiguration.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolStripButton_WriteConfiguration.Image = (Image)resources.GetObject("toolStripButton_WriteConfiguration.Image");
        this.toolStripButton_WriteConfiguration.ImageTransparentColor = Color.Magenta;
        this.toolStripButton_WriteConfiguration.Name = "toolStripButton_WriteConfiguration";
        this.toolStripButton_WriteConfiguration.Size = new Size(34, 32);
        this.toolStripButton_WriteConfiguration.Text = "Write of a configuration in Communicator";
        this.toolStripButton_WriteConfiguration.Click +=
            new EventHandler(this.toolStripButton_WriteConfiguration_Click);
        // 
        // toolStripButton_Info
        // 
        this.toolStripButton_Info.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolStripButton_Info.Image = (Image)resources.GetObject("toolStripButton_Info.Image");
        this.toolStripButton_Info.ImageTransparentColor = Color.Magenta;
        this.toolStripButton_Info.Name = "toolStripButton_Info";
        this.toolStripButton_Info.Size = new Size(34, 32);
        this.toolStripButton_Info.Text = "toolStripButton1";
        this.toolStripButton_Info.Click += new EventHandler(this.toolStripButton_Info_Click);
        // 
        // groupBox_PCN1
        // 
        this.groupBox_PCN1.AccessibleDescription = "Primary fire alarm receiving station";
        this.groupBox_PCN1.Controls.Add(this.label_AP1);
        this.groupBox_PCN1.Controls.Add(this.textBox_AP1);
        this.groupBox_PCN1.Controls.Add(this.label_CC1);
        this.groupBox_PCN1.Controls.Add(this.comboBox_Protocol1);
        this.groupBox_PCN1.Controls.Add(this.checkBox_EnASC1);
        this.groupBox_PCN1.Controls.Add(this.label_TCPorUDP1);
        this.groupBox_PCN1.Controls.Add(this.label_Protocol1);
        this.groupBox_PCN1.Controls.Add(this.label_HH1);
        this.groupBox_PCN1.Controls.Add(this.label_MM1);
        this.groupBox_PCN1.Controls.Add(this.label_Minutes1);
        this.groupBox_PCN1.Controls.Add(this.label_Hours1);
        this.groupBox_PCN1.Controls.Add(this.label_TestPeriod1);
        this.groupBox_PCN1.Controls.Add(this.textBox_Minute1);
        this.groupBox_PCN1.Controls.Add(this.label_IP1);
        this.groupBox_PCN1.Controls.Add(this.textBox_Hour1);
        this.groupBox_PCN1.Controls.Add(this.textBox_ObjectNum1);
        this.groupBox_PCN1.Controls.Add(this.label_ObjectNum1);
        this.groupBox_PCN1.Controls.Add(this.textBox_Port1);
        this.groupBox_PCN1.Controls.Add(this.textBox_IP1);
        this.groupBox_PCN1.Controls.Add(this.label_Port1);
        this.groupBox_PCN1.Controls.Add(this.label_UDP1);
        this.groupBox_PCN1.Controls.Add(this.checkBox_TCPorUDP1);
        this.groupBox_PCN1.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.groupBox_PCN1.Location = new Point(4, 103);
        this.groupBox_PCN1.Name = "groupBox_PCN1";
        this.groupBox_PCN1.Size = new Size(483, 105);
        this.groupBox_PCN1.TabIndex = 73;
        this.groupBox_PCN1.TabStop = false;
        this.groupBox_PCN1.Text = "Primary fire alarm receiving station";
        // 
        // label_AP1
        // 
        this.label_AP1.AccessibleDescription = "Access point";
        this.label_AP1.AutoSize = true;
        this.label_AP1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_AP1.Location = new Point(3, 61);
        this.label_AP1.Name = "label_AP1";
        this.label_AP1.Size = new Size(66, 14);
        this.label_AP1.TabIndex = 130;
        this.label_AP1.Text = "Access point";
        this.label_AP1.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // textBox_AP1
        // 
        this.textBox_AP1.Font = new Font("Times New Roman", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_AP1.Location = new Point(5, 80);
        this.textBox_AP1.Name = "textBox_AP1";
        this.textBox_AP1.Size = new Size(115, 21);
        this.textBox_AP1.TabIndex = 129;
        this.textBox_AP1.Text = "internet";
        this.textBox_AP1.TextAlign = HorizontalAlignment.Center;
        this.textBox_AP1.MouseLeave += new EventHandler(this.textBox_AP1_MouseLeave);
        // 
        // label_CC1
        // 
        this.label_CC1.AccessibleDescription = "Control of confirmation";
        this.label_CC1.AutoSize = true;
        this.label_CC1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_CC1.Location = new Point(360, 61);
        this.label_CC1.Name = "label_CC1";
        this.label_CC1.Size = new Size(120, 14);
        this.label_CC1.TabIndex = 127;
        this.label_CC1.Text = "Control of confirmation";
        this.label_CC1.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // comboBox_Protocol1
        // 
        this.comboBox_Protocol1.AccessibleName = "numshleifaModule";
        this.comboBox_Protocol1.AccessibleRole = AccessibleRole.Dialog;
        this.comboBox_Protocol1.Anchor =
            AnchorStyles.Top |
            AnchorStyles.Right;
        this.comboBox_Protocol1.BackColor = SystemColors.Window;
        this.comboBox_Protocol1.Font = new Font("Times New Roman", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.comboBox_Protocol1.FormattingEnabled = true;
        this.comboBox_Protocol1.Location = new Point(291, 30);
        this.comboBox_Protocol1.Name = "comboBox_Protocol1";
        this.comboBox_Protocol1.Size = new Size(104, 20);
        this.comboBox_Protocol1.TabIndex = 120;
        this.comboBox_Protocol1.SelectedIndexChanged += new EventHandler(this.comboBox_Protocol1_SelectedIndexChanged);
        // 
        // checkBox_EnASC1
        // 
        this.checkBox_EnASC1.AccessibleDescription = "ACK";
        this.checkBox_EnASC1.AutoSize = true;
        this.checkBox_EnASC1.Checked = true;
        this.checkBox_EnASC1.CheckState = CheckState.Checked;
        this.checkBox_EnASC1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.checkBox_EnASC1.Location = new Point(385, 79);
        this.checkBox_EnASC1.Name = "checkBox_EnASC1";
        this.checkBox_EnASC1.Size = new Size(49, 18);
        this.checkBox_EnASC1.TabIndex = 34;
        this.checkBox_EnASC1.Text = "ACK";
        this.checkBox_EnASC1.UseVisualStyleBackColor = true;
        this.checkBox_EnASC1.CheckedChanged += new EventHandler(this.checkBox_EnASC1_CheckedChanged);
        // 
        // label_TCPorUDP1
        // 
        this.label_TCPorUDP1.AccessibleDescription = "Choice of protocol";
        this.label_TCPorUDP1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_TCPorUDP1.Location = new Point(103, 61);
        this.label_TCPorUDP1.Name = "label_TCPorUDP1";
        this.label_TCPorUDP1.Size = new Size(122, 16);
        this.label_TCPorUDP1.TabIndex = 75;
        this.label_TCPorUDP1.Text = "Choice of protocol";
        this.label_TCPorUDP1.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label_Protocol1
        // 
        this.label_Protocol1.AccessibleDescription = "Protocol";
        this.label_Protocol1.AutoSize = true;
        this.label_Protocol1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Protocol1.Location = new Point(322, 13);
        this.label_Protocol1.Name = "label_Protocol1";
        this.label_Protocol1.Size = new Size(48, 14);
        this.label_Protocol1.TabIndex = 128;
        this.label_Protocol1.Text = "Protocol";
        this.label_Protocol1.TextAlign = ContentAlignment.MiddleCenter;

        // 
        // label_HH1
        // 
        this.label_HH1.AccessibleDescription = "";
        this.label_HH1.AutoSize = true;
        this.label_HH1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_HH1.Location = new Point(300, 55);
        this.label_HH1.Name = "label_HH1";
        this.label_HH1.Size = new Size(48, 14);
        this.label_HH1.TabIndex = 126;
        this.label_HH1.Text = "(0 ... 24)";
        // 
        // label_MM1
        // 
        this.label_MM1.AccessibleDescription = "";
        this.label_MM1.AutoSize = true;
        this.label_MM1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_MM1.Location = new Point(303, 80);
        this.label_MM1.Name = "label_MM1";
        this.label_MM1.Size = new Size(48, 14);
        this.label_MM1.TabIndex = 125;
        this.label_MM1.Text = "(0 ... 59)";
        // 
        // label_Minutes1
        // 
        this.label_Minutes1.AccessibleDescription = "Minutes";
        this.label_Minutes1.AutoSize = true;
        this.label_Minutes1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Minutes1.Location = new Point(212, 80);
        this.label_Minutes1.Name = "label_Minutes1";
        this.label_Minutes1.Size = new Size(44, 14);
        this.label_Minutes1.TabIndex = 124;
        this.label_Minutes1.Text = "Minutes";
        // 
        // label_Hours1
        // 
        this.label_Hours1.AccessibleDescription = "Hours";
        this.label_Hours1.AutoSize = true;
        this.label_Hours1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Hours1.Location = new Point(221, 55);
        this.label_Hours1.Name = "label_Hours1";
        this.label_Hours1.Size = new Size(34, 14);
        this.label_Hours1.TabIndex = 123;
        this.label_Hours1.Text = "Hours";
        // 
        // label_TestPeriod1
        // 
        this.label_TestPeriod1.AccessibleDescription = "Period of transmission of test";
        this.label_TestPeriod1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_TestPeriod1.Location = new Point(181, 14);
        this.label_TestPeriod1.Name = "label_TestPeriod1";
        this.label_TestPeriod1.Size = new Size(107, 34);
        this.label_TestPeriod1.TabIndex = 122;
        this.label_TestPeriod1.Text = "Period of transmission of test";
        this.label_TestPeriod1.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // textBox_Minute1
        // 
        this.textBox_Minute1.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_Minute1.Location = new Point(264, 76);
        this.textBox_Minute1.Name = "textBox_Minute1";
        this.textBox_Minute1.Size = new Size(33, 22);
        this.textBox_Minute1.TabIndex = 76;
        this.textBox_Minute1.Text = "10";
        this.textBox_Minute1.TextAlign = HorizontalAlignment.Center;
        this.textBox_Minute1.MouseLeave += new EventHandler(this.textBox_Minute1_MouseLeave);
        // 
        // label_IP1
        // 
        this.label_IP1.AccessibleDescription = "Ip address";
        this.label_IP1.AccessibleName = "IP-Address";
        this.label_IP1.AutoSize = true;
        this.label_IP1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_IP1.ForeColor = Color.Black;
        this.label_IP1.Location = new Point(20, 19);
        this.label_IP1.Name = "label_IP1";
        this.label_IP1.Size = new Size(57, 14);
        this.label_IP1.TabIndex = 85;
        this.label_IP1.Text = "IP-Address";
        // 
        // textBox_Hour1
        // 
        this.textBox_Hour1.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_Hour1.Location = new Point(261, 51);
        this.textBox_Hour1.Name = "textBox_Hour1";
        this.textBox_Hour1.Size = new Size(33, 22);
        this.textBox_Hour1.TabIndex = 82;
        this.textBox_Hour1.Text = "0";
        this.textBox_Hour1.TextAlign = HorizontalAlignment.Center;
        this.textBox_Hour1.MouseLeave += new EventHandler(this.textBox_Hour1_MouseLeave);
        // 
        // textBox_ObjectNum1
        // 
        this.textBox_ObjectNum1.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_ObjectNum1.Location = new Point(416, 26);
        this.textBox_ObjectNum1.Name = "textBox_ObjectNum1";
        this.textBox_ObjectNum1.Size = new Size(62, 26);
        this.textBox_ObjectNum1.TabIndex = 74;
        this.textBox_ObjectNum1.Text = "1234";
        this.textBox_ObjectNum1.TextAlign = HorizontalAlignment.Center;
        this.textBox_ObjectNum1.TextChanged += new EventHandler(this.textBox_ObjectNum1_TextChanged);
        // 
        // label_ObjectNum1
        // 
        this.label_ObjectNum1.AccessibleDescription = "Number of object";
        this.label_ObjectNum1.AutoSize = true;
        this.label_ObjectNum1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_ObjectNum1.Location = new Point(390, 13);
        this.label_ObjectNum1.Name = "label_ObjectNum1";
        this.label_ObjectNum1.Size = new Size(87, 14);
        this.label_ObjectNum1.TabIndex = 33;
        this.label_ObjectNum1.Text = "Number of object";
        // 
        // textBox_Port1
        // 
        this.textBox_Port1.AccessibleDescription = "Port of server";
        this.textBox_Port1.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_Port1.Location = new Point(106, 36);
        this.textBox_Port1.Name = "textBox_Port1";
        this.textBox_Port1.Size = new Size(69, 22);
        this.textBox_Port1.TabIndex = 83;
        this.textBox_Port1.Text = "7789";
        this.textBox_Port1.TextAlign = HorizontalAlignment.Center;
        this.textBox_Port1.MouseLeave += new EventHandler(this.textBox_Port1_MouseLeave);
        // 
        // textBox_IP1
        // 
        this.textBox_IP1.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_IP1.Location = new Point(6, 36);
        this.textBox_IP1.Name = "textBox_IP1";
        this.textBox_IP1.Size = new Size(94, 22);
        this.textBox_IP1.TabIndex = 81;
        this.textBox_IP1.Text = "10.2.2.10";
        this.textBox_IP1.TextAlign = HorizontalAlignment.Center;
        this.textBox_IP1.MouseLeave += new EventHandler(this.textBox_IP1_MouseLeave);
        // 
        // label_Port1
        // 
        this.label_Port1.AccessibleDescription = "Port of server";
        this.label_Port1.AutoSize = true;
        this.label_Port1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Port1.Location = new Point(103, 18);
        this.label_Port1.Name = "label_Port1";
        this.label_Port1.Size = new Size(72, 14);
        this.label_Port1.TabIndex = 74;
        this.label_Port1.Text = "Port of server";
        // 
        // label_UDP1
        // 
        this.label_UDP1.AutoSize = true;
        this.label_UDP1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_UDP1.Location = new Point(147, 19);
        this.label_UDP1.Name = "label_UDP1";
        this.label_UDP1.Size = new Size(30, 14);
        this.label_UDP1.TabIndex = 27;
        this.label_UDP1.Text = "UDP";
        // 
        // checkBox_TCPorUDP1
        // 
        this.checkBox_TCPorUDP1.AutoSize = true;
        this.checkBox_TCPorUDP1.CheckAlign = ContentAlignment.MiddleRight;
        this.checkBox_TCPorUDP1.Checked = true;
        this.checkBox_TCPorUDP1.CheckState = CheckState.Checked;
        this.checkBox_TCPorUDP1.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.checkBox_TCPorUDP1.ImageAlign = ContentAlignment.MiddleLeft;
        this.checkBox_TCPorUDP1.Location = new Point(126, 80);
        this.checkBox_TCPorUDP1.Name = "checkBox_TCPorUDP1";
        this.checkBox_TCPorUDP1.Size = new Size(58, 21);
        this.checkBox_TCPorUDP1.TabIndex = 74;
        this.checkBox_TCPorUDP1.Text = "UDP";
        this.checkBox_TCPorUDP1.TextAlign = ContentAlignment.MiddleCenter;
        this.checkBox_TCPorUDP1.UseVisualStyleBackColor = true;
        this.checkBox_TCPorUDP1.CheckedChanged += new EventHandler(this.checkBox_TCPorUDP1_CheckedChanged);
        // 
        // label_EthernetOrGPRS1
        // 
        this.label_EthernetOrGPRS1.AccessibleDescription = "Choice of environment of transmission";
        this.label_EthernetOrGPRS1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_EthernetOrGPRS1.Location = new Point(580, 220);
        this.label_EthernetOrGPRS1.Name = "label_EthernetOrGPRS1";
        this.label_EthernetOrGPRS1.Size = new Size(125, 30);
        this.label_EthernetOrGPRS1.TabIndex = 121;
        this.label_EthernetOrGPRS1.Text = "Choice of environment of transmissiont";
        this.label_EthernetOrGPRS1.TextAlign = ContentAlignment.MiddleCenter;
        this.label_EthernetOrGPRS1.Visible = false;
        // 
        // checkBox_EthernetOrGPRS1
        // 
        this.checkBox_EthernetOrGPRS1.AutoSize = true;
        this.checkBox_EthernetOrGPRS1.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.checkBox_EthernetOrGPRS1.ImageAlign = ContentAlignment.MiddleLeft;
        this.checkBox_EthernetOrGPRS1.Location = new Point(639, 112);
        this.checkBox_EthernetOrGPRS1.Name = "checkBox_EthernetOrGPRS1";
        this.checkBox_EthernetOrGPRS1.Size = new Size(66, 21);
        this.checkBox_EthernetOrGPRS1.TabIndex = 120;
        this.checkBox_EthernetOrGPRS1.Text = "GPRS";
        this.checkBox_EthernetOrGPRS1.TextAlign = ContentAlignment.MiddleCenter;
        this.checkBox_EthernetOrGPRS1.UseVisualStyleBackColor = true;
        this.checkBox_EthernetOrGPRS1.Visible = false;
        this.checkBox_EthernetOrGPRS1.CheckedChanged += new EventHandler(this.checkBox_EthernetOrGPRS1_CheckedChanged);
        // 
        // label_Client1
        // 
        this.label_Client1.AccessibleDescription = "Local port";
        this.label_Client1.AutoSize = true;
        this.label_Client1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Client1.Location = new Point(580, 254);
        this.label_Client1.Name = "label_Client1";
        this.label_Client1.Size = new Size(56, 14);
        this.label_Client1.TabIndex = 84;
        this.label_Client1.Text = "Local port";
        this.label_Client1.Visible = false;
        // 
        // textBox_ClientPort1
        // 
        this.textBox_ClientPort1.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_ClientPort1.Location = new Point(498, 69);
        this.textBox_ClientPort1.Name = "textBox_ClientPort1";
        this.textBox_ClientPort1.Size = new Size(66, 22);
        this.textBox_ClientPort1.TabIndex = 83;
        this.textBox_ClientPort1.Text = "3035";
        this.textBox_ClientPort1.TextAlign = HorizontalAlignment.Center;
        this.textBox_ClientPort1.Visible = false;
        this.textBox_ClientPort1.MouseLeave += new EventHandler(this.textBox_ClientPort1_MouseLeave);
        // 
        // toolTip1
        // 
        this.toolTip1.IsBalloon = true;
        this.toolTip1.OwnerDraw = true;
        this.toolTip1.ShowAlways = true;
        this.toolTip1.StripAmpersands = true;
        this.toolTip1.ToolTipIcon = ToolTipIcon.Info;
        //
        // comboBox_Port
        // 
        this.comboBox_Port.AccessibleName = "numshleifaModule";
        this.comboBox_Port.AccessibleRole = AccessibleRole.Dialog;
        this.comboBox_Port.Anchor =
            AnchorStyles.Top |
            AnchorStyles.Right;
        this.comboBox_Port.BackColor = SystemColors.Window;
        this.comboBox_Port.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.comboBox_Port.FormattingEnabled = true;
        this.comboBox_Port.Location = new Point(60, 19);
        this.comboBox_Port.Name = "comboBox_Port";
        this.comboBox_Port.Size = new Size(72, 21);
        this.comboBox_Port.TabIndex = 121;
        this.toolTip1.SetToolTip(this.comboBox_Port, "СОМ порт");
        this.comboBox_Port.SelectedIndexChanged += new EventHandler(this.comboBox_Port_SelectedIndexChanged);
        // 
        // comboBox_BaundRate
        // 
        this.comboBox_BaundRate.AccessibleName = "numshleifaModule";
        this.comboBox_BaundRate.AccessibleRole = AccessibleRole.Dialog;
        this.comboBox_BaundRate.Anchor =
            AnchorStyles.Top |
            AnchorStyles.Right;
        this.comboBox_BaundRate.AutoCompleteCustomSource.AddRange(new[]
        {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200",
        });
        this.comboBox_BaundRate.BackColor = SystemColors.Window;
        this.comboBox_BaundRate.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.comboBox_BaundRate.FormattingEnabled = true;
        this.comboBox_BaundRate.Items.AddRange(new object[]
        {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200",
        });
        this.comboBox_BaundRate.Location = new Point(60, 42);
        this.comboBox_BaundRate.Name = "comboBox_BaundRate";
        this.comboBox_BaundRate.Size = new Size(75, 21);
        this.comboBox_BaundRate.TabIndex = 121;
        this.toolTip1.SetToolTip(this.comboBox_BaundRate, "Скорость");
        this.comboBox_BaundRate.SelectedIndexChanged += new EventHandler(this.comboBox_BaundRate_SelectedIndexChanged);
        // 
        // checkBox_Parallel_Transmition
        // 
        this.checkBox_Parallel_Transmition.AccessibleDescription = "Parallel transmission";
        this.checkBox_Parallel_Transmition.AutoSize = true;
        this.checkBox_Parallel_Transmition.Checked = true;
        this.checkBox_Parallel_Transmition.CheckState = CheckState.Checked;
        this.checkBox_Parallel_Transmition.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.checkBox_Parallel_Transmition.ImageAlign = ContentAlignment.MiddleLeft;
        this.checkBox_Parallel_Transmition.Location = new Point(4, 76);
        this.checkBox_Parallel_Transmition.Name = "checkBox_Parallel_Transmition";
        this.checkBox_Parallel_Transmition.Size = new Size(163, 21);
        this.checkBox_Parallel_Transmition.TabIndex = 121;
        this.checkBox_Parallel_Transmition.Text = "Parallel transmission";
        this.checkBox_Parallel_Transmition.TextAlign = ContentAlignment.MiddleCenter;
        this.toolTip1.SetToolTip(this.checkBox_Parallel_Transmition, "Parallel transmission");
        this.checkBox_Parallel_Transmition.UseVisualStyleBackColor = true;
        this.checkBox_Parallel_Transmition.CheckedChanged +=
            new EventHandler(this.checkBox_Parallel_Transmition_CheckedChanged);
        // 
        // checkBox_SMS1
        // 
        this.checkBox_SMS1.AccessibleDescription = "Send SMS";
        this.checkBox_SMS1.AutoSize = true;
        this.checkBox_SMS1.Location = new Point(214, 61);
        this.checkBox_SMS1.Name = "checkBox_SMS1";
        this.checkBox_SMS1.Size = new Size(86, 19);
        this.checkBox_SMS1.TabIndex = 124;
        this.checkBox_SMS1.Text = "Not to send";
        this.toolTip1.SetToolTip(this.checkBox_SMS1, "Send SMS");
        this.checkBox_SMS1.UseVisualStyleBackColor = true;
        this.checkBox_SMS1.CheckedChanged += new EventHandler(this.checkBox_SMS1_CheckedChanged);
        // 
        // checkBox_SMS2
        // 
        this.checkBox_SMS2.AccessibleDescription = "Send SMS";
        this.checkBox_SMS2.AutoSize = true;
        this.checkBox_SMS2.Location = new Point(214, 86);
        this.checkBox_SMS2.Name = "checkBox_SMS2";
        this.checkBox_SMS2.Size = new Size(86, 19);
        this.checkBox_SMS2.TabIndex = 127;
        this.checkBox_SMS2.Text = "Not to send";
        this.toolTip1.SetToolTip(this.checkBox_SMS2, "Send SMS");
        this.checkBox_SMS2.UseVisualStyleBackColor = true;
        this.checkBox_SMS2.CheckedChanged += new EventHandler(this.checkBox_SMS2_CheckedChanged);
        // 
        // textBox_IP
        // 
        this.textBox_IP.AccessibleDescription = "Ip address";
        this.textBox_IP.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_IP.Location = new Point(67, 15);
        this.textBox_IP.Name = "textBox_IP";
        this.textBox_IP.Size = new Size(88, 20);
        this.textBox_IP.TabIndex = 130;
        this.textBox_IP.Text = "10.2.2.181";
        this.textBox_IP.TextAlign = HorizontalAlignment.Center;
        this.toolTip1.SetToolTip(this.textBox_IP, "Ip address");
        this.textBox_IP.MouseLeave += new EventHandler(this.textBox_IP_MouseLeave);
        // 
        // textBox_Gateway
        // 
        this.textBox_Gateway.AccessibleDescription = "Gateway";
        this.textBox_Gateway.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_Gateway.Location = new Point(67, 37);
        this.textBox_Gateway.Name = "textBox_Gateway";
        this.textBox_Gateway.Size = new Size(88, 20);
        this.textBox_Gateway.TabIndex = 131;
        this.textBox_Gateway.Text = "10.2.2.1";
        this.textBox_Gateway.TextAlign = HorizontalAlignment.Center;
        this.toolTip1.SetToolTip(this.textBox_Gateway, "Gateway");
        this.textBox_Gateway.MouseLeave += new EventHandler(this.textBox_Gateway_MouseLeave);
        // 
        // textBox_Mask
        // 
        this.textBox_Mask.AccessibleDescription = "";
        this.textBox_Mask.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_Mask.Location = new Point(67, 60);
        this.textBox_Mask.Name = "textBox_Mask";
        this.textBox_Mask.Size = new Size(88, 20);
        this.textBox_Mask.TabIndex = 132;
        this.textBox_Mask.Text = "255.255.255.0";
        this.textBox_Mask.TextAlign = HorizontalAlignment.Center;
        this.toolTip1.SetToolTip(this.textBox_Mask, "Subnet Mask");
        this.textBox_Mask.MouseLeave += new EventHandler(this.textBox_Mask_MouseLeave);
        // 
        // textBox_MAC
        // 
        this.textBox_MAC.AccessibleDescription = "MAC address";
        this.textBox_MAC.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_MAC.Location = new Point(174, 57);
        this.textBox_MAC.Name = "textBox_MAC";
        this.textBox_MAC.Size = new Size(120, 20);
        this.textBox_MAC.TabIndex = 132;
        this.textBox_MAC.Text = "00:04:A3:03:46:A4";
        this.textBox_MAC.TextAlign = HorizontalAlignment.Center;
        this.toolTip1.SetToolTip(this.textBox_MAC, "MAC address");
        this.textBox_MAC.MouseLeave += new EventHandler(this.textBox_MAC_MouseLeave);
        // 
        // textBox_Port
        // 
        this.textBox_Port.AccessibleDescription = "Socket Port";
        this.textBox_Port.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_Port.Location = new Point(619, 42);
        this.textBox_Port.Name = "textBox_Port";
        this.textBox_Port.Size = new Size(48, 20);
        this.textBox_Port.TabIndex = 134;
        this.textBox_Port.Text = "9760";
        this.textBox_Port.TextAlign = HorizontalAlignment.Center;
        this.toolTip1.SetToolTip(this.textBox_Port, "Socket Port");
        this.textBox_Port.Visible = false;
        this.textBox_Port.MouseLeave += new EventHandler(this.textBox_Port_MouseLeave);
        // 
        // label_Socket
        // 
        this.label_Socket.AccessibleDescription = "Socket";
        this.label_Socket.AccessibleName = "";
        this.label_Socket.AutoSize = true;
        this.label_Socket.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Socket.ForeColor = Color.Black;
        this.label_Socket.Location = new Point(118, -11);
        this.label_Socket.Name = "label_Socket";
        this.label_Socket.Size = new Size(38, 14);
        this.label_Socket.TabIndex = 136;
        this.label_Socket.Text = "Socket";
        this.toolTip1.SetToolTip(this.label_Socket, "Socket");
        this.label_Socket.Visible = false;
        // 
        // textBox_ObjectName
        // 
        this.textBox_ObjectName.AccessibleDescription = "Object Name";
        this.textBox_ObjectName.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_ObjectName.Location = new Point(76, 11);
        this.textBox_ObjectName.MaxLength = 15;
        this.textBox_ObjectName.Name = "textBox_ObjectName";
        this.textBox_ObjectName.Size = new Size(92, 20);
        this.textBox_ObjectName.TabIndex = 137;
        this.textBox_ObjectName.Text = "Object Name";
        this.textBox_ObjectName.TextAlign = HorizontalAlignment.Center;
        this.toolTip1.SetToolTip(this.textBox_ObjectName, "Object Name");
        this.textBox_ObjectName.MouseLeave += new EventHandler(this.textBox_ObjectName_MouseLeave);
        // 
        // textBox_formatNumber
        // 
        this.textBox_formatNumber.AccessibleDescription = "Format of telephone number";
        this.textBox_formatNumber.AllowDrop = true;
        this.textBox_formatNumber.Cursor = Cursors.No;
        this.textBox_formatNumber.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_formatNumber.Location = new Point(150, 33);
        this.textBox_formatNumber.Name = "textBox_formatNumber";
        this.textBox_formatNumber.ReadOnly = true;
        this.textBox_formatNumber.Size = new Size(127, 22);
        this.textBox_formatNumber.TabIndex = 137;
        this.textBox_formatNumber.Text = "+380XXXXXXXXX";
        this.textBox_formatNumber.TextAlign = HorizontalAlignment.Center;
        this.toolTip1.SetToolTip(this.textBox_formatNumber, "Format of telephone number");
        // 
        // button1
        // 
        this.button1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.button1.Location = new Point(570, 68);
        this.button1.Name = "button1";
        this.button1.Size = new Size(52, 23);
        this.button1.TabIndex = 122;
        this.button1.Text = "No";
        this.toolTip1.SetToolTip(this.button1, "TK Present");
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Visible = false;
        this.button1.Click += new EventHandler(this.button1_Click);
        // 
        // deviceAddresscomboBox
        // 
        this.deviceAddresscomboBox.AccessibleDescription = "Address TK";
        this.deviceAddresscomboBox.AccessibleName = "numshleifaModule";
        this.deviceAddresscomboBox.AccessibleRole = AccessibleRole.Dialog;
        this.deviceAddresscomboBox.Anchor =
            AnchorStyles.Top |
            AnchorStyles.Right;
        this.deviceAddresscomboBox.BackColor = SystemColors.Window;
        this.deviceAddresscomboBox.Font = new Font("Times New Roman", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.deviceAddresscomboBox.FormattingEnabled = true;
        this.deviceAddresscomboBox.Location = new Point(97, 65);
        this.deviceAddresscomboBox.Name = "deviceAddresscomboBox";
        this.deviceAddresscomboBox.Size = new Size(38, 23);
        this.deviceAddresscomboBox.TabIndex = 137;
        this.deviceAddresscomboBox.Text = " ";
        this.toolTip1.SetToolTip(this.deviceAddresscomboBox, "Address TK");
        this.deviceAddresscomboBox.SelectedIndexChanged += new EventHandler(this.deviceAddresscomboBox_SelectedIndexChanged);
        // 
        // label_address_TK
        // 
        this.label_address_TK.AccessibleDescription = "Address CIE";
        this.label_address_TK.AutoSize = true;
        this.label_address_TK.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_address_TK.Location = new Point(6, 69);
        this.label_address_TK.Name = "label_address_TK";
        this.label_address_TK.Size = new Size(63, 14);
        this.label_address_TK.TabIndex = 136;
        this.label_address_TK.Text = "Address CIE";
        this.label_address_TK.TextAlign = ContentAlignment.MiddleCenter;
        this.toolTip1.SetToolTip(this.label_address_TK, "Address CIE");
        // 
        // groupBox2
        // 
        this.groupBox2.AccessibleDescription = "COM Port";
        this.groupBox2.Controls.Add(this.label_address_TK);
        this.groupBox2.Controls.Add(this.deviceAddresscomboBox);
        this.groupBox2.Controls.Add(this.comboBox_BaundRate);
        this.groupBox2.Controls.Add(this.comboBox_Port);
        this.groupBox2.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.groupBox2.Location = new Point(348, 0);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new Size(139, 97);
        this.groupBox2.TabIndex = 120;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "COM Port";
        // 
        // groupBox_PCN2
        // 
        this.groupBox_PCN2.AccessibleDescription = "Secondary fire alarm receiving station";
        this.groupBox_PCN2.Controls.Add(this.label_CC2);
        this.groupBox_PCN2.Controls.Add(this.label_AP2);
        this.groupBox_PCN2.Controls.Add(this.comboBox_Protocol2);
        this.groupBox_PCN2.Controls.Add(this.checkBox_EnASC2);
        this.groupBox_PCN2.Controls.Add(this.textBox_AP2);
        this.groupBox_PCN2.Controls.Add(this.label_TCPorUDP2);
        this.groupBox_PCN2.Controls.Add(this.label_Protocol2);
        this.groupBox_PCN2.Controls.Add(this.label5);
        this.groupBox_PCN2.Controls.Add(this.label6);
        this.groupBox_PCN2.Controls.Add(this.label_Minutes2);
        this.groupBox_PCN2.Controls.Add(this.label_Hours2);
        this.groupBox_PCN2.Controls.Add(this.label_TestPeriod2);
        this.groupBox_PCN2.Controls.Add(this.textBox_Minute2);
        this.groupBox_PCN2.Controls.Add(this.label_IP2);
        this.groupBox_PCN2.Controls.Add(this.textBox_Hour2);
        this.groupBox_PCN2.Controls.Add(this.textBox_ObjectNum2);
        this.groupBox_PCN2.Controls.Add(this.label_ObjectNum2);
        this.groupBox_PCN2.Controls.Add(this.textBox_Port2);
        this.groupBox_PCN2.Controls.Add(this.textBox_IP2);
        this.groupBox_PCN2.Controls.Add(this.label_Port2);
        this.groupBox_PCN2.Controls.Add(this.label15);
        this.groupBox_PCN2.Controls.Add(this.checkBox_TCPorUDP2);
        this.groupBox_PCN2.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.groupBox_PCN2.Location = new Point(3, 214);
        this.groupBox_PCN2.Name = "groupBox_PCN2";
        this.groupBox_PCN2.Size = new Size(484, 105);
        this.groupBox_PCN2.TabIndex = 122;
        this.groupBox_PCN2.TabStop = false;
        this.groupBox_PCN2.Text = "Secondary fire alarm receiving station";
        // 
        // label_CC2
        // 
        this.label_CC2.AccessibleDescription = "Control of confirmation";
        this.label_CC2.AutoSize = true;
        this.label_CC2.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_CC2.Location = new Point(360, 60);
        this.label_CC2.Name = "label_CC2";
        this.label_CC2.Size = new Size(120, 14);
        this.label_CC2.TabIndex = 127;
        this.label_CC2.Text = "Control of confirmation";
        this.label_CC2.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label_AP2
        // 
        this.label_AP2.AccessibleDescription = "Access point";
        this.label_AP2.AutoSize = true;
        this.label_AP2.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_AP2.Location = new Point(11, 61);
        this.label_AP2.Name = "label_AP2";
        this.label_AP2.Size = new Size(66, 14);
        this.label_AP2.TabIndex = 130;
        this.label_AP2.Text = "Access point";
        this.label_AP2.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // comboBox_Protocol2
        // 
        this.comboBox_Protocol2.AccessibleName = "numshleifaModule";
        this.comboBox_Protocol2.AccessibleRole = AccessibleRole.Dialog;
        this.comboBox_Protocol2.Anchor =
            AnchorStyles.Top |
            AnchorStyles.Right;
        this.comboBox_Protocol2.BackColor = SystemColors.Window;
        this.comboBox_Protocol2.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.comboBox_Protocol2.FormattingEnabled = true;
        this.comboBox_Protocol2.Location = new Point(291, 33);
        this.comboBox_Protocol2.Name = "comboBox_Protocol2";
        this.comboBox_Protocol2.Size = new Size(107, 22);
        this.comboBox_Protocol2.TabIndex = 120;
        this.comboBox_Protocol2.SelectedIndexChanged += new EventHandler(this.comboBox_Protocol2_SelectedIndexChanged);
        // 
        // checkBox_EnASC2
        // 
        this.checkBox_EnASC2.AccessibleDescription = "ACK";
        this.checkBox_EnASC2.AutoSize = true;
        this.checkBox_EnASC2.Checked = true;
        this.checkBox_EnASC2.CheckState = CheckState.Checked;
        this.checkBox_EnASC2.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.checkBox_EnASC2.Location = new Point(375, 84);
        this.checkBox_EnASC2.Name = "checkBox_EnASC2";
        this.checkBox_EnASC2.Size = new Size(49, 18);
        this.checkBox_EnASC2.TabIndex = 34;
        this.checkBox_EnASC2.Text = "ACK";
        this.checkBox_EnASC2.UseVisualStyleBackColor = true;
        this.checkBox_EnASC2.CheckedChanged += new EventHandler(this.checkBox_EnASC2_CheckedChanged);
        // 
        // textBox_AP2
        // 
        this.textBox_AP2.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_AP2.Location = new Point(1, 80);
        this.textBox_AP2.Name = "textBox_AP2";
        this.textBox_AP2.Size = new Size(115, 22);
        this.textBox_AP2.TabIndex = 129;
        this.textBox_AP2.Text = "internet";
        this.textBox_AP2.TextAlign = HorizontalAlignment.Center;
        this.textBox_AP2.MouseLeave += new EventHandler(this.textBox_AP2_MouseLeave);
        // 
        // label_TCPorUDP2
        // 
        this.label_TCPorUDP2.AccessibleDescription = "Choice of protocol";
        this.label_TCPorUDP2.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_TCPorUDP2.Location = new Point(104, 61);
        this.label_TCPorUDP2.Name = "label_TCPorUDP2";
        this.label_TCPorUDP2.Size = new Size(123, 18);
        this.label_TCPorUDP2.TabIndex = 75;
        this.label_TCPorUDP2.Text = "Choice of protocol";
        this.label_TCPorUDP2.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label_Protocol2
        // 
        this.label_Protocol2.AccessibleDescription = "Protocol";
        this.label_Protocol2.AutoSize = true;
        this.label_Protocol2.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Protocol2.Location = new Point(323, 14);
        this.label_Protocol2.Name = "label_Protocol2";
        this.label_Protocol2.Size = new Size(48, 14);
        this.label_Protocol2.TabIndex = 128;
        this.label_Protocol2.Text = "Protocol";
        this.label_Protocol2.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label5
        // 
        this.label5.AccessibleDescription = "";
        this.label5.AutoSize = true;
        this.label5.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label5.Location = new Point(301, 56);
        this.label5.Name = "label5";
        this.label5.Size = new Size(48, 14);
        this.label5.TabIndex = 126;
        this.label5.Text = "(0 ... 24)";
        // 
        // label6
        // 
        this.label6.AccessibleDescription = "";
        this.label6.AutoSize = true;
        this.label6.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label6.Location = new Point(301, 81);
        this.label6.Name = "label6";
        this.label6.Size = new Size(48, 14);
        this.label6.TabIndex = 125;
        this.label6.Text = "(0 ... 59)";
        // 
        // label_Minutes2
        // 
        this.label_Minutes2.AccessibleDescription = "Minutes";
        this.label_Minutes2.AutoSize = true;
        this.label_Minutes2.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Minutes2.Location = new Point(213, 84);
        this.label_Minutes2.Name = "label_Minutes2";
        this.label_Minutes2.Size = new Size(44, 14);
        this.label_Minutes2.TabIndex = 124;
        this.label_Minutes2.Text = "Minutes";
        // 
        // label_Hours2
        // 
        this.label_Hours2.AccessibleDescription = "Hours";
        this.label_Hours2.AutoSize = true;
        this.label_Hours2.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Hours2.Location = new Point(222, 61);
        this.label_Hours2.Name = "label_Hours2";
        this.label_Hours2.Size = new Size(34, 14);
        this.label_Hours2.TabIndex = 123;
        this.label_Hours2.Text = "Hours";
        // 
        // label_TestPeriod2
        // 
        this.label_TestPeriod2.AccessibleDescription = "Period of transmission of test";
        this.label_TestPeriod2.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_TestPeriod2.Location = new Point(182, 20);
        this.label_TestPeriod2.Name = "label_TestPeriod2";
        this.label_TestPeriod2.Size = new Size(107, 34);
        this.label_TestPeriod2.TabIndex = 122;
        this.label_TestPeriod2.Text = "Period of transmission of test";
        this.label_TestPeriod2.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // textBox_Minute2
        // 
        this.textBox_Minute2.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_Minute2.Location = new Point(262, 77);
        this.textBox_Minute2.Name = "textBox_Minute2";
        this.textBox_Minute2.Size = new Size(33, 22);
        this.textBox_Minute2.TabIndex = 76;
        this.textBox_Minute2.Text = "10";
        this.textBox_Minute2.TextAlign = HorizontalAlignment.Center;
        this.textBox_Minute2.MouseLeave += new EventHandler(this.textBox_Minute2_MouseLeave);
        // 
        // label_IP2
        // 
        this.label_IP2.AccessibleDescription = "Ip address";
        this.label_IP2.AccessibleName = "IP-Address";
        this.label_IP2.AutoSize = true;
        this.label_IP2.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_IP2.ForeColor = Color.Black;
        this.label_IP2.Location = new Point(20, 19);
        this.label_IP2.Name = "label_IP2";
        this.label_IP2.Size = new Size(57, 14);
        this.label_IP2.TabIndex = 85;
        this.label_IP2.Text = "IP-Address";
        // 
        // textBox_Hour2
        // 
        this.textBox_Hour2.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_Hour2.Location = new Point(262, 52);
        this.textBox_Hour2.Name = "textBox_Hour2";
        this.textBox_Hour2.Size = new Size(33, 22);
        this.textBox_Hour2.TabIndex = 82;
        this.textBox_Hour2.Text = "0";
        this.textBox_Hour2.TextAlign = HorizontalAlignment.Center;
        this.textBox_Hour2.MouseLeave += new EventHandler(this.textBox_Hour2_MouseLeave);
        // 
        // textBox_ObjectNum2
        // 
        this.textBox_ObjectNum2.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_ObjectNum2.Location = new Point(417, 33);
        this.textBox_ObjectNum2.Name = "textBox_ObjectNum2";
        this.textBox_ObjectNum2.Size = new Size(62, 26);
        this.textBox_ObjectNum2.TabIndex = 74;
        this.textBox_ObjectNum2.Text = "1234";
        this.textBox_ObjectNum2.TextAlign = HorizontalAlignment.Center;
        this.textBox_ObjectNum2.TextChanged += new EventHandler(this.textBox_ObjectNum2_TextChanged);
        // 
        // label_ObjectNum2
        // 
        this.label_ObjectNum2.AccessibleDescription = "Number of object";
        this.label_ObjectNum2.AutoSize = true;
        this.label_ObjectNum2.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_ObjectNum2.Location = new Point(390, 16);
        this.label_ObjectNum2.Name = "label_ObjectNum2";
        this.label_ObjectNum2.Size = new Size(87, 14);
        this.label_ObjectNum2.TabIndex = 33;
        this.label_ObjectNum2.Text = "Number of object";
        // 
        // textBox_Port2
        // 
        this.textBox_Port2.AccessibleDescription = "Port of server";
        this.textBox_Port2.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_Port2.Location = new Point(106, 36);
        this.textBox_Port2.Name = "textBox_Port2";
        this.textBox_Port2.Size = new Size(69, 22);
        this.textBox_Port2.TabIndex = 83;
        this.textBox_Port2.Text = "7789";
        this.textBox_Port2.TextAlign = HorizontalAlignment.Center;
        this.textBox_Port2.MouseLeave += new EventHandler(this.textBox_Port2_MouseLeave);
        // 
        // textBox_IP2
        // 
        this.textBox_IP2.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_IP2.Location = new Point(6, 36);
        this.textBox_IP2.Name = "textBox_IP2";
        this.textBox_IP2.Size = new Size(94, 22);
        this.textBox_IP2.TabIndex = 81;
        this.textBox_IP2.Text = "10.2.2.10";
        this.textBox_IP2.TextAlign = HorizontalAlignment.Center;
        this.textBox_IP2.MouseLeave += new EventHandler(this.textBox_IP2_MouseLeave);
        // 
        // label_Port2
        // 
        this.label_Port2.AccessibleDescription = "Port of server";
        this.label_Port2.AutoSize = true;
        this.label_Port2.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Port2.Location = new Point(103, 18);
        this.label_Port2.Name = "label_Port2";
        this.label_Port2.Size = new Size(72, 14);
        this.label_Port2.TabIndex = 74;
        this.label_Port2.Text = "Port of server";
        // 
        // label15
        // 
        this.label15.AutoSize = true;
        this.label15.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label15.Location = new Point(147, 19);
        this.label15.Name = "label15";
        this.label15.Size = new Size(30, 14);
        this.label15.TabIndex = 27;
        this.label15.Text = "UDP";
        // 
        // checkBox_TCPorUDP2
        // 
        this.checkBox_TCPorUDP2.AutoSize = true;
        this.checkBox_TCPorUDP2.CheckAlign = ContentAlignment.MiddleRight;
        this.checkBox_TCPorUDP2.Checked = true;
        this.checkBox_TCPorUDP2.CheckState = CheckState.Checked;
        this.checkBox_TCPorUDP2.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.checkBox_TCPorUDP2.ImageAlign = ContentAlignment.MiddleLeft;
        this.checkBox_TCPorUDP2.Location = new Point(127, 81);
        this.checkBox_TCPorUDP2.Name = "checkBox_TCPorUDP2";
        this.checkBox_TCPorUDP2.Size = new Size(58, 21);
        this.checkBox_TCPorUDP2.TabIndex = 74;
        this.checkBox_TCPorUDP2.Text = "UDP";
        this.checkBox_TCPorUDP2.TextAlign = ContentAlignment.MiddleCenter;
        this.checkBox_TCPorUDP2.UseVisualStyleBackColor = true;
        this.checkBox_TCPorUDP2.CheckedChanged += new EventHandler(this.checkBox_TCPorUDP2_CheckedChanged);
        // 
        // label_EthernetOrGPRS2
        // 
        this.label_EthernetOrGPRS2.AccessibleDescription = "Choice of environment of transmission";
        this.label_EthernetOrGPRS2.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_EthernetOrGPRS2.Location = new Point(600, 232);
        this.label_EthernetOrGPRS2.Name = "label_EthernetOrGPRS2";
        this.label_EthernetOrGPRS2.Size = new Size(125, 30);
        this.label_EthernetOrGPRS2.TabIndex = 121;
        this.label_EthernetOrGPRS2.Text = "Choice of environment of transmissiont";
        this.label_EthernetOrGPRS2.TextAlign = ContentAlignment.MiddleCenter;
        this.label_EthernetOrGPRS2.Visible = false;
        // 
        // checkBox_EthernetOrGPRS2
        // 
        this.checkBox_EthernetOrGPRS2.AutoSize = true;
        this.checkBox_EthernetOrGPRS2.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.checkBox_EthernetOrGPRS2.ImageAlign = ContentAlignment.MiddleLeft;
        this.checkBox_EthernetOrGPRS2.Location = new Point(619, 97);
        this.checkBox_EthernetOrGPRS2.Name = "checkBox_EthernetOrGPRS2";
        this.checkBox_EthernetOrGPRS2.Size = new Size(66, 21);
        this.checkBox_EthernetOrGPRS2.TabIndex = 120;
        this.checkBox_EthernetOrGPRS2.Text = "GPRS";
        this.checkBox_EthernetOrGPRS2.TextAlign = ContentAlignment.MiddleCenter;
        this.checkBox_EthernetOrGPRS2.UseVisualStyleBackColor = true;
        this.checkBox_EthernetOrGPRS2.Visible = false;
        this.checkBox_EthernetOrGPRS2.CheckedChanged += new EventHandler(this.checkBox_EthernetOrGPRS2_CheckedChanged);
        // 
        // label_Client2
        // 
        this.label_Client2.AccessibleDescription = "Local port";
        this.label_Client2.AutoSize = true;
        this.label_Client2.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Client2.Location = new Point(508, 220);
        this.label_Client2.Name = "label_Client2";
        this.label_Client2.Size = new Size(56, 14);
        this.label_Client2.TabIndex = 84;
        this.label_Client2.Text = "Local port";
        this.label_Client2.Visible = false;
        // 
        // textBox_ClientPort2
        // 
        this.textBox_ClientPort2.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_ClientPort2.Location = new Point(663, 37);
        this.textBox_ClientPort2.Name = "textBox_ClientPort2";
        this.textBox_ClientPort2.Size = new Size(66, 22);
        this.textBox_ClientPort2.TabIndex = 83;
        this.textBox_ClientPort2.Text = "3035";
        this.textBox_ClientPort2.TextAlign = HorizontalAlignment.Center;
        this.textBox_ClientPort2.Visible = false;
        this.textBox_ClientPort2.WordWrap = false;
        this.textBox_ClientPort2.MouseLeave += new EventHandler(this.textBox_ClientPort2_MouseLeave);
        // 
        // groupBox_SMS
        // 
        this.groupBox_SMS.AccessibleDescription = "SMS";
        this.groupBox_SMS.Controls.Add(this.label_latun);
        this.groupBox_SMS.Controls.Add(this.textBox_formatNumber);
        this.groupBox_SMS.Controls.Add(this.label_formatNumber);
        this.groupBox_SMS.Controls.Add(this.textBox_ObjectName);
        this.groupBox_SMS.Controls.Add(this.label_ObjectName);
        this.groupBox_SMS.Controls.Add(this.checkBox_SMS2);
        this.groupBox_SMS.Controls.Add(this.textBox_Fone2);
        this.groupBox_SMS.Controls.Add(this.label_Tel2);
        this.groupBox_SMS.Controls.Add(this.checkBox_SMS1);
        this.groupBox_SMS.Controls.Add(this.textBox_Fone1);
        this.groupBox_SMS.Controls.Add(this.label_Tel1);
        this.groupBox_SMS.FlatStyle = FlatStyle.System;
        this.groupBox_SMS.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
        this.groupBox_SMS.Location = new Point(3, 325);
        this.groupBox_SMS.Name = "groupBox_SMS";
        this.groupBox_SMS.Size = new Size(355, 115);
        this.groupBox_SMS.TabIndex = 123;
        this.groupBox_SMS.TabStop = false;
        this.groupBox_SMS.Text = "SMS";
        // 
        // label_latun
        // 
        this.label_latun.AccessibleDescription = "to 15 symbols of the Roman alphabet";
        this.label_latun.AutoSize = true;
        this.label_latun.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_latun.Location = new Point(168, 14);
        this.label_latun.Name = "label_latun";
        this.label_latun.Size = new Size(181, 14);
        this.label_latun.TabIndex = 138;
        this.label_latun.Text = "to 15 symbols of the Roman alphabet";
        this.label_latun.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label_formatNumber
        // 
        this.label_formatNumber.AccessibleDescription = "Format of telephone number";
        this.label_formatNumber.AutoSize = true;
        this.label_formatNumber.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_formatNumber.Location = new Point(4, 37);
        this.label_formatNumber.Name = "label_formatNumber";
        this.label_formatNumber.Size = new Size(140, 14);
        this.label_formatNumber.TabIndex = 138;
        this.label_formatNumber.Text = "Format of telephone number";
        this.label_formatNumber.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label_ObjectName
        // 
        this.label_ObjectName.AccessibleDescription = "Object Name";
        this.label_ObjectName.AutoSize = true;
        this.label_ObjectName.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_ObjectName.Location = new Point(3, 17);
        this.label_ObjectName.Name = "label_ObjectName";
        this.label_ObjectName.Size = new Size(67, 14);
        this.label_ObjectName.TabIndex = 137;
        this.label_ObjectName.Text = "Object Name";
        this.label_ObjectName.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // textBox_Fone2
        // 
        this.textBox_Fone2.AllowDrop = true;
        this.textBox_Fone2.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_Fone2.Location = new Point(92, 83);
        this.textBox_Fone2.Name = "textBox_Fone2";
        this.textBox_Fone2.Size = new Size(116, 22);
        this.textBox_Fone2.TabIndex = 126;
        this.textBox_Fone2.Text = "+380000000002";
        this.textBox_Fone2.MouseLeave += new EventHandler(this.textBox_Fone2_MouseLeave);
        // 
        // label_Tel2
        // 
        this.label_Tel2.AccessibleDescription = "Telephone 2";
        this.label_Tel2.AutoSize = true;
        this.label_Tel2.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Tel2.Location = new Point(3, 83);
        this.label_Tel2.Name = "label_Tel2";
        this.label_Tel2.Size = new Size(83, 19);
        this.label_Tel2.TabIndex = 125;
        this.label_Tel2.Text = "Telephone 2";
        // 
        // textBox_Fone1
        // 
        this.textBox_Fone1.AllowDrop = true;
        this.textBox_Fone1.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.textBox_Fone1.Location = new Point(92, 55);
        this.textBox_Fone1.Name = "textBox_Fone1";
        this.textBox_Fone1.Size = new Size(116, 22);
        this.textBox_Fone1.TabIndex = 124;
        this.textBox_Fone1.Text = "+380000000001";
        this.textBox_Fone1.MouseLeave += new EventHandler(this.textBox_Fone1_MouseLeave);
        // 
        // label_Tel1
        // 
        this.label_Tel1.AccessibleDescription = "Telephone 1";
        this.label_Tel1.AutoSize = true;
        this.label_Tel1.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Tel1.Location = new Point(3, 55);
        this.label_Tel1.Name = "label_Tel1";
        this.label_Tel1.Size = new Size(83, 19);
        this.label_Tel1.TabIndex = 124;
        this.label_Tel1.Text = "Telephone 1";
        // 
        // openFileDialog1
        // 
        this.openFileDialog1.FileName = "openFileDialog1";
        // 
        // label_TEST
        // 
        this.label_TEST.AutoSize = true;
        this.label_TEST.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.label_TEST.Location = new Point(508, 44);
        this.label_TEST.Name = "label_TEST";
        this.label_TEST.Size = new Size(48, 19);
        this.label_TEST.TabIndex = 124;
        this.label_TEST.Text = "TEST";
        this.label_TEST.TextAlign = ContentAlignment.TopRight;
        this.label_TEST.Visible = false;
        // 
        // button_Test
        // 
        this.button_Test.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.button_Test.Location = new Point(498, 232);
        this.button_Test.Name = "button_Test";
        this.button_Test.Size = new Size(55, 23);
        this.button_Test.TabIndex = 125;
        this.button_Test.Text = "Write";
        this.button_Test.UseVisualStyleBackColor = true;
        this.button_Test.Visible = false;
        this.button_Test.Click += new EventHandler(this.button_Test_Click);
        // 
        // button_TestRead
        // 
        this.button_TestRead.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.button_TestRead.Location = new Point(633, 69);
        this.button_TestRead.Name = "button_TestRead";
        this.button_TestRead.Size = new Size(55, 23);
        this.button_TestRead.TabIndex = 126;
        this.button_TestRead.Text = "Read";
        this.button_TestRead.UseVisualStyleBackColor = true;
        this.button_TestRead.Visible = false;
        this.button_TestRead.Click += new EventHandler(this.button_TestRead_Click);
        // 
        // progressBar1
        // 
        this.progressBar1.Location = new Point(3, 545);
        this.progressBar1.Name = "progressBar1";
        this.progressBar1.Size = new Size(737, 5);
        this.progressBar1.TabIndex = 127;
        // 
        // label_Information
        // 
        this.label_Information.AccessibleDescription = "Information";
        this.label_Information.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.label_Information.Location = new Point(370, 520);
        this.label_Information.Name = "label_Information";
        this.label_Information.Size = new Size(360, 15);
        this.label_Information.TabIndex = 128;
        this.label_Information.Text = "Information";
        this.label_Information.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // menuStrip1
        // 
        this.menuStrip1.Items.AddRange(new ToolStripItem[]
        {
            this.toolStripMenuItem_File,
            this.toolStripMenuItem_Settings,
            this.toolStripMenuItem_Help,
        });
        this.menuStrip1.Location = new Point(0, 0);
        this.menuStrip1.Name = "menuStrip1";
        this.menuStrip1.Size = new Size(744, 24);
        this.menuStrip1.TabIndex = 129;
        this.menuStrip1.Text = "menuStrip1";
        // 
        // toolStripMenuItem_File
        // 
        this.toolStripMenuItem_File.AccessibleDescription = "File";
        this.toolStripMenuItem_File.DropDownItems.AddRange(new ToolStripItem[]
        {
            this.toolStripMenuItem_Open,
            this.toolStripMenuItem_Save,
            this.toolStripMenuItem_SaveAS,
            this.toolStripSeparator1,
            this.toolStripMenuItem_Exit,
        });
        this.toolStripMenuItem_File.Name = "toolStripMenuItem_File";
        this.toolStripMenuItem_File.Size = new Size(37, 20);
        this.toolStripMenuItem_File.Text = "File";
        // 
        // toolStripMenuItem_Open
        // 
        this.toolStripMenuItem_Open.AccessibleDescription = "Open";
        this.toolStripMenuItem_Open.Image = (Image)resources.GetObject("toolStripMenuItem_Open.Image");
        this.toolStripMenuItem_Open.Name = "toolStripMenuItem_Open";
        this.toolStripMenuItem_Open.ShortcutKeys = Keys.O | Keys.Control;
        this.toolStripMenuItem_Open.Size = new Size(186, 22);
        this.toolStripMenuItem_Open.Text = "Open";
        this.toolStripMenuItem_Open.Click += new EventHandler(this.toolStripMenuItem_Open_Click);
        // 
        // toolStripMenuItem_Save
        // 
        this.toolStripMenuItem_Save.AccessibleDescription = "Save";
        this.toolStripMenuItem_Save.Image = (Image)resources.GetObject("toolStripMenuItem_Save.Image");
        this.toolStripMenuItem_Save.Name = "toolStripMenuItem_Save";
        this.toolStripMenuItem_Save.RightToLeftAutoMirrorImage = true;
        this.toolStripMenuItem_Save.ShortcutKeys = Keys.S | Keys.Control;
        this.toolStripMenuItem_Save.Size = new Size(186, 22);
        this.toolStripMenuItem_Save.Text = "Save";
        this.toolStripMenuItem_Save.Click += new EventHandler(this.toolStripMenuItem_Save_Click);
        // 
        // toolStripMenuItem_SaveAS
        // 
        this.toolStripMenuItem_SaveAS.AccessibleDescription = "Save As";
        this.toolStripMenuItem_SaveAS.Image = (Image)resources.GetObject("toolStripMenuItem_SaveAS.Image");
        this.toolStripMenuItem_SaveAS.Name = "toolStripMenuItem_SaveAS";
        this.toolStripMenuItem_SaveAS.ShortcutKeys = Keys.S | Keys.Shift | Keys.Control;
        this.toolStripMenuItem_SaveAS.Size = new Size(186, 22);
        this.toolStripMenuItem_SaveAS.Text = "Save As";
        this.toolStripMenuItem_SaveAS.Click += new EventHandler(this.toolStripMenuItem_SaveAS_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new Size(183, 6);
        // 
        // toolStripMenuItem_Exit
        // 
        this.toolStripMenuItem_Exit.AccessibleDescription = "Exit";
        this.toolStripMenuItem_Exit.Image = (Image)resources.GetObject("toolStripMenuItem_Exit.Image");
        this.toolStripMenuItem_Exit.Name = "toolStripMenuItem_Exit";
        this.toolStripMenuItem_Exit.ShortcutKeys = Keys.E | Keys.Control;
        this.toolStripMenuItem_Exit.Size = new Size(186, 22);
        this.toolStripMenuItem_Exit.Text = "Exit";
        this.toolStripMenuItem_Exit.Click += new EventHandler(this.toolStripMenuItem_Exit_Click);
        // 
        // toolStripMenuItem_Settings
        // 
        this.toolStripMenuItem_Settings.AccessibleDescription = "Settings";
        this.toolStripMenuItem_Settings.DropDownItems.AddRange(new ToolStripItem[]
        {
            this.toolStripMenuItem_Lenguage,
        });
        this.toolStripMenuItem_Settings.Name = "toolStripMenuItem_Settings";
        this.toolStripMenuItem_Settings.Size = new Size(61, 20);
        this.toolStripMenuItem_Settings.Text = "Settings";
        // 
        // toolStripMenuItem_Lenguage
        // 
        this.toolStripMenuItem_Lenguage.AccessibleDescription = "Choice of language";
        this.toolStripMenuItem_Lenguage.BackColor = Color.LightSkyBlue;
        this.toolStripMenuItem_Lenguage.DropDownItems.AddRange(new ToolStripItem[]
        {
            this.toolStripComboBox_Lenguage,
        });
        this.toolStripMenuItem_Lenguage.Image = (Image)resources.GetObject("toolStripMenuItem_Lenguage.Image");
        this.toolStripMenuItem_Lenguage.Name = "toolStripMenuItem_Lenguage";
        this.toolStripMenuItem_Lenguage.ShortcutKeys = Keys.L | Keys.Control;
        this.toolStripMenuItem_Lenguage.Size = new Size(217, 22);
        this.toolStripMenuItem_Lenguage.Text = "Choice of language";
        this.toolStripMenuItem_Lenguage.Click += new EventHandler(this.toolStripMenuItem_Lenguage_Click);
        // 
        // toolStripComboBox_Lenguage
        // 
        this.toolStripComboBox_Lenguage.DropDownStyle = ComboBoxStyle.Simple;
        this.toolStripComboBox_Lenguage.FlatStyle = FlatStyle.Standard;
        this.toolStripComboBox_Lenguage.Items.AddRange(new object[]
        {
            "English",
            "Русский",
            "Український",
        });
        this.toolStripComboBox_Lenguage.Name = "toolStripComboBox_Lenguage";
        this.toolStripComboBox_Lenguage.Size = new Size(121, 150);
        this.toolStripComboBox_Lenguage.Text = "English";
        this.toolStripComboBox_Lenguage.SelectedIndexChanged += new EventHandler(this.toolStripComboBox_Lenguage_SelectedIndexChanged);
        // 
        // toolStripMenuItem_Help
        // 
        this.toolStripMenuItem_Help.AccessibleDescription = "Help";
        this.toolStripMenuItem_Help.DropDownItems.AddRange(new ToolStripItem[]
        {
            this.toolStripMenuItem_About,
        });
        this.toolStripMenuItem_Help.Name = "toolStripMenuItem_Help";
        this.toolStripMenuItem_Help.Size = new Size(44, 20);
        this.toolStripMenuItem_Help.Text = "Help";
        // 
        // toolStripMenuItem_About
        // 
        this.toolStripMenuItem_About.AccessibleDescription = "About the program";
        this.toolStripMenuItem_About.Image = (Image)resources.GetObject("toolStripMenuItem_About.Image");
        this.toolStripMenuItem_About.Name = "toolStripMenuItem_About";
        this.toolStripMenuItem_About.ShortcutKeys = Keys.A | Keys.Control;
        this.toolStripMenuItem_About.Size = new Size(218, 22);
        this.toolStripMenuItem_About.Text = "About the program";
        this.toolStripMenuItem_About.Click += new EventHandler(this.toolStripMenuItem_About_Click);
        // 
        // groupBox_IP
        // 
        this.groupBox_IP.AccessibleDescription = "Network tuning";
        this.groupBox_IP.Controls.Add(this.textBox_MAC);
        this.groupBox_IP.Controls.Add(this.label_MAC);
        this.groupBox_IP.Controls.Add(this.label_Mask);
        this.groupBox_IP.Controls.Add(this.label_Gateway);
        this.groupBox_IP.Controls.Add(this.label_IP);
        this.groupBox_IP.Controls.Add(this.textBox_Mask);
        this.groupBox_IP.Controls.Add(this.textBox_Gateway);
        this.groupBox_IP.Controls.Add(this.label_Socket);
        this.groupBox_IP.Controls.Add(this.textBox_IP);
        this.groupBox_IP.Font = new Font("Times New Roman", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.groupBox_IP.Location = new Point(498, 133);
        this.groupBox_IP.Name = "groupBox_IP";
        this.groupBox_IP.Size = new Size(307, 84);
        this.groupBox_IP.TabIndex = 131;
        this.groupBox_IP.TabStop = false;
        this.groupBox_IP.Text = "Network tuning";
        this.groupBox_IP.Visible = false;
        // 
        // label_MAC
        // 
        this.label_MAC.AccessibleDescription = "MAC Address";
        this.label_MAC.AccessibleName = "";
        this.label_MAC.AutoSize = true;
        this.label_MAC.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_MAC.ForeColor = Color.Black;
        this.label_MAC.Location = new Point(185, 37);
        this.label_MAC.Name = "label_MAC";
        this.label_MAC.Size = new Size(69, 14);
        this.label_MAC.TabIndex = 135;
        this.label_MAC.Text = "MAC Address";
        // 
        // label_Mask
        // 
        this.label_Mask.AccessibleDescription = "Subnet Mask";
        this.label_Mask.AccessibleName = "";
        this.label_Mask.AutoSize = true;
        this.label_Mask.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Mask.ForeColor = Color.Black;
        this.label_Mask.Location = new Point(2, 63);
        this.label_Mask.Name = "label_Mask";
        this.label_Mask.Size = new Size(65, 14);
        this.label_Mask.TabIndex = 133;
        this.label_Mask.Text = "Subnet Mask";
        // 
        // label_Gateway
        // 
        this.label_Gateway.AccessibleDescription = "Gateway";
        this.label_Gateway.AccessibleName = "";
        this.label_Gateway.AutoSize = true;
        this.label_Gateway.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Gateway.ForeColor = Color.Black;
        this.label_Gateway.Location = new Point(5, 40);
        this.label_Gateway.Name = "label_Gateway";
        this.label_Gateway.Size = new Size(46, 14);
        this.label_Gateway.TabIndex = 132;
        this.label_Gateway.Text = "Gateway";
        // 
        // label_IP
        // 
        this.label_IP.AccessibleDescription = "Ip address";
        this.label_IP.AccessibleName = "";
        this.label_IP.AutoSize = true;
        this.label_IP.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_IP.ForeColor = Color.Black;
        this.label_IP.Location = new Point(5, 18);
        this.label_IP.Name = "label_IP";
        this.label_IP.Size = new Size(57, 14);
        this.label_IP.TabIndex = 131;
        this.label_IP.Text = "IP-Address";
        // 
        // label_Port
        // 
        this.label_Port.AccessibleDescription = "Port";
        this.label_Port.AccessibleName = "";
        this.label_Port.AutoSize = true;
        this.label_Port.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
        this.label_Port.ForeColor = Color.Black;
        this.label_Port.Location = new Point(580, 45);
        this.label_Port.Name = "label_Port";
        this.label_Port.Size = new Size(28, 14);
        this.label_Port.TabIndex = 134;
        this.label_Port.Text = "Port";
        this.label_Port.Visible = false;
        // 
        // comboBox_Socket
        // 
        this.comboBox_Socket.AccessibleDescription = "Socket";
        this.comboBox_Socket.AccessibleName = "";
        this.comboBox_Socket.AccessibleRole = AccessibleRole.Dialog;
        this.comboBox_Socket.Anchor =
            AnchorStyles.Top |
            AnchorStyles.Right;
        this.comboBox_Socket.BackColor = SystemColors.Window;
        this.comboBox_Socket.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.comboBox_Socket.FormattingEnabled = true;
        this.comboBox_Socket.Location = new Point(511, 103);
        this.comboBox_Socket.Name = "comboBox_Socket";
        this.comboBox_Socket.Size = new Size(92, 21);
        this.comboBox_Socket.TabIndex = 131;
        this.comboBox_Socket.Visible = false;
        this.comboBox_Socket.SelectedIndexChanged += new EventHandler(this.comboBox_Socket_SelectedIndexChanged);
        // 
        // label_Code
        // 
        this.label_Code.AccessibleDescription = "Event and recovery codes";
        this.label_Code.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.label_Code.Location = new Point(495, -2);
        this.label_Code.Name = "label_Code";
        this.label_Code.Size = new Size(234, 19);
        this.label_Code.TabIndex = 137;
        this.label_Code.Text = "Event and recovery codes";
        this.label_Code.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label_EvrntName
        // 
        this.label_EvrntName.AccessibleDescription = "Event Name";
        this.label_EvrntName.AccessibleName = "Event Name";
        this.label_EvrntName.AutoSize = true;
        this.label_EvrntName.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.label_EvrntName.Location = new Point(522, 19);
        this.label_EvrntName.Name = "label_EvrntName";
        this.label_EvrntName.Size = new Size(37, 13);
        this.label_EvrntName.TabIndex = 138;
        this.label_EvrntName.Text = "Name";
        this.label_EvrntName.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label_Event
        // 
        this.label_Event.AccessibleDescription = "Event";
        this.label_Event.AccessibleName = "Event";
        this.label_Event.AutoSize = true;
        this.label_Event.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.label_Event.Location = new Point(673, 19);
        this.label_Event.Name = "label_Event";
        this.label_Event.Size = new Size(13, 13);
        this.label_Event.TabIndex = 139;
        this.label_Event.Text = "E";
        this.label_Event.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label_Restory
        // 
        this.label_Restory.AccessibleDescription = "Restoration";
        this.label_Restory.AccessibleName = "Restory";
        this.label_Restory.AutoSize = true;
        this.label_Restory.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.label_Restory.Location = new Point(710, 17);
        this.label_Restory.Name = "label_Restory";
        this.label_Restory.Size = new Size(15, 13);
        this.label_Restory.TabIndex = 140;
        this.label_Restory.Text = "R";
        this.label_Restory.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // groupBox1
        // 
        this.groupBox1.AccessibleDescription = "Identifiers";
        this.groupBox1.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.groupBox1.Location = new Point(370, 325);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(360, 190);
        this.groupBox1.TabIndex = 141;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Identifiers";
        // 
        // groupBox3
        // 
        this.groupBox3.AccessibleDescription = "Current";
        this.groupBox3.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(204));
        this.groupBox3.Location = new Point(3, 440);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new Size(355, 100);
        this.groupBox3.TabIndex = 142;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "Current";
        // 
        // Form1
        // 
        this.AccessibleDescription = "Varta-1/8/816 Configurator";
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(744, 561);
        this.Controls.Add(this.textBox_ClientPort2);
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.label_Restory);
        this.Controls.Add(this.label_Event);
        this.Controls.Add(this.label_EvrntName);
        this.Controls.Add(this.label_Code);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.label_TEST);
        this.Controls.Add(this.label_Port);
        this.Controls.Add(this.button_TestRead);
        this.Controls.Add(this.button_Test);
        this.Controls.Add(this.groupBox_IP);
        this.Controls.Add(this.comboBox_Socket);
        this.Controls.Add(this.textBox_Port);
        this.Controls.Add(this.label_Information);
        this.Controls.Add(this.progressBar1);
        this.Controls.Add(this.groupBox_SMS);
        this.Controls.Add(this.checkBox_EthernetOrGPRS2);
        this.Controls.Add(this.label_EthernetOrGPRS2);
        this.Controls.Add(this.checkBox_EthernetOrGPRS1);
        this.Controls.Add(this.label_Client2);
        this.Controls.Add(this.label_Client1);
        this.Controls.Add(this.label_EthernetOrGPRS1);
        this.Controls.Add(this.groupBox_PCN2);
        this.Controls.Add(this.checkBox_Parallel_Transmition);
        this.Controls.Add(this.textBox_ClientPort1);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.groupBox_PCN1);
        this.Controls.Add(this.My_toolStrip);
        this.Controls.Add(this.menuStrip1);
        this.Controls.Add(this.groupBox1);
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.MainMenuStrip = this.menuStrip1;
        this.Name = "Form1";
        this.RightToLeftLayout = true;
        this.Text = "Varta-1/8/816 Configurator";
        this.Load += new EventHandler(this.Form1_Load);
        this.My_toolStrip.ResumeLayout(false);
        this.My_toolStrip.PerformLayout();
        this.groupBox_PCN1.ResumeLayout(false);
        this.groupBox_PCN1.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupBox_PCN2.ResumeLayout(false);
        this.groupBox_PCN2.PerformLayout();
        this.groupBox_SMS.ResumeLayout(false);
        this.groupBox_SMS.PerformLayout();
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.groupBox_IP.ResumeLayout(false);
        this.groupBox_IP.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
