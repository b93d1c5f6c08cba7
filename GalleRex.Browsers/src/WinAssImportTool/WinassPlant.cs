/*
 * Parses one plant record into an ID, a name and a dictionary of setup byte arrays keyed by five
 * fixed tags. After the fixed-width header, the rest of the record is split at 0xFF bytes into
 * string fields. A count field gives the number of four-field dictionary entries, from which the
 * infozone and numtel values are picked out, and a second count gives how many setup objects
 * follow. Setup values stored as hex text are turned into bytes by UnStuff.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GalleRex.Browsers.WinAssImportTool
{
	public class WinassPlant
	{
		private const int COMMA_CODE = (int)',';
		private const int PLANT_ID_SIZE = 6;
		private const int PLANT_NAME_SIZE = 64;
		private const int DICTIONARY_INDEX = 7;
		private const int DICTIONARY_FIELD_SIZE = 4;
		private const int SETUPDATA_INDEX = 16;
		private const int SETUPFILE_TAG_INDEX = SETUPDATA_INDEX + 2;
		private const int SETUPFILE_FIELD_INDEX = SETUPDATA_INDEX + 4;
		private const int SETUP_ARRAY_SIZE = 17;
		public const string SETUPFILE_TAG = "setupFile";
		public const string SETUP1_TAG = "1setup";
		public const string SETUP2_TAG = "2setup";
		public const string INFOZONE_TAG = "infozone";
		public const string NUMTEL_TAG = "numtel";

		private string _plantID = string.Empty;
		private string _plantName = string.Empty;
		private Dictionary<string, byte[]> setupData = new Dictionary<string, byte[]>();

		public WinassPlant(List<byte> plantRecord)
		{
			// Every tag is present from the start, so lookups by tag never miss; tags with nothing
			// in the record stay null.
			setupData.Add(SETUPFILE_TAG, null);
			setupData.Add(SETUP1_TAG, null);
			setupData.Add(SETUP2_TAG, null);
			setupData.Add(INFOZONE_TAG, null);
			setupData.Add(NUMTEL_TAG, null);
			
			int startIndex = plantRecord.IndexOf((byte)COMMA_CODE) + 1;
			_plantID = Encoding.ASCII.GetString(plantRecord.GetRange(startIndex, PLANT_ID_SIZE).ToArray()).Trim();
			startIndex += PLANT_ID_SIZE;
			_plantName = Encoding.ASCII.GetString(plantRecord.GetRange(startIndex, PLANT_NAME_SIZE).ToArray()).Trim();
			startIndex += PLANT_NAME_SIZE;

			List<string> plantData = GetPlantFieldList(plantRecord.GetRange(startIndex, plantRecord.Count - startIndex));

			// int.Parse throws on a non-numeric count. Entry k spans fields 8+4k to 11+4k, with
			// its name at 9+4k and its value at 11+4k.
			int dictionaryFieldsCount = int.Parse(plantData[DICTIONARY_INDEX]);
			startIndex = DICTIONARY_INDEX + 1;
			string telNumber = string.Empty;
			int fieldNameIndex, fieldValueIndex;
			byte[] temp;
			for (int i = 0; i < dictionaryFieldsCount; i++)
			{
				fieldNameIndex = startIndex + 1;
				fieldValueIndex = startIndex + 3;

				if (plantData[fieldNameIndex].Equals(INFOZONE_TAG))
				{
					temp = Encoding.ASCII.GetBytes(plantData[fieldValueIndex]);
					// Infozone is decoded as hex only when every byte is at least '0'; any lower
					// byte means it is not hex text, so it is kept raw.
					if (ProbabilisticStuffTest(temp))
						setupData[INFOZONE_TAG] = UnStuff(temp);
					else
						setupData[INFOZONE_TAG] = temp;
				}
				else if (plantData[fieldNameIndex].Equals(NUMTEL_TAG))
				{
					telNumber = plantData[fieldValueIndex];
				}

				startIndex += DICTIONARY_FIELD_SIZE;
			}

			//Parte centrale
			int objectCount = int.Parse(plantData[startIndex + 1]);
			startIndex += 2;

			if (objectCount > 0)
			{
				// These offsets are relative to the first field after the object count: the
				// setupFile tag is at +18 and its value at +20; otherwise the hex setup record is
				// at +16.
				int setupDataTagFldIndex = startIndex + SETUPFILE_TAG_INDEX;
				int setupDataValueFldIndex = startIndex + SETUPFILE_FIELD_INDEX;
				int setupDataRecordIndex = startIndex + SETUPDATA_INDEX;

				if (setupDataTagFldIndex < plantData.Count && plantData[setupDataTagFldIndex].Equals(SETUPFILE_TAG))
				{
					setupData[SETUPFILE_TAG] = Encoding.ASCII.GetBytes(plantData[setupDataValueFldIndex]);
					setupData[NUMTEL_TAG] = Encoding.ASCII.GetBytes(telNumber);
				}
				else
				{
					setupData[SETUP1_TAG] = UnStuff(Encoding.ASCII.GetBytes(plantData[setupDataRecordIndex]));
					setupData[NUMTEL_TAG] = UnStuff(Encoding.ASCII.GetBytes(telNumber));
				}
			}
			if (objectCount > 1)
			{
				// The second object's record sits one setup array (17 fields) after the first, at
				// +33.
				int setupDataRecordIndex = startIndex + SETUPDATA_INDEX + SETUP_ARRAY_SIZE;
				setupData[SETUP2_TAG] = UnStuff(Encoding.ASCII.GetBytes(plantData[setupDataRecordIndex]));
			}
		}

		private bool ProbabilisticStuffTest(byte[] dataToTest)
		{
			for (int i = 0; i < dataToTest.Length; i++)
			{
				if (dataToTest[i] < 0x30)
					return false;
			}
			return true;
		}

		public string PlantID
		{
			get { return _plantID; }
		}

		public string PlantName
		{
			get { return _plantName; }
		}

		public Dictionary<string, byte[]> SetupData
		{
			get { return setupData; }
		}

		private byte[] UnStuff(byte[] buffer)
		{
			if (buffer == null)
				return new byte[0] { };

			// Each pair of hex digits gives one byte, with 'A'-'F' mapping to 10-15, so "1F" gives
			// 0x1F; an odd trailing digit is dropped.
			byte[] result = new byte[buffer.Length / 2];
			for (int i = 0; i < result.Length; i++)
			{
				byte hi = buffer[i * 2];
				byte lo = buffer[i * 2 + 1];
				if (hi <= '9')
					hi -= 48;
				else
					hi -= 55;

				if (lo <= '9')
					lo -= 48;
				else
					lo -= 55;
				result[i] = (byte)((hi << 4) | lo);
			}
			return result;
		}

		private List<string> GetPlantFieldList(List<byte> FieldListArray)
		{
			List<string> result = new List<string>();
			int lastFoundIndex = 0;
			// Starts at 1 because a field's first byte is always taken as content. After a
			// separator, the loop's own increment likewise steps past the next field's first byte.
			for (int i = 1; i < FieldListArray.Count; i++)
			{
				if (FieldListArray[i] == 0xFF)
				{
					// Aggiungo i caratteri alla lista fino ad adesso
					result.Add(Encoding.ASCII.GetString(FieldListArray.GetRange(lastFoundIndex, i - lastFoundIndex).ToArray()));
					lastFoundIndex = (++i);
					while (lastFoundIndex < FieldListArray.Count && FieldListArray[lastFoundIndex] == 0xFF)
					{
						result.Add(string.Empty);
						lastFoundIndex = (++i);
					}
				}
				else if (i == FieldListArray.Count - 1)
				{
					result.Add(Encoding.ASCII.GetString(FieldListArray.GetRange(lastFoundIndex, i - lastFoundIndex + 1).ToArray()));
				}
			}
			// Adds a one-byte final field that the loop skipped: [A, FF, FF, C] yields "A", "" and
			// then "C" here.
			if (lastFoundIndex == FieldListArray.Count - 1)
				result.Add(Encoding.ASCII.GetString(FieldListArray.GetRange(lastFoundIndex, 1).ToArray()));
			return result;
		}
	}
}
