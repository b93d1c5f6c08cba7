using System.ComponentModel;

namespace GalleRex.Browsers.Devices.Bindings
{
	/// <summary>
	/// A row of the MDVR binding lists, as the other device binding items (IBindingItems.cs).
	/// </summary>
	public interface IMDvr485SetupBindingItem : IMDvr485SetupItem, INotifyPropertyChanged
	{
	}
}
