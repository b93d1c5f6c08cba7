using GalleRex.Localization.Controls;
using GalleRex.Browsers.GallerexHercola.Pages.CustomControls;
using GalleRex.Forms;

namespace GalleRex.Browsers.GallerexHercola
{
	partial class OutputPage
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
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.txtOutputName = new ExtendedTextBox();
            this.lblOutputName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkInterLockOutput = new ExtendedCheckBox();
            this.chkNoOutputHistory = new ExtendedCheckBox();
            this.lblOutputFunctionDescription = new System.Windows.Forms.Label();
            this.groupOutputFunctionModeSettings = new System.Windows.Forms.GroupBox();
            this.cmbOutputFunctionUserAndInstaller = new ExtendedComboBox();
            this.cmbOutputFunctionControlDevice = new ExtendedComboBox();
            this.cmbOutputFunctionOutput = new ExtendedComboBox();
            this.cmbOutputFunctionKey = new ExtendedComboBox();
            this.imgOutputFunction = new System.Windows.Forms.PictureBox();
            this.cmbOutputFunctionTecnological = new ExtendedComboBox();
            this.cmbOutputFunctionAddress = new ExtendedComboBox();
            this.lblOutputArea4 = new System.Windows.Forms.Label();
            this.lblOutputArea3 = new System.Windows.Forms.Label();
            this.lblOutputArea2 = new System.Windows.Forms.Label();
            this.lblOutputArea1 = new System.Windows.Forms.Label();
            this.chkOutputArea4 = new CheckBoxListControl();
            this.chkOutputArea3 = new CheckBoxListControl();
            this.chkOutputArea2 = new CheckBoxListControl();
            this.chkOutputArea1 = new CustomCheckBoxListControl();
            this.cmbOutputDummy = new ExtendedComboBox();
            this.cmbOutputFunctionUser = new ExtendedComboBox();
            this.lblOutputFunctionParameter = new System.Windows.Forms.Label();
            this.cmbOutputFunctionInput = new ExtendedComboBox();
            this.numOutputTimer = new CustomOutputTimer();
            this.lblOutputTimer = new System.Windows.Forms.Label();
            this.lblOutputMode = new System.Windows.Forms.Label();
            this.cmbOutputFunctionMode = new ExtendedComboBox();
            this.lblOutputFunction = new System.Windows.Forms.Label();
            this.cmbOutputFunction = new ExtendedComboBox();
            this.tbEqLogic = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cblLogicEq8 = new CheckBoxListControl();
            this.lblLogicEq8 = new System.Windows.Forms.Label();
            this.cmbLogicEq8 = new ExtendedComboBox();
            this.cblLogicEq1 = new CheckBoxListControl();
            this.cblLogicEq7 = new CheckBoxListControl();
            this.lblLogicEq7 = new System.Windows.Forms.Label();
            this.cmbLogicEq7 = new ExtendedComboBox();
            this.cblLogicEq6 = new CheckBoxListControl();
            this.lblLogicEq6 = new System.Windows.Forms.Label();
            this.cmbLogicEq6 = new ExtendedComboBox();
            this.cblLogicEq5 = new CheckBoxListControl();
            this.lblLogicEq5 = new System.Windows.Forms.Label();
            this.cmbLogicEq5 = new ExtendedComboBox();
            this.cblLogicEq4 = new CheckBoxListControl();
            this.lblLogicEq4 = new System.Windows.Forms.Label();
            this.cmbLogicEq4 = new ExtendedComboBox();
            this.cblLogicEq3 = new CheckBoxListControl();
            this.lblLogicEq3 = new System.Windows.Forms.Label();
            this.cmbLogicEq3 = new ExtendedComboBox();
            this.cblLogicEq2 = new CheckBoxListControl();
            this.lblLogicEq2 = new System.Windows.Forms.Label();
            this.cmbLogicEq2 = new ExtendedComboBox();
            this.lblLogicEq1 = new System.Windows.Forms.Label();
            this.cmbLogicEq1 = new ExtendedComboBox();
            this.groupOutputFunctionModeSettingsEq = new System.Windows.Forms.GroupBox();
            this.cmbOutputFunctionUserAndInstallerEq = new ExtendedComboBox();
            this.cmbOutputFunctionControlDeviceEq = new ExtendedComboBox();
            this.cmbOutputFunctionOutputEq = new ExtendedComboBox();
            this.cmbOutputFunctionKeyEq = new ExtendedComboBox();
            this.imgOutputFunctionEq = new System.Windows.Forms.PictureBox();
            this.cmbOutputFunctionTecnologicalEq = new ExtendedComboBox();
            this.cmbOutputFunctionAddressEq = new ExtendedComboBox();
            this.lblEqOutputArea4 = new System.Windows.Forms.Label();
            this.lblEqOutputArea3 = new System.Windows.Forms.Label();
            this.lblEqOutputArea2 = new System.Windows.Forms.Label();
            this.lblEqOutputArea1 = new System.Windows.Forms.Label();
            this.chkEqOutputArea4 = new CheckBoxListControl();
            this.chkEqOutputArea3 = new CheckBoxListControl();
            this.chkEqOutputArea2 = new CheckBoxListControl();
            this.chkEqOutputArea1 = new CustomCheckBoxListControl();
            this.cmbOutputDummyEq = new ExtendedComboBox();
            this.cmbOutputFunctionUserEq = new ExtendedComboBox();
            this.lblOutputFunctionParameterEq = new System.Windows.Forms.Label();
            this.cmbOutputFunctionInputEq = new ExtendedComboBox();
            this.numOutputTimerEq = new CustomOutputTimer();
            this.lblOutputTimerEq = new System.Windows.Forms.Label();
            this.lblOutputModeEq = new System.Windows.Forms.Label();
            this.cmbOutputFunctionModeEq = new ExtendedComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbOutputFunctionEq = new ExtendedComboBox();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupOutputFunctionModeSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgOutputFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOutputTimer)).BeginInit();
            this.tbEqLogic.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupOutputFunctionModeSettingsEq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgOutputFunctionEq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOutputTimerEq)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Size = new System.Drawing.Size(1291, 815);
            this.splitContainer.SplitterDistance = 405;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tbEqLogic);
            this.tabControl.Size = new System.Drawing.Size(1291, 405);
            this.tabControl.Controls.SetChildIndex(this.tbEqLogic, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Size = new System.Drawing.Size(1283, 379);
            this.tabPage1.Tag = "OP_Title";
            // 
            // txtOutputName
            // 
            this.txtOutputName.Location = new System.Drawing.Point(233, 16);
            this.txtOutputName.Name = "txtOutputName";
            this.txtOutputName.Size = new System.Drawing.Size(186, 20);
            this.txtOutputName.TabIndex = 0;
            // 
            // lblOutputName
            // 
            this.lblOutputName.Location = new System.Drawing.Point(18, 19);
            this.lblOutputName.Name = "lblOutputName";
            this.lblOutputName.Size = new System.Drawing.Size(209, 16);
            this.lblOutputName.TabIndex = 1;
            this.lblOutputName.Tag = "lblOutputName";
            this.lblOutputName.Text = "Nome";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.chkInterLockOutput);
            this.panel1.Controls.Add(this.chkNoOutputHistory);
            this.panel1.Controls.Add(this.lblOutputFunctionDescription);
            this.panel1.Controls.Add(this.groupOutputFunctionModeSettings);
            this.panel1.Controls.Add(this.lblOutputFunction);
            this.panel1.Controls.Add(this.cmbOutputFunction);
            this.panel1.Controls.Add(this.lblOutputName);
            this.panel1.Controls.Add(this.txtOutputName);
            this.panel1.Location = new System.Drawing.Point(1, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1276, 376);
            this.panel1.TabIndex = 2;
            // 
            // chkInterLockOutput
            // 
            this.chkInterLockOutput.Location = new System.Drawing.Point(695, 269);
            this.chkInterLockOutput.Name = "chkInterLockOutput";
            this.chkInterLockOutput.Size = new System.Drawing.Size(279, 21);
            this.chkInterLockOutput.TabIndex = 38;
            this.chkInterLockOutput.Tag = "";
            this.chkInterLockOutput.Text = "Interblocco uscita";
            this.chkInterLockOutput.UseVisualStyleBackColor = true;
            // 
            // chkNoOutputHistory
            // 
            this.chkNoOutputHistory.Location = new System.Drawing.Point(695, 242);
            this.chkNoOutputHistory.Name = "chkNoOutputHistory";
            this.chkNoOutputHistory.Size = new System.Drawing.Size(279, 21);
            this.chkNoOutputHistory.TabIndex = 37;
            this.chkNoOutputHistory.Tag = "chkNoOutputHistory";
            this.chkNoOutputHistory.Text = "Non mettere a storico movimenti uscita";
            this.chkNoOutputHistory.UseVisualStyleBackColor = true;
            // 
            // lblOutputFunctionDescription
            // 
            this.lblOutputFunctionDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOutputFunctionDescription.Location = new System.Drawing.Point(694, 19);
            this.lblOutputFunctionDescription.Name = "lblOutputFunctionDescription";
            this.lblOutputFunctionDescription.Size = new System.Drawing.Size(352, 184);
            this.lblOutputFunctionDescription.TabIndex = 36;
            this.lblOutputFunctionDescription.Tag = "";
            this.lblOutputFunctionDescription.Text = "functionDescription";
            // 
            // groupOutputFunctionModeSettings
            // 
            this.groupOutputFunctionModeSettings.Controls.Add(this.cmbOutputFunctionUserAndInstaller);
            this.groupOutputFunctionModeSettings.Controls.Add(this.cmbOutputFunctionControlDevice);
            this.groupOutputFunctionModeSettings.Controls.Add(this.cmbOutputFunctionOutput);
            this.groupOutputFunctionModeSettings.Controls.Add(this.cmbOutputFunctionKey);
            this.groupOutputFunctionModeSettings.Controls.Add(this.imgOutputFunction);
            this.groupOutputFunctionModeSettings.Controls.Add(this.cmbOutputFunctionTecnological);
            this.groupOutputFunctionModeSettings.Controls.Add(this.cmbOutputFunctionAddress);
            this.groupOutputFunctionModeSettings.Controls.Add(this.lblOutputArea4);
            this.groupOutputFunctionModeSettings.Controls.Add(this.lblOutputArea3);
            this.groupOutputFunctionModeSettings.Controls.Add(this.lblOutputArea2);
            this.groupOutputFunctionModeSettings.Controls.Add(this.lblOutputArea1);
            this.groupOutputFunctionModeSettings.Controls.Add(this.chkOutputArea4);
            this.groupOutputFunctionModeSettings.Controls.Add(this.chkOutputArea3);
            this.groupOutputFunctionModeSettings.Controls.Add(this.chkOutputArea2);
            this.groupOutputFunctionModeSettings.Controls.Add(this.chkOutputArea1);
            this.groupOutputFunctionModeSettings.Controls.Add(this.cmbOutputDummy);
            this.groupOutputFunctionModeSettings.Controls.Add(this.cmbOutputFunctionUser);
            this.groupOutputFunctionModeSettings.Controls.Add(this.lblOutputFunctionParameter);
            this.groupOutputFunctionModeSettings.Controls.Add(this.cmbOutputFunctionInput);
            this.groupOutputFunctionModeSettings.Controls.Add(this.numOutputTimer);
            this.groupOutputFunctionModeSettings.Controls.Add(this.lblOutputTimer);
            this.groupOutputFunctionModeSettings.Controls.Add(this.lblOutputMode);
            this.groupOutputFunctionModeSettings.Controls.Add(this.cmbOutputFunctionMode);
            this.groupOutputFunctionModeSettings.Location = new System.Drawing.Point(21, 81);
            this.groupOutputFunctionModeSettings.Name = "groupOutputFunctionModeSettings";
            this.groupOutputFunctionModeSettings.Size = new System.Drawing.Size(651, 284);
            this.groupOutputFunctionModeSettings.TabIndex = 35;
            this.groupOutputFunctionModeSettings.TabStop = false;
            this.groupOutputFunctionModeSettings.Tag = "groupOutputFunctionModeSettings";
            this.groupOutputFunctionModeSettings.Text = "Impostazioni funzioni d\'uscita";
            // 
            // cmbOutputFunctionUserAndInstaller
            // 
            this.cmbOutputFunctionUserAndInstaller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionUserAndInstaller.FormattingEnabled = true;
            this.cmbOutputFunctionUserAndInstaller.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionUserAndInstaller.Name = "cmbOutputFunctionUserAndInstaller";
            this.cmbOutputFunctionUserAndInstaller.SelectedData = null;
            this.cmbOutputFunctionUserAndInstaller.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionUserAndInstaller.TabIndex = 53;
            // 
            // cmbOutputFunctionControlDevice
            // 
            this.cmbOutputFunctionControlDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionControlDevice.FormattingEnabled = true;
            this.cmbOutputFunctionControlDevice.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionControlDevice.Name = "cmbOutputFunctionControlDevice";
            this.cmbOutputFunctionControlDevice.SelectedData = null;
            this.cmbOutputFunctionControlDevice.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionControlDevice.TabIndex = 52;
            // 
            // cmbOutputFunctionOutput
            // 
            this.cmbOutputFunctionOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionOutput.FormattingEnabled = true;
            this.cmbOutputFunctionOutput.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionOutput.Name = "cmbOutputFunctionOutput";
            this.cmbOutputFunctionOutput.SelectedData = null;
            this.cmbOutputFunctionOutput.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionOutput.TabIndex = 51;
            // 
            // cmbOutputFunctionKey
            // 
            this.cmbOutputFunctionKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionKey.FormattingEnabled = true;
            this.cmbOutputFunctionKey.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionKey.Name = "cmbOutputFunctionKey";
            this.cmbOutputFunctionKey.SelectedData = null;
            this.cmbOutputFunctionKey.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionKey.TabIndex = 49;
            // 
            // imgOutputFunction
            // 
            this.imgOutputFunction.Location = new System.Drawing.Point(419, 32);
            this.imgOutputFunction.Name = "imgOutputFunction";
            this.imgOutputFunction.Size = new System.Drawing.Size(73, 30);
            this.imgOutputFunction.TabIndex = 37;
            this.imgOutputFunction.TabStop = false;
            // 
            // cmbOutputFunctionTecnological
            // 
            this.cmbOutputFunctionTecnological.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionTecnological.FormattingEnabled = true;
            this.cmbOutputFunctionTecnological.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionTecnological.Name = "cmbOutputFunctionTecnological";
            this.cmbOutputFunctionTecnological.SelectedData = null;
            this.cmbOutputFunctionTecnological.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionTecnological.TabIndex = 48;
            // 
            // cmbOutputFunctionAddress
            // 
            this.cmbOutputFunctionAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionAddress.FormattingEnabled = true;
            this.cmbOutputFunctionAddress.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionAddress.Name = "cmbOutputFunctionAddress";
            this.cmbOutputFunctionAddress.SelectedData = null;
            this.cmbOutputFunctionAddress.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionAddress.TabIndex = 47;
            // 
            // lblOutputArea4
            // 
            this.lblOutputArea4.Location = new System.Drawing.Point(18, 239);
            this.lblOutputArea4.Name = "lblOutputArea4";
            this.lblOutputArea4.Size = new System.Drawing.Size(107, 16);
            this.lblOutputArea4.TabIndex = 46;
            this.lblOutputArea4.Tag = "lblOutputArea4";
            this.lblOutputArea4.Text = "Area 4";
            // 
            // lblOutputArea3
            // 
            this.lblOutputArea3.Location = new System.Drawing.Point(18, 200);
            this.lblOutputArea3.Name = "lblOutputArea3";
            this.lblOutputArea3.Size = new System.Drawing.Size(116, 16);
            this.lblOutputArea3.TabIndex = 45;
            this.lblOutputArea3.Tag = "lblOutputArea3";
            this.lblOutputArea3.Text = "Area 3";
            // 
            // lblOutputArea2
            // 
            this.lblOutputArea2.Location = new System.Drawing.Point(18, 161);
            this.lblOutputArea2.Name = "lblOutputArea2";
            this.lblOutputArea2.Size = new System.Drawing.Size(120, 16);
            this.lblOutputArea2.TabIndex = 44;
            this.lblOutputArea2.Tag = "lblOutputArea2";
            this.lblOutputArea2.Text = "Area 2";
            // 
            // lblOutputArea1
            // 
            this.lblOutputArea1.Location = new System.Drawing.Point(18, 122);
            this.lblOutputArea1.Name = "lblOutputArea1";
            this.lblOutputArea1.Size = new System.Drawing.Size(110, 16);
            this.lblOutputArea1.TabIndex = 43;
            this.lblOutputArea1.Tag = "lblOutputArea1";
            this.lblOutputArea1.Text = "Area 1";
            // 
            // chkOutputArea4
            // 
            this.chkOutputArea4.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chkOutputArea4.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chkOutputArea4.CheckBoxValues = "_ _ _ _";
            this.chkOutputArea4.CheckedColor = System.Drawing.Color.Red;
            this.chkOutputArea4.FocusRectangleBorderSize = 2;
            this.chkOutputArea4.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chkOutputArea4.Location = new System.Drawing.Point(21, 255);
            this.chkOutputArea4.Name = "chkOutputArea4";
            this.chkOutputArea4.Size = new System.Drawing.Size(171, 17);
            this.chkOutputArea4.TabIndex = 42;
            this.chkOutputArea4.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chkOutputArea4.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.chkOutputArea4.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // chkOutputArea3
            // 
            this.chkOutputArea3.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chkOutputArea3.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chkOutputArea3.CheckBoxValues = "_ _ _ _";
            this.chkOutputArea3.CheckedColor = System.Drawing.Color.Red;
            this.chkOutputArea3.FocusRectangleBorderSize = 2;
            this.chkOutputArea3.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chkOutputArea3.Location = new System.Drawing.Point(21, 216);
            this.chkOutputArea3.Name = "chkOutputArea3";
            this.chkOutputArea3.Size = new System.Drawing.Size(171, 17);
            this.chkOutputArea3.TabIndex = 41;
            this.chkOutputArea3.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chkOutputArea3.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.chkOutputArea3.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // chkOutputArea2
            // 
            this.chkOutputArea2.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chkOutputArea2.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chkOutputArea2.CheckBoxValues = "_ _ _ _";
            this.chkOutputArea2.CheckedColor = System.Drawing.Color.Red;
            this.chkOutputArea2.FocusRectangleBorderSize = 2;
            this.chkOutputArea2.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chkOutputArea2.Location = new System.Drawing.Point(21, 177);
            this.chkOutputArea2.Name = "chkOutputArea2";
            this.chkOutputArea2.Size = new System.Drawing.Size(171, 17);
            this.chkOutputArea2.TabIndex = 40;
            this.chkOutputArea2.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chkOutputArea2.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.chkOutputArea2.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // chkOutputArea1
            // 
            this.chkOutputArea1.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chkOutputArea1.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chkOutputArea1.CheckBoxValues = "_ _ _ _";
            this.chkOutputArea1.CheckedColor = System.Drawing.Color.Red;
            this.chkOutputArea1.FocusRectangleBorderSize = 2;
            this.chkOutputArea1.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chkOutputArea1.Location = new System.Drawing.Point(21, 138);
            this.chkOutputArea1.Name = "chkOutputArea1";
            this.chkOutputArea1.Size = new System.Drawing.Size(171, 17);
            this.chkOutputArea1.TabIndex = 39;
            this.chkOutputArea1.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chkOutputArea1.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.chkOutputArea1.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // cmbOutputDummy
            // 
            this.cmbOutputDummy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputDummy.Enabled = false;
            this.cmbOutputDummy.FormattingEnabled = true;
            this.cmbOutputDummy.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputDummy.Name = "cmbOutputDummy";
            this.cmbOutputDummy.SelectedData = null;
            this.cmbOutputDummy.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputDummy.TabIndex = 38;
            // 
            // cmbOutputFunctionUser
            // 
            this.cmbOutputFunctionUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionUser.FormattingEnabled = true;
            this.cmbOutputFunctionUser.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionUser.Name = "cmbOutputFunctionUser";
            this.cmbOutputFunctionUser.SelectedData = null;
            this.cmbOutputFunctionUser.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionUser.TabIndex = 37;
            // 
            // lblOutputFunctionParameter
            // 
            this.lblOutputFunctionParameter.Location = new System.Drawing.Point(16, 87);
            this.lblOutputFunctionParameter.Name = "lblOutputFunctionParameter";
            this.lblOutputFunctionParameter.Size = new System.Drawing.Size(231, 16);
            this.lblOutputFunctionParameter.TabIndex = 36;
            this.lblOutputFunctionParameter.Tag = "lblOutputFunctionParameter";
            this.lblOutputFunctionParameter.Text = "Parametro";
            // 
            // cmbOutputFunctionInput
            // 
            this.cmbOutputFunctionInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionInput.FormattingEnabled = true;
            this.cmbOutputFunctionInput.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionInput.Name = "cmbOutputFunctionInput";
            this.cmbOutputFunctionInput.SelectedData = null;
            this.cmbOutputFunctionInput.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionInput.TabIndex = 35;
            // 
            // numOutputTimer
            // 
            this.numOutputTimer.Location = new System.Drawing.Point(253, 59);
            this.numOutputTimer.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numOutputTimer.Name = "numOutputTimer";
            this.numOutputTimer.Size = new System.Drawing.Size(160, 20);
            this.numOutputTimer.TabIndex = 33;
            this.numOutputTimer.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblOutputTimer
            // 
            this.lblOutputTimer.Location = new System.Drawing.Point(16, 61);
            this.lblOutputTimer.Name = "lblOutputTimer";
            this.lblOutputTimer.Size = new System.Drawing.Size(231, 18);
            this.lblOutputTimer.TabIndex = 34;
            this.lblOutputTimer.Tag = "lblOutputTimer";
            this.lblOutputTimer.Text = "Timer";
            // 
            // lblOutputMode
            // 
            this.lblOutputMode.Location = new System.Drawing.Point(16, 35);
            this.lblOutputMode.Name = "lblOutputMode";
            this.lblOutputMode.Size = new System.Drawing.Size(231, 16);
            this.lblOutputMode.TabIndex = 5;
            this.lblOutputMode.Tag = "lblOutputMode";
            this.lblOutputMode.Text = "Modo";
            // 
            // cmbOutputFunctionMode
            // 
            this.cmbOutputFunctionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionMode.FormattingEnabled = true;
            this.cmbOutputFunctionMode.Location = new System.Drawing.Point(253, 32);
            this.cmbOutputFunctionMode.Name = "cmbOutputFunctionMode";
            this.cmbOutputFunctionMode.SelectedData = null;
            this.cmbOutputFunctionMode.Size = new System.Drawing.Size(160, 21);
            this.cmbOutputFunctionMode.TabIndex = 3;
            // 
            // lblOutputFunction
            // 
            this.lblOutputFunction.Location = new System.Drawing.Point(18, 49);
            this.lblOutputFunction.Name = "lblOutputFunction";
            this.lblOutputFunction.Size = new System.Drawing.Size(209, 16);
            this.lblOutputFunction.TabIndex = 4;
            this.lblOutputFunction.Tag = "lblOutputFunction";
            this.lblOutputFunction.Text = "Funzione d\'uscita";
            // 
            // cmbOutputFunction
            // 
            this.cmbOutputFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunction.FormattingEnabled = true;
            this.cmbOutputFunction.Location = new System.Drawing.Point(233, 46);
            this.cmbOutputFunction.Name = "cmbOutputFunction";
            this.cmbOutputFunction.SelectedData = null;
            this.cmbOutputFunction.Size = new System.Drawing.Size(331, 21);
            this.cmbOutputFunction.Sorted = true;
            this.cmbOutputFunction.TabIndex = 2;
            // 
            // tbEqLogic
            // 
            this.tbEqLogic.Controls.Add(this.panel2);
            this.tbEqLogic.Location = new System.Drawing.Point(4, 22);
            this.tbEqLogic.Name = "tbEqLogic";
            this.tbEqLogic.Padding = new System.Windows.Forms.Padding(3);
            this.tbEqLogic.Size = new System.Drawing.Size(598, 174);
            this.tbEqLogic.TabIndex = 1;
            this.tbEqLogic.Tag = "lblLogicEquation";
            this.tbEqLogic.Text = "Equazioni logiche";
            this.tbEqLogic.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.groupOutputFunctionModeSettingsEq);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.cmbOutputFunctionEq);
            this.panel2.Location = new System.Drawing.Point(1, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(594, 171);
            this.panel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.cblLogicEq8);
            this.panel3.Controls.Add(this.lblLogicEq8);
            this.panel3.Controls.Add(this.cmbLogicEq8);
            this.panel3.Controls.Add(this.cblLogicEq1);
            this.panel3.Controls.Add(this.cblLogicEq7);
            this.panel3.Controls.Add(this.lblLogicEq7);
            this.panel3.Controls.Add(this.cmbLogicEq7);
            this.panel3.Controls.Add(this.cblLogicEq6);
            this.panel3.Controls.Add(this.lblLogicEq6);
            this.panel3.Controls.Add(this.cmbLogicEq6);
            this.panel3.Controls.Add(this.cblLogicEq5);
            this.panel3.Controls.Add(this.lblLogicEq5);
            this.panel3.Controls.Add(this.cmbLogicEq5);
            this.panel3.Controls.Add(this.cblLogicEq4);
            this.panel3.Controls.Add(this.lblLogicEq4);
            this.panel3.Controls.Add(this.cmbLogicEq4);
            this.panel3.Controls.Add(this.cblLogicEq3);
            this.panel3.Controls.Add(this.lblLogicEq3);
            this.panel3.Controls.Add(this.cmbLogicEq3);
            this.panel3.Controls.Add(this.cblLogicEq2);
            this.panel3.Controls.Add(this.lblLogicEq2);
            this.panel3.Controls.Add(this.cmbLogicEq2);
            this.panel3.Controls.Add(this.lblLogicEq1);
            this.panel3.Controls.Add(this.cmbLogicEq1);
            this.panel3.Location = new System.Drawing.Point(693, 30);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(558, 278);
            this.panel3.TabIndex = 39;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 15);
            this.label1.TabIndex = 62;
            this.label1.Tag = "lblLogicEquation";
            this.label1.Text = "Equazioni Logiche";
            // 
            // cblLogicEq8
            // 
            this.cblLogicEq8.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.cblLogicEq8.CheckBoxAppearance = System.Windows.Forms.Appearance.Button;
            this.cblLogicEq8.CheckBoxValues = "_ _ _ _";
            this.cblLogicEq8.CheckedColor = System.Drawing.Color.Green;
            this.cblLogicEq8.FocusRectangleBorderSize = 2;
            this.cblLogicEq8.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.cblLogicEq8.Location = new System.Drawing.Point(113, 236);
            this.cblLogicEq8.Name = "cblLogicEq8";
            this.cblLogicEq8.Size = new System.Drawing.Size(433, 20);
            this.cblLogicEq8.TabIndex = 61;
            this.cblLogicEq8.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.cblLogicEq8.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.cblLogicEq8.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // lblLogicEq8
            // 
            this.lblLogicEq8.AutoSize = true;
            this.lblLogicEq8.Location = new System.Drawing.Point(12, 239);
            this.lblLogicEq8.Name = "lblLogicEq8";
            this.lblLogicEq8.Size = new System.Drawing.Size(32, 13);
            this.lblLogicEq8.TabIndex = 60;
            this.lblLogicEq8.Tag = "";
            this.lblLogicEq8.Text = "Eq 8)";
            // 
            // cmbLogicEq8
            // 
            this.cmbLogicEq8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogicEq8.FormattingEnabled = true;
            this.cmbLogicEq8.Location = new System.Drawing.Point(50, 236);
            this.cmbLogicEq8.Name = "cmbLogicEq8";
            this.cmbLogicEq8.SelectedData = null;
            this.cmbLogicEq8.Size = new System.Drawing.Size(57, 21);
            this.cmbLogicEq8.TabIndex = 59;
            // 
            // cblLogicEq1
            // 
            this.cblLogicEq1.BackColor = System.Drawing.Color.Transparent;
            this.cblLogicEq1.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.cblLogicEq1.CheckBoxAppearance = System.Windows.Forms.Appearance.Button;
            this.cblLogicEq1.CheckBoxValues = "_ _ _ _";
            this.cblLogicEq1.CheckedColor = System.Drawing.Color.Green;
            this.cblLogicEq1.FocusRectangleBorderSize = 2;
            this.cblLogicEq1.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.cblLogicEq1.Location = new System.Drawing.Point(113, 47);
            this.cblLogicEq1.Name = "cblLogicEq1";
            this.cblLogicEq1.Size = new System.Drawing.Size(433, 20);
            this.cblLogicEq1.TabIndex = 40;
            this.cblLogicEq1.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.cblLogicEq1.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.cblLogicEq1.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // cblLogicEq7
            // 
            this.cblLogicEq7.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.cblLogicEq7.CheckBoxAppearance = System.Windows.Forms.Appearance.Button;
            this.cblLogicEq7.CheckBoxValues = "_ _ _ _";
            this.cblLogicEq7.CheckedColor = System.Drawing.Color.Green;
            this.cblLogicEq7.FocusRectangleBorderSize = 2;
            this.cblLogicEq7.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.cblLogicEq7.Location = new System.Drawing.Point(113, 209);
            this.cblLogicEq7.Name = "cblLogicEq7";
            this.cblLogicEq7.Size = new System.Drawing.Size(433, 20);
            this.cblLogicEq7.TabIndex = 58;
            this.cblLogicEq7.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.cblLogicEq7.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.cblLogicEq7.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // lblLogicEq7
            // 
            this.lblLogicEq7.AutoSize = true;
            this.lblLogicEq7.Location = new System.Drawing.Point(12, 212);
            this.lblLogicEq7.Name = "lblLogicEq7";
            this.lblLogicEq7.Size = new System.Drawing.Size(32, 13);
            this.lblLogicEq7.TabIndex = 57;
            this.lblLogicEq7.Tag = "";
            this.lblLogicEq7.Text = "Eq 7)";
            // 
            // cmbLogicEq7
            // 
            this.cmbLogicEq7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogicEq7.FormattingEnabled = true;
            this.cmbLogicEq7.Location = new System.Drawing.Point(50, 209);
            this.cmbLogicEq7.Name = "cmbLogicEq7";
            this.cmbLogicEq7.SelectedData = null;
            this.cmbLogicEq7.Size = new System.Drawing.Size(57, 21);
            this.cmbLogicEq7.TabIndex = 56;
            // 
            // cblLogicEq6
            // 
            this.cblLogicEq6.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.cblLogicEq6.CheckBoxAppearance = System.Windows.Forms.Appearance.Button;
            this.cblLogicEq6.CheckBoxValues = "_ _ _ _";
            this.cblLogicEq6.CheckedColor = System.Drawing.Color.Green;
            this.cblLogicEq6.FocusRectangleBorderSize = 2;
            this.cblLogicEq6.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.cblLogicEq6.Location = new System.Drawing.Point(113, 182);
            this.cblLogicEq6.Name = "cblLogicEq6";
            this.cblLogicEq6.Size = new System.Drawing.Size(433, 20);
            this.cblLogicEq6.TabIndex = 55;
            this.cblLogicEq6.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.cblLogicEq6.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.cblLogicEq6.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // lblLogicEq6
            // 
            this.lblLogicEq6.AutoSize = true;
            this.lblLogicEq6.Location = new System.Drawing.Point(12, 185);
            this.lblLogicEq6.Name = "lblLogicEq6";
            this.lblLogicEq6.Size = new System.Drawing.Size(32, 13);
            this.lblLogicEq6.TabIndex = 54;
            this.lblLogicEq6.Tag = "";
            this.lblLogicEq6.Text = "Eq 6)";
            // 
            // cmbLogicEq6
            // 
            this.cmbLogicEq6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogicEq6.FormattingEnabled = true;
            this.cmbLogicEq6.Location = new System.Drawing.Point(50, 182);
            this.cmbLogicEq6.Name = "cmbLogicEq6";
            this.cmbLogicEq6.SelectedData = null;
            this.cmbLogicEq6.Size = new System.Drawing.Size(57, 21);
            this.cmbLogicEq6.TabIndex = 53;
            // 
            // cblLogicEq5
            // 
            this.cblLogicEq5.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.cblLogicEq5.CheckBoxAppearance = System.Windows.Forms.Appearance.Button;
            this.cblLogicEq5.CheckBoxValues = "_ _ _ _";
            this.cblLogicEq5.CheckedColor = System.Drawing.Color.Green;
            this.cblLogicEq5.FocusRectangleBorderSize = 2;
            this.cblLogicEq5.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.cblLogicEq5.Location = new System.Drawing.Point(113, 155);
            this.cblLogicEq5.Name = "cblLogicEq5";
            this.cblLogicEq5.Size = new System.Drawing.Size(433, 20);
            this.cblLogicEq5.TabIndex = 52;
            this.cblLogicEq5.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.cblLogicEq5.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.cblLogicEq5.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // lblLogicEq5
            // 
            this.lblLogicEq5.AutoSize = true;
            this.lblLogicEq5.Location = new System.Drawing.Point(12, 158);
            this.lblLogicEq5.Name = "lblLogicEq5";
            this.lblLogicEq5.Size = new System.Drawing.Size(32, 13);
            this.lblLogicEq5.TabIndex = 51;
            this.lblLogicEq5.Tag = "";
            this.lblLogicEq5.Text = "Eq 5)";
            // 
            // cmbLogicEq5
            // 
            this.cmbLogicEq5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogicEq5.FormattingEnabled = true;
            this.cmbLogicEq5.Location = new System.Drawing.Point(50, 155);
            this.cmbLogicEq5.Name = "cmbLogicEq5";
            this.cmbLogicEq5.SelectedData = null;
            this.cmbLogicEq5.Size = new System.Drawing.Size(57, 21);
            this.cmbLogicEq5.TabIndex = 50;
            // 
            // cblLogicEq4
            // 
            this.cblLogicEq4.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.cblLogicEq4.CheckBoxAppearance = System.Windows.Forms.Appearance.Button;
            this.cblLogicEq4.CheckBoxValues = "_ _ _ _";
            this.cblLogicEq4.CheckedColor = System.Drawing.Color.Green;
            this.cblLogicEq4.FocusRectangleBorderSize = 2;
            this.cblLogicEq4.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.cblLogicEq4.Location = new System.Drawing.Point(113, 128);
            this.cblLogicEq4.Name = "cblLogicEq4";
            this.cblLogicEq4.Size = new System.Drawing.Size(433, 20);
            this.cblLogicEq4.TabIndex = 49;
            this.cblLogicEq4.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.cblLogicEq4.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.cblLogicEq4.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // lblLogicEq4
            // 
            this.lblLogicEq4.AutoSize = true;
            this.lblLogicEq4.Location = new System.Drawing.Point(12, 131);
            this.lblLogicEq4.Name = "lblLogicEq4";
            this.lblLogicEq4.Size = new System.Drawing.Size(32, 13);
            this.lblLogicEq4.TabIndex = 48;
            this.lblLogicEq4.Tag = "";
            this.lblLogicEq4.Text = "Eq 4)";
            // 
            // cmbLogicEq4
            // 
            this.cmbLogicEq4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogicEq4.FormattingEnabled = true;
            this.cmbLogicEq4.Location = new System.Drawing.Point(50, 128);
            this.cmbLogicEq4.Name = "cmbLogicEq4";
            this.cmbLogicEq4.SelectedData = null;
            this.cmbLogicEq4.Size = new System.Drawing.Size(57, 21);
            this.cmbLogicEq4.TabIndex = 47;
            // 
            // cblLogicEq3
            // 
            this.cblLogicEq3.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.cblLogicEq3.CheckBoxAppearance = System.Windows.Forms.Appearance.Button;
            this.cblLogicEq3.CheckBoxValues = "_ _ _ _";
            this.cblLogicEq3.CheckedColor = System.Drawing.Color.Green;
            this.cblLogicEq3.FocusRectangleBorderSize = 2;
            this.cblLogicEq3.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.cblLogicEq3.Location = new System.Drawing.Point(113, 101);
            this.cblLogicEq3.Name = "cblLogicEq3";
            this.cblLogicEq3.Size = new System.Drawing.Size(433, 20);
            this.cblLogicEq3.TabIndex = 46;
            this.cblLogicEq3.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.cblLogicEq3.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.cblLogicEq3.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // lblLogicEq3
            // 
            this.lblLogicEq3.AutoSize = true;
            this.lblLogicEq3.Location = new System.Drawing.Point(12, 104);
            this.lblLogicEq3.Name = "lblLogicEq3";
            this.lblLogicEq3.Size = new System.Drawing.Size(32, 13);
            this.lblLogicEq3.TabIndex = 45;
            this.lblLogicEq3.Tag = "";
            this.lblLogicEq3.Text = "Eq 3)";
            // 
            // cmbLogicEq3
            // 
            this.cmbLogicEq3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogicEq3.FormattingEnabled = true;
            this.cmbLogicEq3.Location = new System.Drawing.Point(50, 101);
            this.cmbLogicEq3.Name = "cmbLogicEq3";
            this.cmbLogicEq3.SelectedData = null;
            this.cmbLogicEq3.Size = new System.Drawing.Size(57, 21);
            this.cmbLogicEq3.TabIndex = 44;
            // 
            // cblLogicEq2
            // 
            this.cblLogicEq2.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.cblLogicEq2.CheckBoxAppearance = System.Windows.Forms.Appearance.Button;
            this.cblLogicEq2.CheckBoxValues = "_ _ _ _";
            this.cblLogicEq2.CheckedColor = System.Drawing.Color.Green;
            this.cblLogicEq2.FocusRectangleBorderSize = 2;
            this.cblLogicEq2.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.cblLogicEq2.Location = new System.Drawing.Point(113, 74);
            this.cblLogicEq2.Name = "cblLogicEq2";
            this.cblLogicEq2.Size = new System.Drawing.Size(433, 20);
            this.cblLogicEq2.TabIndex = 43;
            this.cblLogicEq2.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.cblLogicEq2.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.cblLogicEq2.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // lblLogicEq2
            // 
            this.lblLogicEq2.AutoSize = true;
            this.lblLogicEq2.Location = new System.Drawing.Point(12, 77);
            this.lblLogicEq2.Name = "lblLogicEq2";
            this.lblLogicEq2.Size = new System.Drawing.Size(32, 13);
            this.lblLogicEq2.TabIndex = 42;
            this.lblLogicEq2.Tag = "";
            this.lblLogicEq2.Text = "Eq 2)";
            // 
            // cmbLogicEq2
            // 
            this.cmbLogicEq2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogicEq2.FormattingEnabled = true;
            this.cmbLogicEq2.Location = new System.Drawing.Point(50, 74);
            this.cmbLogicEq2.Name = "cmbLogicEq2";
            this.cmbLogicEq2.SelectedData = null;
            this.cmbLogicEq2.Size = new System.Drawing.Size(57, 21);
            this.cmbLogicEq2.TabIndex = 41;
            // 
            // lblLogicEq1
            // 
            this.lblLogicEq1.AutoSize = true;
            this.lblLogicEq1.Location = new System.Drawing.Point(12, 50);
            this.lblLogicEq1.Name = "lblLogicEq1";
            this.lblLogicEq1.Size = new System.Drawing.Size(32, 13);
            this.lblLogicEq1.TabIndex = 5;
            this.lblLogicEq1.Tag = "";
            this.lblLogicEq1.Text = "Eq 1)";
            // 
            // cmbLogicEq1
            // 
            this.cmbLogicEq1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogicEq1.FormattingEnabled = true;
            this.cmbLogicEq1.Location = new System.Drawing.Point(50, 47);
            this.cmbLogicEq1.Name = "cmbLogicEq1";
            this.cmbLogicEq1.SelectedData = null;
            this.cmbLogicEq1.Size = new System.Drawing.Size(57, 21);
            this.cmbLogicEq1.TabIndex = 4;
            // 
            // groupOutputFunctionModeSettingsEq
            // 
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.cmbOutputFunctionUserAndInstallerEq);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.cmbOutputFunctionControlDeviceEq);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.cmbOutputFunctionOutputEq);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.cmbOutputFunctionKeyEq);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.imgOutputFunctionEq);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.cmbOutputFunctionTecnologicalEq);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.cmbOutputFunctionAddressEq);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.lblEqOutputArea4);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.lblEqOutputArea3);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.lblEqOutputArea2);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.lblEqOutputArea1);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.chkEqOutputArea4);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.chkEqOutputArea3);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.chkEqOutputArea2);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.chkEqOutputArea1);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.cmbOutputDummyEq);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.cmbOutputFunctionUserEq);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.lblOutputFunctionParameterEq);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.cmbOutputFunctionInputEq);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.numOutputTimerEq);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.lblOutputTimerEq);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.lblOutputModeEq);
            this.groupOutputFunctionModeSettingsEq.Controls.Add(this.cmbOutputFunctionModeEq);
            this.groupOutputFunctionModeSettingsEq.Location = new System.Drawing.Point(8, 62);
            this.groupOutputFunctionModeSettingsEq.Name = "groupOutputFunctionModeSettingsEq";
            this.groupOutputFunctionModeSettingsEq.Size = new System.Drawing.Size(651, 284);
            this.groupOutputFunctionModeSettingsEq.TabIndex = 38;
            this.groupOutputFunctionModeSettingsEq.TabStop = false;
            this.groupOutputFunctionModeSettingsEq.Tag = "groupOutputFunctionModeSettingsEq";
            this.groupOutputFunctionModeSettingsEq.Text = "Impostazioni funzioni d\'uscita";
            // 
            // cmbOutputFunctionUserAndInstallerEq
            // 
            this.cmbOutputFunctionUserAndInstallerEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionUserAndInstallerEq.FormattingEnabled = true;
            this.cmbOutputFunctionUserAndInstallerEq.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionUserAndInstallerEq.Name = "cmbOutputFunctionUserAndInstallerEq";
            this.cmbOutputFunctionUserAndInstallerEq.SelectedData = null;
            this.cmbOutputFunctionUserAndInstallerEq.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionUserAndInstallerEq.TabIndex = 54;
            // 
            // cmbOutputFunctionControlDeviceEq
            // 
            this.cmbOutputFunctionControlDeviceEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionControlDeviceEq.FormattingEnabled = true;
            this.cmbOutputFunctionControlDeviceEq.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionControlDeviceEq.Name = "cmbOutputFunctionControlDeviceEq";
            this.cmbOutputFunctionControlDeviceEq.SelectedData = null;
            this.cmbOutputFunctionControlDeviceEq.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionControlDeviceEq.TabIndex = 53;
            // 
            // cmbOutputFunctionOutputEq
            // 
            this.cmbOutputFunctionOutputEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionOutputEq.FormattingEnabled = true;
            this.cmbOutputFunctionOutputEq.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionOutputEq.Name = "cmbOutputFunctionOutputEq";
            this.cmbOutputFunctionOutputEq.SelectedData = null;
            this.cmbOutputFunctionOutputEq.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionOutputEq.TabIndex = 50;
            // 
            // cmbOutputFunctionKeyEq
            // 
            this.cmbOutputFunctionKeyEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionKeyEq.FormattingEnabled = true;
            this.cmbOutputFunctionKeyEq.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionKeyEq.Name = "cmbOutputFunctionKeyEq";
            this.cmbOutputFunctionKeyEq.SelectedData = null;
            this.cmbOutputFunctionKeyEq.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionKeyEq.TabIndex = 49;
            // 
            // imgOutputFunctionEq
            // 
            this.imgOutputFunctionEq.Location = new System.Drawing.Point(419, 32);
            this.imgOutputFunctionEq.Name = "imgOutputFunctionEq";
            this.imgOutputFunctionEq.Size = new System.Drawing.Size(73, 30);
            this.imgOutputFunctionEq.TabIndex = 37;
            this.imgOutputFunctionEq.TabStop = false;
            // 
            // cmbOutputFunctionTecnologicalEq
            // 
            this.cmbOutputFunctionTecnologicalEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionTecnologicalEq.FormattingEnabled = true;
            this.cmbOutputFunctionTecnologicalEq.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionTecnologicalEq.Name = "cmbOutputFunctionTecnologicalEq";
            this.cmbOutputFunctionTecnologicalEq.SelectedData = null;
            this.cmbOutputFunctionTecnologicalEq.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionTecnologicalEq.TabIndex = 48;
            // 
            // cmbOutputFunctionAddressEq
            // 
            this.cmbOutputFunctionAddressEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionAddressEq.FormattingEnabled = true;
            this.cmbOutputFunctionAddressEq.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionAddressEq.Name = "cmbOutputFunctionAddressEq";
            this.cmbOutputFunctionAddressEq.SelectedData = null;
            this.cmbOutputFunctionAddressEq.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionAddressEq.TabIndex = 47;
            // 
            // lblEqOutputArea4
            // 
            this.lblEqOutputArea4.Location = new System.Drawing.Point(18, 239);
            this.lblEqOutputArea4.Name = "lblEqOutputArea4";
            this.lblEqOutputArea4.Size = new System.Drawing.Size(107, 16);
            this.lblEqOutputArea4.TabIndex = 46;
            this.lblEqOutputArea4.Tag = "lblOutputArea4";
            this.lblEqOutputArea4.Text = "Area 4";
            // 
            // lblEqOutputArea3
            // 
            this.lblEqOutputArea3.Location = new System.Drawing.Point(18, 200);
            this.lblEqOutputArea3.Name = "lblEqOutputArea3";
            this.lblEqOutputArea3.Size = new System.Drawing.Size(116, 16);
            this.lblEqOutputArea3.TabIndex = 45;
            this.lblEqOutputArea3.Tag = "lblOutputArea3";
            this.lblEqOutputArea3.Text = "Area 3";
            // 
            // lblEqOutputArea2
            // 
            this.lblEqOutputArea2.Location = new System.Drawing.Point(18, 161);
            this.lblEqOutputArea2.Name = "lblEqOutputArea2";
            this.lblEqOutputArea2.Size = new System.Drawing.Size(120, 16);
            this.lblEqOutputArea2.TabIndex = 44;
            this.lblEqOutputArea2.Tag = "lblOutputArea2";
            this.lblEqOutputArea2.Text = "Area 2";
            // 
            // lblEqOutputArea1
            // 
            this.lblEqOutputArea1.Location = new System.Drawing.Point(18, 122);
            this.lblEqOutputArea1.Name = "lblEqOutputArea1";
            this.lblEqOutputArea1.Size = new System.Drawing.Size(110, 16);
            this.lblEqOutputArea1.TabIndex = 43;
            this.lblEqOutputArea1.Tag = "lblOutputArea1";
            this.lblEqOutputArea1.Text = "Area 1";
            // 
            // chkEqOutputArea4
            // 
            this.chkEqOutputArea4.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chkEqOutputArea4.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chkEqOutputArea4.CheckBoxValues = "_ _ _ _";
            this.chkEqOutputArea4.CheckedColor = System.Drawing.Color.Red;
            this.chkEqOutputArea4.FocusRectangleBorderSize = 2;
            this.chkEqOutputArea4.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chkEqOutputArea4.Location = new System.Drawing.Point(21, 255);
            this.chkEqOutputArea4.Name = "chkEqOutputArea4";
            this.chkEqOutputArea4.Size = new System.Drawing.Size(171, 17);
            this.chkEqOutputArea4.TabIndex = 42;
            this.chkEqOutputArea4.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chkEqOutputArea4.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.chkEqOutputArea4.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // chkEqOutputArea3
            // 
            this.chkEqOutputArea3.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chkEqOutputArea3.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chkEqOutputArea3.CheckBoxValues = "_ _ _ _";
            this.chkEqOutputArea3.CheckedColor = System.Drawing.Color.Red;
            this.chkEqOutputArea3.FocusRectangleBorderSize = 2;
            this.chkEqOutputArea3.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chkEqOutputArea3.Location = new System.Drawing.Point(21, 216);
            this.chkEqOutputArea3.Name = "chkEqOutputArea3";
            this.chkEqOutputArea3.Size = new System.Drawing.Size(171, 17);
            this.chkEqOutputArea3.TabIndex = 41;
            this.chkEqOutputArea3.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chkEqOutputArea3.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.chkEqOutputArea3.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // chkEqOutputArea2
            // 
            this.chkEqOutputArea2.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chkEqOutputArea2.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chkEqOutputArea2.CheckBoxValues = "_ _ _ _";
            this.chkEqOutputArea2.CheckedColor = System.Drawing.Color.Red;
            this.chkEqOutputArea2.FocusRectangleBorderSize = 2;
            this.chkEqOutputArea2.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chkEqOutputArea2.Location = new System.Drawing.Point(21, 177);
            this.chkEqOutputArea2.Name = "chkEqOutputArea2";
            this.chkEqOutputArea2.Size = new System.Drawing.Size(171, 17);
            this.chkEqOutputArea2.TabIndex = 40;
            this.chkEqOutputArea2.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chkEqOutputArea2.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.chkEqOutputArea2.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // chkEqOutputArea1
            // 
            this.chkEqOutputArea1.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chkEqOutputArea1.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chkEqOutputArea1.CheckBoxValues = "_ _ _ _";
            this.chkEqOutputArea1.CheckedColor = System.Drawing.Color.Red;
            this.chkEqOutputArea1.FocusRectangleBorderSize = 2;
            this.chkEqOutputArea1.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chkEqOutputArea1.Location = new System.Drawing.Point(21, 138);
            this.chkEqOutputArea1.Name = "chkEqOutputArea1";
            this.chkEqOutputArea1.Size = new System.Drawing.Size(171, 17);
            this.chkEqOutputArea1.TabIndex = 39;
            this.chkEqOutputArea1.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chkEqOutputArea1.Value = new bool[] {
        false,
        false,
        false,
        false};
            this.chkEqOutputArea1.Values = new bool[] {
        false,
        false,
        false,
        false};
            // 
            // cmbOutputDummyEq
            // 
            this.cmbOutputDummyEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputDummyEq.Enabled = false;
            this.cmbOutputDummyEq.FormattingEnabled = true;
            this.cmbOutputDummyEq.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputDummyEq.Name = "cmbOutputDummyEq";
            this.cmbOutputDummyEq.SelectedData = null;
            this.cmbOutputDummyEq.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputDummyEq.TabIndex = 38;
            // 
            // cmbOutputFunctionUserEq
            // 
            this.cmbOutputFunctionUserEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionUserEq.FormattingEnabled = true;
            this.cmbOutputFunctionUserEq.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionUserEq.Name = "cmbOutputFunctionUserEq";
            this.cmbOutputFunctionUserEq.SelectedData = null;
            this.cmbOutputFunctionUserEq.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionUserEq.TabIndex = 37;
            // 
            // lblOutputFunctionParameterEq
            // 
            this.lblOutputFunctionParameterEq.Location = new System.Drawing.Point(16, 87);
            this.lblOutputFunctionParameterEq.Name = "lblOutputFunctionParameterEq";
            this.lblOutputFunctionParameterEq.Size = new System.Drawing.Size(231, 16);
            this.lblOutputFunctionParameterEq.TabIndex = 36;
            this.lblOutputFunctionParameterEq.Tag = "lblOutputFunctionParameter";
            this.lblOutputFunctionParameterEq.Text = "Parametro";
            // 
            // cmbOutputFunctionInputEq
            // 
            this.cmbOutputFunctionInputEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionInputEq.FormattingEnabled = true;
            this.cmbOutputFunctionInputEq.Location = new System.Drawing.Point(253, 85);
            this.cmbOutputFunctionInputEq.Name = "cmbOutputFunctionInputEq";
            this.cmbOutputFunctionInputEq.SelectedData = null;
            this.cmbOutputFunctionInputEq.Size = new System.Drawing.Size(239, 21);
            this.cmbOutputFunctionInputEq.TabIndex = 35;
            // 
            // numOutputTimerEq
            // 
            this.numOutputTimerEq.Location = new System.Drawing.Point(253, 59);
            this.numOutputTimerEq.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numOutputTimerEq.Name = "numOutputTimerEq";
            this.numOutputTimerEq.Size = new System.Drawing.Size(160, 20);
            this.numOutputTimerEq.TabIndex = 33;
            this.numOutputTimerEq.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblOutputTimerEq
            // 
            this.lblOutputTimerEq.Location = new System.Drawing.Point(16, 61);
            this.lblOutputTimerEq.Name = "lblOutputTimerEq";
            this.lblOutputTimerEq.Size = new System.Drawing.Size(231, 18);
            this.lblOutputTimerEq.TabIndex = 34;
            this.lblOutputTimerEq.Tag = "lblOutputTimer";
            this.lblOutputTimerEq.Text = "Timer";
            // 
            // lblOutputModeEq
            // 
            this.lblOutputModeEq.Location = new System.Drawing.Point(16, 35);
            this.lblOutputModeEq.Name = "lblOutputModeEq";
            this.lblOutputModeEq.Size = new System.Drawing.Size(231, 16);
            this.lblOutputModeEq.TabIndex = 5;
            this.lblOutputModeEq.Tag = "lblOutputMode";
            this.lblOutputModeEq.Text = "Modo";
            // 
            // cmbOutputFunctionModeEq
            // 
            this.cmbOutputFunctionModeEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionModeEq.FormattingEnabled = true;
            this.cmbOutputFunctionModeEq.Location = new System.Drawing.Point(253, 32);
            this.cmbOutputFunctionModeEq.Name = "cmbOutputFunctionModeEq";
            this.cmbOutputFunctionModeEq.SelectedData = null;
            this.cmbOutputFunctionModeEq.Size = new System.Drawing.Size(160, 21);
            this.cmbOutputFunctionModeEq.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(5, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(209, 16);
            this.label8.TabIndex = 37;
            this.label8.Tag = "lblLogicFunction";
            this.label8.Text = "Funzione logica";
            // 
            // cmbOutputFunctionEq
            // 
            this.cmbOutputFunctionEq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunctionEq.FormattingEnabled = true;
            this.cmbOutputFunctionEq.Location = new System.Drawing.Point(220, 27);
            this.cmbOutputFunctionEq.Name = "cmbOutputFunctionEq";
            this.cmbOutputFunctionEq.SelectedData = null;
            this.cmbOutputFunctionEq.Size = new System.Drawing.Size(331, 21);
            this.cmbOutputFunctionEq.Sorted = true;
            this.cmbOutputFunctionEq.TabIndex = 36;
            // 
            // OutputPage
            // 
            this.Name = "OutputPage";
            this.Size = new System.Drawing.Size(1291, 815);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupOutputFunctionModeSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgOutputFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOutputTimer)).EndInit();
            this.tbEqLogic.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupOutputFunctionModeSettingsEq.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgOutputFunctionEq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOutputTimerEq)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private ExtendedTextBox txtOutputName;
		private System.Windows.Forms.Label lblOutputName;
		private System.Windows.Forms.Panel panel1;
		private ExtendedComboBox cmbOutputFunction;
		private ExtendedComboBox cmbOutputFunctionMode;
		private System.Windows.Forms.Label lblOutputFunction;
		private System.Windows.Forms.Label lblOutputMode;
		private CustomOutputTimer numOutputTimer;
		private System.Windows.Forms.Label lblOutputTimer;
        private System.Windows.Forms.GroupBox groupOutputFunctionModeSettings;
        private System.Windows.Forms.Label lblOutputFunctionParameter;
        private ExtendedComboBox cmbOutputFunctionInput;
        private ExtendedComboBox cmbOutputFunctionUser;
        private ExtendedComboBox cmbOutputDummy;
        private CustomCheckBoxListControl chkOutputArea1;
        private CheckBoxListControl chkOutputArea4;
        private CheckBoxListControl chkOutputArea3;
        private CheckBoxListControl chkOutputArea2;
        private System.Windows.Forms.Label lblOutputArea4;
        private System.Windows.Forms.Label lblOutputArea3;
        private System.Windows.Forms.Label lblOutputArea2;
        private System.Windows.Forms.Label lblOutputArea1;
        private ExtendedComboBox cmbOutputFunctionAddress;
        private ExtendedComboBox cmbOutputFunctionTecnological;
        private System.Windows.Forms.Label lblOutputFunctionDescription;
        private System.Windows.Forms.PictureBox imgOutputFunction;
        private ExtendedComboBox cmbOutputFunctionKey;
        private ExtendedCheckBox chkNoOutputHistory;
        private System.Windows.Forms.TabPage tbEqLogic;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupOutputFunctionModeSettingsEq;
        private ExtendedComboBox cmbOutputFunctionKeyEq;
        private System.Windows.Forms.PictureBox imgOutputFunctionEq;
        private ExtendedComboBox cmbOutputFunctionTecnologicalEq;
        private ExtendedComboBox cmbOutputFunctionAddressEq;
        private System.Windows.Forms.Label lblEqOutputArea4;
        private System.Windows.Forms.Label lblEqOutputArea3;
        private System.Windows.Forms.Label lblEqOutputArea2;
        private System.Windows.Forms.Label lblEqOutputArea1;
        private CheckBoxListControl chkEqOutputArea4;
        private CheckBoxListControl chkEqOutputArea3;
        private CheckBoxListControl chkEqOutputArea2;
        private CustomCheckBoxListControl chkEqOutputArea1;
        private ExtendedComboBox cmbOutputDummyEq;
        private ExtendedComboBox cmbOutputFunctionUserEq;
        private System.Windows.Forms.Label lblOutputFunctionParameterEq;
        private ExtendedComboBox cmbOutputFunctionInputEq;
        private CustomOutputTimer numOutputTimerEq;
        private System.Windows.Forms.Label lblOutputTimerEq;
        private System.Windows.Forms.Label lblOutputModeEq;
        private ExtendedComboBox cmbOutputFunctionModeEq;
        private System.Windows.Forms.Label label8;
        private ExtendedComboBox cmbOutputFunctionEq;
        private System.Windows.Forms.Panel panel3;
        private CheckBoxListControl cblLogicEq1;
        private System.Windows.Forms.Label lblLogicEq1;
        private ExtendedComboBox cmbLogicEq1;
        private CheckBoxListControl cblLogicEq8;
        private System.Windows.Forms.Label lblLogicEq8;
        private ExtendedComboBox cmbLogicEq8;
        private CheckBoxListControl cblLogicEq7;
        private System.Windows.Forms.Label lblLogicEq7;
        private ExtendedComboBox cmbLogicEq7;
        private CheckBoxListControl cblLogicEq6;
        private System.Windows.Forms.Label lblLogicEq6;
        private ExtendedComboBox cmbLogicEq6;
        private CheckBoxListControl cblLogicEq5;
        private System.Windows.Forms.Label lblLogicEq5;
        private ExtendedComboBox cmbLogicEq5;
        private CheckBoxListControl cblLogicEq4;
        private System.Windows.Forms.Label lblLogicEq4;
        private ExtendedComboBox cmbLogicEq4;
        private CheckBoxListControl cblLogicEq3;
        private System.Windows.Forms.Label lblLogicEq3;
        private ExtendedComboBox cmbLogicEq3;
        private CheckBoxListControl cblLogicEq2;
        private System.Windows.Forms.Label lblLogicEq2;
        private ExtendedComboBox cmbLogicEq2;
        private System.Windows.Forms.Label label1;
        private ExtendedComboBox cmbOutputFunctionOutputEq;
        private ExtendedComboBox cmbOutputFunctionOutput;
        private ExtendedComboBox cmbOutputFunctionControlDevice;
        private ExtendedComboBox cmbOutputFunctionControlDeviceEq;
        private ExtendedComboBox cmbOutputFunctionUserAndInstaller;
        private ExtendedComboBox cmbOutputFunctionUserAndInstallerEq;
        private ExtendedCheckBox chkInterLockOutput;
	}
}
