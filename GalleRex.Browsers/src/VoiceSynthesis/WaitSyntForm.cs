/*
 * Provides a topmost wait dialog plus a static helper that shows it, animates it and closes it.
 * WaitSyntThread.Start creates and shows the form, then starts a background thread that calls
 * Animate every 100 ms. Stop sets the flag that ends that loop, joins the thread and closes the
 * form. Progress values go to the percentage label, switching to the label's thread when needed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using GalleRex.Localization;

namespace GalleRex.Browsers.VoiceSynthesis
{
    public class WaitSyntForm : Form, IStringManaged
    {
        private const int MAX_POINTS = 5;
        private int _currentPoints = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblWaitSyntFormLabel;
        private System.Windows.Forms.PictureBox pictureBoxWait;
        private System.Windows.Forms.Label labelProgress;

        private delegate void UpdateProgressDelegate(int progress);

        public WaitSyntForm()
        {
            InitializeComponent();
            pictureBoxWait.Visible = true;
            lblWaitSyntFormLabel.Tag = "SYNT_WaitingMessage";
            this.Width = 400;
            this.Height = 200;
            this.Tag = "WF_Title";

            this.TopMost = true;
            this.StringManager.SetControlText(this);
            lblWaitSyntFormLabel.Text += "".PadRight(3, '.');
        }
        /// <summary>
        /// When called off the label's thread, it calls itself again through Invoke, which waits
        /// until the UI thread has set the text; for example, 42 shows as 42%.
        /// </summary>
        private void UpdateProgress(int progress)
        {
            if (labelProgress.InvokeRequired)
            {
                UpdateProgressDelegate d = new UpdateProgressDelegate(UpdateProgress);
                labelProgress.Invoke(d, new object[] {progress});
            }
            else
            {
                labelProgress.Text = progress.ToString() + "%";;
            }
        }

        /// <summary>
        /// Dots cycle only while pictureBoxWait isn't visible. The count goes 1 to 5 and then wraps
        /// to 0, and the label is reset to its localized text and padded to five characters; for
        /// example, count 2 adds two dots and three spaces, keeping the width fixed.
        /// </summary>
        public void Animate()
        {
            if (!pictureBoxWait.Visible)
            {
                if (++_currentPoints > MAX_POINTS) _currentPoints = 0;
                StringManager.SetControlText(lblWaitSyntFormLabel);
                lblWaitSyntFormLabel.Text += "".PadRight(_currentPoints, '.');
                lblWaitSyntFormLabel.Text += "".PadRight(MAX_POINTS - _currentPoints, ' ');
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Values outside 0 to 100 are ignored, so -1 or 101 leave the last percentage on screen.
        /// </summary>
        public int Progress
        {
            set
            {
                if (value < 0 || value > 100)
                    return;
                UpdateProgress(value);
            }
        }


        #region Windows Form Designer generated code

        public StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWaitSyntFormLabel = new System.Windows.Forms.Label();
            this.pictureBoxWait = new System.Windows.Forms.PictureBox();
            this.labelProgress = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWait)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWaitSyntFormLabel
            // 
            this.lblWaitSyntFormLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWaitSyntFormLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWaitSyntFormLabel.Location = new System.Drawing.Point(38, 133);
            this.lblWaitSyntFormLabel.Name = "lblWaitSyntFormLabel";
            this.lblWaitSyntFormLabel.Size = new System.Drawing.Size(393, 42);
            this.lblWaitSyntFormLabel.TabIndex = 1;
            this.lblWaitSyntFormLabel.Tag = "SYNT_WaitingMessage";
            this.lblWaitSyntFormLabel.Text = "Non scollegare durante l\'operazione di scrittura";
            this.lblWaitSyntFormLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWaitSyntFormLabel.UseWaitCursor = true;
            // 
            // pictureBoxWait
            // 
            this.pictureBoxWait.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxWait.Image = global::GalleRex.Browsers.Properties.Resources.wait;
            this.pictureBoxWait.Location = new System.Drawing.Point(174, 11);
            this.pictureBoxWait.Name = "pictureBoxWait";
            this.pictureBoxWait.Size = new System.Drawing.Size(120, 120);
            this.pictureBoxWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxWait.TabIndex = 3;
            this.pictureBoxWait.TabStop = false;
            this.pictureBoxWait.UseWaitCursor = true;
            this.pictureBoxWait.Visible = false;
            // 
            // labelProgress
            // 
            this.labelProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelProgress.AutoSize = true;
            this.labelProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProgress.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelProgress.Location = new System.Drawing.Point(200, 60);
            this.labelProgress.MinimumSize = new System.Drawing.Size(71, 0);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(71, 25);
            this.labelProgress.TabIndex = 4;
            this.labelProgress.Text = "0%";
            this.labelProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelProgress.UseWaitCursor = true;
            // 
            // WaitSyntForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(469, 176);
            this.ControlBox = false;
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.pictureBoxWait);
            this.Controls.Add(this.lblWaitSyntFormLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitSyntForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "";
            this.UseWaitCursor = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWait)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }


    public static class WaitSyntThread
    {
        private static Thread _thread;
        private static WaitSyntForm _waitForm;
        private static bool _requestStop;

        /// <summary>
        /// Needs Start to have run first, since _waitForm is null until then.
        /// </summary>
        public static void Progress(int progress)
        {
            _waitForm.Progress = progress;
        }
            
        private static void Run()
        {
            while(!_requestStop)
            {
                _waitForm.Animate();
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Calling Start again while the thread is alive does nothing and keeps the form that is
        /// already showing.
        /// </summary>
        public static void Start()
        {
            if (_thread != null && _thread.IsAlive)
                return;

            // The form is shown and closed on the caller's thread, which creates it and pumps
            // messages while it waits; a thread with no message loop loses the Close under Mono.
            _waitForm = new WaitSyntForm();
            _waitForm.Show();
            _requestStop = false;
            _thread = new Thread(new ThreadStart(Run));
    
            _thread.Start();
        }


        /// <summary>
        /// Sleeps a full second before setting the flag and joining, so the caller blocks for at
        /// least one second plus up to one 100 ms loop; when nothing is running it returns at once.
        /// </summary>
        public static void Stop()
        {
            if (_thread != null && _thread.IsAlive)
            {
                Thread.Sleep(1000);
                _requestStop = true;
                _thread.Join();
                _waitForm.Close();
            }
        }
    }
    
}
