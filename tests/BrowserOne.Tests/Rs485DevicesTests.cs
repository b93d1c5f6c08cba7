/*
 * Opens the RS485 device management forms the way the program does, on connected communication
 * sessions. WithCurrentModule loads a module, gives it a connected session and makes it
 * ModulesManager's current module through the property's non-public setter, and afterwards sets it
 * back to null; the forms take their session from that module. Field reads non-public instance
 * fields, so the tests can click the forms' buttons and inspect their controls. OpenSensorone
 * builds a Tres device on a session of its own, shows its management form and waits until the
 * device's EPROM read has completed.
 */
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
            // CurrentModule has no public setter; GetSetMethod(true) also returns a non-public
            // one, so the test can set it.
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
            // GetType().GetField finds private fields declared on the owner's own class only, not
            // on its base classes, and a wrong name makes GetField return null, so the GetValue
            // call throws.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Sensorone management as Ctrl+Alt+S opens it, once its setup has been read.</summary>
        static SensoronePage OpenSensorone(out SensoroneFormPanel form)
        {
            Tres device = new Tres(1);
            device.Session = CommunicationTests.Connect(new CommunicationControl());
            bool read = false;
            // The handler is attached before the form exists, so a read that completes while the
            // form is being shown is still seen.
            device.EPROMReadCompleted += delegate { read = true; };
            form = new SensoroneFormPanel(device);
            form.Show();
            CommunicationTests.WaitFor(() => read);
            // Pending messages are processed so the page has taken the read setup before it is
            // returned.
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
                // The write runs in the background, and the form is closed only after it clears
                // _writeSetupRequest, so the reopened form reads the written setup.
                CommunicationTests.WaitFor(() => !Field<bool>(form, "_writeSetupRequest"));
                form.Close();

                // The second open uses a new device and session, so the checks see what the device
                // kept and not the first form's state.
                page = OpenSensorone(out form);
                Assert.True(Field<RadioButton>(page, "rbPlotOr").Checked);
                Assert.False(Field<CheckBox>(page, "chkPlotLed").Checked);
                Assert.False(Field<CheckBox>(page, "chkPlotDazzle").Checked);
                Label temperature = Field<Label>(page, "lblPlotStatusTemp");
                // The temperature label fills in after the setup read, so the test waits until it
                // shows 22.
                CommunicationTests.WaitFor(() => temperature.Text.Contains("22"));
                form.Close();
            });
        }

        [Fact]
        public void MDvr485FormOnItsOwnLineWritesTheBoardsSetupAndReadsItBack()
        {
            // The form gets its own CommunicationControl and connects through its serial settings
            // rather than through a module's session.
            using (MDvr485FormPanel form = new MDvr485FormPanel(null, null, string.Empty, new CommunicationControl()))
            {
                form.Show();
                Field<Control>(form, "serialSettingsControl").Controls.Find("cmbCOMPorts", true)[0].Text = "COM2";
                Field<Button>(form, "btnPanelConnect").PerformClick();
                // Once connected, the form's title names the board and its version.
                CommunicationTests.WaitFor(() => form.Text.Contains("[MDDVR485 (v1.0"));
                Assert.Equal("COM port", Field<Control>(form, "serialSettingsControl").Controls.Find("label0", true)[0].Text);

                MDvr485Page page = Field<MDvr485Page>(form, "mDvr485Page1");
                CommunicationSession session = Field<CommunicationSession>(form, "_session");
                SetupEventArgs done = null;
                // Both the write and the read report into one variable, which is cleared between
                // the two steps so that each wait sees its own result.
                session.Setup.OnWriteSetup += delegate(SetupEventArgs args) { done = args; };
                session.Setup.OnReadSetup += delegate(SetupEventArgs args) { done = args; };
                Field<RadioButton>(page, "rbInputBoardEvents1NC").Checked = true;
                Field<Button>(form, "btnWriteConfig").PerformClick();
                CommunicationTests.WaitFor(() => done != null);
                Assert.True(done.IsSuccessful);
                // The setup bytes after the write are the reference that the later read must
                // reproduce exactly.
                byte[] written = form.Setup;

                // Loading the defaults clears the option first, so the read below must be what
                // brings it back.
                Field<Button>(form, "btnDefaultConfig").PerformClick();
                Assert.False(Field<RadioButton>(page, "rbInputBoardEvents1NC").Checked);
                done = null;
                Field<Button>(form, "btnReadConfig").PerformClick();
                CommunicationTests.WaitFor(() => done != null);
                // Pending messages are processed so the page shows the read setup before it is
                // checked.
                Application.DoEvents();
                Assert.Equal(written, form.Setup);
                Assert.True(Field<RadioButton>(page, "rbInputBoardEvents1NC").Checked);
            }
        }
    }
}
