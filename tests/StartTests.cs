/*
 * Checks start-up and the settings load. One test stores options, runs the program's entry point
 * with an argument and closes the main window. The other checks that UpdateRegistry writes
 * defaults only for missing values and reads stored ones back.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Outlook_Phone_Extractor.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartWithAnArgumentOpensMainFormWithStoredSettingsAndClosingItEnds()
        {
            // The stored values are the opposite of the defaults and of what the test sets in
            // memory, so the main window can only see them by loading the key.
            using (var key = Ui.SettingsKey(emptied: true))
            {
                key.SetValue("autoExtract", false);
                key.SetValue("searchdups", true);
            }
            GlobalVariables.SearchDuplicates = false;
            bool mainFormOpened = false;

            // The entry point runs its own message loop; the step runs inside it once a MainForm
            // is open.
            Ui.Run(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "start" } }),
                () =>
                {
                    Form main = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
                    if (main == null) return false;
                    mainFormOpened = GlobalVariables.SearchDuplicates && !GlobalVariables.AutoExtract;
                    Ui.Find<Button>(main, "Exit").PerformClick();
                    return true;
                });

            Assert.True(mainFormOpened);
            // No window is left open, so closing the main form ended the program.
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void UpdateRegistryWritesDefaultsOnFirstStartAndReadsStoredValuesBack()
        {
            using (var key = Ui.SettingsKey(emptied: true))
                key.SetValue("anynumber", true);

            Assert.True(GlobalClass.UpdateRegistry());
            using (var key = Ui.SettingsKey())
            {
                // The three missing values took their defaults, and the stored anynumber stayed
                // true. All four read back as the strings SetValue wrote for the bools.
                Assert.Equal(new object[] { "True", "False", "False", "True" },
                    new[] { "autoExtract", "htmltagsearch", "searchdups", "anynumber" }.Select(name => key.GetValue(name)));
                key.SetValue("autoExtract", false);
            }
            Assert.False(GlobalVariables.HTMLTagsSearch || GlobalVariables.SearchDuplicates);
            Assert.True(GlobalVariables.AutoExtract && GlobalVariables.SearchAnyNumber);

            // The second call keeps the stored false instead of writing the default again.
            Assert.True(GlobalClass.UpdateRegistry());
            Assert.False(GlobalVariables.AutoExtract);
        }
    }
}
