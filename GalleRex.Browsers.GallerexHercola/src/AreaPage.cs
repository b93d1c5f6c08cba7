/*
 * Edits area records through a grid and a set of detail controls (area name, exit time spinner,
 * two check boxes and sixteen sector name boxes), all bound to one AreaBindingSource so they share
 * a current record. AddColumns builds the grid columns, and LoadData creates the binding source
 * once and binds the grid and controls to it. The module setup's sector-per-area scenario decides
 * which sector columns are shown, how much of the sector group box is visible, and which columns
 * get printed. Every list change re-runs the operation-mode handling, which shows grid rows 1 to 3
 * and the two check-box columns only in advanced mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Browsers.GallerexHercola.Bindings;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Forms;
using GalleRex.Browsers.Printing;
using GalleRex.Browsers.GallerexHercola.Pages.CustomControls;
using MultiDRXLib;

namespace GalleRex.Browsers.GallerexHercola
{
    
    public partial class AreaPage : TabModulePage, Pages.IAdvancedModePage
    {
        /// <summary>
        /// Stays null until the first LoadData call. BindingArea and IsBaseOperationModeCompatible
        /// dereference it, so they need LoadData to have run first.
        /// </summary>
        private AreaBindingSource _sourceArea;

        public AreaPage(BrowserGallerexHercola module)
            : base(module, "AP_Title", ModuleIcons.Aree)
        {
            // Creates the designer controls that AddColumns and LoadData configure and bind.
            InitializeComponent();
        }

        public override void InitPage()
        {
            // The base runs first. The loop then attaches the character key filter to the editing
            // control of every grid in the inherited grids collection.
            base.InitPage();

            foreach (DataGridViewModule dgv in grids)
            {
                dgv.EditingControlShowing +=
                    new DataGridViewEditingControlShowingEventHandler(DisplayCharacterFilter.AddKeyFilterToControl);
            }

            // Each run of InitPage adds one more subscription to the language change event.
            StringManager.LanguadeIDChanged += new EventHandler(StringManager_LanguadeIDChanged);
        }

        void StringManager_LanguadeIDChanged(object sender, EventArgs e)
        {
            // The language event can fire before LoadData has created the source, and BindingArea
            // would dereference null then.
            if (_sourceArea != null)
            {
                // Sector names are rebuilt only when the list's language really differs, so
                // repeated events for the same language cost nothing.
                if (BindingArea.CurrentLanguageID != StringManager.CurrentLanguage.ID)
                {
                    BindingArea.CurrentLanguageID = StringManager.CurrentLanguage.ID;
                    BindingArea.SetSectorNameAll(false);
                }
            }
        }

        /// <summary>
        /// Adds the columns.
        /// </summary>
        protected override void AddColumns()
        {
            // Column creation order sets the grid's column order, which BuildPrintRowHeaders and
            // BuildPrintRowItem walk.
            DataGridViewColumn column = null;            

            // These spinner limits (0 to 255, step 1) match the timer column below, so grid and
            // detail editing accept the same range.
            numAreaOutTime.Step = 1;
            numAreaOutTime.Minimum = 0;
            numAreaOutTime.Maximum = 255;
            numAreaOutTime.Increment = 1;

            // Columns are keyed by the same strings as the designer labels. The 16-character input
            // limit matches the sixteen-space default the designer gives the detail text boxes.
            column = grids[0].AddTextBoxColumn("lblAreaName");
            column.DataPropertyName = "Name";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;            

            // Grid editing of AreaOutTime is held to 0..255 with step 1, the same as
            // numAreaOutTime.
            column = grids[0].AddTimerColumn("lblAreaOutTime");            
            column.DataPropertyName = "AreaOutTime";
            ((DataGridViewTimerColumn)column).Step = 1;
            ((DataGridViewTimerColumn)column).Minimum = 0;
            ((DataGridViewTimerColumn)column).Maximum = 255;

            // These two keys are what OnModuleOperationModeChanged passes to SetColumnVisibility
            // to hide the columns outside advanced mode.
            column = grids[0].AddCheckBoxColumn("chkAreaVisIns");
            column.DataPropertyName = "VisPartialIns";
            column = grids[0].AddCheckBoxColumn("chkAreaVisSect");
            column.DataPropertyName = "VisInsSector";           
           
            // Each sector column gets two identities. Its key "lblSectorN" is used by
            // SectorVisibility. Its Name "SectorN" is what IsPrintableColumn compares, so a rename
            // must keep both in step.
            column = grids[0].AddTextBoxColumn("lblSector1");
            column.DataPropertyName = "Sector1";
            column.Name = "Sector1";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector2");
            column.DataPropertyName = "Sector2";
            column.Name = "Sector2";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector3");
            column.DataPropertyName = "Sector3";
            column.Name = "Sector3";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector4");
            column.DataPropertyName = "Sector4";
            column.Name = "Sector4";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector5");
            column.DataPropertyName = "Sector5";
            column.Name = "Sector5";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector6");
            column.DataPropertyName = "Sector6";
            column.Name = "Sector6";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector7");
            column.DataPropertyName = "Sector7";
            column.Name = "Sector7";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector8");
            column.DataPropertyName = "Sector8";
            column.Name = "Sector8";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector9");
            column.DataPropertyName = "Sector9";
            column.Name = "Sector9";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector10");
            column.DataPropertyName = "Sector10";
            column.Name = "Sector10";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector11");
            column.DataPropertyName = "Sector11";
            column.Name = "Sector11";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector12");
            column.DataPropertyName = "Sector12";
            column.Name = "Sector12";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector13");
            column.DataPropertyName = "Sector13";
            column.Name = "Sector13";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector14");
            column.DataPropertyName = "Sector14";
            column.Name = "Sector14";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector15");
            column.DataPropertyName = "Sector15";
            column.Name = "Sector15";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;
            column = grids[0].AddTextBoxColumn("lblSector16");
            column.DataPropertyName = "Sector16";
            column.Name = "Sector16";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;

            // Runs last because it looks up all sixteen sector columns by key, and they must
            // already exist.
            SectorVisibility();
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        public override void LoadData()
        {
            // The guard below keeps the setup to the first call only. A second DataBindings.Add
            // for the same control property throws ArgumentException, and the handlers would
            // otherwise be attached twice.
            base.LoadData();

            if (_sourceArea == null)
            {
                // The module is passed in, and the source's DataSource is expected to be an
                // AreaList, which BindingArea casts to.
                _sourceArea = new AreaBindingSource(Module);
                // Binding errors from the detail controls arrive here and are passed on to
                // OnDataError.
                _sourceArea.BindingComplete += 
                    new BindingCompleteEventHandler(_sourceArea_BindingComplete);
                // Every list change re-applies the operation-mode row and column visibility.
                _sourceArea.ListChanged +=
                    new System.ComponentModel.ListChangedEventHandler(_sourceArea_ListChanged);
                              
                // A change of sectors per area refreshes the sector layout. InitLanguageID is
                // seeded with the language active when the source is created.
                BindingArea.SectorPerAreaChanged += new EventHandler(BindingArea_SectorPerAreaChanged);
                BindingArea.InitLanguageID = StringManager.CurrentLanguage.ID;

                // The grid and the detail controls share one binding source and so one current
                // position: selecting a grid row shows that area in the text boxes, check boxes
                // and spinner.
                grids[0].DataSource = _sourceArea;

                // Formatting is enabled. OnPropertyChanged pushes every edit into the source at
                // once, not on validation, so the grid cell updates as the user types.
                txtAreaName.DataBindings.Add("Text", _sourceArea, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector1.DataBindings.Add("Text", _sourceArea, "Sector1", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector2.DataBindings.Add("Text", _sourceArea, "Sector2", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector3.DataBindings.Add("Text", _sourceArea, "Sector3", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector4.DataBindings.Add("Text", _sourceArea, "Sector4", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector5.DataBindings.Add("Text", _sourceArea, "Sector5", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector6.DataBindings.Add("Text", _sourceArea, "Sector6", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector7.DataBindings.Add("Text", _sourceArea, "Sector7", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector8.DataBindings.Add("Text", _sourceArea, "Sector8", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector9.DataBindings.Add("Text", _sourceArea, "Sector9", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector10.DataBindings.Add("Text", _sourceArea, "Sector10", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector11.DataBindings.Add("Text", _sourceArea, "Sector11", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector12.DataBindings.Add("Text", _sourceArea, "Sector12", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector13.DataBindings.Add("Text", _sourceArea, "Sector13", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector14.DataBindings.Add("Text", _sourceArea, "Sector14", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector15.DataBindings.Add("Text", _sourceArea, "Sector15", true, DataSourceUpdateMode.OnPropertyChanged);
                txtSector16.DataBindings.Add("Text", _sourceArea, "Sector16", true, DataSourceUpdateMode.OnPropertyChanged);

                // Both check boxes bind their Checked state to the same flags the two grid
                // check-box columns show.
                chkAreaVisIns.DataBindings.Add("Checked", _sourceArea, "VisPartialIns", true, DataSourceUpdateMode.OnPropertyChanged);
                chkAreaVisSect.DataBindings.Add("Checked", _sourceArea, "VisInsSector", true, DataSourceUpdateMode.OnPropertyChanged);
                // The spinner's Value binds to AreaOutTime. Its 0..255 limits were set in
                // AddColumns.
                numAreaOutTime.DataBindings.Add("Value", _sourceArea, "AreaOutTime", true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        private AreaList BindingArea
        {
            get
            {
                // Throws NullReferenceException before LoadData, and InvalidCastException if the
                // source's DataSource is not an AreaList.
                return ((AreaList)_sourceArea.DataSource);
            }
        }
        
        private void SectorVisibility()
        {
            // With no setup loaded, the four-sector layout is used. Otherwise the scenario comes
            // from the setup, cast to HercolaSetupDataV8.
            ScenarioType scenario = ScenarioType.Area4Sector4;            
            if (Module.Setup != null)
            {
                scenario = ((HercolaSetupDataV8)Module.Setup.Setup).SectorPerAreaType;
            }
                
            // A scenario value matching none of the cases leaves column visibility and the group
            // box size as they were.
            switch (scenario)
            {
                case ScenarioType.Area4Sector4:
                    // Sectors 1 to 4 get the flag pair (true, false), and sectors 5 to 16 get the
                    // opposite pair (false, true).
                    grids[0].SetColumnVisibility("lblSector1", true, false);
                    grids[0].SetColumnVisibility("lblSector2", true, false);
                    grids[0].SetColumnVisibility("lblSector3", true, false);
                    grids[0].SetColumnVisibility("lblSector4", true, false);
                    grids[0].SetColumnVisibility("lblSector5", false, true);
                    grids[0].SetColumnVisibility("lblSector6", false, true);
                    grids[0].SetColumnVisibility("lblSector7", false, true);
                    grids[0].SetColumnVisibility("lblSector8", false, true);
                    grids[0].SetColumnVisibility("lblSector9", false, true);
                    grids[0].SetColumnVisibility("lblSector10", false, true);
                    grids[0].SetColumnVisibility("lblSector11", false, true);
                    grids[0].SetColumnVisibility("lblSector12", false, true);
                    grids[0].SetColumnVisibility("lblSector13", false, true);
                    grids[0].SetColumnVisibility("lblSector14", false, true);
                    grids[0].SetColumnVisibility("lblSector15", false, true);
                    grids[0].SetColumnVisibility("lblSector16", false, true);

                    // The text box for sector 5 sits at y=145 and the right-hand text boxes start
                    // at x=381, so a 289 by 144 box clips everything past sector 4.
                    groupSectorName.Width = 289;
                    groupSectorName.Height = 144;
                    break;

                case ScenarioType.Area2Sector8:
                    // Sectors 1 to 8, the whole left column, get (true, false), and sectors 9 to
                    // 16 get (false, true).
                    grids[0].SetColumnVisibility("lblSector1", true, false);
                    grids[0].SetColumnVisibility("lblSector2", true, false);
                    grids[0].SetColumnVisibility("lblSector3", true, false);
                    grids[0].SetColumnVisibility("lblSector4", true, false);
                    grids[0].SetColumnVisibility("lblSector5", true, false);
                    grids[0].SetColumnVisibility("lblSector6", true, false);
                    grids[0].SetColumnVisibility("lblSector7", true, false);
                    grids[0].SetColumnVisibility("lblSector8", true, false);
                    grids[0].SetColumnVisibility("lblSector9", false, true);
                    grids[0].SetColumnVisibility("lblSector10", false, true);
                    grids[0].SetColumnVisibility("lblSector11", false, true);
                    grids[0].SetColumnVisibility("lblSector12", false, true);
                    grids[0].SetColumnVisibility("lblSector13", false, true);
                    grids[0].SetColumnVisibility("lblSector14", false, true);
                    grids[0].SetColumnVisibility("lblSector15", false, true);
                    grids[0].SetColumnVisibility("lblSector16", false, true);

                    // The full height of 275 shows the left column down to sector 8 (y=238, 20
                    // high, ending at 258). The width of 289 still cuts off the right column.
                    groupSectorName.Width = 289;
                    groupSectorName.Height = 275;
                    break;

                case ScenarioType.Area1Sector16:
                    // Every sector column gets (true, false).
                    grids[0].SetColumnVisibility("lblSector1", true, false);
                    grids[0].SetColumnVisibility("lblSector2", true, false);
                    grids[0].SetColumnVisibility("lblSector3", true, false);
                    grids[0].SetColumnVisibility("lblSector4", true, false);
                    grids[0].SetColumnVisibility("lblSector5", true, false);
                    grids[0].SetColumnVisibility("lblSector6", true, false);
                    grids[0].SetColumnVisibility("lblSector7", true, false);
                    grids[0].SetColumnVisibility("lblSector8", true, false);
                    grids[0].SetColumnVisibility("lblSector9", true, false);
                    grids[0].SetColumnVisibility("lblSector10", true, false);
                    grids[0].SetColumnVisibility("lblSector11", true, false);
                    grids[0].SetColumnVisibility("lblSector12", true, false);
                    grids[0].SetColumnVisibility("lblSector13", true, false);
                    grids[0].SetColumnVisibility("lblSector14", true, false);
                    grids[0].SetColumnVisibility("lblSector15", true, false);
                    grids[0].SetColumnVisibility("lblSector16", true, false);
                    
                    // Restores the designer size. The right-column text boxes end at 381 + 136 =
                    // 517, inside the width of 537.
                    groupSectorName.Width = 537;
                    groupSectorName.Height = 275;
                    break;                
            }
        }
        
        private void OnModuleOperationModeChanged()
        {
            bool advancedOperationMode = Module.IsAdvancedOperationMode;
            
            // With an empty grid nothing is changed or recorded, so a pending mode switch is
            // applied on a later list change.
            if (grids[0].Rows.Count > 0)
            {
                DataGridViewCell selCell = null;
                // On a real mode switch the selection moves to row 0 cell 0, since row 0 is never
                // hidden. Otherwise the current cell is kept.
                if (IsAdvancedOperationMode != Module.IsAdvancedOperationMode)
                {
                    selCell = grids[0].Rows[0].Cells[0];
                }
                else
                {
                    selCell = grids[0].CurrentCell;
                }

                // The current cell is cleared first, so the grid does not hold a cell in a row
                // that is about to be hidden.
                grids[0].CurrentCell = null;
                
                // Rows at indices 1, 2 and 3 are visible only in advanced mode, and row 0 always
                // is. The count checks limit the change to rows that exist: with two rows only row
                // 1 is touched.
                if (grids[0].Rows.Count > 1)
                    grids[0].Rows[1].Visible = advancedOperationMode;
                if (grids[0].Rows.Count > 2)
                    grids[0].Rows[2].Visible = advancedOperationMode;
                if (grids[0].Rows.Count > 3)
                    grids[0].Rows[3].Visible = advancedOperationMode;
                
                // Restores the remembered cell, or row 0 cell 0 after a mode switch.
                grids[0].CurrentCell = selCell;
                
                // The row pass above runs on every list change. The column and check-box toggling
                // below runs only when the mode differs from the one last applied.
                if (IsAdvancedOperationMode == Module.IsAdvancedOperationMode)
                    return;
                
                // The grid columns and the detail check boxes are toggled together, so both views
                // always show the same fields.
                grids[0].SetColumnVisibility("chkAreaVisIns", advancedOperationMode, !advancedOperationMode);
                grids[0].SetColumnVisibility("chkAreaVisSect", advancedOperationMode, !advancedOperationMode);
                chkAreaVisIns.Visible = advancedOperationMode;
                chkAreaVisSect.Visible = advancedOperationMode;
                
                // Recording the applied mode is what makes the next same-mode call return early.
                IsAdvancedOperationMode = Module.IsAdvancedOperationMode;
            }
        }

        private void BindingArea_SectorPerAreaChanged(object sender, EventArgs e)
        {
            // The language ID is pushed before the layout is redone. SectorVisibility reads the
            // scenario from the module setup, not from the event.
            BindingArea.CurrentLanguageID = StringManager.CurrentLanguage.ID;
            SectorVisibility();
        }

        private void _sourceArea_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // Only bindings that failed with an exception are handled. The exception goes to
            // OnDataError.
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                e.Cancel = true;
                OnDataError(e.Exception);
            }
        }        

        private void _sourceArea_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Any change in the area list, including a reset, re-applies row and column visibility
            // for the current operation mode.
            OnModuleOperationModeChanged();
        }

        #region IAdvancedModePage Members

        /// <summary>
        /// The mode last applied by OnModuleOperationModeChanged. It starts false, so the first
        /// call with the module in advanced mode takes the mode-switch branch.
        /// </summary>
        public bool IsAdvancedOperationMode { get; set; }

        public bool IsBaseOperationModeCompatible
        {
            // Forwards to the area list, so it needs LoadData to have created the source.
            get
            {
                if (!BindingArea.IsBaseOperationModeCompatible)
                {
                    return false;
                }

                return true;
            }
            set
            {
                // The value is stored on the area list, not on the page.
                BindingArea.IsBaseOperationModeCompatible = value;
            }
        }

        #endregion

        public override GalleRex.Browsers.PlantManagement.Users.Permission PermissionToView
        {
            get
            {
                // Viewing the page needs the Account permission.
                return GalleRex.Browsers.PlantManagement.Users.Permission.Account;
            }
        }

        public override GalleRex.Browsers.PlantManagement.Users.Permission PermissionToEdit
        {
            get
            {
                // Editing the page needs the AccountEdit permission.
                return GalleRex.Browsers.PlantManagement.Users.Permission.AccountEdit;
            }
        }

        /// <summary>
        /// Builds the print row headers.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public override List<PrintTableHeader> BuildPrintRowHeaders(int index)
        {
            // The first header is the localized "GNR_Number" row-number column. It is followed by
            // each printable column in grid order, the same order and filter BuildPrintRowItem
            // uses, so headers and cells line up.
            List<PrintTableHeader> list = new List<PrintTableHeader>();
            list.Add(new PrintTableHeader(HercolaLocalization.getInstance().StringManager.GetString("GNR_Number"), HorizontalAlignment.Left));
            
            // Printability depends only on IsPrintableColumn, not on whether the column is visible
            // in the grid.
            foreach (DataGridViewColumn c in grids[index].Columns)
            {
                if (IsPrintableColumn(c))
                {
                    list.Add(new PrintTableHeader(c));
                }
            }
            
            return list;
        }

        /// <summary>
        /// Builds the print row item.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="rowIndex">Index of the row.</param>
        /// <returns></returns>
        public override List<PrintTableSubItem> BuildPrintRowItem(int index, int rowIndex)
        {
            List<PrintTableSubItem> list = new List<PrintTableSubItem>();
            DataGridViewRow row = grids[index].Rows[rowIndex];
            // The printed row number is 1-based: rowIndex 0 prints "1".
            list.Add(new PrintTableSubItem((rowIndex + 1).ToString()));

            foreach (DataGridViewColumn c in grids[index].Columns)
            {
                if (IsPrintableColumn(c))
                {
                    // Boolean columns are printed through GetBooleanItem. All other columns print
                    // their formatted cell text, so timer values appear as the grid displays them.
                    if (c.ValueType == typeof(bool))
                    {
                        list.Add(PrintTableSubItem.GetBooleanItem((bool)row.Cells[c.Index].Value));
                    }
                    else
                    {
                        list.Add(new PrintTableSubItem(row.Cells[c.Index].FormattedValue.ToString()));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Determines whether the specified column is to be included in data printing.
        /// </summary>
        /// <param name="column">The column to check.</param>
        /// <returns>
        /// 	<c>true</c> if the specified column is used for data printing; otherwise, <c>false</c>.
        /// </returns>
        private bool IsPrintableColumn(DataGridViewColumn column)
        {
            // Reads the scenario on every call and, unlike SectorVisibility, has no fallback for a
            // missing setup. Columns are matched by Name ("SectorN"), and non-sector columns are
            // always printable.
            ScenarioType scenario = ((HercolaSetupDataV8)Module.Setup.Setup).SectorPerAreaType;

            switch (scenario)
            {
                case ScenarioType.Area4Sector4:
                    // Four sectors: Sector5 to Sector16 are excluded, so a row prints the number,
                    // name, exit time, both check columns and Sector1 to Sector4.
                    if (column.Name == "Sector5" || column.Name == "Sector6" || column.Name == "Sector7" || column.Name == "Sector8" ||
                        column.Name == "Sector9" || column.Name == "Sector10" || column.Name == "Sector11" || column.Name == "Sector12" ||
                        column.Name == "Sector13" || column.Name == "Sector14" || column.Name == "Sector15" || column.Name == "Sector16")
                        return false;
                    else
                        return true;
                    
                case ScenarioType.Area2Sector8:
                    // Eight sectors: Sector9 to Sector16 are excluded, leaving Sector1 to Sector8.
                    if (column.Name == "Sector9" || column.Name == "Sector10" || column.Name == "Sector11" || column.Name == "Sector12" ||
                        column.Name == "Sector13" || column.Name == "Sector14" || column.Name == "Sector15" || column.Name == "Sector16")
                        return false;
                    else
                        return true;
                    
                default:
                    // Area1Sector16 and any other scenario print every column.
                    return true;
            }
        }
    }
}
