/*
 * Builds a fixed-size About dialog whose captions are all translated on Load through
 * FindDictionaryString, which scans the semicolon-separated Dictionary rows for a case-insensitive
 * key match and returns the column picked by _il. The serial label gets one line per SERIAL row
 * that has a type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TK_2_Configurator
{
    /// <summary>
    /// The About window: the program's name and version, the Windows name and the device data read
    /// into the SERIAL table (column 0 the value, column 1 its type). The caller sets _il and
    /// WindowsName before Show, so the captions are filled on Load.
    /// </summary>
    public partial class AboutProgrammForm : Form
    {
        /// <summary>
        /// Read on every lookup, so it must be set before the form loads. With 0 the lookup returns
        /// the key column as written in the dictionary row.
        /// </summary>
        public int _il; // 0 - En; 1 - Ru; 2 - Ua
        public String WindowsName;
        private string[,] SERIAL;
        /// <summary>
        /// Each entry is a row like "Close;A;B": the key first, then one text per language. With
        /// _il 2 that row gives "B".
        /// </summary>
        private string[] Dictionary;

        private System.Windows.Forms.Label label_Program;
        private System.Windows.Forms.Label label_Windows;
        private System.Windows.Forms.Label label_Serial;
        private System.Windows.Forms.Button button_Close;

        public AboutProgrammForm(string[,] serial, string[] dictionary)
        {
            SERIAL = serial;
            Dictionary = dictionary;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label_Program = new Label();
            this.label_Windows = new Label();
            this.label_Serial = new Label();
            this.button_Close = new Button();
            this.SuspendLayout();
            // 
            // label_Program
            // 
            this.label_Program.Location = new Point(12, 12);
            this.label_Program.Name = "label_Program";
            this.label_Program.Size = new Size(400, 20);
            // 
            // label_Windows
            // 
            this.label_Windows.Location = new Point(12, 36);
            this.label_Windows.Name = "label_Windows";
            this.label_Windows.Size = new Size(400, 20);
            // 
            // label_Serial
            // 
            this.label_Serial.Location = new Point(12, 64);
            this.label_Serial.Name = "label_Serial";
            this.label_Serial.Size = new Size(400, 70);
            // 
            // button_Close
            // 
            this.button_Close.Location = new Point(322, 140);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new Size(90, 25);
            this.button_Close.Text = "Close";
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            // 
            // AboutProgrammForm
            // 
            this.AccessibleDescription = "About the program";
            this.ClientSize = new Size(424, 176);
            this.Controls.Add(this.label_Program);
            this.Controls.Add(this.label_Windows);
            this.Controls.Add(this.label_Serial);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutProgrammForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About the program";
            this.Load += new EventHandler(this.AboutProgrammForm_Load);
            this.ResumeLayout(false);
        }

        private void AboutProgrammForm_Load(object sender, EventArgs e)
        {
            // The title's key is the English text kept in AccessibleDescription, so changing that
            // text also changes which dictionary row is found.
            this.Text = FindDictionaryString(this.AccessibleDescription);
            label_Program.Text = FindDictionaryString("Program") + ": " + Application.ProductName + ", "
                + FindDictionaryString("Version") + " " + typeof(AboutProgrammForm).Assembly.GetName().Version;
            label_Windows.Text = FindDictionaryString("Operating system") + ": " + WindowsName;
            // Rows without a type are the empty rows of the register map's serial table.
            label_Serial.Text = "";
            for (int i = 0; i < SERIAL.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(SERIAL[i, 1]))
                {
                    label_Serial.Text += FindDictionaryString(SERIAL[i, 1]) + ": " + SERIAL[i, 0] + Environment.NewLine;
                }
            }
            button_Close.Text = FindDictionaryString("Close");
        }

        /// <summary>
        /// The row whose key (column 0) matches gives its column _il; an unknown key is shown as it is.
        /// </summary>
        private string FindDictionaryString(string MyName)
        {
            foreach (string row in Dictionary)
            {
                string[] s1 = row.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                // An _il past the row's last column skips the row instead of throwing, so the
                // search goes on to later rows and can end at the key itself.
                if (_il < s1.Length && s1[0].ToLower() == MyName.ToLower())
                {
                    return s1[_il];
                }
            }
            return MyName;
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
