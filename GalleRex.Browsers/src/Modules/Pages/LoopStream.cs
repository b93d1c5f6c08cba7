using NAudio.Wave;

namespace GalleRex.Browsers.Modules.Pages
{
    /// <summary>
    /// Plays its source over and over: at the end of the source it starts again from the
    /// beginning, so the siren sound preview lasts until it is stopped.
    /// </summary>
    public class LoopStream : WaveStream
    {
        private readonly WaveStream _source;

        public LoopStream(WaveStream source)
        {
            _source = source;
        }

        public override WaveFormat WaveFormat
        {
            get { return _source.WaveFormat; }
        }

        public override long Length
        {
            get { return _source.Length; }
        }

        public override long Position
        {
            get { return _source.Position; }
            set { _source.Position = value; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int total = 0;
            while (total < count)
            {
                int read = _source.Read(buffer, offset + total, count - total);
                if (read == 0)
                {
                    // An empty source would loop for ever.
                    if (_source.Position == 0)
                        break;
                    _source.Position = 0;
                }
                total += read;
            }
            return total;
        }
    }
}
