/*
 * Presents regions of a shared section container as typed status views for a remote panel's
 * channels, inputs, areas, modules and analog sensors. ChannelNGTRXWrapper decodes one byte into a
 * two-bit value and a single flag bit. The BitmapSection subclasses turn an enum member into a bit
 * index within one bitmap. The BitmapSectionCollection subclasses first pick a bitmap by its
 * position and then a bit by enum member. Reads and writes go through the base indexers, so the
 * wrappers keep no state of their own beyond what the base classes hold.
 */
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.GallerexHercola
{
    public class ChannelNGTRXWrapper : ByteElement
    {
        public ChannelNGTRXWrapper(ISectionContainer array)
            : base(array) { }

        /// <summary>
        /// Masks Value with 0x3, so the result is always 0 to 3; for example, a Value of 0x07
        /// yields 3.
        /// </summary>
        public byte Preref
        {
            get
            { return (byte)(Value & (byte)0x3); }
        }
        public bool RfInteference
        {
            get
            {
                // Tests only bit 2 (mask 0x4): a Value of 0x07 gives true, while 0x03 gives false,
                // so Preref and this flag share one byte without overlapping.
                return (Value & (byte)0x4) != 0;
            }
        }
    }

    public class SystemAnomaliesWrapper : BitmapSection
    {
        public SystemAnomaliesWrapper(ISectionContainer array, uint length) : base(array, length) { }

        /// <summary>
        /// The enum is cast to byte and then to int, so the enum's numeric value is used directly
        /// as the bit position in the base indexer.
        /// </summary>
        public bool this[SystemAnomalies flag]
        {
            get { return this[(int)(byte)flag]; }
            set { this[(int)(byte)flag] = value; }
        }
    }

    public class InputStatusWrapper : BitmapSectionCollection
    {
        public InputStatusWrapper(ISectionContainer array, uint bitmapSize, uint count) : base(array, bitmapSize, count) { }

        /// <summary>
        /// this[index] selects the bitmap for one input and the second indexer selects the flag's
        /// bit, so index and flag must both be in range for the base collection.
        /// </summary>
        public bool GetFlag(int index, InputStatusFlag flag)
        {
            return this[index][(int)flag];
        }
        public void SetFlag(int index, InputStatusFlag flag, bool value)
        {
            this[index][(int)flag] = value;
        }
        /// <summary>
        /// Reads the raw byte at the offset _indexOffset gives for the input rather than a single
        /// bit, and keeps the low four bits, giving a value from 0 to 15; for example, a byte of
        /// 0x5A yields 10 before the cast to InputStatusValue.
        /// </summary>
        public InputStatusValue Status(int index)
        {
            return (InputStatusValue)(GetByte(_indexOffset(index))&(byte)0xf);
        }
    }
    
    public class InputMemoryWrapper : BitmapSectionCollection
    {
        public InputMemoryWrapper(ISectionContainer array, uint bitmapSize, uint count) : base(array, bitmapSize, count) { }

        /// <summary>
        /// Same two-step lookup as InputStatusWrapper: pick the input's bitmap by index, then the
        /// bit numbered by the InputMemory value.
        /// </summary>
        public bool GetFlag(int index, InputMemory flag)
        {
            return this[index][(int)(byte)flag];
        }
        public void SetFlag(int index, InputMemory flag, bool value)
        {
            this[index][(int)(byte)flag] = value;
        }
       
    }

    /// <summary>
    /// One bitmap per area; the AreaStatus value chooses the bit, and SetFlag writes through to the
    /// shared container.
    /// </summary>
    public class AreaStatusWrapper : BitmapSectionCollection
    {
        public AreaStatusWrapper(ISectionContainer array, uint bitmapSize, uint count) : base(array, bitmapSize, count) { }

        public bool GetFlag(int index, AreaStatus flag)
        {
            return this[index][(int)(byte)flag];
        }
        public void SetFlag(int index, AreaStatus flag, bool value)
        {
            this[index][(int)(byte)flag] = value;
        }

    }

    public class AreaStatusMemoryWrapper : BitmapSectionCollection
    {
        public AreaStatusMemoryWrapper(ISectionContainer array, uint bitmapSize, uint count) : base(array, bitmapSize, count) { }

        public bool GetFlag(int index, AreaStatusMemory flag)
        {
            return this[index][(int)(byte)flag];
        }
        public void SetFlag(int index, AreaStatusMemory flag, bool value)
        {
            this[index][(int)(byte)flag] = value;
        }
    }

    public class AreaWithoutMemoryStatusWrapper : BitmapSectionCollection
    {
        public AreaWithoutMemoryStatusWrapper(ISectionContainer array, uint bitmapSize, uint count) : base(array, bitmapSize, count) { }

        public bool GetFlag(int index, AreaWithoutMemoryStatus flag)
        {
            return this[index][(int)(byte)flag];
        }
        public void SetFlag(int index, AreaWithoutMemoryStatus flag, bool value)
        {
            this[index][(int)(byte)flag] = value;
        }
    }

    public class AreaAnomaliesWrapper : BitmapSectionCollection
    {
        public AreaAnomaliesWrapper(ISectionContainer array, uint bitmapSize, uint count) : base(array, bitmapSize, count) { }

        public bool GetFlag(int index, AreaAnomalies flag)
        {
            return this[index][(int)(byte)flag];
        }
        public void SetFlag(int index, AreaAnomalies flag, bool value)
        {
            this[index][(int)(byte)flag] = value;
        }
    }


    /// <summary>
    /// Single bitmap whose bits are addressed by I2CModule values, so each module maps to one bit.
    /// </summary>
    public class I2CModuleWrapper : BitmapSection
    {
        public I2CModuleWrapper(ISectionContainer array, uint bitmapSize) : base(array, bitmapSize) { }

        public bool this[I2CModule flag]
        {
            get
            {
                return this[(int)(byte)flag];
            }
            set
            {
                this[(int)(byte)flag] = value;
            }
        }

    }

    public class SystemTamperWrapper : BitmapSection
    {
        public SystemTamperWrapper(ISectionContainer array, uint length) : base(array, length) { }

        public bool this[SystemTamper flag]
        {
            get { return this[(int)(byte)flag]; }
            set { this[(int)(byte)flag] = value; }
        }
    }

    public class GenericFlagsWrapper : BitmapSection
    {
        public GenericFlagsWrapper(ISectionContainer array, uint length) : base(array, length) { }

        public bool this[GenericFlags flag]
        {
            get { return this[(int)(byte)flag]; }
            set { this[(int)(byte)flag] = value; }
        }
    }

    public class AnalogSensorStatusWrapper : BitmapSectionCollection
    {
        /// <summary>
        /// Fixes the layout to three bitmaps with a size of 1 each. Bitmap 0 holds the current
        /// low-battery bits, bitmap 1 the low-battery memory bits, and bitmap 2 the
        /// missed-supervision memory bits, with each AnalogSensors value giving the bit.
        /// </summary>
        public AnalogSensorStatusWrapper(ISectionContainer array) : base(array, 1, 3) { }
        /// <summary>
        /// True if a sensor has no power
        /// </summary>
        public bool LowBattery(AnalogSensors sensor)
        {
            return this[0][(int)sensor];
        }
        /// <summary>
        /// True if a sensor has no power now or since last memory time
        /// </summary>
        public bool LowBatteryMemory(AnalogSensors sensor)
        {
            return this[1][(int)sensor];
        }
        /// <summary>
        /// True if keep alives missing or not acked since last memory time
        /// </summary>
        public bool NoSupervisionMemory(AnalogSensors sensor)
        {
            // Reads bitmap 2, the last of the three fixed bitmaps set up in the constructor.
            return this[2][(int)sensor];
        }
    }
}
