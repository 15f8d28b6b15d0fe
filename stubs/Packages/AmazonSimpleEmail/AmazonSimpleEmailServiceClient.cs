// Stand-in for the AWSSDK.SimpleEmail package (not served here): the SES v1 client with the
// calls the app makes, doing the work locally through Stubs.Ses.SesLocalService.
using System;
using System.Collections.Generic;
using System.Linq;
using Amazon.Runtime;
using Amazon.SimpleEmail.Model;
using Stubs.Ses;

namespace Amazon.SimpleEmail
{
    public class AmazonSimpleEmailServiceClient : IDisposable
    {
        private readonly SesLocalService service;

        /// <summary>
        /// Both keys are ignored; the real client signs every request with them, so bad credentials
        /// never cause an error in this stub.
        /// </summary>
        public AmazonSimpleEmailServiceClient(string awsAccessKeyId, string awsSecretAccessKey, RegionEndpoint region)
        {
            service = new SesLocalService(region);
        }

        // The local service keeps no connection open, so there is nothing to release.
        public void Dispose()
        {
        }

        /// <summary>
        /// The request is ignored and every identity comes back in one list, while SES returns at
        /// most one page with a token for the next.
        /// </summary>
        public ListIdentitiesResponse ListIdentities(ListIdentitiesRequest request)
        {
            ListIdentitiesResponse response = new ListIdentitiesResponse();
            response.Identities = service.ReadIdentities();
            return SesLocalService.Stamp(response);
        }

        public SetIdentityNotificationTopicResponse SetIdentityNotificationTopic(SetIdentityNotificationTopicRequest request)
        {
            if (request.NotificationType == null)
            {
                throw new AmazonSimpleEmailServiceException("NotificationType is required.", "InvalidParameterValue");
            }
            if (string.IsNullOrEmpty(request.Identity) || !service.IsIdentity(request.Identity))
            {
                throw new AmazonSimpleEmailServiceException("Identity " + request.Identity + " is invalid. Must be a verified email address or domain.", "InvalidParameterValue");
            }
            service.SetTopic(request.Identity, request.NotificationType.Value, request.SnsTopic);
            return SesLocalService.Stamp(new SetIdentityNotificationTopicResponse());
        }

        public SendRawEmailResponse SendRawEmail(SendRawEmailRequest request)
        {
            if (request.RawMessage == null || request.RawMessage.Data == null)
            {
                throw new AmazonSimpleEmailServiceException("RawMessage.Data is required.", "InvalidParameterValue");
            }
            if (string.IsNullOrEmpty(request.Source))
            {
                throw new AmazonSimpleEmailServiceException("Source is required.", "InvalidParameterValue");
            }
            string rejection = service.CheckSender(request.Source);
            if (rejection != null)
            {
                throw new MessageRejectedException(rejection);
            }

            // ToArray also works on a MemoryStream that was already closed.
            string messageId = service.SaveRawMessage(request.RawMessage.Data.ToArray());
            SendRawEmailResponse response = new SendRawEmailResponse();
            response.SendRawEmailResult = new SendRawEmailResult { MessageId = messageId };
            return SesLocalService.Stamp(response);
        }

        public GetSendStatisticsResponse GetSendStatistics(GetSendStatisticsRequest request)
        {
            // Only DeliveryAttempts is filled; Bounces, Complaints and Rejects stay zero, unlike
            // SES, which reports counts for them.
            List<SendDataPoint> points = service.CountSends()
                .Select(b => new SendDataPoint { Timestamp = b.Key, DeliveryAttempts = b.Value })
                .ToList();
            GetSendStatisticsResponse response = new GetSendStatisticsResponse();
            response.GetSendStatisticsResult = new GetSendStatisticsResult { SendDataPoints = points };
            return SesLocalService.Stamp(response);
        }

        public DeleteVerifiedEmailAddressResponse DeleteVerifiedEmailAddress(DeleteVerifiedEmailAddressRequest request)
        {
            service.RemoveIdentity(request.EmailAddress);
            return SesLocalService.Stamp(new DeleteVerifiedEmailAddressResponse());
        }
    }

    public class NotificationType : ConstantClass
    {
        public static readonly NotificationType Bounce = new NotificationType("Bounce");
        public static readonly NotificationType Complaint = new NotificationType("Complaint");

        public NotificationType(string value)
            : base(value)
        {
        }
    }

    public class AmazonSimpleEmailServiceException : AmazonServiceException
    {
        public AmazonSimpleEmailServiceException(string message, string errorCode)
            : base(message, ErrorType.Sender, errorCode, System.Guid.NewGuid().ToString(), System.Net.HttpStatusCode.BadRequest)
        {
        }
    }
}
