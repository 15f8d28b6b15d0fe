/*
 * Plain property bag for one account's sending setup: the AWS keys, region and SNS topic; the SMTP
 * host, port and credentials; the sender, quota and send counters; plus an IsSMTP flag. AWSHelper
 * reads Sender through MainForm.Instance.sendInfo. The class has no logic or validation of its
 * own.
 */
using System;

namespace TopEmailMarketing
{
    public class SendInfo
    {
        public string MachineId { get; set; }

        public string Sender { get; set; }

        public string AccessKey { get; set; }

        public string SecretKey { get; set; }

        public string Quota { get; set; }

        public string EmailRep { get; set; }

        /// <summary>
        /// TotalSend and TodaySend are separate counters, and nothing in this class links or resets
        /// them.
        /// </summary>
        public long TotalSend { get; set; }

        public string AmazonRegion { get; set; }

        public string AmazonRegionName { get; set; }

        public string SNS { get; set; }

        public long TodaySend { get; set; }

        public string SmtpUserName { get; set; }

        public string SmtpPassword { get; set; }

        public string SmtpHost { get; set; }

        public string SmtpPort { get; set; }

        public bool IsSMTP { get; set; }

        public DateTime NgayKichHoat { get; set; }

        public DateTime NgayHetHan { get; set; }
    }

}
