/*
 * The finish page of the import wizard. It turns off the Back button and localizes its controls
 * through the shared string manager.
 */
using GalleRex.Forms.Wizard;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.PlantManagement.Wizard.WinassDbImport
{
	public partial class ImportCompleted : WizardPage, IStringManaged
	{
		public ImportCompleted(WinassDbImportWizardForm parent)
			: base(parent, WizardPageType.Finish)
		{
			InitializeComponent();

			BackButtonEnabled = false;

			// This runs after InitializeComponent so the label created by the designer already
			// exists when its text is set.
			StringManager.SetControlText(this);
		}

		#region IStringManaged Members
		public StringManager StringManager
		{
			get
			{
				return BOLocalization.getInstance().StringManager;
			}
		}
		#endregion
	}
}
