/*
 * Reads two product strings by name from the assembly's embedded Resources table.
 */
using System.Resources;

namespace BrinoLix.Utilities.Properties
{
    /// <summary>
    /// The strings of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource's name; if it does not, each lookup
        /// throws MissingManifestResourceException.
        /// </summary>
        private static readonly ResourceManager ResourceManager = new ResourceManager("BrinoLix.Utilities.Properties.Resources", typeof(Resources).Assembly);

        internal static string ApplicationData_ProductELSANO => ResourceManager.GetString("ApplicationData_ProductELSANO");

        internal static string ApplicationData_SubProductELSANO => ResourceManager.GetString("ApplicationData_SubProductELSANO");
    }
}
