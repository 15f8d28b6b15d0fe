using System;
using System.IO;
using Newtonsoft.Json;
using ShareCommon;

public class LicenseStorage
{
    /// <summary>
    /// The user's details and the EULA choice (UserInitInfo as JSON), beside the program. It is
    /// created empty the first time it is asked for, so readers always find a file.
    /// </summary>
    public static string GetLicensePath()
    {
        var path = Path.Combine(AppContext.BaseDirectory, "UserInitInfo.json");
        if (!File.Exists(path))
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(new UserInitInfo()));
        }
        return path;
    }
}
