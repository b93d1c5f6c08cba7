/*
 * Records three parallel channels of double samples and replays them in small bursts on a Windows
 * Forms timer. StoreSamples appends incoming data, first padding with PlotSurfaceLength filler
 * values after a Clear. Play starts the timer, and each tick copies up to four samples from the
 * current index into a SampleRecordedArgs raised through SamplesEvent. Reaching the end, or
 * passing the sample cap while storing, stops playback and raises EndPlayingEvent. GetSampleBurst
 * builds a fixed-length window around the current index without moving it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
    public class SampleRecorder
    {
        /// <summary>
        /// Used as the timer interval in milliseconds, so with BUFFER_LENGTH at 4, playback
        /// delivers about 20 samples per second.
        /// </summary>
        private const int SAMPLES_RATE = 200;
        /// <summary>
        /// Once StoreSamples pushes the count past this, playback stops and EndPlayingEvent fires.
        /// The new samples are still kept.
        /// </summary>
        private const int MAX_SAMPLE_NUMBER = 300000;
        private const int BUFFER_LENGTH = 4;
        public event EventHandler<SampleRecordedArgs> SamplesEvent;
        public event EventHandler EndPlayingEvent;
        /// <summary>
        /// The three lists are read at the same index everywhere, and TotalSample counts only
        /// _data1, so _data2 and _data3 must be at least as long.
        /// </summary>
        private List<double> _data1 = new List<double>();
        private List<double> _data2 = new List<double>();
        private List<double> _data3 = new List<double>();
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        public SampleRecorder(int plotSample)
        {
            _timer.Interval = SAMPLES_RATE;
            _timer.Tick += new EventHandler(_timer_Tick);
            PlotSurfaceLength = plotSample;
        }
        public Int32 PlotSurfaceLength { get; set; }
        private Int32 _sample_index = 0;
        public Int32 SampleIndex
        {
            get
            {
                return _sample_index;
            }
            set
            {
                // Clamps into [0, TotalSample - 1]. With no samples the upper branch gives
                // Math.Max(0, -1) = 0.
                if (value >= (TotalSample - 1))
                {
                    _sample_index = Math.Max(0, TotalSample - 1);
                }
                else if (value <= 0)
                {
                    _sample_index = 0;
                }
                else
                {
                    _sample_index = value;
                }
            }
        }
        public int TotalSample
        {
            get
            {
                return _data1.Count;
            }
        }
        public double[] Data1
        {
            get
            {
                // Returns a copy, so changing the array does not change the recording.
                return _data1.ToArray();
            }
            set
            {
                _data1.Clear();
                _data1.AddRange(value);
            }
        }
        public double[] Data2
        {
            get
            {
                return _data2.ToArray();
            }
            set
            {
                _data2.Clear();
                _data2.AddRange(value);
            }
        }
        public double[] Data3
        {
            get
            {
                return _data3.ToArray();
            }
            set
            {
                _data3.Clear();
                _data3.AddRange(value);
            }
        }
        void _timer_Tick(object sender, EventArgs e)
        {
            // Stop resets the index to 0 before EndPlayingEvent fires, so a following Play replays
            // from the start.
            if ((TotalSample == 0) || (_sample_index >= TotalSample))
            {
                Stop();
                if (EndPlayingEvent != null)
                {
                    EndPlayingEvent(this, EventArgs.Empty);
                }
            }
            else if (SamplesEvent != null)
            {
                double[] data1 = new double[BUFFER_LENGTH];
                double[] data2 = new double[BUFFER_LENGTH];
                double[] data3 = new double[BUFFER_LENGTH];
                // Near the end the buffer shrinks to the remainder: with 10 samples and index 8,
                // it holds 2 values.
                if ((TotalSample - _sample_index) < BUFFER_LENGTH)
                {
                    data1 = new double[TotalSample - _sample_index];
                    data2 = new double[TotalSample - _sample_index];
                    data3 = new double[TotalSample - _sample_index];
                }
                for (int i = 0; i < data1.Length; i++)
                {
                    if ((TotalSample == 0) || (_sample_index >= TotalSample))
                    {
                        Stop();
                        if (EndPlayingEvent != null)
                        {
                            EndPlayingEvent(this, EventArgs.Empty);
                        }
                        return;
                    }
                    double v_data1 = _data1[_sample_index];
                    data1[i] = v_data1;
                    double v_data2 = _data2[_sample_index];
                    data2[i] = v_data2;
                    double v_data3 = _data3[_sample_index];
                    data3[i] = v_data3;
                    ++_sample_index;
                }
                // SampleCounter carries the index after this burst was consumed, not the index it
                // started at.
                SamplesEvent(this, new SampleRecordedArgs(_sample_index, TotalSample, data1, data2, data3));
            }
            else
            {
                // With no SamplesEvent subscriber, playback simply stops, and EndPlayingEvent is
                // not raised.
                Stop();
            }
        }
        /// <summary>
        /// Starts false, so padding is added only after Clear has been called.
        /// </summary>
        private Boolean _starting_white;
        public void StoreSamples(double[] data1, double[] data2, double[] data3)
        {
            if (_starting_white == true)
            {
                // Cleared before padding so only the first store after Clear gets the filler.
                _starting_white = false;

                // Filler values (127, 127, 120) are added PlotSurfaceLength times per channel.
                // With a length of 500, storing 10 samples after Clear gives TotalSample 510.
                double[] wdata1 = new double[this.PlotSurfaceLength];
                double[] wdata2 = new double[this.PlotSurfaceLength];
                double[] wdata3 = new double[this.PlotSurfaceLength];
                for (int i = 0; i < this.PlotSurfaceLength; i++)
                {
                    wdata1[i] = 127;
                    wdata2[i] = 127;
                    wdata3[i] = 120;
                }
                for (int i = 0; i < wdata1.Length; i++)
                {
                    _data1.Add(wdata1[i]);
                    _data2.Add(wdata2[i]);
                    _data3.Add(wdata3[i]);
                }
            }
            // data2 and data3 are read at data1's indices, so they must be at least as long as
            // data1.
            for (int i = 0; i < data1.Length; i++)
            {
                _data1.Add(data1[i]);
                _data2.Add(data2[i]);
                _data3.Add(data3[i]);
            }
            if (TotalSample > MAX_SAMPLE_NUMBER)
            {
                Stop();
                if (EndPlayingEvent != null)
                {
                    EndPlayingEvent(this, EventArgs.Empty);
                }
            }
        }
        public void Play()
        {
            _timer.Start();
        }
        /// <summary>
        /// Unlike Pause, Stop also rewinds the playback index to 0.
        /// </summary>
        public void Stop()
        {
            _timer.Stop();
            _sample_index = 0;
        }
        public void Pause()
        {
            _timer.Stop();
        }
        /// <summary>
        /// Arms the padding for the next StoreSamples call. It does not stop the timer.
        /// </summary>
        public void Clear()
        {
            _data1.Clear();
            _data2.Clear();
            _data3.Clear();
            _sample_index = 0;
            _starting_white = true;
        }
        /// <summary>
        /// Returns length values per channel, pre-filled with the same filler as StoreSamples, and
        /// never moves SampleIndex.
        /// </summary>
        public SampleRecordedArgs GetSampleBurst(Int32 length)
        {
            double[] data1 = new double[length];
            double[] data2 = new double[length];
            double[] data3 = new double[length];
            int i;
            for (i = 0; i < length; i++)
            {
                data1[i] = 127;
                data2[i] = 127;
                data3[i] = 120;
            }
            // Short recordings are right-aligned: with length 5 and 3 samples, the samples fill
            // slots 2 to 4 after two filler values.
            if (this.TotalSample < length)
            {
                for (i = 0; i < this.TotalSample; i++)
                {
                    data1[length - this.TotalSample + i] = _data1[i];
                    data2[length - this.TotalSample + i] = _data2[i];
                    data3[length - this.TotalSample + i] = _data3[i];
                }
            }
            else
            {
                // If a window from SampleIndex would run past the end, the last length samples are
                // used: with 10 samples, length 4 and index 8, samples 6 to 9.
                if (this.TotalSample < (this.SampleIndex + length))
                {
                    for (i = 0; i < length; i++)
                    {
                        data1[i] = _data1[this.TotalSample - length + i];
                        data2[i] = _data2[this.TotalSample - length + i];
                        data3[i] = _data3[this.TotalSample - length + i];
                    }
                }
                else
                {
                    // Otherwise the window starts at SampleIndex: index 2 and length 4 give
                    // samples 2 to 5.
                    for (i = 0; i < length; i++)
                    {
                        if (this.TotalSample > (this.SampleIndex + i))
                        {
                            data1[i] = _data1[this.SampleIndex + i];
                            data2[i] = _data2[this.SampleIndex + i];
                            data3[i] = _data3[this.SampleIndex + i];
                        }
                    }
                }
            }
            SampleRecordedArgs e = new SampleRecordedArgs(SampleIndex, TotalSample, data1, data2, data3);

            return e;
        }
    }

    public  class SampleRecordedArgs : EventArgs
    {
        /// <summary>
        /// Stores the arrays as given. Both SampleRecorder paths create new arrays for each
        /// instance.
        /// </summary>
        public SampleRecordedArgs(Int32 sampleCounter, Int32 totalSample, double[] data1, double[] data2, double[] data3)
        {
            Data1 = data1;
            Data2 = data2;
            Data3 = data3;
            SampleCounter = sampleCounter;
            TotalRecordedSample = totalSample;
        }
        public Int32 SampleCounter { get; set; }
        public Int32 TotalRecordedSample { get; set; }
        public double[] Data1 { get; set; }
        public double[] Data2 { get; set; }
        public double[] Data3 { get; set; }
    }
}
