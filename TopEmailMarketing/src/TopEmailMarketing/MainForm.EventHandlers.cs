using AppModels;
using DataAccess;
using Localization;
using ShareCommon;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Extensions = ShareCommon.Extensions;

namespace TopEmailMarketing
{
    /// <summary>
    /// MainForm
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Gets or sets the total page.
        /// </summary>
        /// <value>
        /// The total page.
        /// </value>
        private int totalPage
        {
            // Backed by progressValue; the setter also updates the label and may be called from a
            // worker thread.
            get
            {
                return progressValue;
            }
            set
            {
                progressValue = value;
                this.InvokeIfNeeded(() => lblTotalPage.Text = $"{value}");
            }
        }

        /// <summary>
        /// Commits the current cell edit of the email grid.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CommitGridEdit(object sender, EventArgs e)
        {
            // Pushes the pending cell value into the grid immediately instead of waiting for the
            // cell to lose focus.
            emailGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Copies the text to the clipboard.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CopyToClipboard(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on a null or empty string, so blank text is skipped.
            if (!string.IsNullOrWhiteSpace(machineIdTextBox.Text))
            {
                Clipboard.SetText(machineIdTextBox.Text);
            }
        }

        /// <summary>
        /// Opens the help link.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OpenHelpLink2(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(StringPool.GetString220());
        }

