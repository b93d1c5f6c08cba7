/*
 * Represents one input row of the setup grid: its display name and the event assigned to it. The
 * event is read from and written into the shared setup's per-input event table. Writing a
 * non-empty event also sets this input's flag in the three per-type bitmaps. EV_NONE resets that
 * range instead. The map helper then updates the event bitmaps from the setup.
 */
using System;

namespace GalleRex.Browsers.Devices.Bindings
{
	#region MDvr485SetupZone
	/// <summary>
	/// Rappresenta l'ingresso da visualizzare nella griglia di setup di mdvr.exe
	/// </summary>
	internal class MDvr485SetupZone : MDvr485SetupBindingItem
	{
		#region Construction and destruction
		public MDvr485SetupZone(GalleRex.Browsers.Devices.Device485Setup.MDvr485Setup data, GalleRex.Browsers.Modules.BrowserModule module, int index, string name)
			: base(data, module, index)
		{
			_inputname = name;
		}
		#endregion
		
		#region Data
    /// <summary>
    /// Empty means no name was given, and InputName then builds a default name.
    /// </summary>
    string _inputname = string.Empty;
		#endregion
		#region Properties
		public string InputName
		{
			get 
			{ 
				if (_inputname == string.Empty)
				{
					// Worked example: Index 3 with a first serial zone index of 17 gives the
					// localized prefix followed by 0020.
					return new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager, "MD485_Inputs").Text + " " + (Index + Module.GetFirstSerialZoneIndex()).ToString("0000");
				}
				else return _inputname;
			}
			// Throws when there is no module, when the module has no zone name list, or when the
			// new name is blank after trimming. Only after these checks is the name stored.
			set
			{
				if (this.Module == null) 
				{
					throw new Exception(); //"Il modulo non è definito"
				}
				if (Module.ZonesNames == null) 
				{
					throw new Exception(); //"Lista dei modi non definita"
				}
				if (value.Trim() == string.Empty)
				{
					throw new Exception(); //"Il nome non può essere vuoto"
				}
				_inputname = value;
			}
		}

		public GalleRex.Browsers.Devices.Device485Setup.MDvr485EventListEnum Event
		{
			get 
			{
				// Casts the stored byte to the enum without checking the index range.
				return (GalleRex.Browsers.Devices.Device485Setup.MDvr485EventListEnum)Setup.EventToInputCentrale[Index];
			}
			set
			{
				//controllo sul range dell'indice
				GalleRex.Browsers.Devices.Device485Setup.MDvr485Type type = (GalleRex.Browsers.Devices.Device485Setup.MDvr485Type)this.Setup.RiverType.Value;
				// Index limits per type are 508 inputs for River2, 1016 for River4 and 1024 for
				// River8. Any other type value throws.
				switch (type)
				{
					case GalleRex.Browsers.Devices.Device485Setup.MDvr485Type.River2:
						if (Index >= 508) throw new Exception();
						break; 
					case GalleRex.Browsers.Devices.Device485Setup.MDvr485Type.River4:
						if (Index >= 1016) throw new Exception();
						break; 
					case GalleRex.Browsers.Devices.Device485Setup.MDvr485Type.River8:
						if (Index >= 1024) throw new Exception();
						break; 
					default:
						throw new Exception();//"Tipo non definito
				}

				if (value == GalleRex.Browsers.Devices.Device485Setup.MDvr485EventListEnum.EV_NONE)
				{
					//Resetta il range
					this.Setup.ResetRiverBmp(Index); 
				}
				else
				{
					// One flag in each bitmap covers a group of 2, 4 or 8 inputs. A bitmap is
					// touched only while Index is below that type's limit. Example: Index 13 sets
					// River2Bmp[6], River4Bmp[3] and River8Bmp[1].
					if (Index < 508) this.Setup.River2Bmp[Index / 2] = true;
					if (Index < 1016) this.Setup.River4Bmp[Index / 4] = true;
					if (Index < 1024) this.Setup.River8Bmp[Index / 8] = true;
				}
				
				Setup.EventToInputCentrale[Index] = (byte)value;
				//marco il cambio dell'evento
				GalleRex.Browsers.Devices.Device485Setup.MDvrMaps.SetDVREventBitmaps(Setup);
			}
		}
		#endregion
	}
	#endregion
}
