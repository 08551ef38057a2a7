/*
 * Handles the remaining controls of the configuration form: port boxes, object numbers, protocol
 * and socket selectors, option check boxes and the test-period hour and minute boxes. Each writes
 * its coded value into column 0 of a TK row found by tag, or of a NET row for the network port and
 * socket. Check boxes store two-character codes such as "01" and "02". Protocol, socket and
 * test-period numbers are stored as two-digit uppercase hexadecimal. The file also selects the
 * project's COM port and speed. Either save command calls SaveConfigPCN, which builds a
 * pipe-delimited text file from the current control texts and the IE, IR and IL arrays and hands
 * it to WriteTextFile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel.Design;
using System.Resources;

namespace TK_2_Configurator
{
    partial class Form1
    {
        #region Port настройка
        private void textBox_Port1_MouseLeave(object sender, EventArgs e)
        {
            // CheckPort returns 0 for anything it rejects, so after a bad entry the box shows "0"
            // and TK stores "0".
            textBox_Port1.Text = CheckPort(textBox_Port1.Text).ToString();
            string Tag = "PS1";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
                TK[i, 0] = textBox_Port1.Text;
        }
                
        private void textBox_Port2_MouseLeave(object sender, EventArgs e)
        {
            textBox_Port2.Text = CheckPort(textBox_Port2.Text).ToString();
            string Tag = "PS2";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
                TK[i, 0] = textBox_Port2.Text;
        }

        private void textBox_ClientPort1_MouseLeave(object sender, EventArgs e)
        {
            textBox_ClientPort1.Text = CheckPort(textBox_ClientPort1.Text).ToString();
            string Tag = "PC1";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
                TK[i, 0] = textBox_ClientPort1.Text;
        }

        private void textBox_ClientPort2_MouseLeave(object sender, EventArgs e)
        {
            textBox_ClientPort2.Text = CheckPort(textBox_ClientPort2.Text).ToString();
            string Tag = "PC2";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
                TK[i, 0] = textBox_ClientPort2.Text;
        }
        
        private void textBox_Port_MouseLeave(object sender, EventArgs e)
        {
            textBox_Port.Text = CheckPort(textBox_Port.Text).ToString();
            string Tag = "SP";
            // The device network port lives in the NET table and is located by SelectIndexNET
            // rather than SelectIndexTK.
            int i = SelectIndexNET(Tag);
            if (i >= 0)
                NET[i, 0] = textBox_Port.Text;
        }

        /// <summary>
        /// Проверка правильности ввода номера порта
        /// </summary>
        /// <param name="port">Номер порта</param>
        /// <returns>Номер порта или 0</returns>
        private int CheckPort(string port)
        {
            // Stays 0 unless parsing succeeds and the value lies within 20..65535. For example,
            // "8080" returns 8080, while "10" or "70000" show a warning and return 0.
            int Port_TCP = 0;
            try
            {
                int PortN = System.Int32.Parse(port);
                if (PortN > 65535 || PortN < 20)
                {
                    string strError = "Not valid port. Enter port number between 20-64000.";
                    MessageBox.Show(strError, "TClientSocket", MessageBoxButtons.OK,
                                      MessageBoxIcon.Warning);
                }
                else
                    Port_TCP = PortN;
            }
            catch (Exception ex)
            {
                // Int32.Parse throws on empty, non-numeric or out-of-range text; the exception
                // message is shown and 0 is returned.
                string strError = "Not valid port. " + ex.Message;
                MessageBox.Show(strError, "Port", MessageBoxButtons.OK,
                                 MessageBoxIcon.Warning);
            }
            return Port_TCP;
        }
        #endregion

        #region Проверка номеров объектов
        private void textBox_ObjectNum1_TextChanged(object sender, EventArgs e)
        {
            // Object numbers are kept at four characters. Once the text reaches four characters it
            // is cut to four and copied into TK under ON1, so shorter partial input is never
            // stored in TK.
            if (textBox_ObjectNum1.Text.Length >= 4)
            {
                string str1 = textBox_ObjectNum1.Text;
                textBox_ObjectNum1.Text = str1.Substring(0, 4);
                string Tag = "ON1";
                int j = SelectIndexTK(Tag);
                if (j >= 0)
                    TK[j, 0] = textBox_ObjectNum1.Text;
            }

            if (textBox_ObjectNum1.Text.Length > 4)
            {
                string str1 = textBox_ObjectNum1.Text;
                string strError = "Not valid Object Number.";
                MessageBox.Show(strError, textBox_ObjectNum1.Text, MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                textBox_ObjectNum1.Text = str1.Substring(0, 4);
                string Tag = "ON1";
                int j = SelectIndexTK(Tag);
                if (j >= 0)
                    TK[j, 0] = textBox_ObjectNum1.Text;
            }
        }
        
        private void textBox_ObjectNum2_TextChanged(object sender, EventArgs e)
        {
            // Same four-character rule as the first object number, stored in TK under ON2.
            if (textBox_ObjectNum2.Text.Length >= 4)
            {
                string str1 = textBox_ObjectNum2.Text;
                textBox_ObjectNum2.Text = str1.Substring(0, 4);
                string Tag = "ON2";
                int j = SelectIndexTK(Tag);
                if (j >= 0)
                    TK[j, 0] = textBox_ObjectNum2.Text;
            }

            if (textBox_ObjectNum2.Text.Length > 4)
            {
                string str1 = textBox_ObjectNum2.Text;
                string strError = "Not valid Object Number.";
                MessageBox.Show(strError, textBox_ObjectNum1.Text, MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                textBox_ObjectNum2.Text = str1.Substring(0, 4);
                string Tag = "ON2";
                int j = SelectIndexTK(Tag);
                if (j >= 0)
                    TK[j, 0] = textBox_ObjectNum2.Text;
            }
        }
        #endregion
        
        #region Протокол настройка
        private void comboBox_Protocol1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is set to item 1 whatever the user picks, so numprotocol1 becomes 1
            // and TK gets "01".
            comboBox_Protocol1.SelectedIndex = 1;
            numprotocol1 = comboBox_Protocol1.SelectedIndex;
            string Tag = "PR1";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
                TK[i, 0] = numprotocol1.ToString("X2");
        }

        private void comboBox_Protocol2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the first protocol: item 1 is selected and TK under PR2 gets "01".
            comboBox_Protocol2.SelectedIndex = 1;
            numprotocol2 = comboBox_Protocol2.SelectedIndex;
            string Tag = "PR2";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
                TK[i, 0] = numprotocol2.ToString("X2");
        }
        #endregion

        private void comboBox_Socket_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is stored in NET as two-digit hex, so index 1 becomes "01".
            numSocket = comboBox_Socket.SelectedIndex;
            string Tag = "SOC";
            int i = SelectIndexNET(Tag);
            if (i >= 0)
                NET[i, 0] = numSocket.ToString("X2");
        }

        #region Выбор
        private void checkBox_EthernetOrGPRS1_CheckedChanged(object sender, EventArgs e)
        {
            string Tag = "GE1";
            int i = SelectIndexTK(Tag);
            // Checked means Ethernet, stored as "02"; unchecked means GPRS, stored as "01". The
            // caption set here is also the text SaveConfigPCN writes to the file.
            if (checkBox_EthernetOrGPRS1.Checked)
            {
                checkBox_EthernetOrGPRS1.Text = "Ethernet";
                if(i >= 0)
                   TK[i, 0] = "02";
            }
            else
            {
                checkBox_EthernetOrGPRS1.Text = "GPRS";
                if (i >= 0)
                    TK[i, 0] = "01";
            }
        }

        private void checkBox_EthernetOrGPRS2_CheckedChanged(object sender, EventArgs e)
        {
            string Tag = "GE2";
            int i = SelectIndexTK(Tag);
            if (checkBox_EthernetOrGPRS2.Checked)
            {
                checkBox_EthernetOrGPRS2.Text = "Ethernet";
                if (i >= 0)
                    TK[i, 0] = "02";
            }
            else
            {
                checkBox_EthernetOrGPRS2.Text = "GPRS";
                if (i >= 0)
                    TK[i, 0] = "01";
            }
        }

        private void checkBox_TCPorUDP1_CheckedChanged(object sender, EventArgs e)
        {
            string Tag = "TU1";
            int i = SelectIndexTK(Tag);
            // Checked means UDP, stored as "02"; unchecked means TCP, stored as "01". The caption
            // is what gets saved to the file.
            if (checkBox_TCPorUDP1.Checked)
            {
                checkBox_TCPorUDP1.Text = "UDP";
                if (i >= 0)
                    TK[i, 0] = "02";
            }
            else
            {
                checkBox_TCPorUDP1.Text = "TCP";
                if (i >= 0)
                    TK[i, 0] = "01";
            }
        }

        private void checkBox_TCPorUDP2_CheckedChanged(object sender, EventArgs e)
        {
            string Tag = "TU2";
            int i = SelectIndexTK(Tag);
            if (checkBox_TCPorUDP2.Checked)
            {
                checkBox_TCPorUDP2.Text = "UDP";
                if (i >= 0)
                    TK[i, 0] = "02";
            }
            else
            {
                checkBox_TCPorUDP2.Text = "TCP";
                if (i >= 0)
                    TK[i, 0] = "01";
            }
        }

        /// <summary>
        /// Разрешить или запретить передавать код по ASC
        /// </summary>
        /// <param name="sender">checkBox_EnASC1</param>
        /// <param name="e"></param>
        private void checkBox_EnASC1_CheckedChanged(object sender, EventArgs e)
        {
            string Tag = "CS1";
            int i = SelectIndexTK(Tag);
            // Enabled is stored as "01" with a green background; disabled is stored as "00" with a
            // red background.
            if (checkBox_EnASC1.Checked)
            {
                checkBox_EnASC1.BackColor = Color.LightGreen;
                if (i >= 0)
                    TK[i, 0] = "01";
            }
            else
            {
                checkBox_EnASC1.BackColor = Color.Red;
                if (i >= 0)
                    TK[i, 0] = "00";
            }
        }

        private void checkBox_EnASC2_CheckedChanged(object sender, EventArgs e)
        {
            string Tag = "CS2";
            int i = SelectIndexTK(Tag);
            if (checkBox_EnASC2.Checked)
            {
                checkBox_EnASC2.BackColor = Color.LightGreen;
                if (i >= 0)
                    TK[i, 0] = "01";
            }
            else
            {
                checkBox_EnASC2.BackColor = Color.Red;
                if (i >= 0)
                    TK[i, 0] = "00";
            }
        }

        private void checkBox_Parallel_Transmition_CheckedChanged(object sender, EventArgs e)
        {
            string Tag = "PS";
            int i = SelectIndexTK(Tag);
            // Parallel transmission flag: "01" when checked, "00" otherwise; no caption change.
            if (checkBox_Parallel_Transmition.Checked)
            {
                if (i >= 0)
                    TK[i, 0] = "01";
            }
            else
            {
                if (i >= 0)
                  TK[i, 0] = "00";
            }
        }

        private void checkBox_SMS1_CheckedChanged(object sender, EventArgs e)
        {
            string Tag = "SS1";
            int i = SelectIndexTK(Tag);
            // The caption is translated through FindDictionaryString for the language index il; TK
            // gets "01" or "00".
            if (checkBox_SMS1.Checked)
            {
                checkBox_SMS1.Text = FindDictionaryString("To send", il);           
                if (i >= 0)
                    TK[i, 0] = "01";
            }
            else
            {
                checkBox_SMS1.Text = FindDictionaryString("Not to send", il);
                if (i >= 0)
                    TK[i, 0] = "00";
            }
        }

        private void checkBox_SMS2_CheckedChanged(object sender, EventArgs e)
        {
            string Tag = "SS2";
            int i = SelectIndexTK(Tag);
            if (checkBox_SMS2.Checked)
            {

                checkBox_SMS2.Text = FindDictionaryString("To send", il);
                if (i >= 0)
                    TK[i, 0] = "01";
            }
            else
            {
                checkBox_SMS2.Text = FindDictionaryString("Not to send", il);
                if (i >= 0)
                    TK[i, 0] = "00";
            }
        }
        #endregion

        #region Тестовый период 1
        private void textBox_Hour1_MouseLeave(object sender, EventArgs e)
        {
            // The hour is normalized first and then the minute, because CheckMinute1 reads the
            // hour box to decide whether the minutes must be zero.
            CheckHour1();
            CheckMinute1();
            string Tag = "PTH1";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
            {
                int ret = 0;
                try
                {
                    // The checked text is converted back to a number and stored as two-digit hex.
                    // For example, 12 becomes "0C" and 24 becomes "18".
                    ret = Convert.ToInt32(textBox_Hour1.Text);
                }
                catch
                {
                    ret = 0;
                }
                TK[i, 0] = ret.ToString("X2");
            }
        }

        /// <summary>
        /// Проверка CheckHour1 введенного значения часов передачи тестового сообщения на корректность
        /// </summary>
        private void CheckHour1()
        {
            int hour1 = 0;
            //Проверка CheckHour1
            try
            {
                // Unparsable text becomes 1. The value is then clamped to 0..24, so "30" becomes
                // 24 and "-3" becomes 0.
                hour1 = System.Int32.Parse(textBox_Hour1.Text);
            }
            catch
            {
                hour1 = 1;
            }

            try
            {
                if (hour1 > 24)
                    hour1 = 24;

                if (hour1 < 0)
                    hour1 = 0;

            }
            catch (Exception ex)
            {

            }
            textBox_Hour1.Text = hour1.ToString();
            // An hour of 24 forces the minutes box to 0.
            if (hour1 == 24)
                textBox_Minute1.Text = 0.ToString();
        }

        private void textBox_Hour2_MouseLeave(object sender, EventArgs e)
        {
            // Same order as the first channel, hour then minute, for channel 2.
            CheckHour2();
            CheckMinute2();
            string Tag = "PTH2";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
            {
                int ret = 0;
                try
                {
                    ret = Convert.ToInt32(textBox_Hour2.Text);
                }
                catch
                {
                    ret = 0;
                }
                TK[i, 0] = ret.ToString("X2");
            }
        }

        /// <summary>
        /// Проверка CheckHour2 введенного значения часов передачи тестового сообщения на корректность
        /// </summary>
        private void CheckHour2()
        {
            int hour2 = 0;
            //Проверка CheckHour2
            try
            {
                hour2 = System.Int32.Parse(textBox_Hour2.Text);
            }
            catch
            {
                hour2 = 1;
            }
            try
            {
                if (hour2 > 24)
                    hour2 = 24;

                if (hour2 < 0)
                    hour2 = 0;

            }
            catch (Exception ex)
            {

            }
            textBox_Hour2.Text = hour2.ToString();
            if (hour2 == 24)
                textBox_Minute2.Text = 0.ToString();
        }
        #endregion

        #region Тестовый период 2
        private void textBox_Minute1_MouseLeave(object sender, EventArgs e)
        {
            CheckMinute1();
            string Tag = "PTM1";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
            {
                int ret = 0;
                try
                {
                    ret = Convert.ToInt32(textBox_Minute1.Text);
                }
                catch
                {
                    ret = 0;
                }
                TK[i, 0] = ret.ToString("X2");
            }
        }
        /// <summary>
        /// Normalizes textBox_Minute1 against textBox_Hour1 and colours label_TestPeriod1 to show
        /// whether the test period is zero.
        /// </summary>
        private void CheckMinute1()
        {
            int minute1 = 0;
            int hour1 = 0;
            try
            {
                // Unparsable minutes become 59, and an unparsable hour is treated as 1. Minutes
                // are then clamped to 0..59.
                minute1 = System.Int32.Parse(textBox_Minute1.Text);
            }
            catch
            {
                minute1 = 59;
            }
            try
            {
                hour1 = System.Int32.Parse(textBox_Hour1.Text);
            }
            catch
            {
                hour1 = 1;
            }

            try
            {
                if (minute1 > 59)
                    minute1 = 59;

                // Hour 24 always means minute 0, so 24:30 becomes 24:0.
                if (minute1 < 0 || hour1 == 24)
                    minute1 = 0;

                // A period of 0 hours and 0 minutes turns the label red; any other value turns it
                // green.
                if (minute1 == 0 && hour1 == 0)
                {
                    label_TestPeriod1.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    label_TestPeriod1.BackColor = System.Drawing.Color.LightGreen;
                }
            }
            catch (Exception ex)
            {
 
            }
            // Only the normalized minute is written back; the hour box is not changed here.
            textBox_Minute1.Text = minute1.ToString();
        }

        private void textBox_Minute2_MouseLeave(object sender, EventArgs e)
        {
            CheckMinute2();
            string Tag = "PTM2";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
            {
                int ret = 0;
                try
                {
                    ret = Convert.ToInt32(textBox_Minute2.Text);
                }
                catch
                {
                    ret = 0;
                }
                TK[i, 0] = ret.ToString("X2");
            }
        }
        /// <summary>
        /// Mirrors CheckMinute1 for the second channel, using textBox_Hour2, textBox_Minute2 and
        /// label_TestPeriod2 with the same defaults, ranges and colours.
        /// </summary>
        private void CheckMinute2()
        {
            int minute2 = 0;
            int hour2 = 0;
            try
            {
                minute2 = System.Int32.Parse(textBox_Minute2.Text);
            }
            catch
            {
                minute2 = 59;
            }
            try
            {
                hour2 = System.Int32.Parse(textBox_Hour2.Text);
            }
            catch
            {
                hour2 = 1;
            }

            try
            {
                if (minute2 > 59)
                    minute2 = 59;

                if (minute2 < 0 || hour2 == 24)
                    minute2 = 0;

                if (minute2 == 0 && hour2 == 0)
                {
                    label_TestPeriod2.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    label_TestPeriod2.BackColor = System.Drawing.Color.LightGreen;
                }
            }
            catch (Exception ex)
            {

            }
            textBox_Minute2.Text = minute2.ToString();
        }
        #endregion
        
        #region Работа с опрашиваемым портом и режимом работы

        /// <summary>
        /// Устанавливает нужный порт из конфигуратора
        /// </summary>
        private void SetCOMportFromProject()
        {
            // Set only when ProjectPort is found among allPorts; the speed is looked up only in
            // that case, and both project values must be non-empty.
            bool fCOM = false;
            // Проверка разрешенных позиций в портах COM
            if (ProjectPort != "" && ProjectPortSpeed != "")
            {
                // The index in allPorts is used as the index in comboBox_Port, so both must list
                // ports in the same order. If a port appears more than once, the last match wins.
                for (int i = 0; i < allPorts.Length; i++)
                {
                    if (allPorts[i] == ProjectPort)
                    {
                        fCOM = true;
                        comboBox_Port.SelectedIndex = i;
                    }
                }
            }
            // Проверка разрешенных в скоростных режимах
            if (fCOM)
            {
                // The speed is matched against AutoCompleteCustomSource, and its position is used
                // as comboBox_BaundRate's SelectedIndex. That collection must therefore hold the
                // speeds in the same order as the combo box items.
                for (int j = 0; j < comboBox_BaundRate.AutoCompleteCustomSource.Count; j++)
                {
                    if (comboBox_BaundRate.AutoCompleteCustomSource[j] == ProjectPortSpeed)
                    {
                        comboBox_BaundRate.SelectedIndex = j;
                    }
                }
            }
        }
              
        // Запись конфигурационного файла pcn
        private void SaveConfigPCN(string fn)
        {
            // A null or empty file name writes nothing.
            if (fn != null && fn != "")
            {
                string NumLang = "";
                {
                    // The interface language is saved as the menu combo box's selected index, in
                    // decimal.
                    int Select_Language = toolStripComboBox_Lenguage.SelectedIndex;
                    NumLang = Select_Language.ToString();
                }
                string Com_Port = "";
                // With no COM ports counted, the COM field is left empty; the baud rate selection
                // is read regardless.
                if (kol_vo_portov > 0)
                    Com_Port = comboBox_Port.SelectedItem.ToString();
                string SpeedBaud = comboBox_BaundRate.SelectedItem.ToString();

                // Fourteen lines: thirteen records and an end marker. Each record is a keyword
                // followed by fields, each field ending with "|", e.g. "Object|1234|5678|Y|".
                string[] JournalMyArray = new string[14];
                for (int i = 0; i < JournalMyArray.Length; i++)
                {
                    JournalMyArray[i] = "";
                }
                
                // Check boxes are saved as Y or N rather than the 01/00 codes kept in TK.
                string Parallel_Transmition = "N";
                string EnASC1 = "N";
                string EnASC2 = "N";
                string SMS1 = "N";
                string SMS2 = "N";

                if (checkBox_Parallel_Transmition.Checked)
                    Parallel_Transmition = "Y";
                if(checkBox_EnASC1.Checked)
                    EnASC1 = "Y";
                if (checkBox_EnASC2.Checked)
                    EnASC2 = "Y";
                if (checkBox_SMS1.Checked)
                    SMS1 = "Y";
                if (checkBox_SMS2.Checked)
                    SMS2 = "Y";

                JournalMyArray[0] = "Object|" + textBox_ObjectNum1.Text + "|" + textBox_ObjectNum2.Text + "|" + Parallel_Transmition + "|";
                JournalMyArray[1] = "Port_TCPPCN1|" + textBox_IP1.Text + "|" + textBox_Port1.Text + "|" + textBox_ClientPort1.Text + "|" + textBox_AP1.Text + "|";
                JournalMyArray[2] = "Port_TCPPCN2|" + textBox_IP2.Text + "|" + textBox_Port2.Text + "|" + textBox_ClientPort2.Text + "|" + textBox_AP2.Text + "|";

                // Protocols are saved as the display text of the selected items, not as their
                // indexes.
                JournalMyArray[3] = "Protocol|" + comboBox_Protocol1.Items[comboBox_Protocol1.SelectedIndex].ToString() + "|" +
                                comboBox_Protocol2.Items[comboBox_Protocol2.SelectedIndex].ToString() + "|";

                // The Ethernet/GPRS and TCP/UDP captions set by the check-box handlers are saved
                // as text.
                JournalMyArray[4] = "Port_Protocol1|" + checkBox_EthernetOrGPRS1.Text + "|" + checkBox_TCPorUDP1.Text + "|" + EnASC1 + "|";
                JournalMyArray[5] = "Port_Protocol2|" + checkBox_EthernetOrGPRS2.Text + "|" + checkBox_TCPorUDP2.Text + "|" + EnASC2 + "|";

                // Test-period values are saved as the decimal texts shown in the boxes, not as the
                // hex stored in TK.
                JournalMyArray[6] = "Test|" + textBox_Hour1.Text + "|" + textBox_Minute1.Text + "|" + textBox_Hour2.Text + "|" + textBox_Minute2.Text + "|";

                // Phone numbers are saved with the surrounding quotes added by CheckPhoneNumber;
                // the "|" separators themselves are not escaped.
                JournalMyArray[7] = "SMS|" + textBox_Fone1.Text + "|" + SMS1 + "|" + textBox_Fone2.Text + "|" + SMS2 + "|" + textBox_ObjectName.Text + "|";
                JournalMyArray[8] = "COM|" + Com_Port + "|" + SpeedBaud + "|" + NumLang + "|";

                // The MAC is saved with colons, as displayed, and the socket as its decimal
                // selected index.
                JournalMyArray[9] = "Network|" + textBox_IP.Text + "|" + textBox_Gateway.Text + "|" + textBox_Mask.Text + "|" + textBox_MAC.Text + "|" +
                              textBox_Port.Text + "|" + comboBox_Socket.SelectedIndex + "|";
                
                // Fifteen event codes IE[0]..IE[14] and fifteen restore codes IR[0]..IR[14]
                // follow, then sixteen identifiers IL[0]..IL[15]. The arrays must hold at least
                // that many entries.
                JournalMyArray[10] = "Event|" + IE[0] + "|" + IE[1] + "|" + IE[2] + "|" + IE[3] + "|" + IE[4] + "|" +
                  IE[5] + "|" + IE[6] + "|" + IE[7] + "|" + IE[8] + "|" +
                  IE[9] + "|" + IE[10] + "|" + IE[11] + "|" + IE[12] + "|" +
                  IE[13] + "|" + IE[14] + "|";

                JournalMyArray[11] = "Restory|" + IR[0] + "|" + IR[1] + "|" + IR[2] + "|" + IR[3] + "|" + IR[4] + "|" +
                  IR[5] + "|" + IR[6] + "|" + IR[7] + "|" + IR[8] + "|" +
                  IR[9] + "|" + IR[10] + "|" + IR[11] + "|" + IR[12] + "|" +
                  IR[13] + "|" + IR[14] + "|";

                JournalMyArray[12] = "Identifier|" + IL[0] + "|" + IL[1] + "|" + IL[2] + "|" + IL[3] + "|" + IL[4] + "|" +
                  IL[5] + "|" + IL[6] + "|" + IL[7] + "|" + IL[8] + "|" +
                  IL[9] + "|" + IL[10] + "|" + IL[11] + "|" + IL[12] + "|" +
                  IL[13] + "|" + IL[14] + "|" + IL[15] + "|";


                // Marks the end of the configuration records.
                JournalMyArray[13] = "#end configuration";
                WriteTextFile(fn, JournalMyArray);
            }
        }

        //Запись текстового файла
        private void WriteTextFile(string fn, string[] MyArray)
        {
            // Any existing file is deleted first; then a new one is created and each array element
            // is written as one line.
            FileInfo fileInfoT = new FileInfo(fn);
            if (fileInfoT.Exists == true)
            {
                System.IO.File.Delete(fn);
            }
            StreamWriter writer = System.IO.File.CreateText(fn);
            for (int i = 0; i < MyArray.Length; i++)
            {
                writer.WriteLine(MyArray[i]);
            }
            // Close flushes the buffered text; until this call the lines may not all be on disk.
            writer.Close();
        }
        #endregion

        private void toolStripButton_Save_Click(object sender, EventArgs e)
        {
            // Both save commands write to the same file: fileNameConfiguration inside the folder
            // held in path.
            string fn1 = path + "\\" + fileNameConfiguration;
            SaveConfigPCN(fn1);
        }

        private void toolStripMenuItem_Save_Click(object sender, EventArgs e)
        {
            string fn1 = path + "\\" + fileNameConfiguration;
            SaveConfigPCN(fn1);
        }
    }
}
