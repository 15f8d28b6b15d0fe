/*
 * Defines the email-campaign data types. These are the status labels with a matching enum of send
 * states, a recipient row model, MongoDB collection names, and EmailDetail, a per-send record.
 * EmailDetail inherits its Id from ItemBase, whose class map in DB.Init stores that Id as an
 * ObjectId.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;

namespace ShareCommon
{
	/// <summary>
	/// Display text for each send state, named to match the members of EmailStatus.EmailStatusEnum.
	/// </summary>
	public class EmailStatusStr
	{
		public const string NotSend = "Chưa gửi";
		public const string Unsub= "Unsub";
		public const string Sending= "Đang gửi";
		public const string CanNotSend = "Không gửi được";
		public const string Sent = "Đã gửi";
	}
	/// <summary>
	/// One recipient row. Status holds text rather than the enum, and Info1 through Info10 carry
	/// extra per-recipient values alongside Email and Name.
	/// </summary>
	public class EmailStatus
	{
		/// <summary>
		/// Members take the default values 0 to 4 in listed order, so NotSend is 0 and Sent is 4.
		/// Reordering them changes the meaning of any integer already stored.
		/// </summary>
		public enum EmailStatusEnum
		{
			NotSend,
			Unsub,
			Sending,
			CanNotSend,
			Sent
		}
		private bool _Checked;
		private int _Index;
		private string _Email;
		private string _Status;
		private string _Name;
		private string _Info1;
		private string _Info2;
		private string _Info3;
		private string _Info4;
		private string _Info5;
		private string _Info6;
		private string _Info7;
		private string _Info8;
		private string _Info9;
		private string _Info10;
		private string _Message;
		public bool Checked { get => _Checked; set => _Checked = value; }
		public int Index { get => _Index; set => _Index = value; }
		public string Email { get => _Email; set => _Email = value; }
		public string Status { get => _Status; set => _Status = value; }
		public string Name { get => _Name; set => _Name = value; }
		public string Info1 { get => _Info1; set => _Info1 = value; }
		public string Info2 { get => _Info2; set => _Info2 = value; }
		public string Info3 { get => _Info3; set => _Info3 = value; }
		public string Info4 { get => _Info4; set => _Info4 = value; }
		public string Info5 { get => _Info5; set => _Info5 = value; }
		public string Info6 { get => _Info6; set => _Info6 = value; }
		public string Info7 { get => _Info7; set => _Info7 = value; }
		public string Info8 { get => _Info8; set => _Info8 = value; }
		public string Info9 { get => _Info9; set => _Info9 = value; }
		public string Info10 { get => _Info10; set => _Info10 = value; }
		public string Message { get => _Message; set => _Message = value; }
	}
	public class FCollectionName
	{
		public const string EmailDetails = "EmailDetails";
		public const string EmailMasters = "EmailMasters";
		public const string DomainAndEmailDailyQuota = "DomainAndEmailDailyQuota";
		public const string EmailUsersInfo = "EmailUsersInfo";
		public const string EmailUsers = "EmailUsers";
		public const string EmailAmazonAccounts = "EmailAmazonAccounts";
		public const string EmailSMTPAccounts = "EmailSMTPAccounts";
		public const string EmailSMTPDefault = "EmailSMTPDefault";
		public const string EmailMarketingConfig = "EmailMarketingConfig";
		public const string EmailMarketingConfigDev = "EmailMarketingConfigDev";
		public const string Admin = "Admin";
		public const string UpdateInfo = "UpdateInfo";
	}
	
	/// <summary>
	/// Lets documents that contain fields this class lacks still deserialize instead of throwing.
	/// </summary>
	[BsonIgnoreExtraElements]
	public class EmailDetail: ItemBase
	{
		private string _MasterId;
		private string _MachineId;
		private string _Sender;
		private string _Receiver;
		private string _EmailTitle;
		private long _TimeSend;
		private string _Domain;
		[BsonElement]
		public string MasterId { get => _MasterId; set => _MasterId = value; }
		[BsonElement]
		public string MachineId { get => _MachineId; set => _MachineId = value; }
		[BsonElement]
		public string Sender { get => _Sender; set => _Sender = value; }
		[BsonElement]
		public string Receiver { get => _Receiver; set => _Receiver = value; }
		[BsonElement]
		public string EmailTitle { get => _EmailTitle; set => _EmailTitle = value; }
		[BsonElement]
		public long TimeSend { get => _TimeSend; set => _TimeSend = value; }
		[BsonElement]
		public string Domain { get => _Domain; set => _Domain = value; }
		/// <summary>
		/// Read-only display text that is never stored. A TimeSend of zero or less, or any
		/// exception from conversion or formatting, gives "N/A".
		/// </summary>
		[BsonIgnore]
		public string TimeSendStr
		{
			get
			{
				if (TimeSend > 0)
				{
					try
					{
						var da = Extensions.UnixTimeStampToDateTime(TimeSend);
						return da.ToString("yyyy-MM-dd HH:mm:ss");
					}
					catch
					{
					}

				}
				return "N/A";
			}
		}
		/// <summary>
		/// BsonIgnore keeps this object out of the stored document.
		/// </summary>
		[BsonIgnore]
		public object DocumentSnapshot { get; set; }

	}
}
