/*
 * Drives Form1 against a device script on a serial port and checks how Read and Write end: the
 * status label, the fields and any boxes that come up. xUnit makes a new instance for each test,
 * so the constructor starts the script at address 1 and Dispose stops it. Tests that need another
 * setup stop the script first and start it again with new settings. The round-trip test writes
 * from one form and reads into a second, then compares them field by field. The error tests share
 * one helper, which checks that both buttons leave the fields untouched.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TK_2_Configurator;
using Xunit;
using static Tests.Driver;

namespace Tests
{
    /// <summary>
    /// Reads and writes through the device stand-in, which each test starts at /dev/ttyUSB0 with
    /// stubs/device.sh. The test process itself runs with the line shim (LD_PRELOAD).
    /// </summary>
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// The device path that the script creates and OpenOnPort selects; its presence is also how
        /// StartLine knows the line is up.
        /// </summary>
        const string Port = "/dev/ttyUSB0";
        /// <summary>
        /// The running script for the current test. StopLine kills it and takes the port away, and
        /// StartLine replaces it.
        /// </summary>
        Process line;

        /// <summary>
        /// Every test starts with a device answering at address 1; tests that need something else
        /// restart the line themselves.
        /// </summary>
        public DeviceTests() => StartLine(1);

        /// <summary>
        /// Starts the line with the stand-in answering at the given device address, refusing
        /// writes to the read-only register if one is given.
        /// </summary>
        void StartLine(int address, string readOnly = "")
        {
            // Walks up from the test output folder until one holds stubs/device.sh, so the tests
            // find the script from any build folder depth.
            string root = Output;
            while (!File.Exists(Path.Combine(root, "stubs", "device.sh"))) root = Path.GetDirectoryName(root);
            // UseShellExecute must be false for the EnvironmentVariables set below to reach the
            // script.
            var start = new ProcessStartInfo("bash", Path.Combine(root, "stubs", "device.sh")) { UseShellExecute = false };
            start.EnvironmentVariables["DEVICE_ADDRESS"] = address.ToString();
            start.EnvironmentVariables["DEVICE_READ_ONLY"] = readOnly;
            // The environment values are read by the script when it starts, so changing address or
            // refused register means starting a new process.
            line = Process.Start(start);
            // Waits up to 200 × 100 ms = 20 s for the port to appear, then goes on either way; a
            // line that never comes up shows as failed asserts in the test.
            for (int i = 0; i < 200 && !File.Exists(Port); i++) Thread.Sleep(100);
        }

        /// <summary>Stops the line as a user unplugging the device would: the port is gone.</summary>
        void StopLine()
        {
            // A test may stop the line itself and Dispose then calls again, so an exited script is
            // left alone.
            if (line.HasExited) return;
            // Waits for the kill command, then for the script itself, so the port is gone before
            // the test goes on.
            Process.Start("kill", line.Id.ToString()).WaitForExit();
            line.WaitForExit();
        }

        public void Dispose() => StopLine();

        /// <summary>
        /// Every device test must select the port before clicking Read or Write, since the buttons
        /// use the chosen port.
        /// </summary>
        static Form1 OpenOnPort()
        {
            var form = Open();
            Get<ComboBox>(form, "comboBox_Port").SelectedItem = Port;
            return form;
        }

        [Fact]
        public void WriteThenRead_BringsBackTheWrittenFields()
        {
            var writer = OpenOnPort();
            Type(Box(writer, "textBox_IP1"), "192.168.5.6");
            Type(Box(writer, "textBox_IP2"), "192.168.5.7");
            Type(Box(writer, "textBox_Port1"), "5001");
            Type(Box(writer, "textBox_Port2"), "5002");
            Type(Box(writer, "textBox_ClientPort1"), "4001");
            Type(Box(writer, "textBox_ClientPort2"), "4002");
            Type(Box(writer, "textBox_AP1"), "gprs.apn");
            Type(Box(writer, "textBox_AP2"), "backup.apn");
            Box(writer, "textBox_ObjectNum1").Text = "5678";
            Box(writer, "textBox_ObjectNum2").Text = "8765";
            Type(Box(writer, "textBox_ObjectName"), "WAREHOUSE 7");
            Type(Box(writer, "textBox_Fone1"), "+380501112233");
            Type(Box(writer, "textBox_Fone2"), "+380502223344");
            Get<CheckBox>(writer, "checkBox_SMS1").Checked = true;
            Get<CheckBox>(writer, "checkBox_EthernetOrGPRS2").Checked = true;
            Get<CheckBox>(writer, "checkBox_TCPorUDP1").Checked = true;
            Get<CheckBox>(writer, "checkBox_EnASC2").Checked = false;
            Get<CheckBox>(writer, "checkBox_Parallel_Transmition").Checked = true;
            Type(Box(writer, "textBox_Hour1"), "2");
            Type(Box(writer, "textBox_Minute1"), "30");
            Type(Box(writer, "textBox_Hour2"), "12");
            Type(Box(writer, "textBox_Minute2"), "5");
            Type(Get<TextBox[]>(writer, "EventCode")[0], "130");
            Type(Get<TextBox[]>(writer, "EventRCode")[14], "351");
            Type(Get<TextBox[]>(writer, "Identificat")[15], "Server room");
            // The write must finish with no box at all and the success status.
            Assert.Empty(Answering(() => Click(writer, "toolStripButton_WriteConfiguration")));
            Assert.Equal("Write of a configuration in CIE. Successfully.", Get<Label>(writer, "label_Information").Text);

            // A second form starts from its own loaded values, so anything the read does not bring
            // back from the device shows up as a mismatch below.
            var reader = OpenOnPort();
            Assert.Empty(Answering(() => Click(reader, "toolStripButton_Load_Configuration")));
            Assert.Equal("Reading of a configuration of the device. Successfully.", Get<Label>(reader, "label_Information").Text);
            // The network fields from IP to MAC are never typed, yet they are compared too, so
            // they must also survive the write and read unchanged.
            foreach (string name in new[] { "textBox_IP1", "textBox_IP2", "textBox_Port1", "textBox_Port2", "textBox_ClientPort1", "textBox_ClientPort2",
                "textBox_AP1", "textBox_AP2", "textBox_ObjectNum1", "textBox_ObjectNum2", "textBox_ObjectName", "textBox_Fone1", "textBox_Fone2",
                "textBox_Hour1", "textBox_Minute1", "textBox_Hour2", "textBox_Minute2", "textBox_IP", "textBox_Gateway", "textBox_Mask", "textBox_MAC" })
            {
                Assert.Equal(Box(writer, name).Text, Box(reader, name).Text);
            }
            foreach (string name in new[] { "checkBox_SMS1", "checkBox_SMS2", "checkBox_EthernetOrGPRS1", "checkBox_EthernetOrGPRS2",
                "checkBox_TCPorUDP1", "checkBox_TCPorUDP2", "checkBox_EnASC1", "checkBox_EnASC2", "checkBox_Parallel_Transmition" })
            {
                Assert.Equal(Get<CheckBox>(writer, name).Checked, Get<CheckBox>(reader, name).Checked);
            }
            Assert.Equal(writer.IE, reader.IE);
            Assert.Equal(writer.IR, reader.IR);
            Assert.Equal(writer.IL, reader.IL);
            Assert.Equal("Server room", Get<TextBox[]>(reader, "Identificat")[15].Text);

            // Single fails when no about window or more than one is open. The serial text must
            // appear in some control of that window after the read.
            Click(reader, "toolStripButton_Info");
            var about = Application.OpenForms.OfType<AboutProgrammForm>().Single();
            Assert.Contains(All(about), control => control.Text.Contains("SN: 2026120001"));
            // Every window is closed so none stays open into the next test's
            // Application.OpenForms.
            about.Close();
            reader.Close();
            writer.Close();
        }

        [Fact]
        public void PortThatCannotBeOpened_EndsReadAndWriteWithTheErrorStatus()
        {
            var form = OpenOnPort();
            // Killing the script after the port was chosen leaves a selection that can no longer
            // be opened.
            StopLine();
            ExpectErrorOnReadAndWrite(form, true);
        }

        /// <summary>The program's device address is 1; a device at address 2 never answers it.</summary>
        [Fact]
        public void DeviceThatNeverAnswers_EndsReadAndWriteWithTheErrorStatus()
        {
            StopLine();
            // The port exists and opens, but nothing answers address 1, so both buttons run into
            // the missing reply rather than an open failure.
            StartLine(2);
            ExpectErrorOnReadAndWrite(OpenOnPort(), false);
        }

        /// <summary>
        /// The object name's register, the first row that Write sends, refuses the write while every
        /// other register takes its write: Write ends in the error.
        /// </summary>
        [Fact]
        public void DeviceThatRefusesOneWrite_EndsTheWriteWithTheErrorStatus()
        {
            StopLine();
            // The second argument is passed to the script as DEVICE_READ_ONLY; only that register
            // refuses, so the error comes from one failed row.
            StartLine(1, "0000200000");
            var form = OpenOnPort();
            // A refused row must still raise a box and end the whole write in the error status,
            // not a partial success.
            Assert.NotEmpty(Answering(() => Click(form, "toolStripButton_WriteConfiguration")));
            Assert.Equal("Write of a configuration in CIE. Error.", Get<Label>(form, "label_Information").Text);
            form.Close();
        }

        /// <summary>
        /// Read and Write each end in the red error status and leave the fields as they were; a
        /// port that cannot be opened also shows a box on the read.
        /// </summary>
        static void ExpectErrorOnReadAndWrite(Form1 form, bool portBoxOnRead)
        {
            var status = Get<Label>(form, "label_Information");
            // Kept so the asserts below can prove that neither failed button overwrote a field.
            string ip = Box(form, "textBox_IP1").Text;

            // Only a port that cannot be opened raises a box on Read; a device that stays silent
            // fails with the status alone.
            Assert.Equal(portBoxOnRead, Answering(() => Click(form, "toolStripButton_Load_Configuration")).Any());
            Assert.Equal("Reading of a configuration of the device. Error.", status.Text);
            Assert.Equal(Color.Red, status.BackColor);
            Assert.Equal(ip, Box(form, "textBox_IP1").Text);
            // The first event code still holds the value it was loaded with, so a failed read
            // changed no row either.
            Assert.Equal("110", Get<TextBox[]>(form, "EventCode")[0].Text);

            // Write raises a box in both error cases, unlike Read.
            Assert.NotEmpty(Answering(() => Click(form, "toolStripButton_WriteConfiguration")));
            Assert.Equal("Write of a configuration in CIE. Error.", status.Text);
            Assert.Equal(Color.Red, status.BackColor);
            Assert.Equal(ip, Box(form, "textBox_IP1").Text);
            form.Close();
        }
    }
}
