/*
 * Covers the settings dialog's two apply buttons and the four filter options. The settings tests
 * start from an emptied registry key and tick "Search duplicate Phone Numbers" over a mail that
 * repeats one number. The filter tests extract four numbers and compare the renumbered rows each
 * option leaves.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Outlook_Phone_Extractor.Tests
{
    public class SettingsAndFilterTests
    {
        private static string[] ChangeDuplicatesSetting(string button)
        {
            // The key is emptied and closed at once, so only the dialog's write can store
            // searchdups.
            Ui.SettingsKey(emptied: true).Close();
            Ui.Mailbox("1.txt", "555-1234567 and 555-1234567");
            using (MainForm form = Ui.ExtractInMainForm())
            {
                Ui.Run(() => Ui.Find<Button>(form, "Settings").PerformClick(),
                    () =>
                    {
                        Form settings = Ui.OpenForm("Settings");
                        if (settings == null) return false;
                        Ui.Find<CheckBox>(settings, "Search duplicate Phone Numbers").Checked = true;
                        return true;
                    },
                    () => Ui.Click("Settings", button));
                return Ui.Listed(form);
            }
        }

        [Fact]
        public void ApplyAndSearchAgainStoresTheSettingsAndExtractsAgain()
        {
            // Both copies are listed only because the extraction ran again after the option was
            // turned on.
            Assert.Equal(new[] { "1 555-1234567", "2 555-1234567" }, ChangeDuplicatesSetting("Apply and Search Again"));

            // Clearing the variable before reloading shows that UpdateRegistry got true from the
            // stored value, not from memory.
            GlobalVariables.SearchDuplicates = false;
            Assert.True(GlobalClass.UpdateRegistry());
            Assert.True(GlobalVariables.SearchDuplicates);
        }

        [Fact]
        public void ApplyStoresTheSettingsWithoutExtractingAgain()
        {
            // The list still has the one row from before the change, so Apply did not extract
            // again, yet the option is set.
            Assert.Equal(new[] { "1 555-1234567" }, ChangeDuplicatesSetting("Apply"));
            Assert.True(GlobalVariables.SearchDuplicates);
        }

        private static MainForm ExtractSeveral()
        {
            // Digit counts: "+1 555-1234567" 11, "555.765.4321" 10, "0201 5559999" 11, "98765432"
            // 8. All four pass the 7 to 15 rule.
            Ui.Mailbox("1.txt", "+1 555-1234567, 555.765.4321, 0201 5559999, 98765432");
            return Ui.ExtractInMainForm();
        }

        private static string[] Filter(MainForm form, int option, string text)
        {
            Ui.Find<ComboBox>(form).SelectedIndex = option;
            form.Controls.OfType<TextBox>().Single().Text = text;
            Ui.Find<Button>(form, "Filter").PerformClick();
            return Ui.Listed(form);
        }

        [Fact]
        public void FilterShowsTheMatchingNumbersRenumberedAndAnEmptyTextShowsAll()
        {
            using (MainForm form = ExtractSeveral())
            {
                Assert.Equal(FilterOptionItem.Arr, Ui.Find<ComboBox>(form).Items.Cast<string>());
                // Only "0201 5559999" and "98765432" contain a 9; they are renumbered 1 and 2.
                Assert.Equal(new[] { "1 0201 5559999", "2 98765432" }, Filter(form, 2, "9"));
                Assert.Equal(4, Filter(form, 2, "").Length);
            }
        }

        [Fact]
        public void BeginsWithEndsWithAndNumberOfDigitsKeepTheirMatches()
        {
            using (MainForm form = ExtractSeveral())
            {
                Assert.Equal(new[] { "1 +1 555-1234567" }, Filter(form, 0, "+1"));
                Assert.Equal(new[] { "1 555.765.4321" }, Filter(form, 1, "4321"));
                // Only "555.765.4321" has exactly 10 digits; the others have 11, 11 and 8.
                Assert.Equal(new[] { "1 555.765.4321" }, Filter(form, 3, "10"));
            }
        }

        [Fact]
        public void NumberOfDigitsThatIsNoWholeNumberIsRefusedAndTheListStays()
        {
            using (MainForm form = ExtractSeveral())
            {
                Filter(form, 1, "4321");
                // "ten" fails int.TryParse, so a message box titled "Filter" appears. Its OK is
                // clicked, and the earlier filtered list stays.
                Ui.Run(() => Filter(form, 3, "ten"), () => Ui.Click("Filter", "OK"));
                Assert.Equal(new[] { "1 555.765.4321" }, Ui.Listed(form));
            }
        }
    }
}
