using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DataAccess.Filters;
using DataAccess.LitedbDataProviders;
using MongoDB.Driver;
using netDumbster.smtp;
using Newtonsoft.Json;
using ShareCommon;
using TopEmailMarketing;
using Xunit;

namespace Tests
{
    public class SendTests
    {
        /// <summary>
        /// Each send replaces the {Name}, {Info1} and {Email} tokens with the recipient's own
        /// fields.
        /// </summary>
        const string Body = "<html><body><p>Hello {Name}, your code is {Info1} ({Email})</p></body></html>";

        /// <summary>
        /// Numbers the recipients from 1 and defaults their Status to NotSend before SetData, all
        /// inside Ui.Run. A MaxSendPauseMilliseconds of 20 keeps the pause between mails short, and
        /// UpdateSendInfoDisplay then refreshes the account display.
        /// </summary>
        static MainForm OpenWithRecipients(SendInfo account, params EmailStatus[] recipients)
        {
            Ui.Reset();
            var form = Ui.OpenMainForm();
            form.sendInfo = account;
            form.MaxSendPauseMilliseconds = 20;
            Ui.Run(() =>
            {
                for (int i = 0; i < recipients.Length; i++)
                {
                    recipients[i].Index = i + 1;
                    recipients[i].Status = recipients[i].Status ?? "NotSend";
                }
                form.SetData(recipients.ToList());
                form.LoadControls("News for {Name}", Body);
            });
            Ui.Call(form, "UpdateSendInfoDisplay");
            return form;
        }

        static EmailStatus[] ThreeRecipients()
        {
            // "bob@@dest" fails the address check during the run and becomes CanNotSend, while the
            // other two are sent.
            return new[]
            {
                new EmailStatus { Email = "ann@dest.example", Name = "Ann", Info1 = "A1" },
                new EmailStatus { Email = "bob@@dest", Name = "Bob", Info1 = "B2" },
                new EmailStatus { Email = "cy@dest.example", Name = "Cy", Info1 = "C3" }
            };
        }

        static SendInfo Smtp(int port, string quota = "100")
        {
            // The port must match the SimpleSmtpServer each test starts. Quota defaults to "100".
            return new SendInfo { Sender = "news@verified.example", SmtpUserName = "news", SmtpPassword = "pw", SmtpHost = "127.0.0.1", SmtpPort = port.ToString(), IsSMTP = true, Quota = quota };
        }

        static SendInfo Ses(string sender = "news@verified.example")
        {
            return new SendInfo { Sender = sender, AccessKey = "AKID", SecretKey = "SECRET", AmazonRegion = "us-east-1", Quota = "100" };
        }

        static List<EmailStatus> Rows(MainForm form)
        {
            return Ui.Get(() => ((List<EmailStatus>)((BindingSource)Ui.Field(form, "emailBindingSource")).DataSource).ToList());
        }

        static string Notice(MainForm form)
        {
            return Ui.Get(() => Ui.Control<Label>(form, "labelStatus").Text);
        }

        static void SendAndWait(MainForm form)
        {
            // The status label is cleared first so the wait cannot match the text of an earlier
            // run. The 60000 passed to WaitFor gives a whole run longer to finish.
            Ui.Run(() => Ui.Control<Label>(form, "labelStatus").Text = "");
            Ui.Call(form, "OnSendClick", form, EventArgs.Empty);
            Ui.WaitFor(() => Ui.Control<Label>(form, "labelStatus").Text.EndsWith("mail(s) sent."), 60000);
        }

