/*
 * Supplies a binding source whose data object is an MDvr485SetupProperties, built from the setup
 * of the item passed to the constructor.
 */
namespace GalleRex.Browsers.Devices.Bindings
{
	#region MDvr485SetupPropertiesBindingSource
	internal class MDvr485SetupPropertiesBindingSource : MDvr485SetupBindingSource
	{
		public MDvr485SetupPropertiesBindingSource(IMDvr485SetupItem mdvr) : base(mdvr) { }

		protected override IMDvr485SetupItem CreateDataSource()
		{
			return new MDvr485SetupProperties(base.ModuleDvr485.Setup);
		}
	}
	#endregion
}
