using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using MultiDRX.Groups;

namespace MultiDRX
{
    /// <summary>
    /// Dati dell'evento al termine del comando di lettura della versione firmware
    /// </summary>
    public class VersionEventArgs : CommunicationEventArgs
    {
        /// <summary>
        /// Fields are set once in the constructor and are read-only afterwards.
        /// </summary>
        private short _class;
        private short _major;
        private short _minor;
        private short _revision;
        private short _build;
        private Devices485.Commands.Device485Brands _brand;

        /// <summary>
        /// Short form: revision and build are 0 and the brand is Undefined.
        /// </summary>
        internal VersionEventArgs(CommunicationErrors result, string description,
            short deviceClass, short major, short minor)
            : this(result, description, deviceClass, major, minor, 0, 0)
        {
        }

        /// <summary>
        /// Without a brand argument, Brand is Devices485.Commands.Device485Brands.Undefined.
        /// </summary>
        internal VersionEventArgs(CommunicationErrors result, string description,
            short deviceClass, short major, short minor, short revision, short build)
            : this(result, description, deviceClass, major, minor, revision, build,
            Devices485.Commands.Device485Brands.Undefined)
        {
        }

        private string _description = string.Empty;

        /// <summary>
        /// Inizializza la classe <see cref="VersionEventArgs"/>
        /// </summary>
        /// <param name="result">Esito del comando</param>
        /// <param name="description">Descrizione banco firmware letta dalla dll</param>
        /// <param name="deviceClass">Classe del dispositivo connesso (0-Printer;1-Display;2-Memory module;3-Cash drawer;4-Customer display;5-Com board;6-Coin dispenser)</param>
        /// <param name="major">Versione major letta dalla dll</param>
        /// <param name="minor">Versione minor letta dalla dll</param>
        /// <param name="revision">Versione subminor letta dalla dll</param>
        /// <param name="build">Versione build letta dalla dll</param>
        /// <param name="brand">Brand del dispositivo connesso <see cref="Devices485.Commands.Device485Brands"/></param>
        internal VersionEventArgs(CommunicationErrors result, string description,
            short deviceClass, short major, short minor, short revision, short build,
            Devices485.Commands.Device485Brands brand)
            : base(result)
        {
            _description = description;
            _class = deviceClass;
            _major = major;
            _minor = minor;
            _revision = revision;
            _build = build;
            _brand = brand;
        }

        /// <summary>
        /// Ottiene il brand della periferica
        /// </summary>
        public Devices485.Commands.Device485Brands Brand
        {
            get { return _brand; }
        }

        /// <summary>
        /// Ottiene la descrizione del banco firmware
        /// </summary>
        public string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Ottiene la classe della periferica connessa
        /// </summary>
        public short Class
        {
            get { return _class; }
        }

        /// <summary>
        /// Ottiene il codice Major della periferica connessa
        /// </summary>
        public short Major
        {
            get { return _major; }
        }

        /// <summary>
        /// Ottiene il codice minor della periferica connessa
        /// </summary>
        public short Minor
        {
            get { return _minor; }
        }

        /// <summary>
        /// Ottiene il codice revisione della periferica connessa
        /// </summary>
        public short Revision
        {
            get { return _revision; }
        }

        /// <summary>
        /// Ottiene il codice build della periferica connessa
        /// </summary>
        public short Build
        {
            get { return _build; }
        }
    }

    /// <summary>
    /// Dati dell'evento al termine del comando di lettura della versione firmware esteso
    /// </summary>
    public class VersionExtendedEventArgs : CommunicationEventArgs
    {
        /// <summary>
        /// The extended reply is 20 fixed bytes, then a bitmap of used groups, then an ASCII
        /// description that runs to the end of the data.
        /// </summary>
        private byte _supportedProt;
        private byte _class;
        private byte _major;
        private byte _minor;
        private byte _revision;
        private byte _build;
        private byte _brand;
        private byte _lang;
        private byte _nArea;
        private byte _nGroupPerArea;
        private short _nZone;
        private short _nOut;
        private short _nUser;
        private byte[] _supportedF = new byte[4];
        private byte[] _usedGroup = new byte[0];
        private string _description = string.Empty;

