using System;
using System.Text;

namespace MultiDRX.Devices485.Commands
{
    /// <summary>
    /// Rappresenta i dati utilizzati nell'evento rilasciato dopo la ricezione del comando
    /// di versione firmware
    /// </summary>
    public class FirmwareVersionEventArgs : CommunicationEventArgs
    {
        /// <summary>
        /// Layout of the reply parsed below: bytes 0-7 are fixed one-byte fields, the description
        /// starts at byte 8 and ends at the first zero byte, and any bytes after that zero byte are
        /// additional data.
        /// </summary>
        private byte _modelH;
        private byte _modelL;
        private byte _major;
        private byte _minor;
        private byte _revision;
        private byte _build;
        private byte _brand;
        private byte _lang;
        private byte[] _additionalData;
        private string _description = string.Empty;

        /// <summary>
        /// A null reply or one shorter than 9 bytes leaves every field at zero, Description empty
        /// and AdditionalData null, with only the result kept.
        /// </summary>
        internal FirmwareVersionEventArgs(CommunicationErrors result, byte[] data)
            : base(result)
        {
            if (data == null)
            {
                return;
            }
            if (data.Length < 9)
            {
                return;
            }

            _modelH = data[0];
            _modelL = data[1];
            _major = data[2];
            _minor = data[3];
            _revision = data[4];
            _build = data[5];
            _brand = data[6];
            _lang = data[7];

            // Counts description bytes from index 8 up to the first 0x00 or the end of the array,
            // so descLen is never more than data.Length - 8.
            int descLen = 0;
            int i = 0;
            for (i = 8; i < data.Length; i++)
            {
                if (data[i] == 0x00)
                    break;
                descLen++;
            }

            if (descLen > 0)
            {
                _description = Encoding.ASCII.GetString(data, 8, descLen);
            }

            // Additional data needs the terminator plus at least one byte after it. With no
            // terminator, descLen is data.Length - 8, so this check always returns and
            // AdditionalData stays null.
            if (data.Length < 8 + descLen + 2)
                return;

            // Everything after the terminator. Example: Length 14 with a 3-byte description gives
            // len = 14 - 8 - 3 - 1 = 2, copied from index 12.
            int len = data.Length - 8 - descLen - 1;

            _additionalData = new byte[len];
            Array.Copy(data, 8 + descLen + 1, _additionalData, 0, len);

        }

        public byte ModelH
        {
            get { return _modelH; }
        }

        public byte ModelL
        {
            get { return _modelL; }
        }

        public byte Major
        {
            get { return _major; }
        }

        public byte Minor
        {
            get { return _minor; }
        }

        public byte Revision
        {
            get { return _revision; }
        }

        public byte Build
        {
            get { return _build; }
        }

        public byte Brand
        {
            get { return _brand; }
        }

        public byte Lang
        {
            get { return _lang; }
        }

        public string Description
        {
            get { return _description; }
        }

        public byte[] AdditionalData
        {
            get { return _additionalData; }
        }

        /// <summary>
        /// Ottiene il modello di periferica utilizzando le proprietà <see cref="ModelH"/> 
        /// e <see cref="ModelL"/>
        /// </summary>
        /// <returns>Il modello di periferica ottenuto <see cref="Device485Models"/></returns>
        public Device485Models GetModel() {return (Device485Models)((ModelH << 8) + (ModelL));}

        /// <summary>
        /// Ottiene il Brand del modello di periferica 
        /// </summary>
        /// <returns>Il brand ottenuto <see cref="Device485Brands"/></returns>
        public Device485Brands GetBrand() { return (Device485Brands)Brand; }

        /// <summary>
        /// Ottiene la lingua del modello di periferica 
        /// </summary>
        /// <returns>La lingua ottenuta <see cref="Device485Languages"/></returns>
        public Device485Languages GetLanguage() { return (Device485Languages)Lang; }
    }
}
