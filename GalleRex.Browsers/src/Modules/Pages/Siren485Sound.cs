/*
 * Presents a siren sound choice as a combo box plus a toggle button that previews the selected
 * sound. The combo is rebuilt from the siren type and the project's message and macro names: V1
 * lists OFF, four synth sounds and three voice macros, and V2 adds eight message slots and nine
 * macro slots. Picking an entry raises PropertyChanged for SelectedData and, while the button is
 * pressed, restarts the preview. The preview loops an embedded WAV through one NAudio wave-out
 * device that is stopped and disposed before any new one is created. Playability is judged by
 * combo index, so it depends on the fixed order in which SetMessagesFromProject adds items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NAudio.Wave;
using MultiDRX.Devices485.Devices;

namespace GalleRex.Browsers.Modules.Pages
{
    public partial class Siren485Sound : UserControl, GalleRex.Localization.IStringManaged
    {
        #region Constants
        /// <summary>
        /// Item value for the "no sound" entry, always added first so it sits at combo index 0.
        /// </summary>
        private const int OFF = 0x00;
        public const int SOUND_GALLEREX1 = 0x01;
        public const int SOUND_GALLEREX2 = 0x02;
        public const int SOUND_GALLEREX3 = 0x03;
        public const int SOUND_GALLEREX4 = 0x04;
        public const int SOUND_GALLEREX5 = 0x05;
        public const int SOUND_GALLEREX6 = 0x06;
        public const int SOUND_GALLEREX7 = 0x07;
        public const int SOUND_GALLEREX8 = 0x08;
        public const int SOUND_GALLEREX9 = 0x09;
        public const int SOUND_GALLEREX10 = 0x0A;
        public const int SOUND_GALLEREX11 = 0x0B;
        public const int SOUND_GALLEREX12 = 0x0C;
        /// <summary>
        /// SetUserMessages accepts only arrays of twice this count, i.e. 8 names for values 5–12.
        /// </summary>
        public const int SOUND_GALLEREX_NUMBER = 0x04;

        /// <summary>
        /// Macro values start at 101, so they never collide with sound values 0–12 and still fit in
        /// the byte stored as item data.
        /// </summary>
        public const int MACRO_GALLEREX1 = 101;
        public const int MACRO_GALLEREX2 = 102;
        public const int MACRO_GALLEREX3 = 103;
        public const int MACRO_GALLEREX4 = 104;
        public const int MACRO_GALLEREX5 = 105;
        public const int MACRO_GALLEREX6 = 106;
        public const int MACRO_GALLEREX7 = 107;
        public const int MACRO_GALLEREX8 = 108;
        public const int MACRO_GALLEREX9 = 109;
        public const int MACRO_GALLEREX10 = 110;
        public const int MACRO_GALLEREX11 = 111;
        public const int MACRO_GALLEREX12 = 112;
        /// <summary>
        /// SetUserMacros accepts only arrays of three times this count, i.e. 9 names for values
        /// 104–112.
        /// </summary>
        public const int MACRO_GALLEREX_NUMBER = 0x03;
        #endregion Constants

        /// <summary>
        /// Raised with "SelectedData" whenever the combo selection changes, so a binding on that
        /// property can pick up the new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Variables
        /// <summary>
        /// Non-null only while a preview is set up; StopPlaying disposes it and sets it back to
        /// null.
        /// </summary>
        private IWavePlayer _waveOutDevice;
        private WaveChannel32 _volumeStream;
        /// <summary>
        /// Last message and macro names used; kept so a type change can rebuild the list with the
        /// same names.
        /// </summary>
        private string[] _messages;
        private string[] _macros;
        private float _volume = 1.0F;
        /// <summary>
        /// Starts as V2, so the constructor's initial fill includes the V2 message and macro slots.
        /// </summary>
        private Siren485Type _type = Siren485Type.V2;
        #endregion Variables

        #region Constructor
        public Siren485Sound()
        {
            InitializeComponent();
            StringManager.SetControlText(this);

            // Fills the combo with default names before any project data arrives.
            SetMessagesFromProject(null, null);

            cmbSoundMode.SelectedIndexChanged += new EventHandler(cmbLedMode_SelectedIndexChanged);
            cmbSoundMode.EnabledChanged += new EventHandler(cmbSoundMode_EnabledChanged);
            chkShow.Image = GalleRex.Browsers.Properties.Resources.sound_mute;
        }
        #endregion Constructor

        #region Property
        /// <summary>
        /// OutputUnitSirenType
        /// </summary>
        public Siren485Type Siren485Type
        {
            get { return _type; }
            set
            {
                if (_type == value) return;

                _type = value;

                // Rebuilds the list with the stored names. Switching to V1 skips the V2 blocks and
                // leaves _messages and _macros untouched, so switching back to V2 restores the
                // same names.
                SetMessagesFromProject(_messages, _macros);

            }
        }

        /// <summary>
        /// Combo 값을 확인합니다.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool CheckComboMessages(Siren485Type type)
        {
            if (cmbSoundMode.SelectedData == null)
                return true;

            // SelectedData holds the item's byte value; parsing its string form gives, for
            // example, 107 for the seventh macro.
            Int16 v = Int16.Parse(cmbSoundMode.SelectedData.ToString());

            if (type == Siren485Type.V1)
            {
                // The V1 list offers only values 1–4 and 101–103, so a selection such as 107 or 7
                // cannot be kept under V1 and yields false. Every other type and value yields
                // true.
                if ((v >= (short)MACRO_GALLEREX4) && (v <= (short)MACRO_GALLEREX12))
                    return false;
                if ((v >= SOUND_GALLEREX5) && (v <= SOUND_GALLEREX12))
                    return false;
            }
            else if (type == Siren485Type.V2)
            {
                return true;
            }

            return true;
        }

        public void Close()
        {
            // Stops and releases the looping preview so playback does not continue after the
            // control is closed.
            StopPlaying();
        }

        public ControlBindingsCollection DataBindings
        {
            get
            {
                // Bindings placed on this control attach to the combo; SetMessagesFromProject
                // re-reads the "SelectedData" binding after rebuilding the items.
                return cmbSoundMode.DataBindings;
            }
        }
        #endregion Property

        #region Method

        /// <summary>
        /// Messages, Macro 설정 / Project Data Default 를 위해서 
        /// default 값을 입력합니다.
        /// </summary>
        /// <param name="messages"></param>
        public void SetMessagesFromProject(string[] messages, string[] macros)
        {
            //OFF
            cmbSoundMode.Items.Clear();
            // Item order is fixed: OFF at index 0 and synth values 1–4 at indices 1–4. For V2,
            // values 5–12 follow at indices 5–12 and macros 101–103 at 13–15; for V1 the macros
            // sit at 5–7. PlayableSound relies on this layout.
            cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem("OFF", (byte)OFF));

            //Synth
            cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager, "SYNT_GALLEREX1", (byte)SOUND_GALLEREX1));
            cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager, "SYNT_GALLEREX2", (byte)SOUND_GALLEREX2));
            cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager, "SYNT_GALLEREX3", (byte)SOUND_GALLEREX3));
            cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager, "SYNT_GALLEREX4", (byte)SOUND_GALLEREX4));

            if (_type == Siren485Type.V2)
            {

                // Null or empty input means no project names, so numbered default names are
                // generated and stored for later rebuilds.
                if ((messages == null) || (messages.Length == 0))
                {
                    //default 값 설정
                    List<string> strMsg = new List<string>();
                    strMsg.Add(StringManager.GetString("SYNT_GALLEREX_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX5 }));
                    strMsg.Add(StringManager.GetString("SYNT_GALLEREX_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX6 }));
                    strMsg.Add(StringManager.GetString("SYNT_GALLEREX_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX7 }));
                    strMsg.Add(StringManager.GetString("SYNT_GALLEREX_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX8 }));
                    strMsg.Add(StringManager.GetString("SYNT_GALLEREX_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX9 }));
                    strMsg.Add(StringManager.GetString("SYNT_GALLEREX_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX10 }));
                    strMsg.Add(StringManager.GetString("SYNT_GALLEREX_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX11 }));
                    strMsg.Add(StringManager.GetString("SYNT_GALLEREX_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX12 }));

                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[0], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX5));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[1], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX6));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[2], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX7));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[3], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX8));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[4], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX9));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[5], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX10));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[6], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX11));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[7], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX12));

                    _messages = strMsg.ToArray();
                }
                else
                {
                    //Project 값 설정
                    SetUserMessages(messages);
                    // The array is stored even when SetUserMessages rejected it for having the
                    // wrong length.
                    _messages = messages;
                }

            }

            //IVT
            cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager, "SYNT_VOICEMACRO3", (byte)MACRO_GALLEREX1));
            cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager, "SYNT_VOICEMACRO4", (byte)MACRO_GALLEREX2));
            cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager, "SYNT_VOICEMACRO5", (byte)MACRO_GALLEREX3));

            if (_type == Siren485Type.V2)
            {
                if ((macros == null) || (macros.Length == 0))
                {
                    List<string> strMsg = new List<string>();
                    // Subtracting 100 gives display numbers 4–12, matching the numbering
                    // SetUserMacros uses for blank names.
                    strMsg.Add(StringManager.GetString("SYNT_VOICEMACRO_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX4 - 100 }));
                    strMsg.Add(StringManager.GetString("SYNT_VOICEMACRO_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX5 - 100 }));
                    strMsg.Add(StringManager.GetString("SYNT_VOICEMACRO_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX6 - 100 }));
                    strMsg.Add(StringManager.GetString("SYNT_VOICEMACRO_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX7 - 100 }));
                    strMsg.Add(StringManager.GetString("SYNT_VOICEMACRO_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX8 - 100 }));
                    strMsg.Add(StringManager.GetString("SYNT_VOICEMACRO_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX9 - 100 }));
                    strMsg.Add(StringManager.GetString("SYNT_VOICEMACRO_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX10 - 100 }));
                    strMsg.Add(StringManager.GetString("SYNT_VOICEMACRO_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX11 - 100 }));
                    strMsg.Add(StringManager.GetString("SYNT_VOICEMACRO_DEFAULT", new object[] { GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX12 - 100 }));

                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[0], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX4));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[1], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX5));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[2], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX6));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[3], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX7));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[4], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX8));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[5], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX9));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[6], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX10));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[7], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX11));
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(strMsg[8], (byte)GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX12));

                    // Storing the defaults lets a later type change pass them back through
                    // SetUserMacros.
                    _macros = strMsg.ToArray();
                }
                else
                {
                    SetUserMacros(macros);
                    _macros = macros;
                }
            }

            //Select Value Update
            if (cmbSoundMode.DataBindings["SelectedData"] != null)
            {
                // Clearing the items dropped the selection, so the bound source value is pushed
                // back into the combo to select the matching entry again.
                cmbSoundMode.DataBindings["SelectedData"].ReadValue();
            }

        }

        /// <summary>
        /// Messages 값 설정
        /// </summary>
        /// <param name="messages"></param>
        private void SetUserMessages(string[] messages)
        {
            // Any length other than 8 adds no message items at all.
            if ((messages == null) || (messages.Length != GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX_NUMBER * 2))
                return;
            for (int i = 0; i < messages.Length; i++)
            {
                // Element i maps to value 5 + i; for example, messages[2] becomes value 7.
                byte val = (byte)(GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX5 + i);
                for (int j = 0; j < cmbSoundMode.Items.Count; j++)
                {
                    GalleRex.Localization.StringItem item = (GalleRex.Localization.StringItem)cmbSoundMode.Items[j];
                    // An existing entry with the same value is removed before the new one is
                    // appended, so each value appears once.
                    if ((byte)item.Data == val)
                        cmbSoundMode.Items.RemoveAt(j);
                }
                // A null or empty name falls back to the default text formatted with the slot
                // value, e.g. 7.
                if ((messages[i] != null) && (messages[i] != string.Empty))
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(messages[i], val));
                else
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(StringManager.GetString("SYNT_GALLEREX_DEFAULT", new object[] { val }), val));
            }
        }

        /// <summary>
        /// Macro 값 설정
        /// </summary>
        /// <param name="macros"></param>
        private void SetUserMacros(string[] macros)
        {
            if ((macros == null) || (macros.Length != GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX_NUMBER * 3))
                return;
            for (int i = 0; i < macros.Length; i++)
            {
                // Element i maps to value 104 + i, while a blank name is shown with number i + 4;
                // for example, i = 0 gives value 104 shown as 4.
                byte val = (byte)(GalleRex.Browsers.Modules.Pages.Siren485Sound.MACRO_GALLEREX4 + i);
                for (int j = 0; j < cmbSoundMode.Items.Count; j++)
                {
                    GalleRex.Localization.StringItem item = (GalleRex.Localization.StringItem)cmbSoundMode.Items[j];
                    if ((byte)item.Data == val)
                        cmbSoundMode.Items.RemoveAt(j);

                }
                if ((macros[i] != null) && (macros[i] != string.Empty))
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(macros[i], val));
                else
                    cmbSoundMode.Items.Add(new GalleRex.Localization.StringItem(StringManager.GetString("SYNT_VOICEMACRO_DEFAULT", new object[] { i + 4 }), val));
            }
        }

        /// <summary>
        /// Setting this always stops the current preview first. When the value differs, assigning
        /// Checked raises CheckedChanged, which re-enters this setter with the same value; the
        /// inner call finds Checked unchanged, so the nesting stops after one level.
        /// </summary>
        private bool Pressed
        {
            get { return chkShow.Checked; }
            set
            {
                StopPlaying();
                chkShow.Checked = value;
                if (chkShow.Checked)
                {
                    chkShow.Text = "<<";
                    StartPlaying();
                }
                else
                {
                    chkShow.Text = ">>";
                    // The released button shows the mute icon only when the current entry can be
                    // previewed at all.
                    if (PlayableSound(cmbSoundMode.SelectedIndex))
                        chkShow.Image = GalleRex.Browsers.Properties.Resources.sound_mute;
                    else
                        chkShow.Image = GalleRex.Browsers.Properties.Resources.sound_none;

                }
            }
        }

        private void StopPlaying()
        {
            // Errors from stopping or disposing the device are swallowed; the field is cleared
            // only when both calls succeed.
            if (_waveOutDevice != null)
            {
                try
                {
                    _waveOutDevice.Stop();
                    _waveOutDevice.Dispose();
                    _waveOutDevice = null;
                }
                catch
                {
                }
            }
        }

        private void StartPlaying()
        {
            if (cmbSoundMode.SelectedIndex < 0)
                return;

            // Entries that cannot be previewed get the crossed-out icon and release the button
            // instead of creating a device.
            if (PlayableSound(cmbSoundMode.SelectedIndex))
                chkShow.Image = GalleRex.Browsers.Properties.Resources.sound_loud;
            else
            {
                chkShow.Image = GalleRex.Browsers.Properties.Resources.sound_none;
                Pressed = false;
                return;
            }

            try
            {
                // Releases any earlier device so only one wave-out is alive at a time.
                if (_waveOutDevice != null)
                    StopPlaying();
                // Four buffers with 500 ms latency; if creating the device throws, the button is
                // released.
                _waveOutDevice = new WaveOut();
                ((NAudio.Wave.WaveOut)_waveOutDevice).NumberOfBuffers = 4;
                ((NAudio.Wave.WaveOut)_waveOutDevice).DesiredLatency = 500;

            }
            catch
            {
                Pressed = false;
                return;
            }

            // Item data is a byte, so every case below is a value in the byte range.
            byte SoundMode = (byte)this.cmbSoundMode.SelectedData;

            WaveStream inputStream = null;
            switch (SoundMode)
            {
                // OFF and the values with no embedded sound (5–12, 104–112) leave inputStream
                // null, which releases the button below.
                case OFF: StopPlaying(); break;
                case SOUND_GALLEREX1: inputStream = new WaveFileReader(GalleRex.Browsers.Properties.Resources.sweep1200_1800_200ms); break;
                case SOUND_GALLEREX2: inputStream = new WaveFileReader(GalleRex.Browsers.Properties.Resources.sweep1200_1800_400ms); break;
                case SOUND_GALLEREX3: inputStream = new WaveFileReader(GalleRex.Browsers.Properties.Resources.sweep1200_1800_1200ms); break;
                case SOUND_GALLEREX4: inputStream = new WaveFileReader(GalleRex.Browsers.Properties.Resources.sweep1800_2500_300ms); break;
                case MACRO_GALLEREX1: inputStream = new WaveFileReader(GalleRex.Browsers.Properties.Resources.beep1800_50ms_1s); break;
                case MACRO_GALLEREX2: inputStream = new WaveFileReader(GalleRex.Browsers.Properties.Resources.beep1800_400ms_1s); break;
                case MACRO_GALLEREX3: inputStream = new WaveFileReader(GalleRex.Browsers.Properties.Resources.beep1800_50ms_500ms); break;
                default: break;
            }

            if (inputStream == null)
            {
                Pressed = false;
                return;
            }

            try
            {
                // LoopStream repeats the WAV until stopped. WaveChannel32 converts it to 32-bit
                // samples and applies _volume, and without zero padding its reads return only real
                // samples.
                LoopStream loop = new LoopStream(inputStream);
                _volumeStream = new WaveChannel32(loop);
                _volumeStream.PadWithZeroes = false;
                _volumeStream.Volume = this._volume;
                _waveOutDevice.Init(_volumeStream);
                _waveOutDevice.Play();
            }
            catch
            {
                // A failure while initialising or starting the device releases the button.
                Pressed = false;
                return;
            }
        }

        /// <summary>
        /// 해당 item 이 재생이 가능한지 여부를 return 합니다.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool PlayableSound(int index)
        {
            // Index 0 is OFF and -1 means no selection; neither is playable.
            if (index <= 0) return false;

            if (Siren485Type == Siren485Type.V2)
            {
                // Under V2, combo index equals item value for 0–12, so indices 1–4 are synth
                // sounds and 5–12 are named message slots with no embedded audio.
                if (index < GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX5) return true;
                // Indices 13–15 are macros 101–103; 16 and above are macro slots 104–112, which
                // have no embedded audio. For example, index 14 (value 102) is playable and index
                // 7 is not.
                if ((index > GalleRex.Browsers.Modules.Pages.Siren485Sound.SOUND_GALLEREX12) && (index < 16)) return true;

                return false;
            }

            // Under V1 every entry after OFF has an embedded sound.
            return true;
        }


        #endregion Method

        #region Control Event
        private void cmbLedMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChangedEventArgs propchanged = new PropertyChangedEventArgs("SelectedData");
                PropertyChanged(this, propchanged);
            }

            // The icon shows three states: crossed-out for unplayable entries, loud while
            // previewing and mute when idle.
            if (!PlayableSound(cmbSoundMode.SelectedIndex))
            {
                chkShow.Image = GalleRex.Browsers.Properties.Resources.sound_none;
            }
            else
            {
                if (Pressed)
                    chkShow.Image = GalleRex.Browsers.Properties.Resources.sound_loud;
                else
                    chkShow.Image = GalleRex.Browsers.Properties.Resources.sound_mute;
            }

            // While pressed, the preview switches to the new entry; StartPlaying stops the old
            // device first and releases the button if the new entry cannot play.
            if (Pressed)
                StartPlaying();
        }

        /// <summary>
        /// Keeps chkShow enabled in step with the combo. The combo's own Enabled is left alone: it
        /// also changes with its parents' (the page disables the sounds until the voice memory is
        /// read), and the combo must come back with them.
        /// </summary>
        private void cmbSoundMode_EnabledChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = ((Control)sender).Enabled;

            chkShow.Enabled = bEnabled;
        }

        private void chkShow_CheckedChanged(object sender, EventArgs e)
        {
            // Routes user clicks through Pressed, so clicks and code-driven changes follow the
            // same start and stop path.
            Pressed = chkShow.Checked;
        }



        #endregion

        #region IStringManaged Members

        public GalleRex.Localization.StringManager StringManager
        {
            // Every instance returns the same shared localization manager; it supplies the default
            // names and the control texts.
            get { return BSLocalization.getInstance().StringManager; }
        }

        #endregion
    }
}
