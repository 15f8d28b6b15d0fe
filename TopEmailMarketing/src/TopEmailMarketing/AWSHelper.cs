/*
 * Wraps Amazon SES for sending mail and for setting up sender identities, using both the SES v1
 * and v2 clients. Every client is built with the current RegionEndpoint, so SetAmazonRegion should
 * run before any other call. InitAPI_AWS stores one shared v2 client, which ListIdentities and
 * IsDomainVerified use. SetSNSForEmailSender, SendEmail, GetContactListName and CreateContactList
 * each build their own client from the keys they are passed. SendEmail records any failure in its
 * result, while the other methods let exceptions propagate.
 */
using Amazon;
using Amazon.SimpleEmail;
using Amazon.SimpleEmailV2;
using Amazon.SimpleEmailV2.Model;
using AmazonSES;
using DataAccess;
using Localization;
using ShareCommon;
using System;
using System.Collections.Generic;
using System.Net.Mail;

namespace TopEmailMarketing
{
    public class AWSHelper
    {
        /// <summary>
        /// Shared client, assigned only by InitAPI_AWS. Until then, ListIdentities returns null and
        /// IsDomainVerified returns false.
        /// </summary>
        AmazonSimpleEmailServiceV2Client _AmazonSimpleEmailServiceV2Client { get; set; }

        private RegionEndpoint regionEndpoint;

        public RegionEndpoint RegionEndpoint
        {
            get { return regionEndpoint; }
            private set { regionEndpoint = value; }
        }

        string _ListManagementOptions { get; set; }

        public void InitAPI_AWS(string acessKey, string secretKey)
        {
            // The region is fixed when this client is built. After changing regions with
            // SetAmazonRegion, InitAPI_AWS must be called again for the shared client to follow.
            _AmazonSimpleEmailServiceV2Client = new AmazonSimpleEmailServiceV2Client(acessKey, secretKey, RegionEndpoint);
            _ListManagementOptions = StringPool.GetString2();
        }

        public void SetSNSForEmailSender(string awsAccessKey, string awsSecretKey, string sender, string sns)
        {
            // MailAddress accepts a "Name <address>" form and throws on text it cannot parse.
            // Address and Host below come from this parsed value.
            MailAddress fromAddressWithDisplayName = new MailAddress(sender);
            string senderDomain = fromAddressWithDisplayName.Host;

            AmazonSimpleEmailServiceClient ses = new AmazonSimpleEmailServiceClient(awsAccessKey, awsSecretKey, RegionEndpoint);
            // Verified identity names in the current region; a name can be a full address or a
            // domain.
            List<string> identitiesResult = ses.ListIdentities(new Amazon.SimpleEmail.Model.ListIdentitiesRequest()).Identities;

            Amazon.SimpleEmail.Model.SetIdentityNotificationTopicRequest request = new Amazon.SimpleEmail.Model.SetIdentityNotificationTopicRequest();
            request.SnsTopic = sns;

            // A verified exact address takes precedence. The sender's domain is used only when the
            // address itself is not listed. If neither is listed, the method throws.
            if (identitiesResult.Contains(fromAddressWithDisplayName.Address))
            {
                request.Identity = fromAddressWithDisplayName.Address;
            }
            else if (identitiesResult.Contains(senderDomain))
            {
                request.Identity = senderDomain;
            }
            else
            {
                throw new Exception("Fail to add email sender. Make sure you have added sender and domain in Identities. Please change to current region where you have created SMTP credential !");
            }

            // The same request object is sent twice, once with each notification type. Both bounce
            // and complaint notifications therefore go to the same SNS topic.
            request.NotificationType = Amazon.SimpleEmail.NotificationType.Bounce;
            ses.SetIdentityNotificationTopic(request);
            request.NotificationType = Amazon.SimpleEmail.NotificationType.Complaint;
            ses.SetIdentityNotificationTopic(request);
        }


