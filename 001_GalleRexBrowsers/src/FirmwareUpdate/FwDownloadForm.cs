using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GalleRex.Browsers.FirmwareUpdate
{
    /// <summary>
    /// Lists the firmware packages of the online archive; those not yet in the local archive come
    /// checked. SelectedItems gives the checked ones, to download.
    /// </summary>
    public class FwDownloadForm : Form
    {
        private CheckedListBox _list = new CheckedListBox();

        public FwDownloadForm(List<FwUpdaterItem> items, List<string> localArchiveFiles)
        {
            Text = BSLocalization.getInstance().StringManager.GetString("WIZ_DOWNLOAD_TITLE");
            ClientSize = new Size(400, 300);
            _list.Dock = DockStyle.Fill;
            _list.CheckOnClick = true;
            foreach (FwUpdaterItem item in items)
            {
                bool local = localArchiveFiles.Exists(f => Path.GetFileName(f) == item.Filename);
                _list.Items.Add(item, !local);
            }
            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 36;
            Button ok = new Button();
            ok.Text = BSLocalization.getInstance().StringManager.GetString("GNR_OkButton");
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(230, 6);
            Button cancel = new Button();
            cancel.Text = BSLocalization.getInstance().StringManager.GetString("GNR_CancelButton");
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(315, 6);
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            Controls.Add(_list);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public List<FwUpdaterItem> SelectedItems()
        {
            List<FwUpdaterItem> selected = new List<FwUpdaterItem>();
            foreach (FwUpdaterItem item in _list.CheckedItems)
            {
                selected.Add(item);
            }
            return selected;
        }
    }
}
