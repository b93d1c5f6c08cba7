using System.Collections.ObjectModel;
using System.Text;

namespace GalleRex.Browsers.Devices
{
    /// <summary>
    /// Represents a byte container with fixed size
    /// </summary>
	public interface ISectionContainer
	{
        /// <summary>
        /// Add a <see cref="ISectionContainer"/> at the last offset position of
        /// the container data
        /// </summary>
        /// <param name="section">A valid <see cref="ISectionContainer"/></param>
        /// <returns>The first valid offset aligned to a byte position at the end of
        /// the container</returns>
		uint AddSection(ISectionContainer section);

        /// <summary>
        /// Get all the bytes at a given offset for a certain length
        /// </summary>
        /// <param name="offset">The offset (in bytes) to start reading data from</param>
        /// <param name="size">The number of bytes to get</param>
        /// <returns>The required bytes</returns>
		byte[] GetBytes(uint offset, uint size);

        /// <summary>
        /// Sets bytes of the <see cref="ISectionContainer"/> at a given offset
        /// </summary>
        /// <param name="offset">Starting offset (in bytes)</param>
        /// <param name="value">The bytes required to update</param>
		void SetBytes(uint offset, byte[] value);

        /// <summary>
        /// Returns a <see cref="ReadOnlyCollection{T}"/> with all
        /// the sections contained directly at the first level of this object containment
        /// </summary>
		ReadOnlyCollection<ISectionContainer> Sections
		{
			get;
		}

        /// <summary>
        /// Starting byte offset of the relative container data
        /// </summary>
		uint Offset
		{
			// Offset is relative to the parent container. RealOffset gives the same start counted
			// from the root.
			get;
		}

        /// <summary>
        /// Total length in bytes of the container data
        /// </summary>
		uint Length
		{
			get;
		}

        /// <summary>
        /// Absolute Starting byte offset (referred to the root container offset)
        /// </summary>
		uint RealOffset
		{
			get;
		}

        /// <summary>
        /// The endianess of the data in this container
        /// </summary>
		Endianess Endianess
		{
			// Endianess and BitOrder describe how multi-byte values and flag bits are laid out in
			// this container.
			get;
		}

        /// <summary>
        /// The flag-bit order of this container data
        /// </summary>
		BitOrder BitOrder
		{
			get;
		}

        /// <summary>
        /// The string encoding [if present] of the data in this container
        /// </summary>
        Encoding Encoding
        {
            // Encoding and StringFiller matter only for containers holding strings.
            get;
        }

        /// <summary>
        /// Parent container if present
        /// </summary>
		ISectionContainer Parent
		{
			get;
		}

        /// <summary>
        /// The filler byte for string container
        /// </summary>
        byte StringFiller
        {
            get;
        }
    }
}
