using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.Browsers.Config;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Forms;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;
using MultiDRX;
using MultiDRX.Devices485;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The library's device pages that the panel module never opens (the LibraryDialogs example), on
    /// the item of the module's 485 collection, with the stand-in bus's device at address 1.
    /// </summary>
    [Collection("Modules")]
    public class LibraryDevicePagesTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>The item at address 1 of the module's 485 collection, added as the module adds its own.</summary>
        static void WithItem(string productName, Action<Device485Item> test)
        {
            MethodInfo current = typeof(ModulesManager).GetProperty("CurrentModule").GetSetMethod(true);
            ModuleTests.WithModule(module =>
            {
                module.Session = CommunicationTests.Connect(new CommunicationControl());
                current.Invoke(ModulesManager.Manager, new object[] { module });
                try
                {
                    Devices485Collection devices = module.Setup.Devices485;
                    if (devices.GetDevice(productName, 1) == null)
                    {
                        Device485 device = Device485.CreateDevice(productName, 1);
                        devices.Add(device, Settings.Default.Device485Setups.GetDefaultSetupByProductName(productName) ?? new byte[device.EpromLength]);
                    }
                    test(devices.GetDevice(productName, 1));
                }
                finally { current.Invoke(ModulesManager.Manager, new object[] { null }); }
            });
        }

        /// <summary>
        /// The page shown, once its setup has been read from the device and its status polled; a poll
        /// that fails is retried by the form at its other address first, after the bus's timeout.
        /// </summary>
        static Form Open(Form form, string page)
        {
            form.Show();
            CommunicationTests.WaitFor(() => !Field<bool>(form, "_readSetupRequest") && Field<object>(Field<Control>(form, page), "_status") != null, 30000);
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void PowerSupplySetupWrittenIsReadBackWhenThePageIsOpenedAgain()
        {
            WithItem("PowerSupply485", item =>
            {
                ModulesManager.Manager.CurrentModule.EnableTestMode();  // the module shows it in the program's test mode only
                Form form = Open(new Power485FormPanel(item), "power485Page");
                Control page = Field<Control>(form, "power485Page");
                Field<NumericUpDown>(page, "nudPowerAlarmDelay").Value = 30;
                Field<Button>(page, "btnPlotWriteSetup").PerformClick();
                CommunicationTests.WaitFor(() => !Field<bool>(form, "_writeSetupRequest"));
                form.Close();
                item.Setup.SetBytes(0, new byte[item.Setup.Length]);  // what is shown again is read from the device

                form = Open(new Power485FormPanel(item), "power485Page");
                page = Field<Control>(form, "power485Page");
                Assert.Equal(30, Field<NumericUpDown>(page, "nudPowerAlarmDelay").Value);
                form.Close();
            });
        }

        /// <summary>
        /// A power supply whose setup holds a tamper type that no item of the page has (flags bits
        /// 01, as a bus test leaves the stand-in's) is shown with none and polled: Mono's binding
        /// wrote the combo's "no data" back into the setup and threw out of the read's completion.
        /// </summary>
        [Fact]
        public void PowerSupplyWithATamperTypeNoItemHasIsShownWithNoneAndPolled()
        {
            WithItem("PowerSupply485", item =>
            {
                ModulesManager.Manager.CurrentModule.EnableTestMode();
                byte[] setup = new byte[item.Setup.Length];
                setup[0] = 1;
                setup[9] = 2;
                bool written = false;
                item.Device.EPROMWriteCompleted += delegate { written = true; };
                item.Device.WriteEprom(setup);
                CommunicationTests.WaitFor(() => written);
                item.Setup.SetBytes(0, new byte[item.Setup.Length]);  // what is shown is read from the device

                Form form = Open(new Power485FormPanel(item), "power485Page");
                Assert.Equal(-1, ((ComboBox)Field<Control>(form, "power485Page").Controls.Find("cmbTamperType", true)[0]).SelectedIndex);
                form.Close();
            });
        }

        [Fact]
        public void SirenSetupWrittenIsReadBackWhenThePageIsOpenedAgain()
        {
            WithItem("Leda485", item =>
            {
                Form form = Open(new Siren485FormPanel(item), "siren485Page");
                Control page = Field<Control>(form, "siren485Page");
                ComboBox ledArming = (ComboBox)page.Controls.Find("cmbLedMode", true)[0];
                ledArming.SelectedIndex = 4;
                Field<Button>(page, "_writeSetupButton").PerformClick();
                CommunicationTests.WaitFor(() => !Field<bool>(form, "_writeSetupRequest"));
                form.Close();
                item.Setup.SetBytes(0, new byte[item.Setup.Length]);  // what is shown again is read from the device

                form = Open(new Siren485FormPanel(item), "siren485Page");
                page = Field<Control>(form, "siren485Page");
                Assert.Equal(4, ((ComboBox)page.Controls.Find("cmbLedMode", true)[0]).SelectedIndex);
                form.Close();
            });
        }

        [Fact]
        public void SirenLedAndSoundCombosComeBackWithTheirParents()
        {
            WithItem("Leda485", item =>
            {
                Form form = Open(new Siren485FormPanel(item), "siren485Page");
                Siren485Page page = Field<Siren485Page>(form, "siren485Page");
                CommunicationTests.WaitFor(() => page.SyntControlEnable);  // the sounds are enabled once the voice memory is read
                form.Enabled = false;  // as a message box over it does under Mono
                form.Enabled = true;
                foreach (string name in new[] { "cmbLedMode", "cmbSoundMode" })  // LED arming's and SignalAlarm's, the first of each
                {
                    Control combo = form.Controls.Find(name, true)[0];
                    Assert.True(combo.Enabled, name);
                    Assert.True(combo.Parent.Controls["chkShow"].Enabled, name);
                }
                form.Close();
            });
        }

        [Fact]
        public void NebulaSetupWrittenIsReadBackWhenThePageIsOpenedAgain()
        {
            WithItem("Nebula", item =>
            {
                Form form = Open(new NebulaFormPanel(item), "nebulaPage1");
                object setup = Field<PropertyGrid>(Field<Control>(form, "nebulaPage1"), "_setupGrid").SelectedObject;
                TypeDescriptor.GetProperties(setup)["Sequence1"].SetValue(setup, (byte)7);  // as the property grid sets it
                Field<Button>(Field<Control>(form, "nebulaPage1"), "_writeSetupButton").PerformClick();
                CommunicationTests.WaitFor(() => !Field<bool>(form, "_writeSetupRequest"));
                form.Close();
                item.Setup.SetBytes(0, new byte[item.Setup.Length]);  // what is shown again is read from the device

                form = Open(new NebulaFormPanel(item), "nebulaPage1");
                setup = Field<PropertyGrid>(Field<Control>(form, "nebulaPage1"), "_setupGrid").SelectedObject;
                Assert.Equal((byte)7, TypeDescriptor.GetProperties(setup)["Sequence1"].GetValue(setup));
                form.Close();
            });
        }
    }
}
