/*
 * Edits a ModemInitialization object through two combo boxes, two check boxes and a custom-string
 * text box, and shows the resulting init string in a read-only box. Assigning Parameters
 * subscribes to its InitStringChanged event and calls LoadParameters, which pushes the values into
 * the controls. Each control handler writes its value straight back to Parameters, and the event
 * refreshes the init string box. There is no loading flag, so any handler that fires during
 * loading writes the loaded value back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MultiDRX.Settings;
using GalleRex.Localization;

namespace MultiDRX.Controls
{
  public partial class ModemInitControl : UserControl, IStringManaged
  {
    private MultiDRX.Settings.ModemInitialization _parameters;

    public ModemInitControl()
    {
      InitializeComponent();

      InitControls();

      Parameters = new MultiDRX.Settings.ModemInitialization();
    }

    /// <summary>
    /// Re-reads the current Parameters into the controls, for use after the object has been changed
    /// elsewhere.
    /// </summary>
    public virtual void RefreshParameters()
    {
      LoadParameters();
    }

    #region Properties

    [ReadOnly(true)]
    [Browsable(false)]
    public MultiDRX.Settings.ModemInitialization Parameters 
    { 
      get 
      { 
        return _parameters; 
      } 
      set 
      {
        _parameters = value;
        Parameters.InitStringChanged += new EventHandler(_parameters_InitStringChanged);
        LoadParameters();
      } 
    }

    #endregion

    protected virtual void InitControls()
    {
      // Speaker Mode
      cmbSpeakerON.Items.AddRange(SPEAKER_MODES);

      // Speaker Volume
      cmbSpeakerVolume.Items.AddRange(SPEAKER_VOLUMES);
    }

    /// <summary>
    /// These static arrays are built before the first instance exists, so the constructor's
    /// InitControls call can add them. Each item pairs a localization key with the enum value that
    /// the combo box exposes as SelectedData. All instances share the same items.
    /// </summary>
    private static GalleRex.Localization.StringItem[] SPEAKER_MODES = 
    { 
      new StringItem(MultiDRXLocalization.getInstance().StringManager,"MI_SPEAKER_MODE_ALWAYS_OFF", MultiDRX.Settings.SpeakerMode.AlwaysOff), 
      new StringItem(MultiDRXLocalization.getInstance().StringManager,"MI_SPEAKER_MODE_ON_DURING_CONNECTION", MultiDRX.Settings.SpeakerMode.OnDuringConnection) 
    };
    private static GalleRex.Localization.StringItem[] SPEAKER_VOLUMES = 
    { 
      new StringItem(MultiDRXLocalization.getInstance().StringManager,"MI_SPEAKER_VOLUME_LOW", MultiDRX.Settings.SpeakerVolume.Lowest), 
      new StringItem(MultiDRXLocalization.getInstance().StringManager,"MI_SPEAKER_VOLUME_MEDIUM", MultiDRX.Settings.SpeakerVolume.Medium), 
      new StringItem(MultiDRXLocalization.getInstance().StringManager,"MI_SPEAKER_VOLUME_HIGH", MultiDRX.Settings.SpeakerVolume.Maximum) 
    };

    protected virtual void LoadParameters()
    {
      if (Parameters == null)
        return;

      // Speaker Settings
      cmbSpeakerON.SelectedData = Parameters.SpeakerMode;
      cmbSpeakerVolume.SelectedData = Parameters.SpeakerVolume;
      chkReset.Checked = Parameters.Reset;
      // Checked means ResponseMode X3; any other mode shows as unchecked, and toggling the box
      // writes only X3 or X2.
      chkDialTone.Checked = (Parameters.ResponseMode == ResponseMode.X3);

      // Custom Parameters
      txtCustomString.Text = Parameters.CustomParameters;

      // Final Init String
      SetInitStringTextbox();
    }

    private void cmbSpeakerON_SelectedIndexChanged(object sender, EventArgs e)
    {
      Parameters.SpeakerMode = (MultiDRX.Settings.SpeakerMode)cmbSpeakerON.SelectedData;
    }

    private void cmbSpeakerVolume_SelectedIndexChanged(object sender, EventArgs e)
    {
      Parameters.SpeakerVolume = (MultiDRX.Settings.SpeakerVolume)cmbSpeakerVolume.SelectedData;
    }

    private void chkReset_CheckedChanged(object sender, EventArgs e)
    {
      Parameters.Reset = chkReset.Checked;
    }

    private void chkDialTone_CheckedChanged(object sender, EventArgs e)
    {
      Parameters.ResponseMode = (chkDialTone.Checked ? ResponseMode.X3 : ResponseMode.X2);
    }

    private void txtCustomString_TextChanged(object sender, EventArgs e)
    {
      Parameters.CustomParameters = txtCustomString.Text;
    }

    void _parameters_InitStringChanged(object sender, EventArgs e)
    {
      SetInitStringTextbox();
    }

    private void SetInitStringTextbox()
    {
      // Prefixes the localized MI_MODEM_INIT text, giving "<label>: <init string>"; Parameters
      // must not be null here.
      txtInitString.Text = StringManager.GetString("MI_MODEM_INIT")+": "+Parameters.InitString;
    }

    #region IStringManaged Members

    public GalleRex.Localization.StringManager StringManager
    {
      get { return MultiDRXLocalization.getInstance().StringManager; }
    }

    #endregion
  }
}
