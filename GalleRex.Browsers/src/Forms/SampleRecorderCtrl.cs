/*
 * Recording is driven by the host: after StartRecording it pushes batches through StoreSamples,
 * which appends them to the recorder and refreshes the duration label. Playback runs on the
 * recorder's timer, and each burst it produces is raised again here as SamplesEvent with this
 * control as sender, while GetSampleBurst serves drawing windows at the current index. The _status
 * field and the Enabled flags of the buttons are shared state set by the record, play, pause, stop
 * and open handlers, and the recorder's end event brings both back to the stopped layout. Samples
 * are kept as text lines of three semicolon-separated values, written on a worker thread and read
 * back in one pass that loads either every line or none.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Browsers.Properties;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Panel around SampleRecorder. It maps button clicks to recorder calls, forwards the
    /// recorder's events, and keeps the lamps, buttons and duration label in step with the status.
    /// </summary>
    public class SampleRecorderCtrl : UserControl
    {
        /// <summary>
        /// Milliseconds per sample. This matches the recorder's 4 samples per 200 ms tick.
        /// </summary>
        private const int Ts = 50;
        /// <summary>
        /// Carries the recorder's playback bursts. The args object, with its arrays, is passed on
        /// unchanged.
        /// </summary>
        public event EventHandler<SampleRecordedArgs> SamplesEvent;
        public event EventHandler StartPlayBack;
        public event EventHandler PauseSamples;
        public event EventHandler StartRecording;
        public event EventHandler StopSamples;
        public event EventHandler OpenFileEvent;
        /// <summary>
        /// Created in the constructor and owned by this control. Its plotSample value sets both the
        /// lead-in length and the amount Timestamp subtracts.
        /// </summary>
        private SampleRecorder _recorder;
        /// <summary>
        /// Assign through Status rather than this field, because only the setter updates the lamps.
        /// </summary>
        private SampleRecorderStatus _status = SampleRecorderStatus.Stopped;
        public SampleRecorderCtrl(int plotSample)
        {
            // Runs first, so that the child controls exist before anything below touches them.
            InitializeComponent();
            this.StringManager.SetControlText(this);
            _recorder = new SampleRecorder(plotSample);
            // Playback events come from the recorder's Windows Forms timer, so they arrive on the
            // UI thread. The end event raised when the sample limit is passed comes from inside
            // StoreSamples, on the thread that calls it.
            _recorder.SamplesEvent += new EventHandler<SampleRecordedArgs>(_recorder_SamplesEvent);
            _recorder.EndPlayingEvent += new EventHandler(_recorder_EndPlayingEvent);
            // Playback and pause stay off until something is recorded or loaded.
            this.Status = SampleRecorderStatus.Stopped;
            this.buttonStartPb.Enabled = false;
            this.buttonPause.Enabled = false;
            // Clears the placeholder text the designer puts in the label.
            this.labelFileName.Text = "";
        }
        public StringManager StringManager
        {
            get
            {
                // Fetched from the localization singleton on every get and never cached.
                return BSLocalization.getInstance().StringManager;
            }
        }
        public int TotalRecordedSample
        {
            get
            {
                return _recorder.TotalSample;
            }
        }
        /// <summary>
        /// Setting goes through the recorder's clamp. With 10 samples, 50 becomes 9 and -3 becomes
        /// 0. With no samples, any value becomes 0.
        /// </summary>
        public int PlayingSampleIndex
        {
            get
            {
                return _recorder.SampleIndex;
            }
            set
            {
                _recorder.SampleIndex = value;
            }
        }
        public String Timestamp
        {
            get
            {
                TimeSpan ts;
                // The lead-in added at the start of a recording is not counted. With
                // PlotSurfaceLength 600 and 1800 samples, (1800 − 600) × 50 ms = 60 s, shown as
                // 00h:01m:00s. Loaded files are treated the same way, because saved files include
                // the lead-in.
                if (TotalRecordedSample > _recorder.PlotSurfaceLength)
                {
                    ts = TimeSpan.FromMilliseconds(TotalRecordedSample * Ts - _recorder.PlotSurfaceLength * Ts);
                }
                else
                {
                    ts = TimeSpan.FromMilliseconds(TotalRecordedSample * Ts);
                }
                // Only the hour, minute and second components are shown. The recorder's limit of
                // 300000 samples at 50 ms is 15000 s, which shows as 04h:10m:00s.
                return String.Format("{0:D2}h:{1:D2}m:{2:D2}s", ts.Hours, ts.Minutes, ts.Seconds);
            }
        }
        public void StoreSamples(double[] data1, double[] data2, double[] data3)
        {
            // Appends whatever the current Status is. If this batch passes the sample limit, the
            // end event runs Stopping inside this call, and the label is then set a second time
            // here.
            _recorder.StoreSamples(data1, data2, data3);
            labelTime.Text = this.Timestamp;
        }
        public SampleRecorderStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                // Stored before the lamps change, so the getter already returns the new value
                // while the switch runs.
                _status = value;
                // Both pause states fall to the default case and turn both lamps off.
                switch (_status)
                {
                    case SampleRecorderStatus.Playing: ledControlPlay.Color = LedColor.YELLOWBLINKING;
                        ledControlRec.Color = LedColor.OFF;
                        break;
                    case SampleRecorderStatus.Recoding: ledControlPlay.Color = LedColor.OFF;
                        ledControlRec.Color = LedColor.REDBLINKING;
                        break;
                    default:
                        ledControlPlay.Color = LedColor.OFF;
                        ledControlRec.Color = LedColor.OFF;
                        break;
                }
            }
        }
        /// <summary>
        /// Enables record and stop and disables play and pause. buttonSave is left in whatever
        /// state it already has.
        /// </summary>
        public void InitButtons()
        {
            buttonStartRc.Enabled = true;
            buttonStartPb.Enabled = false;
            buttonPause.Enabled = false;
            buttonStop.Enabled = true;
        }
        /// <summary>
        /// The record button and its lamp are only hidden. StoppedButtons still sets the record
        /// button to enabled.
        /// </summary>
        public void SetOfflineMode()
        {
            // Stop alone does not update the buttons, hence the StoppedButtons call.
            this.Stop();
            this.StoppedButtons();
            buttonStartRc.Visible = false;
            ledControlRec.Visible = false;
        }
        public void StoppedButtons()
        {
            // Used after a stop and at the end of playback. Pause and stop are always disabled
            // here, so only record, and play or save when samples exist, are left enabled.
            buttonStartRc.Enabled = true;
            // Save and playback need at least one sample.
            if (TotalRecordedSample > 0)
            {
                buttonSave.Enabled = true;
                buttonStartPb.Enabled = true;
            }
            else
            {
                buttonSave.Enabled = false;
                buttonStartPb.Enabled = false;
            }
            buttonPause.Enabled = false;
            buttonStop.Enabled = false;
        }
        public void Stop()
        {
            // Rewinds the playback index. It raises no StopSamples and leaves the buttons as they
            // are.
            _recorder.Stop();
            // Either branch sets Stopped, so the status always ends as Stopped and both lamps go
            // off.
            if (this.Status == SampleRecorderStatus.PausePlaying || this.Status == SampleRecorderStatus.Stopped)
            {                
                this.Status = SampleRecorderStatus.Stopped;
            }
            else
            {
                this.Status = SampleRecorderStatus.Stopped;
            }
        }
        public SampleRecordedArgs GetSampleBurst(Int32 length)
        {
            // The window is taken at the current playback index, so it moves as playback advances
            // or PlayingSampleIndex is set.
            return _recorder.GetSampleBurst(length);
        }
        private void Stopping()
        {
            // Listeners hear StopSamples before the buttons and duration are refreshed.
            if (StopSamples != null)
            {
                StopSamples(this, EventArgs.Empty);
            }
            StoppedButtons();
            labelTime.Text = this.Timestamp;
        }
        #region Event
        private void _recorder_SamplesEvent(object sender, SampleRecordedArgs e)
        {
            if (SamplesEvent != null)
            {
                // Raised with this control as sender, so listeners do not need to know about the
                // recorder.
                SamplesEvent(this, e);
            }
        }
        private void _recorder_EndPlayingEvent(object sender, EventArgs e)
        {
            // Reached when playback runs out or when a recording passes the sample limit. The
            // recorder is already stopped at this point.
            this.Stopping();
            // The status changes after Stopping, so StopSamples listeners still read Playing or
            // Recoding from Status.
            this.Status = SampleRecorderStatus.Stopped;
        }
        private void buttonStartPb_Click(object sender, EventArgs e)
        {
            // Raised before the timer starts, so listeners can prepare before the first
            // SamplesEvent. After a pause, playback resumes where it stopped; after a stop it
            // starts at sample 0.
            if (StartPlayBack != null)
            {
                StartPlayBack(this, EventArgs.Empty);
            }
            // The lamp changes before the timer starts, and the first tick comes one interval of
            // 200 ms later.
            this.Status = SampleRecorderStatus.Playing;
            _recorder.Play();
            buttonStartRc.Enabled = false;
            buttonStartPb.Enabled = false;
            buttonPause.Enabled = true;
            buttonStop.Enabled = true;
        }
        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Rewinds before the stop is announced.
            _recorder.Stop();
            // As in the end handler, StopSamples listeners see the status from before the stop,
            // because it is reset only afterwards.
            this.Stopping();
            if (this.Status == SampleRecorderStatus.PausePlaying || this.Status == SampleRecorderStatus.Stopped)
            {
                this.Status = SampleRecorderStatus.Stopped;
            }
            else
            {
                this.Status = SampleRecorderStatus.Stopped;
            }
        }
        private void buttonPause_Click(object sender, EventArgs e)
        {
            // Keeps the playback index. While recording the timer does not run, since samples
            // arrive through StoreSamples, so here only the status and buttons change.
            _recorder.Pause();
            // Raised before the status changes, so listeners still read Playing or Recoding.
            if (PauseSamples != null)
            {
                PauseSamples(this, EventArgs.Empty);
            }
            buttonPause.Enabled = false;
            if (this.Status == SampleRecorderStatus.Playing)
            {
                this.Status = SampleRecorderStatus.PausePlaying;
                // Resuming playback uses the play button. Record stays disabled because starting
                // playback disabled it, and stop stays enabled.
                buttonStartPb.Enabled = true;
            }
            else if (this.Status == SampleRecorderStatus.Recoding)
            {
                this.Status = SampleRecorderStatus.PauseRecording;
                // Resuming a recording uses the record button, which the handler below treats as a
                // continuation because the status is PauseRecording.
                buttonStartRc.Enabled = true;
            }
        }
        private void buttonStartRc_Click(object sender, EventArgs e)
        {
            if (StartRecording != null)
            {
                // Raised before Clear, so listeners can still read the previous samples.
                StartRecording(this, EventArgs.Empty);
            }
            buttonStartRc.Enabled = false;
            buttonStartPb.Enabled = false;
            buttonPause.Enabled = true;
            buttonStop.Enabled = true;
            this.labelFileName.Text = "";
            // Resuming a paused recording keeps its samples and adds no second lead-in. Any other
            // start discards the current or loaded samples and arms the lead-in.
            if (this.Status != SampleRecorderStatus.PauseRecording)
            {
                _recorder.Clear();
            }
            this.Status = SampleRecorderStatus.Recoding;
            // Right after Clear, the label shows 00h:00m:00s. After a resume, it shows the
            // duration recorded so far.
            labelTime.Text = this.Timestamp;
        }
        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "File Sample Tres (*.tres)|*.tres";
            // AddExtension appends .tres when the user types a name without an extension.
            dialog.AddExtension = true;
            // File.CreateText replaces an existing file, and this dialog does not ask first.
            dialog.OverwritePrompt = false;
            dialog.CreatePrompt = false;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The file is written on a separate thread so the UI does not wait on the disk.
                // The label is set before the write finishes.
                System.Threading.Thread t = new System.Threading.Thread(
                    () =>
                    {
                        try
                        {
                            // The Data getters return copies made with ToArray, taken when the
                            // worker thread runs rather than when Save was clicked.
                            SaveFile(dialog.FileName, _recorder.Data1, _recorder.Data2, _recorder.Data3);
                        }
                        catch (System.IO.IOException ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        catch (UnauthorizedAccessException ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    });
                t.Start();
                // Set without waiting for the thread, so the label shows the path even if the
                // write then fails.
                labelFileName.Text = dialog.FileName;
            }
        }
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // Clears the designer default of "openFileDialog1" so that it is not offered as the
            // name.
            openFileDialog1.FileName = String.Empty;
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Playback stops and the old samples are dropped before the file is read, so they
                // are gone even if parsing fails.
                this.Stopping();
                this.Status = SampleRecorderStatus.Stopped;
                _recorder.Stop();
                // Clear also arms the lead-in, but the Data setters below bypass StoreSamples, so
                // loaded samples are kept exactly as they are in the file.
                _recorder.Clear();
                List<double> data1 = new List<double>();
                List<double> data2 = new List<double>();
                List<double> data3 = new List<double>();
                // Starts as null so that the finally block closes the reader only if it was
                // opened.
                System.IO.StreamReader file = null;
                try
                {
                    file = new System.IO.StreamReader(openFileDialog1.FileName);
                    string line;
                    while ((line = file.ReadLine()) != null)
                    {
                        // One sample per line, with three values separated by ';'. Fields after
                        // the third are ignored.
                        string[] sampless =
                            line.Split(
                            (new char[] { ';' }));
                        data1.Add(double.Parse(sampless[0]));
                        data2.Add(double.Parse(sampless[1]));
                        data3.Add(double.Parse(sampless[2]));
                    }
                }
                catch (Exception)
                {
                    // A malformed line, or one with fewer than three fields, empties all three
                    // lists. A load is all or nothing, and on failure the recorder ends up empty.
                    data1.Clear();
                    data2.Clear();
                    data3.Clear();
                }
                finally
                {
                    if (file != null)
                    {
                        // Closed on success and on failure, before the lists are handed to the
                        // recorder.
                        file.Close();
                    }
                    // Runs on success and failure alike. Playback is enabled even when nothing was
                    // loaded; the timer then ends at once because there are no samples.
                    _recorder.Data1 = data1.ToArray();
                    _recorder.Data2 = data2.ToArray();
                    _recorder.Data3 = data3.ToArray();
                    // Pause stays disabled as Stopping left it. buttonSave keeps the state it was
                    // given from the samples held before the load.
                    buttonStartPb.Enabled = true;
                    buttonStop.Enabled = false;
                    buttonStartRc.Enabled = true;
                    this.labelTime.Text = this.Timestamp;
                    this.labelFileName.Text = openFileDialog1.FileName;
                    
                    // Raised after a failed load too.
                    if (OpenFileEvent != null)
                    {
                        // Listeners can compare TotalRecordedSample with zero to tell a failed
                        // load from a successful one.
                        OpenFileEvent(this, EventArgs.Empty);
                    }
                }
            }
        }
        private static void SaveFile(String fileName, double[] data1, double[] data2, double[] data3)
        {
            // Each input is copied into a local array before writing. The write loop is driven by
            // samples1, so the other two must be at least as long.
            double[] samples1 = new double[data1.Length];
            for (int i = 0; i < data1.Length; i++)
            {
                samples1[i] = data1[i];
            }
            double[] samples2 = new double[data2.Length];
            for (int i = 0; i < data2.Length; i++)
            {
                samples2[i] = data2[i];
            }
            double[] samples3 = new double[data3.Length];
            for (int i = 0; i < data3.Length; i++)
            {
                samples3[i] = data3[i];
            }
            // Writes one line per sample, so a file saved here reads back with the same sample
            // count, lead-in included.
            using (System.IO.StreamWriter sw = System.IO.File.CreateText(fileName))
            {
                for (int i = 0; i < samples1.Length; i++)
                {
                    // Values are written with the current culture, the same one double.Parse uses
                    // to read them back when the file is opened.
                    sw.WriteLine(samples1[i].ToString() + ";" + samples2[i].ToString() + ";" + samples3[i].ToString());
                }
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Stays null in this control, so Dispose disposes only through base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonStartRc;
        private System.Windows.Forms.Button buttonStartPb;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonPause;
        /// <summary>
        /// Shows the Timestamp value after each store, stop, record start or load.
        /// </summary>
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Holds the path of the last file saved or opened, and is cleared when recording starts.
        /// </summary>
        private System.Windows.Forms.Label labelFileName;
        /// <summary>
        /// Both lamps change only through the Status setter, except that SetOfflineMode hides the
        /// record lamp.
        /// </summary>
        private LedControl ledControlPlay;
        private LedControl ledControlRec;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and wires the five click handlers. All buttons start enabled
        /// except buttonSave, and the constructor then disables play and pause.
        /// </summary>
        private void InitializeComponent()
        {
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelFileName = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonPause = new System.Windows.Forms.Button();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonStartRc = new System.Windows.Forms.Button();
            this.buttonStartPb = new System.Windows.Forms.Button();
            this.ledControlRec = new LedControl();
            this.ledControlPlay = new LedControl();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ledControlPlay);
            this.groupBox1.Controls.Add(this.ledControlRec);
            this.groupBox1.Controls.Add(this.labelFileName);
            this.groupBox1.Controls.Add(this.labelTime);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.buttonPause);
            this.groupBox1.Controls.Add(this.buttonOpen);
            this.groupBox1.Controls.Add(this.buttonSave);
            this.groupBox1.Controls.Add(this.buttonStop);
            this.groupBox1.Controls.Add(this.buttonStartRc);
            this.groupBox1.Controls.Add(this.buttonStartPb);
            this.groupBox1.Location = new System.Drawing.Point(4, -2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(619, 73);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileName.Location = new System.Drawing.Point(179, 57);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(365, 12);
            this.labelFileName.TabIndex = 23;
            this.labelFileName.Text = "NomeFileNomeFileNomeFileNomeFileNomeFileNomeFileNomeFileNomeFileNomeFile";
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Location = new System.Drawing.Point(540, 27);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(68, 13);
            this.labelTime.TabIndex = 22;
            this.labelTime.Text = "00h:00m:00s";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(540, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "duration:";
            // 
            // buttonPause
            // 
            this.buttonPause.Image = Resources.pause;
            this.buttonPause.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPause.Location = new System.Drawing.Point(386, 11);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(75, 28);
            this.buttonPause.TabIndex = 20;
            this.buttonPause.Text = "Pause";
            this.buttonPause.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonPause.UseVisualStyleBackColor = true;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Image = Resources.openfolderHS;
            this.buttonOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOpen.Location = new System.Drawing.Point(12, 41);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(132, 28);
            this.buttonOpen.TabIndex = 17;
            this.buttonOpen.Tag = "SAMPLE_Open";
            this.buttonOpen.Text = "Apri file campioni";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Enabled = false;
            this.buttonSave.Image = Resources.saveHS;
            this.buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSave.Location = new System.Drawing.Point(12, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(132, 28);
            this.buttonSave.TabIndex = 16;
            this.buttonSave.Tag = "SAMPLE_Save";
            this.buttonSave.Text = "Salva campioni";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Image = Resources.Stop;
            this.buttonStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStop.Location = new System.Drawing.Point(467, 11);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(67, 28);
            this.buttonStop.TabIndex = 12;
            this.buttonStop.Text = "Stop";
            this.buttonStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonStartRc
            // 
            this.buttonStartRc.Image = Resources.Rec;
            this.buttonStartRc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStartRc.Location = new System.Drawing.Point(186, 11);
            this.buttonStartRc.Name = "buttonStartRc";
            this.buttonStartRc.Size = new System.Drawing.Size(68, 28);
            this.buttonStartRc.TabIndex = 13;
            this.buttonStartRc.Text = "REC";
            this.buttonStartRc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonStartRc.UseVisualStyleBackColor = true;
            this.buttonStartRc.Click += new System.EventHandler(this.buttonStartRc_Click);
            // 
            // buttonStartPb
            // 
            this.buttonStartPb.Image = Resources.Play;
            this.buttonStartPb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStartPb.Location = new System.Drawing.Point(284, 11);
            this.buttonStartPb.Name = "buttonStartPb";
            this.buttonStartPb.Size = new System.Drawing.Size(88, 28);
            this.buttonStartPb.TabIndex = 11;
            this.buttonStartPb.Text = "Playback";
            this.buttonStartPb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonStartPb.UseVisualStyleBackColor = true;
            this.buttonStartPb.Click += new System.EventHandler(this.buttonStartPb_Click);
            // 
            // ledControlRec
            // 
            this.ledControlRec.Color = LedColor.OFF;
            this.ledControlRec.Location = new System.Drawing.Point(169, 18);
            this.ledControlRec.Name = "ledControlRec";
            this.ledControlRec.Size = new System.Drawing.Size(16, 16);
            this.ledControlRec.TabIndex = 24;
            // 
            // ledControlPlay
            // 
            this.ledControlPlay.Color = LedColor.OFF;
            this.ledControlPlay.Location = new System.Drawing.Point(268, 18);
            this.ledControlPlay.Name = "ledControlPlay";
            this.ledControlPlay.Size = new System.Drawing.Size(16, 16);
            this.ledControlPlay.TabIndex = 25;
            // 
            // SampleRecorderCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "SampleRecorderCtrl";
            this.Size = new System.Drawing.Size(626, 75);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
