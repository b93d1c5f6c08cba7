// Stand-in for the Microsoft Speech Platform (Microsoft.Speech.Synthesis), which no registry serves:
// the members that the voice synthesis forms call, handing on to Debian's espeak-ng. The installed
// voices are the ones "espeak-ng --voices" lists (those of a language that the runtime knows as a
// culture), and Speak writes the text spoken by espeak-ng as a wave file (16-bit mono PCM) into the
// output stream. Without espeak-ng the constructor throws, as the platform does when it is missing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace Microsoft.Speech.Synthesis
{
    public class VoiceInfo
    {
        internal VoiceInfo(string name, string id, CultureInfo culture)
        {
            Name = name;
            Id = id;
            Culture = culture;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The espeak-ng voice that speaks for this one.
        /// </summary>
        internal string Id { get; private set; }

        public CultureInfo Culture { get; private set; }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo info)
        {
            VoiceInfo = info;
        }

        public VoiceInfo VoiceInfo { get; private set; }
    }

    public class SpeechSynthesizer : IDisposable
    {
        private const string ESPEAK = "espeak-ng";

        private ReadOnlyCollection<InstalledVoice> _voices;
        private VoiceInfo _voice;
        private Stream _output;

        public SpeechSynthesizer()
        {
            List<InstalledVoice> voices = new List<InstalledVoice>();
            // Columns: Pty Language Age/Gender VoiceName File Other-languages.
            string[] lines = Run("--voices").Split('\n');
            for (int i = 1; i < lines.Length; i++)
            {
                string[] fields = lines[i].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length < 5) { continue; }
                CultureInfo culture;
                try { culture = new CultureInfo(fields[1]); }
                catch (ArgumentException) { continue; }
                voices.Add(new InstalledVoice(new VoiceInfo(fields[3].Replace('_', ' '), fields[1], culture)));
            }
            _voices = voices.AsReadOnly();
            _voice = _voices.Count > 0 ? _voices[0].VoiceInfo : null;
        }

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            return _voices;
        }

        public void SelectVoice(string name)
        {
            foreach (InstalledVoice voice in _voices)
            {
                if (voice.VoiceInfo.Name == name)
                {
                    _voice = voice.VoiceInfo;
                    return;
                }
            }
            throw new ArgumentException("Voice not installed: " + name, "name");
        }

        public void SetOutputToWaveStream(Stream audioDestination)
        {
            _output = audioDestination;
        }

        /// <summary>
        /// Synchronous: the whole wave file is in the output stream when this returns.
        /// </summary>
        public void Speak(string textToSpeak)
        {
            if (_output == null) { throw new InvalidOperationException("No output set"); }
            if (_voice == null) { throw new InvalidOperationException("No voice installed"); }
            string textFile = Path.GetTempFileName();
            string waveFile = Path.GetTempFileName();
            try
            {
                File.WriteAllText(textFile, textToSpeak, new UTF8Encoding(false));
                Run("-v " + _voice.Id + " -f \"" + textFile + "\" -w \"" + waveFile + "\"");
                byte[] wave = File.ReadAllBytes(waveFile);
                _output.Write(wave, 0, wave.Length);
            }
            finally
            {
                File.Delete(textFile);
                File.Delete(waveFile);
            }
        }

        public void Dispose()
        {
            _output = null;
        }

        private static string Run(string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(ESPEAK, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.CreateNoWindow = true;
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0) { throw new InvalidOperationException(ESPEAK + ": " + error); }
                return output;
            }
        }
    }
}
