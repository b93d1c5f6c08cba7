/*
 * A dialog that reads and writes a device's date and time over a MultiDRX CommunicationSession.
 * Assigning Session moves the event handlers from the old session to the new one and at once asks
 * for the current date and time. The reply comes back through OnGetDateTime, which loads both
 * pickers. Writing joins the date picker's date with the time picker's time and sends the result.
 * Failed replies are shown in a message box, and the handlers are removed on close and on dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Localization;
using MultiDRX;

namespace GalleRex.Browsers.Forms 
{
    /// <summary>
    /// Finestra di configurazione della data/ora del gateway.
    /// </summary>
    public class ClockForm : Form, IStringManaged
    {
        /// <summary>
        /// Costruttore di default.
        /// </summary>
        public ClockForm()
        {
            // Controls must exist before anything else touches them, including the Session setter
            // reached from the other constructor.
            InitializeComponent();

            // Localized texts are applied to controls that are already built, so this has to
            // follow InitializeComponent.
            StringManager.SetControlText(this);
        }


        /// <summary>
        /// Chaining to the default constructor builds the controls first, so the Session setter's
        /// handlers and its read request work on a finished form.
        /// </summary>
        public ClockForm(CommunicationSession session) : this()
        {
            Session = session;
        }

        /// <summary>
        /// Imposta o restituisce i valori di data e ora della finestra.
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                DateTime dt = this.datePicker.Value;
                // The year, month and day come from datePicker and the hour, minute and second
                // from timePicker. Milliseconds are dropped, so a time of 10:15:30.750 is sent as
                // 10:15:30.
                return new DateTime(dt.Year, datePicker.Value.Month, datePicker.Value.Day, timePicker.Value.Hour, timePicker.Value.Minute, timePicker.Value.Second);
            }
            set
            {
                // Both pickers get the full value, and each shows only its own part through its
                // Format.
                datePicker.Value = value;
                timePicker.Value = value;
            }
        }

        /// <summary>
        /// Restituisce o imposta la sessione di comunicazione già attiva utilizzata dalla finestra.
        /// </summary>
        public MultiDRX.CommunicationSession Session
        {
            get
            {
                return this._session;
            }
            set
            {
                // Detaching reads Session to find the old session, so it must run before _session
                // is replaced. Otherwise the old session would keep calling into this form.
                DetachSessionEvents();
                this._session = value;
                AttachSessionEvents();

                if (Session != null)
                {
                    // The read is asynchronous. The pickers change only when System_OnGetDateTime
                    // receives the reply.
                    Session.System.GetDateTime();
                }
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Dispose detaches too, so handlers are removed even if the form is disposed without
            // being closed.
            DetachSessionEvents();
        }

        #region IStringManaged Members

        public GalleRex.Localization.StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }

        #endregion

        private void btnClockRead_Click(object sender, EventArgs e)
        {
            //Attiva la lettura della data e dell'ora del gateway.
            try
            {
                if (Session != null)
                {
                    // This only sends the request, and the reply arrives in System_OnGetDateTime.
                    Session.System.GetDateTime();
                }
            }
            catch (Exception ex)
            {
                new GalleRex.Forms.MessageBoxManaged(this, StringManager).ShowException(ex);
            }

        }

        private void btnClockWrite_Click(object sender, EventArgs e)
        {
            //Attiva la scrittura della data e dell'ora sul gateway.
            try
            {
                if (Session != null)
                {
                    // Reads the combined value from the DateTime property, so whatever is shown in
                    // the two pickers is what gets sent.
                    Session.System.SetDateTime(DateTime);
                }
            }
            catch (Exception ex)
            {
                new GalleRex.Forms.MessageBoxManaged(this, StringManager).ShowException(ex);
            }
        }

        private void btnClockCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void System_OnGetDateTime(DateTimeEventArgs args)
        {
            // On failure the pickers keep their previous values, and only the error text from the
            // code is shown.
            if (args.IsSuccessful)
            { 
                //Configura la finestra.
                this.DateTime = args.DateTime;
            }
            else
            {
                MessageBox.Show(MultiDRX.CommunicationException.GetErrorString(args.ErrorCode));
            }
        }

        void System_OnSetDateTime(MultiDRX.CommunicationEventArgs args)
        {
            if (!args.IsSuccessful)
            {
                MessageBox.Show(MultiDRX.CommunicationException.GetErrorString(args.ErrorCode));
            }
        }

        private void btnClockSystem_Click(object sender, EventArgs e)
        {
            //Setta al data e l'ora con quella relativa al sistema.
            this.datePicker.Value = DateTime.Now;
            // The pickers are filled and the value is sent at once, so no separate Write click is
            // needed.
            this.timePicker.Value = DateTime.Now;
            try
            {
                if (Session != null)
                {
                    Session.System.SetDateTime(DateTime);
                }
            }
            catch (Exception ex)
            {
                new GalleRex.Forms.MessageBoxManaged(this, StringManager).ShowException(ex);
            }
        }

        protected virtual void AttachSessionEvents()
        {
            if (this.Session == null)
                return;

            // Handlers are attached only to a non-null session, and every button checks for null,
            // so without a session the buttons do nothing.
            this.Session.System.OnGetDateTime += new MultiDRX.DateTimeEvent(System_OnGetDateTime);
            this.Session.System.OnSetDateTime += new MultiDRX.CommunicationEvent(System_OnSetDateTime);
        }


        protected virtual void DetachSessionEvents()
        {
            if (this.Session == null)
                return;

            // A new delegate instance still removes the earlier one, because delegates compare
            // equal when their target and method match.
            this.Session.System.OnGetDateTime -= new MultiDRX.DateTimeEvent(System_OnGetDateTime);
            this.Session.System.OnSetDateTime -= new MultiDRX.CommunicationEvent(System_OnSetDateTime);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            DetachSessionEvents();
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.timePicker = new System.Windows.Forms.DateTimePicker();
            this.btnClockRead = new System.Windows.Forms.Button();
            this.btnClockCancel = new System.Windows.Forms.Button();
            this.btnClockWrite = new System.Windows.Forms.Button();
            this.btnClockSystem = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // datePicker
            // 
            this.datePicker.CustomFormat = "";
            this.datePicker.Location = new System.Drawing.Point(10, 12);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(204, 20);
            this.datePicker.TabIndex = 0;
            // 
            // timePicker
            // 
            this.timePicker.CustomFormat = "";
            this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timePicker.Location = new System.Drawing.Point(115, 38);
            this.timePicker.Name = "timePicker";
            this.timePicker.ShowUpDown = true;
            this.timePicker.Size = new System.Drawing.Size(99, 20);
            this.timePicker.TabIndex = 1;
            // 
            // btnClockRead
            // 
            this.btnClockRead.Location = new System.Drawing.Point(10, 85);
            this.btnClockRead.Name = "btnClockRead";
            this.btnClockRead.Size = new System.Drawing.Size(110, 28);
            this.btnClockRead.TabIndex = 2;
            this.btnClockRead.Tag = "btnClockRead";
            this.btnClockRead.Text = "Read Date/Time";
            this.btnClockRead.UseVisualStyleBackColor = true;
            this.btnClockRead.Click += new System.EventHandler(this.btnClockRead_Click);
            // 
            // btnClockCancel
            // 
            this.btnClockCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClockCancel.Location = new System.Drawing.Point(242, 85);
            this.btnClockCancel.Name = "btnClockCancel";
            this.btnClockCancel.Size = new System.Drawing.Size(110, 28);
            this.btnClockCancel.TabIndex = 3;
            this.btnClockCancel.Tag = "btnClockCancel";
            this.btnClockCancel.Text = "Exit";
            this.btnClockCancel.UseVisualStyleBackColor = true;
            this.btnClockCancel.Click += new System.EventHandler(this.btnClockCancel_Click);
            // 
            // btnClockWrite
            // 
            this.btnClockWrite.Location = new System.Drawing.Point(126, 85);
            this.btnClockWrite.Name = "btnClockWrite";
            this.btnClockWrite.Size = new System.Drawing.Size(110, 28);
            this.btnClockWrite.TabIndex = 4;
            this.btnClockWrite.Tag = "btnClockWrite";
            this.btnClockWrite.Text = "Write Date/Time";
            this.btnClockWrite.UseVisualStyleBackColor = true;
            this.btnClockWrite.Click += new System.EventHandler(this.btnClockWrite_Click);
            // 
            // btnClockSystem
            // 
            this.btnClockSystem.Location = new System.Drawing.Point(220, 12);
            this.btnClockSystem.Name = "btnClockSystem";
            this.btnClockSystem.Size = new System.Drawing.Size(132, 46);
            this.btnClockSystem.TabIndex = 5;
            this.btnClockSystem.Tag = "btnClockSystem";
            this.btnClockSystem.Text = "Sync with system clock";
            this.btnClockSystem.UseVisualStyleBackColor = true;
            this.btnClockSystem.Click += new System.EventHandler(this.btnClockSystem_Click); 
            // 
            // ClockForm
            // 
            this.AcceptButton = this.btnClockWrite;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClockCancel;
            this.ClientSize = new System.Drawing.Size(362, 122);
            this.Controls.Add(this.btnClockSystem);
            this.Controls.Add(this.btnClockWrite);
            this.Controls.Add(this.btnClockCancel);
            this.Controls.Add(this.btnClockRead);
            this.Controls.Add(this.timePicker);
            this.Controls.Add(this.datePicker);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClockForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "CF_Caption";
            this.Text = "ClockForm";
            this.ResumeLayout(false);

        }

        #endregion

        #region Dichiarazioni del componente
        /// <summary>
        /// Null until the Session setter runs.
        /// </summary>
        private CommunicationSession _session = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DateTimePicker datePicker;
        private System.Windows.Forms.DateTimePicker timePicker;
        private System.Windows.Forms.Button btnClockRead;
        private System.Windows.Forms.Button btnClockCancel;
        private System.Windows.Forms.Button btnClockWrite;
        private System.Windows.Forms.Button btnClockSystem;
        #endregion
    }
}