        /// <summary>
        /// Opens the support link.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OpenSupportLink(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(StringPool.GetString221());
        }

        private void OnSearchFailed(object sender, EventArgs e)
        {
        }

        private void OnEmailsTabLoaded(object sender, EventArgs e)
        {
        }

        private void OnSubscribersLoaded(object sender, EventArgs e)
        {
        }

        private void OnNextPageStarted(object sender, EventArgs e)
        {
        }

        private void OnNextPageLoaded(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the store page in the background.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OpenStorePageAsync(object sender, EventArgs e)
        {
            // Launched on a pool thread so the UI thread does not wait while the shell opens the
            // URL.
            System.Threading.Tasks.Task.Factory.StartNew(() => System.Diagnostics.Process.Start(@"https://play.google.com/store/apps/details?id=com.example.app"));
        }

        /// <summary>
        /// Searches the sent emails.
        /// </summary>
        /// <returns></returns>
        private List<ShareCommon.EmailDetail> SearchEmails()
        {
            // Called from background tasks, so every control read and write goes through
            // InvokeIfNeeded.
            try
            {
                this.InvokeIfNeeded(() => pnlLoading.Visible = true);
                long toDateUnix = 0, fromDateUnix = 0;
                int pageSize = 0, pageIndex = 0;
                string receiver = null, sender = null;
                this.InvokeIfNeeded(() =>
                {
                    // Both ends of the range are sent as Unix timestamps; the start comes from
                    // pickerStartDate and the end from pickerEndDate.
                    toDateUnix = pickerEndDate.Value.DateTimeToUnixTimestamp();
                    fromDateUnix = pickerStartDate.Value.DateTimeToUnixTimestamp();
                    // numericPageSize supplies the page size and numericPage the page index, the
                    // same index the pager buttons check.
                    pageSize = (int)numericPageSize.Value;
                    pageIndex = (int)numericPage.Value;
                    receiver = domainTextBox.Text;
                    sender = filterTextBox.Text;
                });
                var dataProvider = new DataAccess.LitedbDataProviders.EmailDetailLitedbDataProvider();

                // Results are limited to this machineId as well as to the sender, receiver and
                // date filters.
                var list = dataProvider.Filter(new DataAccess.Filters.EmailDetailFilter()
                {
                    MachineId = machineId,
                    Sender = sender,
                    Receiver = receiver,
                    FromDate = fromDateUnix,
                    ToDate = toDateUnix,
                    PageIndex = pageIndex,
                    PageSize = pageSize
                }).ToList();
                this.InvokeIfNeeded(() =>
                {
                    // The count is of the rows this call returned, not of all rows matching the
                    // filter.
                    lblRowCount.Text = $"Row Count: {list.Count}";
                    gridSchedule.AutoGenerateColumns = false;
                    gridSchedule.DataSource = list;
                    pnlLoading.Visible = false;
                });
                return list;
            }
            catch (Exception exx)
            {
                // On failure the loading panel is hidden and an empty list is returned, so callers
                // never receive null.
                this.InvokeIfNeeded(() => pnlLoading.Visible = false);
                LogError(exx);
                return new List<ShareCommon.EmailDetail>();
            }

        }

        /// <summary>
        /// Handles the selection of a tab.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnTabSelected(object sender, EventArgs e)
        {
            // Only the tab at index 4 triggers a reload.
            if ((sender as TabControl).SelectedIndex == 4)
            {
                pnlLoading.Visible = true;
                ReloadData();
            }
        }

        /// <summary>
        /// Reloads the data in the background.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void RefreshAsync(object sender, EventArgs e)
        {
            System.Threading.Tasks.Task.Factory.StartNew(() => ReloadData());
        }

        /// <summary>
        /// Moves to the next page.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnNextPage(object sender, EventArgs e)
        {
            // Paging forward is allowed only while the current page index is below totalPage.
            if (numericPage.Value < totalPage)
            {
                this.InvokeIfNeeded(() => pnlLoading.Visible = true);
                IncrementPageNumber();
                System.Threading.Tasks.Task.Factory.StartNew(() => ReloadData());
            }
        }
        /// <summary>
        /// Moves to the previous page.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnPreviousPage(object sender, EventArgs e)
        {
            // Page 1 is the first page, so going back stops there.
            if (numericPage.Value > 1)
            {
                this.InvokeIfNeeded(() => pnlLoading.Visible = true);
                DecrementPageNumber();
                System.Threading.Tasks.Task.Factory.StartNew(() => RefreshAsync(null, null));
            }
        }
        /// <summary>
        /// Handles a change of the page size.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnPageSizeChanged(object sender, EventArgs e)
        {
            ReloadData();
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        private void ReloadData()
        {
            // Starts the page count and the query and returns at once; callers do not wait for
            // them to finish. Without the MongoDB server the page count stays as it was.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    CalculateTotalPages();
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
                this.SearchEmails();
            });
        }

        /// <summary>
        /// Handles the reset of the search.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnResetSearchClick(object sender, EventArgs e)
        {
            // Inputs are cleared on the UI thread before the background reload starts.
            this.InvokeIfNeeded(() => ClearDomainInputs());
            System.Threading.Tasks.Task.Factory.StartNew(() => ReloadEmailDetailsOnFilter());
        }

        /// <summary>
        /// Handles the search click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnSearchClicked(object sender, EventArgs e)
        {
            // A search needs at least one of the receiver or sender boxes to differ from the
            // pooled value after trimming.
            if (domainTextBox.Text.Trim() == StringPool.GetString2() && filterTextBox.Text.Trim() == StringPool.GetString2())
            {

                MessageBox.Show(StringPool.GetString222(), StringPool.GetString29());
                return;
            }
            System.Threading.Tasks.Task.Factory.StartNew(() => ReloadData());
        }
        /// <summary>
        /// Disables the sender box.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void DisableSenderBox(object sender, EventArgs e)
        {
            filterTextBox.Enabled = false;
        }
        /// <summary>
        /// Disables the receiver box.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void DisableReceiverBox(object sender, EventArgs e)
        {
            domainTextBox.Enabled = false;
        }

        /// <summary>
        /// Checks for an update.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnCheckUpdateClick(object sender, EventArgs e)
        {
            updateHelper.ManualCheckForUpdate();
            SetUpdateInfo();
        }

        /// <summary>
        /// Sets the update information.
        /// </summary>
        public void SetUpdateInfo()
        {
            // The button is shown only while an update is available.
            buttonSendFeedback.Visible = UpdateHelpers.UpdateHelper.IsUpdateAvailable;
            // The label is the pooled prefix followed by the current version.
            labelContactInfo.Text = StringPool.GetString223() + UpdateHelpers.UpdateHelper.CurrentVersion;
        }

        private void OnNoOpClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the terms link.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs" /> instance containing the event data.</param>
        private void OpenTermsLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(StringPool.GetString224());
        }

        /// <summary>
        /// Opens the privacy link.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs" /> instance containing the event data.</param>
        private void OpenPrivacyLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(StringPool.GetString225());
        }

        private void OpenDocsLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(StringPool.GetString226());
        }

        private void OnNoOpShown(object sender, EventArgs e)
        {
        }

        private void OpenContactLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(StringPool.GetString227());

        }

        private void ShowNextSendTimeAsync()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() => ShowNextSendTime());
        }

        public string AddSubscribleLink(string bodyText)
        {
            // Basic license level gets the body back untouched, with no parsing and no link added.
            if (AppSettingNames.SettingSource == LicenseLevel.Basic)
            {
                return bodyText;
            }
            // The body is parsed as HTML so links can be found by their text instead of by string
            // search.
            var doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(bodyText);

            var links = doc.DocumentNode.Descendants(StringPool.GetString228());
            var isTransformed = false;
            // Every matching link is rewritten, not just the first, and its text and other
            // attributes are kept.
            foreach (var link in links)
            {
                var href = link.GetAttributeValue(StringPool.GetString229(), StringPool.GetString2());
                // The inner text is lowercased before the check, so only a lowercase pooled string
                // can ever match.
                if (link.InnerText.ToLower().Contains(StringPool.GetString230()))
                {
                    link.SetAttributeValue(StringPool.GetString229(), StringPool.GetString231());
                    isTransformed = true;
                }
            }
            // A link is appended only when no existing link was rewritten, so a body that already
            // has one does not get a second.
            if (!isTransformed)
            {
                var lastDivisiton = doc.DocumentNode.SelectSingleNode(StringPool.GetString232());
                // Without that target node there is nowhere to append, so the original string is
                // returned rather than the re-serialized document.
                if (lastDivisiton == null)
                {
                    return bodyText;
                }

                var pLink = doc.CreateElement(StringPool.GetString233());
                pLink.SetAttributeValue(StringPool.GetString234(), StringPool.GetString235());

                var link = doc.CreateElement(StringPool.GetString228());
                link.SetAttributeValue(StringPool.GetString229(), StringPool.GetString231());
                link.InnerHtml = StringPool.GetString236();
                link.SetAttributeValue(StringPool.GetString234(), StringPool.GetString237());
                pLink.AppendChild(link);
                lastDivisiton.AppendChild(pLink);
            }
            // HtmlAgilityPack re-serializes the whole document here, so the output can differ in
            // formatting from the input even where nothing was changed.
            return doc.DocumentNode.OuterHtml;
        }

        private void OnCheckDomainQuotaClick(object sender, EventArgs e)
        {
            // The text is read on the UI thread before Task.Run so the background work never
            // touches the control.
            var domain = quotaDomainTextBox.Text;
            System.Threading.Tasks.Task.Run(() => LoadDomainQuota(domain));
        }

        private void LoadDomainInfoAsync()
        {
            // Read here on the UI thread for the same reason before the background call.
            var domain = senderEmailTextBox.Text;
            System.Threading.Tasks.Task.Run(() => LoadDomainInfo(domain));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
