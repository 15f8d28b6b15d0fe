/*
 * End-to-end tests of the main window's send-history tab and its domain-quota display. Each test
 * calls Ui.Reset, opens a MainForm, and seeds EmailDetail records through
 * EmailDispatcher.SaveEmailDetails or straight into the Mongo collections. It then drives the
 * window with Ui.Run and Ui.Call and waits with Ui.WaitFor until the grid, the pager and the
 * labels show the expected state. Shown and WaitForRows read that state from the grid and the
 * pager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppModels;
using MongoDB.Driver;
using ShareCommon;
using TopEmailMarketing;
using Xunit;

namespace Tests
{
    public class HistoryTests
    {
        /// <summary>
        /// Gives the grid's bound list, or an empty list when the DataSource is not a
        /// List&lt;EmailDetail&gt; (for example before the first load), so callers can count or
        /// index without a null check.
        /// </summary>
        static List<EmailDetail> Shown(MainForm form)
        {
            return Ui.Get(() => (Ui.Control<DataGridView>(form, "gridSchedule").DataSource as List<EmailDetail>) ?? new List<EmailDetail>());
        }

        /// <summary>
        /// All three conditions must hold at once: the loading panel is hidden, the grid has
        /// exactly count rows, and the page box shows page. The page is compared as text, so a
        /// Value of 1 matches "1".
        /// </summary>
        static void WaitForRows(MainForm form, int count, string page)
        {
            Ui.WaitFor(() => !Ui.Control<Panel>(form, "pnlLoading").Visible
                && Ui.Control<DataGridView>(form, "gridSchedule").RowCount == count
                && Ui.Control<NumericUpDown>(form, "numericPage").Value.ToString() == page);
        }

        [Fact]
        public void HistoryListsThisMachinesMailsBySenderAndDateInPages()
        {
            Ui.Reset();
            var form = Ui.OpenMainForm();
            // The details carry the window's own machineId read from its private field, so they
            // belong to the list this window shows.
            var machineId = (string)Ui.Field(form, "machineId");
            var details = Enumerable.Range(0, 15).Select(i => new EmailDetail { MachineId = machineId, Sender = "news@a.example", Receiver = "r" + i + "@dest.example", EmailTitle = "A", TimeSend = DateTime.Now.AddMinutes(-i).DateTimeToUnixTimestamp() })
                .Concat(Enumerable.Range(0, 10).Select(i => new EmailDetail { MachineId = machineId, Sender = "info@b.example", Receiver = "s" + i + "@dest.example", EmailTitle = "B", TimeSend = DateTime.Now.AddDays(-10).AddMinutes(-i).DateTimeToUnixTimestamp() }))
                .ToList();
            // SaveEmailDetails returns an empty string when the save succeeds.
            Assert.Equal("", EmailDispatcher.SaveEmailDetails(details));
            // The window's own dates: one picker on today, the other on 2023-01-01.
            Ui.Run(() => Ui.Control<TabControl>(form, "mainTabControl").SelectedIndex = 4);
            WaitForRows(form, 25, "1");
            Assert.Equal("Row Count: 25", Ui.Get(() => Ui.Control<Label>(form, "lblRowCount").Text));
            Assert.Equal("r0@dest.example", Shown(form)[0].Receiver);

            // Page count: 25 rows at a page size of 5 make 5 pages. At a size of 10 they make
            // ceil(25/10) = 3 pages, holding 10, 10 and 5 rows.
            Ui.Run(() => Ui.Control<NumericUpDown>(form, "numericPageSize").Value = 5);
            Ui.WaitFor(() => Ui.Control<Label>(form, "lblTotalPage").Text == "5");
            Ui.Run(() => Ui.Control<NumericUpDown>(form, "numericPageSize").Value = 10);
            Ui.WaitFor(() => Ui.Control<Label>(form, "lblTotalPage").Text == "3");
            WaitForRows(form, 10, "1");
            Ui.Call(form, "OnNextPage", form, EventArgs.Empty);
            WaitForRows(form, 10, "2");
            Ui.Call(form, "OnNextPage", form, EventArgs.Empty);
            WaitForRows(form, 5, "3");
            // Page 3 starts at the 21st newest row. That is after the 15 a-rows and s0 to s4, so
            // s5 comes first.
            Assert.Equal("s5@dest.example", Shown(form)[0].Receiver);
            // OnNextPage on the last page stays on page 3, so the OnPreviousPage after it lands on
            // page 2. OnPreviousPage on page 1 likewise stays on page 1.
            Ui.Call(form, "OnNextPage", form, EventArgs.Empty);
            Ui.Call(form, "OnPreviousPage", form, EventArgs.Empty);
            WaitForRows(form, 10, "2");
            Ui.Call(form, "OnPreviousPage", form, EventArgs.Empty);
            WaitForRows(form, 10, "1");
            Ui.Call(form, "OnPreviousPage", form, EventArgs.Empty);
            WaitForRows(form, 10, "1");

            // Typing a sender filter disables the domain box, so only one filter applies. The
            // search then shows the 10 b-rows, which fit on one page at size 10.
            Ui.Run(() => Ui.Control<TextBox>(form, "filterTextBox").Text = "info@b.example");
            Assert.False(Ui.Get(() => Ui.Control<TextBox>(form, "domainTextBox").Enabled));
            Ui.Call(form, "OnSearchClicked", form, EventArgs.Empty);
            Ui.WaitFor(() => Shown(form).Count == 10 && Shown(form).All(d => d.Sender == "info@b.example"));

            Ui.Run(() => Ui.Control<DateTimePicker>(form, "pickerEndDate").Value = DateTime.Now.AddDays(-5));
            // An empty result still leaves the pager on page 1, as the empty history of the next
            // test does.
            Ui.Call(form, "RefreshAsync", form, EventArgs.Empty);
            WaitForRows(form, 0, "1");

            Ui.Call(form, "OnResetSearchClick", form, EventArgs.Empty);
            Assert.Equal("", Ui.Get(() => Ui.Control<TextBox>(form, "filterTextBox").Text));
            Assert.True(Ui.Get(() => Ui.Control<TextBox>(form, "domainTextBox").Enabled));
            Ui.WaitFor(() => Shown(form).Count == 10 && Shown(form).All(d => d.Sender == "news@a.example"));
            // Tests in this assembly do not run in parallel (see AssemblyInfo), and each one
            // closes its window before the next starts.
            Ui.Close(form);
        }

        [Fact]
        public void SearchWithBothFiltersEmptySaysSoAndAnEmptyHistoryHasOnePage()
        {
            Ui.Reset();
            var form = Ui.OpenMainForm();
            Ui.Run(() => Ui.Control<TabControl>(form, "mainTabControl").SelectedIndex = 4);
            // With no history the grid is empty, yet the total-page label reads 1, not 0.
            WaitForRows(form, 0, "1");
            Assert.Equal("1", Ui.Get(() => Ui.Control<Label>(form, "lblTotalPage").Text));
            // Clears the messages gathered so far, so the assertion below sees only what the
            // search shows.
            Ui.TakeMessages();
            Ui.Call(form, "OnSearchClicked", form, EventArgs.Empty);
            // With both filter boxes empty, the search shows exactly one message,
            // StringPool.GetString222.
            Assert.Equal(new[] { Localization.StringPool.GetString222() }, Ui.TakeMessages());
            Ui.Close(form);
        }

        [Fact]
        public void DomainQuotaForTheSendersDomainAndATypedDomain()
        {
            Ui.Reset();
            var form = Ui.OpenMainForm();
            // The sender's domain over.example gets a quota of 2 and three sends, made 3, 2 and 1
            // hours ago, so it is over quota.
            form.sendInfo = new SendInfo { Sender = "news@over.example", AccessKey = "AK", SecretKey = "SK", Quota = "100" };
            var quotas = DB.Get().GetCollection<EmailDomainDailyQuota>(FCollectionName.DomainAndEmailDailyQuota);
            quotas.InsertOne(new EmailDomainDailyQuota { Id = Guid.NewGuid().ToString(), Domain = "over.example", Quota = 2 });
            var oldest = DateTime.Now.AddHours(-3);
            DB.Get().GetCollection<EmailDetail>(FCollectionName.EmailDetails).InsertMany(new[] { -3, -2, -1 }.Select(h => new EmailDetail { Id = Guid.NewGuid().ToString(), Domain = "over.example", Sender = "news@over.example", TimeSend = DateTime.Now.AddHours(h).DateTimeToUnixTimestamp() }));

            Ui.Call(form, "UpdateSendInfoDisplay");
            Ui.WaitFor(() => Ui.Control<Label>(form, "labelSenderDomainSentToday").Text == "3");
            Assert.Equal("2", Ui.Get(() => Ui.Control<Label>(form, "labelSenderDomainQuota").Text));
            Assert.False(EmailDispatcher.IsEnableDmarc);
            // Over the quota the next send time is a day after the send that is (count - quota) in.
            var next = EmailDispatcher.EmailDomainAndDailyQuota.LocalNextSendTime;
            Assert.InRange(next, DateTime.Now.AddHours(-2).AddDays(1).AddMinutes(-1), DateTime.Now.AddHours(-2).AddDays(1).AddMinutes(1));
            // The label shows the time with DateTime.ToString() in the current culture, which is
            // why the test formats next the same way.
            Assert.Equal(next.ToString(), Ui.Get(() => Ui.Control<Label>(form, "labelSenderDomainNextSendTime").Text));

            Ui.Run(() => Ui.Control<TextBox>(form, "quotaDomainTextBox").Text = "over.example");
            // A typed domain runs through OnCheckDomainQuotaClick and shows the same count, quota
            // and next time as the sender's domain.
            Ui.Call(form, "OnCheckDomainQuotaClick", form, EventArgs.Empty);
            Ui.WaitFor(() => Ui.Control<Label>(form, "labelDomainSentToday").Text == "3");
            Assert.Equal("2", Ui.Get(() => Ui.Control<Label>(form, "labelDomainQuota").Text));
            Assert.Equal(next.ToString(), Ui.Get(() => Ui.Control<Label>(form, "labelDomainNextSendTime").Text));

            Ui.Run(() => Ui.Control<TextBox>(form, "quotaDomainTextBox").Text = "fresh.example");
            // A domain with no record gets one created with the default quota of 4500. It is shown
            // as "N0" text (4,500 under en-US), stored in the quotas collection, and starts with 0
            // sent today.
            Ui.Call(form, "OnCheckDomainQuotaClick", form, EventArgs.Empty);
            Ui.WaitFor(() => Ui.Control<Label>(form, "labelDomainQuota").Text == 4500.ToString("N0"));
            Assert.Equal("0", Ui.Get(() => Ui.Control<Label>(form, "labelDomainSentToday").Text));
            Assert.Equal(4500, quotas.Find(Builders<EmailDomainDailyQuota>.Filter.Eq(q => q.Domain, "fresh.example")).Single().Quota);
            Ui.Close(form);
        }
    }
}
