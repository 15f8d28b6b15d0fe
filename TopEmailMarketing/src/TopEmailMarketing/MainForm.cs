using System;
using ShareCommon;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Data;
using Microsoft.Office.Interop.Word;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Threading.Tasks;
using System.Text;
using System.Diagnostics;
using System.Net.Mail;
using TopEmailMarketing_DEMO;
using System.Reflection;
using TopEmailMarketing.UpdateHelpers;
using Localization;
using AppModels;
using ML.Common;

namespace TopEmailMarketing
{
    public partial class MainForm : Form
    {
        #region Fields
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest, IntPtr hdcSrc, int xSrc, int ySrc, int RasterOp);

        string configKey = StringPool.GetString76();
        private static MainForm currentInstance;
        const string emailPattern = @"[_A-Za-z0-9-\+]+(\.[_A-Za-z0-9-]+)*@[A-Za-z0-9-]+(\.[A-Za-z0-9]+)*(\.[A-Za-z]{2,})";
        public static string UpdateLink { get => updateLink; set => updateLink = value; }
        const string freeMailPattern = @"^[^@]+@(yahoo|gmai|yahooo|mail)\.com$";
        public static MainForm Instance { get => currentInstance; set => currentInstance = value; }
        public SendInfo sendInfo { get => sendSettings; set => sendSettings = value; }
        string machineId = StringPool.GetString2();
        AWSHelper awsHelper = new AWSHelper();
        SendInfo sendSettings = new SendInfo();
        Codicode.EmailValidator emailValidator = new Codicode.EmailValidator();
        System.Net.Mail.MailMessage currentMail = new System.Net.Mail.MailMessage();
        string baseTitle;
        int pendingCount;
        int imageMode;
        Random random = new Random();
        Color successColor = Color.Green;
        bool licensed;
        bool isSending;
        public UpdateHelper updateHelper;
        int progressValue;
        public bool isUpdating;
        BindingSource emailBindingSource = new BindingSource();
        public bool Licensed { get => licensed; private set => licensed = value; }
        /// <summary>
        /// The status file and the error log are rooted at AppContext.BaseDirectory, so they do not
        /// depend on the current directory.
        /// </summary>
        string statusFilePath = Path.Combine(AppContext.BaseDirectory, StringPool.GetString77());
        string errorLogPath = Path.Combine(AppContext.BaseDirectory, StringPool.GetString78());
        string nextSendTimeFormat = StringPool.GetString79();
        #endregion

        #region Default event

