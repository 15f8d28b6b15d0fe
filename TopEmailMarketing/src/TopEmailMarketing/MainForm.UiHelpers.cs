/*
 * Small UI helpers for the mail-sending window. They toggle buttons, reset the recipient grid and
 * progress bar, show account, quota and sent-count text built from sendInfo and StringPool
 * strings, and export or reload the sent-email history. Many of them are one-line wrappers around
 * shared members such as SendMail, VerifyLicense, ShowTotalSent and SearchEmails, so the real
 * behaviour sits in those calls. State shared across these helpers includes sendInfo, Licensed,
 * emailGrid with emailBindingSource, the paging controls and totalPage. Calls that may come from
 * another thread reach controls through InvokeIfNeeded.
 */
using Amazon;
using AppModels;
using DataAccess;
using Localization;
using ML.Common;
using Newtonsoft.Json;
using OfficeOpenXml;
using ShareCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using TopEmailMarketing;
using MongoDB.Driver;
using System.Windows.Forms;
using Image = System.Drawing.Image;
using HAP = HtmlAgilityPack;
using System.Runtime.ExceptionServices;
using Google.Api.Gax.Grpc;
using AutoUpdaterDotNET;

namespace TopEmailMarketing
{
    public partial class MainForm : Form
    {
        private static string updateLink = StringPool.GetString558();
        /// <summary>
        /// Static, so one flag is shared by every MainForm instance and can be read or set from
        /// other classes.
        /// </summary>
        public static bool closingFromInitDialog = false;

        private void DisableListButtons()
        {
            buttonSampleFill.Enabled = false;
            buttonRemoveAll.Enabled = false;
        }
        private void EnableListButtons()
        {
            buttonSampleFill.Enabled = true;
            buttonRemoveAll.Enabled = true;
        }
        /// <summary>
        /// Swapping in a fresh empty List&lt;EmailStatus&gt; empties the grid through the binding
        /// source. AutoGenerateColumns is turned off before the source is bound so that the grid
        /// keeps its designer columns instead of adding one per EmailStatus property.
        /// </summary>
        private void ClearEmailGrid()
        {

            emailBindingSource.DataSource = new List<EmailStatus>();
            emailGrid.AutoGenerateColumns = false;
            emailGrid.DataSource = emailBindingSource;
        }

        private void UpdateStatusGroupText()
        {
            // RowCount fills the format placeholder, so the group caption shows how many rows the
            // grid currently holds.
            groupRecipients.Text = string.Format(StringPool.GetString559(), emailGrid.RowCount);
        }
        /// <summary>
        /// Performs the same reset as ClearEmailGrid, with the same order of steps.
        /// </summary>
        private void ClearEmailGridData()
        {
            emailBindingSource.DataSource = new List<EmailStatus>();
            emailGrid.AutoGenerateColumns = false;
            emailGrid.DataSource = emailBindingSource;
        }
        private void SetDefaultWindowTitle()
        {
            Text = baseTitle + StringPool.GetString560();
        }
        private void HideMessageLabel()
        {
            labelStatus.Visible = false;
        }
        private void SetAlternateWindowTitle()
        {
            Text = baseTitle + StringPool.GetString561();
        }

        private void ShowAccountInfo()
        {
            // Each label is filled from AccountInfo: emailLabel gets the email, labelCopyright
            // gets the phone and labelVersion gets the name.
            emailLabel.Text = StringPool.GetString562() + AccountInfo.Email;
            labelCopyright.Text = StringPool.GetString563() + AccountInfo.Phone;
            labelVersion.Text = StringPool.GetString564() + AccountInfo.Name;
        }

        private void UpdateSendInfoDisplay()
        {
            try
            {
                groupRecipients.Text = StringPool.GetString565() + emailGrid.Rows.Count.ToString() + StringPool.GetString566();
                // When both the access key and the SMTP user name are blank, the group gets a
                // fixed message and the method returns early. In that case buttonSend is not
                // enabled, the quota is not shown and no domain info is loaded.
                if (string.IsNullOrWhiteSpace(sendInfo.AccessKey) && string.IsNullOrWhiteSpace(sendInfo.SmtpUserName))
                {
                    groupRecipients.Text = StringPool.GetString567();
                    // The placeholder text is written to the sender email box and user label only when
                    // licensed. Otherwise they keep their previous text.
                    if (Licensed)
                    {
                        senderEmailTextBox.Text = StringPool.GetString568();
                        labelUser.Text = StringPool.GetString568();
                    }
                    return;
                }
                // Licensed chooses which of two StringPool suffixes follows the sender in the user
                // label.
                labelUser.Text = StringPool.GetString569() + sendInfo.Sender + (Licensed ? StringPool.GetString571() : StringPool.GetString570());
                quotaTextBox.Text = FormatNumber(sendInfo.Quota);
                senderEmailTextBox.Text = sendInfo.Sender;
                buttonSend.Enabled = true;
                // LoadDomainInfoAsync is called without await, so this method carries on to the
                // quota check without waiting for it.
                LoadDomainInfoAsync();

                //量已達限，跳出提示
                if (Convert.ToInt32(sendInfo.TotalSend) >= Convert.ToInt32(sendInfo.Quota))
                {
                    // Reached when total sent is at or above quota. For example, with TotalSend
                    // 500 and Quota 500 the notice appears, and with 499 it does not.
                    // Convert.ToInt32 throws on text that is not numeric or on values outside int
                    // range, and that ends in the catch below.
                    MessageBox.Show(StringPool.GetString572(), StringPool.GetString573(),
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Information);
                }


            }
            catch (Exception ex)
            {
                // Any failure is logged, and the labels and buttons keep whatever was set before
                // the exception.
                LogError(ex);
            }
        }

