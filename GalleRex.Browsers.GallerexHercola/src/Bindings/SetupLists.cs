using GalleRex.Utilities;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// Le zone del setup
    /// </summary>
    internal class ZoneList : HercolaBinding<HercolaZone>
    {
        public ZoneList(HercolaSetupV8 data, HercolaSetupV8 defaultData, HercolaVersion hercolaVersion)
            : base(data)
        {
            for (int i = 0; i < HercolaSetupDataV8.ZONE_COUNT; i++)
            {
                Add(new HercolaZone(data, defaultData, i, hercolaVersion));
            }
            AllowNew = false;
            AllowRemove = false;
        }
    }

    /// <summary>
    /// Gli utenti del setup
    /// </summary>
    internal class UserList : HercolaBinding<HercolaUser>
    {
        public UserList(HercolaSetupV8 data, HercolaSetupV8 defaultData)
            : base(data)
        {
            for (int i = 0; i < HercolaSetupDataV8.USER_COUNT; i++)
            {
                Add(new HercolaUser(data, defaultData, i));
            }
            AllowNew = false;
            AllowRemove = false;
        }
    }

    /// <summary>
    /// Una voce della rubrica: nome (nelle informazioni aggiuntive del setup) e numero di telefono
    /// </summary>
    internal class HercolaAddressBook : HercolaBindingItem
    {
        public HercolaAddressBook(HercolaSetupV8 data, int index)
            : base(data, index)
        {
        }

        public string UserName
        {
            get { return Setup.AdditionalInfo.GetString(AddressBookList.ADDRESS_BOOK_TAG + (Index + 1).ToString("00")); }
            set { Setup.AdditionalInfo.SetString(AddressBookList.ADDRESS_BOOK_TAG + (Index + 1).ToString("00"), value); }
        }

        /// <summary>
        /// Numero in BCD, due cifre per byte
        /// </summary>
        public string PhoneNumber
        {
            get { return BcdUtilities.BcdToString(SetupData.PhoneNumber[Index], (int)HercolaSetupDataV8.PHONE_NR_LENGTH); }
            set { SetupData.PhoneNumber[Index] = BcdUtilities.StringToBcd(value, (int)HercolaSetupDataV8.PHONE_NR_LENGTH); }
        }
    }
}

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// Una fascia oraria del termostato (giorno * 24 + ora): il suo valore a due bit
    /// </summary>
    internal class HercolaThermostat : HercolaBindingItem
    {
        public HercolaThermostat(HercolaSetupV8 data, int index)
            : base(data, index)
        {
        }

        public ThermostatSelectorValues TimeSlotValue
        {
            get { return (ThermostatSelectorValues)SetupData.ThermostatTimeSlots[Index]; }
            set { SetupData.ThermostatTimeSlots[Index] = (byte)value; }
        }
    }
}

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// Opzioni del combinatore
    /// </summary>
    internal class DialerProperties : HercolaBindingItem
    {
        public DialerProperties(HercolaSetupV8 data, HercolaSetupV8 defaultData)
            : base(data)
        {
        }
    }
}
