/*
 * Support for naming recorded voice messages. TrackTreeNode shows a message with its assigned
 * track name, TrackEventArgs carries a track's index, message, track name and text in a
 * cancellable event, and FileNameForm is a dialog that collects a file name. The dialog filters
 * typed characters and enforces the length limit in the text box's KeyPress handler, and it clears
 * its notice on every text change. On OK it copies or moves the source file under the typed name,
 * keeping the original extension.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;
using GalleRex.Localization;
using NAudio.Wave;
using Microsoft.Speech.Synthesis;
using System.Text;
namespace GalleRex.Browsers.VoiceSynthesis
{
    public class TrackTreeNode : TreeNode
    {
        private string _trackName = string.Empty;
        private string _msg = string.Empty;

        public TrackTreeNode(string messaggio)
            : base(messaggio)
        {
            Msg = messaggio;
            Editable = true;
        }

        public bool Editable
        { set; get; }

        public string TrackName
        {
            set
            {
                // An empty name restores the bare message text, and a name equal to the message is
                // ignored, leaving Text and TrackName unchanged. Example: Msg Alarm with name t1
                // gives the Text Alarm - t1.
                if (value == string.Empty)
                {
                    Text = Msg;
                    _trackName = string.Empty;
                    return;
                }
                else if (value != Msg)
                {
                    Text = Msg + " - " + value;
                    _trackName = value;
                }
            }
            get
            {
                return _trackName;
            }
        }

        public string Msg
        {
            set
            {
                _msg = value;
            }
            get
            {
                return _msg;
            }
        }
    }
    

    /// <summary>
    /// Inherits Cancel, so a handler can set it for the raising code to read.
    /// </summary>
    public class TrackEventArgs : CancelEventArgs
    {
        private string _msg = string.Empty;
        private string _trackName = string.Empty;
        private string _text = string.Empty;

        public TrackEventArgs(int index, string msg, string trackName, string text)
        {
            Index = index;
            Msg = msg;
            TrackName = trackName;
            Text = text;
        }

        public int Index
        { set; get; }

        public string Msg
        {
            set
            {
                _msg = value;
            }
            get
            {
                return _msg;
            }
        }

        public string TrackName
        {
            set
            {
                _trackName = value;
            }
            get
            {
                return _trackName;
            }
        }

        public string Text
        {
            set
            {
                _text = value;
            }
            get
            {
                return _text;
            }
        }
    }

    public class FileNameForm : Form, IStringManaged
    {
        #region Costanti

        private const char KEY_ENTER = '\r';
        private const char KEY_DEL = '\b';

        public const int MAX_NAME_LENGTH = 32;
        private System.ComponentModel.IContainer components;
        private Button buttonOK;
        private Label labelNotice;
        private TextBox textBoxMsg;
        private Panel panelInfoMessage;
        private Label labelInfoMessage;
        private PictureBox pictureBoxAlert;
        private PictureBox pictureBox1;
        #endregion

        #region Disposer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region CodiceGenerato

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileNameForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelNotice = new System.Windows.Forms.Label();
            this.textBoxMsg = new System.Windows.Forms.TextBox();
            this.panelInfoMessage = new System.Windows.Forms.Panel();
            this.pictureBoxAlert = new System.Windows.Forms.PictureBox();
            this.labelInfoMessage = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelInfoMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(112, 120);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 36);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelNotice
            // 
            this.labelNotice.AutoSize = true;
            this.labelNotice.Location = new System.Drawing.Point(29, 33);
            this.labelNotice.Name = "labelNotice";
            this.labelNotice.Size = new System.Drawing.Size(226, 13);
            this.labelNotice.TabIndex = 2;
            this.labelNotice.Tag = "SYNT_InsertName";
            this.labelNotice.Text = "Inserisci un nome per il messaggio selezionato:";
            // 
            // textBoxMsg
            // 
            this.textBoxMsg.Location = new System.Drawing.Point(56,73);
            this.textBoxMsg.Name = "textBoxMsg";
            this.textBoxMsg.Size = new System.Drawing.Size(237, 20);
            this.textBoxMsg.TabIndex = 0;
            this.textBoxMsg.TextChanged += new System.EventHandler(this.TextBoxMsg_TextChanged);
            this.textBoxMsg.KeyPress += new KeyPressEventHandler(this.CheckKeys);
            // 
            // panelInfoMessage
            // 
            this.panelInfoMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.panelInfoMessage.Controls.Add(this.pictureBoxAlert);
            this.panelInfoMessage.Controls.Add(this.labelInfoMessage);
            this.panelInfoMessage.Location = new System.Drawing.Point(1, 165);
            this.panelInfoMessage.Name = "panelInfoMessage";
            this.panelInfoMessage.Size = new System.Drawing.Size(322, 22);
            this.panelInfoMessage.TabIndex = 3;
            this.panelInfoMessage.Visible = false;
            // 
            // pictureBoxAlert
            // 
            this.pictureBoxAlert.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxAlert.BackgroundImage")));
            this.pictureBoxAlert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxAlert.Location = new System.Drawing.Point(3, 2);
            this.pictureBoxAlert.Name = "pictureBoxAlert";
            this.pictureBoxAlert.Size = new System.Drawing.Size(18, 18);
            this.pictureBoxAlert.TabIndex = 1;
            this.pictureBoxAlert.TabStop = false;
            // 
            // labelInfoMessage
            // 
            this.labelInfoMessage.AutoSize = true;
            this.labelInfoMessage.ForeColor = System.Drawing.Color.DarkRed;
            this.labelInfoMessage.Location = new System.Drawing.Point(27, 5);
            this.labelInfoMessage.Name = "labelInfoMessage";
            this.labelInfoMessage.Size = new System.Drawing.Size(0, 13);
            this.labelInfoMessage.TabIndex = 0;
            this.labelInfoMessage.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(32, 73);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 18);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // FileNameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 188);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panelInfoMessage);
            this.Controls.Add(this.textBoxMsg);
            this.Controls.Add(this.labelNotice);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FileNameForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FileNameForm";
            this.panelInfoMessage.ResumeLayout(false);
            this.panelInfoMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private string _fileName = string.Empty;
        private string _projectPath = string.Empty;

        #region Costruttore

        /// <summary>
        /// Three-argument form: renameOnly is false, so the target folder is the project path.
        /// </summary>
        public FileNameForm(string msg, string fileName, string projectPath)
            :this(msg, fileName, projectPath, false)
        {}

        /// <param name="msg">Legenda da riportare nella TextBox</param>
        /// <param name="fileName">Il nome del file da copiare in caso di esito positivo</param>
        /// <param name="projectPath">La destinazione di copia</param>
        public FileNameForm(string msg, string fileName, string projectPath,bool renameOnly)
        {
            InitializeComponent();

            // msg becomes the window caption; localization runs only after the controls exist.
            this.Text = msg;
            _fileName = fileName;
            _projectPath = projectPath;
            _renameOnly = renameOnly;

            // Localization
            this.StringManager.SetControlText(this);
        }

        #endregion

        #region Proprietà
        
        public StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }

        /// <summary>
        /// Returns the typed name alone, without the extension that buttonOK_Click appends.
        /// </summary>
        public string FileRenamed
        {
            get { return textBoxMsg.Text; }
        }

        #endregion

        #region Handlers

        #region Pulsanti
        
        bool _renameOnly = false;
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Without a source file or a project path there is nothing to copy, so OK just closes
            // the dialog; an empty name keeps it open.
            if (_fileName == string.Empty || _projectPath == string.Empty)
            {
                this.Close();
                return;
            }

            if (textBoxMsg.Text == string.Empty)
                return;

            string originDirectory = Path.GetDirectoryName(_fileName);
            string extension = Path.GetExtension(_fileName);
            // Example: source C:\rec\a.wav, project C:\proj and name Intro give C:\proj\Intro.wav.
            // If a file already exists there, a notice is shown instead.
            string destinationFile = Path.Combine(_projectPath, textBoxMsg.Text + extension);
            if (!File.Exists(destinationFile))
            {
                // With renameOnly the target is placed in the source's own folder under the new
                // name.
                if (_renameOnly)
                    destinationFile = Path.Combine(originDirectory, textBoxMsg.Text + extension);

                // The folders are compared as plain strings. Different folders get a copy that
                // overwrites any existing target, and the same folder gets a move. Failures are
                // swallowed and the dialog closes either way.
                if (originDirectory != _projectPath)
                {
                    try
                    {
                        File.Copy(_fileName, destinationFile, true);
                    }
                    catch{}
                }
                else
                {
                    try
                    {
                        File.Move(_fileName, destinationFile);
                    }
                    catch{}
                }

                this.Close();
            }
            else
                ShowNotice(StringManager.GetString("SYNT_FileNameAlreadyPresent"));

        }
        #endregion

        #region TextBox

        /// <summary>
        /// An empty notice hides the red panel and its label; any other text shows both.
        /// </summary>
        private void ShowNotice(string notice)
        {
            if (notice != string.Empty)
            {
                labelInfoMessage.Text = notice;
                panelInfoMessage.Visible = true;
                labelInfoMessage.Visible = true;
            }
            else
            {
                labelInfoMessage.Text = notice;
                panelInfoMessage.Visible = false;
                labelInfoMessage.Visible = false;
            }
        }

        private void CheckKeys(object sender, KeyPressEventArgs e)
        {
            // Enter runs the OK logic immediately, and the key then still passes through
            // ValidateChar.
            if (e.KeyChar == KEY_ENTER)
            {
                buttonOK_Click(sender, e);
            }

            if (!ValidateChar(e.KeyChar))
            {
                // Marking the key as handled stops the TextBox from inserting it.
                e.Handled = true;
            }
        }

        private bool ValidateChar(char pressedChar)
        {
            // Backspace is always allowed, so a full or rejected name can still be shortened.
            if (pressedChar == KEY_DEL)
            {
                return true;
            }

            // These are the characters Windows forbids in file names.
            if (pressedChar == '\\' || pressedChar == '/' || pressedChar == ':' || pressedChar == '*' || pressedChar == '?' ||
                pressedChar == '"' || pressedChar == '<' || pressedChar == '>' || pressedChar == '|')
            {
                ShowNotice(StringManager.GetString("SYNT_NotAdmittedChars") + " \\/:*?\"<>| ");
                return false;
            }

            // Blocks a key once the text already has 32 characters, matching MAX_NAME_LENGTH; at
            // 31 characters one more is still accepted.
            if (textBoxMsg.Text.Length > 31)
            {
                ShowNotice(StringManager.GetString("SYNT_ImpossibleAddNewChars"));
                return false;
            }

            return true;
        }

        private void TextBoxMsg_TextChanged(object sender, EventArgs e)
        {
            // Any text change clears the notice. A rejected key changes nothing, so its notice
            // stays visible.
            ShowNotice(string.Empty);
        }
        #endregion
        #endregion
    }
}
