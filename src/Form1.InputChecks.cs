/*
 * Checks what the user typed into the configuration form's text boxes when the mouse leaves each
 * box, writes a normalized value back into the box and stores it in the shared TK table. Each
 * handler finds its row in TK by a short tag through SelectIndexTK and writes column 0 only when
 * that index is non-negative. IP-style fields go through CheckIPAddress, phone fields through
 * CheckPhoneNumber, and the MAC field is checked inline. Event, restore and identifier boxes are
 * found by their position in the EventCode, EventRCode and Identificat arrays, and their values go
 * into IE, IR and IL at the same index.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace TK_2_Configurator
{
    public partial class Form1 : Form
    {
        // Слежение за вводом IP-адреса
        private string CheckIPAddress(string ipa)
        {
            // Stays empty unless the regex matches, so a rejected entry clears the text box and
            // the callers store an empty string in TK.
            string IP_address = "";
            string IPString = ipa.Replace(" ", "");
            Match match = Regex.Match(IPString, patternIP);
            if (match.Success)
            {
                IP_address = IPString;
            }
            else
            {
                string strErrorIP = "Not valid IP Address";
                MessageBox.Show(strErrorIP, "Ip address", MessageBoxButtons.OK,
                                  MessageBoxIcon.Warning);
            }
            return IP_address;
        }

        private void textBox_IP1_MouseLeave(object sender, EventArgs e)
        {
            // The box is rewritten before TK is updated, so TK receives the checked value, which
            // is empty after a rejection.
            textBox_IP1.Text = CheckIPAddress(textBox_IP1.Text);
            string Tag = "IP1";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
                TK[i, 0] = textBox_IP1.Text;
        }

        private void textBox_IP2_MouseLeave(object sender, EventArgs e)
        {
            textBox_IP2.Text = CheckIPAddress(textBox_IP2.Text);
            string Tag = "IP2";
            {
                int i = SelectIndexTK(Tag);
                if (i >= 0)
                    TK[i, 0] = textBox_IP2.Text;
            }
        }

        private void textBox_IP_MouseLeave(object sender, EventArgs e)
        {
            textBox_IP.Text = CheckIPAddress(textBox_IP.Text);
            string Tag = "IP";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
                TK[i, 0] = textBox_IP.Text;
        }

        private void textBox_Gateway_MouseLeave(object sender, EventArgs e)
        {
            textBox_Gateway.Text = CheckIPAddress(textBox_Gateway.Text);
            string Tag = "GW";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
                TK[i, 0] = textBox_Gateway.Text;
        }

        private void textBox_Mask_MouseLeave(object sender, EventArgs e)
        {
            textBox_Mask.Text = CheckIPAddress(textBox_Mask.Text);
            string Tag = "SM";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
                TK[i, 0] = textBox_Mask.Text;
        }

        #region MAC-адрес
        private void textBox_MAC_MouseLeave(object sender, EventArgs e)
        {
            string Tag = "MAC";
            int i;
            i = SelectIndexTK(Tag);
            string editMAC = textBox_MAC.Text;
            // Default MAC in compact form without separators; TK receives this whenever the typed
            // value is rejected.
            string strMAC = "0014A372173F";
            // Only colon-separated input is accepted: exactly six fields of exactly two characters
            // each. For example, "00:14:A3:72:17:3F" becomes "0014A372173F". Only the count and
            // length of the fields are checked.
            string[] field = editMAC.Split(':');
            int kol_fields = field.Length;
            if (kol_fields == 6)
            {
                if (field[0].Length == 2 & field[1].Length == 2 & field[2].Length == 2 &
                 field[3].Length == 2 & field[4].Length == 2 & field[5].Length == 2)
                {
                    strMAC = field[0] + field[1] + field[2] + field[3] + field[4] + field[5];
                }
                else
                {
                    // On a bad field length the box is reset to the default, and the warning texts
                    // are looked up for the current language index il.
                    textBox_MAC.Text = "00:14:A3:72:17:3F";
                    string strErr = "Error of format of МАС of address";
                    string strCaptionErr = "Error of format";
                    MessageBox.Show(FindDictionaryString(strErr, il),
                        FindDictionaryString(strCaptionErr, il), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            else
            {
                textBox_MAC.Text = "00:14:A3:72:17:3F";
                string strErr = "Error of format of МАС of address";
                string strCaptionErr = "Error of format";
                MessageBox.Show(FindDictionaryString(strErr, il),
                    FindDictionaryString(strCaptionErr, il), MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            // TK keeps the MAC without colons, while the text box keeps the colon form.
            if (i >= 0)
                TK[i, 0] = strMAC;
        }

        #endregion

        private void textBox_ObjectName_MouseLeave(object sender, EventArgs e)
        {
            string Tag = "ON";
            int i = SelectIndexTK(Tag);
            string dt = textBox_ObjectName.Text;
            int len_dt = dt.Length;
            // Names longer than 15 characters are cut to their first 15 characters, both in the
            // box and in TK.
            if (len_dt > 15)
            {
                textBox_ObjectName.Text = dt.Substring(0, 15);
            }
            if (i >= 0)
                TK[i, 0] = textBox_ObjectName.Text;
        }

        private void textBox_AP1_MouseLeave(object sender, EventArgs e)
        {
            // Access point text is stored as typed, with no checks.
            string Tag = "AP1";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
                TK[i, 0] = textBox_AP1.Text;
        }

        private void textBox_AP2_MouseLeave(object sender, EventArgs e)
        {
            string Tag = "AP2";
            int i = SelectIndexTK(Tag);
            if (i >= 0)
                TK[i, 0] = textBox_AP2.Text;
        }

        /// <summary>
        /// Выход из объекта textBox телефон 1 получателя СМС
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Fone1_MouseLeave(object sender, EventArgs e)
        {
            string Tag = "PN1";
            string Number = textBox_Fone1.Text;
            // The box shows the quoted form returned by CheckPhoneNumber, so leaving the box again
            // finds the same number between the quotes.
            textBox_Fone1.Text = CheckPhoneNumber(Number);
            int i = SelectIndexTK(Tag);
            if (i >= 0)
                TK[i, 0] = textBox_Fone1.Text;
        }

        /// <summary>
        /// Выход из объекта textBox телефон 2 получателя СМС
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Fone2_MouseLeave(object sender, EventArgs e)
        {
            string Tag = "PN2";
            string Number = textBox_Fone2.Text;
            textBox_Fone2.Text = CheckPhoneNumber(Number);
            int i = SelectIndexTK(Tag);
            if (i >= 0)
                TK[i, 0] = textBox_Fone2.Text;
        }
               
        /// <summary>
        /// Функция телефонного номера, который должен удовлетворять шаблону
        /// </summary>
        /// <param name="Number">Исходный телефонный номер</param>
        /// <returns>Телефонный номер, заключенный в кавычки</returns>
        private string CheckPhoneNumber(string Number)
        {
            string strOut = "";
            string strNumber = "";
            bool Fl_vvod_number = false;
            // Splitting on double quotes and backslashes and taking the first non-empty piece
            // strips any quoting already present. For example, "\"12345\"" splits into "",
            // "12345", "" and yields 12345.
            string[] sArray = Number.Split('"', '\\');
            int len = sArray.Length;
            if (len > 0)
            {
                for (int index = 0; index < len; index++)
                {
                    if (sArray[index] != "")
                    {
                        strNumber = sArray[index];
                        Fl_vvod_number = true;
                    }
                    if (Fl_vvod_number)
                        break;
                }
            }
            // Empty input, or input made only of quotes and backslashes, leaves the flag false and
            // returns an empty string. Otherwise the piece is wrapped in a pair of double quotes,
            // so 12345 becomes "12345".
            if (Fl_vvod_number)
            {
                strOut = strNumber.Insert(0, @"""");
                int len_out = strOut.Length;
                strOut = strOut.Insert(len_out, @"""");
            }
            return strOut;
        }

        #region Коды событий
        private void textBox_EventCode_MouseLeave(object sender, EventArgs e)
        {
            // One handler serves every box in the EventCode array; the box's position in that
            // array is the index into IE.
            TextBox txtBox = sender as TextBox;
            int index = Array.IndexOf(EventCode, txtBox);
            string strEv;
            strEv = "000";
            // Only the first three characters are stored. Text shorter than three characters
            // leaves IE[index] unchanged, and the box itself is not trimmed.
            if ((index > (-1)) & (index < (EventCode.Length)) && (EventCode[index].TextLength >= 3))
            {
                strEv = EventCode[index].Text.Substring(0, 3);
                IE[index] = strEv;
            }
        }
        #endregion

        #region Идентификатор
        private void textBox_Identificat_MouseLeave(object sender, EventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            // The sender's position in Identificat selects the slot in IL.
            int index = Array.IndexOf(Identificat, txtBox);
            string strEv;
            strEv = "Loop ID XX";
            if (index > (-1) & (index < Identificat.Length))
            {
                strEv = CONFIGIL[index, 9];
                string input = Identificat[index].Text;
                int len = Identificat[index].TextLength;
                // Identifiers are capped at 15 characters, and the capped value is written back to
                // the box so that the box and IL agree.
                if (len >= 15)
                {
                    strEv = input.Substring(0, 15);           
                }
                else
                {
                    strEv = input;
                }
                IL[index] = strEv;
                Identificat[index].Text = IL[index];
            }
        }
        #endregion

        #region Коды восстановлений

        private void textBox_EventRCode_MouseLeave(object sender, EventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            int index = Array.IndexOf(EventRCode, txtBox);
            string strEv;
            strEv = "000";
            // Same three-character rule as for event codes, but the value goes into IR.
            if ((index > (-1)) & (index < (EventRCode.Length)) && (EventRCode[index].TextLength >= 3))
            {
                strEv = EventRCode[index].Text.Substring(0, 3);
                IR[index] = strEv;
            }
            
        }
        #endregion
        
        private void textBox_EventCode_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
