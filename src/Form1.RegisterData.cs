/*
 * Decodes register replies that arrive over the serial port and loads the register map file into
 * the configuration tables. ReadComRepeat writes a command to serialPort1 and collects the reply
 * as characters in a '|'-filled buffer. It sets the shared ErrorReadCOM flag, which it leaves for
 * the caller to read. FormationStringTypeData takes the value that follows the 16-character reply
 * header for a register type and turns it into display text, or returns a fixed default when the
 * reply is too short. Most types go through EncodingIdentificator, which turns hex digit pairs
 * into code page 1251 text. LoadFileConfiguration resets every table and value array, then rereads
 * the file once per section tag to fill rows.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Globalization;

namespace TK_2_Configurator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns the display value for one register type. str holds the reply, and its value
        /// starts at index 16. dlFull is compared as if it were str's length, and dl_Data is a byte
        /// count, so it covers two hex characters per byte. For example, dlFull 24 with dl_Data 4
        /// gives afterHeader 8, and the 8 characters from index 16 are used. If dlFull is larger
        /// than str's real length, Substring throws ArgumentOutOfRangeException out of this method.
        /// </summary>
        private string FormationStringTypeData(int deviceAddress, string TypeData, string str, int dlFull, int dl_Data)
        {
            string result = "";
            string data = "";
            string encode = "";
            int afterHeader;
            decimal value;

            switch (TypeData)
            {                
                case "IL":
                    // afterHeader is the number of characters after the 16-character header.
                    afterHeader = dlFull - 16;                   
                    data = "";
                    // IL ignores dl_Data and always takes 30 characters, which is 15 bytes. dlFull
                    // must be at least 50, which leaves 34 characters after the header.
                    if (dlFull >= 50)
                    {
                        data = str.Substring(16, 30);
                        if (data != "")
                        {
                             encode = EncodingIdentificator(data);
                        }
                        else
                        {
                             encode = "Identifier";
                        }
                    }
                    else
                    {
                        encode = "Identifier";
                    }
                    result = encode;
                    // Trim removes the spaces that EncodingIdentificator puts in place of a zero
                    // byte and everything after it.
                    result = result.Trim();
                    break;
                case "ON":
                    // ON uses the same fixed 15-byte layout and length rule as IL. Only the
                    // default text differs.
                    afterHeader = dlFull - 16;                   
                    data = "";
                    if (dlFull >= 50)
                    {
                        data = str.Substring(16, 30);
                        if (data != "")
                        {
                            encode = EncodingIdentificator(data);
                        }
                        else
                        {
                            encode = "Object Name";
                        }
                    }
                    else
                    {
                        encode = "Object Name";
                    }
                    result = encode; 
                    result = result.Trim();
                    break;
                case "ON1":
                case "ON2":
                    afterHeader = dlFull - 16;                    
                    // The 2 * dl_Data hex characters must fit after the header. For example,
                    // dl_Data 5 with dlFull 26 gives 10 <= 10, so the value is read.
                    if (dl_Data * 2 <= afterHeader)
                    {
                        data = str.Substring(16, dl_Data * 2);                        
                        // When dl_Data is 0 the substring is empty, so "FFFF" is returned.
                        if (data != "")
                        {
                            encode = EncodingIdentificator(data);
                        }
                        else
                        {
                        encode = "FFFF";
                        }
                    }
                    else
                    {
                        encode = "FFFF";
                    }
                    result = encode;
                    result = result.Trim();
                    break;
                case "IE":
                case "IR":
                    afterHeader = dlFull - 16;                    
                    // IE and IR need at least 8 characters after the header but decode only the
                    // first 6, which is 3 bytes. The result is not trimmed, so "313200" comes back
                    // as "12 " with the trailing space kept.
                    if (afterHeader >= 8)
                    {
                        data = str.Substring(16, 6);                        
                        if (data != "")
                        {                           
                            encode = EncodingIdentificator(data);
                        }
                        else
                        {
                            encode = "000";
                        }
                        result = encode;
                    }
                    else
                    {
                        // "000" is also the value LoadFileConfiguration puts in every IE and IR
                        // slot before reading the file.
                        result = "000";
                    }
                    break;
                case "CR":
                    afterHeader = dlFull - 16;                    
                    if (afterHeader >= 2)
                    {
                        // CR is a single byte. A pair that is not hex makes int.Parse throw
                        // FormatException, and nothing in this method catches it.
                        data = str.Substring(16, 2);
                        value = 0;                      
                        if (data != "")
                        {                            
                            value= int.Parse(data, NumberStyles.HexNumber);
                            // value is decimal, so the division by 10 keeps the fraction, and
                            // en-GB prints a dot. For example, "2D" is 45, which gives "4.5".
                            encode = (value/10).ToString(new CultureInfo("en-GB"));
                        }
                        else
                        {
                            encode = "0,0";
                        }
                        result = encode;
                    }
                    else
                    {
                        // "0,0" is the same string LoadFileConfiguration writes into every CR
                        // slot.
                        result = "0,0";
                    }
                    break;
                case "IP1":
                case "IP2":
                case "IP":
                case "GW":
                case "SM":
                    afterHeader = dlFull - 16;                    
                    data = "";
                    // These address types are sent as characters, not as numeric bytes. For
                    // example, "3139322E" decodes to "192.".
                    if (dl_Data * 2 <= afterHeader)
                    {
                        data = str.Substring(16, dl_Data * 2);
                        if (data != "")
                        {                            
                            encode = EncodingIdentificator(data);                            
                        }
                        else
                        {
                            encode = "127.0.0.1";
                        }
                    }
                    else
                    {
                        encode = "127.0.0.1";
                    }
                    result = encode;
                    result = result.Trim();
                    break;
                case "PS1":
                case "PS2":                
                case "PC1":
                case "PC2":              
                    afterHeader = dlFull - 16;                   
                    data = "";
                    // PS and PC values are decoded as text, and "7777" is the fallback.
                    if (dl_Data * 2 <= afterHeader)
                    {
                        data = str.Substring(16, dl_Data * 2);                        
                        if (data != "")
                        {                           
                            encode = EncodingIdentificator(data);                            
                        }
                        else
                        {
                        encode = "7777";
                        }
                    }
                    else
                    {
                        encode = "7777";
                    }
                    result = encode;
                    result = result.Trim();
                    break;
                case "AP1":
                case "AP2":
                    // AP values are decoded as text, with "internet" as the fallback.
                    afterHeader = dlFull - 16;                    
                    data = "";
                    if (dl_Data * 2 <= afterHeader)
                    {
                        data = str.Substring(16, dl_Data * 2);                        
                        if (data != "")
                        {                            
                            encode = EncodingIdentificator(data);
                        }
                        else
                        {
                            encode = "internet";
                        }
                    }
                    else
                    {
                        encode = "internet";
                    }
                    result = encode;
                    result = result.Trim();
                    break;
                case "MAC":                    
                    // MAC needs dlFull > 30, which is at least 15 characters after the header, but
                    // only 12 are taken. They are kept as raw hex and split into six
                    // colon-separated pairs, so "A1B2C3D4E5F6" becomes "A1:B2:C3:D4:E5:F6".
                    if (dlFull > 30)
                    {
                        data = str.Substring(16, 12);                        
                        if (data.Length == 12)
                        {                           
                        encode = data.Substring(0, 2) + ":" + data.Substring(2, 2) + ":" +
                            data.Substring(4, 2) + ":" + data.Substring(6, 2) + ":" + data.Substring(8, 2) + ":" +
                            data.Substring(10, 2);
                        }
                        else
                        {
                            encode = "00:04:A3:03:46:A4";
                        }
                    }
                    else
                    {
                        // This fixed default is returned whenever dlFull is 30 or less.
                        encode = "00:04:A3:03:46:A4";
                    }
                    result = encode;
                    result = result.Trim();
                    break;
                case "TU1":
                case "TU2":
                case "GE1":
                case "GE2":
                case "SS1":
                case "SS2":
                case "CS1":
                case "CS2":
                case "PS":
                case "PR1":
                case "PR2":
                    // These types keep the raw hex digits without decoding them. For example,
                    // dl_Data 1 with "0A" after the header returns "0A".
                    afterHeader = dlFull - 16;                    
                    data = "";
                    if (dl_Data * 2 <= afterHeader)
                    {
                        data = str.Substring(16, dl_Data * 2);                        
                        if (data != "")
                        {                            
                            encode = data;
                        }
                        else
                        {
                        encode = "00";
                        }
                    }
                    else
                    {
                        encode = "00";
                    }
                    result = encode;
                    result = result.Trim();
                    break;
                case "PTH1":
                case "PTH2":
                case "PTM1":
                case "PTM2":
                    // PTH and PTM are handled exactly like the raw types above: the hex digits are
                    // kept and "00" is the fallback.
                    afterHeader = dlFull - 16;                   
                    data = "";
                    if (dl_Data * 2 <= afterHeader)
                    {
                        data = str.Substring(16, dl_Data * 2);                        
                        if (data != "")
                        {                            
                            encode = data;
                        }
                        else
                        {
                        encode = "00";
                        }
                    }
                    else
                    {
                        encode = "00";
                    }
                    result = encode;
                    result = result.Trim();
                    break;
                case "PN1":
                case "PN2":
                    // PN is decoded as text like the IP types and shares their fallback.
                    afterHeader = dlFull - 16;                    
                    data = "";
                    if (dl_Data * 2 <= afterHeader)
                    {
                        data = str.Substring(16, dl_Data * 2);
                        if (data != "")
                        {                            
                            encode = EncodingIdentificator(data);
                        }
                        else
                        {
                            encode = "127.0.0.1";
                        }
                    }
                    else
                    {
                        encode = "127.0.0.1";
                    }
                    result = encode;
                    result = result.Trim();
                    break;
                case "RS":
                    // RS returns 34 raw characters with no decoding and no Trim. It needs dlFull
                    // of at least 51, which is 35 characters after the header; otherwise it
                    // returns an empty string.
                    if (dlFull >= 51)
                    {
                        result = str.Substring(16, 34);
                    }
                    else
                    {
                        result = "";
                    }
                    break;
                case "RE1":
                    // RE1 is decoded as text, and "Reserv" is the fallback.
                    afterHeader = dlFull - 16;                    
                    data = "";
                    if (dl_Data * 2 <= afterHeader)
                    {
                        data = str.Substring(16, dl_Data * 2);                        
                        if (data != "")
                        {
                            encode = EncodingIdentificator(data);                            
                        }
                        else
                        {
                            encode = "Reserv";
                        }
                    }
                    else
                    {
                        encode = "Reserv";
                    }
                    result = encode;
                    result = result.Trim();
                    break;
                case "CHS":
                    afterHeader = dlFull - 16;                    
                    data = "";
                    // CHS ignores dl_Data and always takes one byte, which is two raw hex
                    // characters.
                    if (2 <= afterHeader)
                    {
                        data = str.Substring(16, 2);                        
                        if (data != "")
                        {                            
                            encode = data;                            
                        }
                        else
                        {
                            encode = "00";
                        }
                    }
                    else
                    {
                        encode = "00";
                    }
                    result = encode;
                    result = result.Trim();
                    break;
                case "CID":
                    afterHeader = dlFull - 16;                   
                    data = "";
                    // CID keeps dl_Data bytes as raw hex, like the TU/GE group.
                    if (dl_Data * 2 <= afterHeader)
                    {
                        data = str.Substring(16, dl_Data * 2);                        
                        if (data != "")
                        {                            
                            encode = data;                            
                        }
                        else
                        {
                        encode = "00";
                        }
                    }
                    else
                    {
                        encode = "00";
                    }
                    result = encode;
                    result = result.Trim();
                    break;
                case "TST":
                    // TST takes 40 characters, which is 20 bytes of text. It needs dlFull > 60 and
                    // is returned without Trim, so spaces from a zero byte stay.
                    if (dlFull > 60)
                    {
                        data = "";
                        data = str.Substring(16, 40);                        
                        if (data != "")
                        {
                            result = EncodingIdentificator(data);                           
                        }
                        else
                        {
                            result = "";
                        }
                    }
                    else
                    {
                        result = "";
                    }
                    break;
                case "SN":
                    afterHeader = dlFull - 16;                    
                    data = "";
                    // SN is decoded as text, and "01" is the fallback.
                    if (dl_Data * 2 <= afterHeader)
                    {
                        data = str.Substring(16, dl_Data * 2);                        
                        if (data != "")
                        {                            
                            encode = EncodingIdentificator(data);
                        }
                        else
                        {
                            encode = "01";
                        }
                    }
                    else
                    {
                        encode = "01";
                    }
                    result = encode;
                    result = result.Trim();
                    break;
                default:
                    // An unrecognised type code yields an empty string instead of an error.
                    result = "";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Sends Command, waits one second, then reads characters one at a time until character 5
        /// arrives or the buffer has been filled. It returns the 64-character buffer, where
        /// unfilled slots still hold '|'. ErrorReadCOM is cleared first and set on a write or read
        /// exception. It is cleared again if the reply looks long enough.
        /// </summary>
        private char[] ReadComRepeat(byte[] Command, int k)
        {
            ErrorReadCOM = false;
            try
            {                
                // When the port is closed nothing is written and no error is flagged here.
                if (serialPort1.IsOpen)
                {
                    serialPort1.Write(Command, 0, Command.Length);
                }
                // DoEvents processes pending window messages so the form keeps responding during
                // the exchange.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                string v = ex.Message;
                ErrorReadCOM = true;
            }


            // The '|' filler marks slots no character reached, so the Split below can drop them.
            char[] BuffRX = NewCharArray(64, '|');
            // The one-second pause gives the reply time to arrive before reading starts. It blocks
            // the UI thread for that time.
            Thread.Sleep(1000);
            try
            {
                for (int i = 0; i < BuffRX.Length; i++)//these are the characters, not bytes
                {
                    // Each outer pass restarts j at 0. If 64 characters arrive without a 5, the
                    // next pass overwrites the buffer from the start, and this can repeat for up
                    // to 64 passes.
                    int j = 0;
                    byte c = 0;
                    while (j < BuffRX.Length)//these are the characters, not bytes
                    {
                        // With the port closed no read happens. BuffRX[j] is still '|', which is
                        // not zero, so j just walks through the buffer.
                        if (serialPort1.IsOpen == true)
                        {
                            serialPort1.Read(BuffRX, j, 1);
                        }
                        Application.DoEvents();//Let windows finish reading from the SerialPort
                        c = Convert.ToByte(BuffRX[j]);//convert the char to a byte[1] so it can be compared with possibly a byte value
                        // A zero character is not kept. j does not advance, so the next read
                        // overwrites that slot.
                        if (c != 0)
                        {
                            j++;
                        }
                        // Character 5 ends the reply and the read. Everything after it keeps the
                        // '|' filler.
                        if (c == 5)
                        {
                            break;
                        }
                    }
                    // This carries the end-of-reply break out of the outer loop as well.
                    if (c == 5) { break; }
                }
            }
            catch (Exception ex)
            {
                string v = ex.Message;               
                // Any exception in the loop ends reading and flags an error, and characters
                // already stored stay in the buffer. Examples are a TimeoutException from Read
                // when a read timeout is set and elapses, or an OverflowException from
                // Convert.ToByte for a character above 255.
                ErrorReadCOM = true;
            }
            string s = new string(BuffRX);
            string[] segments;
            // Empty entries are removed, so segments[0] is the first run of received characters. A
            // '|' inside the reply would also split it here.
            segments = s.Split(new char[1] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if ((segments.Length > 0))
            {
                // A first segment longer than 14 characters counts as a good reply and clears the
                // flag, even after an exception. For example, 20 characters followed by a timeout
                // leaves ErrorReadCOM false.
                if (segments[0].Length > 14)
                {
                    ErrorReadCOM = false;
                }
            }
            // The raw buffer, filler included, goes back to the caller, not the joined string.
            return BuffRX;
        }

        /// <summary>
        /// Builds an array of the given length with every slot set to init. ReadComRepeat uses it
        /// for its '|'-filled receive buffer.
        /// </summary>
        private char[] NewCharArray(int length, char init)
        {
                char[] ret = new char[length];
                for (int i = 0; i < ret.Length; i++)
                    ret[i] = init;
                return ret;
        }

        /// <summary>
        /// Turns a string of hex digit pairs into text, one byte per pair, using code page 1251. A
        /// string shorter than two characters gives an empty result.
        /// </summary>
        private string EncodingIdentificator(string ident)
        {
            string ret = "";
            int hexLength = ident.Length;
            // An odd length drops the last digit, so "41424" is read as "4142" and becomes "AB".
            if (hexLength % 2 != 0)
            {
                hexLength = hexLength - 1;
            }
            int byteCount = hexLength / 2;
            if (byteCount > 0)
            {
                byte[] bytes = new byte[byteCount];
                int position = 0;
                int byteIndex = 0;
                string pair;               
                bool afterZero = false;
                while (position < hexLength)
                {
                    pair = ident.Substring(position, 2);
                    try
                    {
                        bytes[byteIndex] = Convert.ToByte(pair, 16);
                    }
                    catch
                    {
                        // A pair that cannot be parsed becomes byte 16 instead of throwing, so one
                        // bad pair does not lose the whole value.
                        bytes[byteIndex] = 16;
                    }
                    // The first zero byte ends the text. It and every later byte become 32, a
                    // space. For example, "41004200" gives bytes 41, 00, 42, 00 and the text "A"
                    // followed by three spaces, which callers remove with Trim.
                    if (bytes[byteIndex] == 0)
                    {
                        afterZero = true;
                    }
                    if (afterZero == true)
                    {
                        bytes[byteIndex] = 32;
                    }
                    position = position + 2;
                    byteIndex++;
                } 
                // Code page 1251 maps each byte to exactly one character and matches ASCII below
                // 0x80.
                ret = Encoding.GetEncoding(1251).GetString(bytes);
            }
            return ret;
        }


        /// <summary>
        /// Rebuilds every configuration table from the register map file. Everything is cleared
        /// first, so a section missing from the file is left empty or at its default rather than
        /// holding values from an earlier load.
        /// </summary>
        private void LoadFileConfiguration()
        {
            int i0;
            int j0;
            for (i0 = 0; i0 < CONFIGSERIAL.GetLength(0); i0++)
            {
                for (j0 = 0; j0 < CONFIGSERIAL.GetLength(1); j0++)
                {
                    CONFIGSERIAL[i0, j0] = "";
                }
            }
            for (i0 = 0; i0 < CONFIGTK.GetLength(0); i0++)
            {
                for (j0 = 0; j0 < CONFIGTK.GetLength(1); j0++)
                {
                    CONFIGTK[i0, j0] = "";
                }
            }
            for (i0 = 0; i0 < CONFIGIE.GetLength(0); i0++)
            {
                for (j0 = 0; j0 < CONFIGIE.GetLength(1); j0++)
                {
                    CONFIGIE[i0, j0] = "";
                }
            }
            // IE and IR start at "000", the same fallback FormationStringTypeData returns for
            // those types.
            for (i0 = 0; i0 < IE.Length; i0++)
            {
                IE[i0] = "000";
            }
            for (i0 = 0; i0 < CONFIGIR.GetLength(0); i0++)
            {
                for (j0 = 0; j0 < CONFIGIR.GetLength(1); j0++)
                {
                    CONFIGIR[i0, j0] = "";
                }
            }
            for (i0 = 0; i0 < IR.Length; i0++)
            {
                IR[i0] = "000";
            }
            for (i0 = 0; i0 < CONFIGCR.GetLength(0); i0++)
            {
                for (j0 = 0; j0 < CONFIGCR.GetLength(1); j0++)
                {
                    CONFIGCR[i0, j0] = "";
                }
            }
            // CR starts at "0,0", again matching the reply decoder's fallback.
            for (i0 = 0; i0 < CR.Length; i0++)
            {
                CR[i0] = "0,0";
            }
            for (i0 = 0; i0 < CONFIGIL.GetLength(0); i0++)
            {
                for (j0 = 0; j0 < CONFIGIL.GetLength(1); j0++)
                {
                    CONFIGIL[i0, j0] = "";
                }
            }
            for (i0 = 0; i0 < IL.Length; i0++)
            {
                // Default names are numbered from 1, so IL[0] is "Identifier loop 1".
                IL[i0] = "Identifier loop " + (i0 + 1).ToString();
            }
           
            // None of the passes below fills CONFIGNET or NET, so after this method they stay
            // cleared.
            for (i0 = 0; i0 < CONFIGNET.GetLength(0); i0++)
            {
                for (j0 = 0; j0 < CONFIGNET.GetLength(1); j0++)
                {
                    CONFIGNET[i0, j0] = "";
                }
            }

            // TK and SERIAL are wiped completely, but below only their column 1 is refilled, from
            // the file rows.
            for (i0 = 0; i0 < TK.GetLength(0); i0++)
            {
                for (j0 = 0; j0 < TK.GetLength(1); j0++)
                {
                    TK[i0, j0] = "";
                }
            }   

            for (i0 = 0; i0 < SERIAL.GetLength(0); i0++)
            {
                for (j0 = 0; j0 < SERIAL.GetLength(1); j0++)
                {
                    SERIAL[i0, j0] = "";
                }
            }

            for (i0 = 0; i0 < NET.GetLength(0); i0++)
            {
                for (j0 = 0; j0 < NET.GetLength(1); j0++)
                {
                    NET[i0, j0] = "";
                }
            }

            // The file name is joined to path with a backslash separator.
            string path2 = path + "\\" + fileNameTKConfiguration; 
            // The first field of a line is trimmed and upper-cased before it is compared, so tags
            // in the file are case-insensitive. The comparison is exact, so IVENT lines never
            // match IVENTR.
            string tagTK = "VARTA816";
            string tagSerial = "SERIAL";
            string tagEvent = "IVENT";
            string tagRestore = "IVENTR";
            string tagCurrent = "TOK";
            string tagIdentificat = "IDENTIFICAT";           
            if (File.Exists(path2))
            {                
                // The file is read in code page 1251, the same code page EncodingIdentificator
                // uses for device text.
                StreamReader sr = new StreamReader(path2, Encoding.GetEncoding(1251)); 
                string s = "";
                int j = 0;
                // Reading stops at end of file or at a line that is exactly "#end configuration",
                // untrimmed. Lines after that marker are never read.
                while ((s != null) && (s != "#end configuration"))
                {
                    s = sr.ReadLine();                    
                    // Blank lines are skipped. A null at end of file also lands here, and the loop
                    // condition then ends the pass.
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }
                    string str1; 
                    str1 = s.Substring(s.Length - 1, 1);                    
                    // Only lines whose very last character is ';' are records. Trailing whitespace
                    // after the ';' makes the line ignored.
                    if (str1 == ";")
                    {
                        s = s.Substring(0, s.Length - 1);
                        string[] str2 = s.Split(',');
                        // A record needs exactly 12 comma-separated fields. A value containing a
                        // comma, or a missing field, drops the whole line without notice.
                        if (str2.Length == 12)
                        {
                            string str3;                            
                            str3 = str2[0].Trim().ToUpper();
                            if (str3 == tagTK)
                            {
                                // Fields 1 to 9 go to columns 0 to 8. The last two fields of a
                                // VARTA816 line are not stored.
                                for (int ii = 1; ii < str2.Length - 2; ii++)
                                {
                                    CONFIGTK[j, ii - 1] = str2[ii].Trim();
                                }
                                // Column 6 holds field 7 of the line, and it is copied into column
                                // 1 of the matching TK row.
                                TK[j, 1] = CONFIGTK[j, 6];
                                // j counts only matching lines, so the nth VARTA816 line fills row
                                // n-1 wherever it sits in the file. More such lines than CONFIGTK
                                // has rows throws IndexOutOfRangeException.
                                j++;
                            }
                        }
                    }
                }             
                sr.Close();    
                // The file is reopened for each section so every pass starts from the top.
                // Sections may appear in any order or be interleaved.
                sr = new StreamReader(path2, Encoding.GetEncoding(1251)); 
                s = "";
                j = 0;
                while ((s != null) && (s != "#end configuration"))
                {
                    s = sr.ReadLine();                 
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }
                    string str1; 
                    str1 = s.Substring(s.Length - 1, 1);                    
                    if (str1 == ";")
                    {
                        s = s.Substring(0, s.Length - 1);
                        string[] str2 = s.Split(',');
                        if (str2.Length == 12)
                        {
                            string str3;                            
                            str3 = str2[0].Trim().ToUpper();
                            if (str3 == tagEvent)
                            {                               
                                // Event rows keep fields 1 to 10 in columns 0 to 9, so only the
                                // last field is dropped, unlike VARTA816 and SERIAL rows.
                                for (int ii = 1; ii < str2.Length - 1; ii++)
                                {
                                    CONFIGIE[j, ii - 1] = str2[ii].Trim();
                                }
                                j++;
                            }
                        }
                    }
                }              
                sr.Close();               
                sr = new StreamReader(path2, Encoding.GetEncoding(1251)); 
                s = "";
                j = 0;
                while ((s != null) && (s != "#end configuration"))
                {
                    s = sr.ReadLine(); 
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }
                    string str1;  
                    str1 = s.Substring(s.Length - 1, 1);                  
                    if (str1 == ";")
                    {
                        s = s.Substring(0, s.Length - 1);
                        string[] str2 = s.Split(',');
                        if (str2.Length == 12)
                        {
                            string str3;                           
                            str3 = str2[0].Trim().ToUpper();
                            if (str3 == tagRestore)
                            {                               
                                // IVENTR lines fill CONFIGIR with the same ten-column layout as
                                // the event rows.
                                for (int ii = 1; ii < str2.Length - 1; ii++)
                                {
                                    CONFIGIR[j, ii - 1] = str2[ii].Trim();
                                }
                                j++;
                            }
                        }
                    }
                }                
                sr.Close();              
                sr = new StreamReader(path2, Encoding.GetEncoding(1251)); 
                s = "";
                j = 0;
                while ((s != null) && (s != "#end configuration"))
                {
                    s = sr.ReadLine(); 
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }
                    string str1;  
                    str1 = s.Substring(s.Length - 1, 1);                    
                    if (str1 == ";")
                    {
                        s = s.Substring(0, s.Length - 1);
                        string[] str2 = s.Split(',');
                        if (str2.Length == 12)
                        {
                            string str3;                            
                            str3 = str2[0].Trim().ToUpper();
                            if (str3 == tagCurrent)
                            {                              
                                // TOK lines fill CONFIGCR with the same ten-column layout.
                                for (int ii = 1; ii < str2.Length - 1; ii++)
                                {
                                    CONFIGCR[j, ii - 1] = str2[ii].Trim();
                                }
                                j++;
                            }
                        }
                    }
                }             
                sr.Close();                
                sr = new StreamReader(path2, Encoding.GetEncoding(1251)); 
                s = "";
                j = 0;
                while ((s != null) && (s != "#end configuration"))
                {
                    s = sr.ReadLine(); 
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }
                    string str1;  
                    str1 = s.Substring(s.Length - 1, 1);                    
                    if (str1 == ";")
                    {
                        s = s.Substring(0, s.Length - 1);
                        string[] str2 = s.Split(',');
                        if (str2.Length == 12)
                        {
                            string str3;                           
                            str3 = str2[0].Trim().ToUpper();
                            if (str3 == tagIdentificat)
                            {                               
                                // IDENTIFICAT lines fill CONFIGIL with the same ten-column layout.
                                for (int ii = 1; ii < str2.Length - 1; ii++)
                                {
                                    CONFIGIL[j, ii - 1] = str2[ii].Trim();
                                }
                                j++;
                            }
                        }
                    }
                }               
                sr.Close();                
                sr = new StreamReader(path2, Encoding.GetEncoding(1251)); 
                s = "";
                j = 0;
                while ((s != null) && (s != "#end configuration"))
                {
                    s = sr.ReadLine();                   
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }
                    string str1; 
                    str1 = s.Substring(s.Length - 1, 1);                    
                    if (str1 == ";")
                    {
                        s = s.Substring(0, s.Length - 1);
                        string[] str2 = s.Split(',');
                        if (str2.Length == 12)
                        {
                            string str3;                            
                            str3 = str2[0].Trim().ToUpper();
                            if (str3 == tagSerial)
                            {
                                // SERIAL rows use the VARTA816 layout: nine stored fields, with
                                // field 7 copied to column 1 of SERIAL.
                                for (int ii = 1; ii < str2.Length - 2; ii++)
                                {
                                    CONFIGSERIAL[j, ii - 1] = str2[ii].Trim();
                                }
                                SERIAL[j, 1] = CONFIGSERIAL[j, 6];
                                j++;
                            }
                        }
                    }
                }
                sr.Close();               

            }
            else
            {               
                // When the file is missing every table stays as cleared above. The message text is
                // handed to FindDictionaryString together with il.
                string str2 = "Mistake of reading of a file of a configuration";
                FindDictionaryString(str2, il);
            }
        }
    }
}
