/*
 * Moves a device configuration between the form and a device on a serial port, using row tables
 * whose columns give a name, register index, sub-index, length, type, format and write access.
 * Reading walks the TK, IE, IR, CR, IL and SERIAL tables and fetches each register through
 * ReadDataCom. Each value goes both into the matching value array or TK row and into the form's
 * controls. Writing first runs Prepare_WriteConfiguration to copy checkbox and combo box states
 * into TK and NET, then sends the TK, IE, IR and IL rows through WriteDataCom and checks each
 * reply. Both handlers update label_Information and progressBar1 as they go, and call
 * CloseSerialPort whether or not OpenSerialPort succeeded.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TK_2_Configurator
{
    public partial class Form1
    {
        /// <summary>
        /// Reads the device into the form, one table at a time in this order: TK, IE, IR, CR, IL,
        /// then SERIAL. Each row supplies its name (column 0), register index (3), sub-index (4),
        /// length (5) and type (6). The first failed read stops all later tables and marks the
        /// label red.
        /// </summary>
        private void toolStripButton_Load_Configuration_Click(object sender, EventArgs e)
        {
            // The label is set before the port is opened, so it shows that a read is in progress;
            // every outcome below overwrites it with an error or success text.
            label_Information.Text = FindDictionaryString("Reading of a configuration of the device", il) + ".";
            label_Information.BackColor = System.Drawing.Color.LightGreen;

            // SumElement first counts the rows with a non-empty name across all six tables to size
            // the progress bar. It is then reset and reused as the running progress value.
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


            // The bar's maximum is the named-row count plus 25; for example, 40 named rows give a
            // maximum of 65. During reading the value rises by one for every row visited, named or
            // not.
            dlinnaPB = SumElement + 25;


            progressBar1.Maximum = dlinnaPB;
            progressBar1.Value = 0;


            // row is the cursor into whichever table is being read, and it is reset to 0 before
            // each later table.
            int row = 0;
            SumElement = 0;



            // If the port cannot be opened, nothing is read and the final else branch reports the
            // error; CloseSerialPort still runs afterwards.
            bool fPort = OpenSerialPort();

            // fFlag turns false at the first row with an empty name and stays false for the rest
            // of that table. Every later row in that table is handled as NOP without touching the
            // device. fFlag is set back to true before each following table.
            bool fFlag = true;
            bool fError = false;

            if (fPort)
            {
                // In this loop, row advances only on a successful read, so when fError is set the
                // loop exits with row still pointing at the failing entry.
                while (row < CONFIGTK.GetLength(0) && !fError)
                {
                    string NameConfig = CONFIGTK[row, 0];
                    if (NameConfig == "") { fFlag = false; }

                    string AdrData = CONFIGTK[row, 3];
                    string SubIndex = CONFIGTK[row, 4];
                    string DataLength = CONFIGTK[row, 5];
                    string TypeData = CONFIGTK[row, 6];



                    // A return of "XXXX" from ReadDataCom is treated as a failed read. The initial
                    // "XXXX" is always replaced, either by the read result or by an empty string
                    // for NOP rows.
                    string ReadData = "XXXX";
                    if (fFlag)
                    {
                        // ReadDataCom receives the device address and the row's index, sub-index,
                        // length and type. The sub-index is passed as stored here, while the write
                        // path pads it to two characters.
                        ReadData = ReadDataCom(AdrDevice, AdrData, SubIndex, DataLength, TypeData);
                    }
                    else { ReadData = ""; TypeData = "NOP"; }



                    if (ReadData != "XXXX")
                    {

                        int cNum;

                        // The raw value is stored in column 0 of the TK row whose column 1 equals
                        // the type, before any per-type handling. TK therefore keeps the
                        // unshortened value even where the switch trims or rewrites what the
                        // control shows, and some cases below overwrite this entry again.
                        cNum = SelectIndexTK(TypeData);

                        // A type with no TK row is not stored in TK.
                        if (cNum >= 0)
                        {
                            TK[cNum, 0] = ReadData;
                        }



                        // Each type code fills one control. Codes not listed here leave the
                        // controls unchanged, but their value is still kept in TK.
                        switch (TypeData)
                        {
                            case "NOP":
                                break;

                            case "ON":
                                // Only the text box is cut to 15 characters; for example, a
                                // 20-character name shows its first 15 while TK keeps all 20.
                                if (ReadData.Length > 15) { ReadData = ReadData.Substring(0, 15); }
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
                                // The text box shows CheckPhoneNumber's result rather than the raw
                                // value; TK still holds the raw value.
                                textBox_Fone1.Text = CheckPhoneNumber(ReadData);
                                break;

                            case "PN2":
                                textBox_Fone2.Text = CheckPhoneNumber(ReadData);
                                break;

                            case "SS1":
                                // Only the exact string "01" means sending is on. Any other value,
                                // including an empty one, unchecks the box and shows the localized
                                // "Not to send" text.
                                if (ReadData == "01") { checkBox_SMS1.Checked = true; checkBox_SMS1.Text = FindDictionaryString("To send", il); } else { checkBox_SMS1.Checked = false; checkBox_SMS1.Text = FindDictionaryString("Not to send", il); }
                                break;

                            case "SS2":
                                if (ReadData == "01") { checkBox_SMS2.Checked = true; checkBox_SMS2.Text = FindDictionaryString("To send", il); } else { checkBox_SMS2.Checked = false; checkBox_SMS2.Text = FindDictionaryString("Not to send", il); }
                                break;

                            case "GE1":
                                // Only "01" selects GPRS, with the box unchecked. Any other value
                                // selects Ethernet and rewrites the TK entry to "02". This matches
                                // the "02" that Prepare_WriteConfiguration stores for a checked
                                // box, so the code survives a read followed by a write.
                                if (ReadData == "01") { checkBox_EthernetOrGPRS1.Checked = false; checkBox_EthernetOrGPRS1.Text = "GPRS"; }
                                else { checkBox_EthernetOrGPRS1.Checked = true; checkBox_EthernetOrGPRS1.Text = "Ethernet"; TK[cNum, 0] = "02"; }
                                break;

                            case "GE2":
                                if (ReadData == "01") { checkBox_EthernetOrGPRS2.Checked = false; checkBox_EthernetOrGPRS2.Text = "GPRS"; }
                                else { checkBox_EthernetOrGPRS2.Checked = true; checkBox_EthernetOrGPRS2.Text = "Ethernet"; TK[cNum, 0] = "02"; }
                                break;

                            case "TU1":
                                // Same mapping as GE1: "01" means TCP with the box unchecked, and
                                // anything else means UDP and is normalized to "02" in TK.
                                if (ReadData == "01") { checkBox_TCPorUDP1.Checked = false; checkBox_TCPorUDP1.Text = "TCP"; }
                                else { checkBox_TCPorUDP1.Checked = true; checkBox_TCPorUDP1.Text = "UDP"; TK[cNum, 0] = "02"; }
                                break;

                            case "TU2":
                                if (ReadData == "01") { checkBox_TCPorUDP2.Checked = false; checkBox_TCPorUDP2.Text = "TCP"; }
                                else { checkBox_TCPorUDP2.Checked = true; checkBox_TCPorUDP2.Text = "UDP"; TK[cNum, 0] = "02"; }
                                break;

                            case "PS":
                                // Only "01" checks the box; this case leaves TK holding the raw
                                // value stored above.
                                if (ReadData == "01") { checkBox_Parallel_Transmition.Checked = true; }
                                else { checkBox_Parallel_Transmition.Checked = false; }
                                break;

                            case "PR1":
                                // The value is parsed as hexadecimal and used directly as the
                                // combo box index; for example, "0A" selects item 10. A value that
                                // does not parse selects item 0. Prepare_WriteConfiguration writes
                                // the index back in the same two-digit hex form.
                                int protocol1 = 0;
                                try { protocol1 = Convert.ToInt32(ReadData, 16); }
                                catch { protocol1 = 0; }

                                comboBox_Protocol1.SelectedIndex = protocol1;
                                break;

                            case "PR2":
                                int protocol2 = 0;
                                try { protocol2 = Convert.ToInt32(ReadData, 16); }
                                catch { protocol2 = 0; }

                                comboBox_Protocol2.SelectedIndex = protocol2;


                                break;

                            case "CS1":


                                // The box is green when enabled ("01") and red otherwise. On
                                // write, the box state maps back to "01" or "00".
                                if (ReadData == "01") { checkBox_EnASC1.Checked = true; checkBox_EnASC1.BackColor = Color.LightGreen; }
                                else { checkBox_EnASC1.Checked = false; checkBox_EnASC1.BackColor = Color.Red; }
                                break;

                            case "CS2":


                                if (ReadData == "01") { checkBox_EnASC2.Checked = true; checkBox_EnASC2.BackColor = Color.LightGreen; }
                                else { checkBox_EnASC2.Checked = false; checkBox_EnASC2.BackColor = Color.Red; }
                                break;

                            case "PTH1":
                                // The hex register value becomes a two-digit decimal string, and
                                // that decimal text replaces the raw hex in TK. For example, "0C"
                                // gives 12 and shows "12". A value that fails to parse shows "00".
                                int hour1 = 0;
                                try { hour1 = Convert.ToInt32(ReadData, 16); } catch { hour1 = 0; }
                                textBox_Hour1.Text = hour1.ToString("D2");
                                TK[cNum, 0] = textBox_Hour1.Text;

                                // Both the hour and minute checks run after an hour is read, while
                                // the minute cases below run only their own minute check.
                                CheckHour1();
                                CheckMinute1();

                                break;

                            case "PTH2":
                                int hour2 = 0;
                                try { hour2 = Convert.ToInt32(ReadData, 16); } catch { hour2 = 0; }
                                // Same conversion as PTH1 for the second hour field and its TK
                                // entry.
                                textBox_Hour2.Text = hour2.ToString("D2");
                                TK[cNum, 0] = textBox_Hour2.Text;

                                CheckHour2();
                                CheckMinute2();

                                break;

                            // Same conversion for minutes: "1E" becomes 30 and is shown and stored
                            // as "30".
                            case "PTM1":
                                int minute1 = 0;
                                try { minute1 = Convert.ToInt32(ReadData, 16); } catch { minute1 = 0; }
                                textBox_Minute1.Text = minute1.ToString("D2");
                                TK[cNum, 0] = textBox_Minute1.Text;

                                CheckMinute1();

                                break;

                            case "PTM2":

                                int minute2 = 0;
                                try { minute2 = Convert.ToInt32(ReadData, 16); } catch { minute2 = 0; }
                                textBox_Minute2.Text = minute2.ToString("D2");
                                TK[cNum, 0] = textBox_Minute2.Text;

                                CheckMinute2();

                                break;

                        }

                        // This branch is the only place row and SumElement advance, so progress in
                        // this table counts only successful rows.
                        row++;
                        SumElement++;
                        progressBar1.Value = SumElement;
                    }
                    else
                    {
                        // On failure the bar is filled and the label turned red, and the loop then
                        // stops because fError is set.
                        fError = true;
                        label_Information.Text = FindDictionaryString("Reading of a configuration of the device", il) + ". " + FindDictionaryString("Error", il) +  ".";
                        label_Information.BackColor = Color.Red;
                        progressBar1.Value = progressBar1.Maximum;
                    }
                } //=============Tehkarta

                if (!fError)
                {
                    row = 0;
                    fFlag = true;
                    // IE rows are matched by position: row n fills IE[n] and EventCode[n]. The
                    // length guard means a table longer than IE is still read, but the extra
                    // values are not stored.
                    while (row < CONFIGIE.GetLength(0) && !fError)
                    {
                        string NameConfig = CONFIGIE[row, 0];
                        if (NameConfig == "") { fFlag = false; }

                        string AdrData = CONFIGIE[row, 3];
                        string SubIndex = CONFIGIE[row, 4];
                        string DataLength = CONFIGIE[row, 5];
                        string TypeData = CONFIGIE[row, 6];



                        string ReadData = "XXXX";
                        if (fFlag)
                        {
                            ReadData = ReadDataCom(AdrDevice, AdrData, SubIndex, DataLength, TypeData);
                        }
                        else { ReadData = ""; TypeData = "NOP"; }



                        if (ReadData != "XXXX")
                        {

                            // Only the types "IE" and "NOP" are stored. A row with any other type
                            // is read from the device, but its value is dropped.
                            switch (TypeData)
                            {
                                case "IE":
                                    if (row < IE.Length)
                                    {
                                        // The same value goes to the array, which the write path
                                        // later sends, and to the visible control.
                                        IE[row] = ReadData; EventCode[row].Text = ReadData;
                                    }
                                    break;

                                case "NOP":
                                    if (row < IE.Length)
                                    {
                                        // Rows after the first empty name get "000" in place of a
                                        // device value, so codes left from an earlier read or edit
                                        // are overwritten.
                                        IE[row] = "000";
                                        EventCode[row].Text = "000";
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

                        // Here row and SumElement advance even after a failure, unlike in the TK
                        // loop; the loop condition then ends the table on fError.
                        row++;
                        SumElement++;
                        progressBar1.Value = SumElement;
                    }
                }
                if (!fError)
                {
                    row = 0;
                    fFlag = true;
                    // IR follows the same pattern as IE: results go to IR and EventRCode, and rows
                    // past the first empty name get "000".
                    while (row < CONFIGIR.GetLength(0) && !fError)
                    {
                        string NameConfig = CONFIGIR[row, 0];
                        if (NameConfig == "") { fFlag = false; }

                        string AdrData = CONFIGIR[row, 3];
                        string SubIndex = CONFIGIR[row, 4];
                        string DataLength = CONFIGIR[row, 5];
                        string TypeData = CONFIGIR[row, 6];



                        string ReadData = "XXXX";
                        if (fFlag)
                        {
                            ReadData = ReadDataCom(AdrDevice, AdrData, SubIndex, DataLength, TypeData);
                        }
                        else { ReadData = ""; TypeData = "NOP"; }



                        if (ReadData != "XXXX")
                        {

                            switch (TypeData)
                            {
                                case "IR":
                                    if (row < IR.Length)
                                    {
                                        IR[row] = ReadData; EventRCode[row].Text = ReadData;
                                    }
                                    break;

                                case "NOP":
                                    if (row < IR.Length)
                                    {
                                        IR[row] = "000";
                                        EventRCode[row].Text = "000";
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

                        row++;
                        SumElement++;
                        progressBar1.Value = SumElement;
                    }
                }
                if (!fError)
                {
                    row = 0;
                    fFlag = true;
                    // CR rows fill CR and Current_Code, and rows past the first empty name get
                    // "0,0". CR is read but is not part of the write path.
                    while (row < CONFIGCR.GetLength(0) && !fError)
                    {
                        string NameConfig = CONFIGCR[row, 0];
                        if (NameConfig == "") { fFlag = false; }

                        string AdrData = CONFIGCR[row, 3];
                        string SubIndex = CONFIGCR[row, 4];
                        string DataLength = CONFIGCR[row, 5];
                        string TypeData = CONFIGCR[row, 6];



                        string ReadData = "XXXX";
                        if (fFlag)
                        {
                            ReadData = ReadDataCom(AdrDevice, AdrData, SubIndex, DataLength, TypeData);
                        }
                        else { ReadData = ""; TypeData = "NOP"; }



                        if (ReadData != "XXXX")
                        {
                            switch (TypeData)
                            {
                                case "CR":
                                    if (row < CR.Length)
                                    {
                                        CR[row] = ReadData; Current_Code[row].Text = ReadData;
                                    }
                                    break;


                                case "NOP":
                                    if (row < CR.Length)
                                    {
                                        CR[row] = "0,0";
                                        Current_Code[row].Text = "0,0";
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

                        row++;
                        SumElement++;
                        progressBar1.Value = SumElement;
                    }
                }
                if (!fError)
                {
                    row = 0;
                    fFlag = true;
                    while (row < CONFIGIL.GetLength(0) && !fError)
                    {
                        string NameConfig = CONFIGIL[row, 0];
                        if (NameConfig == "") { fFlag = false; }
                        string AdrData = CONFIGIL[row, 3];
                        string SubIndex = CONFIGIL[row, 4];
                        string DataLength = CONFIGIL[row, 5];
                        string TypeData = CONFIGIL[row, 6];

                        string ReadData = "XXXX";
                        if (fFlag)
                        {
                            ReadData = ReadDataCom(AdrDevice, AdrData, SubIndex, DataLength, TypeData);
                        }
                        else { ReadData = ""; TypeData = "NOP"; }



                        if (ReadData != "XXXX")
                        {

                            switch (TypeData)
                            {
                                case "IL":
                                    if (row < IL.Length)
                                    {
                                        IL[row] = ReadData; Identificat[row].Text = ReadData;
                                    }
                                    break;

                                case "NOP":
                                    if (row < IL.Length)
                                    {
                                        // An unused identifier slot is named by its 1-based
                                        // position; for example, row 4 becomes "Identifier 5".
                                        // This default text is not passed through
                                        // FindDictionaryString.
                                        IL[row] = "Identifier " + (row + 1).ToString();
                                        Identificat[row].Text = IL[row];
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

                        row++;
                        SumElement++;
                        progressBar1.Value = SumElement;
                    }
                }

                if (!fError)
                {
                    row = 0;
                    fFlag = true;
                    // The SERIAL loop has no fError condition, and whatever ReadDataCom returns,
                    // including "XXXX", is stored as is. Column 0 gets the value and column 1 the
                    // type, and rows past the first empty name store two empty strings.
                    while (row < CONFIGSERIAL.GetLength(0))
                    {
                        string NameConfig = CONFIGSERIAL[row, 0];
                        if (NameConfig == "") { fFlag = false; }

                        string AdrData = CONFIGSERIAL[row, 3];
                        string SubIndex = CONFIGSERIAL[row, 4];
                        string DataLength = CONFIGSERIAL[row, 5];
                        string TypeData = CONFIGSERIAL[row, 6];

                        string ReadData = "";
                        if (fFlag)
                        {
                            ReadData = ReadDataCom(AdrDevice, AdrData, SubIndex, DataLength, TypeData);
                        }
                        else { ReadData = ""; TypeData = ""; }

                        SERIAL[row, 0] = ReadData;
                        SERIAL[row, 1] = TypeData;

                        row++;
                        SumElement++;
                        progressBar1.Value = SumElement;
                    }

                    // This is reached whenever the earlier tables all succeeded, so the success
                    // text appears regardless of what the SERIAL reads returned.
                    label_Information.Text = FindDictionaryString("Reading of a configuration of the device", il) + ". " + FindDictionaryString("Successfully", il) + ".";
                    label_Information.BackColor = Color.LightGreen;
                    progressBar1.Value = progressBar1.Maximum;

                }
            }
            else
            {
                // The port could not be opened, so no table was read.
                label_Information.Text = FindDictionaryString("Reading of a configuration of the device", il) + ". " + FindDictionaryString("Error", il) + ".";
                label_Information.BackColor = Color.Red;
                progressBar1.Value = progressBar1.Maximum;
            }

            // Runs on every path, including when OpenSerialPort failed.
            CloseSerialPort();
        }



        /// <summary>
        /// Returns the first TK row whose column 1 equals TypeData, or -1 if none does; for
        /// example, with "IP" in rows 2 and 7 it returns 2. The comparison is exact and
        /// case-sensitive, and a -1 result must be checked before it is used as an index.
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
        /// Same first-match search as SelectIndexTK, over column 1 of NET; here it is used for the
        /// socket entry.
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
        /// Copies control states into TK and NET so the write loop sends what the form shows. It
        /// must run before the TK rows are sent, because they take their payload from TK column 0.
        /// Each update is skipped when its type code has no TK row.
        /// </summary>
        private void Prepare_WriteConfiguration()
        {
            string TypeData = "GE1";
            int index = SelectIndexTK(TypeData);
            // A checked box means Ethernet and stores "02", and an unchecked box means GPRS and
            // stores "01". This is the reverse of the read path's mapping.
            if (checkBox_EthernetOrGPRS1.Checked) { if (index >= 0) { TK[index, 0] = "02"; } } else { if (index >= 0) { TK[index, 0] = "01"; } }


            TypeData = "GE2";
            index = SelectIndexTK(TypeData);
            if (checkBox_EthernetOrGPRS2.Checked) { if (index >= 0) { TK[index, 0] = "02"; } } else { if (index >= 0) { TK[index, 0] = "01"; } }


            // TCP/UDP uses the same coding: checked (UDP) is "02" and unchecked (TCP) is "01".
            TypeData = "TU1";
            index = SelectIndexTK(TypeData);
            if (checkBox_TCPorUDP1.Checked) { if (index >= 0) { TK[index, 0] = "02"; } } else { if (index >= 0) { TK[index, 0] = "01"; } }

            TypeData = "TU2";
            index = SelectIndexTK(TypeData);
            if (checkBox_TCPorUDP2.Checked) { if (index >= 0) { TK[index, 0] = "02"; } } else { if (index >= 0) { TK[index, 0] = "01"; } }


            // The selected index is kept in numprotocol1 and stored as two uppercase hex digits;
            // for example, index 10 becomes "0A", which the read path parses back to 10.
            numprotocol1 = comboBox_Protocol1.SelectedIndex;
            TypeData = "PR1";
            index = SelectIndexTK(TypeData);
            if (index >= 0) { TK[index, 0] = numprotocol1.ToString("X2"); }

            numprotocol2 = comboBox_Protocol2.SelectedIndex;
            TypeData = "PR2";
            index = SelectIndexTK(TypeData);
            if (index >= 0) { TK[index, 0] = numprotocol2.ToString("X2"); }

            // Unlike the other flags, these use "01" for enabled and "00" for disabled.
            TypeData = "CS1";
            index = SelectIndexTK(TypeData);
            if (checkBox_EnASC1.Checked) { if (index >= 0) { TK[index, 0] = "01"; } } else { if (index >= 0) { TK[index, 0] = "00"; } }

            TypeData = "CS2";
            index = SelectIndexTK(TypeData);
            if (checkBox_EnASC2.Checked) { if (index >= 0) { TK[index, 0] = "01"; } } else { if (index >= 0) { TK[index, 0] = "00"; } }


            // The field handlers are invoked directly with this as sender and a null event
            // argument, so whatever each one does is applied to every field before writing. A
            // handler that reads its event argument would fail here.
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
            // The object number fields are handled through their TextChanged handlers rather than
            // MouseLeave ones.
            textBox_ObjectNum1_TextChanged(this, null);
            textBox_ObjectNum2_TextChanged(this, null);
            textBox_AP1_MouseLeave(this, null);
            textBox_AP2_MouseLeave(this, null);
            textBox_IP_MouseLeave(this, null);
            textBox_Gateway_MouseLeave(this, null);
            textBox_Mask_MouseLeave(this, null);
            textBox_MAC_MouseLeave(this, null);




           // The socket choice goes to the NET table, not TK, as two hex digits; for example,
           // index 1 becomes "01".
           textBox_Port_MouseLeave(this, null);
            numSocket = comboBox_Socket.SelectedIndex;
            TypeData = "SOC";
            index = SelectIndexNET(TypeData);
            if (index >= 0) { NET[index, 0] = numSocket.ToString("X2"); }
        }


        /// <summary>
        /// Writes the form's configuration to the device. It runs Prepare_WriteConfiguration, then
        /// sends the TK, IE, IR and IL tables row by row and stops at the first row whose reply
        /// does not match. CR and SERIAL rows are neither counted nor written.
        /// </summary>
        private void toolStripButton_WriteConfiguration_Click(object sender, EventArgs e)////--Запись конфигурации в КИЭ
        {
            string vFlag = FindDictionaryString("Write of a configuration in CIE", il) + ".";
            // Each Sleep blocks the UI thread for half a second; with the later one, the handler
            // pauses 1.5 seconds before it counts rows.
            System.Threading.Thread.Sleep(500);
            label_Information.Text = vFlag; label_Information.BackColor = Color.LightGreen;
            System.Threading.Thread.Sleep(500);

            Prepare_WriteConfiguration();
            label_Information.Text = vFlag;

            System.Threading.Thread.Sleep(500);

            // Sum counts the named rows of only the four written tables to size the bar, then is
            // reset to 0 and reused as the running value.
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
            // The maximum is the count plus 50; for example, 30 named rows give 80.
            DlinnaPB = Sum + 50;
            int cNum = -1;
            int row = 0;
            Sum = 0;
            progressBar1.Maximum = DlinnaPB;
            progressBar1.Value = 0;


            bool fPort = OpenSerialPort();
            if (fPort)
            {
                label_Information.Text = vFlag;
                string ControlByte = "02";
                // Adr is AdrDevice as two uppercase hex digits; for example, 26 becomes "1A".
                string Adr = AdrDevice.ToString("X2");
                bool fFlag = true;

                // This loop has no fError condition but breaks on it. fFlag is reset to true on
                // every row, so an empty name skips only that row, unlike reading, where it ends
                // the table.
                while (row < CONFIGTK.GetLength(0))//=====tehkarta
                {
                    fFlag = true;

                    string NameConfig = CONFIGTK[row, 0];
                    if (NameConfig == "") { fFlag = false; }

                    if (fFlag)
                    {
                        // fError is cleared at the start of each non-empty row. A failed row
                        // ends its table, and no later table is started.
                        fError = false;
                        string AdrData = CONFIGTK[row, 3];
                        string SubIndex = CONFIGTK[row, 4];
                        // The sub-index must be two characters in the frame, for example "8"
                        // becomes "08".
                        if (SubIndex.Length < 2) { SubIndex = "0" + SubIndex; }
                        string DataLength = CONFIGTK[row, 5];
                        string TypeData = CONFIGTK[row, 6];
                        string DataFormat = CONFIGTK[row, 7];
                        string AccessWrite = CONFIGTK[row, 8];


                        String CodeWindows = "";
                        string TextData = "";
                        // The payload comes from the TK entry whose type matches. If there is
                        // none, TextData stays empty and the frame carries no payload.
                        cNum = SelectIndexTK(TypeData);
                        if (cNum >= 0) { TextData = TK[cNum, 0]; }
                        // Rows in format "T" are converted by StringToCode_win1251 before sending;
                        // rows in any other format send the stored string unchanged.
                        if (DataFormat == "T") { CodeWindows = StringToCode_win1251(TextData); }
                        else { CodeWindows = TextData; }

                        // Frame layout: control byte "02", then device address as two hex digits
                        // (5 gives "05"), register index, sub-index, length and payload. A write
                        // counts as successful only when the reply equals this header without the
                        // payload.
                        string ReplyHeader = ControlByte + Adr + AdrData + SubIndex + DataLength;
                        string WriteCom = ControlByte + Adr + AdrData + SubIndex + DataLength + CodeWindows;


                        // Only rows marked "RW" are sent. Other rows are skipped but still advance
                        // the row and the bar.
                        if (AccessWrite == "RW")
                        {
                            string ReadCom = WriteDataCom(WriteCom);
                            if (ReplyHeader != ReadCom) { fError = true; }
                        }
                    }

                    // Breaking before row++ leaves row at the failing entry, and the later loops'
                    // !fError conditions keep them from starting.
                    if (fError) { break; }
                    row++;
                    // Post-increment gives the bar the old Sum, so the first row sets 0, the
                    // second 1, and so on; skipped and empty rows count too.
                    progressBar1.Value = Sum++;

                }

                row = 0;
                // IE rows take their payload from IE, which a read or the form has filled. They
                // are written whatever column 8 holds: AccessWrite is read here and in the next
                // two loops, but never checked.
                while (row < CONFIGIE.GetLength(0) && !fError)////------Type IE
                {
                    fFlag = true;

                    string NameConfig = CONFIGIE[row, 0];
                    if (NameConfig == "") { fFlag = false; }

                    if (fFlag)
                    {
                        fError = false;
                        string AdrData = CONFIGIE[row, 3];
                        string SubIndex = CONFIGIE[row, 4];
                        if (SubIndex.Length < 2) { SubIndex = "0" + SubIndex; }
                        string DataLength = CONFIGIE[row, 5];
                        string TypeData = CONFIGIE[row, 6];
                        string DataFormat = CONFIGIE[row, 7];
                        string AccessWrite = CONFIGIE[row, 8];


                        String CodeWindows = "";
                        string TextData = "";
                        // The position in CONFIGIE is the slot in IE, so row row sends IE[row].
                        TextData = IE[row];

                        if (DataFormat == "T") { CodeWindows = StringToCode_win1251(TextData); }
                        else { CodeWindows = TextData; }

                        string ReplyHeader = ControlByte + Adr + AdrData + SubIndex + DataLength;
                        string WriteCom = ControlByte + Adr + AdrData + SubIndex + DataLength + CodeWindows;


 
                            // Any reply that differs from the header, including an empty one, sets
                            // fError and ends the writing.
                            string ReadCom = WriteDataCom(WriteCom);
                            if (ReplyHeader != ReadCom) { fError = true; }
                        
                    }

                    if (fError) { break; }
                    row++;
                    progressBar1.Value = Sum++;

                }

                row = 0;
                // IR rows follow the IE loop, sending IR[row] as the payload.
                while (row < CONFIGIR.GetLength(0) && !fError)//=====Type IR
                {
                    fFlag = true;

                    string NameConfig = CONFIGIR[row, 0];
                    if (NameConfig == "") { fFlag = false; }

                    if (fFlag)
                    {
                        fError = false;
                        string AdrData = CONFIGIR[row, 3];
                        string SubIndex = CONFIGIR[row, 4];
                        if (SubIndex.Length < 2) { SubIndex = "0" + SubIndex; }
                        string DataLength = CONFIGIR[row, 5];
                        string TypeData = CONFIGIR[row, 6];
                        string DataFormat = CONFIGIR[row, 7];
                        string AccessWrite = CONFIGIR[row, 8];


                        String CodeWindows = "";
                        string TextData = "";
                        TextData = IR[row];
                        if (DataFormat == "T") { CodeWindows = StringToCode_win1251(TextData); }
                        else { CodeWindows = TextData; }

                        string ReplyHeader = ControlByte + Adr + AdrData + SubIndex + DataLength;
                        string WriteCom = ControlByte + Adr + AdrData + SubIndex + DataLength + CodeWindows;


   
                            string ReadCom = WriteDataCom(WriteCom);
                            if (ReplyHeader != ReadCom) { fError = true; }
 
                    }

                    if (fError) { break; }
                    row++;
                    progressBar1.Value = Sum++;
                }


                row = 0;
                // IL rows follow the IE loop, sending IL[row] as the payload.
                while (row < CONFIGIL.GetLength(0) && !fError)//=Type IL
                {
                    fFlag = true;

                    string NameConfig = CONFIGIL[row, 0];
                    if (NameConfig == "") { fFlag = false; }

                    if (fFlag)
                    {
                        fError = false;
                        string AdrData = CONFIGIL[row, 3];
                        string SubIndex = CONFIGIL[row, 4];
                        if (SubIndex.Length < 2) { SubIndex = "0" + SubIndex; }
                        string DataLength = CONFIGIL[row, 5];
                        string TypeData = CONFIGIL[row, 6];
                        string DataFormat = CONFIGIL[row, 7];
                        string AccessWrite = CONFIGIL[row, 8];


                        String CodeWindows = "";
                        string TextData = "";
                        TextData = IL[row];
                        if (DataFormat == "T") { CodeWindows = StringToCode_win1251(TextData); }
                        else { CodeWindows = TextData; }

                        string ReplyHeader = ControlByte + Adr + AdrData + SubIndex + DataLength;
                        string WriteCom = ControlByte + Adr + AdrData + SubIndex + DataLength + CodeWindows;



                            string ReadCom = WriteDataCom(WriteCom);
                            if (ReplyHeader != ReadCom) { fError = true; }


                    }

                    if (fError) { break; }
                    row++;
                    progressBar1.Value = Sum++;
                }


                // The final message depends only on fError, which a failed row leaves set.
                if (fError)
                {
                    // On failure the bar keeps its last value instead of being filled, and a
                    // message box is shown in addition to the red label.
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
                // The port could not be opened, so nothing was sent.
                MessageBox.Show(FindDictionaryString("Error of record of configuration in CIE", il), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                label_Information.Text = FindDictionaryString("Write of a configuration in CIE", il) + ". " + FindDictionaryString("Error", il) + ".";
                label_Information.BackColor = Color.Red;
            }

            // Called on both paths, after the write loops or after a failed open.
            CloseSerialPort();

        }
    }
}
