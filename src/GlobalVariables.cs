namespace Outlook_Phone_Extractor
{
    /// <summary>
    /// Options and state shared by the forms; GlobalClass.UpdateRegistry loads the options.
    /// </summary>
    class GlobalVariables
    {
        internal static bool IsRegistered = false;
        internal static bool SearchDuplicates = false;
        internal static bool HTMLTagsSearch = false;
        internal static bool AutoExtract = true;
        internal static bool SearchAnyNumber = false;
        // Set by SettingForm's "Apply and Search Again" for its caller.
        internal static bool SearchAgainApply = false;

        // The settings key is HKCU\Software\<super_category>\<ProductRegistryKey>.
        internal static string super_category = "Outlook_Phone_Extractor";
        internal static string ProductRegistryKey = "Phone_Extractor";
    }
}
