// Stand-in for the AWSSDK.SimpleEmail package (not served here): the request, response and
// model types of Amazon.SimpleEmail.Model that the app touches.
using System;
using System.Collections.Generic;
using System.IO;
using Amazon.Runtime;

namespace Amazon.SimpleEmail.Model
{
    /// <summary>
    /// Unlike the SDK class, which has IdentityType, MaxItems and NextToken, this request has no
    /// fields, so nothing can be filtered or paged.
    /// </summary>
    public class ListIdentitiesRequest
    {
    }

    public class ListIdentitiesResponse : AmazonWebServiceResponse
    {
        public List<string> Identities { get; set; }
    }

    public class SetIdentityNotificationTopicRequest
    {
        public string Identity { get; set; }
        public NotificationType NotificationType { get; set; }
        public string SnsTopic { get; set; }
    }

    public class SetIdentityNotificationTopicResponse : AmazonWebServiceResponse
    {
    }

    /// <summary>
    /// Has no NotificationAttributes property, unlike the SDK's response of the same name.
    /// </summary>
    public class GetIdentityNotificationAttributesResponse : AmazonWebServiceResponse
    {
    }

    public class RawMessage
    {
        public MemoryStream Data { get; set; }
    }

    public class SendRawEmailRequest
    {
        public string Source { get; set; }
        public List<string> Destinations { get; set; }
        public RawMessage RawMessage { get; set; }
    }

    public class SendRawEmailResult
    {
        public string MessageId { get; set; }
    }

    public class SendRawEmailResponse : AmazonWebServiceResponse
    {
        public SendRawEmailResult SendRawEmailResult { get; set; }
    }

    public class GetSendStatisticsRequest
    {
    }

    public class SendDataPoint
    {
        public DateTime Timestamp { get; set; }
        public long DeliveryAttempts { get; set; }
        public long Bounces { get; set; }
        public long Complaints { get; set; }
        public long Rejects { get; set; }
    }

    public class GetSendStatisticsResult
    {
        public List<SendDataPoint> SendDataPoints { get; set; }
    }

    public class GetSendStatisticsResponse : AmazonWebServiceResponse
    {
        public GetSendStatisticsResult GetSendStatisticsResult { get; set; }
    }

    public class DeleteVerifiedEmailAddressRequest
    {
        public string EmailAddress { get; set; }
    }

    public class DeleteVerifiedEmailAddressResponse : AmazonWebServiceResponse
    {
    }

    public class MessageRejectedException : AmazonSimpleEmailServiceException
    {
        public MessageRejectedException(string message)
            : base(message, "MessageRejected")
        {
        }
    }
}
