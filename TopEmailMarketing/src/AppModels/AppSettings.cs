using System.CodeDom.Compiler;

namespace AppModels
{

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class AppSettings : global::System.Configuration.ApplicationSettingsBase
    {

        public static AppSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("mongodb://127.0.0.1:27017")]
        public string MongoConnectionString
        {
            get
            {
                return ((string)(this["MongoConnectionString"]));
            }
        }

        private static AppSettings defaultInstance = ((AppSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new AppSettings())));
    }
}
