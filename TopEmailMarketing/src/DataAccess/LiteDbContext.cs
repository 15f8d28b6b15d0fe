using System;
using System.IO;
using LiteDB;

namespace DataAccess
{
    /// <summary>
    /// The program's local LiteDB file, kept beside the program.
    /// </summary>
    public static class LiteDbContext
    {
        public static string DatabasePath = Path.Combine(AppContext.BaseDirectory, "TopEmailMarketing.db");

        public static LiteDatabase Open()
        {
            return new LiteDatabase(new ConnectionString { Filename = DatabasePath, Connection = ConnectionType.Shared });
        }
    }
}
