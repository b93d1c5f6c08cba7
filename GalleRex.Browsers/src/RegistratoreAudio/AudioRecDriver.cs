/*
 * Records from an audio input into WAV files in a temporary folder and plays WAV files back at an
 * adjustable volume, using NAudio. A recording runs from AudioStartRec to AudioStopRec: each input
 * buffer is appended to a WaveFileWriter, its peak sample is stored in CurrentMaxSample and
 * BufferSampleEvent is raised. Playback chains a WaveFileReader through a WaveChannel32 into a
 * WaveOut device; when it stops, the handler releases them and raises PlayBackStoppedEvent. Static
 * helpers check WAV format and length and format durations as text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NAudio.Wave;
using System.Globalization;

namespace RegistratoreAudio
{
    /// <summary>
    /// The class in charge of save/play audio.
    /// It use NAudio library.
    /// </summary>
    public class AudioRecDriver
    {
        
        /// <summary>
        /// Raised when a new, full buffer arrives
        /// </summary>
        public event EventHandler BufferSampleEvent;
      
        /// <summary>
        /// Raised when a playback stop
        /// </summary>
        public event EventHandler PlayBackStoppedEvent;

        private GalleRex.Browsers.TemporaryFolder _audioPath = new GalleRex.Browsers.TemporaryFolder();

        /// <summary>
        /// Peak absolute sample of the latest input buffer, from 0 to 32768.
        /// </summary>
        private int _currentMaxSample;
        private WaveIn _waveInStream;
        private WaveFileWriter _writer;

        private IWavePlayer _waveOutDevice;
        private WaveChannel32 _volumeStream;
        /// <summary>
        /// Last accepted volume, from 0 to 1, kept so that the next playback starts at the same
        /// level.
        /// </summary>
        private float _volume = 1f;

        /// <summary>
        /// Returns a temporary folder containing all audio file for this application
        /// </summary>
        public string AudioPath
        {
            get
            {
                return _audioPath.FolderPath;
            }
        }

        public int CurrentMaxSample
        {
            get
            {
                return this._currentMaxSample;
            }
            set
            {
                this._currentMaxSample = value;
            }
        }

        public int RecordingLength
        {
            get
            {
                if (_writer == null) return 0;

                try
                {
                    // Bytes written divided by bytes per second: at 8000 Hz, mono, 16 bits that is
                    // 16000 bytes per second, so 80000 bytes give 5 seconds. Any failure here
                    // yields 0.
                    double secs = _writer.Length / (_waveInStream.WaveFormat.SampleRate * _waveInStream.WaveFormat.Channels * (_waveInStream.WaveFormat.BitsPerSample / 8.0));
                    return (int)Math.Round(secs);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public int PlayingLength
        {
            get
            {
                if (_volumeStream == null)
                    return 0;

                // Position reached in the file being played, rounded to whole seconds, not the
                // file's total length.
                double secs = _volumeStream.CurrentTime.TotalSeconds;
                return (int)Math.Round(secs);
            }
        }

        /// <summary>
        /// setter for the volume
        /// </summary>
        public float Volume
        {
            // Values outside 0 to 1 are ignored without error; an accepted value also takes effect
            // at once on a playback already running.
            set { if (value <= 1.0 && value >= 0.0) { this._volume = value; if (_volumeStream != null) this._volumeStream.Volume = this._volume; } }
        }

        /// <summary>
        /// Constructor. Create a temporary folder in client OS to place recordings
        /// </summary>
        public AudioRecDriver()
        {
        }

        /// <summary>
        /// Start recording from audio device with these samples feature
        /// </summary>
        /// <param name="sampleRate">how many sample per seconds</param>
        /// <param name="channel">how many channels</param>
        public void AudioStartRec(AudioRecSampleRate sampleRate, AudioRecChannel channel)
        {
            // Returns without effect while a recording is running, so a second call opens no
            // second file.
            if (_waveInStream != null)
                return;

            if (_writer != null)
                return;

            _waveInStream = new WaveIn();
            // The bit depth is fixed at 16, which the peak calculation in
            // WaveInStream_DataAvailable relies on, since it reads each pair of bytes as one
            // sample.
            _waveInStream.WaveFormat = new WaveFormat((int)sampleRate, 16, (int)channel);

            _writer = new WaveFileWriter(GetNewRecordingFileName(), _waveInStream.WaveFormat);
            _waveInStream.DataAvailable += WaveInStream_DataAvailable;
            _waveInStream.StartRecording();
        }

        /// <summary>
        /// Stop recording from audio device
        /// </summary>
        public string AudioStopRec()
        {
            // Returns an empty string when no recording is running.
            if (_waveInStream == null)
                return String.Empty;

            if (_writer == null)
                return String.Empty;

            try
            {
                _waveInStream.StopRecording();
            }
            catch
            {
                //do nothing. we cannot do anything: user's error
            }

            // The input is released before the writer is closed, so the device has stopped
            // supplying data when the file is finished.
            _waveInStream.Dispose();
            _waveInStream = null;

            // The name is read before Close because the writer reference is dropped right after;
            // Close finishes the WAV file.
            string fileName = _writer.Filename;

            _writer.Close();
            _writer = null;

            return fileName;
        }

        /// <summary>
        /// play an audio file
        /// </summary>
        /// <param name="audioFileName">the audio file to play</param>
        public void AudioStartPlay(string audioFileName)
        {
            if (audioFileName == null)
                return;

            // The extension check is case-sensitive, so a name ending in .WAV also throws.
            if (!audioFileName.EndsWith(".wav"))
                throw new ArgumentException("Needs a .wav file");

            if (_waveOutDevice != null)
            {
                // The handler is detached before stopping the previous playback, so that stop
                // cannot run WaveOutDevice_PlaybackStopped, which would tear down the new playback
                // and raise PlayBackStoppedEvent.
                _waveOutDevice.PlaybackStopped -= this.WaveOutDevice_PlaybackStopped;
                AudioStopPlay();
            }

            _waveOutDevice = new WaveOut();
            WaveStream reader = new WaveFileReader(audioFileName);
            _volumeStream = new WaveChannel32(reader);
            // With padding off, the stream ends at the end of the file, so playback stops by
            // itself and raises PlaybackStopped.
            _volumeStream.PadWithZeroes = false;
            _volumeStream.Volume = this._volume;
            
            _waveOutDevice.Init(_volumeStream);
            _waveOutDevice.Play();
            _waveOutDevice.PlaybackStopped += this.WaveOutDevice_PlaybackStopped;
        }

        /// <summary>
        /// Stop the audio playing
        /// </summary>
        public void AudioStopPlay()
        {
            // Does nothing when nothing is playing. The device is stopped before its source stream
            // is closed, and it is disposed last.
            if (_waveOutDevice != null)
            {
                _waveOutDevice.Stop();
            }
            
            if (_volumeStream != null)
            {
                _volumeStream.Close();
                _volumeStream = null;
            }

            if (_waveOutDevice != null)
            {
                _waveOutDevice.Dispose();
                _waveOutDevice = null;
            }
        }

        /// <summary>
        /// Transforms an integer number of seconds in hh:mm:ss string
        /// </summary>
        /// <param name="length">the number of seconds</param>
        /// <returns>hh:mm:ss string</returns>
        public static string GetTimeStr(int length)
        {
            string timeStr;

            // Example: 3725 seconds gives 01:02:05. Hours are not capped at 24, and 100 hours or
            // more prints three digits.
            int hours = length / 3600;
            timeStr = hours.ToString("00") + ":";
            length %= 3600;
            int minutes = length / 60;
            timeStr += minutes.ToString("00") + ":";
            length %= 60;
            timeStr += length.ToString("00");
            return timeStr;
        }

        public static string GetTimeStrMilliseconds(int milliseconds)
        {
            string timeStr;
            // Under one second the result is plain milliseconds, such as 850 ms.
            if (milliseconds < 1000)
            {
                timeStr = milliseconds + " ms";
            }
            else
            {
                int seconds = milliseconds / 1000;
                timeStr = String.Empty;

                int hours;
                // Hours appear only when nonzero, while minutes are always shown: 65400 gives "01m
                // 05s  400ms" and 3723456 gives "01h 02m 03s  456ms", with two spaces before the
                // milliseconds.
                if ((hours = seconds / 3600) > 0)
                    timeStr = hours.ToString("00") + "h ";
                seconds %= 3600;

                int minutes = seconds / 60;
                timeStr += minutes.ToString("00") + "m ";
                seconds %= 60;

                timeStr += seconds.ToString("00") + "s ";

                timeStr += " " + (milliseconds % 1000) + "ms";


            }
            
            return timeStr;
        }

        public static bool CheckAudioTrackFormat(string audioFileName, AudioRecSampleRate rate, AudioRecChannel channel)
        {
            // Empty and null names return false before the extension check; a name not ending in
            // .wav throws.
            if (audioFileName == String.Empty)
                return false;

            if (audioFileName == null)
                return false;

            if (!audioFileName.EndsWith(".wav"))
                throw new ArgumentException("Needs a .wav file");

            try
            {
                // The using block disposes the reader even on the early return. Only 16-bit files
                // with the requested channel count and sample rate pass, which is the format
                // AudioStartRec records.
                using (WaveStream reader = new WaveFileReader(audioFileName))
                if (reader.WaveFormat.Channels != (int)channel || reader.WaveFormat.SampleRate != (int)rate || reader.WaveFormat.BitsPerSample != 16)
                    return false;
            }
            catch
            {
                // A file that cannot be opened or parsed counts as a mismatch rather than an
                // error.
                return false;
            }
            return true;
        }

        public static int GetAudioTrackLengthMillisec(string audioFileName)
        {
            if (audioFileName == String.Empty)
                return 0;

            if (audioFileName == null)
                return 0;

            if (!audioFileName.EndsWith(".wav"))
                throw new ArgumentException("Needs a .wav file");

            try
            {
                WaveStream reader = new WaveFileReader(audioFileName);
                WaveChannel32 volumeStream = new WaveChannel32(reader);


                // Total duration rounded to whole milliseconds; the variable holds milliseconds.
                int sec = (int)Math.Round(volumeStream.TotalTime.TotalMilliseconds);

                volumeStream.Close();
                volumeStream = null;

                return sec;
            }
            catch
            {
                // Any failure opening or reading the file yields 0, the same result as an empty
                // name.
                return 0;
            }
           
        }

        /// <summary>
        /// Returns the length in seconds of an audio wav file. 
        /// </summary>
        /// <param name="audioFileName"></param>
        /// <returns></returns>
        public static int GetAudioTrackLength(string audioFileName)
        {
            // Integer division truncates: 2999 ms gives 2 seconds.
            return GetAudioTrackLengthMillisec(audioFileName) / 1000;
        }

        public static int GetTotalAudioTracksLength(string [] trackList)
        {
            int tot = 0;
            
            // Each track is truncated to whole seconds before summing, so three 1900 ms tracks
            // total 3, not 5. Unreadable tracks add 0, and a name not ending in .wav throws.
            for (int i = 0; i < trackList.Length; i++)
            {
                tot += AudioRecDriver.GetAudioTrackLength(trackList[i]);
            }

            return tot;
        }

        /// <summary>
        /// Gets the path of the exe of this library.
        /// </summary>
        /// <returns></returns>
        private static string GetAppPath()
        {
            return AddSepChar(Application.StartupPath);
        }

        /// <summary>
        /// Adds a path separator to the given path.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static string AddSepChar(string path)
        {
            // Appends the platform separator only when it is missing, so a path that already ends
            // with one is returned unchanged.
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase))
                path += Path.DirectorySeparatorChar.ToString();

            return path;
        }


        internal string GetNewRecordingFileName()
        {
            string fn = string.Empty;

            do
            {
                // The name encodes the local time to the second. If that file exists, the loop
                // retries until the clock moves on, so two recordings started within one second
                // get different names.
                fn = Path.Combine(AudioPath, DateTime.Now.ToString("yyyyMMdd-HHmmss", CultureInfo.InvariantCulture) + ".wav");
            } while (File.Exists(fn));

            return fn;
        }

        private void WaveInStream_DataAvailable(object sender, WaveInEventArgs e)
        {
            // Writes the buffer to the file.
            this._writer.Write(e.Buffer, 0, e.BytesRecorded);
            
            // Calculate the maximum volume of the sound received by checking all sample in the buffer
            int maxVolume = 0;
            ushort val = 0;
            // Each pair of bytes is read as a little-endian signed 16-bit sample and its absolute
            // value is taken: bytes 0x18 and 0xFC give 0xFC18, which is -1000, so 1000.
            for (int t = 0; t < e.Buffer.Length; t += 2)
            {
                val = ((ushort)e.Buffer[t]);
                val |= (ushort)(e.Buffer[t + 1] << 8);

                int sample = 0;
                if ((short)val >= 0)
                    sample = (int)(short)val;
                else
                    sample = (int)(short)val * -1;

               if (sample > maxVolume)
                    maxVolume = sample;
            }

            // Update the currentMaxSample
            this.CurrentMaxSample = maxVolume;

            // Raise the event for user
            if (this.BufferSampleEvent != null)
                this.BufferSampleEvent(this, EventArgs.Empty);
        }

        private void WaveOutDevice_PlaybackStopped(object sender, StoppedEventArgs e)
        {
            // Releases the device and stream first, so a listener reacting to PlayBackStoppedEvent
            // finds no playback in progress and can start a new one.
            AudioStopPlay();

            if(this.PlayBackStoppedEvent != null)
                this.PlayBackStoppedEvent(this, EventArgs.Empty);
        }
        
    }

}
