/*
 * UI tests of the main window's recipient list. They import addresses from Excel and text files,
 * type addresses in one at a time, and remove rows, all under the account's quota. Each test opens
 * a window with OpenWithQuota and drives its private handlers with Ui.Call. It then reads the
 * List<EmailStatus> behind emailBindingSource with Rows and checks the addresses, the 1-based
 * numbering, the status colours and the group-box caption. Ui.TakeMessages returns the messages
 * the window showed, so a test can check that a rejected input said why.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using ShareCommon;
using TopEmailMarketing;
using Xunit;

namespace Tests
{
    public class RecipientsTests
    {
        /// <summary>
        /// Quota is a string on SendInfo. The tests use "100" for room to spare, small numbers to
        /// hit the cap, and "many" for a value that is not a number.
        /// </summary>
        static MainForm OpenWithQuota(string quota)
        {
            Ui.Reset();
            var form = Ui.OpenMainForm();
            form.sendInfo = new SendInfo { Sender = "news@verified.example", AccessKey = "AK", SecretKey = "SK", Quota = quota, AmazonRegion = "us-east-1" };
            return form;
        }

        static List<EmailStatus> Rows(MainForm form)
        {
            // ToList copies the bound list, so a result already taken does not change when the
            // window edits its list later.
            return Ui.Get(() => ((List<EmailStatus>)((BindingSource)Ui.Field(form, "emailBindingSource")).DataSource).ToList());
        }

        static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// Writes each object row into Sheet1 from cell A1 using EPPlus's 1-based indices, with a
        /// null leaving a cell empty. Returns the path of a new temporary file.
        /// </summary>
        static string MakeSheet(params object[][] rows)
        {
            var path = TempFile(".xlsx");
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                var sheet = package.Workbook.Worksheets.Add("Sheet1");
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        sheet.Cells[r + 1, c + 1].Value = rows[r][c];
                package.Save();
            }
            return path;
        }

        [Fact]
        public void ImportExcelKeepsGoodAddressesWithTheirFieldsOnce()
        {
            var form = OpenWithQuota("100");
            // Columns: A is the address, B the name, and C to L are Info1 to Info10, so "ten" in
            // the 12th column is Info10. The mixed-case address is lowercased. "not an address"
            // and the noreply address are refused, and the second ann is a case-insensitive
            // duplicate. Only ann and bob stay, numbered 1 and 2, and ann keeps the fields of her
            // first row.
            var path = MakeSheet(
                new object[] { "Ann@Dest.example", "Ann", "Gold", "Hanoi", null, null, null, null, null, null, null, "ten" },
                new object[] { "not an address", "Bad" },
                new object[] { "noreply@dest.example", "Robot" },
                new object[] { "ann@dest.example", "Ann again" },
                new object[] { "bob@dest.example", "Bob", "Silver" });
            Ui.Call(form, "ImportEmails", path);
            var rows = Rows(form);
            Assert.Equal(new[] { "ann@dest.example", "bob@dest.example" }, rows.Select(p => p.Email));
            Assert.Equal(new[] { 1, 2 }, rows.Select(p => p.Index));
            Assert.Equal("Ann", rows[0].Name);
            Assert.Equal("Gold", rows[0].Info1);
            Assert.Equal("Hanoi", rows[0].Info2);
            Assert.Equal("ten", rows[0].Info10);
            // Imported rows start with Status "NotSend".
            Assert.Equal("NotSend", rows[0].Status);
            Assert.Equal(2, Ui.Get(() => Ui.Control<DataGridView>(form, "emailGrid").RowCount));
            // The caption formats GetString559 with the row count.
            Assert.Equal(string.Format(Localization.StringPool.GetString559(), 2), Ui.Get(() => Ui.Control<GroupBox>(form, "groupRecipients").Text));

            // A macro-enabled .xlsm workbook is read as well, and its one address is added at the
            // end of the list.
            var macroEnabled = TempFile(".xlsm");
            using (var package = new ExcelPackage(new FileInfo(macroEnabled)))
            {
                package.Workbook.Worksheets.Add("Sheet1").Cells[1, 1].Value = "dan@dest.example";
                package.Workbook.CreateVBAProject();
                package.Save();
            }
            Ui.Call(form, "ImportEmails", macroEnabled);
            Assert.Equal("dan@dest.example", Rows(form).Last().Email);
            Ui.Close(form);
        }

        [Fact]
        public void ImportTextAppendsToTheListDuplicatesCollapseAndTheQuotaCaps()
        {
            var form = OpenWithQuota("3");
            var path = TempFile(".txt");
            // Trace with quota 3 and ann already listed: the blank line, "bad@" and mailer-daemon
            // are skipped. bob and cy bring the list to 3, and dan and eve are dropped, so the
            // quota caps the whole list, not just the import.
            File.WriteAllLines(path, new[] { "bob@dest.example", "", "bad@", "mailer-daemon@dest.example", "cy@dest.example", "dan@dest.example", "eve@dest.example" });
            Ui.Run(() => form.SetData(new List<EmailStatus> { new EmailStatus { Index = 1, Email = "ann@dest.example", Status = "NotSend" } }));
            Ui.Call(form, "ImportEmails", path);
            Assert.Equal(new[] { "ann@dest.example", "bob@dest.example", "cy@dest.example" }, Rows(form).Select(p => p.Email));

            // An upper-case copy of an address already listed is not added, and the existing row
            // keeps its Name "first".
            File.WriteAllLines(path, new[] { "ANN@dest.example" });
            var second = OpenWithQuota("10");
            Ui.Run(() => second.SetData(new List<EmailStatus> { new EmailStatus { Index = 1, Email = "ann@dest.example", Name = "first", Status = "NotSend" } }));
            Ui.Call(second, "ImportEmails", path);
            Assert.Single(Rows(second));
            Assert.Equal("first", Rows(second)[0].Name);
            Ui.Close(form);
            Ui.Close(second);
        }

        [Fact]
        public void ASheetWithNoCellsAndANonNumericQuotaImportNothingAndSaySo()
        {
            var form = OpenWithQuota("100");
            var empty = TempFile(".xlsx");
            using (var package = new ExcelPackage(new FileInfo(empty)))
            {
                package.Workbook.Worksheets.Add("Empty");
                package.Save();
            }
            // A workbook whose only sheet has no cells imports nothing and shows exactly one
            // message.
            Ui.Call(form, "ImportEmails", empty);
            Assert.Empty(Rows(form));
            Assert.Single(Ui.TakeMessages());

            // A quota that is not a number refuses the import with one message and leaves the
            // sample-fill button enabled.
            form.sendInfo.Quota = "many";
            Ui.Call(form, "ImportEmails", MakeSheet(new object[] { "ann@dest.example" }));
            Assert.Empty(Rows(form));
            Assert.Single(Ui.TakeMessages());
            Assert.True(Ui.Get(() => Ui.Control<Button>(form, "buttonSampleFill").Enabled));
            Ui.Close(form);
        }

        /// <summary>
        /// Types text into the input box and sends Return to its key-down handler, as a user
        /// pressing Enter would.
        /// </summary>
        static void Type(MainForm form, string text)
        {
            Ui.Run(() => Ui.Control<TextBox>(form, "textEmailInput").Text = text);
            Ui.Call(form, "HandleEmailInputKeyDown", form, new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void TypeInAddsAValidAddressAndRejectsTheOthersWithAMessage()
        {
            var form = OpenWithQuota("100");
            Ui.Run(() => form.SetData(new List<EmailStatus>()));
            // Clears earlier messages so each check below counts only the messages of its own
            // input.
            Ui.TakeMessages();
            Type(form, "ann@dest.example");
            Assert.Empty(Ui.TakeMessages());
            // Each of these shows exactly one message and adds nothing: blanks, a noreply address,
            // text with no "@", an exact duplicate and a duplicate that differs only in case.
            foreach (var bad in new[] { "  ", "noreply@dest.example", "ann at dest", "ann@dest.example", "ANN@dest.example" })
            {
                Type(form, bad);
                Assert.Single(Ui.TakeMessages());
            }
            Assert.Equal(new[] { "ann@dest.example" }, Rows(form).Select(p => p.Email));
            Assert.Contains("1", Ui.Get(() => Ui.Control<GroupBox>(form, "groupRecipients").Text));

            var box = Ui.Control<TextBox>(form, "textEmailInput");
            // ClearInputText empties the box, and FillSampleEmail puts the sample text
            // GetString110 into it.
            Ui.Call(form, "ClearInputText", box, EventArgs.Empty);
            Assert.Equal("", Ui.Get(() => box.Text));
            Ui.Call(form, "FillSampleEmail", box, EventArgs.Empty);
            Assert.Equal(Localization.StringPool.GetString110(), Ui.Get(() => box.Text));
            Ui.Close(form);
        }

        [Fact]
        public void TypeInStopsAtTheQuota()
        {
            var form = OpenWithQuota("1");
            Ui.Run(() => form.SetData(new List<EmailStatus>()));
            Type(form, "ann@dest.example");
            // With a quota of 1 the second valid address is refused and the list keeps one row.
            Type(form, "bob@dest.example");
            Assert.Single(Rows(form));
            Ui.Close(form);
        }

        [Fact]
        public void RemoveAllTakesOnlySentRowsWhenThereAreAnyElseEverything()
        {
            var form = OpenWithQuota("100");
            Ui.Run(() => form.SetData(new List<EmailStatus>
            {
                new EmailStatus { Index = 1, Email = "ann@dest.example", Status = "Sent" },
                new EmailStatus { Index = 2, Email = "bob@dest.example", Status = "CanNotSend" },
                new EmailStatus { Index = 3, Email = "cy@dest.example", Status = "NotSend" }
            }));
            // Ui.OnDialog answers the window's confirmation. No leaves all three rows in place,
            // while with OnDialog null the removal goes ahead.
            Ui.OnDialog = f => DialogResult.No;
            Ui.Call(form, "ClearEmailList", form, EventArgs.Empty);
            Assert.Equal(3, Rows(form).Count);
            Ui.OnDialog = null;
            Ui.Call(form, "ClearEmailList", form, EventArgs.Empty);
            // The first removal takes only the Sent row (ann) and renumbers the rest 1 and 2.
            // bob's CanNotSend status cell is red. With no Sent row left, the next removal empties
            // the list.
            Assert.Equal(new[] { "bob@dest.example", "cy@dest.example" }, Rows(form).Select(p => p.Email));
            Assert.Equal(new[] { 1, 2 }, Rows(form).Select(p => p.Index));
            Assert.Equal(System.Drawing.Color.Red, Ui.Get(() => Ui.Control<DataGridView>(form, "emailGrid").Rows[0].Cells["colStatus"].Style.BackColor));
            Ui.Call(form, "ClearEmailList", form, EventArgs.Empty);
            Assert.Empty(Rows(form));
            Ui.Close(form);
        }

        [Fact]
        public void DeleteKeyRemovesTheSelectedRowsAndRenumbers()
        {
            var form = OpenWithQuota("100");
            Ui.Run(() => form.SetData(new List<EmailStatus>
            {
                new EmailStatus { Index = 1, Email = "ann@dest.example", Status = "NotSend" },
                new EmailStatus { Index = 2, Email = "bob@dest.example", Status = "Sent" },
                new EmailStatus { Index = 3, Email = "cy@dest.example", Status = "NotSend" }
            }));
            var grid = Ui.Control<DataGridView>(form, "emailGrid");
            // Only the first row is selected, so Delete removes ann alone. bob and cy become 1 and
            // 2, bob's Sent cell is green and the caption shows 2.
            Ui.Run(() => { grid.ClearSelection(); grid.Rows[0].Selected = true; });
            Ui.Call(form, "OnGridKeyDown", grid, new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "bob@dest.example", "cy@dest.example" }, Rows(form).Select(p => p.Email));
            Assert.Equal(new[] { 1, 2 }, Rows(form).Select(p => p.Index));
            Assert.Equal(2, Ui.Get(() => grid.RowCount));
            Assert.Equal(System.Drawing.Color.Green, Ui.Get(() => grid.Rows[0].Cells["colStatus"].Style.BackColor));
            Assert.Contains("2", Ui.Get(() => Ui.Control<GroupBox>(form, "groupRecipients").Text));
            Ui.Close(form);
        }
    }
}
