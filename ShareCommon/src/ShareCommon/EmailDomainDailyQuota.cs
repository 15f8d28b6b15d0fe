using System;
using MongoDB.Bson;
using MongoDB.Driver;
using Newtonsoft.Json;
using MongoDB.Bson.Serialization.Attributes;

namespace ShareCommon
{
    [BsonIgnoreExtraElements]
    public class EmailDomainDailyQuota : ItemBase
    {
        string _domain;
        public String Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        /// <summary>
        /// Defaults to 4500 for new objects and for loaded documents that have no Quota field.
        /// </summary>
        int _quota = 4500;
        public int Quota
        {
            get { return _quota; }
            set { _quota = value; }
        }

        /// <summary>
        /// The MongoDB driver returns DateTime values as UTC by default. LocalNextSendTime gives
        /// the local view.
        /// </summary>
        DateTime _nextSendTime;
        public DateTime NextSendTime
        {
            get { return _nextSendTime; }
            set { _nextSendTime = value; }
        }

        int _todaySendCount;
        public int TodaySendCount
        {
            get { return _todaySendCount; }
            set { _todaySendCount = value; }
        }

        bool _dmarcEnabled;
        public bool DmarcEnabled
        {
            get { return _dmarcEnabled; }
            set { _dmarcEnabled = value; }
        }
       
        /// <summary>
        /// ToLocalTime converts a UTC or Unspecified value and leaves a Local value unchanged. An
        /// Unspecified value is treated as UTC.
        /// </summary>
        public DateTime LocalNextSendTime
        {
            get
            {
                return NextSendTime.ToLocalTime();
            }
        }
    }
}
