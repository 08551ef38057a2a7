/*
 * Sets up the configurator's main window: the constructor creates the fixed event-code,
 * restore-code and identifier text boxes, and Form1_Load then runs startup in a set order. That
 * order is work folder, OS name, serial ports, dictionary file, configuration files, the label
 * grids, and finally the first translation pass. Every visible caption is looked up in the
 * in-memory Dictionary array. Its semicolon-separated lines hold a key first and one column per
 * language, selected by the shared index il. Language changes, serial port and baud rate picks,
 * and exit all act on the same shared form fields and serialPort1.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Reflection;
using System.Security.Permissions;


namespace TK_2_Configurator
{
    public partial class Form1 : Form
    {

//-Globals-------------------------------------------------------------------------------
        public string fileNameDictionary = "Dictionary.ini";
        /// <summary>
        /// Sub-folder created under baseDir by BuildWorkDirectory; its full path ends up in
        /// pathConf.
        /// </summary>
        public string MyFolderConf = "Configurations";        
        public string MyFolderWin7 = @"SCB Quamemex\Varta-Configuration";
        public string fileNameConfiguration = "Pcnconfig.cfg";
        public string fileNameTKConfiguration = "Configuration_Varta816.ini";
        /// <summary>
        /// Starts true and is set to false only by GetOSName when it sees an NT kernel with major
        /// version 6.
        /// </summary>
        public bool winxp = true;
        /// <summary>
        /// Fifteen event-code boxes created in the constructor, one per row of CONFIGIE/IE;
        /// BuildEvent later fills their text from IE.
        /// </summary>
        private TextBox[] EventCode = new TextBox[15];
        /// <summary>
        /// Restore-code boxes, paired row for row with EventCode and filled from IR.
        /// </summary>
        private TextBox[] EventRCode = new TextBox[15];
        /// <summary>
        /// Sixteen identifier boxes laid out in two columns of eight, filled from IL by
        /// BuildIdentificat.
        /// </summary>
        private TextBox[] Identificat = new TextBox[16];
        /// <summary>
        /// Protocol names in combo-box order, so a selected index 0..3 picks the matching entry
        /// here.
        /// </summary>
        private string[] Protocols = { "Contact ID", "GPRS SUR-GARD", "SOS Access V3", "GPRS SOS 112" };
        /// <summary>
        /// Culture names matched against the system culture in Form1_Load; the matched position
        /// becomes the language index, which is later clamped to 0..2.
        /// </summary>
        private string[]  Culture = { "en-US", "ru-RU", "uk-UA", "ro-RO", "it-IT", "de-DE", "fr-FR", "mn-MN", "pl-PL" };
        /// <summary>
        /// Flag images indexed by the same language index; only entries 0..2 are reached, because
        /// both language handlers and Form1_Load clamp to that range.
        /// </summary>
        public string[] FileNameFlag = { "USA.PNG", "Russian.PNG", "Ukraine.PNG", "Moldova.PNG", "Romania.PNG", "Poland.PNG", "Italy.PNG", "Germany.PNG", "France.PNG", "Mongolia.PNG" };
        /// <summary>
        /// Device address; the selection handler below sets it to 1 or 20.
        /// </summary>
        int AdrDevice = 1;
        /// <summary>
        /// Labels are created afresh in BuildEvent, so these slots stay null until it runs;
        /// ChoiceLenguage only touches them once EnLanguage is set.
        /// </summary>
        private Label[] Event_Name = new Label[15];
        private Label[] Current_Name = new Label[16];
        private Label[] Identificat_Name = new Label[16];
        private TextBox[] Current_Code = new TextBox[16];
        /// <summary>
        /// Accepted dictionary lines collected while reading the file, then copied into the
        /// Dictionary array.
        /// </summary>
        private List<string> LisDictionary = new List<string>();
        private int delayReadFlow = 100;
        /// <summary>
        /// Row counts match the label and box arrays: 15 for IE/IR rows, 16 for CR/IL rows. In the
        /// 10-column tables, column 9 holds the dictionary key used as the row's display name.
        /// </summary>
        public string[,] CONFIGTK = new string[33, 9];
        public string[,] CONFIGIE = new string[15, 10];
        public string[,] CONFIGIR = new string[15, 10];
        public string[,] CONFIGCR = new string[16, 10];
        public string[,] CONFIGIL = new string[16, 10];
        /// <summary>
        /// Its row count, together with that of SERIAL, sets the progress bar range in Form1_Load:
        /// 33 + 4 + 1 = 38.
        /// </summary>
        public string[,] TK = new string[33, 2];
        public string[] IE = new string[15];
        public string[] IR = new string[15];
        public string[] CR = new string[16];
        public string[] IL = new string[16];
        public string[,] CONFIGSERIAL = new string[4, 9];
        public string[,] SERIAL = new string[4, 2];
        public string[,] CONFIGNET = new string[7, 9];
        public string[,] NET = new string[7, 2];
//----------------------------------------------------------------------------------------
        public Form1()
        {
            // Designer controls must exist before anything below adds controls or reads combo
            // boxes.
            InitializeComponent();
            patternIP = @"^([01]?\d\d?|2[0-4]\d|25[0-5])\." + @"([01]?\d\d?|2[0-4]\d|25[0-5])\." + @"([01]?\d\d?|2[0-4]\d|25[0-5])\." + @"([01]?\d\d?|2[0-4]\d|25[0-5])$";
            Assembly _assembly = Assembly.GetEntryAssembly();
            // All data files (dictionary, flags, configuration) are resolved against the folder
            // holding the entry executable, not the current directory.
            baseDir = Path.GetDirectoryName(_assembly.Location);
            path = baseDir;

            for (int i = 0; i < EventCode.Length; i++)
            {
                EventCode[i] = new TextBox();
                EventCode[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;
                if (i < EventCode.Length)
                {
                    // One box per row, 20 pixels apart from y = 30; the last one, i = 14, lands at
                    // y = 310.
                    EventCode[i].SetBounds(660, 30 + (i * 20), 30, 25);
                }
                this.Controls.Add(EventCode[i]);
                // The MouseLeave handler is shared by all fifteen boxes, so it has to work out
                // which box raised it from the sender.
                EventCode[i].MouseLeave += new System.EventHandler(textBox_EventCode_MouseLeave);
            }

            for (int i = 0; i < EventRCode.Length; i++)
            {
                EventRCode[i] = new TextBox();
                EventRCode[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;
                if (i < EventRCode.Length)
                {
                    // Same rows as EventCode, shifted 40 pixels right so each restore code sits
                    // beside its event code.
                    EventRCode[i].SetBounds(700, 30 + (i * 20), 30, 25);
                }
                this.Controls.Add(EventRCode[i]);
                EventRCode[i].MouseLeave += new System.EventHandler(textBox_EventRCode_MouseLeave);
            }

            for (int i = 0; i < Identificat.Length; i++)
            {
                Identificat[i] = new TextBox();
                Identificat[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;
                if (i < Identificat.Length & i < 8)
                {
                    // First eight identifiers go in the left column at x = 430, starting at y =
                    // 345.
                    Identificat[i].SetBounds(430, 345 + (i * 20), 120, 25);
                }
                if (i < Identificat.Length & i >= 8)
                {
                    // Indices 8..15 restart the row count in a second column at x = 610; for
                    // example, i = 9 gives y = 345 + 20 = 365.
                    Identificat[i].SetBounds(610, 345 + ((i-8) * 20), 120, 25);
                }
                this.Controls.Add(Identificat[i]);
                Identificat[i].MouseLeave += new System.EventHandler(textBox_Identificat_MouseLeave);
            }
        }

        /// <summary>
        /// Creates the event-name labels and fills the event and restore boxes. It depends on the
        /// constructor having created EventCode/EventRCode and on CONFIGIE, IE and IR already
        /// holding loaded data. Each call adds fifteen new labels to Controls.
        /// </summary>
        private void BuildEvent(int index)
        {
            // Stores the language column shared with FindDictionaryString and ChoiceLenguage.
            il = index;
            float size = 10; 
            Font MyFont;
            FontFamily family = FontFamily.GenericSansSerif;
            MyFont = new Font(family, size, FontStyle.Bold);

            for (int i = 0; i < Event_Name.Length; i++)
            {
                Event_Name[i] = new Label();
                Event_Name[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;
                if (i < Event_Name.Length)
                {
                    Event_Name[i].SetBounds(490, 30 + (i * 20), 170, 25);
                }
                this.Controls.Add(Event_Name[i]);

                // Column 9 of the event table is the dictionary key; FindDictionaryString turns it
                // into the caption for language il, or returns the key itself if no line matches.
                string MyName = CONFIGIE[i, 9];
                Event_Name[i].Text = FindDictionaryString(MyName, il);
                // The labels are added after the designer controls, so BringToFront keeps them
                // from being hidden under overlapping controls.
                Event_Name[i].BringToFront();
                
                EventCode[i].Font = MyFont;
                EventCode[i].Text = IE[i];
                EventCode[i].BringToFront();
                
                EventRCode[i].Font = MyFont;
                EventRCode[i].Text = IR[i];
                EventRCode[i].BringToFront();
            }
        }

        /// <summary>
        /// Builds sixteen loop labels and their code boxes in a four-by-four grid. Labels and boxes
        /// are both created here, unlike the event boxes made in the constructor.
        /// </summary>
        private void BuildCurrent(int index)
        {
            il = index;
            float size = 10;
            FontFamily family = FontFamily.GenericSansSerif;
            Font MyFont = new Font(family, size, FontStyle.Bold);

            for (int i = 0; i < Current_Name.Length; i++)
            {
                Current_Name[i] = new Label();
                Current_Name[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;
                if (i < Current_Name.Length && i < 4)
                {
                    // The grid runs column by column: indices 0–3 at x = 5, 4–7 at x = 90, 8–11 at
                    // x = 170, 12–15 at x = 260. For example, i = 13 sits in the fourth column,
                    // second row, at y = 480.
                    Current_Name[i].SetBounds(5, 460 + (i * 20), 60, 25);
                }
                if (i < Current_Name.Length && i >= 4 && i < 8)
                {
                    Current_Name[i].SetBounds(90, 460 + ((i-4) * 20), 60, 25);
                }
                if (i < Current_Name.Length && i >= 8 && i < 12)
                {
                    Current_Name[i].SetBounds(170, 460 + ((i-8) * 20), 60, 25);
                }
                if (i < Current_Name.Length && i >= 12)
                {
                    Current_Name[i].SetBounds(260, 460 + ((i-12) * 20), 60, 25);
                }
                this.Controls.Add(Current_Name[i]);

                string MyName = CONFIGCR[i, 9];
                Current_Name[i].Text = FindDictionaryString(MyName, il);
                Current_Name[i].BringToFront();

                Current_Code[i] = new TextBox();
                Current_Code[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;
                if (i < Current_Code.Length && i < 4)
                {
                    // Code boxes sit 4 pixels higher than their labels (456 against 460), so box
                    // and text line up, and each is placed just right of its label.
                    Current_Code[i].SetBounds(60, 456 + (i * 20), 30, 23);
                }
                if (i < Current_Code.Length && i >= 4 && i < 8)
                {
                    Current_Code[i].SetBounds(140, 456 + ((i-4) * 20), 30, 23);
                }
                if (i < Current_Code.Length && i >= 8 && i < 12)
                {
                    Current_Code[i].SetBounds(230, 456 + ((i-8) * 20), 30, 23);
                }
                if (i < Current_Code.Length && i >= 12)
                {
                    Current_Code[i].SetBounds(320, 456 + ((i-12) * 20), 30, 23);
                }
                this.Controls.Add(Current_Code[i]);

                MyName = FindDictionaryString("Loop", il); 
                // Replaces the caption set from CONFIGCR a few lines above with the translated
                // word for "Loop" plus a 1-based number, so index 2 shows as "… 3".
                Current_Name[i].Text = MyName +" "+ (i + 1).ToString();
              
                Current_Code[i].Text = CR[i];
                Current_Code[i].BringToFront();
            }
        }

        /// <summary>
        /// Creates the sixteen identifier labels next to the boxes the constructor made, using the
        /// same two-column split at index 8, and then loads each box from IL.
        /// </summary>
        private void BuildIdentificat(int index)
        {
            il = index;
            float size = 9;
            Font MyFont;
            FontFamily family = FontFamily.GenericSansSerif;
            MyFont = new Font(family, size, FontStyle.Bold);

            for (int i = 0; i < Identificat_Name.Length; i++)
            {
                Identificat_Name[i] = new Label();
                Identificat_Name[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;
                // Right alignment puts each caption flush against the identifier box to its right.
                Identificat_Name[i].TextAlign = ContentAlignment.MiddleRight;
                if (i < Identificat_Name.Length && i < 8)
                {
                    Identificat_Name[i].SetBounds(360, 345 + (i * 20), 70, 25);
                }
                if (i < Identificat_Name.Length && i >= 8)
                {
                    // The second column starts at y = 343, two pixels above the first column's
                    // 345.
                    Identificat_Name[i].SetBounds(540, 343 + ((i - 8) * 20), 70, 25);
                }
                this.Controls.Add(Identificat_Name[i]);

                string MyName = CONFIGIL[i, 9];
                Identificat_Name[i].Text = FindDictionaryString(MyName, il);
                Identificat_Name[i].BringToFront();

                Identificat[i].Font = MyFont;
                MyName = CONFIGIL[i, 9];
                Identificat[i].Text = FindDictionaryString(MyName, il);

                // Whatever was assigned just above is overwritten, so the box ends up showing
                // IL[i].
                Identificat[i].Text = IL[i];
                Identificat[i].BringToFront();
            }
        }
    //------------------------------------------------------------------------------------
        private void Form1_Load(object sender, EventArgs e)
        {
            Author = "Programmer: Melralia V. V.;";
            // Определение и создание рабочего каталога
            BuildWorkDirectory();
            // Определение и отображение имени OS + Service Pack
            WindowsName = GetOSName();
            // Определение и отображение параметров СОМ
            PreparationCOM();
            // Чтение файла с переводом 
            ReadDictionary();
            // Формирование словаря для имен на форме и в её меню
            FormationDictionaryFormIndex();
            // Ask user name Windows
            userNameWin = Environment.UserName;
            // Ask computer name
            compName = Environment.MachineName;
            // Выбор языка в соответствии с региональными настройками Windows
            Lenguage = InputLanguage.CurrentInputLanguage.Culture.ToString();
            OSVersion = Environment.OSVersion.ToString();
            MyCultureInfo = System.Globalization.CultureInfo.CurrentCulture.Name;
            // Finds the position of the system culture name in Culture. The loop only stops early
            // once index is above 0, and a culture that is not listed leaves index at 0.
            int index = 0;
            for (int i = 0; i < Culture.Length; i++)
            {
                if (index > 0)
                {
                    break;
                }
                if (MyCultureInfo == Culture[i])
                {
                    index = i;
                }
            }
            // Only the first three languages (columns 0..2) are supported; any later match, such
            // as de-DE at position 5, falls back to 0.
            if (index > 2)
            {
                index = 0;
            }
            il = index;
            LenguageForm = index;
            // Setting the index can raise toolStripComboBox_Lenguage_SelectedIndexChanged, which
            // calls ChoiceLenguage before the label grids exist; EnLanguage is still unset at that
            // point, so the grid loops there are skipped.
            toolStripComboBox_Lenguage.SelectedIndex = index;
            string FileName = Path.Combine(path, FileNameFlag[index]);
            // Image.FromFile throws if the flag file is missing from the executable folder, which
            // would abort the rest of the load.
            toolStripMenuItem_Lenguage.Image = Image.FromFile(FileName);

            comboBox_Protocol1.Items.Clear();
            for (int i = 0; i < Protocols.Length; i++)
            {
                comboBox_Protocol1.Items.Add(Protocols[i]);
            }
            comboBox_Protocol1.SelectedIndex = 0;
            numprotocol1 = 0;

            comboBox_Socket.Items.Clear();
            comboBox_Socket.Items.Add(FindDictionaryString("Client", il));
            comboBox_Socket.Items.Add(FindDictionaryString("Server", il));
            comboBox_Socket.SelectedIndex = 0;

            label_Information.Text = FindDictionaryString("Loading of a configuration", il) + ".";
            label_Information.BackColor = Color.LightGreen;
            //Чтение файла конфигурации
            LoadFileConfiguration();

            progressBar1.Minimum = 0;
            // One step per TK row, one per SERIAL row, plus one, giving 38.
            progressBar1.Maximum = TK.GetLength(0) + SERIAL.GetLength(0) + 1;

            comboBox_Protocol2.Items.Clear();
            for (int i = 0; i < Protocols.Length; i++)
            {
                comboBox_Protocol2.Items.Add(Protocols[i]);
            }
            comboBox_Protocol2.SelectedIndex = 0;
            numprotocol2 = 0;

            deviceAddresscomboBox.Items.Clear();
            deviceAddresscomboBox.Items.Add("1");
            // Setting the index raises deviceAddresscomboBox_SelectedIndexChanged, which sets
            // AdrDevice to 20 for index 0; the next line puts it back to 1.
            deviceAddresscomboBox.SelectedIndex = 0;
            AdrDevice = 1;

            BuildEvent(index);
            //Чтение файла PcnConfig.cfg

            string FileNamePCN = path + "\\" + fileNameConfiguration;
            ReadConfigPCN(FileNamePCN);
            // Both grids are built only after ReadConfigPCN, because they read CR, IL and the
            // CONFIGCR/CONFIGIL name columns.
            BuildCurrent(index);
            BuildIdentificat(index);
            // From here on ChoiceLenguage also rewrites the event, loop and identifier captions;
            // the flag must stay false until all three Build methods have created those labels.
            EnLanguage = true;
            //Отображение интерфейса на языке, загруженом из файла Словарь
            ChoiceLenguage(index);            
        }
              
        /// <summary>
        /// Index 1 selects address 1; every other index, including 0 and -1 (no selection), selects
        /// 20.
        /// </summary>
        private void deviceAddresscomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = deviceAddresscomboBox.SelectedIndex;
            if (index == 1)
            {
                AdrDevice = 1;
            }
            else
            {
                AdrDevice = 20;
            }
        }
        /// <summary>
        /// Sets pathConf to the configuration sub-folder under the executable's folder and creates
        /// it if it is missing. A creation failure is shown to the user, and pathConf keeps the
        /// path anyway.
        /// </summary>
        private void BuildWorkDirectory()
        {            
            pathConf = baseDir + "\\" + MyFolderConf;
            // Проверяем существование
            if (!Directory.Exists(pathConf))
            {
                // Пытаемся создать папку.
                try
                {
                    Directory.CreateDirectory(pathConf);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Returns the translation of MyName in column index. It scans the Dictionary lines, takes
        /// the first line whose first field equals MyName ignoring case and has at least index + 1
        /// fields, and returns that field. With no match it returns MyName unchanged. For example,
        /// with a line "Client;Client;Klient" and index 2, it returns "Klient".
        /// </summary>
        private string FindDictionaryString(string MyName, int index)
        {
            string DictionaryString="";
            // A null key returns the placeholder without scanning, because the loop exits on its
            // first check once DictionaryString is no longer empty.
            if (MyName == null)
            {
                DictionaryString = "???????";
            }
            for (int i = 0; i < Dictionary.Length; i++)
            {
                if (DictionaryString != "")
                {
                    break;
                }
                string[] s1;
                // RemoveEmptyEntries drops empty fields, so a line with an empty translation
                // shifts later columns left by one position.
                s1 = Dictionary[i].Split( new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
                // Lines too short to hold the requested column are skipped entirely, even if their
                // key matches, so the search moves on to later lines.
                if (index < s1.Length)
                {
                    for (int j = 0; j < s1.Length; j++)
                    {
                        // Only field 0 is compared; the inner loop repeats the same test once per
                        // field and does not change the result.
                        if (s1[0].ToLower() == MyName.ToLower())
                        {
                            DictionaryString = s1[index];
                        }
                    }
                }
            }
            if (DictionaryString == "")
            {
                // Falling back to the key means untranslated captions show the key text itself;
                // for language 0 the key is usually the English wording.
                DictionaryString = MyName;
            }
            return DictionaryString;
        }
        /// <summary>
        /// Builds a display string of the form "name, service pack, version", with the name chosen
        /// from the platform and the major/minor version numbers. Platforms and versions not listed
        /// give "Unknown".
        /// </summary>
        private string GetOSName()
        {
            OperatingSystem OS = Environment.OSVersion;
            string name = "Unknown";
            switch (OS.Platform)
            {
                case PlatformID.Win32Windows:
                    {
                        switch (OS.Version.Minor)
                        {
                            case 0:
                                name = "Windows 95"; break;
                            case 10:
                                name = "Windows 98"; break;
                            case 90:
                                name = "Windows ME"; break;
                        }
                        break;
                    }
                case PlatformID.Win32NT:
                    {
                        switch (OS.Version.Major)
                        {
                            case 3:
                                name = "Windws NT 3.51"; break;
                            case 4:
                                name = "Windows NT 4"; break;
                            case 5:
                                {
                                    if (OS.Version.Minor == 0)
                                        name = "Windows 2000";
                                    else if (OS.Version.Minor == 1)
                                        name = "Windows XP";
                                    else if (OS.Version.Minor == 2)
                                        name = "Windows Server 2003";
                                    break;
                                }
                            case 6:
                                {
                                    winxp = false;
                                    // Major version 6 covers several releases by minor number:
                                    // minor 1 gives "Windows 7" and minor 2 gives "Windows 8"
                                    // through the +6 offset.
                                    if (OS.Version.Minor == 0) name = "Windows Vista"; else name = "Windows " + (OS.Version.Minor + 6).ToString();  
                                    break;
                                }
                                }
                        break;
                    }
            }
            return name + ", " + OS.ServicePack.ToString() + ", " + OS.Version.ToString();
        }

        /// <summary>
        /// Re-applies the language chosen in the combo box; indexes outside 0..2, including -1 when
        /// nothing is selected, fall back to 0.
        /// </summary>
        private void toolStripMenuItem_Lenguage_Click(object sender, EventArgs e)
        {
            int index = toolStripComboBox_Lenguage.SelectedIndex;
            if (index < 0 | index > 2)
            {
                index = 0;
            }
            string FileName = Path.Combine(path, FileNameFlag[index]);
            // The previous flag is disposed only after the new image has been assigned, so the
            // menu item never refers to a disposed image.
            Image OldFlag = toolStripMenuItem_Lenguage.Image;
            toolStripMenuItem_Lenguage.Image = Image.FromFile(FileName);
            if (OldFlag != null) OldFlag.Dispose();
            ChoiceLenguage(index);
        }

        /// <summary>
        /// Does the same work as the menu click handler, so picking a language applies it at once.
        /// </summary>
        private void toolStripComboBox_Lenguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = toolStripComboBox_Lenguage.SelectedIndex;
            if (index < 0 | index > 2)
            {
                index = 0;
            }
            string FileName = Path.Combine(path, FileNameFlag[index]);
            Image OldFlag = toolStripMenuItem_Lenguage.Image;
            toolStripMenuItem_Lenguage.Image = Image.FromFile(FileName);
            if (OldFlag != null) OldFlag.Dispose();
            ChoiceLenguage(index);
        }

        /// <summary>
        /// Re-captions the form by using each control's AccessibleDescription as the dictionary
        /// key, so a control whose description is empty or unmatched keeps its key text. The enable
        /// check boxes are also recoloured green or red from their state. With EnLanguage set, it
        /// then rewrites the generated grid labels.
        /// </summary>
        private void ChoiceLenguage(int index)
        {
            //0 - En; 1 - Ru; 2 - Ua
            il = index;
            toolStripMenuItem_File.Text = FindDictionaryString(toolStripMenuItem_File.AccessibleDescription, il);
            toolStripMenuItem_Open.Text = FindDictionaryString(toolStripMenuItem_Open.AccessibleDescription, il);
            toolStripMenuItem_Save.Text = FindDictionaryString(toolStripMenuItem_Save.AccessibleDescription, il);
            toolStripMenuItem_SaveAS.Text = FindDictionaryString(toolStripMenuItem_SaveAS.AccessibleDescription, il);
            toolStripMenuItem_Exit.Text = FindDictionaryString(toolStripMenuItem_Exit.AccessibleDescription, il);
            toolStripMenuItem_Settings.Text = FindDictionaryString(toolStripMenuItem_Settings.AccessibleDescription, il);
            toolStripMenuItem_Lenguage.Text = FindDictionaryString(toolStripMenuItem_Lenguage.AccessibleDescription, il);
            toolStripMenuItem_Help.Text = FindDictionaryString(toolStripMenuItem_Help.AccessibleDescription, il);
            toolStripMenuItem_About.Text = FindDictionaryString(toolStripMenuItem_About.AccessibleDescription, il);
            this.Text = FindDictionaryString(this.AccessibleDescription, il);
            toolStripButton_Close.Text = FindDictionaryString(toolStripButton_Close.AccessibleDescription, il);
            toolStripButton_ReadFileConfiguration.Text = FindDictionaryString(toolStripButton_ReadFileConfiguration.AccessibleDescription, il);
            toolStripButton_Save.Text = FindDictionaryString(toolStripButton_Save.AccessibleDescription, il);
            toolStripButton_SaveAS.Text = FindDictionaryString(toolStripButton_SaveAS.AccessibleDescription, il);
            toolStripButton_Load_Configuration.Text = FindDictionaryString(toolStripButton_Load_Configuration.AccessibleDescription, il);
            toolStripButton_WriteConfiguration.Text = FindDictionaryString(toolStripButton_WriteConfiguration.AccessibleDescription, il);

            groupBox1.Text = FindDictionaryString(groupBox1.AccessibleDescription, il);
            groupBox3.Text = FindDictionaryString(groupBox3.AccessibleDescription, il);
            groupBox_PCN1.Text = FindDictionaryString(groupBox_PCN1.AccessibleDescription, il);
            checkBox_EnASC1.Text = FindDictionaryString(checkBox_EnASC1.AccessibleDescription, il);
            label_ObjectName.Text = FindDictionaryString(label_ObjectName.AccessibleDescription, il);
            label_IP1.Text = FindDictionaryString(label_IP1.AccessibleDescription, il);
            label_Port1.Text = FindDictionaryString(label_Port1.AccessibleDescription, il);
            label_Client1.Text = FindDictionaryString(label_Client1.AccessibleDescription, il);
            label_TCPorUDP1.Text = FindDictionaryString(label_TCPorUDP1.AccessibleDescription, il);
            label_TestPeriod1.Text = FindDictionaryString(label_TestPeriod1.AccessibleDescription, il);
            label_Protocol1.Text = FindDictionaryString(label_Protocol1.AccessibleDescription, il);
            label_ObjectNum1.Text = FindDictionaryString(label_ObjectNum1.AccessibleDescription, il);
            label_Port1.Text = FindDictionaryString(label_Port1.AccessibleDescription, il);
            label_CC1.Text = FindDictionaryString(label_CC1.AccessibleDescription, il);
            label_AP1.Text = FindDictionaryString(label_AP1.AccessibleDescription, il);
            label_EthernetOrGPRS1.Text = FindDictionaryString(label_EthernetOrGPRS1.AccessibleDescription, il);
            label_Hours1.Text = FindDictionaryString(label_Hours1.AccessibleDescription, il);
            label_Minutes1.Text = FindDictionaryString(label_Minutes1.AccessibleDescription, il);

            label_Information.Text = FindDictionaryString(label_Information.AccessibleDescription, il);
            label_Code.Text = FindDictionaryString(label_Code.AccessibleDescription, il);
            label_EvrntName.Text = FindDictionaryString(label_EvrntName.AccessibleDescription, il);
            
            toolTip1.SetToolTip(label_Event, FindDictionaryString(label_Event.AccessibleDescription, il));
            toolTip1.SetToolTip(label_Restory, FindDictionaryString(label_Restory.AccessibleDescription, il));
            
            // The colour follows the current checked state and is refreshed on every language
            // change.
            if (checkBox_EnASC1.Checked)
                {
                checkBox_EnASC1.BackColor = System.Drawing.Color.LightGreen;
            }
            else
                {
                checkBox_EnASC1.BackColor = System.Drawing.Color.Red;
            }

            groupBox_PCN2.Text = FindDictionaryString(groupBox_PCN2.AccessibleDescription, il);
            checkBox_EnASC2.Text = FindDictionaryString(checkBox_EnASC2.AccessibleDescription, il);
            label_IP2.Text = FindDictionaryString(label_IP2.AccessibleDescription, il);
            label_Port2.Text = FindDictionaryString(label_Port2.AccessibleDescription, il);
            label_Client2.Text = FindDictionaryString(label_Client2.AccessibleDescription, il); 
            label_TCPorUDP2.Text = FindDictionaryString(label_TCPorUDP2.AccessibleDescription, il);
            label_TestPeriod2.Text = FindDictionaryString(label_TestPeriod2.AccessibleDescription, il);
            label_Protocol2.Text = FindDictionaryString(label_Protocol2.AccessibleDescription, il);
            label_ObjectNum2.Text = FindDictionaryString(label_ObjectNum2.AccessibleDescription, il);
            label_Port2.Text = FindDictionaryString(label_Port2.AccessibleDescription, il);
            label_CC2.Text = FindDictionaryString(label_CC2.AccessibleDescription, il);
            label_AP2.Text = FindDictionaryString(label_AP2.AccessibleDescription, il);
            label_EthernetOrGPRS2.Text = FindDictionaryString(label_EthernetOrGPRS2.AccessibleDescription, il);
            label_Hours2.Text = FindDictionaryString(label_Hours2.AccessibleDescription, il);
            label_Minutes2.Text = FindDictionaryString(label_Minutes2.AccessibleDescription, il);

            if (checkBox_EnASC2.Checked)
                {
                checkBox_EnASC2.BackColor = System.Drawing.Color.LightGreen;
            }
            else
                {
                checkBox_EnASC2.BackColor = System.Drawing.Color.Red;
            }

            groupBox_IP.Text = FindDictionaryString(groupBox_IP.AccessibleDescription, il);
            label_IP.Text = FindDictionaryString(label_IP.AccessibleDescription, il);
            label_Gateway.Text = FindDictionaryString(label_Gateway.AccessibleDescription, il);
            label_Mask.Text = FindDictionaryString(label_Mask.AccessibleDescription, il);
            label_Port.Text = FindDictionaryString(label_Port.AccessibleDescription, il);
            label_MAC.Text = FindDictionaryString(label_MAC.AccessibleDescription, il);
            label_Socket.Text = FindDictionaryString(label_Socket.AccessibleDescription, il);
            checkBox_Parallel_Transmition.Text = FindDictionaryString(checkBox_Parallel_Transmition.AccessibleDescription, il);
            groupBox2.Text = FindDictionaryString(groupBox2.AccessibleDescription, il);
            groupBox_SMS.Text = FindDictionaryString(groupBox_SMS.AccessibleDescription, il);
            label_Tel1.Text = FindDictionaryString(label_Tel1.AccessibleDescription, il);
            label_Tel2.Text = FindDictionaryString(label_Tel2.AccessibleDescription, il);
            label_latun.Text = FindDictionaryString(label_latun.AccessibleDescription, il);
            label_address_TK.Text = FindDictionaryString(label_address_TK.AccessibleDescription, il);
            label_formatNumber.Text = FindDictionaryString(label_formatNumber.AccessibleDescription, il);

            // The SMS check boxes get their text from their checked state ("To send" / "Not to
            // send") rather than from AccessibleDescription.
            if (checkBox_SMS1.Checked)
            {
                checkBox_SMS1.Text = FindDictionaryString("To send", il);
            }
            else
            {
                checkBox_SMS1.Text = FindDictionaryString("Not to send", il);
            }
            if (checkBox_SMS2.Checked)
            {
                checkBox_SMS2.Text = FindDictionaryString("To send", il);
            }
            else
            {
                checkBox_SMS2.Text = FindDictionaryString("Not to send", il);
            }

            toolTip1.SetToolTip(textBox_ObjectName, FindDictionaryString(textBox_ObjectName.AccessibleDescription, il));
            toolTip1.SetToolTip(textBox_formatNumber, FindDictionaryString(textBox_formatNumber.AccessibleDescription, il));
           
            toolTip1.SetToolTip(checkBox_SMS1, FindDictionaryString(checkBox_SMS1.AccessibleDescription, il));
            toolTip1.SetToolTip(checkBox_SMS2, FindDictionaryString(checkBox_SMS2.AccessibleDescription, il));
            toolTip1.SetToolTip(deviceAddresscomboBox, FindDictionaryString(deviceAddresscomboBox.AccessibleDescription, il));
            toolTip1.SetToolTip(label_address_TK, FindDictionaryString(label_address_TK.AccessibleDescription, il));

//Изменение названий событий
            if (EnLanguage)
            {
                // Event labels keep their per-row names from column 9 of CONFIGIE; a null name
                // leaves the label's current text as it is.
                for (int i = 0; i < Event_Name.Length; i++)
                {
                    string MyName = "";
                    try
                    {
                        MyName = CONFIGIE[i, 9];
                    }
                    catch
                    {
                        MyName = "";
                    }
                    if (MyName != null)
                    {
                        Event_Name[i].Text = FindDictionaryString(MyName, il);
                    }
                }

                //Изменение названий токовых шлейфов CR
                for (int i = 0; i < Current_Name.Length; i++)
                {
                    string MyName = "";
                    try
                    {
                        MyName = CONFIGCR[i, 9];
                    }
                    catch
                    {
                        MyName = "Loop";
                    }
                    // The value read from CONFIGCR is replaced immediately, so every loop label
                    // becomes the translated "Loop" plus its 1-based number.
                    MyName = FindDictionaryString("Loop", il);
                    if (MyName != null)
                    {
                        Current_Name[i].Text = MyName + " " + (i + 1).ToString();
                    }
                }
                //Изменение названий времени выдержки шлейфов сигнализации IL
                for (int i = 0; i < Identificat_Name.Length; i++)
                {
                    string MyName = "";
                    try
                    {
                        MyName = CONFIGIL[i, 9];
                    }
                    catch
                    {
                        MyName = "";
                    }
                    // As with the loop labels, the CONFIGIL name is discarded. After a language
                    // change the identifier labels read "Loop 1" to "Loop 16" instead of the names
                    // BuildIdentificat gave them.
                    MyName = FindDictionaryString("Loop", il);
                    if (MyName != null)
                    {
                        Identificat_Name[i].Text = MyName + " " + (i + 1).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a translation by line position instead of by key; Tag is the line index stored
        /// by FormationDictionaryFormIndex. Returns "???????" when Tag is past the last line or the
        /// line has no column index.
        /// </summary>
        private string SelectDictionaryString(int Tag, int index)
        {
            string DictionaryString = "???????";
            if (Tag < Dictionary.Length)
            {
                string[] s1;
                s1 = Dictionary[Tag].Split( new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (s1.Length > index)
                {
                    DictionaryString = s1[index];
                }
            }
            return DictionaryString;
        }
        /// <summary>
        /// Records, in each control's Tag, the Dictionary line whose fields contain its current
        /// designer text. Because of this it must run after ReadDictionary and before any caption
        /// is translated.
        /// </summary>
        private void FormationDictionaryFormIndex( )
        {
            this.Tag = FindDictionaryIndex(this.Text);
            toolStripButton_Close.Tag = FindDictionaryIndex(toolStripButton_Close.Text);
            toolStripButton_ReadFileConfiguration.Tag = FindDictionaryIndex(toolStripButton_ReadFileConfiguration.Text);
            toolStripButton_Save.Tag = FindDictionaryIndex(toolStripButton_Save.Text);
            toolStripButton_SaveAS.Tag = FindDictionaryIndex(toolStripButton_SaveAS.Text);
            toolStripButton_Load_Configuration.Tag = FindDictionaryIndex(toolStripButton_Load_Configuration.Text);
            toolStripButton_WriteConfiguration.Tag = FindDictionaryIndex(toolStripButton_WriteConfiguration.Text);
        }
        /// <summary>
        /// Returns the position of the first Dictionary line having at least two fields, any of
        /// which equals MyName ignoring case, or -1 when none match. Unlike FindDictionaryString,
        /// it matches a translation column as well as the key.
        /// </summary>
        private int FindDictionaryIndex(string MyName)
        {
            int MyIndex = -1;
            for (int i = 0; i < Dictionary.Length; i++ )
            {
                if ( MyIndex >= 0)
                {
                    break;
                }
                string[] s1;
                s1 = Dictionary[i].Split( new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (s1.Length > 1)
                {
                    for (int j = 0; j < s1.Length; j++)
                    {
                        if (s1[j].ToLower() == MyName.ToLower())
                        {
                            MyIndex = i;
                        }
                    }
                }

            }
            return MyIndex;
        }

        private void ReadDictionary()
        {
            // Reads the file as Windows-1251 (Cyrillic) text, so the dictionary must be saved in
            // that code page for the translations to decode correctly.
            string FileNameDictionary = path + "\\" + fileNameDictionary;
            string line = "";
            LisDictionary.Clear();
            if (File.Exists(FileNameDictionary))
            {
                StreamReader read = new StreamReader(FileNameDictionary, Encoding.GetEncoding(1251));
                line = "";
                // Reading stops at end of file or after the line whose first field, trimmed and
                // lower-cased, equals "#end dictionary". The line is overwritten below with
                // that normalised field just for this test.
                while ((line != null) && ( line != "#end dictionary"))
                {
                    line = read.ReadLine();
                    // Blank lines and lines made only of semicolons are ignored.
                    if (!string.IsNullOrEmpty(line) && line.Trim(';') != "")
                    {
                        string[] s1;
                        s1 = line.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
                        // s1[0] cannot be empty here because empty entries were removed, so
                        // Substring(0, 1) has a character to take.
                        string firstChar = s1[0].Substring(0, 1);
                        // A kept line needs a key and at least one translation and must not start
                        // with '#'; the raw line is stored and split again at lookup time.
                        if ((s1.Length > 1) && (firstChar != "#" ))
                        {
                            string key = s1[0].Trim();
                            if (key != "")
                            { 
                            LisDictionary.Add(line);
                            }
                        }
                        line = s1[0].Trim().ToLower();
                    }
                }
                read.Close();
                try
                {
                    // Dictionary is replaced only after the whole file has been read, so a lookup
                    // never sees a partial table.
                    Dictionary = LisDictionary.ToArray();
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                }
            }
            else
            {
                // Without the file, Dictionary holds one placeholder line, so lookups find no key
                // and return the key text itself.
                line = "?????????????????????????";
                LisDictionary.Add(line);
                try
                {
                    Dictionary = LisDictionary.ToArray();
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                }
            }
        }
        //---------------------------------------------------------
        private void PreparationCOM()
        {
            // Metod: Get all COM ports installed in the system ---
            allPorts = System.IO.Ports.SerialPort.GetPortNames();
            kol_vo_portov = allPorts.Length;

            comboBox_Port.Items.Clear();
            comboBox_Port.Items.AddRange(allPorts);// Add Port Name to ComboBox_Port

            // The default baud rate is chosen by position: the index of the last entry in
            // AutoCompleteCustomSource is applied to the Items list, so both lists are expected to
            // hold the same rates in the same order.
            comboBox_BaundRate.SelectedIndex = comboBox_BaundRate.AutoCompleteCustomSource.Count - 1;
            if (comboBox_Port.Items.Count > 0)
            {
                comboBox_Port.SelectedIndex = 0; // Display COM1 by Default
            }
            // With no ports installed, nothing is selected and serialPort1 keeps its existing
            // PortName.
            if (comboBox_Port.SelectedItem != null)
            {
                serialPort1.PortName = comboBox_Port.SelectedItem.ToString();
            }
            // SelectedItem is converted to a number, so the baud-rate items must be plain integer
            // text.
            serialPort1.BaudRate = Convert.ToInt32(comboBox_BaundRate.SelectedItem);
        }
//-------------------------------------------------------------------------------

        private void toolStripButton_Close_Click(object sender, EventArgs e)
        {
            // The port is closed before the application exits, so it is released before shutdown.
            CloseSerialPort();
            Application.Exit();
        }

        private void toolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            CloseSerialPort();
            Application.Exit();
        }
//-----------------------------------------------

        private void comboBox_Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SerialPort does not allow PortName to change while the port is open, so it is closed
            // first.
            CloseSerialPort();
            try
            {
                // Evaluates the selected item inside a try block and discards the result; only the
                // assignment after the block changes serialPort1.
                comboBox_Port.Items[comboBox_Port.SelectedIndex].ToString();
            }
            catch { }
            serialPort1.PortName = comboBox_Port.SelectedItem.ToString();
        }

        private void comboBox_BaundRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                comboBox_BaundRate.AutoCompleteCustomSource[comboBox_BaundRate.SelectedIndex].ToString();
            }
            catch { }
            // Baud rate is applied without closing the port, because SerialPort accepts a new
            // BaudRate while open.
            serialPort1.BaudRate = Convert.ToInt32(comboBox_BaundRate.SelectedItem);
        }

    }
}
