/*
 * Records sent emails in MongoDB and enforces a rolling 24-hour send quota for each sender domain.
 * SaveEmailDetails groups a batch of sends into master totals per machine and sender, and
 * SaveToMongo merges those totals into stored masters and writes every send as its own detail row.
 * The quota methods find or create the domain's quota record with a default of 4500, count that
 * domain's detail rows from the last day, and set NextSendTime. The static quota cache and the
 * DMARC flag are shared state: IsSendingAllowed only reads the cache, while
 * RefreshQuotaInBackground and RefreshDailyQuota replace it. Except for GetDomainQuota, the quota
 * methods take the domain from the main form's current sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using DataAccess.LitedbDataProviders;
using Localization;
using ML.Common;
using MongoDB.Driver;
using ShareCommon;
using TopEmailMarketing;

namespace AppModels;

internal class EmailDispatcher
{
	/// <summary>
	/// Cached quota record for the current sender's domain. It starts as a default-constructed
	/// object until a refresh replaces it.
	/// </summary>
	private static EmailDomainDailyQuota emailDomainAndDailyQuota = new EmailDomainDailyQuota();

	/// <summary>
	/// 0 means idle and 1 means a refresh is running. It is claimed through
	/// Interlocked.CompareExchange, so only one background refresh does the work at a time.
	/// </summary>
	private static int isRefreshing = 0;

	/// <summary>
	/// When true, IsSendingAllowed returns false without looking at the quota.
	/// </summary>
	private static bool isEnableDmarc = false;

	public static EmailDomainDailyQuota EmailDomainAndDailyQuota
	{
		get
		{
			return emailDomainAndDailyQuota;
		}
		set
		{
			emailDomainAndDailyQuota = value;
		}
	}

	/// <summary>
	/// Returns an empty string on success or the exception message on failure, so callers must
	/// check the string because nothing is thrown.
	/// </summary>
	public static string SaveEmailDetails(List<EmailDetail> emailDetails)
	{
		try
		{
			List<EmailMaster> emailMasters = new List<EmailMaster>();
			List<EmailDetail> details = new List<EmailDetail>();
			// Today's midnight from internet time, as a Unix timestamp. It becomes ToDay on each
			// new master, which lets SaveToMongo tell whether a stored daily count is from the
			// same day.
			long toDay = HelperCommon.GetDateTimeNowOnInternet().Date.DateTimeToUnixTimestamp();
			foreach (EmailDetail sentDetail in emailDetails)
			{
				// Linear search groups the batch by machine and sender. For example, three sends
				// from one pair give one master with Count 3, ToDaySend 3, three titles and the
				// latest TimeSend.
				EmailMaster master = emailMasters.FirstOrDefault((EmailMaster m) => m.MachineId == sentDetail.MachineId && m.Sender == sentDetail.Sender);
				if (master != null)
				{
					if (master.TimeSend < sentDetail.TimeSend)
					{
						master.TimeSend = sentDetail.TimeSend;
					}
				}
				else
				{
					// The Id is MachineId and Sender joined together, the same key SaveToMongo
					// uses to match stored masters.
					master = new EmailMaster
					{
						Id = sentDetail.MachineId + sentDetail.Sender,
						MachineId = sentDetail.MachineId,
						Sender = sentDetail.Sender,
						TimeSend = sentDetail.TimeSend,
						EmailTitles = new List<string>(),
						ToDay = toDay
					};
					emailMasters.Add(master);
				}
				master.ToDaySend++;
				master.Count++;
				master.EmailTitles.Add(sentDetail.EmailTitle);
				// Each send is copied with a fresh Guid Id and a MasterId linking it to its group.
				// Domain is taken from the sender address, and the quota queries filter on it.
				EmailDetail emailDetail = new EmailDetail
				{
					Id = Guid.NewGuid().ToString(),
					MasterId = master.Id,
					Receiver = sentDetail.Receiver,
					TimeSend = sentDetail.TimeSend,
					EmailTitle = sentDetail.EmailTitle,
					MachineId = sentDetail.MachineId,
					Sender = sentDetail.Sender,
					Domain = sentDetail.Sender.GetEmailDomain()
				};
				details.Add(emailDetail);
			}
			return SaveToMongo(emailMasters, details, toDay);
		}
		catch (Exception ex)
		{
			return ex.Message;
		}
	}

	/// <summary>
	/// Returns an empty string or the exception message. Writes made before a failing step stay in
	/// place.
	/// </summary>
	private static string SaveToMongo(List<EmailMaster> emailMasters, List<EmailDetail> emailDetails, long toDay)
	{
		try
		{
			IMongoDatabase mongoDatabase = DB.Get();
			IMongoCollection<EmailMaster> collection = mongoDatabase.GetCollection<EmailMaster>(StringPool.GetString618());
			// One query loads the stored masters whose Id matches any master in the batch.
			FilterDefinition<EmailMaster> filter = Builders<EmailMaster>.Filter.In((EmailMaster r) => r.Id, emailMasters.Select((EmailMaster x) => x.Id).ToList());
			List<EmailMaster> storedMasters = collection.Find(filter).ToList<EmailMaster>();
			List<WriteModel<EmailMaster>> replacements = new List<WriteModel<EmailMaster>>();
			foreach (EmailMaster mMaster in storedMasters)
			{
				EmailMaster emailMaster = emailMasters.FirstOrDefault((EmailMaster x) => x.Id == mMaster.Id);
				// AppVersion is rewritten on every update of a stored master: the running
				// assembly's major.minor version, a pooled string, then the app setting name.
				mMaster.AppVersion = Assembly.GetExecutingAssembly().GetName().Version
					.ToString(2) + StringPool.GetString169() + AppSettingNames.AppSettingName;
				mMaster.TimeSend = emailMaster.TimeSend;
				// Count keeps growing across batches. ToDaySend is added only when the stored
				// ToDay matches; otherwise it restarts. Stored 40 for yesterday plus a batch of 5
				// gives 5, while the same day gives 45.
				mMaster.Count += emailMaster.Count;
				if (mMaster.ToDay == emailMaster.ToDay)
				{
					mMaster.ToDaySend += emailMaster.ToDaySend;
				}
				else
				{
					mMaster.ToDaySend = emailMaster.ToDaySend;
					mMaster.ToDay = emailMaster.ToDay;
				}
				ReplaceOneModel<EmailMaster> item = new ReplaceOneModel<EmailMaster>(Builders<EmailMaster>.Filter.Where((EmailMaster r) => r.Id == mMaster.Id), mMaster)
				{
					IsUpsert = true
				};
				replacements.Add(item);
			}
			if (storedMasters.Any())
			{
				collection.BulkWrite(replacements);
			}
			// Masters already replaced are removed, so only masters with no stored counterpart are
			// inserted.
			emailMasters = emailMasters.Where((EmailMaster m) => storedMasters.All((EmailMaster t) => t.Id != m.Id)).ToList();
			if (emailMasters.Any())
			{
				collection.InsertMany(emailMasters);
			}
			IMongoCollection<EmailDetail> detailCollection = mongoDatabase.GetCollection<EmailDetail>(StringPool.GetString581());
			if (emailDetails.Any())
			{
				// Details go to the local LiteDB provider first and then to Mongo. If the Mongo
				// insert fails, the local rows remain and the error message is returned.
				new EmailDetailLitedbDataProvider().Insert(emailDetails);
				detailCollection.InsertMany(emailDetails);
			}
			return string.Empty;
		}
		catch (Exception ex)
		{
			return ex.Message;
		}
	}

	/// <summary>
	/// Any exception yields 0, which looks the same as a sender with no sends.
	/// </summary>
	public static long GetTotalSentCount(string sender)
	{
		try
		{
			return sender.GetTotalSendOnMongo();
		}
		catch
		{
			return 0L;
		}
	}

	/// <summary>
	/// Any exception yields 0, the same as no sends today.
	/// </summary>
	public static long GetTodaySentCount(string sender)
	{
		try
		{
			return sender.GetTodaySendOnMongo();
		}
		catch
		{
			return 0L;
		}
	}

	/// <summary>
	/// Unlike the other quota methods, exceptions reach the caller. A record created here gets only
	/// Domain and Quota.
	/// </summary>
	public static EmailDomainDailyQuota GetOrCreateSenderQuota()
	{
		try
		{
			IMongoCollection<EmailDomainDailyQuota> collection = DB.Get().GetCollection<EmailDomainDailyQuota>(StringPool.GetString627());
			string emailDomain = MainForm.Instance.sendInfo.Sender.GetEmailDomain();
			if (string.IsNullOrEmpty(emailDomain))
			{
				throw new Exception(StringPool.GetString628());
			}
			FilterDefinition<EmailDomainDailyQuota> filter = Builders<EmailDomainDailyQuota>.Filter.Eq((EmailDomainDailyQuota x) => x.Domain, emailDomain);
			EmailDomainDailyQuota emailDomainDailyQuota = collection.Find(filter).FirstOrDefault<EmailDomainDailyQuota>();
			if (emailDomainDailyQuota == null)
			{
				emailDomainDailyQuota = new EmailDomainDailyQuota
				{
					Domain = emailDomain,
					Quota = 4500
				};
				collection.InsertOne(emailDomainDailyQuota);
			}
			return emailDomainDailyQuota;
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	public static bool IsSendingAllowed()
	{
		// The DMARC flag takes priority over any quota state.
		if (IsEnableDmarc)
		{
			return false;
		}
		RefreshQuotaInBackground();
		// The refresh above runs in the background, so this compares against the quota loaded by
		// an earlier refresh, or the empty default before the first one finishes. Sending is
		// allowed once NextSendTime has passed: below the quota the refresh sets it a minute in
		// the past, over the quota a day after the oldest send still counted.
		return EmailDomainAndDailyQuota.NextSendTime.ToUnixTimestamp() <= DateTime.Now.ToUnixTimestamp();
	}

	public static void RefreshQuotaInBackground()
	{
		// The task is not awaited, so the method returns at once and any failure is swallowed
		// inside the task.
		Task.Factory.StartNew(delegate
		{
			bool started = false;
			try
			{
				// A call made while a refresh is already in progress skips the work and leaves the
				// flag to the call that set it.
				if (Interlocked.CompareExchange(ref isRefreshing, 1, 0) == 0)
				{
					started = true;
					IMongoDatabase mongoDatabase = DB.Get();
					IMongoCollection<EmailDomainDailyQuota> collection = mongoDatabase.GetCollection<EmailDomainDailyQuota>(StringPool.GetString627());
					string emailDomain = MainForm.Instance.sendInfo.Sender.GetEmailDomain();
					if (string.IsNullOrEmpty(emailDomain))
					{
						throw new Exception(StringPool.GetString628());
					}
					FilterDefinition<EmailDomainDailyQuota> filter = Builders<EmailDomainDailyQuota>.Filter.Eq((EmailDomainDailyQuota x) => x.Domain, emailDomain);
					EmailDomainDailyQuota emailDomainDailyQuota = collection.Find(filter).FirstOrDefault<EmailDomainDailyQuota>();
					// A missing record is created with quota 4500 and a NextSendTime already in
					// the past, so sending is allowed at first.
					if (emailDomainDailyQuota == null)
					{
						emailDomainDailyQuota = new EmailDomainDailyQuota
						{
							Id = Guid.NewGuid().ToString(),
							Domain = emailDomain,
							Quota = 4500,
							NextSendTime = DateTime.Now.AddMinutes(-1.0)
						};
						collection.InsertOne(emailDomainDailyQuota);
					}
					IMongoCollection<EmailDetail> detailCollection = mongoDatabase.GetCollection<EmailDetail>(StringPool.GetString581());
					// The window is the last 24 hours of local time, rolling, unlike the
					// calendar-day ToDay used for masters.
					FilterDefinition<EmailDetail> filterDefinition = Builders<EmailDetail>.Filter.Eq((EmailDetail x) => x.Domain, emailDomain) & Builders<EmailDetail>.Filter.Gte<long>((EmailDetail x) => x.TimeSend, DateTime.Now.AddDays(-1.0).DateTimeToUnixTimestamp());
					long sentCount = detailCollection.CountDocuments(filterDefinition);
					// Below the quota, NextSendTime is set a minute in the past so
					// IsSendingAllowed passes at once.
					if (sentCount < emailDomainDailyQuota.Quota)
					{
						emailDomainDailyQuota.TodaySendCount = (int)sentCount;
						emailDomainDailyQuota.NextSendTime = DateTime.Now.AddMinutes(-1.0);
						collection.ReplaceOne(filter, emailDomainDailyQuota);
					}
					else
					{
						// Skips the (count - Quota) oldest sends and takes the next one. With Quota
						// 4500 and 4600 sends in the window, that skips 100 and uses the 101st
						// oldest send time plus one day as NextSendTime.
						EmailDetail emailDetail = detailCollection.Find(filterDefinition).SortBy((EmailDetail x) => x.TimeSend).Skip((int)sentCount - emailDomainDailyQuota.Quota).Limit(1)
							.FirstOrDefault<EmailDetail>();
						// If no row is found, the stored record is left unchanged, though it is
						// still cached below.
						if (emailDetail != null)
						{
							emailDomainDailyQuota.TodaySendCount = (int)sentCount;
							emailDomainDailyQuota.NextSendTime = emailDetail.TimeSend.UnixTimeStampToDateTime().AddDays(1.0);
							collection.ReplaceOne(filter, emailDomainDailyQuota);
						}
					}
					// The cache is replaced only after the database work succeeds. An exception
					// earlier leaves the previous cached record in place.
					EmailDomainAndDailyQuota = emailDomainDailyQuota;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				// Only the call that claimed the flag resets it, so a call that skipped the work
				// cannot release another call's refresh.
				if (started)
				{
					isRefreshing = 0;
				}
			}
		});
	}

	public static bool IsEnableDmarc
	{
		get
		{
			return isEnableDmarc;
		}
		set
		{
			isEnableDmarc = value;
		}
	}

	/// <summary>
	/// Runs the same refresh synchronously and without the isRefreshing flag, swallowing any
	/// exception. The record is cached before counting, so the later updates to that same object
	/// are seen through the cache as well.
	/// </summary>
	public static void RefreshDailyQuota()
	{
		try
		{
			IMongoDatabase mongoDatabase = DB.Get();
			IMongoCollection<EmailDomainDailyQuota> collection = mongoDatabase.GetCollection<EmailDomainDailyQuota>(StringPool.GetString627());
			string emailDomain = MainForm.Instance.sendInfo.Sender.GetEmailDomain();
			if (string.IsNullOrEmpty(emailDomain))
			{
				throw new Exception(StringPool.GetString628());
			}
			FilterDefinition<EmailDomainDailyQuota> filter = Builders<EmailDomainDailyQuota>.Filter.Eq((EmailDomainDailyQuota x) => x.Domain, emailDomain);
			EmailDomainDailyQuota emailDomainDailyQuota = collection.Find(filter).FirstOrDefault<EmailDomainDailyQuota>();
			if (emailDomainDailyQuota == null)
			{
				emailDomainDailyQuota = new EmailDomainDailyQuota
				{
					Id = Guid.NewGuid().ToString(),
					Domain = emailDomain,
					Quota = 4500,
					NextSendTime = DateTime.Now.AddMinutes(-1.0)
				};
				collection.InsertOne(emailDomainDailyQuota);
			}
			EmailDomainAndDailyQuota = emailDomainDailyQuota;
			IMongoCollection<EmailDetail> detailCollection = mongoDatabase.GetCollection<EmailDetail>(StringPool.GetString581());
			FilterDefinition<EmailDetail> filterDefinition = Builders<EmailDetail>.Filter.Eq((EmailDetail x) => x.Domain, emailDomain) & Builders<EmailDetail>.Filter.Gte<long>((EmailDetail x) => x.TimeSend, DateTime.Now.AddDays(-1.0).DateTimeToUnixTimestamp());
			long sentCount = detailCollection.CountDocuments(filterDefinition);
			if (sentCount < emailDomainDailyQuota.Quota)
			{
				emailDomainDailyQuota.TodaySendCount = (int)sentCount;
				emailDomainDailyQuota.NextSendTime = DateTime.Now.AddMinutes(-1.0);
				collection.ReplaceOne(filter, emailDomainDailyQuota);
			}
			else
			{
				EmailDetail emailDetail = detailCollection.Find(filterDefinition).SortBy((EmailDetail x) => x.TimeSend).Skip((int)sentCount - emailDomainDailyQuota.Quota).Limit(1)
					.FirstOrDefault<EmailDetail>();
				if (emailDetail != null)
				{
					emailDomainDailyQuota.TodaySendCount = (int)sentCount;
					emailDomainDailyQuota.NextSendTime = emailDetail.TimeSend.UnixTimeStampToDateTime().AddDays(1.0);
					collection.ReplaceOne(filter, emailDomainDailyQuota);
				}
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Looks up the quota for any sender's domain without touching the cache or counting sends.
	/// TodaySendCount and NextSendTime are whatever was last stored.
	/// </summary>
	public static EmailDomainDailyQuota GetDomainQuota(string sender)
	{
		try
		{
			string emailDomain = sender.GetEmailDomain();
			if (string.IsNullOrEmpty(emailDomain))
			{
				throw new Exception(StringPool.GetString628());
			}
			bool isDmarc = HelperCommon.IsDomainDMARC(sender);
			// A DMARC domain gets a new record with Quota 0 and is not read from or written to the
			// database.
			if (isDmarc)
			{
				return new EmailDomainDailyQuota
				{
					Domain = emailDomain,
					Quota = 0,
					TodaySendCount = 0,
					NextSendTime = DateTime.Now.AddMinutes(-1.0),
					DmarcEnabled = isDmarc
				};
			}
			IMongoCollection<EmailDomainDailyQuota> collection = DB.Get().GetCollection<EmailDomainDailyQuota>(StringPool.GetString627());
			FilterDefinition<EmailDomainDailyQuota> filter = Builders<EmailDomainDailyQuota>.Filter.Eq((EmailDomainDailyQuota x) => x.Domain, emailDomain);
			EmailDomainDailyQuota emailDomainDailyQuota = collection.Find(filter).FirstOrDefault<EmailDomainDailyQuota>();
			if (emailDomainDailyQuota == null)
			{
				emailDomainDailyQuota = new EmailDomainDailyQuota
				{
					Id = Guid.NewGuid().ToString(),
					Domain = emailDomain,
					Quota = 4500,
					NextSendTime = DateTime.Now.AddMinutes(-1.0)
				};
				collection.InsertOne(emailDomainDailyQuota);
			}
			// DmarcEnabled is set only on the returned object and is not saved.
			emailDomainDailyQuota.DmarcEnabled = isDmarc;
			return emailDomainDailyQuota;
		}
		catch (Exception)
		{
			// On any failure, returns a placeholder with Quota 0 and a past NextSendTime instead
			// of throwing.
			return new EmailDomainDailyQuota
			{
				Domain = StringPool.GetString2(),
				Quota = 0,
				TodaySendCount = 0,
				NextSendTime = DateTime.Now.AddMinutes(-1.0),
				DmarcEnabled = false
			};
		}
	}
}