        /// <summary>
        /// The reply arrives as an object and is turned into a byte array by
        /// CommunicationSession.CloneVariantArray before it is parsed.
        /// </summary>
        internal VersionExtendedEventArgs(CommunicationErrors result, object data)
            : base(result)
        {
            if (data == null)
            {
                return;
            }

            byte[] _data = CommunicationSession.CloneVariantArray(data);

            // Under 20 bytes, all numeric fields stay zero, SupportedF holds four zero bytes,
            // UsedGroup is empty and Description is empty.
            if (_data.Length < 20)
            {
                return;
            }

            _supportedProt = _data[0];
            _class = _data[1];
            _major = _data[2];
            _minor = _data[3];
            _revision = _data[4];
            _build = _data[5];
            _brand = _data[6];
            _lang = _data[7];
            _nArea = _data[8];
            _nGroupPerArea = _data[9];
            // Big-endian 16-bit counts. Bytes 0x01,0x2C give 300. The cast to short makes values
            // above 0x7FFF negative, so 0x80,0x00 gives -32768.
            _nZone = (short)((_data[10] << 8) + _data[11]);
            _nOut = (short)((_data[12] << 8) + _data[13]);
            _nUser = (short)((_data[14] << 8) + _data[15]);
            _supportedF[0] = _data[16];
            _supportedF[1] = _data[17];
            _supportedF[2] = _data[18];
            _supportedF[3] = _data[19];


            // One bit per group across all areas, rounded up to whole bytes. 4 areas x 8 groups =
            // 32 bits gives 4 bytes, 3 x 3 = 9 bits gives 2 bytes, and a zero count gives 0 bytes.
            int len = (NArea * NGroupPerArea + 7) / 8;
            // Allocated before the length check, so a reply that stops inside the bitmap still
            // leaves a zero-filled array of the computed length.
            _usedGroup = new byte[len];

            if (_data.Length < 20 + len)
                return;

            for (int i = 0; i < len; i++)
            {
                _usedGroup[i] = _data[20 + i];
            }

            // The description has no terminator here. Every byte after the bitmap goes into the
            // string, including any zero bytes.
            if (_data.Length < 20 + len + 1)
                return;

            _description = System.Text.Encoding.ASCII.GetString(_data, 20 + len, _data.Length - 20 - len);
        }

        public byte SupportedProt
        {
            get { return _supportedProt; }
        }

        public byte Class
        {
            get { return _class; }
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

        public byte NArea
        {
            get { return _nArea; }
        }

        public byte NGroupPerArea
        {
            get { return _nGroupPerArea; }
        }

        public short NZone
        {
            get { return _nZone; }
        }

        public short NOut
        {
            get { return _nOut; }
        }

        public short NUser
        {
            get { return _nUser; }
        }

        public byte[] SupportedF
        {
            get { return _supportedF; }
        }

        public byte[] UsedGroup
        {
            get { return _usedGroup; }
        }

        public string Description
        {
            get { return _description; }
        }
    }
    /// <summary>
    /// Dati dell'evento Data base
    /// </summary>
    public class DataEventArgs : CommunicationEventArgs
    {
        private byte[] _data;
        private int _offset;

        /// <summary>
        /// The object overloads convert through CommunicationSession.CloneVariantArray. Overloads
        /// without an offset use 0.
        /// </summary>
        internal DataEventArgs(CommunicationErrors result, object data)
            : this(result, CommunicationSession.CloneVariantArray(data))
        {
        }

        internal DataEventArgs(CommunicationErrors result, byte[] data)
            : this(result, data, 0)
        {
        }

        internal DataEventArgs(CommunicationErrors result, object data, int offset)
            : this(result, CommunicationSession.CloneVariantArray(data), offset)
        {
        }

        internal DataEventArgs(CommunicationErrors result, byte[] data, int offset)
            : base(result)
        {
            // The byte[] overloads keep the array reference exactly as passed.
            Data = data;
            Offset = offset;
        }

        public byte[] Data
        {
            get
            {
                return _data;
            }
            protected set
            {
                _data = value;
            }
        }

        public int Offset
        {
            get { return _offset; }
            protected set { _offset = value; }
        }

    }

    /// <summary>
    /// Dati dell'evento MemoryData
    /// </summary>
    public class MemoryDataEventArgs : CommunicationEventArgs
    {
        private MemoryData _data;

        public MemoryDataEventArgs(CommunicationErrors result, MemoryData data)
            : base(result)
        {
            _data = data;
        }

        public MemoryData Data { get { return _data; } }
    }

    /// <summary>
    /// Dati dell'evento Setup
    /// </summary>
    public class SetupEventArgs : DataEventArgs
    {
        private int _magic;

        /// <summary>
        /// Setup data always starts at offset 0, and Magic is stored as received.
        /// </summary>
        internal SetupEventArgs(CommunicationErrors result, byte[] data, int magic)
            : base(result, data)
        {
            Magic = magic;
        }

        public int Magic
        {
            get { return this._magic; }
            protected set { this._magic = value; }
        }

