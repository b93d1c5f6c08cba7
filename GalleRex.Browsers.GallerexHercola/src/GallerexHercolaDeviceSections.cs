/*
 * Typed views over fixed-layout byte regions handed in by an ISectionContainer, where each wrapper
 * exposes its fields as properties or child elements that read and write those bytes. A SIM
 * balance-check record is split into byte, BCD, string and 24-bit fields. A presence section holds
 * one nibble pair per serial device: a type and a set of area flags. The output and logic function
 * sections build one wrapper per slot and subscribe to its change events in their constructors.
 * Each slot event is re-raised with the section as sender and the slot index in IndexedEventArgs,
 * so callers can listen once per section.
 */
using System;
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.Devices;
using GalleRex.Utilities;


namespace GalleRex.Browsers.GallerexHercola
{    
    /// <summary>
    /// The record is CLASS_SIZE bytes, and the children built in the constructor take
    /// 1+10+20+20+20+1+1+3 = 76 bytes. Changing any size constant therefore needs CLASS_SIZE
    /// changed to keep the two totals equal.
    /// </summary>
    public class SimBalanceCheckWrapper: ArrayElement
    {
        private const uint CLASS_SIZE = 76;
        /// <summary>
        /// Byte count of the out number; it is stored as BCD at two digits per byte, so 10 bytes
        /// hold up to 20 digits.
        /// </summary>
        public const uint SIMBALANCECHECKOUTNUMBER_ELEMENT_SIZE = 10;
        public const uint SIMBALANCECHECKINNUMBER_ELEMENT_SIZE = 20;
        public const uint SIMBALANCECHECKSTRINGTOSEND_ELEMENT_SIZE = 20;
        public const uint SIMBALANCECHECKSTRINGTOSEARCH_ELEMENT_SIZE = 20;
        /// <summary>
        /// Three bytes holding the low-credit threshold as a 24-bit big-endian number; see
        /// SimBalanceLowCredit.
        /// </summary>
        public const uint SIMBALANCELOWCREDIT_ELEMENT_SIZE = 3;


        private ByteElement _simBalanceCheckIndex;
        private ArrayElement _simBalanceCheckOutNumber;
        private StringElement _simBalanceCheckInNumber;
        private StringElement _simBalanceCheckStringToSend;
        private StringElement _simBalanceCheckStringToSearch;

        private ByteElement _simBalanceCheckDtmfDelay;
        private ByteElement _simBalanceCheckDtmfValueToSend;

        private ArrayElement _simBalanceLowCredit;



        /// <summary>
        /// The children are constructed here, in this order, with sizes that add up to CLASS_SIZE;
        /// the properties below either hand them out or convert their bytes.
        /// </summary>
        public SimBalanceCheckWrapper(ISectionContainer array, string name)
            : base(array, CLASS_SIZE, name)
        {
            _simBalanceCheckIndex = new ByteElement(this, name + "_simBalanceCheckIndex");
            _simBalanceCheckOutNumber = new ArrayElement(this, SIMBALANCECHECKOUTNUMBER_ELEMENT_SIZE, name + "_simBalanceCheckOutNumber");
            _simBalanceCheckInNumber = new StringElement(this, SIMBALANCECHECKINNUMBER_ELEMENT_SIZE, name + "_simBalanceCheckOutNumber");
            _simBalanceCheckStringToSend = new StringElement(this, SIMBALANCECHECKSTRINGTOSEND_ELEMENT_SIZE, name + "_simBalanceCheckStringToSend");
            _simBalanceCheckStringToSearch = new StringElement(this, SIMBALANCECHECKSTRINGTOSEARCH_ELEMENT_SIZE, name + "_simBalanceCheckStringToSearch");
            _simBalanceCheckDtmfDelay = new ByteElement(this, name + "_simBalanceCheckDtmfDelay");
            _simBalanceCheckDtmfValueToSend = new ByteElement(this, name + "_simBalanceCheckDtmfValueToSend");
            _simBalanceLowCredit = new ArrayElement(this, SIMBALANCELOWCREDIT_ELEMENT_SIZE, name + "_simBalanceLowCredit");
        }  

        public ByteElement SimBalanceCheckIndex
        {
            get { return _simBalanceCheckIndex; }
        }

