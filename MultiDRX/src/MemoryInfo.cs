using System;

namespace MultiDRX
{
    /// <summary>
    /// Describes the memory block.
    /// </summary>
    public class MemoryInfo
    {
        #region Constants
            internal const int BYTES_SIZE_16BIT = 5;
            internal const int BYTES_SIZE_32BIT = 9;
        #endregion

        #region Variables
            private byte _type;
            private UInt32 _address;
            private UInt32 _size;
        #endregion

        #region Constructors
            /// <summary>
            /// Creates a new instance of the class <see cref="MemoryInfo"/>.
            /// </summary>
            /// <param name="data">Data that describes each of the blocks.</param>
            /// <param name="index">Index of the block described in the data parameter.</param>
            /// <param name="type">Block type.</param>
            internal MemoryInfo(byte[] data, int index, MemoryInfoType type)
            {
                // The record must lie whole in data; a short array throws
                // IndexOutOfRangeException.
                int offset = 0;

                switch (type)
                {
                    // A 32-bit record is 9 bytes: type, then address and size as big-endian 4-byte
                    // values. Record 2 starts at byte 18.
                    case MemoryInfoType.Memory32Bit:
                        offset = index * BYTES_SIZE_32BIT;

                        _type = data[offset];

                        _address = ((UInt32)data[offset + 1]) << 24;
                        _address += ((UInt32)data[offset + 2]) << 16;
                        _address += ((UInt32)data[offset + 3]) << 8;
                        _address += ((UInt32)data[offset + 4]);

                        _size = ((UInt32)data[offset + 5]) << 24;
                        _size += ((UInt32)data[offset + 6]) << 16;
                        _size += ((UInt32)data[offset + 7]) << 8;
                        _size += ((UInt32)data[offset + 8]);
                        break;
                    // Any other type is read as a 5-byte record: type, then address and size as
                    // big-endian 2-byte values. Record 2 starts at byte 10.
                    default:
                        offset = index * BYTES_SIZE_16BIT;

                        _type = data[offset];

                        _address = ((UInt32)data[offset + 1]) << 8;
                        _address += ((UInt32)data[offset + 2]);

                        _size = ((UInt32)data[offset + 3]) << 8;
                        _size += ((UInt32)data[offset + 4]);
                        break;
                }
            }

            /// <summary>
            /// Creates a new instance of the class <see cref="MemoryInfo"/>.
            /// </summary>
            /// <param name="type">Block type.</param>
            /// <param name="address">Block address.</param>
            /// <param name="size">Block size.</param>
            public MemoryInfo(byte type, UInt32 address, UInt32 size)
            {
                _type = type;
                _address = address;
                _size = size;
            }
        #endregion

        #region Properties
            /// <summary>
            /// Gets the block type.
            /// </summary>
            public byte Type
            {
                get { return _type; }
            }

            /// <summary>
            /// Gets the block address.
            /// </summary>
            public UInt32 Address
            {
                get { return _address; }
            }

            /// <summary>
            /// Gets the block size.
            /// </summary>
            public UInt32 Size
            {
                get { return _size; }
            }
        #endregion

        #region Methods
            /// <summary>
            /// Convert the current <see cref="MemoryInfo"/> as an array of bytes represents the block type (1 byte) and the address and size (2 bytes each).
            /// </summary>
            /// <returns>An array of bytes.</returns>
            internal byte[] To16Bit()
            {
                // Only the low 16 bits of address and size are kept, so 0x12345 is written as 0x23
                // 0x45.
                return new byte[] { _type,
                    (byte)((_address >> 8) & 0xFF),
                    (byte)(_address & 0xFF),
                    (byte)((_size >> 8) & 0xFF),
                    (byte)(_size & 0xFF)
                };
            }

            /// <summary>
            /// Convert the current <see cref="MemoryInfo"/> as an array of bytes represents the block type (1 byte) and the address and size (4 bytes each).
            /// </summary>
            /// <returns>An array of bytes.</returns>
            internal byte[] To32Bit()
            {
                return new byte[] { _type, 
                    (byte)((_address >> 24) & 0xFF),
                    (byte)((_address >> 16) & 0xFF),
                    (byte)((_address >> 8) & 0xFF),
                    (byte)(_address & 0xFF),
                    (byte)((_size >> 24) & 0xFF),
                    (byte)((_size >> 16) & 0xFF),
                    (byte)((_size >> 8) & 0xFF),
                    (byte)(_size & 0xFF)
                };
            }
        #endregion

        #region Static Methods
            /// <summary>
            /// Counts the blocks described in data of the given length.
            /// </summary>
            /// <param name="type">Block description format.</param>
            /// <param name="length">Length of the data in bytes.</param>
            /// <returns>The number of blocks.</returns>
            public static int CountBlocks(MemoryInfoType type, int length)
            {
                // Integer division drops a trailing partial record: 23 bytes in 16-bit format
                // gives 4 blocks.
                switch (type)
                {
                    case MemoryInfoType.Memory32Bit:
                        return length / BYTES_SIZE_32BIT;
                    default:
                        return length / BYTES_SIZE_16BIT;
                }
            }
        #endregion
    }
}
