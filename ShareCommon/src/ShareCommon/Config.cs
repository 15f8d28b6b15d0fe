using System.Collections.Generic;

using Amazon;

namespace ShareCommon
{
    /// <summary>
    /// Plain mutable pair. Config.Regions looks entries up by Key.
    /// </summary>
    public class KeyValue
    {
        private string _key;

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        private string _value;

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
    public class Config
    {
        private string _apiUrl;

        public string ApiUrl
        {
            get { return _apiUrl; }
            set { _apiUrl = value; }
        }

        /// <summary>
        /// Static and mutable: one list is shared by the whole process, and an Add or Remove
        /// anywhere changes it for every reader. The display names are read from the AWS SDK once,
        /// when the type initialises. List order is the order callers see. Keys must match
        /// AmzAccount.Region exactly for RegionName to resolve.
        /// </summary>
        static public List<KeyValue> Regions= new List<KeyValue>
        {
                  new KeyValue(){Key="us-east-1",Value=Amazon.RegionEndpoint.USEast1.DisplayName},
                  new KeyValue(){Key="us-west-2",Value= Amazon.RegionEndpoint.USWest2.DisplayName},
                  new KeyValue(){Key="us-west-1",Value= Amazon.RegionEndpoint.USWest1.DisplayName},
                  new KeyValue(){Key="ap-southeast-1",Value=Amazon.RegionEndpoint.APSoutheast1.DisplayName},
                  new KeyValue(){Key="ap-northeast-1",Value=Amazon.RegionEndpoint.APNortheast1.DisplayName},
                  new KeyValue(){Key="ap-southeast-2",Value=Amazon.RegionEndpoint.APSoutheast2.DisplayName},
            };

        private string _mongoConnectionString;

        public string MongoConnectionString
        {
            get { return _mongoConnectionString; }
            set { _mongoConnectionString = value; }
        }

    }

    /// <summary>
    /// Port is text and must be parsed before use.
    /// </summary>
    public class SMTP
    {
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
    }
}
