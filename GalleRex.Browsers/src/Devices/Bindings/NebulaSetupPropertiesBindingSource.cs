/*
 * Supplies a concrete binding source whose data source is a NebulaSetupProperties built from the
 * module's setup. It also supplies a list item that holds one NebulaSetup with an index and raises
 * SetupChanged when that setup is replaced.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace GalleRex.Browsers.Devices.Bindings
{
    class NebulaSetupPropertiesBindingSource : NebulaSetupBindingSource
    {
        public NebulaSetupPropertiesBindingSource(INebulaSetupItem module) : base(module) { }

        protected override INebulaSetupItem CreateDataSource()
        {
            return new NebulaSetupProperties(this.Module.Setup);
        }
    }

    public class NebulaSetupBindingItem : Localization.StringItem, INebulaSetupBindingItem
    {
        Device485Setup.NebulaSetup _data;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler SetupChanged;

        public NebulaSetupBindingItem(Device485Setup.NebulaSetup setup)
            : this(setup, -1)
        { }

        int _index = -1;

        public NebulaSetupBindingItem(Device485Setup.NebulaSetup setup, int index)
            : base(string.Empty, index + 1)
        {
            this._index = index;
            this.Setup = setup;
        }

        public int Index { get { return this._index; } set { _index = value; } }

        public Device485Setup.NebulaSetup Setup
        {
            get { return _data; }
            set
            {
                // Only references are compared, so assigning the same setup again, or changing its
                // bytes in place, raises no SetupChanged unless OnSetupChanged is called directly.
                if (_data == value) return;
                _data = value;
                this.OnSetupChanged();
            }
        }

        public virtual void OnNotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void OnSetupChanged()
        {
            if (SetupChanged != null) SetupChanged(this, new EventArgs());
        }
    }
}
