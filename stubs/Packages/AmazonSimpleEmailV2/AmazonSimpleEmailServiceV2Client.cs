// Stand-in for the AWSSDK.SimpleEmailV2 package (not served here): the SES v2 client with the
// calls the app makes, doing the work locally through Stubs.Ses.SesLocalService.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Text;
using Amazon.Runtime;
using Amazon.SimpleEmailV2.Model;
using Stubs.Ses;

namespace Amazon.SimpleEmailV2
{
    public class AmazonSimpleEmailServiceV2Client : IDisposable
    {
        private readonly SesLocalService service;

        /// <summary>
        /// Both keys are ignored; the real client signs requests with them, so bad credentials
        /// never fail here.
        /// </summary>
        public AmazonSimpleEmailServiceV2Client(string awsAccessKeyId, string awsSecretAccessKey, RegionEndpoint region)
        {
            service = new SesLocalService(region);
        }

        // The local service keeps no connection open, so there is nothing to release.
        public void Dispose()
        {
        }

        public SendEmailResponse SendEmail(SendEmailRequest request)
        {
            Message simple = request.Content != null ? request.Content.Simple : null;
            if (simple == null)
            {
                throw new AmazonSimpleEmailServiceV2Exception("Content.Simple is required.", "BadRequestException");
            }
            // At least one To address is required here, whereas SES also accepts a message sent
            // only to Cc or Bcc addresses.
            if (request.Destination == null || request.Destination.ToAddresses == null || request.Destination.ToAddresses.Count == 0)
            {
                throw new AmazonSimpleEmailServiceV2Exception("Destination.ToAddresses is required.", "BadRequestException");
            }
            string rejection = service.CheckSender(request.FromEmailAddress);
            if (rejection != null)
            {
                throw new MessageRejectedException(rejection);
            }
            if (request.ListManagementOptions != null && !service.ReadContactLists().Contains(request.ListManagementOptions.ContactListName))
            {
                throw new NotFoundException("List with name " + request.ListManagementOptions.ContactListName + " does not exist.");
            }

            string messageId;
            using (MailMessage mail = BuildMailMessage(request, simple))
            {
                messageId = service.SaveMailMessage(mail);
            }
            return SesLocalService.Stamp(new SendEmailResponse { MessageId = messageId });
        }

        public ListContactListsResponse ListContactLists(ListContactListsRequest request)
        {
            ListContactListsResponse response = new ListContactListsResponse();
            response.ContactLists = service.ReadContactLists().Select(n => new ContactList { ContactListName = n }).ToList();
            return SesLocalService.Stamp(response);
        }

        public CreateContactListResponse CreateContactList(CreateContactListRequest request)
        {
            if (string.IsNullOrEmpty(request.ContactListName))
            {
                throw new AmazonSimpleEmailServiceV2Exception("ContactListName is required.", "BadRequestException");
            }
            if (!service.AddContactList(request.ContactListName))
            {
                throw new AlreadyExistsException("List with name " + request.ContactListName + " already exists.");
            }
            return SesLocalService.Stamp(new CreateContactListResponse());
        }

        public ListEmailIdentitiesResponse ListEmailIdentities(ListEmailIdentitiesRequest request)
        {
            ListEmailIdentitiesResponse response = new ListEmailIdentitiesResponse();
            // SendingEnabled is always true and the type is EMAIL_ADDRESS when the name has an @,
            // otherwise DOMAIN; SES reports each identity's real state and type.
            response.EmailIdentities = service.ReadIdentities().Select(i => new IdentityInfo
            {
                IdentityName = i,
                IdentityType = i.Contains("@") ? IdentityType.EMAIL_ADDRESS : IdentityType.DOMAIN,
                SendingEnabled = true
            }).ToList();
            return SesLocalService.Stamp(response);
        }

        private static MailMessage BuildMailMessage(SendEmailRequest request, Message simple)
        {
            MailMessage mail = new MailMessage();
            mail.HeadersEncoding = Encoding.UTF8;
            mail.From = new MailAddress(request.FromEmailAddress);
            foreach (string to in request.Destination.ToAddresses)
            {
                mail.To.Add(new MailAddress(to));
            }
            if (request.ReplyToAddresses != null && request.ReplyToAddresses.Count > 0)
            {
                foreach (string replyTo in request.ReplyToAddresses)
                {
                    mail.ReplyToList.Add(new MailAddress(replyTo));
                }
                // Mono's pickup-directory writer leaves ReplyToList out, so there the header is
                // written by hand.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    mail.Headers.Add("Reply-To", string.Join(", ", mail.ReplyToList.Select(a => a.ToString())));
                }
            }
            if (simple.Subject != null)
            {
                mail.Subject = simple.Subject.Data;
                mail.SubjectEncoding = GetEncoding(simple.Subject);
            }
            if (simple.Body != null && simple.Body.Text != null)
            {
                mail.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(simple.Body.Text.Data ?? "", GetEncoding(simple.Body.Text), "text/plain"));
            }
            if (simple.Body != null && simple.Body.Html != null)
            {
                mail.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(simple.Body.Html.Data ?? "", GetEncoding(simple.Body.Html), "text/html"));
            }
            return mail;
        }

        private static Encoding GetEncoding(Content content)
        {
            return Encoding.GetEncoding(string.IsNullOrEmpty(content.Charset) ? "UTF-8" : content.Charset);
        }
    }

    public class IdentityType : ConstantClass
    {
        public static readonly IdentityType EMAIL_ADDRESS = new IdentityType("EMAIL_ADDRESS");
        public static readonly IdentityType DOMAIN = new IdentityType("DOMAIN");

        public IdentityType(string value)
            : base(value)
        {
        }
    }

    public class AmazonSimpleEmailServiceV2Exception : AmazonServiceException
    {
        /// <summary>
        /// Every error gets status 400 and a new random request id, where the real client takes
        /// both from the service's reply.
        /// </summary>
        public AmazonSimpleEmailServiceV2Exception(string message, string errorCode)
            : base(message, ErrorType.Sender, errorCode, Guid.NewGuid().ToString(), System.Net.HttpStatusCode.BadRequest)
        {
        }
    }
}
