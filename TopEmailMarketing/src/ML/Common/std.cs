using System;
using System.Linq;
using MongoDB.Driver;
using ShareCommon;
using TopEmailMarketing;

namespace ML.Common
{
    public static class std
    {
        public static long ToUnixTimestamp(this DateTime dateTime)
        {
            return dateTime.DateTimeToUnixTimestamp();
        }

        public static string ToStr(this DateTime dateTime, string format)
        {
            return string.IsNullOrEmpty(format) ? dateTime.ToString() : dateTime.ToString(format);
        }

        /// <summary>
        /// The part after the last '@', lowercased; empty when there is none.
        /// </summary>
        public static string GetEmailDomain(this string email)
        {
            if (string.IsNullOrWhiteSpace(email) || !email.Contains("@"))
            {
                return string.Empty;
            }
            return email.Substring(email.LastIndexOf('@') + 1).Trim().ToLower();
        }

        /// <summary>
        /// All mails this sender has sent, over every machine's master record.
        /// </summary>
        public static long GetTotalSendOnMongo(this string sender)
        {
            return GetSenderMasters(sender).Sum(m => m.Count);
        }

        /// <summary>
        /// The mails this sender has sent since midnight of the internet-clock date.
        /// </summary>
        public static long GetTodaySendOnMongo(this string sender)
        {
            long toDay = HelperCommon.GetDateTimeNowOnInternet().Date.DateTimeToUnixTimestamp();
            return GetSenderMasters(sender).Where(m => m.ToDay == toDay).Sum(m => m.ToDaySend);
        }

        private static System.Collections.Generic.List<EmailMaster> GetSenderMasters(string sender)
        {
            var collection = DB.Get().GetCollection<EmailMaster>(FCollectionName.EmailMasters);
            return collection.Find(Builders<EmailMaster>.Filter.Eq(x => x.Sender, sender)).ToList();
        }
    }
}
