/*
 * Maps three device memory layouts. The first is a three-byte RGB backlight, whose Color property
 * reads or writes all three ByteElements together. The second is a zone-group bitmap collection,
 * where an area number and a sectors-per-area count become a run of bit positions in one entry's
 * bitmap. The third is a radio-siren bitmap collection, where bit 4 marks an entry as connected
 * and bits from 0 upward hold per-area values. All three classes only translate between typed
 * values and bits or bytes; storage belongs to the base sections.
 */
using System;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Collections;
using System.Drawing;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    public class CustomBacklightWrapper : ByteArraySection
    {
        /// <summary>
        /// One byte per colour component; this is the length handed to the base section.
        /// </summary>
        public const int SIZE = 3;

        ByteElement _red;
        ByteElement _green;
        ByteElement _blue;

        public CustomBacklightWrapper(ISectionContainer array, string name)
            : base(array, SIZE, name)
        {
            _red = new ByteElement(this, name + "_red");
            _green = new ByteElement(this, name + "_green");
            _blue = new ByteElement(this, name + "_blue");
        }

        /// <summary>
        /// Componente rossa
        /// </summary>
        public ByteElement Red
        {
            get { return _red; }
            set { _red = value; }
        }

        /// <summary>
        /// Componente verde
        /// </summary>
        public ByteElement Green
        {
            get { return _green; }
            set { _green = value; }
        }

        /// <summary>
        /// Componente blu
        /// </summary>
        public ByteElement Blue
        {
            get { return _blue; }
            set { _blue = value; }
        }

        /// <summary>
        /// Colore della retroilluminazione
        /// </summary>
        public Color Color
        {
            get
            {
                // The three-argument FromArgb sets alpha to 255, so the returned colour is always
                // opaque.
                return Color.FromArgb(_red.Value, _green.Value, _blue.Value);
            }
            set
            {
                // Only R, G and B are stored; the alpha of the assigned colour is dropped.
                _red.Value = value.R;
                _green.Value = value.G;
                _blue.Value = value.B;
            }
        }
    }

    public class ZoneGroupWrapper : BitmapSectionCollection
    {
        public ZoneGroupWrapper(ISectionContainer array, uint bitmapSize, uint count, string name)
            : base(array, bitmapSize, count, name)
        {
        }

        /// <summary>
        /// Bit position is area * sectorPerArea + i. With 4 sectors, area 2 covers bits 8 to 11.
        /// With 8 sectors, only areas 0 and 1 are accepted, covering bits 0 to 15. With 16 sectors,
        /// only area 0 is accepted.
        /// </summary>
        public bool[] GetAreaAsBool(int index, int area, int sectorPerArea)
        {
            bool[] retValue = new bool[sectorPerArea];

            switch (sectorPerArea)
            {
                case 4:
                case 8:
                case 16:
                    // An area past the limit for 8 or 16 sectors returns an all-false array
                    // instead of throwing.
                    if (sectorPerArea == 8 && area > 1)
                        return retValue;

                    if (sectorPerArea == 16 && area > 0)
                        return retValue;

                    for (int i = 0; i < sectorPerArea; i++)
                    {
                        byte val = (byte)(area * sectorPerArea + i);

                        retValue[i] = this[index][val];
                    }

                    return retValue;

                default:
                    // Any sector count other than 4, 8 or 16 throws.
                    throw new ArgumentOutOfRangeException("Settori per area non previsti: " + sectorPerArea);
            }


        }

        /// <summary>
        /// Writes values[i] to bit area * sectorPerArea + i. It returns without writing anything if
        /// the array length differs from sectorPerArea or the area is past the same limits the
        /// getter uses.
        /// </summary>
        public void SetAreaFromBool(int index, int area, bool[] values, int sectorPerArea)
        {
            switch (sectorPerArea)
            {
                case 4:
                case 8:
                case 16:
                    {
                        if (sectorPerArea != values.Length)
                            return;

                        if (sectorPerArea == 8 && area > 1)
                            return;

                        if (sectorPerArea == 16 && area > 0)
                            return;

                        for (int i = 0; i < sectorPerArea; i++)
                        {
                            byte val = (byte)(area * sectorPerArea + i);
                            this[index][val] = values[i];
                        }

                        return;
                    }

                default:
                    // Unsupported sector counts throw here too, before any bit is touched.
                    throw new ArgumentOutOfRangeException("Settori per area non previsti: " + sectorPerArea);
            }

        }
        
    }

    /// <summary>
    /// Bit 4 of each entry's bitmap is the connected flag; the low bits, indexed from 0, are
    /// per-area values.
    /// </summary>
    public class RadioSirenWrapper : BitmapSectionCollection
    {
        public RadioSirenWrapper(ISectionContainer array, uint bitmapSize, uint count, string name)
            : base(array, bitmapSize, count, name)
        {
        }

        public bool GetConnected(int index)
        {
            return this[index][4];
        }

        public void SetConnected(int index, bool value)
        {
            this[index][4] = value;
        }

        /// <summary>
        /// Clears the connected bit on every entry, writing only where it is set; the area bits
        /// stay as they were.
        /// </summary>
        public void DeleteAll()
        {
            for (int key = 0; key < Count; key++)
            {
                if (GetConnected(key))
                {
                    SetConnected(key, false);
                }
            }

        }

        /// <summary>
        /// Returns bits 0 to areaCount - 1 of the entry's bitmap, in order.
        /// </summary>
        public bool[] GetAreaAsBool(int index, int areaCount)
        {
            bool[] retValue = new bool[areaCount];

            for (byte i = 0; i < areaCount; i++)
            {
                retValue[i] = this[index][i];
            }

            return retValue;
        }

        /// <summary>
        /// values must hold at least areaCount items, or the array read throws
        /// IndexOutOfRangeException partway through, after earlier bits were already written.
        /// </summary>
        public void SetAreaFromBool(int index, bool[] values, int areaCount)
        {
            for (byte i = 0; i < areaCount; i++)
            {
                this[index][i] = values[i];
            }
        }

    }


}