        /// <summary>
        /// Converts between a digit string and the BCD bytes. The 10-byte element gives maxChars
        /// 20, and the setter encodes with the same limit before replacing the element's value.
        /// </summary>
        public string SimBalanceCheckOutNumber
        {
            get 
            {
                byte[] value = _simBalanceCheckOutNumber.Value;
                int maxChars = (int)(SimBalanceCheckWrapper.SIMBALANCECHECKOUTNUMBER_ELEMENT_SIZE * 2);
                return BcdUtilities.BcdToString(value, maxChars); 
            }
            set
            {
                int maxChars = (int)(SIMBALANCECHECKOUTNUMBER_ELEMENT_SIZE * 2);
                byte[] xvalue = BcdUtilities.StringToBcd(value, maxChars);
                _simBalanceCheckOutNumber.Value = xvalue;
            }
        }

        /// <summary>
        /// Unlike the out number, the in number is handed out as the raw StringElement, so callers
        /// read and write it through that element.
        /// </summary>
        public StringElement SimBalanceCheckInNumber
        {
            get { return _simBalanceCheckInNumber; }
        }

        public StringElement SimBalanceCheckStringToSend
        {
            get { return _simBalanceCheckStringToSend; }
        }

        public StringElement SimBalanceCheckStringToSearch
        {
            get { return _simBalanceCheckStringToSearch; }
        }

        public ByteElement SimBalanceCheckDtmfDelay
        {
            get { return _simBalanceCheckDtmfDelay; }
        }

        public ByteElement SimBalanceCheckDtmfValueToSend
        {
            get { return _simBalanceCheckDtmfValueToSend; }
        }

        /// <summary>
        /// Byte 0 is the most significant. For example, 70000 = 0x011170 is stored as 0x01, 0x11,
        /// 0x70 and read back as (0x01 &lt;&lt; 16) + (0x11 &lt;&lt; 8) + 0x70.
        /// </summary>
        public uint SimBalanceLowCredit
        {
            get 
            {
                return ((uint)_simBalanceLowCredit[0] << 16) + ((uint)_simBalanceLowCredit[1] << 8) + _simBalanceLowCredit[2];
            }
            set
            {
                // The masks keep only bits 0-23, so a larger value loses its top byte: 0x1000005
                // is stored as 0x00, 0x00, 0x05 and reads back as 5.
                byte[] bytes = new byte[3];
                bytes[0] = (byte)((value & 0xff0000) >> 16);
                bytes[1] = (byte)((value & 0xff00) >> 8);
                bytes[2] = (byte)(value & 0xff);                
                _simBalanceLowCredit.Value = bytes;
            }
        }
    }



    #region class Device485PresenceSectionWrapper
    /// <summary>
    /// Sezione non gestibile da modulo comune per via della mancata standardizzazione del protocollo di comunica
    /// zione per i dispostivi seriali che vi sono connessi. Modulo specifico.
    /// </summary>
    public class Device485PresenceSectionWrapper : ArrayIndexedSection
    {
        /// <summary>
        /// One nibble-pair wrapper per slot, in slot order.
        /// </summary>
        private Device485Wrapper[] _devices;
      

        public Device485PresenceSectionWrapper(ISectionContainer array, uint elementSize, uint count, string name)            
            : base(array, elementSize, count, name)
        {
            _devices = new Device485Wrapper[count];
            // Creo il numero di elementi tramite nibbles
            for (int i = 0; i < (long)count; i++)
                _devices[i] = new Device485Wrapper(this, elementSize, name + "_devices" + i.ToString() , i); 
        }

        /// <summary>
        /// Plain array indexing, so an index outside 0..count-1 throws IndexOutOfRangeException.
        /// </summary>
        public Device485Wrapper this[int index]
        {
            get { return _devices[index]; }
        }
    }
    #endregion class Device485PresenceSectionWrapper
     
    // Sezione wrapper per mappare il singolo status della presenza o meno D485 
    #region class Device485Wrapper
    public class Device485Wrapper : NibbleIndexedSection
    {
        private int _index;
        private int _areaCount;


        /// <summary>
        /// The base is built as two four-bit elements: element 0 is the device type and element 1
        /// is the area flags. AreaCount is set to 4, one flag per bit of a nibble.
        /// </summary>
        public Device485Wrapper(ISectionContainer array, uint elementSize, string name, int index)            
            : base(array, NibbleSizes.FourBits, 2, name)
        {
            _index = index;
            AreaCount = 4;            
        }

        public Device485Type Device485Type
        {
            // The nibble is cast straight to the enum, so a value with no matching member still
            // comes back without error.
            get { return (Device485Type)base.GetElement(0); }
            set { base.SetElement(0, (byte)value); }
        }
        
