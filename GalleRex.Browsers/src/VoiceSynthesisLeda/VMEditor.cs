/*
 * Dialog that edits a voice macro, which is a list of play, repeat and silence commands. The
 * constructor keeps two clones of the given macro. Edits go to one clone, and the other is the
 * reference used by Cancel and by FormClosing. Adding, deleting and moving commands all change
 * _voicemacro and then call RefreshVoiceMacroCommandList. That method rebuilds the visible list
 * and enables OK only while the macro has commands. Selecting a command shows its playing time,
 * read from .wav files under the project folder. Closing without OK after a change asks for
 * confirmation and reverts to the original.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using GalleRex.Localization;
using RegistratoreAudio;

namespace GalleRex.Browsers.VoiceSynthesisLeda {
	public class VMEditor : System.Windows.Forms.Form, GalleRex.Localization.IStringManaged {
		private Label lblMessage;
		private MessageListBox messageListBox;
		private NumericUpDown nudLoop;
		private Button btnAddMessage;
		private Label lblVpLoop;
		private TextBox tbVoiceMacroName;
		private Label lblVMtable;
		private VoiceMacroList vMacroCommandList;
		private Button btnOK;
		private Button btnCancel;
		private NumericUpDown nudSilence;
		private Button btnSilence;
		private Label label1;
		private GroupBox groupBox1;
		private Label lblCommands;
		private Panel panel1;
		private GalleRex.Browsers.Forms.SmoothLabel lblCommand;

		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMEditor));
			this.lblMessage = new System.Windows.Forms.Label();
			this.nudLoop = new System.Windows.Forms.NumericUpDown();
			this.lblVpLoop = new System.Windows.Forms.Label();
			this.tbVoiceMacroName = new System.Windows.Forms.TextBox();
			this.lblVMtable = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.nudSilence = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblCommands = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblCommand = new GalleRex.Browsers.Forms.SmoothLabel(this.components);
			this.btnSilence = new System.Windows.Forms.Button();
			this.btnAddMessage = new System.Windows.Forms.Button();
			this.vMacroCommandList = new GalleRex.Browsers.VoiceSynthesisLeda.VoiceMacroList();
			this.messageListBox = new GalleRex.Browsers.VoiceSynthesisLeda.MessageListBox();
			((System.ComponentModel.ISupportInitialize)(this.nudLoop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSilence)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.AutoSize = true;
			this.lblMessage.Location = new System.Drawing.Point(15, 56);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(80, 13);
			this.lblMessage.TabIndex = 18;
			this.lblMessage.Tag = "SYNT_MESSAGE_LIST";
			this.lblMessage.Text = "Lista Messaggi:";
			// 
			// nudLoop
			// 
			this.nudLoop.Location = new System.Drawing.Point(146, 251);
			this.nudLoop.Maximum = new decimal(new int[] {
            MAX_VM_COMMANDS,
            0,
            0,
            0});
			this.nudLoop.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudLoop.Name = "nudLoop";
			this.nudLoop.Size = new System.Drawing.Size(52, 20);
			this.nudLoop.TabIndex = 20;
			this.nudLoop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudLoop.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// lblVpLoop
			// 
			this.lblVpLoop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVpLoop.Location = new System.Drawing.Point(204, 253);
			this.lblVpLoop.Name = "lblVpLoop";
			this.lblVpLoop.Size = new System.Drawing.Size(69, 13);
			this.lblVpLoop.TabIndex = 21;
			this.lblVpLoop.Tag = "SYNT_REPETITIONS";
			this.lblVpLoop.Text = "Ripetizioni";
			this.lblVpLoop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbVoiceMacroName
			// 
			this.tbVoiceMacroName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tbVoiceMacroName.Location = new System.Drawing.Point(73, 14);
			this.tbVoiceMacroName.MaxLength = MAX_VM_COMMANDS;
			this.tbVoiceMacroName.Name = "tbVoiceMacroName";
			this.tbVoiceMacroName.Size = new System.Drawing.Size(359, 20);
			this.tbVoiceMacroName.TabIndex = 23;
			this.tbVoiceMacroName.TextChanged += new System.EventHandler(this.tbVoiceMacroName_TextChanged);
			// 
			// lblVMtable
			// 
			this.lblVMtable.Location = new System.Drawing.Point(15, 17);
			this.lblVMtable.Name = "lblVMtable";
			this.lblVMtable.Size = new System.Drawing.Size(52, 13);
			this.lblVMtable.TabIndex = 22;
			this.lblVMtable.Tag = "SYNT_VOICEMACRONAME";
			this.lblVMtable.Text = "Nome:";
			this.lblVMtable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnOK
			// 
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(380, 368);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(117, MAX_VM_COMMANDS);
			this.btnOK.TabIndex = 26;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(107, 368);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(117, MAX_VM_COMMANDS);
			this.btnCancel.TabIndex = 27;
			this.btnCancel.Tag = "GNR_CancelButton";
			this.btnCancel.Text = "Annulla";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// nudSilence
			// 
			this.nudSilence.Increment = new decimal(new int[] {
            MAX_VM_COMMANDS,
            0,
            0,
            0});
			this.nudSilence.Location = new System.Drawing.Point(146, 310);
			this.nudSilence.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
			this.nudSilence.Minimum = new decimal(new int[] {
            MAX_VM_COMMANDS,
            0,
            0,
            0});
			this.nudSilence.Name = "nudSilence";
			this.nudSilence.Size = new System.Drawing.Size(52, 20);
			this.nudSilence.TabIndex = 29;
			this.nudSilence.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudSilence.Value = new decimal(new int[] {
            MAX_VM_COMMANDS,
            0,
            0,
            0});
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(204, 312);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 13);
			this.label1.TabIndex = 30;
			this.label1.Text = "[ms]";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(18, 290);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(257, 2);
			this.groupBox1.TabIndex = 31;
			this.groupBox1.TabStop = false;
			// 
			// lblCommands
			// 
			this.lblCommands.AutoSize = true;
			this.lblCommands.Location = new System.Drawing.Point(295, 56);
			this.lblCommands.Name = "lblCommands";
			this.lblCommands.Size = new System.Drawing.Size(85, 13);
			this.lblCommands.TabIndex = MAX_VM_COMMANDS;
			this.lblCommands.Tag = "SYNT_COMMANDS_LIST";
			this.lblCommands.Text = "Lista Operazioni:";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.lblCommand);
			this.panel1.Location = new System.Drawing.Point(299, 269);
			this.panel1.Margin = new System.Windows.Forms.Padding(10);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(276, 67);
			this.panel1.TabIndex = 34;
			// 
			// lblCommand
			// 
			this.lblCommand.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCommand.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblCommand.Location = new System.Drawing.Point(0, 0);
			this.lblCommand.Margin = new System.Windows.Forms.Padding(10);
			this.lblCommand.Name = "lblCommand";
			this.lblCommand.Size = new System.Drawing.Size(274, 65);
			this.lblCommand.TabIndex = 35;
			this.lblCommand.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			// 
			// btnSilence
			// 
			this.btnSilence.Image = global::GalleRex.Browsers.Properties.Resources.macropause;
			this.btnSilence.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSilence.Location = new System.Drawing.Point(18, 307);
			this.btnSilence.Name = "btnSilence";
			this.btnSilence.Size = new System.Drawing.Size(118, 25);
			this.btnSilence.TabIndex = 28;
			this.btnSilence.Tag = "SYNT_SILENCE";
			this.btnSilence.Text = "Pausa";
			this.btnSilence.UseVisualStyleBackColor = true;
			this.btnSilence.Click += new System.EventHandler(this.btnSilence_Click);
			// 
			// btnAddMessage
			// 
			this.btnAddMessage.Enabled = false;
			this.btnAddMessage.Image = global::GalleRex.Browsers.Properties.Resources.arrowRIGHT;
			this.btnAddMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAddMessage.Location = new System.Drawing.Point(18, 248);
			this.btnAddMessage.Name = "btnAddMessage";
			this.btnAddMessage.Size = new System.Drawing.Size(118, 25);
			this.btnAddMessage.TabIndex = 19;
			this.btnAddMessage.Tag = "SYNT_ADD";
			this.btnAddMessage.Text = "Aggiungi";
			this.btnAddMessage.UseVisualStyleBackColor = true;
			this.btnAddMessage.Click += new System.EventHandler(this.btnAddMessage_Click);
			// 
			// vMacroCommandList
			// 
			this.vMacroCommandList.ButtonEnabled = true;
			this.vMacroCommandList.Location = new System.Drawing.Point(298, 72);
			this.vMacroCommandList.Margin = new System.Windows.Forms.Padding(0);
			this.vMacroCommandList.Name = "vMacroCommandList";
			this.vMacroCommandList.Size = new System.Drawing.Size(308, 194);
			this.vMacroCommandList.TabIndex = 24;
			// 
			// messageListBox
			// 
			this.messageListBox.FormattingEnabled = true;
			this.messageListBox.Items.AddRange(new object[] {
            "0.",
            "1. ",
            "2. ",
            "3. ",
            "4. ",
            "5. ",
            "6. ",
            "7. ",
            "8. ",
            "9. ",
            "10. ",
            "11. ",
            "12. "});
			this.messageListBox.Location = new System.Drawing.Point(18, 72);
			this.messageListBox.MaxCount = 13;
			this.messageListBox.Name = "messageListBox";
			this.messageListBox.Size = new System.Drawing.Size(257, 173);
			this.messageListBox.TabIndex = 17;
			this.messageListBox.SelectedIndexChanged += new System.EventHandler(this.messageListBox_SelectedIndexChanged);
			// 
			// VMEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(621, 412);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblCommands);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.nudSilence);
			this.Controls.Add(this.btnSilence);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.vMacroCommandList);
			this.Controls.Add(this.tbVoiceMacroName);
			this.Controls.Add(this.lblVMtable);
			this.Controls.Add(this.nudLoop);
			this.Controls.Add(this.btnAddMessage);
			this.Controls.Add(this.lblVpLoop);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.messageListBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VMEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "SYNT_VOICEMACROEDIT";
			this.Text = "Creazione Voice Macro";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VMEditor_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.nudLoop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSilence)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Macro being edited; it is a fresh empty macro unless a macro is passed to the
		/// constructor.
		/// </summary>
		private VoiceMacro _voicemacro = new VoiceMacro();
		/// <summary>
		/// Reference copy compared with _voicemacro on closing and restored on cancel or discard.
		/// </summary>
		private VoiceMacro _originalVoicemacro = new VoiceMacro();
		/// <summary>
		/// Prompt names in the same order as the messageListBox rows; a command's index selects the
		/// .wav name here.
		/// </summary>
		private List<string> _voiceprompt = new List<string>();
		/// <summary>
		/// Cap on the expanded command count, where a repeated command counts once per repetition;
		/// also the upper bound of nudLoop.
		/// </summary>
		const int MAX_VM_COMMANDS = 32;
		/// <summary>
		/// Set only by OK, so FormClosing skips the discard prompt; cleared at the end of each
		/// closing attempt.
		/// </summary>
		bool _okClose;

		private string _projectFolder; //necessario per calcolare la durata del file audio e generare una descrizione

		/// <summary>Crea un'istanza della classe VMEditor
		/// </summary>
		public VMEditor() {
			InitializeComponent();
			// The list handlers are attached only after InitializeComponent has created
			// vMacroCommandList.
			vMacroCommandList.MovedUp += new System.EventHandler<IndexEventArgs>(vMacroCommandList_MovedUp);
			vMacroCommandList.MovedDown += new System.EventHandler<IndexEventArgs>(vMacroCommandList_MovedDown);
			vMacroCommandList.Deleted += new System.EventHandler<IndexEventArgs>(vMacroCommandList_Deleted);
			vMacroCommandList.SelectionChanged += new System.EventHandler<IndexEventArgs>(vMacroCommandList_SelectionChanged);
			StringManager.SetControlText(this);
			nudLoop.Maximum = MAX_VM_COMMANDS;
			// Setting Text raises TextChanged, which writes the same name back into _voicemacro.
			tbVoiceMacroName.Text = _voicemacro.Name;
			tbVoiceMacroName.Select();
		}

		/// <summary>
		/// Crea un'istanza della classe VMEditor
		/// </summary>
		/// <param name="projectFolder">
		/// Cartella del progetto che contiene i file audio
		/// </param>
		public VMEditor(string projectFolder): this() {
			_projectFolder = projectFolder;
		}

		/// <summary>Crea un'istanza della classe VMEditor specificando una Voice Macro
		/// </summary>
		/// <param name="vm">Voice Macro da elaborare
		/// </param>
		public VMEditor(string projectFolder, VoiceMacro vm): this(projectFolder) {
			// Only vm's clones are edited here, and the two clones are separate Clone calls.
			_voicemacro = vm.Clone();
			_originalVoicemacro = vm.Clone();
			RefreshVoiceMacroCommandList();
			tbVoiceMacroName.Text = _voicemacro.Name;
		}

		public StringManager StringManager {
			get {
				return BSLocalization.getInstance().StringManager;
			}
		}

		/// <summary>
		/// Ottiene la Voice Macro editata
		/// </summary>
		public VoiceMacro VoiceMacro {
			get {
				return _voicemacro;
			}
		}

		/// <summary>
		/// Replaces all message rows and prompt names; row i gets items[i].
		/// </summary>
		public void AddVoicePromptList(string[] items) {
			messageListBox.Clear();
			_voiceprompt.Clear();
			for (int i = 0; i < items.Length; i++) {
				messageListBox.SetText(items[i], i);
				_voiceprompt.Add(items[i]);
			}
			RefreshVoiceMacroCommandList();
		}

		//calcola quanti comandi ha la Voce Macro attualmente (occhio, i comandi "in loop" sono scorciatoie per inserire più comandi)------
		private int GetVoiceMacroCommandsCount() {
			// Example: a loop command with Loop 3 plus one silence gives 3 + 1 = 4.
			int c = 0;
			for(int i=0;i<_voicemacro.Count;i++) {
				IVoiceMacroCommand cmd = _voicemacro.GetItem(i);
				if(cmd.Type == VoiceCommandType.PLAY_VP_LP) {
					c += ((VoiceMacroCommandLoop)cmd).Loop;
				} else if(cmd.Type == VoiceCommandType.PLAY_MSG_LP) {
					c += ((VoiceMacroCommandLoopMsg)cmd).Loop;
				} else {
					c += 1;
				}
				
			}
			return c;
		}

		//aggiorna la lista dei comandi mostrati all'utente------
		private void RefreshVoiceMacroCommandList() {
			// The list is rebuilt from scratch after every change to the macro; a null or empty
			// macro leaves OK disabled.
			vMacroCommandList.Clear();

			if (_voicemacro == null || _voicemacro.IsEmpty) {
				btnOK.Enabled = false;
				return;
			}

			for (int i = 0; i < _voicemacro.Count; i++) {
				vMacroCommandList.Add(_voicemacro.GetItemString(i));
			}
			btnOK.Enabled = true;
		}

		#region Eventi associati alla messageListBox------
		//determina se il messaggio selezionato è vuoto e abilita/disabilita i pulsanti di conseguenza------
		private void messageListBox_SelectedIndexChanged(object sender, EventArgs e) {
			// Add is enabled only for a selected row whose text is not empty.
			if(messageListBox.SelectedIndex < 0) {
				btnAddMessage.Enabled = false;
				return;
			} else if(messageListBox.GetText(messageListBox.SelectedIndex) == String.Empty) {
				btnAddMessage.Enabled = false;
				return;
			} else {
				btnAddMessage.Enabled = true;
			}
		}

		//aggiunge un messaggio selezionato......
		private void btnAddMessage_Click(object sender, EventArgs e) {
			// Repeats the selection checks, so nothing is added for an empty or missing row.
			if(messageListBox.SelectedIndex < 0) return; //non ho selezionato nulla!
			if(messageListBox.GetText(messageListBox.SelectedIndex) == String.Empty) return; //non ho selezionato nulla!
			IVoiceMacroCommand cmd = null;
			// A count above 1 builds a loop command. Rows 0 to 4 use the prompt command types and
			// higher rows use the message types; for example, row 7 with a count of 3 gives
			// VoiceMacroCommandLoopMsg(7, 3).
			if(nudLoop.Value > 1) {
				//in Loop
				if(messageListBox.SelectedIndex < 5) {
					cmd = new VoiceMacroCommandLoop((ushort)messageListBox.SelectedIndex, (ushort)nudLoop.Value);
					cmd.Text = messageListBox.GetText(messageListBox.SelectedIndex);
				} else {
					cmd = new VoiceMacroCommandLoopMsg((ushort)messageListBox.SelectedIndex, (ushort)nudLoop.Value);
					cmd.Text = messageListBox.GetText(messageListBox.SelectedIndex);
				}
			} else if(nudLoop.Value > 0) {
				//non in Loop
				if(messageListBox.SelectedIndex < 5) {
					cmd = new VoiceMacroCommandPlay((ushort)messageListBox.SelectedIndex);
					cmd.Text = messageListBox.GetText(messageListBox.SelectedIndex);
				} else {
					cmd = new VoiceMacroCommandPlayMsg((ushort)messageListBox.SelectedIndex);
					cmd.Text = messageListBox.GetText(messageListBox.SelectedIndex);
				}
			}

			// The new command counts as nudLoop.Value entries. Example: 30 existing plus 3 gives
			// 33, which exceeds 32, so an error is shown and nothing is added.
			if(GetVoiceMacroCommandsCount() + nudLoop.Value > MAX_VM_COMMANDS) {
				MessageBox.Show(this.StringManager.GetString("SYNT_MAX_VM_COMMANDS_ERROR"),
					Application.ProductName,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error
					);
				return;
			}

			_voicemacro.AddCmd(cmd);
			RefreshVoiceMacroCommandList();
			// The repetition count goes back to 1 after each successful add.
			nudLoop.Value = 1;
		}
		#endregion

		#region Eventi associati alla vMacroCommandList-----
		//aggiungi un comando pausa alla voice macro------
		private void btnSilence_Click(object sender, EventArgs e) {
			IVoiceMacroCommand cmd = new VoiceMacroCommandSilence((ushort)nudSilence.Value);
			// A silence always counts as one command.
			if(GetVoiceMacroCommandsCount() + 1 > MAX_VM_COMMANDS) {
				MessageBox.Show(this.StringManager.GetString("SYNT_MAX_VM_COMMANDS_ERROR"),
					Application.ProductName,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error
					);
				return;
			}
			_voicemacro.AddCmd(cmd);
			RefreshVoiceMacroCommandList();
		}

		private void vMacroCommandList_Deleted(object sender, IndexEventArgs e) {
			_voicemacro.RemoveAt(e.Index);
			// When the last command is removed, the name is cleared too, but the text box keeps
			// its text.
			if(_voicemacro.IsEmpty)
				_voicemacro.Name = String.Empty;
			RefreshVoiceMacroCommandList();
		}

		private void vMacroCommandList_MovedDown(object sender, IndexEventArgs e) {
			// e.Index + 1 must be an existing position for the swap.
			_voicemacro.Swap(e.Index, e.Index + 1);
			RefreshVoiceMacroCommandList();
		}

		private void vMacroCommandList_MovedUp(object sender, IndexEventArgs e) {
			// e.Index - 1 must be an existing position for the swap.
			_voicemacro.Swap(e.Index, e.Index - 1);
			RefreshVoiceMacroCommandList();
		}

		private void vMacroCommandList_SelectionChanged(object sender, IndexEventArgs e) {
			//mostra la durata del comando selezionato
			if(_projectFolder == null || _projectFolder == string.Empty || !Directory.Exists(_projectFolder)) {
				//non c'è nulla da mostrare 
				lblCommand.Text = string.Empty;
				return;
			}
			
			IVoiceMacroCommand vmc = _voicemacro.GetItem(e.Index);
			if(vmc != null) {
				switch(vmc.Type) {
					case VoiceCommandType.PLAY_VP:
						try {
							int selected = (int)((VoiceMacroCommandPlay)vmc).VPindex;
							// Prompt files are read from the "defaults" subfolder, as
							// projectFolder\defaults\name.wav.
							string fullFilepath = Path.Combine(Path.Combine(_projectFolder, "defaults"), _voiceprompt[selected])+".wav";
							int length = AudioRecDriver.GetAudioTrackLengthMillisec(fullFilepath);
							// Under one second the length is shown in ms; otherwise it is split,
							// so 2350 becomes "2s 350ms".
							if(length < 1000)
								lblCommand.Text = StringManager.GetString("SYNT_MESSAGE1", _voiceprompt[selected]) + StringManager.GetString("SYNT_MESSAGE2", length + "ms");
							else
								lblCommand.Text = StringManager.GetString("SYNT_MESSAGE1", _voiceprompt[selected]) + StringManager.GetString("SYNT_MESSAGE2", ((int)length/1000) + "s " + (length%1000) + "ms");
						} catch {
							// Any failure, such as a missing file, an index outside _voiceprompt
							// or a failed cast, falls through to default and clears the label.
							goto default;
						}
						break;
					case VoiceCommandType.PLAY_MSG:
						try {
							int selected = (int)((VoiceMacroCommandPlayMsg)vmc).Index;
							// Message files are read directly from the project folder, not from
							// "defaults".
							string fullFilepath = Path.Combine(_projectFolder, _voiceprompt[selected])+".wav";
							int length = AudioRecDriver.GetAudioTrackLengthMillisec(fullFilepath);
							if(length < 1000)
								lblCommand.Text = StringManager.GetString("SYNT_MESSAGE1", _voiceprompt[selected]) + StringManager.GetString("SYNT_MESSAGE2", length + "ms");
							else
								lblCommand.Text = StringManager.GetString("SYNT_MESSAGE1", _voiceprompt[selected]) + StringManager.GetString("SYNT_MESSAGE2", ((int)length/1000) + "s " + (length%1000) + "ms");
						} catch {
							goto default;
						}
						break;
					case VoiceCommandType.PLAY_VP_LP:
						try {
							int selected = (int)((VoiceMacroCommandLoop)vmc).VPindex;
							string fullFilepath = Path.Combine(Path.Combine(_projectFolder,"defaults"), _voiceprompt[selected]) + ".wav";
							int loop = ((VoiceMacroCommandLoop)vmc).Loop;
							// The total length is the single track length times the loop count;
							// for example, 3 × 400 ms = 1200 ms, shown as "1s 200ms".
							int length = loop * AudioRecDriver.GetAudioTrackLengthMillisec(fullFilepath); 
							if(length < 1000)
								lblCommand.Text = StringManager.GetString("SYNT_MESSAGE1", _voiceprompt[selected]) + StringManager.GetString("SYNT_MESSAGE3", loop, length + "ms");
							else
								lblCommand.Text = StringManager.GetString("SYNT_MESSAGE1", _voiceprompt[selected]) + StringManager.GetString("SYNT_MESSAGE3", loop, ((int)length/1000) + "s " + (length%1000) + "ms");
						} catch {
							goto default;
						}
						break;
					case VoiceCommandType.PLAY_MSG_LP:
						try {
							int selected = (int)((VoiceMacroCommandLoopMsg)vmc).Index;
							string fullFilepath = Path.Combine( _projectFolder, _voiceprompt[selected]) + ".wav";
							int loop = ((VoiceMacroCommandLoopMsg)vmc).Loop;
							int length = loop * AudioRecDriver.GetAudioTrackLengthMillisec(fullFilepath);
							if(length < 1000)
								lblCommand.Text = StringManager.GetString("SYNT_MESSAGE1", _voiceprompt[selected]) + StringManager.GetString("SYNT_MESSAGE3", loop, length + "ms");
							else
								lblCommand.Text = StringManager.GetString("SYNT_MESSAGE1", _voiceprompt[selected]) + StringManager.GetString("SYNT_MESSAGE3", loop, ((int)length/1000) + "s " + (length%1000) + "ms");
						} catch {
							goto default;
						}
						break;
					case VoiceCommandType.PLAY_SIL:
						try {
							// A silence shows its stored milliseconds, and no file is read.
							int silenceLength = ((VoiceMacroCommandSilence)vmc).Milliseconds;
							if(silenceLength < 1000) {
								lblCommand.Text = StringManager.GetString("SYNT_MESSAGE4", silenceLength + "ms");
							} else
								lblCommand.Text = StringManager.GetString("SYNT_MESSAGE4", ((int)silenceLength / 1000) + "s " + (silenceLength % 1000) + "ms");
						} catch {
							goto default;
						}
						break;
					default:
						lblCommand.Text = string.Empty;
						return;
				}
			} else {
				// If no command exists at the index, the label is cleared.
				lblCommand.Text = string.Empty;
			}
		}
		#endregion

		private void tbVoiceMacroName_TextChanged(object sender, EventArgs e) {
			// The name follows the text box on every keystroke.
			_voicemacro.Name = tbVoiceMacroName.Text;
		}

		private void btnOK_Click(object sender, EventArgs e) {
			// The dialog closes only with a valid name; otherwise an error is shown and it stays
			// open.
			if(_voicemacro.IsValidName) {
				_okClose = true;
				this.Close();
				return;
			}

			MessageBox.Show(StringManager.GetString("SYNT_VoiceMacroNameError"),
				this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			// Restoring the original before Close makes the closing check compare the original
			// with itself, so normally no prompt appears.
			_voicemacro = _originalVoicemacro;
			this.Close();
		}

		private void VMEditor_FormClosing(object sender, FormClosingEventArgs e) {
			// The prompt appears only when closing without OK and the macro differs from the
			// original.
			if (!_okClose)
				if (!_voicemacro.Equals(_originalVoicemacro)) {
					if (MessageBox.Show(StringManager.GetString("SYNT_VoiceMacroClosingWarn"),
						this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {
						// Confirming discards the edits by restoring the original.
						_voicemacro = _originalVoicemacro;
					} else {
						// Declining keeps the dialog open with the edits intact.
						e.Cancel = true;
					}
				}
			_okClose = false;
		}
	}
}
