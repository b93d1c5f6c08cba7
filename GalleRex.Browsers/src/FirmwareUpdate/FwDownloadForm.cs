/*
 * Shows a dialog with one tickable row for each offered package. Rows are added in the order of
 * items, so a row index is also an index into _items. After the dialog closes, SelectedItems maps
 * the ticked rows back to packages. A package counts as present when localFiles holds its
 * Filename.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.Browsers.FirmwareUpdate
{
    /// <summary>
    /// Lists the firmware packages that the update server offers; the user ticks the ones to
    /// download. Packages already in the local archive are shown unticked and marked as present.
    /// </summary>
    public class FwDownloadForm : Form
    {
        private readonly CheckedListBox _list = new CheckedListBox();
        private readonly List<FwUpdaterItem> _items;

        public FwDownloadForm(List<FwUpdaterItem> items, List<string> localFiles)
        {
            _items = items;

            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 300);

            _list.Dock = DockStyle.Fill;
            _list.CheckOnClick = true;
            foreach (FwUpdaterItem item in items)
            {
                // A null localFiles marks nothing as present, so every row starts ticked.
                bool present = localFiles != null && localFiles.Contains(item.Filename);
                // A present package gets the localized archive label after its text and starts
                // unticked.
                _list.Items.Add(present ? item + " (" + BSLocalization.getInstance().StringManager.GetString("lblLocalArchive") + ")" : item.ToString(), !present);
            }

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            Button cancel = new Button();
            cancel.Tag = "GNR_CancelButton";
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            Button ok = new Button();
            ok.Tag = "GNR_OkButton";
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            // With right-to-left flow, Cancel, which is added first, sits at the right edge and OK
            // sits to its left.
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;

            // Docking is laid out from the last added control, so the button strip takes the
            // bottom first and the list fills the rest.
            Controls.Add(_list);
            Controls.Add(buttons);
            BSLocalization.getInstance().StringManager.SetControlText(this);
        }

        /// <summary>
        /// The ticked packages, in the order of the list.
        /// </summary>
        public List<FwUpdaterItem> SelectedItems()
        {
            List<FwUpdaterItem> selected = new List<FwUpdaterItem>();
            // CheckedIndices are row numbers, and they match indices into _items because one row
            // was added for each item, in order.
            foreach (int index in _list.CheckedIndices)
                selected.Add(_items[index]);
            return selected;
        }
    }
}
