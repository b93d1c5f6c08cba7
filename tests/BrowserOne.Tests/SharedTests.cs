/*
 * Tests the shared libraries: localized strings and their fallbacks, retranslation of tagged
 * controls, the text file reader and writer, version parsing, BCD coding, data-bound combo boxes
 * and grid columns, the timer up-down and the INI reader. Tests that need files write them to a
 * GUID-named temp folder of their own. WriteLanguage writes one language file per id, named after
 * the manager "Test" and the id, which a StringManager created with that name and folder then
 * loads.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GalleRex.Browsers;
using GalleRex.Localization;
using GalleRex.Localization.Controls;
using GalleRex.Utilities;
using Xunit;

namespace BrowserOne.Tests
{
    public class SharedTests
    {
        /// <summary>
        /// The folders are never removed; their unique names keep the tests from reading each
        /// other's files.
        /// </summary>
        private static string TempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "SharedTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static void WriteLanguage(string dir, string id, string strings)
        {
            // The file name is the manager name, an underscore and the language id; the root holds
            // the id and name, and each String child holds a key and its text.
            File.WriteAllText(Path.Combine(dir, "Test_" + id + ".lang"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Language ID=\"" + id + "\" Name=\"" + id + "\">" + strings + "</Language>");
        }

        [Fact]
        public void ShippedStringsAreFormattedWithTheCallersArguments()
        {
            StringManager strings = new StringManager("BrowserOne", Directories.BrowsersDataDirectory);
            Assert.Equal("Connecting to COM1...", strings.GetString("WIZCONN_CONNECTING", "COM1"));
            Assert.Equal("Setup files", new StringManager("Browsers", Directories.BrowsersDataDirectory).GetString("GEN_SetupFiles"));
        }

        [Fact]
        public void CommunicationErrorsReadTheirTextEvenWithoutADataFolder()
        {
            // Beside the tests there is no "data" folder: MultiDRXLocalization takes its embedded file.
            Assert.Equal("Access denied (22)", MultiDRX.CommunicationException.GetErrorString(MultiDRX.CommunicationErrors.AccessDenied));
            // A code with no text of its own gets the generic text, still followed by its number
            // in brackets.
            Assert.Equal("Unknown communication error (12)", MultiDRX.CommunicationException.GetErrorString((MultiDRX.CommunicationErrors)12));
        }

        [Fact]
        public void MissingKeysFallBackToEnglishThenToTheKey()
        {
            string dir = TempFolder();
            WriteLanguage(dir, "en", "<String Key=\"A\">One</String><String Key=\"B\">Two {0}</String>");
            WriteLanguage(dir, "it", "<String Key=\"A\">Uno</String>");
            StringManager strings = new StringManager("Test", dir);
            strings.LanguageID = "it";

            Assert.Equal("Uno", strings.GetString("A"));
            // B exists only in English, so the English text is used and then formatted: Two {0}
            // with 2 gives Two 2.
            Assert.Equal("Two 2", strings.GetString("B", 2));
            // A key found in neither language comes back as the key itself.
            Assert.Equal("NO_SUCH_KEY", strings.GetString("NO_SUCH_KEY"));
            // With no language file for the name Missing in the folder, the constructor throws.
            Assert.Throws<FileNotFoundException>(() => new StringManager("Missing", dir));
        }

        [Fact]
        public void LanguageChangeRaisesTheEventAndRetranslatesTaggedControls()
        {
            string dir = TempFolder();
            WriteLanguage(dir, "en", "<String Key=\"OK\">OK</String><String Key=\"MENU\">File</String>");
            WriteLanguage(dir, "it", "<String Key=\"OK\">Conferma</String><String Key=\"MENU\">Archivio</String>");
            StringManager strings = new StringManager("Test", dir);
            int raised = 0;
            strings.LanguadeIDChanged += delegate { raised++; };

            strings.LanguageID = "it";
            // Setting the same language a second time does not raise the event, so the count stays
            // at 1.
            strings.LanguageID = "it";
            Assert.Equal(1, raised);
            // Both language files in the folder are listed, en and it.
            Assert.Equal(2, strings.Languages.Count);

            using (Form form = new Form())
            {
                Button button = new Button { Tag = "OK" };
                // A NO_TRAN_ tag makes SetControlText keep the control's own text.
                Label fixedLabel = new Label { Tag = "NO_TRAN_it", Text = "it" };
                // A tag with no key in the files leaves the text unchanged, unlike GetString,
                // which would return the key.
                Label moduleLabel = new Label { Tag = "lblZoneName", Text = "Zona" };
                MenuStrip menu = new MenuStrip();
                ToolStripMenuItem item = new ToolStripMenuItem { Tag = "MENU" };
                menu.Items.Add(item);
                form.Controls.AddRange(new Control[] { button, fixedLabel, moduleLabel, menu });
                // SetControlText reaches both the form's controls and menu items, and the Tag of
                // each holds the key.
                strings.SetControlText(form);
                Assert.Equal("Conferma", button.Text);
                Assert.Equal("Archivio", item.Text);
                Assert.Equal("it", fixedLabel.Text);
                Assert.Equal("Zona", moduleLabel.Text);
            }
        }

        [Fact]
        public void TextFileWrittenIsReadBack()
        {
            string file = Path.Combine(TempFolder(), "test.txt");
            using (TextFileWriter writer = new TextFileWriter(file, Encoding.UTF8))
            {
                writer.CreateSection("Main");
                // The value contains an equals sign and spaces and must come back whole.
                writer.WriteStringParameter("Name", "Panel = one", true);
                writer.WriteIntParameter("Class", 0x1234, true);
                writer.WriteByteArrayParameter("Key", new byte[] { 1, 0xAB });
                // Seventy zero bytes form a section of their own; only the length is checked on
                // reading.
                writer.WriteByteArraySection("Setup", new byte[70]);
                writer.CreateSection("Info");
                writer.WriteStringParameter("First", "1", false);
                writer.WriteStringParameter("Second", "2", false);
            }

            using (TextFileReader reader = new TextFileReader(file, Encoding.UTF8))
            {
                reader.FindSection("Main", true);
                Assert.Equal("Panel = one", reader.ReadStringParameter("Name", true, true));
                Assert.Equal(0x1234u, reader.ReadIntParameter("Class", true));
                Assert.Equal(new byte[] { 1, 0xAB }, reader.ReadByteArrayParameter("Key", true));
                // With false as the second argument, a missing parameter gives null; with true,
                // the int reader throws InvalidDataException.
                Assert.Null(reader.ReadStringParameter("Absent", false, false));
                Assert.Throws<InvalidDataException>(() => reader.ReadIntParameter("Absent", true));
                Assert.Equal(70, reader.ReadByteArraySection("Setup", true).Length);
                // When passed false, FindSection returns false for a section that does not exist.
                Assert.False(reader.FindSection("None", false));

                string key, value;
                reader.FindSection("Info", true);
                Assert.Equal("1", reader.ReadStringParameter("First", false, true));
                // After First, ReadAnyParameter returns the next parameter, Second, and then false
                // because none is left in the section.
                Assert.True(reader.ReadAnyParameter(out key, out value));
                Assert.Equal("Second", key);
                Assert.False(reader.ReadAnyParameter(out key, out value));
            }

            RegistrationInfo saved = new RegistrationInfo { ControlCode = "ABC-123", UnlockCode = "0" };
            saved.Save(file);
            RegistrationInfo read = new RegistrationInfo();
            read.Load(file);
            Assert.Equal("ABC-123", read.ControlCode);
        }

        [Fact]
        public void VersionsCompareByNumberAndBadTextIsRefusedOrZero()
        {
            Assert.True(new VersionData("1.10.0").CompareTo(new VersionData(1, 9, 9, 9)) > 0);
            // Missing parts read as zero, and AsString(3) prints three parts, so 2.1 becomes
            // 2.1.0.
            Assert.Equal("2.1.0", new VersionData("2.1").AsString(3));
            Assert.Equal(new VersionData(0, 0, 0, 0), new VersionData("1.0-beta", false));
            Assert.Throws<FormatException>(() => new VersionData("setup"));
        }

        [Fact]
        public void BcdCodesRoundTripAndStopAtTheTerminator()
        {
            // The length counts digits, two per byte, so 8 gives four bytes; the unused bytes are
            // FF, and BcdToString stops at the first of them.
            byte[] phone = BcdUtilities.StringToBcd("*12#", 8, BCDTextBoxMode.Extended);
            Assert.Equal(new byte[] { 0xB1, 0x2C, 0xFF, 0xFF }, phone);
            Assert.Equal("*12#", BcdUtilities.BcdToString(phone, 8, BCDTextBoxMode.Extended));
            // In Normal mode the six characters pack into three bytes, FF included.
            Assert.Equal(new byte[] { 0x10, 0x00, 0xFF }, BcdUtilities.StringToBcd("1000FF", 6, BCDTextBoxMode.Normal));
        }

        public class BoundValue
        {
            public object Value { get; set; }
        }

        [Fact]
        public void ComboBoxBoundByDataShowsAndWritesBackTheValue()
        {
            using (Form form = new Form())
            {
                ExtendedComboBox combo = new ExtendedComboBox();
                combo.Items.Add(new StringItem("a", (byte)1));
                combo.Items.Add(new StringItem("b", (byte)2));
                form.Controls.Add(combo);
                BoundValue source = new BoundValue { Value = (byte)2 };
                // SelectedData matches items by their data, so the byte 2 selects index 1, and
                // OnPropertyChanged writes each new selection back to the source at once.
                combo.DataBindings.Add("SelectedData", source, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
                form.Show();
                Assert.Equal(1, combo.SelectedIndex);

                combo.SelectedIndex = 0;
                // The value written back is the item's data, a byte, not its text.
                Assert.Equal((byte)1, source.Value);
            }
        }

        public class BoundByte
        {
            public byte Value { get; set; }
        }

        /// <summary>
        /// A combo column of the module's grids over StringItems: the cell shows the item's text
        /// and an edit writes back the item's data (Mono's own cell shows "2" and parses the text
        /// as a byte).
        /// </summary>
        [Fact]
        public void ComboColumnShowsTheItemTextAndWritesBackItsData()
        {
            using (Form form = new Form())
            {
                GalleRex.Forms.DataGridViewModule grid = new GalleRex.Forms.DataGridViewModule();
                DataGridViewComboBoxColumn column = grid.AddComboBoxColumn("Value");
                column.DataPropertyName = "Value";
                column.Items.Add(new StringItem("one", (byte)1));
                column.Items.Add(new StringItem("two", (byte)2));
                BoundByte row = new BoundByte { Value = 2 };
                form.Controls.Add(grid);
                grid.DataSource = new System.ComponentModel.BindingList<BoundByte> { row };
                form.Show();
                // FormattedValue is the item's text, not the stored byte.
                Assert.Equal("two", grid.Rows[0].Cells[0].FormattedValue);

                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.BeginEdit(false);
                ComboBox editor = (ComboBox)grid.EditingControl;
                Assert.Equal("two", editor.Text);
                editor.SelectedIndex = editor.FindStringExact("one");
                // Marking the cell dirty commits the editor's choice, so EndEdit pushes it to the
                // bound row.
                grid.NotifyCurrentCellDirty(true);
                Assert.True(grid.EndEdit());
                Assert.Equal((byte)1, row.Value);
            }
        }

        [Fact]
        public void TimerUpDownShowsStepsAsTimeAndReadsTypedTimeBack()
        {
            using (Form form = new Form())
            {
                // Each unit of Value is 60 seconds: 75 units are 4500 seconds, shown as 01h 15m
                // 00s, and a typed 30 minutes reads back as 30.
                ExtendedTimerUpDown timer = new ExtendedTimerUpDown { Maximum = 100, Step = 60, ShowDays = false };
                form.Controls.Add(timer);
                timer.Value = 75;
                Assert.Equal("01h 15m 00s", timer.Text);

                // Text typed as h:mm:ss is parsed, and the display is rewritten in the control's
                // own format.
                timer.Text = "0:30:00";
                Assert.Equal(30m, timer.Value);
                Assert.Equal("00h 30m 00s", timer.Text);
            }
        }

        [Fact]
        public void IniReaderKeepsValuesWithBracketsAndWithACommentRightAfterThem()
        {
            // As winass.ini lists an external browser whose folder name holds brackets.
            string file = Path.Combine(TempFolder(), "winass.ini");
            // The value holds brackets and is followed directly by a ; comment, and the reader
            // must drop only the comment.
            File.WriteAllText(file, "[Browsers]\nExt=C:\\Browsers [old]\\Ext,ext.exe,,Ext,1;installed\n");
            INIReader reader = new INIReader(file, false);
            Assert.Equal("C:\\Browsers [old]\\Ext,ext.exe,,Ext,1", reader.GetFieldValue("Browsers", "Ext"));
        }
    }
}
