/*
 * Builds one tabbed settings page for three kinds of control device: remote controls, SMS commands
 * and the onboard keypad. For each, the user edits the permitted and proposed sector masks of up
 * to four areas, and the remote control and keypad tabs also carry flag boxes and a default
 * scenario. The constructor lays out the controls, and InitPage fills the scenario combos.
 * LoadData then creates five binding sources, once each, and binds every mask list, flag box and
 * combo to them, so edits flow straight into those sources. A change of the panel's area/sector
 * split arrives through SectorPerAreaChanged and drives both the visible mask layout and the
 * keypad's presentation-area list, while every ListChanged resyncs the columns tied to advanced
 * mode. Printing walks the control tree under tabControl into one table section per container,
 * filtering areas the same way the screen does.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GalleRex.Browsers.Modules.Pages;
using GalleRex.Browsers.GallerexHercola.Pages;
using GalleRex.Browsers.GallerexHercola.Bindings;
using GalleRex.Browsers.GallerexHercola.Pages.CustomControls;
using GalleRex.Browsers.PlantManagement.Users;
using GalleRex.Localization.Controls;
using GalleRex.Localization;
using GalleRex.Browsers.Printing;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// The page also uses tabControl, splitContainer, tabPage1, grids, Module and OnDataError,
    /// which are not declared in this class and come from TabModulePage. It implements
    /// IAdvancedModePage through IsAdvancedOperationMode, which OnModuleOperationModeChanged keeps
    /// in step with the module.
    /// </summary>
    public class ControlDevicePage : TabModulePage, IAdvancedModePage
    {
        /// <summary>
        /// Holds the last mode applied to the page and is compared with
        /// Module.IsAdvancedOperationMode to skip repeated work. It starts false, so while the
        /// module is in basic mode the first ListChanged returns early and changes nothing. Only a
        /// module in advanced mode triggers the column update at that point.
        /// </summary>
        public bool IsAdvancedOperationMode { get; set; }
        
        #region Propriet base
       
        /// <summary>
        /// True only when all four bound objects report compatibility, and the setter pushes one
        /// value to all four. Both read the binding sources, so LoadData must have run first;
        /// before that the source fields are null and access throws.
        /// </summary>
        public bool IsBaseOperationModeCompatible
        {
            get
            {
                // The && chain stops at the first source that reports false, so the later sources
                // are not read in that case.
                return BindingControlsList.IsBaseOperationModeCompatible &&
                       BindingBoardKeypadControl.IsBaseOperationModeCompatible &&
                       BindingRemoteControl.IsBaseOperationModeCompatible &&
                       BindingSms.IsBaseOperationModeCompatible;
               
            }
            set
            {
                // The setter writes without comparing, so each of the four setters runs on every
                // assignment, even when the value is unchanged.
                BindingControlsList.IsBaseOperationModeCompatible = value;
                BindingBoardKeypadControl.IsBaseOperationModeCompatible = value;
                BindingRemoteControl.IsBaseOperationModeCompatible = value;
                BindingSms.IsBaseOperationModeCompatible = value;
            }
        }

        #endregion propriet base

        #region Variabili

        /// <summary>
        /// Dispose disposes this only when it is non-null, and InitializeComponent below does not
        /// assign it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Child of tabPage1, which the constructor removes from the tab strip. panel1 is therefore
        /// never shown and never reached by the print walk over tabControl.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Tagged tabOtherOptions and holds only panel3, which has no children. It is removed in
        /// the constructor together with tabPage1.
        /// </summary>
        private TabPage tabPage2;
        private Panel panel3;
        /// <summary>
        /// Remote control tab. Its panel4 holds the permitted mask, two proposed masks, the default
        /// scenario and two flags, all bound to _scenarioRemoteControlsSource.
        /// </summary>
        private TabPage tabPage4;
        private Panel panel4;
        /// <summary>
        /// SMS tab. Its panel5 holds three mask group boxes bound to _scenarioSmsSource, with no
        /// flags and no scenario combo.
        /// </summary>
        private TabPage tabPage5;
        private Panel panel5;
        /// <summary>
        /// Mask group boxes are AutoSize with GrowAndShrink, so they resize when
        /// ModifyControlLayout widens or hides the lists inside them.
        /// </summary>
        private GroupBox gbProposedPart2;
        /// <summary>
        /// Each mask list has a label with the same name after the three-letter prefix, such as
        /// lblProp2RcArea1 for chkProp2RcArea1. GetPrintTableSubItem relies on that pairing to find
        /// a caption for the printed row.
        /// </summary>
        private Label lblProp2RcArea1;
        private CustomCheckBoxListControl chkProp2RcArea1;
        private CustomCheckBoxListControl chkProp2RcArea2;
        private CustomCheckBoxListControl chkProp2RcArea3;
        private Label lblProp2RcArea4;
        private CustomCheckBoxListControl chkProp2RcArea4;
        private Label lblProp2RcArea2;
        private Label lblProp2RcArea3;
        private GroupBox gbProposedPart1;
        private Label lblProp1RcArea1;
        private CustomCheckBoxListControl chkProp1RcArea1;
        private CustomCheckBoxListControl chkProp1RcArea2;
        private CustomCheckBoxListControl chkProp1RcArea3;
        private CustomCheckBoxListControl chkProp1RcArea4;
        private Label lblProp1RcArea2;
        private Label lblProp1RcArea3;
        private Label lblProp1RcArea4;
        private GroupBox gbPermissionRemoteCtrl;
        private Label lblPermRcArea1;
        private CustomCheckBoxListControl chkPermRcArea1;
        private CustomCheckBoxListControl chkPermRcArea2;
        private CustomCheckBoxListControl chkPermRcArea3;
        private CustomCheckBoxListControl chkPermRcArea4;
        private Label lblPermRcArea2;
        private Label lblPermRcArea3;
        private Label lblPermRcArea4;
        private GroupBox gbScenarioPredefRc;
        private Label lblPredefScenarioRc;
        private ExtendedComboBox cmbPredefScenarioRc;
        private GroupBox gbFlagInsRemoteCtrl;
        /// <summary>
        /// Each flag check box binds Checked to the FlagN property with the same number. The remote
        /// control tab has only Flag3 and Flag6.
        /// </summary>
        private ExtendedCheckBox chkRcFlag6;
        private ExtendedCheckBox chkRcFlag3;
        /// <summary>
        /// groupBox1, groupBox2 and groupBox3 are the SMS proposed part 2, proposed part 1 and
        /// permitted mask boxes. They take the same positions and sizes as gbProposedPart2,
        /// gbProposedPart1 and gbPermissionRemoteCtrl on the remote control tab.
        /// </summary>
        private GroupBox groupBox1;
        private Label lblProp2SmsArea1;
        private CustomCheckBoxListControl chkProp2SmsArea1;
        private CustomCheckBoxListControl chkProp2SmsArea2;
        private CustomCheckBoxListControl chkProp2SmsArea3;
        private Label lblProp2SmsArea4;
        private CustomCheckBoxListControl chkProp2SmsArea4;
        private Label lblProp2SmsArea2;
        private Label lblProp2SmsArea3;
        private GroupBox groupBox2;
        private Label lblProp1SmsArea1;
        private CustomCheckBoxListControl chkProp1SmsArea1;
        private CustomCheckBoxListControl chkProp1SmsArea2;
        private CustomCheckBoxListControl chkProp1SmsArea3;
        private CustomCheckBoxListControl chkProp1SmsArea4;
        private Label lblProp1SmsArea2;
        private Label lblProp1SmsArea3;
        private Label lblProp1SmsArea4;
        private GroupBox groupBox3;
        private Label lblPermSmsArea1;
        private CustomCheckBoxListControl chkPermSmsArea1;
        private CustomCheckBoxListControl chkPermSmsArea2;
        private CustomCheckBoxListControl chkPermSmsArea3;
        private CustomCheckBoxListControl chkPermSmsArea4;
        private Label lblPermSmsArea2;
        private Label lblPermSmsArea3;
        private Label lblPermSmsArea4;
        /// <summary>
        /// Onboard keypad tab, which is the first tab left after the constructor's removals. It
        /// holds the presentation-area combo, two mask group boxes, the flag box and the default
        /// scenario box, all bound to _scenarioBoardKeypadSource.
        /// </summary>
        private TabPage tabPage3;
        /// <summary>
        /// Presentation-area combo for the onboard keypad. Its items are
        /// OnboardPresentationAreaItems, and it is the one control that GetPrintData leaves out of
        /// the printout.
        /// </summary>
        private ExtendedComboBox cmbControlDeviceOnboardKeypad;
        private Label lblControlDeviceOnboardKeypad;
        private GroupBox gbBoardKeypadFlag;
        /// <summary>
        /// The keypad flags cover Flag1, Flag2, Flag3, Flag4 and Flag6, and each binds Checked to
        /// the property with the same number.
        /// </summary>
        private ExtendedCheckBox chkBkFlag4;
        private ExtendedCheckBox chkBkFlag1;
        private ExtendedCheckBox chkBkFlag2;
        private ExtendedCheckBox chkBkFlag6;
        private ExtendedCheckBox chkBkFlag3;
        private GroupBox gbProposedBoardKeypad;
        private Label lblPropBkArea1;
        private CustomCheckBoxListControl chkPropBkArea1;
        private CustomCheckBoxListControl chkPropBkArea2;
        private CustomCheckBoxListControl chkPropBkArea3;
        private CustomCheckBoxListControl chkPropBkArea4;
        private Label lblPropBkArea2;
        private Label lblPropBkArea3;
        private Label lblPropBkArea4;
        private GroupBox gbPermissionBoardKeypad;
        private Label lblPermBkArea1;
        private CustomCheckBoxListControl chkPermBkArea1;
        private CustomCheckBoxListControl chkPermBkArea2;
        private CustomCheckBoxListControl chkPermBkArea3;
        private CustomCheckBoxListControl chkPermBkArea4;
        private Label lblPermBkArea2;
        private Label lblPermBkArea3;
        private Label lblPermBkArea4;
        private GroupBox gbScenarioPredefBoardKeypad;
        private Label lblPredefScenarioBoardKeypad;
        private ExtendedComboBox cmbPredefScenarioBoardKeypad;
        /// <summary>
        /// Docked to fill tabPage3, unlike the anchored panel4 and panel5. It is AutoScroll, so
        /// widened mask boxes can be scrolled into view.
        /// </summary>
        private Panel panel2;
        
        /// <summary>
        /// The five binding sources stay null until LoadData creates them. Each one's DataSource is
        /// read back through the typed properties further down.
        /// </summary>
        private ScenarioControlsBindingSource _scenarioControlsSource;
        /// <summary>
        /// Its DataSource is the ScenarioProperties object whose SectorPerAreaChanged event drives
        /// the layout changes and the presentation-area rebuild.
        /// </summary>
        private ScenarioSource _scenarioProperties;
        private ScenarioBoardKeypadControlSource _scenarioBoardKeypadSource;
        private ScenarioRemoteControlsSource _scenarioRemoteControlsSource;
        private ScenarioSmsSource _scenarioSmsSource;
        
        /// <summary>
        /// Used as the starting items of both default-scenario combos.
        /// ControlDevicePage_ScenarioNameChanged replaces them with the names from
        /// ScenarioControlsList.
        /// </summary>
        private StringItem[] ScenarioItems = new StringItem[]{
            new StringItem("Scenario 1", ScenarioEnum.Scenario1),
            new StringItem("Scenario 2", ScenarioEnum.Scenario2),
            new StringItem("Scenario 3", ScenarioEnum.Scenario3),
            new StringItem("Scenario 4", ScenarioEnum.Scenario4)
        };

        /// <summary>
        /// Four device types, each paired with a localized label key.
        /// HercolaLocalization.getInstance() is read when the page object is constructed, so the
        /// labels follow the language active at that moment.
        /// </summary>
        public StringItem[] ControlDeviceTypeItems = new StringItem[]
        {
            new StringItem(HercolaLocalization.getInstance().StringManager,"lblControlDeviceNone", ControlDeviceTypes.None),
            new StringItem(HercolaLocalization.getInstance().StringManager,"lblControlDeviceETRZenith", ControlDeviceTypes.ETRZenith),
            new StringItem(HercolaLocalization.getInstance().StringManager,"lblControlDeviceNirvaMidas", ControlDeviceTypes.NirvaMidas),
            new StringItem(HercolaLocalization.getInstance().StringManager,"lblControlDeviceI8", ControlDeviceTypes.I8)
        };

        /// <summary>
        /// Values 0x00-0x03 are areas 1-4, 0x04 is the system entry and 0xff is "not available".
        /// BindingControlDevice_SectorPerAreaChanged rebuilds this array with fewer area rows but
        /// keeps these same byte values.
        /// </summary>
        public StringItem[] PresentationAreaItems = new StringItem[] 
        {
            new StringItem("1", (byte)0x00),
            new StringItem("2", (byte)0x01),
            new StringItem("3", (byte)0x02),
            new StringItem("4", (byte)0x03),
            new StringItem(HercolaLocalization.getInstance().StringManager,"lblControlDeviceSystem", (byte)0x04),
            new StringItem(HercolaLocalization.getInstance().StringManager,"lblControlDeviceNotAvailable", (byte)0xff)
        };

        /// <summary>
        /// Positions of the system and "not available" rows inside PresentationAreaItems. They must
        /// change whenever that array is rebuilt. For example, with two areas the rows are "1",
        /// "2", System, NotAvailable, so the values become 2 and 3.
        /// </summary>
        private int _deviceSystemIndex = 4;
        /// <summary>
        /// After every rebuild in BindingControlDevice_SectorPerAreaChanged, this equals the array
        /// length minus one: 5 of 6 rows, 3 of 4 rows, or 2 of 3 rows.
        /// </summary>
        private int _deviceNotAvailable = 5;


        /// <summary>
        /// The onboard keypad list has a system row but no "not available" row, unlike
        /// PresentationAreaItems.
        /// </summary>
        public StringItem[] OnboardPresentationAreaItems = new StringItem[] 
        {
            new StringItem("1", (byte)0x00),
            new StringItem("2", (byte)0x01),
            new StringItem("3", (byte)0x02),
            new StringItem("4", (byte)0x03),
            new StringItem(HercolaLocalization.getInstance().StringManager, "SO_SystemKeypad", (byte)0x04)
        };

        #endregion variabili

        #region metodi

        /// <summary>
        /// InitializeComponent must run first, because it creates the combo and tab pages used by
        /// the following lines.
        /// </summary>
        public ControlDevicePage(BrowserGallerexHercola module)
            : base(module, "CDP_Title", ModuleIcons.OrganiComando)
        {
            InitializeComponent();
            
            // Filled here from the four-area list. BindingControlDevice_SectorPerAreaChanged
            // refills it for other area/sector splits.
            cmbControlDeviceOnboardKeypad.Items.AddRange(OnboardPresentationAreaItems);
            // tabPage1 and tabPage2 are still built and laid out by InitializeComponent. Removing
            // them afterwards keeps them off the tab strip, and also keeps them out of the print
            // walk over tabControl.
            tabControl.TabPages.Remove(tabPage1);
            tabControl.TabPages.Remove(tabPage2);
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// dispose its own resources and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override Permission PermissionToView
        {
            // These overrides name the Permission values tied to viewing and to editing this
            // page's data.
            get { return Permission.ViewControlDevices; }
        }

        public override Permission PermissionToEdit
        {
            get { return Permission.EditControlDevices; }
        }

        /// <summary>
        /// Runs once per page setup. Calling it again would attach the key filter to the grids a
        /// second time and add the scenario items twice.
        /// </summary>
        public override void InitPage()
        {
            // Runs before the loop below, which reads the grids array.
            base.InitPage();
            // The grids come from the base page. The key filter is attached to each editing
            // control as it is shown, and multi-selection is turned off.
            for (int i = 0; i < grids.Length; i++)
            {
                // The filter is attached in EditingControlShowing because the grid supplies an
                // editing control only when a cell enters edit mode.
                grids[i].EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DisplayCharacterFilter.AddKeyFilterToControl);
                grids[i].MultiSelect = false;
            }
            // Both combos receive the same four StringItem objects. Each combo keeps its own item
            // collection, so a later Clear on one leaves the other intact.
            cmbPredefScenarioRc.Items.AddRange(ScenarioItems);
            cmbPredefScenarioBoardKeypad.Items.AddRange(ScenarioItems);
        }

        /// <summary>
        /// Each source is created and bound only once, guarded by its null check. Adding a second
        /// binding to the same control property throws in WinForms, and subscribing again would run
        /// every handler twice. This makes repeated LoadData calls harmless.
        /// </summary>
        public override void LoadData()
        {
            // Base data loading runs before this page's own sources are created.
            base.LoadData();
            if (this._scenarioProperties == null)
            {
                // Every source is constructed from the page's Module.
                this._scenarioProperties = new ScenarioSource(Module);
                // Each source gets its own BindingComplete handler, and all five share
                // ControlDevice_ListChanged.
                this._scenarioProperties.BindingComplete += new BindingCompleteEventHandler(_scenarioProperties_BindingComplete);
                this._scenarioProperties.ListChanged += new ListChangedEventHandler(ControlDevice_ListChanged);

                // The layout of the mask controls follows ScenarioProperties.SectorPerArea. See
                // ModifyControlLayout.
                ScenarioProperties.SectorPerAreaChanged += new EventHandler(ScenarioProperties_SectorPerAreaChanged);
                // This handler is subscribed after ScenarioProperties_SectorPerAreaChanged, so on
                // each event the mask layout changes first and the presentation-area lists are
                // rebuilt second. The two handlers read the split from different places:
                // ScenarioProperties.SectorPerArea and the module setup's SectorPerAreaType.
                ScenarioProperties.SectorPerAreaChanged += new EventHandler(BindingControlDevice_SectorPerAreaChanged);
            }

            if (this._scenarioControlsSource == null)
            {
                this._scenarioControlsSource = new ScenarioControlsBindingSource(Module);
                this._scenarioControlsSource.BindingComplete += new BindingCompleteEventHandler(_scenarioControlsSource_BindingComplete);
                // No control binds to this source here. The page uses its ScenarioControlsList
                // only for the scenario names and the compatibility flag. The cast below throws
                // InvalidCastException if DataSource is of another type.
                this._scenarioControlsSource.ListChanged += new ListChangedEventHandler(ControlDevice_ListChanged);
                ((ScenarioControlsList)this._scenarioControlsSource.DataSource).ScenarioNameChanged += new EventHandler(ControlDevicePage_ScenarioNameChanged);
            }

            if (this._scenarioRemoteControlsSource == null)
            {
                this._scenarioRemoteControlsSource = new ScenarioRemoteControlsSource(Module);
                this._scenarioRemoteControlsSource.BindingComplete += new BindingCompleteEventHandler(_scenarioRemoteControlsSource_BindingComplete);
                this._scenarioRemoteControlsSource.ListChanged += new ListChangedEventHandler(ControlDevice_ListChanged);
                // OnPropertyChanged writes each click straight back to the source instead of
                // waiting for validation.
                chkRcFlag3.DataBindings.Add("Checked", this._scenarioRemoteControlsSource, "Flag3", true, DataSourceUpdateMode.OnPropertyChanged);
                chkRcFlag6.DataBindings.Add("Checked", this._scenarioRemoteControlsSource, "Flag6", true, DataSourceUpdateMode.OnPropertyChanged);
                // The true argument enables formatting. A value that fails to convert is then
                // reported through BindingComplete with an Exception state instead of being
                // thrown, and this source's handler takes it. This is the combo's only binding,
                // which is why ControlDevicePage_ScenarioNameChanged can use DataBindings[0].
                cmbPredefScenarioRc.DataBindings.Add("SelectedData", this._scenarioRemoteControlsSource, "ScenarioPredef", true, DataSourceUpdateMode.OnPropertyChanged);
                
                // Each area gets its own mask list. Lists for areas the panel does not have stay
                // bound but are hidden and disabled by ModifyControlLayout.
                chkPermRcArea1.DataBindings.Add("Values", this._scenarioRemoteControlsSource, "PermittedArea1", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPermRcArea2.DataBindings.Add("Values", this._scenarioRemoteControlsSource, "PermittedArea2", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPermRcArea3.DataBindings.Add("Values", this._scenarioRemoteControlsSource, "PermittedArea3", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPermRcArea4.DataBindings.Add("Values", this._scenarioRemoteControlsSource, "PermittedArea4", true, DataSourceUpdateMode.OnPropertyChanged);

                // The proposed masks bind to Proposed1AreaN and Proposed2AreaN, while the
                // permitted masks above bind to PermittedAreaN.
                chkProp1RcArea1.DataBindings.Add("Values", this._scenarioRemoteControlsSource, "Proposed1Area1", true, DataSourceUpdateMode.OnPropertyChanged);
                chkProp1RcArea2.DataBindings.Add("Values", this._scenarioRemoteControlsSource, "Proposed1Area2", true, DataSourceUpdateMode.OnPropertyChanged);
                chkProp1RcArea3.DataBindings.Add("Values", this._scenarioRemoteControlsSource, "Proposed1Area3", true, DataSourceUpdateMode.OnPropertyChanged);
                chkProp1RcArea4.DataBindings.Add("Values", this._scenarioRemoteControlsSource, "Proposed1Area4", true, DataSourceUpdateMode.OnPropertyChanged);

                chkProp2RcArea1.DataBindings.Add("Values", this._scenarioRemoteControlsSource, "Proposed2Area1", true, DataSourceUpdateMode.OnPropertyChanged);
                chkProp2RcArea2.DataBindings.Add("Values", this._scenarioRemoteControlsSource, "Proposed2Area2", true, DataSourceUpdateMode.OnPropertyChanged);
                chkProp2RcArea3.DataBindings.Add("Values", this._scenarioRemoteControlsSource, "Proposed2Area3", true, DataSourceUpdateMode.OnPropertyChanged);
                chkProp2RcArea4.DataBindings.Add("Values", this._scenarioRemoteControlsSource, "Proposed2Area4", true, DataSourceUpdateMode.OnPropertyChanged);
            }

            if (this._scenarioSmsSource == null)
            {
                // The SMS source binds only mask lists: four permitted and two sets of four
                // proposed, using the same property names as the remote control source.
                this._scenarioSmsSource = new ScenarioSmsSource(Module);
                this._scenarioSmsSource.BindingComplete += new BindingCompleteEventHandler(_scenarioSmsSource_BindingComplete);
                this._scenarioSmsSource.ListChanged += new ListChangedEventHandler(ControlDevice_ListChanged);

                chkPermSmsArea1.DataBindings.Add("Values", this._scenarioSmsSource, "PermittedArea1", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPermSmsArea2.DataBindings.Add("Values", this._scenarioSmsSource, "PermittedArea2", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPermSmsArea3.DataBindings.Add("Values", this._scenarioSmsSource, "PermittedArea3", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPermSmsArea4.DataBindings.Add("Values", this._scenarioSmsSource, "PermittedArea4", true, DataSourceUpdateMode.OnPropertyChanged);

                chkProp1SmsArea1.DataBindings.Add("Values", this._scenarioSmsSource, "Proposed1Area1", true, DataSourceUpdateMode.OnPropertyChanged);
                chkProp1SmsArea2.DataBindings.Add("Values", this._scenarioSmsSource, "Proposed1Area2", true, DataSourceUpdateMode.OnPropertyChanged);
                chkProp1SmsArea3.DataBindings.Add("Values", this._scenarioSmsSource, "Proposed1Area3", true, DataSourceUpdateMode.OnPropertyChanged);
                chkProp1SmsArea4.DataBindings.Add("Values", this._scenarioSmsSource, "Proposed1Area4", true, DataSourceUpdateMode.OnPropertyChanged);

                chkProp2SmsArea1.DataBindings.Add("Values", this._scenarioSmsSource, "Proposed2Area1", true, DataSourceUpdateMode.OnPropertyChanged);
                chkProp2SmsArea2.DataBindings.Add("Values", this._scenarioSmsSource, "Proposed2Area2", true, DataSourceUpdateMode.OnPropertyChanged);
                chkProp2SmsArea3.DataBindings.Add("Values", this._scenarioSmsSource, "Proposed2Area3", true, DataSourceUpdateMode.OnPropertyChanged);
                chkProp2SmsArea4.DataBindings.Add("Values", this._scenarioSmsSource, "Proposed2Area4", true, DataSourceUpdateMode.OnPropertyChanged);
            }

            if (_scenarioBoardKeypadSource == null)
            {
                // The keypad source has a single proposed mask set, named ProposedAreaN without a
                // part number, unlike the two parts on the other tabs.
                this._scenarioBoardKeypadSource = new ScenarioBoardKeypadControlSource(Module);
                this._scenarioBoardKeypadSource.BindingComplete += new BindingCompleteEventHandler(_scenarioBoardKeypadSource_BindingComplete);
                this._scenarioBoardKeypadSource.ListChanged += new ListChangedEventHandler(ControlDevice_ListChanged);

                // SelectedData carries the byte value of the chosen StringItem, so the bound
                // property receives 0x00-0x04, not the row index.
                cmbControlDeviceOnboardKeypad.DataBindings.Add("SelectedData", this._scenarioBoardKeypadSource, "KeypadPresentationArea", true, DataSourceUpdateMode.OnPropertyChanged);
                // Each of the two keypad combos gets exactly one binding. DataBindings[0] in
                // ControlDevicePage_ScenarioNameChanged and in
                // BindingControlDevice_SectorPerAreaChanged is therefore this SelectedData
                // binding.
                cmbPredefScenarioBoardKeypad.DataBindings.Add("SelectedData", this._scenarioBoardKeypadSource, "ScenarioPredef", true, DataSourceUpdateMode.OnPropertyChanged);

                //Masks
                chkPermBkArea1.DataBindings.Add("Values", this._scenarioBoardKeypadSource, "PermittedArea1", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPermBkArea2.DataBindings.Add("Values", this._scenarioBoardKeypadSource, "PermittedArea2", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPermBkArea3.DataBindings.Add("Values", this._scenarioBoardKeypadSource, "PermittedArea3", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPermBkArea4.DataBindings.Add("Values", this._scenarioBoardKeypadSource, "PermittedArea4", true, DataSourceUpdateMode.OnPropertyChanged);

                chkPropBkArea1.DataBindings.Add("Values", this._scenarioBoardKeypadSource, "ProposedArea1", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPropBkArea2.DataBindings.Add("Values", this._scenarioBoardKeypadSource, "ProposedArea2", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPropBkArea3.DataBindings.Add("Values", this._scenarioBoardKeypadSource, "ProposedArea3", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPropBkArea4.DataBindings.Add("Values", this._scenarioBoardKeypadSource, "ProposedArea4", true, DataSourceUpdateMode.OnPropertyChanged);

                //Flags
                chkBkFlag1.DataBindings.Add("Checked", this._scenarioBoardKeypadSource, "Flag1", true, DataSourceUpdateMode.OnPropertyChanged);
                chkBkFlag2.DataBindings.Add("Checked", this._scenarioBoardKeypadSource, "Flag2", true, DataSourceUpdateMode.OnPropertyChanged);
                chkBkFlag3.DataBindings.Add("Checked", this._scenarioBoardKeypadSource, "Flag3", true, DataSourceUpdateMode.OnPropertyChanged);
                chkBkFlag4.DataBindings.Add("Checked", this._scenarioBoardKeypadSource, "Flag4", true, DataSourceUpdateMode.OnPropertyChanged);
                chkBkFlag6.DataBindings.Add("Checked", this._scenarioBoardKeypadSource, "Flag6", true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        /// <summary>
        /// Rebuilds the item lists of both default-scenario combos when scenario names change. It
        /// does nothing unless both combos are already bound, meaning LoadData has run.
        /// </summary>
        private void ControlDevicePage_ScenarioNameChanged(object sender, EventArgs e)
        {
            //Only if bindings are attached
            if (cmbPredefScenarioRc.DataBindings == null || cmbPredefScenarioRc.DataBindings.Count == 0)
            {
                // LoadData subscribes this handler before it binds the combos, so an event fired
                // in between stops here. Without the check, DataBindings[0] below would throw
                // ArgumentOutOfRangeException.
                return;
            }

            //Only if bindings are attached
            if (cmbPredefScenarioBoardKeypad.DataBindings == null || cmbPredefScenarioBoardKeypad.DataBindings.Count == 0)
            {
                // Both combos must be bound. While only the remote control combo is bound, neither
                // list is rebuilt.
                return;
            }

            // The same array instance is shared by both combos.
            Localization.StringItem[] tmpStr = ((ScenarioControlsList)this._scenarioControlsSource.DataSource).ScenarioStrings;

            // Clearing the items drops the current selection. The ReadValue call afterwards
            // reselects the item that matches the bound value, so the shown scenario does not go
            // blank. It assumes the SelectedData binding is the first binding on the combo.
            cmbPredefScenarioRc.Items.Clear();
            // The new items replace the four built-in ScenarioItems, and from here on the combos
            // show the names from ScenarioStrings.
            cmbPredefScenarioRc.Items.AddRange(tmpStr);
            cmbPredefScenarioRc.DataBindings[0].ReadValue();

            cmbPredefScenarioBoardKeypad.Items.Clear();
            cmbPredefScenarioBoardKeypad.Items.AddRange(tmpStr);
            cmbPredefScenarioBoardKeypad.DataBindings[0].ReadValue();

        }

        /// <summary>
        /// Typed views of each source's DataSource. Each getter dereferences its source field, so
        /// reading one before LoadData has created that source throws NullReferenceException. A
        /// DataSource of another type throws InvalidCastException.
        /// </summary>
        private ScenarioProperties ScenarioProperties
        {
            get { return (ScenarioProperties)this._scenarioProperties.DataSource; }
        }

        private ScenarioControlsList BindingControlsList
        {
            get
            {
                return (ScenarioControlsList)this._scenarioControlsSource.DataSource;
            }
        }
        
        private ScenarioBoardKeypadControl BindingBoardKeypadControl
        {
            get
            {
                return (ScenarioBoardKeypadControl)this._scenarioBoardKeypadSource.DataSource;
            }
        }

        private ScenarioRemoteControls BindingRemoteControl
        {
            get
            {
                return (ScenarioRemoteControls)this._scenarioRemoteControlsSource.DataSource;
            }
        }

        private ScenarioSms BindingSms
        {
            get
            {
                return (ScenarioSms)this._scenarioSmsSource.DataSource;
            }
        }

        /// <summary>
        /// Adds or removes an item without creating duplicates. Removing an item that is not
        /// present is a no-op.
        /// </summary>
        private void AddRemoveItemToCombo(ComboBox combo, StringItem item, Boolean add)
        {
            // Contains compares with Equals. Whether a second StringItem with the same text and
            // value counts as present depends on how StringItem defines equality.
            if (add)
            {
                if (!combo.Items.Contains(item))
                {
                    combo.Items.Add(item);
                }
            }
            else if (combo.Items.Contains(item))
            {
                combo.Items.Remove(item);
            }
        }

        #region IAdvancedModePage Members

        /// <summary>
        /// Brings the page into line with the module's operation mode. The early return makes
        /// repeated calls cheap, which matters because every ListChanged from every source calls
        /// this method.
        /// </summary>
        private void OnModuleOperationModeChanged()
        {
            if (IsAdvancedOperationMode == Module.IsAdvancedOperationMode)
            {
                return;
            }

            // Stored before the changes below, so the next call with the same mode returns at the
            // check above.
            this.IsAdvancedOperationMode = Module.IsAdvancedOperationMode;
            bool isAdvanced = Module.IsAdvancedOperationMode;

            // Basic mode moves back to the first tab. The other tabs may hold options that only
            // apply in advanced mode.
            if (!Module.IsAdvancedOperationMode)
            {
                // After the constructor's removals, the remaining tabs are tabPage3, tabPage4 and
                // tabPage5, in the order InitializeComponent sets with SetChildIndex. Index 0 is
                // therefore the onboard keypad tab.
                this.tabControl.SelectedIndex = 0;
            }

            // The columns may not exist yet on the first ListChanged. SetColumnVisibility is only
            // called once the grid has columns.
            if (grids[0].Columns.Count > 0)
            {
                // All three columns are looked up by these key strings and get the same pair of
                // arguments: isAdvanced and its negation.
                grids[0].SetColumnVisibility("lblControlDevicePresentationArea", isAdvanced, !isAdvanced);
                grids[0].SetColumnVisibility("lblControlDevicePertinenceAreas", isAdvanced, !isAdvanced);
                grids[0].SetColumnVisibility("lblControlDevicePertinenceArea", isAdvanced, !isAdvanced);              
            }

        }

        

        #endregion

        #region EventHandle

        /// <summary>
        /// Every source routes ListChanged here, so any data reload also resyncs the mode-dependent
        /// columns.
        /// </summary>
        private void ControlDevice_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The event arguments are not used. Any list change, whatever its type or index, leads
            // to the same mode check.
            OnModuleOperationModeChanged();
        }

        private void ScenarioProperties_SectorPerAreaChanged(object sender, EventArgs e)
        {
            // Reads the split from ScenarioProperties, the object whose event this handler serves.
            ScenarioType type = ScenarioProperties.SectorPerArea;
            ModifyControlLayout(type);
        }

        /// <summary>
        /// Shows and enables only the mask lists for the areas that exist in the given split, and
        /// widens them so each list has room for more sectors. The widths are 155 for 4 areas of 4
        /// sectors, 300 for 2 areas of 8 and 700 for 1 area of 16. Hidden lists keep their previous
        /// width. A value not handled by the switch leaves the layout unchanged. IsPrintableItem
        /// must hide the same controls for the same split, so the printout matches the screen.
        /// </summary>
        private void ModifyControlLayout(ScenarioType type)
        {

            // Stays 0 only when no case matches, and in that case no control width is touched.
            int chkWidth = 0 ;
            // Every case sets all eight mask groups (three remote control, three SMS, two keypad).
            // Each call fully defines the visible set for the split instead of adjusting the
            // previous one.
            switch (type)
            {
                case ScenarioType.Area4Sector4:
                    // 155 pixels is the same width InitializeComponent gives every mask list.
                    chkWidth = 155;

                    //Permitted Mask Remote Controls
                    this.chkPermRcArea1.Visible = true;
                    this.chkPermRcArea2.Visible = true;
                    this.chkPermRcArea3.Visible = true;
                    this.chkPermRcArea4.Visible = true;

                    // Re-enabling matters after a smaller split has disabled areas 2 to 4. Without
                    // it, the restored lists would be shown but would refuse edits.
                    this.chkPermRcArea1.Enabled = true;
                    this.chkPermRcArea2.Enabled = true;
                    this.chkPermRcArea3.Enabled = true;
                    this.chkPermRcArea4.Enabled = true;

                    // Resets the width to 155 after a wider split. Lists at x 327 or 328 then end
                    // at 482 or 483, inside group boxes 488 or 489 wide.
                    this.chkPermRcArea1.Width = chkWidth;
                    this.chkPermRcArea2.Width = chkWidth;
                    this.chkPermRcArea3.Width = chkWidth;
                    this.chkPermRcArea4.Width = chkWidth;

                    // Labels are only shown or hidden, never disabled or resized.
                    this.lblPermRcArea1.Visible = true;
                    this.lblPermRcArea2.Visible = true;
                    this.lblPermRcArea3.Visible = true;
                    this.lblPermRcArea4.Visible = true;

                    //Proposed part 1 Mask Remote Controls
                    this.chkProp1RcArea1.Visible = true;
                    this.chkProp1RcArea2.Visible = true;
                    this.chkProp1RcArea3.Visible = true;
                    this.chkProp1RcArea4.Visible = true;

                    this.chkProp1RcArea1.Enabled = true;
                    this.chkProp1RcArea2.Enabled = true;
                    this.chkProp1RcArea3.Enabled = true;
                    this.chkProp1RcArea4.Enabled = true;

                    this.chkProp1RcArea1.Width = chkWidth;
                    this.chkProp1RcArea2.Width = chkWidth;
                    this.chkProp1RcArea3.Width = chkWidth;
                    this.chkProp1RcArea4.Width = chkWidth;

                    this.lblProp1RcArea1.Visible = true;
                    this.lblProp1RcArea2.Visible = true;
                    this.lblProp1RcArea3.Visible = true;
                    this.lblProp1RcArea4.Visible = true;

                    //Proposed part 2 Mask Remote Controls
                    this.chkProp2RcArea1.Visible = true;
                    this.chkProp2RcArea2.Visible = true;
                    this.chkProp2RcArea3.Visible = true;
                    this.chkProp2RcArea4.Visible = true;

                    this.chkProp2RcArea1.Enabled = true;
                    this.chkProp2RcArea2.Enabled = true;
                    this.chkProp2RcArea3.Enabled = true;
                    this.chkProp2RcArea4.Enabled = true;

                    this.chkProp2RcArea1.Width = chkWidth;
                    this.chkProp2RcArea2.Width = chkWidth;
                    this.chkProp2RcArea3.Width = chkWidth;
                    this.chkProp2RcArea4.Width = chkWidth;

                    this.lblProp2RcArea1.Visible = true;
                    this.lblProp2RcArea2.Visible = true;
                    this.lblProp2RcArea3.Visible = true;
                    this.lblProp2RcArea4.Visible = true;

                    //Permitted Mask SMS
                    this.chkPermSmsArea1.Visible = true;
                    // The SMS groups go through the same four steps as the remote control groups:
                    // visibility, enabled state, width and label visibility.
                    this.chkPermSmsArea2.Visible = true;
                    this.chkPermSmsArea3.Visible = true;
                    this.chkPermSmsArea4.Visible = true;

                    this.chkPermSmsArea1.Enabled = true;
                    this.chkPermSmsArea2.Enabled = true;
                    this.chkPermSmsArea3.Enabled = true;
                    this.chkPermSmsArea4.Enabled = true;

                    this.chkPermSmsArea1.Width = chkWidth;
                    this.chkPermSmsArea2.Width = chkWidth;
                    this.chkPermSmsArea3.Width = chkWidth;
                    this.chkPermSmsArea4.Width = chkWidth;

                    this.lblPermSmsArea1.Visible = true;
                    this.lblPermSmsArea2.Visible = true;
                    this.lblPermSmsArea3.Visible = true;
                    this.lblPermSmsArea4.Visible = true;

                    //Proposed part 1 Mask SMS
                    this.chkProp1SmsArea1.Visible = true;
                    this.chkProp1SmsArea2.Visible = true;
                    this.chkProp1SmsArea3.Visible = true;
                    this.chkProp1SmsArea4.Visible = true;

                    this.chkProp1SmsArea1.Enabled = true;
                    this.chkProp1SmsArea2.Enabled = true;
                    this.chkProp1SmsArea3.Enabled = true;
                    this.chkProp1SmsArea4.Enabled = true;

                    this.chkProp1SmsArea1.Width = chkWidth;
                    this.chkProp1SmsArea2.Width = chkWidth;
                    this.chkProp1SmsArea3.Width = chkWidth;
            
                    this.chkProp1SmsArea4.Width = chkWidth;

                    this.lblProp1SmsArea1.Visible = true;
                    this.lblProp1SmsArea2.Visible = true;
                    this.lblProp1SmsArea3.Visible = true;
                    this.lblProp1SmsArea4.Visible = true;

                    //Proposed part 2 Mask SMS
                    this.chkProp2SmsArea1.Visible = true;
                    this.chkProp2SmsArea2.Visible = true;
                    this.chkProp2SmsArea3.Visible = true;
                    this.chkProp2SmsArea4.Visible = true;

                    this.chkProp2SmsArea1.Enabled = true;
                    this.chkProp2SmsArea2.Enabled = true;
                    this.chkProp2SmsArea3.Enabled = true;
                    this.chkProp2SmsArea4.Enabled = true;

                    this.chkProp2SmsArea1.Width = chkWidth;
                    this.chkProp2SmsArea2.Width = chkWidth;
                    this.chkProp2SmsArea3.Width = chkWidth;
                    this.chkProp2SmsArea4.Width = chkWidth;

                    this.lblProp2SmsArea1.Visible = true;
                    this.lblProp2SmsArea2.Visible = true;
                    this.lblProp2SmsArea3.Visible = true;
                    this.lblProp2SmsArea4.Visible = true;

                      //Permitted Mask Onboard KeyPad
                    this.chkPermBkArea1.Visible = true;
                    // The onboard keypad has only permitted and proposed masks, so it has two
                    // groups here against three on the other tabs.
                    this.chkPermBkArea2.Visible = true;
                    this.chkPermBkArea3.Visible = true;
                    this.chkPermBkArea4.Visible = true;

                    this.chkPermBkArea1.Enabled = true;
                    this.chkPermBkArea2.Enabled = true;
                    this.chkPermBkArea3.Enabled = true;
                    this.chkPermBkArea4.Enabled = true;

                    this.chkPermBkArea1.Width = chkWidth;
                    this.chkPermBkArea2.Width = chkWidth;
                    this.chkPermBkArea3.Width = chkWidth;
                    this.chkPermBkArea4.Width = chkWidth;

                    this.lblPermBkArea1.Visible = true;
                    this.lblPermBkArea2.Visible = true;
                    this.lblPermBkArea3.Visible = true;
                    this.lblPermBkArea4.Visible = true;

                    //Proposed part 1 Mask Onboard KeyPad
                    this.chkPropBkArea1.Visible = true;
                    this.chkPropBkArea2.Visible = true;
                    this.chkPropBkArea3.Visible = true;
                    this.chkPropBkArea4.Visible = true;

                    this.chkPropBkArea1.Enabled = true;
                    this.chkPropBkArea2.Enabled = true;
                    this.chkPropBkArea3.Enabled = true;
                    this.chkPropBkArea4.Enabled = true;

                    this.chkPropBkArea1.Width = chkWidth;
                    this.chkPropBkArea2.Width = chkWidth;
                    this.chkPropBkArea3.Width = chkWidth;
                    this.chkPropBkArea4.Width = chkWidth;

                    this.lblPropBkArea1.Visible = true;
                    this.lblPropBkArea2.Visible = true;
                    this.lblPropBkArea3.Visible = true;
                    this.lblPropBkArea4.Visible = true;
                    break;
                // Areas 3 and 4 are hidden and disabled, and their labels hidden. Only the two
                // remaining lists are widened.
                case ScenarioType.Area2Sector8:
                    // At 300 pixels, area 1's list at x 71 ends at 371, past the x 327 slot of the
                    // area-3 list, which is hidden in this case.
                    chkWidth = 300;

                    //Permitted Mask Remote Controls
                    this.chkPermRcArea1.Visible = true;
                    this.chkPermRcArea2.Visible = true;
                    this.chkPermRcArea3.Visible = false;
                    this.chkPermRcArea4.Visible = false;

                    this.chkPermRcArea1.Enabled = true;
                    this.chkPermRcArea2.Enabled = true;
                    // Disabled as well as hidden. The lists stay bound, so the source keeps
                    // whatever values areas 3 and 4 held before.
                    this.chkPermRcArea3.Enabled = false;
                    this.chkPermRcArea4.Enabled = false;

                    // Areas 3 and 4 keep their earlier width. A later switch back to four areas
                    // relies on the Area4Sector4 case resetting all four lists to 155.
                    this.chkPermRcArea1.Width = chkWidth;
                    this.chkPermRcArea2.Width = chkWidth;

                    this.lblPermRcArea1.Visible = true;
                    this.lblPermRcArea2.Visible = true;
                    this.lblPermRcArea3.Visible = false;
                    this.lblPermRcArea4.Visible = false;

                    //Proposed part 1 Mask Remote Controls
                    this.chkProp1RcArea1.Visible = true;
                    this.chkProp1RcArea2.Visible = true;
                    this.chkProp1RcArea3.Visible = false;
                    this.chkProp1RcArea4.Visible = false;

                    this.chkProp1RcArea1.Enabled = true;
                    this.chkProp1RcArea2.Enabled = true;
                    this.chkProp1RcArea3.Enabled = false;
                    this.chkProp1RcArea4.Enabled = false;

                    this.chkProp1RcArea1.Width = chkWidth;
                    this.chkProp1RcArea2.Width = chkWidth;

                    this.lblProp1RcArea1.Visible = true;
                    this.lblProp1RcArea2.Visible = true;
                    this.lblProp1RcArea3.Visible = false;
                    this.lblProp1RcArea4.Visible = false;

                    //Proposed part 2 Mask Remote Controls
                    this.chkProp2RcArea1.Visible = true;
                    this.chkProp2RcArea2.Visible = true;
                    this.chkProp2RcArea3.Visible = false;
                    this.chkProp2RcArea4.Visible = false;

                    this.chkProp2RcArea1.Enabled = true;
                    this.chkProp2RcArea2.Enabled = true;
                    this.chkProp2RcArea3.Enabled = false;
                    this.chkProp2RcArea4.Enabled = false;

                    this.chkProp2RcArea1.Width = chkWidth;
                    this.chkProp2RcArea2.Width = chkWidth;

                    this.lblProp2RcArea1.Visible = true;
                    this.lblProp2RcArea2.Visible = true;
                    this.lblProp2RcArea3.Visible = false;
                    this.lblProp2RcArea4.Visible = false;

                    //Permitted Mask SMS
                    this.chkPermSmsArea1.Visible = true;
                    this.chkPermSmsArea2.Visible = true;
                    this.chkPermSmsArea3.Visible = false;
                    this.chkPermSmsArea4.Visible = false;

                    this.chkPermSmsArea1.Enabled = true;
                    this.chkPermSmsArea2.Enabled = true;
                    this.chkPermSmsArea3.Enabled = false;
                    this.chkPermSmsArea4.Enabled = false;

                    this.chkPermSmsArea1.Width = chkWidth;
                    this.chkPermSmsArea2.Width = chkWidth;

                    this.lblPermSmsArea1.Visible = true;
                    this.lblPermSmsArea2.Visible = true;
                    this.lblPermSmsArea3.Visible = false;
                    this.lblPermSmsArea4.Visible = false;

                    //Proposed part 1 Mask SMS
                    this.chkProp1SmsArea1.Visible = true;
                    this.chkProp1SmsArea2.Visible = true;
                    this.chkProp1SmsArea3.Visible = false;
                    this.chkProp1SmsArea4.Visible = false;

                    this.chkProp1SmsArea1.Enabled = true;
                    this.chkProp1SmsArea2.Enabled = true;
                    this.chkProp1SmsArea3.Enabled = false;
                    this.chkProp1SmsArea4.Enabled = false;

                    this.chkProp1SmsArea1.Width = chkWidth;
                    this.chkProp1SmsArea2.Width = chkWidth;

                    this.lblProp1SmsArea1.Visible = true;
                    this.lblProp1SmsArea2.Visible = true;
                    this.lblProp1SmsArea3.Visible = false;
                    this.lblProp1SmsArea4.Visible = false;

                    //Proposed part 2 Mask SMS
                    this.chkProp2SmsArea1.Visible = true;
                    this.chkProp2SmsArea2.Visible = true;
                    this.chkProp2SmsArea3.Visible = false;
                    this.chkProp2SmsArea4.Visible = false;

                    this.chkProp2SmsArea1.Enabled = true;
                    this.chkProp2SmsArea2.Enabled = true;
                    this.chkProp2SmsArea3.Enabled = false;
                    this.chkProp2SmsArea4.Enabled = false;

                    this.chkProp2SmsArea1.Width = chkWidth;
                    this.chkProp2SmsArea2.Width = chkWidth;

                    this.lblProp2SmsArea1.Visible = true;
                    this.lblProp2SmsArea2.Visible = true;
                    this.lblProp2SmsArea3.Visible = false;
                    this.lblProp2SmsArea4.Visible = false;

                    //Permitted Mask Onboard KeyPad
                    this.chkPermBkArea1.Visible = true;
                    this.chkPermBkArea2.Visible = true;
                    this.chkPermBkArea3.Visible = false;
                    this.chkPermBkArea4.Visible = false;

                    this.chkPermBkArea1.Enabled = true;
                    this.chkPermBkArea2.Enabled = true;
                    this.chkPermBkArea3.Enabled = false;
                    this.chkPermBkArea4.Enabled = false;

                    this.chkPermBkArea1.Width = chkWidth;
                    this.chkPermBkArea2.Width = chkWidth;

                    this.lblPermBkArea1.Visible = true;
                    this.lblPermBkArea2.Visible = true;
                    this.lblPermBkArea3.Visible = false;
                    this.lblPermBkArea4.Visible = false;

                    //Proposed part 1 Mask Onboard KeyPad
                    this.chkPropBkArea1.Visible = true;
                    this.chkPropBkArea2.Visible = true;
                    this.chkPropBkArea3.Visible = false;
                    this.chkPropBkArea4.Visible = false;

                    this.chkPropBkArea1.Enabled = true;
                    this.chkPropBkArea2.Enabled = true;
                    this.chkPropBkArea3.Enabled = false;
                    this.chkPropBkArea4.Enabled = false;

                    this.chkPropBkArea1.Width = chkWidth;
                    this.chkPropBkArea2.Width = chkWidth;

                    this.lblPropBkArea1.Visible = true;
                    this.lblPropBkArea2.Visible = true;
                    this.lblPropBkArea3.Visible = false;
                    this.lblPropBkArea4.Visible = false;
                    break;
                // Only area 1 remains. Its single list gets the full width for the larger sector
                // count.
                case ScenarioType.Area1Sector16:
                    // At 700 pixels, area 1's list at x 71 ends at 771, beyond the 488 design
                    // width of its group box. The AutoSize group boxes grow, and the AutoScroll
                    // panels can scroll to reach the list.
                    chkWidth = 700;

                    //Permitted Mask Remote Controls
                    this.chkPermRcArea1.Visible = true;
                    this.chkPermRcArea2.Visible = false;
                    this.chkPermRcArea3.Visible = false;
                    this.chkPermRcArea4.Visible = false;

                    this.chkPermRcArea1.Enabled = true;
                    // Area 2 joins areas 3 and 4 as disabled and hidden.
                    this.chkPermRcArea2.Enabled = false;
                    this.chkPermRcArea3.Enabled = false;
                    this.chkPermRcArea4.Enabled = false;

                    this.chkPermRcArea1.Width = chkWidth;

                    this.lblPermRcArea1.Visible = true;
                    this.lblPermRcArea2.Visible = false;
                    this.lblPermRcArea3.Visible = false;
                    this.lblPermRcArea4.Visible = false;

                    //Proposed part 1 Mask Remote Controls
                    this.chkProp1RcArea1.Visible = true;
                    this.chkProp1RcArea2.Visible = false;
                    this.chkProp1RcArea3.Visible = false;
                    this.chkProp1RcArea4.Visible = false;

                    this.chkProp1RcArea1.Enabled = true;
                    this.chkProp1RcArea2.Enabled = false;
                    this.chkProp1RcArea3.Enabled = false;
                    this.chkProp1RcArea4.Enabled = false;

                    this.chkProp1RcArea1.Width = chkWidth;

                    this.lblProp1RcArea1.Visible = true;
                    this.lblProp1RcArea2.Visible = false;
                    this.lblProp1RcArea3.Visible = false;
                    this.lblProp1RcArea4.Visible = false;

                    //Proposed part 2 Mask Remote Controls
                    this.chkProp2RcArea1.Visible = true;
                    this.chkProp2RcArea2.Visible = false;
                    this.chkProp2RcArea3.Visible = false;
                    this.chkProp2RcArea4.Visible = false;

                    this.chkProp2RcArea1.Enabled = true;
                    this.chkProp2RcArea2.Enabled = false;
                    this.chkProp2RcArea3.Enabled = false;
                    this.chkProp2RcArea4.Enabled = false;

                    this.chkProp2RcArea1.Width = chkWidth;

                    this.lblProp2RcArea1.Visible = true;
                    this.lblProp2RcArea2.Visible = false;
                    this.lblProp2RcArea3.Visible = false;
                    this.lblProp2RcArea4.Visible = false;

                    //Permitted Mask SMS
                    this.chkPermSmsArea1.Visible = true;
                    this.chkPermSmsArea2.Visible = false;
                    this.chkPermSmsArea3.Visible = false;
                    this.chkPermSmsArea4.Visible = false;

                    this.chkPermSmsArea1.Enabled = true;
                    this.chkPermSmsArea2.Enabled = false;
                    this.chkPermSmsArea3.Enabled = false;
                    this.chkPermSmsArea4.Enabled = false;

                    this.chkPermSmsArea1.Width = chkWidth;

                    this.lblPermSmsArea1.Visible = true;
                    this.lblPermSmsArea2.Visible = false;
                    this.lblPermSmsArea3.Visible = false;
                    this.lblPermSmsArea4.Visible = false;

                    //Proposed part 1 Mask SMS
                    this.chkProp1SmsArea1.Visible = true;
                    this.chkProp1SmsArea2.Visible = false;
                    this.chkProp1SmsArea3.Visible = false;
                    this.chkProp1SmsArea4.Visible = false;

                    this.chkProp1SmsArea1.Enabled = true;
                    this.chkProp1SmsArea2.Enabled = false;
                    this.chkProp1SmsArea3.Enabled = false;
                    this.chkProp1SmsArea4.Enabled = false;

                    this.chkProp1SmsArea1.Width = chkWidth;

                    this.lblProp1SmsArea1.Visible = true;
                    this.lblProp1SmsArea2.Visible = false;
                    this.lblProp1SmsArea3.Visible = false;
                    this.lblProp1SmsArea4.Visible = false;

                    //Proposed part 2 Mask SMS
                    this.chkProp2SmsArea1.Visible = true;
                    this.chkProp2SmsArea2.Visible = false;
                    this.chkProp2SmsArea3.Visible = false;
                    this.chkProp2SmsArea4.Visible = false;

                    this.chkProp2SmsArea1.Enabled = true;
                    this.chkProp2SmsArea2.Enabled = false;
                    this.chkProp2SmsArea3.Enabled = false;
                    this.chkProp2SmsArea4.Enabled = false;

                    this.chkProp2SmsArea1.Width = chkWidth;

                    this.lblProp2SmsArea1.Visible = true;
                    this.lblProp2SmsArea2.Visible = false;
                    this.lblProp2SmsArea3.Visible = false;
                    this.lblProp2SmsArea4.Visible = false;

                    //Permitted Mask Onboard KeyPad
                    this.chkPermBkArea1.Visible = true;
                    this.chkPermBkArea2.Visible = false;
                    this.chkPermBkArea3.Visible = false;
                    this.chkPermBkArea4.Visible = false;

                    this.chkPermBkArea1.Enabled = true;
                    this.chkPermBkArea2.Enabled = false;
                    this.chkPermBkArea3.Enabled = false;
                    this.chkPermBkArea4.Enabled = false;

                    this.chkPermBkArea1.Width = chkWidth;

                    this.lblPermBkArea1.Visible = true;
                    this.lblPermBkArea2.Visible = false;
                    this.lblPermBkArea3.Visible = false;
                    this.lblPermBkArea4.Visible = false;

                    //Proposed part 1 Mask Onboard KeyPad
                    this.chkPropBkArea1.Visible = true;
                    this.chkPropBkArea2.Visible = false;
                    this.chkPropBkArea3.Visible = false;
                    this.chkPropBkArea4.Visible = false;

                    this.chkPropBkArea1.Enabled = true;
                    this.chkPropBkArea2.Enabled = false;
                    this.chkPropBkArea3.Enabled = false;
                    this.chkPropBkArea4.Enabled = false;

                    this.chkPropBkArea1.Width = chkWidth;

                    this.lblPropBkArea1.Visible = true;
                    this.lblPropBkArea2.Visible = false;
                    this.lblPropBkArea3.Visible = false;
                    this.lblPropBkArea4.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the presentation-area lists for the panel's current area/sector split. Area
        /// rows beyond the area count are dropped, and the system row moves up to sit right after
        /// the last area. _deviceSystemIndex and _deviceNotAvailable are kept in step with the new
        /// row positions. Only the onboard keypad combo is refilled here. A split not handled by
        /// the switch keeps the previous arrays.
        /// </summary>
        private void BindingControlDevice_SectorPerAreaChanged(object sender, EventArgs e)
        {
            // Reads the split from the module setup, not from ScenarioProperties as
            // ScenarioProperties_SectorPerAreaChanged does. The cast to HercolaSetupDataV8 throws
            // InvalidCastException for any other setup type.
            ScenarioType type = ((HercolaSetupDataV8)Module.Setup.Setup).SectorPerAreaType;

            switch (type)
            {
                case ScenarioType.Area4Sector4:
                    // A new array replaces the field rather than the old one being edited, so
                    // anything still holding the old array keeps the old rows.
                    PresentationAreaItems = new StringItem[] 
                    {
                        new StringItem("1", (byte)0x00),
                        new StringItem("2", (byte)0x01),
                        new StringItem("3", (byte)0x02),
                        new StringItem("4", (byte)0x03),
                        new StringItem(HercolaLocalization.getInstance().StringManager,"lblControlDeviceSystem", (byte)0x04),
                        new StringItem(HercolaLocalization.getInstance().StringManager,"lblControlDeviceNotAvailable", (byte)0xff)
                    };
                    // With four areas, rows 1 to 4 take positions 0 to 3, so System is at 4 and
                    // NotAvailable at 5.
                    _deviceSystemIndex = 4;
                    _deviceNotAvailable = 5;

                    // The onboard list has no not-available row, so its length is the area count
                    // plus one: 5 here, 3 for two areas and 2 for one area.
                    OnboardPresentationAreaItems = new StringItem[]
                    {
                            new StringItem("1", (byte)0x00),
                            new StringItem("2", (byte)0x01),
                            new StringItem("3", (byte)0x02),
                            new StringItem("4", (byte)0x03),
                            new StringItem(HercolaLocalization.getInstance().StringManager, "SO_SystemKeypad", (byte)0x04)

                    };
                    break;
                case ScenarioType.Area2Sector8:
                    // Area byte values are not renumbered. With two areas the list yields 0x00,
                    // 0x01 and then 0x04 for System, skipping 0x02 and 0x03.
                    PresentationAreaItems = new StringItem[] 
                    {
                        new StringItem("1", (byte)0x00),
                        new StringItem("2", (byte)0x01),
                        new StringItem(HercolaLocalization.getInstance().StringManager,"lblControlDeviceSystem", (byte)0x04),
                        new StringItem(HercolaLocalization.getInstance().StringManager,"lblControlDeviceNotAvailable", (byte)0xff)
                    };
                    // Two area rows at positions 0 and 1 push System to 2 and NotAvailable to 3.
                    _deviceSystemIndex = 2;
                    _deviceNotAvailable = 3;

                    OnboardPresentationAreaItems = new StringItem[]
                    {
                             new StringItem("1", (byte)0x00),
                            new StringItem("2", (byte)0x01),
                            new StringItem(HercolaLocalization.getInstance().StringManager, "SO_SystemKeypad", (byte)0x04)
                    };
                    break;
                case ScenarioType.Area1Sector16:
                    PresentationAreaItems = new StringItem[] 
                    {
                        new StringItem("1", (byte)0x00),
                        new StringItem(HercolaLocalization.getInstance().StringManager,"lblControlDeviceSystem", (byte)0x04),
                        new StringItem(HercolaLocalization.getInstance().StringManager,"lblControlDeviceNotAvailable", (byte)0xff)


                    };
                    // One area row at position 0 leaves System at 1 and NotAvailable at 2.
                    _deviceSystemIndex = 1;
                    _deviceNotAvailable = 2;

                    OnboardPresentationAreaItems = new StringItem[]
                    {
                            new StringItem("1", (byte)0x00),
                            new StringItem(HercolaLocalization.getInstance().StringManager, "SO_SystemKeypad", (byte)0x04)
                            
                    };
                    break;
            }

            // Clearing first prevents the new rows from being appended after the old ones. The
            // bound KeypadPresentationArea value is matched again against the new items by
            // SelectedData.
            cmbControlDeviceOnboardKeypad.Items.Clear();
            // Runs for every split, including one the switch does not handle. In that case the
            // previous arrays are loaded again unchanged.
            cmbControlDeviceOnboardKeypad.Items.AddRange(OnboardPresentationAreaItems);
            // LoadData subscribes this handler near its top and binds the keypad combo further
            // down. An event raised in between finds no binding and skips ReadValue.
            if (cmbControlDeviceOnboardKeypad.DataBindings.Count > 0)
            {
                // ReadValue pushes the source's KeypadPresentationArea back into SelectedData. If
                // that byte is not among the new rows, such as 0x02 after a switch to two areas,
                // no item matches it.
                cmbControlDeviceOnboardKeypad.DataBindings[0].ReadValue();
            }
        }

        /// <summary>
        /// On a binding exception, Cancel stops the failed value from being committed, and the
        /// error is reported through OnDataError instead of being thrown.
        /// </summary>
        void _scenarioProperties_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // Only the Exception state is cancelled and reported. Success and DataError pass
            // through this handler untouched.
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                e.Cancel = true;
                // OnDataError receives the caught exception from the binding.
                OnDataError(e.Exception);
            }
        }

        /// <summary>
        /// Same handling as the other sources, but ReadValue also reloads the control from the
        /// source. The control then shows the last good value instead of the rejected input.
        /// </summary>
        void _sourceControlDevice_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                e.Cancel = true;
                OnDataError(e.Exception);
                // ReadValue runs after OnDataError, so the error is reported before the control is
                // reset.
                e.Binding.ReadValue();
            }
        }

        /// <summary>
        /// Same handling as _scenarioProperties_BindingComplete, with no ReadValue, so the control
        /// is not reloaded from the source.
        /// </summary>
        void _scenarioControlsSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                e.Cancel = true;
                OnDataError(e.Exception);
            }
        }

        /// <summary>
        /// Same handling as _scenarioControlsSource_BindingComplete, applied to the remote control
        /// source.
        /// </summary>
        void _scenarioRemoteControlsSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                e.Cancel = true;
                OnDataError(e.Exception);
            }
        }

        /// <summary>
        /// Same handling as _scenarioControlsSource_BindingComplete, applied to the SMS source.
        /// </summary>
        void _scenarioSmsSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                e.Cancel = true;
                OnDataError(e.Exception);
            }
        }

        /// <summary>
        /// Same handling as _scenarioControlsSource_BindingComplete, applied to the onboard keypad
        /// source.
        /// </summary>
        void _scenarioBoardKeypadSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                e.Cancel = true;
                OnDataError(e.Exception);
            }
        }

       
        /// <summary>
        /// Creates every control and suspends layout on the containers. It then sets each control's
        /// position, size, tag and default text, builds the parent-child tree and resumes layout at
        /// the end. tabControl, splitContainer and tabPage1 are used here but not created here. The
        /// SetChildIndex calls leave the tabs in the order tabPage1 to tabPage5. Every mask list
        /// starts with CheckBoxValues "1 2 3 4", Values all true and width 155, which the layout
        /// and print code later read or change.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.tabPage2 = new TabPage();
            this.panel3 = new Panel();
            this.tabPage4 = new TabPage();
            this.panel4 = new Panel();
            this.gbProposedPart2 = new GroupBox();
            this.lblProp2RcArea1 = new Label();
            this.chkProp2RcArea1 = new CustomCheckBoxListControl();
            this.chkProp2RcArea2 = new CustomCheckBoxListControl();
            this.chkProp2RcArea3 = new CustomCheckBoxListControl();
            this.lblProp2RcArea4 = new Label();
            this.chkProp2RcArea4 = new CustomCheckBoxListControl();
            this.lblProp2RcArea2 = new Label();
            this.lblProp2RcArea3 = new Label();
            this.gbProposedPart1 = new GroupBox();
            this.lblProp1RcArea1 = new Label();
            this.chkProp1RcArea1 = new CustomCheckBoxListControl();
            this.chkProp1RcArea2 = new CustomCheckBoxListControl();
            this.chkProp1RcArea3 = new CustomCheckBoxListControl();
            this.chkProp1RcArea4 = new CustomCheckBoxListControl();
            this.lblProp1RcArea2 = new Label();
            this.lblProp1RcArea3 = new Label();
            this.lblProp1RcArea4 = new Label();
            this.gbPermissionRemoteCtrl = new GroupBox();
            this.lblPermRcArea1 = new Label();
            this.chkPermRcArea1 = new CustomCheckBoxListControl();
            this.chkPermRcArea2 = new CustomCheckBoxListControl();
            this.chkPermRcArea3 = new CustomCheckBoxListControl();
            this.chkPermRcArea4 = new CustomCheckBoxListControl();
            this.lblPermRcArea2 = new Label();
            this.lblPermRcArea3 = new Label();
            this.lblPermRcArea4 = new Label();
            this.gbScenarioPredefRc = new GroupBox();
            this.lblPredefScenarioRc = new Label();
            this.cmbPredefScenarioRc = new ExtendedComboBox();
            this.gbFlagInsRemoteCtrl = new GroupBox();
            this.chkRcFlag6 = new ExtendedCheckBox();
            this.chkRcFlag3 = new ExtendedCheckBox();
            this.tabPage5 = new TabPage();
            this.panel5 = new Panel();
            this.groupBox1 = new GroupBox();
            this.lblProp2SmsArea1 = new Label();
            this.chkProp2SmsArea1 = new CustomCheckBoxListControl();
            this.chkProp2SmsArea2 = new CustomCheckBoxListControl();
            this.chkProp2SmsArea3 = new CustomCheckBoxListControl();
            this.lblProp2SmsArea4 = new Label();
            this.chkProp2SmsArea4 = new CustomCheckBoxListControl();
            this.lblProp2SmsArea2 = new Label();
            this.lblProp2SmsArea3 = new Label();
            this.groupBox2 = new GroupBox();
            this.lblProp1SmsArea1 = new Label();
            this.chkProp1SmsArea1 = new CustomCheckBoxListControl();
            this.chkProp1SmsArea2 = new CustomCheckBoxListControl();
            this.chkProp1SmsArea3 = new CustomCheckBoxListControl();
            this.chkProp1SmsArea4 = new CustomCheckBoxListControl();
            this.lblProp1SmsArea2 = new Label();
            this.lblProp1SmsArea3 = new Label();
            this.lblProp1SmsArea4 = new Label();
            this.groupBox3 = new GroupBox();
            this.lblPermSmsArea1 = new Label();
            this.chkPermSmsArea1 = new CustomCheckBoxListControl();
            this.chkPermSmsArea2 = new CustomCheckBoxListControl();
            this.chkPermSmsArea3 = new CustomCheckBoxListControl();
            this.chkPermSmsArea4 = new CustomCheckBoxListControl();
            this.lblPermSmsArea2 = new Label();
            this.lblPermSmsArea3 = new Label();
            this.lblPermSmsArea4 = new Label();
            this.tabPage3 = new TabPage();
            this.panel2 = new Panel();
            this.cmbControlDeviceOnboardKeypad = new ExtendedComboBox();
            this.lblControlDeviceOnboardKeypad = new Label();
            this.gbScenarioPredefBoardKeypad = new GroupBox();
            this.lblPredefScenarioBoardKeypad = new Label();
            this.cmbPredefScenarioBoardKeypad = new ExtendedComboBox();
            this.gbBoardKeypadFlag = new GroupBox();
            this.chkBkFlag4 = new ExtendedCheckBox();
            this.chkBkFlag1 = new ExtendedCheckBox();
            this.chkBkFlag2 = new ExtendedCheckBox();
            this.chkBkFlag6 = new ExtendedCheckBox();
            this.chkBkFlag3 = new ExtendedCheckBox();
            this.gbProposedBoardKeypad = new GroupBox();
            this.lblPropBkArea1 = new Label();
            this.chkPropBkArea1 = new CustomCheckBoxListControl();
            this.chkPropBkArea2 = new CustomCheckBoxListControl();
            this.chkPropBkArea3 = new CustomCheckBoxListControl();
            this.chkPropBkArea4 = new CustomCheckBoxListControl();
            this.lblPropBkArea2 = new Label();
            this.lblPropBkArea3 = new Label();
            this.lblPropBkArea4 = new Label();
            this.gbPermissionBoardKeypad = new GroupBox();
            this.lblPermBkArea1 = new Label();
            this.chkPermBkArea1 = new CustomCheckBoxListControl();
            this.chkPermBkArea2 = new CustomCheckBoxListControl();
            this.chkPermBkArea3 = new CustomCheckBoxListControl();
            this.chkPermBkArea4 = new CustomCheckBoxListControl();
            this.lblPermBkArea2 = new Label();
            this.lblPermBkArea3 = new Label();
            this.lblPermBkArea4 = new Label();
           

            //
            // splitContainer
            //
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gbProposedPart2.SuspendLayout();
            this.gbProposedPart1.SuspendLayout();
            this.gbPermissionRemoteCtrl.SuspendLayout();
            this.gbScenarioPredefRc.SuspendLayout();
            this.gbFlagInsRemoteCtrl.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbScenarioPredefBoardKeypad.SuspendLayout();
            this.gbBoardKeypadFlag.SuspendLayout();
            this.gbProposedBoardKeypad.SuspendLayout();
            this.gbPermissionBoardKeypad.SuspendLayout();
            this.SuspendLayout();
            this.splitContainer.Size = new System.Drawing.Size(973, 774);
            this.splitContainer.SplitterDistance = 237;
      
            //
            // tabControl
            //
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Controls.SetChildIndex(this.tabPage5, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPage4, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPage3, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPage2, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPage1, 0);
            this.tabControl.Size = new System.Drawing.Size(973, 533);

            //
            //tabPage1
            //
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Size = new System.Drawing.Size(965, 507);
            this.tabPage1.Tag = "tabKeypads";

            //
            // panel1
            //
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(959, 501);
            this.panel1.TabIndex = 0;
            
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(965, 507);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "tabOtherOptions";
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            
            //
            // panel3
            //
            this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel3.AutoScroll = true;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(959, 501);
            this.panel3.TabIndex = 5;

            //
            // tabPage4 (Remote Control)
            //
            this.tabPage4.Controls.Add(this.panel4);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(598, 174);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Tag = "tabRemoteControl";
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;

            //
            // panel4
            //
            this.panel4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel4.AutoScroll = true;
            this.panel4.Controls.Add(this.gbProposedPart2);
            this.panel4.Controls.Add(this.gbProposedPart1);
            this.panel4.Controls.Add(this.gbPermissionRemoteCtrl);
            this.panel4.Controls.Add(this.gbScenarioPredefRc);
            this.panel4.Controls.Add(this.gbFlagInsRemoteCtrl);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(592, 168);
            this.panel4.TabIndex = 6;


            //
            // gbProposedPart2
            //
            this.gbProposedPart2.AutoSize = true;
            this.gbProposedPart2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbProposedPart2.Controls.Add(this.lblProp2RcArea1);
            this.gbProposedPart2.Controls.Add(this.chkProp2RcArea1);
            this.gbProposedPart2.Controls.Add(this.chkProp2RcArea2);
            this.gbProposedPart2.Controls.Add(this.chkProp2RcArea3);
            this.gbProposedPart2.Controls.Add(this.lblProp2RcArea4);
            this.gbProposedPart2.Controls.Add(this.chkProp2RcArea4);
            this.gbProposedPart2.Controls.Add(this.lblProp2RcArea2);
            this.gbProposedPart2.Controls.Add(this.lblProp2RcArea3);
            this.gbProposedPart2.Location = new System.Drawing.Point(15, 194);
            this.gbProposedPart2.Name = "gbProposedPart2";
            this.gbProposedPart2.Size = new System.Drawing.Size(489, 81);
            this.gbProposedPart2.TabIndex = 103;
            this.gbProposedPart2.TabStop = false;
            this.gbProposedPart2.Tag = "lblProposedPart2RemoteCtrl";
            this.gbProposedPart2.Text = "Maschera settori proposti (Inserimento Parziale 2):";

            //
            // lblProp2RcArea1
            // 
            this.lblProp2RcArea1.Location = new System.Drawing.Point(16, 24);
            this.lblProp2RcArea1.Name = "lblProp2RcArea1";
            this.lblProp2RcArea1.Size = new System.Drawing.Size(48, 16);
            this.lblProp2RcArea1.TabIndex = 91;
            this.lblProp2RcArea1.Tag = "lblOutputArea1";
            this.lblProp2RcArea1.Text = "Area 1";

            //
            //chkProp2RcArea1
            //
            this.chkProp2RcArea1.ChechBoxText = new Localization.StringItem[4];
            this.chkProp2RcArea1.CheckBoxAppearance = Appearance.Normal;
            this.chkProp2RcArea1.CheckBoxValues = "1 2 3 4";
            this.chkProp2RcArea1.CheckedColor = Color.Red;
            this.chkProp2RcArea1.FocusRectangleBorderSize = 2;
            this.chkProp2RcArea1.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp2RcArea1.Location = new System.Drawing.Point(72, 20);
            this.chkProp2RcArea1.Name = "chkProp2RcArea1";
            this.chkProp2RcArea1.Size = new System.Drawing.Size(155, 22);
            this.chkProp2RcArea1.TabIndex = 79;
            this.chkProp2RcArea1.UncheckedColor = Color.WhiteSmoke;
            this.chkProp2RcArea1.Value = new bool[] { true, true, true, true, };
            this.chkProp2RcArea1.Values = new bool[] { true, true, true, true, };

            //
            //chkProp2RcArea2
            //
            this.chkProp2RcArea2.ChechBoxText = new Localization.StringItem[4];
            this.chkProp2RcArea2.CheckBoxAppearance = Appearance.Normal;
            this.chkProp2RcArea2.CheckBoxValues = "1 2 3 4";
            this.chkProp2RcArea2.CheckedColor = Color.Red;
            this.chkProp2RcArea2.FocusRectangleBorderSize = 2;
            this.chkProp2RcArea2.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp2RcArea2.Location = new System.Drawing.Point(72, 40);
            this.chkProp2RcArea2.Name = "chkProp2RcArea2";
            this.chkProp2RcArea2.Size = new System.Drawing.Size(155, 22);
            this.chkProp2RcArea2.TabIndex = 80;
            this.chkProp2RcArea2.UncheckedColor = Color.WhiteSmoke;
            this.chkProp2RcArea2.Value = new bool[] { true, true, true, true, };
            this.chkProp2RcArea2.Values = new bool[] { true, true, true, true, };

            //
            //chkProp2RcArea3
            //
            this.chkProp2RcArea3.ChechBoxText = new Localization.StringItem[4];
            this.chkProp2RcArea3.CheckBoxAppearance = Appearance.Normal;
            this.chkProp2RcArea3.CheckBoxValues = "1 2 3 4";
            this.chkProp2RcArea3.CheckedColor = Color.Red;
            this.chkProp2RcArea3.FocusRectangleBorderSize = 2;
            this.chkProp2RcArea3.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp2RcArea3.Location = new System.Drawing.Point(328, 20);
            this.chkProp2RcArea3.Name = "chkProp2RcArea3";
            this.chkProp2RcArea3.Size = new System.Drawing.Size(155, 22);
            this.chkProp2RcArea3.TabIndex = 81;
            this.chkProp2RcArea3.UncheckedColor = Color.WhiteSmoke;
            this.chkProp2RcArea3.Value = new bool[] { true, true, true, true, };
            this.chkProp2RcArea3.Values = new bool[] { true, true, true, true, };

            //
            // lblProp2RcArea4
            //
            this.lblProp2RcArea4.Location = new System.Drawing.Point(272, 44);
            this.lblProp2RcArea4.Name = "lblProp2RcArea4";
            this.lblProp2RcArea4.Size = new System.Drawing.Size(48, 16);
            this.lblProp2RcArea4.TabIndex = 94;
            this.lblProp2RcArea4.Tag = "lblOutputArea4";
            this.lblProp2RcArea4.Text = "Area 4";

            //
            //chkProp2RcArea4
            //
            this.chkProp2RcArea4.ChechBoxText = new Localization.StringItem[4];
            this.chkProp2RcArea4.CheckBoxAppearance = Appearance.Normal;
            this.chkProp2RcArea4.CheckBoxValues = "1 2 3 4";
            this.chkProp2RcArea4.CheckedColor = Color.Red;
            this.chkProp2RcArea4.FocusRectangleBorderSize = 2;
            this.chkProp2RcArea4.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp2RcArea4.Location = new System.Drawing.Point(328, 40);
            this.chkProp2RcArea4.Name = "chkProp2RcArea4";
            this.chkProp2RcArea4.Size = new System.Drawing.Size(155, 22);
            this.chkProp2RcArea4.TabIndex = 82;
            this.chkProp2RcArea4.UncheckedColor = Color.WhiteSmoke;
            this.chkProp2RcArea4.Value = new bool[] { true, true, true, true, };
            this.chkProp2RcArea4.Values = new bool[] { true, true, true, true, };

            //
            //lblProp2RcArea2
            //
            this.lblProp2RcArea2.Location = new System.Drawing.Point(16, 44);
            this.lblProp2RcArea2.Name = "lblProp2RcArea2";
            this.lblProp2RcArea2.Size = new System.Drawing.Size(48, 16);
            this.lblProp2RcArea2.TabIndex = 92;
            this.lblProp2RcArea2.Tag = "lblOutputArea2";
            this.lblProp2RcArea2.Text = "Area 2";

            //
            // lblProp2RcArea3
            //
            this.lblProp2RcArea3.Location = new System.Drawing.Point(272, 24);
            this.lblProp2RcArea3.Name = "lblProp2RcArea3";
            this.lblProp2RcArea3.Size = new System.Drawing.Size(48, 16);
            this.lblProp2RcArea3.TabIndex = 93;
            this.lblProp2RcArea3.Tag = "lblOutputArea3";
            this.lblProp2RcArea3.Text = "Area 3";

            //
            // gbProposedPart1
            //
            this.gbProposedPart1.AutoSize = true;
            this.gbProposedPart1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbProposedPart1.Controls.Add(this.lblProp1RcArea1);
            this.gbProposedPart1.Controls.Add(this.chkProp1RcArea1);
            this.gbProposedPart1.Controls.Add(this.chkProp1RcArea2);
            this.gbProposedPart1.Controls.Add(this.chkProp1RcArea3);
            this.gbProposedPart1.Controls.Add(this.chkProp1RcArea4);
            this.gbProposedPart1.Controls.Add(this.lblProp1RcArea2);
            this.gbProposedPart1.Controls.Add(this.lblProp1RcArea3);
            this.gbProposedPart1.Controls.Add(this.lblProp1RcArea4);
            this.gbProposedPart1.Location = new System.Drawing.Point(15, 105);
            this.gbProposedPart1.Name = "gbProposedPart1";
            this.gbProposedPart1.Size = new System.Drawing.Size(489, 81);
            this.gbProposedPart1.TabIndex = 102;
            this.gbProposedPart1.TabStop = false;
            this.gbProposedPart1.Tag = "lblProposedPart1RemoteCtrl";
            this.gbProposedPart1.Text = "Maschera settori proposti (Inserimento Parziale 1):";

            //
            // lblProp1RcArea1
            //
            this.lblProp1RcArea1.Location = new System.Drawing.Point(16, 25);
            this.lblProp1RcArea1.Name = "lblProp1RcArea1";
            this.lblProp1RcArea1.Size = new System.Drawing.Size(48, 16);
            this.lblProp1RcArea1.TabIndex = 87;
            this.lblProp1RcArea1.Tag = "lblOutputArea1";
            this.lblProp1RcArea1.Text = "Area 1";

            //
            //chkProp1RcArea1
            //
            this.chkProp1RcArea1.ChechBoxText = new Localization.StringItem[4];
            this.chkProp1RcArea1.CheckBoxAppearance = Appearance.Normal;
            this.chkProp1RcArea1.CheckBoxValues = "1 2 3 4";
            this.chkProp1RcArea1.CheckedColor = Color.Red;
            this.chkProp1RcArea1.FocusRectangleBorderSize = 2;
            this.chkProp1RcArea1.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp1RcArea1.Location = new System.Drawing.Point(72, 20);
            this.chkProp1RcArea1.Name = "chkProp1RcArea1";
            this.chkProp1RcArea1.Size = new System.Drawing.Size(155, 22);
            this.chkProp1RcArea1.TabIndex = 75;
            this.chkProp1RcArea1.UncheckedColor = Color.WhiteSmoke;
            this.chkProp1RcArea1.Value = new bool[] { true, true, true, true, };
            this.chkProp1RcArea1.Values = new bool[] { true, true, true, true, };

            //
            //chkProp1RcArea2
            //
            this.chkProp1RcArea2.ChechBoxText = new Localization.StringItem[4];
            this.chkProp1RcArea2.CheckBoxAppearance = Appearance.Normal;
            this.chkProp1RcArea2.CheckBoxValues = "1 2 3 4";
            this.chkProp1RcArea2.CheckedColor = Color.Red;
            this.chkProp1RcArea2.FocusRectangleBorderSize = 2;
            this.chkProp1RcArea2.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp1RcArea2.Location = new System.Drawing.Point(72, 40);
            this.chkProp1RcArea2.Name = "chkProp1RcArea2";
            this.chkProp1RcArea2.Size = new System.Drawing.Size(155, 22);
            this.chkProp1RcArea2.TabIndex = 76;
            this.chkProp1RcArea2.UncheckedColor = Color.WhiteSmoke;
            this.chkProp1RcArea2.Value = new bool[] { true, true, true, true, };
            this.chkProp1RcArea2.Values = new bool[] { true, true, true, true, };

            //
            //chkProp1RcArea3
            //
            this.chkProp1RcArea3.ChechBoxText = new Localization.StringItem[4];
            this.chkProp1RcArea3.CheckBoxAppearance = Appearance.Normal;
            this.chkProp1RcArea3.CheckBoxValues = "1 2 3 4";
            this.chkProp1RcArea3.CheckedColor = Color.Red;
            this.chkProp1RcArea3.FocusRectangleBorderSize = 2;
            this.chkProp1RcArea3.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp1RcArea3.Location = new System.Drawing.Point(328, 20);
            this.chkProp1RcArea3.Name = "chkProp1RcArea3";
            this.chkProp1RcArea3.Size = new System.Drawing.Size(155, 22);
            this.chkProp1RcArea3.TabIndex = 77;
            this.chkProp1RcArea3.UncheckedColor = Color.WhiteSmoke;
            this.chkProp1RcArea3.Value = new bool[] { true, true, true, true, };
            this.chkProp1RcArea3.Values = new bool[] { true, true, true, true, };

            //
            //chkProp1RcArea4
            //
            this.chkProp1RcArea4.ChechBoxText = new Localization.StringItem[4];
            this.chkProp1RcArea4.CheckBoxAppearance = Appearance.Normal;
            this.chkProp1RcArea4.CheckBoxValues = "1 2 3 4";
            this.chkProp1RcArea4.CheckedColor = Color.Red;
            this.chkProp1RcArea4.FocusRectangleBorderSize = 2;
            this.chkProp1RcArea4.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp1RcArea4.Location = new System.Drawing.Point(328, 40);
            this.chkProp1RcArea4.Name = "chkProp1RcArea4";
            this.chkProp1RcArea4.Size = new System.Drawing.Size(155, 22);
            this.chkProp1RcArea4.TabIndex = 78;
            this.chkProp1RcArea4.UncheckedColor = Color.WhiteSmoke;
            this.chkProp1RcArea4.Value = new bool[] { true, true, true, true, };
            this.chkProp1RcArea4.Values = new bool[] { true, true, true, true, };

            //
            //lblProp1RcArea2
            //   
            this.lblProp1RcArea2.Location = new System.Drawing.Point(16, 45);
            this.lblProp1RcArea2.Name = "lblProp1RcArea2";
            this.lblProp1RcArea2.Size = new System.Drawing.Size(48, 16);
            this.lblProp1RcArea2.TabIndex = 88;
            this.lblProp1RcArea2.Tag = "lblOutputArea2";
            this.lblProp1RcArea2.Text = "Area 2";

            //
            //lblProp1RcArea3
            //
            this.lblProp1RcArea3.Location = new System.Drawing.Point(272, 25);
            this.lblProp1RcArea3.Name = "lblProp1RcArea3";
            this.lblProp1RcArea3.Size = new System.Drawing.Size(48, 16);
            this.lblProp1RcArea3.TabIndex = 89;
            this.lblProp1RcArea3.Tag = "lblOutputArea3";
            this.lblProp1RcArea3.Text = "Area 3";

            //
            //lblProp1RcArea4
            //
            this.lblProp1RcArea4.Location = new System.Drawing.Point(272, 45);
            this.lblProp1RcArea4.Name = "lblProp1RcArea4";
            this.lblProp1RcArea4.Size = new System.Drawing.Size(48, 16);
            this.lblProp1RcArea4.TabIndex = 90;
            this.lblProp1RcArea4.Tag = "lblOutputArea4";
            this.lblProp1RcArea4.Text = "Area 4";

            //
            // gbPermissionRemoteCtrl
            //
            this.gbPermissionRemoteCtrl.AutoSize = true;
            this.gbPermissionRemoteCtrl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbPermissionRemoteCtrl.Controls.Add(this.lblPermRcArea1);
            this.gbPermissionRemoteCtrl.Controls.Add(this.chkPermRcArea1);
            this.gbPermissionRemoteCtrl.Controls.Add(this.chkPermRcArea2);
            this.gbPermissionRemoteCtrl.Controls.Add(this.chkPermRcArea3);
            this.gbPermissionRemoteCtrl.Controls.Add(this.chkPermRcArea4);
            this.gbPermissionRemoteCtrl.Controls.Add(this.lblPermRcArea2);
            this.gbPermissionRemoteCtrl.Controls.Add(this.lblPermRcArea3);
            this.gbPermissionRemoteCtrl.Controls.Add(this.lblPermRcArea4);
            this.gbPermissionRemoteCtrl.Location = new System.Drawing.Point(15, 16);
            this.gbPermissionRemoteCtrl.Name = "gbPermissionRemoteCtrl";
            this.gbPermissionRemoteCtrl.Size = new System.Drawing.Size(488, 83);
            this.gbPermissionRemoteCtrl.TabIndex = 101;
            this.gbPermissionRemoteCtrl.TabStop = false;
            this.gbPermissionRemoteCtrl.Tag = "lblPermissionRemoteCtrl";
            this.gbPermissionRemoteCtrl.Text = "Maschera settori permessi";

            //
            // lblPermRcArea1
            //
            this.lblPermRcArea1.Location = new System.Drawing.Point(17, 26);
            this.lblPermRcArea1.Name = "lblPermRcArea1";
            this.lblPermRcArea1.Size = new System.Drawing.Size(48, 16);
            this.lblPermRcArea1.TabIndex = 83;
            this.lblPermRcArea1.Tag = "lblOutputArea1";
            this.lblPermRcArea1.Text = "Area 1";

            //
            //chkPermRcArea1
            //
            this.chkPermRcArea1.ChechBoxText = new Localization.StringItem[4];
            this.chkPermRcArea1.CheckBoxAppearance = Appearance.Normal;
            this.chkPermRcArea1.CheckBoxValues = "1 2 3 4";
            this.chkPermRcArea1.CheckedColor = Color.Red;
            this.chkPermRcArea1.FocusRectangleBorderSize = 2;
            this.chkPermRcArea1.FocusRectangleColor = SystemColors.Highlight;
            this.chkPermRcArea1.Location = new System.Drawing.Point(71, 22);
            this.chkPermRcArea1.Name = "chkPermRcArea1";
            this.chkPermRcArea1.Size = new System.Drawing.Size(155, 22);
            this.chkPermRcArea1.TabIndex = 66;
            this.chkPermRcArea1.UncheckedColor = Color.WhiteSmoke;
            this.chkPermRcArea1.Value = new bool[] { true, true, true, true, };
            this.chkPermRcArea1.Values = new bool[] { true, true, true, true, };

            //
            //chkPermRcArea2
            //
            this.chkPermRcArea2.ChechBoxText = new Localization.StringItem[4];
            this.chkPermRcArea2.CheckBoxAppearance = Appearance.Normal;
            this.chkPermRcArea2.CheckBoxValues = "1 2 3 4";
            this.chkPermRcArea2.CheckedColor = Color.Red;
            this.chkPermRcArea2.FocusRectangleBorderSize = 2;
            this.chkPermRcArea2.FocusRectangleColor = SystemColors.Highlight;
            this.chkPermRcArea2.Location = new System.Drawing.Point(71, 42);
            this.chkPermRcArea2.Name = "chkPermRcArea2";
            this.chkPermRcArea2.Size = new System.Drawing.Size(155, 22);
            this.chkPermRcArea2.TabIndex = 72;
            this.chkPermRcArea2.UncheckedColor = Color.WhiteSmoke;
            this.chkPermRcArea2.Value = new bool[] { true, true, true, true, };
            this.chkPermRcArea2.Values = new bool[] { true, true, true, true, };

            //
            //chkPermRcArea3
            //
            this.chkPermRcArea3.ChechBoxText = new Localization.StringItem[4];
            this.chkPermRcArea3.CheckBoxAppearance = Appearance.Normal;
            this.chkPermRcArea3.CheckBoxValues = "1 2 3 4";
            this.chkPermRcArea3.CheckedColor = Color.Red;
            this.chkPermRcArea3.FocusRectangleBorderSize = 2;
            this.chkPermRcArea3.FocusRectangleColor = SystemColors.Highlight;
            this.chkPermRcArea3.Location = new System.Drawing.Point(327, 22);
            this.chkPermRcArea3.Name = "chkPermRcArea3";
            this.chkPermRcArea3.Size = new System.Drawing.Size(155, 22);
            this.chkPermRcArea3.TabIndex = 73;
            this.chkPermRcArea3.UncheckedColor = Color.WhiteSmoke;
            this.chkPermRcArea3.Value = new bool[] { true, true, true, true, };
            this.chkPermRcArea3.Values = new bool[] { true, true, true, true, };

            //
            //chkPermRcArea4
            //
            this.chkPermRcArea4.ChechBoxText = new Localization.StringItem[4];
            this.chkPermRcArea4.CheckBoxAppearance = Appearance.Normal;
            this.chkPermRcArea4.CheckBoxValues = "1 2 3 4";
            this.chkPermRcArea4.CheckedColor = Color.Red;
            this.chkPermRcArea4.FocusRectangleBorderSize = 2;
            this.chkPermRcArea4.FocusRectangleColor = SystemColors.Highlight;
            this.chkPermRcArea4.Location = new System.Drawing.Point(327, 42);
            this.chkPermRcArea4.Name = "chkPermRcArea4";
            this.chkPermRcArea4.Size = new System.Drawing.Size(155, 22);
            this.chkPermRcArea4.TabIndex = 74;
            this.chkPermRcArea4.UncheckedColor = Color.WhiteSmoke;
            this.chkPermRcArea4.Value = new bool[] { true, true, true, true, };
            this.chkPermRcArea4.Values = new bool[] { true, true, true, true, };

            //
            //lblPermRcArea2
            //
            this.lblPermRcArea2.Location = new System.Drawing.Point(17, 46);
            this.lblPermRcArea2.Name = "lblPermRcArea2";
            this.lblPermRcArea2.Size = new System.Drawing.Size(48, 16);
            this.lblPermRcArea2.TabIndex = 84;
            this.lblPermRcArea2.Tag = "lblOutputArea2";
            this.lblPermRcArea2.Text = "Area 2";

            //
            //lblPermRcArea3
            //
            this.lblPermRcArea3.Location = new System.Drawing.Point(273, 26);
            this.lblPermRcArea3.Name = "lblPermRcArea3";
            this.lblPermRcArea3.Size = new System.Drawing.Size(48, 16);
            this.lblPermRcArea3.TabIndex = 85;
            this.lblPermRcArea3.Tag = "lblOutputArea3";
            this.lblPermRcArea3.Text = "Area 3";

            //
            //lblPermRcArea4
            //
            this.lblPermRcArea4.Location = new System.Drawing.Point(273, 46);
            this.lblPermRcArea4.Name = "lblPermRcArea4";
            this.lblPermRcArea4.Size = new System.Drawing.Size(48, 16);
            this.lblPermRcArea4.TabIndex = 86;
            this.lblPermRcArea4.Tag = "lblOutputArea4";
            this.lblPermRcArea4.Text = "Area 4";

            //
            // gbScenarioPredefRc
            //
            this.gbScenarioPredefRc.Controls.Add(this.lblPredefScenarioRc);
            this.gbScenarioPredefRc.Controls.Add(this.cmbPredefScenarioRc);
            this.gbScenarioPredefRc.Location = new System.Drawing.Point(16, 281);
            this.gbScenarioPredefRc.Name = "gbScenarioPredefRc";
            this.gbScenarioPredefRc.Size = new System.Drawing.Size(319, 72);
            this.gbScenarioPredefRc.TabIndex = 100;
            this.gbScenarioPredefRc.TabStop = false;
            this.gbScenarioPredefRc.Tag = "lblScenarioPredefRc";
            this.gbScenarioPredefRc.Text = "Scenario predefinito";

            //
            // lblPredefScenarioRc
            //
            this.lblPredefScenarioRc.AutoSize = true;
            this.lblPredefScenarioRc.Location = new System.Drawing.Point(17, 32);
            this.lblPredefScenarioRc.Name = "lblPredefScenarioRc";
            this.lblPredefScenarioRc.Size = new System.Drawing.Size(52, 13);
            this.lblPredefScenarioRc.TabIndex = 45;
            this.lblPredefScenarioRc.Tag = "lblScenario";
            this.lblPredefScenarioRc.Text = "Scenario:";

            //
            //cmbPredefScenarioRc
            //
            this.cmbPredefScenarioRc.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPredefScenarioRc.FormattingEnabled = true;
            this.cmbPredefScenarioRc.Location = new System.Drawing.Point(82, 29);
            this.cmbPredefScenarioRc.Name = "cmbPredefScenarioRc";
            this.cmbPredefScenarioRc.SelectedData = null;
            this.cmbPredefScenarioRc.Size = new System.Drawing.Size(219, 21);
            this.cmbPredefScenarioRc.TabIndex = 44;

            //
            //gbFlagInsRemoteCtrl
            //
            this.gbFlagInsRemoteCtrl.Controls.Add(this.chkRcFlag6);
            this.gbFlagInsRemoteCtrl.Controls.Add(this.chkRcFlag3);
            this.gbFlagInsRemoteCtrl.Location = new System.Drawing.Point(354, 281);
            this.gbFlagInsRemoteCtrl.Name = "gbFlagInsRemoteCtrl";
            this.gbFlagInsRemoteCtrl.Size = new System.Drawing.Size(319, 72);
            this.gbFlagInsRemoteCtrl.TabIndex = 99;
            this.gbFlagInsRemoteCtrl.TabStop = false;
            this.gbFlagInsRemoteCtrl.Tag = "gbFlagInsRemoteCtrl";
            this.gbFlagInsRemoteCtrl.Text = "Flag di inserimento telecomandi";

            //
            // chkRcFlag6
            //
            this.chkRcFlag6.Location = new System.Drawing.Point(31, 44);
            this.chkRcFlag6.Name = "chkRcFlag6";
            this.chkRcFlag6.Size = new System.Drawing.Size(226, 21);
            this.chkRcFlag6.TabIndex = 33;
            this.chkRcFlag6.Tag = "scenarioControlsFlag6";
            this.chkRcFlag6.Text = "Flag6";
            this.chkRcFlag6.UseVisualStyleBackColor = true;

            //
            // chkRcFlag3
            //
            this.chkRcFlag3.Location = new System.Drawing.Point(31, 24);
            this.chkRcFlag3.Name = "chkRcFlag3";
            this.chkRcFlag3.Size = new System.Drawing.Size(226, 21);
            this.chkRcFlag3.TabIndex = 30;
            this.chkRcFlag3.Tag = "scenarioControlsFlag3";
            this.chkRcFlag3.Text = "Flag3";
            this.chkRcFlag3.UseVisualStyleBackColor = true;

            //
            //tabPage5
            //
            this.tabPage5.Controls.Add(this.panel5);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(598, 174);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Tag = "tabSMSCommand";
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;

            //
            // panel5
            //
            this.panel5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel5.AutoScroll = true;
            this.panel5.Controls.Add(this.groupBox1);
            this.panel5.Controls.Add(this.groupBox2);
            this.panel5.Controls.Add(this.groupBox3);
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(592, 168);
            this.panel5.TabIndex = 6;

            //
            // groupBox1
            //
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.lblProp2SmsArea1);
            this.groupBox1.Controls.Add(this.chkProp2SmsArea1);
            this.groupBox1.Controls.Add(this.chkProp2SmsArea2);
            this.groupBox1.Controls.Add(this.chkProp2SmsArea3);
            this.groupBox1.Controls.Add(this.lblProp2SmsArea4);
            this.groupBox1.Controls.Add(this.chkProp2SmsArea4);
            this.groupBox1.Controls.Add(this.lblProp2SmsArea2);
            this.groupBox1.Controls.Add(this.lblProp2SmsArea3);
            this.groupBox1.Location = new System.Drawing.Point(15, 194);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(489, 81);
            this.groupBox1.TabIndex = 101;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "lblProposedPart2SMS";
            this.groupBox1.Text = "Maschera settori proposti (Inserimento Parziale 2):";

            //
            //lblProp2SmsArea1
            //
            this.lblProp2SmsArea1.Location = new System.Drawing.Point(16, 24);
            this.lblProp2SmsArea1.Name = "lblProp2SmsArea1";
            this.lblProp2SmsArea1.Size = new System.Drawing.Size(48, 16);
            this.lblProp2SmsArea1.TabIndex = 91;
            this.lblProp2SmsArea1.Tag = "lblOutputArea1";
            this.lblProp2SmsArea1.Text = "Area 1";

            //
            //chkProp2SmsArea1
            //
            this.chkProp2SmsArea1.ChechBoxText = new Localization.StringItem[4];
            this.chkProp2SmsArea1.CheckBoxAppearance = Appearance.Normal;
            this.chkProp2SmsArea1.CheckBoxValues = "1 2 3 4";
            this.chkProp2SmsArea1.CheckedColor = Color.Red;
            this.chkProp2SmsArea1.FocusRectangleBorderSize = 2;
            this.chkProp2SmsArea1.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp2SmsArea1.Location = new System.Drawing.Point(72, 20);
            this.chkProp2SmsArea1.Name = "chkProp2SmsArea1";
            this.chkProp2SmsArea1.Size = new System.Drawing.Size(155, 22);
            this.chkProp2SmsArea1.TabIndex = 79;
            this.chkProp2SmsArea1.UncheckedColor = Color.WhiteSmoke;
            this.chkProp2SmsArea1.Value = new bool[] { true, true, true, true, };
            this.chkProp2SmsArea1.Values = new bool[] { true, true, true, true, };

            //
            //chkProp2SmsArea2
            //
            this.chkProp2SmsArea2.ChechBoxText = new Localization.StringItem[4];
            this.chkProp2SmsArea2.CheckBoxAppearance = Appearance.Normal;
            this.chkProp2SmsArea2.CheckBoxValues = "1 2 3 4";
            this.chkProp2SmsArea2.CheckedColor = Color.Red;
            this.chkProp2SmsArea2.FocusRectangleBorderSize = 2;
            this.chkProp2SmsArea2.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp2SmsArea2.Location = new System.Drawing.Point(72, 40);
            this.chkProp2SmsArea2.Name = "chkProp2SmsArea2";
            this.chkProp2SmsArea2.Size = new System.Drawing.Size(155, 22);
            this.chkProp2SmsArea2.TabIndex = 80;
            this.chkProp2SmsArea2.UncheckedColor = Color.WhiteSmoke;
            this.chkProp2SmsArea2.Value = new bool[] { true, true, true, true, };
            this.chkProp2SmsArea2.Values = new bool[] { true, true, true, true, };

            //
            //chkProp2SmsArea3
            //
            this.chkProp2SmsArea3.ChechBoxText = new Localization.StringItem[4];
            this.chkProp2SmsArea3.CheckBoxAppearance = Appearance.Normal;
            this.chkProp2SmsArea3.CheckBoxValues = "1 2 3 4";
            this.chkProp2SmsArea3.CheckedColor = Color.Red;
            this.chkProp2SmsArea3.FocusRectangleBorderSize = 2;
            this.chkProp2SmsArea3.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp2SmsArea3.Location = new System.Drawing.Point(328, 20);
            this.chkProp2SmsArea3.Name = "chkProp2SmsArea3";
            this.chkProp2SmsArea3.Size = new System.Drawing.Size(155, 22);
            this.chkProp2SmsArea3.TabIndex = 81;
            this.chkProp2SmsArea3.UncheckedColor = Color.WhiteSmoke;
            this.chkProp2SmsArea3.Value = new bool[] { true, true, true, true, };
            this.chkProp2SmsArea3.Values = new bool[] { true, true, true, true, };

            //
            //lblProp2SmsArea4
            //
            this.lblProp2SmsArea4.Location = new System.Drawing.Point(272, 44);
            this.lblProp2SmsArea4.Name = "lblProp2SmsArea4";
            this.lblProp2SmsArea4.Size = new System.Drawing.Size(48, 16);
            this.lblProp2SmsArea4.TabIndex = 94;
            this.lblProp2SmsArea4.Tag = "lblOutputArea4";
            this.lblProp2SmsArea4.Text = "Area 4";

            //
            //chkProp2SmsArea4
            //
            this.chkProp2SmsArea4.ChechBoxText = new Localization.StringItem[4];
            this.chkProp2SmsArea4.CheckBoxAppearance = Appearance.Normal;
            this.chkProp2SmsArea4.CheckBoxValues = "1 2 3 4";
            this.chkProp2SmsArea4.CheckedColor = Color.Red;
            this.chkProp2SmsArea4.FocusRectangleBorderSize = 2;
            this.chkProp2SmsArea4.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp2SmsArea4.Location = new System.Drawing.Point(328, 40);
            this.chkProp2SmsArea4.Name = "chkProp2SmsArea4";
            this.chkProp2SmsArea4.Size = new System.Drawing.Size(155, 22);
            this.chkProp2SmsArea4.TabIndex = 82;
            this.chkProp2SmsArea4.UncheckedColor = Color.WhiteSmoke;
            this.chkProp2SmsArea4.Value = new bool[] { true, true, true, true, };
            this.chkProp2SmsArea4.Values = new bool[] { true, true, true, true, };

            //
            //lblProp2SmsArea2
            //
            this.lblProp2SmsArea2.Location = new System.Drawing.Point(16, 44);
            this.lblProp2SmsArea2.Name = "lblProp2SmsArea2";
            this.lblProp2SmsArea2.Size = new System.Drawing.Size(48, 16);
            this.lblProp2SmsArea2.TabIndex = 92;
            this.lblProp2SmsArea2.Tag = "lblOutputArea2";
            this.lblProp2SmsArea2.Text = "Area 2";

            //
            //lblProp2SmsArea3
            //
            this.lblProp2SmsArea3.Location = new System.Drawing.Point(272, 24);
            this.lblProp2SmsArea3.Name = "lblProp2SmsArea3";
            this.lblProp2SmsArea3.Size = new System.Drawing.Size(48, 16);
            this.lblProp2SmsArea3.TabIndex = 93;
            this.lblProp2SmsArea3.Tag = "lblOutputArea3";
            this.lblProp2SmsArea3.Text = "Area 3";

            //
            //groupBox2
            //
            this.groupBox2.AutoSize = true;
            this.groupBox2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add(this.lblProp1SmsArea1);
            this.groupBox2.Controls.Add(this.chkProp1SmsArea1);
            this.groupBox2.Controls.Add(this.chkProp1SmsArea2);
            this.groupBox2.Controls.Add(this.chkProp1SmsArea3);
            this.groupBox2.Controls.Add(this.chkProp1SmsArea4);
            this.groupBox2.Controls.Add(this.lblProp1SmsArea2);
            this.groupBox2.Controls.Add(this.lblProp1SmsArea3);
            this.groupBox2.Controls.Add(this.lblProp1SmsArea4);
            this.groupBox2.Location = new System.Drawing.Point(15, 105);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(489, 81);
            this.groupBox2.TabIndex = 100;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "lblProposedPart1SMS";
            this.groupBox2.Text = "Maschera settori proposti (Inserimento Parziale 1):";

            //
            //lblProp1SmsArea1
            //
            this.lblProp1SmsArea1.Location = new System.Drawing.Point(16, 25);
            this.lblProp1SmsArea1.Name = "lblProp1SmsArea1";
            this.lblProp1SmsArea1.Size = new System.Drawing.Size(48, 16);
            this.lblProp1SmsArea1.TabIndex = 87;
            this.lblProp1SmsArea1.Tag = "lblOutputArea1";
            this.lblProp1SmsArea1.Text = "Area 1";

            //
            //chkProp1SmsArea1
            //
            this.chkProp1SmsArea1.ChechBoxText = new Localization.StringItem[4];
            this.chkProp1SmsArea1.CheckBoxAppearance = Appearance.Normal;
            this.chkProp1SmsArea1.CheckBoxValues = "1 2 3 4";
            this.chkProp1SmsArea1.CheckedColor = Color.Red;
            this.chkProp1SmsArea1.FocusRectangleBorderSize = 2;
            this.chkProp1SmsArea1.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp1SmsArea1.Location = new System.Drawing.Point(72, 20);
            this.chkProp1SmsArea1.Name = "chkProp1SmsArea1";
            this.chkProp1SmsArea1.Size = new System.Drawing.Size(155, 22);
            this.chkProp1SmsArea1.TabIndex = 75;
            this.chkProp1SmsArea1.UncheckedColor = Color.WhiteSmoke;
            this.chkProp1SmsArea1.Value = new bool[] { true, true, true, true, };
            this.chkProp1SmsArea1.Values = new bool[] { true, true, true, true, };

            //
            //chkProp1SmsArea2
            //
            this.chkProp1SmsArea2.ChechBoxText = new Localization.StringItem[4];
            this.chkProp1SmsArea2.CheckBoxAppearance = Appearance.Normal;
            this.chkProp1SmsArea2.CheckBoxValues = "1 2 3 4";
            this.chkProp1SmsArea2.CheckedColor = Color.Red;
            this.chkProp1SmsArea2.FocusRectangleBorderSize = 2;
            this.chkProp1SmsArea2.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp1SmsArea2.Location = new System.Drawing.Point(72, 40);
            this.chkProp1SmsArea2.Name = "chkProp1SmsArea2";
            this.chkProp1SmsArea2.Size = new System.Drawing.Size(155, 22);
            this.chkProp1SmsArea2.TabIndex = 76;
            this.chkProp1SmsArea2.UncheckedColor = Color.WhiteSmoke;
            this.chkProp1SmsArea2.Value = new bool[] { true, true, true, true, };
            this.chkProp1SmsArea2.Values = new bool[] { true, true, true, true, };

            //
            //chkProp1SmsArea3
            //
            this.chkProp1SmsArea3.ChechBoxText = new Localization.StringItem[4];
            this.chkProp1SmsArea3.CheckBoxAppearance = Appearance.Normal;
            this.chkProp1SmsArea3.CheckBoxValues = "1 2 3 4";
            this.chkProp1SmsArea3.CheckedColor = Color.Red;
            this.chkProp1SmsArea3.FocusRectangleBorderSize = 2;
            this.chkProp1SmsArea3.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp1SmsArea3.Location = new System.Drawing.Point(328, 20);
            this.chkProp1SmsArea3.Name = "chkProp1SmsArea3";
            this.chkProp1SmsArea3.Size = new System.Drawing.Size(155, 22);
            this.chkProp1SmsArea3.TabIndex = 77;
            this.chkProp1SmsArea3.UncheckedColor = Color.WhiteSmoke;
            this.chkProp1SmsArea3.Value = new bool[] { true, true, true, true, };
            this.chkProp1SmsArea3.Values = new bool[] { true, true, true, true, };

            //
            //chkProp1SmsArea4
            //
            this.chkProp1SmsArea4.ChechBoxText = new Localization.StringItem[4];
            this.chkProp1SmsArea4.CheckBoxAppearance = Appearance.Normal;
            this.chkProp1SmsArea4.CheckBoxValues = "1 2 3 4";
            this.chkProp1SmsArea4.CheckedColor = Color.Red;
            this.chkProp1SmsArea4.FocusRectangleBorderSize = 2;
            this.chkProp1SmsArea4.FocusRectangleColor = SystemColors.Highlight;
            this.chkProp1SmsArea4.Location = new System.Drawing.Point(328, 40);
            this.chkProp1SmsArea4.Name = "chkProp1SmsArea4";
            this.chkProp1SmsArea4.Size = new System.Drawing.Size(155, 22);
            this.chkProp1SmsArea4.TabIndex = 78;
            this.chkProp1SmsArea4.UncheckedColor = Color.WhiteSmoke;
            this.chkProp1SmsArea4.Value = new bool[] { true, true, true, true, };
            this.chkProp1SmsArea4.Values = new bool[] { true, true, true, true, };

            //
            //lblProp1SmsArea2
            //
            this.lblProp1SmsArea2.Location = new System.Drawing.Point(16, 45);
            this.lblProp1SmsArea2.Name = "lblProp1SmsArea2";
            this.lblProp1SmsArea2.Size = new System.Drawing.Size(48, 16);
            this.lblProp1SmsArea2.TabIndex = 88;
            this.lblProp1SmsArea2.Tag = "lblOutputArea2";
            this.lblProp1SmsArea2.Text = "Area 2";

            //
            //lblProp1SmsArea3
            //
            this.lblProp1SmsArea3.Location = new System.Drawing.Point(272, 25);
            this.lblProp1SmsArea3.Name = "lblProp1SmsArea3";
            this.lblProp1SmsArea3.Size = new System.Drawing.Size(48, 16);
            this.lblProp1SmsArea3.TabIndex = 89;
            this.lblProp1SmsArea3.Tag = "lblOutputArea3";
            this.lblProp1SmsArea3.Text = "Area 3";

            //
            //lblProp1SmsArea4
            //
            this.lblProp1SmsArea4.Location = new System.Drawing.Point(272, 45);
            this.lblProp1SmsArea4.Name = "lblProp1SmsArea4";
            this.lblProp1SmsArea4.Size = new System.Drawing.Size(48, 16);
            this.lblProp1SmsArea4.TabIndex = 90;
            this.lblProp1SmsArea4.Tag = "lblOutputArea4";
            this.lblProp1SmsArea4.Text = "Area 4";

            //
            //groupBox3
            //
            this.groupBox3.AutoSize = true;
            this.groupBox3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBox3.Controls.Add(this.lblPermSmsArea1);
            this.groupBox3.Controls.Add(this.chkPermSmsArea1);
            this.groupBox3.Controls.Add(this.chkPermSmsArea2);
            this.groupBox3.Controls.Add(this.chkPermSmsArea3);
            this.groupBox3.Controls.Add(this.chkPermSmsArea4);
            this.groupBox3.Controls.Add(this.lblPermSmsArea2);
            this.groupBox3.Controls.Add(this.lblPermSmsArea3);
            this.groupBox3.Controls.Add(this.lblPermSmsArea4);
            this.groupBox3.Location = new System.Drawing.Point(15, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(488, 83);
            this.groupBox3.TabIndex = 99;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "lblPermissionSMS";
            this.groupBox3.Text = "Maschera settori permessi";

            //
            //lblPermSmsArea1
            //
            this.lblPermSmsArea1.Location = new System.Drawing.Point(17, 26);
            this.lblPermSmsArea1.Name = "lblPermSmsArea1";
            this.lblPermSmsArea1.Size = new System.Drawing.Size(48, 16);
            this.lblPermSmsArea1.TabIndex = 83;
            this.lblPermSmsArea1.Tag = "lblOutputArea1";
            this.lblPermSmsArea1.Text = "Area 1";

            //
            //chkPermSmsArea1
            //
            this.chkPermSmsArea1.ChechBoxText = new Localization.StringItem[4];
            this.chkPermSmsArea1.CheckBoxAppearance = Appearance.Normal;
            this.chkPermSmsArea1.CheckBoxValues = "1 2 3 4";
            this.chkPermSmsArea1.CheckedColor = Color.Red;
            this.chkPermSmsArea1.FocusRectangleBorderSize = 2;
            this.chkPermSmsArea1.FocusRectangleColor = SystemColors.Highlight;
            this.chkPermSmsArea1.Location = new System.Drawing.Point(71, 22);
            this.chkPermSmsArea1.Name = "chkPermSmsArea1";
            this.chkPermSmsArea1.Size = new System.Drawing.Size(155, 22);
            this.chkPermSmsArea1.TabIndex = 66;
            this.chkPermSmsArea1.UncheckedColor = Color.WhiteSmoke;
            this.chkPermSmsArea1.Value = new bool[] { true, true, true, true, };
            this.chkPermSmsArea1.Values = new bool[] { true, true, true, true, };

            //
            //chkPermSmsArea2
            //
            this.chkPermSmsArea2.ChechBoxText = new Localization.StringItem[4];
            this.chkPermSmsArea2.CheckBoxAppearance = Appearance.Normal;
            this.chkPermSmsArea2.CheckBoxValues = "1 2 3 4";
            this.chkPermSmsArea2.CheckedColor = Color.Red;
            this.chkPermSmsArea2.FocusRectangleBorderSize = 2;
            this.chkPermSmsArea2.FocusRectangleColor = SystemColors.Highlight;
            this.chkPermSmsArea2.Location = new System.Drawing.Point(71, 42);
            this.chkPermSmsArea2.Name = "chkPermSmsArea2";
            this.chkPermSmsArea2.Size = new System.Drawing.Size(155, 22);
            this.chkPermSmsArea2.TabIndex = 72;
            this.chkPermSmsArea2.UncheckedColor = Color.WhiteSmoke;
            this.chkPermSmsArea2.Value = new bool[] { true, true, true, true, };
            this.chkPermSmsArea2.Values = new bool[] { true, true, true, true, };

            //
            //chkPermSmsArea3
            //
            this.chkPermSmsArea3.ChechBoxText = new Localization.StringItem[4];
            this.chkPermSmsArea3.CheckBoxAppearance = Appearance.Normal;
            this.chkPermSmsArea3.CheckBoxValues = "1 2 3 4";
            this.chkPermSmsArea3.CheckedColor = Color.Red;
            this.chkPermSmsArea3.FocusRectangleBorderSize = 2;
            this.chkPermSmsArea3.FocusRectangleColor = SystemColors.Highlight;
            this.chkPermSmsArea3.Location = new System.Drawing.Point(327, 22);
            this.chkPermSmsArea3.Name = "chkPermSmsArea3";
            this.chkPermSmsArea3.Size = new System.Drawing.Size(155, 22);
            this.chkPermSmsArea3.TabIndex = 73;
            this.chkPermSmsArea3.UncheckedColor = Color.WhiteSmoke;
            this.chkPermSmsArea3.Value = new bool[] { true, true, true, true, };
            this.chkPermSmsArea3.Values = new bool[] { true, true, true, true, };

            //
            //chkPermSmsArea4
            //
            this.chkPermSmsArea4.ChechBoxText = new Localization.StringItem[4];
            this.chkPermSmsArea4.CheckBoxAppearance = Appearance.Normal;
            this.chkPermSmsArea4.CheckBoxValues = "1 2 3 4";
            this.chkPermSmsArea4.CheckedColor = Color.Red;
            this.chkPermSmsArea4.FocusRectangleBorderSize = 2;
            this.chkPermSmsArea4.FocusRectangleColor = SystemColors.Highlight;
            this.chkPermSmsArea4.Location = new System.Drawing.Point(327, 42);
            this.chkPermSmsArea4.Name = "chkPermSmsArea4";
            this.chkPermSmsArea4.Size = new System.Drawing.Size(155, 22);
            this.chkPermSmsArea4.TabIndex = 74;
            this.chkPermSmsArea4.UncheckedColor = Color.WhiteSmoke;
            this.chkPermSmsArea4.Value = new bool[] { true, true, true, true, };
            this.chkPermSmsArea4.Values = new bool[] { true, true, true, true, };

            //
            //lblPermSmsArea2
            //
            this.lblPermSmsArea2.Location = new System.Drawing.Point(17, 46);
            this.lblPermSmsArea2.Name = "lblPermSmsArea2";
            this.lblPermSmsArea2.Size = new System.Drawing.Size(48, 16);
            this.lblPermSmsArea2.TabIndex = 84;
            this.lblPermSmsArea2.Tag = "lblOutputArea2";
            this.lblPermSmsArea2.Text = "Area 2";

            //
            //lblPermSmsArea3
            //
            this.lblPermSmsArea3.Location = new System.Drawing.Point(273, 26);
            this.lblPermSmsArea3.Name = "lblPermSmsArea3";
            this.lblPermSmsArea3.Size = new System.Drawing.Size(48, 16);
            this.lblPermSmsArea3.TabIndex = 85;
            this.lblPermSmsArea3.Tag = "lblOutputArea3";
            this.lblPermSmsArea3.Text = "Area 3";

            //
            //lblPermSmsArea4
            //
            this.lblPermSmsArea4.Location = new System.Drawing.Point(273, 46);
            this.lblPermSmsArea4.Name = "lblPermSmsArea4";
            this.lblPermSmsArea4.Size = new System.Drawing.Size(48, 16);
            this.lblPermSmsArea4.TabIndex = 86;
            this.lblPermSmsArea4.Tag = "lblOutputArea4";
            this.lblPermSmsArea4.Text = "Area 4";

            //
            //tabPage3
            //
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(965, 507);
            this.tabPage3.TabIndex = 4;
            this.tabPage3.Tag = "lblOutputOnboardKeypad";
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;

            //
            // panel2
            //
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.cmbControlDeviceOnboardKeypad);
            this.panel2.Controls.Add(this.lblControlDeviceOnboardKeypad);
            this.panel2.Controls.Add(this.gbScenarioPredefBoardKeypad);
            this.panel2.Controls.Add(this.gbBoardKeypadFlag);
            this.panel2.Controls.Add(this.gbProposedBoardKeypad);
            this.panel2.Controls.Add(this.gbPermissionBoardKeypad);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(959, 501);
            this.panel2.TabIndex = 108;

            //
            //cmbControlDeviceOnboardKeypad
            //
            this.cmbControlDeviceOnboardKeypad.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbControlDeviceOnboardKeypad.FormattingEnabled = true;

            this.cmbControlDeviceOnboardKeypad.Location = new System.Drawing.Point(156, 25);
            this.cmbControlDeviceOnboardKeypad.Name = "cmbControlDeviceOnboardKeypad";
            this.cmbControlDeviceOnboardKeypad.SelectedData = null;
            this.cmbControlDeviceOnboardKeypad.Size = new System.Drawing.Size(117, 21);
            this.cmbControlDeviceOnboardKeypad.TabIndex = 60;
            this.cmbControlDeviceOnboardKeypad.Tag = "";

            //
            // lblControlDeviceOnboardKeypad
            //
            this.lblControlDeviceOnboardKeypad.Location = new System.Drawing.Point(21, 24);
            this.lblControlDeviceOnboardKeypad.Name = "lblControlDeviceOnboardKeypad";
            this.lblControlDeviceOnboardKeypad.Size = new System.Drawing.Size(136, 21);
            this.lblControlDeviceOnboardKeypad.TabIndex = 61;
            this.lblControlDeviceOnboardKeypad.Tag = "lblControlDevicePresentationArea";
            this.lblControlDeviceOnboardKeypad.Text = "Area di presentazione";
            this.lblControlDeviceOnboardKeypad.TextAlign = ContentAlignment.MiddleLeft;

            //
            // gbScenarioPredefBoardKeypad
            //
            this.gbScenarioPredefBoardKeypad.Controls.Add(this.lblPredefScenarioBoardKeypad);
            this.gbScenarioPredefBoardKeypad.Controls.Add(this.cmbPredefScenarioBoardKeypad);
            this.gbScenarioPredefBoardKeypad.Location = new System.Drawing.Point(24, 250);
            this.gbScenarioPredefBoardKeypad.Name = "gbScenarioPredefBoardKeypad";
            this.gbScenarioPredefBoardKeypad.Size = new System.Drawing.Size(319, 72);
            this.gbScenarioPredefBoardKeypad.TabIndex = 107;
            this.gbScenarioPredefBoardKeypad.TabStop = false;
            this.gbScenarioPredefBoardKeypad.Tag = "lblScenarioPredefBoardKeypad";
            this.gbScenarioPredefBoardKeypad.Text = "Scenario predefinito";

            //
            // lblPredefScenarioBoardKeypad
            //
            this.lblPredefScenarioBoardKeypad.AutoSize = true;
            this.lblPredefScenarioBoardKeypad.Location = new System.Drawing.Point(17, 32);
            this.lblPredefScenarioBoardKeypad.Name = "lblPredefScenarioBoardKeypad";
            this.lblPredefScenarioBoardKeypad.Size = new System.Drawing.Size(52, 13);
            this.lblPredefScenarioBoardKeypad.TabIndex = 45;
            this.lblPredefScenarioBoardKeypad.Tag = "lblScenario";
            this.lblPredefScenarioBoardKeypad.Text = "Scenario:";

            //
            // cmbPredefScenarioBoardKeypad
            //
            this.cmbPredefScenarioBoardKeypad.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPredefScenarioBoardKeypad.FormattingEnabled = true;
            this.cmbPredefScenarioBoardKeypad.Location = new System.Drawing.Point(82, 29);
            this.cmbPredefScenarioBoardKeypad.Name = "cmbPredefScenarioBoardKeypad";
            this.cmbPredefScenarioBoardKeypad.SelectedData = null;
            this.cmbPredefScenarioBoardKeypad.Size = new System.Drawing.Size(219, 21);
            this.cmbPredefScenarioBoardKeypad.TabIndex = 44;

            //
            // gbBoardKeypadFlag
            //
            this.gbBoardKeypadFlag.Controls.Add(this.chkBkFlag4);
            this.gbBoardKeypadFlag.Controls.Add(this.chkBkFlag1);
            this.gbBoardKeypadFlag.Controls.Add(this.chkBkFlag2);
            this.gbBoardKeypadFlag.Controls.Add(this.chkBkFlag6);
            this.gbBoardKeypadFlag.Controls.Add(this.chkBkFlag3);
            this.gbBoardKeypadFlag.Location = new System.Drawing.Point(364, 250);
            this.gbBoardKeypadFlag.Name = "gbBoardKeypadFlag";
            this.gbBoardKeypadFlag.Size = new System.Drawing.Size(326, 183);
            this.gbBoardKeypadFlag.TabIndex = 106;
            this.gbBoardKeypadFlag.TabStop = false;
            this.gbBoardKeypadFlag.Tag = "gbBoardKeypadFlag";
            this.gbBoardKeypadFlag.Text = "Opzioni di inserimento (Tastiera di bordo)";

            //
            // chkBkFlag4
            //
            this.chkBkFlag4.Location = new System.Drawing.Point(24, 115);
            this.chkBkFlag4.Name = "chkBkFlag4";
            this.chkBkFlag4.Size = new System.Drawing.Size(249, 21);
            this.chkBkFlag4.TabIndex = 42;
            this.chkBkFlag4.Tag = "scenarioControlsFlag4";
            this.chkBkFlag4.Text = "Flag4";
            this.chkBkFlag4.UseVisualStyleBackColor = true;

            //
            // chkBkFlag1
            //
            this.chkBkFlag1.Location = new System.Drawing.Point(24, 34);
            this.chkBkFlag1.Name = "chkBkFlag1";
            this.chkBkFlag1.Size = new System.Drawing.Size(249, 21);
            this.chkBkFlag1.TabIndex = 36;
            this.chkBkFlag1.Tag = "scenarioControlsFlag1";
            this.chkBkFlag1.Text = "Flag1";
            this.chkBkFlag1.UseVisualStyleBackColor = true;

            //
            // chkBkFlag2
            //
            this.chkBkFlag2.Location = new System.Drawing.Point(24, 61);
            this.chkBkFlag2.Name = "chkBkFlag2";
            this.chkBkFlag2.Size = new System.Drawing.Size(249, 21);
            this.chkBkFlag2.TabIndex = 37;
            this.chkBkFlag2.Tag = "scenarioControlsFlag2";
            this.chkBkFlag2.Text = "Flag2";
            this.chkBkFlag2.UseVisualStyleBackColor = true;

            //
            // chkBkFlag6
            //
            this.chkBkFlag6.Location = new System.Drawing.Point(24, 142);
            this.chkBkFlag6.Name = "chkBkFlag6";
            this.chkBkFlag6.Size = new System.Drawing.Size(249, 21);
            this.chkBkFlag6.TabIndex = 41;
            this.chkBkFlag6.Tag = "scenarioControlsFlag6";
            this.chkBkFlag6.Text = "Flag6";
            this.chkBkFlag6.UseVisualStyleBackColor = true;

            //
            // chkBkFlag3
            //
            this.chkBkFlag3.Location = new System.Drawing.Point(24, 88);
            this.chkBkFlag3.Name = "chkBkFlag3";
            this.chkBkFlag3.Size = new System.Drawing.Size(249, 21);
            this.chkBkFlag3.TabIndex = 38;
            this.chkBkFlag3.Tag = "scenarioControlsFlag3";
            this.chkBkFlag3.Text = "Flag3";
            this.chkBkFlag3.UseVisualStyleBackColor = true;

            //
            // gbProposedBoardKeypad
            //
            this.gbProposedBoardKeypad.AutoSize = true;
            this.gbProposedBoardKeypad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbProposedBoardKeypad.Controls.Add(this.lblPropBkArea1);
            this.gbProposedBoardKeypad.Controls.Add(this.chkPropBkArea1);
            this.gbProposedBoardKeypad.Controls.Add(this.chkPropBkArea2);
            this.gbProposedBoardKeypad.Controls.Add(this.chkPropBkArea3);
            this.gbProposedBoardKeypad.Controls.Add(this.chkPropBkArea4);
            this.gbProposedBoardKeypad.Controls.Add(this.lblPropBkArea2);
            this.gbProposedBoardKeypad.Controls.Add(this.lblPropBkArea3);
            this.gbProposedBoardKeypad.Controls.Add(this.lblPropBkArea4);
            this.gbProposedBoardKeypad.Location = new System.Drawing.Point(24, 163);
            this.gbProposedBoardKeypad.Name = "gbProposedBoardKeypad";
            this.gbProposedBoardKeypad.Size = new System.Drawing.Size(489, 81);
            this.gbProposedBoardKeypad.TabIndex = 104;
            this.gbProposedBoardKeypad.TabStop = false;
            this.gbProposedBoardKeypad.Tag = "lblProposedBoardKeypad";
            this.gbProposedBoardKeypad.Text = "Maschera settori proposti (Tastiera di bordo):";

            //
            // lblPropBkArea1
            //
            this.lblPropBkArea1.Location = new System.Drawing.Point(16, 25);
            this.lblPropBkArea1.Name = "lblPropBkArea1";
            this.lblPropBkArea1.Size = new System.Drawing.Size(48, 16);
            this.lblPropBkArea1.TabIndex = 87;
            this.lblPropBkArea1.Tag = "lblOutputArea1";
            this.lblPropBkArea1.Text = "Area 1";

            //
            //chkPropBkArea1
            //
            this.chkPropBkArea1.ChechBoxText = new Localization.StringItem[4];
            this.chkPropBkArea1.CheckBoxAppearance = Appearance.Normal;
            this.chkPropBkArea1.CheckBoxValues = "1 2 3 4";
            this.chkPropBkArea1.CheckedColor = Color.Red;
            this.chkPropBkArea1.FocusRectangleBorderSize = 2;
            this.chkPropBkArea1.FocusRectangleColor = SystemColors.Highlight;
            this.chkPropBkArea1.Location = new System.Drawing.Point(72, 20);
            this.chkPropBkArea1.Name = "chkPropBkArea1";
            this.chkPropBkArea1.Size = new System.Drawing.Size(155, 22);
            this.chkPropBkArea1.TabIndex = 75;
            this.chkPropBkArea1.UncheckedColor = Color.WhiteSmoke;
            this.chkPropBkArea1.Value = new bool[] { true, true, true, true, };
            this.chkPropBkArea1.Values = new bool[] { true, true, true, true, };

            //
            //chkPropBkArea2
            //
            this.chkPropBkArea2.ChechBoxText = new Localization.StringItem[4];
            this.chkPropBkArea2.CheckBoxAppearance = Appearance.Normal;
            this.chkPropBkArea2.CheckBoxValues = "1 2 3 4";
            this.chkPropBkArea2.CheckedColor = Color.Red;
            this.chkPropBkArea2.FocusRectangleBorderSize = 2;
            this.chkPropBkArea2.FocusRectangleColor = SystemColors.Highlight;
            this.chkPropBkArea2.Location = new System.Drawing.Point(72, 40);
            this.chkPropBkArea2.Name = "chkPropBkArea2";
            this.chkPropBkArea2.Size = new System.Drawing.Size(155, 22);
            this.chkPropBkArea2.TabIndex = 76;
            this.chkPropBkArea2.UncheckedColor = Color.WhiteSmoke;
            this.chkPropBkArea2.Value = new bool[] { true, true, true, true, };
            this.chkPropBkArea2.Values = new bool[] { true, true, true, true, };

            //
            //chkPropBkArea3
            //
            this.chkPropBkArea3.ChechBoxText = new Localization.StringItem[4];
            this.chkPropBkArea3.CheckBoxAppearance = Appearance.Normal;
            this.chkPropBkArea3.CheckBoxValues = "1 2 3 4";
            this.chkPropBkArea3.CheckedColor = Color.Red;
            this.chkPropBkArea3.FocusRectangleBorderSize = 2;
            this.chkPropBkArea3.FocusRectangleColor = SystemColors.Highlight;
            this.chkPropBkArea3.Location = new System.Drawing.Point(328, 20);
            this.chkPropBkArea3.Name = "chkPropBkArea3";
            this.chkPropBkArea3.Size = new System.Drawing.Size(155, 22);
            this.chkPropBkArea3.TabIndex = 77;
            this.chkPropBkArea3.UncheckedColor = Color.WhiteSmoke;
            this.chkPropBkArea3.Value = new bool[] { true, true, true, true, };
            this.chkPropBkArea3.Values = new bool[] { true, true, true, true, };

            //
            //chkPropBkArea4
            //
            this.chkPropBkArea4.ChechBoxText = new Localization.StringItem[4];
            this.chkPropBkArea4.CheckBoxAppearance = Appearance.Normal;
            this.chkPropBkArea4.CheckBoxValues = "1 2 3 4";
            this.chkPropBkArea4.CheckedColor = Color.Red;
            this.chkPropBkArea4.FocusRectangleBorderSize = 2;
            this.chkPropBkArea4.FocusRectangleColor = SystemColors.Highlight;
            this.chkPropBkArea4.Location = new System.Drawing.Point(328, 40);
            this.chkPropBkArea4.Name = "chkPropBkArea4";
            this.chkPropBkArea4.Size = new System.Drawing.Size(155, 22);
            this.chkPropBkArea4.TabIndex = 78;
            this.chkPropBkArea4.UncheckedColor = Color.WhiteSmoke;
            this.chkPropBkArea4.Value = new bool[] { true, true, true, true, };
            this.chkPropBkArea4.Values = new bool[] { true, true, true, true, };

            //
            //lblPropBkArea2
            //
            this.lblPropBkArea2.Location = new System.Drawing.Point(16, 45);
            this.lblPropBkArea2.Name = "lblPropBkArea2";
            this.lblPropBkArea2.Size = new System.Drawing.Size(48, 16);
            this.lblPropBkArea2.TabIndex = 88;
            this.lblPropBkArea2.Tag = "lblOutputArea2";
            this.lblPropBkArea2.Text = "Area 2";

            //
            //lblPropBkArea3
            //
            this.lblPropBkArea3.Location = new System.Drawing.Point(272, 25);
            this.lblPropBkArea3.Name = "lblPropBkArea3";
            this.lblPropBkArea3.Size = new System.Drawing.Size(48, 16);
            this.lblPropBkArea3.TabIndex = 89;
            this.lblPropBkArea3.Tag = "lblOutputArea3";
            this.lblPropBkArea3.Text = "Area 3";

            //
            //lblPropBkArea4
            //
            this.lblPropBkArea4.Location = new System.Drawing.Point(272, 45);
            this.lblPropBkArea4.Name = "lblPropBkArea4";
            this.lblPropBkArea4.Size = new System.Drawing.Size(48, 16);
            this.lblPropBkArea4.TabIndex = 90;
            this.lblPropBkArea4.Tag = "lblOutputArea4";
            this.lblPropBkArea4.Text = "Area 4";

            //
            // gbPermissionBoardKeypad
            //
            this.gbPermissionBoardKeypad.AutoSize = true;
            this.gbPermissionBoardKeypad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbPermissionBoardKeypad.Controls.Add(this.lblPermBkArea1);
            this.gbPermissionBoardKeypad.Controls.Add(this.chkPermBkArea1);
            this.gbPermissionBoardKeypad.Controls.Add(this.chkPermBkArea2);
            this.gbPermissionBoardKeypad.Controls.Add(this.chkPermBkArea3);
            this.gbPermissionBoardKeypad.Controls.Add(this.chkPermBkArea4);
            this.gbPermissionBoardKeypad.Controls.Add(this.lblPermBkArea2);
            this.gbPermissionBoardKeypad.Controls.Add(this.lblPermBkArea3);
            this.gbPermissionBoardKeypad.Controls.Add(this.lblPermBkArea4);
            this.gbPermissionBoardKeypad.Location = new System.Drawing.Point(24, 74);
            this.gbPermissionBoardKeypad.Name = "gbPermissionBoardKeypad";
            this.gbPermissionBoardKeypad.Size = new System.Drawing.Size(488, 83);
            this.gbPermissionBoardKeypad.TabIndex = 103;
            this.gbPermissionBoardKeypad.TabStop = false;
            this.gbPermissionBoardKeypad.Tag = "lblPermissionBoardKeypad";
            this.gbPermissionBoardKeypad.Text = "Maschera settori permessi (Tastiera di bordo)";

            //
            // lblPermBkArea1
            //
            this.lblPermBkArea1.Location = new System.Drawing.Point(17, 26);
            this.lblPermBkArea1.Name = "lblPermBkArea1";
            this.lblPermBkArea1.Size = new System.Drawing.Size(48, 16);
            this.lblPermBkArea1.TabIndex = 83;
            this.lblPermBkArea1.Tag = "lblOutputArea1";
            this.lblPermBkArea1.Text = "Area 1";

            //
            //chkPermBkArea1
            //
            this.chkPermBkArea1.ChechBoxText = new Localization.StringItem[4];
            this.chkPermBkArea1.CheckBoxAppearance = Appearance.Normal;
            this.chkPermBkArea1.CheckBoxValues = "1 2 3 4";
            this.chkPermBkArea1.CheckedColor = Color.Red;
            this.chkPermBkArea1.FocusRectangleBorderSize = 2;
            this.chkPermBkArea1.FocusRectangleColor = SystemColors.Highlight;
            this.chkPermBkArea1.Location = new System.Drawing.Point(71, 22);
            this.chkPermBkArea1.Name = "chkPermBkArea1";
            this.chkPermBkArea1.Size = new System.Drawing.Size(155, 22);
            this.chkPermBkArea1.TabIndex = 66;
            this.chkPermBkArea1.UncheckedColor = Color.WhiteSmoke;
            this.chkPermBkArea1.Value = new bool[] { true, true, true, true, };
            this.chkPermBkArea1.Values = new bool[] { true, true, true, true, };

            //
            //chkPermBkArea2
            //
            this.chkPermBkArea2.ChechBoxText = new Localization.StringItem[4];
            this.chkPermBkArea2.CheckBoxAppearance = Appearance.Normal;
            this.chkPermBkArea2.CheckBoxValues = "1 2 3 4";
            this.chkPermBkArea2.CheckedColor = Color.Red;
            this.chkPermBkArea2.FocusRectangleBorderSize = 2;
            this.chkPermBkArea2.FocusRectangleColor = SystemColors.Highlight;
            this.chkPermBkArea2.Location = new System.Drawing.Point(71, 42);
            this.chkPermBkArea2.Name = "chkPermBkArea2";
            this.chkPermBkArea2.Size = new System.Drawing.Size(155, 22);
            this.chkPermBkArea2.TabIndex = 72;
            this.chkPermBkArea2.UncheckedColor = Color.WhiteSmoke;
            this.chkPermBkArea2.Value = new bool[] { true, true, true, true, };
            this.chkPermBkArea2.Values = new bool[] { true, true, true, true, };

            //
            //chkPermBkArea3
            //
            this.chkPermBkArea3.ChechBoxText = new Localization.StringItem[4];
            this.chkPermBkArea3.CheckBoxAppearance = Appearance.Normal;
            this.chkPermBkArea3.CheckBoxValues = "1 2 3 4";
            this.chkPermBkArea3.CheckedColor = Color.Red;
            this.chkPermBkArea3.FocusRectangleBorderSize = 2;
            this.chkPermBkArea3.FocusRectangleColor = SystemColors.Highlight;
            this.chkPermBkArea3.Location = new System.Drawing.Point(327, 22);
            this.chkPermBkArea3.Name = "chkPermBkArea3";
            this.chkPermBkArea3.Size = new System.Drawing.Size(155, 22);
            this.chkPermBkArea3.TabIndex = 73;
            this.chkPermBkArea3.UncheckedColor = Color.WhiteSmoke;
            this.chkPermBkArea3.Value = new bool[] { true, true, true, true, };
            this.chkPermBkArea3.Values = new bool[] { true, true, true, true, };

            //
            //chkPermBkArea4
            //
            this.chkPermBkArea4.ChechBoxText = new Localization.StringItem[4];
            this.chkPermBkArea4.CheckBoxAppearance = Appearance.Normal;
            this.chkPermBkArea4.CheckBoxValues = "1 2 3 4";
            this.chkPermBkArea4.CheckedColor = Color.Red;
            this.chkPermBkArea4.FocusRectangleBorderSize = 2;
            this.chkPermBkArea4.FocusRectangleColor = SystemColors.Highlight;
            this.chkPermBkArea4.Location = new System.Drawing.Point(327, 42);
            this.chkPermBkArea4.Name = "chkPermBkArea4";
            this.chkPermBkArea4.Size = new System.Drawing.Size(155, 22);
            this.chkPermBkArea4.TabIndex = 74;
            this.chkPermBkArea4.UncheckedColor = Color.WhiteSmoke;
            this.chkPermBkArea4.Value = new bool[] { true, true, true, true, };
            this.chkPermBkArea4.Values = new bool[] { true, true, true, true, };

            //
            //lblPermBkArea2
            //
            this.lblPermBkArea2.Location = new System.Drawing.Point(17, 46);
            this.lblPermBkArea2.Name = "lblPermBkArea2";
            this.lblPermBkArea2.Size = new System.Drawing.Size(48, 16);
            this.lblPermBkArea2.TabIndex = 84;
            this.lblPermBkArea2.Tag = "lblOutputArea2";
            this.lblPermBkArea2.Text = "Area 2";

            //
            //lblPermBkArea3
            //
            this.lblPermBkArea3.Location = new System.Drawing.Point(273, 26);
            this.lblPermBkArea3.Name = "lblPermBkArea3";
            this.lblPermBkArea3.Size = new System.Drawing.Size(48, 16);
            this.lblPermBkArea3.TabIndex = 85;
            this.lblPermBkArea3.Tag = "lblOutputArea3";
            this.lblPermBkArea3.Text = "Area 3";

            //
            //lblPermBkArea4
            //
            this.lblPermBkArea4.Location = new System.Drawing.Point(273, 46);
            this.lblPermBkArea4.Name = "lblPermBkArea4";
            this.lblPermBkArea4.Size = new System.Drawing.Size(48, 16);
            this.lblPermBkArea4.TabIndex = 86;
            this.lblPermBkArea4.Tag = "lblOutputArea4";
            this.lblPermBkArea4.Text = "Area 4";

            //
            //ControlDevicePage
            //
            this.Name = "ControlDevicePage";
            this.Size = new System.Drawing.Size(973, 777);
            
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.gbProposedPart2.ResumeLayout(false);
            this.gbProposedPart1.ResumeLayout(false);
            this.gbPermissionRemoteCtrl.ResumeLayout(false);
            this.gbScenarioPredefRc.ResumeLayout(false);
            this.gbScenarioPredefRc.PerformLayout();
            this.gbFlagInsRemoteCtrl.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbScenarioPredefBoardKeypad.ResumeLayout(false);
            this.gbScenarioPredefBoardKeypad.PerformLayout();
            this.gbBoardKeypadFlag.ResumeLayout(false);
            this.gbProposedBoardKeypad.ResumeLayout(false);
            this.gbPermissionBoardKeypad.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion metodi
        #region IModulePageReports Members

        /// <summary>
        /// Print table indices 2, 3 and 4 return null, so no base table section is printed for
        /// them. All other indices use the base page's table.
        /// </summary>
        public override ModulePagePrintTableSection BuildPrintTable(int index)
        {
            if (index == 2 || index == 3 || index == 4)
            {
                return null;
            }
            // Indices other than 2, 3 and 4 go to the base implementation unchanged.
            return base.BuildPrintTable(index);
        }

        /// <summary>
        /// Appends one section per tab, group box or panel that holds printable rows to the base
        /// print data. The onboard keypad presentation-area combo is left out of the printout.
        /// </summary>
        public override ModulePagePrintData GetPrintData()
        {
            // Starts from the base print data and appends this page's sections after it.
            ModulePagePrintData retVal = base.GetPrintData();

            List<Control> excludedControl = new List<Control>();
            // GetPrintTableSection skips excluded controls and, for containers, everything inside
            // them.
            excludedControl.Add(cmbControlDeviceOnboardKeypad);

            List<ModulePagePrintTableSection> pageData = new List<ModulePagePrintTableSection>();
            // The walk starts at tabControl, so tabPage1 and tabPage2, already removed in the
            // constructor, are not printed.
            GetPrintTableSection(tabControl, pageData, excludedControl);

            // Sections arrive in depth-first order. For the keypad tab this gives the scenario
            // box, the flag box, the proposed mask and then the permitted mask, following the
            // order of the panel2.Controls.Add calls.
            retVal.AddSectionRange(pageData.ToArray());
            return retVal;
        }

        /// <summary>
        /// Leaves out the mask lists of areas that the current area/sector split does not have.
        /// These are the same controls that ModifyControlLayout hides, named by their Name strings.
        /// Renaming a control without updating this list would print a hidden area. The four-area
        /// split, and any value not handled by the switch, prints everything.
        /// </summary>
        private bool IsPrintableItem(Control subItem)
        {
            // Reads the module setup, like BindingControlDevice_SectorPerAreaChanged, and throws
            // InvalidCastException for any other setup type.
            ScenarioType type = ((HercolaSetupDataV8)Module.Setup.Setup).SectorPerAreaType;

            switch (type)
            {
                case ScenarioType.Area2Sector8:
                    // Sixteen names: areas 3 and 4 of all eight mask groups. Only the lists are
                    // named, because their labels produce no row anyway: GetPrintTableSubItem
                    // returns an empty list for a Label.
                    if (subItem.Name == "chkPermRcArea3" || subItem.Name == "chkPermRcArea4"
                        || subItem.Name == "chkProp1RcArea3" || subItem.Name == "chkProp1RcArea4"
                        || subItem.Name == "chkProp2RcArea3" || subItem.Name == "chkProp2RcArea4"
                        || subItem.Name == "chkPermSmsArea3" || subItem.Name == "chkPermSmsArea4"
                        || subItem.Name == "chkProp1SmsArea3" || subItem.Name == "chkProp1SmsArea4"
                        || subItem.Name == "chkProp2SmsArea3" || subItem.Name == "chkProp2SmsArea4"
                        || subItem.Name == "chkPermBkArea3" || subItem.Name == "chkPermBkArea4"
                        || subItem.Name == "chkPropBkArea3" || subItem.Name == "chkPropBkArea4")
                    { return false; }
                    break;
                case ScenarioType.Area1Sector16:
                    // Twenty-four names: areas 2 to 4 of all eight mask groups.
                    if (subItem.Name == "chkPermRcArea2" || subItem.Name == "chkPermRcArea3" || subItem.Name == "chkPermRcArea4" 
                        || subItem.Name == "chkProp1RcArea2" || subItem.Name == "chkProp1RcArea3" || subItem.Name == "chkProp1RcArea4"
                        || subItem.Name == "chkProp2RcArea2" || subItem.Name == "chkProp2RcArea3" || subItem.Name == "chkProp2RcArea4"
                        || subItem.Name == "chkPermSmsArea2" || subItem.Name == "chkPermSmsArea3" || subItem.Name == "chkPermSmsArea4"
                        || subItem.Name == "chkProp1SmsArea2" || subItem.Name == "chkProp1SmsArea3" || subItem.Name == "chkProp1SmsArea4"
                        || subItem.Name == "chkProp2SmsArea2" || subItem.Name == "chkProp2SmsArea3" || subItem.Name == "chkProp2SmsArea4"
                        || subItem.Name == "chkPermBkArea2" || subItem.Name == "chkPermBkArea3" || subItem.Name == "chkPermBkArea4"
                        || subItem.Name == "chkPropBkArea2" || subItem.Name == "chkPropBkArea3" || subItem.Name == "chkPropBkArea4")
                    { return false; }
                    break;
            }
            // Containers, flag boxes and combos are not named in either case, so they are always
            // printable here.
            return true;
        }

        /// <summary>
        /// Walks the control tree depth first. Each GroupBox or Panel becomes its own section, and
        /// its rows do not go into the parent's section. Sections without any rows are dropped, so
        /// containers that only hold group boxes add nothing themselves.
        /// </summary>
        private void GetPrintTableSection(Control control, List<ModulePagePrintTableSection> pageData, List<Control> excludedControl)
        {
            ModulePagePrintTableSection section = null;
            // TabPage derives from Panel, so it must be excluded explicitly. A plain panel inside
            // a tab takes its title from the enclosing tab, because the panel's own Text is not a
            // useful caption.
            if (typeof(Panel).IsInstanceOfType(control) && !typeof(TabPage).IsInstanceOfType(control))
            {
                // For panel4 this is tabPage4's Text. Because panel4 holds only group boxes, its
                // own section ends up empty and is dropped.
                section = new ModulePagePrintTableSection(control.Parent.Text);
            }
            else
            {
                // Group boxes, tab pages and tabControl itself use their own Text, such as a group
                // box caption.
                section = new ModulePagePrintTableSection(control.Text);
            }
            // Two headers make HeaderCount 2. This is the row width that GetPrintTableSubItem must
            // match.
            section.AddHeader(HercolaLocalization.getInstance().StringManager.GetString("Property"), HorizontalAlignment.Left);
            section.AddHeader(HercolaLocalization.getInstance().StringManager.GetString("Value"), HorizontalAlignment.Left);

            List<PrintTableSubItem> subItems;
            // Children are visited in collection order, which for these containers is the order of
            // the Controls.Add calls in InitializeComponent.
            foreach (Control item in control.Controls)
            {                
                // Excluded or hidden-area controls are skipped together with all their children.
                if (!excludedControl.Contains(item) && IsPrintableItem(item))
                {
                    // A TabPage also passes this test because it is a Panel, so each tab page is
                    // walked as a container.
                    if (typeof(GroupBox).IsInstanceOfType(item) || typeof(Panel).IsInstanceOfType(item))
                    {
                        // The child's section is added to pageData before the parent's, because
                        // the parent's is added only after its loop ends.
                        GetPrintTableSection(item, pageData, excludedControl);
                    }
                    else
                    {
                        subItems = GetPrintTableSubItem(item);
                        // A control that yields no label/value pair, such as a Label or a list
                        // with no matching label, returns an empty list. Its count then differs
                        // from HeaderCount, so it is silently not printed.
                        if (subItems != null && subItems.Count == section.HeaderCount)
                        {
                            // Each printed row holds exactly two cells: caption, then value.
                            section.AddItem(new PrintTableItem(subItems.ToArray()));
                        }
                    }
                }
            }

            // The section stays empty and is dropped for tabControl, whose children are all tab
            // pages. The same happens for panel2, whose non-container children yield no row.
            if (section != null && section.ItemCount > 0)
            {
                pageData.Add(section);
            }
        }

        /// <summary>
        /// Returns a [caption, value] pair for one control, or an empty list when the control has
        /// no caption.
        /// </summary>
        private List<PrintTableSubItem> GetPrintTableSubItem(Control subItem)
        {
            List<PrintTableSubItem> result = new List<PrintTableSubItem>();

            // Tested first. Its row pairs the matching label's text with the list's CheckBoxValues
            // string.
            if (typeof(CustomCheckBoxListControl).IsInstanceOfType(subItem))
            {
                // The caption label is found by replacing the three-character prefix with "lbl".
                // For example, "chkPermRcArea1" becomes "lblPermRcArea1". The label must sit in
                // the same parent and follow this naming, or the row is dropped. A name shorter
                // than three characters makes Substring throw.
                string key = "lbl" + subItem.Name.Substring(3, subItem.Name.Length - 3);
                // Only siblings in the same parent are searched, so a label in another container
                // never matches.
                foreach (Control c in subItem.Parent.Controls)
                {
                    if (c.Name.Equals(key))
                    {
                        result.Add(new PrintTableSubItem(c.Text));
                        // The value column holds the control's CheckBoxValues string.
                        result.Add(new PrintTableSubItem(((CustomCheckBoxListControl)subItem).CheckBoxValues));
                        // Stops at the first match, so a later sibling with the same name is
                        // ignored.
                        break;
                    }
                }
            }
            else if (typeof(CheckBox).IsInstanceOfType(subItem))
            {
                // Check boxes carry their own caption, so no label lookup is needed. For example,
                // chkRcFlag3 prints its Text and its Checked state.
                result.Add(new PrintTableSubItem(subItem.Text));
                result.Add(PrintTableSubItem.GetBooleanItem(((CheckBox)subItem).Checked));
            }
            else if (typeof(RadioButton).IsInstanceOfType(subItem))
            {
                // Produces the same two cells as a check box: the control's Text and its Checked
                // state.
                result.Add(new PrintTableSubItem(subItem.Text));
                result.Add(PrintTableSubItem.GetBooleanItem(((RadioButton)subItem).Checked));
            }
            else if (!typeof(Label).IsInstanceOfType(subItem))
            {
                // Other non-label controls, such as the combos, use the same lbl lookup and print
                // their Text. For example, cmbPredefScenarioRc finds lblPredefScenarioRc and
                // prints that caption next to the combo's text.
                string key = "lbl" + subItem.Name.Substring(3, subItem.Name.Length - 3);
                foreach (Control c in subItem.Parent.Controls)
                {
                    if (c.Name.Equals(key))
                    {
                        result.Add(new PrintTableSubItem(c.Text));
                        result.Add(new PrintTableSubItem(subItem.Text));
                        break;
                    }
                }
            }
            // Empty when no branch added cells, which GetPrintTableSection treats as no row.
            return result;
        }
        #endregion
    }
}
