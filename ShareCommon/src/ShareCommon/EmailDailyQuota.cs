using System;

namespace ShareCommon
{
    public class EmailDailyQuota
    {
        /// <summary>
        /// Starts with zero quota and zero sent. NextSendTime starts at DateTime.Now, which has
        /// Kind Local, unlike the stored NextSendTime in EmailDomainDailyQuota.
        /// </summary>
        public EmailDailyQuota() {
            DailyQuota = 0;
            TodaySent = 0;
            NextSendTime = DateTime.Now;
        }
        /// <summary>
        /// Both counters are int, so values above int.MaxValue wrap around.
        /// </summary>
        int _dailyQuota;
        public int DailyQuota
        {
            get { return _dailyQuota; }
            set { _dailyQuota = value; }
        }

        int _todaySent;
        public int TodaySent
        {
            get { return _todaySent; }
            set { _todaySent = value; }
        }

        DateTime _nextSendTime;
        public DateTime NextSendTime
        {
            get { return _nextSendTime; }
            set { _nextSendTime = value; }
        }

        string _domain;
        public string Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }
        bool _enabledDmarc;
        public bool EnabledDmarc
        {
            get { return _enabledDmarc; }
            set { _enabledDmarc = value; }
        }
      
    }
}
