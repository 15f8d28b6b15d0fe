/*
 * Holds plain records for emails and account settings, plus AWSObject, which wraps Amazon SES and
 * DynamoDB calls. Each SES method builds a short-lived client from the keys passed to it and the
 * region in MyEndPoint. The region comes from the three-argument constructor or from
 * setAmazonRegion; the parameterless constructor leaves it null. DynamoDB writes go through
 * DBclient and the table key ArnLambda, and both are set only by InitAPI_AWS, so that call must
 * come before BatchWriteItem. SendRawEmail builds a MailMessage and turns it into MIME bytes
 * through the framework's internal MailWriter, reached by reflection. It then submits those bytes
 * as a raw email.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;


namespace TopEmailMarketing_DEMO
{
    #region Email Class
    /// <summary>
    /// A data record of five strings with no behaviour of its own.
    /// </summary>
    public class EmailInfo
    {
        public string Machinekey { get; set; }
        public string Sender { get; set; }
        public string Receive { get; set; }
        public string TitleEmail { get; set; }
        public string AccKey { get; set; }
    }
    #endregion
    #region Account Solid Class
    /// <summary>
    /// Every account setting is kept as a string, including counts such as Quota, TotalSend and
    /// TodaySend, so readers must parse them themselves.
    /// </summary>
    public class AccountSolid
    {
        public string MachineKey { get; set; }
        public string PriEmail { get; set; }
        public string awsAccessKey { get; set; } 
        public string awsSecretKey { get; set; } 
        public string Quota { get; set; } 
        public string Pass { get; set; } 
        public string EmailRep { get; set; }
        public string Port { get; set; } 
        public string Server { get; set; }
        public string AccKey { get; set; }
        public string NameCus { get; set; }
        public string TotalSend { get; set; }
        public string Spam { get; set; }
        public string OpenRate { get; set; }
        public string Reject { get; set; }
        public string AmazonRegion { get; set; } 
        public string Arn_resource { get; set; } 
        public string Api_AccessKey { get; set; } 
        public string Api_SecretKey { get; set; } 
        public string Arn_Lambda { get; set; } 
        public string Bounces { get; set; } 
        public string TodaySend { get; set; }

        public string smtpHost { get; set; }
        public string smtpPost { get; set; }
        public bool isSMTP { get; set; }


        public DateTime NgayKichHoat { get; set; }
        public DateTime NgayHetHan { get; set; }
        /// <summary>
        /// Only the two AWS keys start as empty strings. Every other string property starts null,
        /// and both dates start at DateTime.MinValue.
        /// </summary>
        public AccountSolid()
        {
            awsSecretKey = "";
            awsAccessKey = "";
        }
    }
    #endregion
    #region AWS Object
    public class AWSObject
    {
        public string awsAcessKey { get; set; }
        public string awsSecretKey { get; set; }
        public string Smtp_UserName { get; set; }
        public string Smtp_Pass { get; set; }

        /// <summary>
        /// Each AWSObject keeps the client of its own InitAPI_AWS call.
        /// </summary>
        private Amazon.DynamoDBv2.AmazonDynamoDBClient DBclient;


        /// <summary>
        /// This is the region for every SES client built in this class. DBclient ignores it.
        /// </summary>
        public Amazon.RegionEndpoint MyEndPoint;
        /// <summary>
        /// BatchWriteItem uses this value as the table name, so all items go to that one table.
        /// </summary>
        public string ArnLambda;
        /// <summary>
        /// Only PrintItem adds to this list, and it keeps the list free of duplicates.
        /// </summary>
        List<string> ListTitle = new List<string>();


        /// <summary>
        /// The DynamoDB client is fixed to USWest2 whatever MyEndPoint holds. A later call replaces
        /// both the client and the table key.
        /// </summary>
        public void InitAPI_AWS(string Api_Acckey, string Api_SecretKey, string Arn_Lambda)
        {
            DBclient = new Amazon.DynamoDBv2.AmazonDynamoDBClient(Api_Acckey, Api_SecretKey, Amazon.RegionEndpoint.USWest2);
            ArnLambda = Arn_Lambda;
        }

        /// <summary>
        /// Returns the string "true" or "false" rather than a bool. If InitAPI_AWS has not run,
        /// DBclient is null, the call throws inside the try, and the method returns "false".
        /// </summary>
        public string BatchWriteItem(List<Amazon.DynamoDBv2.Model.WriteRequest> sampleTableItems)
        {
            try
            {
                Dictionary<string, List<Amazon.DynamoDBv2.Model.WriteRequest>> requestItems = new Dictionary<string, List<Amazon.DynamoDBv2.Model.WriteRequest>>();
                requestItems[ArnLambda] = sampleTableItems;
                Amazon.DynamoDBv2.Model.BatchWriteItemRequest request = new Amazon.DynamoDBv2.Model.BatchWriteItemRequest
                {
                    RequestItems = requestItems
                };

                Amazon.DynamoDBv2.Model.BatchWriteItemResponse response;
                // Each pass resends only the items that the service reported as unprocessed. It
                // stops once none remain, so the final response decides the result.
                do
                {
                    response = DBclient.BatchWriteItem(request);
                    // Check the response.UnprocessedItems for unprocessed items
                    request.RequestItems = response.UnprocessedItems;

                } while (response.UnprocessedItems.Count > 0);
                // The status enum is compared by its name, so any code other than OK, for example
                // Accepted, yields "false".
                if (response.HttpStatusCode.ToString() == "OK")
                {
                    return "true";
                }
                else
                {
                    return "false";
                }
            }
            catch (Exception)
            {
                return "false";
            }
        }

      

        /// <summary>
        /// Returns an empty list when the response has no request id, no result or no data points.
        /// Exceptions from the service call reach the caller.
        /// </summary>
        public List<Amazon.SimpleEmail.Model.SendDataPoint> GetSendStatisticInformation(string awsAccessKey, string awsSecretKey)
        {
            List<Amazon.SimpleEmail.Model.SendDataPoint> results = new List<Amazon.SimpleEmail.Model.SendDataPoint>();

            var request = new Amazon.SimpleEmail.Model.GetSendStatisticsRequest();
            var response = new Amazon.SimpleEmail.Model.GetSendStatisticsResponse();
            using var client = new Amazon.SimpleEmail.AmazonSimpleEmailServiceClient(awsAccessKey, awsSecretKey, MyEndPoint);
            if (client != null)
            {
                response = client.GetSendStatistics(request);
                if (!string.IsNullOrEmpty(response.ResponseMetadata.RequestId))
                {
                    if (response.GetSendStatisticsResult != null)
                    {

                        if (response.GetSendStatisticsResult.SendDataPoints != null)
                        {
                            results = response.GetSendStatisticsResult.SendDataPoints;
                        }

                    }
                }
            }
            return results;
        }
       

        /// <summary>
        /// One request object serves both calls, and only NotificationType changes between them.
        /// Bounces and complaints for the sender therefore go to the same topic. If the first call
        /// throws, the complaint setting is never made.
        /// </summary>
        public void SetSNSForEmailSender(string awsAccessKey, string awsSecretKey, string EmailSender, string Arn_Resouce)
        {
            using var client = new Amazon.SimpleEmail.AmazonSimpleEmailServiceClient(awsAccessKey, awsSecretKey, MyEndPoint);
            //setting for Arn
            Amazon.SimpleEmail.Model.SetIdentityNotificationTopicRequest RequestSNS = new Amazon.SimpleEmail.Model.SetIdentityNotificationTopicRequest();
            RequestSNS.SnsTopic = Arn_Resouce;
            RequestSNS.Identity = EmailSender;
            //for Bounce
            RequestSNS.NotificationType = Amazon.SimpleEmail.NotificationType.Bounce;
            client.SetIdentityNotificationTopic(RequestSNS);
            //for Complaint
            RequestSNS.NotificationType = Amazon.SimpleEmail.NotificationType.Complaint;
            client.SetIdentityNotificationTopic(RequestSNS);
        }

        /// <summary>
        /// body becomes both message.Body and an HTML alternate view, and text adds a plain view.
        /// With both present the plain view is added first. In multipart/alternative the last part
        /// is the preferred one, so readers that can show HTML pick it.
        /// </summary>
        public AmazonSES.AmazonSentEmailResult SendRawEmail(string awsAccessKey, string awsSecretKey, List<string> to, string senderEmailAddress, string replyToEmailAddress, string subject, string body, string text, string BrandName)
        {
            AmazonSES.AmazonSentEmailResult sentEmailResult = new AmazonSES.AmazonSentEmailResult();
            using var client = new Amazon.SimpleEmail.AmazonSimpleEmailServiceClient(awsAccessKey, awsSecretKey, MyEndPoint);

            System.Net.Mail.AlternateView plainView = text == null ? null : System.Net.Mail.AlternateView.CreateAlternateViewFromString(text, System.Text.Encoding.UTF8, "text/plain");
            System.Net.Mail.AlternateView htmlView = body == null ? null : System.Net.Mail.AlternateView.CreateAlternateViewFromString(body, System.Text.Encoding.UTF8, "text/html");

            System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
            message.From = new System.Net.Mail.MailAddress(senderEmailAddress, BrandName);
            message.Subject = subject;
            message.SubjectEncoding = System.Text.Encoding.UTF8;
            message.Body = body; message.IsBodyHtml = true;

            // The copy of the recipients fills the To header and also becomes the SES
            // Destinations. A null list makes AddRange throw before anything is sent.
            List<String> DS = new List<String>();

            DS.AddRange(to);

            foreach (var Receiver in DS)
            {
                // A malformed address makes MailAddress throw here, outside the try, so the caller
                // gets the exception.
                message.To.Add(new System.Net.Mail.MailAddress(Receiver));
            }

            if (replyToEmailAddress != null)
            {
                message.ReplyTo = new System.Net.Mail.MailAddress(replyToEmailAddress, BrandName);
            }

            if (text != null)
            {
                message.AlternateViews.Add(plainView);
            }

            if (body != null)
            {
                message.AlternateViews.Add(htmlView);
            }

            Amazon.SimpleEmail.Model.RawMessage rawMessage = new Amazon.SimpleEmail.Model.RawMessage();

            // Nothing in the serialization steps is inside the try, so a failure to find the type
            // or a member reaches the caller rather than HasError.
            System.Reflection.Assembly assembly = typeof(System.Net.Mail.SmtpClient).Assembly;
            Type mailWriterType = assembly.GetType("System.Net.Mail.MailWriter");

            using (var fileStream = new MemoryStream())
            {
                System.Reflection.ConstructorInfo mailWriterContructor = mailWriterType.GetConstructor(
                        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                        null,
                        new[] { typeof(Stream) },
                        null);

                // The internal writer is bound to the MemoryStream, so everything the message
                // writes lands in that stream.
                object mailWriter = mailWriterContructor.Invoke(new object[] { fileStream });

                System.Reflection.MethodInfo sendMethod = typeof(System.Net.Mail.MailMessage).GetMethod(
                     "Send",
                     System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                // The internal Send writes the headers and all parts into the writer. The two
                // booleans are passed by position to match the internal signature.
                sendMethod.Invoke(message, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                      null,
                      new object[] { mailWriter, true, true },
                     null);

                var closeMethod = mailWriter.GetType().GetMethod(
                                "Close",
                                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                // Close runs before the stream is handed on, so the writer finishes its output
                // before the bytes are used.
                closeMethod.Invoke(mailWriter, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { }, null);
                rawMessage.Data = fileStream;

            }
            var sendRequest = new Amazon.SimpleEmail.Model.SendRawEmailRequest();
            sendRequest.RawMessage = rawMessage;
            sendRequest.Destinations = DS;
            // Source is the bare address. The display name set through BrandName appears only in
            // the From and Reply-To headers inside the raw message.
            sendRequest.Source = senderEmailAddress;

            // Only the send is guarded. A service error is stored in HasError and ErrorException
            // instead of being thrown, and MessageId is set only on success.
            try
            {
                var response = client.SendRawEmail(sendRequest);
                sentEmailResult.MessageId = response.SendRawEmailResult.MessageId;

            }
            catch (Exception ex)
            {
                sentEmailResult.HasError = true;
                sentEmailResult.ErrorException = ex;
            }
            return sentEmailResult;
        }

        /// <summary>
        /// The message is written into a new MemoryStream, and the position is left at the end, so
        /// a reader must rewind first. A reflection failure reaches the caller.
        /// </summary>
        public MemoryStream ConvertMailMessageToMemoryStream(System.Net.Mail.MailMessage message)
        {
            var result = new MemoryStream();
            try
            {
                System.Reflection.Assembly assembly = typeof(System.Net.Mail.SmtpClient).Assembly;
                Type mailWriterType = assembly.GetType("System.Net.Mail.MailWriter");
                System.Reflection.ConstructorInfo mailWriterContructor = mailWriterType.GetConstructor(
                        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                        null,
                        new[] { typeof(Stream) },
                        null);

                // The writer is bound to result, the stream this method returns.
                object mailWriter = mailWriterContructor.Invoke(new object[] { result });

                System.Reflection.MethodInfo sendMethod = typeof(System.Net.Mail.MailMessage).GetMethod(
                    "Send",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                // Three arguments are passed to the internal Send, as in SendRawEmail. The count
                // must match the runtime's signature, or Invoke throws.
                sendMethod.Invoke(message, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { mailWriter, true, true }, null);

                var closeMethod = mailWriter.GetType().GetMethod("Close", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                // Close follows Send so that the writer's output is complete in result before it
                // is returned.
                closeMethod.Invoke(mailWriter, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { }, null);
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// "1" maps to USWest2, "2" to USWest1, and "0" or "" to USEast1. Any other value, null
        /// included, matches no branch and leaves MyEndPoint as it was. A null left by the
        /// parameterless constructor therefore stays null.
        /// </summary>
        public void setAmazonRegion(string AmazonRegion)
        {
            try
            {
                if (AmazonRegion == "1")
                {
                    MyEndPoint = Amazon.RegionEndpoint.USWest2;
                }
                if (AmazonRegion == "2")
                {
                    MyEndPoint = Amazon.RegionEndpoint.USWest1;
                }
                if (AmazonRegion == "0" || AmazonRegion == "")
                {
                    MyEndPoint = Amazon.RegionEndpoint.USEast1;
                }
            }
            catch
            {
                MyEndPoint = Amazon.RegionEndpoint.USEast1;
            }
        }

        public AWSObject()
        {

        }
        /// <summary>
        /// The endpoint is set to USEast1 before the checks, so an unknown code such as "7" ends at
        /// USEast1. In setAmazonRegion the same code would keep the previous value.
        /// </summary>
        public AWSObject(string awsAcckey, string awsSeckey, string AmazonRegion)
        {
            awsAcessKey = awsAcckey;
            awsSecretKey = awsSeckey;
            MyEndPoint = Amazon.RegionEndpoint.USEast1;
            try
            {
                if (AmazonRegion == "1")
                {
                    MyEndPoint = Amazon.RegionEndpoint.USWest2;
                }
                if (AmazonRegion == "2")
                {
                    MyEndPoint = Amazon.RegionEndpoint.USWest1;
                }
                if (AmazonRegion == "0" || AmazonRegion == "")
                {
                    MyEndPoint = Amazon.RegionEndpoint.USEast1;
                }
            }
            catch
            {
                MyEndPoint = Amazon.RegionEndpoint.USEast1;
            }
        }

        /// <summary>
        /// Adds the string value of each attribute to ListTitle unless an equal one is already
        /// there. It checks by scanning the whole list, so values keep the order in which they were
        /// first seen.
        /// </summary>
        private void PrintItem(Dictionary<string, Amazon.DynamoDBv2.Model.AttributeValue> attributeList)
        {
            foreach (KeyValuePair<string, Amazon.DynamoDBv2.Model.AttributeValue> kvp in attributeList)
            {
                Amazon.DynamoDBv2.Model.AttributeValue value = kvp.Value;
                if (ListTitle.Count == 0)
                {
                    ListTitle.Add(value.S);
                }
                else
                {
                    bool flagtitle = false;
                    foreach (var title in ListTitle)
                    {
                        if (title.Equals(value.S))
                        {
                            flagtitle = true;
                            break;
                        }
                    }
                    if (!flagtitle)
                    {
                        ListTitle.Add(value.S);
                    }
                }
            }
        }

        /// <summary>
        /// The address is trimmed before the request, so a null email throws here. The method
        /// returns true only when the response carries a non-empty request id; errors from the
        /// service reach the caller.
        /// </summary>
        public bool DeleteEmailAddress(string email, string awsAccessKey, string awsSecretKey)
        {
            bool Flag = false;
            Amazon.SimpleEmail.Model.DeleteVerifiedEmailAddressRequest request = new Amazon.SimpleEmail.Model.DeleteVerifiedEmailAddressRequest();
            Amazon.SimpleEmail.Model.DeleteVerifiedEmailAddressResponse response = new Amazon.SimpleEmail.Model.DeleteVerifiedEmailAddressResponse();
            using var client = new Amazon.SimpleEmail.AmazonSimpleEmailServiceClient(awsAccessKey, awsSecretKey, MyEndPoint);
            if (client != null)
            {
                request.EmailAddress = email.Trim();
                response = client.DeleteVerifiedEmailAddress(request);
                if (!string.IsNullOrEmpty(response.ResponseMetadata.RequestId))
                {
                    Flag = true;
                }
            }
            return Flag;
        }
    }
    #endregion
}
