/*
 * Checks Form1 without a device: the captions, event rows and field values loaded from the data
 * files, the language switch, and how each input field cuts, clamps, quotes or rejects what is
 * typed. Each test opens its own form through the shared driver and closes it at the end. Tests
 * that need a second form open it on the first form's folder, so both see the same files.
 * Rejections are checked through the text of the boxes that come up while typing and through the
 * value the form then holds for the field.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TK_2_Configurator;
using Xunit;
using static Tests.Driver;

namespace Tests
{
    public class Form1Tests
    {
        [Fact]
        public void Start_FillsCaptionsRowsAndFieldsFromTheDataFiles()
        {
            // Opening with ru-RU must pick the Russian captions and event names from the start,
            // without touching the language list.
            var form = Open("ru-RU");
            Assert.Equal("Файл", Get<ToolStripMenuItem>(form, "toolStripMenuItem_File").Text);
            Assert.Equal("Основной пульт пожарного наблюдения", Get<GroupBox>(form, "groupBox_PCN1").Text);
            var events = Get<Label[]>(form, "Event_Name");
            Assert.Equal("Пожарная тревога", events[0].Text);
            Assert.Equal("Нарушение связи", events[14].Text);
            // The event labels are added straight onto the form, not into a panel or group.
            Assert.All(events, label => Assert.Same(form, label.Parent));
            Assert.Equal("Шлейф 16", Get<Label[]>(form, "Current_Name")[15].Text);
            Assert.Equal("Шлейф 16", Get<Label[]>(form, "Identificat_Name")[15].Text);
            Assert.Equal("Zone 16", Get<TextBox[]>(form, "Identificat")[15].Text);
            Assert.Equal("350", Get<TextBox[]>(form, "EventCode")[14].Text);
            Assert.Equal("10.2.2.221", Box(form, "textBox_IP2").Text);
            // The phone number comes back from the files already in quotes.
            Assert.Equal("\"+380501234568\"", Box(form, "textBox_Fone2").Text);
            Assert.Equal("OBJECT NAME", Box(form, "textBox_ObjectName").Text);
            Assert.True(Get<CheckBox>(form, "checkBox_EnASC1").Checked);
            Assert.Equal("7779", TK(form, "PS1"));
            form.Close();

            // A line of separators only, as a spreadsheet writes for an empty row, is skipped.
            string dictionary = Path.Combine(form.path, "Dictionary.ini");
            // The blank row goes in front of the dictionary in the form's own folder, so the next
            // Open on that folder reads the changed file.
            File.WriteAllBytes(dictionary, Encoding.ASCII.GetBytes(";;;\n").Concat(File.ReadAllBytes(dictionary)).ToArray());
            // The caption still loads, so the empty row neither stops the reading nor shifts the
            // captions after it.
            var again = Open("ru-RU", form.path);
            Assert.Equal("Файл", Get<ToolStripMenuItem>(again, "toolStripMenuItem_File").Text);
            again.Close();
        }

        [Fact]
        public void LanguageList_SwitchesCaptionsAndEventNames()
        {
            var form = Open();
            var settings = Get<ToolStripMenuItem>(form, "toolStripMenuItem_Settings");
            var events = Get<Label[]>(form, "Event_Name");
            Assert.Equal("Settings", settings.Text);
            Assert.Equal("Fire alarm", events[0].Text);

            // Index 1 gives the Russian texts and index 2 the Ukrainian ones. The captions change
            // on the labels already shown, with no new form.
            Get<ToolStripComboBox>(form, "toolStripComboBox_Lenguage").SelectedIndex = 1;
            Assert.Equal("Настройки", settings.Text);
            Assert.Equal("Пожарная тревога", events[0].Text);
            Assert.Equal("Шлейф 1", Get<Label[]>(form, "Identificat_Name")[0].Text);

            Get<ToolStripComboBox>(form, "toolStripComboBox_Lenguage").SelectedIndex = 2;
            Assert.Equal("Налаштування", settings.Text);
            Assert.Equal("Пожежна тривога", events[0].Text);
            form.Close();
        }

        [Fact]
        public void IpAddressAndPort_WarnOnBadValues()
        {
            var form = Open();
            var ip = Box(form, "textBox_IP1");
            var port = Box(form, "textBox_Port1");
            // The octet 300 is above 255: a box comes up and the address held for IP1 is left
            // empty.
            Assert.Equal(new[] { "Ip address" }, Answering(() => Type(ip, "10.2.300.1")));
            Assert.Equal("", TK(form, "IP1"));
            // A space inside an octet is accepted and dropped, so the held address has no space.
            Assert.Empty(Answering(() => Type(ip, "192.168.0. 7")));
            Assert.Equal("192.168.0.7", TK(form, "IP1"));

            // 70000 is above the 65535 port limit and raises its own box. An empty port raises a
            // different one.
            Assert.Equal(new[] { "TClientSocket" }, Answering(() => Type(port, "70000")));
            Assert.Equal(new[] { "Port" }, Answering(() => Type(port, "")));
            Assert.Empty(Answering(() => Type(port, "8080")));
            Assert.Equal("8080", TK(form, "PS1"));
            form.Close();
        }

        [Fact]
        public void MacAddress_IsResetWithAWarningWhenBadlyFormed()
        {
            var form = Open();
            var mac = Box(form, "textBox_MAC");
            // A well-formed MAC is held as twelve hex digits without colons.
            Assert.Empty(Answering(() => Type(mac, "02:AB:03:04:05:06")));
            Assert.Equal("02AB03040506", TK(form, "MAC"));

            // A MAC with too few groups resets both the field and the held value to the default
            // MAC.
            Assert.Equal(new[] { "Error of format" }, Answering(() => Type(mac, "02:AB:03")));
            Assert.Equal("00:14:A3:72:17:3F", mac.Text);
            Assert.Equal("0014A372173F", TK(form, "MAC"));

            Type(mac, "02:AB:03:04:05:06");
            // Wrong group lengths are rejected too. The reset goes back to the default, not to the
            // good value typed just before.
            Assert.Equal(new[] { "Error of format" }, Answering(() => Type(mac, "002:AB:03:04:05:6")));
            Assert.Equal("0014A372173F", TK(form, "MAC"));
            form.Close();
        }

        [Fact]
        public void PhoneNumbers_ArePutInQuotesOnce()
        {
            var form = Open();
            var phone = Box(form, "textBox_Fone1");
            // One pair of quotes is added; text already in quotes keeps its single pair, and an
            // empty field stays empty.
            Type(phone, "+380671112233");
            Assert.Equal("\"+380671112233\"", phone.Text);
            Assert.Equal("\"+380671112233\"", TK(form, "PN1"));
            Type(phone, "\"+380671112234\"");
            Assert.Equal("\"+380671112234\"", phone.Text);
            Type(phone, "");
            Assert.Equal("", phone.Text);
            form.Close();
        }

        [Fact]
        public void ObjectNumberAndName_AreCut()
        {
            var form = Open();
            // Even a direct Text assignment is cut: six digits become the first four.
            Box(form, "textBox_ObjectNum1").Text = "123456";
            Assert.Equal("1234", Box(form, "textBox_ObjectNum1").Text);
            Assert.Equal("1234", TK(form, "ON1"));
            // A 19-character name is cut to its first 15 characters.
            Type(Box(form, "textBox_ObjectName"), "ABCDEFGHIJKLMNOPQRS");
            Assert.Equal("ABCDEFGHIJKLMNO", Box(form, "textBox_ObjectName").Text);
            Assert.Equal("ABCDEFGHIJKLMNO", TK(form, "ON"));
            form.Close();
        }

        [Fact]
        public void TestPeriod_HoursAndMinutesAreHeldInRange()
        {
            var form = Open();
            var hour = Box(form, "textBox_Hour1");
            var minute = Box(form, "textBox_Minute1");
            // 30 hours is clamped to 24 and the minutes are forced to 0. 24 is held as hex 18.
            Type(hour, "30");
            Assert.Equal("24", hour.Text);
            Assert.Equal("0", minute.Text);
            Assert.Equal("18", TK(form, "PTH1"));
            // A negative hour clamps to 0 and marks the test-period label red.
            Type(hour, "-5");
            Assert.Equal("0", hour.Text);
            Assert.Equal(Color.Red, Get<Label>(form, "label_TestPeriod1").BackColor);
            // Text that is not a number turns the hour into 1.
            Type(hour, "abc");
            Assert.Equal("1", hour.Text);
            // 75 minutes is clamped to 59, held as hex 3B.
            Type(minute, "75");
            Assert.Equal("59", minute.Text);
            Assert.Equal("3B", TK(form, "PTM1"));
            form.Close();
        }

        [Fact]
        public void EventCodesAndIdentifiers_KeepTheirLength()
        {
            var form = Open();
            var codes = Get<TextBox[]>(form, "EventCode");
            // Codes keep three characters: 1234 is cut to 123, and the two-character 12 leaves the
            // held value at 123.
            Type(codes[2], "1234");
            Assert.Equal("123", form.IE[2]);
            Type(codes[2], "12");
            Assert.Equal("123", form.IE[2]);
            Type(Get<TextBox[]>(form, "EventRCode")[0], "9999");
            Assert.Equal("999", form.IR[0]);
            var identifier = Get<TextBox[]>(form, "Identificat")[3];
            // Zone identifiers are cut to 15 characters, in the field as well as in the held
            // value.
            Type(identifier, "ABCDEFGHIJKLMNOPQ");
            Assert.Equal("ABCDEFGHIJKLMNO", identifier.Text);
            Assert.Equal("ABCDEFGHIJKLMNO", form.IL[3]);
            form.Close();
        }

        [Fact]
        public void SaveSaveAsAndOpen_GiveTheSameFields()
        {
            var form = Open();
            Type(Box(form, "textBox_IP1"), "192.168.1.20");
            Type(Box(form, "textBox_Fone2"), "+380931234567");
            Type(Box(form, "textBox_Minute2"), "45");
            Get<CheckBox>(form, "checkBox_SMS1").Checked = true;
            Type(Get<TextBox[]>(form, "Identificat")[5], "Boiler room");
            Type(Get<TextBox[]>(form, "EventCode")[0], "111");
            // The braces must come back as typed after the save and reload.
            Type(Box(form, "textBox_ObjectName"), "SHOP {1}");
            Click(form, "toolStripButton_Save");

            // A form opened on the same folder reads the saved configuration, so every changed
            // field must show there.
            var again = Open(folder: form.path);
            Assert.Equal("192.168.1.20", Box(again, "textBox_IP1").Text);
            Assert.Equal("\"+380931234567\"", Box(again, "textBox_Fone2").Text);
            Assert.Equal("45", Box(again, "textBox_Minute2").Text);
            Assert.True(Get<CheckBox>(again, "checkBox_SMS1").Checked);
            Assert.Equal("Boiler room", Get<TextBox[]>(again, "Identificat")[5].Text);
            Assert.Equal("111", Get<TextBox[]>(again, "EventCode")[0].Text);
            Assert.Equal("SHOP {1}", Box(again, "textBox_ObjectName").Text);

            string other = Path.Combine(form.path, "other.cfg");
            Type(Box(form, "textBox_IP1"), "192.168.1.30");
            // The driver answers the save dialog with other.cfg, and the IP typed after the first
            // save goes only into that file.
            Answering(() => Click(form, "toolStripButton_SaveAS"), dialog => Choose(dialog, other));
            // Loading other.cfg into the second form brings in the newer IP along with the earlier
            // fields.
            Answering(() => Click(again, "toolStripButton_ReadFileConfiguration"), dialog => Choose(dialog, other));
            Assert.Equal("192.168.1.30", Box(again, "textBox_IP1").Text);
            Assert.Equal("Boiler room", Get<TextBox[]>(again, "Identificat")[5].Text);
            Assert.Equal("Loading of a configuration. Successfully.", Get<Label>(again, "label_Information").Text);
            again.Close();
            form.Close();
        }

        [Fact]
        public void InfoAndAbout_OpenTheAboutWindowInTheChosenLanguage()
        {
            var form = Open("ru-RU");
            // Both the toolbar button and the menu item must open the same about window, titled in
            // the form's language, with the window name and the Russian serial caption.
            foreach (string item in new[] { "toolStripButton_Info", "toolStripMenuItem_About" })
            {
                Click(form, item);
                var about = Application.OpenForms.OfType<AboutProgrammForm>().Single();
                Assert.Equal("О программе", about.Text);
                Assert.Contains(All(about), control => control.Text.Contains(form.WindowsName));
                Assert.Contains(All(about), control => control.Text.StartsWith("Серийный номер: "));
                about.Close();
            }
            form.Close();
        }
    }
}
