namespace GalleRex.BrowserOne.DatabaseSync
{
    partial class DbSyncPageServerAddress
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
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componente

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDbSyncIpAddress = new System.Windows.Forms.TextBox();
            this.numDbSyncPort = new System.Windows.Forms.NumericUpDown();
            this.lblDbSyncServerAddress = new System.Windows.Forms.Label();
            this.lblDbSyncPort = new System.Windows.Forms.Label();
            this.labelH = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDbSyncPassword = new System.Windows.Forms.TextBox();
            this.lblDbSyncPassword = new System.Windows.Forms.Label();
            this.txtDbSyncUsername = new System.Windows.Forms.TextBox();
            this.lblDbSyncUsername = new System.Windows.Forms.Label();
            this.btnDbSyncTest = new System.Windows.Forms.Button();
            this.pictureBoxH = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.numDbSyncPort)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxH)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDbSyncIpAddress
            // 
            this.txtDbSyncIpAddress.Location = new System.Drawing.Point(301, 37);
            this.txtDbSyncIpAddress.Name = "txtDbSyncIpAddress";
            this.txtDbSyncIpAddress.Size = new System.Drawing.Size(191, 20);
            this.txtDbSyncIpAddress.TabIndex = 4;
            this.txtDbSyncIpAddress.TextChanged += new System.EventHandler(this.txtDbSyncIpAddress_TextChanged);
            this.txtDbSyncIpAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbSyncTest_Click);
            // 
            // numDbSyncPort
            // 
            this.numDbSyncPort.Location = new System.Drawing.Point(301, 78);
            this.numDbSyncPort.Maximum = new decimal(new int[] {
            65355,
            0,
            0,
            0});
            this.numDbSyncPort.Name = "numDbSyncPort";
            this.numDbSyncPort.Size = new System.Drawing.Size(79, 20);
            this.numDbSyncPort.TabIndex = 5;
            this.numDbSyncPort.Value = new decimal(new int[] {
            5432,
            0,
            0,
            0});
            this.numDbSyncPort.ValueChanged += new System.EventHandler(this.numDbSyncPort_ValueChanged);
            this.numDbSyncPort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbSyncTest_Click);
            // 
            // lblDbSyncServerAddress
            // 
            this.lblDbSyncServerAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncServerAddress.Location = new System.Drawing.Point(27, 37);
            this.lblDbSyncServerAddress.Name = "lblDbSyncServerAddress";
            this.lblDbSyncServerAddress.Size = new System.Drawing.Size(237, 20);
            this.lblDbSyncServerAddress.TabIndex = 6;
            this.lblDbSyncServerAddress.Tag = "lblDbSyncServerAddress";
            this.lblDbSyncServerAddress.Text = "Indirizzo IP o nome del Server";
            this.lblDbSyncServerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDbSyncPort
            // 
            this.lblDbSyncPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncPort.Location = new System.Drawing.Point(27, 78);
            this.lblDbSyncPort.Name = "lblDbSyncPort";
            this.lblDbSyncPort.Size = new System.Drawing.Size(237, 20);
            this.lblDbSyncPort.TabIndex = 7;
            this.lblDbSyncPort.Tag = "lblDbSyncPort";
            this.lblDbSyncPort.Text = "Porta (default 5432)";
            this.lblDbSyncPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelH
            // 
            this.labelH.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelH.Location = new System.Drawing.Point(135, 27);
            this.labelH.Name = "labelH";
            this.labelH.Size = new System.Drawing.Size(436, 75);
            this.labelH.TabIndex = 9;
            this.labelH.Tag = "DB_SYNC_MSG_SERVER_CONFIGURATION";
            this.labelH.Text = "Configurazione Database Server";
            this.labelH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtDbSyncPassword);
            this.groupBox1.Controls.Add(this.lblDbSyncPassword);
            this.groupBox1.Controls.Add(this.txtDbSyncUsername);
            this.groupBox1.Controls.Add(this.lblDbSyncUsername);
            this.groupBox1.Controls.Add(this.txtDbSyncIpAddress);
            this.groupBox1.Controls.Add(this.numDbSyncPort);
            this.groupBox1.Controls.Add(this.lblDbSyncServerAddress);
            this.groupBox1.Controls.Add(this.lblDbSyncPort);
            this.groupBox1.Location = new System.Drawing.Point(54, 132);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(535, 206);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // txtDbSyncPassword
            // 
            this.txtDbSyncPassword.Location = new System.Drawing.Point(301, 160);
            this.txtDbSyncPassword.Name = "txtDbSyncPassword";
            this.txtDbSyncPassword.PasswordChar = '*';
            this.txtDbSyncPassword.Size = new System.Drawing.Size(191, 20);
            this.txtDbSyncPassword.TabIndex = 10;
            this.txtDbSyncPassword.TextChanged += new System.EventHandler(this.txtDbSyncPassword_TextChanged);
            this.txtDbSyncPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbSyncTest_Click);
            // 
            // lblDbSyncPassword
            // 
            this.lblDbSyncPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncPassword.Location = new System.Drawing.Point(27, 160);
            this.lblDbSyncPassword.Name = "lblDbSyncPassword";
            this.lblDbSyncPassword.Size = new System.Drawing.Size(237, 20);
            this.lblDbSyncPassword.TabIndex = 11;
            this.lblDbSyncPassword.Tag = "lblDbSyncPassword";
            this.lblDbSyncPassword.Text = "Password";
            this.lblDbSyncPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDbSyncUsername
            // 
            this.txtDbSyncUsername.Location = new System.Drawing.Point(301, 119);
            this.txtDbSyncUsername.Name = "txtDbSyncUsername";
            this.txtDbSyncUsername.Size = new System.Drawing.Size(191, 20);
            this.txtDbSyncUsername.TabIndex = 8;
            this.txtDbSyncUsername.TextChanged += new System.EventHandler(this.txtDbSyncUsername_TextChanged);
            this.txtDbSyncUsername.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbSyncTest_Click);
            // 
            // lblDbSyncUsername
            // 
            this.lblDbSyncUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncUsername.Location = new System.Drawing.Point(27, 119);
            this.lblDbSyncUsername.Name = "lblDbSyncUsername";
            this.lblDbSyncUsername.Size = new System.Drawing.Size(237, 20);
            this.lblDbSyncUsername.TabIndex = 9;
            this.lblDbSyncUsername.Tag = "lblDbSyncUsername";
            this.lblDbSyncUsername.Text = "Nome utente";
            this.lblDbSyncUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDbSyncTest
            // 
            this.btnDbSyncTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncTest.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncTest.Location = new System.Drawing.Point(230, 381);
            this.btnDbSyncTest.Name = "btnDbSyncTest";
            this.btnDbSyncTest.Size = new System.Drawing.Size(190, 42);
            this.btnDbSyncTest.TabIndex = 16;
            this.btnDbSyncTest.Tag = "btnDbSyncTest";
            this.btnDbSyncTest.Text = "Test di connessione";
            this.btnDbSyncTest.UseVisualStyleBackColor = true;
            this.btnDbSyncTest.Click += new System.EventHandler(this.dbSyncTest_Click);
            // 
            // pictureBoxH
            // 
            this.pictureBoxH.Image = global::GalleRex.BrowserOne.Properties.Resources.database_ko_75;
            this.pictureBoxH.Location = new System.Drawing.Point(46, 27);
            this.pictureBoxH.Name = "pictureBoxH";
            this.pictureBoxH.Size = new System.Drawing.Size(75, 75);
            this.pictureBoxH.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxH.TabIndex = 8;
            this.pictureBoxH.TabStop = false;
            // 
            // DbSyncPageServerAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDbSyncTest);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelH);
            this.Controls.Add(this.pictureBoxH);
            this.Name = "DbSyncPageServerAddress";
            this.Controls.SetChildIndex(this.pictureBoxH, 0);
            this.Controls.SetChildIndex(this.labelH, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnDbSyncTest, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numDbSyncPort)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxH)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox txtDbSyncIpAddress;
        private System.Windows.Forms.NumericUpDown numDbSyncPort;
        private System.Windows.Forms.Label lblDbSyncServerAddress;
        private System.Windows.Forms.Label lblDbSyncPort;
        private System.Windows.Forms.Label labelH;
        private System.Windows.Forms.PictureBox pictureBoxH;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDbSyncTest;
        private System.Windows.Forms.TextBox txtDbSyncPassword;
        private System.Windows.Forms.Label lblDbSyncPassword;
        private System.Windows.Forms.TextBox txtDbSyncUsername;
        private System.Windows.Forms.Label lblDbSyncUsername;
    }
}
