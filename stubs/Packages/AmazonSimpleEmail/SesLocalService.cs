// Stand-in for the Amazon SES service behind the AWSSDK.SimpleEmail and AWSSDK.SimpleEmailV2
// packages (not served here): the shared helper both stand-in clients use to do the service's
// work locally. State lives in the folder named by SES_STANDIN_DIR (default: "ses-standin" in
// the current directory):
//   identities.json   JSON array of verified identities (addresses or domains), written by a user or a test
//   outbox/<id>.eml   one file per accepted message, the id being the returned MessageId
//   contactlists.json JSON array of contact list names
//   topics.json       JSON object: identity -> { notification type -> SNS topic }
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using Amazon;
using Amazon.Runtime;
using Newtonsoft.Json;

namespace Stubs.Ses
{
    internal class SesLocalService
    {
        private const string IdentitiesFile = "identities.json";
        private const string ContactListsFile = "contactlists.json";
        private const string TopicsFile = "topics.json";
        private const string OutboxFolder = "outbox";

        // One lock for every client in the process, so two sends never interleave on the files.
        private static readonly object sync = new object();

        private readonly RegionEndpoint region;

        public SesLocalService(RegionEndpoint region)
        {
            this.region = region;
        }

        public static string StateDirectory
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("SES_STANDIN_DIR");
                if (string.IsNullOrEmpty(dir))
                {
                    dir = Path.Combine(Environment.CurrentDirectory, "ses-standin");
                }
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        private static string OutboxDirectory
        {
            get
            {
                string dir = Path.Combine(StateDirectory, OutboxFolder);
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public string RegionName
        {
            get
            {
                RequireRegion();
                return region.SystemName.ToUpperInvariant();
            }
        }

        // Like the SDK, a client without a region fails on its first call, not when it is built.
        private void RequireRegion()
        {
            if (region == null)
            {
                throw new AmazonClientException("No RegionEndpoint or ServiceURL configured");
            }
        }

        public static T Stamp<T>(T response) where T : AmazonWebServiceResponse
        {
            response.ResponseMetadata = new ResponseMetadata { RequestId = Guid.NewGuid().ToString() };
            response.HttpStatusCode = HttpStatusCode.OK;
            return response;
        }

        public List<string> ReadIdentities()
        {
            RequireRegion();
            lock (sync)
            {
                return ReadJson<List<string>>(IdentitiesFile) ?? new List<string>();
            }
        }

        public void RemoveIdentity(string identity)
        {
            RequireRegion();
            lock (sync)
            {
                List<string> identities = ReadJson<List<string>>(IdentitiesFile) ?? new List<string>();
                int removed = identities.RemoveAll(i => string.Equals(i, identity, StringComparison.OrdinalIgnoreCase));
                if (removed > 0)
                {
                    WriteJson(IdentitiesFile, identities);
                }
            }
        }

        public bool IsIdentity(string identity)
        {
            return ReadIdentities().Any(i => string.Equals(i, identity, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns null when the sender may send, otherwise the text SES rejects the message with.
        /// The sender passes when its exact address or its domain is a verified identity.
        /// </summary>
        public string CheckSender(string sender)
        {
            MailAddress address;
            try
            {
                address = new MailAddress(sender);
            }
            catch (Exception)
            {
                return "Illegal address";
            }

            List<string> identities = ReadIdentities();
            bool verified = identities.Any(i => string.Equals(i, address.Address, StringComparison.OrdinalIgnoreCase)
                || string.Equals(i, address.Host, StringComparison.OrdinalIgnoreCase));
            if (verified)
            {
                return null;
            }
            return "Email address is not verified. The following identities failed the check in region " + RegionName + ": " + address.Address;
        }

        public string SaveRawMessage(byte[] data)
        {
            RequireRegion();
            string messageId = Guid.NewGuid().ToString();
            lock (sync)
            {
                File.WriteAllBytes(Path.Combine(OutboxDirectory, messageId + ".eml"), data);
            }
            return messageId;
        }

        /// <summary>
        /// Serializes the message through SmtpClient's pickup-directory delivery into a private
        /// temp folder, then moves the one file it wrote into the outbox under the new id.
        /// </summary>
        public string SaveMailMessage(MailMessage message)
        {
            RequireRegion();
            string messageId = Guid.NewGuid().ToString();
            string pickup = Path.Combine(Path.GetTempPath(), "ses-standin-" + messageId);
            Directory.CreateDirectory(pickup);
            try
            {
                using (SmtpClient smtp = new SmtpClient())
                {
                    smtp.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    smtp.PickupDirectoryLocation = pickup;
                    smtp.Send(message);
                }
                string[] written = Directory.GetFiles(pickup);
                if (written.Length != 1)
                {
                    throw new IOException("Expected one message file in " + pickup + ", found " + written.Length);
                }
                lock (sync)
                {
                    File.Move(written[0], Path.Combine(OutboxDirectory, messageId + ".eml"));
                }
            }
            finally
            {
                Directory.Delete(pickup, true);
            }
            return messageId;
        }

        /// <summary>
        /// Counts the messages in the outbox from the last two weeks, one entry per 15-minute
        /// bucket (UTC start of the bucket), oldest first.
        /// </summary>
        public List<KeyValuePair<DateTime, long>> CountSends()
        {
            RequireRegion();
            DateTime since = DateTime.UtcNow.AddDays(-14);
            long bucketTicks = TimeSpan.FromMinutes(15).Ticks;
            lock (sync)
            {
                return Directory.GetFiles(OutboxDirectory, "*.eml")
                    .Select(f => File.GetLastWriteTimeUtc(f))
                    .Where(t => t >= since)
                    .GroupBy(t => new DateTime(t.Ticks - t.Ticks % bucketTicks, DateTimeKind.Utc))
                    .OrderBy(g => g.Key)
                    .Select(g => new KeyValuePair<DateTime, long>(g.Key, g.LongCount()))
                    .ToList();
            }
        }

        public List<string> ReadContactLists()
        {
            RequireRegion();
            lock (sync)
            {
                return ReadJson<List<string>>(ContactListsFile) ?? new List<string>();
            }
        }

        /// <summary>
        /// Returns false, and changes nothing, when a list with that name already exists.
        /// </summary>
        public bool AddContactList(string name)
        {
            RequireRegion();
            lock (sync)
            {
                List<string> lists = ReadJson<List<string>>(ContactListsFile) ?? new List<string>();
                if (lists.Contains(name))
                {
                    return false;
                }
                lists.Add(name);
                WriteJson(ContactListsFile, lists);
                return true;
            }
        }

        /// <summary>
        /// An empty topic removes the setting for that identity and notification type.
        /// </summary>
        public void SetTopic(string identity, string notificationType, string topic)
        {
            RequireRegion();
            lock (sync)
            {
                Dictionary<string, Dictionary<string, string>> topics =
                    ReadJson<Dictionary<string, Dictionary<string, string>>>(TopicsFile) ?? new Dictionary<string, Dictionary<string, string>>();
                Dictionary<string, string> byType;
                if (!topics.TryGetValue(identity, out byType))
                {
                    byType = new Dictionary<string, string>();
                    topics[identity] = byType;
                }
                if (string.IsNullOrEmpty(topic))
                {
                    byType.Remove(notificationType);
                    if (byType.Count == 0)
                    {
                        topics.Remove(identity);
                    }
                }
                else
                {
                    byType[notificationType] = topic;
                }
                WriteJson(TopicsFile, topics);
            }
        }

        private static T ReadJson<T>(string name) where T : class
        {
            string path = Path.Combine(StateDirectory, name);
            if (!File.Exists(path))
            {
                return null;
            }
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
        }

        private static void WriteJson(string name, object value)
        {
            File.WriteAllText(Path.Combine(StateDirectory, name), JsonConvert.SerializeObject(value, Formatting.Indented));
        }
    }
}
