/*
 * Holds the declarations half of the main configurator window: the control fields for the toolbar,
 * menu, two parallel settings groups (suffixes 1 and 2), SMS, network address and serial-port
 * selectors, plus plain state fields that start at C# defaults. Dispose is the only method here;
 * it releases the designer's component container before handing off to the Form base class. Any
 * code using the string or array fields must expect null until something assigns them, since none
 * of them has an initializer.
 */
namespace TK_2_Configurator {
    using System;
    using System.Windows.Forms;
    
    public partial class Form1 : System.Windows.Forms.Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // disposing is true only on an explicit Dispose call; on the finalizer path it is
            // false and managed objects are left alone, because they may already have been
            // finalized.
            if (disposing) {
                // Nothing in this part of the class assigns components, so the null check keeps
                // Dispose from throwing when the container was never created.
                if (components != null) {
                    components.Dispose();
                }
            }
            // The base call runs last and on both paths, after the owned components are released,
            // so the Form can free its own window resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Has no initializer, so it is null until assigned; any matching against it before then
        /// fails.
        /// </summary>
        public String patternIP; //шаблон для написания IP
        String userNameWin;
        public String WindowsName;//имя пользователя Windows для определения что сделан новый проект.
        String compName;//имя копьютера Windows для определения что сделан новый проект.
        //используем при создании нового проекта, тоже используем при формировании имени файла конфигурации
        public String path;
        public String baseDir;
        public String pathConf;
        /// <summary>
        /// An array with no initializer: it stays null, and indexing it before assignment throws
        /// NullReferenceException.
        /// </summary>
        public String[] Dictionary;
        String Lenguage;
        String OSVersion;
        String MyCultureInfo;
        String Author;
        /// <summary>
        /// Both integers start at 0 by default, so 0 is also what a reader sees before anything
        /// sets them.
        /// </summary>
        int LenguageForm;
        int il;
        /// <summary>
        /// Defaults to false, so the device counts as unavailable until code sets it.
        /// </summary>
        bool TK_Present; //показывает, доступен прибор или нет
        /// <summary>
        /// Also defaults to false, meaning no language is treated as available at start-up.
        /// </summary>
        bool EnLanguage; //показывает доступность язика для пользователя

        /// <summary>
        /// Null until filled.
        /// </summary>
        String[] allPorts; //системные порты компьютера
        /// <summary>
        /// A separate field, not computed from allPorts.Length, so the two only agree if both are
        /// updated together.
        /// </summary>
        Int32 kol_vo_portov;//количество системных портов компьютера
        /// <summary>
        /// The protocol numbers for both channels start at 0.
        /// </summary>
        Int32 numprotocol1;// передать номер протокола для передачи первой ПЦН из комбобокса
        Int32 numprotocol2;// передать номер протокола для передачи второй ПЦН из комбобокса
        /// <summary>
        /// The socket number also starts at 0, before any selection is made.
        /// </summary>
        Int32 numSocket;// передать номер разъема ПЦН на который настраиваем

        /// <summary>
        /// The port name, port speed and config_name strings start as null.
        /// </summary>
        String ProjectPort;
        String ProjectPortSpeed;
        String config_name;
        /// <summary>
        /// ErrorReadCOM starts as false, so no read error is recorded until one is set.
        /// </summary>
        bool ErrorReadCOM;

