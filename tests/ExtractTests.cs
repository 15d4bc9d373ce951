/*
 * Checks extraction end to end. Each test writes a mailbox of files with Ui.Mailbox, opens
 * MainForm with the options it needs, and compares the listed rows, each read as "serial number".
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Outlook_Phone_Extractor.Tests
{
    public class ExtractTests
    {
        private static string[] Extract(string mail, bool duplicates = false, bool htmlTags = false, bool anyNumber = false)
        {
            Ui.Mailbox("mail.html", mail);
            using (MainForm form = Ui.ExtractInMainForm(duplicates, htmlTags, anyNumber))
            {
                // The serial number holds no space, so cutting at the first space leaves the phone
                // number whole, even one that holds spaces itself.
                return Ui.Listed(form).Select(row => row.Substring(row.IndexOf(' ') + 1)).ToArray();
            }
        }

        [Fact]
        public void ExtractListsTheNumbersOfEveryMailInEveryFolder()
        {
            // The folders are read in name order with mails before subfolders, so the order is
            // Inbox/1, Inbox/Old/2, News/3. "2024" has only 4 digits and is dropped, and the tags
            // of 3.html are stripped from Body.
            Ui.Mailbox("Inbox/1.txt", "Call +1 (555) 123-4567 today, or 555.123.4567 after 2024.",
                "Inbox/Old/2.txt", "Fax: 0201 555-9999.",
                "News/3.html", "<p>Office: <b>9876543210</b></p>");
            using (MainForm form = Ui.ExtractInMainForm())
            {
                // A second extraction replaces what the first listed.
                Ui.Find<Button>(form, "Extract").PerformClick();

                Assert.Equal(new[] { "1 +1 (555) 123-4567", "2 555.123.4567", "3 0201 555-9999", "4 9876543210" },
                    Ui.Listed(form));
            }
        }

        [Fact]
        public void OpeningExtractsWhenAutoExtractIsSet()
        {
            Ui.Mailbox("1.txt", "555-1234567");
            // With AutoExtract set, Show raises Load, which extracts without any click.
            GlobalVariables.AutoExtract = true;
            using (MainForm form = new MainForm())
            {
                form.Show();
                Assert.Equal(new[] { "1 555-1234567" }, Ui.Listed(form));
            }
        }

        [Fact]
        public void EachNumberIsListedOnceUnlessDuplicatesAreSearched()
        {
            string mail = "555-1234567, 5551234567 and 555-1234567";
            // Duplicates are compared by exact text, so "5551234567" stays distinct from
            // "555-1234567".
            Assert.Equal(new[] { "555-1234567", "5551234567" }, Extract(mail));
            Assert.Equal(new[] { "555-1234567", "5551234567", "555-1234567" }, Extract(mail, duplicates: true));
        }

        [Fact]
        public void NumbersInsideTagsAreFoundOnlyWhenHtmlTagsAreSearched()
        {
            string mail = "<a href=\"tel:5551234567\">Call us</a>";
            Assert.Empty(Extract(mail));
            Assert.Equal(new[] { "5551234567" }, Extract(mail, htmlTags: true));
        }

        [Fact]
        public void APhoneNumberHoldsSevenToFifteenDigitsInSingleSeparatedGroups()
        {
            // 123456 (6 digits) and 1234567890123456 (16) fall outside 7 to 15, and the double
            // space in "555  1234 567" leaves "555" too short.
            Assert.Equal(new[] { "1234567", "+44 (20) 7946.0958", "123456789012345", "1234 567" },
                Extract("123456, 1234567, +44 (20) 7946.0958, 123456789012345, 1234567890123456, 555  1234 567"));
        }

        [Fact]
        public void AnyNumberListsEveryRunOfDigits()
        {
            Assert.Equal(new[] { "2024", "12345678901234567890" }, Extract("In 2024 the id 12345678901234567890", anyNumber: true));
        }

        [Fact]
        public void OutlookNotReachableSaysSoAndLeavesTheListEmpty()
        {
            Ui.Mailbox("1.txt", "555-1234567");
            using (MainForm form = Ui.ExtractInMainForm())
            {
                // Clearing the variable after the first extraction makes the next attempt fail to
                // reach Outlook.
                Environment.SetEnvironmentVariable("OUTLOOK_MAILBOX", null);

                Ui.Run(() => Ui.Find<Button>(form, "Extract").PerformClick(), () => Ui.Click("Outlook Not Found", "OK"));

                // The list was not empty before, so this shows the failure cleared it.
                Assert.Empty(Ui.Listed(form));
            }
        }
    }
}
