/*
 * Edits four print options in a modal dialog backed by its own Settings instance. The constructor
 * localizes the controls and loads the stored values into them through wrapper properties. OK
 * writes the values back and saves them, and Cancel closes without saving. Restore Default only
 * refills the controls from the declared defaults, so nothing is stored until OK is pressed. The
 * title and info boxes show a localized placeholder whenever the value equals its declared
 * default.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.BrowserOne.Properties;

namespace GalleRex.BrowserOne
{
    public partial class OptionsForm : Form, IStringManaged
    {
        /// <summary>
        /// This is a separate instance from Settings.Default. Edits are loaded from and saved to
        /// this one, while the settings' default values are the ones compared against.
        /// </summary>
        private Settings _settings = new Settings();

        public OptionsForm()
        {
            InitializeComponent();
            StringManager.SetControlText(this);
            LoadSettings();
        }

        //------------------------ proprietà ------------------------
        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        /// <summary>
        /// Maps between the stored value and the text box: the declared default is shown as the
        /// localized PRN_DefaultTitle text, and that text is read back as the declared default. So
        /// if the user types exactly the localized text, the declared default is what gets saved.
        /// The setter writes the raw value first and then replaces it when it matches the default.
        /// </summary>
        private string PrintTitle
        {
            get
            {
                if (printTitleTextBox.Text.Equals(StringManager.GetString("PRN_DefaultTitle")))
                {
                    return (string)Settings.Default.Properties["PrintTitle"].DefaultValue;
                }
                else
                {
                    return printTitleTextBox.Text;
                }
            }

            set
            {
                printTitleTextBox.Text = value;
                if (value.Equals(Settings.Default.Properties["PrintTitle"].DefaultValue))
                {
                    printTitleTextBox.Text = StringManager.GetString("PRN_DefaultTitle");
                }
            }
        }

        /// <summary>
        /// Uses the same mapping as PrintTitle, with PRN_DefaultInfo and the PrintInfo default.
        /// </summary>
        private string PrintInfo
        {
            get
            {
                if (printInfoTextBox.Text.Equals(StringManager.GetString("PRN_DefaultInfo")))
                {
                    return (string)Settings.Default.Properties["PrintInfo"].DefaultValue;
                }
                else
                {
                    return printInfoTextBox.Text;
                }
            }

            set
            {
                printInfoTextBox.Text = value;
                if (value.Equals(Settings.Default.Properties["PrintInfo"].DefaultValue))
                {
                    printInfoTextBox.Text = StringManager.GetString("PRN_DefaultInfo");
                }
            }
        }

        private bool CompareAdditionalInfo
        {
            get { return compareInfoCheckBox.Checked; }

            set { compareInfoCheckBox.Checked = value; }
        }

        private bool EasyReadingPrint
        {
            get { return easyReadingPrintCheckBox.Checked; }

            set { easyReadingPrintCheckBox.Checked = value; }
        }

        //------------------------ metodi privati ------------------------
        private void LoadSettings()
        {
            CompareAdditionalInfo = _settings.CompareInfo;
            EasyReadingPrint = _settings.EasyReadingPrint;
            PrintTitle = _settings.PrintTitle;
            PrintInfo = _settings.PrintInfo;
        }

        /// <summary>
        /// All four values go through _settings, and only that instance's Save is called.
        /// </summary>
        private void SaveSettings()
        {
            _settings.CompareInfo = CompareAdditionalInfo;
            _settings.EasyReadingPrint = EasyReadingPrint;
            _settings.PrintTitle = PrintTitle;
            _settings.PrintInfo = PrintInfo;
            _settings.Save();
        }

        //------------------------ gestori eventi ------------------------
        private void okButton_Click(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void defaultButton_Click(object sender, EventArgs e)
        {
            CompareAdditionalInfo = (bool)GetDefaultSetting("CompareInfo");
            EasyReadingPrint = (bool)GetDefaultSetting("EasyReadingPrint");
            PrintTitle = (string)GetDefaultSetting("PrintTitle");
            PrintInfo = (string)GetDefaultSetting("PrintInfo");
        }

        /// <summary>
        /// A fresh SettingsPropertyValue has no loaded value, so PropertyValue yields the
        /// property's declared default converted to the property type rather than the value
        /// currently stored. This is why the casts to bool and string succeed.
        /// </summary>
        private object GetDefaultSetting(string name)
        {
            return new SettingsPropertyValue(_settings.Properties[name]).PropertyValue;
        }
    }
}
