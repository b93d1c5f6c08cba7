using System.ComponentModel;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// Oggetto con un setup della centrale, sorgente dati delle binding source del modulo
    /// </summary>
    public interface IHercolaSetupItem
    {
        HercolaSetupV8 Setup { get; set; }
    }

    /// <summary>
    /// Oggetto con il setup e lo stato della centrale, sorgente dati delle binding source della pagina di stato
    /// </summary>
    public interface IHercolaStatusItem
    {
        HercolaSetupV8 Setup { get; set; }
        HercolaStatus Status { get; set; }
    }

    /// <summary>
    /// Riga di una lista di stato
    /// </summary>
    public interface IHercolaStatusBindingItem : IHercolaStatusItem
    {
    }

    /// <summary>
    /// Elemento del setup (o elemento indicizzato) presentato alle pagine tramite data binding
    /// </summary>
    public abstract class HercolaBindingItem : IHercolaSetupItem, INotifyPropertyChanged
    {
        private HercolaSetupV8 _setup;
        private int _index;

        public event PropertyChangedEventHandler PropertyChanged;

        protected HercolaBindingItem(HercolaSetupV8 data)
            : this(data, 0)
        {
        }

        protected HercolaBindingItem(HercolaSetupV8 data, int index)
        {
            _index = index;
            Setup = data;
        }

        public int Index
        {
            get { return _index; }
        }

        /// <summary>
        /// Il nuovo setup viene notificato con OnSetupChanged
        /// </summary>
        public HercolaSetupV8 Setup
        {
            get { return _setup; }
            set
            {
                _setup = value;
                OnSetupChanged();
            }
        }

        public HercolaSetupDataV8 SetupData
        {
            get { return (HercolaSetupDataV8)Setup.Setup; }
        }

        /// <summary>
        /// Vero se i valori sono quelli ammessi dal modo di funzionamento base; impostato, riporta i valori a quelli di default
        /// </summary>
        public virtual bool IsBaseOperationModeCompatible
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// The binding source that holds the item resets its bindings after a new setup
        /// </summary>
        public virtual void OnSetupChanged()
        {
        }

        public void OnNotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Lista di elementi del setup presentata alle pagine tramite data binding
    /// </summary>
    public class HercolaBinding<T> : BindingList<T>, IHercolaSetupItem where T : HercolaBindingItem
    {
        public event System.EventHandler SetupChanged;

        private HercolaSetupV8 _setup;

        public HercolaBinding(HercolaSetupV8 setup)
        {
            Setup = setup;
        }

        /// <summary>
        /// Il setup viene passato a tutti gli elementi della lista
        /// </summary>
        public HercolaSetupV8 Setup
        {
            get { return _setup; }
            set
            {
                _setup = value;
                foreach (T item in Items)
                {
                    item.Setup = value;
                }
                OnSetupChanged();
            }
        }

        public HercolaSetupDataV8 SetupData
        {
            get { return (HercolaSetupDataV8)Setup.Setup; }
        }

        /// <summary>
        /// Vero se tutti gli elementi sono compatibili con il modo base; impostato, lo imposta su tutti
        /// </summary>
        public virtual bool IsBaseOperationModeCompatible
        {
            get
            {
                foreach (T item in Items)
                {
                    if (!item.IsBaseOperationModeCompatible)
                    {
                        return false;
                    }
                }
                return true;
            }
            set
            {
                foreach (T item in Items)
                {
                    item.IsBaseOperationModeCompatible = value;
                }
            }
        }

        protected virtual void OnSetupChanged()
        {
            if (SetupChanged != null)
            {
                SetupChanged(this, System.EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Riga di stato con il setup e lo stato della centrale
    /// </summary>
    public abstract class HercolaStatusBindingItem : IHercolaStatusBindingItem, INotifyPropertyChanged
    {
        private HercolaSetupV8 _setup;
        private HercolaStatus _status;

        public event PropertyChangedEventHandler PropertyChanged;

        protected HercolaStatusBindingItem(HercolaSetupV8 setup, HercolaStatus status)
        {
            Setup = setup;
            Status = status;
        }

        public HercolaSetupV8 Setup
        {
            get { return _setup; }
            set
            {
                _setup = value;
                OnSetupChanged();
            }
        }

        public HercolaSetupDataV8 SetupData
        {
            get { return (HercolaSetupDataV8)Setup.Setup; }
        }

        public HercolaStatus Status
        {
            get { return _status; }
            set
            {
                _status = value;
                OnStatusChanged();
            }
        }

        /// <summary>
        /// The binding source that holds the item resets its bindings after a new setup
        /// </summary>
        public virtual void OnSetupChanged()
        {
        }

        public virtual void OnStatusChanged()
        {
            OnNotifyPropertyChanged(string.Empty);
        }

        public void OnNotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
