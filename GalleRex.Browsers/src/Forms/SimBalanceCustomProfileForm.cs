/*
 * Edits one custom SIM balance-check profile in a modal dialog. The constructor fills the combo
 * boxes, picks defaults and creates the profile. UpdateGUI copies the profile into the controls,
 * and UpdateProfile copies the controls back into it. Ok runs UpdateProfile before closing. Cancel
 * closes without touching the profile. Loading from a file writes the parsed values straight into
 * the profile and then calls UpdateGUI, so the controls show them. Callers read the result through
 * Profile, which is the same instance the form edits.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GalleRex.Localization;
using GalleRex.Localization.Controls;
using GalleRex.Utilities;
using GalleRex.Utilities.BCDEncoders;
using GalleRex.Browsers.Config;

#endregion

namespace GalleRex.Browsers.Forms
{
    public class SimBalanceCustomProfileForm : System.Windows.Forms.Form, IStringManaged
    {
        /// <summary>
        /// Together with the key below, this identifies the profile the form builds. The value is
        /// public and writable.
        /// </summary>
        public static byte CUSTOM_PROFILE_ID = 254;
        /// <summary>
        /// Static fields are initialized in textual order, so the ID is already 254 when this is
        /// built. That gives "SIM_BALANCE_CHECK_PROFILE_254". Reassigning CUSTOM_PROFILE_ID later
        /// does not rebuild the key.
        /// </summary>
        public static string CUSTOM_PROFILE_KEY = "SIM_BALANCE_CHECK_PROFILE_" + CUSTOM_PROFILE_ID.ToString();

        /// <summary>
        /// Created once in the constructor and edited in place by UpdateProfile and the file
        /// loader, never replaced.
        /// </summary>
        private readonly SimBalanceCheckProfile _profile;

        //---------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check is what keeps
            // disposal from throwing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblGsmFindCredStr = new System.Windows.Forms.Label();
            this.txtGsmFindCredStr = new System.Windows.Forms.TextBox();
            this.lblGsmSendCredStr = new System.Windows.Forms.Label();
            this.txtGsmSendCredStr = new System.Windows.Forms.TextBox();
            this.lblGsmSendSmsForBalanceCheck = new System.Windows.Forms.Label();
            this.lblGsmSimInNumber = new System.Windows.Forms.Label();
            this.txtGsmSimInNumber = new System.Windows.Forms.TextBox();
            this.lblGsmSimOutNumber = new System.Windows.Forms.Label();
            this.txtGsmSimOutNumber = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbGsmSearchMode = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.lblGsmSearchMode = new System.Windows.Forms.Label();
            this.lblGsmSearchOffset = new System.Windows.Forms.Label();
            this.numGsmSearchOffset = new GalleRex.Localization.Controls.ExtendedNumericUpDown();
            this.numGsmDtmfDelay = new GalleRex.Localization.Controls.ExtendedTimerUpDown();
            this.lblGsmLowCredit = new System.Windows.Forms.Label();
            this.numGsmLowCredit = new GalleRex.Localization.Controls.ExtendedNumericUpDown();
            this.cmbGsmReceiveFlashSms = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.lblGsmReceiveFlashSms = new System.Windows.Forms.Label();
            this.cmbGsmDtmfValueToSend = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.lblGsmDtmfValueToSend = new System.Windows.Forms.Label();
            this.lblGsmDtmfDelay = new System.Windows.Forms.Label();
            this.cmbGsmSendSmsForBalanceCheck = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.btnGsmProfileOk = new System.Windows.Forms.Button();
            this.btnGsmProfileCancel = new System.Windows.Forms.Button();
            this.btnGsmProfileFromFile = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGsmSearchOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGsmDtmfDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGsmLowCredit)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGsmFindCredStr
            // 
            this.lblGsmFindCredStr.Location = new System.Drawing.Point(24, 124);
            this.lblGsmFindCredStr.Name = "lblGsmFindCredStr";
            this.lblGsmFindCredStr.Size = new System.Drawing.Size(241, 20);
            this.lblGsmFindCredStr.TabIndex = 13;
            this.lblGsmFindCredStr.Tag = "lblGsmFindCredStr";
            this.lblGsmFindCredStr.Text = "Stringa da cercare";
            // 
            // txtGsmFindCredStr
            // 
            this.txtGsmFindCredStr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGsmFindCredStr.Enabled = false;
            this.txtGsmFindCredStr.Location = new System.Drawing.Point(271, 124);
            this.txtGsmFindCredStr.MaxLength = 20;
            this.txtGsmFindCredStr.Name = "txtGsmFindCredStr";
            this.txtGsmFindCredStr.Size = new System.Drawing.Size(171, 20);
            this.txtGsmFindCredStr.TabIndex = 3;
            // 
            // lblGsmSendCredStr
            // 
            this.lblGsmSendCredStr.Location = new System.Drawing.Point(24, 93);
            this.lblGsmSendCredStr.Name = "lblGsmSendCredStr";
            this.lblGsmSendCredStr.Size = new System.Drawing.Size(241, 20);
            this.lblGsmSendCredStr.TabIndex = 11;
            this.lblGsmSendCredStr.Tag = "lblGsmSendCredStr";
            this.lblGsmSendCredStr.Text = "Stringa da inviare";
            // 
            // txtGsmSendCredStr
            // 
            this.txtGsmSendCredStr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGsmSendCredStr.Enabled = false;
            this.txtGsmSendCredStr.Location = new System.Drawing.Point(271, 93);
            this.txtGsmSendCredStr.MaxLength = 20;
            this.txtGsmSendCredStr.Name = "txtGsmSendCredStr";
            this.txtGsmSendCredStr.Size = new System.Drawing.Size(171, 20);
            this.txtGsmSendCredStr.TabIndex = 2;
            // 
            // lblGsmSendSmsForBalanceCheck
            // 
            this.lblGsmSendSmsForBalanceCheck.Location = new System.Drawing.Point(24, 282);
            this.lblGsmSendSmsForBalanceCheck.Name = "lblGsmSendSmsForBalanceCheck";
            this.lblGsmSendSmsForBalanceCheck.Size = new System.Drawing.Size(241, 20);
            this.lblGsmSendSmsForBalanceCheck.TabIndex = 5;
            this.lblGsmSendSmsForBalanceCheck.Tag = "lblGsmSendSmsForBalanceCheck";
            this.lblGsmSendSmsForBalanceCheck.Text = "Modalità di invio";
            // 
            // lblGsmSimInNumber
            // 
            this.lblGsmSimInNumber.Location = new System.Drawing.Point(24, 62);
            this.lblGsmSimInNumber.Name = "lblGsmSimInNumber";
            this.lblGsmSimInNumber.Size = new System.Drawing.Size(241, 20);
            this.lblGsmSimInNumber.TabIndex = 3;
            this.lblGsmSimInNumber.Tag = "lblGsmSimInNumber";
            this.lblGsmSimInNumber.Text = "Numero centro messaggi in ingresso";
            // 
            // txtGsmSimInNumber
            // 
            this.txtGsmSimInNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGsmSimInNumber.Enabled = false;
            this.txtGsmSimInNumber.Location = new System.Drawing.Point(271, 62);
            this.txtGsmSimInNumber.MaxLength = 20;
            this.txtGsmSimInNumber.Name = "txtGsmSimInNumber";
            this.txtGsmSimInNumber.Size = new System.Drawing.Size(171, 20);
            this.txtGsmSimInNumber.TabIndex = 1;
            // 
            // lblGsmSimOutNumber
            // 
            this.lblGsmSimOutNumber.Location = new System.Drawing.Point(24, 31);
            this.lblGsmSimOutNumber.Name = "lblGsmSimOutNumber";
            this.lblGsmSimOutNumber.Size = new System.Drawing.Size(241, 20);
            this.lblGsmSimOutNumber.TabIndex = 1;
            this.lblGsmSimOutNumber.Tag = "lblGsmSimOutNumber";
            this.lblGsmSimOutNumber.Text = "Numero centro messaggi in uscita";
            // 
            // txtGsmSimOutNumber
            // 
            this.txtGsmSimOutNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGsmSimOutNumber.Enabled = false;
            this.txtGsmSimOutNumber.Location = new System.Drawing.Point(271, 31);
            this.txtGsmSimOutNumber.MaxLength = 20;
            this.txtGsmSimOutNumber.Name = "txtGsmSimOutNumber";
            this.txtGsmSimOutNumber.Size = new System.Drawing.Size(171, 20);
            this.txtGsmSimOutNumber.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(26, 21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(480, 437);
            this.tabControl1.TabIndex = 17;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(472, 411);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "CPF_tabPage1";
            this.tabPage1.Text = "Parametri del profilo";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.cmbGsmSearchMode);
            this.panel1.Controls.Add(this.lblGsmSearchMode);
            this.panel1.Controls.Add(this.lblGsmSearchOffset);
            this.panel1.Controls.Add(this.numGsmSearchOffset);
            this.panel1.Controls.Add(this.numGsmDtmfDelay);
            this.panel1.Controls.Add(this.lblGsmLowCredit);
            this.panel1.Controls.Add(this.numGsmLowCredit);
            this.panel1.Controls.Add(this.cmbGsmReceiveFlashSms);
            this.panel1.Controls.Add(this.lblGsmReceiveFlashSms);
            this.panel1.Controls.Add(this.cmbGsmDtmfValueToSend);
            this.panel1.Controls.Add(this.lblGsmDtmfValueToSend);
            this.panel1.Controls.Add(this.lblGsmDtmfDelay);
            this.panel1.Controls.Add(this.cmbGsmSendSmsForBalanceCheck);
            this.panel1.Controls.Add(this.lblGsmSimOutNumber);
            this.panel1.Controls.Add(this.lblGsmFindCredStr);
            this.panel1.Controls.Add(this.txtGsmSimOutNumber);
            this.panel1.Controls.Add(this.txtGsmFindCredStr);
            this.panel1.Controls.Add(this.txtGsmSimInNumber);
            this.panel1.Controls.Add(this.lblGsmSendCredStr);
            this.panel1.Controls.Add(this.lblGsmSimInNumber);
            this.panel1.Controls.Add(this.txtGsmSendCredStr);
            this.panel1.Controls.Add(this.lblGsmSendSmsForBalanceCheck);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(466, 405);
            this.panel1.TabIndex = 0;
            // 
            // cmbGsmSearchMode
            // 
            this.cmbGsmSearchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGsmSearchMode.Enabled = false;
            this.cmbGsmSearchMode.FormattingEnabled = true;
            this.cmbGsmSearchMode.Location = new System.Drawing.Point(271, 186);
            this.cmbGsmSearchMode.Name = "cmbGsmSearchMode";
            this.cmbGsmSearchMode.SelectedData = null;
            this.cmbGsmSearchMode.Size = new System.Drawing.Size(171, 21);
            this.cmbGsmSearchMode.TabIndex = 93;
            // 
            // lblGsmSearchMode
            // 
            this.lblGsmSearchMode.Location = new System.Drawing.Point(24, 187);
            this.lblGsmSearchMode.Name = "lblGsmSearchMode";
            this.lblGsmSearchMode.Size = new System.Drawing.Size(241, 20);
            this.lblGsmSearchMode.TabIndex = 92;
            this.lblGsmSearchMode.Tag = "lblGsmSearchMode";
            this.lblGsmSearchMode.Text = "Modalità di ricerca";
            // 
            // lblGsmSearchOffset
            // 
            this.lblGsmSearchOffset.Location = new System.Drawing.Point(24, 155);
            this.lblGsmSearchOffset.Name = "lblGsmSearchOffset";
            this.lblGsmSearchOffset.Size = new System.Drawing.Size(241, 20);
            this.lblGsmSearchOffset.TabIndex = 91;
            this.lblGsmSearchOffset.Tag = "lblGsmSearchOffset";
            this.lblGsmSearchOffset.Text = "Offset di ricerca";
            // 
            // numGsmSearchOffset
            // 
            this.numGsmSearchOffset.Enabled = false;
            this.numGsmSearchOffset.Location = new System.Drawing.Point(353, 155);
            this.numGsmSearchOffset.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numGsmSearchOffset.Name = "numGsmSearchOffset";
            this.numGsmSearchOffset.Size = new System.Drawing.Size(89, 20);
            this.numGsmSearchOffset.TabIndex = 90;
            // 
            // numGsmDtmfDelay
            // 
            this.numGsmDtmfDelay.DaysUnit = "gg";
            this.numGsmDtmfDelay.Enabled = false;
            this.numGsmDtmfDelay.Location = new System.Drawing.Point(353, 218);
            ((System.Windows.Forms.NumericUpDown)(this.numGsmDtmfDelay)).Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numGsmDtmfDelay.Name = "numGsmDtmfDelay";
            this.numGsmDtmfDelay.ShowDays = false;
            this.numGsmDtmfDelay.Size = new System.Drawing.Size(89, 20);
            this.numGsmDtmfDelay.Step = ((uint)(1U));
            this.numGsmDtmfDelay.TabIndex = 89;
            // 
            // lblGsmLowCredit
            // 
            this.lblGsmLowCredit.Location = new System.Drawing.Point(24, 345);
            this.lblGsmLowCredit.Name = "lblGsmLowCredit";
            this.lblGsmLowCredit.Size = new System.Drawing.Size(241, 44);
            this.lblGsmLowCredit.TabIndex = 88;
            this.lblGsmLowCredit.Tag = "lblGsmLowCredit";
            this.lblGsmLowCredit.Text = "Soglia credito residuo basso (unità di credito senza decimali)";
            // 
            // numGsmLowCredit
            // 
            this.numGsmLowCredit.Enabled = false;
            this.numGsmLowCredit.Location = new System.Drawing.Point(353, 345);
            this.numGsmLowCredit.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.numGsmLowCredit.Name = "numGsmLowCredit";
            this.numGsmLowCredit.Size = new System.Drawing.Size(89, 20);
            this.numGsmLowCredit.TabIndex = 87;
            // 
            // cmbGsmReceiveFlashSms
            // 
            this.cmbGsmReceiveFlashSms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGsmReceiveFlashSms.Enabled = false;
            this.cmbGsmReceiveFlashSms.FormattingEnabled = true;
            this.cmbGsmReceiveFlashSms.Location = new System.Drawing.Point(271, 313);
            this.cmbGsmReceiveFlashSms.Name = "cmbGsmReceiveFlashSms";
            this.cmbGsmReceiveFlashSms.SelectedData = null;
            this.cmbGsmReceiveFlashSms.Size = new System.Drawing.Size(171, 21);
            this.cmbGsmReceiveFlashSms.TabIndex = 86;
            // 
            // lblGsmReceiveFlashSms
            // 
            this.lblGsmReceiveFlashSms.Location = new System.Drawing.Point(24, 314);
            this.lblGsmReceiveFlashSms.Name = "lblGsmReceiveFlashSms";
            this.lblGsmReceiveFlashSms.Size = new System.Drawing.Size(241, 20);
            this.lblGsmReceiveFlashSms.TabIndex = 85;
            this.lblGsmReceiveFlashSms.Tag = "lblGsmReceiveFlashSms";
            this.lblGsmReceiveFlashSms.Text = "Modalità di ricezione";
            // 
            // cmbGsmDtmfValueToSend
            // 
            this.cmbGsmDtmfValueToSend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGsmDtmfValueToSend.Enabled = false;
            this.cmbGsmDtmfValueToSend.FormattingEnabled = true;
            this.cmbGsmDtmfValueToSend.Location = new System.Drawing.Point(271, 249);
            this.cmbGsmDtmfValueToSend.Name = "cmbGsmDtmfValueToSend";
            this.cmbGsmDtmfValueToSend.SelectedData = null;
            this.cmbGsmDtmfValueToSend.Size = new System.Drawing.Size(171, 21);
            this.cmbGsmDtmfValueToSend.TabIndex = 84;
            // 
            // lblGsmDtmfValueToSend
            // 
            this.lblGsmDtmfValueToSend.Location = new System.Drawing.Point(24, 250);
            this.lblGsmDtmfValueToSend.Name = "lblGsmDtmfValueToSend";
            this.lblGsmDtmfValueToSend.Size = new System.Drawing.Size(241, 20);
            this.lblGsmDtmfValueToSend.TabIndex = 83;
            this.lblGsmDtmfValueToSend.Tag = "lblGsmDtmfValueToSend";
            this.lblGsmDtmfValueToSend.Text = "Cifra DTMF da inviare";
            // 
            // lblGsmDtmfDelay
            // 
            this.lblGsmDtmfDelay.Location = new System.Drawing.Point(24, 218);
            this.lblGsmDtmfDelay.Name = "lblGsmDtmfDelay";
            this.lblGsmDtmfDelay.Size = new System.Drawing.Size(241, 20);
            this.lblGsmDtmfDelay.TabIndex = 81;
            this.lblGsmDtmfDelay.Tag = "lblGsmDtmfDelay";
            this.lblGsmDtmfDelay.Text = "Ritardo DTMF (mm:ss)";
            // 
            // cmbGsmSendSmsForBalanceCheck
            // 
            this.cmbGsmSendSmsForBalanceCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGsmSendSmsForBalanceCheck.Enabled = false;
            this.cmbGsmSendSmsForBalanceCheck.FormattingEnabled = true;
            this.cmbGsmSendSmsForBalanceCheck.Location = new System.Drawing.Point(271, 281);
            this.cmbGsmSendSmsForBalanceCheck.Name = "cmbGsmSendSmsForBalanceCheck";
            this.cmbGsmSendSmsForBalanceCheck.SelectedData = null;
            this.cmbGsmSendSmsForBalanceCheck.Size = new System.Drawing.Size(171, 21);
            this.cmbGsmSendSmsForBalanceCheck.TabIndex = 80;
            // 
            // btnGsmProfileOk
            // 
            this.btnGsmProfileOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnGsmProfileOk.Image = global::GalleRex.Browsers.Properties.Resources.saveHS;
            this.btnGsmProfileOk.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGsmProfileOk.Location = new System.Drawing.Point(402, 475);
            this.btnGsmProfileOk.Name = "btnGsmProfileOk";
            this.btnGsmProfileOk.Size = new System.Drawing.Size(100, 44);
            this.btnGsmProfileOk.TabIndex = 1;
            this.btnGsmProfileOk.Tag = "GNR_OkButton";
            this.btnGsmProfileOk.Text = "Ok";
            this.btnGsmProfileOk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGsmProfileOk.UseVisualStyleBackColor = true;
            this.btnGsmProfileOk.Click += new System.EventHandler(this.btnGsmProfileOk_Click);
            // 
            // btnGsmProfileCancel
            // 
            this.btnGsmProfileCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnGsmProfileCancel.Image = global::GalleRex.Browsers.Properties.Resources.cancel2;
            this.btnGsmProfileCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGsmProfileCancel.Location = new System.Drawing.Point(296, 475);
            this.btnGsmProfileCancel.Name = "btnGsmProfileCancel";
            this.btnGsmProfileCancel.Size = new System.Drawing.Size(100, 44);
            this.btnGsmProfileCancel.TabIndex = 2;
            this.btnGsmProfileCancel.Tag = "GNR_CancelButton";
            this.btnGsmProfileCancel.Text = "Annulla";
            this.btnGsmProfileCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGsmProfileCancel.UseVisualStyleBackColor = true;
            this.btnGsmProfileCancel.Click += new System.EventHandler(this.btnGsmProfileCancel_Click);
            // 
            // btnGsmProfileFromFile
            // 
            this.btnGsmProfileFromFile.Image = global::GalleRex.Browsers.Properties.Resources.openfolderHS;
            this.btnGsmProfileFromFile.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGsmProfileFromFile.Location = new System.Drawing.Point(30, 475);
            this.btnGsmProfileFromFile.Name = "btnGsmProfileFromFile";
            this.btnGsmProfileFromFile.Size = new System.Drawing.Size(134, 44);
            this.btnGsmProfileFromFile.TabIndex = 18;
            this.btnGsmProfileFromFile.Tag = "btnGsmProfileFromFile";
            this.btnGsmProfileFromFile.Text = "Carica da file...";
            this.btnGsmProfileFromFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGsmProfileFromFile.UseVisualStyleBackColor = true;
            this.btnGsmProfileFromFile.Click += new System.EventHandler(this.btnGsmProfileFromFile_Click);
            // 
            // SimBalanceCustomProfileForm
            // 
            this.AcceptButton = this.btnGsmProfileOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnGsmProfileCancel;
            this.ClientSize = new System.Drawing.Size(536, 543);
            this.ControlBox = false;
            this.Controls.Add(this.btnGsmProfileFromFile);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnGsmProfileCancel);
            this.Controls.Add(this.btnGsmProfileOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimBalanceCustomProfileForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "SimBalanceCustomProfileForm";
            this.Text = "Profilo di controllo credito personalizzato";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGsmSearchOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGsmDtmfDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGsmLowCredit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        // Varie
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblGsmFindCredStr;
        private System.Windows.Forms.TextBox txtGsmFindCredStr;
        private System.Windows.Forms.Label lblGsmSendCredStr;
        private System.Windows.Forms.TextBox txtGsmSendCredStr;
        private System.Windows.Forms.Label lblGsmSendSmsForBalanceCheck;
        private System.Windows.Forms.Label lblGsmSimInNumber;
        private System.Windows.Forms.TextBox txtGsmSimInNumber;
        private System.Windows.Forms.Label lblGsmSimOutNumber;
        private System.Windows.Forms.TextBox txtGsmSimOutNumber;

        private System.Windows.Forms.Button btnGsmProfileOk;
        private System.Windows.Forms.Button btnGsmProfileCancel;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnGsmProfileFromFile;

        private ExtendedComboBox cmbGsmSendSmsForBalanceCheck;
        private ExtendedComboBox cmbGsmReceiveFlashSms;
        private System.Windows.Forms.Label lblGsmReceiveFlashSms;
        private ExtendedComboBox cmbGsmDtmfValueToSend;
        private System.Windows.Forms.Label lblGsmDtmfValueToSend;
        private System.Windows.Forms.Label lblGsmDtmfDelay;
        private System.Windows.Forms.Label lblGsmLowCredit;
        /// <summary>
        /// The designer caps this at 16777215 (2^24 - 1), so the uint cast in UpdateProfile always
        /// fits.
        /// </summary>
        private ExtendedNumericUpDown numGsmLowCredit;
        private ExtendedTimerUpDown numGsmDtmfDelay;
        private ExtendedComboBox cmbGsmSearchMode;
        private System.Windows.Forms.Label lblGsmSearchMode;
        private System.Windows.Forms.Label lblGsmSearchOffset;
        /// <summary>
        /// The designer caps this at 255, as it does the DTMF delay, so the byte casts in
        /// UpdateProfile fit.
        /// </summary>
        private ExtendedNumericUpDown numGsmSearchOffset;

        //---------------------------------------------------------------------------
        public SimBalanceCustomProfileForm()
            : base()
        {
            // Must run first, because every step below uses controls it creates.
            InitializeComponent();

            // Modalità invio SMS
            cmbGsmSendSmsForBalanceCheck.Items.Add(
                new StringItem(  StringManager, "CPF_Text", SimBalanceCheckMode.Text)
            );
            // Both send modes carry a SimBalanceCheckMode value, so UpdateProfile can unbox
            // SelectedData straight to that enum.
            cmbGsmSendSmsForBalanceCheck.Items.Add(
                new StringItem(  StringManager, "CPF_Voice", SimBalanceCheckMode.Voice)
            );

            // Modalità ricezione SMS
            cmbGsmReceiveFlashSms.Items.Add(
                new StringItem(  StringManager, "CPF_Text", SimBalanceCheckMode.Text)
            );
            // The receive list reuses the Text value but offers Flash instead of Voice.
            cmbGsmReceiveFlashSms.Items.Add(
                new StringItem(  StringManager, "CPF_Flash", SimBalanceCheckMode.Flash)
            );

            // Modalità ricerca
            cmbGsmSearchMode.Items.Add(
                new StringItem(  StringManager, "CPF_ModeAuto", true)
            );
            // The item data is a bool, which UpdateProfile unboxes; true means automatic search.
            cmbGsmSearchMode.Items.Add(
                new StringItem(  StringManager, "CPF_ModeString", false)
            );

            // Trasmissione DTMF
            cmbGsmDtmfValueToSend.Items.Add(
                new StringItem(  StringManager, "CPF_DtmfNone", (byte)255)
            );
            // Digits 0 to 9 map to their own value. After them, D, *, #, A, B and C take 10 to 15,
            // and 255 stands for no DTMF.
            for ( byte i = 0; i < 10; i++)
                cmbGsmDtmfValueToSend.Items.Add(
                    new StringItem(  i.ToString(), i)
                );
            cmbGsmDtmfValueToSend.Items.Add(
                new StringItem(  "D", (byte)10)
            );
            cmbGsmDtmfValueToSend.Items.Add(
                new StringItem(  "*", (byte)11)
            );
            cmbGsmDtmfValueToSend.Items.Add(
                new StringItem(  "#", (byte)12)
            );
            cmbGsmDtmfValueToSend.Items.Add(
                new StringItem(  "A", (byte)13)
            );
            cmbGsmDtmfValueToSend.Items.Add(
                new StringItem(  "B", (byte)14)
            );
            cmbGsmDtmfValueToSend.Items.Add(
                new StringItem(  "C", (byte)15)
            );

            // These defaults give every combo a selection before any profile data is shown.
            // UpdateProfile's casts need one, since unboxing a null SelectedData throws.
            cmbGsmSendSmsForBalanceCheck.SelectedData = SimBalanceCheckMode.Voice;
            cmbGsmReceiveFlashSms.SelectedData = SimBalanceCheckMode.Text;
            cmbGsmSearchMode.SelectedData = true;
            cmbGsmDtmfValueToSend.SelectedData = (byte)255;

            // The profile is named through a localized StringItem whose key and ID are the static
            // values above.
            _profile = new SimBalanceCheckProfile(
                new StringItem(  StringManager, CUSTOM_PROFILE_KEY, CUSTOM_PROFILE_ID)
            );

            // Called last, so the localized text also reaches the controls and items added above.
            StringManager.SetControlText(this);
        }

        //---------------------------------------------------------------------------
        public void UpdateGUI()
        {
            // Copies every profile field into its control; this is the exact inverse of
            // UpdateProfile.
            txtGsmSimOutNumber.Text = _profile.OutNum;
            txtGsmSimInNumber.Text = _profile.InNum;

            txtGsmSendCredStr.Text = _profile.StringToSend;
            txtGsmFindCredStr.Text = _profile.StringToSearch;

            // NumericUpDown.Value throws if the value is above the control's maximum: 255 here and
            // for the delay, 16777215 for low credit.
            numGsmSearchOffset.Value = (decimal) _profile.SearchOffset;

            // The combo selection follows the item whose data equals this bool.
            cmbGsmSearchMode.SelectedData = _profile.SearchModeAuto;

            numGsmDtmfDelay.Value = (decimal) _profile.DtmfDelay;
            cmbGsmDtmfValueToSend.SelectedData = _profile.DtmfValueToSend;

            cmbGsmSendSmsForBalanceCheck.SelectedData = _profile.TxMode;
            cmbGsmReceiveFlashSms.SelectedData = _profile.RxMode;

            numGsmLowCredit.Value = (decimal) _profile.LowCredit;
        }

        //---------------------------------------------------------------------------
        private void UpdateProfile()
        {
            // Reads each control back into the shared profile; the casts below rely on the
            // designer ranges and the item data types set in the constructor.
            _profile.OutNum = txtGsmSimOutNumber.Text;
            _profile.InNum = txtGsmSimInNumber.Text;

            _profile.StringToSend = txtGsmSendCredStr.Text;
            _profile.StringToSearch = txtGsmFindCredStr.Text;

            _profile.SearchOffset = (byte)numGsmSearchOffset.Value;
            _profile.SearchModeAuto =  (bool) cmbGsmSearchMode.SelectedData;

            _profile.DtmfDelay = (byte)numGsmDtmfDelay.Value;
            _profile.DtmfValueToSend = (byte)cmbGsmDtmfValueToSend.SelectedData;

            _profile.TxMode = (SimBalanceCheckMode)cmbGsmSendSmsForBalanceCheck.SelectedData;
            _profile.RxMode = (SimBalanceCheckMode)cmbGsmReceiveFlashSms.SelectedData;

            // Decimal-to-uint cast; the low-credit control never exceeds 2^24 - 1.
            _profile.LowCredit = (uint)numGsmLowCredit.Value;
        }

        //---------------------------------------------------------------------------
        private void btnGsmProfileOk_Click(object sender, EventArgs e)
        {
            // The result is set before UpdateProfile, and Close comes last. The profile is already
            // updated when ShowDialog returns to the caller.
            DialogResult = DialogResult.OK;
            UpdateProfile();
            this.Close();
        }

        //---------------------------------------------------------------------------
        private void btnGsmProfileCancel_Click(object sender, EventArgs e)
        {
            // Leaves _profile untouched, so edits made in the controls are dropped.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //---------------------------------------------------------------------------
        private void btnGsmProfileFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openRxDialog = new System.Windows.Forms.OpenFileDialog();
            // Starts in the program's default save folder and shows only .txt files.
            openRxDialog.InitialDirectory = Directories.DefaultSaveDirectory;
            openRxDialog.Filter = "(*.txt)|*.txt";
            openRxDialog.RestoreDirectory = true;

            // If the user dismisses the dialog, nothing is read and the profile is unchanged.
            if (openRxDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            // Declared outside the try block so the finally block can dispose it. It is still null
            // if the constructor fails.
            TextFileReader reader = null;
            String section;
            String s, error;

            try
            {
                reader = new TextFileReader(openRxDialog.FileName, Encoding.UTF8);
                // Every parameter name is this prefix plus the field, for example
                // "SimBalanceProfileOutNum".
                section = "SimBalanceProfile";

                s = reader.ReadStringParameter(section + "OutNum", true, true);
                // An outgoing number rejected by PhoneEncoder throws a bare exception. The catch
                // below turns it into the file-error message.
                if (!new PhoneEncoder().ValidateString(s))
                    throw new Exception();
                _profile.OutNum = s;

                // The incoming number is stored under the "InStr" parameter name, not "InNum".
                _profile.InNum = reader.ReadStringParameter(section + "InStr", true, true);
                _profile.StringToSend = reader.ReadStringParameter(section + "StringToSend", true, false);
                _profile.StringToSearch = reader.ReadStringParameter(section + "StringToSearch", true, true);

                // .Value on a missing nullable int throws InvalidOperationException, which is
                // reported like any other file error.
                _profile.SearchOffset = (byte) (reader.ReadIntParameter(section + "SearchOffset", true).Value);
                // Comparing the nullable with 1 gives false for a missing value instead of
                // throwing.
                _profile.SearchModeAuto = reader.ReadIntParameter(section + "SearchModeAuto", true) == 1;

                _profile.DtmfDelay = (byte) (reader.ReadIntParameter(section + "DtmfDelay", true).Value);
                // Text values for DTMF digit and modes are turned into the profile's types by the
                // collection's helpers.
                _profile.DtmfValueToSend = SimBalanceCheckProfileCollection.GetDtmfValue(
                    reader.ReadStringParameter(section + "DtmfValueToSend", false, true)
                );

                _profile.TxMode = SimBalanceCheckProfileCollection.GetRxTxMode(
                    reader.ReadStringParameter(section + "TxMode", false, true)
                );
                _profile.RxMode = SimBalanceCheckProfileCollection.GetRxTxMode(
                    reader.ReadStringParameter(section + "RxMode", false, true)
                );

                _profile.LowCredit = (uint) (reader.ReadIntParameter(section + "LowCredit", true).Value);

                // Reached only after all fields parse, so the controls show the newly loaded
                // profile.
                UpdateGUI();
            }
            catch(Exception ex)
            {
                // The localized error text is followed by the exception message in brackets, shown
                // in an error box.
                error = StringManager.GetString("CPF_FileError");
                error += " (" + ex.Message + ")";
                MessageBox.Show(
                    error, StringManager.GetString("GNR_ERROR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
            finally
            {
                // Runs on success and on failure.
                if (reader != null)
                    reader.Dispose();
            }
        }

        //---------------------------------------------------------------------------
        public GalleRex.Localization.StringManager StringManager
        {
            get
            {
                // Looked up from the localization singleton on every access, so no copy is held by
                // the form.
                return BSLocalization.getInstance().StringManager;
            }
        }

        public SimBalanceCheckProfile Profile
        {
            get
            {
                // Returns the live instance, not a copy; later edits in this form change what
                // callers already hold.
                return _profile;

            }
        }
    }
}
