/*
 * Wizard page that lets the user pick the device class to update. It is filled from the class
 * codes the wizard's module reports for firmware update. Entering the page rebuilds the combo box,
 * and the first entry is selected automatically. That selection fires the handler, which writes
 * the class code, the display name and an archive name into the wizard's update package. The next
 * page depends on the wizard's update type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Browsers.FwDevUpdater;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.Localization.Controls;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages
{
	public partial class SelectDevClassPage : WizardPage, IStringManaged
	{
		#region PUBLIC CTORS

		/// <summary>
		/// Builds only the controls; no localized texts or titles are set.
		/// </summary>
		public SelectDevClassPage()
		{
			InitializeComponent(); // DO NOT ERASE THIS LINE
		}

		public SelectDevClassPage(FwDevUpdateWizardForm parent) : base(parent)
		{
			InitializeComponent();//DO NOT ERASE THIS LINE
			// Control texts are localized before Title and Subtitle are set.
			StringManager.SetControlText(this);

			// SET TITLE SECTION
			Title = StringManager.GetString("UPDEV_SELECTION_Title");
			Subtitle = StringManager.GetString("UPDEV_SELECTION_CLASS_SubTitle");
		}
		#endregion

		#region PUBLIC PROPERTIES

		public new FwDevUpdateWizardForm Wizard
		{
			get
			{
				return (FwDevUpdateWizardForm)base.Wizard;
			}
		}

		public virtual StringManager StringManager
		{
			get
			{
				return BSLocalization.getInstance().StringManager;
			}
		}

		#endregion

		#region PUBLIC METHODS

		/// <summary>
		/// A USB update goes to the second registered next page; every other update type goes to
		/// the first.
		/// </summary>
		public override WizardPage GetNextPage()
		{
			if ((Wizard.UpdateType) == FimrwareDevUpdateTypeEnum.UpdateByUSB)
				return nextPages[1];
			else
				return nextPages[0];
			
		}

		/// <summary>
		/// Only checks that a device list exists, not that an entry was selected; an empty combo
		/// still validates.
		/// </summary>
		public override bool ValidatePage()
		{
			return Wizard.Module.GetDeviceListForFwUpdate() != null;
		}

		public override void OnEnterPage()
		{
			Wizard.UpdateButtonsStatus();
			// The combo is cleared on every entry so repeated visits don't stack entries.
			cmbDeviceType.Items.Clear();
			List<StringItem> availDev = new List<StringItem>();
			List<uint> supported = Wizard.Module.GetDeviceListForFwUpdate();
			// With no list the page is locked: the combo box and the Back button are disabled.
			if (supported == null)
			{
				cmbDeviceType.Enabled = false;
				base.BackButtonEnabled = false;
			}
			else
			{
				cmbDeviceType.Enabled = true;
				base.BackButtonEnabled = true;

				for(int i = 0; i < supported.Count; i++)
				{
					// Only class code 0x51 is offered; every other reported code is skipped. Each
					// 0x51 in the list adds one entry.
					if (supported[i] == 0x51)
						availDev.Add(new StringItem(BSLocalization.getInstance().StringManager, "GEN_GatewayNGTRX", (byte)0x51));
				}
			}

			cmbDeviceType.Items.AddRange(availDev.ToArray());
			cmbDeviceType.SelectedIndexChanged += new EventHandler(cmbDeviceType_SelectedIndexChanged);
			// Selecting index 0 after the handler is attached fills the package for the first
			// entry without user action.
			if (cmbDeviceType.Items.Count > 0)
				cmbDeviceType.SelectedIndex = 0;
			
			base.OnEnterPage();
		}

		#endregion

		#region EVENT METHODS
		private void cmbDeviceType_SelectedIndexChanged(object sender, EventArgs e)
		{
			byte dev = (byte)((StringItem)cmbDeviceType.SelectedItem).Data;
			string devName = ((StringItem)cmbDeviceType.SelectedItem).Text;

			// Any class other than 0x51 throws, so the package fields below are set only for a
			// handled class.
			if (dev == 0x51)
				Wizard.ArchiveName = BSLocalization.getInstance().StringManager.GetString("GEN_HALTRX");
			else 
				throw new Exception(string.Format("Device class unmanaged: 0x{0}", Wizard.UpdatePackage.DeviceClass.ToString("X2")));

			Wizard.UpdatePackage.DeviceClass = dev;
			Wizard.UpdatePackage.DeviceName = devName;
		}
		#endregion
	}
}
