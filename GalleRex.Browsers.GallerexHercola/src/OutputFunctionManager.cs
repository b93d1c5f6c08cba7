/*
 * Builds two lazily created, process-wide tables of output functions, one for plain outputs and
 * one for logic functions. Each table holds a list of localized names for the function indices it
 * offers, a list of the nine output modes, and a 108-slot array. That array maps an index to an
 * OutputFunction pairing a numeric parameter with the modes it allows. The logic table leaves
 * indices 0, 52 and 80 to 87 out of both its name list and its array. Callers go through
 * GetInstance and then read the lists or look up entries by byte index; DeleteInstance drops both
 * tables so the next GetInstance rebuilds them.
 */
using GalleRex.Localization;
using System;
using System.Collections.Generic;

namespace GalleRex.Browsers.GallerexHercola
{
	public class OutputFunctionManager
	{
		/// <summary>
		/// Holds names in ascending index order, but skipped indices have no entry, so a position
		/// in this list is not the function index it names.
		/// </summary>
		private List<StringItem> _outputFunctionStringItems = new List<StringItem>();
		private List<StringItem> _outputFunctionModeStringItems = new List<StringItem>();
		/// <summary>
		/// Indexed by function number; any slot the constructor leaves unset stays null, so every
		/// lookup must handle null.
		/// </summary>
		OutputFunction[] _outputFunctions = new OutputFunction[108];

		/// <summary>
		/// _singleton1 holds the OutputFunction-usage table and _singleton2 the LogicFunction one;
		/// GetInstance creates both together.
		/// </summary>
		static OutputFunctionManager _singleton1;

		static OutputFunctionManager _singleton2;

