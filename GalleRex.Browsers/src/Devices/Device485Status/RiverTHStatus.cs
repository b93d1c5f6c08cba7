/*
 * Decodes a status buffer made of one type byte followed by one 16-bit reading per input, with the
 * input count supplied by the subclass. The indexer renders each reading as text for the current
 * type and treats the Int16 extremes as out-of-range markers.
 */
using System;
using System.Text;
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Localization;
using MultiDRX.Devices485.Devices;

namespace GalleRex.Browsers.Devices.Device485Status
{
	public abstract class RiverTHStatusBase : ByteArray
	{
		protected abstract uint GetInputsCount();

		ByteElement _riverType;
		Int16IndexedSection _items;

		public RiverTHStatusBase(byte[] data)
			: base(data)
		{
			// The abstract input count is read here, during base construction and before any
			// subclass constructor body runs. RiverTHStatus returns a constant 4, so the buffer
			// must be 4 × 2 + 1 = 9 bytes.
			if (data.Length != this.StatusSize) throw new Exception("Status size is not valid: expected " + StatusSize + " bytes, found " + data.Length + " bytes.");
			_riverType = new ByteElement(this);
			_items = new Int16IndexedSection(this, (uint)InputCount);
		}

		public RiverTypesEnum RiverType
		{
			// Bits 1–3 of the first byte select the type; for example, 0x0B (1011b) shifts to 101b
			// and masks to 5.
			get { return (RiverTypesEnum)((_riverType.Value >> 1) & 0x07); }
		}

		public virtual string this[int index]
		{
			get
			{
				short value = _items[index];

				if (RiverType == RiverTypesEnum.Th420ma)
				{
					if (value == Int16.MinValue)
						return "<4mA " + BSLocalization.getInstance().StringManager.GetString("RiverTHLow2");
					else if (value == Int16.MaxValue)
						return ">20mA " + BSLocalization.getInstance().StringManager.GetString("RiverTHLow");
					else
					{
						// Readings are in tenths, so 123 becomes 12.3mA.
						decimal decValue = (decimal)value / (decimal)10;
						return decValue.ToString("0.0mA");
					}
				}
				else if (RiverType == RiverTypesEnum.ThTemperature)
				{
					if (value == Int16.MinValue)
						return "<-35.0°C " + BSLocalization.getInstance().StringManager.GetString("RiverTHLow");
					else if (value == Int16.MaxValue)
						return ">+70.0°C " + BSLocalization.getInstance().StringManager.GetString("RiverTHHigh");
					else
					{
						decimal decValue = (decimal)value / (decimal)10;
						// The format sections pick the sign: 45 gives +4.5°C, -45 gives -4.5°C,
						// and 0 falls to the third section, 0°C.
						return decValue.ToString("+0.0°C;-0.0°C;0°C"); ;
					}
				}
				else
				{
					return "Unknown (" + value + ")";
				}

			}
		}


		public int InputCount { get { return (int)GetInputsCount(); } }

		protected int StatusSize
		{
			get { return (InputCount * 2) + 1; }
		}
	}
	public class RiverTHStatus : RiverTHStatusBase
	{
		public const int INPUTS_COUNT = 4;

		public RiverTHStatus(byte[] data)
			: base(data)
		{

		}

		protected override uint GetInputsCount()
		{
			return INPUTS_COUNT;
		}
	}
}
