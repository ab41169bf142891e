// Stand-in for the Sp.Agent licence agent: no licence store is reachable, so it never finds a
// valid licence.
namespace Sp.Agent
{
    public static class LicenceAgent
    {
        public static bool HasValidLicence()
        {
            return false;
        }
    }
}