		OutputFunctionManager(OutputFunctionUsage usage)
		{
			Usage = usage;

			// Builds the name list. For i = 2 the key becomes "outputFunction2". Index 1 uses a
			// usage-specific key instead, and for a usage other than the two handled here index 1
			// gets no entry at all.
			for (short i = 0; i < 108; i++)
			{
				// Logic functions skip these indices entirely, matching the array slots left null
				// further down for that usage.
				if (usage == OutputFunctionUsage.LogicFunction)
					if (i == 0 || i == 52 || i == 80 || i == 81 || i == 82 || i == 83 || i == 84 || i == 85 || i == 86 || i == 87)
						continue;

				if (i == 1)
				{
					if (usage == OutputFunctionUsage.OutputFunction)
						_outputFunctionStringItems.Add(new StringItem(HercolaLocalization.getInstance().StringManager, "outputFunction1", (byte)i));
					else if (usage == OutputFunctionUsage.LogicFunction)
						_outputFunctionStringItems.Add(new StringItem(HercolaLocalization.getInstance().StringManager, "outputFunctionFL1", (byte)i));
				}
				else
					if (i == 68 || i == 69 || i == 93 || i == 94 || i == 95 || i == 96 || i == 47 || i == 75 || i == 76 || i == 77 || i == 78)
				{
					// Custom output functions in v8.x have no meaning
					continue;
				}
				else
					_outputFunctionStringItems.Add(new StringItem(HercolaLocalization.getInstance().StringManager, "outputFunction" + i.ToString(), (byte)i));
			}

			// Each mode item is created once per table. The same reference goes into the mode list
			// and into every OutputFunction's mode array below.
			var modeS = new StringItem(HercolaLocalization.getInstance().StringManager, "outputFunctionModeS", OutputModeValues.S);
			var modeSN = new StringItem(HercolaLocalization.getInstance().StringManager, "outputFunctionModeSN", OutputModeValues.SN);
			var modeC = new StringItem(HercolaLocalization.getInstance().StringManager, "outputFunctionModeC", OutputModeValues.C);
			var modeNRTP = new StringItem(HercolaLocalization.getInstance().StringManager, "outputFunctionModeNRTP", OutputModeValues.NRTP);
			var modeRTP = new StringItem(HercolaLocalization.getInstance().StringManager, "outputFunctionModeRTP", OutputModeValues.RTP);
			var modeNRTN = new StringItem(HercolaLocalization.getInstance().StringManager, "outputFunctionModeNRTN", OutputModeValues.NRTN);
			var modeRTN = new StringItem(HercolaLocalization.getInstance().StringManager, "outputFunctionModeRTN", OutputModeValues.RTN);
			var modeSR = new StringItem(HercolaLocalization.getInstance().StringManager, "outputFunctionModeSR", OutputModeValues.SR);
			var modeRS = new StringItem(HercolaLocalization.getInstance().StringManager, "outputFunctionModeRS", OutputModeValues.RS);

			_outputFunctionModeStringItems.Add(modeS);
			_outputFunctionModeStringItems.Add(modeSN);
			_outputFunctionModeStringItems.Add(modeC);
			_outputFunctionModeStringItems.Add(modeNRTP);
			_outputFunctionModeStringItems.Add(modeRTP);
			_outputFunctionModeStringItems.Add(modeNRTN);
			_outputFunctionModeStringItems.Add(modeRTN);
			_outputFunctionModeStringItems.Add(modeSR);
			_outputFunctionModeStringItems.Add(modeRS);

			//MathF
			if (usage != OutputFunctionUsage.LogicFunction)
				this._outputFunctions[0] = new OutputFunction(1, new StringItem[]
				{
					modeSR,
					modeNRTP,
					modeNRTN,
				});

			//OCR
			this._outputFunctions[1] = new OutputFunction(0, new StringItem[]
			{
				modeS
			});

			//TVC
			this._outputFunctions[2] = new OutputFunction(3, new StringItem[]
			{
				modeS,
				modeSN,
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			//TVW
			this._outputFunctions[3] = new OutputFunction(3, new StringItem[]
			{
				modeS,
				modeSN,
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			//ATC
			this._outputFunctions[4] = new OutputFunction(5, new StringItem[]
			{
				modeS,
				modeSN,
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			//ATO S1
			this._outputFunctions[5] = new OutputFunction(9, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			//ATO S2
			this._outputFunctions[6] = new OutputFunction(17, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			//OP
			this._outputFunctions[7] = new OutputFunction(32, new StringItem[]
			{
				modeS,
				modeSN
			});

			// Each iteration passes a new array, so the 21 entries for 8 to 28 share the mode
			// items but not a mode list.
			for (int i = 8; i <= 28; i++)
				_outputFunctions[i] = new OutputFunction(33, new StringItem[]
				{
				modeS,
				modeSN,
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
				});

			//ATC Enclosure
			this._outputFunctions[29] = new OutputFunction(1, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			// Fills the five slots 30 to 34 with the five modes that leave out S and SN.
			for (int i = 30; i <= 34; i++)
				_outputFunctions[i] = new OutputFunction(33, new StringItem[]
				{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
				});

			//ATC Narrowing
			_outputFunctions[35] = new OutputFunction(33, new StringItem[]
			{
				modeS,
				modeSN,
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			//AWS Distant
			_outputFunctions[36] = new OutputFunction(33, new StringItem[]
			{
				modeS,
				modeSN,
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			for (int i = 37; i <= 42; i++)
				_outputFunctions[i] = new OutputFunction(33, new StringItem[]
				{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
				});

			//AHBI v8.6.16
			_outputFunctions[43] = new OutputFunction(32, new StringItem[]
			{
				modeSR,
				modeRS
			});

			//AHBI v8.7.17
			_outputFunctions[44] = new OutputFunction(32, new StringItem[]
			{
				modeSR, modeRS
			});

			// Slot 47 is left null here, matching its omission from the name list; 45, 46 and 48
			// to 51 get all seven basic modes.
			for (int i = 45; i <= 51; i++)
			{
				if (i == 47) {}//ignored
				else
					_outputFunctions[i] = new OutputFunction(1, new StringItem[]
					{
						modeS,
						modeSN,
						modeC,
						modeNRTP,
						modeRTP,
						modeNRTN,
						modeRTN
					});
			}

			//Aux Ready
			if (usage != OutputFunctionUsage.LogicFunction)
				this._outputFunctions[52] = new OutputFunction(32, new StringItem[]
				{
					modeS
				});

			//RS 315 in Class A mode
			_outputFunctions[53] = new OutputFunction(33, new StringItem[]
			{
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			//AC 100 Hz Ripple
			_outputFunctions[54] = new OutputFunction(33, new StringItem[]
			{
				modeS,
				modeSN,
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			//Yard-Light
			_outputFunctions[55] = new OutputFunction(3, new StringItem[]
			{
				modeS,
				modeSN,
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[56] = new OutputFunction(33, new StringItem[]
			{
				modeS,
				modeSN,
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			// Slots 57 and 58 are the only entries with seven modes that include SR and RS; they
			// differ only in their parameter.
			_outputFunctions[57] = new OutputFunction(33, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN,
				modeSR,
				modeRS
			});
			_outputFunctions[58] = new OutputFunction(9, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN,
				modeSR,
				modeRS
			});

			_outputFunctions[59] = new OutputFunction(33, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[60] = new OutputFunction(33, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[61] = new OutputFunction(33, new StringItem[]
			{
				modeS,
				modeSN
			});

			_outputFunctions[62] = new OutputFunction(33, new StringItem[]
			{
				modeS,
				modeSN,
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[63] = new OutputFunction(33, new StringItem[]
			{
				modeS,
				modeSN,
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[64] = new OutputFunction(33, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			// Slots 68 and 69 stay null, consistent with the name list skipping them.
			for (int i = 65; i <= 73; i++)
				if (i != 68 && i != 69)
					_outputFunctions[i] = new OutputFunction(1, new StringItem[]
					{
						modeS,
						modeSN,
						modeC,
						modeNRTP,
						modeRTP,
						modeNRTN,
						modeRTN
					});

			// After 74, slots 75 to 78 are never assigned and stay null in both tables, as the
			// name list also omits them.
			_outputFunctions[74] = new OutputFunction(64, new StringItem[]
			{
				modeSR,
				modeRS

			});

			_outputFunctions[79] = new OutputFunction(0, new StringItem[]
			{
				modeS,
				modeSN
			});

			//user output 2
			if (usage != OutputFunctionUsage.LogicFunction)
				for (int i = 80; i <= 87; i++)
					_outputFunctions[i] = new OutputFunction(0, new StringItem[]
					{
					modeS,
					modeSN
					});

			//Lichtsignal
			_outputFunctions[88] = new OutputFunction(128, new StringItem[]
			{
				modeS,
				modeSN
			});

			// Fills 89 to 92; slots 93 to 96 are never assigned and stay null, matching the name
			// list.
			for (int i = 89; i <= 92; i++)
				_outputFunctions[i] = new OutputFunction(33, new StringItem[]
				{
					modeS,
					modeSN,
					modeC,
					modeNRTP,
					modeRTP,
					modeNRTN,
					modeRTN
				});

			_outputFunctions[97] = new OutputFunction(33, new StringItem[]
			{
				modeS,
				modeSN,
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[98] = new OutputFunction(3, new StringItem[]
			{
				modeS,
				modeSN,
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[99] = new OutputFunction(257, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[100] = new OutputFunction(257, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[101] = new OutputFunction(513, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[102] = new OutputFunction(513, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[103] = new OutputFunction(1, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[104] = new OutputFunction(1, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[105] = new OutputFunction(9, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[106] = new OutputFunction(9, new StringItem[]
			{
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});

			_outputFunctions[107] = new OutputFunction(3, new StringItem[]
			{
				modeS,
				modeSN,
				modeC,
				modeNRTP,
				modeRTP,
				modeNRTN,
				modeRTN
			});
		}

		/// <summary>
		/// Set only by the constructor; the accessors below use it to choose which static table to
		/// read.
		/// </summary>
		OutputFunctionUsage Usage
		{
			get; set;
		}

		/// <summary>
		/// Creates both tables on the first call, whatever usage is asked for, then returns the one
		/// matching usage. Any other usage value yields null. Repeated calls return the same
		/// objects until DeleteInstance runs.
		/// </summary>
		public static OutputFunctionManager GetInstance(OutputFunctionUsage usage)
		{
			if (_singleton1 == null)
				_singleton1 = new OutputFunctionManager(OutputFunctionUsage.OutputFunction);

			if (_singleton2 == null)
				_singleton2 = new OutputFunctionManager(OutputFunctionUsage.LogicFunction);

			if (usage == OutputFunctionUsage.OutputFunction)
				return _singleton1;
			else
				if (usage == OutputFunctionUsage.LogicFunction)
				return _singleton2;

			return null;
		}

		/// <summary>
		/// Instances obtained earlier still exist, but their accessors read the static fields.
		/// Until GetInstance runs again they throw NullReferenceException; after that they return
		/// the rebuilt tables' data.
		/// </summary>
		public static void DeleteInstance()
		{
			_singleton1 = null;
			_singleton2 = null;
		}

		public List<StringItem> OutputFunctionStringItems
		{
			get
			{
				// Reads through the static field for this usage rather than this object's own
				// fields, so the result is whatever table is current.
				if (Usage == OutputFunctionUsage.OutputFunction)
					return _singleton1._outputFunctionStringItems;
				else
					if (Usage == OutputFunctionUsage.LogicFunction)
					return _singleton2._outputFunctionStringItems;
				return null;
			}
		}

		public List<StringItem> OutputFunctionModeStringItems
		{
			get
			{
				if (Usage == OutputFunctionUsage.OutputFunction)
					return _singleton1._outputFunctionModeStringItems;
				else
					if (Usage == OutputFunctionUsage.LogicFunction)
					return _singleton2._outputFunctionModeStringItems;
				return null;
			}
		}

		/// <summary>
		/// Returns null for slots never filled, for example 47, or 0 in the logic table. Throws
		/// IndexOutOfRangeException for 108 to 255, which a byte allows.
		/// </summary>
		public OutputFunction OutputFunction(byte index)
		{
			if (Usage == OutputFunctionUsage.OutputFunction)
				return _singleton1._outputFunctions[index];
			else
				if (Usage == OutputFunctionUsage.LogicFunction)
				return _singleton2._outputFunctions[index];

			return null;
		}
	}

	/// <summary>
	/// Pairs a numeric parameter with the list of modes allowed for one function index.
	/// </summary>
	public class OutputFunction
	{
		short _parameter;
		List<StringItem> _modeStrings = new List<StringItem>();

		/// <summary>
		/// Leaves the parameter at 0 and the mode list empty.
		/// </summary>
		public OutputFunction()
		{

		}

		public OutputFunction(short parameter, StringItem[] modeStrings)
		{
			_parameter = parameter;
			ModeStringsArray = modeStrings;
		}

		public short Parameter
		{
			get { return _parameter; }
			set { _parameter = value; }
		}

		/// <summary>
		/// Gives the live list, so changes made through it change this function; the setter
		/// replaces the list object itself.
		/// </summary>
		public List<StringItem> ModeStringsList
		{
			get { return _modeStrings; }
			set { _modeStrings = value; }
		}

		public StringItem[] ModeStringsArray
		{
			// Returns a new array on each read, so editing that array leaves the function's modes
			// unchanged.
			get { return _modeStrings.ToArray(); }
			set 
			{
				// Refills the existing list instead of replacing it, so a list obtained from
				// ModeStringsList sees the new modes. A null value clears the list before
				// value.Length throws.
				_modeStrings.Clear();
				for (int i = 0; i < value.Length; i++)
					_modeStrings.Add(value[i]);
			}
		}
	}
}
