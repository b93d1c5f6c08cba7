using System.Windows.Forms;
using GalleRex.BrowserOne;
using GalleRex.BrowserOne.Properties;
using Xunit;

namespace BrowserOne.Tests
{
    [Collection("Program")]
    public class SettingsTests
    {
        private static TextBox OptionsTitle(OptionsForm options)
        {
            options.Show();
            return (TextBox)options.Controls.Find("printTitleTextBox", true)[0];
        }

        [Fact]
        public void OptionsAndLanguageSavedInTurnComeBackAtTheNextStart()
        {
            // As in the program: the main form's settings are read at its start, Options saves its
            // own, then the main form saves its settings at its close.
            Settings form = new Settings();
            Assert.NotEqual("it", form.Language);
            try
            {
                using (OptionsForm options = new OptionsForm())
                {
                    OptionsTitle(options).Text = "H1 Title";
                    ((Button)options.Controls.Find("okButton", true)[0]).PerformClick();
                }
                form.Language = "it";
                form.Save();

                // At the next start every instance, Settings.Default too, reads what was saved.
                Settings.Default.Reload();
                Assert.Equal("it", new Settings().Language);
                using (OptionsForm options = new OptionsForm())
                {
                    Assert.Equal("H1 Title", OptionsTitle(options).Text);
                }
            }
            finally
            {
                form.Reset();
                Settings.Default.Reload();
            }
        }
    }
}
