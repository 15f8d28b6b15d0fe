/*
 * Startup tests for MainForm. Each test begins with Ui.Reset, arranges files in the program folder
 * or at the licence path, builds the main form and checks what it shows or writes. They cover the
 * first-start state without a licence, a machine id that stays the same across two openings, the
 * frmEula flow with its accept delay and its do-not-show-again flag, cancelling that dialog, a
 * saved session of recipients, subject and body coming back, and a malformed session file. State
 * passes between forms only through files on disk, so each test's later checks depend on what an
 * earlier form in the same test wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using ShareCommon;
using TopEmailMarketing;
using Xunit;

namespace Tests
{
    public class StartupTests
    {
        [Fact]
        public void StartShowsFiveTabsAndTheUnlicensedNoAccountState()
        {
            Ui.Reset();
            var form = Ui.OpenMainForm();
            try
            {
                var tabs = Ui.Control<TabControl>(form, "mainTabControl");
                // Five tab pages are expected, so a change to the tab layout must update this
                // count.
                Assert.Equal(5, Ui.Get(() => tabs.TabPages.Count));
                Assert.False(Ui.Get(() => form.Licensed));
                // An empty Sender means no sending account is loaded, which matches the disabled
                // send button checked next.
                Assert.True(string.IsNullOrEmpty(form.sendInfo.Sender));
                Assert.False(Ui.Get(() => Ui.Control<Button>(form, "buttonSend").Enabled));
                // Without an account the recipients group caption is string pool entry 567, the
                // same text the licence recheck test expects after an account is dropped.
                Assert.Equal(Localization.StringPool.GetString567(), Ui.Get(() => Ui.Control<GroupBox>(form, "groupRecipients").Text));
                Assert.True(Ui.Get(() => Ui.Control<Label>(form, "labelStatus").Visible));
                // The machine id is kept so the form opened after the close can be checked to show
                // the same value.
                var machineId = Ui.Get(() => Ui.Control<TextBox>(form, "machineIdTextBox").Text);
                Assert.False(string.IsNullOrWhiteSpace(machineId));
                Ui.Close(form);
                form = Ui.OpenMainForm();
                Assert.Equal(machineId, Ui.Get(() => Ui.Control<TextBox>(form, "machineIdTextBox").Text));
            }
            finally
            {
                Ui.Close(form);
            }
        }

        /// <summary>
        /// Polls the open forms until a frmEula appears and returns it; the assignment inside the
        /// predicate keeps the instance the condition found.
        /// </summary>
        static frmEula WaitForEula()
        {
            frmEula eula = null;
            Ui.WaitFor(() => (eula = Application.OpenForms.OfType<frmEula>().FirstOrDefault()) != null);
            return eula;
        }

        [Fact]
        public void EulaAcceptedWithDoNotShowAgainIsNotShownOnTheNextStart()
        {
            Ui.Reset();
            // A licence file holding only a name is written first, so the test can later prove
            // that accepting the dialog keeps existing fields such as Name.
            File.WriteAllText(LicenseStorage.GetLicensePath(), JsonConvert.SerializeObject(new UserInitInfo { Name = "Ann" }));
            // The handler returns None for frmEula so that dialog is left for the test to drive,
            // and OK for any other form.
            Ui.OnDialog = f => f is frmEula ? DialogResult.None : DialogResult.OK;
            MainForm form = null;
            // The form is created inside a lambda, so form may still be null when the next lines
            // run; the later wait checks form != null before using it.
            Ui.Post(() => { form = new MainForm(); form.Show(); });
            var eula = WaitForEula();
            var accept = (Button)Ui.Field(eula, "btnAccept");
            // The accept button starts disabled and must become enabled within the 10000 ms wait,
            // so acceptance is held back for a while.
            Assert.False(Ui.Get(() => accept.Enabled));
            Ui.WaitFor(() => accept.Enabled, 10000);
            // Ticking chkNotShowAgain before clicking accept is what makes the saved file carry
            // NotShowEula.
            Ui.Run(() => ((CheckBox)Ui.Field(eula, "chkNotShowAgain")).Checked = true);
            Ui.Run(() => accept.PerformClick());
            Ui.WaitFor(() => form != null && form.IsHandleCreated && !eula.Visible);
            var saved = JsonConvert.DeserializeObject<UserInitInfo>(File.ReadAllText(LicenseStorage.GetLicensePath()));
            Assert.True(saved.NotShowEula);
            Assert.Equal("Ann", saved.Name);
            // NotShowEulaTime must be a Unix timestamp about seven days ahead; the 60-second
            // window allows for the value being written just before this line, e.g. with now plus
            // seven days at 1,000,000, any saved value from 999,940 to 1,000,000 passes.
            var weekAhead = DateTime.Now.AddDays(7).DateTimeToUnixTimestamp();
            Assert.InRange(saved.NotShowEulaTime, weekAhead - 60, weekAhead);
            Ui.Close(form);

            // On the second start the handler throws if frmEula is passed to it, so the test fails
            // at the point the dialog would reappear.
            Ui.OnDialog = f => { if (f is frmEula) throw new Exception("EULA shown again"); return DialogResult.OK; };
            form = Ui.OpenMainForm();
            Assert.DoesNotContain(Application.OpenForms.OfType<frmEula>(), f => f.Visible);
            Ui.Close(form);
        }

        [Fact]
        public void EulaCancelEndsTheProgram()
        {
            Ui.Reset();
            // Deleting the licence file makes the form show the agreement dialog, and the handler
            // answers Cancel for it.
            File.Delete(LicenseStorage.GetLicensePath());
            Ui.OnDialog = f => f is frmEula ? DialogResult.Cancel : DialogResult.OK;
            MainForm form = null;
            Ui.Post(() => { form = new MainForm(); form.Show(); });
            // Polls every 100 ms for up to 20 seconds until the form is disposed; form is null
            // until the lambda has run, so the null check comes first.
            var end = DateTime.Now.AddSeconds(20);
            while (!(form != null && form.IsDisposed) && DateTime.Now < end)
            {
                System.Threading.Thread.Sleep(100);
            }
            // Cancelling the agreement must dispose the main form.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SessionIsBackOnTheNextStart()
        {
            Ui.Reset();
            var form = Ui.OpenMainForm();
            Ui.Run(() =>
            {
                // Two recipients with different statuses give the restored list something to tell
                // apart; only Ann has a name.
                form.SetData(new List<EmailStatus>
                {
                    new EmailStatus { Index = 1, Email = "ann@dest.example", Name = "Ann", Status = EmailStatus.EmailStatusEnum.Sent.ToString() },
                    new EmailStatus { Index = 2, Email = "bob@dest.example", Status = EmailStatus.EmailStatusEnum.NotSend.ToString() }
                });
                form.LoadControls("Spring news", "<p>Hello {Name}</p>");
            });
            // OnFormClosing is called with a UserClosing reason before the form is closed, and the
            // session checked on the next start must have been written on this path.
            Ui.Call(form, "OnFormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Ui.Close(form);

            form = Ui.OpenMainForm();
            // The restored list is read from emailBindingSource's DataSource, so order and status
            // of the bound data are checked as well as the grid row count.
            var list = (List<EmailStatus>)((BindingSource)Ui.Field(form, "emailBindingSource")).DataSource;
            Assert.Equal(new[] { "ann@dest.example", "bob@dest.example" }, list.Select(p => p.Email));
            Assert.Equal("Sent", list[0].Status);
            Assert.Equal(2, Ui.Get(() => Ui.Control<DataGridView>(form, "emailGrid").RowCount));
            Assert.Equal("Spring news", Ui.Get(() => Ui.Control<ComboBox>(form, "comboSubject").Text));
            // The body is compared with its {Name} placeholder intact, so saving and loading must
            // not fill placeholders in.
            Assert.Equal("<p>Hello {Name}</p>", Ui.Get(() => Ui.Control<McDull.Windows.Forms.CaoCap2>(form, "bodyEditor").Txt));
            Ui.Close(form);
        }

        [Fact]
        public void BrokenSessionFileLeavesAnEmptyListAndIsLogged()
        {
            Ui.Reset();
            // The file named by string pool entry 77 in the program folder is overwritten with
            // invalid JSON; the form must still open, with an empty grid.
            File.WriteAllText(Path.Combine(AppContext.BaseDirectory, Localization.StringPool.GetString77()), "{ not json");
            var form = Ui.OpenMainForm();
            Assert.Equal(0, Ui.Get(() => Ui.Control<DataGridView>(form, "emailGrid").RowCount));
            // The failure must be written to the file named by entry 78, with the exception type
            // name JsonReaderException in its text.
            Assert.Contains("JsonReaderException", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, Localization.StringPool.GetString78())));
            Ui.Close(form);
        }
    }
}
