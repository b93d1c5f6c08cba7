/*
 * Reads a memory image whose 0x11-byte header is followed by a table of 6-byte entries, each a
 * 3-byte start and a 3-byte end address with the low byte first. GetMemVPSection skips the first
 * vmCount entries, collects the next vpCount as MemAddress values and copies the bytes from the
 * first start to the last end. MemAddress keeps its integer and byte forms in step through its
 * setters.
 */
using System.Collections.Generic;


namespace GalleRex.Browsers.VoiceSynthesisLeda
{
    public static class MemUtilities
    {
        public const int HEADER_SIZE = 0x11;

        public static MemVPSection GetMemVPSection(byte[] mem, int vpCount, int vmCount)
        {
            // Creo la struttura da ritornare
            var section = new MemVPSection();
            // Nel caso in cui non ci sono vp ritorno giù la sezione vuota
            if (vpCount == 0)
                return section;
            // Estraggo il blocco delle sezioni
            for (int i = 0; i < vpCount + vmCount; i++)
            {
                // Entry i sits at 0x11 + 6 * i; with vmCount 2 and vpCount 1 only entry 2 is read,
                // start bytes 29 to 31 and end bytes 32 to 34.
                if (i < vmCount)
                    continue;
                var sections = new MemAddress(
                    SubArray<byte>(mem, i*6 + HEADER_SIZE, 3),
                    SubArray<byte>(mem, i*6 + 3 + HEADER_SIZE, 3));
                section.MemAddressList.Add(sections);
            }

            // Both ends are inclusive, so start 0x100 and end 0x1FF copy 256 bytes; an end below
            // the start gives a negative length and SubArray throws.
            section.MemVP = SubArray<byte>(mem, section.MemAddressList[0].StartAddr,
                 + section.MemAddressList[vpCount - 1].EndAddr - section.MemAddressList[0].StartAddr + 1);
            return section;
        }

        public static byte[] GetHeader()
        {
            // A new 17-byte array on each call, matching HEADER_SIZE.
            byte[] returnArray = { 0xCF, 0x00, 0x00, 0x00, 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
                                0xFF, 0xFF, 0xFF, 0xFF };
            return returnArray;
        }

        public static T[] SubArray<T>(T[] data, int index, int length)
        {
            T[] arrayS = null;
            try
            {
                arrayS = new T[length];
            }
            catch
            {
                // Rethrows unchanged; a negative length fails here, and a range past the end of
                // data fails in Array.Copy.
                throw;
            }
            System.Array.Copy(data, index, arrayS, 0, length);
            return arrayS;
        }
    }

    public class MemAddress
    {
        public const int MAX_ADDR = 0x00200000;

        private byte[] _sa;
        private byte[] _ea;
        private int _starta;
        private int _enda;

        public MemAddress()
        {
            _sa = new byte[3];
            _ea = new byte[3];
        }

        public MemAddress(byte[] sa, byte[] ea):this()
        {
            if (sa == null || ea == null)
                throw new System.ArgumentException();
            if (sa.Length != 3 || ea.Length != 3)
                throw new System.ArgumentException();
            // The given arrays are kept, not copied, and decoded into the integer addresses.
            this.StartAddrByte = sa;
            this.EndAddrByte = ea;
        }

        public MemAddress(uint sa, uint ea)
        {
            // Only this constructor checks MAX_ADDR, and the limit itself is accepted.
            if (sa > MAX_ADDR || ea > MAX_ADDR)
                throw new System.ArgumentException();
            this.StartAddr = (int)sa;
            this.EndAddr = (int)ea;
        }

        public int StartAddr
        {
            get
            {
                return _starta;
            }
            set
            {
                _starta = value;
                // Little-endian split of the low 24 bits: 0x012345 gives {0x45, 0x23, 0x01};
                // higher bits are dropped.
                _sa = new byte[3] {(byte) (_starta & 0xFF), (byte) ((_starta & 0xFF00) >> 8),
                               (byte) ((_starta & 0xFF0000) >> 16)};
            }
        }

        public int EndAddr
        {
            get
            {
                return _enda;
            }
            set
            {
                _enda = value;
                _ea = new byte[3] {(byte) (_enda & 0xFF), (byte) ((_enda & 0xFF00) >> 8),
                               (byte) ((_enda & 0xFF0000) >> 16)};
            }
        }

        public byte[] StartAddrByte
        {
            get
            {
                return _sa;
            }
            set
            {
                _sa = value;
                // Inverse of the StartAddr split: element 0 is the low byte.
                _starta = (_sa[2] << 16) + (_sa[1] << 8) + _sa[0];
            }
        }

        public byte[] EndAddrByte
        {
            get
            {
                return _ea;
            }
            set
            {
                _ea = value;
                _enda = (_ea[2] << 16) + (_ea[1] << 8) + _ea[0];
            }
        }
    }

    public class MemVPSection
    {
        public MemVPSection()
        {
            // The list exists after either constructor, while MemVP stays null until set.
            MemAddressList = new List<MemAddress>();
        }

        public MemVPSection(byte[] memVp): this()
        {
            MemVP = memVp;
        }

        public byte[] MemVP { get; set; }

        public List<MemAddress> MemAddressList { get; protected set; }
    }
}
