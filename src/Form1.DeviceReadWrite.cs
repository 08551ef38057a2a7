using System;
using System.Windows.Forms;
using System.Drawing;

namespace TK_2_Configurator
{
    public partial class Form1
    {
        /// <summary>
        /// Reads the device into the form, one table at a time in this order: TK, IE, IR, CR, IL,
        /// then SERIAL. Each row supplies its name (column 0), address (3), length (4), access (5)
        /// and type (6). The first failed read stops all later tables and marks the label red.
        /// </summary>
        private void toolStripButton_Load_Configuration_Click(object sender, EventArgs e)
        {
            label_Information.Text = FindDictionaryString("Reading of a configuration of the device", il) + ".";
            label_Information.BackColor = System.Drawing.Color.LightGreen;

            int SumElement = 0;
            int dlinnaPB = 0;

            for (int i = 0; i < CONFIGTK.GetLength(0); i++)
            {
                if (CONFIGTK[i, 0] != "") { SumElement++; }
            }


            for (int i = 0; i < CONFIGIE.GetLength(0); i++)
            {
                if (CONFIGIE[i, 0] != "") { SumElement++; }
            }



            for (int i = 0; i < CONFIGIR.GetLength(0); i++)
            {
                if (CONFIGIR[i, 0] != "") { SumElement++; }
            }


            for (int i = 0; i < CONFIGCR.GetLength(0); i++)
            {
                if (CONFIGCR[i, 0] != "") { SumElement++; }
            }




            for (int i = 0; i < CONFIGIL.GetLength(0); i++)
            {
                if (CONFIGIL[i, 0] != "") { SumElement++; }
            }




            for (int i = 0; i < CONFIGSERIAL.GetLength(0); i++)
            {
                if (CONFIGSERIAL[i, 0] != "") { SumElement++; }
            }


            // Every row in the read loops advances the bar, empty or not, but only non-empty rows
            // were counted. The 25 spare steps must cover the empty rows across all tables,
            // because ProgressBar throws when Value goes above Maximum.
            dlinnaPB = SumElement + 25;


            progressBar1.Maximum = dlinnaPB;
            progressBar1.Value = 0;


            int i9 = 0;
            // SumElement is reused from here on as the progress position.
            SumElement = 0;



            bool fPort = OpenSerialPort();

            bool fFlag = true;
            bool fError = false;

            if (fPort)
            {
                while (i9 < CONFIGTK.GetLength(0) && !fError)
                {
                    string NameConfig = CONFIGTK[i9, 0];
                    // Once a row with an empty name is met, fFlag stays false for the rest of this
                    // table. Every later row is then treated as NOP without touching the device.
                    // The write loops instead reset the flag per row, so there only the empty row
                    // itself is skipped.
                    if (NameConfig == "") { fFlag = false; }

                    string AdrData = CONFIGTK[i9, 3];
                    string LenData = CONFIGTK[i9, 4];
                    string Access = CONFIGTK[i9, 5];
                    string TypeData = CONFIGTK[i9, 6];



                    string ReadData = "XXXX";
                    if (fFlag)
                    {
                        ReadData = (ReadDataCom(AdrDevice, AdrData, LenData, Access, TypeData));
                    }
                    else { ReadData = ""; TypeData = "NOP"; }



                    // "XXXX" is the only reply treated as a failed read. Any other string,
                    // including an empty one, is accepted and moves to the next row.
                    if (ReadData != "XXXX")
                    {

                        int cNum;

                        cNum = SelectIndexTK(TypeData);

                        if (cNum >= 0)
                        {
                            // The raw reply is stored in the first TK row whose column 1 matches
                            // the type. This happens before the switch, so cases that normalise or
                            // reformat the value overwrite it.
                            TK[cNum, 0] = ReadData;
                        }



                        switch (TypeData)
                        {
                            case "NOP":
                                break;

                            case "ON":
                                int dlinnaON = ReadData.Length;
                                if (dlinnaON > 15) { ReadData = ReadData.Substring(0, 15); }
                                textBox_ObjectName.Text = ReadData;
                                break;

                            case "ON1":
                                textBox_ObjectNum1.Text = ReadData;
                                break;

                            case "ON2":
                                textBox_ObjectNum2.Text = ReadData;
                                break;

                            case "AP1":
                                textBox_AP1.Text = ReadData;
                                break;

                            case "AP2":
                                textBox_AP2.Text = ReadData;
                                break;

                            case "IP":
                                textBox_IP.Text = ReadData;
                                break;

                            case "GW":
                                textBox_Gateway.Text = ReadData;
                                break;

                            case "SM":
                                textBox_Mask.Text = ReadData;
                                break;

                            case "MAC":
                                textBox_MAC.Text = ReadData;
                                break;

                            case "IP1":
                                textBox_IP1.Text = ReadData;
                                break;

                            case "IP2":
                                textBox_IP2.Text = ReadData;
                                break;

                            case "PS1":
                                textBox_Port1.Text = ReadData;
                                break;

                            case "PS2":
                                textBox_Port2.Text = ReadData;
                                break;

                            case "PC1":
                                textBox_ClientPort1.Text = ReadData;
                                break;

                            case "PC2":
                                textBox_ClientPort2.Text = ReadData;
                                break;

                            case "PN1":
                                textBox_Fone1.Text = CheckPhoneNumber(ReadData);
                                break;

                            case "PN2":
                                textBox_Fone2.Text = CheckPhoneNumber(ReadData);
                                break;

                            case "SS1":
                                // "01" means send. Any other reply, including an empty one, means
                                // do not send.
                                if (ReadData == "01") { checkBox_SMS1.Checked = true; checkBox_SMS1.Text = FindDictionaryString("To send", il); } else { checkBox_SMS1.Checked = false; checkBox_SMS1.Text = FindDictionaryString("Not to send", il); }
                                break;

                            case "SS2":
                                if (ReadData == "01") { checkBox_SMS2.Checked = true; checkBox_SMS2.Text = FindDictionaryString("To send", il); } else { checkBox_SMS2.Checked = false; checkBox_SMS2.Text = FindDictionaryString("Not to send", il); }
                                break;

                            case "GE1":
                                // "01" selects GPRS and leaves the box unchecked. A checked box
                                // means Ethernet.
                                if (ReadData == "01") { checkBox_EthernetOrGPRS1.Checked = false; checkBox_EthernetOrGPRS1.Text = "GPRS"; }
                                else { checkBox_EthernetOrGPRS1.Checked = true; checkBox_EthernetOrGPRS1.Text = "Ethernet"; TK[cNum, 0] = "02"; }
                                break;

                            case "GE2":
                                if (ReadData == "01") { checkBox_EthernetOrGPRS2.Checked = false; checkBox_EthernetOrGPRS2.Text = "GPRS"; }
                                else { checkBox_EthernetOrGPRS2.Checked = true; checkBox_EthernetOrGPRS2.Text = "Ethernet"; TK[cNum, 0] = "02"; }
                                break;

                            case "TU1":
                                // "01" selects TCP and leaves the box unchecked. A checked box
                                // means UDP.
                                if (ReadData == "01") { checkBox_TCPorUDP1.Checked = false; checkBox_TCPorUDP1.Text = "TCP"; }
                                else { checkBox_TCPorUDP1.Checked = true; checkBox_TCPorUDP1.Text = "UDP"; TK[cNum, 0] = "02"; }
                                break;

                            case "TU2":
                                if (ReadData == "01") { checkBox_TCPorUDP2.Checked = false; checkBox_TCPorUDP2.Text = "TCP"; }
                                else { checkBox_TCPorUDP2.Checked = true; checkBox_TCPorUDP2.Text = "UDP"; TK[cNum, 0] = "02"; }
                                break;

                            case "PS":
                                if (ReadData == "01") { checkBox_Parallel_Transmition.Checked = true; }
                                else { checkBox_Parallel_Transmition.Checked = false; }
                                break;

                            case "PR1":
                                string str = ReadData;
                                int numtype = 0;
                                // The reply is a hex item number, for example "03" selects index
                                // 3. A value that does not parse selects item 0. The parsed value
                                // must be below the combo's item count, because SelectedIndex
                                // throws outside that range.
                                try { numtype = Convert.ToInt32(str, 16); }
                                catch { numtype = 0; }

                                comboBox_Protocol1.SelectedIndex = numtype;
                                break;

                            case "PR2":
                                string str1 = ReadData;
                                int numtype1 = 0;
                                try { numtype1 = Convert.ToInt32(str1, 16); }
                                catch { numtype1 = 0; }

                                comboBox_Protocol2.SelectedIndex = numtype1;


                                break;

                            case "CS1":


                                // Only "01" enables the box. The colour mirrors the state: green
                                // when on, red when off.
                                if (ReadData == "01") { checkBox_EnASC1.Checked = true; checkBox_EnASC1.BackColor = Color.LightGreen; }
                                else { checkBox_EnASC1.Checked = false; checkBox_EnASC1.BackColor = Color.Red; }
                                break;

                            case "CS2":


                                if (ReadData == "01") { checkBox_EnASC2.Checked = true; checkBox_EnASC2.BackColor = Color.LightGreen; }
                                else { checkBox_EnASC2.Checked = false; checkBox_EnASC2.BackColor = Color.Red; }
                                break;

                            case "PTH1":
                                int rez11 = 0;
                                // The device sends the hour as hex and it is shown as two decimal
                                // digits, for example "0C" gives 12 and then "12". TK now holds
                                // this decimal text, not the raw reply. An unparsable reply
                                // becomes "00".
                                try { rez11 = Convert.ToInt32(ReadData, 16); } catch { rez11 = 0; }
                                textBox_Hour1.Text = rez11.ToString("D2");
                                TK[cNum, 0] = textBox_Hour1.Text;

                                // The minute check runs here too, after the hour has been set, as
                                // well as under the minute rows.
                                CheckHour1();
                                CheckMinute1();

                                break;

                            case "PTH2":
                                int rez12 = 0;
                                try { rez12 = Convert.ToInt32(ReadData, 16); } catch { rez12 = 0; }
                                textBox_Hour2.Text = rez12.ToString("D2");
                                TK[cNum, 0] = textBox_Hour2.Text;

                                CheckHour2();
                                CheckMinute2();

                                break;

                            case "PTM1":
                                int rez21 = 0;
                                try { rez21 = Convert.ToInt32(ReadData, 16); } catch { rez21 = 0; }
                                textBox_Minute1.Text = rez21.ToString("D2");
                                TK[cNum, 0] = textBox_Minute1.Text;

                                CheckMinute1();

                                break;

                            case "PTM2":

                                int rez22 = 0;
                                try { rez22 = Convert.ToInt32(ReadData, 16); } catch { rez22 = 0; }
                                textBox_Minute2.Text = rez22.ToString("D2");
                                TK[cNum, 0] = textBox_Minute2.Text;

                                CheckMinute2();

                                break;

                        }

                        // The index advances only after a good read. On failure the loop ends
                        // through fError instead.
                        i9++;
                        SumElement++;
                        progressBar1.Value = SumElement;
                    }
                    else
                    {
                        fError = true;
                        label_Information.Text = FindDictionaryString("Reading of a configuration of the device", il) + ". " + FindDictionaryString("Error", il) +  ".";
                        label_Information.BackColor = Color.Red;
                        // The bar is filled on failure so it does not stay stuck partway.
                        progressBar1.Value = progressBar1.Maximum;
                    }
                } //=============Tehkarta

                // Each following table runs only if every earlier read succeeded.
                if (!fError)
                {
                    i9 = 0;
                    fFlag = true;
                    while (i9 < CONFIGIE.GetLength(0) && !fError)
                    {
                        string NameConfig = CONFIGIE[i9, 0];
                        if (NameConfig == "") { fFlag = false; }

                        string AdrData = CONFIGIE[i9, 3];
                        string LenData = CONFIGIE[i9, 4];
                        string Access = CONFIGIE[i9, 5];
                        string TypeData = CONFIGIE[i9, 6];



                        string ReadData = "XXXX";
                        if (fFlag)
                        {
                            ReadData = (ReadDataCom(AdrDevice, AdrData, LenData, Access, TypeData));
                        }
                        else { ReadData = ""; TypeData = "NOP"; }



                        if (ReadData != "XXXX")
                        {

                            switch (TypeData)
                            {
                                case "IE":
                                    // The table row number selects the IE slot and the EventCode
                                    // box. Rows beyond IE.Length are read from the device but not
                                    // kept.
                                    if (i9 < IE.Length)
                                    {
                                        IE[i9] = ReadData; EventCode[i9].Text = ReadData;
                                    }
                                    break;

                                case "NOP":
                                    if (i9 < IE.Length)
                                    {
                                        // Empty rows, and every row after one, reset the event
                                        // code to "000".
                                        IE[i9] = "000";
                                        EventCode[i9].Text = "000";
                                    }
                                    break;
                            }

                        }
                        else
                        {
                            fError = true;
                            label_Information.Text = FindDictionaryString("Reading of a configuration of the device", il) + ". " + FindDictionaryString("Error", il) + ".";
                            label_Information.BackColor = Color.Red;
                            progressBar1.Value = progressBar1.Maximum;
                        }

                        i9++;
                        SumElement++;
                        progressBar1.Value = SumElement;
                    }
                }
                if (!fError)
                {
                    i9 = 0;
                    fFlag = true;
                    while (i9 < CONFIGIR.GetLength(0) && !fError)
                    {
                        string NameConfig = CONFIGIR[i9, 0];
                        if (NameConfig == "") { fFlag = false; }

                        string AdrData = CONFIGIR[i9, 3];
                        string LenData = CONFIGIR[i9, 4];
                        string Access = CONFIGIR[i9, 5];
                        string TypeData = CONFIGIR[i9, 6];



                        string ReadData = "XXXX";
                        if (fFlag)
                        {
                            ReadData = (ReadDataCom(AdrDevice, AdrData, LenData, Access, TypeData));
                        }
                        else { ReadData = ""; TypeData = "NOP"; }



                        if (ReadData != "XXXX")
                        {

                            switch (TypeData)
                            {
                                case "IR":
                                    if (i9 < IR.Length)
                                    {
                                        IR[i9] = ReadData; EventRCode[i9].Text = ReadData;
                                    }
                                    break;

                                case "NOP":
                                    if (i9 < IR.Length)
                                    {
                                        IR[i9] = "000";
                                        EventRCode[i9].Text = "000";
                                    }
                                    break;

                            }
                        }
                        else
                        {
                            fError = true;
                            label_Information.Text = FindDictionaryString("Reading of a configuration of the device", il) + ". " + FindDictionaryString("Error", il) + ".";
                            label_Information.BackColor = Color.Red;
                            progressBar1.Value = progressBar1.Maximum;
                        }

                        i9++;
                        SumElement++;
                        progressBar1.Value = SumElement;
                    }
                }
                if (!fError)
                {
                    i9 = 0;
                    fFlag = true;
                    while (i9 < CONFIGCR.GetLength(0) && !fError)
                    {
                        string NameConfig = CONFIGCR[i9, 0];
                        if (NameConfig == "") { fFlag = false; }

                        string AdrData = CONFIGCR[i9, 3];
                        string LenData = CONFIGCR[i9, 4];
                        string Access = CONFIGCR[i9, 5];
                        string TypeData = CONFIGCR[i9, 6];



                        string ReadData = "XXXX";
                        if (fFlag)
                        {
                            ReadData = (ReadDataCom(AdrDevice, AdrData, LenData, Access, TypeData));
                        }
                        else { ReadData = ""; TypeData = "NOP"; }



                        if (ReadData != "XXXX")
                        {
                            switch (TypeData)
                            {
                                case "CR":
                                    if (i9 < CR.Length)
                                    {
                                        CR[i9] = ReadData; Current_Code[i9].Text = ReadData;
                                    }
                                    break;


                                case "NOP":
                                    if (i9 < CR.Length)
                                    {
                                        // Slots without a configured row default to "0,0".
                                        CR[i9] = "0,0";
                                        Current_Code[i9].Text = "0,0";
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            fError = true;
                            label_Information.Text = FindDictionaryString("Reading of a configuration of the device", il) + ". " + FindDictionaryString("Error", il) + ".";
                            label_Information.BackColor = Color.Red;
                            progressBar1.Value = progressBar1.Maximum;
                        }

                        i9++;
                        SumElement++;
                        progressBar1.Value = SumElement;
                    }
                }
                if (!fError)
                {
                    i9 = 0;
                    fFlag = true;
                    while (i9 < CONFIGIL.GetLength(0) && !fError)
                    {
                        string NameConfig = CONFIGIL[i9, 0];
                        if (NameConfig == "") { fFlag = false; }
                        string AdrData = CONFIGIL[i9, 3];
                        string LenData = CONFIGIL[i9, 4];
                        string Access = CONFIGIL[i9, 5];
                        string TypeData = CONFIGIL[i9, 6];

                        string ReadData = "XXXX";
                        if (fFlag)
                        {
                            ReadData = (ReadDataCom(AdrDevice, AdrData, LenData, Access, TypeData));
                        }
                        else { ReadData = ""; TypeData = "NOP"; }



                        if (ReadData != "XXXX")
                        {

                            switch (TypeData)
                            {
                                case "IL":
                                    if (i9 < IL.Length)
                                    {
                                        IL[i9] = ReadData; Identificat[i9].Text = ReadData;
                                    }
                                    break;

                                case "NOP":
                                    if (i9 < IL.Length)
                                    {
                                        // The default identifier is 1-based, so row 0 gets
                                        // "Identifier 1".
                                        IL[i9] = "Identifier " + (i9 + 1).ToString();
                                        Identificat[i9].Text = IL[i9];
                                    }
                                    break;

                            }
                        }
                        else
                        {
                            fError = true;
                            label_Information.Text = FindDictionaryString("Reading of a configuration of the device", il) + ". " + FindDictionaryString("Error", il) + ".";
                            label_Information.BackColor = Color.Red;
                            progressBar1.Value = progressBar1.Maximum;
                        }

                        i9++;
                        SumElement++;
                        progressBar1.Value = SumElement;
                    }
                }

                if (!fError)
                {
                    i9 = 0;
                    fFlag = true;
                    // This loop ignores fError and runs to the end of the table. Each reply,
                    // whatever it holds, goes into SERIAL along with its type. Success is then
                    // reported, because every earlier table has already passed.
                    while (i9 < CONFIGSERIAL.GetLength(0))
                    {
                        string NameConfig = CONFIGSERIAL[i9, 0];
                        if (NameConfig == "") { fFlag = false; }

                        string AdrData = CONFIGSERIAL[i9, 3];
                        string LenData = CONFIGSERIAL[i9, 4];
                        string Access = CONFIGSERIAL[i9, 5];
                        string TypeData = CONFIGSERIAL[i9, 6];

                        string ReadData = "";
                        if (fFlag)
                        {
                            ReadData = (ReadDataCom(AdrDevice, AdrData, LenData, Access, TypeData));
                        }
                        else { ReadData = ""; TypeData = ""; }

                        // Empty rows store an empty reply and an empty type, not NOP.
                        SERIAL[i9, 0] = ReadData;
                        SERIAL[i9, 1] = TypeData;

                        i9++;
                        SumElement++;
                        progressBar1.Value = SumElement;
                    }

                    label_Information.Text = FindDictionaryString("Reading of a configuration of the device", il) + ". " + FindDictionaryString("Successfully", il) + ".";
                    label_Information.BackColor = Color.LightGreen;
                    progressBar1.Value = progressBar1.Maximum;

                }
            }
            else
            {
                label_Information.Text = FindDictionaryString("Reading of a configuration of the device", il) + ". " + FindDictionaryString("Error", il) + ".";
                label_Information.BackColor = Color.Red;
                progressBar1.Value = progressBar1.Maximum;
            }

            // The port is closed on every path, including when opening it failed.
            CloseSerialPort();
        }



        /// <summary>
        /// Returns the first TK row whose column 1 equals TypeData, or -1 if none does. For
        /// example, if "GE1" is at rows 4 and 9, the result is 4. Callers must check for -1 before
        /// indexing.
        /// </summary>
        private int SelectIndexTK(string TypeData)
        {
            int index = -1;
            for (int i = 0; i < TK.GetLength(0); i++)
            {
                if (TK[i, 1] == TypeData)
                {
                    index = i;
                }
                if (index >= 0) { break; }
            }
            return index;
        }

        /// <summary>
        /// Same lookup as SelectIndexTK, but over NET: the first match wins and -1 means no row.
        /// </summary>
        private int SelectIndexNET(string TypeData)
        {
            int index = -1;
            for (int i = 0; i < NET.GetLength(0); i++)
            {
                if (NET[i, 1] == TypeData)
                {
                    index = i;
                }
                if (index >= 0) { break; }
            }
            return index;
        }




        /// <summary>
        /// Copies the state of the check boxes and combo boxes into TK and NET before the write
        /// loop reads them. Check boxes map to "02" or "01" for GE and TU, and to "01" or "00" for
        /// CS.
        /// </summary>
        private void Prepare_WriteConfiguration()
        {
            string TypeData = "GE1";
            int index = SelectIndexTK(TypeData);
            if (checkBox_EthernetOrGPRS1.Checked) { if (index >= 0) { TK[index, 0] = "02"; } } else { if (index >= 0) { TK[index, 0] = "01"; } }


            TypeData = "GE2";
            index = SelectIndexTK(TypeData);
            if (checkBox_EthernetOrGPRS2.Checked) { if (index >= 0) { TK[index, 0] = "02"; } } else { if (index >= 0) { TK[index, 0] = "01"; } }


            TypeData = "TU1";
            index = SelectIndexTK(TypeData);
            if (checkBox_TCPorUDP1.Checked) { if (index >= 0) { TK[index, 0] = "02"; } } else { if (index >= 0) { TK[index, 0] = "01"; } }

            TypeData = "TU2";
            index = SelectIndexTK(TypeData);
            if (checkBox_TCPorUDP2.Checked) { if (index >= 0) { TK[index, 0] = "02"; } } else { if (index >= 0) { TK[index, 0] = "01"; } }


            numprotocol1 = comboBox_Protocol1.SelectedIndex;
            TypeData = "PR1";
            index = SelectIndexTK(TypeData);
            // The protocol index is written as two hex digits, for example 10 gives "0A", which
            // matches how the read path parses it. With nothing selected, SelectedIndex is -1 and
            // X2 yields "FFFFFFFF".
            if (index >= 0) { TK[index, 0] = numprotocol1.ToString("X2"); }

            numprotocol2 = comboBox_Protocol2.SelectedIndex;
            TypeData = "PR2";
            index = SelectIndexTK(TypeData);
            if (index >= 0) { TK[index, 0] = numprotocol2.ToString("X2"); }

            TypeData = "CS1";
            index = SelectIndexTK(TypeData);
            if (checkBox_EnASC1.Checked) { if (index >= 0) { TK[index, 0] = "01"; } } else { if (index >= 0) { TK[index, 0] = "00"; } }

            TypeData = "CS2";
            index = SelectIndexTK(TypeData);
            if (checkBox_EnASC2.Checked) { if (index >= 0) { TK[index, 0] = "01"; } } else { if (index >= 0) { TK[index, 0] = "00"; } }


            // The leave and text-changed handlers are called directly so each field's own
            // processing runs before writing. They receive null EventArgs and must not use e.
            textBox_ObjectName_MouseLeave(this, null);
            
            textBox_ClientPort1_MouseLeave(this, null);
            textBox_ClientPort2_MouseLeave(this, null);
            textBox_Port1_MouseLeave(this, null);
            textBox_Port2_MouseLeave(this, null);
            textBox_Fone1_MouseLeave(this, null);
            textBox_Fone2_MouseLeave(this, null);

            textBox_Hour1_MouseLeave(this, null);
            textBox_Hour2_MouseLeave(this, null);
            textBox_Minute1_MouseLeave(this, null);
            textBox_Minute2_MouseLeave(this, null);

            textBox_IP1_MouseLeave(this, null);
            textBox_IP2_MouseLeave(this, null);
            textBox_ObjectNum1_TextChanged(this, null);
            textBox_ObjectNum2_TextChanged(this, null);
            textBox_AP1_MouseLeave(this, null);
            textBox_AP2_MouseLeave(this, null);
            textBox_IP_MouseLeave(this, null);
            textBox_Gateway_MouseLeave(this, null);
            textBox_Mask_MouseLeave(this, null);
            textBox_MAC_MouseLeave(this, null);




           textBox_Port_MouseLeave(this, null);
            // The socket choice is stored in NET as two hex digits, for example index 2 gives
            // "02".
            numSocket = comboBox_Socket.SelectedIndex;
            TypeData = "SOC";
            index = SelectIndexNET(TypeData);
            if (index >= 0) { NET[index, 0] = numSocket.ToString("X2"); }
        }


        private void toolStripButton_WriteConfiguration_Click(object sender, EventArgs e)////--Запись конфигурации в КИЭ
        {
            // Each of the three sleeps blocks the UI thread for 500 ms, 1.5 s in all before the
            // port opens.
            string vFlag = FindDictionaryString("Write of a configuration in CIE", il) + ".";
            System.Threading.Thread.Sleep(500);
            label_Information.Text = vFlag; label_Information.BackColor = Color.LightGreen;
            System.Threading.Thread.Sleep(500);

            // This must run before the loops below, which read TK and NET as the values to send.
            Prepare_WriteConfiguration();
            label_Information.Text = vFlag;

            System.Threading.Thread.Sleep(500);

            int Sum = 0;
            int DlinnaPB = 0;

            for (int i = 0; i < CONFIGTK.GetLength(0); i++)
            {
                if (CONFIGTK[i, 0] != "") { Sum++; }
            }


            for (int i = 0; i < CONFIGIE.GetLength(0); i++)
            {
                if (CONFIGIE[i, 0] != "") { Sum++; }
            }



            for (int i = 0; i < CONFIGIR.GetLength(0); i++)
            {
                if (CONFIGIR[i, 0] != "") { Sum++; }
            }




            for (int i = 0; i < CONFIGIL.GetLength(0); i++)
            {
                if (CONFIGIL[i, 0] != "") { Sum++; }
            }


            bool fError = false;
            // The write pass counts only TK, IE, IR and IL rows. CR and SERIAL are not sent, and
            // the 50 extra steps keep the bar below Maximum until success.
            DlinnaPB = Sum + 50;
            int cNum = -1;
            int i9 = 0;
            Sum = 0;
            progressBar1.Maximum = DlinnaPB;
            progressBar1.Value = 0;


            bool fPort = OpenSerialPort();
            if (fPort)
            {
                label_Information.Text = vFlag;
                string ControlByte = "02";
                string Adr = AdrDevice.ToString("X2");
                bool fFlag = true;

                while (i9 < CONFIGTK.GetLength(0))//=====tehkarta
                {
                    fFlag = true;

                    string NameConfig = CONFIGTK[i9, 0];
                    if (NameConfig == "") { fFlag = false; }

                    if (fFlag)
                    {
                        // fError is cleared at the start of each non-empty row. A failed row
                        // ends its table, and no later table is started.
                        fError = false;
                        string AdrData = CONFIGTK[i9, 3];
                        string LenData = CONFIGTK[i9, 4];
                        // The length field must be two characters in the frame, for example "8"
                        // becomes "08".
                        if (LenData.Length < 2) { LenData = "0" + LenData; }
                        string Access = CONFIGTK[i9, 5];
                        string TypeData = CONFIGTK[i9, 6];
                        string ZpsEnc = CONFIGTK[i9, 7];
                        string AccessWrite = CONFIGTK[i9, 8];


                        String CodeWindows = "";
                        string TextData = "";
                        cNum = SelectIndexTK(TypeData);
                        if (cNum >= 0) { TextData = TK[cNum, 0]; }
                        // Rows marked "T" are sent as text converted by StringToCode_win1251. All
                        // other rows send the stored string unchanged.
                        if (ZpsEnc == "T") { CodeWindows = StringToCode_win1251(TextData); }
                        else { CodeWindows = TextData; }

                        // Frame layout: control byte "02", then device address as two hex digits
                        // (5 gives "05"), data address, length, access and payload. A write counts
                        // as successful only when the reply equals this header without the
                        // payload.
                        string WriteCom1 = ControlByte + Adr + AdrData + LenData + Access;
                        string WriteCom2 = ControlByte + Adr + AdrData + LenData + Access + CodeWindows;


                        // TK rows are sent only when column 8 is "RW". The IE, IR and IL loops
                        // below send every non-empty row regardless of column 8.
                        if (AccessWrite == "RW")
                        {
                            string ReadCom = WriteDataCom(WriteCom2);
                            if (WriteCom1 != ReadCom) { fError = true; }
                        }
                    }

                    if (fError) { break; }
                    i9++;
                    // The bar shows the count before the increment, so it stops one short of the
                    // row count. Only success sets it to Maximum.
                    progressBar1.Value = Sum++;

                }

                i9 = 0;
                while (i9 < CONFIGIE.GetLength(0) && !fError)////------Type IE
                {
                    fFlag = true;

                    string NameConfig = CONFIGIE[i9, 0];
                    if (NameConfig == "") { fFlag = false; }

                    if (fFlag)
                    {
                        fError = false;
                        string AdrData = CONFIGIE[i9, 3];
                        string LenData = CONFIGIE[i9, 4];
                        if (LenData.Length < 2) { LenData = "0" + LenData; }
                        string Access = CONFIGIE[i9, 5];
                        string TypeData = CONFIGIE[i9, 6];
                        string ZpsEnc = CONFIGIE[i9, 7];
                        string AccessWrite = CONFIGIE[i9, 8];


                        String CodeWindows = "";
                        string TextData = "";
                        // The position in CONFIGIE is the slot in IE, so row i9 sends IE[i9].
                        TextData = IE[i9];

                        if (ZpsEnc == "T") { CodeWindows = StringToCode_win1251(TextData); }
                        else { CodeWindows = TextData; }

                        string WriteCom1 = ControlByte + Adr + AdrData + LenData + Access;
                        string WriteCom2 = ControlByte + Adr + AdrData + LenData + Access + CodeWindows;


 
                            string ReadCom = WriteDataCom(WriteCom2);
                            if (WriteCom1 != ReadCom) { fError = true; }
                        
                    }

                    if (fError) { break; }
                    i9++;
                    progressBar1.Value = Sum++;

                }

                i9 = 0;
                while (i9 < CONFIGIR.GetLength(0) && !fError)//=====Type IR
                {
                    fFlag = true;

                    string NameConfig = CONFIGIR[i9, 0];
                    if (NameConfig == "") { fFlag = false; }

                    if (fFlag)
                    {
                        fError = false;
                        string AdrData = CONFIGIR[i9, 3];
                        string LenData = CONFIGIR[i9, 4];
                        if (LenData.Length < 2) { LenData = "0" + LenData; }
                        string Access = CONFIGIR[i9, 5];
                        string TypeData = CONFIGIR[i9, 6];
                        string ZpsEnc = CONFIGIR[i9, 7];
                        string AccessWrite = CONFIGIR[i9, 8];


                        String CodeWindows = "";
                        string TextData = "";
                        TextData = IR[i9];
                        if (ZpsEnc == "T") { CodeWindows = StringToCode_win1251(TextData); }
                        else { CodeWindows = TextData; }

                        string WriteCom1 = ControlByte + Adr + AdrData + LenData + Access;
                        string WriteCom2 = ControlByte + Adr + AdrData + LenData + Access + CodeWindows;


   
                            string ReadCom = WriteDataCom(WriteCom2);
                            if (WriteCom1 != ReadCom) { fError = true; }
 
                    }

                    if (fError) { break; }
                    i9++;
                    progressBar1.Value = Sum++;
                }


                i9 = 0;
                while (i9 < CONFIGIL.GetLength(0) && !fError)//=Type IL
                {
                    fFlag = true;

                    string NameConfig = CONFIGIL[i9, 0];
                    if (NameConfig == "") { fFlag = false; }

                    if (fFlag)
                    {
                        fError = false;
                        string AdrData = CONFIGIL[i9, 3];
                        string LenData = CONFIGIL[i9, 4];
                        if (LenData.Length < 2) { LenData = "0" + LenData; }
                        string Access = CONFIGIL[i9, 5];
                        string TypeData = CONFIGIL[i9, 6];
                        string ZpsEnc = CONFIGIL[i9, 7];
                        string AccessWrite = CONFIGIL[i9, 8];


                        String CodeWindows = "";
                        string TextData = "";
                        TextData = IL[i9];
                        if (ZpsEnc == "T") { CodeWindows = StringToCode_win1251(TextData); }
                        else { CodeWindows = TextData; }

                        string WriteCom1 = ControlByte + Adr + AdrData + LenData + Access;
                        string WriteCom2 = ControlByte + Adr + AdrData + LenData + Access + CodeWindows;



                            string ReadCom = WriteDataCom(WriteCom2);
                            if (WriteCom1 != ReadCom) { fError = true; }


                    }

                    if (fError) { break; }
                    i9++;
                    progressBar1.Value = Sum++;
                }


                // The final message depends only on fError, which a failed row leaves set.
                if (fError)
                {
                    MessageBox.Show(FindDictionaryString("Error of record of configuration in CIE", il), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    label_Information.Text = FindDictionaryString("Write of a configuration in CIE", il) + ". " + FindDictionaryString("Error", il) + ".";
                    label_Information.BackColor = Color.Red;
                }
                else
                {

                    label_Information.Text = FindDictionaryString("Write of a configuration in CIE", il) + ". " + FindDictionaryString("Successfully", il) + ".";
                    label_Information.BackColor = Color.LightGreen;
                    progressBar1.Value = progressBar1.Maximum;
                }

            }
            else
            {
                // If the port could not be opened, nothing is sent and the same error dialog is
                // shown.
                MessageBox.Show(FindDictionaryString("Error of record of configuration in CIE", il), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                label_Information.Text = FindDictionaryString("Write of a configuration in CIE", il) + ". " + FindDictionaryString("Error", il) + ".";
                label_Information.BackColor = Color.Red;
            }

            CloseSerialPort();

        }
    }
}
