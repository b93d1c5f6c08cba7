/*
 * Holds the controls and state of the gateway information form. _device is the gateway whose
 * bootloader status and firmware versions are read one after another once the form is shown.
 * _testmode is fixed by the constructor: it shows btnSetBoot and prints versions with all four
 * parts instead of only major and minor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Localization;
using MultiDRX;
using MultiDRX.Devices485.Devices;
using MultiDRX.Devices485.Commands;


namespace GalleRex.Browsers.Forms
{
    public partial class GatewayNGTRXInfoFormPanel : Form, IStringManaged
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlError;
        private BlinkingImage blinkingImage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlVersion;
        private System.Windows.Forms.Label lblVersioneModuloRadio;
        private System.Windows.Forms.Label lblVersione;
        private System.Windows.Forms.Label lblVersioneRadioValue;
        private System.Windows.Forms.Label lblVersioneValue;
        private System.Windows.Forms.Label lblVersioneBootloaderValue;
        private System.Windows.Forms.Label lblVersioneBootloader;
        private System.Windows.Forms.Button btnSetBoot;
        private System.Windows.Forms.Panel pnlBootloading;
        private System.Windows.Forms.Label lblWizPanelCompleteUpdateWarning;
        private BlinkingImage blinkingImage2;
        /// <summary>
        /// Stays null if the form is created without a device, and then OnShown makes no requests.
        /// </summary>
        private GatewayNGTRX _device = null;
        private bool _testmode;
    }
}
