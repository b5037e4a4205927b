using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;

namespace GScanRegister.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(SettingsBase.Synchronized(new Settings())));

        public Settings()
        {
        }

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("0, 0")]
        public Point GscanTabRegister
        {
            get
            {
                return (Point)this["GscanTabRegister"];
            }
        }
    }
}
