using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Browsers.Devices.Device485Setup;
using MultiDRX.Devices485.Devices;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Asks which model a device is when the device can't tell: a Sensorone product
    /// (DeviceTypeSelection.Tres) or a siren version (DeviceTypeSelection.Leda). One radio button
    /// a model; the choice is read from SensoroneType or Siren485Type after ShowDialog. Shown
    /// tells whether the question was already asked.
    /// </summary>
    public class DeviceTypeSelectionForm : Form
    {
        private readonly DeviceTypeSelection _selection;
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel();
        private readonly Button _okButton = new Button();
        private bool _shown;

        public DeviceTypeSelectionForm(DeviceTypeSelection selection)
        {
            _selection = selection;

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(240, 200);

            _panel.FlowDirection = FlowDirection.TopDown;
            _panel.SetBounds(12, 12, 216, 140);
            Array values = selection == DeviceTypeSelection.Tres ? Enum.GetValues(typeof(SensoroneType)) : Enum.GetValues(typeof(Siren485Type));
            foreach (object value in values)
            {
                RadioButton rb = new RadioButton();
                rb.AutoSize = true;
                rb.Text = value.ToString();
                // The Sensorone models are named by the same keys as on the Sensorone page.
                if (selection == DeviceTypeSelection.Tres)
                    rb.Tag = "GEN_TresType" + (int)value;
                rb.Checked = _panel.Controls.Count == 0;
                rb.CheckedChanged += delegate { if (rb.Checked) SetChoice(value); };
                _panel.Controls.Add(rb);
            }
            SetChoice(values.GetValue(0));

            _okButton.Tag = "GNR_OkButton";
            _okButton.Text = "OK";
            _okButton.DialogResult = DialogResult.OK;
            _okButton.SetBounds(82, 162, 75, 25);
            AcceptButton = _okButton;

            Controls.Add(_panel);
            Controls.Add(_okButton);
            BSLocalization.getInstance().StringManager.SetControlText(this);
        }

        private void SetChoice(object value)
        {
            if (_selection == DeviceTypeSelection.Tres)
                SensoroneType = (SensoroneType)value;
            else
                Siren485Type = (Siren485Type)value;
        }

        public SensoroneType SensoroneType { get; private set; }

        public Siren485Type Siren485Type { get; private set; }

        /// <summary>
        /// True once the dialog has been shown.
        /// </summary>
        public new bool Shown
        {
            get { return _shown; }
        }

        protected override void OnShown(EventArgs e)
        {
            _shown = true;
            base.OnShown(e);
        }
    }
}
