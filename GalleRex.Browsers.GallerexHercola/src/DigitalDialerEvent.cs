/*
 * Packs a digital-communicator event into two bytes and exposes nibble fields. The first byte's
 * high nibble is the message type, and its low nibble is a channel. That same low nibble plus the
 * second byte's two nibbles form a 12-bit Contact ID channel, so writing either channel changes
 * the other. The array-typed properties return fields left-aligned in the high nibble, while
 * FastFormatCanalAsByte returns the channel right-aligned. The indexed class keeps one record per
 * slot and converts them all to or from a flat byte array.
 */
using System;
using System.Text;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    //Codifica comunicatore digitale x8x-2

    public class DigitalDialerEvent : ByteArraySection
    {
        public const int SIZE = 2;

        ByteElement _byte1;
        ByteElement _byte2;

        public DigitalDialerEvent(ISectionContainer array, string name)
            : base(array, SIZE, name)
        {
            _byte1 = new ByteElement(this, name + "_byte1");
            _byte2 = new ByteElement(this, name + "_byte2");
        }

        /// <summary>
        /// Tipo di messaggio da trasmettre 
        /// </summary>
        public byte[] Type
        {
            get
            {
                // The type is returned still in the high nibble, not shifted. With first byte
                // 0x3A, the result is {0x30}.
                byte[] internArray = { (byte)(_byte1.Value & 0xF0) };
                return internArray;
            }
            set
            {
                // Only the high nibble of value[0] is used, and the channel nibble is kept.
                _byte1.Value = (byte)((value[0] & 0xF0) + (_byte1.Value & 0x0F));
            }
        }
        /// <summary>
        /// Canale fast format identificativo della linea PSTN
        /// </summary>
        public byte[] FastFormatCanal
        {
            get
            {
                // The channel is returned shifted into the high nibble. With first byte 0x3A, the
                // result is {0xA0}.
                byte[] internArray = { (byte)((_byte1.Value & 0x0F) << 4) };
                return internArray;
            }
            set
            {
                // Expects the channel in the high nibble of value[0], the same form the getter
                // returns.
                _byte1.Value = (byte)(((value[0] & 0xF0) >> 4) + (_byte1.Value & 0xF0));
            }
        }
        /// <summary>
        /// Canale fast format identificativo della linea PSTN nd byte
        /// </summary>
        public byte FastFormatCanalAsByte
        {
            get
            {
                return (byte)(_byte1.Value & 0x0F);
            }
            set
            {
                // Takes the channel right-aligned; with first byte 0x3A the getter returns 0x0A.
                _byte1.Value = (byte)((value & 0x0F) + (_byte1.Value & 0xF0));
            }
        }
        /// <summary>
        /// Canale contact id
        /// </summary>
        public byte[] ContactIDCanal
        {
            get
            {
                // With bytes 0x3A and 0xBC, this returns {0xAB, 0xC0}: three nibbles left-aligned
                // across two bytes.
                byte[] internArray = { 0, 0 };
                internArray[0] = (byte)((_byte1.Value & 0x0F) << 4);
                internArray[0] += (byte)((_byte2.Value & 0xF0) >> 4);
                internArray[1] = (byte)((_byte2.Value & 0x0F) << 4);
                return internArray;
            }
            set
            {
                // Writes the first byte's low nibble, shared with the fast-format channel, and
                // replaces the whole second byte. Setting {0xAB, 0xC0} on first byte 0x3A gives
                // 0x3A and 0xBC.
                _byte1.Value = (byte)(((value[0] & 0xF0) >> 4) + (_byte1.Value & 0xF0));
                _byte2.Value = (byte)(((value[0] & 0x0F) << 4) + ((value[1] & 0xF0) >> 4));
            }
        }
    }

    public class IndexedDigitalDialerEvent : IndexedSection<DigitalDialerEvent>
    {
        DigitalDialerEvent[] _elements;

        public IndexedDigitalDialerEvent(ISectionContainer array, uint count, string name)
            : base(array, DigitalDialerEvent.SIZE, count, name)
        {
            _elements = new DigitalDialerEvent[count];
            for (int i = 0; i < count; i++)
                _elements[i] = new DigitalDialerEvent(this, name + "_elements" + i);
        }

        protected override DigitalDialerEvent GetElement(int index)
        {
            return _elements[index];
        }

        protected override void SetElement(int index, DigitalDialerEvent value)
        {
            _elements[index].SetBytes(0, value.GetBytes(0, DigitalDialerEvent.SIZE));
        }


        /// <summary>
        /// Ritorna l'array completo dei dati
        /// </summary>
        /// <returns></returns>
        public byte[] Serialize
        {
            get
            {
                // Two bytes per record, with records laid out in slot order.
                byte[] array = new byte[Count * DigitalDialerEvent.SIZE];

                //struttura 
                //tipoMessaggio (4bit)+byte1CANALE(4bit)(1 byte)
                //bit1CanaleContactid+byte2canaleContactId(4bit)+00(4bit)(1 byte)

                for (int i = 0; i < Count; i++)
                {
                    // Record i fills bytes 2i and 2i + 1.
                    array[i * DigitalDialerEvent.SIZE] = _elements[i].GetBytes(0, DigitalDialerEvent.SIZE)[0];
                    array[i * DigitalDialerEvent.SIZE + 1] = _elements[i].GetBytes(0, DigitalDialerEvent.SIZE)[1];
                }

                return array;
            }
            set
            {
                // An array of the wrong length zeroes every record instead of throwing.
                if (value.Length != Count * DigitalDialerEvent.SIZE)
                {
                    //valore array troppo piccolo o troppo grande
                    for (int i = 0; i < Count; i++)
                    {
                        _elements[i].SetBytes(0, new byte[DigitalDialerEvent.SIZE]);
                    }
                }
                else
                {
                    //valore ok
                    for (int i = 0; i < Count; i++)
                    {
                        // Bytes 2i and 2i + 1 become record i's first and second byte.
                        _elements[i].SetBytes(0, new byte[] { value[i * DigitalDialerEvent.SIZE], value[i * DigitalDialerEvent.SIZE + 1] });
                    }
                }

            }
        }
    
    }
}
