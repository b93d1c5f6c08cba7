using System;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.Browsers.Forms;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;
using MultiDRX;
using MultiDRX.Devices485.Devices;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The RS485 devices' management forms on the stand-in's bus, opened as the program opens them.
    /// </summary>
    [Collection("Modules")]
    public class Rs485DevicesTests
    {
        /// <summary>The forms ask the loaded module's session, as in the program with its module.</summary>
        static void WithCurrentModule(Action test)
        {
            MethodInfo current = typeof(ModulesManager).GetProperty("CurrentModule").GetSetMethod(true);
            ModuleTests.WithModule(module =>
            {
                module.Session = CommunicationTests.Connect(new CommunicationControl());
                current.Invoke(ModulesManager.Manager, new object[] { module });
                try { test(); }
                finally { current.Invoke(ModulesManager.Manager, new object[] { null }); }
            });
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Sensorone management as Ctrl+Alt+S opens it, once its setup has been read.</summary>
        static SensoronePage OpenSensorone(out SensoroneFormPanel form)
        {
            Tres device = new Tres(1);
            device.Session = CommunicationTests.Connect(new CommunicationControl());
            bool read = false;
            device.EPROMReadCompleted += delegate { read = true; };
            form = new SensoroneFormPanel(device);
            form.Show();
            CommunicationTests.WaitFor(() => read);
            Application.DoEvents();
            return Field<SensoronePage>(form, "sensoronePage");
        }

        [Fact]
        public void SensoroneSetupWrittenIsShownAgainOnANewConnectionWithItsTemperature()
        {
            WithCurrentModule(delegate
            {
                SensoroneFormPanel form;
                SensoronePage page = OpenSensorone(out form);
                Field<RadioButton>(page, "rbPlotOr").Checked = true;
                Field<CheckBox>(page, "chkPlotLed").Checked = false;
                Field<CheckBox>(page, "chkPlotDazzle").Checked = false;
                Field<Button>(page, "btnPlotWriteSetup").PerformClick();
                CommunicationTests.WaitFor(() => !Field<bool>(form, "_writeSetupRequest"));
                form.Close();

                page = OpenSensorone(out form);
                Assert.True(Field<RadioButton>(page, "rbPlotOr").Checked);
                Assert.False(Field<CheckBox>(page, "chkPlotLed").Checked);
                Assert.False(Field<CheckBox>(page, "chkPlotDazzle").Checked);
                Label temperature = Field<Label>(page, "lblPlotStatusTemp");
                CommunicationTests.WaitFor(() => temperature.Text.Contains("22"));
                form.Close();
            });
        }
    }
}
