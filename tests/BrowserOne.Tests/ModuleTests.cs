using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Filesystem;
using GalleRex.Browsers.Modules;
using GalleRex.Utilities;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The panel module as the program loads it: described by its folder under the Modules folder
    /// that the build lays out, found by ModulesManager, created through its (folder, language)
    /// constructor.
    /// </summary>
    [Collection("Modules")]
    public class ModuleTests
    {
        /// <summary>
        /// ModulesManager reads the Modules folder beside the running program, which here is the
        /// test host; so the module of the built program's folder is handed to it as
        /// LoadAvailableModules would add it.
        /// </summary>
        private static ModulesManager Manager
        {
            get
            {
                List<ModuleInfo> modules = (List<ModuleInfo>)typeof(ModulesManager)
                    .GetField("_modules", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ModulesManager.Manager);
                if (modules.Find(m => m.Equals(BASE_NAME)) == null)
                {
                    string dir = AppDomain.CurrentDomain.BaseDirectory;
                    while (!File.Exists(Path.Combine(dir, "BrowserOne.slnx"))) dir = Path.GetDirectoryName(dir);
                    modules.Add(new ModuleInfo(Path.Combine(dir, "bin", "Modules", "Hercola"), "en"));
                }
                return ModulesManager.Manager;
            }
        }

        private const string BASE_NAME = "GalleRex.Browsers.Hercola";

        [Fact]
        public void ThePanelModuleIsFoundByBaseNameAndByDeviceClass()
        {
            ModuleInfo info = Manager.FindModule(BASE_NAME);
            Assert.NotNull(info);

            Device panel = new Device();
            panel.Type = DeviceTypes.GallerexIntrusionPanel;
            panel.Class = info.SupportedDevice.Class;
            panel.Version = new VersionData(info.SupportedDevice.Version.MajorVersion, 5, 0, 0);
            Assert.Same(info, Manager.FindModule(panel));

            panel.Version = new VersionData(info.SupportedDevice.Version.MajorVersion + 1, 0, 0, 0);
            Assert.Null(Manager.FindModule(panel));
            Assert.Throws<ModuleNotFoundException>(() => Manager.LoadModule("NoSuchModule"));
        }
    }
}
