namespace GalleRex.Browsers.GallerexHercola
{
    public partial class AreaPage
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkAreaVisSect = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkAreaVisIns = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.lblAreaName = new System.Windows.Forms.Label();
            this.groupSectorName = new System.Windows.Forms.GroupBox();
            this.txtSector9 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector9 = new System.Windows.Forms.Label();
            this.txtSector16 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector16 = new System.Windows.Forms.Label();
            this.txtSector15 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector15 = new System.Windows.Forms.Label();
            this.txtSector14 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector14 = new System.Windows.Forms.Label();
            this.txtSector13 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector13 = new System.Windows.Forms.Label();
            this.txtSector12 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector12 = new System.Windows.Forms.Label();
            this.txtSector11 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector11 = new System.Windows.Forms.Label();
            this.txtSector10 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector10 = new System.Windows.Forms.Label();
            this.txtSector8 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector8 = new System.Windows.Forms.Label();
            this.txtSector7 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector7 = new System.Windows.Forms.Label();
            this.txtSector6 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector6 = new System.Windows.Forms.Label();
            this.txtSector5 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector5 = new System.Windows.Forms.Label();
            this.txtSector4 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector4 = new System.Windows.Forms.Label();
            this.txtSector3 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector3 = new System.Windows.Forms.Label();
            this.txtSector2 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector1 = new System.Windows.Forms.Label();
            this.txtSector1 = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.lblSector2 = new System.Windows.Forms.Label();
            this.lblAreaOutTime = new System.Windows.Forms.Label();
            this.numAreaOutTime = new GalleRex.Localization.Controls.ExtendedTimerUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtAreaName = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupSectorName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAreaOutTime)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Size = new System.Drawing.Size(898, 766);
            this.splitContainer.SplitterDistance = 114;
            // 
            // tabControl
            // 
            this.tabControl.Size = new System.Drawing.Size(898, 648);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Size = new System.Drawing.Size(890, 622);
            this.tabPage1.Tag = "areaTabPage1";
            // 
            // chkAreaVisSect
            // 
            this.chkAreaVisSect.Location = new System.Drawing.Point( 33, 124);
            this.chkAreaVisSect.Name = "chkAreaVisSect";
            this.chkAreaVisSect.Size = new System.Drawing.Size(278, 17);
            this.chkAreaVisSect.TabIndex = 3;
            this.chkAreaVisSect.Tag = "chkAreaVisSect";
            this.chkAreaVisSect.Text = "Visualizza settori inseriti su inseritore";
            this.chkAreaVisSect.UseVisualStyleBackColor = true;
            // 
            // chkAreaVisIns
            // 
            this.chkAreaVisIns.Location = new System.Drawing.Point( 33, 94);
            this.chkAreaVisIns.Name = "chkAreaVisIns";
            this.chkAreaVisIns.Size = new System.Drawing.Size(278, 17);
            this.chkAreaVisIns.TabIndex = 2;
            this.chkAreaVisIns.Tag = "chkAreaVisIns";
            this.chkAreaVisIns.Text = "Visualizza inserimento parziale su inseritore";
            this.chkAreaVisIns.UseVisualStyleBackColor = true;
            // 
            // lblAreaName
            // 
            this.lblAreaName.Location = new System.Drawing.Point( 30, 32);
            this.lblAreaName.Name = "lblAreaName";
            this.lblAreaName.Size = new System.Drawing.Size(107, 13);
            this.lblAreaName.TabIndex = 1;
            this.lblAreaName.Tag = "lblAreaName";
            this.lblAreaName.Text = "Nome area";
            // 
            // groupSectorName
            // 
            this.groupSectorName.Controls.Add(this.txtSector9);
            this.groupSectorName.Controls.Add(this.lblSector9);
            this.groupSectorName.Controls.Add(this.txtSector16);
            this.groupSectorName.Controls.Add(this.lblSector16);
            this.groupSectorName.Controls.Add(this.txtSector15);
            this.groupSectorName.Controls.Add(this.lblSector15);
            this.groupSectorName.Controls.Add(this.txtSector14);
            this.groupSectorName.Controls.Add(this.lblSector14);
            this.groupSectorName.Controls.Add(this.txtSector13);
            this.groupSectorName.Controls.Add(this.lblSector13);
            this.groupSectorName.Controls.Add(this.txtSector12);
            this.groupSectorName.Controls.Add(this.lblSector12);
            this.groupSectorName.Controls.Add(this.txtSector11);
            this.groupSectorName.Controls.Add(this.lblSector11);
            this.groupSectorName.Controls.Add(this.txtSector10);
            this.groupSectorName.Controls.Add(this.lblSector10);
            this.groupSectorName.Controls.Add(this.txtSector8);
            this.groupSectorName.Controls.Add(this.lblSector8);
            this.groupSectorName.Controls.Add(this.txtSector7);
            this.groupSectorName.Controls.Add(this.lblSector7);
            this.groupSectorName.Controls.Add(this.txtSector6);
            this.groupSectorName.Controls.Add(this.lblSector6);
            this.groupSectorName.Controls.Add(this.txtSector5);
            this.groupSectorName.Controls.Add(this.lblSector5);
            this.groupSectorName.Controls.Add(this.txtSector4);
            this.groupSectorName.Controls.Add(this.lblSector4);
            this.groupSectorName.Controls.Add(this.txtSector3);
            this.groupSectorName.Controls.Add(this.lblSector3);
            this.groupSectorName.Controls.Add(this.txtSector2);
            this.groupSectorName.Controls.Add(this.lblSector1);
            this.groupSectorName.Controls.Add(this.txtSector1);
            this.groupSectorName.Controls.Add(this.lblSector2);
            this.groupSectorName.Location = new System.Drawing.Point(331, 22);
            this.groupSectorName.Name = "groupSectorName";
            this.groupSectorName.Size = new System.Drawing.Size(537, 275);
            this.groupSectorName.TabIndex = 4;
            this.groupSectorName.TabStop = false;
            this.groupSectorName.Tag = "boxSectorName";
            this.groupSectorName.Text = "Nome settori";
            // 
            // txtSector9
            // 
            this.txtSector9.DotButtonVisible = false;
            this.txtSector9.FixedLengthText = false;
            this.txtSector9.Location = new System.Drawing.Point(381, 21);
            this.txtSector9.Name = "txtSector9";
            this.txtSector9.Size = new System.Drawing.Size(136, 20);
            this.txtSector9.TabIndex = 63;
            this.txtSector9.Tag = "";
            this.txtSector9.Text = "                ";
            this.txtSector9.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector9
            // 
            this.lblSector9.Location = new System.Drawing.Point(286, 24);
            this.lblSector9.Name = "lblSector9";
            this.lblSector9.Size = new System.Drawing.Size(89, 13);
            this.lblSector9.TabIndex = 62;
            this.lblSector9.Tag = "lblSector9";
            this.lblSector9.Text = "Nome Settore 9";
            // 
            // txtSector16
            // 
            this.txtSector16.DotButtonVisible = false;
            this.txtSector16.FixedLengthText = false;
            this.txtSector16.Location = new System.Drawing.Point(381, 238);
            this.txtSector16.Name = "txtSector16";
            this.txtSector16.Size = new System.Drawing.Size(136, 20);
            this.txtSector16.TabIndex = 61;
            this.txtSector16.Tag = "";
            this.txtSector16.Text = "                ";
            this.txtSector16.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector16
            // 
            this.lblSector16.Location = new System.Drawing.Point(286, 241);
            this.lblSector16.Name = "lblSector16";
            this.lblSector16.Size = new System.Drawing.Size(89, 13);
            this.lblSector16.TabIndex = 60;
            this.lblSector16.Tag = "lblSector16";
            this.lblSector16.Text = "Nome Settore 16";
            // 
            // txtSector15
            // 
            this.txtSector15.DotButtonVisible = false;
            this.txtSector15.FixedLengthText = false;
            this.txtSector15.Location = new System.Drawing.Point(381, 207);
            this.txtSector15.Name = "txtSector15";
            this.txtSector15.Size = new System.Drawing.Size(136, 20);
            this.txtSector15.TabIndex = 59;
            this.txtSector15.Tag = "";
            this.txtSector15.Text = "                ";
            this.txtSector15.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector15
            // 
            this.lblSector15.Location = new System.Drawing.Point(286, 210);
            this.lblSector15.Name = "lblSector15";
            this.lblSector15.Size = new System.Drawing.Size(89, 13);
            this.lblSector15.TabIndex = 58;
            this.lblSector15.Tag = "lblSector15";
            this.lblSector15.Text = "Nome Settore 15";
            // 
            // txtSector14
            // 
            this.txtSector14.DotButtonVisible = false;
            this.txtSector14.FixedLengthText = false;
            this.txtSector14.Location = new System.Drawing.Point(381, 176);
            this.txtSector14.Name = "txtSector14";
            this.txtSector14.Size = new System.Drawing.Size(136, 20);
            this.txtSector14.TabIndex = 57;
            this.txtSector14.Tag = "";
            this.txtSector14.Text = "                ";
            this.txtSector14.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector14
            // 
            this.lblSector14.Location = new System.Drawing.Point(286, 179);
            this.lblSector14.Name = "lblSector14";
            this.lblSector14.Size = new System.Drawing.Size(89, 13);
            this.lblSector14.TabIndex = 56;
            this.lblSector14.Tag = "lblSector14";
            this.lblSector14.Text = "Nome Settore 14";
            // 
            // txtSector13
            // 
            this.txtSector13.DotButtonVisible = false;
            this.txtSector13.FixedLengthText = false;
            this.txtSector13.Location = new System.Drawing.Point(381, 145);
            this.txtSector13.Name = "txtSector13";
            this.txtSector13.Size = new System.Drawing.Size(136, 20);
            this.txtSector13.TabIndex = 55;
            this.txtSector13.Tag = "";
            this.txtSector13.Text = "                ";
            this.txtSector13.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector13
            // 
            this.lblSector13.Location = new System.Drawing.Point(286, 148);
            this.lblSector13.Name = "lblSector13";
            this.lblSector13.Size = new System.Drawing.Size(89, 13);
            this.lblSector13.TabIndex = 54;
            this.lblSector13.Tag = "lblSector13";
            this.lblSector13.Text = "Nome Settore 13";
            // 
            // txtSector12
            // 
            this.txtSector12.DotButtonVisible = false;
            this.txtSector12.FixedLengthText = false;
            this.txtSector12.Location = new System.Drawing.Point(381, 114);
            this.txtSector12.Name = "txtSector12";
            this.txtSector12.Size = new System.Drawing.Size(136, 20);
            this.txtSector12.TabIndex = 53;
            this.txtSector12.Tag = "";
            this.txtSector12.Text = "                ";
            this.txtSector12.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector12
            // 
            this.lblSector12.Location = new System.Drawing.Point(286, 117);
            this.lblSector12.Name = "lblSector12";
            this.lblSector12.Size = new System.Drawing.Size(89, 13);
            this.lblSector12.TabIndex = 52;
            this.lblSector12.Tag = "lblSector12";
            this.lblSector12.Text = "Nome Settore 12";
            // 
            // txtSector11
            // 
            this.txtSector11.DotButtonVisible = false;
            this.txtSector11.FixedLengthText = false;
            this.txtSector11.Location = new System.Drawing.Point(381, 83);
            this.txtSector11.Name = "txtSector11";
            this.txtSector11.Size = new System.Drawing.Size(136, 20);
            this.txtSector11.TabIndex = 51;
            this.txtSector11.Tag = "";
            this.txtSector11.Text = "                ";
            this.txtSector11.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector11
            // 
            this.lblSector11.Location = new System.Drawing.Point(286, 86);
            this.lblSector11.Name = "lblSector11";
            this.lblSector11.Size = new System.Drawing.Size(89, 13);
            this.lblSector11.TabIndex = 50;
            this.lblSector11.Tag = "lblSector11";
            this.lblSector11.Text = "Nome Settore 11";
            // 
            // txtSector10
            // 
            this.txtSector10.DotButtonVisible = false;
            this.txtSector10.FixedLengthText = false;
            this.txtSector10.Location = new System.Drawing.Point(381, 52);
            this.txtSector10.Name = "txtSector10";
            this.txtSector10.Size = new System.Drawing.Size(136, 20);
            this.txtSector10.TabIndex = 49;
            this.txtSector10.Tag = "";
            this.txtSector10.Text = "                ";
            this.txtSector10.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector10
            // 
            this.lblSector10.Location = new System.Drawing.Point(286, 55);
            this.lblSector10.Name = "lblSector10";
            this.lblSector10.Size = new System.Drawing.Size(89, 13);
            this.lblSector10.TabIndex = 48;
            this.lblSector10.Tag = "lblSector10";
            this.lblSector10.Text = "Nome Settore 10";
            // 
            // txtSector8
            // 
            this.txtSector8.DotButtonVisible = false;
            this.txtSector8.FixedLengthText = false;
            this.txtSector8.Location = new System.Drawing.Point(131, 238);
            this.txtSector8.Name = "txtSector8";
            this.txtSector8.Size = new System.Drawing.Size(136, 20);
            this.txtSector8.TabIndex = 47;
            this.txtSector8.Tag = "";
            this.txtSector8.Text = "                ";
            this.txtSector8.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector8
            // 
            this.lblSector8.Location = new System.Drawing.Point(36, 241);
            this.lblSector8.Name = "lblSector8";
            this.lblSector8.Size = new System.Drawing.Size(89, 13);
            this.lblSector8.TabIndex = 46;
            this.lblSector8.Tag = "lblSector8";
            this.lblSector8.Text = "Nome Settore 8";
            // 
            // txtSector7
            // 
            this.txtSector7.DotButtonVisible = false;
            this.txtSector7.FixedLengthText = false;
            this.txtSector7.Location = new System.Drawing.Point(131, 207);
            this.txtSector7.Name = "txtSector7";
            this.txtSector7.Size = new System.Drawing.Size(136, 20);
            this.txtSector7.TabIndex = 45;
            this.txtSector7.Tag = "";
            this.txtSector7.Text = "                ";
            this.txtSector7.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector7
            // 
            this.lblSector7.Location = new System.Drawing.Point(36, 210);
            this.lblSector7.Name = "lblSector7";
            this.lblSector7.Size = new System.Drawing.Size(89, 13);
            this.lblSector7.TabIndex = 44;
            this.lblSector7.Tag = "lblSector7";
            this.lblSector7.Text = "Nome Settore 7";
            // 
            // txtSector6
            // 
            this.txtSector6.DotButtonVisible = false;
            this.txtSector6.FixedLengthText = false;
            this.txtSector6.Location = new System.Drawing.Point(131, 176);
            this.txtSector6.Name = "txtSector6";
            this.txtSector6.Size = new System.Drawing.Size(136, 20);
            this.txtSector6.TabIndex = 43;
            this.txtSector6.Tag = "";
            this.txtSector6.Text = "                ";
            this.txtSector6.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector6
            // 
            this.lblSector6.Location = new System.Drawing.Point(36, 179);
            this.lblSector6.Name = "lblSector6";
            this.lblSector6.Size = new System.Drawing.Size(89, 13);
            this.lblSector6.TabIndex = 42;
            this.lblSector6.Tag = "lblSector6";
            this.lblSector6.Text = "Nome Settore 6";
            // 
            // txtSector5
            // 
            this.txtSector5.DotButtonVisible = false;
            this.txtSector5.FixedLengthText = false;
            this.txtSector5.Location = new System.Drawing.Point(131, 145);
            this.txtSector5.Name = "txtSector5";
            this.txtSector5.Size = new System.Drawing.Size(136, 20);
            this.txtSector5.TabIndex = 41;
            this.txtSector5.Tag = "";
            this.txtSector5.Text = "                ";
            this.txtSector5.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector5
            // 
            this.lblSector5.Location = new System.Drawing.Point(36, 148);
            this.lblSector5.Name = "lblSector5";
            this.lblSector5.Size = new System.Drawing.Size(89, 13);
            this.lblSector5.TabIndex = 40;
            this.lblSector5.Tag = "lblSector5";
            this.lblSector5.Text = "Nome Settore 5";
            // 
            // txtSector4
            // 
            this.txtSector4.DotButtonVisible = false;
            this.txtSector4.FixedLengthText = false;
            this.txtSector4.Location = new System.Drawing.Point(131, 114);
            this.txtSector4.Name = "txtSector4";
            this.txtSector4.Size = new System.Drawing.Size(136, 20);
            this.txtSector4.TabIndex = 39;
            this.txtSector4.Tag = "";
            this.txtSector4.Text = "                ";
            this.txtSector4.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector4
            // 
            this.lblSector4.Location = new System.Drawing.Point(36, 117);
            this.lblSector4.Name = "lblSector4";
            this.lblSector4.Size = new System.Drawing.Size(89, 13);
            this.lblSector4.TabIndex = 11;
            this.lblSector4.Tag = "lblSector4";
            this.lblSector4.Text = "Nome Settore 4";
            // 
            // txtSector3
            // 
            this.txtSector3.DotButtonVisible = false;
            this.txtSector3.FixedLengthText = false;
            this.txtSector3.Location = new System.Drawing.Point(131, 83);
            this.txtSector3.Name = "txtSector3";
            this.txtSector3.Size = new System.Drawing.Size(136, 20);
            this.txtSector3.TabIndex = 38;
            this.txtSector3.Tag = "";
            this.txtSector3.Text = "                ";
            this.txtSector3.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector3
            // 
            this.lblSector3.Location = new System.Drawing.Point(36, 86);
            this.lblSector3.Name = "lblSector3";
            this.lblSector3.Size = new System.Drawing.Size(89, 13);
            this.lblSector3.TabIndex = 9;
            this.lblSector3.Tag = "lblSector3";
            this.lblSector3.Text = "Nome Settore 3";
            // 
            // txtSector2
            // 
            this.txtSector2.DotButtonVisible = false;
            this.txtSector2.FixedLengthText = false;
            this.txtSector2.Location = new System.Drawing.Point(131, 52);
            this.txtSector2.Name = "txtSector2";
            this.txtSector2.Size = new System.Drawing.Size(136, 20);
            this.txtSector2.TabIndex = 37;
            this.txtSector2.Tag = "";
            this.txtSector2.Text = "                ";
            this.txtSector2.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector1
            // 
            this.lblSector1.Location = new System.Drawing.Point(36, 24);
            this.lblSector1.Name = "lblSector1";
            this.lblSector1.Size = new System.Drawing.Size(89, 13);
            this.lblSector1.TabIndex = 5;
            this.lblSector1.Tag = "lblSector1";
            this.lblSector1.Text = "Nome Settore 1";
            // 
            // txtSector1
            // 
            this.txtSector1.DotButtonVisible = false;
            this.txtSector1.FixedLengthText = false;
            this.txtSector1.Location = new System.Drawing.Point(131, 21);
            this.txtSector1.Name = "txtSector1";
            this.txtSector1.Size = new System.Drawing.Size(136, 20);
            this.txtSector1.TabIndex = 36;
            this.txtSector1.Tag = "";
            this.txtSector1.Text = "                ";
            this.txtSector1.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // lblSector2
            // 
            this.lblSector2.Location = new System.Drawing.Point(36, 55);
            this.lblSector2.Name = "lblSector2";
            this.lblSector2.Size = new System.Drawing.Size(89, 13);
            this.lblSector2.TabIndex = 7;
            this.lblSector2.Tag = "lblSector2";
            this.lblSector2.Text = "Nome Settore 2";
            // 
            // lblAreaOutTime
            // 
            this.lblAreaOutTime.Location = new System.Drawing.Point( 30, 57);
            this.lblAreaOutTime.Name = "lblAreaOutTime";
            this.lblAreaOutTime.Size = new System.Drawing.Size(136, 13);
            this.lblAreaOutTime.TabIndex = 34;
            this.lblAreaOutTime.Tag = "lblAreaOutTime";
            this.lblAreaOutTime.Text = "Tempo di uscita";
            this.lblAreaOutTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numAreaOutTime
            // 
            this.numAreaOutTime.DaysUnit = "gg";
            this.numAreaOutTime.Location = new System.Drawing.Point( 172, 55);
            this.numAreaOutTime.Name = "numAreaOutTime";
            this.numAreaOutTime.ShowDays = false;
            this.numAreaOutTime.Size = new System.Drawing.Size(136, 20);
            this.numAreaOutTime.Step = ((uint)(1u));
            this.numAreaOutTime.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.txtAreaName);
            this.panel1.Controls.Add(this.numAreaOutTime);
            this.panel1.Controls.Add(this.lblAreaOutTime);
            this.panel1.Controls.Add(this.groupSectorName);
            this.panel1.Controls.Add(this.chkAreaVisIns);
            this.panel1.Controls.Add(this.chkAreaVisSect);
            this.panel1.Controls.Add(this.lblAreaName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 616);
            this.panel1.TabIndex = 35;
            // 
            // txtAreaName
            // 
            this.txtAreaName.DotButtonVisible = false;
            this.txtAreaName.FixedLengthText = false;
            this.txtAreaName.Location = new System.Drawing.Point(172, 29);
            this.txtAreaName.Name = "txtAreaName";
            this.txtAreaName.Size = new System.Drawing.Size(136, 20);
            this.txtAreaName.TabIndex = 35;
            this.txtAreaName.Tag = "";
            this.txtAreaName.Text = "                ";
            this.txtAreaName.TextData = new byte[] {
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32)),
        ((byte)(32))};
            // 
            // AreaPage
            // 
            this.Name = "AreaPage";
            this.Size = new System.Drawing.Size(898, 766);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupSectorName.ResumeLayout(false);
            this.groupSectorName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAreaOutTime)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private GalleRex.Localization.Controls.ExtendedCheckBox chkAreaVisIns;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkAreaVisSect;
        private System.Windows.Forms.GroupBox groupSectorName;
        private System.Windows.Forms.Label lblSector4;
        private System.Windows.Forms.Label lblSector3;
        private System.Windows.Forms.Label lblSector1;
        private System.Windows.Forms.Label lblSector2;
        private System.Windows.Forms.Label lblAreaName;
        private System.Windows.Forms.Label lblAreaOutTime;
        private GalleRex.Localization.Controls.ExtendedTimerUpDown numAreaOutTime;
        private System.Windows.Forms.Panel panel1;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtAreaName;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector4;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector3;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector2;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector1;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector9;
        private System.Windows.Forms.Label lblSector9;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector16;
        private System.Windows.Forms.Label lblSector16;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector15;
        private System.Windows.Forms.Label lblSector15;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector14;
        private System.Windows.Forms.Label lblSector14;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector13;
        private System.Windows.Forms.Label lblSector13;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector12;
        private System.Windows.Forms.Label lblSector12;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector11;
        private System.Windows.Forms.Label lblSector11;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector10;
        private System.Windows.Forms.Label lblSector10;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector8;
        private System.Windows.Forms.Label lblSector8;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector7;
        private System.Windows.Forms.Label lblSector7;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector6;
        private System.Windows.Forms.Label lblSector6;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtSector5;
        private System.Windows.Forms.Label lblSector5;
    }
}
