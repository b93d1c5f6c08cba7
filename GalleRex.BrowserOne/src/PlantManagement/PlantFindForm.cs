/*
 * Collects plant search criteria but does no searching itself. Each click on Find, or Enter
 * through AcceptButton, raises FindRequest with the six text fields and the exact-match flag, and
 * the subscriber does the matching. AddField lays out the fields top to bottom and shares a
 * running y coordinate with the constructor, so the checkbox and button land below the last row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Browsers.Database;

namespace GalleRex.BrowserOne.PlantManagement
{
    /// <summary>
    /// Find box of the plant list. Each click on Find raises FindRequest with the criteria; the
    /// list selects the next plant that matches. A plant name given by the caller is filled in.
    /// </summary>
    public class PlantFindForm : Form, IStringManaged
    {
        private TextBox tbId = new TextBox();
        private TextBox tbName = new TextBox();
        private TextBox tbOwner = new TextBox();
        private TextBox tbAddress = new TextBox();
        private TextBox tbPhone = new TextBox();
        private TextBox tbGuid = new TextBox();
        private CheckBox cbExact = new CheckBox();
        private Button btnFind = new Button();

        public event EventHandler<FindRequestEventArgs> FindRequest;

        public PlantFindForm(DataBindingManager plantList, string plantName)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 250);
            Text = StringManager.GetString("PM_FIND");

            // Running top coordinate, which AddField advances by 28 per row. Six rows starting at
            // 10 put the boxes at 10, 38, 66, 94, 122 and 150 and leave y at 178 for the checkbox.
            // The Find button sits at 203, so its bottom edge at 228 is inside the 250-pixel
            // client height.
            int y = 10;
            AddField("PM_ID", tbId, ref y);
            AddField("PM_NAME", tbName, ref y);
            AddField("PM_OWNER", tbOwner, ref y);
            AddField("PM_OWNER_ADDR", tbAddress, ref y);
            AddField("PM_OWNER_PHONE", tbPhone, ref y);
            AddField("PM_SYNC", tbGuid, ref y);
            tbName.Text = plantName;

            cbExact.Location = new Point(110, y);
            cbExact.AutoSize = true;
            cbExact.Text = "=";
            btnFind.Location = new Point(210, y + 25);
            btnFind.Size = new Size(100, 25);
            btnFind.Text = StringManager.GetString("PM_FIND");
            btnFind.Click += new EventHandler(btnFind_Click);
            Controls.Add(cbExact);
            Controls.Add(btnFind);
            AcceptButton = btnFind;
        }

        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        /// <summary>
        /// Puts a localized label at x 10 and the given box at x 110 on row y, then moves y down 28
        /// pixels for the next row.
        /// </summary>
        private void AddField(string labelKey, TextBox box, ref int y)
        {
            Label label = new Label();
            label.Location = new Point(10, y + 3);
            label.Size = new Size(95, 20);
            label.Text = StringManager.GetString(labelKey);
            box.Location = new Point(110, y);
            box.Size = new Size(200, 20);
            Controls.Add(label);
            Controls.Add(box);
            y += 28;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // With no subscriber a click does nothing; empty boxes are passed as empty strings,
            // and the handler decides which criteria apply.
            if (FindRequest != null)
                FindRequest(this, new FindRequestEventArgs(tbId.Text, tbName.Text, tbOwner.Text, tbAddress.Text, tbPhone.Text, tbGuid.Text, cbExact.Checked));
        }
    }
}
