using Sp.Agent;
using System;

namespace BrinoLix.Licensing
{
    public static class Licenses
    {
        /// <summary>
        /// Asks the licence agent; without a valid licence the check is run and the agent asked
        /// again.
        /// </summary>
        public static bool IsSpLicenceValid(Action checkSoftwarePotentialLicencing)
        {
            if (!LicenceAgent.HasValidLicence())
                checkSoftwarePotentialLicencing?.Invoke();
            return LicenceAgent.HasValidLicence();
        }
    }
}
