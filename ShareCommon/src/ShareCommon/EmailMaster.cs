using ShareCommon;
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;
using Newtonsoft.Json;
using MongoDB.Bson.Serialization.Attributes;

namespace ShareCommon
{
    /// <summary>
    /// Fields in a stored document that this class does not declare are dropped on load instead of
    /// failing deserialization, so documents with more fields still read.
    /// </summary>
    [BsonIgnoreExtraElements]
    public class EmailMaster : ItemBase
    {
        string _machineId;
        [BsonElement]
        public String MachineId
        {
            get { return _machineId; }
            set { _machineId = value; }
        }

        private string _sender;

        [BsonElement]
        public string Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        private long _timeSend;

        [BsonElement]
        public long TimeSend
        {
            get { return _timeSend; }
            set { _timeSend = value; }
        }

        /// <summary>
        /// Not stored, only derived for display. Zero or negative, or a conversion that throws,
        /// gives an empty string. In "dd/MM/yyyy" the '/' becomes the current culture's date
        /// separator, so it can show dots or dashes.
        /// </summary>
        [BsonIgnore]
        public string TimeSendStr
        {
            get
            {
                if (TimeSend>0)
                {
                    try
                    {
                        DateTime dt = TimeSend.UnixTimeStampToDateTime();
                        return dt.ToString("dd/MM/yyyy");
                    }
                    catch
                    {

                    }
                }
                return "";
               

            }
        }

        private long _count;

        [BsonElement]
        public long Count
        {
            get { return _count; }
            set { _count = value; }
        }

        List<string> _emailTitles;

        [BsonIgnore]
        public List<string> EmailTitles
        {
            get { return _emailTitles; }
            set { _emailTitles = value; }
        }


        /// <summary>
        /// Kept in memory only and never written with the document.
        /// </summary>
        object _documentSnapshot;

        [BsonIgnore]
        public object DocumentSnapshot
        {
            get { return _documentSnapshot; }
            set { _documentSnapshot = value; }
        }

        long _toDay;
        [BsonElement]
        public long ToDay
        {
            get { return _toDay; }
            set { _toDay = value; }
        }

        long _toDaySend;
        [BsonElement]
        public long ToDaySend
        {
            get { return _toDaySend; }
            set { _toDaySend = value; }
        }

        string _appVersion;

        [BsonElement]
        public string AppVersion
        {
            get { return _appVersion; }
            set { _appVersion = value; }
        }

        /// <summary>
        /// Starts at 100 and keeps that value when a loaded document has no DailyQuota field.
        /// </summary>
        long _dailyQuota = 100;
        [BsonElement]
        public long DailyQuota
        {
            get { return _dailyQuota; }
            set { _dailyQuota = value; }
        }


    }
}
