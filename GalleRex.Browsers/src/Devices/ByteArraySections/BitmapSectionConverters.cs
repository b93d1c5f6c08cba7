/*
 * Declares a callback for changes to an index range of a BitmapSection, and two contracts that map
 * a type T to and from a byte or a 16-bit word.
 */
using System.Windows.Forms;

namespace GalleRex.Browsers.Devices.ByteArraySections
{
    using GalleRex.Browsers.Devices;

	public 
    delegate void BitmapSectionElementsModifiedEventHandler(BitmapSection section, int startIndex, int endIndex);

    public interface ByteConverter<T>
    {
        T FromByte(byte value);
        byte ToByte(T value);
    }

    public interface WordConverter<T>
    {
        T FromWord(ushort value);
        ushort ToWord(T value);
    }
} // End Namespace
