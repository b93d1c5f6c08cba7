/*
 * Lists the zone rows shown in the setup grid. The rows are built once in the constructor, and the
 * list cannot add or remove rows afterwards. When the shared event table changes, the affected row
 * is told to refresh its Event.
 */
namespace GalleRex.Browsers.Devices.Bindings
{
	#region MDvr485SetupZoneList
	internal class MDvr485SetupZoneList : MDvr485SetupBinding<MDvr485SetupZone>
	{
		public MDvr485SetupZoneList(
      GalleRex.Browsers.Devices.Device485Setup.MDvr485Setup data, 
      GalleRex.Browsers.Modules.BrowserModule module) : base(data, module)
		{
			// Rows run from the first serial zone to the last zone, capped at 1024. Example: 40
			// zones with a first serial index of 17 give 24 rows.
			for (int i = 0; i < module.GetZoneCount() - module.GetFirstSerialZoneIndex() + 1 && i < 1024; i++)
			{
				string zonename = string.Empty;
				// Zone names are stored from index zero, so the first serial zone's name sits at
				// the first serial index minus one.
				int index = i + (int)module.GetFirstSerialZoneIndex() - 1;
				
				if (module != null && module.ZonesNames != null && module.ZonesNames.Count > index && module.ZonesNames[index] != null)
				{
					zonename = module.ZonesNames[index];
				}
				Add(new MDvr485SetupZone(data, module, i, zonename));
			}
			AllowNew = false;
			AllowRemove = false;
		}


		protected override void OnSetupChanged()
		{
			base.OnSetupChanged ();
			Setup.EventToInputCentrale.OnElementModified += new GalleRex.Browsers.Devices.IndexedElementModifiedEventHandler(EventToInputCentrale_OnElementModified);
		}

		private void EventToInputCentrale_OnElementModified(
			GalleRex.Browsers.Devices.ByteArraySection section, 
			int index)
		{
			// A position in the event table equals a row index, so only that row's Event is
			// refreshed.
			this[index].OnNotifyPropertyChanged("Event");
		}
	}
	#endregion
}
