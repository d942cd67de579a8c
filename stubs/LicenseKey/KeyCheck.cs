// Stand-in for the maker's licence-key library, which cannot be had. The License dialog asks it
// whether a passcode is good; as a stand-in for a licence server it refuses every key.
namespace LicenseKey
{
    public static class KeyCheck
    {
        public static bool IsValid(string strOwner, string strPasscode)
        {
            return false;
        }
    }
}
