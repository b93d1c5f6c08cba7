using System;
using System.Collections.Generic;
using GalleRex.History;
using GalleRex.Utilities;

namespace GalleRex.Browsers.Modules.Pages
{
    partial class HistoryModulePage
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            DetachSessionEvents();
            BSLocalization.getInstance().StringManager.LanguadeIDChanged -= new EventHandler(StringManager_LanguadeIDChanged);
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label toLabel;
            System.Windows.Forms.Label fromLabel;
            System.Windows.Forms.Button deselectAllButton;
            System.Windows.Forms.Button selectAllButton;
            System.Windows.Forms.GroupBox operationsGroupBox;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryModulePage));
            System.Windows.Forms.Button openButton;
            this.saveButton = new GalleRex.Browsers.Forms.SplitButton();
            this.saveContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fileHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.archiveButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.readButton = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabFileAndArchive = new System.Windows.Forms.TabPage();
            this.groupOption = new System.Windows.Forms.GroupBox();
            this.orderCheckBox = new System.Windows.Forms.CheckBox();
            this.archiveGroupBox = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.loadArchiveButton = new System.Windows.Forms.Button();
            this.deleteArchiveButton = new System.Windows.Forms.Button();
            this.tabFilter = new System.Windows.Forms.TabPage();
            this.filterGroupBox = new System.Windows.Forms.GroupBox();
            this.hideCheckBox = new System.Windows.Forms.CheckBox();
            this.highlightCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.toPicker = new System.Windows.Forms.DateTimePicker();
            this.fromPicker = new System.Windows.Forms.DateTimePicker();
            this.highlightCheckBox = new System.Windows.Forms.CheckBox();
            toLabel = new System.Windows.Forms.Label();
            fromLabel = new System.Windows.Forms.Label();
            deselectAllButton = new System.Windows.Forms.Button();
            selectAllButton = new System.Windows.Forms.Button();
            operationsGroupBox = new System.Windows.Forms.GroupBox();
            openButton = new System.Windows.Forms.Button();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            operationsGroupBox.SuspendLayout();
            this.saveContextMenu.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabFileAndArchive.SuspendLayout();
            this.groupOption.SuspendLayout();
            this.archiveGroupBox.SuspendLayout();
            this.tabFilter.SuspendLayout();
            this.filterGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tabControl);
            // 
            // splitContainer
            // 
            this.splitContainer.Size = new System.Drawing.Size(829, 586);
            this.splitContainer.SplitterDistance = 265;
            // 
            // toLabel
            // 
            toLabel.AutoSize = true;
            toLabel.Location = new System.Drawing.Point(444, 82);
            toLabel.Name = "toLabel";
            toLabel.Size = new System.Drawing.Size(42, 13);
            toLabel.TabIndex = 5;
            toLabel.Tag = "HP_ToLabel";
            toLabel.Text = "toLabel";
            // 
            // fromLabel
            // 
            fromLabel.AutoSize = true;
            fromLabel.Location = new System.Drawing.Point(444, 26);
            fromLabel.Name = "fromLabel";
            fromLabel.Size = new System.Drawing.Size(53, 13);
            fromLabel.TabIndex = 3;
            fromLabel.Tag = "HP_FromLabel";
            fromLabel.Text = "fromLabel";
            // 
            // deselectAllButton
            // 
            deselectAllButton.Location = new System.Drawing.Point(266, 60);
            deselectAllButton.Name = "deselectAllButton";
            deselectAllButton.Size = new System.Drawing.Size(108, 28);
            deselectAllButton.TabIndex = 2;
            deselectAllButton.Tag = "HP_DeselectAllButton";
            deselectAllButton.Text = "deselectAllButton";
            deselectAllButton.UseVisualStyleBackColor = true;
            deselectAllButton.Click += new System.EventHandler(this.OnDeselectAllButton_Click);
            // 
            // selectAllButton
            // 
            selectAllButton.Location = new System.Drawing.Point(266, 26);
            selectAllButton.Name = "selectAllButton";
            selectAllButton.Size = new System.Drawing.Size(108, 28);
            selectAllButton.TabIndex = 1;
            selectAllButton.Tag = "HP_SelectAllButton";
            selectAllButton.Text = "selectAllButton";
            selectAllButton.UseVisualStyleBackColor = true;
            selectAllButton.Click += new System.EventHandler(this.OnSelectAllButton_Click);
            // 
            // operationsGroupBox
            // 
            operationsGroupBox.Controls.Add(this.saveButton);
            operationsGroupBox.Controls.Add(this.archiveButton);
            operationsGroupBox.Controls.Add(this.printButton);
            operationsGroupBox.Controls.Add(openButton);
            operationsGroupBox.Controls.Add(this.readButton);
            operationsGroupBox.Location = new System.Drawing.Point(3, 3);
            operationsGroupBox.Name = "operationsGroupBox";
            operationsGroupBox.Size = new System.Drawing.Size(160, 204);
            operationsGroupBox.TabIndex = 2;
            operationsGroupBox.TabStop = false;
            operationsGroupBox.Tag = "HP_OperationsGroupBox";
            operationsGroupBox.Text = "operationsGroupBox";
            // 
            // saveButton
            // 
            this.saveButton.ClickedImage = "Clicked";
            this.saveButton.ContextMenuStrip = this.saveContextMenu;
            this.saveButton.DisabledImage = "Disabled";
            this.saveButton.Enabled = false;
            this.saveButton.FocusedImage = "Focused";
            this.saveButton.HoverImage = "Hover";
            this.saveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveButton.ImageKey = "Normal";
            this.saveButton.Location = new System.Drawing.Point(10, 96);
            this.saveButton.Name = "saveButton";
            this.saveButton.NormalImage = "Normal";
            this.saveButton.Size = new System.Drawing.Size(141, 28);
            this.saveButton.TabIndex = 4;
            this.saveButton.Tag = "HP_SaveButton";
            this.saveButton.Text = "saveButton";
            this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.ButtonClick += new System.EventHandler(this.OnSaveButton_Click);
            // 
            // saveContextMenu
            // 
            this.saveContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileHistoryToolStripMenuItem,
            this.fileTextToolStripMenuItem,
            this.fileCsvToolStripMenuItem,
            this.fileExcelToolStripMenuItem});
            this.saveContextMenu.Name = "saveContextMenu";
            this.saveContextMenu.Size = new System.Drawing.Size(145, 92);
            this.saveContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.saveContextMenu_Opening);
            // 
            // fileHistoryToolStripMenuItem
            // 
            this.fileHistoryToolStripMenuItem.Name = "fileHistoryToolStripMenuItem";
            this.fileHistoryToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.fileHistoryToolStripMenuItem.Tag = "HP_SaveHistoryFile";
            this.fileHistoryToolStripMenuItem.Text = "File di storico";
            this.fileHistoryToolStripMenuItem.Click += new System.EventHandler(this.OnSaveButton_Click);
            // 
            // fileTextToolStripMenuItem
            // 
            this.fileTextToolStripMenuItem.Name = "fileTextToolStripMenuItem";
            this.fileTextToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.fileTextToolStripMenuItem.Tag = "HP_SaveTextFile";
            this.fileTextToolStripMenuItem.Text = "File di testo";
            this.fileTextToolStripMenuItem.Click += new System.EventHandler(this.fileTextToolStripMenuItem_Click);
            // 
            // fileCsvToolStripMenuItem
            // 
            this.fileCsvToolStripMenuItem.Name = "fileCsvToolStripMenuItem";
            this.fileCsvToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.fileCsvToolStripMenuItem.Tag = "HP_SaveCSVFile";
            this.fileCsvToolStripMenuItem.Text = "File CSV";
            this.fileCsvToolStripMenuItem.Click += new System.EventHandler(this.fileCsvToolStripMenuItem_Click);
            // 
            // fileExcelToolStripMenuItem
            // 
            this.fileExcelToolStripMenuItem.Name = "fileExcelToolStripMenuItem";
            this.fileExcelToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.fileExcelToolStripMenuItem.Tag = "HP_SaveExcelFile";
            this.fileExcelToolStripMenuItem.Text = "File Excel";
            this.fileExcelToolStripMenuItem.Click += new System.EventHandler(this.fileExcelToolStripMenuItem_Click);
            // 
            // archiveButton
            // 
            this.archiveButton.Enabled = false;
            this.archiveButton.Image = ((System.Drawing.Image)(resources.GetObject("archiveButton.Image")));
            this.archiveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.archiveButton.Location = new System.Drawing.Point(10, 130);
            this.archiveButton.Name = "archiveButton";
            this.archiveButton.Size = new System.Drawing.Size(141, 28);
            this.archiveButton.TabIndex = 4;
            this.archiveButton.Tag = "HP_ArchiveButton";
            this.archiveButton.Text = "archiveButton";
            this.archiveButton.UseVisualStyleBackColor = true;
            this.archiveButton.Click += new System.EventHandler(this.OnArchiveButton_Click);
            // 
            // printButton
            // 
            this.printButton.Enabled = false;
            this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("printButton.Image")));
            this.printButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.printButton.Location = new System.Drawing.Point(10, 164);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(141, 28);
            this.printButton.TabIndex = 3;
            this.printButton.Tag = "HP_PrintButton";
            this.printButton.Text = "printButton";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Visible = false;
            this.printButton.Click += new System.EventHandler(this.OnPrintButton_Click);
            // 
            // openButton
            // 
            openButton.Image = ((System.Drawing.Image)(resources.GetObject("openButton.Image")));
            openButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            openButton.Location = new System.Drawing.Point(10, 60);
            openButton.Name = "openButton";
            openButton.Size = new System.Drawing.Size(141, 28);
            openButton.TabIndex = 1;
            openButton.Tag = "HP_OpenButton";
            openButton.Text = "openButton";
            openButton.UseVisualStyleBackColor = true;
            openButton.Click += new System.EventHandler(this.OnOpenButton_Click);
            // 
            // readButton
            // 
            this.readButton.Enabled = false;
            this.readButton.Image = ((System.Drawing.Image)(resources.GetObject("readButton.Image")));
            this.readButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.readButton.Location = new System.Drawing.Point(10, 24);
            this.readButton.Name = "readButton";
            this.readButton.Size = new System.Drawing.Size(141, 28);
            this.readButton.TabIndex = 0;
            this.readButton.Tag = "HP_ReadButton";
            this.readButton.Text = "readButton";
            this.readButton.UseVisualStyleBackColor = true;
            this.readButton.Click += new System.EventHandler(this.OnReadButton_Click);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabFileAndArchive);
            this.tabControl.Controls.Add(this.tabFilter);
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(826, 314);
            this.tabControl.TabIndex = 0;
            // 
            // tabFileAndArchive
            // 
            this.tabFileAndArchive.AutoScroll = true;
            this.tabFileAndArchive.Controls.Add(this.groupOption);
            this.tabFileAndArchive.Controls.Add(this.archiveGroupBox);
            this.tabFileAndArchive.Controls.Add(operationsGroupBox);
            this.tabFileAndArchive.Location = new System.Drawing.Point(4, 22);
            this.tabFileAndArchive.Name = "tabFileAndArchive";
            this.tabFileAndArchive.Padding = new System.Windows.Forms.Padding(3);
            this.tabFileAndArchive.Size = new System.Drawing.Size(818, 288);
            this.tabFileAndArchive.TabIndex = 0;
            this.tabFileAndArchive.Tag = "HP_TabFile";
            this.tabFileAndArchive.Text = "File e Archivio";
            this.tabFileAndArchive.UseVisualStyleBackColor = true;
            // 
            // groupOption
            // 
            this.groupOption.Controls.Add(this.orderCheckBox);
            this.groupOption.Location = new System.Drawing.Point(445, 3);
            this.groupOption.Name = "groupOption";
            this.groupOption.Size = new System.Drawing.Size(344, 73);
            this.groupOption.TabIndex = 9;
            this.groupOption.TabStop = false;
            this.groupOption.Text = "groupOption";
            // 
            // orderCheckBox
            // 
            this.orderCheckBox.Location = new System.Drawing.Point(23, 32);
            this.orderCheckBox.Name = "orderCheckBox";
            this.orderCheckBox.Size = new System.Drawing.Size(303, 17);
            this.orderCheckBox.TabIndex = 8;
            this.orderCheckBox.Tag = "";
            this.orderCheckBox.Text = "orderCheckBox";
            this.orderCheckBox.UseVisualStyleBackColor = true;
            this.orderCheckBox.CheckedChanged += new System.EventHandler(this.orderCheckBox_CheckedChanged);
            // 
            // archiveGroupBox
            // 
            this.archiveGroupBox.Controls.Add(this.listView1);
            this.archiveGroupBox.Controls.Add(this.loadArchiveButton);
            this.archiveGroupBox.Controls.Add(this.deleteArchiveButton);
            this.archiveGroupBox.Enabled = false;
            this.archiveGroupBox.Location = new System.Drawing.Point(169, 3);
            this.archiveGroupBox.Name = "archiveGroupBox";
            this.archiveGroupBox.Size = new System.Drawing.Size(270, 204);
            this.archiveGroupBox.TabIndex = 3;
            this.archiveGroupBox.TabStop = false;
            this.archiveGroupBox.Tag = "HP_ArchiveGroupBox";
            this.archiveGroupBox.Text = "archiveGroupBox";
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(11, 24);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(250, 136);
            this.listView1.TabIndex = 6;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // loadArchiveButton
            // 
            this.loadArchiveButton.Enabled = false;
            this.loadArchiveButton.Location = new System.Drawing.Point(11, 166);
            this.loadArchiveButton.Name = "loadArchiveButton";
            this.loadArchiveButton.Size = new System.Drawing.Size(108, 28);
            this.loadArchiveButton.TabIndex = 5;
            this.loadArchiveButton.Tag = "HP_LoadArchiveButton";
            this.loadArchiveButton.Text = "&Carica";
            this.loadArchiveButton.UseVisualStyleBackColor = true;
            this.loadArchiveButton.Click += new System.EventHandler(this.loadArchiveButton_Click);
            // 
            // deleteArchiveButton
            // 
            this.deleteArchiveButton.Enabled = false;
            this.deleteArchiveButton.Location = new System.Drawing.Point(153, 166);
            this.deleteArchiveButton.Name = "deleteArchiveButton";
            this.deleteArchiveButton.Size = new System.Drawing.Size(108, 28);
            this.deleteArchiveButton.TabIndex = 4;
            this.deleteArchiveButton.Tag = "HP_DeleteArchiveButton";
            this.deleteArchiveButton.Text = "&Elimina";
            this.deleteArchiveButton.UseVisualStyleBackColor = true;
            this.deleteArchiveButton.Click += new System.EventHandler(this.deleteArchiveButton_Click);
            // 
            // tabFilter
            // 
            this.tabFilter.AutoScroll = true;
            this.tabFilter.Controls.Add(this.filterGroupBox);
            this.tabFilter.Location = new System.Drawing.Point(4, 22);
            this.tabFilter.Name = "tabFilter";
            this.tabFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tabFilter.Size = new System.Drawing.Size(818, 288);
            this.tabFilter.TabIndex = 1;
            this.tabFilter.Tag = "HP_TabFilter";
            this.tabFilter.Text = "Filtro Eventi";
            this.tabFilter.UseVisualStyleBackColor = true;
            // 
            // filterGroupBox
            // 
            this.filterGroupBox.Controls.Add(this.hideCheckBox);
            this.filterGroupBox.Controls.Add(toLabel);
            this.filterGroupBox.Controls.Add(this.highlightCheckedListBox);
            this.filterGroupBox.Controls.Add(fromLabel);
            this.filterGroupBox.Controls.Add(this.toPicker);
            this.filterGroupBox.Controls.Add(this.fromPicker);
            this.filterGroupBox.Controls.Add(this.highlightCheckBox);
            this.filterGroupBox.Controls.Add(deselectAllButton);
            this.filterGroupBox.Controls.Add(selectAllButton);
            this.filterGroupBox.Location = new System.Drawing.Point(3, 3);
            this.filterGroupBox.Name = "filterGroupBox";
            this.filterGroupBox.Size = new System.Drawing.Size(615, 281);
            this.filterGroupBox.TabIndex = 2;
            this.filterGroupBox.TabStop = false;
            this.filterGroupBox.Tag = "HP_FilterGroupBox";
            this.filterGroupBox.Text = "filterGroupBox";
            // 
            // hideCheckBox
            // 
            this.hideCheckBox.AutoSize = true;
            this.hideCheckBox.Location = new System.Drawing.Point(268, 131);
            this.hideCheckBox.Name = "hideCheckBox";
            this.hideCheckBox.Size = new System.Drawing.Size(95, 17);
            this.hideCheckBox.TabIndex = 8;
            this.hideCheckBox.Tag = "HP_HideCheckBox";
            this.hideCheckBox.Text = "hideCheckBox";
            this.hideCheckBox.UseVisualStyleBackColor = true;
            this.hideCheckBox.CheckedChanged += new System.EventHandler(this.OnHideCheckBox_CheckedChanged);
            // 
            // highlightCheckedListBox
            // 
            this.highlightCheckedListBox.CheckOnClick = true;
            this.highlightCheckedListBox.Location = new System.Drawing.Point(18, 26);
            this.highlightCheckedListBox.Name = "highlightCheckedListBox";
            this.highlightCheckedListBox.Size = new System.Drawing.Size(231, 244);
            this.highlightCheckedListBox.Sorted = true;
            this.highlightCheckedListBox.TabIndex = 0;
            // 
            // toPicker
            // 
            this.toPicker.Checked = false;
            this.toPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.toPicker.Location = new System.Drawing.Point(445, 98);
            this.toPicker.Name = "toPicker";
            this.toPicker.ShowCheckBox = true;
            this.toPicker.Size = new System.Drawing.Size(107, 20);
            this.toPicker.TabIndex = 6;
            this.toPicker.ValueChanged += new System.EventHandler(this.OnToPicker_ValueChanged);
            this.toPicker.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPicker_MouseOrKeyUp);
            this.toPicker.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnPicker_MouseOrKeyUp);
            // 
            // fromPicker
            // 
            this.fromPicker.Checked = false;
            this.fromPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.fromPicker.Location = new System.Drawing.Point(445, 42);
            this.fromPicker.Name = "fromPicker";
            this.fromPicker.ShowCheckBox = true;
            this.fromPicker.Size = new System.Drawing.Size(107, 20);
            this.fromPicker.TabIndex = 4;
            this.fromPicker.ValueChanged += new System.EventHandler(this.OnFromPicker_ValueChanged);
            this.fromPicker.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPicker_MouseOrKeyUp);
            this.fromPicker.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnPicker_MouseOrKeyUp);
            // 
            // highlightCheckBox
            // 
            this.highlightCheckBox.AutoSize = true;
            this.highlightCheckBox.Location = new System.Drawing.Point(268, 104);
            this.highlightCheckBox.Name = "highlightCheckBox";
            this.highlightCheckBox.Size = new System.Drawing.Size(116, 17);
            this.highlightCheckBox.TabIndex = 7;
            this.highlightCheckBox.Tag = "HP_HighlightCheckBox";
            this.highlightCheckBox.Text = "highlightCHeckBox";
            this.highlightCheckBox.UseVisualStyleBackColor = true;
            this.highlightCheckBox.CheckedChanged += new System.EventHandler(this.OnHighlightCheckBox_CheckedChanged);
            // 
            // HistoryModulePage
            // 
            this.Name = "HistoryModulePage";
            this.Size = new System.Drawing.Size(829, 586);
            this.Controls.SetChildIndex(this.splitContainer, 0);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            operationsGroupBox.ResumeLayout(false);
            this.saveContextMenu.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabFileAndArchive.ResumeLayout(false);
            this.groupOption.ResumeLayout(false);
            this.archiveGroupBox.ResumeLayout(false);
            this.tabFilter.ResumeLayout(false);
            this.filterGroupBox.ResumeLayout(false);
            this.filterGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public const string HISTORY_PAGE_KEY = "HP_Title";
        protected System.Windows.Forms.TabPage tabFileAndArchive;
        protected System.Windows.Forms.TabPage tabFilter;
        protected System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.GroupBox filterGroupBox;
        private System.Windows.Forms.CheckBox hideCheckBox;
        private System.Windows.Forms.CheckedListBox highlightCheckedListBox;
        private System.Windows.Forms.DateTimePicker toPicker;
        private System.Windows.Forms.DateTimePicker fromPicker;
        private System.Windows.Forms.CheckBox highlightCheckBox;
        private System.Windows.Forms.GroupBox archiveGroupBox;
        private System.Windows.Forms.Button loadArchiveButton;
        private System.Windows.Forms.Button deleteArchiveButton;
        private System.Windows.Forms.Button archiveButton;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button readButton;
        private System.Windows.Forms.ListView listView1;

        private HistoryFilteredList _list = new HistoryFilteredList();

        protected abstract List<HistoryEvent> CreateHistory(GalleRex.Browsers.Devices.DeviceHistory history);
        protected System.Windows.Forms.ContextMenuStrip saveContextMenu;
        private System.Windows.Forms.ToolStripMenuItem fileHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileCsvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileExcelToolStripMenuItem;
        private GalleRex.Browsers.Forms.SplitButton saveButton;
        private VersionData _extendedVersion = new VersionData(0, 0, 0, 0);
        private System.Windows.Forms.CheckBox orderCheckBox;
        private System.Windows.Forms.GroupBox groupOption;
    }
}
