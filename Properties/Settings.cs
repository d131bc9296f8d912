using System.Configuration;
using System.Drawing;

namespace PribeZa.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono saves a setting that still holds its default value as an empty one, which a colour
        /// reads back as Color.Empty: before a save every colour is set again, so it is written.
        /// </summary>
        public Settings()
        {
            this.SettingsSaving += (sender, e) =>
            {
                foreach (SettingsProperty Propiedad in this.Properties)
                    if (Propiedad.PropertyType == typeof(Color))
                        this[Propiedad.Name] = this[Propiedad.Name];
            };
        }
    }
}
