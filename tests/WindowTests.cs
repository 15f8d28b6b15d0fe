/*
 * Tests of MainForm's window features, driven by calling its private handlers: the update check
 * against a local XML file, the step guides and their banner images, saving and reloading
 * registration details, and the account display before and after the licence is checked again.
 * UpdateXml writes temporary files that MainForm.UpdateLink is pointed at; since UpdateLink is
 * static, the update test restores it from string pool entry 558 in a finally block so later tests
 * see the usual value. Registration details live in the licence file at
 * LicenseStorage.GetLicensePath, which the tests read back with Json.NET.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using ShareCommon;
using TopEmailMarketing;
using Xunit;

namespace Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Writes a uniquely named XML file in the temp folder and returns its path; a null version
        /// writes an unclosed fragment, giving the update check a broken file, and any other
        /// version writes a complete item with a version and a url.
        /// </summary>
        static string UpdateXml(string version)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, version == null ? "<item><version>" : "<item><version>" + version + "</version><url>https://updates.example/setup.exe</url></item>");
            return path;
        }

        [Fact]
        public void UpdateCheckShowsANewerVersionTheSameVersionAndABrokenFile()
        {
            Ui.Reset();
            var form = Ui.OpenMainForm();
            var button = Ui.Control<Button>(form, "buttonSendFeedback");
            var label = Ui.Control<Label>(form, "labelContactInfo");
            Ui.Run(() => Ui.Control<TabControl>(form, "mainTabControl").SelectedIndex = 1);
            try
            {
                // The handler returns No for every dialog, so an offered update is declined.
                Ui.OnDialog = f => DialogResult.No;
                MainForm.UpdateLink = UpdateXml("99.0.0.0");
                Ui.Call(form, "OnCheckUpdateClick", form, EventArgs.Empty);
                Assert.Contains("99.0.0.0", Ui.TakeMessages().Single());
                Assert.True(Ui.Get(() => button.Visible));
                Assert.Equal(Localization.StringPool.GetString223() + "99.0.0.0", Ui.Get(() => label.Text));

                // The running version comes from the entry assembly, falling back to MainForm's
                // assembly when there is none; a file with this version reports nothing newer.
                var running = (Assembly.GetEntryAssembly() ?? typeof(MainForm).Assembly).GetName().Version.ToString();
                MainForm.UpdateLink = UpdateXml(running);
                Ui.Call(form, "OnCheckUpdateClick", form, EventArgs.Empty);
                // An equal version still gives exactly one message, but hides the button and shows
                // the running version in the label.
                Assert.Single(Ui.TakeMessages());
                Assert.False(Ui.Get(() => button.Visible));
                Assert.Equal(Localization.StringPool.GetString223() + running, Ui.Get(() => label.Text));

                // The malformed file must not throw out of the handler; it gives one message, a
                // hidden button and a label holding only entry 223 with no version.
                MainForm.UpdateLink = UpdateXml(null);
                Ui.Call(form, "OnCheckUpdateClick", form, EventArgs.Empty);
                Assert.Single(Ui.TakeMessages());
                Assert.False(Ui.Get(() => button.Visible));
                Assert.Equal(Localization.StringPool.GetString223(), Ui.Get(() => label.Text));
            }
            finally
            {
                MainForm.UpdateLink = Localization.StringPool.GetString558();
                Ui.Close(form);
            }
        }

        [Fact]
        public void EachGuideShowsItsFirstStepAndAsManyStepButtonsAsItHas()
        {
            Ui.Reset();
            var form = Ui.OpenMainForm();
            var buttons = new[] { "buttonStepOne", "buttonStepTwo", "buttonStepThree", "buttonStepFour" }.Select(n => Ui.Control<Button>(form, n)).ToArray();
            var picture = Ui.Control<PictureBox>(form, "pictureBanner");
            Ui.Run(() => Ui.Control<TabControl>(form, "mainTabControl").SelectedIndex = 2);
            // Each guide handler is paired with its step count; the assertion expects exactly that
            // many of the four step buttons visible from the first, e.g. ShowUploadFileGuide with
            // 4 shows all of them and ShowImportExcelGuide with 2 shows only buttonStepOne and
            // buttonStepTwo.
            foreach (var guide in new[] { Tuple.Create("ShowUploadImageGuide", 2), Tuple.Create("ShowUploadFileGuide", 4), Tuple.Create("ShowImportExcelGuide", 2), Tuple.Create("ShowVietnameseGuide", 3) })
            {
                Ui.Call(form, guide.Item1, form, EventArgs.Empty);
                Assert.Equal(Enumerable.Range(0, 4).Select(i => i < guide.Item2), buttons.Select(b => Ui.Get(() => b.Visible)));
            }
            // The loop ends with ShowVietnameseGuide, so first is the banner that guide shows when
            // it opens.
            var first = Ui.Get(() => picture.Image);
            // Images are compared by reference: step three must show a different instance, step
            // four must keep the very instance step three showed, and step one must bring back the
            // exact first instance.
            Ui.Call(form, "ShowStepImageThree", form, EventArgs.Empty);
            var third = Ui.Get(() => picture.Image);
            Assert.NotSame(first, third);
            Ui.Call(form, "ShowStepImageFour", form, EventArgs.Empty);
            Assert.Same(third, Ui.Get(() => picture.Image));
            Ui.Call(form, "ShowStepImageOne", form, EventArgs.Empty);
            Assert.Same(first, Ui.Get(() => picture.Image));
            Ui.Close(form);
        }

        [Fact]
        public void RegistrationIsSavedAndReadBackAndLicensesNothing()
        {
            Ui.Reset();
            var form = Ui.OpenMainForm();
            // The handler fills the registration dialog's textName, textEmail and textPhone
            // controls by name and confirms with OK.
            Ui.OnDialog = dialog =>
            {
                dialog.Controls["textName"].Text = "Ann Le";
                dialog.Controls["textEmail"].Text = "ann@dest.example";
                dialog.Controls["textPhone"].Text = "0123";
                return DialogResult.OK;
            };
            Ui.Call(form, "ShowRegisterDialog", form, EventArgs.Empty);
            var saved = JsonConvert.DeserializeObject<UserInitInfo>(File.ReadAllText(LicenseStorage.GetLicensePath()));
            Assert.Equal(new[] { "Ann Le", "ann@dest.example", "0123" }, new[] { saved.Name, saved.Email, saved.Phone });
            // Saving registration also sets NotShowEula, yet Licensed stays false, so registering
            // records details without granting a licence.
            Assert.True(saved.NotShowEula);
            Assert.False(form.Licensed);
            Ui.Close(form);

            // On the next start the handler checks that the dialog arrives already filled with the
            // saved name, then cancels.
            Ui.OnDialog = dialog =>
            {
                Assert.Equal("Ann Le", dialog.Controls["textName"].Text);
                return DialogResult.Cancel;
            };
            form = Ui.OpenMainForm();
            // Both labels are a string pool prefix followed by the saved value: entry 562 with the
            // email and entry 564 with the name.
            Assert.Equal(Localization.StringPool.GetString562() + "ann@dest.example", Ui.Get(() => Ui.Control<Label>(form, "emailLabel").Text));
            Assert.Equal(Localization.StringPool.GetString564() + "Ann Le", Ui.Get(() => Ui.Control<Label>(form, "labelVersion").Text));
            // Pending messages are discarded so the single message counted after OnRegisterClick
            // belongs to that call alone.
            Ui.TakeMessages();
            Ui.Call(form, "OnRegisterClick", form, EventArgs.Empty);
            Assert.Single(Ui.TakeMessages());
            // Cancelling the dialog must leave the saved name unchanged.
            Assert.Equal("Ann Le", JsonConvert.DeserializeObject<UserInitInfo>(File.ReadAllText(LicenseStorage.GetLicensePath())).Name);
            Ui.Close(form);
        }

        [Fact]
        public void AccountDisplayWithAnAccountAndAfterTheLicenceIsAskedAgain()
        {
            Ui.Reset();
            var form = Ui.OpenMainForm();
            // sendInfo is replaced directly with an account whose quota and total sent are both
            // 1000.
            form.sendInfo = new SendInfo { Sender = "news@verified.example", AccessKey = "AK", SecretKey = "SK", Quota = "1000", TotalSend = 1000 };
            Ui.TakeMessages();
            Ui.Call(form, "UpdateSendInfoDisplay");
            Assert.Single(Ui.TakeMessages());
            Assert.Contains("news@verified.example", Ui.Get(() => Ui.Control<Label>(form, "labelUser").Text));
            // The quota is formatted with N0 under the current culture, so the expected text is
            // built the same way instead of written as a literal.
            Assert.Equal(1000.ToString("N0"), Ui.Get(() => Ui.Control<TextBox>(form, "quotaTextBox").Text));
            Assert.Equal("news@verified.example", Ui.Get(() => Ui.Control<TextBox>(form, "senderEmailTextBox").Text));
            Assert.True(Ui.Get(() => Ui.Control<Button>(form, "buttonSend").Enabled));

            // The recheck finishes later, so the test waits until labelStatus shows entry 575 and
            // buttonRefreshAccount is enabled before checking the cleared state.
            Ui.Call(form, "StartLicenceRecheck", form, EventArgs.Empty);
            Ui.WaitFor(() => Ui.Control<Label>(form, "labelStatus").Text == Localization.StringPool.GetString575() && Ui.Control<Button>(form, "buttonRefreshAccount").Enabled);
            Assert.False(form.Licensed);
            // After the recheck the account is dropped: Sender is empty, sending is disabled and
            // the sender email appears in neither labelUser nor senderEmailTextBox.
            Assert.True(string.IsNullOrEmpty(form.sendInfo.Sender));
            Assert.False(Ui.Get(() => Ui.Control<Button>(form, "buttonSend").Enabled));
            Assert.DoesNotContain("news@verified.example", Ui.Get(() => Ui.Control<Label>(form, "labelUser").Text + Ui.Control<TextBox>(form, "senderEmailTextBox").Text));
            // Quota becomes an empty string while total sent becomes 0, and the recipients caption
            // returns to entry 567 as on a fresh start.
            Assert.Equal("", Ui.Get(() => Ui.Control<TextBox>(form, "quotaTextBox").Text));
            Assert.Equal("0", Ui.Get(() => Ui.Control<TextBox>(form, "totalSentTextBox").Text));
            Assert.Equal(Localization.StringPool.GetString567(), Ui.Get(() => Ui.Control<GroupBox>(form, "groupRecipients").Text));
            Ui.Close(form);
        }
    }
}