        public AmazonSentEmailResult SendEmail(string awsAccessKey, string awsSecretKey, List<string> to, string senderEmailAddress, string replyToEmailAddress,
           string subject, string body, string text, string BrandName)
        {
            AmazonSentEmailResult amazonSentEmailResult = new AmazonSentEmailResult();
            using AmazonSimpleEmailServiceV2Client client = new AmazonSimpleEmailServiceV2Client(awsAccessKey, awsSecretKey, RegionEndpoint);
            try
            {
                // GetContactListName runs inside this initializer, so its list and create calls
                // happen inside the try. Their exceptions also end up in the result instead of
                // propagating.
                var sendRequest = new SendEmailRequest
                {
                    ReplyToAddresses = new List<string>() { replyToEmailAddress },
                    Destination = new Destination
                    {
                        ToAddresses = to
                    },
                    Content = new EmailContent
                    {
                        Simple = new Message
                        {
                            Body = new Body
                            {
                                Html = new Content
                                {
                                    Charset = "UTF-8",
                                    Data = body
                                },
                                Text = new Content
                                {
                                    Charset = "UTF-8",
                                    Data = text
                                }
                            },
                            Subject = new Content
                            {
                                Charset = "UTF-8",
                                Data = subject
                            }
                        }
                    },
                    FromEmailAddress = BrandName + " <" + senderEmailAddress + ">",
                    ListManagementOptions = new ListManagementOptions
                    {
                        ContactListName = GetContactListName(awsAccessKey, awsSecretKey)
                    }
                };

                var response = client.SendEmail(sendRequest);
                // MessageId is set only on success. On failure, HasError and ErrorException are
                // set and MessageId stays unset.
                amazonSentEmailResult.MessageId = response.MessageId;
            }
            catch (Exception ex)
            {
                amazonSentEmailResult.HasError = true;
                amazonSentEmailResult.ErrorException = ex;
            }
            return amazonSentEmailResult;
        }

        /// <summary>
        /// Runs on every SendEmail call. It returns the first contact list SES reports, or creates
        /// one with a StringPool name when the account has none. Once that list exists, later calls
        /// return an existing list.
        /// </summary>
        public string GetContactListName(string awsAccessKey, string awsSecretKey)
        {
            using AmazonSimpleEmailServiceV2Client client = new AmazonSimpleEmailServiceV2Client(awsAccessKey, awsSecretKey, RegionEndpoint);

            var request = new ListContactListsRequest();
            var response = client.ListContactLists(request);
            if (response.ContactLists.Count > 0)
            {
                return response.ContactLists[0].ContactListName;
            }
            // This name is returned directly after creation, without listing again.
            string contactListName = StringPool.GetString24();
            CreateContactList(awsAccessKey, awsSecretKey, contactListName);
            return contactListName;
        }

        public string CreateContactList(string awsAccessKey, string awsSecretKey, string contactListName)
        {
            using AmazonSimpleEmailServiceV2Client client = new AmazonSimpleEmailServiceV2Client(awsAccessKey, awsSecretKey, RegionEndpoint);

            var request = new CreateContactListRequest();
            request.ContactListName = contactListName;
            client.CreateContactList(request);

            return contactListName;
        }

        public void SetAmazonRegion(string amazonRegion)
        {
            // Only changes the endpoint used by clients built afterwards.
            this.RegionEndpoint = HelperCommon.GetAmazonRegion(amazonRegion);
        }

        public List<IdentityInfo> ListIdentities()
        {
            try
            {
                ListEmailIdentitiesRequest request = new ListEmailIdentitiesRequest();
                if (_AmazonSimpleEmailServiceV2Client != null)
                {
                    return _AmazonSimpleEmailServiceV2Client.ListEmailIdentities(request).EmailIdentities;
                }
                // Reached when InitAPI_AWS has not run yet.
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true only if some identity name exactly equals the domain of
        /// MainForm.Instance.sendInfo.Sender. It uses string.Equals, which is ordinal and
        /// case-sensitive. A verified single address does not count, because only domain matches
        /// are checked.
        /// </summary>
        public bool IsDomainVerified()
        {
            var identityLists = ListIdentities();
            if (identityLists != null)
            {
                foreach (IdentityInfo identity in identityLists)
                {
                    if (string.Equals(identity.IdentityName, HelperCommon.GetEmailDomain(MainForm.Instance.sendInfo.Sender)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
