using MongoDB.Driver;
using MongoDB.Driver.Core.Operations;

namespace ShareCommon
{
    /// <summary>
    /// Static but not readonly, so these field names can be reassigned at runtime and the change
    /// affects all readers.
    /// </summary>
    public static class Constances
    {
      public static string EmailList = "EmailList";
      public static string Title = "Title";
      public static string Content= "Content";
    }
}
