using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Browsers.VoiceSynthesis;
using GalleRex.Localization.Controls;
using MultiDRX;

namespace GalleRex.Browsers.VoiceSynthesisEtr
{
  /// <summary>
  /// Form that sends play, stop and record commands for one numbered message through the session,
  /// and mirrors the current action on the display box.
  /// </summary>
  public class VoiceSynthEtrForm : Form, IStringManaged
  {
    const int DEFAULT_MAX_MESSAGES = 255; //Numero di default dei messaggi disponibili
    const string DEFAULT_DISPLAY   = "- - - -"; //Stringa di default per il display

    private CommunicationSession _session; //Sessione dalla quale si possono attingere le informazioni sui dispositivi collegati e tramite la quale inviare comandi

    #region CostructorAndDestructor

    public VoiceSynthEtrForm()
    {
      InitializeComponent();
      // Set after InitializeComponent, so it replaces the colour given by the designer.
      tbDisplay.ForeColor = Color.Cyan;
      tbDisplay.Text = DEFAULT_DISPLAY;
      // Fills the combo with messages 1 to 255 and selects message 1.
      MaxMessages = DEFAULT_MAX_MESSAGES;
      // SyntType is tested as a flag set in Rec. With the ETR bit set, recording asks for the
      // first of the two confirmations.
      SyntType = SyntProjectType.ETR;
      //Inizializo i controlli del form con le stringhe corrette e la lingua desiderata
      StringManager.SetControlText(this);
    }

    /// <summary>
    /// Tipo di progetto da gestire per lo sintetizzatore
    /// </summary>
    public SyntProjectType SyntType { get; set; }

    /// <summary>
    /// Proprietà che imposta e restituisce il numero dei messaggi presenti. Impostando questo numero in numero
    /// di messaggi da visualizzare nella combobox viene ricreato automaticamente da 0 a MaxMessages-1
    /// </summary>
    public int MaxMessages
    {
      get { return cbxMessage.Items.Count; }
      set
      {
        cbxMessage.Items.Clear();
        // Each entry shows and carries the 1-based message number, so value 3 gives entries 1, 2
        // and 3. Reading MaxMessages back returns the entry count.
        for (int i = 0; i < value; ++i)
          cbxMessage.Items.Add(new StringItem((i + 1).ToString(), i + 1));
        // The selection goes back to message 1 whenever the list is rebuilt.
        CurrentMessage = 1;
      }
    }

    /// <summary>
    /// Proprietà che imposta o restituisce il messaggio corrente. NB: il numero del messaggio corrente si riferisce alla seconda voce della combobox, 
    /// non all'indice della combo stessa. Per esempio CurrentMessage = 2 imposta in realtà l'indice della combo a 1
    /// </summary>
    public int CurrentMessage
    {
      // Works in message numbers, not combo indexes. The getter casts SelectedData to int, so an
      // entry must be selected.
      get { return (int)cbxMessage.SelectedData; }
      set { cbxMessage.SelectedData = value; }
    }

    /// <summary>
    /// Proprietà che imposta o restituisce il riferimento all'istanza di Session
    /// </summary>
    public CommunicationSession Session
    {
      get { return _session; }
      set { _session = value; }
      
    }