        /// <summary>
        /// Results of a setup transfer that still count as done: a write refused by the panel after
        /// the read, and a read that found the panel's default setup.
        /// </summary>
        public static class ErrorCodes
        {
            public const CommunicationErrors WriteFailed = CommunicationErrors.PacketWriteError;
            public const CommunicationErrors ReadSuccededButDefault = CommunicationErrors.DefaultSetup;
        }
    }

    /// <summary>
    /// Dati dell'evento Memory_Info
    /// </summary>
    public class MemoryInfoEventArgs : CommunicationEventArgs
    {
        private List<MemoryInfo> _memory = new List<MemoryInfo>();

        /// <summary>
        /// data must not be null because its Length is read at once. Each block is built from the
        /// same array and its block index.
        /// </summary>
        internal MemoryInfoEventArgs(CommunicationErrors result, byte[] data, MemoryInfoType type) : base(result)
        {
            int count = MemoryInfo.CountBlocks(type, data.Length);
            for (int i = 0; i < count; i++)
            {
                _memory.Add(new MemoryInfo(data, i, type));
            }
        }

        public ReadOnlyCollection<MemoryInfo> MemoryBlocks
        {
            get
            {
                // A read-only wrapper over the internal list. Callers cannot add or remove blocks.
                return _memory.AsReadOnly();
            }
        }
    }

    /// <summary>
    /// Dati restituiti dall'evento Bitmap
    /// </summary>
    public class BitmapEventArgs : DataEventArgs
    {
        private BitmapType _type;

        /// <summary>
        /// Bitmap data goes through the object path, which uses CloneVariantArray, with offset 0.
        /// </summary>
        internal BitmapEventArgs(CommunicationErrors result, object data, BitmapType type)
            : base(result, data)
        {
            BitmapType = type;
        }

        public BitmapType BitmapType
        {
            get { return this._type; }
            protected set { this._type = value; }
        }
    }

    /// <summary>
    /// Dati dell'evento RemoteEvent
    /// </summary>
    public class RemoteEventEventArgs : CommunicationEventArgs
    {
        private RemoteEvent _event;

        internal RemoteEventEventArgs(CommunicationErrors result, RemoteEvent evt) : base(result)
        {
            _event = evt;
        }

        public RemoteEvent Event
        {
            get { return this._event; }
        }
    }

    /// <summary>
    /// Dati dell'evento RemoteCommandGroup
    /// </summary>
    public class RemoteCommandGroupArgs : CommunicationEventArgs
    {
        private RemoteCommandGroup _group;

        internal RemoteCommandGroupArgs(CommunicationErrors result, RemoteCommandGroup group) : base(result)
        {
            _group = group;
        }

        public RemoteCommandGroup CommandGroup
        {
            get { return this._group; }
        }
    }

    /// <summary>
    /// Dati dell'evento DateTimeEventArgs
    /// </summary>
    public class DateTimeEventArgs : CommunicationEventArgs
    {
        private DateTime _datetime;

        internal DateTimeEventArgs(CommunicationErrors result,DateTime datetime) : base(result)
        {
            _datetime = datetime;
        }

        public DateTime DateTime { get { return _datetime; } }
    }

    /// <summary>
    /// Dati dell'evento DSTEventArgs
    /// </summary>
    public class DSTEventArgs : CommunicationEventArgs
    {
        private DateTime _dst;
        private DateTime _std;

        /// <summary>
        /// Both dates are built in the current year at the given hour. A month, day or hour out of
        /// range throws ArgumentOutOfRangeException, and so does 29 February in a non-leap year.
        /// </summary>
        internal DSTEventArgs(CommunicationErrors result,short dstMonth,short dstDay,
            short dstHour,short stdMonth,short stdDay,short stdHour)
            : base(result)
        {
            _dst = new DateTime(DateTime.Now.Year, dstMonth, dstDay, dstHour, 0, 0);
            _std = new DateTime(DateTime.Now.Year, stdMonth, stdDay, stdHour, 0, 0);

            // A date already past moves to next year, so both properties give the next upcoming
            // change. Example: in June, a March DST date moves to next March, while an October STD
            // date stays in this year.
            if (_dst < DateTime.Now)
                _dst = _dst.AddYears(1);
            if (_std < DateTime.Now)
                _std = _std.AddYears(1);
        }

        public DateTime DST
        {
            get { return _dst; }
        }

        public DateTime STD
        {
            get { return _std; }

        }
    }

    ///<summary>
    /// Dati dell'evento ElementEventArgs
    /// </summary>
    public class ElementEventArgs : CommunicationEventArgs
    {
        private int _class;
        private int _number;

        internal ElementEventArgs(CommunicationErrors result,int el_class,int el_number) : base(result)
        {
            Class = el_class;
            Number = el_number;
        }

