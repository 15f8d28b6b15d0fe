namespace Localization
{
    /// <summary>The licence level that AppSettingNames turns into a setting name.</summary>
    public enum LicenseLevel
    {
        Display,
        Trial,
        Basic
    }
}
