/*
 * Loads the program's four boolean options from a per-user registry key into GlobalVariables,
 * writing a default for any value that is absent, and opens the registration window on request.
 */
using Microsoft.Win32;

namespace Outlook_Phone_Extractor
{
    class GlobalClass
    {
        /// <summary>
        /// Opens the settings key, creating it and any missing value with SettingForm's defaults,
        /// and reads the options into GlobalVariables. Returns false on any failure.
        /// </summary>
        internal static bool UpdateRegistry()
        {
            try
            {
                // CreateSubKey opens the key if it already exists and creates it otherwise, so a
                // first start and a later start follow the same path.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\" + GlobalVariables.super_category + "\\" + GlobalVariables.ProductRegistryKey))
                {
                    GlobalVariables.AutoExtract = ReadOption(key, "autoExtract", true);
                    // The options are read in this order. If one read throws, the options before
                    // it already hold their new values and the ones after it keep their old ones.
                    GlobalVariables.HTMLTagsSearch = ReadOption(key, "htmltagsearch", false);
                    GlobalVariables.SearchDuplicates = ReadOption(key, "searchdups", false);
                    GlobalVariables.SearchAnyNumber = ReadOption(key, "anynumber", false);
                }
                return true;
            }
            catch
            {
                // Any exception ends up here, including a stored value that bool.Parse rejects, so
                // callers learn of a failure only from the false result.
                return false;
            }
        }

        private static bool ReadOption(RegistryKey key, string name, bool defaultValue)
        {
            // Only a missing value gets the default; a value that is already stored is kept.
            if (key.GetValue(name) == null)
                key.SetValue(name, defaultValue);
            // SetValue with a bool stores the text "True" or "False", which bool.Parse reads back.
            // Text stored by other means must parse the same way.
            return bool.Parse(key.GetValue(name).ToString());
        }

        internal static void ShowRegistrationForm()
        {
            // The dialog is modal and returns nothing; callers learn the outcome only through
            // GlobalVariables.IsRegistered.
            using (RegistrationForm form = new RegistrationForm())
                form.ShowDialog();
        }
    }
}