        public int Class
        {
            get { return this._class; }
            protected set { this._class = value; }
        }

        public int Number
        {
            get { return this._number; }
            protected set { this._number = value; }
        }
    }

    ///<summary>
    /// Dati dell'evento ElementEventArgs con inserimento di una stringa settatata nel device
    /// </summary>
    public class ElementStringEventArgs : ElementEventArgs
    {
        private string _description = string.Empty;

        internal ElementStringEventArgs(CommunicationErrors result,int el_class,int el_number,string description)
            : base(result,el_class,el_number)
        {
            Description = description;
        }

        public string Description
        {
            get { return this._description; }
            protected set { this._description = value; }
        }
    }

    /// <summary>
    /// Dati dell'evento di sincronizzazione e dell'avanzamento.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private int _progress;
        private CommandsGroupEnum _group;

        /// <summary>
        /// Unlike the other classes here, this one derives from EventArgs and carries no
        /// CommunicationErrors result.
        /// </summary>
        internal ProgressEventArgs(int progress,CommandsGroupEnum group)
        {
            Progress = progress;
            Group = group;
        }

        public int Progress
        {
            get { return this._progress; }
            protected set { this._progress = value; }
        }

        public CommandsGroupEnum Group
        {
            get { return this._group; }
            protected set { this._group = value; }
        }
    }

    /// <summary>
    /// Dati inerenti l'operazione di ricerca di un elemento.
    /// </summary>
    public class IndexEventArgs : EventArgs
    {
        private int _index;

        internal IndexEventArgs(int index)
        {
            _index = index;
        }

        public int Index
        {
            get { return this._index; }
        }
    }

    /// <summary>
    /// Dati inerenti l'evento di una memoria storica
    /// </summary>
    public class HistoryEventArgs : DataEventArgs
    {
        private DateTime _datetime;
        private byte _temperature;
        private byte _irThreshold;
        private byte _mwThreshold;

        /// <summary>
        /// The history record's raw bytes go to DataEventArgs with offset 0. The date, temperature
        /// and thresholds are stored as given.
        /// </summary>
        internal HistoryEventArgs(CommunicationErrors result, DateTime datetime, byte temperature, byte irThreshold, byte mwThreshold, byte[] data)
            : base(result,data)
        {
            _datetime = datetime;
            _temperature = temperature;
            _irThreshold = irThreshold;
            _mwThreshold = mwThreshold;
        }

        /// <summary>
        /// Ottiene la data e l'ora dell'evento della memoria storica
        /// </summary>
        public DateTime DateTime
        {
            get { return _datetime; }
        }

        /// <summary>
        /// Ottiene la temperatura dell'evento della memoria storica
        /// </summary>
        public byte Temperature
        {
            get { return _temperature; }
        }

        /// <summary>
        /// Ottiene la soglia IR dell'evento della memoria storica
        /// </summary>
        public byte IrThreshold
        {
            get { return _irThreshold; }
        }

        /// <summary>
        /// Ottiene la soglia dell'evento della memoria storica
        /// </summary>
        public byte MwThreshold
        {
            get { return _mwThreshold; }
        }
    }

    /// <summary>
    /// Dati inerenti gli eventi di risposta protocollo TCP/IP.
    /// </summary>
    public class AsyncInfoEventArgs : EventArgs
    {
        private Int16 _resourceID;
        private int _deviceID;
        private Int16 _srtParam;
        private int _lngParam;
        private object _infoData;

        /// <summary>
        /// Values are stored unchanged. InfoData is untyped, and its type depends on the resource
        /// that raised the event.
        /// </summary>
        internal AsyncInfoEventArgs(Int16 resourceID, int deviceID, Int16 srtParam, int lngParam, object infoData)
        {
            _resourceID = resourceID;
            _deviceID = deviceID;

            _srtParam = srtParam;
            _lngParam = lngParam;

            _infoData = infoData;
        }

        /// <summary>
        /// Ottiene l'ID della risorsa
        /// </summary>
        public Int16 ResourceID
        {
            get { return _resourceID; }
        }

        /// <summary>
        /// Ottiene l'ID del device
        /// </summary>
        public Int32 DeviceID
        {
            get { return _deviceID; }
        }
        /// <summary>
        /// Ottiene il dato di tipo Int16
        /// </summary>
        public Int16 SrtParam
        {
            get { return _srtParam; }
        }

        /// <summary>
        /// Ottiene il dato di tipo Int32
        /// </summary>
        public Int32 LngParam
        {
            get { return _lngParam; }
        }

        /// <summary>
        /// Ottiene il dato ricevuto
        /// </summary>
        public object InfoData
        {
            get { return _infoData; }
        }
    }
}
