/*
 * Tests the main form's File menu against the panel module opened through
 * VoiceMenuTests.WithPanelModule. Each test reaches the form's private setup cache by reflection
 * and saves the module's setup to a temporary .stp file, which makes that file the cache's current
 * filename. It then checks what a later Save or Load does with that filename. The temporary names
 * carry a GUID so that runs never share a file, and finally blocks delete them even when an
 * assertion fails.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.Browsers.Filesystem;
using GalleRex.Browsers.Modules;
using GalleRex.BrowserOne;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The main form's File menu with the panel module loaded as -module loads it.
    /// </summary>
    [Collection("Modules")]
    public class FileMenuTests
    {
        [Fact]
        public void FileSaveWritesAnEditedNamedSetupToItsFile()
        {
            // The "N" format gives 32 hex digits with no dashes, so the name stays a plain file
            // name.
            string file = Path.Combine(Path.GetTempPath(), "setupB_" + Guid.NewGuid().ToString("N") + ".stp");
            try
            {
                VoiceMenuTests.WithPanelModule((main, opened) =>
                {
                    BindingFlags field = BindingFlags.Instance | BindingFlags.NonPublic;
                    // Saving first gives the cache a current file, and that file is what the Save
                    // menu item writes to further down.
                    SetupManager setups = (SetupManager)typeof(GalleRex.BrowserOne.BrowserOne).GetField("_setupCache", field).GetValue(main);
                    Assert.True(setups.SaveSetup(file));
                    BrowserModule module = ModulesManager.Manager.CurrentModule;
                    // Edited as typed into the page: the text box that has the focus is the edit's source.
                    Control welcome = module.Pages[0].Controls.Find("txtSysOptWelcome", true)[0];
                    // OnGotFocus is protected, so it is raised by reflection; it has to run before
                    // the Text change.
                    typeof(Control).GetMethod("OnGotFocus", field).Invoke(welcome, new object[] { EventArgs.Empty });
                    welcome.Text = "HELLO B";
                    Assert.True(module.Setup.IsModified);

                    ((ToolStripMenuItem)typeof(GalleRex.BrowserOne.BrowserOne).GetField("fileSaveMenu", field).GetValue(main)).PerformClick();
                    // The click must both clear the modified flag and write the same bytes that
                    // the module holds, read back here through FileDeviceSetup.
                    Assert.False(module.Setup.IsModified);
                    Assert.Equal(module.Setup.Setup.Data, new FileDeviceSetup(file).Setup.Data);
                });
            }
            finally
            {
                // File.Delete does not throw when the file is absent, so cleanup also works if the
                // save never created it.
                File.Delete(file);
            }
        }

        [Fact]
        public void OpeningABinarySetupLeavesNoFileForSaveToWriteOver()
        {
            string file = Path.Combine(Path.GetTempPath(), "setupC_" + Guid.NewGuid().ToString("N") + ".stp");
            string bin = Path.Combine(Path.GetTempPath(), "setupC_" + Guid.NewGuid().ToString("N") + ".bin");
            try
            {
                VoiceMenuTests.WithPanelModule((main, opened) =>
                {
                    SetupManager setups = (SetupManager)typeof(GalleRex.BrowserOne.BrowserOne).GetField("_setupCache", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
                    Assert.True(setups.SaveSetup(file));
                    // Precondition: before the load, the saved .stp file is the current file.
                    Assert.Equal(file, setups.CurrentFilename);
                    byte[] data = ModulesManager.Manager.CurrentModule.Setup.Setup.Data;
                    // The module's raw setup bytes become the binary file, so the load below must
                    // reproduce exactly these bytes.
                    File.WriteAllBytes(bin, data);

                    setups.LoadSetup(bin, true);
                    Assert.Equal(data, ModulesManager.Manager.CurrentModule.Setup.Setup.Data);
                    // An empty current filename after loading a .bin leaves Save with no file to
                    // overwrite.
                    Assert.Equal(string.Empty, setups.CurrentFilename);
                });
            }
            finally
            {
                File.Delete(file);
                // Both temporary files are removed whatever the outcome.
                File.Delete(bin);
            }
        }
    }
}
