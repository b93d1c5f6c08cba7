/*
 * Presents the sixteen address book entries of a V8 setup as a fixed-size bound list and relays
 * setup edits to the matching entry. When the setup changes, handlers are subscribed so phone
 * number edits arrive by slot index and user name edits arrive as keyed additional info entries.
 */
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.GallerexHercola.Pages.CustomControls;
using System.Text.RegularExpressions;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    class AddressBookListBindingSource : HercolaBindingSource
    {
        public AddressBookListBindingSource(BrowserModule module) : base(module) { }

        /// <summary>
        /// The cast assumes the module's setup is a HercolaSetupV8; any other type throws
        /// InvalidCastException.
        /// </summary>
        protected override IHercolaSetupItem CreateDataSource()
        {
            return new AddressBookList((HercolaSetupV8)Module.Setup);
        }
    }
    class AddressBookList :  HercolaBinding<HercolaAddressBook>
    {
        public const string ADDRESS_BOOK_TAG = "AddressBookUserName";
        private const int AddressBookEntryCount = 16;

        public AddressBookList(HercolaSetupV8 data)
            : base(data)
        {
            for (int i = 0; i < AddressBookEntryCount; i++)
            {
                this.Add(new HercolaAddressBook(data, i));
            }
            // Rows are fixed: each entry is built with its slot index, so adding or removing would
            // break that mapping.
            this.AllowNew = false;
            this.AllowRemove = false;
        }

        protected override void OnSetupChanged()
        {
            base.OnSetupChanged();

            SetupData.PhoneNumber.OnElementModified += new IndexedElementModifiedEventHandler(PhoneNumber_OnElementModified);
            Setup.AdditionalInfo.OnElementModified += new CollectionElementModifiedHandler(AdditionalInfo_OnElementModified);
        }

        void AdditionalInfo_OnElementModified(string key)
        {
            try
            {
                // The key holds a two-digit, one-based slot, e.g. "AddressBookUserName03" gives
                // index 3 and notifies entry 2; unmatched keys or out-of-range slots throw and are
                // swallowed.
                Regex regex = new Regex(ADDRESS_BOOK_TAG + @"([0-9][0-9])");
                MatchCollection matches = regex.Matches(key);
                int index = int.Parse(matches[0].Groups[1].Value);

                this[index - 1].OnNotifyPropertyChanged("UserName");
            }
            catch { }
            
        }


        void PhoneNumber_OnElementModified(ByteArraySection section, int index)
        {
            // Phone number indices are zero-based here, and indices of 16 or more are ignored.
            if (index < 16)
                this[index].OnNotifyPropertyChanged("PhoneNumber");
        }
    }
    
}
