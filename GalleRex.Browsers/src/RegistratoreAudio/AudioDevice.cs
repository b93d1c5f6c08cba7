/*
 * Lists the channel counts and sample rates a recording can use, valued in channels and hertz.
 */
using GalleRex.Browsers.Properties;

namespace RegistratoreAudio
{
	public enum AudioRecChannel
	{
		MONO = 1,
		STEREO = 2
	}

	public enum AudioRecSampleRate
	{
		SAMPLERATE_8000HZ = 8000,
		SAMPLERATE_24000HZ = 24000,
		SAMPLERATE_44100HZ = 44100
	}
}
