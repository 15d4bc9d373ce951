/*
 * Holds four filter option labels in one static array that any code in the assembly can read; the
 * constructor does nothing.
 */
namespace Outlook_Phone_Extractor
{
    class FilterOptionItem
    {
        public FilterOptionItem()
        { }

        internal static string[] Arr = new string[]{"Begins With",
                                        "Ends With",
                                        "Number Contains",
                                        "Number of Digits"};
        
    }
}
