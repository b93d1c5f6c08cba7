/*
 * Shows a modal dialog that lists the modules reported by the Updater singleton and lets the user
 * choose which to install at the next update. OnShown repeats the update check until at least one
 * module name is known or the user cancels. It then fills the checklist from those names, compared
 * by string with the caller's list. On OK, the caller's list is edited in place: unchecked entries
 * are removed and newly checked names are inserted in alphabetical order. The "select all" box and
 * the item checks update each other through their event handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.BrowserOne.Updater
{
    public class UpdaterManage : System.Windows.Forms.Form
    {
        #region Designer code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Label lblUpdaterManageInfo;
        private System.Windows.Forms.Button btnCancelCode;
        private System.Windows.Forms.Button btnConfirmCode;
        private System.Windows.Forms.CheckBox chkUpdaterSelectAll;

        protected UpdaterManage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdaterManage));
            this.lblUpdaterManageInfo = new System.Windows.Forms.Label();
            this.btnCancelCode = new System.Windows.Forms.Button();
            this.btnConfirmCode = new System.Windows.Forms.Button();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.chkUpdaterSelectAll = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblUpdaterManageInfo
            // 
            this.lblUpdaterManageInfo.Location = new System.Drawing.Point(12, 9);
            this.lblUpdaterManageInfo.Name = "lblUpdaterManageInfo";
            this.lblUpdaterManageInfo.Size = new System.Drawing.Size(320, 57);
            this.lblUpdaterManageInfo.TabIndex = 3;
            this.lblUpdaterManageInfo.Tag = "lblUpdaterManageInfo";
            this.lblUpdaterManageInfo.Text = "In questa finestra sono visualizzati i componenti non ancora installati. Selezion" +
                "are quelli che si desidera installare al prossimo aggiornamento.";
            // 
            // btnCancelCode
            // 
            this.btnCancelCode.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelCode.Location = new System.Drawing.Point(242, 375);
            this.btnCancelCode.Name = "btnCancelCode";
            this.btnCancelCode.Size = new System.Drawing.Size(90, 25);
            this.btnCancelCode.TabIndex = 32;
            this.btnCancelCode.Tag = "GNR_CancelButton";
            this.btnCancelCode.Text = "Annulla";
            this.btnCancelCode.UseVisualStyleBackColor = true;
            this.btnCancelCode.Click += new System.EventHandler(this.btnCancelCode_Click);
            // 
            // btnConfirmCode
            // 
            this.btnConfirmCode.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnConfirmCode.Location = new System.Drawing.Point(146, 375);
            this.btnConfirmCode.Name = "btnConfirmCode";
            this.btnConfirmCode.Size = new System.Drawing.Size(90, 25);
            this.btnConfirmCode.TabIndex = 31;
            this.btnConfirmCode.Tag = "GNR_OkButton";
            this.btnConfirmCode.Text = "&OK";
            this.btnConfirmCode.UseVisualStyleBackColor = true;
            this.btnConfirmCode.Click += new System.EventHandler(this.btnConfirmCode_Click);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBox1.BackColor = System.Drawing.Color.White;
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(12, 89);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(320, 274);
            this.checkedListBox1.TabIndex = 2;
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            // 
            // chkUpdaterSelectAll
            // 
            this.chkUpdaterSelectAll.Location = new System.Drawing.Point(15, 68);
            this.chkUpdaterSelectAll.Name = "chkUpdaterSelectAll";
            this.chkUpdaterSelectAll.Size = new System.Drawing.Size(170, 20);
            this.chkUpdaterSelectAll.TabIndex = 34;
            this.chkUpdaterSelectAll.Tag = "chkUpdaterSelectAll";
            this.chkUpdaterSelectAll.Text = "Seleziona tutti";
            this.chkUpdaterSelectAll.UseVisualStyleBackColor = true;
            this.chkUpdaterSelectAll.Click += new System.EventHandler(this.chkUpdaterSelectAll_Click);
            // 
            // UpdaterManage
            // 
            this.AcceptButton = this.btnConfirmCode;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancelCode;
            this.ClientSize = new System.Drawing.Size(344, 412);
            this.Controls.Add(this.chkUpdaterSelectAll);
            this.Controls.Add(this.btnCancelCode);
            this.Controls.Add(this.btnConfirmCode);
            this.Controls.Add(this.lblUpdaterManageInfo);
            this.Controls.Add(this.checkedListBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdaterManage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "UPD_ManageTitle";
            this.Text = "Gestione moduli";
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Owned by the caller and changed in place on OK. Entries are matched to checklist strings
        /// through ToString.
        /// </summary>
        private ListWithEvents<UpdaterItem> _modules;

        // Crea la windows form per la selezione dei moduli
        public UpdaterManage(ListWithEvents<UpdaterItem> modules)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _modules = modules;
            checkedListBox1.Tag = this._modules;
            // Runs after InitializeComponent, so every control already exists when its text is
            // set.
            BOLocalization.getInstance().StringManager.SetControlText(this);
        }

        // Aggiunge o rimuove dalla lista dei moduli
        // quelli selezionati/deselezionati. Al termine
        // imposta il risultato della finestra a OK
        private void btnConfirmCode_Click(object sender, System.EventArgs e)
        {
            // Verifica modifiche da effettuare
            foreach (string strItem in this.checkedListBox1.Items)
            {
                // Example: the list holds "A" and "A" is unchecked, so it is removed at its index.
                // The break then stops the scan before the shifted indices are used.
                bool found = false;
                for (int i = 0; i < _modules.Count; i++)
                {
                    if (_modules[i].ToString().Equals(strItem))
                    {
                        found = true;
                        if (checkedListBox1.CheckedItems.Contains(strItem))
                            break;
                        else
                        {
                            _modules.RemoveAt(i);
                            break;
                        }
                    }
                }

                // Il modulo corrente è stato da installare, lo aggiunge alla lista nella
                // positione alfanumerica corrente
                if (!found && this.checkedListBox1.CheckedItems.Contains(strItem))
                {
                    UpdaterItem item = new UpdaterItem(strItem, null);

                    // Inserts before the first entry that sorts after the new name. Example: with
                    // [A, C], adding "B" gives Compare("C","B") > 0 at i=1, so it goes between
                    // them.
                    for (int i = 0; i < _modules.Count; i++)
                    {
                        if (String.Compare(_modules[i].ToString(), strItem) > 0)
                        {
                            _modules.Insert(i, item);
                            break;
                        }
                    }

                    // Contains tells whether the loop inserted the item. If not (empty list, or
                    // every name sorts lower), it is appended.
                    if (!_modules.Contains(item))
                        _modules.Add(item);
                }
            }

            this.DialogResult = DialogResult.OK;
        }

        private void btnCancelCode_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        // Preleva l'elenco dei moduli
        protected override void  OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Lets the form paint before the update check blocks the UI thread.
            Application.DoEvents();

            // Each failed check asks Retry or Cancel. Cancel returns with the checklist still
            // empty.
            while (Updater.GetInstance().Modules.Count < 1)
            {
                GalleRex.Browsers.WaitThread.Start();
                Updater.GetInstance().CheckForUpdate();
                GalleRex.Browsers.WaitThread.Stop();

                // Se non ha aggiornato, chiede se riprovare
                if (Updater.GetInstance().Modules.Count < 1)
                    if (MessageBox.Show(
                        BOLocalization.getInstance().StringManager.GetString("UPD_Error_Checking"),
                        Application.ProductName,
                        MessageBoxButtons.RetryCancel,
                        MessageBoxIcon.Error) == DialogResult.Cancel)
                        return;
            }

            this.checkedListBox1.SuspendLayout();
            // Starts as checked and is cleared as soon as one unchecked item is added.
            chkUpdaterSelectAll.Checked = true;
            // Carica la lista dei moduli disponibili
            foreach (string strModule in Updater.GetInstance().Modules)
            {
                if (strModule == null)
                    continue;

                // Controlla se il modulo è già in elenco; se è alla prima installazione lo seleziona
                bool check = false;
                bool first = false;
                // Three outcomes: a name in the list with a null CurrentVersion is shown checked;
                // a name not in the list is shown unchecked; a name in the list with a version is
                // not shown at all.
                foreach (UpdaterItem update in this._modules)
                {
                    if (update.ToString().Equals(strModule))
                    {
                        check = true;
                        first = update.CurrentVersion == null;
                        break;
                    }
                }

                if (first) // Prima installazione del modulo
                    this.checkedListBox1.Items.Add(strModule, true);
                else if (!check)                
                {
                    this.checkedListBox1.Items.Add(strModule, false);
                    chkUpdaterSelectAll.Checked = false;
                }

                Application.DoEvents();
            }
            this.checkedListBox1.ResumeLayout();

            // Reached when, for example, every available module is already in the list with a
            // version. The user is told, and the dialog is cancelled.
            if (this.checkedListBox1.Items.Count == 0)
            {
                MessageBox.Show(
                    BOLocalization.getInstance().StringManager.GetString("UPD_NoModuleAvailable"),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the change, and any uncheck clears "select all". Checking
            // every item by hand does not set it again.
            if (e.NewValue != CheckState.Checked) chkUpdaterSelectAll.Checked = false;
        }

        private void chkUpdaterSelectAll_Click(object sender, EventArgs e)
        {
            // Click runs after the box has toggled, so every item takes its new state.
            for (int i = 0; i < this.checkedListBox1.Items.Count; i++)            
                    this.checkedListBox1.SetItemChecked(i, this.chkUpdaterSelectAll.Checked);           
        }
    }
}
