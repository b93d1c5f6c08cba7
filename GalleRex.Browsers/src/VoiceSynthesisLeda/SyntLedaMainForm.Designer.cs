namespace GalleRex.Browsers.VoiceSynthesisLeda
{
	partial class SyntLedaMainForm
	{
		/// <summary>
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		/// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Codice generato da Progettazione Windows Form

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyntLedaMainForm));
			  this.tabSyntLedaProject = new System.Windows.Forms.TabControl();
			  this.tabPage1 = new System.Windows.Forms.TabPage();
			  this.trackAudioViewControl = new GalleRex.Browsers.VoiceSynthesis.TrackViewControl();
			  this.tabPage2 = new System.Windows.Forms.TabPage();
			  this.voiceMacroEditor = new GalleRex.Browsers.VoiceSynthesisLeda.VMTableEditor();
			  this.buttonWrite = new System.Windows.Forms.Button();
			  this.buttonClose = new System.Windows.Forms.Button();
			  this.groupBoxAudio = new System.Windows.Forms.GroupBox();
			  this.labelVolume = new System.Windows.Forms.Label();
			  this.labelTiming = new System.Windows.Forms.Label();
			  this.volumeSlider = new NAudio.Gui.VolumeSlider();
			  this.audioButtonPlay = new GalleRex.Browsers.VoiceSynthesis.AudioButton();
			  this.labelMsgSelected = new System.Windows.Forms.Label();
			  this.audioButtonStopPlay = new GalleRex.Browsers.VoiceSynthesis.AudioButton();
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
			  this.audioIndicator = new GalleRex.Browsers.VoiceSynthesis.AudioIndicator();
			  this.audioButtonRec = new GalleRex.Browsers.VoiceSynthesis.AudioButton();
			  this.audioButtonStopRec = new GalleRex.Browsers.VoiceSynthesis.AudioButton();
			  this.folderBrowserDialogNewProject = new System.Windows.Forms.FolderBrowserDialog();
			  this.openFileSintDialog = new System.Windows.Forms.OpenFileDialog();
			  this.openAudioTrackDialog = new System.Windows.Forms.OpenFileDialog();
			  this.saveAudioTrackDialog = new System.Windows.Forms.SaveFileDialog();
			  this.saveProjectFileDialog = new System.Windows.Forms.SaveFileDialog();
			  this.lblSirenAddress = new System.Windows.Forms.Label();
			  this.cmbSirenAddress = new GalleRex.Localization.Controls.ExtendedComboBox();
			  this.buttonSaveAs = new System.Windows.Forms.Button();
			  this.buttonNew = new System.Windows.Forms.Button();
			  this.buttonOpen = new System.Windows.Forms.Button();
			  this.buttonSave = new System.Windows.Forms.Button();
			  this.tabSyntLedaProject.SuspendLayout();
			  this.tabPage1.SuspendLayout();
			  this.tabPage2.SuspendLayout();
			  this.groupBoxAudio.SuspendLayout();
			  this.tabControlAudio.SuspendLayout();
			  this.tabPageCreate.SuspendLayout();
			  ((System.ComponentModel.ISupportInitialize)(this.ttsVolume)).BeginInit();
			  this.tabPageRec.SuspendLayout();
			  this.SuspendLayout();
			  // 
			  // tabSyntLedaProject
			  // 
			  this.tabSyntLedaProject.Controls.Add(this.tabPage1);
			  this.tabSyntLedaProject.Controls.Add(this.tabPage2);
			  this.tabSyntLedaProject.Location = new System.Drawing.Point(12, 111);
			  this.tabSyntLedaProject.Name = "tabSyntLedaProject";
			  this.tabSyntLedaProject.SelectedIndex = 0;
			  this.tabSyntLedaProject.Size = new System.Drawing.Size(448, 326);
			  this.tabSyntLedaProject.TabIndex = 0;
			  this.tabSyntLedaProject.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabSyntLedaProject_Selected);
			  // 
			  // tabPage1
			  // 
			  this.tabPage1.Controls.Add(this.trackAudioViewControl);
			  this.tabPage1.Location = new System.Drawing.Point(4, 22);
			  this.tabPage1.Name = "tabPage1";
			  this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			  this.tabPage1.Size = new System.Drawing.Size(440, 300);
			  this.tabPage1.TabIndex = 0;
			  this.tabPage1.Tag = "SYNT_TAB1";
			  this.tabPage1.Text = "Principale";
			  this.tabPage1.UseVisualStyleBackColor = true;
			  // 
			  // trackAudioViewControl
			  // 
			  this.trackAudioViewControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			  this.trackAudioViewControl.Location = new System.Drawing.Point(16, 14);
			  this.trackAudioViewControl.MaxTrackNumber = 13;
			  this.trackAudioViewControl.MenuVisibility = false;
			  this.trackAudioViewControl.Name = "trackAudioViewControl";
			  this.trackAudioViewControl.Size = new System.Drawing.Size(408, 272);
			  this.trackAudioViewControl.TabIndex = 0;
			  this.trackAudioViewControl.ZeroBased = false;
			  // 
			  // tabPage2
			  // 
			  this.tabPage2.Controls.Add(this.voiceMacroEditor);
			  this.tabPage2.Location = new System.Drawing.Point(4, 22);
			  this.tabPage2.Name = "tabPage2";
			  this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			  this.tabPage2.Size = new System.Drawing.Size(440, 300);
			  this.tabPage2.TabIndex = 1;
			  this.tabPage2.Tag = "SYNT_TAB2";
			  this.tabPage2.Text = "Configurazione Macro (opzionale)";
			  this.tabPage2.UseVisualStyleBackColor = true;
			  // 
			  // voiceMacroEditor
			  // 
			  this.voiceMacroEditor.Location = new System.Drawing.Point(12, 12);
			  this.voiceMacroEditor.Name = "voiceMacroEditor";
			  this.voiceMacroEditor.ProjectFolder = null;
			  this.voiceMacroEditor.Size = new System.Drawing.Size(416, 282);
			  this.voiceMacroEditor.TabIndex = 15;
			  this.voiceMacroEditor.VoiceMacroTable = null;
			  this.voiceMacroEditor.ModifiedVoiceMacroTableEvent += new System.EventHandler(this.voiceMacroEditor_ModifiedVoiceMacroTableEvent);
			  // 
			  // buttonWrite
			  // 
			  this.buttonWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			  this.buttonWrite.Image = global::GalleRex.Browsers.Properties.Resources.update;
			  this.buttonWrite.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			  this.buttonWrite.Location = new System.Drawing.Point(738, 391);
			  this.buttonWrite.Name = "buttonWrite";
			  this.buttonWrite.Size = new System.Drawing.Size(144, 47);
			  this.buttonWrite.TabIndex = 12;
			  this.buttonWrite.Tag = "SYNT_Update_Leda";
			  this.buttonWrite.Text = "Scrivi Sirena";
			  this.buttonWrite.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			  this.buttonWrite.UseVisualStyleBackColor = true;
			  this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
			  // 
			  // buttonClose
			  // 
			  this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			  this.buttonClose.Image = global::GalleRex.Browsers.Properties.Resources.ChiudiPagina;
			  this.buttonClose.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			  this.buttonClose.Location = new System.Drawing.Point(493, 391);
			  this.buttonClose.Name = "buttonClose";
			  this.buttonClose.Size = new System.Drawing.Size(93, 47);
			  this.buttonClose.TabIndex = 11;
			  this.buttonClose.Tag = "SYNT_Close";
			  this.buttonClose.Text = "Chiudi";
			  this.buttonClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			  this.buttonClose.UseVisualStyleBackColor = true;
			  this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			  // 
			  // groupBoxAudio
			  // 
			  this.groupBoxAudio.BackColor = System.Drawing.SystemColors.ButtonFace;
			  this.groupBoxAudio.Controls.Add(this.labelVolume);
			  this.groupBoxAudio.Controls.Add(this.labelTiming);
			  this.groupBoxAudio.Controls.Add(this.volumeSlider);
			  this.groupBoxAudio.Controls.Add(this.audioButtonPlay);
			  this.groupBoxAudio.Controls.Add(this.labelMsgSelected);
			  this.groupBoxAudio.Controls.Add(this.audioButtonStopPlay);
			  this.groupBoxAudio.Controls.Add(this.tabControlAudio);
			  this.groupBoxAudio.Location = new System.Drawing.Point(493, 12);
			  this.groupBoxAudio.Name = "groupBoxAudio";
			  this.groupBoxAudio.Size = new System.Drawing.Size(389, 362);
			  this.groupBoxAudio.TabIndex = 10;
			  this.groupBoxAudio.TabStop = false;
			  this.groupBoxAudio.Tag = "SYNT_ElaborationBox";
			  this.groupBoxAudio.Text = "Elaborazione Audio";
			  // 
			  // labelVolume
			  // 
			  this.labelVolume.AutoSize = true;
			  this.labelVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			  this.labelVolume.Location = new System.Drawing.Point(120, 80);
			  this.labelVolume.Name = "labelVolume";
			  this.labelVolume.Size = new System.Drawing.Size(37, 12);
			  this.labelVolume.TabIndex = 3;
			  this.labelVolume.Text = "Volume";
			  // 
			  // labelTiming
			  // 
			  this.labelTiming.AutoSize = true;
			  this.labelTiming.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			  this.labelTiming.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			  this.labelTiming.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			  this.labelTiming.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			  this.labelTiming.ForeColor = System.Drawing.SystemColors.ButtonFace;
			  this.labelTiming.Location = new System.Drawing.Point(272, 33);
			  this.labelTiming.MinimumSize = new System.Drawing.Size(90, 20);
			  this.labelTiming.Name = "labelTiming";
			  this.labelTiming.Size = new System.Drawing.Size(90, 20);
			  this.labelTiming.TabIndex = 6;
			  this.labelTiming.Text = " -- ";
			  this.labelTiming.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			  // 
			  // volumeSlider
			  // 
			  this.volumeSlider.Location = new System.Drawing.Point(121, 59);
			  this.volumeSlider.Name = "volumeSlider";
			  this.volumeSlider.Size = new System.Drawing.Size(132, 18);
			  this.volumeSlider.TabIndex = 2;
			  // 
			  // audioButtonPlay
			  // 
			  this.audioButtonPlay.Location = new System.Drawing.Point(18, 59);
			  this.audioButtonPlay.Margin = new System.Windows.Forms.Padding(0);
			  this.audioButtonPlay.Name = "audioButtonPlay";
			  this.audioButtonPlay.Size = new System.Drawing.Size(36, 36);
			  this.audioButtonPlay.TabIndex = 4;
			  this.audioButtonPlay.TextVisibility = false;
			  this.audioButtonPlay.Type = GalleRex.Browsers.VoiceSynthesis.AudioButtonType.PLAY;
			  this.audioButtonPlay.MouseUpAction += new System.EventHandler(this.ButtonStartPlay_Click);
			  // 
			  // labelMsgSelected
			  // 
			  this.labelMsgSelected.BackColor = System.Drawing.Color.Black;
			  this.labelMsgSelected.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			  this.labelMsgSelected.ForeColor = System.Drawing.SystemColors.ButtonFace;
			  this.labelMsgSelected.Location = new System.Drawing.Point(18, 34);
			  this.labelMsgSelected.MinimumSize = new System.Drawing.Size(214, 18);
			  this.labelMsgSelected.Name = "labelMsgSelected";
			  this.labelMsgSelected.Size = new System.Drawing.Size(236, 18);
			  this.labelMsgSelected.TabIndex = 5;
			  this.labelMsgSelected.Text = "Msg Selezionato";
			  this.labelMsgSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			  // 
			  // audioButtonStopPlay
			  // 
			  this.audioButtonStopPlay.Location = new System.Drawing.Point(62, 59);
			  this.audioButtonStopPlay.Margin = new System.Windows.Forms.Padding(0);
			  this.audioButtonStopPlay.Name = "audioButtonStopPlay";
			  this.audioButtonStopPlay.Size = new System.Drawing.Size(36, 36);
			  this.audioButtonStopPlay.TabIndex = 1;
			  this.audioButtonStopPlay.TextVisibility = false;
			  this.audioButtonStopPlay.Type = GalleRex.Browsers.VoiceSynthesis.AudioButtonType.STOP;
			  this.audioButtonStopPlay.MouseUpAction += new System.EventHandler(this.ButtonStopPlay_Click);
			  // 
			  // tabControlAudio
			  // 
			  this.tabControlAudio.Controls.Add(this.tabPageCreate);
			  this.tabControlAudio.Controls.Add(this.tabPageRec);
			  this.tabControlAudio.ItemSize = new System.Drawing.Size(108, 18);
			  this.tabControlAudio.Location = new System.Drawing.Point(14, 135);
			  this.tabControlAudio.Multiline = true;
			  this.tabControlAudio.Name = "tabControlAudio";
			  this.tabControlAudio.SelectedIndex = 0;
			  this.tabControlAudio.Size = new System.Drawing.Size(360, 215);
			  this.tabControlAudio.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			  this.tabControlAudio.TabIndex = 4;
			  // 
			  // tabPageCreate
			  // 
			  this.tabPageCreate.Controls.Add(this.lblSyntVolume);
			  this.tabPageCreate.Controls.Add(this.ttsVolume);
			  this.tabPageCreate.Controls.Add(this.btnSyntPreview);
			  this.tabPageCreate.Controls.Add(this.lblSyntMessage);
			  this.tabPageCreate.Controls.Add(this.lblSyntLanguages);
			  this.tabPageCreate.Controls.Add(this.btnSyntCreate);
			  this.tabPageCreate.Controls.Add(this.txtSyntMessage);
			  this.tabPageCreate.Controls.Add(this.btnSyntAddLanguages);
			  this.tabPageCreate.Controls.Add(this.cmbSyntLanguages);
			  this.tabPageCreate.Location = new System.Drawing.Point(4, 22);
			  this.tabPageCreate.Name = "tabPageCreate";
			  this.tabPageCreate.Size = new System.Drawing.Size(352, 189);
			  this.tabPageCreate.TabIndex = 2;
			  this.tabPageCreate.Text = "Text To Speech";
			  this.tabPageCreate.UseVisualStyleBackColor = true;
			  // 
			  // lblSyntVolume
			  // 
			  this.lblSyntVolume.Location = new System.Drawing.Point(11, 112);
			  this.lblSyntVolume.Name = "lblSyntVolume";
			  this.lblSyntVolume.Size = new System.Drawing.Size(98, 21);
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
			  this.ttsVolume.Location = new System.Drawing.Point(115, 109);
			  this.ttsVolume.Maximum = 8;
			  this.ttsVolume.Name = "ttsVolume";
			  this.ttsVolume.Size = new System.Drawing.Size(222, 28);
			  this.ttsVolume.TabIndex = 9;
			  this.ttsVolume.Value = 4;
			  this.ttsVolume.Scroll += new System.EventHandler(this.ttsVolume_Scroll);
			  // 
			  // btnSyntPreview
			  // 
			  this.btnSyntPreview.Image = global::GalleRex.Browsers.Properties.Resources.sound_loud;
			  this.btnSyntPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			  this.btnSyntPreview.Location = new System.Drawing.Point(14, 147);
			  this.btnSyntPreview.Name = "btnSyntPreview";
			  this.btnSyntPreview.Size = new System.Drawing.Size(160, 28);
			  this.btnSyntPreview.TabIndex = 8;
			  this.btnSyntPreview.Tag = "btnSyntPreview";
			  this.btnSyntPreview.Text = "Anteprima";
			  this.btnSyntPreview.UseVisualStyleBackColor = true;
			  this.btnSyntPreview.Click += new System.EventHandler(this.btnSyntPreview_Click);
			  // 
			  // lblSyntMessage
			  // 
			  this.lblSyntMessage.Location = new System.Drawing.Point(11, 43);
			  this.lblSyntMessage.Name = "lblSyntMessage";
			  this.lblSyntMessage.Size = new System.Drawing.Size(98, 21);
			  this.lblSyntMessage.TabIndex = 7;
			  this.lblSyntMessage.Tag = "lblSyntMessage";
			  this.lblSyntMessage.Text = "Messaggio";
			  this.lblSyntMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			  // 
			  // lblSyntLanguages
			  // 
			  this.lblSyntLanguages.Location = new System.Drawing.Point(11, 12);
			  this.lblSyntLanguages.Name = "lblSyntLanguages";
			  this.lblSyntLanguages.Size = new System.Drawing.Size(98, 21);
			  this.lblSyntLanguages.TabIndex = 5;
			  this.lblSyntLanguages.Tag = "lblSyntLanguages";
			  this.lblSyntLanguages.Text = "Lingua";
			  this.lblSyntLanguages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			  // 
			  // btnSyntCreate
			  // 
			  this.btnSyntCreate.Image = global::GalleRex.Browsers.Properties.Resources.saveHS;
			  this.btnSyntCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			  this.btnSyntCreate.Location = new System.Drawing.Point(177, 147);
			  this.btnSyntCreate.Name = "btnSyntCreate";
			  this.btnSyntCreate.Size = new System.Drawing.Size(160, 28);
			  this.btnSyntCreate.TabIndex = 3;
			  this.btnSyntCreate.Tag = "btnSyntCreate";
			  this.btnSyntCreate.Text = "Crea messaggio";
			  this.btnSyntCreate.UseVisualStyleBackColor = true;
			  this.btnSyntCreate.Click += new System.EventHandler(this.btnSyntCreate_Click);
			  // 
			  // txtSyntMessage
			  // 
			  this.txtSyntMessage.Location = new System.Drawing.Point(115, 44);
			  this.txtSyntMessage.MaxLength = 255;
			  this.txtSyntMessage.Multiline = true;
			  this.txtSyntMessage.Name = "txtSyntMessage";
			  this.txtSyntMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			  this.txtSyntMessage.Size = new System.Drawing.Size(222, 59);
			  this.txtSyntMessage.TabIndex = 2;
			  this.txtSyntMessage.TextChanged += new System.EventHandler(this.txtSyntMessage_TextChanged);
			  // 
			  // btnSyntAddLanguages
			  // 
			  this.btnSyntAddLanguages.Image = global::GalleRex.Browsers.Properties.Resources.add;
			  this.btnSyntAddLanguages.Location = new System.Drawing.Point(299, 10);
			  this.btnSyntAddLanguages.Name = "btnSyntAddLanguages";
			  this.btnSyntAddLanguages.Size = new System.Drawing.Size(38, 25);
			  this.btnSyntAddLanguages.TabIndex = 1;
			  this.btnSyntAddLanguages.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			  this.btnSyntAddLanguages.UseVisualStyleBackColor = true;
			  this.btnSyntAddLanguages.Click += new System.EventHandler(this.btnSyntAddLanguages_Click);
			  // 
			  // cmbSyntLanguages
			  // 
			  this.cmbSyntLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			  this.cmbSyntLanguages.FormattingEnabled = true;
			  this.cmbSyntLanguages.Location = new System.Drawing.Point(115, 12);
			  this.cmbSyntLanguages.Name = "cmbSyntLanguages";
			  this.cmbSyntLanguages.Size = new System.Drawing.Size(178, 21);
			  this.cmbSyntLanguages.TabIndex = 0;
			  this.cmbSyntLanguages.SelectedIndexChanged += new System.EventHandler(this.cmbSyntLanguages_SelectedIndexChanged);
			  // 
			  // tabPageRec
			  // 
			  this.tabPageRec.Controls.Add(this.audioIndicator);
			  this.tabPageRec.Controls.Add(this.audioButtonRec);
			  this.tabPageRec.Controls.Add(this.audioButtonStopRec);
			  this.tabPageRec.Location = new System.Drawing.Point(4, 22);
			  this.tabPageRec.Name = "tabPageRec";
			  this.tabPageRec.Padding = new System.Windows.Forms.Padding(3);
			  this.tabPageRec.Size = new System.Drawing.Size(352, 189);
			  this.tabPageRec.TabIndex = 0;
			  this.tabPageRec.Tag = "SYNT_RecordingTab";
			  this.tabPageRec.Text = "Registrazione";
			  this.tabPageRec.UseVisualStyleBackColor = true;
			  // 
			  // audioIndicator
			  // 
			  this.audioIndicator.Amplitude = 0;
			  this.audioIndicator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			  this.audioIndicator.Location = new System.Drawing.Point(254, 17);
			  this.audioIndicator.MaxAmplitude = 32767;
			  this.audioIndicator.Name = "audioIndicator";
			  this.audioIndicator.Size = new System.Drawing.Size(30, 150);
			  this.audioIndicator.TabIndex = 3;
			  // 
			  // audioButtonRec
			  // 
			  this.audioButtonRec.Location = new System.Drawing.Point(70, 64);
			  this.audioButtonRec.Margin = new System.Windows.Forms.Padding(0);
			  this.audioButtonRec.Name = "audioButtonRec";
			  this.audioButtonRec.Size = new System.Drawing.Size(54, 54);
			  this.audioButtonRec.TabIndex = 1;
			  this.audioButtonRec.TextVisibility = true;
			  this.audioButtonRec.Type = GalleRex.Browsers.VoiceSynthesis.AudioButtonType.REC;
			  this.audioButtonRec.MouseUpAction += new System.EventHandler(this.ButtonStartRecording_Click);
			  // 
			  // audioButtonStopRec
			  // 
			  this.audioButtonStopRec.Location = new System.Drawing.Point(159, 64);
			  this.audioButtonStopRec.Margin = new System.Windows.Forms.Padding(0);
			  this.audioButtonStopRec.Name = "audioButtonStopRec";
			  this.audioButtonStopRec.Size = new System.Drawing.Size(54, 54);
			  this.audioButtonStopRec.TabIndex = 2;
			  this.audioButtonStopRec.TextVisibility = true;
			  this.audioButtonStopRec.Type = GalleRex.Browsers.VoiceSynthesis.AudioButtonType.STOP;
			  this.audioButtonStopRec.MouseUpAction += new System.EventHandler(this.ButtonStopRecording_Click);
			  // 
			  // openFileSintDialog
			  // 
			  this.openFileSintDialog.Filter = "Progetto sintesi audio (*.lsynt)|*.lsynt";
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
			  this.saveProjectFileDialog.Filter = "Synt Project (*.lsynt)|*.lsynt";
			  // 
			  // lblSirenAddress
			  // 
			  this.lblSirenAddress.AutoSize = true;
			  this.lblSirenAddress.Location = new System.Drawing.Point(631, 400);
			  this.lblSirenAddress.Name = "lblSirenAddress";
			  this.lblSirenAddress.Size = new System.Drawing.Size(79, 13);
			  this.lblSirenAddress.TabIndex = 14;
			  this.lblSirenAddress.Tag = "lblSirenAddress";
			  this.lblSirenAddress.Text = "Indirizzo sirena:";
			  // 
			  // cmbSirenAddress
			  // 
			  this.cmbSirenAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			  this.cmbSirenAddress.FormattingEnabled = true;
			  this.cmbSirenAddress.Location = new System.Drawing.Point(634, 416);
			  this.cmbSirenAddress.Name = "cmbSirenAddress";
			  this.cmbSirenAddress.SelectedData = null;
			  this.cmbSirenAddress.Size = new System.Drawing.Size(98, 21);
			  this.cmbSirenAddress.TabIndex = 11;
			  // 
			  // buttonSaveAs
			  // 
			  this.buttonSaveAs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			  this.buttonSaveAs.Image = global::GalleRex.Browsers.Properties.Resources.saveAs;
			  this.buttonSaveAs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			  this.buttonSaveAs.Location = new System.Drawing.Point(274, 59);
			  this.buttonSaveAs.Name = "buttonSaveAs";
			  this.buttonSaveAs.Size = new System.Drawing.Size(157, 25);
			  this.buttonSaveAs.TabIndex = 7;
			  this.buttonSaveAs.Tag = "SYNT_SaveAs";
			  this.buttonSaveAs.Text = "Salva progetto con nome";
			  this.buttonSaveAs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			  this.buttonSaveAs.UseVisualStyleBackColor = true;
			  // 
			  // buttonNew
			  // 
			  this.buttonNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			  this.buttonNew.Image = global::GalleRex.Browsers.Properties.Resources.DocumentHS;
			  this.buttonNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			  this.buttonNew.Location = new System.Drawing.Point(41, 28);
			  this.buttonNew.Name = "buttonNew";
			  this.buttonNew.Size = new System.Drawing.Size(144, 25);
			  this.buttonNew.TabIndex = 2;
			  this.buttonNew.Tag = "SYNT_NewProject";
			  this.buttonNew.Text = "Nuovo progetto";
			  this.buttonNew.UseVisualStyleBackColor = true;
			  // 
			  // buttonOpen
			  // 
			  this.buttonOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			  this.buttonOpen.Image = global::GalleRex.Browsers.Properties.Resources.openfolderHS;
			  this.buttonOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			  this.buttonOpen.Location = new System.Drawing.Point(41, 59);
			  this.buttonOpen.Name = "buttonOpen";
			  this.buttonOpen.Size = new System.Drawing.Size(144, 25);
			  this.buttonOpen.TabIndex = 3;
			  this.buttonOpen.Tag = "SYNT_OpenProject";
			  this.buttonOpen.Text = "Apri progetto";
			  this.buttonOpen.UseVisualStyleBackColor = true;
			  // 
			  // buttonSave
			  // 
			  this.buttonSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			  this.buttonSave.Image = global::GalleRex.Browsers.Properties.Resources.saveHS;
			  this.buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			  this.buttonSave.Location = new System.Drawing.Point(274, 28);
			  this.buttonSave.Name = "buttonSave";
			  this.buttonSave.Size = new System.Drawing.Size(157, 25);
			  this.buttonSave.TabIndex = 4;
			  this.buttonSave.Tag = "SYNT_SaveProject";
			  this.buttonSave.Text = "Salva progetto";
			  this.buttonSave.UseVisualStyleBackColor = true;
			  // 
			  // SyntLedaMainForm
			  // 
			  this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			  this.ClientSize = new System.Drawing.Size(894, 448);
			  this.Controls.Add(this.buttonSaveAs);
			  this.Controls.Add(this.buttonSave);
			  this.Controls.Add(this.buttonNew);
			  this.Controls.Add(this.buttonOpen);
			  this.Controls.Add(this.cmbSirenAddress);
			  this.Controls.Add(this.lblSirenAddress);
			  this.Controls.Add(this.buttonWrite);
			  this.Controls.Add(this.buttonClose);
			  this.Controls.Add(this.groupBoxAudio);
			  this.Controls.Add(this.tabSyntLedaProject);
			  this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			  this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			  this.MaximizeBox = false;
			  this.MinimizeBox = false;
			  this.Name = "SyntLedaMainForm";
			  this.ShowInTaskbar = false;
			  this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			  this.Tag = "SyntLedaMainForm";
			  this.Text = "Gestione Messaggi Vocali (Sirena 485)";
			  this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SyntLedaMain_FormClosing);
			  this.tabSyntLedaProject.ResumeLayout(false);
			  this.tabPage1.ResumeLayout(false);
			  this.tabPage2.ResumeLayout(false);
			  this.groupBoxAudio.ResumeLayout(false);
			  this.groupBoxAudio.PerformLayout();
			  this.tabControlAudio.ResumeLayout(false);
			  this.tabPageCreate.ResumeLayout(false);
			  this.tabPageCreate.PerformLayout();
			  ((System.ComponentModel.ISupportInitialize)(this.ttsVolume)).EndInit();
			  this.tabPageRec.ResumeLayout(false);
			  this.ResumeLayout(false);
			  this.PerformLayout();

		}

		#endregion
		private GalleRex.Browsers.VoiceSynthesis.TrackViewControl trackAudioViewControl;
		private System.Windows.Forms.TabControl tabSyntLedaProject;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button buttonWrite;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.GroupBox groupBoxAudio;
		private System.Windows.Forms.Label labelTiming;
		private System.Windows.Forms.Label labelMsgSelected;
		private System.Windows.Forms.TabControl tabControlAudio;
		private System.Windows.Forms.TabPage tabPageCreate;
		private System.Windows.Forms.Label lblSyntVolume;
		private System.Windows.Forms.TrackBar ttsVolume;
		private System.Windows.Forms.Button btnSyntPreview;
		private System.Windows.Forms.Label lblSyntMessage;
		private System.Windows.Forms.Label lblSyntLanguages;
		private System.Windows.Forms.Button btnSyntCreate;
		private System.Windows.Forms.TextBox txtSyntMessage;
		private System.Windows.Forms.Button btnSyntAddLanguages;
		private System.Windows.Forms.ComboBox cmbSyntLanguages;
		private System.Windows.Forms.TabPage tabPageRec;
		private GalleRex.Browsers.VoiceSynthesis.AudioIndicator audioIndicator;
		private GalleRex.Browsers.VoiceSynthesis.AudioButton audioButtonRec;
		private GalleRex.Browsers.VoiceSynthesis.AudioButton audioButtonStopRec;
		private System.Windows.Forms.Label labelVolume;
		private NAudio.Gui.VolumeSlider volumeSlider;
		private GalleRex.Browsers.VoiceSynthesis.AudioButton audioButtonStopPlay;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogNewProject;
		private System.Windows.Forms.OpenFileDialog openFileSintDialog;
		private System.Windows.Forms.OpenFileDialog openAudioTrackDialog;
		private System.Windows.Forms.SaveFileDialog saveAudioTrackDialog;
		private System.Windows.Forms.SaveFileDialog saveProjectFileDialog;
  private System.Windows.Forms.Label lblSirenAddress;
  private GalleRex.Localization.Controls.ExtendedComboBox cmbSirenAddress;
  private VMTableEditor voiceMacroEditor;
  private GalleRex.Browsers.VoiceSynthesis.AudioButton audioButtonPlay;
  private System.Windows.Forms.Button buttonSaveAs;
  private System.Windows.Forms.Button buttonNew;
  private System.Windows.Forms.Button buttonOpen;
  private System.Windows.Forms.Button buttonSave;
	}
}
