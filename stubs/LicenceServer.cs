// Stand-in for the program's licence server, which can't be had on these machines: it refuses
// every registration key, so the registration check stays in force.
namespace Outlook_Phone_Extractor
{
    static class LicenceServer
    {
        internal static bool IsValidKey(string key)
        {
            return false;
        }
    }
}
