/*
 * Runs the configurator form's serial link. Text is turned into uppercase hex of its code page
 * 1251 bytes. WriteDataCom sends such a hex string as a checksummed frame and waits for a reply
 * whose first 14 characters echo the request. OpenSerialPort and CloseSerialPort act on
 * serialPort1 only when its port name is not "Ethernet", and failures show a localized message
 * built by FindDictionaryString with il. WriteDataCom reports failure through the shared
 * ErrorReadCOM flag as well as its result, and leaves the port open after a good exchange.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Security.Cryptography;
using System.IO.Ports;


namespace TK_2_Configurator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns two uppercase hex digits per byte, so "A" gives "41"; for empty text the array
        /// gets one null slot, which string.Join writes as nothing, so the result is "".
        /// </summary>
        private string StringToCode_win1251(string text)
        {
            string str = "";
            System.Text.Encoding CodePage1251 = System.Text.Encoding.GetEncoding(1251);
            byte[] bytes = CodePage1251.GetBytes(text);
            int count = bytes.Length;
            if (count <= 0)
            {
                count = 1;
            }
            string[] hexPairs = new string[count];




            for (int i = 0; i < bytes.Length; i++)
            {
                hexPairs[i] = bytes[i].ToString("X2");
            }
            str = string.Join("", hexPairs);
            return str;

        }



        /// <summary>
        /// Sends a request given as hex text and returns the matched reply without its last two
        /// characters. It returns "" when the port cannot be opened or no matching reply arrives,
        /// and "XXXX" once an error is handled inside the retry loop; ErrorReadCOM is true in each
        /// failure case.
        /// </summary>
        private string WriteDataCom(string str)
        {

            byte SOH = 1;
            byte EOT = 5;
            string OutString = "";
            ErrorReadCOM = false;
            // Bytes 2 and 5 become the markers that open and close a reply; byte 1 is not used as
            // a marker.
            byte[] bts2 = new byte[] { 1, 2, 5 };
            string Servise_Str = System.Text.Encoding.ASCII.GetString(bts2);

            StringBuilder Servise_Strb = new StringBuilder(Servise_Str);
            char replyStart = Servise_Strb[1];
            char replyEnd = Servise_Strb[2];
            int replyLength = -1;
            bool replyFound = false;
            string reply = "";
            string replyHead = "";
            int SumByte = 0;
            int i = 0;
            int value = 0;
            string checksum = "00";
            // Adds each two-character pair as a hex byte; a pair that is not hex counts as 0, and
            // with an odd length the last lone character is skipped.
            while (i < str.Length - 1)
            {
                string temp = str.Substring(i, 2);
                i = i + 2;
                value = 0;
                try
                {
                    value = Convert.ToInt32(temp, 16);
                }
                catch 
                {
                    value = 0;                
                }
                SumByte = SumByte + value;                
            }
            
            // X2 sets only a minimum width, so a sum of 0x03 gives "0003" while 0x1A3 gives
            // "001A3".
            checksum = "00" + SumByte.ToString("X2");
            str = str + checksum;
            // The request with its checksum must be at least 14 characters or Substring throws; a
            // reply must echo these 14 characters.
            string requestHead = str.Substring(0, 14);
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            byte[] bytesMessage = encoding.GetBytes(str); // Кодируем текст

            // The message with checksum must fit in 254 bytes, leaving room for SOH and the
            // closing byte 5.
            byte[] frame = new byte[256];
            frame[0] = SOH;
            
            for (int j = 0; j < bytesMessage.Length; j++)
            {
                frame[j + 1] = bytesMessage[j];
            }
            frame[bytesMessage.Length + 1] = EOT;

            int frameLength = bytesMessage.Length + 2;

            // Открытие порта
           

            try
            {
                if (!serialPort1.IsOpen)
                {
                    serialPort1.Open();
                }
            }
            catch (Exception err2)
            {
                string errorTOP = err2.Message;
                MessageBox.Show(FindDictionaryString("Port", il) + " "
                        + serialPort1.PortName + " "
                        + FindDictionaryString("Is not accessible!!!", il), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorReadCOM = true;
            }

           
            if (ErrorReadCOM == false)
            {

                // Up to ten attempts, each writing the frame and waiting 500 ms before reading
                // what has arrived; only a matching reply ends the loop early.
                for (int k = 0; k < 10; k++)
                {

                    
                    

                    serialPort1.WriteTimeout = 500;
                    serialPort1.ReadTimeout = 500;
                    if (serialPort1.IsOpen)
                    {
                        try
                        {
                            
                            serialPort1.Write(frame, 0, frameLength);
                            
                        }
                        catch (TimeoutException erre2)
                        {
                            string errorTOP = erre2.Message;
                            ErrorReadCOM = true;
                        }

                    }

                    System.Threading.Thread.Sleep(500);
                    if (serialPort1.IsOpen)
                    
                    {
                        byte[] received = new Byte[serialPort1.BytesToRead];

                        
                        for (int n = 0; n < received.Length; n++)
                        {
                            // Read may fill fewer bytes than asked; untouched slots keep the value
                            // 1, which is not a reply marker.
                            received[n] = 1;
                        }
                        
                        
                        serialPort1.ReadTimeout = 500;

                        if (received.Length > 0) serialPort1.Read(received, 0, received.Length);

                        string receivedText = System.Text.Encoding.ASCII.GetString(received);



                        int startIndex = receivedText.IndexOf(replyStart); // позиция первого похожего символа при сканировании вперёд
                        // The end marker counts only after the start marker; when no start marker
                        // exists the search begins at 0, but the check below still rejects the
                        // text.
                        int endIndex = receivedText.IndexOf(replyEnd, startIndex + 1); // позиция второго похожего символа после  первого при сканировании вперёд         


                        // Ответ найден

                        if ((startIndex != -1) && (endIndex != -1))
                        {
                            // reply is not reset between attempts, so it keeps the last reply
                            // found.
                            reply = receivedText.Substring(startIndex + 1, endIndex - startIndex - 1);


                        }
                        // Корректность ответа определяется минимальной длинной 
                        if (reply.Length > 14)
                        {
                            replyHead = reply.Substring(0, 14);


                            // A reply counts only when it is longer than 14 characters and starts
                            // with the same 14 characters as the request as sent.
                            if (requestHead == replyHead)
                            {
                                replyFound = true;

                            }


                        }
                        if (replyFound == true)
                        {
                            break;
                        }


                    }
                    else
                    {

                        OutString = "";
                        ErrorReadCOM = true;
                        
                    }
                    if (ErrorReadCOM == true)
                    {
                        // Closing the port here sends every later attempt into the closed-port
                        // branch, so the error and "XXXX" stay until the loop ends, each attempt
                        // still sleeping 500 ms.
                        OutString = "XXXX";
                        try
                        {
                            if (serialPort1.IsOpen)
                            {
                                serialPort1.Close(); // Закрытие порта 
                            }
                        }
                        catch
                        {
                            MessageBox.Show(" COM "
                                  + FindDictionaryString("Port", il) + FindDictionaryString("Is not accessible!!!", il),
                                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }

                    }
                   
                    
                }


                
                // The head is checked again because the loop can end after ten attempts without a
                // match; replyHead is then "" or a non-matching head and the call fails.
                if (ErrorReadCOM == false)
                {
                    
                    if (reply.Length > 14)
                    {
                        replyHead = reply.Substring(0, 14);
                        replyLength = reply.Length;

                    }


                    if (requestHead == replyHead)
                    {

                        // Heads can only match when the branch above has run, so replyLength holds
                        // the real reply length here.
                        OutString = reply.Substring(0, replyLength - 2);




                    }
                    else
                    {

                        ErrorReadCOM = true;
                    }
                }
            }
            return OutString;

        }



        private void toolStripButton_Info_Click(object sender, EventArgs e)
        {
            // Both About handlers build the same non-modal window; DoEvents processes pending
            // messages so it appears before the handler returns.
            AboutProgrammForm DiagForm = new AboutProgrammForm(SERIAL, Dictionary); // передаём таблицу настроек со всеми вложенными папаметрами 
            DiagForm._il = il;
            DiagForm.WindowsName = WindowsName;
            DiagForm.Show();
            Application.DoEvents();
        }


        private void toolStripMenuItem_About_Click(object sender, EventArgs e)
        {
            AboutProgrammForm DiagForm = new AboutProgrammForm(SERIAL, Dictionary); // передаём таблицу настроек со всеми вложенными папаметрами 
            DiagForm._il = il;
            DiagForm.WindowsName = WindowsName;
            DiagForm.Show();
            Application.DoEvents();
        }


        private bool OpenSerialPort()
        {
            bool Flag = true;

            // With the name "Ethernet" nothing is opened and the method returns true.
            if (serialPort1.PortName != "Ethernet")
            {
                try
                {
                    if (!serialPort1.IsOpen)
                    {
                        serialPort1.Open();
                    }
                }

                catch (Exception err)
                {
                    string errorTOP = err.Message;
                    MessageBox.Show(" COM "
                        + FindDictionaryString("Port", il) + FindDictionaryString("Is not accessible!!!", il)
                        , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Flag = false;


                }

            }
            return Flag;
        }

        bool CloseSerialPort()
        {
            // Starting false means an "Ethernet" port name returns false, unlike OpenSerialPort; a
            // closed or already closed port returns true and an exception returns false after the
            // message.
            bool Flag = false;
            if (serialPort1.PortName != "Ethernet")
            {
                try
                {

                    if (serialPort1.IsOpen)
                    {
                        serialPort1.Close();
                        Thread.Sleep(10);
                        serialPort1.Dispose();
                        Flag = true;

                    }
                    else
                    {
                        Flag = true;
                    }
                }
                catch (Exception err)
                {
                    string errorTOP = err.Message;
                    MessageBox.Show(" COM "
                            + FindDictionaryString("Port", il) + FindDictionaryString("Is not accessible!!!", il)
                            , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return Flag;
        }





    }
}
