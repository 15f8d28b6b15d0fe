/*
 * Holds process-wide settings and MongoDB access. AccountInfo keeps one account's details in
 * static properties, DB turns the selected connection string into a database handle, and ItemBase
 * gives stored documents a string Id. The connection strings and mongodbType must be set before
 * DB.Get runs. DB.Init must run before any ItemBase-derived type is serialized.
 */
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Conventions;
using MongoDB.Bson;
using MongoDB.Driver;

namespace ShareCommon
{
	/// <summary>
	/// Every member is static, so all callers in the process share one set of values and the last
	/// write wins.
	/// </summary>
	public class AccountInfo
	{
		private static string _Name;
		private static string _Email;
		private static string _Sender;
		private static string _Phone;
		private static string _DbType;
		private static Config _Config;
		public static string Name { get => _Name; set => _Name = value; }
		public static string Email { get => _Email; set => _Email = value; }
		public static string Sender { get => _Sender; set => _Sender = value; }
		public static string Phone { get => _Phone; set => _Phone = value; }
		public static string DbType { get => _DbType; set => _DbType = value; }
		public static Config Config { get => _Config; set => _Config = value; }
	}
	public class DB
	{
		static string _MongoConnectionString;
		static string _MongoDevConnectionString;
		/// <summary>
		/// Starts at 1. A value of 2 selects the dev connection string, and any other value selects
		/// the main one.
		/// </summary>
		static int _mongodbType = 1;
		public static string MongoConnectionString { get => _MongoConnectionString; set => _MongoConnectionString = value; }
		public static string MongoDevConnectionString { get => _MongoDevConnectionString; set => _MongoDevConnectionString = value; }

		public static int mongodbType { get => _mongodbType; set => _mongodbType = value; }
		/// <summary>
		/// Traced: mongodbType 2 ends with MongoDevConnectionString, while 1, 0 or 3 all end with
		/// MongoConnectionString. Every call builds a new MongoClient.
		/// </summary>
		public static IMongoDatabase Get()
		{
			MongoClientSettings clientSettings = MongoClientSettings.FromConnectionString(
				mongodbType == 2 ? DB.MongoDevConnectionString : DB.MongoConnectionString);
			if (mongodbType == 1)
			{
				clientSettings = MongoClientSettings.FromConnectionString(
				 DB.MongoConnectionString);
			}
			if (mongodbType == 2)
			{
				clientSettings = MongoClientSettings.FromConnectionString(
				   DB.MongoDevConnectionString);
			}
			
			// Pins requests to the server's Stable API version 1.
			clientSettings.ServerApi = new ServerApi(ServerApiVersion.V1);
			MongoClient client = new MongoClient(clientSettings);
			return client.GetDatabase("EmailMaketing");
		}

		public static void Init()
		{

			// Registering a class map twice for the same type throws. Init must therefore run
			// once, before the driver auto-maps ItemBase or any subclass.
			BsonClassMap.RegisterClassMap<ItemBase>(cm =>
			{
				cm.AutoMap();
				// Id is a string in C# but stored as a BSON ObjectId, so assigned values must
				// parse as ObjectId hex strings.
				cm.MapIdMember(c => c.Id).SetSerializer(
                                 new MongoDB.Bson.Serialization.Serializers.StringSerializer(BsonType.ObjectId)
                                );
				cm.SetIgnoreExtraElements(true);

			});
		}

	}
	public class ItemBase
	{
		private string _Id;
		[MongoDB.Bson.Serialization.Attributes.BsonId]
		public string Id { get => _Id; set => _Id = value; }
	}
	/// <summary>
	/// Bounce counters for one sender. SenderLockedStr yields "Locked" or an empty string, and
	/// UpdateDateStr falls back to "N/A" the same way EmailDetail.TimeSendStr does.
	/// </summary>
	public class EmailBounce
	{
		private string _Sender;
		private long _TodayDate;
		private long _ToDayBounce;
		private long _TotalBounce;
		private bool _SenderLocked;
		private long _UpdateDate;
		private string _destinations;
		public string Sender { get => _Sender; set => _Sender = value; }
		public long TodayDate { get => _TodayDate; set => _TodayDate = value; }
		public long ToDayBounce { get => _ToDayBounce; set => _ToDayBounce = value; }
		public long TotalBounce { get => _TotalBounce; set => _TotalBounce = value; }
		public bool SenderLocked { get => _SenderLocked; set => _SenderLocked = value; }
		public string SenderLockedStr
		{
			get 
			{
				if (SenderLocked)
				{
					return "Locked";	
				}
				return string.Empty;
			}
		}
		public string UpdateDateStr
		{
			get
			{
				if (UpdateDate > 0)
				{
					try
					{
						var da = Extensions.UnixTimeStampToDateTime(UpdateDate);
						return da.ToString("yyyy-MM-dd HH:mm:ss");
					}
					catch
					{
					}

				}
				return "N/A";
			}
		}
		public long UpdateDate { get => _UpdateDate; set => _UpdateDate = value; }
		public string destinations { get => _destinations; set => _destinations = value; }
	}
}
