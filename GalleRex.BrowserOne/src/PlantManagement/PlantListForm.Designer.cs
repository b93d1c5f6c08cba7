namespace GalleRex.BrowserOne.PlantManagement
{
    partial class PlantListForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlantListForm));
            this.grid = new GalleRex.Forms.DataGridViewModule();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.PmOpenBtn = new System.Windows.Forms.Button();
            this.PmConnect = new System.Windows.Forms.Button();
            this.PmAddBtn = new System.Windows.Forms.Button();
            this.PmModBtn = new System.Windows.Forms.Button();
            this.PmDelBtn = new System.Windows.Forms.Button();
            this.PmToolsBtn = new System.Windows.Forms.Button();
            this.PmPrintBtn = new System.Windows.Forms.Button();
            this.PmFindBtn = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panelGrid.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToOrderColumns = true;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.grid, "grid");
            this.grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grid.EnableRowHeaderNumber = true;
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.SwapRowHeaderNumber = false;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.plantList_CellDoubleClick);
            this.grid.MouseEnter += new System.EventHandler(this.grid_MouseEnter);
            // 
            // panelGrid
            // 
            resources.ApplyResources(this.panelGrid, "panelGrid");
            this.panelGrid.Controls.Add(this.grid);
            this.panelGrid.Name = "panelGrid";
            // 
            // PmOpenBtn
            // 
            this.PmOpenBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.PmOpenBtn, "PmOpenBtn");
            this.PmOpenBtn.Image = global::GalleRex.BrowserOne.Properties.Resources.data_management_64;
            this.PmOpenBtn.Name = "PmOpenBtn";
            this.PmOpenBtn.TabStop = false;
            this.PmOpenBtn.Tag = "PM_OPEN";
            this.PmOpenBtn.UseVisualStyleBackColor = false;
            this.PmOpenBtn.Click += new System.EventHandler(this.PmOpenBtn_Click);
            // 
            // PmConnect
            // 
            this.PmConnect.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.PmConnect, "PmConnect");
            this.PmConnect.Image = global::GalleRex.BrowserOne.Properties.Resources.phone_64;
            this.PmConnect.Name = "PmConnect";
            this.PmConnect.TabStop = false;
            this.PmConnect.Tag = "PM_CONNECT";
            this.PmConnect.UseVisualStyleBackColor = false;
            this.PmConnect.Click += new System.EventHandler(this.PmConnect_Click);
            // 
            // PmAddBtn
            // 
            this.PmAddBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.PmAddBtn, "PmAddBtn");
            this.PmAddBtn.Image = global::GalleRex.BrowserOne.Properties.Resources.Add_64;
            this.PmAddBtn.Name = "PmAddBtn";
            this.PmAddBtn.TabStop = false;
            this.PmAddBtn.Tag = "PM_ADD";
            this.PmAddBtn.UseVisualStyleBackColor = false;
            this.PmAddBtn.Click += new System.EventHandler(this.PmAddBtn_Click);
            // 
            // PmModBtn
            // 
            this.PmModBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.PmModBtn, "PmModBtn");
            this.PmModBtn.Image = global::GalleRex.BrowserOne.Properties.Resources.edit_64;
            this.PmModBtn.Name = "PmModBtn";
            this.PmModBtn.TabStop = false;
            this.PmModBtn.Tag = "PM_MOD";
            this.PmModBtn.UseVisualStyleBackColor = false;
            this.PmModBtn.Click += new System.EventHandler(this.PmModBtn_Click);
            // 
            // PmDelBtn
            // 
            this.PmDelBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.PmDelBtn, "PmDelBtn");
            this.PmDelBtn.Image = global::GalleRex.BrowserOne.Properties.Resources.delete_thin_64;
            this.PmDelBtn.Name = "PmDelBtn";
            this.PmDelBtn.TabStop = false;
            this.PmDelBtn.Tag = "PM_DEL";
            this.PmDelBtn.UseVisualStyleBackColor = false;
            this.PmDelBtn.Click += new System.EventHandler(this.PmDelBtn_Click);
            // 
            // PmToolsBtn
            // 
            this.PmToolsBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.PmToolsBtn, "PmToolsBtn");
            this.PmToolsBtn.Image = global::GalleRex.BrowserOne.Properties.Resources.gears_64;
            this.PmToolsBtn.Name = "PmToolsBtn";
            this.PmToolsBtn.TabStop = false;
            this.PmToolsBtn.Tag = "MN_ToolsMenu";
            this.PmToolsBtn.UseVisualStyleBackColor = false;
            this.PmToolsBtn.Click += new System.EventHandler(this.PmToolsBtn_Click);
            // 
            // PmPrintBtn
            // 
            this.PmPrintBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.PmPrintBtn, "PmPrintBtn");
            this.PmPrintBtn.Image = global::GalleRex.BrowserOne.Properties.Resources.printer_64;
            this.PmPrintBtn.Name = "PmPrintBtn";
            this.PmPrintBtn.TabStop = false;
            this.PmPrintBtn.Tag = "OF_PrintTab";
            this.PmPrintBtn.UseVisualStyleBackColor = false;
            this.PmPrintBtn.Click += new System.EventHandler(this.PmPrintBtn_Click);
            // 
            // PmFindBtn
            // 
            this.PmFindBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.PmFindBtn, "PmFindBtn");
            this.PmFindBtn.Image = global::GalleRex.BrowserOne.Properties.Resources.search_find_64;
            this.PmFindBtn.Name = "PmFindBtn";
            this.PmFindBtn.TabStop = false;
            this.PmFindBtn.Tag = "PM_FIND";
            this.PmFindBtn.UseVisualStyleBackColor = false;
            this.PmFindBtn.Click += new System.EventHandler(this.PmFindBtn_Click);
            // 
            // panelButtons
            // 
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Controls.Add(this.PmConnect);
            this.panelButtons.Controls.Add(this.PmToolsBtn);
            this.panelButtons.Controls.Add(this.PmOpenBtn);
            this.panelButtons.Controls.Add(this.PmPrintBtn);
            this.panelButtons.Controls.Add(this.PmAddBtn);
            this.panelButtons.Controls.Add(this.PmFindBtn);
            this.panelButtons.Controls.Add(this.PmModBtn);
            this.panelButtons.Controls.Add(this.PmDelBtn);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.SizeChanged += new System.EventHandler(this.panelButtons_SizeChanged);
            // 
            // PlantListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelGrid);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "PlantListForm";
            this.ShowInTaskbar = false;
            this.Tag = "PlantMngForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PlantListForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panelGrid.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GalleRex.Forms.DataGridViewModule grid;
        private System.Windows.Forms.Panel panelGrid;
        private System.Windows.Forms.Button PmOpenBtn;
        private System.Windows.Forms.Button PmConnect;
        private System.Windows.Forms.Button PmAddBtn;
        private System.Windows.Forms.Button PmModBtn;
        private System.Windows.Forms.Button PmDelBtn;
        private System.Windows.Forms.Button PmToolsBtn;
        private System.Windows.Forms.Button PmPrintBtn;
        private System.Windows.Forms.Button PmFindBtn;
        private System.Windows.Forms.Panel panelButtons;
    }
}
