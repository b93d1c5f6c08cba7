/*
 * Shows the devices found on the bus in a wizard page and lets the user pick the one to update. On
 * entering the page, the wizard's device address is reset to 1; if any firmware information entry
 * is marked present, the grid is rebuilt with one row per present entry, otherwise an empty-state
 * panel replaces it. Each selection change in the grid copies the selected row into the summary
 * boxes and writes its address into the wizard's update package. Page validation uses the same
 * present-device check as the entry logic.
 */
using System;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Browsers.FwDevUpdater;
using GalleRex.Localization;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages
{
    public partial class SearchDevResultPage : WizardPage, IStringManaged
    {
        #region Constants
        private const int COLUMN_INDEX_ADDRESS = 0;
        private const int COLUMN_INDEX_VERSION = 1;
        private const int COLUMN_INDEX_BOOTVERSION = 2;
        #endregion

        #region Private variables
        Object _lock = new Object();
        #endregion

        #region Contruttori e distruttori

        /// <summary>
        /// Builds only the designer controls: it sets no localized text and subscribes no
        /// SelectionChanged handler, so selecting rows on a page made this way fills nothing.
        /// </summary>
        public SearchDevResultPage()
        {
            this.InitializeComponent();
        }

        public SearchDevResultPage(FwDevUpdateWizardForm parent)
            : base(parent)
        {
            this.InitializeComponent();

            // Needs InitializeComponent to have run first, so that the child controls exist when
            // their text is set.
            this.StringManager.SetControlText(this);

            this.Title = this.StringManager.GetString("UPDEV_SEARCH_Title");
            this.Subtitle = this.StringManager.GetString("UPDEV_SEARCHRESULT_SubTitle");

            // Subscribed after InitializeComponent, so grid setup in the designer code does not
            // reach FillTextBoxes.
            this.dataGridViewSearch.SelectionChanged += new EventHandler(dataGridViewSearch_SelectionChanged);
        }

        #endregion

        #region Proprietà
        /// <summary>
        /// Ottiene la wizard a cui la pagina appartiene
        /// </summary>
        public FirmwareDevUpdateWizardForm Wizard
        {
            // The cast throws if the page's wizard is not a FirmwareDevUpdateWizardForm.
            get { return (FirmwareDevUpdateWizardForm)base.Wizard; }
        }
        #endregion

        #region Event Handler

        void dataGridViewSearch_SelectionChanged(object sender, EventArgs e)
        {
            this.FillTextBoxes();
        }

        #endregion

        #region Metodi
        /// <summary>
        /// Metodo chiamato ogni volta che si entra in questa pagina corrente
        /// </summary>
        public override void OnEnterPage()
        {
            // The default address stands only until a row is selected. Adding rows can raise
            // SelectionChanged, which replaces it with the selected device's address. With no
            // device present it stays 1.
            this.Wizard.UpdatePackage.DeviceAddress = 1;
            this.Wizard.UpdateButtonsStatus();
            if (this.IsValid)
            {
                //mostro la tabella
                this.dataGridViewSearch.Visible = true;
                this.pnlEmpty.Visible = false;
                this.groupWizSummaryDevice.Enabled = true;
                // CreateColumns clears both columns and rows, so entering the page again rebuilds
                // the grid instead of appending duplicate columns.
                this.CreateColumns();
                this.FillRows();
            }
            else
            {
                //mostro il bmp che notifica che non ci sono dispositivi
                this.dataGridViewSearch.Visible = false;
                this.pnlEmpty.Visible = true;
                this.groupWizSummaryDevice.Enabled = false;

                this.txtWizSummaryDevAddress.Text = "--";
                this.txtWizSummaryDevVersion.Text = "--";
                this.txtWizSummaryBootVersion.Text = "--";
            }
        }

        public override bool ValidatePage()
        {
            // The page passes only when at least one device was found.
            return this.IsValid;
        }

        public bool IsValid
        {
            get
            {
                bool resp = false;
                // Stops at the first present entry; an empty list leaves the result false.
                for (int i = 0; i < this.Wizard.FirmwareInformation.Count; i++)
                {
                    if (this.Wizard.FirmwareInformation[i].IsPresent)
                    {
                        resp = true;
                        break;
                    }
                }

                return resp;
            }
        }


        private void CreateColumns()
        {
            this.dataGridViewSearch.Columns.Clear();
            this.dataGridViewSearch.Rows.Clear();
            DataGridViewColumn column = null;

            //colonna device address
            column = this.dataGridViewSearch.AddTextBoxColumn("lblWizSummaryDeviceAddress", true, DataGridViewContentAlignment.MiddleCenter);
            column.Name = "Address";
            // The header uses the same localization key that was given to AddTextBoxColumn.
            column.HeaderText = this.StringManager.GetString("lblWizSummaryDeviceAddress");
            column.SortMode = DataGridViewColumnSortMode.NotSortable;

            //colonna device version
            column = this.dataGridViewSearch.AddTextBoxColumn("lblWizSummaryDevVersion", true, DataGridViewContentAlignment.MiddleCenter);
            column.Name = "DeviceVersion";
            column.HeaderText = this.StringManager.GetString("lblWizSummaryDevVersion");
            column.SortMode = DataGridViewColumnSortMode.NotSortable;

            //colonna bootloader version
            column = this.dataGridViewSearch.AddTextBoxColumn("lblWizSummaryBootVersion", true, DataGridViewContentAlignment.MiddleCenter);
            column.Name = "BootloaderVersion";
            column.HeaderText = this.StringManager.GetString("lblWizSummaryBootVersion");
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        private void FillRows()
        {
            for (int i = 0; i < this.Wizard.FirmwareInformation.Count; i++)
            {
                if (this.Wizard.FirmwareInformation[i].IsPresent)
                {
                    // The row is sized by the grid's column count, and indices 0 to 2 follow the
                    // column order set in CreateColumns. With fewer than three columns these
                    // assignments would throw.
                    String[] row = new String[this.dataGridViewSearch.ColumnCount];
                    row[0] = this.Wizard.FirmwareInformation[i].Address.ToString();
                    row[1] = this.Wizard.FirmwareInformation[i].DeviceVersion;
                    row[2] = this.Wizard.FirmwareInformation[i].BootloaderVersion;
                    // The row gets its values before it is added: Mono raises SelectionChanged
                    // while adding, before Rows.Add(values) sets them, and FillTextBoxes reads them.
                    DataGridViewRow gridRow = new DataGridViewRow();
                    gridRow.CreateCells(this.dataGridViewSearch, row);
                    this.dataGridViewSearch.Rows.Add(gridRow);
                }
            }
        }

        private void FillTextBoxes()
        {
            // These guards make the method a no-op while the grid is empty or has no selection,
            // for example right after CreateColumns clears the rows.
            if (this.dataGridViewSearch.Rows == null) return;
            if (this.dataGridViewSearch.Rows.Count == 0) return;
            if (this.dataGridViewSearch.SelectedRows.Count == 0) return;

            // Turns the address text back into a number, as written by FillRows; for example "12"
            // gives 12. Text that is not a valid unsigned integer makes uint.Parse throw.
            this.Wizard.UpdatePackage.DeviceAddress = uint.Parse(this.dataGridViewSearch.SelectedRows[0].Cells[0].Value.ToString());
            this.txtWizSummaryDevAddress.Text = this.dataGridViewSearch.SelectedRows[0].Cells[0].Value.ToString();
            this.txtWizSummaryDevVersion.Text = this.dataGridViewSearch.SelectedRows[0].Cells[1].Value.ToString();
            this.txtWizSummaryBootVersion.Text = this.dataGridViewSearch.SelectedRows[0].Cells[2].Value.ToString();
            
        }

        public virtual StringManager StringManager
        {
            // Returns the string manager of the shared localization instance on every access; the
            // page itself stores no reference to it.
            get { return BSLocalization.getInstance().StringManager; }
        }
         
        #endregion
    }
}
