using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Browsers.Modules;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The tabs of the panel module's status page in the main form, after loading the module's
    /// setup cycled every page's tabs.
    /// </summary>
    [Collection("Modules")]
    public class StatusPageTabsTests
    {
        [Fact]
        public void EachStatusTabShowsOnlyItsOwnPage()
        {
            VoiceMenuTests.WithPanelModule((main, opened) =>
            {
                ModulePage page = ModulesManager.Manager.CurrentModule.Pages[5];
                ModulesManager.Manager.CurrentModule.Pages.Current = page;
                TabControl tabs = (TabControl)page.Controls.Find("tabControl1", true)[0];
                tabs.SelectedIndex = 1;
                Application.DoEvents();
                List<bool> visible = new List<bool>();
                foreach (TabPage tab in tabs.TabPages) visible.Add(tab.Visible);
                Assert.Equal(new[] { false, true, false, false, false, false }, visible.ToArray());
            });
        }
    }
}
