// Stand-in for the AmazonSES helper library (not served here): the plain result types the app
// fills in around its SES calls.
using System;

namespace AmazonSES
{
    public class AmazonSentEmailResult
    {
        public string MessageId { get; set; }
        public bool HasError { get; set; }
        public Exception ErrorException { get; set; }
    }

    public class AmazonSendQuotaResponse
    {
        public double Max24HourSend { get; set; }
        public double MaxSendRate { get; set; }
        public double SentLast24Hours { get; set; }
    }
}
