/*
 * Tests the voice synthesis parts. Directly, it covers turning text into a wave file, saving and
 * reloading a project, the wait window around a write, and removing the macros of a deleted
 * message. Through the main form, it covers the Voice synthesis menu and writing a project's
 * memory image to the panel. VoiceMenuTests.WithPanelModule builds the main form and loads the
 * Hercola module. It runs a body while a 100 ms timer closes or answers each modal form, and other
 * test classes use it too. Afterwards it removes the main form's handlers from the shared
 * ModulesManager, so the manager keeps no handler bound to the disposed form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.VoiceSynthesis;
using GalleRex.Browsers.VoiceSynthesisLeda;
using MultiDRX;
using MultiDRX.Settings;
using NAudio.Wave;
using RegistratoreAudio;
using Xunit;

namespace BrowserOne.Tests
{
    public class VoiceTests
    {
        /// <summary>
        /// Each call creates a new folder under the temp path with a GUID suffix, so tests do not
        /// share files.
        /// </summary>
        private static string TempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "voice" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Finds only private instance fields declared on the owner's runtime type. A wrong name
        /// makes GetField return null, and GetValue then throws.
        /// </summary>
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void MessageIsMadeFromTextIntoAWaveFileOfTheMessageFormat()
        {
            string file = Path.Combine(TempFolder(), "message.wav");
            using (SyntMainForm form = new SyntMainForm(SyntProjectType.VilleggioV5))
            {
                form.Show();
                ComboBox voices = (ComboBox)Field(form, "cmbSyntLanguages");
                Assert.NotNull(voices.SelectedItem);
                ((TextBox)Field(form, "txtSyntMessage")).Text = "Alarm in the garage";

                // The same steps as the Create button: the form's provider written to a wave file.
                IWaveProvider provider = (IWaveProvider)form.GetType()
                    .GetMethod("GetWaveProvider", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                // CreateWaveFile reads the provider to its end and writes the data with a wave
                // header, the same way the Create button does.
                WaveFileWriter.CreateWaveFile(file, provider);
            }
            // The file must be longer than 8000 bytes, and its format must pass the audio driver's
            // check for 8000 Hz mono.
            Assert.True(new FileInfo(file).Length > 8000);
            Assert.True(AudioRecDriver.CheckAudioTrackFormat(file, AudioRecSampleRate.SAMPLERATE_8000HZ, AudioRecChannel.MONO));
        }

        [Fact]
        public void ProjectIsSavedAndLoadedAgain()
        {
            string projectFile = Path.Combine(TempFolder(), "house.synt");
            SyntProjectManager project = SyntProjectManager.CreateProject(SyntProjectType.VilleggioV5, projectFile);
            // The writer is 16-bit mono at 8000 Hz. That makes 32000 zero bytes into 16000
            // samples, two seconds, which the length check below expects as 2.
            using (WaveFileWriter writer = new WaveFileWriter(Path.Combine(project.ProjectFolder, "door.wav"), new WaveFormat(8000, 16, 1)))
            {
                writer.Write(new byte[32000], 0, 32000);
            }
            // One name per track slot, empty for unused ones. Only slot 2 names the door wave
            // written above.
            string[] tracks = new string[project.MaxTrackNumber];
            for (int i = 0; i < tracks.Length; i++) { tracks[i] = string.Empty; }
            tracks[2] = "door";

            Assert.True(project.SaveProject(tracks));

            // Creating from the same project file loads it into a different folder. The checks
            // then show that the track list and the audio come from the saved project.
            SyntProjectManager loaded = SyntProjectManager.CreateProject(SyntProjectType.VilleggioV5, projectFile);
            Assert.NotEqual(project.ProjectFolder, loaded.ProjectFolder);
            Assert.Equal(tracks, loaded.GetTrackListFromInfoFile());
            Assert.Equal(2, AudioRecDriver.GetAudioTrackLength(Path.Combine(loaded.ProjectFolder, "door.wav")));

            // A track that is no wave: the library refuses it, and the save is reported as failed.
            File.WriteAllText(Path.Combine(project.ProjectFolder, "door.wav"), "not a wave");
            Assert.False(project.SaveProject(tracks));
        }

        /// <summary>
        /// The "Please wait" window of a write to the panel, as the module's WriteSyntData starts and
        /// stops it around the write: it is closed when Stop returns.
        /// </summary>
        [Fact]
        public void TheWaitWindowOfAWriteIsClosedWhenTheWriteStops()
        {
            // Start sets the static _waitForm. It is read by reflection before Stop, so the test
            // still holds the form once Stop has returned.
            WaitSyntThread.Start();
            Form wait = (Form)typeof(WaitSyntThread).GetField("_waitForm", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // Runs pending messages, so the wait window is set up before Stop is called.
            Application.DoEvents();
            WaitSyntThread.Stop();
            Assert.True(wait.IsDisposed);
        }

        [Fact]
        public void MacrosOfADeletedMessageLeaveTheTable()
        {
            VoiceMacroTable table = new VoiceMacroTable();
            // CreateDefault fills the table. Slot 3 is then given a macro that plays message 7 and
            // then a silence.
            table.CreateDefault();
            VoiceMacro doorMacro = new VoiceMacro();
            doorMacro.Name = "Door";
            doorMacro.AddCmd(new VoiceMacroCommandPlayMsg(7));
            doorMacro.AddCmd(new VoiceMacroCommandSilence(320));
            table.SetItem(3, doorMacro);

            using (VMTableEditor editor = new VMTableEditor())
            {
                editor.VoiceMacroTable = table;
                Assert.True(editor.CheckVoiceMessagePresence(7));
                // Deleting message 7 must drop every macro that plays it. Here that is slot 3,
                // whose name becomes empty, while slot 0 keeps its default name.
                editor.DeleteVoiceMacroFromVoicePrompt(7);
                Assert.False(editor.CheckVoiceMessagePresence(7));
            }
            Assert.Equal(string.Empty, table.GetNames()[3]);
            Assert.NotEqual(string.Empty, table.GetNames()[0]);
            // The table still gives twelve entries after the deletion.
            Assert.Equal(12, VMTableEditor.GetVoiceMacroTableEntry(table).Count);
        }
    }

    /// <summary>
    /// The Voice synthesis menu of the main form with the panel module loaded as the program loads
    /// it (-module): the form that the menu opens for the module is recorded and closed, as are the
    /// boxes that loading the module opens.
    /// </summary>
    [Collection("Modules")]
    public class VoiceMenuTests
    {
        /// <summary>
        /// Pairs of event name and main-form handler name. The finally block reads them two at a
        /// time to remove each handler.
        /// </summary>
        private static readonly string[] MAIN_FORM_HANDLERS = { "CurrentModuleChanged", "ModulesManager_CurrentModuleChanged",
            "UnloadingModule", "Manager_UnloadingModule", "CreatingModule", "Manager_CreatingModule",
            "CreatingModuleCompleted", "Manager_CreatingModuleCompleted" };

        /// <summary>
        /// The main form with the panel module loaded as -module loads it; the modal forms and
        /// boxes opened meanwhile are recorded and closed, or handed to the given answer.
        /// </summary>
        internal static void WithPanelModule(Action<GalleRex.BrowserOne.BrowserOne, List<Form>> body, Action<Form> answer = null)
        {
            // _modules is the manager's private list of known modules. The Hercola module is added
            // from bin/Modules/Hercola under the solution folder when the list lacks it.
            List<ModuleInfo> modules = (List<ModuleInfo>)typeof(ModulesManager)
                .GetField("_modules", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ModulesManager.Manager);
            // Walks up from the test's base folder until it reaches the folder that holds
            // BrowserOne.slnx. At the root, GetDirectoryName returns null and Path.Combine then
            // throws.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "BrowserOne.slnx"))) dir = Path.GetDirectoryName(dir);
            if (modules.Find(m => m.Equals("GalleRex.Browsers.Hercola")) == null)
                modules.Add(new ModuleInfo(Path.Combine(dir, "bin", "Modules", "Hercola"), "en"));

            List<Form> opened = new List<Form>();
            // A WinForms timer ticks on the UI thread while modal loops pump messages. That lets
            // it close the modal forms that would otherwise block the test.
            Timer closer = new Timer();
            closer.Interval = 100;
            closer.Tick += delegate
            {
                // The open forms are copied first, because closing a form changes
                // Application.OpenForms. When an answer is given, every modal form goes to it and
                // none is recorded.
                foreach (Form form in new List<Form>(GetOpenForms()))
                    if (form.Modal && answer != null) answer(form);
                    else if (form.Modal) { opened.Add(form); form.Close(); }
            };
            GalleRex.BrowserOne.BrowserOne main = new GalleRex.BrowserOne.BrowserOne();
            // The timer starts before the communication setup and the load, which can open modal
            // forms.
            closer.Start();
            try
            {
                // As Program.Main's InitBrowserOne does: the main form's session on the control
                typeof(GalleRex.BrowserOne.BrowserOne).GetMethod("InitCommunication", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);
                main.Show();
                main.LoadModule("GalleRex.Browsers.Hercola");
                Assert.NotNull(ModulesManager.Manager.CurrentModule);
                // Forms closed during the load are dropped, so the body sees only the ones it
                // opens itself.
                opened.Clear();
                body(main, opened);
            }
            finally
            {
                closer.Dispose();
                // Delegates built on main for the same private methods compare equal to the ones
                // subscribed, so RemoveEventHandler finds and removes them.
                for (int i = 0; i < MAIN_FORM_HANDLERS.Length; i += 2)
                {
                    EventInfo ev = typeof(ModulesManager).GetEvent(MAIN_FORM_HANDLERS[i]);
                    ev.RemoveEventHandler(ModulesManager.Manager, Delegate.CreateDelegate(ev.EventHandlerType, main, MAIN_FORM_HANDLERS[i + 1]));
                }
                // The module is closed before the main form is disposed.
                ModulesManager.Manager.CloseCurrentModule();
                main.Dispose();
            }
        }

        private static void WaitFor(Func<bool> done)
        {
            // Polls until done holds, with a limit of 15000 ms.
            CommunicationTests.WaitFor(done, 15000);
        }

        [Fact]
        public void TheVoiceMenuOpensTheMessageFormOfThePanelModule()
        {
            WithPanelModule((main, opened) =>
            {
                // The menu's private click handler is invoked directly, with a null sender.
                typeof(GalleRex.BrowserOne.BrowserOne).GetMethod("gestioneSintestiVocaleToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(main, new object[] { null, EventArgs.Empty });
                // The message form opens modal. The timer closes it and records it as the only
                // opened form.
                Assert.IsType<SyntMainForm>(Assert.Single(opened));
            });
        }

        /// <summary>
        /// Write to the panel: the project's memory image handed to the module as the main form's
        /// handler hands it on, then read back from the stand-in panel's audio memory.
        /// </summary>
        [Fact]
        public void TheMessageImageIsWrittenToThePanelsAudioMemory()
        {
            // A GE project in a new temp file. Its door track is 16000 samples of a half-scale
            // sine at 8000 Hz, which is two seconds.
            SyntProjectManager project = SyntProjectManager.CreateProject(SyntProjectType.GE, Path.Combine(Path.GetTempPath(), "voice" + Guid.NewGuid().ToString("N") + ".synt"));
            using (WaveFileWriter writer = new WaveFileWriter(Path.Combine(project.ProjectFolder, "door.wav"), new WaveFormat(8000, 16, 1)))
            {
                for (int i = 0; i < 16000; i++) writer.WriteSample((float)Math.Sin(i / 3.0) / 2);
            }
            string[] tracks = new string[project.MaxTrackNumber];
            for (int i = 0; i < tracks.Length; i++) { tracks[i] = string.Empty; }
            tracks[0] = "door";
            Assert.True(project.SaveProject(tracks));
            // Saving leaves exactly one .mem file in the project folder, the image that is written
            // and later compared.
            byte[] image = File.ReadAllBytes(Assert.Single(Directory.GetFiles(project.ProjectFolder, "*.mem")));

            WithPanelModule((main, opened) =>
            {
                // A new session is set on the module before it connects, and the write goes
                // through the module's session.
                CommunicationSession session = new CommunicationControl().CreateSession();
                ModulesManager.Manager.CurrentModule.Session = session;
                session.Connect(new SerialSettings());
                WaitFor(() => session.IsOpen);
                using (SyntMainForm form = new SyntMainForm(SyntProjectType.GE))
                {
                    // The main form's private write handler gets the message form as sender and
                    // the image path, as the menu form would pass them.
                    typeof(GalleRex.BrowserOne.BrowserOne).GetMethod("form_WriteSyntRequest", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(main, new object[] { form, Directory.GetFiles(project.ProjectFolder, "*.mem")[0] });
                }
                byte[] read = null;
                // The handler is attached before the read request, so the answer is caught when it
                // arrives.
                session.Setup.OnReadExtendedMemory += delegate(DataEventArgs args) { read = args.Data; };
                // Reads as many bytes as the image holds, starting at offset 0 of the area that
                // this MemoryInfo names.
                session.Setup.ReadExtendedMemory(new MemoryInfo(0x53, 0, (uint)image.Length));
                WaitFor(() => read != null);
                // The session is closed before the compare, so a failed assert does not leave it
                // open.
                session.Disconnect();
                Assert.Equal(image, read);
            });
        }

        private static IEnumerable<Form> GetOpenForms()
        {
            // Yields the open forms one at a time. The timer copies them into a list before it
            // closes any.
            foreach (Form form in Application.OpenForms) yield return form;
        }
    }
}