        /// <summary>
        /// The subject and the decoded text of every part of a raw message.
        /// </summary>
        static string Decode(string raw)
        {
            var text = new StringBuilder();
            // The first line is the raw message with each encoded word (=?utf-8?B?...?= or
            // =?utf-8?Q?...?=) replaced by its text. In Q form "_" stands for a space, so
            // "=?utf-8?Q?News_for_Ann?=" becomes "News for Ann".
            text.AppendLine(Regex.Replace(raw, @"=\?utf-8\?([BQ])\?(.*?)\?=", m => m.Groups[1].Value.ToUpper() == "B"
                ? Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[2].Value))
                : QuotedPrintable(m.Groups[2].Value.Replace('_', ' ')), RegexOptions.IgnoreCase));
            // Then each part marked base64 or quoted-printable is decoded. Its remaining header
            // lines up to the blank line are skipped, and its content runs to the next line
            // starting with "--" or to the end. Whitespace is stripped before base64 decoding.
            foreach (Match part in Regex.Matches(raw, @"Content-Transfer-Encoding: (base64|quoted-printable)\r?\n(?:.+\r?\n)*\r?\n([\s\S]*?)(?=\r?\n--|\z)", RegexOptions.IgnoreCase))
            {
                text.AppendLine(part.Groups[1].Value.ToLower() == "base64"
                    ? Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(part.Groups[2].Value, @"\s", "")))
                    : QuotedPrintable(part.Groups[2].Value));
            }
            return text.ToString();
        }

        static string QuotedPrintable(string value)
        {
            // Soft line breaks (an "=" at the end of a line) are removed first. Each "=XX" hex
            // pair then becomes one byte and any other character its UTF-8 bytes, and the whole is
            // decoded as UTF-8 so "=C3=A9" joins into "é".
            value = Regex.Replace(value, @"=\r?\n", "");
            var bytes = new List<byte>();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '=' && i + 2 < value.Length + 1 && Uri.IsHexDigit(value[i + 1]) && Uri.IsHexDigit(value[i + 2]))
                {
                    bytes.Add(Convert.ToByte(value.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                {
                    bytes.AddRange(Encoding.UTF8.GetBytes(value[i].ToString()));
                }
            }
            return Encoding.UTF8.GetString(bytes.ToArray());
        }

        [Fact]
        public void ComposeAddsOneFieldTokenForEachItemAndTheMenuDropsDown()
        {
            Ui.Reset();
            var form = Ui.OpenMainForm();
            Ui.Run(() => form.LoadControls("", ""));
            // AppendPlaceholderOne to Twelve each add one token, in the order Email, Name, then
            // Info1 to Info10.
            foreach (var number in new[] { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven", "Twelve" })
            {
                Ui.Call(form, "AppendPlaceholder" + number, form, EventArgs.Empty);
            }
            Assert.Equal("{Email}{Name}{Info1}{Info2}{Info3}{Info4}{Info5}{Info6}{Info7}{Info8}{Info9}{Info10}", Ui.Get(() => Ui.Control<McDull.Windows.Forms.CaoCap2>(form, "bodyEditor").Txt));
            // When the body has a closing body tag, the token goes just before it instead of at
            // the very end.
            Ui.Run(() => form.LoadControls("", "<html><body><p>Hi</p></body></html>"));
            Ui.Call(form, "AppendPlaceholderTwo", form, EventArgs.Empty);
            Assert.Equal("<html><body><p>Hi</p>{Name}</body></html>", Ui.Get(() => Ui.Control<McDull.Windows.Forms.CaoCap2>(form, "bodyEditor").Txt));
            // ShowContextMenu drops down gridContextMenu, which the test closes before closing the
            // window.
            Ui.Call(form, "ShowContextMenu", form, EventArgs.Empty);
            var menu = Ui.Control<ContextMenuStrip>(form, "gridContextMenu");
            Assert.True(Ui.Get(() => menu.Visible));
            Ui.Run(() => menu.Close());
            Ui.Close(form);
        }

        [Fact]
        public void SenderNameReplyToAndTitleAreSavedAndBackOnTheNextStart()
        {
            Ui.Reset();
            var form = Ui.OpenMainForm();
            Ui.Run(() =>
            {
                Ui.Control<TextBox>(form, "senderInputBox").Text = "Spring Shop";
                Ui.Control<TextBox>(form, "emailRepBox").Text = "reply@verified.example";
                // The footer box keeps only the first 200 of the 250 characters set, and those 200
                // come back after reopening.
                Ui.Control<TextBox>(form, "footerTextBox").Text = new string('t', 250);
            });
            Assert.Equal(200, Ui.Get(() => Ui.Control<TextBox>(form, "footerTextBox").Text.Length));
            // Sender name and reply-to are saved by their own buttons. A fresh OpenMainForm after
            // closing then loads them back.
            Ui.Call(form, "OnSaveSenderClick", form, EventArgs.Empty);
            Ui.Call(form, "OnSaveEmailRepClick", form, EventArgs.Empty);
            Ui.Close(form);
            form = Ui.OpenMainForm();
            Assert.Equal("Spring Shop", Ui.Get(() => Ui.Control<TextBox>(form, "senderInputBox").Text));
            Assert.Equal("reply@verified.example", Ui.Get(() => Ui.Control<TextBox>(form, "emailRepBox").Text));
            Assert.Equal(new string('t', 200), Ui.Get(() => Ui.Control<TextBox>(form, "footerTextBox").Text));
            Ui.Close(form);
        }

        [Fact]
        public void SendSaysWhatIsMissingAndStartsNothing()
        {
            // Each fixed gap brings up the next single message: account, subject, body (a lone
            // space counts as empty) and recipients. No run starts, so Cancel stays disabled.
            var form = OpenWithRecipients(new SendInfo { Quota = "100" }, new EmailStatus { Email = "ann@dest.example" });
            Ui.TakeMessages();
            Ui.Call(form, "OnSendClick", form, EventArgs.Empty);
            Assert.Equal(new[] { "No sending account is set." }, Ui.TakeMessages());
            form.sendInfo = Ses();
            Ui.Run(() => form.LoadControls("", Body));
            Ui.Call(form, "OnSendClick", form, EventArgs.Empty);
            Assert.Equal(new[] { "Enter the subject." }, Ui.TakeMessages());
            Ui.Run(() => form.LoadControls("Hi", " "));
            Ui.Call(form, "OnSendClick", form, EventArgs.Empty);
            Assert.Equal(new[] { "Enter the body of the mail." }, Ui.TakeMessages());
            Ui.Run(() => form.SetData(new List<EmailStatus>()));
            Ui.Call(form, "OnSendClick", form, EventArgs.Empty);
            Assert.Equal(new[] { "Add the recipients first." }, Ui.TakeMessages());
            Assert.False(Ui.Get(() => Ui.Control<Button>(form, "buttonCancel").Enabled));
            Ui.Close(form);
        }

        [Fact]
        public void SmtpSendPersonalizesEachMailMarksEachRowAndRecordsWhatWent()
        {
            using (var server = SimpleSmtpServer.Start(2525))
            {
                var form = OpenWithRecipients(Smtp(2525), ThreeRecipients());
                var machineId = (string)Ui.Field(form, "machineId");
                SendAndWait(form);

                var rows = Rows(form);
                // bob's bad address gives CanNotSend with a message and a red cell. TotalSend and
                // the text box count only the 2 mails sent, while the progress bar reaches 3
                // because it counts every row tried.
                Assert.Equal(new[] { "Sent", "CanNotSend", "Sent" }, rows.Select(p => p.Status));
                Assert.False(string.IsNullOrEmpty(rows[1].Message));
                var grid = Ui.Control<DataGridView>(form, "emailGrid");
                Assert.Equal(System.Drawing.Color.Green, Ui.Get(() => grid.Rows[0].Cells["colStatus"].Style.BackColor));
                Assert.Equal(System.Drawing.Color.Red, Ui.Get(() => grid.Rows[1].Cells["colStatus"].Style.BackColor));
                Assert.Equal(2L, form.sendInfo.TotalSend);
                Assert.Equal("2", Ui.Get(() => Ui.Control<TextBox>(form, "totalSentTextBox").Text));
                Assert.Equal(3, Ui.Get(() => Ui.Control<ProgressBar>(form, "progressBar").Value));
                Assert.True(Ui.Get(() => Ui.Control<Button>(form, "buttonSend").Enabled));

                Assert.Equal(2, server.ReceivedEmailCount);
                // In ann's decoded message the subject and the body tokens are filled and an
                // unsubscribe link is added. No "{" is left after "Hello", so every token in the
                // body was replaced.
                var ann = Decode(server.ReceivedEmail.Single(m => m.ToAddresses[0].Address == "ann@dest.example").Data);
                Assert.Contains("News for Ann", ann);
                Assert.Contains("Hello Ann, your code is A1 (ann@dest.example)", ann);
                Assert.Contains("https://unsubscribe.example/", ann);
                Assert.DoesNotContain("{", ann.Substring(ann.IndexOf("Hello")));

                // Each mail sent is recorded under this machine, with Domain taken from the
                // sender's address (verified.example), not the receiver's.
                var details = DB.Get().GetCollection<EmailDetail>(FCollectionName.EmailDetails).Find(Builders<EmailDetail>.Filter.Eq(x => x.MachineId, machineId)).ToList();
                Assert.Equal(new[] { "ann@dest.example", "cy@dest.example" }, details.Select(d => d.Receiver).OrderBy(x => x));
                Assert.All(details, d => Assert.Equal("verified.example", d.Domain));
                // The local LiteDB store holds the same two sends, found with FromDate and ToDate
                // both set to now.
                var local = new EmailDetailLitedbDataProvider().Filter(new EmailDetailFilter { MachineId = machineId, FromDate = DateTime.Now.DateTimeToUnixTimestamp(), ToDate = DateTime.Now.DateTimeToUnixTimestamp(), PageIndex = 1, PageSize = 10 });
                Assert.Equal(2, local.Count());
                Ui.Close(form);
            }
        }

        [Fact]
        public void SesSendWritesOneMessageForEachRecipientFromAVerifiedDomainOnly()
        {
            var form = OpenWithRecipients(Ses(), new EmailStatus { Email = "ann@dest.example", Name = "Ann", Info1 = "A1" }, new EmailStatus { Email = "cy@dest.example", Name = "Cy" });
            // The test lists verified.example in identities.json under SES_STANDIN_DIR and then
            // reads the sent messages from its outbox folder.
            var dir = Environment.GetEnvironmentVariable("SES_STANDIN_DIR");
            File.WriteAllText(Path.Combine(dir, "identities.json"), "[\"verified.example\"]");
            Ui.Run(() => Ui.Control<TextBox>(form, "senderInputBox").Text = "Spring Shop");
            SendAndWait(form);
            Assert.Equal(new[] { "Sent", "Sent" }, Rows(form).Select(p => p.Status));
            var messages = Directory.GetFiles(Path.Combine(dir, "outbox"), "*.eml").Select(File.ReadAllText).ToList();
            Assert.Equal(2, messages.Count);
            var ann = messages.Single(m => m.Contains("ann@dest.example"));
            // The name in senderInputBox becomes the display name in the From header.
            Assert.Contains("\"Spring Shop\" <news@verified.example>", ann);
            Assert.Contains("Hello Ann, your code is A1", Decode(ann));

            // unknown.example is not in the verified list. Its row becomes CanNotSend with a "not
            // verified" message, and the status label turns red.
            var unverified = OpenWithRecipients(Ses("news@unknown.example"), new EmailStatus { Email = "ann@dest.example", Name = "Ann" });
            File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("SES_STANDIN_DIR"), "identities.json"), "[\"verified.example\"]");
            SendAndWait(unverified);
            var row = Rows(unverified).Single();
            Assert.Equal("CanNotSend", row.Status);
            Assert.Contains("not verified", row.Message);
            Assert.Equal(System.Drawing.Color.Red, Ui.Get(() => Ui.Control<Label>(unverified, "labelStatus").ForeColor));
            Ui.Close(form);
            Ui.Close(unverified);
        }

        [Fact]
        public void StopAfterTheCurrentMailThenSendGoesOnWhereItStopped()
        {
            using (var server = SimpleSmtpServer.Start(2526))
            {
                var form = OpenWithRecipients(Smtp(2526), new EmailStatus { Email = "ann@dest.example" }, new EmailStatus { Email = "bob@dest.example" }, new EmailStatus { Email = "cy@dest.example" });
                // A 1500 ms pause between mails leaves time to call ConfirmStop after the first
                // mail. The run ends after the current mail and leaves bob and cy NotSend.
                form.MaxSendPauseMilliseconds = 1500;
                Ui.Call(form, "OnSendClick", form, EventArgs.Empty);
                Ui.WaitFor(() => server.ReceivedEmailCount == 1);
                Ui.Call(form, "ConfirmStop", form, EventArgs.Empty);
                Ui.WaitFor(() => Ui.Control<Label>(form, "labelStatus").Text.EndsWith("mail(s) sent."));
                Assert.Equal(new[] { "Sent", "NotSend", "NotSend" }, Rows(form).Select(p => p.Status));

                form.MaxSendPauseMilliseconds = 20;
                // The next run skips the Sent row and goes on with bob and cy, so the server ends
                // with 3 messages, not 4.
                SendAndWait(form);
                Assert.Equal(new[] { "Sent", "Sent", "Sent" }, Rows(form).Select(p => p.Status));
                Assert.Equal(3, server.ReceivedEmailCount);
                Ui.Close(form);
            }
        }

        [Fact]
        public void SendingStopsAtTheAccountsQuota()
        {
            using (var server = SimpleSmtpServer.Start(2527))
            {
                var account = Smtp(2527, "2");
                // A quota of "2" with TotalSend already at 1 leaves room for one mail. ann is
                // sent, bob stays NotSend, and the status names the quota before the count.
                account.TotalSend = 1;
                var form = OpenWithRecipients(account, new EmailStatus { Email = "ann@dest.example" }, new EmailStatus { Email = "bob@dest.example" });
                Ui.Run(() => Ui.Control<Label>(form, "labelStatus").Text = "");
                Ui.Call(form, "OnSendClick", form, EventArgs.Empty);
                Ui.WaitFor(() => Ui.Control<Label>(form, "labelStatus").Text.EndsWith("mail(s) sent."));
                Assert.Equal(1, server.ReceivedEmailCount);
                Assert.Equal(new[] { "Sent", "NotSend" }, Rows(form).Select(p => p.Status));
                Assert.Equal("The account's quota is reached. 1 mail(s) sent.", Notice(form));
                Ui.Close(form);
            }
        }

        [Fact]
        public void ADomainsDailyQuotaCountsTheMailsOfTheRunAndStopsItUntilItsNextSendTime()
        {
            using (var server = SimpleSmtpServer.Start(2528))
            {
                var form = OpenWithRecipients(Smtp(2528), new EmailStatus { Email = "ann@dest.example" }, new EmailStatus { Email = "bob@dest.example" });
                // The window's own refresh of the account's domain writes its record first.
                Ui.WaitFor(() => Ui.Control<Label>(form, "labelSenderDomainQuota").Text == 4500.ToString("N0"));
                var quotas = DB.Get().GetCollection<EmailDomainDailyQuota>(FCollectionName.DomainAndEmailDailyQuota);
                var domain = Builders<EmailDomainDailyQuota>.Filter.Eq(q => q.Domain, "verified.example");
                var record = quotas.Find(domain).Single();
                // The domain quota is lowered to 4, with three seeded sends from two hours ago, so
                // the run's first mail is the fourth and the second is held.
                record.Quota = 4;
                quotas.ReplaceOne(domain, record);
                var sentAt = DateTime.Now.AddHours(-2);
                DB.Get().GetCollection<EmailDetail>(FCollectionName.EmailDetails).InsertMany(Enumerable.Range(0, 3).Select(i => new EmailDetail { Id = Guid.NewGuid().ToString(), Sender = "news@verified.example", Domain = "verified.example", Receiver = "x@dest.example", TimeSend = sentAt.AddMinutes(i).DateTimeToUnixTimestamp() }));
                SendAndWait(form);
                Assert.Equal(1, server.ReceivedEmailCount);
                Assert.Equal(new[] { "Sent", "NotSend" }, Rows(form).Select(p => p.Status));
                Assert.False(AppModels.EmailDispatcher.IsSendingAllowed());
                // Trace: count 4 minus quota 4 gives 0, the oldest seeded send at sentAt, so next
                // is sentAt plus one day, within two seconds.
                var next = AppModels.EmailDispatcher.EmailDomainAndDailyQuota.LocalNextSendTime;
                Assert.InRange(next, sentAt.AddDays(1).AddSeconds(-2), sentAt.AddDays(1).AddSeconds(2));
                // The status is GetString79 formatted with next, followed by the run's count. The
                // stored TodaySendCount and the label both show 4, the three seeded sends plus the
                // run's mail.
                Assert.Equal(string.Format(Localization.StringPool.GetString79(), next) + " 1 mail(s) sent.", Notice(form));
                Assert.Equal(4, quotas.Find(domain).Single().TodaySendCount);
                Assert.Equal("4", Ui.Get(() => Ui.Control<Label>(form, "labelSenderDomainSentToday").Text));
                Ui.Close(form);
            }
        }
    }
}
