using System;
using System.Linq;
using Amazon;
using DnsClient;
using ML.Common;

namespace TopEmailMarketing
{
    public static class HelperCommon
    {
        public static DateTime GetDateTimeNowOnInternet()
        {
            return InternetDate.GetNow();
        }

        /// <summary>
        /// True when the sender's domain publishes a DMARC record (a TXT record at _dmarc.domain
        /// that starts with v=DMARC1). A failed lookup counts as no record.
        /// </summary>
        public static bool IsDomainDMARC(string sender)
        {
            try
            {
                var domain = GetEmailDomain(sender);
                if (string.IsNullOrEmpty(domain))
                {
                    return false;
                }
                var lookup = new LookupClient(new LookupClientOptions { Timeout = TimeSpan.FromSeconds(3), Retries = 0 });
                var result = lookup.Query("_dmarc." + domain, QueryType.TXT);
                return result.Answers.TxtRecords().Any(r => string.Join("", r.Text).StartsWith("v=DMARC1", StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A region key such as "us-west-2"; a blank key gives US East 1.
        /// </summary>
        public static RegionEndpoint GetAmazonRegion(string amazonRegion)
        {
            if (string.IsNullOrWhiteSpace(amazonRegion))
            {
                return RegionEndpoint.USEast1;
            }
            return RegionEndpoint.GetBySystemName(amazonRegion.Trim());
        }

        public static string GetEmailDomain(string email)
        {
            return email.GetEmailDomain();
        }
    }
}
