namespace Localization
{
    /// <summary>The sending service that AppSettingNames adds to a setting name.</summary>
    public enum SettingScopeKind
    {
        SES,
        SMTP
    }
}