        /// <summary>
        /// Constructor, load when app launching
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // The static Instance lets other classes reach this form. It is set before the title
            // is built.
            Instance = this;
            this.Text = StringPool.GetString80() + ALDAVIACode.isVersion;
            // The title is kept after the version is appended, so later changes can start from it.
            baseTitle = this.Text;
        }

        /// <summary>
        /// Enable the cancel button only while the send button is disabled
        /// </summary>
        private void ToggleSendButtons(object sender, EventArgs e)
        {
            // Cancel is enabled exactly when Send is disabled.
            if (buttonSend.Enabled)
            {
                buttonCancel.Enabled = false;
                return;
            }

            buttonCancel.Enabled = true;
        }

        /// <summary>
        /// Open link in browser
        /// </summary>
        private void OpenHelpLink(object sender, EventArgs e)
        {
            try
            {
                // Process.Start with a single string opens it through the shell's default handler.
                // A failure is only shown to the user.
                Process.Start(StringPool.GetString81());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Function

        private string NormalizeEmail(string email, Regex myRegex)
        {
            var emailResult = string.Empty;
            try
            {
                if (myRegex.IsMatch(email))
                {
                    if (email.ToCharArray()[email.Length - 1].Equals('.'))
                    {
                        emailResult = email.Remove(email.Length - 1);
                    }
                    else
                    {
                        emailResult = email;
                    }
                }
            }
            catch (Exception)
            {
            }

            return emailResult;
        }

        /// <summary>
        /// Import emails from EXCEL file or email file
        /// </summary>
        /// <param name="fileName">input file path</param>
        public void ImportEmails(string fileName)
        {
            try
            {
                this.InvokeIfNeeded(DisableListButtons);
                // Imported rows are appended to a copy of the list bound to the grid, so the grid's
                // own list is not changed off the UI thread. A null or non-list DataSource starts a
                // new list.
                var listEmail = (emailBindingSource.DataSource as List<EmailStatus>)?.ToList();

                if (listEmail == null)
                {
                    listEmail = new List<EmailStatus>();
                }

                var fileExtension = System.IO.Path.GetExtension(fileName);
                var myRegex = new Regex(StringPool.GetString82());
                // int.Parse throws on a non-numeric quota. The outer catch then shows the message,
                // nothing is imported, and the finally block still re-enables the buttons.
                var quota = int.Parse(sendInfo.Quota);

                if (fileExtension == StringPool.GetString83() || fileExtension == StringPool.GetString84())
                {
                    try
                    {
                        using (var excelFile = new OfficeOpenXml.ExcelPackage(new FileInfo(fileName)))
                        {
                            // Only the first worksheet of the workbook is read.
                            var worksheet = excelFile.Workbook.Worksheets.FirstOrDefault();
                            if (worksheet != null)
                            {
                                // EPPlus returns a null Dimension for a sheet with no cells. That
                                // throws here, and the inner catch reports it.
                                int colStart = 1, colEnd = worksheet.Dimension.End.Column;
                                int rowStart = 1, rowEnd = worksheet.Dimension.End.Row;
                                for (int i = rowStart; i <= rowEnd; i++)
                                {
                                    // colStart is reset for every row. Column 1 holds the address,
                                    // and columns 2 to 12 fill Name and Info1 to Info10 in order.
                                    // A field whose column lies past Dimension.End.Column stays
                                    // null, so a sheet three columns wide fills only Name and
                                    // Info1.
                                    colStart = 1;
                                    // A blank cell gives null here. NormalizeEmail catches the
                                    // exception that IsMatch throws on null and returns
                                    // string.Empty.
                                    var firstColumn = worksheet.Cells[i, colStart].Value?.ToString().Trim();
                                    var email = NormalizeEmail(firstColumn, myRegex);
                                    // A candidate must differ from StringPool.GetString2(),
                                    // contain none of the three StringPool substrings and pass the
                                    // validator's syntax check. The Word and text branches apply
                                    // the same filter.
                                    if (!email.Equals(StringPool.GetString2()) && !email.Contains(StringPool.GetString85()) && !email.Contains(StringPool.GetString86()) && !email.Contains(StringPool.GetString87()) && emailValidator.Check_Syntax(email))
                                    {
                                        // The address is stored lowercased and trimmed, so the
                                        // GroupBy at the end treats case variants of one address
                                        // as duplicates.
                                        var model = new EmailStatus()
                                        {
                                            Email = email.ToLower().Trim(),
                                            Status = StringPool.GetString88(),
                                        };

                                        colStart++;
                                        if (colStart <= colEnd)
                                        {
                                            model.Name = worksheet.Cells[i, colStart].Value?.ToString().Trim();
                                        }

                                        colStart++;
                                        if (colStart <= colEnd)
                                        {
                                            model.Info1 = worksheet.Cells[i, colStart].Value?.ToString().Trim();
                                        }

                                        colStart++;
                                        if (colStart <= colEnd)
                                        {
                                            model.Info2 = worksheet.Cells[i, colStart].Value?.ToString().Trim();
                                        }

                                        colStart++;
                                        if (colStart <= colEnd)
                                        {
                                            model.Info3 = worksheet.Cells[i, colStart].Value?.ToString().Trim();
                                        }

                                        colStart++;
                                        if (colStart <= colEnd)
                                        {
                                            model.Info4 = worksheet.Cells[i, colStart].Value?.ToString().Trim();
                                        }

                                        colStart++;
                                        if (colStart <= colEnd)
                                        {
                                            model.Info5 = worksheet.Cells[i, colStart].Value?.ToString().Trim();
                                        }

                                        colStart++;
                                        if (colStart <= colEnd)
                                        {
                                            model.Info6 = worksheet.Cells[i, colStart].Value?.ToString().Trim();
                                        }

                                        colStart++;
                                        if (colStart <= colEnd)
                                        {
                                            model.Info7 = worksheet.Cells[i, colStart].Value?.ToString().Trim();
                                        }

                                        colStart++;
                                        if (colStart <= colEnd)
                                        {
                                            model.Info8 = worksheet.Cells[i, colStart].Value?.ToString().Trim();
                                        }

                                        colStart++;
                                        if (colStart <= colEnd)
                                        {
                                            model.Info9 = worksheet.Cells[i, colStart].Value?.ToString().Trim();
                                        }

                                        colStart++;
                                        if (colStart <= colEnd)
                                        {
                                            model.Info10 = worksheet.Cells[i, colStart].Value?.ToString().Trim();
                                        }

                                        // The check runs before the add and counts rows that were
                                        // already bound, so this branch never pushes the list past
                                        // the quota. The break ends the row loop entirely.
                                        if (listEmail.Count >= quota)
                                        {
                                            break;
                                        }

                                        listEmail.Add(model);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }

                if (fileExtension == StringPool.GetString89() || fileExtension == StringPool.GetString90())
                {
                    object missing = Missing.Value;
                    object readOnly = false;
                    object isVisible = false;
                    Microsoft.Office.Interop.Word.Application wordApp = (Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(StringPool.GetString91())));
                    Document aDoc = (Document)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(StringPool.GetString92())));
                    try
                    {
                        object filename = fileName;
                        // The document made above came with a Word instance of its own, which is
                        // quit before the file is opened in wordApp.
                        aDoc.Application.Quit(ref missing, ref missing, ref missing);
                        aDoc = wordApp.Documents.Open(ref filename, ref missing, ref readOnly,
                                                      ref missing, ref missing, ref missing,
                                                      ref missing, ref missing, ref missing,
                                                      ref missing, ref missing, ref isVisible,
                                                      ref missing, ref missing, ref missing,
                                                      ref missing);
                        aDoc.Activate();
                        int wordCount = aDoc.Words.Count;
                        StringBuilder sb = new StringBuilder();
                        // Word's Words collection is 1-based. Words are accumulated into sb, and
                        // the buffer is tested as an address whenever a word equals the StringPool
                        // token, then starts again whether or not the address was taken.
                        for (int j = 1; j <= wordCount; j++)
                        {
                            sb.Append(aDoc.Words[j].Text);
                            if (aDoc.Words[j].Text == StringPool.GetString93())
                            {
                                var email = NormalizeEmail(sb.ToString().Trim(), myRegex);
                                if (!email.Equals(StringPool.GetString2()) && !email.Contains(StringPool.GetString85()) && !email.Contains(StringPool.GetString86()) && !email.Contains(StringPool.GetString87()) && emailValidator.Check_Syntax(email) && !listEmail.Any(p => p.Email == email.ToLower().Trim()))
                                {
                                    // This break leaves only the word loop, so Close and Quit
                                    // below still run.
                                    if (listEmail.Count >= quota)
                                    {
                                        break;
                                    }

                                    var model = new EmailStatus()
                                    {
                                        Email = email.ToLower().Trim(),
                                        Status = StringPool.GetString88(),
                                    };

                                    listEmail.Add(model);
                                }
                                sb = new StringBuilder();
                            }
                        }

                        // The document is closed and Word is quit so that the hidden Word process
                        // started above does not stay running.
                        aDoc.Close(ref missing, ref missing, ref missing);
                        wordApp.Quit(ref missing, ref missing, ref missing);
                    }
                    catch (COMException cEx)
                    {
                        Console.Write(cEx);
                        wordApp.Quit(ref missing, ref missing, ref missing);
                    }
                }

                if (fileExtension == StringPool.GetString94())
                {
                    // Each line of the file is one candidate. The return inside the lambda skips
                    // only the current line, so the remaining lines are still read, but none are
                    // added once the quota is reached.
                    File.ReadAllLines(fileName).ToList().ForEach(line =>
                    {
                        var email = NormalizeEmail(line, myRegex);
                        if (!line.Equals(StringPool.GetString2()) && !email.Contains(StringPool.GetString85()) && !email.Contains(StringPool.GetString86()) && !email.Contains(StringPool.GetString87()) && emailValidator.Check_Syntax(email))
                        {
                            if (listEmail.Count >= quota)
                            {
                                return;
                            }

                            var model = new EmailStatus()
                            {
                                Email = email.ToLower().Trim(),
                                Status = StringPool.GetString88(),
                            };

                            listEmail.Add(model);
                        }
                    });
                }
                // Collapses duplicates by exact Email string and keeps the first occurrence, so
                // rows already bound before this import win over newly read ones. This runs after
                // every format branch, so the final count can end up below the quota even though
                // the quota was checked earlier.
                listEmail = listEmail.GroupBy(e => e.Email).Select(d => d.First()).ToList();

                // Index is renumbered 1..n after deduplication. ColorRowsByStatus uses Index - 1
                // as the grid row, so Index must match list position. For example, four rows with
                // one duplicate become three rows numbered 1, 2 and 3.
                int startIndex = 1;
                listEmail.ForEach(e => e.Index = startIndex++);
                // The list is rebound on the UI thread because this method is called from a worker
                // task.
                this.InvokeIfNeeded(() => emailBindingSource.DataSource = listEmail);
                this.InvokeIfNeeded(UpdateStatusGroupText);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringPool.GetString2(), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

            }
            finally
            {
                // This runs even when the import throws, so the send buttons never stay disabled
                // after an import.
                this.InvokeIfNeeded(EnableListButtons);
            }
        }

        /// <summary>
        /// Import contact in file
        /// </summary>
        private void BrowseImportFile(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.FilterIndex = 0;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            // ImportEmails runs on a thread-pool task so that large files and Word automation do
            // not block the form. For this reason every control access inside it goes through
            // InvokeIfNeeded.
            System.Threading.Tasks.Task.Factory.StartNew(() => ImportEmails(openFileDialog.FileName));
        }

        /// <summary>
        /// WriteAllText replaces the file, so the error log holds only the most recent exception.
        /// </summary>
        private void LogError(Exception ex)
        {
            StringBuilder log = new StringBuilder();

            log.Append(StringPool.GetString95());
            log.Append(DateTime.Now);
            log.Append(ex.ToString());
            log.Append(ex.StackTrace);
            log.Append(ex.Message);
            log.Append(ex.Source);
            File.WriteAllText(errorLogPath, log.ToString());
        }

        /// <summary>
        /// Remove one or more contact from receive list
        /// </summary>
        private void ClearEmailList(object sender, EventArgs e)
        {
            var listEmail = emailBindingSource.DataSource as List<EmailStatus>;
            // When any row has been sent, confirming removes only the sent rows and renumbers the
            // rest. Otherwise, confirming clears the whole list.
            if (listEmail.Any(_ => _.Status == EmailStatus.EmailStatusEnum.Sent.ToString()))
            {
                if (MessageBox.Show(StringPool.GetString96(), StringPool.GetString97(),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                listEmail.RemoveAll(_ => _.Status == EmailStatus.EmailStatusEnum.Sent.ToString());
                var startIndex = 1;
                listEmail.ForEach(_ => _.Index = startIndex++);

                // List<T> raises no change notifications, so the grid is told explicitly that the
                // list changed in place.
                emailBindingSource.ResetBindings(false);
                // Cell colours belong to grid rows rather than list items, so they are reapplied
                // after rows shift.
                ColorRowsByStatus();
            }
            else
            {
                if (MessageBox.Show(StringPool.GetString98(), StringPool.GetString97(),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                listEmail.Clear();
                emailBindingSource.ResetBindings(false);
            }
            // The header count is read from the grid after it has been rebound.
            groupRecipients.Text = StringPool.GetString99() + emailGrid.RowCount.ToString() + StringPool.GetString100();
        }


        /// <summary>
        /// Update color status for datagridviewcell
        /// </summary>
        private void ColorRowsByStatus()
        {
            // Assumes the bound list is the one shown in emailGrid and that each Index equals its
            // grid row plus one. A status that matches none of the five values keeps its current
            // colour, and two of the statuses share yellow.
            foreach (EmailStatus es in emailBindingSource.DataSource as List<EmailStatus>)
            {
                if (es.Status == StringPool.GetString101())
                    emailGrid.Rows[es.Index - 1].Cells[colStatus.Name].Style.BackColor = Color.Red;
                else if (es.Status == StringPool.GetString88())
                    emailGrid.Rows[es.Index - 1].Cells[colStatus.Name].Style.BackColor = Color.White;
                else if (es.Status == StringPool.GetString102())
                    emailGrid.Rows[es.Index - 1].Cells[colStatus.Name].Style.BackColor = Color.Yellow;
                else if (es.Status == StringPool.GetString103())
                    emailGrid.Rows[es.Index - 1].Cells[colStatus.Name].Style.BackColor = Color.Green;
                else if (es.Status == StringPool.GetString3())
                    emailGrid.Rows[es.Index - 1].Cells[colStatus.Name].Style.BackColor = Color.Yellow;
            }
        }

        public static bool IsEmail(string inputEmail)
        {
            // Null becomes string.Empty so that IsMatch does not throw. The regex is built again
            // on every call.
            inputEmail = inputEmail ?? string.Empty;
            Regex re = new Regex(StringPool.GetString104());
            if (re.IsMatch(inputEmail))
                return (true);
            else
                return (false);
        }

        /// <summary>
        /// Add email when enter Return event is rised.
        /// Used for sending test
        /// </summary>
        private void HandleEmailInputKeyDown(object sender, KeyEventArgs e)
        {
            // The quota check comes before the key check, so once the grid holds as many rows as
            // the quota, every key press is ignored.
            if (sendInfo == null || string.IsNullOrWhiteSpace(sendInfo.Quota))
            {
                return;
            }

            var quota = sendInfo.Quota.Length <= 0 ? 0 : Convert.ToInt32(sendInfo.Quota);
            if (emailGrid.Rows.Count >= quota)
            {
                return;
            }

            if (e.KeyCode == Keys.Return)
            {
                var email = textEmailInput.Text.Trim();
                if (email.Equals(StringPool.GetString2()))
                {
                    // Input that equals StringPool.GetString2() is rejected before any validation.
                    MessageBox.Show(StringPool.GetString105(), StringPool.GetString29());
                    return;
                }

                Regex myRegex = new Regex(StringPool.GetString82());
                var emailToCheck = NormalizeEmail(email, myRegex);
                if (emailToCheck.Contains(StringPool.GetString85()) || emailToCheck.Contains(StringPool.GetString86()) || emailToCheck.Contains(StringPool.GetString87()))
                {
                    MessageBox.Show(StringPool.GetString106(), StringPool.GetString29());
                    return;
                }



                if (!IsEmail(emailToCheck))
                {
                    MessageBox.Show(StringPool.GetString107(), StringPool.GetString29());
                    return;
                }

                var currentEmailStatus = emailBindingSource.DataSource as List<EmailStatus>;
                if (currentEmailStatus.Any(p => p.Email == emailToCheck.ToLower().Trim()))
                {
                    MessageBox.Show(StringPool.GetString108() + emailToCheck + StringPool.GetString109(), StringPool.GetString29());
                    return;
                }

                try
                {
                    currentEmailStatus.Add(new EmailStatus()
                    {
                        Email = emailToCheck.ToLower().Trim(),
                        Status = StringPool.GetString88(),
                        Index = currentEmailStatus.Count + 1
                    });

                    emailBindingSource.ResetBindings(false);
                    groupRecipients.Text = StringPool.GetString99() + emailGrid.RowCount.ToString() + StringPool.GetString100();
                }
                catch { }
            }
        }

        private void FillSampleEmail(object sender, EventArgs e)
        {
            textEmailInput.Text = StringPool.GetString110();
        }

        private void ClearInputText(object sender, EventArgs e)
        {
            textEmailInput.Text = string.Empty;
        }

        /// <summary>
        /// Load email address was used before (history)
        /// </summary>
        public string LoadEmailRep()
        {
            // The first line of the history file is returned and the second line goes into
            // footerTextBox. Because of that, this must be called on the UI thread. A missing file
            // or an error returns StringPool.GetString2().
            try
            {
                if (!File.Exists(StringPool.GetString111()))
                {
                    return StringPool.GetString2();
                }

                var file = new System.IO.StreamReader(StringPool.GetString111());
                string output = file.ReadLine();
                footerTextBox.Text = file.ReadLine();
                file.Close();

                return output;
            }
            catch (Exception ex)
            {
                LogError(ex);
                // After logging, the log lines are appended to emailRepBox.
                LoadErrorLog();
            }

            return StringPool.GetString2();
        }
        public void LoadErrorLog()
        {
            // The file is created when missing so that the StreamReader below does not throw. Like
            // errorLogPath, where LogError writes, the path is rooted at AppContext.BaseDirectory.
            if (!File.Exists(Path.Combine(AppContext.BaseDirectory, StringPool.GetString78())))
            {
                FileStream fs = new FileStream(Path.Combine(AppContext.BaseDirectory, StringPool.GetString78()), FileMode.Create);
                fs.Close();
            }
            StreamReader file = new StreamReader(Path.Combine(AppContext.BaseDirectory, StringPool.GetString78()));
            string line;
            while ((line = file.ReadLine()) != null)
            {
                // Lines are appended rather than replacing the text, so repeated calls accumulate
                // text in emailRepBox.
                this.InvokeIfNeeded(() => emailRepBox.Text += line + Environment.NewLine);
            }
            file.Close();
        }
        public void LoadSubject()
        {
            // The file is created when missing so that the StreamReader below does not throw.
            if (!File.Exists(StringPool.GetString112()))
            {
                FileStream fs = new FileStream(StringPool.GetString112(), FileMode.Create);
                fs.Close();
            }
            StreamReader file = new StreamReader(StringPool.GetString112());
            string line;
            while ((line = file.ReadLine()) != null)
            {
                // Lines are appended to labelTo, so repeated calls accumulate text.
                this.InvokeIfNeeded(() => labelTo.Text += line + Environment.NewLine);
            }
            file.Close();
        }

        /// <summary>
        /// The status file is a JSON dictionary of string to string. Its EmailList value is itself
        /// a JSON-encoded list of EmailStatus. A missing file only clears the grid.
        /// </summary>
        public void LoadLastStatus()
        {
            try
            {
                if (!File.Exists(statusFilePath))
                {
                    this.InvokeIfNeeded(ClearEmailGrid);
                    return;
                }

                var content = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(statusFilePath));

                var emailListJson = string.Empty;
                // TryGetValue sets emailListJson to null when the key is missing, which the
                // IsNullOrWhiteSpace check below handles.
                content.TryGetValue(Constances.EmailList, out emailListJson);

                List<EmailStatus> emailList = new List<EmailStatus>();
                if (!string.IsNullOrWhiteSpace(emailListJson))
                {
                    // A malformed inner list is ignored, and an empty list is restored instead.
                    try
                    {
                        emailList = JsonConvert.DeserializeObject<List<EmailStatus>>(emailListJson);
                    }
                    catch 
                    { 
                    }
                }

                // Index is rebuilt from list order rather than taken from the file, because
                // ColorRowsByStatus depends on it.
                var startIndex = 1;
                emailList.ForEach(p => p.Index = startIndex++);

                var title = string.Empty;
                // A missing Title or Content key leaves title or mail null when they are passed to
                // LoadControls.
                content.TryGetValue(Constances.Title, out title);

                var mail = string.Empty;
                content.TryGetValue(Constances.Content, out mail);
                // SetData and LoadControls run in one UI-thread call, so the grid and the editor
                // fields are filled together.
                this.InvokeIfNeeded(() =>
                {
                    SetData(emailList);
                    LoadControls(title, mail);
                });

                this.InvokeIfNeeded(UpdateStatusGroupText);
            }
            catch (Exception ex)
            {
                // Any failure while reading the status leaves the grid empty and is logged.
                this.InvokeIfNeeded(ClearEmailGridData);
                LogError(ex);
                LoadErrorLog();
            }
        }

        /// <summary>
        /// Show Eula form
        /// </summary>
        private void ShowEula()
        {
            // Any result other than OK closes the application. Application.Exit only starts the
            // shutdown, so the caller's code after ShowEula still runs.
            frmEula dlg = new frmEula();
            dlg.Owner = this;

            dlg.ShowDialog(this);

            // check which button was selected
            if (dlg.DialogResult == DialogResult.OK)
            {
                if (dlg.IsCheckedNotShowAgain)
                {
                    // The licence file is read, changed and written back whole, so every other
                    // field in it is preserved.
                    var fileName = LicenseStorage.GetLicensePath();
                    var settingParams = JsonConvert.DeserializeObject<UserInitInfo>(File.ReadAllText(fileName));
                    settingParams.NotShowEula = true;
                    // The time is stored as a Unix timestamp seven days ahead. For example,
                    // accepting at noon on day 1 stores noon on day 8.
                    settingParams.NotShowEulaTime = std.ToUnixTimestamp(DateTime.Now.AddDays(7));
                    File.WriteAllText(fileName, JsonConvert.SerializeObject(settingParams));
                }
            }
            else
            {
                System.Windows.Forms.Application.Exit();
            }
        }

        #endregion

        #region Jobs

        const int MaxFooterLength = 200;
        /// <summary>
        /// The pause between two mails is drawn between half of this and this.
        /// </summary>
        public int MaxSendPauseMilliseconds = 6000;
        bool stopRequested;
        Image[][] guideImages;

        /// <summary>
        /// Start-up: machine id, EULA when due, the last session, the licence, the updater.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            machineId = LoadMachineId();
            machineIdTextBox.Text = machineId;
            // The last session is loaded first, so that a declined EULA, which closes the window,
            // writes it back unchanged.
            LoadLastStatus();
            emailRepBox.Text = LoadEmailRep();
            var userInfo = JsonConvert.DeserializeObject<UserInitInfo>(File.ReadAllText(LicenseStorage.GetLicensePath()));
            if (!userInfo.NotShowEula || userInfo.NotShowEulaTime <= DateTime.Now.ToUnixTimestamp())
            {
                ShowEula();
                if (IsDisposed)
                {
                    return;
                }
            }
            senderInputBox.Text = userInfo.Sender;
            SetRegistration(userInfo);
            VerifyLicense(true);
            updateHelper = new UpdateHelper();
            ShowAccountInfo();
        }

        /// <summary>
        /// A random id made on the first start and kept beside the program.
        /// </summary>
        private string LoadMachineId()
        {
            var path = Path.Combine(AppContext.BaseDirectory, "MachineId.txt");
            if (!File.Exists(path))
            {
                File.WriteAllText(path, Guid.NewGuid().ToString("N").ToUpper());
            }
            return File.ReadAllText(path).Trim();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            stopRequested = true;
            try
            {
                var content = new Dictionary<string, string>
                {
                    { Constances.EmailList, JsonConvert.SerializeObject(emailBindingSource.DataSource as List<EmailStatus> ?? new List<EmailStatus>()) },
                    { Constances.Title, comboSubject.Text },
                    { Constances.Content, bodyEditor.Txt }
                };
                File.WriteAllText(statusFilePath, JsonConvert.SerializeObject(content));
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        private void OnFormClosedExit(object sender, FormClosedEventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Asks the licence server for this machine's record. Only a record with a sender
        /// licenses the program; otherwise no account is set and Send stays disabled.
        /// </summary>
        public void VerifyLicense(bool showNotice)
        {
            var account = EmailLicense.LoadLicense(string.Empty);
            this.InvokeIfNeeded(() =>
            {
                if (account == null || string.IsNullOrWhiteSpace(account.PriEmail))
                {
                    Licensed = false;
                    sendInfo = new SendInfo { MachineId = machineId };
                    buttonSend.Enabled = false;
                    UpdateSendInfoDisplay();
                    senderEmailTextBox.Text = labelUser.Text = "(no sending account)";
                    UpdateQuotaText();
                    UpdateTotalSentDisplay();
                    if (showNotice)
                    {
                        ShowNotice("The licence could not be verified: sending is disabled.");
                    }
                    return;
                }
                Licensed = true;
                var smtp = account.isSMTP ? EmailLicense.LoadSMTP() : null;
                sendInfo = new SendInfo
                {
                    MachineId = machineId,
                    Sender = account.PriEmail,
                    AccessKey = account.awsAccessKey,
                    SecretKey = account.awsSecretKey,
                    Quota = account.Quota,
                    EmailRep = account.EmailRep,
                    AmazonRegion = account.AmazonRegion,
                    AmazonRegionName = new AmzAccount { Region = account.AmazonRegion }.RegionName,
                    SNS = account.Arn_resource,
                    IsSMTP = account.isSMTP,
                    SmtpUserName = smtp?.smtpUser,
                    SmtpPassword = smtp?.smtpPass,
                    SmtpHost = smtp?.smtpHost ?? account.smtpHost,
                    SmtpPort = smtp?.smtpPort ?? account.smtpPost,
                    NgayKichHoat = account.NgayKichHoat,
                    NgayHetHan = account.NgayHetHan,
                    TotalSend = EmailDispatcher.GetTotalSentCount(account.PriEmail),
                    TodaySend = EmailDispatcher.GetTodaySentCount(account.PriEmail)
                };
                AppSettingNames.SettingScope = account.isSMTP ? SettingScopeKind.SMTP : SettingScopeKind.SES;
                UpdateSendInfoDisplay();
                UpdateTotalSentDisplay();
            });
        }

        public string FormatNumber(string number)
        {
            long value;
            return long.TryParse(number, out value) ? value.ToString("N0") : number;
        }

        /// <summary>
        /// Shows the message in the status label, red unless another colour is given.
        /// </summary>
        public void ShowNotice(string message, Color? color = null)
        {
            this.InvokeIfNeeded(() =>
            {
                labelStatus.Text = message;
                labelStatus.ForeColor = color ?? Color.Red;
                labelStatus.Visible = true;
            });
        }

        private void HideNotice(object sender, EventArgs e)
        {
            HideMessageLabel();
        }

        private void StartLicenceRecheck(object sender, EventArgs e)
        {
            System.Threading.Tasks.Task.Factory.StartNew(ShowActionStatus);
        }

        public void SetData(List<EmailStatus> list)
        {
            emailBindingSource.DataSource = list;
            emailGrid.AutoGenerateColumns = false;
            emailGrid.DataSource = emailBindingSource;
            ColorRowsByStatus();
        }

        public void LoadControls(string title, string mail)
        {
            comboSubject.Text = title ?? string.Empty;
            bodyEditor.Txt = mail ?? string.Empty;
        }

        #endregion

        #region Recipients and body

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || emailGrid.SelectedRows.Count == 0)
            {
                return;
            }
            var listEmail = emailBindingSource.DataSource as List<EmailStatus>;
            var selected = emailGrid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as EmailStatus).ToList();
            listEmail.RemoveAll(selected.Contains);
            var startIndex = 1;
            listEmail.ForEach(p => p.Index = startIndex++);
            emailBindingSource.ResetBindings(false);
            ColorRowsByStatus();
            UpdateStatusGroupText();
            e.Handled = true;
        }

        private void ShowContextMenu(object sender, EventArgs e)
        {
            gridContextMenu.Show(buttonInsertField, new Point(0, buttonInsertField.Height));
        }

        /// <summary>
        /// Adds the field's token at the end of the body's text (before &lt;/body&gt; when there is one).
        /// </summary>
        private void AppendPlaceholder(string field)
        {
            var body = bodyEditor.Txt ?? string.Empty;
            var end = body.LastIndexOf("</body>", StringComparison.OrdinalIgnoreCase);
            bodyEditor.Txt = end < 0 ? body + "{" + field + "}" : body.Insert(end, "{" + field + "}");
        }

        private void AppendPlaceholderOne(object sender, EventArgs e) { AppendPlaceholder("Email"); }
        private void AppendPlaceholderTwo(object sender, EventArgs e) { AppendPlaceholder("Name"); }
        private void AppendPlaceholderThree(object sender, EventArgs e) { AppendPlaceholder("Info1"); }
        private void AppendPlaceholderFour(object sender, EventArgs e) { AppendPlaceholder("Info2"); }
        private void AppendPlaceholderFive(object sender, EventArgs e) { AppendPlaceholder("Info3"); }
        private void AppendPlaceholderSix(object sender, EventArgs e) { AppendPlaceholder("Info4"); }
        private void AppendPlaceholderSeven(object sender, EventArgs e) { AppendPlaceholder("Info5"); }
        private void AppendPlaceholderEight(object sender, EventArgs e) { AppendPlaceholder("Info6"); }
        private void AppendPlaceholderNine(object sender, EventArgs e) { AppendPlaceholder("Info7"); }
        private void AppendPlaceholderTen(object sender, EventArgs e) { AppendPlaceholder("Info8"); }
        private void AppendPlaceholderEleven(object sender, EventArgs e) { AppendPlaceholder("Info9"); }
        private void AppendPlaceholderTwelve(object sender, EventArgs e) { AppendPlaceholder("Info10"); }

        /// <summary>
        /// Replaces each {Field} token with the recipient's value (empty when it has none).
        /// </summary>
        private static string ReplaceTokens(string text, EmailStatus recipient)
        {
            var values = new Dictionary<string, string>
            {
                { "Email", recipient.Email }, { "Name", recipient.Name },
                { "Info1", recipient.Info1 }, { "Info2", recipient.Info2 }, { "Info3", recipient.Info3 },
                { "Info4", recipient.Info4 }, { "Info5", recipient.Info5 }, { "Info6", recipient.Info6 },
                { "Info7", recipient.Info7 }, { "Info8", recipient.Info8 }, { "Info9", recipient.Info9 },
                { "Info10", recipient.Info10 }
            };
            foreach (var value in values)
            {
                text = text.Replace("{" + value.Key + "}", value.Value ?? string.Empty);
            }
            return text;
        }

        #endregion

        #region Sending

        private void OnSendClick(object sender, EventArgs e)
        {
            var listEmail = emailBindingSource.DataSource as List<EmailStatus>;
            string problem = null;
            if (listEmail == null || !listEmail.Any(p => p.Status != EmailStatus.EmailStatusEnum.Sent.ToString()))
                problem = "Add the recipients first.";
            else if (string.IsNullOrWhiteSpace(comboSubject.Text))
                problem = "Enter the subject.";
            else if (string.IsNullOrWhiteSpace(bodyEditor.Txt))
                problem = "Enter the body of the mail.";
            else if (string.IsNullOrWhiteSpace(sendInfo.AccessKey) && string.IsNullOrWhiteSpace(sendInfo.SmtpUserName))
                problem = "No sending account is set.";
            if (problem != null)
            {
                MessageBox.Show(problem, StringPool.GetString29());
                return;
            }
            buttonSend.Enabled = false;
            DisableListButtons();
            System.Threading.Tasks.Task.Factory.StartNew(StartSend);
        }

        private void ConfirmStop(object sender, EventArgs e)
        {
            if (MessageBox.Show("Stop after the current mail?", StringPool.GetString29(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                stopRequested = true;
            }
        }

        /// <summary>
        /// Sends to every row not yet Sent (with resume, to the rows not yet tried), one mail
        /// each, until the list ends, a stop is asked, the account's quota is reached or the
        /// sender's domain may not send.
        /// </summary>
        public void SendMail(bool resume)
        {
            var listEmail = emailBindingSource.DataSource as List<EmailStatus>;
            string title = null, body = null, brandName = null, replyTo = null;
            this.InvokeIfNeeded(() =>
            {
                title = comboSubject.Text;
                body = bodyEditor.Txt;
                brandName = senderInputBox.Text;
                replyTo = emailRepBox.Text;
                InitProgressBarForSend();
                ResetProgressDisplay();
                SetAlternateWindowTitle();
            });
            isSending = true;
            stopRequested = false;
            int sentCount = 0;
            string stopReason = null;
            try
            {
                LoadDomainInfo(sendInfo.Sender);
                var quota = int.Parse(sendInfo.Quota);
                if (!sendInfo.IsSMTP)
                {
                    awsHelper.SetAmazonRegion(sendInfo.AmazonRegion);
                    awsHelper.InitAPI_AWS(sendInfo.AccessKey, sendInfo.SecretKey);
                }
                pendingCount = listEmail.Count(p => p.Status != EmailStatus.EmailStatusEnum.Sent.ToString());
                foreach (var recipient in listEmail)
                {
                    if (recipient.Status == EmailStatus.EmailStatusEnum.Sent.ToString() || (resume && recipient.Status == EmailStatus.EmailStatusEnum.CanNotSend.ToString()))
                    {
                        this.InvokeIfNeeded(() => progressBar.PerformStep());
                        continue;
                    }
                    if (stopRequested)
                    {
                        break;
                    }
                    if (sendInfo.TotalSend >= quota)
                    {
                        stopReason = "The account's quota is reached.";
                        break;
                    }
                    // Counted afresh before each mail, so the mails already sent in this run count.
                    EmailDispatcher.RefreshDailyQuota();
                    if (!EmailDispatcher.IsSendingAllowed())
                    {
                        this.InvokeIfNeeded(UpdateNextSendTimeDisplay);
                        stopReason = EmailDispatcher.IsEnableDmarc ? "The sender domain's DMARC policy stops the send." : string.Format(nextSendTimeFormat, EmailDispatcher.EmailDomainAndDailyQuota.LocalNextSendTime);
                        break;
                    }
                    recipient.Status = EmailStatus.EmailStatusEnum.Sending.ToString();
                    this.InvokeIfNeeded(() => { ColorRowsByStatus(); RefreshEmailGridStatus(); });
                    var subject = ReplaceTokens(title, recipient);
                    var html = AddSubscribleLink(ReplaceTokens(body, recipient));
                    var error = sendInfo.IsSMTP ? SendBySmtp(recipient.Email, subject, html, brandName, replyTo) : SendBySes(recipient.Email, subject, html, brandName, replyTo);
                    if (error == null)
                    {
                        sentCount++;
                        pendingCount--;
                        recipient.Status = EmailStatus.EmailStatusEnum.Sent.ToString();
                        recipient.Message = DateTime.Now.ToString();
                        sendInfo.TotalSend++;
                        sendInfo.TodaySend++;
                        var saveError = EmailDispatcher.SaveEmailDetails(new List<EmailDetail>
                        {
                            new EmailDetail { MachineId = machineId, Sender = sendInfo.Sender, Receiver = recipient.Email, EmailTitle = subject, TimeSend = DateTime.Now.ToUnixTimestamp() }
                        });
                        if (!string.IsNullOrEmpty(saveError))
                        {
                            LogError(new Exception(saveError));
                        }
                    }
                    else
                    {
                        recipient.Status = EmailStatus.EmailStatusEnum.CanNotSend.ToString();
                        recipient.Message = error;
                    }
                    this.InvokeIfNeeded(() =>
                    {
                        ColorRowsByStatus();
                        RefreshEmailGridStatus();
                        progressBar.PerformStep();
                        labelProgress.Text = progressBar.Value + "/" + progressBar.Maximum;
                        UpdateTotalSentDisplay();
                    });
                    if (!stopRequested)
                    {
                        System.Threading.Thread.Sleep(random.Next(MaxSendPauseMilliseconds / 2, MaxSendPauseMilliseconds + 1));
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                stopReason = ex.Message;
            }
            finally
            {
                isSending = false;
                LoadDomainInfo(sendInfo.Sender);
                this.InvokeIfNeeded(() =>
                {
                    EnableStartDisableStop();
                    EnableListButtons();
                    SetDefaultWindowTitle();
                });
            }
            ShowNotice((stopReason == null ? "" : stopReason + " ") + sentCount + " mail(s) sent.", stopReason == null && sentCount > 0 ? successColor : (Color?)null);
        }

        /// <summary>
        /// Null when the mail went, else the reason.
        /// </summary>
        private string SendBySmtp(string to, string subject, string html, string brandName, string replyTo)
        {
            try
            {
                var port = int.Parse(sendInfo.SmtpPort);
                currentMail = new System.Net.Mail.MailMessage
                {
                    From = new MailAddress(sendInfo.Sender, brandName),
                    Subject = subject,
                    SubjectEncoding = Encoding.UTF8,
                    Body = html,
                    BodyEncoding = Encoding.UTF8,
                    IsBodyHtml = true
                };
                currentMail.To.Add(to);
                if (!string.IsNullOrWhiteSpace(replyTo))
                {
                    currentMail.ReplyToList.Add(replyTo);
                }
                using (var client = new SmtpClient(sendInfo.SmtpHost, port))
                {
                    client.Credentials = new System.Net.NetworkCredential(sendInfo.SmtpUserName, sendInfo.SmtpPassword);
                    // The submission ports take mail only over TLS.
                    client.EnableSsl = port == 465 || port == 587;
                    client.Send(currentMail);
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        private string SendBySes(string to, string subject, string html, string brandName, string replyTo)
        {
            var document = new HtmlAgilityPack.HtmlDocument();
            document.LoadHtml(html);
            var result = awsHelper.SendEmail(sendInfo.AccessKey, sendInfo.SecretKey, new List<string> { to }, sendInfo.Sender,
                string.IsNullOrWhiteSpace(replyTo) ? sendInfo.Sender : replyTo, subject, html, document.DocumentNode.InnerText, brandName);
            return result.HasError ? result.ErrorException.Message : null;
        }

        #endregion

        #region Settings tab

        private void OnSaveSenderClick(object sender, EventArgs e)
        {
            var fileName = LicenseStorage.GetLicensePath();
            var userInfo = JsonConvert.DeserializeObject<UserInitInfo>(File.ReadAllText(fileName));
            userInfo.Sender = senderInputBox.Text.Trim();
            File.WriteAllText(fileName, JsonConvert.SerializeObject(userInfo));
            AccountInfo.Sender = userInfo.Sender;
            ShowNotice("The sender's name is saved.", successColor);
        }

        private void OnSaveEmailRepClick(object sender, EventArgs e)
        {
            File.WriteAllLines(StringPool.GetString111(), new[] { emailRepBox.Text.Trim(), footerTextBox.Text });
            sendInfo.EmailRep = emailRepBox.Text.Trim();
            ShowNotice("The reply-to address is saved.", successColor);
        }

        private void LimitFooterLength(object sender, EventArgs e)
        {
            if (footerTextBox.Text.Length > MaxFooterLength)
            {
                footerTextBox.Text = footerTextBox.Text.Substring(0, MaxFooterLength);
                footerTextBox.SelectionStart = MaxFooterLength;
            }
        }

        /// <summary>
        /// A typed domain (or address): its daily quota, its sends in the last 24 hours and its
        /// next send time.
        /// </summary>
        public void LoadDomainQuota(string domain)
        {
            var quota = EmailDispatcher.GetDomainQuota(domain.Contains("@") ? domain : "@" + domain.Trim());
            this.InvokeIfNeeded(() =>
            {
                labelDomainQuota.Text = FormatNumber(quota.Quota.ToString());
                labelDomainSentToday.Text = FormatNumber(quota.TodaySendCount.ToString());
                labelDomainNextSendTime.Text = quota.LocalNextSendTime.ToString();
            });
        }

        /// <summary>
        /// The same for the account's own domain, counted afresh; also whether it is DMARC-locked.
        /// </summary>
        public void LoadDomainInfo(string sender)
        {
            EmailDispatcher.IsEnableDmarc = EmailDispatcher.GetDomainQuota(sender).DmarcEnabled;
            EmailDispatcher.RefreshDailyQuota();
            var quota = EmailDispatcher.EmailDomainAndDailyQuota;
            this.InvokeIfNeeded(() =>
            {
                labelSenderDomainQuota.Text = FormatNumber(quota.Quota.ToString());
                labelSenderDomainSentToday.Text = FormatNumber(quota.TodaySendCount.ToString());
                UpdateNextSendTimeDisplay();
            });
        }

        /// <summary>
        /// Puts what LogError last wrote into the log box.
        /// </summary>
        private void ShowLog(object sender, EventArgs e)
        {
            logBox.Text = File.Exists(errorLogPath) ? File.ReadAllText(errorLogPath) : string.Empty;
        }

        private void ToggleLog(object sender, EventArgs e)
        {
            ShowLog(sender, e);
            logBox.Visible = !logBox.Visible;
        }

        private void OnCopyClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(logBox.Text))
            {
                Clipboard.SetText(logBox.Text);
            }
        }

        #endregion

        #region About tab, links and registration

        private void ShowGuide(int mode)
        {
            if (guideImages == null)
            {
                guideImages = new[]
                {
                    new Image[] { Resources2.UPANH_b1, Resources2.UPANH_b2 },
                    new Image[] { Resources2.upfile_b1, Resources2.upfile_b2, Resources2.upfile_b3, Resources2.upfile_b4 },
                    new Image[] { Resources2.Nhapfileex_b1, Resources2.Nhapfileex_b2 },
                    new Image[] { Resources2.viettiengviet_B1, Resources2.viettiengviet_B2, Resources2.viettiengviet_B3 }
                };
            }
            imageMode = mode;
            var steps = guideImages[mode].Length;
            pictureBanner.Image = guideImages[mode][0];
            buttonStepOne.Visible = true;
            buttonStepTwo.Visible = steps >= 2;
            buttonStepThree.Visible = steps >= 3;
            buttonStepFour.Visible = steps >= 4;
        }

        private void ShowStepImage(int step)
        {
            if (guideImages != null && step < guideImages[imageMode].Length)
            {
                pictureBanner.Image = guideImages[imageMode][step];
            }
        }

        private void ShowUploadImageGuide(object sender, EventArgs e) { ShowGuide(0); }
        private void ShowUploadFileGuide(object sender, EventArgs e) { ShowGuide(1); }
        private void ShowImportExcelGuide(object sender, EventArgs e) { ShowGuide(2); }
        private void ShowVietnameseGuide(object sender, EventArgs e) { ShowGuide(3); }
        private void ShowStepImageOne(object sender, EventArgs e) { ShowStepImage(0); }
        private void ShowStepImageTwo(object sender, EventArgs e) { ShowStepImage(1); }
        private void ShowStepImageThree(object sender, EventArgs e) { ShowStepImage(2); }
        private void ShowStepImageFour(object sender, EventArgs e) { ShowStepImage(3); }

        private void OpenLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(linkManual.Text);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void ShowRegisterDialog(object sender, EventArgs e)
        {
            RegisterUser();
        }

        private void OnRegisterClick(object sender, EventArgs e)
        {
            RegisterUser();
        }

        /// <summary>
        /// Asks for the user's name, e-mail and phone and keeps them in the licence file. It
        /// licenses nothing.
        /// </summary>
        private void RegisterUser()
        {
            var fileName = LicenseStorage.GetLicensePath();
            var userInfo = JsonConvert.DeserializeObject<UserInitInfo>(File.ReadAllText(fileName));
            using (var dialog = new Form { Text = "Registration", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(360, 150), MaximizeBox = false, MinimizeBox = false })
            {
                var boxes = new[] { "Name", "Email", "Phone" }.Select((field, i) =>
                {
                    dialog.Controls.Add(new Label { Text = field, Location = new Point(12, 15 + i * 30), AutoSize = true });
                    var box = new TextBox { Name = "text" + field, Location = new Point(80, 12 + i * 30), Width = 265 };
                    dialog.Controls.Add(box);
                    return box;
                }).ToArray();
                boxes[0].Text = userInfo.Name;
                boxes[1].Text = userInfo.Email;
                boxes[2].Text = userInfo.Phone;
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(189, 110) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(270, 110) };
                dialog.Controls.Add(ok);
                dialog.Controls.Add(cancel);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                userInfo.Name = boxes[0].Text.Trim();
                userInfo.Email = boxes[1].Text.Trim();
                userInfo.Phone = boxes[2].Text.Trim();
            }
            File.WriteAllText(fileName, JsonConvert.SerializeObject(userInfo));
            SetRegistration(userInfo);
            ShowAccountInfo();
        }

        private void SetRegistration(UserInitInfo userInfo)
        {
            DangKyThongTin.inHoTen = AccountInfo.Name = userInfo.Name;
            DangKyThongTin.inEmail = AccountInfo.Email = userInfo.Email;
            DangKyThongTin.inPhone = AccountInfo.Phone = userInfo.Phone;
            AccountInfo.Sender = userInfo.Sender;
        }

        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupTop;
        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage tabEmails;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.ImageList tabImages;
        private System.Windows.Forms.TabPage tabLogs;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.GroupBox groupImport;
        private System.Windows.Forms.GroupBox groupRecipients;
        private System.Windows.Forms.ComboBox comboSubject;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.TextBox textEmailInput;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Button buttonRemoveAll;
        private System.Windows.Forms.Button buttonSampleFill;
        private System.Windows.Forms.DataGridView emailGrid;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonInsertField;
        private System.Windows.Forms.GroupBox groupLog;
        private System.Windows.Forms.GroupBox groupSmtp;
        private System.Windows.Forms.GroupBox groupBody;
        private System.Windows.Forms.RichTextBox logBox;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.TextBox senderInputBox;
        private System.Windows.Forms.TextBox senderEmailTextBox;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.Button buttonInsertLink;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.Label labelCc;
        private System.Windows.Forms.Button buttonPreview;
        private System.Windows.Forms.TextBox footerTextBox;
        private System.Windows.Forms.TextBox emailRepBox;
        private System.Windows.Forms.GroupBox groupAttachments;
        private System.Windows.Forms.TextBox machineIdTextBox;
        private System.Windows.Forms.PictureBox pictureLogo;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.TextBox totalSentTextBox;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.TextBox quotaTextBox;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.PictureBox pictureRegister;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuCopy;
        private System.Windows.Forms.ToolStripSeparator menuSeparator;
        private System.Windows.Forms.ToolStripMenuItem menuPaste;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ToolStripMenuItem menuSelectAll;
        private System.Windows.Forms.GroupBox groupBodyEditor;
        private System.Windows.Forms.Button buttonInsertInfo10;
        private System.Windows.Forms.Button buttonToggleLog;
        private McDull.Windows.Forms.CaoCap2 bodyEditor;
        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.Label labelWebsite;
        private System.Windows.Forms.Label labelContact;
        private System.Windows.Forms.ToolStripMenuItem menuExportCsv;
        private System.Windows.Forms.ToolStripMenuItem menuExportXlsx;
        private System.Windows.Forms.ToolStripMenuItem menuImportExcel;
        private System.Windows.Forms.ToolStripMenuItem menuImportWord;
        private System.Windows.Forms.ToolStripMenuItem menuImportText;
        private System.Windows.Forms.ToolStripMenuItem menuOptions;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.GroupBox groupAutomation;
        private System.Windows.Forms.Button buttonUploadFileGuide;
        private System.Windows.Forms.Button buttonImportExcelGuide;
        private System.Windows.Forms.Button buttonVietnameseGuide;
        private System.Windows.Forms.Button buttonUploadImageGuide;
        private System.Windows.Forms.PictureBox pictureBanner;
        private System.Windows.Forms.Button buttonStepOne;
        private System.Windows.Forms.Button buttonStepFour;
        private System.Windows.Forms.Button buttonStepThree;
        private System.Windows.Forms.Button buttonStepTwo;
        private System.Windows.Forms.Label accountInfoLabel;
        private System.Windows.Forms.LinkLabel linkManual;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.Button buttonRefreshAccount;
        private System.Windows.Forms.Label labelSchedule;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInfo1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInfo2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInfo3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInfo4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInfo5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInfo6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInfo7;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInfo8;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInfo9;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInfo10;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.Button buttonCopyMachineId;
        private System.Windows.Forms.GroupBox groupSchedule;
        private System.Windows.Forms.GroupBox groupLimits;
        private System.Windows.Forms.Button buttonScheduleStart;
        private System.Windows.Forms.Button buttonScheduleStop;
        private System.Windows.Forms.TabPage tabSchedule;
        private System.Windows.Forms.Button buttonPickDate;
        private System.Windows.Forms.Label labelScheduleDate;
        private System.Windows.Forms.Button buttonAddTime;
        private System.Windows.Forms.Button buttonRemoveTime;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.DateTimePicker pickerStartDate;
        private System.Windows.Forms.Label labelStartDate;
        private System.Windows.Forms.DateTimePicker pickerEndDate;
        private System.Windows.Forms.Label labelEndDate;
        private System.Windows.Forms.TextBox domainTextBox;
        private System.Windows.Forms.Label labelTimeZone;
        private System.Windows.Forms.NumericUpDown numericPageSize;
        private System.Windows.Forms.NumericUpDown numericPage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRunTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDelaySeconds;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBatchSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStateText;
        private System.Windows.Forms.DataGridView gridSchedule;
        private System.Windows.Forms.Label labelDelay;
        private System.Windows.Forms.Label labelBatch;
        private System.Windows.Forms.TextBox filterTextBox;
        private System.Windows.Forms.Label labelLicenseKey;
        private System.Windows.Forms.Button buttonResetSearch;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Label labelLicenseStatus;
        private System.Windows.Forms.GroupBox groupProxy;
        private System.Windows.Forms.GroupBox groupContact;
        private System.Windows.Forms.Label labelContactInfo;
        private System.Windows.Forms.Button buttonSendFeedback;
        private System.Windows.Forms.LinkLabel linkSupport;
        private System.Windows.Forms.Label labelSupport;
        private System.Windows.Forms.LinkLabel linkDocs;
        private System.Windows.Forms.LinkLabel linkForum;
        private System.Windows.Forms.Label labelMail;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.PictureBox pictureQr1;
        private System.Windows.Forms.PictureBox pictureQr2;
        private System.Windows.Forms.LinkLabel linkPrivacy;
        private System.Windows.Forms.Label labelDonate;
        private System.Windows.Forms.Button buttonDonate;
        private System.Windows.Forms.GroupBox groupCustom;
        private System.Windows.Forms.TextBox quotaDomainTextBox;
        private System.Windows.Forms.Button buttonCustomAdd;
        private System.Windows.Forms.Label labelTip1;
        private System.Windows.Forms.Label labelTip2;
        private System.Windows.Forms.Label labelDomainSentToday;
        private System.Windows.Forms.Label labelDomainQuota;
        private System.Windows.Forms.Label labelDomainNextSendTime;
        private System.Windows.Forms.Label labelTip6;
        private System.Windows.Forms.Label labelSenderDomainNextSendTime;
        private System.Windows.Forms.Label labelSenderDomainSentToday;
        private System.Windows.Forms.Label labelSenderDomainQuota;
        private System.Windows.Forms.Label labelTip10;
        private System.Windows.Forms.Label labelTip11;
        private System.Windows.Forms.Label labelTip12;
        private System.Windows.Forms.Label labelTip13;
        private System.Windows.Forms.Label labelTip14;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.Label lblTotalPage;
        private System.Windows.Forms.Label lblRowCount;
        #endregion
    }
}
