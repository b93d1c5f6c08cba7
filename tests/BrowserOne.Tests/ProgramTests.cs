using System.Collections.Specialized;
using System.Drawing.Printing;
using GalleRex.BrowserOne.Properties;
using Xunit;

namespace BrowserOne.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void SettingsSavedComeBackOnTheNextLoad()
        {
            Settings saved = new Settings();
            saved.Language = "it";
            saved.ModuleHistory = new StringCollection { "Hercola", "Other" };
            saved.PrintMargins = new Margins(10, 20, 30, 40);
            saved.LastUpdaterRelease = 7;
            saved.Save();

            Settings read = new Settings();
            Assert.Equal("it", read.Language);
            Assert.Equal(new[] { "Hercola", "Other" }, new[] { read.ModuleHistory[0], read.ModuleHistory[1] });
            Assert.Equal(new Margins(10, 20, 30, 40), read.PrintMargins);
            Assert.Equal(7, read.LastUpdaterRelease);

            read.Reset();
            Assert.Equal(string.Empty, new Settings().Language);
        }
    }
}