        private void ResetBusyState()
        {
            VerifyLicense(false);
        }


        private void UpdateTotalSentText()
        {
            ShowTotalSent();
        }
        private void StartSend()
        {
            SendMail(false);
        }
        /// <summary>
        /// Passing true is the only difference from StartSend and StartSendAgain, which both pass
        /// false. What the flag changes is decided inside SendMail.
        /// </summary>
        private void ResumeSend()
        {
            SendMail(true);
        }
        private void StartSendAgain()
        {
            SendMail(false);
        }
        private void InitProgressBar()
        {
            // Maximum equals the grid's row count and Step is 1, so each PerformStep stands for
            // one recipient row. For example, 20 rows give a 0–20 range.
            progressBar.Maximum = emailGrid.RowCount;
            progressBar.Minimum = 0;
            progressBar.Step = 1;
        }

        private void RefreshEmailGrid()
        {
            emailGrid.Refresh();

        }

        private void UpdateNextSendTimeLabel()
        {
            // NextSendTime from the dispatcher's daily-quota data is formatted with ToStr and a
            // StringPool format string.
            labelSenderDomainNextSendTime.Text = EmailDispatcher.EmailDomainAndDailyQuota.NextSendTime.ToStr(StringPool.GetString2());
        }

        private void RefreshEmailGridRows()
        {
            emailGrid.Refresh();
        }

        private void UpdateTotalSentDisplay()
        {
            ShowTotalSent();
        }

        private void ResetProgress()
        {
            // Setting Value to 0 is valid while Minimum stays 0, which the progress-bar setup
            // helpers here keep.
            progressBar.Value = 0;
            labelProgress.Text = StringPool.GetString574();
        }

        private void InitProgressBarForSend()
        {
            progressBar.Maximum = emailGrid.RowCount;
            progressBar.Minimum = 0;
            progressBar.Step = 1;
        }

        private void RefreshEmailGridStatus()
        {
            emailGrid.Refresh();
        }

        private void UpdateNextSendTimeDisplay()
        {
            labelSenderDomainNextSendTime.Text = EmailDispatcher.EmailDomainAndDailyQuota.NextSendTime.ToStr(StringPool.GetString2());
        }

        private void RefreshEmailGridDisplay()
        {
            emailGrid.Refresh();
        }

        private void UpdateTotalSentCount()
        {
            ShowTotalSent();
        }

        private void ResetProgressDisplay()
        {
            progressBar.Value = 0;
            labelProgress.Text = StringPool.GetString574();
        }
        private void EnableStartDisableStop()
        {
            buttonSend.Enabled = true;
            buttonCancel.Enabled = false;
        }

        private void UpdateTotalSentLabel()
        {
            ShowTotalSent();
        }
        private void UpdateQuotaText()
        {
            quotaTextBox.Text = FormatNumber(sendInfo.Quota);
        }

        private void ResetBusyFlag()
        {
            VerifyLicense(false);
        }

        private void ShowActionStatus()
        {
            // The button is toggled through InvokeIfNeeded so the control is touched on the UI
            // thread. It stays disabled while VerifyLicense runs and the success notice is shown.
            this.InvokeIfNeeded(new Action(DisableRefreshAccountButton));
            VerifyLicense(false);
            ShowNotice(StringPool.GetString575(), successColor);
            this.InvokeIfNeeded(new Action(EnableRefreshAccountButton));
        }

        private void DisableRefreshAccountButton()
        {
            buttonRefreshAccount.Enabled = false;
        }

        private void EnableRefreshAccountButton()
        {
            buttonRefreshAccount.Enabled = true;
        }

