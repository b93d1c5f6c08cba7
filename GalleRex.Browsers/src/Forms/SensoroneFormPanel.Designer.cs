using System;
using System.Windows.Forms;
using GalleRex.Forms;
using GalleRex.Localization;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Browsers.Devices;
using System.Drawing;
using MultiDRX;
using MultiDRX.Devices485.Devices;
using MultiDRX.Devices485;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Forms
{
    partial class SensoroneFormPanel
    {
        private System.ComponentModel.IContainer components;
        private GalleRex.Browsers.Modules.Pages.SensoronePage sensoronePage;
        private LedLabelControl ledPlotPolling;
        private System.Windows.Forms.GroupBox groupPlotPoller;
        private LedLabelControl ledPlotMwDisabled;
        private System.Windows.Forms.Button btnPlotMwDisabled;
        private SplitButton plotSaveButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem plotContextMenuOnlyWaveForm;
        private System.Windows.Forms.ToolStripMenuItem plotContextMenuAll;
        private SampleRecorderCtrl sampleRecorderCtrl;
        private System.Windows.Forms.Button buttonSampleRecorder;
        private SmoothLabel lblOffline;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SensoroneFormPanel));
            this.sensoronePage = new GalleRex.Browsers.Modules.Pages.SensoronePage();
            this.ledPlotPolling = new LedLabelControl();
            this.groupPlotPoller = new System.Windows.Forms.GroupBox();
            this.btnPlotMwDisabled = new System.Windows.Forms.Button();
            this.ledPlotMwDisabled = new LedLabelControl();
            this.plotSaveButton = new SplitButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.plotContextMenuAll = new System.Windows.Forms.ToolStripMenuItem();
            this.plotContextMenuOnlyWaveForm = new System.Windows.Forms.ToolStripMenuItem();
            this.sampleRecorderCtrl = new SampleRecorderCtrl(this.sensoronePage.PlotSurfaceLength);
            this.buttonSampleRecorder = new System.Windows.Forms.Button();
            this.lblOffline = new SmoothLabel(this.components);
            this.groupPlotPoller.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // sensoronePage
            // 
            this.sensoronePage.HighlightColor = System.Drawing.Color.Orange;
            this.sensoronePage.Image = null;
            this.sensoronePage.Location = new System.Drawing.Point(0, 68);
            this.sensoronePage.Name = "sensoronePage";
            this.sensoronePage.Status = SampleRecorderStatus.Live;
            this.sensoronePage.PlayingSampleCounter = 0;
            this.sensoronePage.Size = new System.Drawing.Size(860, 668);
            this.sensoronePage.TabIndex = 0;
            this.sensoronePage.TotalRecordedSample = 0;
            this.sensoronePage.UserCanEdit = true;
            this.sensoronePage.UserCanView = true;
            // 
            // ledPlotPolling
            // 
            this.ledPlotPolling.Color = LedColor.OFF;
            this.ledPlotPolling.Location = new System.Drawing.Point(18, 26);
            this.ledPlotPolling.Name = "ledPlotPolling";
            this.ledPlotPolling.Size = new System.Drawing.Size(258, 16);
            this.ledPlotPolling.TabIndex = 1;
            this.ledPlotPolling.Tag = "ledPlotPolling";
            this.ledPlotPolling.Text = "Interrogazione dispositivo in corso...";
            // 
            // groupPlotPoller
            // 
            this.groupPlotPoller.Controls.Add(this.btnPlotMwDisabled);
            this.groupPlotPoller.Controls.Add(this.ledPlotMwDisabled);
            this.groupPlotPoller.Controls.Add(this.ledPlotPolling);
            this.groupPlotPoller.Location = new System.Drawing.Point(18, 7);
            this.groupPlotPoller.Name = "groupPlotPoller";
            this.groupPlotPoller.Size = new System.Drawing.Size(575, 60);
            this.groupPlotPoller.TabIndex = 2;
            this.groupPlotPoller.TabStop = false;
            this.groupPlotPoller.Tag = "groupPlotPoller";
            this.groupPlotPoller.Text = "groupPlotPoller";
            // 
            // btnPlotMwDisabled
            // 
            this.btnPlotMwDisabled.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotMwDisabled.Image")));
            this.btnPlotMwDisabled.Location = new System.Drawing.Point(318, 24);
            this.btnPlotMwDisabled.Name = "btnPlotMwDisabled";
            this.btnPlotMwDisabled.Size = new System.Drawing.Size(22, 22);
            this.btnPlotMwDisabled.TabIndex = 41;
            this.btnPlotMwDisabled.UseVisualStyleBackColor = true;
            this.btnPlotMwDisabled.Click += new System.EventHandler(this.btnPlotMwDisabled_Click);
            // 
            // ledPlotMwDisabled
            // 
            this.ledPlotMwDisabled.Color = LedColor.OFF;
            this.ledPlotMwDisabled.Location = new System.Drawing.Point(346, 26);
            this.ledPlotMwDisabled.Name = "ledPlotMwDisabled";
            this.ledPlotMwDisabled.Size = new System.Drawing.Size(205, 16);
            this.ledPlotMwDisabled.TabIndex = 2;
            this.ledPlotMwDisabled.Tag = "ledPlotMwDisabled";
            this.ledPlotMwDisabled.Text = "Sezione MW disabilitata";
            // 
            // plotSaveButton
            // 
            this.plotSaveButton.AlwaysDropDown = true;
            this.plotSaveButton.ClickedImage = "Clicked";
            this.plotSaveButton.ContextMenuStrip = this.contextMenuStrip;
            this.plotSaveButton.DisabledImage = "Disabled";
            this.plotSaveButton.FocusedImage = "Focused";
            this.plotSaveButton.HoverImage = "Hover";
            this.plotSaveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.plotSaveButton.ImageKey = "Normal";
            this.plotSaveButton.Location = new System.Drawing.Point(599, 12);
            this.plotSaveButton.Name = "plotSaveButton";
            this.plotSaveButton.NormalImage = "Normal";
            this.plotSaveButton.Size = new System.Drawing.Size(175, 28);
            this.plotSaveButton.TabIndex = 5;
            this.plotSaveButton.Tag = "plotSaveButton";
            this.plotSaveButton.Text = "Salva schermata";
            this.plotSaveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.plotSaveButton.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotContextMenuAll,
            this.plotContextMenuOnlyWaveForm});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(173, 48);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // plotContextMenuAll
            // 
            this.plotContextMenuAll.Name = "plotContextMenuAll";
            this.plotContextMenuAll.Size = new System.Drawing.Size(172, 22);
            this.plotContextMenuAll.Tag = "plotContextMenuAll";
            this.plotContextMenuAll.Text = "Tutta la finestra";
            this.plotContextMenuAll.Click += new System.EventHandler(this.plotContextMenuAll_Click);
            // 
            // plotContextMenuOnlyWaveForm
            // 
            this.plotContextMenuOnlyWaveForm.Name = "plotContextMenuOnlyWaveForm";
            this.plotContextMenuOnlyWaveForm.Size = new System.Drawing.Size(172, 22);
            this.plotContextMenuOnlyWaveForm.Tag = "plotContextMenuOnlyWaveForm";
            this.plotContextMenuOnlyWaveForm.Text = "Solo forme d'onda";
            this.plotContextMenuOnlyWaveForm.Click += new System.EventHandler(this.plotContextMenuOnlyWaveForm_Click);
            // 
            // sampleRecorderCtrl
            // 
            this.sampleRecorderCtrl.Location = new System.Drawing.Point(214, 744);
            this.sampleRecorderCtrl.Name = "sampleRecorderCtrl";
            this.sampleRecorderCtrl.PlayingSampleIndex = -1;
            this.sampleRecorderCtrl.Size = new System.Drawing.Size(625, 82);
            this.sampleRecorderCtrl.Status = SampleRecorderStatus.Stopped;
            this.sampleRecorderCtrl.TabIndex = 11;
            this.sampleRecorderCtrl.Visible = false;
            // 
            // buttonSampleRecorder
            // 
            this.buttonSampleRecorder.Location = new System.Drawing.Point(18, 748);
            this.buttonSampleRecorder.Name = "buttonSampleRecorder";
            this.buttonSampleRecorder.Size = new System.Drawing.Size(196, 23);
            this.buttonSampleRecorder.TabIndex = 13;
            this.buttonSampleRecorder.Tag = "SampleRecorderShow";
            this.buttonSampleRecorder.Text = "Mostra controlli di registrazione >>";
            this.buttonSampleRecorder.UseVisualStyleBackColor = true;
            this.buttonSampleRecorder.Click += new System.EventHandler(this.buttonSampleRecorder_Click);
            // 
            // lblOffline
            // 
            this.lblOffline.AutoSize = true;
            this.lblOffline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffline.ForeColor = System.Drawing.Color.Red;
            this.lblOffline.Location = new System.Drawing.Point(17, 20);
            this.lblOffline.Name = "lblOffline";
            this.lblOffline.Size = new System.Drawing.Size(161, 16);
            this.lblOffline.TabIndex = 15;
            this.lblOffline.Tag = "lblOffline";
            this.lblOffline.Text = "Nessuna connessione";
            this.lblOffline.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.lblOffline.Visible = false;
            // 
            // SensoroneFormPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(877, 776);
            this.Controls.Add(this.lblOffline);
            this.Controls.Add(this.buttonSampleRecorder);
            this.Controls.Add(this.plotSaveButton);
            this.Controls.Add(this.groupPlotPoller);
            this.Controls.Add(this.sensoronePage);
            this.Controls.Add(this.sampleRecorderCtrl);
            this.KeyPreview = true;
            this.Name = "SensoroneFormPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "SensoroneFormPanel";
            this.Text = "SensoroneForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SensoroneFormPanel_KeyDown);
            this.groupPlotPoller.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
