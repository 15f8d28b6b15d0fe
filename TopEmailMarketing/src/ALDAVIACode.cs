using System.Reflection;

public class ALDAVIACode
{
    /// <summary>
    /// The program's version, as the title bar and the licence key show it.
    /// </summary>
    public static string isVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
}
