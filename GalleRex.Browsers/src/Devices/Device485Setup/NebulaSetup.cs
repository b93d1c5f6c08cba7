/*
 * Maps a fixed-size Nebula setup buffer onto typed sections on top of ByteArray. The constructor
 * accepts only a buffer of exactly SETUP_SIZE bytes. It then creates each section against this
 * buffer in a fixed order: four-byte address sections and a port, an options bitmap, single-byte
 * input, output and sequence settings, a 16-bit tank value, fixed-length strings, an address byte
 * and trailing padding. Finally it checks that the sections end exactly at the buffer's end.
 * Read-only properties hand out the section objects, and NebulaOptions reads and writes the
 * options bitmap by NebulaOptionsEnum flag.
 */
using System;

using GalleRex.Browsers.Devices.ByteArraySections;
using System.Runtime;

namespace GalleRex.Browsers.Devices.Device485Setup
{
	public class NebulaSetup : ByteArray
	{
		/// <summary>
		/// This is the exact buffer length the constructor demands, and the sections created below
		/// must add up to it.
		/// </summary>
		public static uint SETUP_SIZE = 197;
		public static uint IP_ADDRESS_SIZE = 4;
		static uint SERIAL_SIZE = 10;
		static uint LOGIN_SIZE = 20;
		static uint DUMMY_SIZE = 50;

		ByteIndexedSection _ip;
		UInt16Element _port;
		ByteIndexedSection _subnet;
		ByteIndexedSection _gateway;
		ByteIndexedSection _dns1;
		ByteIndexedSection _dns2;
		NebulaOptions _options;

		ByteElement _functionIn1;
		ByteElement _functionIn2;
		ByteElement _functionIn3;
		ByteElement _functionIn4;
		ByteElement _typeIn1;
		ByteElement _typeIn2;
		ByteElement _typeIn3;
		ByteElement _typeIn4;
		ByteElement _tamper;
		ByteElement _functionOut1;
		ByteElement _functionOut2;
		ByteElement _functionOut3;
		ByteElement _functionOut4;
		ByteElement _typeOut1;
		ByteElement _typeOut2;
		ByteElement _typeOut3;
		ByteElement _typeOut4;
		ByteElement _intervalSequence;
		ByteElement _timeSequence1;
		ByteElement _timeSequence2;
		ByteElement _iterationSequence2;
		UInt16Element _tankLevel;
		StringElement _serialNumber;
		StringElement _productID;
		StringElement _loginGuest;
		StringElement _passwordGuest;
		StringElement _loginTech;
		StringElement _passwordTech;
		ByteElement _address;

		public NebulaSetup(byte[] data)
			: base(data)
		{
			// A wrong-sized buffer is rejected before any section is created, so no partial layout
			// is built from it.
			if (this.Length != SETUP_SIZE) throw new Exception("NebulaSetup size is not valid: expected " + SETUP_SIZE + " bytes, found " + Length + " bytes.");

			// Sections are created in layout order, and the closing check compares where they end
			// (GetNextSectionOffset) with the buffer length. Moving, adding or resizing a section
			// therefore changes that end point.
			_ip = new ByteIndexedSection(this, IP_ADDRESS_SIZE, "_ip");
			_port = new UInt16Element(this, "_port");
			_subnet = new ByteIndexedSection(this, IP_ADDRESS_SIZE, "_subnet");
			_gateway = new ByteIndexedSection(this, IP_ADDRESS_SIZE, "_gateway");
			_dns1 = new ByteIndexedSection(this, IP_ADDRESS_SIZE, "_dns1");
			_dns2 = new ByteIndexedSection(this, IP_ADDRESS_SIZE, "_dns2");
			_options = new NebulaOptions(this, "_options");


			_functionIn1 = new ByteElement(this, "_functionIn1");
			_functionIn2 = new ByteElement(this, "_functionIn2");
			_functionIn3 = new ByteElement(this, "_functionIn3");
			_functionIn4 = new ByteElement(this, "_functionIn4");
			_typeIn1 = new ByteElement(this, "_typeIn1");
			_typeIn2 = new ByteElement(this, "_typeIn2");
			_typeIn3 = new ByteElement(this, "_typeIn3");
			_typeIn4 = new ByteElement(this, "_typeIn4");
			_tamper = new ByteElement(this, "_tamper");
			_functionOut1 = new ByteElement(this, "_functionOut1");
			_functionOut2 = new ByteElement(this, "_functionOut2");
			_functionOut3 = new ByteElement(this, "_functionOut3");
			_functionOut4 = new ByteElement(this, "_functionOut4");
			_typeOut1 = new ByteElement(this, "_typeOut1");
			_typeOut2 = new ByteElement(this, "_typeOut2");
			_typeOut3 = new ByteElement(this, "_typeOut3");
			_typeOut4 = new ByteElement(this, "_typeOut4");
			_intervalSequence = new ByteElement(this, "_intervalSequence");
			_timeSequence1 = new ByteElement(this, "_timeSequence1");
			_timeSequence2 = new ByteElement(this, "_timeSequence2");
			_iterationSequence2 = new ByteElement(this, "_iterationSequence2");
			_tankLevel = new UInt16Element(this, "_tankLevel");
			// Serial number and product ID share SERIAL_SIZE, and the four login and password
			// strings below each take LOGIN_SIZE.
			_serialNumber = new StringElement(this, SERIAL_SIZE, "_serialNumber");
			_productID = new StringElement(this, SERIAL_SIZE, "_productID");
			_loginGuest = new StringElement(this, LOGIN_SIZE, "_loginGuest");
			_passwordGuest = new StringElement(this, LOGIN_SIZE, "_passwordGuest");
			_loginTech = new StringElement(this, LOGIN_SIZE, "_loginTech");
			_passwordTech = new StringElement(this, LOGIN_SIZE, "_passwordTech");
			_address = new ByteElement(this, "_address");		
			// The DUMMY_SIZE padding is created only so the sections reach the full length; no
			// property exposes it, so it is held in a local.
			ArrayElement _dummy = new ArrayElement(this, DUMMY_SIZE, "dummy");

			// This guards the layout itself: if a section size or the padding changes without
			// SETUP_SIZE changing with it, construction throws here even for a buffer that passed
			// the first check.
			if (this.Length != GetNextSectionOffset()) throw new Exception("Internal error: NebulaSetup size is " + Length + " bytes, readed " + GetNextSectionOffset() + " bytes.");
		}

