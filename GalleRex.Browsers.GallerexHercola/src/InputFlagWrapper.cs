using System;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Contenitore degli input flags
    /// </summary>
    public class InputFlagWrapper : BitmapSectionCollection
    {
        public InputFlagWrapper(ISectionContainer array, uint bitmapSize, uint count, string name)
            : base(array, bitmapSize, count, name)
        {
        }

        /// <summary>
        /// The InputFlag value is the bit index, so renumbering the enum moves the flag in memory.
        /// </summary>
        public bool GetFlag(int index, InputFlag flag)
        {
            return this[index][(byte)flag];
        }

        public void SetFlag(int index, InputFlag flag, bool value)
        {
            this[index][(byte)flag] = value;
        }

        /// <summary>
        /// Ritorna l'array di stato di un solo bit di tutti gli ingressi
        /// </summary>
        /// <param name="flag">Flag da ritornare</param>
        /// <returns>Array di booleani relativo allo stato del bit richiesto</returns>
        public bool[] GetFlagList(InputFlag flag)
        {
            // One entry per input, in index order. The array is empty when Count is 0.
            bool[] values = new bool[Count];

            for (int i = 0; i < Count; i++)
            {
                values[i] = GetFlag(i, flag);
            }

            return values;
        }

    }

}
