/*
 * Builds a setting name in two steps from the two public static fields: SettingSource chooses a
 * base string from StringPool, then SettingScope appends a suffix. Both fields are mutable, so
 * changing either one changes what the next read of AppSettingName returns.
 */
using Localization;

namespace AppModels
{
    internal class AppSettingNames
    {
        public static LicenseLevel SettingSource = LicenseLevel.Display;

        public static SettingScopeKind SettingScope = SettingScopeKind.SMTP;

        public static string AppSettingName
        {
            get
            {
                // Fallback base, kept only when SettingSource matches neither handled case.
                string settingName = StringPool.GetString2();

                switch (SettingSource)
                {
                    case LicenseLevel.Display:
                        settingName = StringPool.GetString3();
                        break;
                    case LicenseLevel.Trial:
                        settingName = StringPool.GetString4();
                        break;
                }

                // The suffix is appended to whichever base was chosen. A scope with no case leaves
                // the base unchanged.
                switch (SettingScope)
                {
                    case SettingScopeKind.SES:
                        settingName += StringPool.GetString5();
                        break;
                    case SettingScopeKind.SMTP:
                        settingName += StringPool.GetString6();
                        break;
                }

                return settingName;
            }
        }
    }
}
