/*
 * Declares an empty class with a constructor that does nothing.
 */
namespace Outlook_Phone_Extractor
{
    class BlockedData
    {
        public BlockedData()
        { }
    }
}