		/// <summary>
		/// These properties return the section objects built by the constructor rather than decoded
		/// values, so callers read and write each field through its element.
		/// </summary>
		public ByteIndexedSection Ip { get { return _ip; } }
		public UInt16Element Port { get { return _port; } }
		public ByteIndexedSection Subnet { get { return _subnet; } }
		public ByteIndexedSection Gateway { get { return _gateway; } }
		public ByteIndexedSection Dns1 { get { return _dns1; } }
		public ByteIndexedSection Dns2 { get { return _dns2; } }
		public NebulaOptions Options { get { return _options; } }
		public ByteElement FunctionIn1 { get { return _functionIn1; } }
		public ByteElement FunctionIn2 { get { return _functionIn2; } }
		public ByteElement FunctionIn3 { get { return _functionIn3; } }
		public ByteElement FunctionIn4 { get { return _functionIn4; } }
		public ByteElement TypeIn1 { get { return _typeIn1; } }
		public ByteElement TypeIn2 { get { return _typeIn2; } }
		public ByteElement TypeIn3 { get { return _typeIn3; } }
		public ByteElement TypeIn4 { get { return _typeIn4; } }
		public ByteElement Tamper { get { return _tamper; } }
		public ByteElement FunctionOut1 { get { return _functionOut1; } }
		public ByteElement FunctionOut2 { get { return _functionOut2; } }
		public ByteElement FunctionOut3 { get { return _functionOut3; } }
		public ByteElement FunctionOut4 { get { return _functionOut4; } }
		public ByteElement TypeOut1 { get { return _typeOut1; } }
		public ByteElement TypeOut2 { get { return _typeOut2; } }
		public ByteElement TypeOut3 { get { return _typeOut3; } }
		public ByteElement TypeOut4 { get { return _typeOut4; } }
		public ByteElement IntervalSequence { get { return _intervalSequence; } }
		public ByteElement TimeSequence1 { get { return _timeSequence1; } }
		public ByteElement TimeSequence2 { get { return _timeSequence2; } }
		public ByteElement IterationSequence2 { get { return _iterationSequence2; } }
		public UInt16Element TankLevel { get { return _tankLevel; } }
		public StringElement SerialNumber { get { return _serialNumber; } }
		public StringElement ProductID { get { return _productID; } }
		public StringElement LoginGuest { get { return _loginGuest; } }
		public StringElement PasswordGuest { get { return _passwordGuest; } }
		public StringElement LoginTech { get { return _loginTech; } }
		public StringElement PasswordTech { get { return _passwordTech; } }
		public ByteElement Address { get { return _address; } }
	}

	/// <summary>
	/// Exposes the options bitmap by NebulaOptionsEnum flag instead of by raw index.
	/// </summary>
	public class NebulaOptions : BitmapSection
	{
		public NebulaOptions(ISectionContainer array, string name) : base(array, 1, name) { }

		public Boolean this[NebulaOptionsEnum flag]
		{
			// Each flag's numeric value, cast to byte, is the bitmap index, so renumbering the
			// enum changes which bit each flag reads and writes.
			get { return base[(byte)flag]; }
			set { base[(byte)flag] = value; }
		}
	}

}
