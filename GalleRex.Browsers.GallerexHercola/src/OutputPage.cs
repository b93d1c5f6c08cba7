/*
 * Drives the outputs page. One grid and detail panel edit output lines. A second tab edits logic
 * functions, and a panel of eight operator combos with button lists edits the logic equations.
 * LoadData creates three binding sources once, binds the grids and detail controls to them, and
 * subscribes to their list events. After that, grid selection and function changes narrow the
 * allowed modes (UpdateFunctionModeComboBox) and then enable, show or lock controls and columns
 * (EnableControls), each in an output variant and an Eq variant. SectorVisibility and
 * OnModuleOperationModeChanged lay out the four area controls from the setup's sectors-per-area
 * scenario and the advanced-mode flag, and the latter also adds or removes the logic tab.
 * AddColumns must run before InitPage, and LoadData must run before anything reads a Binding*
 * property or a control's DataBindings[0].
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Browsers.GallerexHercola.Bindings;
using GalleRex.Browsers.GallerexHercola.Pages.CustomControls;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Browsers.Printing;
using GalleRex.Forms.DataGridViewColumns;
using GalleRex.Localization;
using GalleRex.Browsers.PlantManagement.Users;

namespace GalleRex.Browsers.GallerexHercola
{
    public partial class OutputPage : TabModulePage, Pages.IAdvancedModePage
    {
        #region Private Members

        /// <summary>
        /// Null until the first LoadData, which creates it. Its DataSource is the OutputList behind
        /// grids[0] and the first tab's detail controls, read through BindingOutput.
        /// </summary>
        private OutputBindingSource _sourceOutput;
        /// <summary>
        /// Source shared by grids[1] and the Eq detail controls. Its DataSource is a
        /// FunctionLogicList, read through BindingFunctionLogic. It is created in the same LoadData
        /// step as the equation source.
        /// </summary>
        private FunctionLogicBindingSource _sourceFunctionLogic;
        /// <summary>
        /// Holds a single EquationLogicModeProperties object, not a list. The eight cmbLogicEq
        /// combos and eight cblLogicEq button lists all bind to its numbered properties.
        /// </summary>
        private EquationLogicModeBindingSource _sourceEquationLogic;
        /// <summary>
        /// Four operator items whose data is the OperatorType value cast to byte. InitPage hands
        /// each of the eight equation combos its own array, but every array holds these same item
        /// instances.
        /// </summary>
        private List<StringItem> _equationLogicOperator;

        #endregion
        #region " Constructors "

        /// <summary>
        /// Constructs a new instance of the OutputPage class.
        /// </summary>
        public OutputPage(BrowserGallerexHercola module)
            : base(module, "OP_Title", ModuleIcons.Uscite)
        {
            // Creates the designer controls that the constructor, InitPage and LoadData all reach
            // through fields, so it has to run before anything else here.
            InitializeComponent();

            // A language switch re-localizes both function lists and re-reads the bound
            // description and function selections; see StringManager_LanguadeIDChanged.
            this.StringManager.LanguadeIDChanged += new EventHandler(StringManager_LanguadeIDChanged);

            // The list order becomes the combo order: OFF first, then OR, AND and XOR. Each item's
            // data is the byte of its OperatorType, and that is what the EquationNMode bindings
            // exchange.
            _equationLogicOperator = new List<StringItem>();
            _equationLogicOperator.Add(new StringItem(HercolaLocalization.getInstance().StringManager, "[OFF]", (byte)OperatorType.None));
            _equationLogicOperator.Add(new StringItem(HercolaLocalization.getInstance().StringManager, "OR", (byte)OperatorType.Or));
            _equationLogicOperator.Add(new StringItem(HercolaLocalization.getInstance().StringManager, "AND", (byte)OperatorType.And));
            _equationLogicOperator.Add(new StringItem(HercolaLocalization.getInstance().StringManager, "XOR", (byte)OperatorType.Xor));
        }

        #endregion
        #region IAdvancedModePage Members

        /// <summary>
        /// Starts false. In this class only OnModuleOperationModeChanged changes it, copying the
        /// module's flag. SectorVisibility reads it to decide whether areas 2 to 4 are shown.
        /// </summary>
        public bool IsAdvancedOperationMode { get; set; }
        /// <summary>
        /// Forwards to all three data objects through the Binding* properties, so reading or
        /// setting it before LoadData has created the sources fails on a null source.
        /// </summary>
        public bool IsBaseOperationModeCompatible
        {
            get
            {
                // True only when the output list, the function logic list and the equation
                // properties all report compatibility. A single false makes the whole page
                // incompatible.
                return this.BindingOutput.IsBaseOperationModeCompatible && this.BindingFunctionLogic.IsBaseOperationModeCompatible && this.BindingEquationLogic.IsBaseOperationModeCompatible;
            }
            set
            {
                // Pushes the one value to all three data objects in turn: outputs, then function
                // logic, then equations.
                this.BindingOutput.IsBaseOperationModeCompatible = value;
                this.BindingFunctionLogic.IsBaseOperationModeCompatible = value;
                this.BindingEquationLogic.IsBaseOperationModeCompatible = value;
            }
        }

        #endregion
        #region Private Prop

        /// <summary>
        /// Casts the source's DataSource to FunctionLogicList. It is valid only after LoadData,
        /// because _sourceFunctionLogic is null until then.
        /// </summary>
        FunctionLogicList BindingFunctionLogic
        {
            get
            {
                return (FunctionLogicList)_sourceFunctionLogic.DataSource;
            }
        }

        /// <summary>
        /// Same cast pattern for the equation source, which holds one EquationLogicModeProperties
        /// object rather than a row list.
        /// </summary>
        EquationLogicModeProperties BindingEquationLogic
        {
            get
            {
                return (EquationLogicModeProperties)_sourceEquationLogic.DataSource;
            }
        }

        /// <summary>
        /// The handlers index this list by grid row, e.g. BindingOutput[curRow], so the row
        /// positions of grids[0] must match list positions.
        /// </summary>
        OutputList BindingOutput
        {
            get
            {
                return (OutputList)_sourceOutput.DataSource;
            }
        }

        #endregion
        #region Private

        /// <summary>
        /// Add the Columns appropriate for this page
        /// </summary>
        protected override void AddColumns()
        {
            // Reused for every column. Each block below configures the column that the preceding
            // Add call returned.
            DataGridViewColumn column = null;

            //First table columns

            column = grids[0].AddTextBoxColumn("lblOutputName");
            // The name column keeps a fixed width of 100 pixels with autosizing turned off, while
            // the other grids[0] columns only set a FillWeight.
            column.DataPropertyName = "Name";
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column.Width = 100;

            // Its items are loaded later by FillOutputFunctionComboBox, which looks the column up
            // by the Name "FunctionId". Renaming it breaks that lookup.
            column = grids[0].AddComboBoxColumn("lblOutputFunction");
            column.DataPropertyName = "FunctionId";
            column.Name = "FunctionId";
            (column as DataGridViewComboBoxColumn).Sorted = true;
            column.FillWeight = 220f;

            // Holds every output mode plus a blank item valued OutputModeValues.None, so a row
            // whose stored mode is not among the listed modes still has an item to display.
            // EnableControls finds this column by its DataPropertyName "Mode".
            column = grids[0].AddComboBoxColumn("lblOutputMode");
            column.DataPropertyName = "Mode";
            column.Name = "Mode";
            (column as DataGridViewComboBoxColumn).Items.AddRange(OutputFunctionManager.GetInstance(OutputFunctionUsage.OutputFunction).OutputFunctionModeStringItems.ToArray());
            (column as DataGridViewComboBoxColumn).Items.Add(new StringItem(string.Empty, OutputModeValues.None)); //This is for display when the item shoud'n be here, for example
            column.FillWeight = 80f;

            // Built directly as the custom timer column and then attached with AddColumn, instead
            // of going through a typed Add helper like the other columns.
            column = new CustomDataGridViewOutputTimerColumn();
            grids[0].AddColumn(column, "lblOutputTimer", false);
            // Its range runs from 0 to 2^12 − 1 = 4095, the same maximum the designer gives
            // numOutputTimer. EnableControls later raises Minimum to 1 while every selected mode
            // is timed.
            column.DataPropertyName = "Timer";
            column.Name = "Timer";
            (column as CustomDataGridViewOutputTimerColumn).Minimum = 0;
            (column as CustomDataGridViewOutputTimerColumn).Maximum = (uint)Math.Pow(2, 12) - 1;
            column.FillWeight = 50f;

            // Shows ElementAsString as text. The detail panel edits the underlying Element
            // property through whichever of its eight parameter combos is visible.
            column = grids[0].AddTextBoxColumn("lblOutputFunctionParameter", true);
            column.DataPropertyName = "ElementAsString";
            column.Name = "ElementAsString";
            column.FillWeight = 100f;

            // Only the Area1 column gets the hex-value captions from GetHexValuesStringItems.
            // Areas 2 to 4 get no Text assignment here.
            column = grids[0].AddCheckBoxListColumn("lblOutputArea1");
            column.DataPropertyName = "Area1";
            column.Name = "Area1";
            column.FillWeight = 90f;
            (column as DataGridViewCheckBoxListColumn).Text = BrowserGallerexHercola.GetHexValuesStringItems();

            column = grids[0].AddCheckBoxListColumn("lblOutputArea2");
            column.DataPropertyName = "Area2";
            column.Name = "Area2";
            column.FillWeight = 90f;

            column = grids[0].AddCheckBoxListColumn("lblOutputArea3");
            column.DataPropertyName = "Area3";
            column.Name = "Area3";
            column.FillWeight = 90f;

            column = grids[0].AddCheckBoxListColumn("lblOutputArea4");
            column.DataPropertyName = "Area4";
            column.Name = "Area4";
            column.FillWeight = 90f;

            // The Name "InterLockOutput" is what BindingOutput_InterLockChanged uses to find the
            // cell to colour, and what SectorVisibility uses to reset the column's FillWeight.
            column = grids[0].AddCheckBoxColumn("outputInterLockOutput");
            column.DataPropertyName = "InterLockOutput";
            column.Name = "InterLockOutput";
            column.FillWeight = 70f;

            //Second Table
            column = grids[1].AddComboBoxColumn("lblLogicFunction");
            column.DataPropertyName = "FunctionId";
            column.Name = "FunctionId";
            (column as DataGridViewComboBoxColumn).Sorted = true;
            column.FillWeight = 200f;

            // No Name is set on this column. EnableControlsEq still finds it because it matches
            // columns by DataPropertyName.
            column = grids[1].AddComboBoxColumn("lblOutputMode");
            column.DataPropertyName = "Mode";
            (column as DataGridViewComboBoxColumn).Items.AddRange(OutputFunctionManager.GetInstance(OutputFunctionUsage.LogicFunction).OutputFunctionModeStringItems.ToArray());
            (column as DataGridViewComboBoxColumn).Items.Add(new StringItem(string.Empty, OutputModeValues.None)); //This is for display when the item shoud'n be here, for example
            column.FillWeight = 100f;

            // Same 0 to 4095 range as the grids[0] timer, but with a fixed 100-pixel width instead
            // of a FillWeight and without a Name.
            column = new CustomDataGridViewOutputTimerColumn();
            grids[1].AddColumn(column, "lblOutputTimer", false);
            column.DataPropertyName = "Timer";
            (column as CustomDataGridViewOutputTimerColumn).Minimum = 0;
            (column as CustomDataGridViewOutputTimerColumn).Maximum = (uint)Math.Pow(2, 12) - 1;
            column.Width = 100;

            column = grids[1].AddTextBoxColumn("lblOutputFunctionParameter", true);
            column.DataPropertyName = "ElementAsString";
            column.FillWeight = 100f;

            // The names Area1 to Area4 are required here too. SectorVisibility indexes
            // grids[1].Columns["AreaN"] and IsPrintableColumn filters by these names.
            column = grids[1].AddCheckBoxListColumn("lblOutputArea1");
            column.DataPropertyName = "Area1";
            column.Name = "Area1";
            column.FillWeight = 90f;
            (column as DataGridViewCheckBoxListColumn).Text = BrowserGallerexHercola.GetHexValuesStringItems();

            column = grids[1].AddCheckBoxListColumn("lblOutputArea2");
            column.DataPropertyName = "Area2";
            column.Name = "Area2";
            column.FillWeight = 90f;

            column = grids[1].AddCheckBoxListColumn("lblOutputArea3");
            column.DataPropertyName = "Area3";
            column.Name = "Area3";
            column.FillWeight = 90f;

            column = grids[1].AddCheckBoxListColumn("lblOutputArea4");
            column.DataPropertyName = "Area4";
            column.Name = "Area4";
            column.FillWeight = 90f;

            // Button-style check boxes, matching the cblLogicEq lists on the equation panel, which
            // the designer also sets to Appearance.Button.
            column = grids[1].AddCheckBoxListColumn("lblLogicEquation");
            (column as DataGridViewCheckBoxListColumn).CheckBoxAppearance = Appearance.Button;
            column.DataPropertyName = "LogicEquation";
            column.Name = "LogicEquation";
            column.FillWeight = 200f;
        }
        
        public override void InitPage()
        {
            // Must come first. FillOutputFunctionComboBox below reads the FunctionId column, so
            // the grid columns from AddColumns have to exist by this point.
            base.InitPage();

            // Each grid hands its editing control to DisplayCharacterFilter.AddKeyFilterToControl
            // whenever a cell enters edit mode, so typed keys pass through that filter.
            for (int i = 0; i < grids.Length; i++)
            {
                grids[i].EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DisplayCharacterFilter.AddKeyFilterToControl);
            }

            // Loads cmbOutputFunction and the grids[0] FunctionId column from the same item list,
            // so the detail combo and the grid offer identical choices.
            FillOutputFunctionComboBox();

            (cmbOutputFunctionMode as ComboBox).Items.AddRange(OutputFunctionManager.GetInstance(OutputFunctionUsage.OutputFunction).OutputFunctionModeStringItems.ToArray());

            // Same 0 to 4095 bounds as the grid timer column. This detail control's Minimum stays
            // 0 even when EnableControls raises the column's minimum to 1.
            numOutputTimer.Minimum = 0;
            numOutputTimer.Maximum = (Decimal)Math.Pow(2, 12) - 1;

            //Equation
            FillOutputFunctionComboBoxEq();

            (cmbOutputFunctionModeEq as ComboBox).Items.AddRange(OutputFunctionManager.GetInstance(OutputFunctionUsage.LogicFunction).OutputFunctionModeStringItems.ToArray());

            // Same bounds for the logic-function timer on the second tab.
            numOutputTimerEq.Minimum = 0;
            numOutputTimerEq.Maximum = (Decimal)Math.Pow(2, 12) - 1;

            //Combo Logic

            (cmbLogicEq1 as ComboBox).Items.AddRange(_equationLogicOperator.ToArray());
            (cmbLogicEq2 as ComboBox).Items.AddRange(_equationLogicOperator.ToArray());
            (cmbLogicEq3 as ComboBox).Items.AddRange(_equationLogicOperator.ToArray());
            (cmbLogicEq4 as ComboBox).Items.AddRange(_equationLogicOperator.ToArray());
            (cmbLogicEq5 as ComboBox).Items.AddRange(_equationLogicOperator.ToArray());
            (cmbLogicEq6 as ComboBox).Items.AddRange(_equationLogicOperator.ToArray());
            (cmbLogicEq7 as ComboBox).Items.AddRange(_equationLogicOperator.ToArray());
            (cmbLogicEq8 as ComboBox).Items.AddRange(_equationLogicOperator.ToArray());
        }

        public override void LoadData()
        {
            // Each source below is created only while still null, so later LoadData calls neither
            // add bindings a second time nor subscribe handlers twice.
            base.LoadData();

            #region First Table

            if (_sourceOutput == null)
            {
                // Every source's ListChanged goes to Output_ListChanged, which re-checks whether
                // the module's advanced mode still matches the page.
                _sourceOutput = new OutputBindingSource(this.Module);
                _sourceOutput.BindingComplete += new BindingCompleteEventHandler(_sourceOutput_BindingComplete);
                _sourceOutput.ListChanged += Output_ListChanged;

                // A function change on any row narrows the mode combo and re-applies the enable
                // and visibility rules, just like a selection change does.
                this.BindingOutput.OutputFunctionChanged += new EventHandler(OutputPage_OutputFunctionChanged);
                // The name-change events refill the matching parameter combos, so their entries
                // follow renamed inputs, users, keypads, technological items and outputs.
                this.BindingOutput.InputNameChanged += new EventHandler(BindingOutput_InputNameChanged);
                this.BindingOutput.UserNameChanged += new EventHandler(BindingOutput_UserNameChanged);
                this.BindingOutput.KeypadChanged += new EventHandler(BindingOutput_KeypadChanged);
                this.BindingOutput.TecnologicalNameChanged += new EventHandler(BindingOutput_TecnologicalNameChanged);
                this.BindingOutput.OutputNameChanged += new EventHandler(BindingOutput_OutputNameChanged);
                // The function logic list subscribes this same handler, so a scenario change from
                // either list re-lays out both tabs.
                this.BindingOutput.SectorPerAreaChanged += new EventHandler(BindingOutput_SectorPerAreaChanged);
                // Only the output list reports interlock changes. grids[1] has no InterLockOutput
                // column to colour.
                this.BindingOutput.InterLockChanged += new EventHandler(BindingOutput_InterLockChanged);

                // The key combo gets its items only here. No change handler refills it, unlike the
                // other parameter combos.
                cmbOutputFunctionKey.Items.AddRange(this.BindingOutput.ParameterNameArray(OutputParameterValues.Key));

                // The grid and the detail controls bind to the same _sourceOutput, so the row
                // current in the grid is the row the detail panel edits.
                grids[0].DataSource = _sourceOutput;
                // Selection changes trigger the same narrowing and enable pass as function
                // changes, applied over every selected row.
                grids[0].SelectionChanged += new EventHandler(OutputPage_SelectionChanged);

                // OnPropertyChanged writes each edit to the data object as soon as the control
                // property changes, not when the control loses focus.
                txtOutputName.DataBindings.Add("Text", _sourceOutput, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunction.DataBindings.Add("SelectedData", _sourceOutput, "FunctionId", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionMode.DataBindings.Add("SelectedData", _sourceOutput, "Mode", true, DataSourceUpdateMode.OnPropertyChanged);
                numOutputTimer.DataBindings.Add("Value", _sourceOutput, "Timer", true, DataSourceUpdateMode.OnPropertyChanged);
                // All eight parameter combos bind SelectedData to the same Element property.
                // EnableControls shows only those the selected function accepts, and the designer
                // stacks them at one position.
                cmbOutputFunctionInput.DataBindings.Add("SelectedData", _sourceOutput, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionOutput.DataBindings.Add("SelectedData", _sourceOutput, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionUser.DataBindings.Add("SelectedData", _sourceOutput, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionUserAndInstaller.DataBindings.Add("SelectedData", _sourceOutput, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionAddress.DataBindings.Add("SelectedData", _sourceOutput, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionTecnological.DataBindings.Add("SelectedData", _sourceOutput, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionKey.DataBindings.Add("SelectedData", _sourceOutput, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionControlDevice.DataBindings.Add("SelectedData", _sourceOutput, "Element", true, DataSourceUpdateMode.OnPropertyChanged);

                // Each area check list exchanges its Values array with the row's Area1 to Area4
                // property.
                chkOutputArea1.DataBindings.Add("Values", _sourceOutput, "Area1", true, DataSourceUpdateMode.OnPropertyChanged);
                chkOutputArea2.DataBindings.Add("Values", _sourceOutput, "Area2", true, DataSourceUpdateMode.OnPropertyChanged);
                chkOutputArea3.DataBindings.Add("Values", _sourceOutput, "Area3", true, DataSourceUpdateMode.OnPropertyChanged);
                chkOutputArea4.DataBindings.Add("Values", _sourceOutput, "Area4", true, DataSourceUpdateMode.OnPropertyChanged);

                // The description and image change with the selected function. Together with the
                // interlock caption below, they are bound like editable values.
                lblOutputFunctionDescription.DataBindings.Add("Text", _sourceOutput, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
                imgOutputFunction.DataBindings.Add("Image", _sourceOutput, "OutputImage", true, DataSourceUpdateMode.OnPropertyChanged);
                chkNoOutputHistory.DataBindings.Add("Checked", _sourceOutput, "NoOutputHistory", true, DataSourceUpdateMode.OnPropertyChanged);
                // The interlock box binds twice, once for Checked and once for its caption, so the
                // row also supplies the text shown next to the box.
                chkInterLockOutput.DataBindings.Add("Checked", _sourceOutput, "InterLockOutput", true, DataSourceUpdateMode.OnPropertyChanged);
                chkInterLockOutput.DataBindings.Add("Text", _sourceOutput, "InterLockOutputText", true, DataSourceUpdateMode.OnPropertyChanged);
            }

            #endregion
            #region Second Table

            // Mirrors the first table for the logic-function list and the Eq controls on the
            // second tab.
            if (_sourceFunctionLogic == null)
            {
                _sourceFunctionLogic = new FunctionLogicBindingSource(this.Module);
                _sourceFunctionLogic.BindingComplete += new BindingCompleteEventHandler(_sourceFunctionLogic_BindingComplete);
                _sourceFunctionLogic.ListChanged += Output_ListChanged;

                // The same event set as the output list, except that InterLockChanged is not
                // subscribed.
                this.BindingFunctionLogic.OutputFunctionChanged += new EventHandler(OutputPageEq_OutputFunctionChanged);
                this.BindingFunctionLogic.InputNameChanged += new EventHandler(BindingFunctionLogic_InputNameChanged);
                this.BindingFunctionLogic.UserNameChanged += new EventHandler(BindingFunctionLogic_UserNameChanged);
                this.BindingFunctionLogic.KeypadChanged += new EventHandler(BindingFunctionLogic_KeypadChanged);
                this.BindingFunctionLogic.TecnologicalNameChanged += new EventHandler(BindingFunctionLogic_TecnologicalNameChanged);
                this.BindingFunctionLogic.OutputNameChanged += new EventHandler(BindingFunctionLogic_OutputNameChanged);
                this.BindingFunctionLogic.SectorPerAreaChanged += new EventHandler(BindingOutput_SectorPerAreaChanged);

                // Like cmbOutputFunctionKey, filled once here and not refreshed by any change
                // handler.
                cmbOutputFunctionKeyEq.Items.AddRange(this.BindingFunctionLogic.ParameterNameArray(OutputParameterValues.Key));

                grids[1].DataSource = _sourceFunctionLogic;
                grids[1].SelectionChanged += new EventHandler(OutputPageEq_SelectionChanged);

                // The Eq panel has no name text box and no description label. Only function, mode,
                // timer, parameter, areas and image are bound.
                cmbOutputFunctionEq.DataBindings.Add("SelectedData", _sourceFunctionLogic, "FunctionId", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionModeEq.DataBindings.Add("SelectedData", _sourceFunctionLogic, "Mode", true, DataSourceUpdateMode.OnPropertyChanged);
                numOutputTimerEq.DataBindings.Add("Value", _sourceFunctionLogic, "Timer", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionInputEq.DataBindings.Add("SelectedData", _sourceFunctionLogic, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionOutputEq.DataBindings.Add("SelectedData", _sourceFunctionLogic, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionUserEq.DataBindings.Add("SelectedData", _sourceFunctionLogic, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionUserAndInstallerEq.DataBindings.Add("SelectedData", _sourceFunctionLogic, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionAddressEq.DataBindings.Add("SelectedData", _sourceFunctionLogic, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionTecnologicalEq.DataBindings.Add("SelectedData", _sourceFunctionLogic, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionKeyEq.DataBindings.Add("SelectedData", _sourceFunctionLogic, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputFunctionControlDeviceEq.DataBindings.Add("SelectedData", _sourceFunctionLogic, "Element", true, DataSourceUpdateMode.OnPropertyChanged);

                chkEqOutputArea1.DataBindings.Add("Values", _sourceFunctionLogic, "Area1", true, DataSourceUpdateMode.OnPropertyChanged);
                chkEqOutputArea2.DataBindings.Add("Values", _sourceFunctionLogic, "Area2", true, DataSourceUpdateMode.OnPropertyChanged);
                chkEqOutputArea3.DataBindings.Add("Values", _sourceFunctionLogic, "Area3", true, DataSourceUpdateMode.OnPropertyChanged);
                chkEqOutputArea4.DataBindings.Add("Values", _sourceFunctionLogic, "Area4", true, DataSourceUpdateMode.OnPropertyChanged);

                // The image is the only display binding on the Eq panel.
                imgOutputFunctionEq.DataBindings.Add("Image", _sourceFunctionLogic, "OutputImage", true, DataSourceUpdateMode.OnPropertyChanged);

                #region Third Table

                // Nested inside the function-logic block, so the equation source is created only
                // on the call that also creates _sourceFunctionLogic.
                if (_sourceEquationLogic == null)
                {
                    _sourceEquationLogic = new EquationLogicModeBindingSource(this.Module);
                    // Equation binding errors go to _sourceFunctionLogic_BindingComplete, which
                    // cancels the failed write and reports it through OnDataError.
                    _sourceEquationLogic.BindingComplete += new BindingCompleteEventHandler(_sourceFunctionLogic_BindingComplete);
                    _sourceEquationLogic.ListChanged += Output_ListChanged;

                    // Each operator combo N, from 1 to 8, stores its selection in EquationNMode on
                    // the single equation object.
                    cmbLogicEq1.DataBindings.Add("SelectedData", _sourceEquationLogic, "Equation1Mode", true, DataSourceUpdateMode.OnPropertyChanged);
                    cmbLogicEq2.DataBindings.Add("SelectedData", _sourceEquationLogic, "Equation2Mode", true, DataSourceUpdateMode.OnPropertyChanged);
                    cmbLogicEq3.DataBindings.Add("SelectedData", _sourceEquationLogic, "Equation3Mode", true, DataSourceUpdateMode.OnPropertyChanged);
                    cmbLogicEq4.DataBindings.Add("SelectedData", _sourceEquationLogic, "Equation4Mode", true, DataSourceUpdateMode.OnPropertyChanged);
                    cmbLogicEq5.DataBindings.Add("SelectedData", _sourceEquationLogic, "Equation5Mode", true, DataSourceUpdateMode.OnPropertyChanged);
                    cmbLogicEq6.DataBindings.Add("SelectedData", _sourceEquationLogic, "Equation6Mode", true, DataSourceUpdateMode.OnPropertyChanged);
                    cmbLogicEq7.DataBindings.Add("SelectedData", _sourceEquationLogic, "Equation7Mode", true, DataSourceUpdateMode.OnPropertyChanged);
                    cmbLogicEq8.DataBindings.Add("SelectedData", _sourceEquationLogic, "Equation8Mode", true, DataSourceUpdateMode.OnPropertyChanged);

                    // The data object decides which equation slots are editable. Each combo's
                    // Enabled follows its EquationNModeEnabled flag and updates when that property
                    // changes.
                    cmbLogicEq1.DataBindings.Add("Enabled", _sourceEquationLogic, "Equation1ModeEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
                    cmbLogicEq2.DataBindings.Add("Enabled", _sourceEquationLogic, "Equation2ModeEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
                    cmbLogicEq3.DataBindings.Add("Enabled", _sourceEquationLogic, "Equation3ModeEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
                    cmbLogicEq4.DataBindings.Add("Enabled", _sourceEquationLogic, "Equation4ModeEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
                    cmbLogicEq5.DataBindings.Add("Enabled", _sourceEquationLogic, "Equation5ModeEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
                    cmbLogicEq6.DataBindings.Add("Enabled", _sourceEquationLogic, "Equation6ModeEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
                    cmbLogicEq7.DataBindings.Add("Enabled", _sourceEquationLogic, "Equation7ModeEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
                    cmbLogicEq8.DataBindings.Add("Enabled", _sourceEquationLogic, "Equation8ModeEnabled", true, DataSourceUpdateMode.OnPropertyChanged);

                    // Each button list N exchanges its Values array with EquationNFunctionLogic.
                    cblLogicEq1.DataBindings.Add("Values", _sourceEquationLogic, "Equation1FunctionLogic", true, DataSourceUpdateMode.OnPropertyChanged);
                    cblLogicEq2.DataBindings.Add("Values", _sourceEquationLogic, "Equation2FunctionLogic", true, DataSourceUpdateMode.OnPropertyChanged);
                    cblLogicEq3.DataBindings.Add("Values", _sourceEquationLogic, "Equation3FunctionLogic", true, DataSourceUpdateMode.OnPropertyChanged);
                    cblLogicEq4.DataBindings.Add("Values", _sourceEquationLogic, "Equation4FunctionLogic", true, DataSourceUpdateMode.OnPropertyChanged);
                    cblLogicEq5.DataBindings.Add("Values", _sourceEquationLogic, "Equation5FunctionLogic", true, DataSourceUpdateMode.OnPropertyChanged);
                    cblLogicEq6.DataBindings.Add("Values", _sourceEquationLogic, "Equation6FunctionLogic", true, DataSourceUpdateMode.OnPropertyChanged);
                    cblLogicEq7.DataBindings.Add("Values", _sourceEquationLogic, "Equation7FunctionLogic", true, DataSourceUpdateMode.OnPropertyChanged);
                    cblLogicEq8.DataBindings.Add("Values", _sourceEquationLogic, "Equation8FunctionLogic", true, DataSourceUpdateMode.OnPropertyChanged);
                }

                #endregion
            }

            #endregion

            // Runs on every LoadData, not only the first, so area controls and column weights
            // follow the setup's current scenario.
            SectorVisibility();
        }
        /// <summary>
        /// Shows up to two warnings: the function-logic list is checked first, then the output
        /// list, and each check that returns false gets its own message box. Needs LoadData to have
        /// run.
        /// </summary>
        public void CheckEquationLogicPresence()
        {
            if (!this.BindingFunctionLogic.CheckEquationLogicPresence())
                MessageBox.Show(HercolaLocalization.getInstance().StringManager.GetString("warnLogicEquation"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (!this.BindingOutput.CheckEquationLogicPresence())
                MessageBox.Show(HercolaLocalization.getInstance().StringManager.GetString("warnLogicEquation2"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Restricts a mode combo to the modes that every selected output row's function supports.
        /// The current row's list seeds the result, and each selected row removes what its own list
        /// lacks: functions offering {A, B, C} and {B, C, D} leave {B, C}. The combo is then topped
        /// up with every known mode and stripped of the rest, and its first binding is re-read.
        /// </summary>
        private void UpdateFunctionModeComboBox(ComboBox comboBox)
        {
            int[] selectedIdxArray = grids[0].GetSelectedRows();
            // With no selected rows the combo keeps its current items.
            if (selectedIdxArray.Length < 1)
                return;
            // The seed comes from the grid's current row, while the loop below walks the selected
            // rows.
            byte functionId = this.BindingOutput[grids[0].CurrentRow.Index].FunctionId;
            // Copied so that RemoveAt below changes only this list, not the list the manager
            // returned.
            List<StringItem> adjustedChecking = new List<StringItem>(OutputFunctionManager.GetInstance(OutputFunctionUsage.OutputFunction).OutputFunction(functionId).ModeStringsList);

            for (int i = 0; i < selectedIdxArray.Length; i++)
            {
                List<StringItem> checker = OutputFunctionManager.GetInstance(OutputFunctionUsage.OutputFunction).OutputFunction(this.BindingOutput[selectedIdxArray[i]].FunctionId).ModeStringsList;
                // j advances only when an item is kept, because RemoveAt shifts the next item into
                // slot j.
                for (int j = 0; j < adjustedChecking.Count; )
                {
                    if (checker.Contains(adjustedChecking[j]))
                    {
                        j++;
                    }
                    else
                    {
                        adjustedChecking.RemoveAt(j);
                    }
                }
            }

            // Re-adding every mode first restores items that an earlier, narrower selection
            // removed. AddRemoveItemToCombo skips items already present, so nothing is duplicated.
            foreach (StringItem item in OutputFunctionManager.GetInstance(OutputFunctionUsage.OutputFunction).OutputFunctionModeStringItems)
            {
                AddRemoveItemToCombo(comboBox, item, true);
            }

            // Same index pattern as above: i stays put after a removal, because the following item
            // moves into slot i.
            for (int i = 0; i < comboBox.Items.Count; )
            {
                StringItem item = comboBox.Items[i] as StringItem;
                if (!adjustedChecking.Contains(item))
                {
                    AddRemoveItemToCombo(comboBox, item, false);
                }
                else
                {
                    i++;
                }
            }

            // Combos without a data binding skip this. A bound combo re-reads its value so its
            // selection matches the narrowed item set.
            if (comboBox.DataBindings.Count > 0)
            {
                comboBox.DataBindings[0].ReadValue();
            }
        }

        /// <summary>
        /// Same as UpdateFunctionModeComboBox, but for the logic function grid and the
        /// LogicFunction mode lists.
        /// </summary>
        /// <summary>
        /// The logic function of a code; a code with no function (0 in a blank setup) has no modes
        /// and no parameter.
        /// </summary>
        private static OutputFunction LogicFunction(byte functionId)
        {
            // Callers dereference the result straight away, so the fallback covers a code the
            // manager has no logic function for.
            return OutputFunctionManager.GetInstance(OutputFunctionUsage.LogicFunction).OutputFunction(functionId) ?? new OutputFunction();
        }

        /// <summary>
        /// Differs from the output version by going through LogicFunction. A selected row whose
        /// code is unknown contributes the fallback function's modes instead of failing on a null.
        /// </summary>
        private void UpdateFunctionModeComboBoxEq(ComboBox comboBox)
        {
            int[] selectedIdxArray = grids[1].GetSelectedRows();
            if (selectedIdxArray.Length < 1)
                return;
            byte functionId = this.BindingFunctionLogic[grids[1].CurrentRow.Index].FunctionId;
            List<StringItem> adjustedChecking = new List<StringItem>(LogicFunction(functionId).ModeStringsList);

            for (int i = 0; i < selectedIdxArray.Length; i++)
            {
                List<StringItem> checker = LogicFunction(this.BindingFunctionLogic[selectedIdxArray[i]].FunctionId).ModeStringsList;
                for (int j = 0; j < adjustedChecking.Count; )
                {
                    if (checker.Contains(adjustedChecking[j]))
                    {
                        j++;
                    }
                    else
                    {
                        adjustedChecking.RemoveAt(j);
                    }
                }
            }

            // The full LogicFunction mode set is re-added before narrowing, so items removed for
            // an earlier selection come back.
            foreach (StringItem item in OutputFunctionManager.GetInstance(OutputFunctionUsage.LogicFunction).OutputFunctionModeStringItems)
            {
                AddRemoveItemToCombo(comboBox, item, true);
            }

            for (int i = 0; i < comboBox.Items.Count; )
            {
                StringItem item = comboBox.Items[i] as StringItem;
                if (!adjustedChecking.Contains(item))
                {
                    AddRemoveItemToCombo(comboBox, item, false);
                }
                else
                {
                    i++;
                }
            }

            if (comboBox.DataBindings.Count > 0)
            {
                comboBox.DataBindings[0].ReadValue();
            }
        }

        /// <summary>
        /// Adding an item already present, or removing one that is absent, does nothing. That lets
        /// callers push the whole mode list through without tracking the combo's contents.
        /// </summary>
        private void AddRemoveItemToCombo(ComboBox combo, StringItem item, bool add)
        {
            if (add)
            {
                if (!combo.Items.Contains(item))
                {
                    combo.Items.Add(item);
                }
            }
            else
            {
                if (combo.Items.Contains(item))
                {
                    combo.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Applies three all-rows rules to the first tab for the current selection. Mode is
        /// editable only if every selected function has modes. Timer is editable only if every
        /// selected mode is timed. Each parameter combo is shown, and the areas enabled, only if
        /// every selected function's Parameter mask has that bit.
        /// </summary>
        private void EnableControls()
        {
            // With nothing selected, every control and column keeps its last state.
            if (grids[0].GetSelectedRows().Length < 1)
                return;
            bool enabled = true;
            foreach (int curRow in grids[0].GetSelectedRows())
            {
                // A single selected function with an empty mode list disables mode editing for the
                // whole selection.
                if (OutputFunctionManager.GetInstance(OutputFunctionUsage.OutputFunction).OutputFunction(this.BindingOutput[curRow].FunctionId).ModeStringsList.Count == 0)
                {
                    enabled = false;
                    break;
                }
            }
            //controls
            if (lblOutputMode.Enabled != enabled)
            {
                // Enabled is assigned only when it differs, so an unchanged state causes no
                // assignment.
                lblOutputMode.Enabled = enabled;
            }
            if (cmbOutputFunctionMode.Enabled != enabled)
            {
                cmbOutputFunctionMode.Enabled = enabled;
            }
            //grid column
            foreach (DataGridViewColumn col in grids[0].Columns)
            {
                // Matched by DataPropertyName, so the unnamed Mode column in grids[1] works the
                // same way. The loop stops at the first match.
                if (col.DataPropertyName.Equals("Mode"))
                {
                    if (col.ReadOnly != !enabled)
                    {
                        col.ReadOnly = !enabled;
                    }
                    break;
                }
            }

            enabled = true;

            OutputModeValues tempMode;
            foreach (int currentRow in grids[0].GetSelectedRows())
            {
                tempMode = this.BindingOutput[currentRow].Mode;
                // Only NRTP, RTP, NRTN and RTN count as timed. Any other mode among the selected
                // rows disables the timer for all of them.
                if (tempMode != OutputModeValues.NRTP &&
                    tempMode != OutputModeValues.RTP &&
                    tempMode != OutputModeValues.NRTN &&
                    tempMode != OutputModeValues.RTN)
                {
                    enabled = false;
                    break;
                }
            }
            //controls
            if (lblOutputTimer.Enabled != enabled)
            {
                lblOutputTimer.Enabled = enabled;
            }
            if (numOutputTimer.Enabled != enabled)
            {
                numOutputTimer.Enabled = enabled;
            }
            //grid column
            foreach (DataGridViewColumn col in grids[0].Columns)
            {
                if (col.DataPropertyName.Equals("Timer"))
                {
                    if (col.ReadOnly != !enabled)
                    {
                        col.ReadOnly = !enabled;
                    }
                    // While timed, the grid column's Minimum becomes 1; otherwise it goes back to
                    // 0. numOutputTimer keeps the 0 minimum set in InitPage.
                    if (enabled)
                    {
                        (col as CustomDataGridViewOutputTimerColumn).Minimum = 1u;
                        break;
                    }

                    (col as CustomDataGridViewOutputTimerColumn).Minimum = 0u;

                    break;
                }
            }
            //Load Upper Controls
            bool inDevName = true;
            // Each flag starts true and is cleared by any selected row whose function lacks that
            // bit, giving an AND over the selection.
            bool userDevName = true;
            bool userDevNameAndInstaller = true;
            bool area = true;
            bool addrDevName = true;
            bool tecDevName = true;
            bool keypadDevName = true;
            bool hexareaDevName = true;
            bool outDevName = true;
            foreach (int currentRow in grids[0].GetSelectedRows())
            {
                // Parameter is a bit mask of OutputParameterValues. Selecting one function with
                // Input and Area and another with only Input leaves inDevName true and area false:
                // the input combo shows and the area controls lock.
                short tempval = OutputFunctionManager.GetInstance(OutputFunctionUsage.OutputFunction).OutputFunction(this.BindingOutput[currentRow].FunctionId).Parameter;
                if ((tempval & (short)OutputParameterValues.Input) == 0)
                    inDevName = false;
                if ((tempval & (short)OutputParameterValues.User) == 0)
                    userDevName = false;
                if ((tempval & (short)OutputParameterValues.UserAndInstaller) == 0)
                    userDevNameAndInstaller = false;
                if ((tempval & (short)OutputParameterValues.Area) == 0)
                    area = false;
                if ((tempval & (short)OutputParameterValues.Address) == 0)
                    addrDevName = false;
                if ((tempval & (short)OutputParameterValues.Tecnological) == 0)
                    tecDevName = false;
                if ((tempval & (short)OutputParameterValues.Key) == 0)
                    keypadDevName = false;
                // hexareaDevName tracks the ControlDevice bit and drives
                // cmbOutputFunctionControlDevice.
                if ((tempval & (short)OutputParameterValues.ControlDevice) == 0)
                    hexareaDevName = false;
                if ((tempval & (short)OutputParameterValues.Output) == 0)
                    outDevName = false;
            }
            cmbOutputFunctionInput.Visible = inDevName;
            cmbOutputFunctionOutput.Visible = outDevName;
            cmbOutputFunctionUser.Visible = userDevName;
            cmbOutputFunctionUserAndInstaller.Visible = userDevNameAndInstaller;
            cmbOutputFunctionAddress.Visible = addrDevName;
            cmbOutputFunctionTecnological.Visible = tecDevName;
            cmbOutputFunctionKey.Visible = keypadDevName;
            cmbOutputFunctionControlDevice.Visible = hexareaDevName;
            // The parameter label is enabled when at least one parameter combo is visible.
            lblOutputFunctionParameter.Enabled = userDevNameAndInstaller || hexareaDevName || outDevName || inDevName || userDevName ||
                addrDevName || tecDevName || keypadDevName;
            // When no parameter combo applies, the disabled placeholder takes the shared slot, so
            // exactly one of the two cases holds and the slot is never empty.
            cmbOutputDummy.Visible = !(userDevNameAndInstaller || hexareaDevName || outDevName || inDevName || userDevName ||
                addrDevName || tecDevName || keypadDevName);
            //Bottom Controls
            lblOutputArea1.Enabled = area;
            lblOutputArea2.Enabled = area;
            lblOutputArea3.Enabled = area;
            lblOutputArea4.Enabled = area;
            chkOutputArea1.Enabled = area;
            chkOutputArea2.Enabled = area;
            chkOutputArea3.Enabled = area;
            chkOutputArea4.Enabled = area;
            foreach (DataGridViewColumn col in grids[0].Columns)
            {
                // Matches Area1 to Area4. Substring(0, 4) needs every grids[0] DataPropertyName to
                // be at least four characters long; "Name" and "Mode" are exactly four.
                if (col.DataPropertyName.Substring(0, 4).Equals("Area"))
                {
                    if (col.ReadOnly != !area)
                        col.ReadOnly = !area;
                }
            }
        }

        /// <summary>
        /// The same three rules for grids[1] and the Eq controls, using LogicFunction for each
        /// row's modes and parameter mask. Here Enabled is assigned without first comparing.
        /// </summary>
        private void EnableControlsEq()
        {
            if (grids[1].GetSelectedRows().Length < 1)
                return;
            bool enabled = true;
            foreach (int curRow in grids[1].GetSelectedRows())
            {
                // Through LogicFunction an unknown code yields the fallback function, whose mode
                // count decides the result instead of a null.
                if (LogicFunction(this.BindingFunctionLogic[curRow].FunctionId).ModeStringsList.Count == 0)
                {
                    enabled = false;
                    break;
                }
            }
            //controls
            lblOutputModeEq.Enabled = enabled;
            cmbOutputFunctionModeEq.Enabled = enabled;
            //grid column
            foreach (DataGridViewColumn col in grids[1].Columns)
            {
                if (col.DataPropertyName.Equals("Mode"))
                {
                    if (col.ReadOnly != !enabled)
                    {
                        col.ReadOnly = !enabled;
                    }
                    break;
                }
            }

            enabled = true;

            OutputModeValues tempMode;
            foreach (int currentRow in grids[1].GetSelectedRows())
            {
                // Same timed-mode test as the output tab, read from the function logic rows.
                tempMode = this.BindingFunctionLogic[currentRow].Mode;
                if (tempMode != OutputModeValues.NRTP &&
                    tempMode != OutputModeValues.RTP &&
                    tempMode != OutputModeValues.NRTN &&
                    tempMode != OutputModeValues.RTN)
                {
                    enabled = false;
                    break;
                }
            }
            //controls
            lblOutputTimerEq.Enabled = enabled;
            numOutputTimerEq.Enabled = enabled;
            //grid column
            foreach (DataGridViewColumn col in grids[1].Columns)
            {
                if (col.DataPropertyName.Equals("Timer"))
                {
                    if (col.ReadOnly != !enabled)
                    {
                        col.ReadOnly = !enabled;
                    }
                    if (enabled)
                    {
                        (col as CustomDataGridViewOutputTimerColumn).Minimum = 1u;
                        break;
                    }

                    (col as CustomDataGridViewOutputTimerColumn).Minimum = 0u;
                    break;
                }
            }
            //Load Upper Controls
            bool inDevName = true;
            bool userDevName = true;
            bool userDevNameAndInstaller = true;
            bool area = true;
            bool addrDevName = true;
            bool tecDevName = true;
            bool keypadDevName = true;
            bool hexareaDevName = true;
            bool outDevName = true;
            foreach (int currentRow in grids[1].GetSelectedRows())
            {
                // The same mask test, with LogicFunction supplying each row's Parameter.
                short tempval = LogicFunction(this.BindingFunctionLogic[currentRow].FunctionId).Parameter;
                if ((tempval & (short)OutputParameterValues.Input) == 0)
                    inDevName = false;
                if ((tempval & (short)OutputParameterValues.User) == 0)
                    userDevName = false;
                if ((tempval & (short)OutputParameterValues.UserAndInstaller) == 0)
                    userDevNameAndInstaller = false;
                if ((tempval & (short)OutputParameterValues.Area) == 0)
                    area = false;
                if ((tempval & (short)OutputParameterValues.Address) == 0)
                    addrDevName = false;
                if ((tempval & (short)OutputParameterValues.Tecnological) == 0)
                    tecDevName = false;
                if ((tempval & (short)OutputParameterValues.Key) == 0)
                    keypadDevName = false;
                if ((tempval & (short)OutputParameterValues.ControlDevice) == 0)
                    hexareaDevName = false;
                if ((tempval & (short)OutputParameterValues.Output) == 0)
                    outDevName = false;
            }
            cmbOutputFunctionInputEq.Visible = inDevName;
            cmbOutputFunctionOutputEq.Visible = outDevName;
            cmbOutputFunctionUserEq.Visible = userDevName;
            cmbOutputFunctionUserAndInstallerEq.Visible = userDevNameAndInstaller;
            cmbOutputFunctionAddressEq.Visible = addrDevName;
            cmbOutputFunctionTecnologicalEq.Visible = tecDevName;
            cmbOutputFunctionKeyEq.Visible = keypadDevName;
            cmbOutputFunctionControlDeviceEq.Visible = hexareaDevName;
            // Same label and placeholder rule as the output tab: the dummy shows only when no Eq
            // parameter combo applies.
            lblOutputFunctionParameterEq.Enabled = userDevNameAndInstaller || hexareaDevName || outDevName || inDevName || userDevName ||
                addrDevName || tecDevName || keypadDevName;
            cmbOutputDummyEq.Visible = !(userDevNameAndInstaller || hexareaDevName || outDevName || inDevName || userDevName ||
                addrDevName || tecDevName || keypadDevName);
            //Bottom Controls
            lblEqOutputArea1.Enabled = area;
            lblEqOutputArea2.Enabled = area;
            lblEqOutputArea3.Enabled = area;
            lblEqOutputArea4.Enabled = area;
            chkEqOutputArea1.Enabled = area;
            chkEqOutputArea2.Enabled = area;
            chkEqOutputArea3.Enabled = area;
            chkEqOutputArea4.Enabled = area;
            foreach (DataGridViewColumn col in grids[1].Columns)
            {
                // The four-character rule also covers grids[1], whose DataPropertyNames include
                // ElementAsString and LogicEquation.
                if (col.DataPropertyName.Substring(0, 4).Equals("Area"))
                {
                    if (col.ReadOnly != !area)
                        col.ReadOnly = !area;
                }
            }
        }

        /// <summary>
        /// Order matters here. First the description is re-read; then both function lists are
        /// re-localized and reloaded; then both function combos re-read FunctionId, so they select
        /// the same function among the fresh items.
        /// </summary>
        void StringManager_LanguadeIDChanged(object sender, EventArgs e)
        {
            // The empty catch lets a language change pass while the label has no binding, as
            // before LoadData, when DataBindings[0] throws.
            try
            {
                lblOutputFunctionDescription.DataBindings[0].ReadValue();
            }
            catch
            {
            }

            // Not guarded by a try. These rebuild the grid FunctionId columns too, so they need
            // AddColumns to have run.
            FillOutputFunctionComboBox();
            FillOutputFunctionComboBoxEq();

            // Both re-reads share one try, so a failure on cmbOutputFunction also skips
            // cmbOutputFunctionEq.
            try
            {
                cmbOutputFunction.DataBindings[0].ReadValue();
                cmbOutputFunctionEq.DataBindings[0].ReadValue();
            }
            catch
            {
            }
        }

        /// <summary>
        /// index is the grid number: 0 for outputs, 1 for logic functions. Only the Mode column's
        /// editing combo gets narrowed, the same way as the detail mode combo; other columns get
        /// just the base handling.
        /// </summary>
        protected override void OnValidateComboBox(int index, ComboBox control, int columnIdx, int rowIdx)
        {
            base.OnValidateComboBox(index, control, columnIdx, rowIdx);
            switch (index)
            {
                case 0:
                    {
                        if (grids[index].Columns[columnIdx].DataPropertyName.Equals("Mode"))
                        {
                            UpdateFunctionModeComboBox(control as ComboBox);
                        }
                        break;
                    }

                case 1:
                    {
                        if (grids[index].Columns[columnIdx].DataPropertyName.Equals("Mode"))
                        {
                            UpdateFunctionModeComboBoxEq(control as ComboBox);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Clearing first drops names that no longer exist. ReadValue then re-selects the row's
        /// current Element among the fresh items. DataBindings[0] exists only after LoadData.
        /// </summary>
        private void FillInputNameComboBox()
        {
            cmbOutputFunctionInput.Items.Clear();
            cmbOutputFunctionInput.Items.AddRange(this.BindingOutput.ParameterNameArray(OutputParameterValues.Input));
            //force cmbOutputFunctionInput Combo Update
            cmbOutputFunctionInput.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Same rebuild-then-reselect pattern for output names.
        /// </summary>
        private void FillOutputNameComboBox()
        {
            cmbOutputFunctionOutput.Items.Clear();
            cmbOutputFunctionOutput.Items.AddRange(this.BindingOutput.ParameterNameArray(OutputParameterValues.Output));
            //force cmbOutputFunctionOutput Combo Update
            cmbOutputFunctionOutput.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Same pattern for user names. The user-change handler calls it together with the
        /// user-and-installer refill.
        /// </summary>
        private void FillUserNameComboBox()
        {
            cmbOutputFunctionUser.Items.Clear();
            cmbOutputFunctionUser.Items.AddRange(this.BindingOutput.ParameterNameArray(OutputParameterValues.User));
            //force cmbOutputFunctionUser Combo Update
            cmbOutputFunctionUser.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Same pattern, fed with the UserAndInstaller names from the output list.
        /// </summary>
        private void FillUserAndInstallerNameComboBox()
        {
            cmbOutputFunctionUserAndInstaller.Items.Clear();
            cmbOutputFunctionUserAndInstaller.Items.AddRange(this.BindingOutput.ParameterNameArray(OutputParameterValues.UserAndInstaller));
            //force cmbOutputFunctionUserAndInstaller Combo Update
            cmbOutputFunctionUserAndInstaller.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Address names; rebuilt when the keypad list changes.
        /// </summary>
        private void FillAddressComboBox()
        {
            cmbOutputFunctionAddress.Items.Clear();
            cmbOutputFunctionAddress.Items.AddRange(this.BindingOutput.ParameterNameArray(OutputParameterValues.Address));
            //force cmbOutputFunctionAddress Combo Update
            cmbOutputFunctionAddress.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Technological names; rebuilt on TecnologicalNameChanged.
        /// </summary>
        private void FillTecnologicalComboBox()
        {
            cmbOutputFunctionTecnological.Items.Clear();
            cmbOutputFunctionTecnological.Items.AddRange(this.BindingOutput.ParameterNameArray(OutputParameterValues.Tecnological));
            //force cmbOutputFunctionTecnological Combo Update
            cmbOutputFunctionTecnological.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Control-device names; rebuilt together with addresses on a keypad change.
        /// </summary>
        private void FillControlDeviceComboBox()
        {
            cmbOutputFunctionControlDevice.Items.Clear();
            cmbOutputFunctionControlDevice.Items.AddRange(this.BindingOutput.ParameterNameArray(OutputParameterValues.ControlDevice));
            //force cmbOutputFunctionControlDevice Combo Update
            cmbOutputFunctionControlDevice.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Input names for the Eq tab, read from the function logic list rather than the output
        /// list.
        /// </summary>
        private void FillInputNameComboBoxEq()
        {
            cmbOutputFunctionInputEq.Items.Clear();
            cmbOutputFunctionInputEq.Items.AddRange(this.BindingFunctionLogic.ParameterNameArray(OutputParameterValues.Input));
            //force cmbOutputFunctionInputEq Combo Update
            cmbOutputFunctionInputEq.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Shared by InitPage and the language handler. It refreshes each function item's text,
        /// then loads the same items into cmbOutputFunction and the grids[0] FunctionId column.
        /// </summary>
        private void FillOutputFunctionComboBox()
        {
            cmbOutputFunction.Items.Clear();

            List<StringItem> stringItemList = OutputFunctionManager.GetInstance(OutputFunctionUsage.OutputFunction).OutputFunctionStringItems;

            foreach (StringItem item in stringItemList)
            {
                // Each item's text is refreshed before the items go to the controls, so both
                // controls show the updated text.
                item.UpdateText();
            }

            cmbOutputFunction.Items.AddRange(stringItemList.ToArray());

            // Looked up by the column Name set in AddColumns. Without that Name, col would be
            // null.
            DataGridViewComboBoxColumn col = grids[0].Columns["FunctionId"] as DataGridViewComboBoxColumn;
            col.Items.Clear();
            col.Items.AddRange(stringItemList.ToArray());
        }

        /// <summary>
        /// Same as FillOutputFunctionComboBox, using the LogicFunction items, cmbOutputFunctionEq
        /// and the grids[1] FunctionId column.
        /// </summary>
        private void FillOutputFunctionComboBoxEq()
        {
            cmbOutputFunctionEq.Items.Clear();

            List<StringItem> stringItemList = OutputFunctionManager.GetInstance(OutputFunctionUsage.LogicFunction).OutputFunctionStringItems;

            foreach (StringItem item in stringItemList)
            {
                item.UpdateText();
            }

            cmbOutputFunctionEq.Items.AddRange(stringItemList.ToArray());

            DataGridViewComboBoxColumn col = grids[1].Columns["FunctionId"] as DataGridViewComboBoxColumn;
            col.Items.Clear();
            col.Items.AddRange(stringItemList.ToArray());
        }

        /// <summary>
        /// Output names for the Eq tab, rebuilt on the function logic list's OutputNameChanged.
        /// </summary>
        private void FillOutputNameComboBoxEq()
        {
            cmbOutputFunctionOutputEq.Items.Clear();
            cmbOutputFunctionOutputEq.Items.AddRange(this.BindingFunctionLogic.ParameterNameArray(OutputParameterValues.Output));
            //force cmbOutputFunctionOutputEq Combo Update
            cmbOutputFunctionOutputEq.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// User names for the Eq tab, rebuilt together with the user-and-installer list.
        /// </summary>
        private void FillUserNameComboBoxEq()
        {
            cmbOutputFunctionUserEq.Items.Clear();
            cmbOutputFunctionUserEq.Items.AddRange(this.BindingFunctionLogic.ParameterNameArray(OutputParameterValues.User));
            //force cmbOutputFunctionUserEq Combo Update
            cmbOutputFunctionUserEq.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// User-and-installer names for the Eq tab.
        /// </summary>
        private void FillUserAndInstallerNameComboBoxEq()
        {
            cmbOutputFunctionUserAndInstallerEq.Items.Clear();
            cmbOutputFunctionUserAndInstallerEq.Items.AddRange(this.BindingFunctionLogic.ParameterNameArray(OutputParameterValues.UserAndInstaller));
            //force cmbOutputFunctionUserAndInstallerEq Combo Update
            cmbOutputFunctionUserAndInstallerEq.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Address names for the Eq tab, rebuilt on a keypad change.
        /// </summary>
        private void FillAddressComboBoxEq()
        {
            cmbOutputFunctionAddressEq.Items.Clear();
            cmbOutputFunctionAddressEq.Items.AddRange(this.BindingFunctionLogic.ParameterNameArray(OutputParameterValues.Address));
            //force cmbOutputFunctionAddressEq Combo Update
            cmbOutputFunctionAddressEq.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Technological names for the Eq tab.
        /// </summary>
        private void FillTecnologicalComboBoxEq()
        {
            cmbOutputFunctionTecnologicalEq.Items.Clear();
            cmbOutputFunctionTecnologicalEq.Items.AddRange(this.BindingFunctionLogic.ParameterNameArray(OutputParameterValues.Tecnological));
            //force cmbOutputFunctionTecnologicalEq Combo Update
            cmbOutputFunctionTecnologicalEq.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Control-device names for the Eq tab, rebuilt together with addresses.
        /// </summary>
        private void FillControlDeviceComboBoxEq()
        {
            cmbOutputFunctionControlDeviceEq.Items.Clear();
            cmbOutputFunctionControlDeviceEq.Items.AddRange(this.BindingFunctionLogic.ParameterNameArray(OutputParameterValues.ControlDevice));
            //force cmbOutputFunctionControlDeviceEq Combo Update
            cmbOutputFunctionControlDeviceEq.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Lays out both tabs' area controls from the setup's SectorPerAreaType. Area4Sector4 gives
        /// up to four single-width lists, Area2Sector8 up to two double-width lists, and
        /// Area1Sector16 one wide list. Areas beyond the first show only in advanced mode, and
        /// column weights and group box sizes follow the scenario.
        /// </summary>
        private void SectorVisibility()
        {
            // Widths: single 117, double 2 × 117 = 234, and a fixed 618 for the one-list case.
            int singleWidth = 117;
            int doubleWidth = 2 * singleWidth;
            int quadWidth = 618;

            // The cast assumes the module's setup object is a HercolaSetupDataV8.
            ScenarioType SelectedOperation = ((HercolaSetupDataV8)this.Module.Setup.Setup).SectorPerAreaType;
            switch (SelectedOperation)
            {
                // Example: in base mode Area1 is 117 wide, Areas 2 to 4 are hidden and the group
                // box is 190 high. In advanced mode all four show and the group grows to 284.
                case ScenarioType.Area4Sector4:
                    {
                        grids[0].SetColumnVisibility("lblOutputArea1", true, false);
                        grids[0].Columns["Area1"].FillWeight = 90f;
                        // In every call here the last argument is the negation of the visibility
                        // argument.
                        grids[0].SetColumnVisibility("lblOutputArea2", IsAdvancedOperationMode, !IsAdvancedOperationMode);
                        grids[0].Columns["Area2"].FillWeight = 90f;
                        grids[0].SetColumnVisibility("lblOutputArea3", IsAdvancedOperationMode, !IsAdvancedOperationMode);
                        grids[0].Columns["Area3"].FillWeight = 90f;
                        grids[0].SetColumnVisibility("lblOutputArea4", IsAdvancedOperationMode, !IsAdvancedOperationMode);
                        grids[0].Columns["Area4"].FillWeight = 90f;
                        grids[0].Columns["InterLockOutput"].FillWeight = 70f;

                        this.chkOutputArea1.Visible = true;
                        this.chkOutputArea1.Width = singleWidth;
                        this.chkOutputArea2.Visible = IsAdvancedOperationMode;
                        this.chkOutputArea2.Width = singleWidth;
                        this.chkOutputArea3.Visible = IsAdvancedOperationMode;
                        this.chkOutputArea3.Width = singleWidth;
                        this.chkOutputArea4.Visible = IsAdvancedOperationMode;
                        this.chkOutputArea4.Width = singleWidth;
                        this.lblOutputArea1.Visible = true;
                        this.lblOutputArea2.Visible = IsAdvancedOperationMode;
                        this.lblOutputArea3.Visible = IsAdvancedOperationMode;
                        this.lblOutputArea4.Visible = IsAdvancedOperationMode;

                        if (IsAdvancedOperationMode)
                        {
                            groupOutputFunctionModeSettings.Height = 284;
                        }
                        else
                        {
                            groupOutputFunctionModeSettings.Height = 190;
                        }
                        groupOutputFunctionModeSettings.Width = 543;

                        grids[1].SetColumnVisibility("lblOutputArea1", true, false);
                        grids[1].Columns["Area1"].FillWeight = 90f;
                        grids[1].SetColumnVisibility("lblOutputArea2", IsAdvancedOperationMode, !IsAdvancedOperationMode);
                        grids[1].Columns["Area2"].FillWeight = 90f;
                        grids[1].SetColumnVisibility("lblOutputArea3", IsAdvancedOperationMode, !IsAdvancedOperationMode);
                        grids[1].Columns["Area3"].FillWeight = 90f;
                        grids[1].SetColumnVisibility("lblOutputArea4", IsAdvancedOperationMode, !IsAdvancedOperationMode);
                        grids[1].Columns["Area4"].FillWeight = 90f;

                        this.chkEqOutputArea1.Visible = true;
                        this.chkEqOutputArea1.Width = singleWidth;
                        this.chkEqOutputArea2.Visible = IsAdvancedOperationMode;
                        this.chkEqOutputArea2.Width = singleWidth;
                        this.chkEqOutputArea3.Visible = IsAdvancedOperationMode;
                        this.chkEqOutputArea3.Width = singleWidth;
                        this.chkEqOutputArea4.Visible = IsAdvancedOperationMode;
                        this.chkEqOutputArea4.Width = singleWidth;
                        this.lblEqOutputArea1.Visible = true;
                        this.lblEqOutputArea2.Visible = IsAdvancedOperationMode;
                        this.lblEqOutputArea3.Visible = IsAdvancedOperationMode;
                        this.lblEqOutputArea4.Visible = IsAdvancedOperationMode;

                        if (IsAdvancedOperationMode)
                        {
                            groupOutputFunctionModeSettingsEq.Height = 284;
                        }
                        else
                        {
                            groupOutputFunctionModeSettingsEq.Height = 190;
                        }
                        groupOutputFunctionModeSettingsEq.Width = 543;

                        break;
                    }

                // Fewer, wider lists, each 234 wide. The column weight doubles to 180 on grids[0]
                // and becomes 120 on grids[1]. Advanced mode adds Area2 and a group height of 208.
                case ScenarioType.Area2Sector8:
                    {
                        grids[0].SetColumnVisibility("lblOutputArea1", true, false);
                        grids[0].Columns["Area1"].FillWeight = 180f;
                        grids[0].SetColumnVisibility("lblOutputArea2", IsAdvancedOperationMode, !IsAdvancedOperationMode);
                        grids[0].Columns["Area2"].FillWeight = 180f;
                        grids[0].SetColumnVisibility("lblOutputArea3", false, true);
                        grids[0].SetColumnVisibility("lblOutputArea4", false, true);
                        grids[0].Columns["InterLockOutput"].FillWeight = 70f;

                        this.chkOutputArea1.Visible = true;
                        this.chkOutputArea1.Width = doubleWidth;
                        this.chkOutputArea2.Visible = IsAdvancedOperationMode;
                        this.chkOutputArea2.Width = doubleWidth;
                        this.chkOutputArea3.Visible = false;
                        this.chkOutputArea4.Visible = false;
                        this.lblOutputArea1.Visible = true;
                        this.lblOutputArea2.Visible = IsAdvancedOperationMode;
                        this.lblOutputArea3.Visible = false;
                        this.lblOutputArea4.Visible = false;

                        if (IsAdvancedOperationMode)
                        {
                            groupOutputFunctionModeSettings.Height = 208;
                        }
                        else
                        {
                            groupOutputFunctionModeSettings.Height = 190;
                        }
                        groupOutputFunctionModeSettings.Width = 543;


                        grids[1].SetColumnVisibility("lblOutputArea1", true, false);
                        grids[1].Columns["Area1"].FillWeight = 120f;
                        grids[1].SetColumnVisibility("lblOutputArea2", IsAdvancedOperationMode, !IsAdvancedOperationMode);
                        grids[1].Columns["Area2"].FillWeight = 120f;
                        grids[1].SetColumnVisibility("lblOutputArea3", false, true);
                        grids[1].SetColumnVisibility("lblOutputArea4", false, true);

                        this.chkEqOutputArea1.Visible = true;
                        this.chkEqOutputArea1.Width = doubleWidth;
                        this.chkEqOutputArea2.Visible = IsAdvancedOperationMode;
                        this.chkEqOutputArea2.Width = doubleWidth;
                        this.chkEqOutputArea3.Visible = false;
                        this.chkEqOutputArea4.Visible = false;
                        this.lblEqOutputArea1.Visible = true;
                        this.lblEqOutputArea2.Visible = IsAdvancedOperationMode;
                        this.lblEqOutputArea3.Visible = false;
                        this.lblEqOutputArea4.Visible = false;

                        if (IsAdvancedOperationMode)
                        {
                            groupOutputFunctionModeSettingsEq.Height = 208;
                        }
                        else
                        {
                            groupOutputFunctionModeSettingsEq.Height = 190;
                        }
                        groupOutputFunctionModeSettingsEq.Width = 543;

                        break;
                    }

                // A single 618-wide list. Advanced mode changes nothing here, and both group boxes
                // go back to the 651 designer width.
                case ScenarioType.Area1Sector16:
                    {
                        grids[0].SetColumnVisibility("lblOutputArea1", true, false);
                        grids[0].Columns["Area1"].FillWeight = 360f;
                        grids[0].SetColumnVisibility("lblOutputArea2", false, true);
                        grids[0].SetColumnVisibility("lblOutputArea3", false, true);
                        grids[0].SetColumnVisibility("lblOutputArea4", false, true);
                        grids[0].Columns["InterLockOutput"].FillWeight = 70f;

                        this.chkOutputArea1.Visible = true;
                        this.chkOutputArea1.Width = quadWidth;
                        this.chkOutputArea2.Visible = false;
                        this.chkOutputArea3.Visible = false;
                        this.chkOutputArea4.Visible = false;
                        this.lblOutputArea1.Visible = true;
                        this.lblOutputArea2.Visible = false;
                        this.lblOutputArea3.Visible = false;
                        this.lblOutputArea4.Visible = false;

                        groupOutputFunctionModeSettings.Height = 190;
                        groupOutputFunctionModeSettings.Width = 651;

                        grids[1].SetColumnVisibility("lblOutputArea1", true, false);
                        grids[1].Columns["Area1"].FillWeight = 250f;
                        grids[1].SetColumnVisibility("lblOutputArea2", false, true);
                        grids[1].SetColumnVisibility("lblOutputArea3", false, true);
                        grids[1].SetColumnVisibility("lblOutputArea4", false, true);

                        this.chkEqOutputArea1.Visible = true;
                        this.chkEqOutputArea1.Width = quadWidth;
                        this.chkEqOutputArea2.Visible = false;
                        this.chkEqOutputArea3.Visible = false;
                        this.chkEqOutputArea4.Visible = false;
                        this.lblEqOutputArea1.Visible = true;
                        this.lblEqOutputArea2.Visible = false;
                        this.lblEqOutputArea3.Visible = false;
                        this.lblEqOutputArea4.Visible = false;

                        groupOutputFunctionModeSettingsEq.Height = 190;
                        groupOutputFunctionModeSettingsEq.Width = 651;

                        break;
                    }

                // Any other scenario leaves the layout as it was.
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// Syncs the page to the module's advanced mode. It runs on every list change but works
        /// only when the flags differ. It then sets area column visibility per scenario, updates
        /// the first tab's area controls and group height, and inserts or removes the logic tab.
        /// </summary>
        private void OnModuleOperationModeChanged()
        {
            // The page flag starts false, so while the module stays in base mode this returns at
            // once and nothing below runs.
            if (this.IsAdvancedOperationMode == this.Module.IsAdvancedOperationMode)
                return;

            //Update the flag
            this.IsAdvancedOperationMode = this.Module.IsAdvancedOperationMode;
            bool isAdvanced = this.Module.IsAdvancedOperationMode;
            ScenarioType SelectedOperation = ((HercolaSetupDataV8)this.Module.Setup.Setup).SectorPerAreaType;

            // Everything below is skipped while the tab control has no pages.
            if (this.tabControl.TabCount > 0)
            {
                // The grids[1] columns are also updated inside this check on grids[0]'s column
                // count.
                if (this.grids[0].Columns.Count > 0)
                {
                    if (isAdvanced)
                    {
                        // Example: advanced with Area2Sector8 shows Area2 and hides Area3 and
                        // Area4. Area1Sector16 hides all three, and Area4Sector4 shows all three.
                        grids[0].SetColumnVisibility("lblOutputArea2", SelectedOperation != ScenarioType.Area1Sector16, SelectedOperation == ScenarioType.Area1Sector16);
                        grids[0].SetColumnVisibility("lblOutputArea3", SelectedOperation == ScenarioType.Area4Sector4, SelectedOperation != ScenarioType.Area4Sector4);
                        grids[0].SetColumnVisibility("lblOutputArea4", SelectedOperation == ScenarioType.Area4Sector4, SelectedOperation != ScenarioType.Area4Sector4);

                        grids[1].SetColumnVisibility("lblOutputArea2", SelectedOperation != ScenarioType.Area1Sector16, SelectedOperation == ScenarioType.Area1Sector16);
                        grids[1].SetColumnVisibility("lblOutputArea3", SelectedOperation == ScenarioType.Area4Sector4, SelectedOperation != ScenarioType.Area4Sector4);
                        grids[1].SetColumnVisibility("lblOutputArea4", SelectedOperation == ScenarioType.Area4Sector4, SelectedOperation != ScenarioType.Area4Sector4);
                    }
                    else
                    {
                        grids[0].SetColumnVisibility("lblOutputArea2", false, true);
                        grids[0].SetColumnVisibility("lblOutputArea3", false, true);
                        grids[0].SetColumnVisibility("lblOutputArea4", false, true);

                        grids[1].SetColumnVisibility("lblOutputArea2", false, true);
                        grids[1].SetColumnVisibility("lblOutputArea3", false, true);
                        grids[1].SetColumnVisibility("lblOutputArea4", false, true);
                    }
                }

                // Only the first tab's detail controls are set here. The Eq area controls keep the
                // state SectorVisibility last gave them.
                lblOutputArea2.Visible = isAdvanced && (SelectedOperation == ScenarioType.Area2Sector8 || SelectedOperation == ScenarioType.Area4Sector4);
                chkOutputArea2.Visible = isAdvanced && (SelectedOperation == ScenarioType.Area2Sector8 || SelectedOperation == ScenarioType.Area4Sector4);

                lblOutputArea3.Visible = isAdvanced && (SelectedOperation == ScenarioType.Area4Sector4);
                chkOutputArea3.Visible = isAdvanced && (SelectedOperation == ScenarioType.Area4Sector4);

                lblOutputArea4.Visible = isAdvanced && (SelectedOperation == ScenarioType.Area4Sector4);
                chkOutputArea4.Visible = isAdvanced && (SelectedOperation == ScenarioType.Area4Sector4);

                // Heights are 284 for four areas, 208 for two, and 190 for one area or base mode.
                // The width is kept.
                if (isAdvanced)
                {
                    if (SelectedOperation == ScenarioType.Area4Sector4)
                    {
                        this.groupOutputFunctionModeSettings.Size = new Size(this.groupOutputFunctionModeSettings.Width, 284);
                    }
                    else if (SelectedOperation == ScenarioType.Area2Sector8)
                    {
                        this.groupOutputFunctionModeSettings.Size = new Size(this.groupOutputFunctionModeSettings.Width, 208);
                    }
                    else
                    {
                        this.groupOutputFunctionModeSettings.Size = new Size(this.groupOutputFunctionModeSettings.Width, 190);
                    }
                }
                else
                {
                    this.groupOutputFunctionModeSettings.Size = new Size(this.groupOutputFunctionModeSettings.Width, 190);
                }

                //Set the first TabPage Active otherwise, when the mode will be set to Base, the App will crash
                if (!isAdvanced)
                {
                    tabControl.SelectedIndex = 0;
                }

                //Insert the second Tab Page
                if (isAdvanced)
                {
                    // Inserted at index 1 so the logic tab follows tabPage1. The Contains checks
                    // keep repeated calls from adding or removing it twice.
                    if (!tabControl.TabPages.Contains(this.tbEqLogic))
                        tabControl.TabPages.Insert(1, this.tbEqLogic);
                }
                else
                {
                    if (tabControl.TabPages.Contains(this.tbEqLogic))
                        tabControl.TabPages.Remove(this.tbEqLogic);
                }
            }
        }
        #endregion
        #region Private Events

        /// <summary>
        /// sender must be a HercolaOutput whose Index equals its grids[0] row. Set paints the cell
        /// RGB 0xFF6633, cleared paints it white.
        /// </summary>
        private void BindingOutput_InterLockChanged(object sender, EventArgs e)
        {
            HercolaOutput inputData = sender as HercolaOutput;
            if (inputData.InterLockOutput)
                grids[0].Rows[inputData.Index].Cells["InterLockOutput"].Style.BackColor = Color.FromArgb(0xff, 0x66, 0x33);
            else
                grids[0].Rows[inputData.Index].Cells["InterLockOutput"].Style.BackColor = Color.White;
        }

        /// <summary>
        /// Re-applies SectorVisibility and repaints, whichever list raised the scenario change.
        /// </summary>
        private void BindingOutput_SectorPerAreaChanged(object sender, EventArgs e)
        {
            this.SectorVisibility();
            this.Refresh();
        }

        #region Data Binding Events

        #region First Table
        /// <summary>
        /// Refreshes only the technological combo.
        /// </summary>
        private void BindingOutput_TecnologicalNameChanged(object sender, EventArgs e)
        {
            FillTecnologicalComboBox();
        }

        /// <summary>
        /// A keypad change refills the address and control-device combos, but not the key combo.
        /// </summary>
        private void BindingOutput_KeypadChanged(object sender, EventArgs e)
        {
            FillAddressComboBox();
            FillControlDeviceComboBox();
        }

        /// <summary>
        /// A user change refills both user combos.
        /// </summary>
        private void BindingOutput_UserNameChanged(object sender, EventArgs e)
        {
            FillUserNameComboBox();
            FillUserAndInstallerNameComboBox();
        }

        /// <summary>
        /// Refreshes the input combo.
        /// </summary>
        private void BindingOutput_InputNameChanged(object sender, EventArgs e)
        {
            FillInputNameComboBox();
        }

        /// <summary>
        /// Refreshes the output combo.
        /// </summary>
        private void BindingOutput_OutputNameChanged(object sender, EventArgs e)
        {
            FillOutputNameComboBox();
        }

        #endregion
        #region Second Table

        /// <summary>
        /// Eq counterpart: refreshes the technological combo on the second tab.
        /// </summary>
        private void BindingFunctionLogic_TecnologicalNameChanged(object sender, EventArgs e)
        {
            FillTecnologicalComboBoxEq();
        }

        /// <summary>
        /// Eq counterpart: refills the address and control-device combos on the second tab.
        /// </summary>
        private void BindingFunctionLogic_KeypadChanged(object sender, EventArgs e)
        {
            FillAddressComboBoxEq();
            FillControlDeviceComboBoxEq();
        }

        /// <summary>
        /// Eq counterpart: refills both user combos on the second tab.
        /// </summary>
        private void BindingFunctionLogic_UserNameChanged(object sender, EventArgs e)
        {
            FillUserNameComboBoxEq();
            FillUserAndInstallerNameComboBoxEq();
        }

        /// <summary>
        /// Eq counterpart: refreshes the input combo on the second tab.
        /// </summary>
        private void BindingFunctionLogic_InputNameChanged(object sender, EventArgs e)
        {
            FillInputNameComboBoxEq();
        }

        /// <summary>
        /// Eq counterpart: refreshes the output combo on the second tab.
        /// </summary>
        private void BindingFunctionLogic_OutputNameChanged(object sender, EventArgs e)
        {
            FillOutputNameComboBoxEq();
        }

        /// <summary>
        /// A new function can change the allowed modes, parameters and areas, so it gets the same
        /// two steps as a selection change: narrow the modes, then re-apply the rules.
        /// </summary>
        private void OutputPage_OutputFunctionChanged(object sender, EventArgs e)
        {
            UpdateFunctionModeComboBox(cmbOutputFunctionMode);
            EnableControls();
        }

        /// <summary>
        /// Narrows the detail mode combo to the selection's common modes, then applies the enable
        /// and visibility rules.
        /// </summary>
        private void OutputPage_SelectionChanged(object sender, EventArgs e)
        {
            UpdateFunctionModeComboBox(cmbOutputFunctionMode);
            EnableControls();
        }

        /// <summary>
        /// Same two steps for the logic-function tab after a function change.
        /// </summary>
        private void OutputPageEq_OutputFunctionChanged(object sender, EventArgs e)
        {
            UpdateFunctionModeComboBoxEq(cmbOutputFunctionModeEq);
            EnableControlsEq();
        }

        /// <summary>
        /// Same two steps for the logic-function tab after a selection change.
        /// </summary>
        private void OutputPageEq_SelectionChanged(object sender, EventArgs e)
        {
            UpdateFunctionModeComboBoxEq(cmbOutputFunctionModeEq);
            EnableControlsEq();
        }

        /// <summary>
        /// Only failed bindings are handled, and the failed write is cancelled. For the timer, the
        /// stored value is re-read into the control, so a rejected entry reverts silently. Every
        /// other failure goes to OnDataError.
        /// </summary>
        private void _sourceOutput_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                e.Cancel = true;
                if (e.Binding.Control == this.numOutputTimer)
                {
                    e.Binding.ReadValue();
                    return;
                }

                OnDataError(e.Exception);
            }
        }

        /// <summary>
        /// Any list change on any of the three sources re-checks advanced mode. The check returns
        /// at once when the flags already match.
        /// </summary>
        private void Output_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            OnModuleOperationModeChanged();
        }

        /// <summary>
        /// Same handling for the logic timer. The equation source also routes its binding errors
        /// here.
        /// </summary>
        private void _sourceFunctionLogic_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                e.Cancel = true;
                if (e.Binding.Control == this.numOutputTimerEq)
                {
                    e.Binding.ReadValue();
                    return;
                }

                OnDataError(e.Exception);
            }
        }

        private void _sourceEquationLogic_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                e.Cancel = true;

                OnDataError(e.Exception);
            }
        }
        #endregion

        #endregion Data Binding Events

        #endregion Private Events

        #region PrintingInterface

        /// <summary>
        /// A number column comes first, then one header per printable column in grid order.
        /// BuildPrintRowItem applies the same filter, so each row's items line up with these
        /// headers.
        /// </summary>
        public override List<PrintTableHeader> BuildPrintRowHeaders(int index)
        {
            List<PrintTableHeader> headers = new List<PrintTableHeader>();

            headers.Add(new PrintTableHeader(HercolaLocalization.getInstance().StringManager.GetString("GNR_Number"), HorizontalAlignment.Left));
            foreach (DataGridViewColumn column in grids[index].Columns)
            {
                if (this.IsPrintableColumn(column))
                {
                    headers.Add(new PrintTableHeader(column));
                }
            }

            return headers;
        }

        /// <summary>
        /// The row number is 1-based, e.g. rowIndex 0 prints as "1". Each printable cell then
        /// follows in column order.
        /// </summary>
        public override List<PrintTableSubItem> BuildPrintRowItem(int index, int rowIndex)
        {
            List<PrintTableSubItem> subItems = new List<PrintTableSubItem>();

            DataGridViewRow row = grids[index].Rows[rowIndex];

            subItems.Add(new PrintTableSubItem((rowIndex + 1).ToString()));

            foreach (DataGridViewColumn column in grids[index].Columns)
            {
                if (this.IsPrintableColumn(column))
                {
                    if (column.ValueType == typeof(bool))
                    {
                        // bool columns print through GetBooleanItem, after casting the cell's
                        // Value directly to bool. Other columns print their formatted cell text.
                        subItems.Add(PrintTableSubItem.GetBooleanItem((bool)row.Cells[column.Index].Value));
                    }
                    else
                    {
                        subItems.Add(new PrintTableSubItem(row.Cells[column.Index].FormattedValue.ToString()));
                    }
                }
            }

            return subItems;
        }

        /// <summary>
        /// Hides Area3 and Area4 for Area2Sector8, and also Area2 for Area1Sector16. The result
        /// depends only on the scenario, not on column visibility or advanced mode. It matches
        /// column Names, so a column without a matching Name always prints.
        /// </summary>
        private bool IsPrintableColumn(DataGridViewColumn column)
        {
            ScenarioType SelectedOperation = ((HercolaSetupDataV8)this.Module.Setup.Setup).SectorPerAreaType;
            switch (SelectedOperation)
            {
                case ScenarioType.Area4Sector4:
                    return true;
                case ScenarioType.Area2Sector8:
                    return !(column.Name == "Area3" || column.Name == "Area4");
                case ScenarioType.Area1Sector16:
                    return !(column.Name == "Area3" || column.Name == "Area4" || column.Name == "Area2");
                default:
                    return true;
            }

        }
        #endregion

        #region Miscellaneous

        /// <summary>
        /// The view permission for this page.
        /// </summary>
        public override Permission PermissionToView
        {
            get { return Permission.GallerexHerculaOutputView; }
        }

        /// <summary>
        /// The edit permission for this page.
        /// </summary>
        public override Permission PermissionToEdit
        {
            get { return Permission.GallerexHerculaOutputEdit; }
        }

        #endregion
    }
}
