/*
 * Runs a dialog that edits a voice-message project for a siren. Tracks are recorded from the
 * microphone, synthesized from text, or imported from wav files, and each is copied into the
 * project folder. A second tab edits the macro table. _syntManager holds the open project and is
 * null when none is open. New, open and save-as all rebuild it the same way: clear the view,
 * delete the old folder, call CreateProject, extract the five default wavs into a "defaults"
 * subfolder, force their names into slots 0..4, then call SetProject. The record, import and play
 * actions all check _syntManager, and the audio actions use _recording and _playing to exclude
 * each other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using GalleRex;
using GalleRex.Browsers.VoiceSynthesis;
using GalleRex.Localization.Controls;
using Microsoft.Speech.Synthesis;
using NAudio.Wave;
using RegistratoreAudio;
using Timer = System.Timers.Timer;
using System.Collections.ObjectModel;
using NAudio.Gui;
using GalleRex.Browsers.Properties;

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
	public partial class SyntLedaMainForm : Form, GalleRex.Localization.IStringManaged
	{
		/// <summary>
		/// Lets the System.Timers callbacks, which run off the UI thread, re-enter the indicator
		/// setters through Control.Invoke.
		/// </summary>
		private delegate void SetTimerIndicatorDelegate(int timeSeconds);
		/// <summary>
		/// Lets StopRecording marshal itself onto the UI thread when the recording timer calls it.
		/// </summary>
		private delegate void StopRecordingDelegate();

		/// <summary>
		/// Tick period in milliseconds for both the recording and playback timers, so the time
		/// label refreshes about ten times a second.
		/// </summary>
		private const int REFRESH_INTERVAL = 100;
		private const string RESET_TIMER = "--";

		/// <summary>
		/// Number of fixed default slots (0..4); their wavs live in the "defaults" subfolder and
		/// they cannot be deleted, exported or renamed. Other checks in this class write the
		/// literal 5 for the same boundary.
		/// </summary>
		public const int GALLEREX_MESSAGE_NUM = 5;

		/// <summary>
		/// Handles microphone capture and wav playback; its buffer and playback-stopped events are
		/// wired in the constructor.
		/// </summary>
		private AudioRecDriver _audioDriver;
		private bool _recording;
		private bool _playing;
		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why the handlers
		/// use Invoke before touching labels.
		/// </summary>
		private Timer _recordingTimer = new Timer();
		private Timer _playingTimer = new Timer();
		private string _formTitle = String.Empty;

		/// <summary>
		/// Null while no project is open; CleanDirectory resets it, and new, open and save-as
		/// replace it.
		/// </summary>
		private SyntProjectManager _syntManager;
		/// <summary>
		/// Set by any edit to tracks or macros; cleared only by a successful save or by
		/// CleanProject. CheckUserForSaving and buttonWrite_Click read it.
		/// </summary>
		private bool _needSaving;
		/// <summary>
		/// Sum of all track lengths in seconds, recomputed from the wav files after each change and
		/// compared with MaxTotalTracksLength before recording or importing.
		/// </summary>
		private int _totalTracksLength;
		private SyntProjectType _projectType;

		/// <summary>
		/// Raised by the write button with the project's .mem file, the siren address and the
		/// memory sections; with no subscriber the write is reported as not supported.
		/// </summary>
		public event WriteSyntRequestAddressDelegate WriteSyntRequestAddress;

		#region Costruttori

		/// <summary>
		/// InitializeComponent must run first because every following line wires or reads designer
		/// controls. The title is read after SetControlText so WaitAction can restore it.
		/// </summary>
		public SyntLedaMainForm(SyntProjectType type)
 		{
 			InitializeComponent();
 			_projectType = type;
 			SetMessageDisplay(string.Empty);
 			_audioDriver = new AudioRecDriver();
 			_audioDriver.BufferSampleEvent += AudioDriver_BufferSampleEvent;
 			_audioDriver.PlayBackStoppedEvent += AudioDriver_PlayBackStoppedEvent;

 			// 32767 is the largest 16-bit sample value, so the indicator bar is full at peak
 			// amplitude.
 			audioIndicator.MaxAmplitude = 32767;

 			_recordingTimer.Interval = REFRESH_INTERVAL;
 			_recordingTimer.Elapsed += RecordingTimer_ElapsedEventHandler;

 			_playingTimer.Interval = REFRESH_INTERVAL;
 			_playingTimer.Elapsed += PlayingTimer_ElapsedEventHandler;

 			volumeSlider.VolumeChanged += VolumeSlider_VolumeChanged;
 			trackAudioViewControl.DeleteTrack += TrackAudioControl_DeleteTrack;
 			trackAudioViewControl.AfterSelect += TrackAudioControl_AfterSelect;
 			trackAudioViewControl.ExportTrack += TrackAudioControl_ExportTrack;
 			buttonOpen.Click += ButtonOpenSynt_Click;
 			buttonNew.Click += ButtonNewSynt_Click;
 			buttonSave.Click += ButtonSaveSynt_Click;
 			buttonSaveAs.Click += ButtonSaveAsSynt_Click;
 			trackAudioViewControl.AddTrack += ButtonAddTrackSynt_Click;

 			InitLanguageComboBox();
 			UpdateButtonStatus();
 			UpdateVolumeLabel();

 			StringManager.SetControlText(this);
 			_formTitle = StringManager.GetString("SyntLedaMainForm");
 		}

 		/// <summary>
 		/// Fills the address combo with one item per address from minAddress to maxAddress
 		/// inclusive, each carrying the address as a byte, plus a broadcast item with data 255. For
 		/// example, 1..3 gives items 1, 2, 3 and broadcast, with 1 selected. Addresses above 255
 		/// wrap when cast to byte.
 		/// </summary>
 		public SyntLedaMainForm(SyntProjectType type, int minAddress, int maxAddress)
 			: this(type)
 		{
 			cmbSirenAddress.Items.Clear();

 			// Aggiungo gli indirizzi 
 			for (int x = minAddress; x <= maxAddress; x++)
 			{
 				cmbSirenAddress.Items.Add(new GalleRex.Localization.StringItem(x.ToString(), (byte)x));
 			}
 			cmbSirenAddress.Items.Add(new GalleRex.Localization.StringItem(StringManager.GetString("SYNT_BROADCAST"), (byte)255));
 			cmbSirenAddress.SelectedIndex = 0;
 		}

    /// <summary>
    /// Selects the given address after the list is built; if no item carries that value, the first
    /// item stays selected.
    /// </summary>
    public SyntLedaMainForm(SyntProjectType type, int minAddress, int maxAddress, int address)
      : this(type, minAddress, maxAddress)
    {
      SirenAddress = (uint)address;
    }
    
		public GalleRex.Localization.StringManager StringManager
		{
			get { return BSLocalization.getInstance().StringManager; }
		}

		#endregion

		#region Property

		/// <summary>
		/// The TrackBar allows 0..8, with 4 meaning 100%; a value outside that range is rejected by
		/// the TrackBar before the label is updated.
		/// </summary>
		public int TtsVolume
		{
			get { return ttsVolume.Value; }
			set 
			{ 
				ttsVolume.Value = value;
				UpdateVolumeLabel();
			}
		}

		/// <summary>
		/// Reads and writes the address through the combo's item data. The setter compares each
		/// item's data, cast to byte, with the value and selects the first match; with no match the
		/// selection does not change.
		/// </summary>
		public uint SirenAddress
		{
			get { return Convert.ToUInt16(cmbSirenAddress.SelectedData); }
			set
			{
				foreach (GalleRex.Localization.StringItem itm in cmbSirenAddress.Items)
				{
					if ((byte)itm.Data == value)
					{
						cmbSirenAddress.SelectedItem = itm;
						break;
					}
				}
			}
		}

		/// <summary>
		/// True when the broadcast item (data 255) is selected. Setting false returns to the first
		/// address in the list.
		/// </summary>
		public bool EnableInstallationAddress
		{
			get { return Convert.ToInt16(cmbSirenAddress.SelectedData) == 255; }
			set 
			{ 
				if(value)
				{
					SirenAddress = 255;
				}
				else
				{
					cmbSirenAddress.SelectedIndex = 0;
				}
			}
		}

		public bool SettableAddress
		{
			get { return cmbSirenAddress.Enabled; }
			set { cmbSirenAddress.Enabled = value; }
		}

		#endregion

		/// <summary>
		/// Returns the track names as the track view holds them, including empty strings for unused
		/// slots.
		/// </summary>
		public string[] GetMessageNames()
		{
			return trackAudioViewControl.GetTrackList();
		}

		/// <summary>
		/// Returns null when no macro table is loaded, which is the case before any project is
		/// opened or created.
		/// </summary>
		public string[] GetMacroNames()
		{
			if (voiceMacroEditor.VoiceMacroTable != null)
			{
				return voiceMacroEditor.VoiceMacroTable.GetNames();
			}
			return null;
		}

		#region TabCreate

		/// <summary>
		/// Disables the audio controls while the macro tab (page index 1) is shown, so recording
		/// and playback only happen from the track tab.
		/// </summary>
		private void tabSyntLedaProject_Selected(object sender, TabControlEventArgs e)
		{
			if (tabSyntLedaProject.SelectedTab == tabSyntLedaProject.TabPages[1])
			{
				groupBoxAudio.Enabled = false;
			}
			else
			{
				groupBoxAudio.Enabled = true;
			}
		}

		private void voiceMacroEditor_ModifiedVoiceMacroTableEvent(object sender, EventArgs e)
		{
			_needSaving = true;
		}

		#endregion

		#region TTS

		private void ttsVolume_Scroll(object sender, EventArgs e)
		{
			UpdateVolumeLabel();
		}

		private void cmbSyntLanguages_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateButtonStatus();
		}

		private void txtSyntTrackName_TextChanged(object sender, EventArgs e)
		{
			UpdateButtonStatus();
		}

		private void txtSyntMessage_TextChanged(object sender, EventArgs e)
		{
			UpdateButtonStatus();
		}

		/// <summary>
		/// Asks the driver for a fresh file name and hands it to AddTrackFromFile, which writes the
		/// synthesized speech there before the usual checks and copy.
		/// </summary>
		private void btnSyntCreate_Click(object sender, EventArgs e)
		{
		  try
		  {
		    string fileName = _audioDriver.GetNewRecordingFileName();
		    AddTrackFromFile(fileName);
		  }
		  catch (Exception ex)
		  {
		    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		  }
		}

		/// <summary>
		/// Plays the synthesized text through a new WaveOut without writing any file; each click
		/// creates another player.
		/// </summary>
		private void btnSyntPreview_Click(object sender, EventArgs e)
		{
			try
			{
				NAudio.Wave.WaveOut player = new NAudio.Wave.WaveOut();
				player.Init(GetWaveProvider());
				player.Play();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Passes a copy of the voices already in the combo to the download form, which is shown
		/// only when its Init returns true.
		/// </summary>
		private void btnSyntAddLanguages_Click(object sender, EventArgs e)
		{
			List<VoiceComboBoxItem> current = new List<VoiceComboBoxItem>();

			foreach (VoiceComboBoxItem item in cmbSyntLanguages.Items)
			{
				current.Add(item);
			}

			LngDownloadForm form = new LngDownloadForm();

			if (form.Init(current)) form.ShowDialog();
		}

		#endregion

		#region TrackView

		/// <summary>
		/// A false result from DeleteTrack (default slot, user refusal or error) cancels the
		/// deletion in the track view.
		/// </summary>
		private void TrackAudioControl_DeleteTrack(object sender, TrackEventArgs e)
		{
			bool result = DeleteTrack();

			if (!result)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Default slots (index below 5) cannot be exported. Other tracks are copied from the
		/// project folder to the chosen path, overwriting any file there. FileName is reset
		/// afterwards so the next dialog starts empty.
		/// </summary>
		private void TrackAudioControl_ExportTrack(object sender, TrackEventArgs e)
		{
			try
			{
				// Se il name della track e' corrispondente a quella di default (meglio non acconsentire di rinominare le traccie di default), o mi arrendo.
				if (e.Index < 5)
				{
					MessageBox.Show(StringManager.GetString("SYNT_ExportAlert", e.TrackName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					e.Cancel = true;
					return;
				}

				// Percorso input.
				string sourceFile = Path.Combine(_syntManager.ProjectFolder, e.TrackName + ".wav");
				// Percorso output.
				if (saveAudioTrackDialog.ShowDialog() == DialogResult.OK)
				{
					if (saveAudioTrackDialog.FileName != string.Empty) File.Copy(sourceFile, saveAudioTrackDialog.FileName, true);
				}
				saveAudioTrackDialog.FileName = string.Empty;
			}
			catch (Exception ex)
			{
				ShowProjectNotice(ex.Message);
			}
		}

		/// <summary>
		/// Checks run in order: no project, size budget already used up, no selection, a
		/// non-editable slot, then an occupied slot, which must be deleted first. If the user
		/// refuses that deletion, recording does not start.
		/// </summary>
		private void ButtonStartRecording_Click(object sender, EventArgs e)
		{
			if (!_recording && !_playing)
			{
				if (_syntManager == null)
				{
					ShowProjectNotice(StringManager.GetString("SYNT_NoOpenedProject"));
					return;
				}
				if (_totalTracksLength >= _syntManager.MaxTotalTracksLength)
				{
					ShowProjectNotice(StringManager.GetString("SYNT_MaxDimensionReached") + " (" + _syntManager.MaxTotalTracksLength + " s)");
					return;
				}
				if (!trackAudioViewControl.IsTrackSelected())
				{
					ShowProjectNotice(StringManager.GetString("SYNT_NoTrackSelected"));
					return;
				}
				if (!trackAudioViewControl.IsSelectedTrackEditable())
				{
					ShowProjectNotice(StringManager.GetString("SYNT_TrackNotEditable"));
					return;
				}
				if (!trackAudioViewControl.IsSelectedTrackEmpty())
				{
					if (!DeleteTrack())
					{
						return;
					}
				}

				try
				{
					// Records at 8 kHz mono, the same format AddTrackFromFile requires of imported
					// files.
					_audioDriver.AudioStartRec(AudioRecSampleRate.SAMPLERATE_8000HZ, AudioRecChannel.MONO);
					trackAudioViewControl.Enabled = false;
				}
				catch
				{
					_audioDriver.AudioStopRec();
					ShowProjectNotice(StringManager.GetString("SYNT_NoAudioDevice"));
					return;
				}

				labelTiming.Text = RESET_TIMER;
				_recordingTimer.Start();
				_recording = true;
				_needSaving = true;
			}
		}

		/// <summary>
		/// StopRecording does the work, because the recording timer can also end a recording when
		/// the budget runs out.
		/// </summary>
		private void ButtonStopRecording_Click(object sender, EventArgs e)
		{
			StopRecording();
		}

		/// <summary>
		/// Playback needs an open project and a selected, non-empty track. Default slots are read
		/// from the "defaults" subfolder and others from the project folder root, keyed by track
		/// name.
		/// </summary>
		private void ButtonStartPlay_Click(object sender, EventArgs e)
		{
			if (!_recording && !_playing)
			{
				if (_syntManager == null)
				{
					ShowProjectNotice(StringManager.GetString("SYNT_NoOpenedProject"));
					return;
				}
				if (!trackAudioViewControl.IsTrackSelected())
				{
					ShowProjectNotice(StringManager.GetString("SYNT_NoTrackSelected"));
					return;
				}
				if (trackAudioViewControl.IsSelectedTrackEmpty())
				{
					ShowProjectNotice(StringManager.GetString("SYNT_NoTrackSelected"));
					return;
				}

				string fileName = null;
				// Caricamento substanze gallerex
				if (trackAudioViewControl.SelectedTrackIndex() < 5)
				{
					fileName = Path.Combine(Path.Combine(_syntManager.ProjectFolder, "defaults"), trackAudioViewControl.SelectedTrackName() + ".wav");
				}
				else
				{
				  fileName = Path.Combine(_syntManager.ProjectFolder, trackAudioViewControl.SelectedTrackName() + ".wav");
				}
				
				try
				{
					_audioDriver.AudioStartPlay(fileName);
					labelTiming.Text = RESET_TIMER;
					_playingTimer.Start();
					_playing = true;
					trackAudioViewControl.Enabled = false;
				}
				catch
				{
					_audioDriver.AudioStopPlay();
					ShowProjectNotice(StringManager.GetString("SYNT_NoAudioDevice"));
				}

			}
		}

		/// <summary>
		/// Stops only while playing. The driver's PlayBackStoppedEvent also clears _playing when a
		/// track ends on its own.
		/// </summary>
		private void ButtonStopPlay_Click(object sender, EventArgs e)
		{
			if (_playing)
			{
				trackAudioViewControl.Enabled = true;
				_audioDriver.AudioStopPlay();
				_playingTimer.Stop();
				_playing = false;
			}
		}

		/// <summary>
		/// An empty e.Msg means the selected slot has no message, so the display and timer are
		/// reset. Otherwise the file path is rebuilt from the index and name, as in play, to show
		/// the track length in milliseconds.
		/// </summary>
		private void TrackAudioControl_AfterSelect(object sender, TrackEventArgs e)
		{
			if (_syntManager == null) return;

			if (e.Msg != string.Empty)
			{
				SetMessageDisplay(e.Text);

				// Dato che la lista di traccie di default viene forzata nei nomi, sfruttiamo la cosa per dedurre il path.
				string filePath = string.Empty;
				if (e.Index < 5)
				{
					filePath = Path.Combine(Path.Combine(_syntManager.ProjectFolder, "defaults"), e.TrackName + ".wav");
				}
				else
				{
				  filePath = Path.Combine(_syntManager.ProjectFolder, e.TrackName + ".wav");
				}
				
				labelTiming.Text = AudioRecDriver.GetTimeStrMilliseconds(AudioRecDriver.GetAudioTrackLengthMillisec(filePath));
			}
			else
			{
				SetMessageDisplay(string.Empty);
				labelTiming.Text = RESET_TIMER;
			}

		}

		#endregion

		#region TrackCreation

		/// <summary>
		/// The overwrite prompt has already confirmed replacing the chosen file, so an existing
		/// file there is deleted before CreateProject. Any exception in the build, including a
		/// failed cast to SyntProjectManagerLeda, is reported as a corrupted file.
		/// </summary>
		private void ButtonNewSynt_Click(object sender, EventArgs e)
		{
		  if (!CheckUserForSaving()) return;

			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "File Leda Synt (*.lsynt)|*.lsynt";
			dialog.AddExtension = true;
			dialog.OverwritePrompt = true;
			dialog.CreatePrompt = false;
			
      if (dialog.ShowDialog() == DialogResult.OK)
			{
        CleanProject();
        CleanDirectory();
        
        try { if (File.Exists(dialog.FileName)) { File.Delete(dialog.FileName); } } catch { }
        try
        {
          _syntManager = SyntProjectManager.CreateProject(_projectType, dialog.FileName);
          _syntManager.LanguageID = StringManager.LanguageID;
          // Starts with MaxTrackNumber empty names; only slots 0..4 are then filled, with slot 0
          // taking GALLEREX5 to match LoadDefaultFiles.
          string[] newTrackList = new string[_syntManager.MaxTrackNumber];

          // Definisco come "" tutti i TrackName
          for (int x = 0; x < _syntManager.MaxTrackNumber; x++)
          {
            newTrackList[x] = string.Empty;
          }

          // Caricamento substanze gallerex
          LoadDefaultFiles();

          newTrackList[0] = StringManager.GetString("SYNT_GALLEREX5");
          newTrackList[1] = StringManager.GetString("SYNT_GALLEREX1");
          newTrackList[2] = StringManager.GetString("SYNT_GALLEREX2");
          newTrackList[3] = StringManager.GetString("SYNT_GALLEREX3");
          newTrackList[4] = StringManager.GetString("SYNT_GALLEREX4");
          
          // Creo la nuova tabella di macro
          VoiceMacroTable voiceMacroTable = new VoiceMacroTable();
          voiceMacroTable.CreateDefault();
          ((SyntProjectManagerLeda)_syntManager).VoiceMacroTable = voiceMacroTable;


          // Se il file della track esiste in gallerex viene disabilitato il rinomino
          bool[] editable = new bool[newTrackList.Length];
          // A slot is locked when its name equals any of the five default names. Since only slots
          // 0..4 carry those names here, exactly those five are locked.
          for (int n = 0; n < newTrackList.Length; n++)
          {
            if (newTrackList[n] == StringManager.GetString("SYNT_GALLEREX5") || newTrackList[n] == StringManager.GetString("SYNT_GALLEREX1") || newTrackList[n] == StringManager.GetString("SYNT_GALLEREX2") || newTrackList[n] == StringManager.GetString("SYNT_GALLEREX3") || newTrackList[n] == StringManager.GetString("SYNT_GALLEREX4"))
            {
              editable[n] = false;
            }
            else
            {
              editable[n] = true;
            }
          }

          SetProject(_syntManager.ProjectFolder, newTrackList, editable);
          voiceMacroEditor.VoiceMacroTable = voiceMacroTable;

          // The macro editor is given the track list only after SetProject has loaded it into the
          // view.
          voiceMacroEditor.AddVoicePromptList(trackAudioViewControl.GetTrackList());
          voiceMacroEditor.ProjectFolder = _syntManager.ProjectFolder;

          _needSaving = true;
        }
        catch
        {
          ShowProjectNotice(StringManager.GetString("SYNT_CorruptedFile"));
        }
			}
		}

    /// <summary>
    /// Slot 0 gets resource "gallerex5" and slots 1..4 get "gallerex1".."gallerex4". This order
    /// must match the names forced into trackList[0..4] by new, open and save-as, because the wav
    /// file name is the track name.
    /// </summary>
    private void LoadDefaultFiles()
    {
      string filepath = null;
      filepath = Path.Combine(Path.Combine(_syntManager.ProjectFolder, "defaults"), StringManager.GetString("SYNT_GALLEREX5") + ".wav");
      ISDManager.GetResource("gallerex" + 5, filepath);
      filepath = Path.Combine(Path.Combine(_syntManager.ProjectFolder, "defaults"), StringManager.GetString("SYNT_GALLEREX1") + ".wav");
      ISDManager.GetResource("gallerex" + 1, filepath);
      filepath = Path.Combine(Path.Combine(_syntManager.ProjectFolder, "defaults"), StringManager.GetString("SYNT_GALLEREX2") + ".wav");
      ISDManager.GetResource("gallerex" + 2, filepath);
      filepath = Path.Combine(Path.Combine(_syntManager.ProjectFolder, "defaults"), StringManager.GetString("SYNT_GALLEREX3") + ".wav");
      ISDManager.GetResource("gallerex" + 3, filepath);
      filepath = Path.Combine(Path.Combine(_syntManager.ProjectFolder, "defaults"), StringManager.GetString("SYNT_GALLEREX4") + ".wav");
      ISDManager.GetResource("gallerex" + 4, filepath);
    }

		/// <summary>
		/// SaveProject reports its own failures, so the result is not used here.
		/// </summary>
		private void ButtonSaveSynt_Click(object sender, EventArgs e)
		{
			SaveProject();
		}

		/// <summary>
		/// The current project is saved under the new name first. Only then are the old view and
		/// folder cleared, and the new file is reopened through CreateProject the same way as in
		/// open. If saving fails, nothing is cleared and the old project stays loaded.
		/// </summary>
		private void ButtonSaveAsSynt_Click(object sender, EventArgs e)
		{
			try
			{
				if (_syntManager == null)
				{
					ShowProjectNotice(StringManager.GetString("SYNT_NoOpenedProject"));
					return;
				}

				if (saveProjectFileDialog.ShowDialog() != DialogResult.OK) return;

				if (saveProjectFileDialog.FileName == string.Empty || !SaveProjectAs(saveProjectFileDialog.FileName)) return;
				CleanProject();
        CleanDirectory();

				_syntManager = SyntProjectManager.CreateProject(_projectType, saveProjectFileDialog.FileName);
				_syntManager.LanguageID = StringManager.LanguageID;
				// A null list means the info file could not be read. The folder has already been
				// cleared at this point, so the view stays empty.
				string[] trackList = _syntManager.GetTrackListFromInfoFile();

				if (trackList == null)
				{
					ShowProjectNotice(StringManager.GetString("SYNT_CorruptedFile"));
					return;
				}

				// Caricamento substanze gallerex
				LoadDefaultFiles();

			    // Slot names 0..4 are overwritten whatever the file stored, because default wav
			    // files are looked up by these localized names.
			    trackList[0] = StringManager.GetString("SYNT_GALLEREX5");
				trackList[1] = StringManager.GetString("SYNT_GALLEREX1");
				trackList[2] = StringManager.GetString("SYNT_GALLEREX2");
				trackList[3] = StringManager.GetString("SYNT_GALLEREX3");
				trackList[4] = StringManager.GetString("SYNT_GALLEREX4");
				
				((SyntProjectManagerLeda)_syntManager).VoiceMacroTable = ((SyntProjectManagerLeda)_syntManager).GetVoiceMacroFromInfoFile();

				if (((SyntProjectManagerLeda)_syntManager).VoiceMacroTable == null)
				{
					ShowProjectNotice(StringManager.GetString("SYNT_CorruptedFile"));
					return;
				}

				voiceMacroEditor.VoiceMacroTable = ((SyntProjectManagerLeda)_syntManager).VoiceMacroTable;

				// Se il file della track esiste in gallerex viene disabilitato il rinomino
				bool[] editable = new bool[trackList.Length];
				for (int n = 0; n < trackList.Length; n++)
				{
					if (trackList[n] == StringManager.GetString("SYNT_GALLEREX5") || trackList[n] == StringManager.GetString("SYNT_GALLEREX1") || trackList[n] == StringManager.GetString("SYNT_GALLEREX2") || trackList[n] == StringManager.GetString("SYNT_GALLEREX3") || trackList[n] == StringManager.GetString("SYNT_GALLEREX4"))
					{
						editable[n] = false;
					}
					else
					{
						editable[n] = true;
					}
				}
				
				SetProject(_syntManager.ProjectFolder, trackList, editable);
				voiceMacroEditor.AddVoicePromptList(trackAudioViewControl.GetTrackList());
				voiceMacroEditor.ProjectFolder = _syntManager.ProjectFolder;
				saveProjectFileDialog.FileName = string.Empty;
			}
			catch (Exception ex)
			{
				ShowProjectNotice(ex.Message);
			}
		}

		private void ButtonAddTrackSynt_Click(object sender, EventArgs e)
		{
			AddTrackFromFile();
		}
		/// <summary>
		/// An empty file name makes the other overload ask for a wav file with the open dialog.
		/// </summary>
		private void AddTrackFromFile()
		{
			AddTrackFromFile(string.Empty);
		}

		/// <summary>
		/// With an empty name, the user picks an existing wav. With a given path, the synthesized
		/// speech is written there and the user renames it through FileNameForm. The new path keeps
		/// the directory and extension and takes the returned base name. The selection and deletion
		/// checks run before the source is chosen.
		/// </summary>
		private void AddTrackFromFile(string fileName)
		{
			if (_syntManager == null)
			{
				ShowProjectNotice(StringManager.GetString("SYNT_NoOpenedProject"));
				return;
			}

		if (_totalTracksLength >= _syntManager.MaxTotalTracksLength)
		{
				ShowProjectNotice(StringManager.GetString("SYNT_MaxDimensionReached") + " (" + _syntManager.MaxTotalTracksLength + " s)");
				return;
			}

		if (!trackAudioViewControl.IsTrackSelected())
		{
				ShowProjectNotice(StringManager.GetString("SYNT_ValidTrackToBeSelected"));
				return;
			}

		if (!trackAudioViewControl.IsSelectedTrackEditable())
		{
				ShowProjectNotice(StringManager.GetString("SYNT_TrackNotEditable"));
				return;
			}

		if (!trackAudioViewControl.IsSelectedTrackEmpty())
		{
				if (!DeleteTrack())
				{
					return;
				}
			}
		// Se non viene passato una path via parametro
		if(string.IsNullOrEmpty(fileName))
		{
			DialogResult result = openAudioTrackDialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				fileName = openAudioTrackDialog.FileName;
			}
		}
		else
		{
			WaveFileWriter.CreateWaveFile(fileName, GetWaveProvider());
			if (_syntManager != null)
			{
				FileNameForm form = new FileNameForm(trackAudioViewControl.SelectedMsgName(), fileName, _syntManager.ProjectFolder, true);
				form.ShowDialog(this);
				fileName = Path.Combine(Path.GetDirectoryName(fileName), form.FileRenamed + Path.GetExtension(fileName));
			}
		}

		// Stays empty when the open dialog is cancelled, and then nothing is added.
		if (!string.IsNullOrEmpty(fileName))
		{
			// Se la traccia e' gia' presente, non sovrascrivere.
			if (trackAudioViewControl.IsTrackNameAlreadyPresent(fileName))
			{
				ShowProjectNotice(StringManager.GetString("SYNT_FileNameAlreadyPresent"));
				return;
			}

			// Controliamo lenght utile per la sirena.
			string name = Path.GetFileNameWithoutExtension(fileName);
			// Base names longer than 32 characters are refused. For example, a 33-character name
			// shows the too-long notice and nothing is copied.
			if (name.Length > 32)
			{
				ShowProjectNotice(StringManager.GetString("SYNT_FileNameTooLong"));
				return;
			}

			if (!AudioRecDriver.CheckAudioTrackFormat(fileName, AudioRecSampleRate.SAMPLERATE_8000HZ, AudioRecChannel.MONO))
			{
				ShowProjectNotice(StringManager.GetString("SYNT_UncompatibleFile"));
				return;
			}

			// Uses the strict greater-than test. A file that brings the total exactly to the
			// maximum is accepted, while recording is refused once the total reaches it.
			if (_totalTracksLength + AudioRecDriver.GetAudioTrackLength(fileName) > _syntManager.MaxTotalTracksLength)
			{
				ShowProjectNotice(StringManager.GetString("SYNT_AudioTrackTooLong"));
				return;
			}

			// The wav is copied into the project folder under its own file name, which is also the
			// track name set on the selected message.
			File.Copy(fileName, Path.Combine(_syntManager.ProjectFolder, Path.GetFileName(fileName)), true);
			trackAudioViewControl.SetTrackName(trackAudioViewControl.SelectedMsgName(), name);
          

			_totalTracksLength = GetProjectTotalAudioLength();
			_needSaving = true;

			voiceMacroEditor.AddVoicePromptList(trackAudioViewControl.GetTrackList());
		}
		}

		/// <summary>
		/// Opens an existing project file. Unsaved work is offered for saving first, and cancelling
		/// that prompt aborts the open.
		/// </summary>
		private void ButtonOpenSynt_Click(object sender, EventArgs e)
		{
		  if (!CheckUserForSaving()) return;

			DialogResult dialogResult = openFileSintDialog.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				try
				{
					CleanProject();
					CleanDirectory();
					_syntManager = SyntProjectManager.CreateProject(_projectType, openFileSintDialog.FileName);
					_syntManager.LanguageID = StringManager.LanguageID;
					string[] trackList = _syntManager.GetTrackListFromInfoFile();

					if (trackList == null)
					{
						ShowProjectNotice(StringManager.GetString("SYNT_CorruptedFile"));
						return;
					}

          LoadDefaultFiles();
					trackList[0] = StringManager.GetString("SYNT_GALLEREX5");
					trackList[1] = StringManager.GetString("SYNT_GALLEREX1");
					trackList[2] = StringManager.GetString("SYNT_GALLEREX2");
					trackList[3] = StringManager.GetString("SYNT_GALLEREX3");
					trackList[4] = StringManager.GetString("SYNT_GALLEREX4");
					
					((SyntProjectManagerLeda)_syntManager).VoiceMacroTable = ((SyntProjectManagerLeda)_syntManager).GetVoiceMacroFromInfoFile();

					if (((SyntProjectManagerLeda)_syntManager).VoiceMacroTable == null)
					{
						ShowProjectNotice(StringManager.GetString("SYNT_CorruptedFile"));
						return;
					}
          		
					voiceMacroEditor.VoiceMacroTable = ((SyntProjectManagerLeda)_syntManager).VoiceMacroTable;
          // The macro editor receives the track names before SetProject, then the final list from
          // the view afterwards.
          voiceMacroEditor.UpdateMessageName(trackList);
					// Se il file della track esiste in gallerex viene disabilitato il rinomino
					bool[] editable = new bool[trackList.Length];
					for (int n = 0; n < trackList.Length; n++)
					{
						if (trackList[n] == StringManager.GetString("SYNT_GALLEREX5") || trackList[n] == StringManager.GetString("SYNT_GALLEREX1") || trackList[n] == StringManager.GetString("SYNT_GALLEREX2") || trackList[n] == StringManager.GetString("SYNT_GALLEREX3") || trackList[n] == StringManager.GetString("SYNT_GALLEREX4"))
						{
							editable[n] = false;
						}
						else
						{
							editable[n] = true;
						}
					}
					
					SetProject(_syntManager.ProjectFolder, trackList, editable);
					voiceMacroEditor.AddVoicePromptList(trackAudioViewControl.GetTrackList());
					voiceMacroEditor.ProjectFolder = _syntManager.ProjectFolder;
				}
				catch
				{
					ShowProjectNotice(StringManager.GetString("SYNT_CorruptedFile"));
				}
			}
		}
		#endregion

		#region LowerButtons

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Closing is cancelled when the user cancels the save prompt or saving fails. Otherwise
		/// the project folder is deleted.
		/// </summary>
		private void SyntLedaMain_FormClosing(object sender, FormClosingEventArgs e)
		{
		  if (!CheckUserForSaving())
		  {
		    e.Cancel = true;
		    return;
		  }

		  CleanDirectory();
		}

		/// <summary>
		/// Unsaved changes must be confirmed and saved before writing. The project folder must then
		/// contain exactly one .mem file; zero or several are reported as a corrupted project. The
		/// address sent is the selected item's data, so broadcast sends 255.
		/// </summary>
		private void buttonWrite_Click(object sender, EventArgs e)
		{
			if (WriteSyntRequestAddress != null)
			{
				if (_needSaving)
				{
					if (MessageBox.Show(StringManager.GetString("SYNT_WriteAlert"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes) return;
					if (!SaveProject()) return;
				}

				if (_syntManager != null)
				{
					string[] memFiles = Directory.GetFiles(_syntManager.ProjectFolder, "*.mem");
					if (memFiles.Length == 1)
					{
						if (MessageBox.Show(StringManager.GetString("SYNT_WritingLongTime"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
						{
							WriteSyntRequestAddress(this, new SyntRequestAddressEventArgs(memFiles[0], Convert.ToInt16(cmbSirenAddress.SelectedData), ((SyntProjectManagerLeda)_syntManager).GetMemSections()));
						}
					}
					else
					{
						ShowProjectNotice(StringManager.GetString("SYNT_CorruptedFile"));
						return;
					}
				}
				else
				{
					ShowProjectNotice(StringManager.GetString("SYNT_NoOpenedProject"));
					return;
				}
			}
			else
			{
				ShowProjectNotice(StringManager.GetString("GNR_NotSupported"));
			}
		}

		#endregion

		#region AudioManager
		/// <summary>
		/// Feeds the current peak sample to the level bar, scaled against MaxAmplitude 32767.
		/// </summary>
		private void AudioDriver_BufferSampleEvent(object sender, EventArgs e)
		{
			audioIndicator.Amplitude = ((AudioRecDriver)sender).CurrentMaxSample;
		}

		private void AudioDriver_PlayBackStoppedEvent(object sender, EventArgs e)
		{
			_playing = false;
			trackAudioViewControl.Enabled = true;
		}

		/// <summary>
		/// Besides updating the label, stops the recording as soon as the existing tracks plus the
		/// current recording reach the project limit. For example, with a limit of 60 s and 50 s
		/// already used, it stops at 10 s of recording.
		/// </summary>
		private void RecordingTimer_ElapsedEventHandler(object sender, ElapsedEventArgs e)
		{
			SetRecordingTimerIndicator(_audioDriver.RecordingLength);

			// Controllo automaticamente il tempo totale di registrazione
			if (_recording && _totalTracksLength + _audioDriver.RecordingLength >= _syntManager.MaxTotalTracksLength)
			{
				StopRecording();
			}
		}

		/// <summary>
		/// Calls itself through Invoke when reached from the timer thread, so the label is only
		/// written on the UI thread.
		/// </summary>
		private void SetRecordingTimerIndicator(int timeSeconds)
		{
			if (labelTiming.InvokeRequired)
			{
				SetTimerIndicatorDelegate d = SetRecordingTimerIndicator;
				labelTiming.Invoke(d, new object[] { timeSeconds });
			}
			else
			{
				labelTiming.Text = AudioRecDriver.GetTimeStr(timeSeconds);
			}
		}

		/// <summary>
		/// A playing length of 0 leaves the "--" placeholder set at start in place.
		/// </summary>
		private void PlayingTimer_ElapsedEventHandler(object sender, ElapsedEventArgs e)
		{
			if (_audioDriver.PlayingLength != 0)
			{
				SetPlayingTimerIndicator(_audioDriver.PlayingLength);
			}
		}

		private void SetPlayingTimerIndicator(int timeSeconds)
		{
			if (labelTiming.InvokeRequired)
			{
				SetTimerIndicatorDelegate d = SetPlayingTimerIndicator;
				labelTiming.Invoke(d, new object[] { timeSeconds });
			}
			else
			{
				labelTiming.Text = AudioRecDriver.GetTimeStr(timeSeconds);
			}
		}

		private void VolumeSlider_VolumeChanged(object sender, EventArgs e)
		{
			_audioDriver.Volume = volumeSlider.Volume;
		}
		#endregion

		#region Private Method

		/// <summary>
		/// Returns false without changing anything for a default slot (index below 5) or when the
		/// user declines. If macros use the track index, a second confirmation is needed and those
		/// macros are removed. Then the wav is deleted, the slot name cleared and the total length
		/// recomputed. Any exception is shown and also returns false.
		/// </summary>
		private bool DeleteTrack()
		{
			try
			{
				int trackCloseToDeleteIndex = trackAudioViewControl.SelectedTrackIndex();
				string trackCloseToDelete = trackAudioViewControl.SelectedTrackName();
				string msgCloseToDelete = trackAudioViewControl.SelectedMsgName();

				if (trackCloseToDeleteIndex < 5)
				{
					MessageBox.Show(StringManager.GetString("SYNT_DeleteAlert2", trackCloseToDelete), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
				if (MessageBox.Show(StringManager.GetString("SYNT_DeleteAlert", trackCloseToDelete), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes) return false;

				if (voiceMacroEditor.CheckVoiceMessagePresence(trackCloseToDeleteIndex))
				{
					if (MessageBox.Show(StringManager.GetString("SYNT_CheckVoicePromptPresence", trackCloseToDelete), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes) return false;
					voiceMacroEditor.DeleteVoiceMacroFromVoicePrompt(trackCloseToDeleteIndex);
				}

				// Cancellazione file e rinomino track.
				File.Delete(Path.Combine(_syntManager.ProjectFolder, trackCloseToDelete + ".wav"));
				trackAudioViewControl.SetTrackName(msgCloseToDelete, String.Empty);
				labelTiming.Text = RESET_TIMER;
				SetMessageDisplay(msgCloseToDelete);
				_totalTracksLength = GetProjectTotalAudioLength();
				_needSaving = true;
				voiceMacroEditor.AddVoicePromptList(trackAudioViewControl.GetTrackList());


			}
			catch (Exception ex)
			{
				ShowProjectNotice(ex.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Synthesizes the message into a memory wav with the selected voice, then converts it to
		/// 8000 Hz mono. Volume is 0.25 × slider × 1.5: slider 4 gives 1.5, and slider 8 gives 3.0.
		/// The synthesizer is disposed before the bytes are read back into a new stream.
		/// </summary>
		private VolumeWaveProvider16 GetWaveProvider()
		{
			MemoryStream ms = new MemoryStream();

			// Initialize a new instance of the SpeechSynthesizer object.
			SpeechSynthesizer synthesizer = new SpeechSynthesizer();
			synthesizer.SelectVoice(((VoiceComboBoxItem)cmbSyntLanguages.SelectedItem).Voice.VoiceInfo.Name);
			
			synthesizer.SetOutputToWaveStream(ms);

			// Speak the text string.
			synthesizer.Speak(txtSyntMessage.Text);
			synthesizer.Dispose();
			
			byte[] data = ms.ToArray();

			ms = new MemoryStream(data);

			WaveFormatConversionStream wfcStream = new WaveFormatConversionStream(new WaveFormat(8000, 1), new WaveFileReader(ms));

			VolumeWaveProvider16 wp = new VolumeWaveProvider16(wfcStream);

			wp.Volume = 0.25F * ttsVolume.Value;

			// Aumento di volume per sopperire al volume medio basso della sintesi.
			wp.Volume = wp.Volume * 1.5f;

			return wp;
		}

		/// <summary>
		/// Shows 25% per slider step, so 0..8 maps to 0%..200%, and the default 4 shows 100%.
		/// </summary>
		private void UpdateVolumeLabel()
		{
			int percVolume = 25 * ttsVolume.Value;
			lblSyntVolume.Text = StringManager.GetString("lblSyntVolume", percVolume);
		}

		/// <summary>
		/// Preview and create both need a selected voice and non-empty text, and are always enabled
		/// together.
		/// </summary>
		private void UpdateButtonStatus()
		{
			// pulsante preview e crata disabilitati se manca la lingua...
			btnSyntPreview.Enabled = cmbSyntLanguages.SelectedItem != null && !String.IsNullOrEmpty(txtSyntMessage.Text);
			btnSyntCreate.Enabled = btnSyntPreview.Enabled;
		}

		/// <summary>
		/// Reads the whole file into a byte array sized from the stream length.
		/// </summary>
		private static byte[] loadFile(string filename)
		{
			FileStream fs = new FileStream(filename, FileMode.Open);
			byte[] data = new byte[(int)fs.Length];
			fs.Read(data, 0, data.Length);
			fs.Close();
			return data;
		}

		/// <summary>
		/// Fills the voice combo, skipping voices whose display text duplicates one already added.
		/// The first voice whose language matches the UI language is selected and ends the search.
		/// Otherwise the first English voice is selected, but a later UI-language match still
		/// replaces it. If neither is found, the first item is used. If the voices cannot be
		/// listed, the combo is disabled.
		/// </summary>
		private void InitLanguageComboBox()
		{
			// pulisco la combo boxs
			cmbSyntLanguages.Items.Clear();

			// prendo la lista delle lingue installate
			ReadOnlyCollection<InstalledVoice> installedVoice = null;
			try
			{
				installedVoice = new SpeechSynthesizer().GetInstalledVoices();
			}
			catch
			{
				// se non ci sono voci installate, disabilito il comando
				cmbSyntLanguages.Enabled = false;
				return;
			}

			// se ci sono voci installate...
			cmbSyntLanguages.Enabled = true;

			bool selectedSystem = false;
			bool selectedEn = false;

			// carico gli oggetti da metterci dentro
			foreach (InstalledVoice voice in installedVoice)
			{
				VoiceComboBoxItem item = new VoiceComboBoxItem(voice);
				// Controllo con tutti gli elementi per evitare duplicati.
				bool ok = false;
				foreach (VoiceComboBoxItem check in cmbSyntLanguages.Items)
				{
					if (check.ToString().Equals(item.ToString()))
					{
						ok = true;
						break;
					}
				}
				if (!ok)
				{
					cmbSyntLanguages.Items.Add(item);

					// se posso, seleziono la lingua attualmente utilizzata nel sistema
					if (!selectedSystem)
					{
						if (voice.VoiceInfo.Culture.TwoLetterISOLanguageName.ToLower().Equals(StringManager.CurrentLanguage.ID.ToLower()))
						{
							selectedSystem = true;
							cmbSyntLanguages.SelectedItem = item;
						}
						else if(!selectedEn && voice.VoiceInfo.Culture.TwoLetterISOLanguageName.ToLower().Equals("en"))
						{
							selectedEn = true;
							cmbSyntLanguages.SelectedItem = item;
						}
					}
				}
			}
			
			if (cmbSyntLanguages.SelectedItem == null && cmbSyntLanguages.Items.Count > 0)
			{
				// se non ci sono neppure le lingue inglesi, forziamo la selezione della prima lingua disponibile)
				cmbSyntLanguages.SelectedItem = cmbSyntLanguages.Items[0];

			}
		}

    /// <summary>
    /// Returns true when there is nothing to save, no project is open, or the user answers No. Yes
    /// saves, and a failed save returns false so the caller aborts. Cancel returns false.
    /// </summary>
    private bool CheckUserForSaving()
    {
      if (!_needSaving) return true;

      if (_syntManager != null)
      {
        DialogResult choice = MessageBox.Show(StringManager.GetString("SYNT_SaveProjectQuestion"), "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        if (choice == DialogResult.Cancel)
        {
          return false;
        }
        else if (choice == DialogResult.No)
        {
          return true;
        }

        if (!SaveProject()) return false;
      }
      return true;
    }

		/// <summary>
		/// Does nothing but show a notice when the folder is missing. ZeroBased is switched on
		/// here, unlike the designer default, before the track view is loaded.
		/// </summary>
		private void SetProject(string projectPath, string[] trackList, bool[] editableList)
		{
			if (!Directory.Exists(projectPath))
			{
				ShowProjectNotice(StringManager.GetString("SYNT_NotValidDirectory"));
				return;
			}
      
			trackAudioViewControl.ZeroBased = true;
      trackAudioViewControl.SetProject(_syntManager.ProjectName, _syntManager.MaxTrackNumber, trackList, editableList);

			_totalTracksLength = GetProjectTotalAudioLength();
		}

		/// <summary>
		/// Empty notices are suppressed.
		/// </summary>
		private static void ShowProjectNotice(string notice)
		{
			if (notice != string.Empty)
			{
				MessageBox.Show(notice, "Impossible to execute", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// With no project it shows a notice and returns true, so CheckUserForSaving lets the
		/// caller go on. The view's track list and the macro editor's table are handed to the
		/// manager.
		/// </summary>
		private bool SaveProject()
		{
			if (_syntManager == null)
			{
				ShowProjectNotice(StringManager.GetString("SYNT_NoOpenedProject"));
				return true;
			}

			WaitAction(true);

			string[] trackList = trackAudioViewControl.GetTrackList();

			((SyntProjectManagerLeda)_syntManager).VoiceMacroTable = voiceMacroEditor.VoiceMacroTable;

			// Se il progetto e' vuoto al salvataggio, avvisare e stoppare qua.
			bool empty = true;
			// Checks whether any slot has a name; a project with every slot empty is reported as
			// unsaveable.
			for (int x = 0; x < trackList.Length; x++)
			{
				if (trackList[x] != string.Empty)
				{
					empty = false;
					break;
				}
			}

			// Rendiamo piu' robusta la fase di scrittura ritentando il salvataggio
			bool result = false;
			int count = 0;
			// Tries the write up to 10 times and stops at the first success. For example, two
			// failures then a success leaves count at 3 and result true.
			while (!result && count < 10)
			{
				count++;
				result = _syntManager.SaveProject(trackList);
			}

			if (empty || !result)
			{
				ShowProjectNotice(StringManager.GetString("SYNT_ImpossibleToSave"));
				WaitAction(false);
				return false;
			}
			else
			{
				_needSaving = false;
			}

			WaitAction(false);
			return true;
		}

		/// <summary>
		/// Writes the project under a new file name with the current tracks and macros, clearing
		/// _needSaving on success. It returns true with no project open, but the save-as handler
		/// checks for that first.
		/// </summary>
		private bool SaveProjectAs(string projectName)
		{
			if (_syntManager == null)
			{
				ShowProjectNotice(StringManager.GetString("SYNT_NoOpenedProject"));
				return true;
			}

			WaitAction(true);

			string[] trackList = trackAudioViewControl.GetTrackList();
			((SyntProjectManagerLeda)_syntManager).VoiceMacroTable = voiceMacroEditor.VoiceMacroTable;

			if (!_syntManager.SaveProjectAs(projectName, trackList))
			{
				ShowProjectNotice(StringManager.GetString("SYNT_ImpossibleToSave"));
				WaitAction(false);
				return false;
			}
			else
			{
				_needSaving = false;
			}

			WaitAction(false);
			return true;
		}

		/// <summary>
		/// Disables the whole form and marks the title while a save runs. The title is restored
		/// from _formTitle when it ends.
		/// </summary>
		private void WaitAction(bool enable)
		{
			if (enable)
			{
				this.Text = _formTitle + " -- [ " + StringManager.GetString("SYNT_Wait") + " ] --";
			}
			else
			{
				this.Text = _formTitle;
			}
			this.Enabled = !enable;
		}

		/// <summary>
		/// Resets the view, macro editor and save flag but keeps _syntManager. Callers run it
		/// before CleanDirectory, which needs ProjectFolder.
		/// </summary>
		private void CleanProject()
		{
			trackAudioViewControl.Clean();
			voiceMacroEditor.Clean();
			labelMsgSelected.Text = String.Empty;
			labelTiming.Text = RESET_TIMER;
			_needSaving = false;
		}

		/// <summary>
		/// Recursively deletes the project folder, ignoring errors, then sets _syntManager to null.
		/// Anything that needs ProjectFolder must run before this.
		/// </summary>
		private void CleanDirectory()
		{
			if (_syntManager != null)
			{
				DirectoryInfo projectFolder = new DirectoryInfo(_syntManager.ProjectFolder);
				if (projectFolder.Exists)
				{
					try
					{
						projectFolder.Delete(true);
					}
					catch
					{
					}
				}
			}
			_syntManager = null;
		}

		/// <summary>
		/// Shortens the text until its measured width fits the label. Each pass keeps the first
		/// (current length − 2) characters of the original, so a 40-character text that is too wide
		/// becomes 38, then 36, and so on.
		/// </summary>
		private void SetMessageDisplay(string text)
		{
			Graphics graph = CreateGraphics();
			int textLength;

			// Calcolo la textLength in pixel della string
			SizeF area = graph.MeasureString(text, labelMsgSelected.Font);
			textLength = (int)area.Width;

			// Metto nella label il msg
			labelMsgSelected.Text = text;

			// Ciclo fino a quando il msg non eccede la pressione dell'area in lunghezza (che e' anche altezza)
			while (labelMsgSelected.Width < textLength)
			{
				labelMsgSelected.Text = text.Substring(0, labelMsgSelected.Text.Length - 2);
				textLength = (int)graph.MeasureString(labelMsgSelected.Text, labelMsgSelected.Font).Width;
			}

			graph.Dispose();
		}

		/// <summary>
		/// Builds one path per slot: empty for unnamed slots, "defaults" for the first
		/// GALLEREX_MESSAGE_NUM slots, and the project root otherwise. It then asks the driver for
		/// the total length.
		/// </summary>
		private int GetProjectTotalAudioLength()
		{
			string[] trackList = trackAudioViewControl.GetTrackList();
			string[] trackPath = new string[trackList.Length];

			// Dato che la lista di traccie di default viene forzata nei nomi, sfruttiamo la cosa per dedurre il path.
			// Nel caso che non debbano coincidere, servira' passare anche le trackpath.
			for (int x = 0; x < trackList.Length; x++ )
			{
				if(string.IsNullOrEmpty(trackList[x])) trackPath[x] = string.Empty;
				else trackPath[x] = Path.Combine(x < GALLEREX_MESSAGE_NUM ? Path.Combine(_syntManager.ProjectFolder, "defaults") : _syntManager.ProjectFolder, trackList[x] + ".wav");
			}

			return AudioRecDriver.GetTotalAudioTracksLength(trackPath);
		}

		/// <summary>
		/// Runs on the UI thread via Invoke when called from the timer. The _recording guard makes
		/// a second call, such as a late timer tick, do nothing. After the driver returns the
		/// recorded file, FileNameForm names it, and the returned track text is shown.
		/// </summary>
		private void StopRecording()
		{
			if (trackAudioViewControl.InvokeRequired)
			{
				StopRecordingDelegate d = StopRecording;
				trackAudioViewControl.Invoke(d);
			}
			else
			{
				if (_recording)
				{
					_recording = false;
					_recordingTimer.Stop();
					trackAudioViewControl.Enabled = true;
					SetRecordingTimerIndicator(_audioDriver.RecordingLength);
					try
					{
						string resultFile = _audioDriver.AudioStopRec();
						audioIndicator.Amplitude = 0;
						FileNameForm form = new FileNameForm(trackAudioViewControl.SelectedMsgName(), resultFile, _syntManager.ProjectFolder);
						form.ShowDialog(this);
						SetMessageDisplay(trackAudioViewControl.SetTrackName(trackAudioViewControl.SelectedMsgName(), form.FileRenamed));
						_totalTracksLength = GetProjectTotalAudioLength();
						voiceMacroEditor.AddVoicePromptList(trackAudioViewControl.GetTrackList());
					}
					catch (Exception ex)
					{
						ShowProjectNotice(ex.Message);
					}
				}
			}
		}

		#endregion
	}
}
