using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace GalleRex.Browsers.VoiceSynthesis
{
    /// <summary>
    /// Control che permette la gestione delle tracce presenti in un progetto.
    /// </summary>
    partial class TrackViewControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("");
            this.treeView = new System.Windows.Forms.TreeView();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelTotal = new System.Windows.Forms.Label();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.panelMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView.Location = new System.Drawing.Point(3, 74);
            this.treeView.Name = "treeView";
            treeNode1.Name = "root";
            treeNode1.Text = "";
            this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeView.Size = new System.Drawing.Size(402, 235);
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TrackTreeView_AfterSelect);
            this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
            this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            // 
            // panelMenu
            // 
            this.panelMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMenu.Controls.Add(this.buttonSaveAs);
            this.panelMenu.Controls.Add(this.buttonNew);
            this.panelMenu.Controls.Add(this.buttonOpen);
            this.panelMenu.Controls.Add(this.buttonSave);
            this.panelMenu.Location = new System.Drawing.Point(3, 3);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(402, 65);
            this.panelMenu.TabIndex = 2;
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSaveAs.Image = global::GalleRex.Browsers.Properties.Resources.saveAs;
            this.buttonSaveAs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSaveAs.Location = new System.Drawing.Point(242, 34);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size(157, 25);
            this.buttonSaveAs.TabIndex = 7;
            this.buttonSaveAs.Tag = "SYNT_SaveAs";
            this.buttonSaveAs.Text = "Salva progetto con nome";
            this.buttonSaveAs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSaveAs.UseVisualStyleBackColor = true;
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonNew.Image = global::GalleRex.Browsers.Properties.Resources.DocumentHS;
            this.buttonNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonNew.Location = new System.Drawing.Point(3, 3);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(144, 25);
            this.buttonNew.TabIndex = 2;
            this.buttonNew.Tag = "SYNT_NewProject";
            this.buttonNew.Text = "Nuovo progetto";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonOpen.Image = global::GalleRex.Browsers.Properties.Resources.openfolderHS;
            this.buttonOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOpen.Location = new System.Drawing.Point(3, 34);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(144, 25);
            this.buttonOpen.TabIndex = 3;
            this.buttonOpen.Tag = "SYNT_OpenProject";
            this.buttonOpen.Text = "Apri progetto";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSave.Image = global::GalleRex.Browsers.Properties.Resources.saveHS;
            this.buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSave.Location = new System.Drawing.Point(242, 3);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(157, 25);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Tag = "SYNT_SaveProject";
            this.buttonSave.Text = "Salva progetto";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelTotal
            // 
            this.labelTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTotal.AutoSize = true;
            this.labelTotal.BackColor = System.Drawing.Color.White;
            this.labelTotal.Location = new System.Drawing.Point(298, 78);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(83, 13);
            this.labelTotal.TabIndex = 3;
            this.labelTotal.Text = "Registrati 0 / 64";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonExport.Enabled = false;
            this.buttonExport.Image = global::GalleRex.Browsers.Properties.Resources.exporttrack;
            this.buttonExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExport.Location = new System.Drawing.Point(140, 315);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(132, 25);
            this.buttonExport.TabIndex = 6;
            this.buttonExport.Tag = "SYNT_ExportTrack";
            this.buttonExport.Text = "Esporta messaggio";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonAdd.Enabled = false;
            this.buttonAdd.Image = global::GalleRex.Browsers.Properties.Resources.addtrack;
            this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdd.Location = new System.Drawing.Point(6, 315);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(131, 25);
            this.buttonAdd.TabIndex = 5;
            this.buttonAdd.Tag = "SYNT_AddTrack";
            this.buttonAdd.Text = "Importa Messaggio";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonDelete.Enabled = false;
            this.buttonDelete.Image = global::GalleRex.Browsers.Properties.Resources.DeleteRedLittle;
            this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDelete.Location = new System.Drawing.Point(275, 315);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(127, 25);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Tag = "SYNT_DeleteTrack";
            this.buttonDelete.Text = "Elimina messaggio";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
            // 
            // TrackViewControl
            // 
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.treeView);
            this.Name = "TrackViewControl";
            this.Size = new System.Drawing.Size(408, 343);
            this.panelMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Button buttonDelete;
        private Panel panelMenu;
        private Button buttonNew;
        private Button buttonSave;
        private Button buttonOpen;
        private Button buttonAdd;
        private Button buttonExport;
        private Label labelTotal;
        private Button buttonSaveAs;

    }
}