        private void ExportEmailsToExcel()
        {
            try
            {
                // SearchEmails supplies the rows, and an empty result shows a message and skips
                // building the workbook.
                var list = SearchEmails();
                if (!list.Any())
                {
                    System.Windows.Forms.MessageBox.Show(StringPool.GetString576());
                    return;
                }
                ExcelPackage pck = new ExcelPackage();
                ExcelWorksheet ws1 = pck.Workbook.Worksheets.Add(StringPool.GetString577());


                // type of data
                int rowIndex = 1;
                int colIndex = 1;

                // Row1 : set data heading
                colIndex = 1;
                // Row 1 holds four column headings, so data rows start at row 2.
                ws1.Cells[rowIndex, colIndex].Value = StringPool.GetString578();
                colIndex++;
                ws1.Cells[rowIndex, colIndex].Value = StringPool.GetString466();
                colIndex++;
                ws1.Cells[rowIndex, colIndex].Value = StringPool.GetString469();
                colIndex++;
                ws1.Cells[rowIndex, colIndex].Value = StringPool.GetString472();

                // Each record first moves rowIndex down one and resets colIndex to 1. Three emails
                // therefore fill rows 2 to 4, with receiver, sender, title and send time in
                // columns 1 to 4.
                list.ForEach(x =>
                {
                    rowIndex++;
                    colIndex = 1;
                    ws1.Cells[rowIndex, colIndex].Value = x.Receiver;
                    colIndex++;
                    ws1.Cells[rowIndex, colIndex].Value = x.Sender;
                    colIndex++;
                    ws1.Cells[rowIndex, colIndex].Value = x.EmailTitle;
                    colIndex++;
                    ws1.Cells[rowIndex, colIndex].Value = x.TimeSendStr;
                });
                this.saveFileDialog.Filter = StringPool.GetString579();
                this.saveFileDialog.Title = StringPool.GetString580();
                // The save dialog is shown through InvokeIfNeeded because ShowDialog must run on
                // the UI thread.
                this.InvokeIfNeeded(new Action(() =>
                {
                    try
                    {
                        if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            // Any existing file is deleted and an empty one created and closed
                            // before WriteAllBytes writes the package bytes to that path.
                            if (File.Exists(this.saveFileDialog.FileName))
                                File.Delete(this.saveFileDialog.FileName);
                            File.Create(this.saveFileDialog.FileName).Close();
                            File.WriteAllBytes(this.saveFileDialog.FileName, pck.GetAsByteArray());
                            System.Windows.Forms.MessageBox.Show(StringPool.GetString698(), StringPool.GetString29());
                        }
                    }
                    catch
                    {
                        // Any failure while the dialog is shown or the file is written lands here
                        // and shows an error box without rethrowing.
                        System.Windows.Forms.MessageBox.Show(StringPool.GetString699(), StringPool.GetString700());
                    }
                }));
                pck.Dispose();
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// The helper named for the refresh button toggles buttonPickDate.
        /// </summary>
        private void DisableRefreshButton()
        {
            buttonPickDate.Enabled = false;
        }

        private void EnableRefreshButton()
        {
            buttonPickDate.Enabled = true;
        }

        /// <summary>
        /// The list that SearchEmails returns is not used here, and the same holds for the other
        /// ReloadEmailDetails helpers.
        /// </summary>
        private void ReloadEmailDetailsOnChange()
        {
            SearchEmails();
        }

        private void ReloadEmailDetailsOnSearch()
        {
            SearchEmails();
        }

        private void IncrementPageNumber()
        {
            // The NumericUpDown Value setter throws ArgumentOutOfRangeException if the new value
            // passes Maximum.
            numericPage.Value++;
        }

        private void ReloadEmailDetailsOnPage()
        {
            SearchEmails();
        }

        private void DecrementPageNumber()
        {
            // The decrement reads Value, subtracts one and writes it back. It throws below
            // Minimum.
            numericPage.Value--;
        }

        private void ReloadEmailDetailsOnSize()
        {
            SearchEmails();
        }

        private void CalculateTotalPages()
        {
            // Counts only EmailDetail documents whose MachineId matches this form's machineId,
            // with a synchronous Count on the find result.
            var table = ShareCommon.DB.Get().GetCollection<EmailDetail>(StringPool.GetString581());
            var totalRecords = table.Find(Builders<EmailDetail>.Filter.Eq(x => x.MachineId, machineId)).Count();
            // Division rounded up, with at least one page. For example, with page size 10, 0 records
            // give 1 page, 25 records give 3 and 30 records give 3.
            // The long count is narrowed to int before dividing.
            this.totalPage = Math.Max(1, ((int)totalRecords + (int)numericPageSize.Value - 1) / (int)numericPageSize.Value);// make sure it can display 1 / 1  when totalRecord not enough
        }

        private void ClearDomainInputs()
        {
            // Both inputs are emptied and re-enabled together.
            domainTextBox.Text = string.Empty;
            filterTextBox.Text = string.Empty;
            domainTextBox.Enabled = true;
            filterTextBox.Enabled = true;
        }

        private void ReloadEmailDetailsOnFilter()
        {
            SearchEmails();
        }

        private void ReloadEmailDetailsOnRefresh()
        {
            SearchEmails();
        }

        private void ShowNextSendTime()
        {
            // The daily quota is refreshed first so that the notice shows the updated
            // NextSendTime. The notice is passed null for its color.
            EmailDispatcher.RefreshDailyQuota();
            ShowNotice(string.Format(nextSendTimeFormat, EmailDispatcher.EmailDomainAndDailyQuota.NextSendTime), null);
        }

        private void ShowTotalSent()
        {
            // TotalSend is turned into a string before FormatNumber. Several wrappers above call
            // this method to redraw the sent total.
            totalSentTextBox.Text = FormatNumber(sendInfo.TotalSend.ToString());
        }
    }
}
