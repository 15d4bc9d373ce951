/*
 * Drives the Save dialog from a main window that lists two numbers, using Ui.Run to answer each
 * modal window in turn. One theory checks the file written in each format. The other follows an
 * unregistered user through the registration prompt to a refused key.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Outlook_Phone_Extractor.Tests
{
    public class SaveTests
    {
        private static void SaveFromMainForm(params System.Func<bool>[] steps)
        {
            Ui.Mailbox("1.txt", "555-1234567 and 555.765.4321");
            using (MainForm form = Ui.ExtractInMainForm())
            {
                Ui.Run(() => Ui.Find<Button>(form, "Save").PerformClick(), steps);
            }
        }

        [Theory]
        [InlineData("Comma Separated  (Opens in Excel)", "555-1234567,\r\n555.765.4321,\r\n")]
        [InlineData("NewLine Separated (Opens in Notepad)", "555-1234567\n555.765.4321\n")]
        [InlineData("Tab Delimited (Opens in Notepad)", "555-1234567 555.765.4321 ")]
        public void SaveWritesTheListedNumbersInTheChosenFormat(string format, string expected)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            // Registering first keeps the registration prompt out of the steps. The finally resets
            // the shared static flag, so later tests start unregistered.
            GlobalVariables.IsRegistered = true;
            try
            {
                SaveFromMainForm(
                    () =>
                    {
                        Form saveForm = Ui.OpenForm("Save Phone Numbers");
                        if (saveForm == null) return false;
                        Ui.Find<RadioButton>(saveForm, format).Checked = true;
                        return Ui.Click("Save Phone Numbers", "Save");
                    },
                    () =>
                    {
                        Form dialog = Ui.OpenForm("Save As");
                        if (dialog == null) return false;
                        // The path goes into the second ComboBox of the Save As dialog (skip 1).
                        Ui.Find<ComboBox>(dialog, null, 1).Text = path;
                        return Ui.Click("Save As", "Save");
                    },
                    () => Ui.Click("Saved Numbers", "OK"));
            }
            finally
            {
                GlobalVariables.IsRegistered = false;
            }

            Assert.Equal(expected, File.ReadAllText(path));
        }

        [Fact]
        public void UnregisteredSaveAsksToRegisterAndTheLicenceCheckRefusesTheKey()
        {
            // Declining registration returns to the Save form. Accepting opens Registration, where
            // the key is refused. After Cancel, no Save As dialog may be open before the Save form
            // is cancelled.
            SaveFromMainForm(
                () => Ui.Click("Save Phone Numbers", "Save"),
                () => Ui.Click("Registration Required", "No"),
                () => Ui.Click("Save Phone Numbers", "Save"),
                () => Ui.Click("Registration Required", "Yes"),
                () =>
                {
                    Form registration = Ui.OpenForm("Registration");
                    if (registration == null) return false;
                    Ui.Find<TextBox>(registration).Text = "0123-4567-89AB";
                    return Ui.Click("Registration", "Register");
                },
                () => Ui.Click("Registration Failed", "OK"),
                () => Ui.Click("Registration", "Cancel"),
                () => Ui.OpenForm("Save As") == null && Ui.Click("Save Phone Numbers", "Cancel"));

            // The licence check refused the key, so the flag is still false after the whole flow.
            Assert.False(GlobalVariables.IsRegistered);
        }
    }
}
