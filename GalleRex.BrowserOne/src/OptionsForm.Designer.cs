namespace GalleRex.BrowserOne
{
    partial class OptionsForm
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TabControl optionsTabControl;
            System.Windows.Forms.TabPage tabPrint;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label1;
            this.easyReadingPrintCheckBox = new System.Windows.Forms.CheckBox();
            this.compareInfoCheckBox = new System.Windows.Forms.CheckBox();
            this.printInfoTextBox = new System.Windows.Forms.TextBox();
            this.printTitleTextBox = new System.Windows.Forms.TextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.defaultButton = new System.Windows.Forms.Button();
            optionsTabControl = new System.Windows.Forms.TabControl();
            tabPrint = new System.Windows.Forms.TabPage();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            optionsTabControl.SuspendLayout();
            tabPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // optionsTabControl
            // 
            optionsTabControl.Controls.Add(tabPrint);
            optionsTabControl.Location = new System.Drawing.Point(6, 8);
            optionsTabControl.Name = "optionsTabControl";
            optionsTabControl.SelectedIndex = 0;
            optionsTabControl.Size = new System.Drawing.Size(370, 267);
            optionsTabControl.TabIndex = 0;
            // 
            // tabPrint
            // 
            tabPrint.Controls.Add(this.easyReadingPrintCheckBox);
            tabPrint.Controls.Add(this.compareInfoCheckBox);
            tabPrint.Controls.Add(this.printInfoTextBox);
            tabPrint.Controls.Add(label2);
            tabPrint.Controls.Add(this.printTitleTextBox);
            tabPrint.Controls.Add(label1);
            tabPrint.Location = new System.Drawing.Point(4, 22);
            tabPrint.Name = "tabPrint";
            tabPrint.Padding = new System.Windows.Forms.Padding(3);
            tabPrint.Size = new System.Drawing.Size(362, 241);
            tabPrint.TabIndex = 0;
            tabPrint.Tag = "OF_PrintTab";
            tabPrint.Text = "Stampa";
            tabPrint.UseVisualStyleBackColor = true;
            // 
            // easyReadingPrintCheckBox
            // 
            this.easyReadingPrintCheckBox.AutoSize = true;
            this.easyReadingPrintCheckBox.Location = new System.Drawing.Point(10, 194);
            this.easyReadingPrintCheckBox.Name = "easyReadingPrintCheckBox";
            this.easyReadingPrintCheckBox.Size = new System.Drawing.Size(101, 17);
            this.easyReadingPrintCheckBox.TabIndex = 5;
            this.easyReadingPrintCheckBox.Tag = "OF_EasyReadingPrintCheckBox";
            this.easyReadingPrintCheckBox.Text = "Lettura facilitata";
            this.easyReadingPrintCheckBox.UseVisualStyleBackColor = true;
            // 
            // compareInfoCheckBox
            // 
            this.compareInfoCheckBox.AutoSize = true;
            this.compareInfoCheckBox.Location = new System.Drawing.Point(10, 171);
            this.compareInfoCheckBox.Name = "compareInfoCheckBox";
            this.compareInfoCheckBox.Size = new System.Drawing.Size(182, 17);
            this.compareInfoCheckBox.TabIndex = 4;
            this.compareInfoCheckBox.Tag = "OF_CompareInfoCheckBox";
            this.compareInfoCheckBox.Text = "Confronta informazioni addizionali";
            this.compareInfoCheckBox.UseVisualStyleBackColor = true;
            // 
            // printInfoTextBox
            // 
            this.printInfoTextBox.Location = new System.Drawing.Point(10, 94);
            this.printInfoTextBox.Multiline = true;
            this.printInfoTextBox.Name = "printInfoTextBox";
            this.printInfoTextBox.Size = new System.Drawing.Size(339, 62);
            this.printInfoTextBox.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(7, 78);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(66, 13);
            label2.TabIndex = 2;
            label2.Tag = "OF_PrintInfo";
            label2.Text = "Informazioni:";
            // 
            // printTitleTextBox
            // 
            this.printTitleTextBox.Location = new System.Drawing.Point(10, 30);
            this.printTitleTextBox.Multiline = true;
            this.printTitleTextBox.Name = "printTitleTextBox";
            this.printTitleTextBox.Size = new System.Drawing.Size(339, 38);
            this.printTitleTextBox.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(7, 14);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(36, 13);
            label1.TabIndex = 0;
            label1.Tag = "OF_PrintTitle";
            label1.Text = "Titolo:";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(294, 281);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(78, 24);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Tag = "GNR_CancelButton";
            this.cancelButton.Text = "Annulla";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(200, 281);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(78, 24);
            this.okButton.TabIndex = 2;
            this.okButton.Tag = "GNR_OkButton";
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(6, 281);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(138, 24);
            this.defaultButton.TabIndex = 1;
            this.defaultButton.Tag = "OF_RestoreDefault";
            this.defaultButton.Text = "Ripristina Default";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 313);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(optionsTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "OF_Caption";
            this.Text = "OptionsForm";
            optionsTabControl.ResumeLayout(false);
            tabPrint.ResumeLayout(false);
            tabPrint.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox compareInfoCheckBox;
        private System.Windows.Forms.TextBox printInfoTextBox;
        private System.Windows.Forms.TextBox printTitleTextBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button defaultButton;
        private System.Windows.Forms.CheckBox easyReadingPrintCheckBox;
    }
}
