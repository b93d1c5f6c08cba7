using System;
using System.Drawing;
using System.Windows.Forms;
using MultiDRX;

namespace GalleRex.Browsers.Forms.Device485Management
{
    /// <summary>
    /// Codes of the RS485 diagnostic: a device answering from a forced address reports an invalid
    /// argument, which the diagnostic accepts.
    /// </summary>
    public static class DMErrorCode
    {
        public const CommunicationErrors INVALID_ADDRESS = CommunicationErrors.InvalidArgument;
    }

    /// <summary>
    /// Asks the range of inputs (zones) whose RS485 devices the diagnostic reads.
    /// </summary>
    public class Device485DiagnosticSelectionForm : Form
    {
        private NumericUpDown _fromInput = new NumericUpDown();
        private NumericUpDown _toInput = new NumericUpDown();

        /// <param name="firstInput">First input on the bus, the input of the device at address 1</param>
        /// <param name="inputCount">Number of the panel's inputs</param>
        public Device485DiagnosticSelectionForm(int firstInput, int inputCount)
        {
            Text = BSLocalization.getInstance().StringManager.GetString("D485DiagnosticForm_Title");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(220, 110);
            foreach (NumericUpDown input in new NumericUpDown[] { _fromInput, _toInput })
            {
                input.Minimum = firstInput;
                input.Maximum = Math.Max(firstInput, inputCount);
                input.Width = 80;
            }
            _fromInput.Location = new Point(20, 20);
            _toInput.Location = new Point(120, 20);
            _fromInput.Value = _fromInput.Minimum;
            _toInput.Value = _toInput.Maximum;
            Button ok = new Button();
            ok.Text = BSLocalization.getInstance().StringManager.GetString("GNR_OkButton");
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(20, 65);
            Button cancel = new Button();
            cancel.Text = BSLocalization.getInstance().StringManager.GetString("GNR_CancelButton");
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(120, 65);
            Controls.AddRange(new Control[] { _fromInput, _toInput, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// First input of the range, numbered as the panel's inputs (those of the bus from firstInput)
        /// </summary>
        public int FromInput
        {
            get { return (int)Math.Min(_fromInput.Value, _toInput.Value); }
        }

        /// <summary>
        /// Last input of the range, numbered as FromInput
        /// </summary>
        public int ToInput
        {
            get { return (int)Math.Max(_fromInput.Value, _toInput.Value); }
        }
    }
}
