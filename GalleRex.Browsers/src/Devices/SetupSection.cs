using System;

namespace GalleRex.Browsers.Devices
{
    /// <summary>
    /// Sezione di setup contenente la posizione dello start.bin con l'indirizzo dove trovarlo all'interno del file mem.
    /// </summary>
    public class SetupSection
    {
        private uint offset;
        private uint size;

        /// <summary>
        /// Sezione di setup contenente la posizione dello start.bin con l'indirizzo dove trovarlo all'interno del file mem.
        /// </summary>
        /// <param name="offset">Offset della sezione di setup.</param>
        /// <param name="size">Lunghezza della sezione di setup.</param>
        /// <exception cref="ArgumentException">Se la dimensione è zero.</exception>
        public SetupSection(uint offset, uint size)
        {
            // A zero size is rejected, but any offset, including 0, is accepted. Neither value can
            // change after construction, since both properties only have getters.
            if (size == 0)
            {
                throw new ArgumentException("La dimensione della sezione di setup non può essere zero");
            }
            
            this.offset = offset;
            this.size = size;
        }

        /// <summary>
        /// Offset della sezione di setup
        /// </summary>
        public uint Offset
        {
            get
            {
                return this.offset;
            }
        }

        /// <summary>
        /// Lunghezza della sezione di setup.
        /// </summary>
        public uint Size
        {
            get
            {
                return this.size;
            }
        }
    }
}
