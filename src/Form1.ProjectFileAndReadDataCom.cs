/*
 * Loads a project configuration from a text file into the form and probes a device over the serial
 * port. ReadConfigPCN reads '|'-separated records. Each record is keyed by its first field and
 * fills text boxes, check boxes and combo boxes. It then copies the resulting control values into
 * the TK or NET tables at the row that SelectIndexTK or SelectIndexNET returns for a key, always
 * in column 0. The open and save dialogs set config_name before calling ReadConfigPCN or
 * SaveConfigPCN. ReadDataCom frames a hex-text request with a checksum, writes it to serialPort1,
 * retries up to ten times, and passes a reply whose header matches to FormationStringTypeData.
 * CheckAddressTK and button1_Click use it to find whether a device answers at address 20 or 1, and
 * they store the result in AdrDevice and TK_Present.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.IO.Ports;
using System.Net.Mail;
using System.Net.Mime;

namespace TK_2_Configurator
{
    public partial class Form1 : Form
    {
        //чтение конфигурации из файла
        private void ReadConfigPCN(string fn)
        {
            // A null or empty name returns at once. The status label is not touched, so the
            // previous message stays on screen.
            if (fn != null && fn != "")
            {
                if (System.IO.File.Exists(fn))
                {
                    // The file is decoded as UTF-8 and read one line at a time. The reader is
                    // closed only after the loop ends, before the success message is shown.
                    StreamReader f = new StreamReader(fn, System.Text.Encoding.UTF8);
                    string line = "";
                    // Reading stops at end of file or at a line that is exactly the end marker,
                    // with no trimming. Lines after the marker are never read. The marker splits
                    // into a single field, so the field-count check below skips it.
                    while (line != null && line != "#end configuration")
                    {
                        line = f.ReadLine();
                        if (line == null) break;
                        // RemoveEmptyEntries collapses adjacent separators, so an empty value
                        // shifts every later value one place left. For example "Object|1234||Y"
                        // yields three fields, not four, and takes the default branch.
                        string[] s1 = line.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                        // Records with fewer than three fields are ignored entirely. Each case's
                        // else branch, with its defaults, runs only when there are at least three
                        // fields but fewer than that case needs.
                        if (s1.Length > 2)
                        {

                            string ind;
                            // i is reused by every lookup in this record. A lookup result below
                            // zero means the key has no row in the table, and each guarded TK or
                            // NET write is then skipped.
                            int i = -1;
                            // The keyword is compared exactly, with case and surrounding spaces
                            // significant. Unknown keywords fall through to default and change
                            // nothing.
                            switch (s1[0])
                            {
                                case "Object":
                                    if (s1.Length >= 4)
                                    {
                                        // Fields are trimmed and upper-cased before they are
                                        // shown, so the text boxes never keep the file's original
                                        // case.
                                        textBox_ObjectNum1.Text = s1[1].Trim().ToUpper();
                                        textBox_ObjectNum2.Text = s1[2].Trim().ToUpper();
                                        // Only "Y" (or "y", after upper-casing) turns parallel
                                        // transmission on and writes "01" to TK row PS. Any other
                                        // text writes "00".
                                        string parallel = s1[3].Trim().ToUpper();
                                        ind = "PS";
                                        i = SelectIndexTK(ind);
                                        if (parallel == "Y")
                                        {
                                            checkBox_Parallel_Transmition.Checked = true;
                                            if (i >= 0) TK[i, 0] = "01";
                                        }
                                        else
                                        {
                                            checkBox_Parallel_Transmition.Checked = false;
                                            if (i >= 0) TK[i, 0] = "00";
                                        }
                                    }
                                    else
                                    {
                                        // Fixed defaults are used when the Object record has
                                        // exactly three fields.
                                        textBox_ObjectNum1.Text = "1234";
                                        textBox_ObjectNum2.Text = "4321";
                                        checkBox_Parallel_Transmition.Checked = false;
                                        ind = "PS";
                                        i = SelectIndexTK(ind);
                                        if (i >= 0) TK[i, 0] = "00";
                                    }
                                    // Both branches end here, so TK rows ON1 and ON2 always mirror
                                    // whatever the text boxes now hold.
                                    ind = "ON1";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = textBox_ObjectNum1.Text;
                                    ind = "ON2";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = textBox_ObjectNum2.Text;
                                    break;
                                // This record needs five fields: address, server port, client port
                                // and access point. Only the access point keeps its original case,
                                // because it is trimmed but not upper-cased.
                                case "Port_TCPPCN1":
                                    if (s1.Length >= 5)
                                    {
                                        textBox_IP1.Text = s1[1].Trim().ToUpper();
                                        textBox_Port1.Text = s1[2].Trim().ToUpper();
                                        textBox_ClientPort1.Text = s1[3].Trim().ToUpper();
                                        textBox_AP1.Text = s1[4].Trim();
                                    }
                                    else
                                    {
                                        // Fixed defaults are used when fewer than five fields are
                                        // present.
                                        textBox_IP1.Text = "10.2.2.10";
                                        textBox_Port1.Text = "7779";
                                        textBox_ClientPort1.Text = "3035";
                                        textBox_AP1.Text = "internet";
                                    }
                                    // TK rows IP1, PS1, PC1 and AP1 take the text box contents, so
                                    // they hold the file values or the defaults, whichever branch
                                    // ran.
                                    ind = "IP1";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = textBox_IP1.Text;
                                    ind = "PS1";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = textBox_Port1.Text;
                                    ind = "PC1";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = textBox_ClientPort1.Text;
                                    ind = "AP1";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = textBox_AP1.Text;
                                    break;
                                // This case has the same layout and rules as Port_TCPPCN1, but
                                // writes the second channel's controls and TK rows IP2, PS2, PC2
                                // and AP2.
                                case "Port_TCPPCN2":
                                    if (s1.Length >= 5)
                                    {
                                        textBox_IP2.Text = s1[1].Trim().ToUpper();
                                        textBox_Port2.Text = s1[2].Trim().ToUpper();
                                        textBox_ClientPort2.Text = s1[3].Trim().ToUpper();
                                        textBox_AP2.Text = s1[4].Trim();
                                    }
                                    else
                                    {
                                        textBox_IP2.Text = "10.2.2.221";
                                        textBox_Port2.Text = "7789";
                                        textBox_ClientPort2.Text = "3035";
                                        textBox_AP2.Text = "internet";
                                    }
                                    ind = "IP2";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = textBox_IP2.Text;
                                    ind = "PS2";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = textBox_Port2.Text;
                                    ind = "PC2";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = textBox_ClientPort2.Text;
                                    ind = "AP2";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = textBox_AP2.Text;
                                    break;
                                // Fields 1 and 2 are upper-cased and compared exactly with each
                                // combo item's ToString text, so only upper-case item texts can
                                // match. If no item matches, the combo selection and numprotocol
                                // keep their previous values. If several match, the last one wins.
                                case "Protocol":
                                    if (s1.Length >= 3)
                                    {
                                        for (int j = 0; j < comboBox_Protocol1.Items.Count; j++)
                                        {
                                            if (comboBox_Protocol1.Items[j].ToString() == s1[1].Trim().ToUpper())
                                            {
                                                comboBox_Protocol1.SelectedIndex = j;
                                                numprotocol1 = j;
                                            }
                                        }
                                        for (int j = 0; j < comboBox_Protocol2.Items.Count; j++)
                                        {
                                            if (comboBox_Protocol2.Items[j].ToString() == s1[2].Trim().ToUpper())
                                            {
                                                comboBox_Protocol2.SelectedIndex = j;
                                                numprotocol2 = j;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        comboBox_Protocol1.SelectedIndex = 0;
                                        comboBox_Protocol2.SelectedIndex = 0;
                                        numprotocol1 = 0;
                                        numprotocol2 = 0;
                                    }
                                    // The protocol indices are written as two upper-case hex
                                    // digits, for example index 10 becomes "0A".
                                    ind = "PR1";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = numprotocol1.ToString("X2");
                                    ind = "PR2";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = numprotocol2.ToString("X2");
                                    break;
                                // There are three flags for channel 1: link type, transport, and
                                // enable. The check box state is the inverse of the TK value: GPRS
                                // leaves the box unchecked and writes "01" to GE1, while any other
                                // text checks it and writes "00".
                                case "Port_Protocol1":
                                    if (s1.Length >= 4)
                                    {
                                        string value = s1[1].Trim().ToUpper();
                                        ind = "GE1";
                                        i = SelectIndexTK(ind);
                                        // Only the exact text "GPRS" selects GPRS. Anything else,
                                        // including an empty or misspelled value, is treated as
                                        // Ethernet.
                                        if (value == "GPRS")
                                        {
                                            checkBox_EthernetOrGPRS1.Checked = false;
                                            checkBox_EthernetOrGPRS1.Text = "GPRS";
                                            if (i >= 0) TK[i, 0] = "01";
                                        }
                                        else
                                        {
                                            checkBox_EthernetOrGPRS1.Checked = true;
                                            checkBox_EthernetOrGPRS1.Text = "Ethernet";
                                            if (i >= 0) TK[i, 0] = "00";
                                        }
                                        value = s1[2].Trim().ToUpper();
                                        ind = "TU1";
                                        i = SelectIndexTK(ind);
                                        // "TCP" leaves the box unchecked and writes "01" to TU1.
                                        // Any other value is taken as UDP and writes "00".
                                        if (value == "TCP")
                                        {
                                            checkBox_TCPorUDP1.Checked = false;
                                            checkBox_TCPorUDP1.Text = "TCP";
                                            if (i >= 0) TK[i, 0] = "01";
                                        }
                                        else
                                        {
                                            checkBox_TCPorUDP1.Checked = true;
                                            checkBox_TCPorUDP1.Text = "UDP";
                                            TK[i, 0] = "00";
                                        }
                                        value = s1[3].Trim().ToUpper();
                                        ind = "CS1";
                                        i = SelectIndexTK(ind);
                                        // "Y" enables the channel and colours the box green with
                                        // "01" in CS1. Any other value disables it, colours it red
                                        // and writes "00".
                                        if (value == "Y")
                                        {
                                            checkBox_EnASC1.Checked = true;
                                            checkBox_EnASC1.BackColor = Color.LightGreen;
                                            if (i >= 0) TK[i, 0] = "01";
                                        }
                                        else
                                        {
                                            checkBox_EnASC1.Checked = false;
                                            checkBox_EnASC1.BackColor = Color.Red;
                                            if (i >= 0) TK[i, 0] = "00";
                                        }
                                    }
                                    else
                                    {
                                        // Defaults for a short record: GPRS, TCP and enabled, so
                                        // GE1, TU1 and CS1 all become "01".
                                        checkBox_EthernetOrGPRS1.Checked = false;
                                        checkBox_EthernetOrGPRS1.Text = "GPRS";
                                        checkBox_TCPorUDP1.Checked = false;
                                        checkBox_TCPorUDP1.Text = "TCP";
                                        checkBox_EnASC1.Checked = true;
                                        checkBox_EnASC1.BackColor = Color.LightGreen;
                                        ind = "GE1";
                                        i = SelectIndexTK(ind);
                                        if (i >= 0) TK[i, 0] = "01";
                                        ind = "TU1";
                                        i = SelectIndexTK(ind);
                                        if (i >= 0) TK[i, 0] = "01";
                                        ind = "CS1";
                                        i = SelectIndexTK(ind);
                                        if (i >= 0) TK[i, 0] = "01";
                                    }
                                    break;
                                // This case mirrors Port_Protocol1 for channel 2, using
                                // checkBox_*2 and TK rows GE2, TU2 and CS2 with the same value
                                // mapping.
                                case "Port_Protocol2":
                                    if (s1.Length >= 4)
                                    {
                                        string value = s1[1].Trim().ToUpper();
                                        ind = "GE2";
                                        i = SelectIndexTK(ind);
                                        if (value == "GPRS")
                                        {
                                            checkBox_EthernetOrGPRS2.Checked = false;
                                            checkBox_EthernetOrGPRS2.Text = "GPRS";
                                            if (i >= 0) TK[i, 0] = "01";
                                        }
                                        else
                                        {
                                            checkBox_EthernetOrGPRS2.Checked = true;
                                            checkBox_EthernetOrGPRS2.Text = "Ethernet";
                                            if (i >= 0) TK[i, 0] = "00";
                                        }
                                        value = s1[2].Trim().ToUpper();
                                        ind = "TU2";
                                        i = SelectIndexTK(ind);
                                        if (value == "TCP")
                                        {
                                            checkBox_TCPorUDP2.Checked = false;
                                            checkBox_TCPorUDP2.Text = "TCP";
                                            if (i >= 0) TK[i, 0] = "01";
                                        }
                                        else
                                        {
                                            checkBox_TCPorUDP2.Checked = true;
                                            checkBox_TCPorUDP2.Text = "UDP";
                                            TK[i, 0] = "00";
                                        }
                                        value = s1[3].Trim().ToUpper();
                                        ind = "CS2";
                                        i = SelectIndexTK(ind);
                                        if (value == "Y")
                                        {
                                            checkBox_EnASC2.Checked = true;
                                            checkBox_EnASC2.BackColor = Color.LightGreen;
                                            if (i >= 0) TK[i, 0] = "01";
                                        }
                                        else
                                        {
                                            checkBox_EnASC2.Checked = false;
                                            checkBox_EnASC2.BackColor = Color.Red;
                                            if (i >= 0) TK[i, 0] = "00";
                                        }
                                    }
                                    else
                                    {
                                        checkBox_EthernetOrGPRS2.Checked = false;
                                        checkBox_EthernetOrGPRS2.Text = "GPRS";
                                        checkBox_TCPorUDP2.Checked = false;
                                        checkBox_TCPorUDP2.Text = "TCP";
                                        checkBox_EnASC2.Checked = true;
                                        checkBox_EnASC2.BackColor = Color.LightGreen;
                                        ind = "GE2";
                                        i = SelectIndexTK(ind);
                                        if (i >= 0) TK[i, 0] = "01";
                                        ind = "TU2";
                                        i = SelectIndexTK(ind);
                                        if (i >= 0) TK[i, 0] = "01";
                                        ind = "CS2";
                                        i = SelectIndexTK(ind);
                                        if (i >= 0) TK[i, 0] = "01";
                                    }
                                    break;
                                // Fields are hour 1, minute 1, hour 2 and minute 2. CheckMinute1
                                // and CheckMinute2 are called only after all four boxes are
                                // filled, in both branches.
                                case "Test":
                                    if (s1.Length >= 5)
                                    {
                                        textBox_Hour1.Text = s1[1].Trim().ToUpper();
                                        textBox_Minute1.Text = s1[2].Trim().ToUpper();
                                        textBox_Hour2.Text = s1[3].Trim().ToUpper();
                                        textBox_Minute2.Text = s1[4].Trim().ToUpper();
                                        CheckMinute1();
                                        CheckMinute2();
                                    }
                                    else
                                    {
                                        textBox_Hour1.Text = "0";
                                        textBox_Minute1.Text = "10";
                                        textBox_Hour2.Text = "0";
                                        textBox_Minute2.Text = "10";
                                        CheckMinute1();
                                        CheckMinute2();
                                    }
                                    // Each hour or minute box is parsed as a decimal number, and
                                    // text that fails to parse gives 0. The result is written as
                                    // at least two hex digits: "10" gives "0A", while 300 would
                                    // give "12C", three digits.
                                    ind = "PTH1";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0)
                                    {
                                        int val = 0;
                                        try { val = Convert.ToInt32(textBox_Hour1.Text); }
                                        catch { val = 0; }
                                        TK[i, 0] = val.ToString("X2");
                                    }
                                    ind = "PTH2";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0)
                                    {
                                        int val = 0;
                                        try { val = Convert.ToInt32(textBox_Hour2.Text); }
                                        catch { val = 0; }
                                        TK[i, 0] = val.ToString("X2");
                                    }
                                    // The minute rows PTM1 and PTM2 follow the same parse-and-hex
                                    // rule as the hour rows above.
                                    ind = "PTM1";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0)
                                    {
                                        int val = 0;
                                        try { val = Convert.ToInt32(textBox_Minute1.Text); }
                                        catch { val = 0; }
                                        TK[i, 0] = val.ToString("X2");
                                    }
                                    ind = "PTM2";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0)
                                    {
                                        int val = 0;
                                        try { val = Convert.ToInt32(textBox_Minute2.Text); }
                                        catch { val = 0; }
                                        TK[i, 0] = val.ToString("X2");
                                    }
                                    break;
                                // Field order is phone 1, flag 1, phone 2, flag 2, object name.
                                // The name is field 5 even though it is displayed first.
                                case "SMS":
                                    if (s1.Length >= 6)
                                    {
                                        string objectName = s1[5].Trim().ToUpper();
                                        // The object name is cut to at most 15 characters, so a
                                        // 20-character name keeps only its first 15.
                                        if (objectName.Length > 15) objectName = objectName.Substring(0, 15);
                                        textBox_ObjectName.Text = objectName;
                                        string phone1 = s1[1].Trim().ToUpper();
                                        // Both phone numbers pass through CheckPhoneNumber, and
                                        // the text boxes hold its result rather than the raw
                                        // field.
                                        textBox_Fone1.Text = CheckPhoneNumber(phone1);
                                        string phone2 = s1[3].Trim().ToUpper();
                                        textBox_Fone2.Text = CheckPhoneNumber(phone2);
                                        string smsFlag = s1[2].Trim().ToUpper();
                                        ind = "SS1";
                                        i = SelectIndexTK(ind);
                                        // A flag of "Y" checks the box and writes "01" to SS1. The
                                        // caption is looked up through FindDictionaryString with
                                        // the current language il, so it follows the interface
                                        // language.
                                        if (smsFlag == "Y")
                                        {
                                            checkBox_SMS1.Checked = true;
                                            checkBox_SMS1.Text = FindDictionaryString("To send", il);
                                            if (i >= 0) TK[i, 0] = "01";
                                        }
                                        else
                                        {
                                            checkBox_SMS1.Checked = false;
                                            checkBox_SMS1.Text = FindDictionaryString("Not to send", il);
                                            if (i >= 0) TK[i, 0] = "00";
                                        }
                                        smsFlag = s1[4].Trim().ToUpper();
                                        if (checkBox_SMS1.Checked) checkBox_SMS1.Text = FindDictionaryString("To send", il);
                                        ind = "SS2";
                                        i = SelectIndexTK(ind);
                                        // The second flag, field 4, drives checkBox_SMS2 and TK
                                        // row SS2 with the same "Y" → "01" rule.
                                        if (smsFlag == "Y")
                                        {
                                            checkBox_SMS2.Checked = true;
                                            checkBox_SMS2.Text = FindDictionaryString("To send", il);
                                            if (i >= 0) TK[i, 0] = "01";
                                        }
                                        else
                                        {
                                            checkBox_SMS2.Checked = false;
                                            checkBox_SMS2.Text = FindDictionaryString("Not to send", il);
                                            if (i >= 0) TK[i, 0] = "00";
                                        }
                                        if (checkBox_SMS2.Checked) checkBox_SMS2.Text = FindDictionaryString("To send", il);
                                    }
                                    else
                                    {
                                        // Defaults for a short record: a placeholder name and
                                        // number, with both SMS flags off and SS1 and SS2 set to
                                        // "00".
                                        textBox_ObjectName.Text = "OBJECT NAME";
                                        string phone1 = "+380501234567";
                                        textBox_Fone1.Text = CheckPhoneNumber(phone1);
                                        string phone2 = "+380501234567";
                                        textBox_Fone2.Text = CheckPhoneNumber(phone2);
                                        checkBox_SMS1.Checked = false;
                                        checkBox_SMS2.Checked = false;
                                        checkBox_SMS1.Text = FindDictionaryString("Not to send", il);
                                        checkBox_SMS2.Text = FindDictionaryString("Not to send", il);
                                        ind = "SS1";
                                        i = SelectIndexTK(ind);
                                        if (i >= 0) TK[i, 0] = "00";
                                        ind = "SS2";
                                        i = SelectIndexTK(ind);
                                        if (i >= 0) TK[i, 0] = "00";
                                    }
                                    // PN1 and PN2 take the text box values, which means the
                                    // numbers after CheckPhoneNumber has processed them.
                                    ind = "PN1";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = textBox_Fone1.Text;
                                    ind = "PN2";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = textBox_Fone2.Text;
                                    break;
                                // Fields are port name, port speed and language index. ProjectPort
                                // and ProjectPortSpeed are assigned before SetCOMportFromProject
                                // is called.
                                case "COM":
                                    if (s1.Length >= 4)
                                    {
                                        ProjectPort = "";
                                        ProjectPortSpeed = "";
                                        ProjectPort = s1[1].Trim().ToUpper();
                                        ProjectPortSpeed = s1[2].Trim().ToUpper();
                                        SetCOMportFromProject();
                                        int languageIndex = 0;
                                        // The language index is parsed from the raw field, and
                                        // anything unparsable gives 0. ChoiceLenguage runs before
                                        // the language combo's SelectedIndex is set to the same
                                        // index.
                                        try { languageIndex = Convert.ToInt32(s1[3]); }
                                        catch { languageIndex = 0; }
                                        ChoiceLenguage(languageIndex);
                                        toolStripComboBox_Lenguage.SelectedIndex = languageIndex;
                                    }
                                    // TK rows RE1, CHS and CID receive fixed values whenever a COM
                                    // record with three or more fields is read, even if the port
                                    // branch above was skipped.
                                    ind = "RE1";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = "12345678";
                                    ind = "CHS";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = "28";
                                    ind = "CID";
                                    i = SelectIndexTK(ind);
                                    if (i >= 0) TK[i, 0] = "12345678123456781234567812345678";
                                    break;
                                // Fields are device address, gateway, mask, MAC, port and socket
                                // index. These values go to the NET table, not TK.
                                case "Network":
                                    if (s1.Length >= 7)
                                    {
                                        textBox_IP.Text = s1[1].Trim().ToUpper();
                                        textBox_Gateway.Text = s1[2].Trim().ToUpper();
                                        textBox_Mask.Text = s1[3].Trim().ToUpper();
                                        // MAC and port are trimmed but keep their case. The
                                        // address, gateway and mask are upper-cased.
                                        textBox_MAC.Text = s1[4].Trim(); // MAC регистрозависимый;
                                        textBox_Port.Text = s1[5].Trim();
                                        int socketIndex = 0;
                                        // The socket index falls back to 0 when it cannot be
                                        // parsed. The value must lie within comboBox_Socket's
                                        // items for the SelectedIndex assignment to succeed.
                                        try { socketIndex = Convert.ToInt32(s1[6]); }
                                        catch { socketIndex = 0; }
                                        comboBox_Socket.SelectedIndex = socketIndex;
                                        numSocket = socketIndex;
                                    }
                                    else
                                    {
                                        // Fixed defaults are used when fewer than seven fields are
                                        // present.
                                        textBox_IP.Text = "10.2.2.181";
                                        textBox_Gateway.Text = "10.2.2.1";
                                        textBox_Mask.Text = "255.255.255.0";
                                        textBox_MAC.Text = "00:14:A3:72:17:3F";
                                        textBox_Port.Text = "9760";
                                        comboBox_Socket.SelectedIndex = 0;
                                    }
                                    // Each NET row is looked up by key through SelectIndexNET. SOC
                                    // is stored as the decimal text of the combo index, unlike the
                                    // hex strings written to TK.
                                    ind = "IP";
                                    i = SelectIndexNET(ind);
                                    if (i >= 0) NET[i, 0] = textBox_IP.Text;
                                    ind = "GW";
                                    i = SelectIndexNET(ind);
                                    if (i >= 0) NET[i, 0] = textBox_Gateway.Text;
                                    ind = "SM";
                                    i = SelectIndexNET(ind);
                                    if (i >= 0) NET[i, 0] = textBox_Mask.Text;
                                    ind = "MAC";
                                    i = SelectIndexNET(ind);
                                    if (i >= 0) NET[i, 0] = textBox_MAC.Text;
                                    ind = "SP";
                                    i = SelectIndexNET(ind);
                                    if (i >= 0) NET[i, 0] = textBox_Port.Text;
                                    ind = "SOC";
                                    i = SelectIndexNET(ind);
                                    if (i >= 0) NET[i, 0] = comboBox_Socket.SelectedIndex.ToString();
                                    break;
                                // At least 16 fields are required. Field j+1 goes to IE[j] and to
                                // EventCode[j].Text without trimming. The loop runs over
                                // IE.Length, so the record must hold that many values after the
                                // keyword.
                                case "Event":
                                    if (s1.Length >= 16)
                                    {
                                        for (int j = 0; j < IE.Length; j++)
                                        {
                                            IE[j] = s1[j + 1];
                                            EventCode[j].Text = s1[j + 1];
                                        }
                                    }

                                    break;
                                // This case uses the same copying rule as Event, but fills IR and
                                // EventRCode.
                                case "Restory":
                                    if (s1.Length >= 16)
                                    {
                                        for (int j = 0; j < IR.Length; j++)
                                        {
                                            IR[j] = s1[j + 1];
                                            EventRCode[j].Text = s1[j + 1];
                                        }
                                    }
                                    break;
                                // This case needs at least 17 fields. Field j+1 is copied to IL[j]
                                // and Identificat[j].Text, untrimmed.
                                case "Identifier":
                                    if (s1.Length >= 17)
                                    {
                                        for (int j = 0; j < IL.Length; j++)
                                        {
                                            IL[j] = s1[j + 1];
                                            Identificat[j].Text = s1[j + 1];
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    // Success is reported whenever the file existed and was read to the end or the
                    // marker, even if no record was recognised.
                    f.Close();
                    label_Information.Text = FindDictionaryString("Loading of a configuration", il) + ". " + FindDictionaryString("Successfully", il) + ".";
                    label_Information.BackColor = Color.LightGreen;
                }
                else
                {
                    // A name that does not point to an existing file shows a red error message,
                    // and nothing in the form changes.
                    label_Information.Text = FindDictionaryString("Loading of a configuration", il) + ". " + FindDictionaryString("Error", il) + ".";
                    label_Information.BackColor = Color.Red;
                }
                
            }
        }

        //сохранениефайла конфигурации
        private void InitializesaveFileDialog()
        {
            // A new dialog is created on each call. It starts in pathConf, and its title comes
            // from the dictionary in the current language.
            saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = pathConf;
            string dString = "To write down the project";
            saveFileDialog1.Filter = "Projects (*.cfg;*.cfg;*.cfg)|*.cfg;*.cfg;*.cfg"
                                        + "| All files (*.*)|*.*";
            saveFileDialog1.Title = FindDictionaryString(dString, il);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // config_name is replaced and the file written only when the user confirms with a
                // non-empty name. Cancelling leaves config_name unchanged.
                if (saveFileDialog1.FileName != "")
                {

                    config_name = saveFileDialog1.FileName;
                    SaveConfigPCN(config_name);
                }
            }
        }

        /// <summary>
        /// The toolbar button and the menu item below share one save path.
        /// </summary>
        private void toolStripButton_SaveAS_Click(object sender, EventArgs e)
        {
            InitializesaveFileDialog();
        }

        private void toolStripMenuItem_SaveAS_Click(object sender, EventArgs e)
        {
            InitializesaveFileDialog();
        }
        //открытие конфигурационного файла 
        private void OpenFileReadDialog()
        {
            // A new open dialog is created on each call, with the same folder and filter as the
            // save dialog.
            openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = pathConf;
            string DString = "Load the project";
            openFileDialog1.Filter = "Projects (*.cfg;*.cfg;*.cfg)|*.cfg;*.cfg;*.cfg"
                                        + "| All files (*.*)|*.*";
            openFileDialog1.Title = FindDictionaryString(DString, il);
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // config_name is updated as soon as the user confirms, and ReadConfigPCN then
                // loads that file.
                config_name = openFileDialog1.FileName;
                if (config_name != "")
                {
                    ReadConfigPCN(config_name);
                }
            }
        }
        /// <summary>
        /// The menu item and the toolbar button below both open the same dialog.
        /// </summary>
        private void toolStripMenuItem_Open_Click(object sender, EventArgs e)
        {
            OpenFileReadDialog();
        }

        private void toolStripButton_ReadFileConfiguration_Click(object sender, EventArgs e)
        {
            OpenFileReadDialog();
        }
                //Чтение данных из TK
        private string ReadDataCom(int AdrDevice, string Index, string SubIndex, string dlina, string TypeData)
        {
            // Sends one read request for Index and SubIndex to AdrDevice over serialPort1. It
            // returns the formatted reply, or "XXXX" when the port fails or no reply
            // echoes the request header. ErrorReadCOM is reset here, so callers see only this
            // call's outcome.
            string s = "XXXX";
            ErrorReadCOM = false;

            // Every outgoing frame is the ASCII request text preceded by STX and followed by ETX.
            byte STX = 0x01;
            byte ETX = 0x05;

            // This fixed "01" prefix starts every request and is included in both the checksum and
            // the header used to match replies.
            string trs = "01";
            string strOS1, ss = "";
            // Only the last two bytes are used. The reply is taken from between a 0x02 and the
            // next 0x05 after it, as replyStart and replyEnd below.
            Byte[] TstringBuff2 = { 0x01, 0x02, 0x05 };
            // The marker bytes are turned into characters so that IndexOf can find them in the
            // decoded reply text.
            string strreadData2 = System.Text.Encoding.ASCII.GetString(TstringBuff2);
            StringBuilder str_crl2 = new StringBuilder(strreadData2);

            char replyStart = str_crl2[1];
            char replyEnd = str_crl2[2];
            int replyLength = -1;

            bool replyFound = false;
            int numberWhile = 0;
            // The address is written as two upper-case hex digits: 3 becomes "03" and 20 becomes
            // "14".
            string strADr = AdrDevice.ToString("X2");
            // A one-character subindex is padded, so "1" becomes "01". Longer subindexes are used
            // as given.
            if (SubIndex.Length < 2) SubIndex = "0" + SubIndex;
            // The request text is "01" + address + Index + SubIndex + dlina. For address 3, Index
            // "00002306", SubIndex "1" and dlina "20" this gives "0103000023060120".
            strOS1 = trs + strADr + Index + SubIndex + dlina;

            int summ = 0, j = 0, val = 0;
            string tpStr = "00";
            // Each two-character pair is read as a hex byte and added to the sum. strOS1 must
            // therefore have even length and hold only hex digits, or Substring or Convert throws
            // out of this method. For "0103000023060120" the pairs give 1+3+0+0+35+6+1+32 = 78,
            // written as "4E".
            while (j < strOS1.Length)
            {
                tpStr = strOS1.Substring(j, 2);
                j = j + 2;
                val = Convert.ToInt32(tpStr, 16);
                summ = summ + val;
            }
            // The checksum is the plain sum written as at least two hex digits. A sum above 255,
            // such as 300, becomes "12C", so the frame grows by one character.
            tpStr = summ.ToString("X2");

            //CheckSum;
            strOS1 = strOS1 + tpStr;
            // The first 14 characters are the expected reply header: "01", two address digits,
            // eight index digits and two subindex digits, for example "01030000230601". Index must
            // be eight characters for the fields to line up this way.
            string strHead = strOS1.Substring(0, 14);
            ASCIIEncoding TText2 = new ASCIIEncoding();
            byte[] TstringBuff = TText2.GetBytes(strOS1);
            // The buffer holds two more bytes than the text, for STX at the front and ETX at the
            // end.
            byte[] xByteBuff = new byte[TstringBuff.Length + 2];
            xByteBuff[0] = STX;
            for (int i = 0; i < TstringBuff.Length; i++)
            {
                xByteBuff[i + 1] = TstringBuff[i];
            }
            xByteBuff[TstringBuff.Length + 1] = ETX;

            try
            {
                // The port is opened on the first call and left open for later calls. If opening
                // fails, the loop below makes all ten passes without writing or waiting, and the
                // call returns "XXXX".
                if (!serialPort1.IsOpen) serialPort1.Open();
            }
            catch (Exception ee1)
            {
                MessageBox.Show("Порт " + serialPort1.PortName + " не доступен!!!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                string err1 = "" + ee1.Message;
                ErrorReadCOM = true;
            }

            // Each attempt waits 500 ms after writing and then reads only what has already
            // arrived. Ten attempts therefore take about five seconds when no valid reply comes.
            delayReadFlow = 500;
            string strreadData = "";
            // The request is sent up to ten times. strreadData is cleared at the start of each
            // attempt, so after the loop it holds only the last attempt's extracted payload.
            for (int i = 0; i < 10; i++, numberWhile++)
            {

                strreadData = "";
                if (serialPort1.IsOpen == true)
                {

                    // A write that takes longer than 500 ms throws TimeoutException, which is
                    // caught below.
                    serialPort1.WriteTimeout = 500;
                    try
                    {
                        serialPort1.Write(xByteBuff, 0, TstringBuff.Length + 2);
                    }
                    catch (TimeoutException ee1)
                    {
                        string err1 = "" + ee1.Message;
                        // ErrorReadCOM is not cleared inside the loop. A write timeout on any
                        // attempt therefore makes the whole call return "XXXX", even if a
                        // later attempt gets a matching reply.
                        ErrorReadCOM = true;
                    }
                    Thread.Sleep(delayReadFlow);
                }
                else
                {
                    s = "XXXX";
                    ErrorReadCOM = true;
                }

                if (serialPort1.IsOpen == true)
                {

                    // The buffer is sized to the bytes already waiting and pre-filled with 0x01.
                    // When nothing is waiting, the buffer is empty, nothing is read, and the
                    // attempt finds no reply.
                    Byte[] TstringBuff1 = new Byte[serialPort1.BytesToRead];
                    for (int i1 = 0; i1 < TstringBuff1.Length; i1++) TstringBuff1[i1] = 0x01;
                    serialPort1.ReadTimeout = 500;

                    // Read can return fewer bytes than requested. Any unfilled positions keep
                    // 0x01, which never matches the 0x02 or 0x05 markers.
                    if (TstringBuff1.Length > 0) serialPort1.Read(TstringBuff1, 0, TstringBuff1.Length);

                    // ASCII decoding turns any byte above 0x7F into '?', so only 7-bit reply
                    // content survives unchanged.
                    strOS1 = System.Text.Encoding.ASCII.GetString(TstringBuff1);

                    // When no 0x02 is present, startIndex is -1 and the search for 0x05 starts at
                    // position 0.
                    int startIndex = strOS1.IndexOf(replyStart), endIndex = strOS1.IndexOf(replyEnd, startIndex + 1);


                    // The payload excludes both markers. For 0x02 "ABC" 0x05 the result is "ABC".
                    // If either marker is missing, strreadData stays empty for this attempt.
                    if (startIndex != -1 && endIndex != -1)
                    {
                        strreadData = strOS1.Substring(startIndex + 1, endIndex - startIndex - 1);
                    }

                    //зачит данные без СТХ и ЕТХ
                    //проверяем длину ответного массива
                    if (strreadData.Length > 14)
                    {
                        // A reply counts only if it is longer than 14 characters and starts with
                        // the request header. replyFound turns true on such a match and ends
                        // the retries.
                        ss = strreadData.Substring(0, 14);
                        if (strHead == ss)
                        {
                            replyFound = true;
                        }
                    }

                    // A non-matching reply moves on to the next attempt, and a matching one leaves
                    // the loop.
                    if (!replyFound) continue;

                    break;
                }
                else
                {
                    // A port that is closed at read time marks the call as failed, and later
                    // attempts cannot clear that.
                    s = "XXXX";
                    ErrorReadCOM = true;
                }
            }

            // The reply is formatted only when no port error or write timeout occurred during any
            // attempt.
            if (!ErrorReadCOM)
            {
                int dataLength = 0;
                // The header and declared length are taken again from the final payload. If every
                // attempt failed, ss still holds the empty initial value or a mismatched header,
                // and the result is "XXXX".
                if (strreadData.Length > 14)
                {
                    ss = strreadData.Substring(0, 14);
                    replyLength = strreadData.Length;
                    // The two characters after the header are parsed as hex into dataLength.
                    // Non-hex text gives 0.
                    string dataLengthText = strreadData.Substring(14, 2);
                    try { dataLength = Convert.ToInt32(dataLengthText, 16); }
                    catch { dataLength = 0; }
                }

                if (strHead == ss)
                {
                    // replyLength is the full payload length, so strreadData1 is everything between
                    // the markers, header included.
                    string strreadData1 = strreadData.Substring(0, replyLength);
                    // FormationStringTypeData receives the device address, the type code, the
                    // payload, its measured length and its declared length, and its result becomes
                    // the return value.
                    s = FormationStringTypeData(AdrDevice, TypeData, strreadData1, replyLength, dataLength);
                }
                else
                {
                    s = "XXXX";
                }
            }
            return s;
        }

        private void button_Test_Click(object sender, EventArgs e)
        {
            TestWriteElverel();
        }

        /// <summary>
        /// Runs TestEncoding first and then a single test read whose result is shown in label_TEST.
        /// </summary>
        private void button_TestRead_Click(object sender, EventArgs e)
        {
            TestEncoding();
            TestReadElverel();
        }

        /// <summary>
        /// Each UTF-8 byte of the access-point text is converted to a binary string and back into a
        /// char with the same numeric value, then the chars are written to the console. For 'a' the
        /// path is 97 → "1100001" → 97 → 'a'. A two-byte character such as 'é' (0xC3 0xA9) comes
        /// out as the two chars 'Ã' and '©'.
        /// </summary>
        private void TestEncoding()
        {
            var strings = textBox_AP1.Text;
            var bytes = System.Text.Encoding.UTF8.GetBytes(strings);
            var lineAsBinaryList = new List<string>();
            foreach (var b in bytes)
                lineAsBinaryList.Add(Convert.ToString(b, 2));
            char[] word = new char[lineAsBinaryList.Count];
            int i1 = 0;

            foreach (var s in lineAsBinaryList)
            {
                int decValue = Convert.ToInt32(s, 2);
                word[i1] = (char)decValue;
                i1++;
            }

            System.Console.WriteLine(word);
        }
        private void TestWriteElverel()
        {
            string tt = textBox_AP1.Text;
        }

        private void TestReadElverel()
        {
            // Reads index 00002306, subindex 1, from device address 3 with type "TST". The label
            // shows either the formatted reply or "XXXX".
            int address = 3;
            string index = "00002306";
            string subIndex = "1";
            string length = "20";

            string typeData = "TST";

            string reply = ReadDataCom(address, index, subIndex, length, typeData);
            label_TEST.Text = reply;
        }

        private int CheckAddressTK(int ad)
        {
            int address = 0;
            // The probe always reads index 00002100, subindex 0, with type "TST". Only the length
            // of the returned string is inspected, never its content.
            string index = "00002100";
            string subIndex = "0";
            string length = "20";

            string typeData = "TST";

            string reply = ReadDataCom(ad, index, subIndex, length, typeData);
            int replyLength = 4;
            // A null reply would be treated like "XXXX", as four characters.
            try { replyLength = reply.Length; }
            catch { replyLength = 4; }

            // A reply of exactly four characters moves the probe to the other address, 1 or 20. A
            // longer reply keeps ad, and anything shorter gives 0. A port error or a header
            // mismatch gives "XXXX", which counts as four characters.
            if (replyLength == 4 & ad == 1) address = 20;
            else if (replyLength == 4 & ad == 20) address = 1;
            else if (replyLength > 4 & ad == 1) address = 1;
            else if (replyLength > 4 & ad == 20) address = 20;
            else address = 0;

            // The chosen address is read again to confirm it, and a reply shorter than five
            // characters resets the result to 0. For example, with ad 20 and a first reply of
            // "XXXX", address becomes 1. If the read at 1 then returns a longer reply, the method
            // returns 1.
            if (address > 0)
            {
                reply = ReadDataCom(address, index, subIndex, length, typeData);
                replyLength = 4;
                try { replyLength = reply.Length; }
                catch { replyLength = 4; }
                if (replyLength < 5) address = 0;
            }

            return address;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The button shows "No" in yellow while probing, so a failed probe leaves that state
            // visible.
            button1.BackColor = Color.Yellow;
            button1.Text = "No";

            // Address 20 is probed first. Because CheckAddressTK already falls back to address 1
            // internally, the second call starting from 1 runs only when the first call returned
            // 0.
            int ad = 20;
            AdrDevice = CheckAddressTK(ad);
            if (AdrDevice == 0)
            {
                ad = 1;
                AdrDevice = CheckAddressTK(ad);
            }

            // AdrDevice keeps the address that answered, or 0. TK_Present and the button colour
            // and text reflect whether any address answered.
            if (AdrDevice > 0)
            {
                TK_Present = true;
                button1.BackColor = Color.LimeGreen;
                button1.Text = "Yes";
            }
            else
            {
                TK_Present = false;
                button1.BackColor = Color.Yellow;
                button1.Text = "No";
            }
        }
    }
}
