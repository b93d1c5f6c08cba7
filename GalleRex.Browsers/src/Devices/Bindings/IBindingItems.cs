using System.ComponentModel;

namespace GalleRex.Browsers.Devices.Bindings
{
	/// <summary>
	/// The rows of the device binding lists: an item bound to its device's data that tells the grid
	/// when one of its properties changes. A list pushes its data into every row through these.
	/// </summary>
	public interface INebulaSetupBindingItem : INebulaSetupItem, INotifyPropertyChanged
	{
	}

	public interface INebulaStatusBindingItem : INebulaStatusItem, INotifyPropertyChanged
	{
	}

	public interface IPower485SetupBindingItem : IPower485SetupItem, INotifyPropertyChanged
	{
	}

	public interface IPower485StatusBindingItem : IPower485StatusItem, INotifyPropertyChanged
	{
	}

	public interface ISensoroneBindingItem : ISensoroneSetupItem, INotifyPropertyChanged
	{
	}

	public interface ISiren485SetupBindingItem : ISiren485SetupItem, INotifyPropertyChanged
	{
	}

	public interface ISiren485StatusBindingItem : ISiren485StatusItem, INotifyPropertyChanged
	{
	}
}
