/*
 * Edits the alarm calendar programs in a grid with a detail form beneath it, plus three global
 * calendar options bound to a separate properties object. The constructor builds the layout.
 * InitPage then fills the function choices and day labels, and AddColumns defines the grid
 * columns. LoadData creates both binding sources once and binds the grid and the detail controls
 * to the same calendar source, so the detail form follows the grid's current row. Selection
 * changes and program changes rerun EnableControls, name-list changes refill the output and user
 * combos, and sector-per-area changes rerun SectorVisibility. Printing walks the control tree into
 * property/value sections and prints grid rows filtered by the same area scenario.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Browsers.GallerexHercola.Pages.CustomControls;
using GalleRex.Browsers.GallerexHercola.Bindings;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Localization;
using GalleRex.Localization.Controls;
using GalleRex.Forms;
using GalleRex.Forms.DataGridViewColumns;
using GalleRex.Browsers.Printing;
using GalleRex.Browsers.PlantManagement.Users;
using GalleRex.Browsers.GallerexHercola.Pages;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// A module page that also exposes the operation-mode flags of IAdvancedModePage; the two
    /// binding sources below exist only after LoadData has run.
    /// </summary>
    public class CalendarPage : TabModulePage, IAdvancedModePage
    {
        #region Designer
        /// <summary>
        /// Released by Dispose only when disposing is true and the field is non-null.
        /// </summary>
        private IContainer components;
        private Label lblCalendarName;
        private ExtendedTextBox txtCalendarName;
        private Label lblCalendarTimer;
        private Label lblCalendarFunction;
        private ExtendedComboBox cmbCalendarFunction;
        private Panel panel1;
        private Label lblCalendarArea4;
        private Label lblCalendarArea3;
        private Label lblCalendarArea2;
        private Label lblCalendarArea1;
        private CheckBoxListControl chkCalendarArea4;
        private CheckBoxListControl chkCalendarArea3;
        private CheckBoxListControl chkCalendarArea2;
        private CustomCheckBoxListControl chkCalendarArea1;
        private ExtendedCheckBox chkCalendarEditableByUser;
        private ExtendedCheckBox chkCalendarEnable;
        private CheckBoxListControl chkCalendarDays;
        private Label lblCalendarDays;
        /// <summary>
        /// A disabled placeholder at the same spot as the output and user combos. EnableControls
        /// shows it when the selection needs neither of them.
        /// </summary>
        private ExtendedComboBox cmbCalendarDummy;
        /// <summary>
        /// Shares its location with cmbCalendarOutput and cmbCalendarDummy, and shares the Element
        /// binding with cmbCalendarOutput. EnableControls makes exactly one of the three visible.
        /// </summary>
        private ExtendedComboBox cmbCalendarUser;
        private Label lblOutputFunctionParameter;
        private ExtendedComboBox cmbCalendarOutput;
        private GroupBox groupCalendarSettings;
        private ExtendedCheckBox chkCalendarNoSms;
        private Label lblOutputFunctionParameterWarning;
        private ExtendedCheckBox chkSysOptFlag12;
        private CustomNumericUpDown numCalendarTimerHours;
        private CustomNumericUpDown numCalendarTimerMinutes;
        private ExtendedCheckBox chkSysOptFlag2_11;
        /// <summary>
        /// Created lazily in LoadData. It feeds both grids[0] and the detail controls, so they
        /// always show the same current calendar row.
        /// </summary>
        private CalendarBindingSource _sourceCalendar;
        /// <summary>
        /// Binds the single calendar properties object behind the three global option checkboxes.
        /// It is also created once in LoadData.
        /// </summary>
        private CalendarPropertiesBindingSource _sourceCalendarProperties;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Works on splitContainer, tabControl and tabPage1, which this class does not declare. It
        /// adds panel1 to tabPage1, so the whole detail form lives on the first tab page, which is
        /// what GetPrintData later walks.
        /// </summary>
        private void InitializeComponent()
        {
            lblCalendarName = new Label();
            txtCalendarName = new ExtendedTextBox();
            lblCalendarTimer = new Label();
            lblCalendarFunction = new Label();
            cmbCalendarFunction = new ExtendedComboBox();
            panel1 = new Panel();
            chkSysOptFlag2_11 = new ExtendedCheckBox();
            chkSysOptFlag12 = new ExtendedCheckBox();
            chkCalendarNoSms = new ExtendedCheckBox();
            groupCalendarSettings = new GroupBox();
            numCalendarTimerHours = new CustomNumericUpDown();
            numCalendarTimerMinutes = new CustomNumericUpDown();
            lblOutputFunctionParameterWarning = new Label();
            cmbCalendarDummy = new ExtendedComboBox();
            chkCalendarEditableByUser = new ExtendedCheckBox();
            cmbCalendarUser = new ExtendedComboBox();
            lblOutputFunctionParameter = new Label();
            cmbCalendarOutput = new ExtendedComboBox();
            lblCalendarDays = new Label();
            chkCalendarDays = new CheckBoxListControl();
            lblCalendarArea4 = new Label();
            lblCalendarArea3 = new Label();
            lblCalendarArea2 = new Label();
            lblCalendarArea1 = new Label();
            chkCalendarArea4 = new CheckBoxListControl();
            chkCalendarArea3 = new CheckBoxListControl();
            chkCalendarArea2 = new CheckBoxListControl();
            chkCalendarArea1 = new CustomCheckBoxListControl();
            chkCalendarEnable = new ExtendedCheckBox();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            tabControl.SuspendLayout();
            tabPage1.SuspendLayout();
            panel1.SuspendLayout();
            groupCalendarSettings.SuspendLayout();
            ((ISupportInitialize)numCalendarTimerHours).BeginInit();
            ((ISupportInitialize)numCalendarTimerMinutes).BeginInit();
            SuspendLayout();
            // 
            // splitContainer
            // 
            splitContainer.Size = new Size(962, 774);
            splitContainer.SplitterDistance = 293;
            // 
            // tabControl
            // 
            tabControl.Size = new Size(962, 477);
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(panel1);
            tabPage1.Size = new Size(954, 451);
            tabPage1.Tag = "CP_Title";
            // 
            // lblCalendarName
            // 
            lblCalendarName.Location = new Point(33, 15);
            lblCalendarName.Name = "lblCalendarName";
            lblCalendarName.Size = new Size(209, 16);
            lblCalendarName.TabIndex = 3;
            lblCalendarName.Tag = "lblCalendarName";
            lblCalendarName.Text = "Nome programma";
            // 
            // txtCalendarName
            // 
            txtCalendarName.Location = new Point(36, 34);
            txtCalendarName.Name = "txtCalendarName";
            txtCalendarName.Size = new Size(206, 20);
            txtCalendarName.TabIndex = 2;
            // 
            // lblCalendarTimer
            // 
            lblCalendarTimer.Location = new Point(22, 116);
            lblCalendarTimer.Name = "lblCalendarTimer";
            lblCalendarTimer.Size = new Size(209, 18);
            lblCalendarTimer.TabIndex = 36;
            lblCalendarTimer.Tag = "lblCalendarTimer";
            lblCalendarTimer.Text = "Ora di avvio";
            // 
            // lblCalendarFunction
            // 
            lblCalendarFunction.Location = new Point(22, 90);
            lblCalendarFunction.Name = "lblCalendarFunction";
            lblCalendarFunction.Size = new Size(209, 16);
            lblCalendarFunction.TabIndex = 39;
            lblCalendarFunction.Tag = "lblCalendarFunction";
            lblCalendarFunction.Text = "Funzione programma";
            // 
            // cmbCalendarFunction
            // 
            cmbCalendarFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCalendarFunction.FormattingEnabled = true;
            cmbCalendarFunction.Location = new Point(237, 87);
            cmbCalendarFunction.Name = "cmbCalendarFunction";
            cmbCalendarFunction.SelectedData = null;
            cmbCalendarFunction.Size = new Size(286, 21);
            cmbCalendarFunction.TabIndex = 38;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.AutoScroll = true;
            panel1.Controls.Add(chkSysOptFlag2_11);
            panel1.Controls.Add(chkSysOptFlag12);
            panel1.Controls.Add(chkCalendarNoSms);
            panel1.Controls.Add(groupCalendarSettings);
            panel1.Controls.Add(chkCalendarEnable);
            panel1.Controls.Add(txtCalendarName);
            panel1.Controls.Add(lblCalendarName);
            panel1.Location = new Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(948, 445);
            panel1.TabIndex = 40;
            // 
            // chkSysOptFlag2_11
            // 
            chkSysOptFlag2_11.Location = new Point(295, 57);
            chkSysOptFlag2_11.Name = "chkSysOptFlag2_11";
            chkSysOptFlag2_11.Size = new Size(454, 19);
            chkSysOptFlag2_11.TabIndex = 66;
            chkSysOptFlag2_11.Tag = "chkSysOptFlag2_11";
            chkSysOptFlag2_11.Text = "Non disinserire settori in massima sicurezza con semplice disinserimento";
            chkSysOptFlag2_11.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag12
            // 
            chkSysOptFlag12.Location = new Point(295, 37);
            chkSysOptFlag12.Name = "chkSysOptFlag12";
            chkSysOptFlag12.Size = new Size(454, 19);
            chkSysOptFlag12.TabIndex = 65;
            chkSysOptFlag12.Tag = "chkSysOptFlag12";
            chkSysOptFlag12.Text = "Disattiva cambio automatico ora legale/solare";
            chkSysOptFlag12.UseVisualStyleBackColor = true;
            // 
            // chkCalendarNoSms
            // 
            chkCalendarNoSms.Location = new Point(295, 18);
            chkCalendarNoSms.Name = "chkCalendarNoSms";
            chkCalendarNoSms.Size = new Size(454, 19);
            chkCalendarNoSms.TabIndex = 64;
            chkCalendarNoSms.Tag = "chkCalendarNoSms";
            chkCalendarNoSms.Text = "No fonia/SMS per inserimento / disinserimento da programmatore orario";
            chkCalendarNoSms.UseVisualStyleBackColor = true;
            // 
            // groupCalendarSettings
            // 
            groupCalendarSettings.Controls.Add(numCalendarTimerHours);
            groupCalendarSettings.Controls.Add(numCalendarTimerMinutes);
            groupCalendarSettings.Controls.Add(lblOutputFunctionParameterWarning);
            groupCalendarSettings.Controls.Add(cmbCalendarDummy);
            groupCalendarSettings.Controls.Add(chkCalendarEditableByUser);
            groupCalendarSettings.Controls.Add(cmbCalendarUser);
            groupCalendarSettings.Controls.Add(lblOutputFunctionParameter);
            groupCalendarSettings.Controls.Add(cmbCalendarOutput);
            groupCalendarSettings.Controls.Add(lblCalendarDays);
            groupCalendarSettings.Controls.Add(chkCalendarDays);
            groupCalendarSettings.Controls.Add(lblCalendarArea4);
            groupCalendarSettings.Controls.Add(lblCalendarArea3);
            groupCalendarSettings.Controls.Add(lblCalendarArea2);
            groupCalendarSettings.Controls.Add(lblCalendarArea1);
            groupCalendarSettings.Controls.Add(chkCalendarArea4);
            groupCalendarSettings.Controls.Add(chkCalendarArea3);
            groupCalendarSettings.Controls.Add(chkCalendarArea2);
            groupCalendarSettings.Controls.Add(chkCalendarArea1);
            groupCalendarSettings.Controls.Add(lblCalendarFunction);
            groupCalendarSettings.Controls.Add(cmbCalendarFunction);
            groupCalendarSettings.Controls.Add(lblCalendarTimer);
            groupCalendarSettings.Location = new Point(36, 97);
            groupCalendarSettings.Name = "groupCalendarSettings";
            groupCalendarSettings.Size = new Size(671, 300);
            groupCalendarSettings.TabIndex = 63;
            groupCalendarSettings.TabStop = false;
            groupCalendarSettings.Tag = "groupCalendarSettings";
            groupCalendarSettings.Text = "Impostazioni programma";
            // 
            // numCalendarTimerHours
            // 
            numCalendarTimerHours.Location = new Point(237, 114);
            numCalendarTimerHours.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            numCalendarTimerHours.Name = "numCalendarTimerHours";
            numCalendarTimerHours.Size = new Size(51, 20);
            numCalendarTimerHours.TabIndex = 65;
            numCalendarTimerHours.TagToShow = "";
            numCalendarTimerHours.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // numCalendarTimerMinutes
            // 
            numCalendarTimerMinutes.Location = new Point(294, 114);
            numCalendarTimerMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            numCalendarTimerMinutes.Name = "numCalendarTimerMinutes";
            numCalendarTimerMinutes.Size = new Size(51, 20);
            numCalendarTimerMinutes.TabIndex = 66;
            numCalendarTimerMinutes.TagToShow = "";
            numCalendarTimerMinutes.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lblOutputFunctionParameterWarning
            // 
            lblOutputFunctionParameterWarning.ForeColor = Color.Red;
            lblOutputFunctionParameterWarning.Location = new Point(20, 164);
            lblOutputFunctionParameterWarning.Name = "lblOutputFunctionParameterWarning";
            lblOutputFunctionParameterWarning.Size = new Size(645, 33);
            lblOutputFunctionParameterWarning.TabIndex = 63;
            lblOutputFunctionParameterWarning.Tag = "";
            lblOutputFunctionParameterWarning.Text = "lblOutputFunctionParameterWarning";
            // 
            // cmbCalendarDummy
            // 
            cmbCalendarDummy.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCalendarDummy.Enabled = false;
            cmbCalendarDummy.FormattingEnabled = true;
            cmbCalendarDummy.Location = new Point(237, 140);
            cmbCalendarDummy.Name = "cmbCalendarDummy";
            cmbCalendarDummy.SelectedData = null;
            cmbCalendarDummy.Size = new Size(239, 21);
            cmbCalendarDummy.TabIndex = 62;
            // 
            // chkCalendarEditableByUser
            // 
            chkCalendarEditableByUser.Location = new Point(25, 30);
            chkCalendarEditableByUser.Name = "chkCalendarEditableByUser";
            chkCalendarEditableByUser.Size = new Size(206, 19);
            chkCalendarEditableByUser.TabIndex = 56;
            chkCalendarEditableByUser.Tag = "chkCalendarEditableByUser";
            chkCalendarEditableByUser.Text = "Modificabile dall'utente";
            chkCalendarEditableByUser.UseVisualStyleBackColor = true;
            // 
            // cmbCalendarUser
            // 
            cmbCalendarUser.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCalendarUser.FormattingEnabled = true;
            cmbCalendarUser.Location = new Point(237, 140);
            cmbCalendarUser.Name = "cmbCalendarUser";
            cmbCalendarUser.SelectedData = null;
            cmbCalendarUser.Size = new Size(239, 21);
            cmbCalendarUser.TabIndex = 61;
            // 
            // lblOutputFunctionParameter
            // 
            lblOutputFunctionParameter.Location = new Point(22, 143);
            lblOutputFunctionParameter.Name = "lblOutputFunctionParameter";
            lblOutputFunctionParameter.Size = new Size(209, 16);
            lblOutputFunctionParameter.TabIndex = 60;
            lblOutputFunctionParameter.Tag = "lblOutputFunctionParameter";
            lblOutputFunctionParameter.Text = "Parametro";
            // 
            // cmbCalendarOutput
            // 
            cmbCalendarOutput.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCalendarOutput.FormattingEnabled = true;
            cmbCalendarOutput.Location = new Point(237, 140);
            cmbCalendarOutput.Name = "cmbCalendarOutput";
            cmbCalendarOutput.SelectedData = null;
            cmbCalendarOutput.Size = new Size(239, 21);
            cmbCalendarOutput.TabIndex = 59;
            // 
            // lblCalendarDays
            // 
            lblCalendarDays.Location = new Point(22, 64);
            lblCalendarDays.Name = "lblCalendarDays";
            lblCalendarDays.Size = new Size(209, 16);
            lblCalendarDays.TabIndex = 58;
            lblCalendarDays.Tag = "lblCalendarDays";
            lblCalendarDays.Text = "Giorni";
            // 
            // chkCalendarDays
            // 
            chkCalendarDays.ChechBoxText = new StringItem[7];
            chkCalendarDays.CheckBoxAppearance = Appearance.Normal;
            chkCalendarDays.CheckBoxValues = "_ _ _ _ _ _ _";
            chkCalendarDays.CheckedColor = Color.Red;
            chkCalendarDays.FocusRectangleBorderSize = 2;
            chkCalendarDays.FocusRectangleColor = SystemColors.Highlight;
            chkCalendarDays.Location = new Point(237, 64);
            chkCalendarDays.Name = "chkCalendarDays";
            chkCalendarDays.Size = new Size(286, 17);
            chkCalendarDays.TabIndex = 57;
            chkCalendarDays.UncheckedColor = Color.WhiteSmoke;
            chkCalendarDays.Value = new bool[7];
            chkCalendarDays.Values = new bool[7];
            // 
            // lblCalendarArea4
            // 
            lblCalendarArea4.Location = new Point(157, 238);
            lblCalendarArea4.Name = "lblCalendarArea4";
            lblCalendarArea4.Size = new Size(107, 16);
            lblCalendarArea4.TabIndex = 54;
            lblCalendarArea4.Tag = "lblCalendarArea4";
            lblCalendarArea4.Text = "Area 4";
            // 
            // lblCalendarArea3
            // 
            lblCalendarArea3.Location = new Point(157, 197);
            lblCalendarArea3.Name = "lblCalendarArea3";
            lblCalendarArea3.Size = new Size(116, 16);
            lblCalendarArea3.TabIndex = 53;
            lblCalendarArea3.Tag = "lblCalendarArea3";
            lblCalendarArea3.Text = "Area 3";
            // 
            // lblCalendarArea2
            // 
            lblCalendarArea2.Location = new Point(22, 240);
            lblCalendarArea2.Name = "lblCalendarArea2";
            lblCalendarArea2.Size = new Size(120, 16);
            lblCalendarArea2.TabIndex = 52;
            lblCalendarArea2.Tag = "lblCalendarArea2";
            lblCalendarArea2.Text = "Area 2";
            // 
            // lblCalendarArea1
            // 
            lblCalendarArea1.Location = new Point(22, 197);
            lblCalendarArea1.Name = "lblCalendarArea1";
            lblCalendarArea1.Size = new Size(110, 16);
            lblCalendarArea1.TabIndex = 51;
            lblCalendarArea1.Tag = "lblCalendarArea1";
            lblCalendarArea1.Text = "Area 1";
            // 
            // chkCalendarArea4
            // 
            chkCalendarArea4.ChechBoxText = new StringItem[4];
            chkCalendarArea4.CheckBoxAppearance = Appearance.Normal;
            chkCalendarArea4.CheckBoxValues = "_ _ _ _";
            chkCalendarArea4.CheckedColor = Color.Red;
            chkCalendarArea4.FocusRectangleBorderSize = 2;
            chkCalendarArea4.FocusRectangleColor = SystemColors.Highlight;
            chkCalendarArea4.Location = new Point(160, 259);
            chkCalendarArea4.Name = "chkCalendarArea4";
            chkCalendarArea4.Size = new Size(83, 17);
            chkCalendarArea4.TabIndex = 50;
            chkCalendarArea4.UncheckedColor = Color.WhiteSmoke;
            chkCalendarArea4.Value = new bool[4];
            chkCalendarArea4.Values = new bool[4];
            // 
            // chkCalendarArea3
            // 
            chkCalendarArea3.ChechBoxText = new StringItem[4];
            chkCalendarArea3.CheckBoxAppearance = Appearance.Normal;
            chkCalendarArea3.CheckBoxValues = "_ _ _ _";
            chkCalendarArea3.CheckedColor = Color.Red;
            chkCalendarArea3.FocusRectangleBorderSize = 2;
            chkCalendarArea3.FocusRectangleColor = SystemColors.Highlight;
            chkCalendarArea3.Location = new Point(160, 218);
            chkCalendarArea3.Name = "chkCalendarArea3";
            chkCalendarArea3.Size = new Size(83, 17);
            chkCalendarArea3.TabIndex = 49;
            chkCalendarArea3.UncheckedColor = Color.WhiteSmoke;
            chkCalendarArea3.Value = new bool[4];
            chkCalendarArea3.Values = new bool[4];
            // 
            // chkCalendarArea2
            // 
            chkCalendarArea2.ChechBoxText = new StringItem[4];
            chkCalendarArea2.CheckBoxAppearance = Appearance.Normal;
            chkCalendarArea2.CheckBoxValues = "_ _ _ _";
            chkCalendarArea2.CheckedColor = Color.Red;
            chkCalendarArea2.FocusRectangleBorderSize = 2;
            chkCalendarArea2.FocusRectangleColor = SystemColors.Highlight;
            chkCalendarArea2.Location = new Point(25, 261);
            chkCalendarArea2.Name = "chkCalendarArea2";
            chkCalendarArea2.Size = new Size(83, 17);
            chkCalendarArea2.TabIndex = 48;
            chkCalendarArea2.UncheckedColor = Color.WhiteSmoke;
            chkCalendarArea2.Value = new bool[4];
            chkCalendarArea2.Values = new bool[4];
            // 
            // chkCalendarArea1
            // 
            chkCalendarArea1.ChechBoxText = new StringItem[4];
            chkCalendarArea1.CheckBoxAppearance = Appearance.Normal;
            chkCalendarArea1.CheckBoxValues = "_ _ _ _";
            chkCalendarArea1.CheckedColor = Color.Red;
            chkCalendarArea1.FocusRectangleBorderSize = 2;
            chkCalendarArea1.FocusRectangleColor = SystemColors.Highlight;
            chkCalendarArea1.Location = new Point(25, 218);
            chkCalendarArea1.Name = "chkCalendarArea1";
            chkCalendarArea1.Size = new Size(83, 17);
            chkCalendarArea1.TabIndex = 47;
            chkCalendarArea1.UncheckedColor = Color.WhiteSmoke;
            chkCalendarArea1.Value = new bool[4];
            chkCalendarArea1.Values = new bool[4];
            // 
            // chkCalendarEnable
            // 
            chkCalendarEnable.Location = new Point(36, 57);
            chkCalendarEnable.Name = "chkCalendarEnable";
            chkCalendarEnable.Size = new Size(242, 19);
            chkCalendarEnable.TabIndex = 55;
            chkCalendarEnable.Tag = "chkCalendarEnable";
            chkCalendarEnable.Text = "Programma attivo";
            chkCalendarEnable.UseVisualStyleBackColor = true;
            // 
            // CalendarPage
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "CalendarPage";
            Size = new Size(962, 774);
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupCalendarSettings.ResumeLayout(false);
            ((ISupportInitialize)numCalendarTimerHours).EndInit();
            ((ISupportInitialize)numCalendarTimerMinutes).EndInit();
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The seven localized day captions, Monday first. Item i labels element i of the Days bool
        /// array, both in chkCalendarDays and in the grid's Days column. As a field initializer it
        /// runs before the constructor body, so the array is ready by InitPage and AddColumns.
        /// </summary>
        public StringItem[] CalendarDayItems = {
                                                   new StringItem( HercolaLocalization.getInstance().StringManager, "CP_Monday"),
                                                   new StringItem( HercolaLocalization.getInstance().StringManager, "CP_Tuesday"),
                                                   new StringItem( HercolaLocalization.getInstance().StringManager, "CP_Wednesday"),
                                                   new StringItem( HercolaLocalization.getInstance().StringManager, "CP_Thursday"),
                                                   new StringItem( HercolaLocalization.getInstance().StringManager, "CP_Friday"),
                                                   new StringItem( HercolaLocalization.getInstance().StringManager, "CP_Saturday"),
                                                   new StringItem( HercolaLocalization.getInstance().StringManager, "CP_Sunday")
                                               };
        /// <summary>
        /// Passes the short title key and icon to the base page, then lays out this page's own
        /// controls over the base containers.
        /// </summary>
        public CalendarPage(BrowserGallerexHercola module) : base(module, "CP_Title_Short", ModuleIcons.ProgrammatoreOrarioCondizioni)
        {
            InitializeComponent();
        }

        public override void InitPage()
        {
            // The base call must run first, because the loop below uses grids and the combos are
            // filled afterwards.
            base.InitPage();
            for (int index = 0; index < grids.Length; index++)
            {
                // Every grid, not just grids[0], gets the character key filter on its editing
                // controls.
                grids[index].EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DisplayCharacterFilter.AddKeyFilterToControl);
            }

            // Index i becomes both the localization key and the enum value. For example, i = 3
            // yields key "calendarFunction3" carrying (CalendarFunction)3. The count of 20 must
            // match the loop in AddColumns so the detail combo and the grid combo offer the same
            // choices.
            for (int i = 0; i < 20; i++)
            {
                cmbCalendarFunction.Items.Add(new StringItem(HercolaLocalization.getInstance().StringManager, "calendarFunction" + i.ToString(), (CalendarFunction)i ));
            }
            // Replaces the seven empty StringItem slots set by the designer with the localized day
            // names.
            chkCalendarDays.ChechBoxText = CalendarDayItems;

            // Restates the 0–23 hour and 0–59 minute ranges, matching the grid's numeric columns
            // in AddColumns.
            numCalendarTimerHours.Minimum = 0;
            numCalendarTimerHours.Maximum = 23;

            numCalendarTimerMinutes.Minimum = 0;
            numCalendarTimerMinutes.Maximum = 59;
        }

        /// <summary>
        /// Each column's DataPropertyName must match a property of the calendar list items. Its
        /// Name is what SectorVisibility, EnableControls and IsPrintableColumn look up. The key
        /// passed to Add* is the header key, which SetColumnVisibility later uses to find the area
        /// columns.
        /// </summary>
        protected override void AddColumns()
        {                     
            DataGridViewColumn column = null;
            // Name keeps a fixed 100-pixel width instead of filling; the other columns share the
            // remaining width by FillWeight.
            column = grids[0].AddTextBoxColumn("lblCalendarName");
            column.DataPropertyName = "Name";
            column.Name = "Name";
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column.Width = 100;

            column = grids[0].AddCheckBoxColumn("chkCalendarEnable");
            column.DataPropertyName = "Enabled";
            column.Name = "Enabled";
            column.FillWeight = 70;

            column = grids[0].AddCheckBoxColumn("chkCalendarEditableByUser");
            column.DataPropertyName = "EditableByUser";
            column.Name = "EditableByUser";
            column.FillWeight = 70;
            
            column = grids[0].AddComboBoxColumn("lblCalendarFunction");
            column.DataPropertyName = "Function";
            column.Name = "Function";
            column.FillWeight = 200;
            // The same 20 function items as cmbCalendarFunction, so grid cells and the detail
            // combo display identical text for each enum value.
            for (int i = 0; i < 20; i++)
            {
                ((DataGridViewComboBoxColumn)column).Items.Add(new StringItem(HercolaLocalization.getInstance().StringManager, "calendarFunction" + i.ToString(), (CalendarFunction)i ));
            }

            column = grids[0].AddCheckBoxListColumn("lblCalendarDays");
            column.DataPropertyName = "Days";
            column.Name = "Days";
            column.FillWeight = 220;
            ((DataGridViewCheckBoxListColumn)column).Text = CalendarDayItems;

            // Numeric columns are built directly and added through AddColumn, unlike the
            // helper-created columns. Their range repeats the detail control's 0–23.
            column = new CustomDataGridViewNumericColumn();
            grids[0].AddColumn(column, "GNR_Hours", false);
            column.DataPropertyName = "TimerHours";
            column.Name = "TimerHours";
            column.FillWeight = 40;
            ((CustomDataGridViewNumericColumn)column).Maximum = 23;
            ((CustomDataGridViewNumericColumn)column).Minimum = 0;
            ((CustomDataGridViewNumericColumn)column).Increment = 1;

            column = new CustomDataGridViewNumericColumn();
            grids[0].AddColumn(column, "GNR_Minutes", false);
            column.DataPropertyName = "TimerMinutes";
            column.Name = "TimerMinutes";
            column.FillWeight = 40;
            ((CustomDataGridViewNumericColumn)column).Maximum = 59;
            ((CustomDataGridViewNumericColumn)column).Minimum = 0;
            ((CustomDataGridViewNumericColumn)column).Increment = 1;
          
            // Area1 takes its checkbox captions from GetHexValuesStringItems. All four area column
            // names start with "Area", and EnableControls relies on that prefix.
            column = grids[0].AddCheckBoxListColumn("lblCalendarArea1");
            column.DataPropertyName = "Area1";
            column.Name = "Area1";
            column.FillWeight = 95;
            ((DataGridViewCheckBoxListColumn)column).Text = BrowserGallerexHercola.GetHexValuesStringItems();

            column = grids[0].AddCheckBoxListColumn("lblCalendarArea2");
            column.DataPropertyName = "Area2";
            column.Name = "Area2";
            column.FillWeight = 95;

            // The weights of 95 per area column are the four-area layout; SectorVisibility
            // rescales them for the other scenarios.
            column = grids[0].AddCheckBoxListColumn("lblCalendarArea3");
            column.DataPropertyName = "Area3";
            column.Name = "Area3";
            column.FillWeight = 95;

            column = grids[0].AddCheckBoxListColumn("lblCalendarArea4");
            column.DataPropertyName = "Area4";
            column.Name = "Area4";
            column.FillWeight = 95;
        }

        public override void LoadData()
        {
            // The base load runs before the bindings are created.
            base.LoadData();

            // Guarded so repeated LoadData calls don't bind twice. Adding a second binding for the
            // same control property would throw.
            if (_sourceCalendar == null)
            {
                _sourceCalendar = new GalleRex.Browsers.GallerexHercola.Bindings.CalendarBindingSource(Module);
                // Binding errors on the calendar source go through _sourceCalendar_BindingComplete
                // to OnDataError.
                _sourceCalendar.BindingComplete += new BindingCompleteEventHandler(_sourceCalendar_BindingComplete);
                // BindingCalendar reads _sourceCalendar.DataSource, so these subscriptions must
                // follow the creation of the source.
                BindingCalendar.CalendarProgramChanged += new EventHandler(BindingCalendar_CalendarProgramChanged);
                BindingCalendar.OutputNameChanged += new EventHandler(BindingCalendar_OutputNameChanged);
                BindingCalendar.UserNameChanged += new EventHandler(BindingCalendar_UserNameChanged);
                BindingCalendar.SectorPerAreaChanged += new EventHandler(BindingCalendar_SectorPerAreaChanged);

                // Pointing the grid and the detail controls at one binding source shares a
                // currency manager, so selecting a grid row swaps the detail form to that row.
                grids[0].DataSource = _sourceCalendar;
                grids[0].SelectionChanged += new EventHandler(CalendarPage_SelectionChanged);
                                
                // OnPropertyChanged writes each edit to the item immediately, so grid cells and
                // EnableControls see it without the control losing focus.
                txtCalendarName.DataBindings.Add("Text", _sourceCalendar, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
                chkCalendarEnable.DataBindings.Add("Checked", _sourceCalendar, "Enabled", true, DataSourceUpdateMode.OnPropertyChanged);
                chkCalendarEditableByUser.DataBindings.Add("Checked", _sourceCalendar, "EditableByUser", true, DataSourceUpdateMode.OnPropertyChanged);
                chkCalendarDays.DataBindings.Add("Values", _sourceCalendar, "Days", true, DataSourceUpdateMode.OnPropertyChanged);

                cmbCalendarFunction.DataBindings.Add("SelectedData", _sourceCalendar, "Function", true, DataSourceUpdateMode.OnPropertyChanged);
                numCalendarTimerHours.DataBindings.Add("Value", _sourceCalendar, "TimerHours", true, DataSourceUpdateMode.OnPropertyChanged);
                numCalendarTimerMinutes.DataBindings.Add("Value", _sourceCalendar, "TimerMinutes", true, DataSourceUpdateMode.OnPropertyChanged);

                // Both combos write the same Element property. Only the visible one is meaningful
                // for the current function, and FillOutputNameComboBox and FillUserNameComboBox
                // rely on each holding just this one binding at index 0.
                cmbCalendarOutput.DataBindings.Add("SelectedData", _sourceCalendar, "Element", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbCalendarUser.DataBindings.Add("SelectedData", _sourceCalendar, "Element", true, DataSourceUpdateMode.OnPropertyChanged);

                chkCalendarArea1.DataBindings.Add("Values", _sourceCalendar, "Area1", true, DataSourceUpdateMode.OnPropertyChanged);
                chkCalendarArea2.DataBindings.Add("Values", _sourceCalendar, "Area2", true, DataSourceUpdateMode.OnPropertyChanged);
                chkCalendarArea3.DataBindings.Add("Values", _sourceCalendar, "Area3", true, DataSourceUpdateMode.OnPropertyChanged);
                chkCalendarArea4.DataBindings.Add("Values", _sourceCalendar, "Area4", true, DataSourceUpdateMode.OnPropertyChanged);
                // The red warning text is not fixed; it comes from each item's ParameterWarning
                // property.
                lblOutputFunctionParameterWarning.DataBindings.Add("Text", _sourceCalendar, "ParameterWarning", true, DataSourceUpdateMode.OnPropertyChanged);

            }
            if (_sourceCalendarProperties == null)
            {
                // A separate source for the global options. BindingCalendarProperties treats its
                // DataSource as a single CalendarProperties object rather than a list.
                _sourceCalendarProperties = new GalleRex.Browsers.GallerexHercola.Bindings.CalendarPropertiesBindingSource(Module);
                _sourceCalendarProperties.BindingComplete += new BindingCompleteEventHandler(_sourceCalendarProperties_BindingComplete);

                chkCalendarNoSms.DataBindings.Add("Checked", _sourceCalendarProperties, "NoSmsForArmAndDisarmCalendar", true, DataSourceUpdateMode.OnPropertyChanged);
                chkSysOptFlag12.DataBindings.Add("Checked", _sourceCalendarProperties, "DisableAutoDaylightSavingTime", true, DataSourceUpdateMode.OnPropertyChanged);
                chkSysOptFlag2_11.DataBindings.Add("Checked", _sourceCalendarProperties, "DoNotDisarmMaxSecurity", true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        /// <summary>
        /// Plain storage for the interface; nothing in this class reads it.
        /// </summary>
        public bool IsAdvancedOperationMode { get; set; }

        /// <summary>
        /// Reads true only when both bound objects are compatible, and the setter pushes one value
        /// to both. It needs LoadData to have created both sources first.
        /// </summary>
        public bool IsBaseOperationModeCompatible
        {
            get { return BindingCalendar.IsBaseOperationModeCompatible && BindingCalendarProperties.IsBaseOperationModeCompatible; }
            set
            {
                BindingCalendar.IsBaseOperationModeCompatible = value;
                BindingCalendarProperties.IsBaseOperationModeCompatible = value;
            }
        }

        #region Function
        /// <summary>
        /// Unwraps the binding sources. These throw if used before LoadData, or if the DataSource
        /// is of a different type.
        /// </summary>
        private CalendarList BindingCalendar { get { return (CalendarList)_sourceCalendar.DataSource; } }
        private CalendarProperties BindingCalendarProperties { get { return (CalendarProperties)_sourceCalendarProperties.DataSource; } }

        /// <summary>
        /// Resets the fixed column weights, then shows the area columns and controls the current
        /// scenario uses. The area fill weights always sum to 380 (4 × 95, 2 × 190 or 1 × 380), so
        /// the area block keeps the same share of grid width.
        /// </summary>
        private void SectorVisibility()
        {

            // Detail checkbox-list widths: 117 per area with four areas, 234 with two, and 618 for
            // a single area.
            int widthColumn = 117;
            int widthColumnDouble = 2 * widthColumn;
            int widthColumnSingle = 618;

            grids[0].Columns["Name"].Width = 100;
            grids[0].Columns["Enabled"].FillWeight = 70;
            grids[0].Columns["EditableByUser"].FillWeight = 70;
            grids[0].Columns["Function"].FillWeight = 200;
            grids[0].Columns["Days"].FillWeight = 220;
            grids[0].Columns["TimerHours"].FillWeight = 40;
            grids[0].Columns["TimerMinutes"].FillWeight = 40;

            // The scenario comes from the module setup, which must be a HercolaSetupDataV8 or the
            // cast throws. A value not listed in the switch leaves visibility as it was.
            ScenarioType sectorPerArea = ((HercolaSetupDataV8)Module.Setup.Setup).SectorPerAreaType;
            switch( sectorPerArea )
            {
                case ScenarioType.Area4Sector4:
                    //lbl e colonne
                    grids[0].SetColumnVisibility("lblCalendarArea1", true, false);
                    // Weights are set only on columns made visible; the hidden ones keep whatever
                    // they had.
                    grids[0].Columns["Area1"].FillWeight = 95;

                    grids[0].SetColumnVisibility("lblCalendarArea2", true, false);
                    grids[0].Columns["Area2"].FillWeight = 95;

                    grids[0].SetColumnVisibility("lblCalendarArea3", true, false);
                    grids[0].Columns["Area3"].FillWeight = 95;

                    grids[0].SetColumnVisibility("lblCalendarArea4", true, false);
                    grids[0].Columns["Area4"].FillWeight = 95;

                    //controlli
                    chkCalendarArea1.Visible = true;
                    chkCalendarArea1.Width = widthColumn;

                    chkCalendarArea2.Visible = true;
                    chkCalendarArea2.Width = widthColumn;

                    chkCalendarArea3.Visible = true;
                    chkCalendarArea3.Width = widthColumn;

                    chkCalendarArea4.Visible = true;
                    chkCalendarArea4.Width = widthColumn;
                    
                    lblCalendarArea1.Visible = true;
                    lblCalendarArea2.Visible = true;
                    lblCalendarArea3.Visible = true;
                    lblCalendarArea4.Visible = true;

                break;

                case ScenarioType.Area2Sector8:
                    //lbl e colonne
                    grids[0].SetColumnVisibility("lblCalendarArea1", true, false);
                    grids[0].Columns["Area1"].FillWeight = 190;

                    grids[0].SetColumnVisibility("lblCalendarArea2", true, false);
                    grids[0].Columns["Area2"].FillWeight = 190;

                    grids[0].SetColumnVisibility("lblCalendarArea3", false, true);
                    grids[0].SetColumnVisibility("lblCalendarArea4", false, true);

                    //controlli
                    chkCalendarArea1.Visible = true;
                    chkCalendarArea1.Width = widthColumnDouble;

                    chkCalendarArea2.Visible = true;
                    chkCalendarArea2.Width = widthColumnDouble;

                    chkCalendarArea3.Visible = false;
                    chkCalendarArea4.Visible = false;

                    lblCalendarArea1.Visible = true;
                    lblCalendarArea2.Visible = true;
                    lblCalendarArea3.Visible = false;
                    lblCalendarArea4.Visible = false;

                break;

                case ScenarioType.Area1Sector16:
                    //lbl e colonne
                    grids[0].SetColumnVisibility("lblCalendarArea1", true, false);
                    grids[0].Columns["Area1"].FillWeight = 380;

                    grids[0].SetColumnVisibility("lblCalendarArea2", false, true);
                    grids[0].SetColumnVisibility("lblCalendarArea3", false, true);
                    grids[0].SetColumnVisibility("lblCalendarArea4", false, true);

                    //controlli
                    chkCalendarArea1.Visible = true;
                    chkCalendarArea1.Width = widthColumnSingle;

                    chkCalendarArea2.Visible = false;
                    chkCalendarArea3.Visible = false;
                    chkCalendarArea4.Visible = false;

                    lblCalendarArea1.Visible = true;
                    lblCalendarArea2.Visible = false;
                    lblCalendarArea3.Visible = false;
                    lblCalendarArea4.Visible = false;

                break;
            }
        }

        /// <summary>
        /// Decides what the detail form allows for the whole selection. With no selected row it
        /// returns and leaves the previous state.
        /// </summary>
        private void EnableControls()
        {
            if (grids[0].GetSelectedRows().Length < 1)
                return;
            
            // Every flag starts true and any selected row can only clear it, so each flag ends
            // true only if all selected rows allow it. Example: EnableOut plus DisableOut keeps
            // hasOutputState; EnableOut plus Arm clears both hasOutputState and canUseArea.
            bool hasOutput = true;
            bool hasOutputState = true;
            bool hasUserSimulation = true;

            bool canUseArea = true;

            foreach (int index in grids[0].GetSelectedRows())
            {
                // The selected row indices are used directly as list indices. One disabled program
                // clears every flag and ends the scan, because nothing else can restore them.
                if (!BindingCalendar[index].Enabled)
                {
                    hasOutput = false;
                    hasOutputState = false;
                    hasUserSimulation = false;
                    canUseArea = false;
                    break;
                }

                CalendarFunction function = BindingCalendar[index].Function;

                // Only EnableOut and DisableOut keep the output combo.
                switch (function)
                {
                    case CalendarFunction.EnableOut:
                    case CalendarFunction.DisableOut:
                        break;
                    default:
                        {
                            hasOutputState = false;
                            break;
                        }
                }

                // Only these twelve functions keep the area checkboxes.
                switch (function)
                {
                    case CalendarFunction.Arm:
                    case CalendarFunction.Disarm:
                    case CalendarFunction.EnablePresenceSimulation:
                    case CalendarFunction.DisablePresenceSimulation:
                    case CalendarFunction.ArmMaxSecurity:
                    case CalendarFunction.DisrmMaxSecurity:
                    case CalendarFunction.SetMaxSecurity:
                    case CalendarFunction.ResetMaxSecurity:
                    case CalendarFunction.ArmScenario1:
                    case CalendarFunction.ArmScenario2:
                    case CalendarFunction.ArmScenario3:
                    case CalendarFunction.ArmScenario4:
                        break;
                    default:
                        {
                            canUseArea = false;
                            break;
                        }
                }

                // Only the six authorization suspend/restore functions keep the user combo.
                switch (function)
                {
                    case CalendarFunction.ArmAuthSuspend:
                    case CalendarFunction.ArmAuthRestore:
                    case CalendarFunction.DisarmAuthSuspend:
                    case CalendarFunction.DisarmAuthRestore:
                    case CalendarFunction.TotalAuthSuspend:
                    case CalendarFunction.TotalAuthRestore:
                        break;
                    default:
                        {
                            hasUserSimulation = false;
                            break;
                        }
                }
            }

            // hasOutput is cleared only by a disabled program, so the whole settings group locks
            // when any selected program is off.
            groupCalendarSettings.Enabled = hasOutput;

            // The two function sets don't overlap, so at most one of hasOutputState and
            // hasUserSimulation is true, and exactly one of the three combos ends up visible.
            cmbCalendarOutput.Visible = hasOutputState;
            cmbCalendarUser.Visible = hasUserSimulation;
            cmbCalendarDummy.Visible = (!hasOutputState && !hasUserSimulation);

            lblCalendarArea1.Enabled = canUseArea;
            lblCalendarArea2.Enabled = canUseArea;
            lblCalendarArea3.Enabled = canUseArea;
            lblCalendarArea4.Enabled = canUseArea;

            chkCalendarArea1.Enabled = canUseArea;
            chkCalendarArea2.Enabled = canUseArea;
            chkCalendarArea3.Enabled = canUseArea;
            chkCalendarArea4.Enabled = canUseArea;

            // Mirrors the same permissions on the grid columns. Name and Enabled are never made
            // read-only here, so a disabled program can still be renamed or re-enabled.
            foreach (DataGridViewColumn column in grids[0].Columns)
            {
                if (column.DataPropertyName.Equals("Function") || 
                    column.DataPropertyName.Equals("TimerHours") || 
                    column.DataPropertyName.Equals("TimerMinutes") ||
                    column.DataPropertyName.Equals("EditableByUser") ||
                    column.DataPropertyName.Equals("Days"))
                {
                    // ReadOnly is assigned only when it actually changes.
                    if (column.ReadOnly != !hasOutput)
                        column.ReadOnly = !hasOutput;
                }

                // Substring(0, 4) needs a DataPropertyName of at least four characters. The
                // shortest names added in AddColumns, "Name" and "Days", just meet that.
                if (column.DataPropertyName.Substring(0, 4).Equals("Area"))
                {
                    if (column.ReadOnly != !canUseArea) 
                        column.ReadOnly = !canUseArea;
                }
            }
        }

        /// <summary>
        /// Rebuilds the output choices from the list's current names. ReadValue then pulls Element
        /// again, so the selection matches one of the new items.
        /// </summary>
        private void FillOutputNameComboBox()
        {
            cmbCalendarOutput.Items.Clear();
            cmbCalendarOutput.Items.AddRange(BindingCalendar.OutputNameArray);
            cmbCalendarOutput.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Same as FillOutputNameComboBox, but for the user names bound to cmbCalendarUser.
        /// </summary>
        private void FillUserNameComboBox()
        {
            cmbCalendarUser.Items.Clear();
            cmbCalendarUser.Items.AddRange(BindingCalendar.UserNameArray);
            cmbCalendarUser.DataBindings[0].ReadValue();
        }
        #endregion

        #region Event
        private void BindingCalendar_SectorPerAreaChanged(object sender, EventArgs e)
        {
            // A scenario change reshapes both the grid columns and the detail area controls.
            SectorVisibility();
        }

        /// <summary>
        /// Selection moves and program edits both re-evaluate EnableControls against the current
        /// selection.
        /// </summary>
        private void CalendarPage_SelectionChanged(object sender, EventArgs e) { EnableControls(); }
        private void BindingCalendar_CalendarProgramChanged(object sender, EventArgs e) { EnableControls(); }
        private void BindingCalendar_UserNameChanged(object sender, EventArgs e) { FillUserNameComboBox(); }
        private void BindingCalendar_OutputNameChanged(object sender, EventArgs e) { FillOutputNameComboBox();  }

        /// <summary>
        /// On a failed push or pull, this marks the binding operation cancelled and hands the
        /// exception to the page's OnDataError.
        /// </summary>
        private void _sourceCalendar_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                e.Cancel = true;
                OnDataError(e.Exception);
            }
        }

       /// <summary>
       /// Same handling as _sourceCalendar_BindingComplete, for the global properties source.
       /// </summary>
       private void _sourceCalendarProperties_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                e.Cancel = true;
                OnDataError(e.Exception);
            }
        }
        #endregion

        #region Printing
        /// <summary>
        /// Adds nothing to the base table section.
        /// </summary>
        public override ModulePagePrintTableSection BuildPrintTable(int index)
        {
            ModulePagePrintTableSection retVal = base.BuildPrintTable(index);
            return retVal;
        }

        public override ModulePagePrintData GetPrintData()
        {
            // The base print data gets extra property/value sections built from the form's
            // controls.
            ModulePagePrintData ret = base.GetPrintData();
            List<Control> excludedControl = new List<Control>();

            //aggiungere qui gli oggetti da escludere dopo ordinamento logico (non rispetta ordinamento TabIndex)
            excludedControl.Add(groupCalendarSettings);
            excludedControl.Add(txtCalendarName);
            excludedControl.Add(chkCalendarEnable);


            List<ModulePagePrintTableSection> sections = new List<ModulePagePrintTableSection>();
            // The walk starts at tabControl, whose children are tab pages. Its own section gets no
            // direct rows and is dropped.
            GetPrintTableSection(tabControl, sections, excludedControl);
            ret.AddSectionRange(sections.ToArray());

            return ret;
        }

        /// <summary>
        /// Emits one section per container. Child sections are added before their parent's, since
        /// the parent is appended only after its children are walked.
        /// </summary>
        private void GetPrintTableSection(Control control, List<ModulePagePrintTableSection> pageData, List<Control> excludedControl)
        {
            ModulePagePrintTableSection section = null;

            // TabPage derives from Panel, hence the extra test. A plain panel takes its parent's
            // text as the title, so panel1 appears under tabPage1's caption.
            if (control is Panel && !(control is TabPage))
            {
                section = new ModulePagePrintTableSection(control.Parent.Text);
            }
            else
            {
                section = new ModulePagePrintTableSection(control.Text);
            }

            section.AddHeader(HercolaLocalization.getInstance().StringManager.GetString("Property"), HorizontalAlignment.Left);
            section.AddHeader(HercolaLocalization.getInstance().StringManager.GetString("Value"), HorizontalAlignment.Left);


            foreach (Control subControl in control.Controls)
            {
                if (!excludedControl.Contains(subControl))
                {
                    if (subControl is GroupBox || subControl is Panel)
                    {
                        // A nested GroupBox or Panel gets its own section instead of adding rows
                        // to this one.
                        GetPrintTableSection(subControl, pageData, excludedControl);
                    }
                    else
                    {
                        List<PrintTableSubItem> tableItems = GetPrintTableSubItem(subControl);
                        // A row is kept only when it has as many cells as there are headers, which
                        // is two. Labels and controls with no matching label return an empty list
                        // and drop out here.
                        if (tableItems != null && tableItems.Count == section.HeaderCount)
                        {
                            section.AddItem(new PrintTableItem(tableItems.ToArray()));
                        }
                    }
                }
            }

            // The section is never null at this point; the count test discards containers that
            // produced no rows.
            if (section != null && section.ItemCount > 0)
            {
                pageData.Add(section);
            }

        }

        /// <summary>
        /// Builds a Property/Value pair for one control, or an empty list when it can't.
        /// </summary>
        private List<PrintTableSubItem> GetPrintTableSubItem(Control subItem)
        {
            //template con 2 colonne Proprietà e Valore
            List<PrintTableSubItem> retVal = new List<PrintTableSubItem>();

            // RadioButton does not derive from CheckBox, so it needs its own branch below.
            if (subItem is CheckBox)
            {
                retVal.Add(new PrintTableSubItem(subItem.Text));
                retVal.Add(PrintTableSubItem.GetBooleanItem(((CheckBox)subItem).Checked));
            }
            else if (subItem is RadioButton )
            {
                retVal.Add(new PrintTableSubItem(subItem.Text));
                retVal.Add(PrintTableSubItem.GetBooleanItem(((RadioButton)subItem).Checked));
            }
            else if (!(subItem is Label))
            {
                //Si assume che la label abbia lo stesso nome del controllo meno "cmb"
                string lblName = "lbl" + subItem.Name.Substring(3, subItem.Name.Length - 3);
                // The label is found by swapping the first three characters of the control's name
                // for "lbl". For example, "cmbCalendarFunction" becomes "lblCalendarFunction". A
                // control with no such sibling yields an empty list, and a name shorter than three
                // characters would throw.
                foreach (Control lblControl in subItem.Parent.Controls)
                {
                    if (lblControl.Name.Equals(lblName))
                    {
                        retVal.Add(new PrintTableSubItem(lblControl.Text));
                        // The value printed is the control's Text, not its bound data.
                        retVal.Add(new PrintTableSubItem(subItem.Text));
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// The leading row-number header plus one header per printable column. This uses the same
        /// filter as BuildPrintRowItem, so the cells line up with the headers.
        /// </summary>
        public override List<PrintTableHeader> BuildPrintRowHeaders(int index)
        {
            List<PrintTableHeader> retVal = new List<PrintTableHeader>();
            retVal.Add(new PrintTableHeader(HercolaLocalization.getInstance().StringManager.GetString("GNR_Number"), HorizontalAlignment.Left));

            foreach (DataGridViewColumn column in this.grids[index].Columns)
            {
                if (IsPrintableColumn(column))
                {
                    retVal.Add(new PrintTableHeader(column));
                }
            }

            return retVal;
        }

        public override List<PrintTableSubItem> BuildPrintRowItem(int index, int rowIndex)
        {
            List<PrintTableSubItem> retVal = new List<PrintTableSubItem>();
            DataGridViewRow row = this.grids[index].Rows[rowIndex];

            // The row number is 1-based: rowIndex 0 prints "1".
            retVal.Add(new PrintTableSubItem((rowIndex + 1).ToString()));
            foreach (DataGridViewColumn column in this.grids[index].Columns )
            {
                if (IsPrintableColumn(column))
                {
                    // Bool columns cast the raw cell value directly, so those cells must hold a
                    // bool.
                    if (column.ValueType == typeof(bool))
                    {
                        retVal.Add(PrintTableSubItem.GetBooleanItem((bool)row.Cells[column.Index].Value));
                    }
                    else
                    {
                        // The other columns print the text the grid displays, so a function cell
                        // prints its localized name rather than the enum value.
                        retVal.Add(new PrintTableSubItem(row.Cells[column.Index].FormattedValue.ToString()));
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Follows SectorVisibility: area columns hidden for the scenario are not printed. For
        /// example, Area2Sector8 drops Area3 and Area4. Area4Sector4 and any unlisted scenario
        /// print every column.
        /// </summary>
        private bool IsPrintableColumn( DataGridViewColumn column )
        {

            ScenarioType sectorPerArea = ((HercolaSetupDataV8)Module.Setup.Setup).SectorPerAreaType;
            switch (sectorPerArea)
            {

                case ScenarioType.Area2Sector8:
                    if (column.Name == "Area3" || column.Name == "Area4")
                        return false;
                    break;

                case ScenarioType.Area1Sector16:
                    if (column.Name == "Area2" || column.Name == "Area3" || column.Name == "Area4")
                        return false;
                    break;

                case ScenarioType.Area4Sector4:
                    break;
            }

            return true;
        }
        #endregion 
            
        #region Permissions

        /// <summary>
        /// The permissions the base page checks before showing or editing this page.
        /// </summary>
        public override Permission PermissionToView { get { return Permission.ViewCalendar; } }
        public override Permission PermissionToEdit { get { return Permission.ModifyCalendar; } }
        #endregion
    }
}
