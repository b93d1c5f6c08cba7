/*
 * Supplies a binding source whose data object is the zone list. The list is built from the setup
 * and module of the item passed to the constructor, so a bound grid shows one row per input.
 */
namespace GalleRex.Browsers.Devices.Bindings
{
	#region MDvr485SetupZoneBindingSource
	internal class MDvr485SetupZoneBindingSource : MDvr485SetupBindingSource
	{
		#region Construction and destruction
		public MDvr485SetupZoneBindingSource(IMDvr485SetupItem mdvr) : base(mdvr) { }
		#endregion

		#region Methods

		#region MDvr485SetupBindingSource implementation
		protected override IMDvr485SetupItem CreateDataSource()
		{
			return new MDvr485SetupZoneList(base.ModuleDvr485.Setup, base.ModuleDvr485.Module);
		}
		#endregion

		#endregion
	}
	#endregion
}
