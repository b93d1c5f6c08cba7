using System.Configuration;

namespace GalleRex.BrowserOne.Properties {
    
    /// <summary>
    /// The program keeps several instances of the settings (the main form's, the options', the
    /// updater's Default) and saves them in turn, each its own changed values.
    /// </summary>
    [SettingsProvider(typeof(ChangedSettingsProvider))]
    internal sealed partial class Settings {
    }
    
    /// <summary>
    /// The local file provider, handed only the values changed since the last save, as .NET's
    /// writes them; Mono's writes every value it is handed, so the instance saved last put back
    /// the values it had read before the others saved theirs.
    /// </summary>
    internal class ChangedSettingsProvider : LocalFileSettingsProvider {
        
        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection values) {
            SettingsPropertyValueCollection changed = new SettingsPropertyValueCollection();
            foreach (SettingsPropertyValue value in values) {
                if (value.IsDirty) changed.Add(value);
            }
            base.SetPropertyValues(context, changed);
            foreach (SettingsPropertyValue value in changed) {
                value.IsDirty = false;
            }
        }
    }
}