    /// <summary>
    /// Restituisce true se la session può essere utilizzabile per inviare i comandi
    /// </summary>
    public virtual Boolean SessionIsReady
    {
      get
      {
        // Only an open session whose settings use a network or USB connection counts as ready. Any
        // other connection type is refused.
        if (Session != null && Session.IsOpen && Session.Settings != null && (Session.Settings.Type == MultiDRX.Settings.ConnectionType.Network || Session.Settings.Type == MultiDRX.Settings.ConnectionType.Usb))
          return true;
        else
        {
          // Each read of this property shows an error box when the session is not ready, so
          // reading it is also a check the user sees.
          MessageBox.Show(StringManager.GetString("VS_SessionNull"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }
      }
    }

    /// <summary>
    /// Metodo chiamato dalla Play di riproduzione messaggio
    /// </summary>
    protected virtual void Play()
    {
      //Controllo la validità della sessione
      if (!SessionIsReady)
        return;

      //Disabilito il pulsante di play ed abilito quello di stop per impedire che più messaggi vengano riprodotti 
      //alla stesso tempo
      bPlay.Enabled = false;
      // Rec is disabled together with Play, so no recording can start while a message plays. Stop
      // stays the only way back to idle, also when the send below throws.
      bRec.Enabled = false;
      bStop.Enabled = true;
      //Inserico sul display il codice del messaggio
      tbDisplay.Text = bPlay.Text + " " + CurrentMessage.ToString("D2");
      //Invio il comando tramite la TCP/IP o USB utilizzando la Session
      try
      {
        //Istanzio un gruppo di comandi
        RemoteCommandGroup rcg = new RemoteCommandGroup();
        //Inserisco il comando all'interno del gruppo
        rcg.AddCommand(new RemoteCommand(RemoteCommandType.PlayMessage, ElementClasses.Sound, CurrentMessage));
        // The handler is attached before Execute, so a result raised during Execute itself is
        // still reported.
        rcg.Executed += new EventHandler(commandGroup_Executed);
        Session.RemoteControl.Execute(rcg);
      }
      catch (Exception ex)
      {
        // A send failure is shown to the user, and the buttons stay in the playing state.
        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Metodo chiamato dalla Play di stop messaggio
    /// </summary>
    protected virtual void Stop()
    {
      //Controllo la validità della sessione
      if (!SessionIsReady)
        return;

      //Invio il comando tramite la TCP/IP o USB utilizzando la Session
      try
      {
        RemoteCommandGroup rcg = new RemoteCommandGroup();
        // Stop is always sent with message number 0, whatever message is selected.
        rcg.AddCommand(new RemoteCommand(RemoteCommandType.StopMessage, ElementClasses.Sound, 0));
        rcg.Executed += new EventHandler(commandGroup_Executed);
        Session.RemoteControl.Execute(rcg);
      }
      catch (Exception ex)
      {
        // The error is reported, but the reset below still runs.
        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      //Riabilito le play
      tbDisplay.Text = DEFAULT_DISPLAY;
      // The form returns to idle right after sending, without waiting for the Executed result.
      bPlay.Enabled = true;
      bRec.Enabled = true;
      bStop.Enabled = false;
    }

    /// <summary>
    /// Metodo chiamato dalla Play di registrazione messaggio
    /// </summary>
    protected virtual void Rec()
    {
      //Controllo la validità della sessione
      if (!SessionIsReady)
        return;

      //Controllo che se il comando ETR l'utente sia davvero sicuro della registrazione (passare dalla messaggio d'allerta è necesario)
      //affinchè le registrazioni non vengano eseguite per errore, cosa che danneggerebbe irreparablimente il dispositivo (dal software non
      //è possibile effettuare un ripristino, bisogna avere la cassaforte ETR originale)
      if ((SyntType & SyntProjectType.ETR) != 0)
      {
        //Test con il pannello d'avviso
        if (DialogResult.OK != MessageBox.Show(StringManager.GetString("VS_Rec_Warning"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
        {
          //Se non ho clickato su OK non faccio nulla
          return;
        }
      }      
      else//Per il comando SIC chiedo conferma con un avviso diverso
      {
        //Test con il pannello d'avviso
        if (DialogResult.OK != MessageBox.Show(StringManager.GetString("VS_Rec_Warning2"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
        {
          //Se non ho clickato su OK non faccio nulla
          return;
        }
      }

      //Disabilito i pulsanti di riproduzione per evitare azioni incontrollate
      bPlay.Enabled = false;
      // Buttons change only after the session check and the user's confirmation. On Cancel the
      // form stays idle.
      bRec.Enabled = false;
      bStop.Enabled = true;
      //Invio il comando di registrazione
      SendStartRecCmd();
      //Inserico sul display il codice del messaggio
      tbDisplay.Text = bRec.Text + " " + CurrentMessage.ToString("D2");
    }

    /// <summary>
    /// Metodo per l'invio del comadno di registrazione
    /// </summary>
    protected virtual void SendStartRecCmd()
    {
      //Invio il comando tramite la TCP/IP o USB utilizzando la Session
      try
      {
        //Istanzio un gruppo di comandi
        RemoteCommandGroup rcg = new RemoteCommandGroup();
        //Inserisco il comando all'interno del gruppo
        rcg.AddCommand(new RemoteCommand(RemoteCommandType.RecMessage, ElementClasses.Sound, CurrentMessage));
        // Attached before Execute, as in Play.
        rcg.Executed += new EventHandler(commandGroup_Executed);
        Session.RemoteControl.Execute(rcg);
      }
      catch (Exception ex)
      {
        // On failure the form still shows the recording state set in Rec, and Stop restores it.
        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Clik del pulsante bPlay
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void bPlay_Click(object sender, EventArgs e)
    {
      Play();
    }

    /// <summary>
    /// Click del pulsante bStop
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void bStop_Click(object sender, EventArgs e)
    {
      Stop();
    }

    /// <summary>
    /// Click del pulsante bRec
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void bRec_Click(object sender, EventArgs e)
    {
      Rec();
    }

    /// <summary>
    /// Risultato dell'execute del gruppo di comandi passato tramite l'event A!
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void commandGroup_Executed(object sender, EventArgs e)
    {
      // The sender must be a RemoteCommandGroup. Every failed command in it gets its own message
      // box.
      RemoteCommandGroup group = (RemoteCommandGroup)sender;

      //Verifico che il comando sia stato eseguito con successo, se non lo è inserisco l'esito nella messageBox
      for (int j = 0; j < group.Count; j++)
      {
        //Se il comando non ha avuto successo...
        if (group[j].IsFailed)
        {
          //Individuo il tipo del comando
          switch (group[j].Type)
          {
            case RemoteCommandType.PlayMessage:
              // The number shown is the selection at the time the result arrives, which can differ
              // from the number that was sent.
              MessageBox.Show(StringManager.GetString("VS_Play_Error") + " " + CurrentMessage.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
              break;
            case RemoteCommandType.RecMessage:
              MessageBox.Show(StringManager.GetString("VS_Rec_Error") + " " + CurrentMessage.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
              break;
            // Stop and any other command type share one generic message without a number.
            case RemoteCommandType.StopMessage:
            default:
              MessageBox.Show(StringManager.GetString("VS_Cmd_Fail"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
              break;
          }
        }
      }
    }
    #endregion

    public StringManager StringManager
    {
      get
      {
        // Fetched from the shared instance on every access, so the form keeps no reference of its
        // own.
        return BSLocalization.getInstance().StringManager;
      }
    }

    #region Windows Form Designer generated code
    private System.ComponentModel.IContainer components;
    private ExtendedComboBox cbxMessage;
    private Label lblMessage;
    private Button bPlay;
    private Button bStop;
    private Button bRec;
    private TextBox tbDisplay;
    private Label label1;

    /// <summary>
    /// Finalizzatore di risorse
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Metodo di inizializzazione dei controlli del form
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoiceSynthEtrForm));
      this.cbxMessage = new ExtendedComboBox();
      this.lblMessage = new Label();
      this.tbDisplay = new TextBox();
      this.label1 = new Label();
      this.bRec = new Button();
      this.bStop = new Button();
      this.bPlay = new Button();
      this.SuspendLayout();
      // 
      // cbxMessage
      // 
      this.cbxMessage.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbxMessage.FormattingEnabled = true;
      this.cbxMessage.Location = new Point(12, 104);
      this.cbxMessage.Name = "cbxMessage";
      this.cbxMessage.SelectedData = null;
      this.cbxMessage.Size = new Size(186, 21);
      this.cbxMessage.TabIndex = 0;
      // 
      // lblMessage
      // 
      this.lblMessage.AutoSize = true;
      this.lblMessage.Location = new Point(12, 88);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new Size(53, 13);
      this.lblMessage.TabIndex = 1;
      this.lblMessage.Tag = "VS_Message";
      this.lblMessage.Text = "Message:";
      // 
      // tbDisplay
      // 
      this.tbDisplay.BackColor = SystemColors.ControlDarkDark;
      this.tbDisplay.Font = new Font("Haettenschweiler", 30F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.tbDisplay.ForeColor = Color.FromArgb(128, 255, 255);
      this.tbDisplay.Location = new Point(204, 22);
      this.tbDisplay.Multiline = true;
      this.tbDisplay.Name = "tbDisplay";
      this.tbDisplay.Size = new Size(186, 57);
      this.tbDisplay.TabIndex = 4;
      this.tbDisplay.Text = DEFAULT_DISPLAY;
      this.tbDisplay.TextAlign = HorizontalAlignment.Center;
      // 
      // label1
      // 
      this.label1.BorderStyle = BorderStyle.Fixed3D;
      this.label1.Location = new Point(12, 138);
      this.label1.Name = "label1";
      this.label1.Size = new Size(383, 43);
      this.label1.TabIndex = 8;
      this.label1.Tag = "VS_Warning";
      this.label1.Text = "ATTENZIONE: Assicurarsi che la modalità programmazione da tastiera sia disattivata prima e durante le fasi di registrazione e di riproduzione.";
      // 
      // bRec
      // 
      this.bRec.Image = global::GalleRex.Browsers.Properties.Resources.Rec;
      this.bRec.Location = new Point(140, 22);
      this.bRec.Name = "bRec";
      this.bRec.Size = new Size(58, 57);
      this.bRec.TabIndex = 7;
      this.bRec.Tag = "VS_Rec";
      this.bRec.Text = "Rec";
      this.bRec.TextImageRelation = TextImageRelation.ImageAboveText;
      this.bRec.UseVisualStyleBackColor = true;
      this.bRec.Click += new EventHandler(this.bRec_Click);
      // 
      // bStop
      // 
      this.bStop.Image = global::GalleRex.Browsers.Properties.Resources.Stop;
      this.bStop.Location = new Point(76, 22);
      this.bStop.Name = "bStop";
      this.bStop.Size = new Size(58, 57);
      this.bStop.TabIndex = 6;
      this.bStop.Tag = "VS_Stop";
      this.bStop.Text = "Stop";
      this.bStop.TextImageRelation = TextImageRelation.ImageAboveText;
      this.bStop.UseVisualStyleBackColor = true;
      this.bStop.Click += new EventHandler(this.bStop_Click);
      // 
      // bPlay
      // 
      this.bPlay.Image = global::GalleRex.Browsers.Properties.Resources.Play;
      this.bPlay.Location = new Point(12, 22);
      this.bPlay.Name = "bPlay";
      this.bPlay.Size = new Size(58, 57);
      this.bPlay.TabIndex = 5;
      this.bPlay.Tag = "VS_Play";
      this.bPlay.Text = "Play";
      this.bPlay.TextImageRelation = TextImageRelation.ImageAboveText;
      this.bPlay.UseVisualStyleBackColor = true;
      this.bPlay.Click += new EventHandler(this.bPlay_Click);
      // 
      // VoiceSynthEtrForm
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(406, 190);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.bRec);
      this.Controls.Add(this.bStop);
      this.Controls.Add(this.bPlay);
      this.Controls.Add(this.tbDisplay);
      this.Controls.Add(this.lblMessage);
      this.Controls.Add(this.cbxMessage);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "EtrVoiceSynthForm";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Tag = "VS_Title";
      this.Text = "VoiceSynthForm";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }

}
