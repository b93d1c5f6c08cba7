/*
 * Holds a fixed-size panel for one RS-485 device group: a read/write mode combo box, a progress
 * bar with a text label, and a status LED made of three overlapping picture boxes.
 * ProgressBarValue clamps the value it gets and switches the LED to green once the bar reaches its
 * maximum. LedColor keeps exactly one LED image visible. Setting Enabled to false swaps the mode
 * and progress controls for a "not supported" label. Mode choices come from a static list of
 * localized StringItems.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.Localization;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Forms.Device485Management
{
    public partial class Device485Control : UserControl, IStringManaged
    {
        public Device485Control()
        {
            this.InitializeComponent();
            // Captured after InitializeComponent, because _fixedSize is still 0x0 while the
            // designer sizes the control and OnSizeChanged lets those changes through.
            _fixedSize = this.Size;
            cmbDevice485Mode.Items.AddRange(Device485ReadWriteModeItems);

            pictureBoxLedRed.Visible = false;
            pictureBoxLedGreen.Visible = false;
            pictureBoxLedDefault.Visible = true;

            // Each new control starts on the Configured mode.
            cmbDevice485Mode.SelectedData = ReadWriteMode.Configured;
            StringManager.SetControlText(this);
        }

        private Size _fixedSize = new Size(0, 0);
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // After construction any resize is undone by setting Size back to the captured size;
            // setting it raises this method once more, which then finds the sizes equal and stops.
            if (!_fixedSize.Equals(new Size(0, 0)))
            {
                if (!Size.Equals(_fixedSize))
                    Size = _fixedSize;
            }
        }

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public override string Text
        {
            get
            {
                return groupBoxDevice485.Text;
            }
            set
            {
                groupBoxDevice485.Text = value;
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int ProgressBarStep
        {
            get
            {
                return progressBarDevice485.Step;
            }
            set
            {
                progressBarDevice485.Step = value;
            }
        }

        private int _readedCount = 0;
        /// <summary>
        /// Plain storage; it is not tied to the progress bar or its label.
        /// </summary>
        public int ReadedCount
        {
            get
            {
                return _readedCount;
            }
            set
            {
                _readedCount = value;
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int ProgressBarMaximum
        {
            get
            {
                return progressBarDevice485.Maximum;
            }
            set
            {
                progressBarDevice485.Maximum = value;
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int ProgressBarValue
        {
            get
            {
                return progressBarDevice485.Value;
            }
            set
            {
                // Clamps into 0..Maximum. With Maximum 10, a value of 12 shows 10 and turns the
                // LED green, 4 shows 4 in gray, and -3 shows 0 in gray. With Maximum 0, a value of
                // 0 stays gray because the value must also be positive.
                if (value >= progressBarDevice485.Maximum && value > 0)
                {
                    progressBarDevice485.Value = progressBarDevice485.Maximum;
                    LedColor = Color.Green;
                }
                else if (value < 0)
                {
                    progressBarDevice485.Value = 0;
                    LedColor = Color.Gray;
                }
                else
                {
                    progressBarDevice485.Value = value;
                    LedColor = Color.Gray;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Color LedColor
        {
            get
            {
                // Green is checked before red; under normal use the setter leaves only one box
                // visible.
                if (pictureBoxLedGreen.Visible == true)
                    return Color.Green;
                if (pictureBoxLedRed.Visible == true)
                    return Color.Red;
                return Color.Gray;
            }
            set
            {
                // Any color other than Green or Red, Gray included, shows the default LED image.
                if (value == Color.Green)
                {
                    pictureBoxLedGreen.Visible = true;
                    pictureBoxLedDefault.Visible = false;
                    pictureBoxLedRed.Visible = false;
                }
                else if (value == Color.Red)
                {
                    pictureBoxLedRed.Visible = true;
                    pictureBoxLedGreen.Visible = false;
                    pictureBoxLedDefault.Visible = false;
                }
                else
                {
                    pictureBoxLedDefault.Visible = true;
                    pictureBoxLedGreen.Visible = false;
                    pictureBoxLedRed.Visible = false;
                }
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ReadWriteMode DeviceSelection
        {
            get
            {
                // Returns whatever the combo box holds as selected data, cast to ReadWriteMode.
                return (ReadWriteMode)cmbDevice485Mode.SelectedData;
            }
            set
            {
                cmbDevice485Mode.SelectedData = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public string ProgressBarText
        {
            get
            {
                return labelProgress.Text;
            }
            set
            {
                labelProgress.Text = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public bool ModeEnabled
        {
            get
            {
                return cmbDevice485Mode.Enabled;
            }
            set
            {
                cmbDevice485Mode.Enabled = value;
            }
        }

        /// <summary>
        /// Hides the base Enabled: turning it off also shows labelNotSupported in place of the
        /// combo box, progress bar and progress label, which share the same area.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                labelNotSupported.Visible = !value;
                cmbDevice485Mode.Visible = value;
                progressBarDevice485.Visible = value;
                labelProgress.Visible = value;
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Built once for the type, using the localization manager available when the class is
        /// first used; every instance adds these same StringItem objects to its combo box.
        /// </summary>
        public static StringItem[] Device485ReadWriteModeItems =
        {
            new StringItem(GalleRex.Browsers.BSLocalization.getInstance().StringManager, "D485M_ModeAll", ReadWriteMode.All),
            new StringItem(GalleRex.Browsers.BSLocalization.getInstance().StringManager, "D485M_ModeUsed", ReadWriteMode.Configured ),
            new StringItem(GalleRex.Browsers.BSLocalization.getInstance().StringManager, "D485M_ModeNone", ReadWriteMode.None )
        };
        #endregion

        public StringManager StringManager
        {
            get
            {
                return GalleRex.Browsers.BSLocalization.getInstance().StringManager;
            }
        }
    }
}
