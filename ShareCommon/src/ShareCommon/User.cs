using System;
using System.Linq;
using ShareCommon;
using MongoDB.Driver;
using MongoDB.Bson;
using Newtonsoft.Json;

namespace ShareCommon
{
    /// <summary>
    /// Plain class with no BSON attributes, so the serializer's default mapping applies to every
    /// public property, including the derived string ones.
    /// </summary>
    public class User
    {
        string _email;

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        private string _sender;

        public string Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        string _phone;

        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }



        string _note;

        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        string _packageName;

        public string PackageName
        {
            get { return _packageName; }
            set { _packageName = value; }
        }

        /// <summary>
        /// Held as text, so any numeric use must parse it first. Empty or non-numeric text cannot
        /// be parsed.
        /// </summary>
        string _quota;

        public string Quota
        {
            get { return _quota; }
            set { _quota = value; }
        }

        string _CKCLGUID;
        public string CKCLGUID
        {
            get { return _CKCLGUID; }
            set { _CKCLGUID = value; }
        }

        bool _active;
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

     

        /// <summary>
        /// Zero means unset and shows as an empty string in ExpireDateStr.
        /// </summary>
        long _expireDate;
        public long ExpireDate
        {
            get { return _expireDate; }
            set { _expireDate = value; }
        }
        /// <summary>
        /// Day, month, then four-digit year, zero-padded. The '/' follows the current culture's
        /// date separator. Any conversion error is swallowed and gives an empty string, the same
        /// output as an unset date.
        /// </summary>
        public string ExpireDateStr
        {
            get
            {
                if (ExpireDate>0)
                {
                    try
                    {
                        DateTime dt = ExpireDate.UnixTimeStampToDateTime();
                        return dt.ToString("dd/MM/yyyy");
                    }
                    catch
                    {

                    }
                }
                return "";
             

            }
        }

