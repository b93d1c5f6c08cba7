/*
 * User control that pairs a profile drop-down list with an edit button shown only while the
 * custom-profile entry is selected. The list is filled with the configured profiles that are not
 * obsolete, followed by a single custom entry that CustomProfileVisible adds or removes. Selection
 * changes raise PropertyChanged for "SelectedData" and the button raises CustomProfileClick.
 * DataBindings and Text read through to the inner combo, so bindings attach to it rather than to
 * this control, and a fixed size is kept on every resize.
 */
using GalleRex.Localization;
using System.ComponentModel;

namespace GalleRex.Browsers.Forms
{
    public partial class SimBalanceCustomProfileCombo : System.Windows.Forms.UserControl, IStringManaged
    {
        public event System.EventHandler CustomProfileClick;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The same instance is added, checked and removed, so Contains and Remove work on the
        /// entry added in the constructor.
        /// </summary>
        private StringItem _customProfile = new StringItem(BSLocalization.getInstance().StringManager, SimBalanceCustomProfileForm.CUSTOM_PROFILE_KEY, SimBalanceCustomProfileForm.CUSTOM_PROFILE_ID);

        public SimBalanceCustomProfileCombo()
        {
            InitializeComponent();
            // Configured profiles come first and the custom entry last; a later re-add by
            // CustomProfileVisible also appends it at the end.
            cmbDialerSimBalanceCheckProfile.Items.AddRange(Config.Settings.Default.SimBalanceCheckProfiles.StringItemListWithoutObsolete);
            cmbDialerSimBalanceCheckProfile.Items.Add(_customProfile);
        }

        public bool CustomProfileVisible
        {
            get
            {
                return cmbDialerSimBalanceCheckProfile.Items.Contains(_customProfile);
            }
            set
            {
                // Each branch checks Contains first, so repeated assignments never duplicate the
                // entry or remove a missing one.
                if (value)
                {
                    if (!cmbDialerSimBalanceCheckProfile.Items.Contains(_customProfile))
                    {
                        cmbDialerSimBalanceCheckProfile.Items.Add(_customProfile);
                    }
                }
                else
                {
                    if (cmbDialerSimBalanceCheckProfile.Items.Contains(_customProfile))
                    {
                        cmbDialerSimBalanceCheckProfile.Items.Remove(_customProfile);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the inner combo's text; assignments are discarded.
        /// </summary>
        public override string Text
        {
            get
            {
                return cmbDialerSimBalanceCheckProfile.Text;
            }
            set
            {
            }
        }

        private void cmbDialerSimBalanceCheckProfile_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Mono also raises this event, with no item selected, when the selected custom entry is
            // removed (.NET raises none): a change to no item is left alone.
            if (cmbDialerSimBalanceCheckProfile.SelectedData == null) return;
            // SelectedData must hold a boxed byte here, because unboxing any other type throws
            // InvalidCastException.
            if ((byte)cmbDialerSimBalanceCheckProfile.SelectedData == SimBalanceCustomProfileForm.CUSTOM_PROFILE_ID)
            {
                btnDialerSimBalanceCustomProfile.Visible = true;
            }
            else
            {
                btnDialerSimBalanceCustomProfile.Visible = false;
            }

            // Raised only for a non-null selection, after the button visibility has been updated.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("SelectedData"));
            }
        }

        /// <summary>
        /// This member has the same name as Control.DataBindings, so callers that bind through this
        /// control's type get the inner combo's collection.
        /// </summary>
        public System.Windows.Forms.ControlBindingsCollection DataBindings
        {
            get
            {
                return cmbDialerSimBalanceCheckProfile.DataBindings;
            }
        }

        /// <summary>
        /// A new EventArgs object is passed, not EventArgs.Empty.
        /// </summary>
        private void btnDialerSimBalanceCustomProfile_Click(object sender, System.EventArgs e)
        {
            if (CustomProfileClick != null)
            {
                CustomProfileClick(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Resets to the designer size of 171 × 30 whenever a layout tries to change it; assigning
        /// Size raises Resize again, but the second call sets the same size.
        /// </summary>
        private void SimBalanceCustomProfileCombo_Resize(object sender, System.EventArgs e)
        {
            this.Size = new System.Drawing.Size(171, 30);
        }

        public GalleRex.Localization.StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }
    }
}
