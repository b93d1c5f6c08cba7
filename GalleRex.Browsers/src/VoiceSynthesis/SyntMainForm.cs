/*
 * Runs a modal dialog for editing a voice-message project: a list of message slots, shown by the
 * track view control, where each slot can hold an 8 kHz mono WAV file kept in the project folder.
 * A slot is filled by recording through the audio driver, by importing a WAV file, or by
 * synthesizing the typed text with Microsoft.Speech and converting it to the project format with
 * NAudio. Shared state lives in a few fields: the project manager (null while no project is open),
 * the running total of track seconds checked against the project limit, the recording and playing
 * flags that keep the two from overlapping, and a needs-saving flag consulted before new, open,
 * close and write. Two System.Timers timers poll the driver every 100 ms from a pool thread and
 * marshal label updates back to the UI thread. Writing hands the path of the project's single .mem
 * file to whoever subscribes to WriteSyntRequest.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;

using System.Windows.Forms;
using System.Collections.Generic;
using GalleRex.Localization;
using System.Timers;
using System.Threading;
using Microsoft.Speech.Synthesis;
using NAudio.Wave;
using NAudio.CoreAudioApi;
using NAudio.Gui;

using GalleRex.Browsers.VoiceSynthesis;
using GalleRex.Browsers;
using GalleRex.Browsers.Properties;

namespace GalleRex.Browsers.VoiceSynthesis
{
    using RegistratoreAudio;

    /// <summary>
    /// Signature of the write request; buttonWrite_Click passes the form itself as location and the
    /// full path of the project's .mem file as fileName.
    /// </summary>
    public delegate void WriteSyntRequestDelegate( object location, string fileName );

    /// <summary>
    /// MainForm for the audio synthesys browser.
    /// </summary>
    public class SyntMainForm : System.Windows.Forms.Form, IStringManaged
    {
        /// <summary>
        /// Definizione degli attributi di refresh.
        /// </summary>
        private const int REFRESH_INTERVAL = 100;
        /// <summary>
        /// Text the timing label returns to whenever a count restarts, a track is deleted or an
        /// empty slot is selected.
        /// </summary>
        private const string RESET_TIMER = "00:00:00";

        /// <summary>
        /// Raised only after any pending save, once exactly one .mem file is found; with no handler
        /// attached the Write button reports the feature as unsupported instead.
        /// </summary>
        public event WriteSyntRequestDelegate WriteSyntRequest;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBoxAudio;
        /// <summary>
        /// These timers raise Elapsed on a thread-pool thread, so their handlers reach the controls
        /// only through the Invoke helpers further down.
        /// </summary>
        private System.Timers.Timer _recordingTimer = new System.Timers.Timer();
        private System.Timers.Timer _playingTimer = new System.Timers.Timer();
        private AudioButton audioButtonStopRec;
        private AudioButton audioButtonRec;
        private AudioIndicator audioIndicator;

        // AUDIO RECORD
        private RegistratoreAudio.AudioRecDriver _audioDriver;
        /// <summary>
        /// Together these flags keep recording and playback mutually exclusive; each start handler
        /// does nothing while either is true, and tab changes leave the live counter alone.
        /// </summary>
        private bool _recording;
        private bool _playing;

        /// <summary>
        /// Null whenever no project is open; CleanProject resets it, and most handlers test it
        /// before touching the project folder.
        /// </summary>
        private SyntProjectManager _syntManager;
        /// <summary>
        /// Set by every change to tracks and by creating a project; cleared only by a successful
        /// save or by CleanProject. CheckUserForSaving reads it to decide whether to prompt.
        /// </summary>
        private bool _needSaving;
        /// <summary>
        /// Total length in seconds of the project's track files, recomputed from disk after each
        /// change and compared with MaxTotalTracksLength before recording or importing.
        /// </summary>
        private int _totalTracksLength;
        private System.Windows.Forms.TabControl tabControlAudio;
        private System.Windows.Forms.TabPage tabPageRec;
        private System.Windows.Forms.Label labelTiming;
        private System.Windows.Forms.Label labelMsgSelected;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogNewProject;
        private System.Windows.Forms.OpenFileDialog openFileSintDialog;
        private SyntProjectType _projectType;
        private TrackViewControl trackAudioViewControl;
        private System.Windows.Forms.Label labelAvaibleSpace;
        private System.Windows.Forms.Label labelAvaiblePercent;
        private System.Windows.Forms.Label labelDuration;
        private OpenFileDialog openAudioTrackDialog;
        private Button buttonClose;
        private Button buttonWrite;
        private SaveFileDialog saveAudioTrackDialog;
        private SaveFileDialog saveProjectFileDialog;
        private TabPage tabPageCreate;
        private ComboBox cmbSyntLanguages;
        private Button btnSyntAddLanguages;
        private Button btnSyntCreate;
        private TextBox txtSyntMessage;
        private Label lblSyntLanguages;
        private Label lblSyntMessage;
        private Button btnSyntPreview;
        private Label lblSyntVolume;
        private TrackBar ttsVolume;
        private Label labelVolume;
        private VolumeSlider volumeSlider;
        private AudioButton audioButtonPlay;
        private AudioButton audioButtonStopPlay;

        /// <summary>
        /// Localized base title, kept so WaitAction can add the wait marker and later restore the
        /// plain title.
        /// </summary>
        private string _formTitle = string.Empty;

        /// <summary>
        /// Initialize the SyntMainForm with default values.
        /// </summary>
        public SyntMainForm( SyntProjectType type )
        {
            // Controls must exist before the lines below attach handlers to them and set their
            // values.
            InitializeComponent();

            _projectType = type;
            // Clears the placeholder text the layout puts in the selected-message label.
            SetMessageDisplay( string.Empty );

            _audioDriver = new RegistratoreAudio.AudioRecDriver();
            _audioDriver.BufferSampleEvent += new EventHandler( AudioDriver_BufferSampleEvent );
            _audioDriver.PlayBackStoppedEvent += new EventHandler( AudioDriver_PlayBackStoppedEvent );
            // Full scale of a signed 16-bit sample, so the driver's CurrentMaxSample fills the
            // meter at its loudest.
            audioIndicator.MaxAmplitude = 32767;

            _recordingTimer.Interval = REFRESH_INTERVAL;
            _recordingTimer.Elapsed += new System.Timers.ElapsedEventHandler( RecordingTimer_ElapsedEventHandler );

            _playingTimer.Interval = REFRESH_INTERVAL;
            _playingTimer.Elapsed += new System.Timers.ElapsedEventHandler( PlayingTimer_ElapsedEventHandler );

            volumeSlider.VolumeChanged += new EventHandler( VolumeSlider_VolumeChanged );

            // The track view's menu commands are routed to the same handlers as the form's own
            // buttons, so both paths run identical checks.
            trackAudioViewControl.DeleteTrack += new TrackViewControl.TrackEventHandler( TrackAudioControl_DeleteTrack );
            trackAudioViewControl.AfterSelect += new TrackViewControl.TrackEventHandler( TrackAudioControl_AfterSelect );
            trackAudioViewControl.ExportTrack += new TrackViewControl.TrackEventHandler( TrackAudioControl_ExportTrack );
            trackAudioViewControl.OpenProject += new EventHandler( ButtonOpenSynt_Click );
            trackAudioViewControl.NewProject += new EventHandler( ButtonNewSynt_Click );
            trackAudioViewControl.SaveProject += new EventHandler( ButtonSaveSynt_Click );
            trackAudioViewControl.SaveProjectAs += new EventHandler( ButtonSaveAsSynt_Click );
            trackAudioViewControl.AddTrack += new EventHandler( ButtonAddTrackSynt_Click );
            trackAudioViewControl.PlayRequest += new EventHandler( ButtonStartPlay_Click );

            // Prepare the LanguageComboBox
            InitLanguageComboBox();
            // Runs after the voice list is filled; the message box is still empty here, so Preview
            // and Create start disabled.
            UpdateButtonStatus();
            UpdateVolumeLabel();

            // Control text is localized first, then the localized title is read for WaitAction.
            StringManager.SetControlText( this );
            _formTitle = StringManager.GetString( @"SyntMainForm" );
        }

        /// <summary>
        /// Disposes the component container and then lets the base form dispose its child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the layout. Values that later code relies on: the TTS volume trackbar runs 0 to 8
        /// starting at 4, the message box accepts at most 255 characters, and the track view is
        /// one-based with up to 64 slots.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SyntMainForm ) );
            this.groupBoxAudio = new System.Windows.Forms.GroupBox();
            this.labelVolume = new System.Windows.Forms.Label();
            this.volumeSlider = new NAudio.Gui.VolumeSlider();
            this.audioButtonPlay = new AudioButton();
            this.audioButtonStopPlay = new AudioButton();
            this.labelDuration = new System.Windows.Forms.Label();
            this.labelAvaiblePercent = new System.Windows.Forms.Label();
            this.labelAvaibleSpace = new System.Windows.Forms.Label();
            this.labelTiming = new System.Windows.Forms.Label();
            this.labelMsgSelected = new System.Windows.Forms.Label();
            this.tabControlAudio = new System.Windows.Forms.TabControl();
            this.tabPageCreate = new System.Windows.Forms.TabPage();
            this.lblSyntVolume = new System.Windows.Forms.Label();
            this.ttsVolume = new System.Windows.Forms.TrackBar();
            this.btnSyntPreview = new System.Windows.Forms.Button();
            this.lblSyntMessage = new System.Windows.Forms.Label();
            this.lblSyntLanguages = new System.Windows.Forms.Label();
            this.btnSyntCreate = new System.Windows.Forms.Button();
            this.txtSyntMessage = new System.Windows.Forms.TextBox();
            this.btnSyntAddLanguages = new System.Windows.Forms.Button();
            this.cmbSyntLanguages = new System.Windows.Forms.ComboBox();
            this.tabPageRec = new System.Windows.Forms.TabPage();
            this.audioIndicator = new AudioIndicator();
            this.audioButtonRec = new AudioButton();
            this.audioButtonStopRec = new AudioButton();
            this.folderBrowserDialogNewProject = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileSintDialog = new System.Windows.Forms.OpenFileDialog();
            this.openAudioTrackDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveAudioTrackDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveProjectFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.trackAudioViewControl = new TrackViewControl();
            this.groupBoxAudio.SuspendLayout();
            this.tabControlAudio.SuspendLayout();
            this.tabPageCreate.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.ttsVolume ) ).BeginInit();
            this.tabPageRec.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxAudio
            //
            this.groupBoxAudio.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBoxAudio.Controls.Add( this.labelVolume );
            this.groupBoxAudio.Controls.Add( this.volumeSlider );
            this.groupBoxAudio.Controls.Add( this.audioButtonPlay );
            this.groupBoxAudio.Controls.Add( this.audioButtonStopPlay );
            this.groupBoxAudio.Controls.Add( this.labelDuration );
            this.groupBoxAudio.Controls.Add( this.labelAvaiblePercent );
            this.groupBoxAudio.Controls.Add( this.labelAvaibleSpace );
            this.groupBoxAudio.Controls.Add( this.labelTiming );
            this.groupBoxAudio.Controls.Add( this.labelMsgSelected );
            this.groupBoxAudio.Controls.Add( this.tabControlAudio );
            this.groupBoxAudio.Location = new System.Drawing.Point( 437, 12 );
            this.groupBoxAudio.Name = "groupBoxAudio";
            this.groupBoxAudio.Size = new System.Drawing.Size( 389, 340 );
            this.groupBoxAudio.TabIndex = 1;
            this.groupBoxAudio.TabStop = false;
            this.groupBoxAudio.Tag = "SYNT_ElaborationBox";
            this.groupBoxAudio.Text = "Elaborazione Audio";
            //
            // labelVolume
            //
            this.labelVolume.AutoSize = true;
            this.labelVolume.Font = new System.Drawing.Font( "Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelVolume.Location = new System.Drawing.Point( 122, 78 );
            this.labelVolume.Name = "labelVolume";
            this.labelVolume.Size = new System.Drawing.Size( 37, 12 );
            this.labelVolume.TabIndex = 12;
            this.labelVolume.Text = "Volume";
            //
            // volumeSlider
            //
            this.volumeSlider.Location = new System.Drawing.Point( 123, 57 );
            this.volumeSlider.Name = "volumeSlider";
            this.volumeSlider.Size = new System.Drawing.Size( 132, 18 );
            this.volumeSlider.TabIndex = 11;
            //
            // audioButtonPlay
            //
            this.audioButtonPlay.Location = new System.Drawing.Point( 20, 57 );
            this.audioButtonPlay.Margin = new System.Windows.Forms.Padding( 0 );
            this.audioButtonPlay.Name = "audioButtonPlay";
            this.audioButtonPlay.Size = new System.Drawing.Size( 36, 36 );
            this.audioButtonPlay.TabIndex = 13;
            this.audioButtonPlay.TextVisibility = false;
            this.audioButtonPlay.Type = AudioButtonType.PLAY;
            this.audioButtonPlay.MouseUpAction += new System.EventHandler( this.ButtonStartPlay_Click );
            //
            // audioButtonStopPlay
            //
            this.audioButtonStopPlay.Location = new System.Drawing.Point( 64, 57 );
            this.audioButtonStopPlay.Margin = new System.Windows.Forms.Padding( 0 );
            this.audioButtonStopPlay.Name = "audioButtonStopPlay";
            this.audioButtonStopPlay.Size = new System.Drawing.Size( 36, 36 );
            this.audioButtonStopPlay.TabIndex = 10;
            this.audioButtonStopPlay.TextVisibility = false;
            this.audioButtonStopPlay.Type = AudioButtonType.STOP;
            this.audioButtonStopPlay.MouseUpAction += new System.EventHandler( this.ButtonStopPlay_Click );
            //
            // labelDuration
            //
            this.labelDuration.AutoSize = true;
            this.labelDuration.Font = new System.Drawing.Font( "Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelDuration.Location = new System.Drawing.Point( 334, 17 );
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new System.Drawing.Size( 36, 12 );
            this.labelDuration.TabIndex = 9;
            this.labelDuration.Tag = "SYNT_Duration";
            this.labelDuration.Text = "Durata:";
            //
            // labelAvaiblePercent
            //
            this.labelAvaiblePercent.AutoSize = true;
            this.labelAvaiblePercent.Font = new System.Drawing.Font( "Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelAvaiblePercent.Location = new System.Drawing.Point( 244, 17 );
            this.labelAvaiblePercent.Name = "labelAvaiblePercent";
            this.labelAvaiblePercent.Size = new System.Drawing.Size( 11, 12 );
            this.labelAvaiblePercent.TabIndex = 8;
            this.labelAvaiblePercent.Text = "--";
            //
            // labelAvaibleSpace
            //
            this.labelAvaibleSpace.AutoSize = true;
            this.labelAvaibleSpace.Font = new System.Drawing.Font( "Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelAvaibleSpace.Location = new System.Drawing.Point( 160, 17 );
            this.labelAvaibleSpace.Name = "labelAvaibleSpace";
            this.labelAvaibleSpace.Size = new System.Drawing.Size( 80, 12 );
            this.labelAvaibleSpace.TabIndex = 7;
            this.labelAvaibleSpace.Tag = "SYNT_AvaiableSpace";
            this.labelAvaibleSpace.Text = "spazio disponibile:";
            //
            // labelTiming
            //
            this.labelTiming.AutoSize = true;
            this.labelTiming.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelTiming.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTiming.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelTiming.Font = new System.Drawing.Font( "Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelTiming.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelTiming.Location = new System.Drawing.Point( 303, 33 );
            this.labelTiming.MinimumSize = new System.Drawing.Size( 70, 20 );
            this.labelTiming.Name = "labelTiming";
            this.labelTiming.Size = new System.Drawing.Size( 70, 20 );
            this.labelTiming.TabIndex = 6;
            this.labelTiming.Text = RESET_TIMER;
            this.labelTiming.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelMsgSelected
            //
            this.labelMsgSelected.BackColor = System.Drawing.Color.Black;
            this.labelMsgSelected.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelMsgSelected.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelMsgSelected.Location = new System.Drawing.Point( 21, 33 );
            this.labelMsgSelected.MinimumSize = new System.Drawing.Size( 214, 18 );
            this.labelMsgSelected.Name = "labelMsgSelected";
            this.labelMsgSelected.Size = new System.Drawing.Size( 236, 18 );
            this.labelMsgSelected.TabIndex = 5;
            this.labelMsgSelected.Text = "Msg Selezionato";
            this.labelMsgSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tabControlAudio
            //
            this.tabControlAudio.Controls.Add( this.tabPageCreate );
            this.tabControlAudio.Controls.Add( this.tabPageRec );
            this.tabControlAudio.ItemSize = new System.Drawing.Size( 108, 18 );
            this.tabControlAudio.Location = new System.Drawing.Point( 14, 113 );
            this.tabControlAudio.Multiline = true;
            this.tabControlAudio.Name = "tabControlAudio";
            this.tabControlAudio.SelectedIndex = 0;
            this.tabControlAudio.Size = new System.Drawing.Size( 360, 215 );
            this.tabControlAudio.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlAudio.TabIndex = 4;
            this.tabControlAudio.Selected += new System.Windows.Forms.TabControlEventHandler( this.TabControl_TabChanged );
            //
            // tabPageCreate
            //
            this.tabPageCreate.Controls.Add( this.lblSyntVolume );
            this.tabPageCreate.Controls.Add( this.ttsVolume );
            this.tabPageCreate.Controls.Add( this.btnSyntPreview );
            this.tabPageCreate.Controls.Add( this.lblSyntMessage );
            this.tabPageCreate.Controls.Add( this.lblSyntLanguages );
            this.tabPageCreate.Controls.Add( this.btnSyntCreate );
            this.tabPageCreate.Controls.Add( this.txtSyntMessage );
            this.tabPageCreate.Controls.Add( this.btnSyntAddLanguages );
            this.tabPageCreate.Controls.Add( this.cmbSyntLanguages );
            this.tabPageCreate.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageCreate.Name = "tabPageCreate";
            this.tabPageCreate.Size = new System.Drawing.Size( 352, 189 );
            this.tabPageCreate.TabIndex = 2;
            this.tabPageCreate.Text = "Text To Speech";
            this.tabPageCreate.UseVisualStyleBackColor = true;
            //
            // lblSyntVolume
            //
            this.lblSyntVolume.Location = new System.Drawing.Point( 11, 112 );
            this.lblSyntVolume.Name = "lblSyntVolume";
            this.lblSyntVolume.Size = new System.Drawing.Size( 98, 21 );
            this.lblSyntVolume.TabIndex = 10;
            this.lblSyntVolume.Tag = "";
            this.lblSyntVolume.Text = "Volume (100%)";
            this.lblSyntVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // ttsVolume
            //
            this.ttsVolume.AutoSize = false;
            this.ttsVolume.BackColor = System.Drawing.Color.White;
            this.ttsVolume.LargeChange = 1;
            this.ttsVolume.Location = new System.Drawing.Point( 115, 109 );
            this.ttsVolume.Maximum = 8;
            this.ttsVolume.Name = "ttsVolume";
            this.ttsVolume.Size = new System.Drawing.Size( 222, 28 );
            this.ttsVolume.TabIndex = 9;
            this.ttsVolume.Value = 4;
            this.ttsVolume.Scroll += new System.EventHandler( this.ttsVolume_Scroll );
            //
            // btnSyntPreview
            //
            this.btnSyntPreview.Image = Properties.Resources.sound_loud;
            this.btnSyntPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSyntPreview.Location = new System.Drawing.Point( 14, 151 );
            this.btnSyntPreview.Name = "btnSyntPreview";
            this.btnSyntPreview.Size = new System.Drawing.Size( 160, 28 );
            this.btnSyntPreview.TabIndex = 8;
            this.btnSyntPreview.Tag = "btnSyntPreview";
            this.btnSyntPreview.Text = "Anteprima";
            this.btnSyntPreview.UseVisualStyleBackColor = true;
            this.btnSyntPreview.Click += new System.EventHandler( this.btnSyntPreview_Click );
            //
            // lblSyntMessage
            //
            this.lblSyntMessage.Location = new System.Drawing.Point( 11, 43 );
            this.lblSyntMessage.Name = "lblSyntMessage";
            this.lblSyntMessage.Size = new System.Drawing.Size( 98, 21 );
            this.lblSyntMessage.TabIndex = 7;
            this.lblSyntMessage.Tag = "lblSyntMessage";
            this.lblSyntMessage.Text = "Messaggio";
            this.lblSyntMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblSyntLanguages
            //
            this.lblSyntLanguages.Location = new System.Drawing.Point( 11, 12 );
            this.lblSyntLanguages.Name = "lblSyntLanguages";
            this.lblSyntLanguages.Size = new System.Drawing.Size( 98, 21 );
            this.lblSyntLanguages.TabIndex = 5;
            this.lblSyntLanguages.Tag = "lblSyntLanguages";
            this.lblSyntLanguages.Text = "Lingua";
            this.lblSyntLanguages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnSyntCreate
            //
            this.btnSyntCreate.Image = Properties.Resources.saveHS;
            this.btnSyntCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSyntCreate.Location = new System.Drawing.Point( 177, 151 );
            this.btnSyntCreate.Name = "btnSyntCreate";
            this.btnSyntCreate.Size = new System.Drawing.Size( 160, 28 );
            this.btnSyntCreate.TabIndex = 3;
            this.btnSyntCreate.Tag = "btnSyntCreate";
            this.btnSyntCreate.Text = "Crea messaggio";
            this.btnSyntCreate.UseVisualStyleBackColor = true;
            this.btnSyntCreate.Click += new System.EventHandler( this.btnSyntCreate_Click );
            //
            // txtSyntMessage
            //
            this.txtSyntMessage.Location = new System.Drawing.Point( 115, 44 );
            this.txtSyntMessage.MaxLength = 255;
            this.txtSyntMessage.Multiline = true;
            this.txtSyntMessage.Name = "txtSyntMessage";
            this.txtSyntMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSyntMessage.Size = new System.Drawing.Size( 222, 59 );
            this.txtSyntMessage.TabIndex = 2;
            this.txtSyntMessage.TextChanged += new System.EventHandler( this.txtSyntMessage_TextChanged );
            //
            // btnSyntAddLanguages
            //
            this.btnSyntAddLanguages.Image = Properties.Resources.add;
            this.btnSyntAddLanguages.Location = new System.Drawing.Point( 299, 10 );
            this.btnSyntAddLanguages.Name = "btnSyntAddLanguages";
            this.btnSyntAddLanguages.Size = new System.Drawing.Size( 38, 25 );
            this.btnSyntAddLanguages.TabIndex = 1;
            this.btnSyntAddLanguages.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSyntAddLanguages.UseVisualStyleBackColor = true;
            this.btnSyntAddLanguages.Click += new System.EventHandler( this.btnSyntAddLanguages_Click );
            //
            // cmbSyntLanguages
            //
            this.cmbSyntLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSyntLanguages.FormattingEnabled = true;
            this.cmbSyntLanguages.Location = new System.Drawing.Point( 115, 12 );
            this.cmbSyntLanguages.Name = "cmbSyntLanguages";
            this.cmbSyntLanguages.Size = new System.Drawing.Size( 178, 21 );
            this.cmbSyntLanguages.TabIndex = 0;
            this.cmbSyntLanguages.SelectedIndexChanged += new System.EventHandler( this.cmbSyntLanguages_SelectedIndexChanged );
            //
            // tabPageRec
            //
            this.tabPageRec.Controls.Add( this.audioIndicator );
            this.tabPageRec.Controls.Add( this.audioButtonRec );
            this.tabPageRec.Controls.Add( this.audioButtonStopRec );
            this.tabPageRec.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageRec.Name = "tabPageRec";
            this.tabPageRec.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageRec.Size = new System.Drawing.Size( 352, 189 );
            this.tabPageRec.TabIndex = 0;
            this.tabPageRec.Tag = "SYNT_RecordingTab";
            this.tabPageRec.Text = "Registrazione";
            this.tabPageRec.UseVisualStyleBackColor = true;
            //
            // audioIndicator
            //
            this.audioIndicator.Amplitude = 0;
            this.audioIndicator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.audioIndicator.Location = new System.Drawing.Point( 254, 26 );
            this.audioIndicator.MaxAmplitude = 32767;
            this.audioIndicator.Name = "audioIndicator";
            this.audioIndicator.Size = new System.Drawing.Size( 30, 150 );
            this.audioIndicator.TabIndex = 3;
            //
            // audioButtonRec
            //
            this.audioButtonRec.Location = new System.Drawing.Point( 70, 73 );
            this.audioButtonRec.Margin = new System.Windows.Forms.Padding( 0 );
            this.audioButtonRec.Name = "audioButtonRec";
            this.audioButtonRec.Size = new System.Drawing.Size( 54, 54 );
            this.audioButtonRec.TabIndex = 1;
            this.audioButtonRec.TextVisibility = true;
            this.audioButtonRec.Type = AudioButtonType.REC;
            this.audioButtonRec.MouseUpAction += new System.EventHandler( this.ButtonStartRecording_Click );
            //
            // audioButtonStopRec
            //
            this.audioButtonStopRec.Location = new System.Drawing.Point( 159, 73 );
            this.audioButtonStopRec.Margin = new System.Windows.Forms.Padding( 0 );
            this.audioButtonStopRec.Name = "audioButtonStopRec";
            this.audioButtonStopRec.Size = new System.Drawing.Size( 54, 54 );
            this.audioButtonStopRec.TabIndex = 2;
            this.audioButtonStopRec.TextVisibility = true;
            this.audioButtonStopRec.Type = AudioButtonType.STOP;
            this.audioButtonStopRec.MouseUpAction += new System.EventHandler( this.ButtonStopRecording_Click );
            //
            // openFileSintDialog
            //
            this.openFileSintDialog.Filter = "Progetto sintesi audio (*.synt)|*.synt";
            //
            // openAudioTrackDialog
            //
            this.openAudioTrackDialog.Filter = "Audio Track (*.wav)|*.wav";
            //
            // saveAudioTrackDialog
            //
            this.saveAudioTrackDialog.Filter = "Audio Track (*.wav)|*.wav";
            //
            // saveProjectFileDialog
            //
            this.saveProjectFileDialog.Filter = "Synt Project (*.synt)|*.synt";
            //
            // buttonWrite
            //
            this.buttonWrite.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.buttonWrite.Image = Properties.Resources.update;
            this.buttonWrite.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonWrite.Location = new System.Drawing.Point( 682, 358 );
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size( 144, 47 );
            this.buttonWrite.TabIndex = 9;
            this.buttonWrite.Tag = "SYNT_Update";
            this.buttonWrite.Text = "Scrivi in centrale";
            this.buttonWrite.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler( this.buttonWrite_Click );
            //
            // buttonClose
            //
            this.buttonClose.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.buttonClose.Image = Properties.Resources.ChiudiPagina;
            this.buttonClose.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonClose.Location = new System.Drawing.Point( 565, 358 );
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size( 93, 47 );
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Tag = "SYNT_Close";
            this.buttonClose.Text = "Chiudi";
            this.buttonClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler( this.buttonClose_Click );
            //
            // trackAudioViewControl
            //
            this.trackAudioViewControl.Location = new System.Drawing.Point( 12, 12 );
            this.trackAudioViewControl.MaxTrackNumber = 64;
            this.trackAudioViewControl.MenuVisibility = true;
            this.trackAudioViewControl.Name = "trackAudioViewControl";
            this.trackAudioViewControl.Size = new System.Drawing.Size( 408, 393 );
            this.trackAudioViewControl.TabIndex = 7;
            this.trackAudioViewControl.ZeroBased = false;
            //
            // SyntMainForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 839, 417 );
            this.Controls.Add( this.buttonWrite );
            this.Controls.Add( this.buttonClose );
            this.Controls.Add( this.trackAudioViewControl );
            this.Controls.Add( this.groupBoxAudio );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SyntMainForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "SyntMainForm";
            this.Text = "Gestione Messaggi Vocali";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.SyntMain_FormClosing );
            this.groupBoxAudio.ResumeLayout( false );
            this.groupBoxAudio.PerformLayout();
            this.tabControlAudio.ResumeLayout( false );
            this.tabPageCreate.ResumeLayout( false );
            this.tabPageCreate.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.ttsVolume ) ).EndInit();
            this.tabPageRec.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        /// <summary>
        /// Forwarded to LngDownloadForm when the add-languages dialog is opened.
        /// </summary>
        public bool TestMode { get; set; }

        /// <summary>
        /// Trackbar position from 0 to 8; setting it also refreshes the percent label. Values
        /// outside that range are rejected by the TrackBar itself.
        /// </summary>
        public int TtsVolume
        {
            get
            {
                return ttsVolume.Value;
            }
            set
            {
                ttsVolume.Value = value;
                UpdateVolumeLabel();
            }
        }

        /// <summary>
        /// Read from the localization singleton on every access rather than cached.
        /// </summary>
        public GalleRex.Localization.StringManager StringManager
        {
            get
            {
                return BSLocalization.getInstance().StringManager;
            }
        }

        /// <summary>
        /// Keeps the percent label in step while the user drags the trackbar.
        /// </summary>
        private void ttsVolume_Scroll( object sender, EventArgs e )
        {
            UpdateVolumeLabel();
        }

        /// <summary>
        /// Preview and Create depend on a voice being selected, so each selection change
        /// re-evaluates them.
        /// </summary>
        private void cmbSyntLanguages_SelectedIndexChanged( object sender, EventArgs e )
        {
            UpdateButtonStatus();
        }

        /// <summary>
        /// Re-evaluates the Preview and Create buttons like the other text handlers.
        /// </summary>
        private void txtSyntTrackName_TextChanged( object sender, EventArgs e )
        {
            UpdateButtonStatus();
        }

        /// <summary>
        /// Empty text disables Preview and Create, so synthesis never runs on an empty message.
        /// </summary>
        private void txtSyntMessage_TextChanged( object sender, EventArgs e )
        {
            UpdateButtonStatus();
        }

        /// <summary>
        /// Gets a fresh file name from the driver and passes it to AddTrackFromFile, whose
        /// non-empty branch renders the synthesized speech into that file before the usual checks;
        /// any exception is shown as an error box.
        /// </summary>
        private void btnSyntCreate_Click( object sender, EventArgs e )
        {
            try
            {
                // Se ho creato istanziato lo stream creo il track audio.
                string name = _audioDriver.GetNewRecordingFileName();
                AddTrackFromFile( name );
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        /// <summary>
        /// Plays the synthesized message straight from memory without creating a track; the button
        /// stays disabled until playback stops so previews cannot overlap.
        /// </summary>
        private void btnSyntPreview_Click( object sender, EventArgs e )
        {
            try
            {
                // Start the preview
                btnSyntPreview.Enabled = false;
                // A failure in synthesis, conversion or device setup lands in the catch below,
                // which re-enables the button.
                WaveOut waveOutDevice = new WaveOut();
                waveOutDevice.Init( GetWaveProvider() );
                waveOutDevice.PlaybackStopped += new EventHandler<StoppedEventArgs>( waveOutDevice_PlaybackStopped );
                waveOutDevice.Play();
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
                btnSyntPreview.Enabled = true;
            }
        }

        /// <summary>
        /// Raised when the preview ends or stops, allowing another preview.
        /// </summary>
        private void waveOutDevice_PlaybackStopped( object sender, StoppedEventArgs e )
        {
            btnSyntPreview.Enabled = true;
        }

        /// <summary>
        /// Copies the voices already listed so the download form knows what is installed; the
        /// dialog is shown only when Init accepts the list.
        /// </summary>
        private void btnSyntAddLanguages_Click( object sender, EventArgs e )
        {
            List<VoiceComboBoxItem> list = new List<VoiceComboBoxItem>();
            foreach( VoiceComboBoxItem item in cmbSyntLanguages.Items )
            {
                list.Add( item );
            }

            LngDownloadForm ldform = new LngDownloadForm();
            ldform.TestMode = TestMode;
            if( ldform.Init( list ) )
            {
                ldform.ShowDialog();
            }
        }

        /// <summary>
        /// After a tab switch the timing label is refreshed with the length of the selected track's
        /// file, built as project folder plus track name plus ".wav".
        /// </summary>
        private void TabControl_TabChanged( object sender, TabControlEventArgs e )
        {
            // Non faccio nulla se sto registrando o ascoltando.
            if( !_recording && !_playing )
            {
                // Se non ho un progetto corrente mi taccio.
                if( _syntManager == null )
                    return;

                string file = Path.Combine( _syntManager.ProjectFolder,
                    trackAudioViewControl.SelectedTrackName() + @".wav" );

                // Aggiorno l'indicazione del tempo in relazione al track selezionato.
                labelTiming.Text = AudioRecDriver.GetTimeStr( AudioRecDriver.GetAudioTrackLength( file ) );
            }
        }

        /// <summary>
        /// Setting Cancel tells the track view to keep its entry when the user declined the
        /// deletion or it failed.
        /// </summary>
        private void TrackAudioControl_DeleteTrack( object sender, TrackEventArgs e )
        {
            bool result = DeleteTrack();
            if( !result )
                e.Cancel = true;
        }

        /// <summary>
        /// Copies the track's WAV file to a path the user picks, overwriting any file there;
        /// errors, such as a missing project or source file, are reported as a notice.
        /// </summary>
        private void TrackAudioControl_ExportTrack( object sender, TrackEventArgs e )
        {
            try
            {
                string audioTrackPath = Path.Combine( _syntManager.ProjectFolder, e.TrackName + @".wav" );

                // Salvataggio del file .wav
                if( ( saveAudioTrackDialog.ShowDialog() == DialogResult.OK ) &&
                    ( saveAudioTrackDialog.FileName != string.Empty ) )
                {
                    File.Copy( audioTrackPath, saveAudioTrackDialog.FileName, true );
                }
                // Cleared so the next export does not open with the previous name filled in.
                saveAudioTrackDialog.FileName = string.Empty;
            }
            catch( Exception ex )
            {
                ShowProjectNotice( ex.Message );
            }
        }

        /// <summary>
        /// Checks run in order: open project, remaining time, selected slot, editable slot, then
        /// confirmation to delete an existing track. Each failure shows a notice and stops before
        /// the device is touched.
        /// </summary>
        private void ButtonStartRecording_Click( object sender, EventArgs e )
        {
            if( !_recording && !_playing )
            {
                // Controlli sul progetto che dovrebbero essere inutili a questo punto!
                if( _syntManager == null )
                {
                    ShowProjectNotice( StringManager.GetString( @"SYNT_NoOpenedProject" ) );
                    return;
                }

                // Controllo su tempo di registrazione.
                if( _totalTracksLength >= _syntManager.MaxTotalTracksLength )
                {
                    ShowProjectNotice( StringManager.GetString( @"SYNT_MaxDimensionReached" ) + " (" + _syntManager.MaxTotalTracksLength + " s)" );
                    return;
                }

                // Controllo su track selezionato.
                if( trackAudioViewControl.IsTrackSelected() == false )
                {
                    ShowProjectNotice( StringManager.GetString( @"SYNT_NoTrackSelected" ) );
                    return;
                }

                // Controllo sulla possibilità di scrivere sul track selezionato.
                if( !trackAudioViewControl.IsSelectedTrackEditable() )
                {
                    ShowProjectNotice( StringManager.GetString( @"SYNT_TrackNotEditable" ) );
                    return;
                }

                // Se sto sovrascrivendo cancello il track attuale.
                if( !trackAudioViewControl.IsSelectedTrackEmpty() )
                {
                    bool result = DeleteTrack();
                    if( result == false )
                        return;

                }
                try
                {
                    // Recording is fixed at 8 kHz mono, the same format AddTrackFromFile requires
                    // for imported files. The track view is disabled so the selected slot cannot
                    // change before StopRecording names the file for it.
                    _audioDriver.AudioStartRec( AudioRecSampleRate.SAMPLERATE_8000HZ, AudioRecChannel.MONO );
                    trackAudioViewControl.Enabled = false;
                }
                catch
                {
                    // Stops the driver so a half-started capture is released before the no-device
                    // notice.
                    _audioDriver.AudioStopRec();
                    ShowProjectNotice( StringManager.GetString( @"SYNT_NoAudioDevice" ) );
                    return;
                }

                // The timer polls RecordingLength every 100 ms. _needSaving is set now because an
                // existing track may already have been deleted above.
                labelTiming.Text = RESET_TIMER;
                _recordingTimer.Start();
                _recording = true;
                _needSaving = true;
            }
        }

        /// <summary>
        /// StopRecording is also reached from the timer thread when the time limit is hit, which is
        /// why it marshals itself to the UI thread.
        /// </summary>
        private void ButtonStopRecording_Click( object sender, EventArgs e )
        {
            StopRecording();
        }

        /// <summary>
        /// An empty slot is rejected with the same no-track-selected text used when nothing is
        /// selected.
        /// </summary>
        private void ButtonStartPlay_Click( object sender, EventArgs e )
        {
            if( !_recording && !_playing )
            {
                // Controlli sul progetto che dovrebbero essere inutili a questo punto!
                if( _syntManager == null )
                {
                    ShowProjectNotice( StringManager.GetString( @"SYNT_NoOpenedProject" ) );
                    return;
                }

                // Controllo su track selezionato.
                if( trackAudioViewControl.IsTrackSelected() == false )
                {
                    ShowProjectNotice( StringManager.GetString( @"SYNT_NoTrackSelected" ) );
                    return;
                }

                // Controllo su track selezionato non vuoto
                if( trackAudioViewControl.IsSelectedTrackEmpty() )
                {
                    ShowProjectNotice( StringManager.GetString( @"SYNT_NoTrackSelected" ) );
                    return;
                }

                string fileName = Path.Combine( _syntManager.ProjectFolder,
                    trackAudioViewControl.SelectedTrackName() + @".wav" );

                try
                {
                    // The driver stops playback on failure so the device is left idle before the
                    // notice is shown.
                    _audioDriver.AudioStartPlay( fileName );
                    labelTiming.Text = RESET_TIMER;
                    _playingTimer.Start();
                    _playing = true;
                    trackAudioViewControl.Enabled = false;
                }
                catch
                {
                    _audioDriver.AudioStopPlay();
                    ShowProjectNotice( StringManager.GetString( @"SYNT_NoAudioDevice" ) );
                }
            }
        }

        /// <summary>
        /// Manual stop; the end of playback on its own is handled by
        /// AudioDriver_PlayBackStoppedEvent.
        /// </summary>
        private void ButtonStopPlay_Click( object sender, EventArgs e )
        {
            if( _playing )
            {
                trackAudioViewControl.Enabled = true;
                _audioDriver.AudioStopPlay();
                _playingTimer.Stop();
                _playing = false;
            }
        }


        /// <summary>
        /// A non-empty e.Msg shows e.Text in the message label and the length of the slot's WAV
        /// file in the timing label; otherwise both labels are cleared.
        /// </summary>
        private void TrackAudioControl_AfterSelect( object sender, TrackEventArgs e )
        {
            if( _syntManager == null )
                return;

            if( e.Msg != string.Empty )
            {
                SetMessageDisplay( e.Text );

                string audioTrackPath = Path.Combine( _syntManager.ProjectFolder, e.TrackName + @".wav" );
                labelTiming.Text = AudioRecDriver.GetTimeStr( AudioRecDriver.GetAudioTrackLength( audioTrackPath ) );
            }
            else
            {
                SetMessageDisplay( string.Empty );
                labelTiming.Text = RESET_TIMER;
            }
        }

        /// <summary>
        /// Unsaved changes are handled first; if the user cancels that prompt, no dialog opens and
        /// the current project stays.
        /// </summary>
        private void ButtonNewSynt_Click( object sender, EventArgs e )
        {
            // Se non posso eliminare il progetto attuale.. mi taccio.
            if( !CheckUserForSaving() )
                return;

            SaveFileDialog newSyntDialog = new SaveFileDialog();
            newSyntDialog.Filter = @"File Synt (*.synt)|*.synt";
            newSyntDialog.AddExtension = true;
            newSyntDialog.OverwritePrompt = true;
            newSyntDialog.CreatePrompt = false;

            if( newSyntDialog.ShowDialog() == DialogResult.OK )
            {
                // Libero tutte le risorse.
                CleanProject();

                try
                {
                    // An existing project file at the chosen path is removed so CreateProject
                    // starts from nothing; a failed delete is ignored and creation is still
                    // attempted.
                    if( File.Exists( newSyntDialog.FileName ) )
                        File.Delete( newSyntDialog.FileName );
                }
                catch
                {
                    /*ignore*/
                }

                try
                {
                    // A null track list tells SetProject the project has no tracks yet.
                    _syntManager = SyntProjectManager.CreateProject( _projectType, newSyntDialog.FileName );
                    _syntManager.LanguageID = StringManager.LanguageID;
                    SetProject( _syntManager.ProjectFolder, null );
                    // A freshly created project counts as unsaved, so closing or replacing it
                    // prompts first.
                    _needSaving = true;
                }
                catch
                {
                    ShowProjectNotice( StringManager.GetString( @"SYNT_CorruptedFile" ) );
                }
            }
        }

        /// <summary>
        /// The save result is not used here; SaveProject reports its own failure.
        /// </summary>
        private void ButtonSaveSynt_Click( object sender, EventArgs e )
        {
            SaveProject();
        }

        /// <summary>
        /// Saves the current project under a new name, then reopens it from the new file so the
        /// manager and track view point at the copy.
        /// </summary>
        private void ButtonSaveAsSynt_Click( object sender, EventArgs e )
        {
            try
            {
                if( _syntManager == null )
                {
                    ShowProjectNotice( StringManager.GetString( @"SYNT_NoOpenedProject" ) );
                    return;
                }

                if( saveProjectFileDialog.ShowDialog() != DialogResult.OK )
                    return;

                // CleanProject and the reopen run only when the copy was written; a failed save
                // leaves the current project open.
                if( ( saveProjectFileDialog.FileName != string.Empty ) &&
                    SaveProjectAs( saveProjectFileDialog.FileName ) )
                {
                    // Libero tutte le risorse.
                    CleanProject();

                    // Creo il nuovo link al progetto.
                    _syntManager = SyntProjectManager.CreateProject( _projectType, saveProjectFileDialog.FileName );
                    _syntManager.LanguageID = StringManager.LanguageID;

                    // Prelevo la lista dei track
                    string[] listTrack = _syntManager.GetTrackListFromInfoFile();
                    // A null list means the info file of the new copy could not be read, and the
                    // form is left with no tracks shown.
                    if( listTrack == null )
                    {
                        ShowProjectNotice( StringManager.GetString( @"SYNT_CorruptedFile" ) );
                        return;
                    }

                    // Imposto il progetto.
                    SetProject( _syntManager.ProjectFolder, listTrack );
                }
                // Cleared so the dialog does not suggest the previous name next time.
                saveProjectFileDialog.FileName = string.Empty;
            }
            catch( Exception ex )
            {
                ShowProjectNotice( ex.Message );
            }
        }

        /// <summary>
        /// The empty name makes AddTrackFromFile ask the user for a WAV file.
        /// </summary>
        private void ButtonAddTrackSynt_Click( object sender, EventArgs e )
        {
            AddTrackFromFile();
        }

        /// <summary>
        /// Import mode: the file name comes from the open dialog.
        /// </summary>
        private void AddTrackFromFile()
        {
            AddTrackFromFile( string.Empty );
        }

        /// <summary>
        /// With an empty name, the user picks a WAV file to import; otherwise the synthesized text
        /// is written to that name first. Both paths then pass the same gate as recording, and the
        /// checks after the file is chosen, in order, are: duplicate name, name length, 8 kHz mono
        /// format, and remaining time.
        /// </summary>
        private void AddTrackFromFile( string fileName )
        {
            if( _syntManager == null )
            {
                ShowProjectNotice( StringManager.GetString( @"SYNT_NoOpenedProject" ) );
                return;
            }

            // Controllo sulla dimensione totale del progetto.
            if( _totalTracksLength >= _syntManager.MaxTotalTracksLength )
            {
                ShowProjectNotice( StringManager.GetString( @"SYNT_MaxDimensionReached" ) + " (" + _syntManager.MaxTotalTracksLength + " s)" );
                return;
            }

            // Controllo se è stato selezionato un track
            if( trackAudioViewControl.IsTrackSelected() == false )
            {
                ShowProjectNotice( StringManager.GetString( @"SYNT_ValidTrackToBeSelected" ) );
                return;
            }

            // Controllo sulla possibilità di scrivere sul track selezionato.
            if( !trackAudioViewControl.IsSelectedTrackEditable() )
            {
                ShowProjectNotice( StringManager.GetString( @"SYNT_TrackNotEditable" ) );
                return;
            }

            // Se sto sovrascrivendo cancello il track attuale.
            if( !trackAudioViewControl.IsSelectedTrackEmpty() )
            {
                bool result = DeleteTrack();
                if( result == false )
                    return;
            }

            // If the dialog is cancelled, fileName stays empty and nothing is added; a track
            // removed above for overwriting stays removed.
            if( string.IsNullOrEmpty( fileName ) )
            {
                DialogResult res = openAudioTrackDialog.ShowDialog();
                if( res == DialogResult.OK )
                    fileName = openAudioTrackDialog.FileName;
            }
            else
            {
                // Credo un suo di file da cui andare a leggere
                WaveFileWriter.CreateWaveFile( fileName, GetWaveProvider() );

                // Writes the converted speech as a WAV file, then lets the user name it through
                // FileNameForm.
                if( _syntManager != null )
                {
                    FileNameForm fnForm = new FileNameForm( 
                        trackAudioViewControl.SelectedMsgName(),
                        fileName, 
                        _syntManager.ProjectFolder, 
                        true );

                    fnForm.ShowDialog( this );

                    // The rest of the method reads the path named by FileRenamed in the directory
                    // of the generated file, keeping its extension.
                    fileName = Path.Combine( Path.GetDirectoryName( fileName ),
                        fnForm.FileRenamed + Path.GetExtension( fileName ) );
                }
            }

            // Checks and copy run only when a file was chosen or generated.
            if( !string.IsNullOrEmpty( fileName ) )
            {
                // Prelevo il nome del file.
                if( trackAudioViewControl.IsTrackNameAlreadyPresent( fileName ) )
                {
                    // The name is tested against the tracks already in the project, so two slots
                    // never share a file.
                    ShowProjectNotice( StringManager.GetString( @"SYNT_FileNameAlreadyPresent" ) );
                    return;
                }

                // The track name is the file name without extension. Example: "Alarm01.wav"
                // becomes "Alarm01", 7 characters, which passes the 32-character limit below.
                string trackName = Path.GetFileNameWithoutExtension( fileName );
                // Names longer than 32 characters are refused before any copy takes place.
                if( trackName.Length > 32 )
                {
                    ShowProjectNotice( StringManager.GetString( @"SYNT_FileNameTooLong" ) );
                    return;
                }
                // Provo a decodificare il file per capire se è nel formato valido.
                if( !AudioRecDriver.CheckAudioTrackFormat( fileName, AudioRecSampleRate.SAMPLERATE_8000HZ, AudioRecChannel.MONO ) )
                {
                    // Any file that is not 8 kHz mono is refused here.
                    ShowProjectNotice( StringManager.GetString( @"SYNT_UncompatibleFile" ) );
                    return;
                }

                // Controllo se è al posto giusto.
                if( ( _totalTracksLength + AudioRecDriver.GetAudioTrackLength( fileName ) ) > _syntManager.MaxTotalTracksLength )
                {
                    // The new file must fit in what is left. Example: limit 120 s and 100 s used:
                    // a 25 s file gives 125 > 120 and is refused, while a 20 s file gives exactly
                    // 120 and is accepted, because this test is strict.
                    ShowProjectNotice( StringManager.GetString( @"SYNT_AudioTrackTooLong" ) );
                    return;
                }

                // Se son qui vuol dire che posso eseguire la conversione.
                File.Copy( fileName, Path.Combine( _syntManager.ProjectFolder, Path.GetFileName( fileName ) ), true );

                // Modifico il TrackView
                trackAudioViewControl.SetTrackName( trackAudioViewControl.SelectedMsgName(), trackName );
                // The total is recounted from the files on disk rather than incremented, so it
                // always matches the folder contents.
                _totalTracksLength = GetProjectTotalAudioLength();
                SetAvaibleSpaceLabel( _totalTracksLength );
                _needSaving = true;
            }
        }

        /// <summary>
        /// Same save prompt as New; cancelling it leaves the current project open.
        /// </summary>
        private void ButtonOpenSynt_Click( object sender, EventArgs e )
        {
            // Se non posso eliminare il progetto attuale.. mi taccio.
            if( !CheckUserForSaving() )
                return;

            DialogResult res = openFileSintDialog.ShowDialog();
            if( res == DialogResult.OK )
            {
                // CleanProject runs before the new manager is created, so any failure below leaves
                // no project open instead of a half-loaded one.
                try
                {
                    // Libero le risorse.
                    CleanProject();

                    // Genero un nuovo link al progetto.
                    _syntManager = SyntProjectManager.CreateProject( _projectType, openFileSintDialog.FileName );
                    _syntManager.LanguageID = StringManager.LanguageID;

                    // Prelevo la lista dei track.
                    string[] listTrack = _syntManager.GetTrackListFromInfoFile();
                    // A null list means the project's info file could not be read; the manager is
                    // kept but no tracks are shown.
                    if( listTrack == null )
                    {
                        ShowProjectNotice( StringManager.GetString( @"SYNT_CorruptedFile" ) );
                        return;
                    }

                    // Imposto il progetto.
                    SetProject( _syntManager.ProjectFolder, listTrack );
                }
                catch
                {
                    ShowProjectNotice( StringManager.GetString( @"SYNT_CorruptedFile" ) );
                }
            }
        }

        /// <summary>
        /// Closing goes through SyntMain_FormClosing, so unsaved changes are still prompted for.
        /// </summary>
        private void buttonClose_Click( object sender, EventArgs e )
        {
            Close();
        }

        /// <summary>
        /// Closing is cancelled when the user chooses Cancel or when the save they asked for fails.
        /// </summary>
        private void SyntMain_FormClosing( object sender, FormClosingEventArgs e )
        {
            if( !CheckUserForSaving() )
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Order matters: handler check, optional save that the user must approve, project check,
        /// then exactly one .mem file in the project folder.
        /// </summary>
        private void buttonWrite_Click( object sender, EventArgs e )
        {
            if( WriteSyntRequest == null )
            {
                ShowProjectNotice( StringManager.GetString( @"GNR_NotSupported" ) );
                return;
            }

            // Se ho da salvare il progetto me lo chiede.
            if( _needSaving )
            {
                if( MessageBox.Show( StringManager.GetString( @"SYNT_WriteAlert" ), Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) != DialogResult.Yes )
                {
                    return;
                }
                SaveProject();
            }

            // Checked after the save prompt; with no project, SaveProject only shows a notice and
            // returns.
            if( _syntManager == null )
            {
                ShowProjectNotice( StringManager.GetString( @"SYNT_NoOpenedProject" ) );
                return;
            }

            // Example: zero or two .mem files in the folder are both reported as a corrupted
            // project and nothing is sent.
            string[] fileMem = Directory.GetFiles( _syntManager.ProjectFolder, "*.mem" );

            if( fileMem.Length != 1 )
            {
                ShowProjectNotice( StringManager.GetString( @"SYNT_CorruptedFile" ) );
                return;
            }

            if( ( MessageBox.Show( StringManager.GetString( @"SYNT_WritingLongTime" ), Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) ) == DialogResult.Yes )
            {
                // The request is raised only after the user accepts the long-write warning.
                WriteSyntRequest( this, fileMem[ 0 ] );
            }
        }

        /// <summary>
        /// Casts the sender to AudioRecDriver, so this handler must only be attached to the
        /// driver's event; the peak is shown against the 32767 full scale.
        /// </summary>
        private void AudioDriver_BufferSampleEvent( object sender, EventArgs e )
        {
            // Aggiorno il grafico del volume in ingresso.
            audioIndicator.Amplitude = ( ( AudioRecDriver )sender ).CurrentMaxSample;
        }

        /// <summary>
        /// Playback ended on its own or was stopped; recording and playback become possible again.
        /// </summary>
        private void AudioDriver_PlayBackStoppedEvent( object sender, EventArgs e )
        {
            // Aggiorno la UI
            _playing = false;
            trackAudioViewControl.Enabled = true;
        }

        /// <summary>
        /// Each tick shows the recorded seconds and stops recording once the total would reach the
        /// limit. Example: limit 120 s with 100 s used stops recording when RecordingLength reaches
        /// 20.
        /// </summary>
        private void RecordingTimer_ElapsedEventHandler( object sender, System.Timers.ElapsedEventArgs e )
        {
            SetRecordingTimerIndicator( _audioDriver.RecordingLength );

            // Se sto superando la dimensione massima ..
            if( _recording &&
                ( _totalTracksLength + _audioDriver.RecordingLength >= _syntManager.MaxTotalTracksLength ) )
            {
                // Called on the timer thread; StopRecording reinvokes itself on the UI thread.
                StopRecording();
            }
        }

        /// <summary>
        /// Shared by the recording and playback counters to re-enter themselves on the UI thread.
        /// </summary>
        private delegate void SetTimerIndicatorDelegate( int timeSeconds );

        /// <summary>
        /// When called from the timer thread, the method reinvokes itself through Invoke and
        /// returns, so the label code below always runs on the UI thread.
        /// </summary>
        private void SetRecordingTimerIndicator( int timeSeconds )
        {
            if( this.labelTiming.InvokeRequired )
            {
                SetTimerIndicatorDelegate d = new SetTimerIndicatorDelegate( SetRecordingTimerIndicator );
                this.labelTiming.Invoke( d, new object[] { timeSeconds } );
                return;
            }

            this.labelTiming.Text = AudioRecDriver.GetTimeStr( timeSeconds );
            // The free-space label counts the seconds being recorded. Example: 30 s used plus 12 s
            // recorded with a 120 s limit shows ceil(78 / 120 * 100) = 65%.
            SetAvaibleSpaceLabel( _totalTracksLength + timeSeconds );
        }

        /// <summary>
        /// While the driver still reports zero, the label keeps its reset text.
        /// </summary>
        private void PlayingTimer_ElapsedEventHandler( object sender, System.Timers.ElapsedEventArgs e )
        {
            if( _audioDriver.PlayingLength == 0 )
                return;

            SetPlayingTimerIndicator( _audioDriver.PlayingLength );
        }

        private void SetPlayingTimerIndicator( int timeSeconds )
        {
            if( this.labelTiming.InvokeRequired )
            {
                SetTimerIndicatorDelegate d = new SetTimerIndicatorDelegate( SetPlayingTimerIndicator );
                this.labelTiming.Invoke( d, new object[] { timeSeconds } );
                return;
            }
            this.labelTiming.Text = AudioRecDriver.GetTimeStr( timeSeconds );
        }

        /// <summary>
        /// Copies the slider value to the driver's Volume property.
        /// </summary>
        private void VolumeSlider_VolumeChanged( object sender, EventArgs e )
        {
            _audioDriver.Volume = volumeSlider.Volume;
        }

        /// <summary>
        /// Elimina il track audio selezionato.
        /// </summary>
        /// <returns>Retruns true if the selected track has been deleted, false otherwise.</returns>
        private bool DeleteTrack()
        {
            // Asks for confirmation showing the track name, deletes its WAV file and clears the
            // slot name. Returns false when the user answers No or anything throws; callers use
            // false to abandon an overwrite or to keep the track in the view.
            try
            {
                string audioTrackName = trackAudioViewControl.SelectedTrackName();
                string msg = trackAudioViewControl.SelectedMsgName();
                if( MessageBox.Show( StringManager.GetString( @"SYNT_DeleteAlert", audioTrackName ),
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) != DialogResult.Yes )
                {
                    return false;
                }

                // Il riferimento è da eliminare.
                string fileName = Path.Combine( _syntManager.ProjectFolder, audioTrackName + @".wav" );
                // The file is removed before the slot is cleared, so a failed delete leaves the
                // slot name unchanged.
                File.Delete( fileName );
                trackAudioViewControl.SetTrackName( msg, string.Empty );

                // Aggiorno la UI
                labelTiming.Text = RESET_TIMER;
                SetMessageDisplay( msg );
                _totalTracksLength = GetProjectTotalAudioLength();
                SetAvaibleSpaceLabel( _totalTracksLength );

                _needSaving = true;
            }
            catch( Exception ex )
            {
                ShowProjectNotice( ex.Message );
                return false;
            }
            return true;
        }

        /// <summary>
        /// Synthesizes the message with the selected voice into an in-memory WAV, converts it to
        /// 8000 Hz mono and wraps it with a gain. Callers enable this path only when a voice is
        /// selected and the text is not empty.
        /// </summary>
        private NAudio.Wave.VolumeWaveProvider16 GetWaveProvider()
        {
            // The synthesizer writes a complete WAV stream here, header included.
            MemoryStream ms = new MemoryStream();

            // Create an instance of SpeechSynthesizer.  
            Microsoft.Speech.Synthesis.SpeechSynthesizer synth = new Microsoft.Speech.Synthesis.SpeechSynthesizer();

            // Configure the audio output.   
            synth.SelectVoice( ( ( VoiceComboBoxItem )cmbSyntLanguages.SelectedItem ).Voice.VoiceInfo.Name );
            // The voice is selected by the name of the item chosen in the voice list.
            synth.SetOutputToWaveStream( ms );

            // Speak a string.
            synth.Speak( txtSyntMessage.Text );
            synth.Dispose();

            // After Speak the stream sits at its end; a new stream over the same bytes starts at
            // position zero so WaveFileReader can read the header.
            ms = new MemoryStream( ms.ToArray() );

            // Conversion: create a compatible formatstream.
            WaveFormatConversionStream wavFormatConv = new WaveFormatConversionStream( new WaveFormat( 8000, 1 ), new WaveFileReader( ms ) );

            // The returned provider wraps the conversion stream, so the audio is read only when
            // the caller plays or writes it.
            VolumeWaveProvider16 provider = new VolumeWaveProvider16( wavFormatConv );
            // Gain is trackbar value * 0.25 * 1.5. Example: the default 4 gives 1.5; 8 gives 3.0;
            // 0 gives silence.
            provider.Volume = 0.25f * ttsVolume.Value;
            provider.Volume *= 1.5f;

            return provider;
        }

        /// <summary>
        /// Shows 25% per trackbar step, so 4 shows 100% and 8 shows 200%; the gain actually applied
        /// in GetWaveProvider is 1.5 times this figure.
        /// </summary>
        private void UpdateVolumeLabel()
        {
            var vol = 25 * ttsVolume.Value;
            lblSyntVolume.Text = StringManager.GetString( @"lblSyntVolume", vol );
        }

        /// <summary>
        /// Update the Enabled status of all the buttons.
        /// </summary>
        private void UpdateButtonStatus()
        {
            // Preview and Create are enabled together, and only when a voice is selected and the
            // message text is not empty.
            btnSyntPreview.Enabled =
                (cmbSyntLanguages.SelectedItem != null) &&
                (!string.IsNullOrEmpty( txtSyntMessage.Text ));

            btnSyntCreate.Enabled = btnSyntPreview.Enabled;

        }

        /// <summary>
        /// Reads the whole file with one Read call into a buffer sized to the file length, then
        /// closes the stream.
        /// </summary>
        private static Byte[] loadFile( string filename )
        {
            // Returns file contents as byte array.
            FileStream fs = new FileStream( filename, FileMode.Open );
            Byte[] buffer = new Byte[fs.Length];
            fs.Read( buffer, 0, buffer.Length );
            fs.Close();
            return buffer;
        }

        /// <summary>
        /// Fills the voice list without duplicate display names and chooses the starting voice: the
        /// first one matching the UI language, otherwise the first English one, otherwise the first
        /// listed.
        /// </summary>
        private void InitLanguageComboBox()
        {
            cmbSyntLanguages.Items.Clear();

            // Get the list of installed voices.
            System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.Speech.Synthesis.InstalledVoice> installedVoices = null;
            // Only the synthesizer creation and voice query are guarded; if they throw, the list
            // stays empty and disabled, and Preview and Create stay off.
            try
            {
                Microsoft.Speech.Synthesis.SpeechSynthesizer oSS = new Microsoft.Speech.Synthesis.SpeechSynthesizer();
                installedVoices = oSS.GetInstalledVoices();
            }
            catch
            {
                cmbSyntLanguages.Enabled = false;
                return;
            }
            cmbSyntLanguages.Enabled = true;

            // found locks in a voice matching the UI language; foundEn only keeps a later English
            // voice from replacing an earlier one. Example: voices en-US, it-IT, en-GB with UI
            // language "it" select en-US first, then it-IT, and en-GB is ignored.
            bool found = false;
            bool foundEn = false;

            // Add only the voice supported from the combo box.
            foreach( Microsoft.Speech.Synthesis.InstalledVoice sv in installedVoices )
            {
                // Items are compared by their display text, so two installed voices with the same
                // text appear once.
                VoiceComboBoxItem voiceItem = new VoiceComboBoxItem( sv );

                bool present = false;
                foreach( VoiceComboBoxItem foo in cmbSyntLanguages.Items )
                {
                    if( foo.ToString().Equals( voiceItem.ToString() ) )
                    {
                        present = true;
                        break;
                    }
                }
                if( present == false )
                {
                    cmbSyntLanguages.Items.Add( voiceItem );

                    // Once a UI-language match is found, no later voice changes the selection.
                    if( found == false )
                    {
                        // Seleziona la lingua in funzione della UI
                        if( sv.VoiceInfo.Culture.TwoLetterISOLanguageName.ToLower().Equals( StringManager.CurrentLanguage.ID.ToLower() ) )
                        {
                            found = true;
                            cmbSyntLanguages.SelectedItem = voiceItem;
                        }
                        else if( !foundEn && sv.VoiceInfo.Culture.TwoLetterISOLanguageName.ToLower().Equals( @"en" ) )
                        {
                            foundEn = true;
                            cmbSyntLanguages.SelectedItem = voiceItem;
                        }
                    }
                }
            }
            // Fallback when no voice matched the UI language or English.
            if( ( cmbSyntLanguages.SelectedItem == null ) && ( cmbSyntLanguages.Items.Count > 0 ) )
            {
                cmbSyntLanguages.SelectedItem = ( VoiceComboBoxItem )cmbSyntLanguages.Items[ 0 ];
            }
        }

        /// <summary>
        /// Returns true when the caller may go on and drop the current project: nothing unsaved,
        /// No, or Yes followed by a successful save. Returns false on Cancel or a failed save.
        /// </summary>
        private bool CheckUserForSaving()
        {
            // Se non sono stati effettuati aggiornamenti.. mi taccio.
            if( !_needSaving )
                return true;

            // With no project open, pending changes cannot be saved, so the method lets the caller
            // go on.
            if( _syntManager != null )
            {
                // Se il progetto corrente ha subto modifiche chiedo se vuole salvarle.
                System.Windows.Forms.DialogResult dr = MessageBox.Show( StringManager.GetString( @"SYNT_SaveProjectQuestion" ),
                    "",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question );

                // Cancel keeps the current project and aborts the caller's action.
                if( dr == DialogResult.Cancel )
                    return false;

                if( dr == DialogResult.No )
                {
                    return true;
                }
                else
                {
                    if( !SaveProject() )
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Requires _syntManager to be set already. A null trackList is passed for a new project,
        /// and the track view then starts without tracks.
        /// </summary>
        private void SetProject( string projectPath, string[] trackList )
        {
            // Se il progetto non esiste mi fermo.
            if( !Directory.Exists( projectPath ) )
            {
                ShowProjectNotice( StringManager.GetString( @"SYNT_NotValidDirectory" ) );
                return;
            }

            // Aggiorno la TrackView.
            trackAudioViewControl.ZeroBased = false;
            // The slot count comes from the project manager.
            trackAudioViewControl.SetProject(
                _syntManager.ProjectName,
                _syntManager.MaxTrackNumber,
                trackList
            );

            // The total and the free-space label are refreshed from the files on disk for the
            // loaded project.
            _totalTracksLength = GetProjectTotalAudioLength();
            SetAvaibleSpaceLabel( _totalTracksLength );
        }

        /// <summary>
        /// Empty notices are skipped, so callers can pass a lookup result without checking it; the
        /// caption is a fixed English text.
        /// </summary>
        private static void ShowProjectNotice( string notice )
        {
            if( notice != string.Empty )
            {
                MessageBox.Show( notice, "Impossible to execute",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
        }

        /// <summary>
        /// Returns true when no project is open so callers such as CheckUserForSaving can continue;
        /// false only when the manager's save fails.
        /// </summary>
        private bool SaveProject()
        {
            if( _syntManager == null )
            {
                ShowProjectNotice( StringManager.GetString( @"SYNT_NoOpenedProject" ) );
                return true;
            }

            // The form is disabled and titled with the wait marker during the save; both exit
            // paths restore it.
            WaitAction( true );

            string[] trackList = trackAudioViewControl.GetTrackList();
            if( !_syntManager.SaveProject( trackList ) )
            {
                ShowProjectNotice( StringManager.GetString( @"SYNT_ImpossibleToSave" ) );
                WaitAction( false );
                return false;
            }
            _needSaving = false;
            WaitAction( false );

            return true;
        }

        /// <summary>
        /// Same contract as SaveProject, but the manager writes the project under projectName.
        /// </summary>
        private bool SaveProjectAs( string projectName )
        {
            if( _syntManager == null )
            {
                ShowProjectNotice( StringManager.GetString( @"SYNT_NoOpenedProject" ) );
                return true;
            }

            WaitAction( true );

            string[] trackList = trackAudioViewControl.GetTrackList();
            if( !_syntManager.SaveProjectAs( projectName, trackList ) )
            {
                ShowProjectNotice( StringManager.GetString( @"SYNT_ImpossibleToSave" ) );
                WaitAction( false );
                return false;
            }
            _needSaving = false;
            WaitAction( false );

            return true;
        }

        /// <summary>
        /// Disabling the whole form blocks all input while a save runs; passing false restores the
        /// title and re-enables it.
        /// </summary>
        private void WaitAction( bool enable )
        {
            if( enable )
                this.Text = _formTitle + @" -- [ " + StringManager.GetString( @"SYNT_Wait" ) + @" ] --";
            else
                this.Text = _formTitle;

            this.Enabled = !enable;
        }

        /// <summary>
        /// Resets the UI and the state fields only; no project files are touched.
        /// </summary>
        private void CleanProject()
        {
            trackAudioViewControl.Clean();
            labelMsgSelected.Text = string.Empty;
            labelTiming.Text = RESET_TIMER;
            labelAvaiblePercent.Text = @"--";
            _needSaving = false;
            _syntManager = null;
        }

        /// <summary>
        /// Shows text in the fixed-width message label, cutting it until its measured width fits.
        /// Example: text measured at 300 px in a 236 px label loses two characters per pass,
        /// re-measured each time. Empty text measures 0 and is shown unchanged.
        /// </summary>
        private void SetMessageDisplay( string text )
        {
            // Measurement uses the form's Graphics with the label's font, so it follows the font
            // actually drawn.
            Graphics g = this.CreateGraphics();
            int textWidth;
            SizeF s = g.MeasureString( text, labelMsgSelected.Font );
            textWidth = (int)s.Width;

            // Stampo di nuovo il text per verificark.
            labelMsgSelected.Text = text;
            // Each pass cuts from the original text to the current length minus two, so the shown
            // text is always a prefix of the original.
            while( labelMsgSelected.Width < textWidth )
            {
                labelMsgSelected.Text = text.Substring( 0, labelMsgSelected.Text.Length - 2 );
                textWidth = ( int )g.MeasureString( labelMsgSelected.Text, labelMsgSelected.Font ).Width;
            }
            g.Dispose();
        }

        /// <summary>
        /// Restituisce la lunghezza totale in secondi di tutti i file audio presenti nel progetto.
        /// </summary>
        private int GetProjectTotalAudioLength()
        {
            // Builds the full path of each slot's WAV file and sums their lengths through the
            // driver; requires an open project.
            string[] trackList = trackAudioViewControl.GetTrackList();
            string[] trackPathList = new string[ trackList.Length ];
            for( int i = 0; i < trackList.Length; ++i )
            {
                // Empty slots get an empty string rather than a path, and the list keeps one entry
                // per slot.
                if( string.IsNullOrEmpty( trackList[ i ] ) == true )
                {
                    trackPathList[ i ] = string.Empty;
                }
                else
                {
                    trackPathList[ i ] = Path.Combine( _syntManager.ProjectFolder, trackList[ i ] + ".wav" );
                }
            }
            // The result is in seconds, the same unit as MaxTotalTracksLength.
            return AudioRecDriver.GetTotalAudioTracksLength( trackPathList );
        }

        /// <summary>
        /// Lets StopRecording reinvoke itself on the UI thread.
        /// </summary>
        private delegate void StopRecordingDelegate();

        /// <summary>
        /// May be called both by the stop button and from the timer thread when the limit is
        /// reached.
        /// </summary>
        private void StopRecording()
        {
            // Appoggiamo l'invocazione del metodo sulla finestra principale in quanto tocca la GUI.
            if( this.trackAudioViewControl.InvokeRequired )
            {
                StopRecordingDelegate sr = new StopRecordingDelegate( StopRecording );
                this.trackAudioViewControl.Invoke( sr );
                return;
            }

            // The flag is cleared first, so a second call from the other source finds _recording
            // false and does nothing.
            if( _recording )
            {
                // Ferma il timer di registrazione.
                _recording = false;
                _recordingTimer.Stop();

                trackAudioViewControl.Enabled = true;
                // The final length is shown before the driver is stopped.
                SetRecordingTimerIndicator( _audioDriver.RecordingLength );

                try
                {
                    // Interrompe la registrazione e prelava il nome del file registrato.
                    string tmpFileName = _audioDriver.AudioStopRec();
                    // Resets the meter, since no more buffer events arrive once recording has
                    // stopped.
                    audioIndicator.Amplitude = 0;

                    // Lets the user name the recorded file into the project folder for the
                    // selected slot; SetTrackName's return value then fills the message label.
                    FileNameForm fnForm = new FileNameForm(
                        trackAudioViewControl.SelectedMsgName(),
                        tmpFileName,
                        _syntManager.ProjectFolder );

                    // Faccio selezionare il nome al file.
                    fnForm.ShowDialog( this );
                    SetMessageDisplay( trackAudioViewControl.SetTrackName(
                        trackAudioViewControl.SelectedMsgName(),
                        fnForm.FileRenamed ) );

                    // Aggiorno la dimensione corrente libera su disco.
                    _totalTracksLength = GetProjectTotalAudioLength();
                    SetAvaibleSpaceLabel( _totalTracksLength );
                }
                catch( Exception ex )
                {
                    ShowProjectNotice( ex.Message );
                }
            }
        }

        /// <summary>
        /// Shows the unused share of the time limit, rounded up. Requires an open project, because
        /// it reads MaxTotalTracksLength.
        /// </summary>
        private void SetAvaibleSpaceLabel( int totalTracks )
        {
            // Example with a 120 s limit: 0 s used shows 100%; 1 s gives ceil(99.17) = 100, which
            // the check below turns into 99 so the label never claims full space once audio
            // exists; 120 s shows 0%.
            double percentage = Math.Ceiling( ( double )( ( _syntManager.MaxTotalTracksLength - totalTracks ) * 1.0 / _syntManager.MaxTotalTracksLength * 100.0 ) );

            // In teoria non viene mai mostrata - per via dei limiti di dimesione.
            if( ( percentage == 100.0 ) && ( totalTracks > 0 ) )
                percentage = 99;

            labelAvaiblePercent.Text = percentage.ToString() + @"%";
        }
    }
}
