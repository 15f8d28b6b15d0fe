// Stand-in for the AWSSDK.SimpleEmailV2 package (not served here): the request, response and
// model types of Amazon.SimpleEmailV2.Model that the app touches.
using System.Collections.Generic;
using Amazon.Runtime;

namespace Amazon.SimpleEmailV2.Model
{
    public class Content
    {
        public string Charset { get; set; }
        public string Data { get; set; }
    }

    public class Body
    {
        public Content Html { get; set; }
        public Content Text { get; set; }
    }

    public class Message
    {
        public Content Subject { get; set; }
        public Body Body { get; set; }
    }

    /// <summary>
    /// Holds only Simple; the SDK class also offers Raw and Template content.
    /// </summary>
    public class EmailContent
    {
        public Message Simple { get; set; }
    }

    /// <summary>
    /// Has only ToAddresses; the SDK class also has CcAddresses and BccAddresses.
    /// </summary>
    public class Destination
    {
        public List<string> ToAddresses { get; set; }
    }

    /// <summary>
    /// Has only ContactListName; the SDK class also has TopicName.
    /// </summary>
    public class ListManagementOptions
    {
        public string ContactListName { get; set; }
    }

    public class SendEmailRequest
    {
        public string FromEmailAddress { get; set; }
        public List<string> ReplyToAddresses { get; set; }
        public Destination Destination { get; set; }
        public EmailContent Content { get; set; }
        public ListManagementOptions ListManagementOptions { get; set; }
    }

    public class SendEmailResponse : AmazonWebServiceResponse
    {
        public string MessageId { get; set; }
    }

    public class ContactList
    {
        public string ContactListName { get; set; }
    }

    public class ListContactListsRequest
    {
    }

    public class ListContactListsResponse : AmazonWebServiceResponse
    {
        public List<ContactList> ContactLists { get; set; }
    }

    public class CreateContactListRequest
    {
        public string ContactListName { get; set; }
    }

    public class CreateContactListResponse : AmazonWebServiceResponse
    {
    }

    public class IdentityInfo
    {
        public string IdentityName { get; set; }
        public IdentityType IdentityType { get; set; }
        public bool SendingEnabled { get; set; }
    }

    public class ListEmailIdentitiesRequest
    {
    }

    public class ListEmailIdentitiesResponse : AmazonWebServiceResponse
    {
        public List<IdentityInfo> EmailIdentities { get; set; }
    }

    public class MessageRejectedException : AmazonSimpleEmailServiceV2Exception
    {
        public MessageRejectedException(string message)
            : base(message, "MessageRejected")
        {
        }
    }

    public class AlreadyExistsException : AmazonSimpleEmailServiceV2Exception
    {
        public AlreadyExistsException(string message)
            : base(message, "AlreadyExistsException")
        {
        }
    }

    public class NotFoundException : AmazonSimpleEmailServiceV2Exception
    {
        public NotFoundException(string message)
            : base(message, "NotFoundException")
        {
        }
    }
}
