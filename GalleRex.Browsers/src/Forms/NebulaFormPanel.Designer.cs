namespace GalleRex.Browsers.Forms
{
    partial class NebulaFormPanel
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NebulaFormPanel));
            lblOffline = new SmoothLabel(components);
            ledPolling = new LedLabelControl();
            this.nebulaPage1 = new GalleRex.Browsers.Modules.Pages.NebulaPage();
            this.SuspendLayout();
            // 
            // lblOffline
            // 
            this.lblOffline.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblOffline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffline.ForeColor = System.Drawing.Color.Red;
            this.lblOffline.Location = new System.Drawing.Point(722, 21);
            this.lblOffline.Name = "lblOffline";
            this.lblOffline.Size = new System.Drawing.Size(197, 23);
            this.lblOffline.TabIndex = 58;
            this.lblOffline.Tag = "lblOffline";
            this.lblOffline.Text = "Nessuna connessione";
            this.lblOffline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOffline.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.lblOffline.Visible = false;
            // 
            // ledPolling
            // 
            this.ledPolling.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPolling.Location = new System.Drawing.Point(26, 21);
            this.ledPolling.Name = "ledPolling";
            this.ledPolling.Size = new System.Drawing.Size(258, 16);
            this.ledPolling.TabIndex = 3;
            this.ledPolling.Tag = "ledPlotPolling";
            this.ledPolling.Text = "Interrogazione dispositivo in corso...";
            // 
            // nebulaPage1
            // 
            this.nebulaPage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nebulaPage1.HighlightColor = System.Drawing.Color.Orange;
            this.nebulaPage1.Image = null;
            this.nebulaPage1.Location = new System.Drawing.Point(6, 43);
            this.nebulaPage1.Name = "nebulaPage1";
            this.nebulaPage1.OfflineMode = false;
            this.nebulaPage1.Setup = null;
            this.nebulaPage1.Size = new System.Drawing.Size(932, 525);
            this.nebulaPage1.Status = null;
            this.nebulaPage1.TabIndex = 0;
            this.nebulaPage1.UserCanEdit = true;
            this.nebulaPage1.UserCanView = true;
            // 
            // NebulaFormPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 572);
            this.Controls.Add(this.lblOffline);
            this.Controls.Add(this.ledPolling);
            this.Controls.Add(this.nebulaPage1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NebulaFormPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NebulaFormPanel";
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        private bool _readSetupRequest = true;

        private LedLabelControl ledPolling;
        private Modules.Pages.NebulaPage nebulaPage1;
        private SmoothLabel lblOffline;
    }
}