        public bool[] Area
        {
            get
            {
                // Leggo i valori dei byte contenenti le aree e li converto in booleani
                bool[] values = new bool[AreaCount];
                // values[i] tests bit AreaCount-1-i of element 1, most significant first. With
                // AreaCount 4, element 1 = 0b1010 gives {true, false, true, false}.
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] =
                        ((base.GetElement(1) & (byte)(1 << (int)(AreaCount - i - 1))) == 0) ? false : true;
                }
                return values;
            }
            set 
            { 
                // Each entry is passed to SetFlags with the same mask the getter uses for that
                // position. value must have at least AreaCount entries or indexing throws.
                for (int i = 0; i < AreaCount; i++)                
                    base.SetFlags(0, (byte)(1 << (int)(AreaCount - i - 1)), value[i]);
            }
        }

        /// <summary>
        /// AreaCount sets both the length of the array Area returns and the bit positions it uses.
        /// </summary>
        public int AreaCount
        {
            get { return _areaCount; }
            set { _areaCount = value; }
        }

    }
    #endregion class Device485Wrapper
        
    #region class OutputFunctionSectionWrapper
    /// <summary>
    /// Collects the four change events of every slot so that subscribers attach once on the section
    /// instead of on each slot.
    /// </summary>
    public class OutputFunctionSectionWrapper : ArrayIndexedSection
    {
        private OutputFunctionWrapper[] _functions;


        public event EventHandler<IndexedEventArgs> FunctionIdChanged;
        public event EventHandler<IndexedEventArgs> ModeChanged;
        public event EventHandler<IndexedEventArgs> TimerChanged;
        public event EventHandler<IndexedEventArgs> ElementChanged;


        public OutputFunctionSectionWrapper(ISectionContainer array, uint elementSize, uint count, string name)
            : base(array, elementSize, count, name)
        {
            _functions = new OutputFunctionWrapper[count];
            // Handlers are attached to every slot while it is created, so all slot events reach
            // this section from construction on.
            for (int i = 0; i < (long)count; i++)
            {
                _functions[i] = new OutputFunctionWrapper(this, elementSize, name + "_functions" + i.ToString(), i);

                _functions[i].FunctionIdChanged += new EventHandler<IndexedEventArgs>(OutputFunctionSectionWrapper_FunctionIdChanged);
                _functions[i].ModeChanged += new EventHandler<IndexedEventArgs>(OutputFunctionSectionWrapper_ModeChanged);
                _functions[i].TimerChanged += new EventHandler<IndexedEventArgs>(OutputFunctionSectionWrapper_TimerChanged);
                _functions[i].ElementChanged += new EventHandler<IndexedEventArgs>(OutputFunctionSectionWrapper_ElementChanged);
            }
        }

        /// <summary>
        /// Re-raises with this section as sender. The slot's IndexedEventArgs is passed on
        /// unchanged, so e still names the slot; with no subscribers nothing is raised. The three
        /// handlers below follow the same pattern.
        /// </summary>
        void OutputFunctionSectionWrapper_ElementChanged(object sender, IndexedEventArgs e)
        {
            if (ElementChanged != null)
                ElementChanged.Invoke(this, e);
        }

        void OutputFunctionSectionWrapper_TimerChanged(object sender, IndexedEventArgs e)
        {
            if (TimerChanged != null)
                TimerChanged.Invoke(this, e);
        }

        void OutputFunctionSectionWrapper_ModeChanged(object sender, IndexedEventArgs e)
        {
            if (ModeChanged != null)
                ModeChanged.Invoke(this, e);
        }

        void OutputFunctionSectionWrapper_FunctionIdChanged(object sender, IndexedEventArgs e)
        {
            if (FunctionIdChanged != null)
                FunctionIdChanged.Invoke(this, e);            
        }



        public OutputFunctionWrapper this[int index]
        {
            get { return _functions[index]; }
        }

    }
    #endregion class OutputFunctionSectionWrapper


    #region class OutputFunctionWrapper
    // Questa classe serve a creare la "tabella" dei parametri di ogni cosa
    public class OutputFunctionWrapper : ArrayElement
    {
        /// <summary>
        /// Slot number put into every IndexedEventArgs this wrapper raises.
        /// </summary>
        private int _index;

        /// <summary>
        /// The three children are watched for modifications, and their change notices become the
        /// typed events below.
        /// </summary>
        ByteElement _functionId;
        UInt16Element _dummy;
        UInt16Element _element;

        // *** EVENTI **
        public event EventHandler<IndexedEventArgs> FunctionIdChanged;
        public event EventHandler<IndexedEventArgs> ModeChanged;
        public event EventHandler<IndexedEventArgs> TimerChanged;
        public event EventHandler<IndexedEventArgs> ElementChanged;

        public OutputFunctionWrapper(ISectionContainer array, uint elementSize, string name, int index)
            : base(array, elementSize, name)
        {
            _index = index;

            _functionId = new ByteElement(this, "_functionId");
            _dummy = new UInt16Element(this, "_dummy1");
            _element = new UInt16Element(this, "_element");

            // Each child's modification notice is routed to its own handler, and the handlers
            // raise the typed events.
            _functionId.OnSectionModified += new SectionModifiedEventHandler(_functionId_OnSectionModified);
            _dummy.OnSectionModified += new SectionModifiedEventHandler(_dummy_OnSectionModified);
            _element.OnSectionModified += new SectionModifiedEventHandler(_element_OnSectionModified);
        }

        /// <summary>
        /// A single modification raises both ModeChanged and TimerChanged, since Mode and Timer
        /// share byte 1 and one watched child stands for both. Subscribers cannot tell which of the
        /// two changed.
        /// </summary>
        void _dummy_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            if (ModeChanged != null)
                ModeChanged.Invoke(this, new IndexedEventArgs(_index));

            if (TimerChanged != null)
                TimerChanged.Invoke(this, new IndexedEventArgs(_index));
        }

        void _element_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            if (ElementChanged != null)
                ElementChanged.Invoke(this, new IndexedEventArgs(_index));
        }

        void _functionId_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            if (FunctionIdChanged != null)
                FunctionIdChanged.Invoke(this, new IndexedEventArgs(_index));
        }

        public byte FunctionId
        {
            get { return GetByte(0); }
            set { SetByte(0, value); }
        }

        /// <summary>
        /// Mode is the high nibble of byte 1. The setter keeps the low nibble, which holds Timer's
        /// top bits, and uses only the low 4 bits of value: with byte 1 = 0x3A, Mode 5 gives 0x5A,
        /// and Mode 0x15 also gives 0x5A.
        /// </summary>
        public byte Mode
        {
            get { return (byte)((GetByte(1) & 0xf0)>>4); }
            set { SetByte(1, (byte)((GetByte(1) & 0x0f) + ((value & 0x0f) << 4))); }
        }

        /// <summary>
        /// Timer is 12 bits: the low nibble of byte 1 holds bits 8-11 and byte 2 holds bits 0-7.
        /// For example, 0x1A7 (423) puts 0x1 in byte 1's low nibble and 0xA7 in byte 2, keeps Mode,
        /// and drops any bits above 0x0FFF.
        /// </summary>
        public UInt16 Timer
        {
            get { return (UInt16)(((UInt16)(GetByte(1) & 0x0f) << 8) + GetByte(2)); }
            set 
            {
                SetByte(1, (byte)((GetByte(1) & 0xf0) + (((UInt16)value & 0x0f00) >> 8)));
                SetByte(2, (byte)((UInt16)value & 0x00ff));
            }
        }

        /// <summary>
        /// Element reads byte 4 on its own, which is also the second of the two bytes the area
        /// methods work on.
        /// </summary>
        public byte Element
        {
            get { return GetByte(4); }
            set { SetByte(4, value); }
        }

        /// <summary>
        /// Treats bytes 3-4 as 16 sector bits, most significant first, and returns the block of
        /// sectorPerArea bits selected by index.
        /// </summary>
        public bool[] GetAreaAsBool(int index, int sectorPerArea)
        {            
            bool[] values = new bool[sectorPerArea];


            // An out-of-range index for 8 or 16 sectors returns the all-false array instead of
            // throwing. Only these two sizes are checked; for other sizes the caller must keep
            // (index+1)*sectorPerArea within 16.
            if (sectorPerArea == 8 && index > 1)
                return values;

            if (sectorPerArea == 16 && index > 0)
                return values;
            
            byte[] bytes = GetBytes(3, 2);
                        
            for (int i = 0; i < sectorPerArea; i++)
            {
                // k is the area's first bit. Bit k+i sits in byte (k+i)/8 and is shifted left by
                // (k+i)%8 to reach 0x80: with 8 sectors, index 1 and i 2, bytes[1] is tested for
                // 0x20.
                byte k = (byte)(index * sectorPerArea);
                values[i] = ((bytes[(i + k) / 8] << ((k + i) % 8)) & 0x80) == 0x80;
            }
            return values;
        }

        /// <summary>
        /// Mirror of GetAreaAsBool using the same range checks, except that an out-of-range area
        /// writes nothing; values must hold at least sectorPerArea entries.
        /// </summary>
        public void SetAreaFromBool(int index, bool[] values, int sectorPerArea)
        {
            if ((sectorPerArea == 8 && index > 1) || (sectorPerArea == 16 && index > 0))
                return;

            // Both bytes are read first, so bits outside the chosen area survive when SetBytes
            // writes both of them back.
            byte[] bytes = GetBytes(3, 2);

            for (int i = 0; i < sectorPerArea; i++)
            {
                byte k = (byte)(index * sectorPerArea);

                // The mask 0x80 >> ((k+i)%8) sets or clears the same bit that GetAreaAsBool tests
                // for that sector.
                if (values[i])
                    bytes[(i + k) / 8] = (byte)((byte)(bytes[(i + k) / 8]) | (byte)((byte)(0x80) >> ((k + i) % 8)));
                else
                    bytes[(i + k) / 8] = (byte)((byte)(bytes[(i + k) / 8]) & ~((byte)(0x80) >> ((k + i) % 8)));
            }

            SetBytes(3, bytes);
        }
    }
    #endregion class OutputFunction

    #region class LogicFunctionSectionWrapper
    /// <summary>
    /// Same per-slot forwarding as the output section, with an added EquationChanged event.
    /// </summary>
    public class LogicFunctionSectionWrapper: ArrayIndexedSection
    {
        private LogicFunctionWrapper[] _functions;
     
        public event EventHandler<IndexedEventArgs> FunctionIdChanged;
        public event EventHandler<IndexedEventArgs> ModeChanged;
        public event EventHandler<IndexedEventArgs> TimerChanged;
        public event EventHandler<IndexedEventArgs> ElementChanged;
        public event EventHandler<IndexedEventArgs> EquationChanged;


        public LogicFunctionSectionWrapper(ISectionContainer array, uint elementSize, uint count, string name)
            : base(array, elementSize, count, name)
        {
            _functions = new LogicFunctionWrapper[count];
            // Handlers for all five events are attached to each slot while it is created.
            for (int i = 0; i < (long)count; i++)
            {
                _functions[i] = new LogicFunctionWrapper(this, elementSize, name + "_functions" + i.ToString(), i);
                _functions[i].FunctionIdChanged += new EventHandler<IndexedEventArgs>(LogicFunctionSectionWrapper_FunctionIdChanged);
                _functions[i].ModeChanged += new EventHandler<IndexedEventArgs>(LogicFunctionSectionWrapper_ModeChanged);
                _functions[i].TimerChanged += new EventHandler<IndexedEventArgs>(LogicFunctionSectionWrapper_TimerChanged);
                _functions[i].ElementChanged += new EventHandler<IndexedEventArgs>(LogicFunctionSectionWrapper_ElementChanged);
                _functions[i].EquationChanged += new EventHandler<IndexedEventArgs>(LogicFunctionSectionWrapper_EquationChanged);
            }
        }

        /// <summary>
        /// Re-raises with this section as sender and the slot's own IndexedEventArgs, so e keeps
        /// the slot index; the handlers below do the same for their events.
        /// </summary>
        void LogicFunctionSectionWrapper_EquationChanged(object sender, IndexedEventArgs e)
        {
            if (EquationChanged != null)
                EquationChanged.Invoke(this, e);
        }

        void LogicFunctionSectionWrapper_ElementChanged(object sender, IndexedEventArgs e)
        {
            if (ElementChanged != null)
                ElementChanged.Invoke(this, e);
        }

        void LogicFunctionSectionWrapper_TimerChanged(object sender, IndexedEventArgs e)
        {
            if (TimerChanged != null)
                TimerChanged.Invoke(this, e);
        }

        void LogicFunctionSectionWrapper_ModeChanged(object sender, IndexedEventArgs e)
        {
            if (ModeChanged != null)
                ModeChanged.Invoke(this, e);
        }

        void LogicFunctionSectionWrapper_FunctionIdChanged(object sender, IndexedEventArgs e)
        {
            if (FunctionIdChanged != null)
                FunctionIdChanged.Invoke(this, e);
        }
       

        /// <summary>
        /// Plain array indexing; an index outside 0..count-1 throws IndexOutOfRangeException.
        /// </summary>
        public LogicFunctionWrapper this[int index]
        {
            get { return _functions[index]; }
        }
    }
    #endregion class LogicFunctionSectionWrapper
}