        /// <summary>
        /// From here on the fields are designer controls; all are private except toolTip1.
        /// </summary>
        private System.Windows.Forms.ToolStrip My_toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton_Close;
        private System.Windows.Forms.ToolStripButton toolStripButton_ReadFileConfiguration;
        private System.Windows.Forms.ToolStripButton toolStripButton_Save;
        private System.Windows.Forms.ToolStripButton toolStripButton_SaveAS;
        private System.Windows.Forms.ToolStripButton toolStripButton_Load_Configuration;
        private System.Windows.Forms.ToolStripButton toolStripButton_WriteConfiguration;
        /// <summary>
        /// The fields from here through textBox_AP1 make up the first settings group; each carries
        /// the suffix 1.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_PCN1;
        private System.Windows.Forms.CheckBox checkBox_EthernetOrGPRS1;
        private System.Windows.Forms.Label label_IP1;
        private System.Windows.Forms.Label label_Client1;
        private System.Windows.Forms.TextBox textBox_ClientPort1;
        private System.Windows.Forms.TextBox textBox_Port1;
        private System.Windows.Forms.Label label_ObjectNum1;
        private System.Windows.Forms.CheckBox checkBox_EnASC1;
        private System.Windows.Forms.TextBox textBox_Hour1;
        private System.Windows.Forms.TextBox textBox_IP1;
        private System.Windows.Forms.Label label_Port1;
        private System.Windows.Forms.Label label_UDP1;
        private System.Windows.Forms.CheckBox checkBox_TCPorUDP1;
        private System.Windows.Forms.Label label_TCPorUDP1;
        private System.Windows.Forms.TextBox textBox_ObjectNum1;
        private System.Windows.Forms.TextBox textBox_Minute1;
        private System.Windows.Forms.Label label_EthernetOrGPRS1;
        private System.Windows.Forms.Label label_TestPeriod1;
        private System.Windows.Forms.Label label_Protocol1;
        private System.Windows.Forms.Label label_CC1;
        private System.Windows.Forms.Label label_HH1;
        private System.Windows.Forms.Label label_MM1;
        private System.Windows.Forms.Label label_Minutes1;
        private System.Windows.Forms.Label label_Hours1;
        private System.Windows.Forms.ComboBox comboBox_Protocol1;
        /// <summary>
        /// Public, unlike every other control field here, so code outside the class can attach tips
        /// through it.
        /// </summary>
        public System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox_BaundRate;
        private System.Windows.Forms.ComboBox comboBox_Port;
        /// <summary>
        /// The serial port component sits next to comboBox_Port and comboBox_BaundRate in the
        /// declarations.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.CheckBox checkBox_Parallel_Transmition;
        private System.Windows.Forms.Label label_AP1;
        private System.Windows.Forms.TextBox textBox_AP1;
        /// <summary>
        /// The second group mirrors the first with suffix 2, except label5, label6 and label15,
        /// which keep generic designer names.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_PCN2;
        private System.Windows.Forms.Label label_AP2;
        private System.Windows.Forms.TextBox textBox_AP2;
        private System.Windows.Forms.Label label_CC2;
        private System.Windows.Forms.ComboBox comboBox_Protocol2;
        private System.Windows.Forms.CheckBox checkBox_EnASC2;
        private System.Windows.Forms.Label label_TCPorUDP2;
        private System.Windows.Forms.Label label_Protocol2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_Minutes2;
        private System.Windows.Forms.Label label_Hours2;
        private System.Windows.Forms.Label label_TestPeriod2;
        private System.Windows.Forms.Label label_EthernetOrGPRS2;
        private System.Windows.Forms.CheckBox checkBox_EthernetOrGPRS2;
        private System.Windows.Forms.TextBox textBox_Minute2;
        private System.Windows.Forms.Label label_IP2;
        private System.Windows.Forms.TextBox textBox_Hour2;
        private System.Windows.Forms.Label label_Client2;
        private System.Windows.Forms.TextBox textBox_ObjectNum2;
        private System.Windows.Forms.Label label_ObjectNum2;
        private System.Windows.Forms.TextBox textBox_ClientPort2;
        private System.Windows.Forms.TextBox textBox_Port2;
        private System.Windows.Forms.TextBox textBox_IP2;
        private System.Windows.Forms.Label label_Port2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox checkBox_TCPorUDP2;
        /// <summary>
        /// These fields hold two phone-number boxes, each paired with its own SMS check box and
        /// label.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_SMS;
        private System.Windows.Forms.CheckBox checkBox_SMS2;
        private System.Windows.Forms.TextBox textBox_Fone2;
        private System.Windows.Forms.Label label_Tel2;
        private System.Windows.Forms.CheckBox checkBox_SMS1;
        private System.Windows.Forms.TextBox textBox_Fone1;
        private System.Windows.Forms.Label label_Tel1;
        /// <summary>
        /// Two file dialogs, one for saving and one for opening.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label_TEST;
        private System.Windows.Forms.Button button_Test;
        private System.Windows.Forms.Button button_TestRead;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label_Information;
        private System.Windows.Forms.ToolStripButton toolStripButton_Info;
        /// <summary>
        /// The menu item fields reuse the toolbar's naming for open, save and save-as, so they are
        /// kept apart only by the toolStripMenuItem_ versus toolStripButton_ prefix.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_File;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Open;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Save;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SaveAS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Exit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Settings;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Lenguage;
        /// <summary>
        /// This combo box is declared as a ToolStripComboBox, which is the type a tool strip or
        /// menu can host.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_Lenguage;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Help;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_About;
        private System.Windows.Forms.TextBox textBox_IP;
        /// <summary>
        /// This group box is declared alongside the text boxes for IP, mask, gateway, MAC and port,
        /// and the socket combo box.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_IP;
        private System.Windows.Forms.TextBox textBox_Mask;
        private System.Windows.Forms.TextBox textBox_Gateway;
        private System.Windows.Forms.Label label_Mask;
        private System.Windows.Forms.Label label_Gateway;
        private System.Windows.Forms.Label label_IP;
        private System.Windows.Forms.TextBox textBox_MAC;
        private System.Windows.Forms.TextBox textBox_Port;
        /// <summary>
        /// Declared near the numSocket field's purpose; the field itself is an Int32 stored apart
        /// from this control's selection.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_Socket;
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.Label label_Socket;
        private System.Windows.Forms.Label label_MAC;
        private System.Windows.Forms.TextBox textBox_ObjectName;
        private System.Windows.Forms.Label label_ObjectName;
        private System.Windows.Forms.Label label_formatNumber;
        private System.Windows.Forms.TextBox textBox_formatNumber;
        private System.Windows.Forms.Label label_latun;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// The device address combo box is paired with label_address_TK, declared just below it.
        /// </summary>
        private System.Windows.Forms.ComboBox deviceAddresscomboBox;
        private System.Windows.Forms.Label label_address_TK;
        private System.Windows.Forms.Label label_Code;
        private System.Windows.Forms.Label label_EvrntName;
        private System.Windows.Forms.Label label_Event;
        private System.Windows.Forms.Label label_Restory;
        /// <summary>
        /// groupBox1 and groupBox3 keep generic designer names; the number 2 is taken by groupBox2,
        /// declared earlier with the baud-rate and port combo boxes.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
	}
}
