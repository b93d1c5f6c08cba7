/*
 * Lists plants from the manager's connection in a sortable, read-only grid and lets the user add,
 * edit, delete, open, find and print them, or choose a device connection to open with. Setting
 * Manager binds the grid to the plant list; each change of the bound source's current item
 * rebuilds CurrentPlant from the selected row's plant_id, which in turn re-enables the toolbar
 * buttons by permission and selection. Open, sync and connection choices end by closing the form,
 * leaving DialogResult, CurrentPlant, ConnectionSettings or SyncRequest for the caller to read. A
 * single non-modal find dialog is kept in _findForm and closed before any other dialog opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Globalization;
using MultiDRX.Settings;
using GalleRex.Localization;
using GalleRex.Localization.Controls;
using GalleRex.Forms;
using GalleRex.BrowserOne.Properties;
using GalleRex.Browsers;
using GalleRex.Browsers.Database;
using GalleRex.Browsers.PlantManagement;
using GalleRex.Browsers.PlantManagement.Users;
using GalleRex.Browsers.Printing;

namespace GalleRex.BrowserOne.PlantManagement
{
    /// <summary>
    /// Interfaccia per la gestione degli impianti
    /// </summary>
    public partial class PlantListForm : System.Windows.Forms.Form, IStringManaged
    {
        /// <summary>
        /// Supplies the connection, the permissions and the logout; it is null until Manager is
        /// set, so members that read Permissions or Connection need it set first.
        /// </summary>
        private PlantManager _manager;
        /// <summary>
        /// Wraps the binding source that feeds the grid and whose current row gives the selected
        /// plant.
        /// </summary>
        private DataBindingManager _plantList;
        private MessageBoxManaged _message;
        /// <summary>
        /// Plant loaded for the selected row, or null when no row with a positive id is current.
        /// </summary>
        private PlantData _current;
        /// <summary>
        /// Connection picked from the connect menu; it is read by the caller after the form closes
        /// with OK.
        /// </summary>
        private ConnectionSettings _connectionSettings;
        /// <summary>
        /// Non-modal find dialog; only one visible instance is allowed, and each new request
        /// creates a fresh one.
        /// </summary>
        private PlantFindForm _findForm;
        /// <summary>
        /// Owning main form, used for its print management.
        /// </summary>
        private BrowserOne _form;
        private int _panelButtonsStartWidth;

        /// <summary>
        /// Builds the grid columns before anything is bound, so the DataPropertyName of each column
        /// matches a field of the plant list once Manager is set.
        /// </summary>
        public PlantListForm(BrowserOne form)
        {
            InitializeComponent();
            _form = form;
            _panelButtonsStartWidth = panelButtons.Width;

            // Every column gets the same fill weight, so under the grid's Fill sizing the visible
            // columns share the width equally.
            AddColumn("PM_ID", "plant_id", 10);
            // plant_id and sync_guid stay in the grid though hidden, because GetPlantId, the print
            // detail and the find search read them from the cells.
            grid.Columns["plant_id"].Visible = false;
            AddColumn("PM_NAME", "plant_name", 10);
            AddColumn("PM_OWNER", "customer_name", 10);
            AddColumn("PM_OWNER_PHONE", "customer_phone", 10);
            AddColumn("PM_OWNER_ADDR", "customer_address", 10);
            AddColumn("PM_DATE_CREATED", "date_created", 10);
            AddColumn("PM_DATE_LAST_MOD", "date_last_mod", 10);
            AddColumn("SYNC_GUID", "sync_guid", 10);
            grid.Columns["sync_guid"].Visible = false;
            _message = new MessageBoxManaged(this, StringManager);
            StringManager.SetControlText(this);
            // The buttons are laid out as the list opens, not only when the panel is resized.
            panelButtons_SizeChanged(panelButtons, EventArgs.Empty);

            grid.KeyPress += new KeyPressEventHandler(grid_KeyPress);
        }

        /// <summary>
        /// Delegates to the owning main form's print management.
        /// </summary>
        private PrintManagement PrintManagement
        {
            get { return _form.PrintManagement; }
        }

        /// <summary>
        /// When true, printing adds a note column read from the database for every row.
        /// </summary>
        private Boolean _printDetail = true;

        public Boolean IsEnterprise { get; set; }
        /// <summary>
        /// Set just before closing from the sync menu item, so the caller can tell a sync request
        /// from an ordinary close.
        /// </summary>
        public Boolean SyncRequest { get; private set; }
        /// <summary>
        /// When non-empty at show time, the find dialog opens prefilled with this value.
        /// </summary>
        internal String ModuleNameToFind { get; set; }

        /// <summary>
        /// Setting a new, non-null manager loads the plant list and binds the grid to it; a null or
        /// identical value is ignored, so the list is never reloaded for the same manager.
        /// </summary>
        public PlantManager Manager
        {
            get { return _manager; }
            set
            {
                if (value == null)
                    return;
                if (_manager == value)
                    return;
                _manager = value;
                _plantList = Manager.Connection.GetPlantList();
                // The handler is attached before binding, so selection changes caused by the
                // binding and later by the user keep CurrentPlant in step.
                _plantList.Source.CurrentChanged += new EventHandler(PlantListForm_CurrentChanged);
                grid.DataSource = _plantList.Source;
                RefreshCurrentPlant();
                OnCurrentUserChanged();

                // The list is shown sorted by plant name, ascending, once bound.
                grid.Sort(grid.Columns["plant_name"], ListSortDirection.Ascending);
            }
        }

        public PlantData CurrentPlant
        {
            get
            {
                return _current;
            }
            // Assigning a different instance refreshes the toolbar through OnCurrentPlantChanged;
            // assigning the same reference does nothing.
            set
            {
                if (_current == value)
                    return;
                _current = value;
                OnCurrentPlantChanged();
            }
        }

        public PermissionsData Permissions
        {
            get { return Manager.Permissions; }
        }

        public PlantConnection Connection
        {
            get { return Manager.Connection; }
        }

        public ConnectionSettings ConnectionSettings
        {
            get { return _connectionSettings; }
            protected set
            {
                _connectionSettings = value;
            }
        }

        /// <summary>
        /// Makes row index current by selecting its first visible cell, since the hidden plant_id
        /// column cannot hold the current cell.
        /// </summary>
        private void SelectFirstVisibleCell(int index)
        {
            for (int i = 0; i < grid.Rows[index].Cells.Count; i++)
            {
                if (grid.Rows[index].Cells[i].Visible)
                {
                    grid.CurrentCell = grid.Rows[index].Cells[i];
                    grid.Rows[index].Cells[i].Selected = true;
                    break;
                }
            }
        }

        private void DisableControl()
        {
            this.grid.Enabled = false;
            this.PmAddBtn.Enabled = false;
            this.PmDelBtn.Enabled = false;
            this.PmModBtn.Enabled = false;
            this.PmOpenBtn.Enabled = false;
        }

        /// <summary>
        /// Find and Print need at least one row; Add needs only the CreatePlant right; Open, Modify
        /// and Delete also need a selected plant, and Connect further needs the plant to have at
        /// least one connection setting.
        /// </summary>
        private void SetToolbarControls()
        {
            PmFindBtn.Enabled = grid.Rows.Count > 0;
            PmPrintBtn.Enabled = grid.Rows.Count > 0;
            Boolean currentSelected = CurrentPlant != null;
            PmAddBtn.Enabled = Manager.Permissions[Permission.CreatePlant];
            PmOpenBtn.Enabled = currentSelected && Permissions[Permission.OpenBrowser];
            PmModBtn.Enabled = currentSelected && Permissions[Permission.EditPlant];
            PmDelBtn.Enabled = currentSelected && Permissions[Permission.DeletePlant];
            PmConnect.Enabled = currentSelected && Permissions[Permission.EnableDeviceConnection] && CurrentPlant.ConnectionSettings.Count > 0;
        }

        /// <summary>
        /// Menu items from PmConnect_Click carry their connection settings in Tag; choosing one
        /// stores it and then runs the normal open checks.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item.Tag != null)
            {
                this.ConnectionSettings = item.Tag as ConnectionSettings;
                OpenPlant();
            }
        }

        /// <summary>
        /// The column name and the bound field name are the same, so cells can be looked up by
        /// field name; the Tag keeps the text key passed in.
        /// </summary>
        private void AddColumn(string key, string fieldName, float weight)
        {
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.Tag = key;
            column.Name = fieldName;
            column.DataPropertyName = fieldName;
            column.FillWeight = weight;

            grid.Columns.Add(column);
        }

        /// <summary>
        /// Gives a new plant bound to the current connection to the edit dialog; the list reloads
        /// only when the dialog returns OK, and the toolbar is refreshed because the row count may
        /// have changed.
        /// </summary>
        private void AddPlant()
        {
            if (Manager.Connection == null)
                return;
            if (!Manager.Permissions[Permission.CreatePlant])
                return;
            //Close find form
            if (_findForm != null && _findForm.Visible == true)
                _findForm.Close();

            try {
                PlantForm plantForm = new PlantForm();
                plantForm.Plant = new PlantData(Manager.Connection);
                if (plantForm.ShowDialog(this) == DialogResult.OK) {
                    _plantList.Refresh();
                    SetToolbarControls();
                }
            }
            catch(Exception exc) {
                _message.ShowException(exc);
            }
        }

        /// <summary>
        /// Edits the selected plant in the dialog, reloading the list on OK.
        /// </summary>
        private void ModifyPlant()
        {
            if (this.CurrentPlant == null)
                return;
            if (!Permissions[Permission.EditPlant])
                return;
            //Close find form
            if (_findForm != null && _findForm.Visible == true)
                _findForm.Close();

            try {
                PlantForm plantForm = new PlantForm();
                plantForm.Plant = this.CurrentPlant;
                if (plantForm.ShowDialog(this) == DialogResult.OK) {
                    _plantList.Refresh();
                }
                // The current plant is reloaded from the database whatever the dialog returned.
                RefreshCurrentPlant();
            }
            catch (Exception exc) {
                _message.ShowException(exc);
            }
        }

        /// <summary>
        /// Shows a warning, then asks Yes/No; anything but Yes leaves the plant untouched.
        /// </summary>
        private void DeletePlant()
        {
            if (this.CurrentPlant == null)
                return;
            if (!Permissions[Permission.DeletePlant])
                return;
            //Close find form
            if (_findForm != null && _findForm.Visible == true)
                _findForm.Close();

            _message.ShowMessageFromKey(this, "PM_DEL_ALERT", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            DialogResult result = _message.ShowMessageFromKey(this, "PM_DEL_CONFIRM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes)
                return;

            try {                                
                // The plant is deleted in the database first, then its row is removed from the
                // binding source and the list reloaded; if the delete throws, the row stays and
                // the error is shown.
                PlantData.Delete(GetPlantId(), Connection);
                _plantList.Source.RemoveCurrent();
                _plantList.Refresh();
            }
            catch (Exception exc) {
                _message.ShowException(exc);
            }
        }

        /// <summary>
        /// Opening needs a plant whose browser or module is set and, when a browser is set,
        /// installed; otherwise a message is shown and the edit dialog opens instead so the plant
        /// can be fixed.
        /// </summary>
        private void OpenPlant()
        {
            if (this.CurrentPlant == null)
                return;
            if (!Permissions[Permission.OpenBrowser])
                return;
            //Close find form
            if (_findForm != null && _findForm.Visible == true)
                _findForm.Close();

            if (!CurrentPlant.IsBrowserOrModuleSet) {
                _message.ShowMessageFromKey("PM_BROWSER_NOT_SET", System.Windows.Forms.MessageBoxIcon.Exclamation);
                ModifyPlant();
                return;
            }
            else if (CurrentPlant.Browser != null && !CurrentPlant.Browser.IsInstalled) {                
                _message.ShowMessageFromKey("PM_BROWSER_REMOVED", System.Windows.Forms.MessageBoxIcon.Exclamation);
                ModifyPlant();
                return;
            }

            // Closing with OK hands CurrentPlant to the caller; through the Open button
            // ConnectionSettings keeps whatever value it already had.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Reads plant_id from the current row; an empty value gives -1.
        /// </summary>
        private int GetPlantId()
        {
            String idStr =_plantList.GetValueFromCurrentRow("plant_id");
            if (idStr.Equals("") == true)
                return -1;
            return Int32.Parse(idStr);
        }

        /// <summary>
        /// Any id of zero or less, including the -1 for an empty cell, means no current plant;
        /// otherwise the plant is loaded anew from the database.
        /// </summary>
        private void RefreshCurrentPlant()
        {
            if (GetPlantId() <= 0) {
                CurrentPlant = null;
            }
            else {                
                CurrentPlant = new PlantData(GetPlantId(), Connection);
            }
        }

        private void Logout()
        {            
            Manager.Logout();
            Close();
        }

        private string GetModuleName()
        {
            return _plantList.GetValueFromCurrentRow("module_name");
        }

        internal void OpenFindForm()
        {
            OpenFindForm(string.Empty);
        }

        /// <summary>
        /// Does nothing while a find dialog is already visible; otherwise creates one over the
        /// plant list and places it near this form's top right corner.
        /// </summary>
        internal void OpenFindForm(String moduleNameToFind)
        {
            if (_findForm != null && _findForm.Visible == true)
                return;

            _findForm = new PlantFindForm(_plantList, moduleNameToFind);

            int x, y;
            // With this form at (200, 50), 800 wide, and a find dialog 400 wide, x = 200 + 800 -
            // 400 + 100 = 700 and y = -50; x is then capped so the dialog's right edge stays on
            // the primary screen, and y is raised to 0.
            x = Location.X + Size.Width - _findForm.Size.Width + 100;
            y = Location.Y - 100;

            if (x > System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width - _findForm.Size.Width)
                x = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width - _findForm.Size.Width;
            if (y < 0)
                y = 0;

            _findForm.Location = new Point(x, y);
            _findForm.FindRequest += new EventHandler<FindRequestEventArgs>(findForm_FindRequest);
            _findForm.Show(this);
        }

        /// <summary>
        /// Builds one print page titled by the PlantMngList string with the plant table as its
        /// section.
        /// </summary>
        private ModulePagePrintData GetPrintData()
        {
            ModulePagePrintData data = new ModulePagePrintData(StringManager.GetString("PlantMngList"));
            ModulePagePrintTableSection ptTable = BuildPrintTable();
            if (ptTable != null)
                data.AddSection(ptTable);
            return data;
        }

        /// <summary>
        /// Headers and row cells come from the grid without plant_id and sync_guid; with
        /// _printDetail each row also gets the customer note read from the first row of that
        /// plant's info table, loading one plant per grid row.
        /// </summary>
        public ModulePagePrintTableSection BuildPrintTable()
        {
            ModulePagePrintTableSection section = new ModulePagePrintTableSection("");
            section.AddHeaderRange(BuildPrintRowHeaders().ToArray());
            if(_printDetail)
                section.AddHeader(StringManager.GetString("PF_CUST_NOTE_HDR"), HorizontalAlignment.Left);
            for (int i = 0; i < grid.Rows.Count;  i++)
            {
                List<PrintTableSubItem> item = BuildPrintRowItem(i);
                if (_printDetail)
                {
                    int plantId = (int)grid.Rows[i].Cells["plant_id"].Value;
                    PlantData plantData = new PlantData(plantId, Connection);
                    string customerNope = plantData.Info.DataTable.Rows[0]["customer_note"].ToString();                     
                    item.Add(new PrintTableSubItem(customerNope));
                }
                // A row is printed only when it has more than one cell.
                if(item.Count > 1)                
                    section.AddItem(new PrintTableItem(item.ToArray()));            
            }
            return section;
        }
       
        private List<PrintTableHeader> BuildPrintRowHeaders()
        {
            List<string> columnExcluded = new List<string>();
            columnExcluded.Add("plant_id");
            columnExcluded.Add("sync_guid");
            return grid.BuildPrintRowHeaders(columnExcluded);
        }

        public virtual List<PrintTableSubItem> BuildPrintRowItem(int rowIndex)
        {
            List<string> columnExcluded = new List<string>();
            columnExcluded.Add("plant_id");
            columnExcluded.Add("sync_guid");
            return grid.BuildPrintRowItem(rowIndex, columnExcluded);
        }

        /// <summary>
        /// The find dialog is opened after the form is shown, so its position is worked out from
        /// this form's shown location.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (!string.IsNullOrEmpty(ModuleNameToFind))
                OpenFindForm(ModuleNameToFind);
        }

        #region EVENTS METHODS

        private void PmPrintBtn_Click(object sender, EventArgs e)
        {
            // Feeds the single page built by GetPrintData to the plant print document and opens
            // the preview.
            BrowserOnePrintDocument bopd = _form.PrintManagement.GetPrintPlantDocument();
            bopd.DataSource = new ModulePagePrintData[] { GetPrintData() };
            bopd.DocumentTitle = StringManager.GetString("PlantMngList");
            PrintManagement.ShowPrintPreview(bopd);
        }

        /// <summary>
        /// A letter key jumps to the next row whose plant name starts with that letter, ignoring
        /// case, searching from the row after the current one and wrapping round.
        /// </summary>
        void grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLetter(e.KeyChar))
            {
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    // With 5 rows and row 3 current, i = 0..4 gives indexes 4, 0, 1, 2, 3, so the
                    // current row is checked last.
                    int index = (i + grid.CurrentRow.Index + 1) % grid.Rows.Count;
                    if (grid.Rows[index].Cells["plant_name"].Value.ToString().StartsWith(e.KeyChar.ToString(), true, System.Globalization.CultureInfo.InvariantCulture))
                    {
                        SelectFirstVisibleCell(index);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// When the source has become empty the bindings are reset before CurrentPlant is
        /// refreshed, which then turns to null.
        /// </summary>
        void PlantListForm_CurrentChanged(object sender, EventArgs e)
        {
            if (_plantList.Source.Count == 0)
                _plantList.Source.ResetBindings(false);
            RefreshCurrentPlant();
        }

        private void PmCloseBtn_Click(object sender, EventArgs e)
        {
            //Close find form
            if (_findForm != null && _findForm.Visible == true)
                _findForm.Close();

            Close();
        }

        /// <summary>
        /// Lists each of the plant's connections in a popup at the mouse; OvGsm and OvGsmSerial
        /// connections appear only for users with the EditPlant right.
        /// </summary>
        private void PmConnect_Click(object sender, EventArgs e)
        {
            if (CurrentPlant == null)
                return;
            if (CurrentPlant.ConnectionSettings.Count <= 0)
                return;
            ContextMenuStrip strip = new ContextMenuStrip();
            for (int i = 0; i < CurrentPlant.ConnectionSettings.Count; i++)
            {
                ConnectionItem item = CurrentPlant.ConnectionSettings[i];
                if (Permissions[Permission.EditPlant] || (item.Settings.Type != ConnectionType.OvGsm && item.Settings.Type != ConnectionType.OvGsmSerial))
                {
                    ToolStripItem newItem = null;
                    // Only settings whose exact type is SerialSettings show their init string in
                    // brackets.
                    if (typeof(SerialSettings).Equals(item.Settings.GetType()))
                        newItem = strip.Items.Add(item.Description + " - " + item.Settings.ToString() + " (" + ((SerialSettings)item.Settings).InitString + ")");
                    else
                        newItem = strip.Items.Add(item.Description + " - " + item.Settings.ToString());
                    newItem.Tag = item.Settings;
                    newItem.Click += new EventHandler(item_Click);
                }
            }
            strip.Show(Cursor.Position);
        }

        private void PmModBtn_Click(object sender, EventArgs e)
        {
            ModifyPlant();
        }

        private void PmAddBtn_Click(object sender, EventArgs e)
        {
            AddPlant();
        }

        private void PmDelBtn_Click(object sender, EventArgs e)
        {
            DeletePlant();
        }

        private void PmOpenBtn_Click(object sender, EventArgs e)
        {
            OpenPlant();
        }

        /// <summary>
        /// The sync entry is shown only for enterprise use and enabled by the DatabaseSync right;
        /// the import entry is enabled by the WinassistImport right.
        /// </summary>
        private void PmToolsBtn_Click(object sender, EventArgs e)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            ToolStripItem syncItem = strip.Items.Add(StringManager.GetString("PM_SYNC"), Resources.sync_arrow_16, new EventHandler(PmSync_Click));
            syncItem.Visible = IsEnterprise;
            syncItem.Enabled = Manager.Permissions[Permission.DatabaseSync];
            ToolStripItem winassItem = strip.Items.Add(StringManager.GetString("UM_CONVERT_FROM_ASSISTXX_STRING"), Resources.ImportaConfigurazione, new EventHandler(PmWinassistImport_Click));
            winassItem.Enabled = Manager.Permissions[Permission.WinassistImport];
            strip.Show(Cursor.Position);
        }

        private void plantList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenPlant();
        }

        /// <summary>
        /// Closes without opening a plant; the caller acts on SyncRequest.
        /// </summary>
        private void PmSync_Click(object sender, EventArgs e)
        {
            this.SyncRequest = true;
            this.Close();
        }

        /// <summary>
        /// Runs the import wizard over the current connection and reloads the list afterwards
        /// whatever the wizard returned.
        /// </summary>
        private void PmWinassistImport_Click(object sender, EventArgs e)
        {
            if (Connection == null)
                return;
            //CHIUDO LA FORM DI RICERCA
            if (_findForm != null && _findForm.Visible == true)
                _findForm.Close();

            GalleRex.BrowserOne.PlantManagement.Wizard.WinassDbImportWizardForm winassImportForm = new GalleRex.BrowserOne.PlantManagement.Wizard.WinassDbImportWizardForm(Connection);
            winassImportForm.ShowDialog(this);
            _plantList.Refresh();
        }

        /// <summary>
        /// KeyPreview is on, so Ctrl+F reaches the form even while the grid has focus.
        /// </summary>
        private void PlantListForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                this.OpenFindForm();
            }
        }

        #endregion

        private void PmFindBtn_Click(object sender, EventArgs e)
        {
            this.OpenFindForm();
        }

        /// <summary>
        /// Searches from the row after the current one, wrapping round, and selects the first
        /// match; nothing is searched when no row is current.
        /// </summary>
        void findForm_FindRequest(object sender, FindRequestEventArgs e)
        {
            if (grid.CurrentRow == null)
                return;
            int current_index = grid.CurrentRow.Index;
            bool find = false;
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                int index = (i + grid.CurrentRow.Index + 1) % grid.Rows.Count; ;
                // Exact mode needs every field, including id and sync guid, to equal its criterion
                // ignoring case.
                if (e.ExactMatch) {
                    if (grid.Rows[index].Cells["plant_id"].Value.ToString().ToLower().Equals(e.PlantId.ToLower())
                        && grid.Rows[index].Cells["plant_name"].Value.ToString().ToLower().Equals(e.PlantName.ToLower())
                        && grid.Rows[index].Cells["customer_name"].Value.ToString().ToLower().Equals(e.CustName.ToLower())
                        && grid.Rows[index].Cells["customer_address"].Value.ToString().ToLower().Equals(e.CustAddr.ToLower())
                        && grid.Rows[index].Cells["customer_phone"].Value.ToString().ToLower().Equals(e.CustPhone.ToLower())
						&& grid.Rows[index].Cells["sync_guid"].Value.ToString().ToLower().Equals(e.SyncGuid.ToLower()))
                        find = true;
                }
                else {
                    // Partial mode ignores the id and needs each field to contain its criterion
                    // ignoring case, so an empty criterion matches every row.
                    if (grid.Rows[index].Cells["plant_name"].Value.ToString().ToLower().Contains(e.PlantName.ToLower())
                        && grid.Rows[index].Cells["customer_name"].Value.ToString().ToLower().Contains(e.CustName.ToLower())
                        && grid.Rows[index].Cells["customer_address"].Value.ToString().ToLower().Contains(e.CustAddr.ToLower())
                        && grid.Rows[index].Cells["customer_phone"].Value.ToString().ToLower().Contains(e.CustPhone.ToLower())
						&& grid.Rows[index].Cells["sync_guid"].Value.ToString().ToLower().Contains(e.SyncGuid.ToLower()))
                        find = true;
                }
                if (find)
                {
                    SelectFirstVisibleCell(index);
                    break;
                }
            }
            // The not-found message is owned by the find dialog so it appears over it.
            if (!find)
            {
                MessageBoxManaged message = new MessageBoxManaged(_findForm, StringManager);
                message.ShowMessageFromKey("PM_MESSAGE_1", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        
        protected virtual void OnCurrentPlantChanged()
        {
            SetToolbarControls();
        }
        
        protected virtual void OnCurrentUserChanged()
        {
            SetToolbarControls();
        }
        
        /// <summary>
        /// Hovering gives the grid focus, so letter keys reach grid_KeyPress without a click.
        /// </summary>
        private void grid_MouseEnter(object sender, EventArgs e)
        {
            if (!grid.Focused)
                grid.Focus();
        }

        /// <summary>
        /// Shares the panel width among the 8 buttons, at least 100 each, and lines them up from
        /// PmConnect's position with 4 pixel gaps.
        /// </summary>
        private void panelButtons_SizeChanged(object sender, EventArgs e)
        {
            // For a panel 882 wide, (882 - 2) / 8 - 4 = 106; for 700 wide the result 83 is raised
            // to 100.
            int width = Math.Max(100, (panelButtons.Width - 2) / 8 - 4);
            this.PmConnect.Width = width;
            this.PmOpenBtn.Width = width;
            this.PmAddBtn.Width = width;
            this.PmModBtn.Width = width;
            this.PmDelBtn.Width = width;            
            this.PmFindBtn.Width = width;            
            this.PmPrintBtn.Width = width;            
            this.PmToolsBtn.Width = width;            

            PmOpenBtn.Location = new System.Drawing.Point(PmConnect.Location.X + PmConnect.Width + 4, PmOpenBtn.Location.Y);
            PmAddBtn.Location = new System.Drawing.Point(PmOpenBtn.Location.X + PmOpenBtn.Width + 4, PmAddBtn.Location.Y);
            PmModBtn.Location = new System.Drawing.Point(PmAddBtn.Location.X + PmAddBtn.Width + 4, PmModBtn.Location.Y);
            PmDelBtn.Location = new System.Drawing.Point(PmModBtn.Location.X + PmModBtn.Width + 4, PmDelBtn.Location.Y);
            PmFindBtn.Location = new System.Drawing.Point(PmDelBtn.Location.X + PmDelBtn.Width + 4, PmFindBtn.Location.Y);
            PmPrintBtn.Location = new System.Drawing.Point(PmFindBtn.Location.X + PmFindBtn.Width + 4, PmPrintBtn.Location.Y);
            PmToolsBtn.Location = new System.Drawing.Point(PmPrintBtn.Location.X + PmPrintBtn.Width + 4, PmToolsBtn.Location.Y);

            // When the last button ends past the panel's right edge the buttons drop their text,
            // shrink to 80 high and the panel scrolls; with PmConnect at x = 0 and width 100, the
            // row ends at 8 * 100 + 7 * 4 = 828.
            if (PmToolsBtn.Location.X + PmToolsBtn.Width > panelButtons.Width)
            {
                this.PmConnect.Text = string.Empty;
                this.PmOpenBtn.Text = string.Empty;
                this.PmAddBtn.Text = string.Empty;
                this.PmModBtn.Text = string.Empty;
                this.PmDelBtn.Text = string.Empty;
                this.PmFindBtn.Text = string.Empty;
                this.PmPrintBtn.Text = string.Empty;
                this.PmToolsBtn.Text = string.Empty;
                
                this.PmConnect.Height = 80;
                this.PmOpenBtn.Height = 80;
                this.PmAddBtn.Height = 80;
                this.PmModBtn.Height = 80;
                this.PmDelBtn.Height = 80;
                this.PmFindBtn.Height = 80;
                this.PmPrintBtn.Height = 80;
                this.PmToolsBtn.Height = 80;
                
                panelButtons.AutoScroll = true;
            }
            else
            {
                panelButtons.AutoScroll = false;
                
                this.PmConnect.Height = 95;
                this.PmOpenBtn.Height = 95;
                this.PmAddBtn.Height = 95;
                this.PmModBtn.Height = 95;
                this.PmDelBtn.Height = 95;
                this.PmFindBtn.Height = 95;
                this.PmPrintBtn.Height = 95;
                this.PmToolsBtn.Height = 95;

                // Each button's Tag holds the key of its localized text, so the text comes back
                // when there is room again.
                this.PmConnect.Text = StringManager.GetString(PmConnect.Tag.ToString());
                this.PmOpenBtn.Text = StringManager.GetString(PmOpenBtn.Tag.ToString());
                this.PmAddBtn.Text = StringManager.GetString(PmAddBtn.Tag.ToString());
                this.PmModBtn.Text = StringManager.GetString(PmModBtn.Tag.ToString());
                this.PmDelBtn.Text = StringManager.GetString(PmDelBtn.Tag.ToString());
                this.PmFindBtn.Text = StringManager.GetString(PmFindBtn.Tag.ToString());
                this.PmPrintBtn.Text = StringManager.GetString(PmPrintBtn.Tag.ToString());
                this.PmToolsBtn.Text = StringManager.GetString(PmToolsBtn.Tag.ToString());
            }
        }

        /// <summary>
        /// Comes from the localization singleton on each access.
        /// </summary>
        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

    }
}
