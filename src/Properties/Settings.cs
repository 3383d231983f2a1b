using System.ComponentModel;
using System.Configuration;

namespace SerialComm.Properties {
    
    // This class allows you to handle specific events on the settings class:
    //  The SettingsSaving event is raised before the setting values are saved.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingsSavingEventHandler(object sender, CancelEventArgs e) {
            // Mono saves a setting that still holds its default value as an empty value, which
            // reads back as '\0' for cCaractercontrol. Set again, each is saved as it is.
            foreach (SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
        }
    }
}
