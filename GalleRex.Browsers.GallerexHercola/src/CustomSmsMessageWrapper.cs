/*
 * Stores up to 64 custom SMS texts as a table of 64 one-based 16-bit start addresses plus a
 * 1088-byte text area. Zero in the table means no message. Text is one byte per character and ends
 * at a zero byte, except that a 64-character message has no terminator. Reading walks the text
 * area from a message's address. Setting any message rebuilds the whole text area and address
 * table, packing every non-empty message contiguously in index order. FreeSpace relies on that
 * packing, working out the remaining room from the highest-indexed message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    public class CustomSmsMessageWrapper : ArrayElement
    {
        /// <summary>
        /// 64 two-byte address entries (128 bytes) plus the 1088-byte text area give the 1216
        /// bytes.
        /// </summary>
        private const uint CLASS_SIZE = 1216;
        public const uint CUSTOMSMSADDRESS_COUNT = 64;
        private const uint CUSTOMSMSTEXTAREA_ELEMENT_SIZE = 1088;
        /// <summary>
        /// Longer strings are cut to this length on write, and reads stop after this many
        /// characters.
        /// </summary>
        public const uint CUSTOM_MESSAGE_MAX_LENGTH = 64;
        private Uint16IndexedSection _customSmsAddressMap;
        private ArrayElement _customSmsText;

        public CustomSmsMessageWrapper(ISectionContainer array, string name)
            : base(array, CLASS_SIZE, name)
        {
            _customSmsAddressMap = new Uint16IndexedSection(this, CUSTOMSMSADDRESS_COUNT, name + "_customSmsAddressMap");
            _customSmsText = new ArrayElement(this, CUSTOMSMSTEXTAREA_ELEMENT_SIZE, name + "_customSmsText");
        }

        /// <summary>
        /// Ritorna o imposta (direttamente, per compatibilità) il valore
        /// stringa del messaggio voltt. Il sistema si occuperà di ricostruire
        /// la mappa del messaggi e di aggiornare i riferimenti secondari
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string this[byte index]
        {
            get
            {
                return GetMessageAtIndex(index);
            }
            set
            {
                // A null message is stored as empty, which clears its table entry to zero.
                if (value == null)
                {
                    RebuildMessageMap(index, string.Empty);
                }
                else
                {
                    if (value.Length > CUSTOM_MESSAGE_MAX_LENGTH)
                    {
                        RebuildMessageMap(index, value.Substring(0, (int)CUSTOM_MESSAGE_MAX_LENGTH));
                    }
                    else
                    {
                        RebuildMessageMap(index, value);
                    }
                }
            }
        }

        private string GetMessageAtIndex(byte index)
        {
            // Zero address means the slot has no message.
            if (_customSmsAddressMap[index] == 0)
                return string.Empty;

            // Addresses are stored one-based so that zero can mean empty; subtracting one gives
            // the offset into the text area.
            ushort currentAddress = (ushort)(_customSmsAddressMap[index] - 1);

            string stringPartial = string.Empty;
            // Reading stops at the end of the text area, at a zero byte, or after 64 characters.
            // The last limit is what ends a full-length message that has no terminator.
            while (currentAddress < CUSTOMSMSTEXTAREA_ELEMENT_SIZE && _customSmsText[currentAddress] != 0x00 && stringPartial.Length < CUSTOM_MESSAGE_MAX_LENGTH)
            {
                // Each byte becomes a char directly, so only character codes 0 to 255 survive a
                // write and read; the write path casts each char to byte.
                stringPartial += ((char)_customSmsText[currentAddress]);
                currentAddress++;
            }

            return stringPartial;
        }

        /// <summary>
        /// Ricostruisce l'array dei messaggi a bolla aggiornando il valore anche in caso sia stato
        /// modificato quello dell'indice specificato
        /// </summary>
        /// <param name="indexChanged">Indice variato del massaggio a bolla da aggiornare</param>
        private void RebuildMessageMap(byte indexChanged, string newMessage)
        {
            List<byte> newTextAreaStream = new List<byte>();
            List<ushort> newSmsMapStream = new List<ushort>();

            ushort newMessageCurrentAddress = 0;

            //ricostruzione della mappa dei messaggi custom
            for (byte i = 0; i < CUSTOMSMSADDRESS_COUNT; i++)
            {
                // Every message is read from the old layout before anything is written. Nothing
                // reaches the device until the loop ends, so these reads never see a partially
                // rebuilt area.
                string currentElement = GetMessageAtIndex(i);

                if (i == indexChanged)
                {
                    currentElement = newMessage;
                }

                if (string.IsNullOrEmpty(currentElement))
                {
                    newSmsMapStream.Add(0x0);
                    continue;
                }

                for (int i1 = 0; i1 < currentElement.Length; i1++)
                {
                    newTextAreaStream.Add((byte)currentElement[i1]);
                }

                // Example: "HI" at index 0 and "OK" at index 1. "HI" gets address 1 and writes H,
                // I, 0, advancing to 3. "OK" gets address 4 and writes O, K, 0, advancing to 6.
                newSmsMapStream.Add((ushort)(newMessageCurrentAddress + 1));
                newMessageCurrentAddress += (ushort)currentElement.Length;

                // A message of exactly 64 characters gets no terminator byte, since the reader's
                // length limit ends it.
                if (currentElement.Length < CUSTOM_MESSAGE_MAX_LENGTH)
                {
                    newTextAreaStream.Add(0x00);
                    newMessageCurrentAddress++;
                }

                // Checked after each message. The exception fires before any write, so on overflow
                // the stored texts and table stay unchanged.
                if (newTextAreaStream.Count > CUSTOMSMSTEXTAREA_ELEMENT_SIZE)
                {
                    throw new Exception(HercolaLocalization.getInstance().StringManager.GetString("DP_NoSpaceForSms"));
                }
            }
            
            // Pads with zeros so the whole 1088-byte area is overwritten and no old text remains
            // after the last message.
            while (newTextAreaStream.Count < CUSTOMSMSTEXTAREA_ELEMENT_SIZE)
            {
                newTextAreaStream.Add(0x00);
            }

            //impostazione dei valori al dispositivo
            _customSmsText.Value = newTextAreaStream.ToArray();

            // The address table is written after the text, one entry per slot, with zero for every
            // empty slot.
            for (int i = 0; i < CUSTOMSMSADDRESS_COUNT; i++)
            {
                _customSmsAddressMap[i] = newSmsMapStream[i];
            }

        }

        /// <summary>
        /// Verifica lo spazio libero disponibile, in caratteri, del buffer SMS
        /// </summary>
        /// <returns>Caratteri liberi rimasti disponibili per la scrittura degli sms voltt</returns>
        public ushort FreeSpace
        {
            // Scans down from slot 63 to the last non-empty slot. Because the rebuild packs
            // messages in index order, that slot's text is the last one in the area.
            get
            {
                //lettura dell'ultimo sms valorizzato
                byte currentItem = 63;

                while (_customSmsAddressMap[currentItem] == 0 && currentItem > 0)
                {
                    currentItem--;
                }

                //se tutti gli sms sono vuoti ritorna lo spazio
                if (_customSmsAddressMap[currentItem] == 0)
                {
                    // With every slot empty, the whole 1088-byte area is free.
                    return (ushort)CUSTOMSMSTEXTAREA_ELEMENT_SIZE;
                }
                else
                {
                    //altrimenti calcola l'ultimo valore valorizzato
                    ushort lastUsedCharacter = (ushort)(_customSmsAddressMap[currentItem] - 1);
                    // Adds one for the terminator unless the message is full length or ends at the
                    // area's end. Example: "OK" stored at address 4 gives 3 + 2 + 1 = 6 used, so
                    // 1082 are free.
                    ushort addionalChars = (ushort)GetMessageAtIndex(currentItem).Length;
                    if (addionalChars < CUSTOM_MESSAGE_MAX_LENGTH
                        && (lastUsedCharacter + addionalChars) < CUSTOMSMSTEXTAREA_ELEMENT_SIZE)
                    {
                        addionalChars++;
                    }

                    ushort freeSpace = (ushort)(CUSTOMSMSTEXTAREA_ELEMENT_SIZE - lastUsedCharacter - addionalChars);
                    return freeSpace;
                }
            }
        }

        /// <summary>
        /// Verifica la validità di una stringa di testo per i filtri di ammissibilità dei caratteri degli sms
        /// </summary>
        /// <param name="value">Stringa da validare</param>
        /// <returns></returns>
        public static bool CheckMessage(string value)
        {
            // Null or empty text is accepted.
            if (string.IsNullOrEmpty(value))
                return true;

            for (int i = 0; i < value.Length; i++)
            {
                // Only ASCII letters, digits, space and the listed punctuation pass; any other
                // character, accented letters included, makes the whole message invalid.
                if ((value[i] < 'A' || value[i] > 'Z') &&
                    (value[i] < 'a' || value[i] > 'z') &&
                    (value[i] < '0' || value[i] > '9') &&
                    (value[i] != '*') &&
                    (value[i] != '#') &&
                    (value[i] != '.') &&
                    (value[i] != '!') &&
                    (value[i] != '+') &&
                    (value[i] != '-') &&
                    (value[i] != '/') &&
                    (value[i] != '(') &&
                    (value[i] != ')') &&
                    (value[i] != '\"') &&
                    (value[i] != ',') &&
                    (value[i] != '\'') &&
                    (value[i] != ';') &&
                    (value[i] != ':') &&
                    (value[i] != '?') &&
                    (value[i] != '=') &&
                    (value[i] != '<') &&
                    (value[i] != '>') &&
                    (value[i] != '%') &&
                    (value[i] != '&') &&
                    (value[i] != ' '))
                    return false;
            }

            return true;
        }

    }
}
