// Stand-in for the alarm-transmission device, not the device: it reads the program's frames on
// its standard input and answers on its standard output, behind socat (stubs/device.sh), so that
// the program's own serial code can read and write a configuration. It holds the bytes written
// under each register index and sub-index, and before any write only its identity from
// device-seed.txt. Usage: mono DeviceStandIn.exe [device address, 1 by default] [a register,
// index and sub-index as 10 hex digits, that is read-only: writes to it get no answer]
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

static class DeviceStandIn
{
    const byte SOH = 0x01, STX = 0x02, EOT = 0x05;
    static readonly Dictionary<string, byte[]> Registers = new Dictionary<string, byte[]>();
    static readonly Encoding CodePage1251 = Encoding.GetEncoding(1251);

    static void Main(string[] args)
    {
        int address = args.Length > 0 ? int.Parse(args[0]) : 1;
        string readOnly = args.Length > 1 ? args[1] : null;
        string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device-seed.txt");
        foreach (string line in File.ReadAllLines(seed, CodePage1251))
        {
            string[] fields = line.Split(new[] { ',' }, 3);
            if (fields.Length == 3 && !line.StartsWith("#"))
                Registers[fields[0] + fields[1]] = CodePage1251.GetBytes(fields[2]);
        }

        Stream input = Console.OpenStandardInput();
        Stream output = Console.OpenStandardOutput();
        StringBuilder frame = null;
        int b;
        while ((b = input.ReadByte()) >= 0)
        {
            if (b == SOH)
            {
                frame = new StringBuilder();
            }
            else if (b == EOT && frame != null)
            {
                string answer = Answer(frame.ToString(), address, readOnly);
                frame = null;
                if (answer == null)
                    continue;
                byte[] reply = new byte[answer.Length + 2];
                reply[0] = STX;
                Encoding.ASCII.GetBytes(answer, 0, answer.Length, reply, 1);
                reply[reply.Length - 1] = EOT;
                output.Write(reply, 0, reply.Length);
                output.Flush();
            }
            else if (frame != null)
            {
                frame.Append((char)b);
            }
        }
    }

    /// <summary>
    /// A request is hex text: command ("01" read, "02" write), address, register index (8),
    /// sub-index (2), length (2), for a write the value's bytes and "00", then the sum of all
    /// preceding byte values as hex (two or more digits). Anything else, another address, a
    /// wrong sum or a write to the read-only register gets no answer (null).
    /// </summary>
    static string Answer(string request, int address, string readOnly)
    {
        int body = ChecksummedLength(request);
        if (body < 16 || Convert.ToInt32(request.Substring(2, 2), 16) != address)
            return null;
        string header = request.Substring(0, 16);
        string register = request.Substring(4, 10);
        int length = Convert.ToInt32(request.Substring(14, 2), 16);
        string command = request.Substring(0, 2);
        if (command == "02" && body >= 18 && request.Substring(body - 2, 2) == "00" && register != readOnly)
        {
            Registers[register] = FromHex(request.Substring(16, body - 18));
            return header + Sum(header);
        }
        if (command == "01" && body == 16)
        {
            byte[] value = new byte[length];
            if (Registers.TryGetValue(register, out byte[] held))
                Array.Copy(held, value, Math.Min(held.Length, length));
            string data = request.Substring(0, 14) + length.ToString("X2") + BitConverter.ToString(value).Replace("-", "");
            return data + "00" + Sum(data);
        }
        return null;
    }

    /// <summary>
    /// The length of the part that the trailing sum covers, or -1 when no split of the text into
    /// an even-length part and its sum adds up.
    /// </summary>
    static int ChecksummedLength(string request)
    {
        for (int digits = 2; digits <= 4; digits++)
        {
            int body = request.Length - digits;
            if (body < 16 || body % 2 != 0)
                continue;
            try
            {
                if (Convert.ToInt32(request.Substring(body), 16) == SumOf(request.Substring(0, body)))
                    return body;
            }
            catch (FormatException)
            {
                return -1;
            }
        }
        return -1;
    }

    static int SumOf(string hex)
    {
        int sum = 0;
        foreach (byte b in FromHex(hex))
            sum += b;
        return sum;
    }

    static string Sum(string hex)
    {
        return (SumOf(hex) & 0xFF).ToString("X2");
    }

    static byte[] FromHex(string hex)
    {
        byte[] bytes = new byte[hex.Length / 2];
        for (int i = 0; i < bytes.Length; i++)
            bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
        return bytes;
    }
}