        long _createdDate;
        public long CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }

        /// <summary>
        /// Same rules as ExpireDateStr: a value of zero or less, or a failed conversion, gives an
        /// empty string.
        /// </summary>
        public string CreatedDateStr
        {
            get
            {
                if (CreatedDate >0)
                {
                    try
                    {
                        DateTime dt = CreatedDate.UnixTimeStampToDateTime();
                        return dt.ToString("dd/MM/yyyy");
                    }
                    catch
                    {

                    }
                }
                return "";
              
          
            }
        }

    

        object _documentSnapshot;

        public object DocumentSnapshot
        {
            get { return _documentSnapshot; }
            set { _documentSnapshot = value; }
        }

        /// <summary>
        /// The Amz* and SMTP* fields below are separate copies of the AmzAccount and SMTPAccount
        /// fields, not references. A change to an account object shows up here only if it is copied
        /// over.
        /// </summary>
        string _amzAccountId;
        public string AmzAccountId
        {
            get { return _amzAccountId; }
            set { _amzAccountId = value; }
        }
        string _SMTPAccountId;
        public string SMTPAccountId
        {
            get { return _SMTPAccountId; }
            set { _SMTPAccountId = value; }
        }

        string _amzName;

        public string AmzName
        {
            get { return _amzName; }
            set { _amzName = value; }
        }

        string _amzAccessKey;

        public string AmzAccessKey
        {
            get { return _amzAccessKey; }
            set { _amzAccessKey = value; }
        }

        string _amzSecretKey;

        public string AmzSecretKey
        {
            get { return _amzSecretKey; }
            set { _amzSecretKey = value; }
        }

        string _amzSNS;

        public string AmzSNS
        {
            get { return _amzSNS; }
            set { _amzSNS = value; }
        }

        string _amzRegion;

        public string AmzRegion
        {
            get { return _amzRegion; }
            set { _amzRegion = value; }
        }


        string _smtpName;

        public string SMTPName
        {
            get { return _smtpName; }
            set { _smtpName = value; }
        }

        string _smtpUser;

        public string SMTPUser
        {
            get { return _smtpUser; }
            set { _smtpUser = value; }
        }

        string _smtpPassword;

        public string SMTPPassword
        {
            get { return _smtpPassword; }
            set { _smtpPassword = value; }
        }

        string _smtpHost;

        public string SMTPHost
        {
            get { return _smtpHost; }
            set { _smtpHost = value; }
        }

        /// <summary>
        /// Held as text, so it must be parsed to a number before use.
        /// </summary>
        string _smtpPort;

        public string SMTPPort
        {
            get { return _smtpPort; }
            set { _smtpPort = value; }
        }

        string _smtpDomain;

        public string SMTPDomain
        {
            get { return _smtpDomain; }
            set { _smtpDomain = value; }
        }

        string _smtpNote;

        public string SMTPNote
        {
            get { return _smtpNote; }
            set { _smtpNote = value; }
        }

        private long _bounce;

        public long Bounce
        {
            get { return _bounce; }
            set { _bounce = value; }
        }

        /// <summary>
        /// Free text. The DBType class lists the names Mongo, MySql and Firebase, and any
        /// comparison against them is on exact spelling.
        /// </summary>
        string _dbType;

        public string DBType
        {
            get { return _dbType; }
            set { _dbType = value; }
        }

    }

    /// <summary>
    /// These are const, so their values are compiled into every caller. Changing one needs every
    /// referencing assembly to be rebuilt.
    /// </summary>
    public class DBType
    {
        public const string Mongo = "Mongo";
        public const string MySql = "MySql";
        public const string Firebase = "Firebase";


    }

    public class AmzAccount
    {
        string _id;

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        string _accessKey;

        public string AccessKey
        {
            get { return _accessKey; }
            set { _accessKey = value; }
        }

        string _secretKey;

        public string SecretKey
        {
            get { return _secretKey; }
            set { _secretKey = value; }
        }

        string _sns;

        public string SNS
        {
            get { return _sns; }
            set { _sns = value; }
        }

        string _region;

        public string Region
        {
            get { return _region; }
            set { _region = value; }
        }

        /// <summary>
        /// Blank or null Region is returned unchanged. A known key gives the display name followed
        /// by the key in brackets, for example "us-west-2" gives "&lt;display name&gt;
        /// (us-west-2)". An unknown key is returned as is.
        /// </summary>
        public string RegionName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Region))
                    return Region;
               
                // Linear scan with an exact, case-sensitive key match, so "US-EAST-1" finds
                // nothing. If a key appears twice, the first entry wins.
                var name=Config.Regions.FirstOrDefault(p => p.Key == Region);
                // KeyValue is a class, so FirstOrDefault returns null when nothing matches.
                if (name != null)
                    return name.Value + " (" + Region + ")";

                else
                    return Region;
            }
        }

        object _documentSnapshot;


        public object DocumentSnapshot
        {
            get { return _documentSnapshot; }
            set { _documentSnapshot = value; }
        }


    }

    public class SMTPAccount
    {
        string _id;

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }


        string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        string _user;

        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        string _password;

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        string _host;

        public string Host
        {
            get { return _host; }
            set { _host = value; }
        }

        string _port;

        public string Port
        {
            get { return _port; }
            set { _port = value; }
        }

        string _domain;

        public string Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        string _note;

        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        object _documentSnapshot;


        public object DocumentSnapshot
        {
            get { return _documentSnapshot; }
            set { _documentSnapshot = value; }
        }

    }


    /// <summary>
    /// The lower-case, underscored name matches the JSON key "project_id" literally. Renaming the
    /// property needs a JsonProperty attribute to keep it bound.
    /// </summary>
    public class ServiceAccountKey
    {
        private string _project_id;

        public string project_id
        {
            get { return _project_id; }
            set { _project_id = value; }
        }

    }

    public class UserInitInfo
    {
        string _email;
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        string _sender;
        public string Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        string _phone;

        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }



        bool _notShowEula;
        public bool NotShowEula
        {
            get { return _notShowEula; }
            set { _notShowEula = value; }
        }

        /// <summary>
        /// Stored next to NotShowEula as a raw long. Its unit is set by whoever writes it.
        /// </summary>
        long _notShowEulaTime;
        public long NotShowEulaTime
        {
            get { return _notShowEulaTime; }
            set { _notShowEulaTime = value; }
        }

    }
}
