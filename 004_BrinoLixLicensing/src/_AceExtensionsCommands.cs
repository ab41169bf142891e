/*
 * Maps an XML configuration's appSettings key/value entries to serializable classes, and runs a
 * start action only after a licence check passes.
 */
using Sp.Agent;
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BrinoLix.Licensing
{
    [XmlRoot("configuration")]
    public class DistributorConfiguration
    {
        [XmlElement("appSettings")]
        public AppSettings AppSettings { get; set; }
    }

    public class AppSettings
    {
        /// <summary>
        /// Each repeated add element becomes its own list entry, so duplicate keys are kept as
        /// separate entries.
        /// </summary>
        [XmlElement("add")]
        public List<AddElement> Adds { get; set; }
    }

    public class AddElement
    {
        [XmlAttribute("key")]
        public string Key { get; set; }
        [XmlAttribute("value")]
        public string Value { get; set; }
    }

    public static class LicencingValidation
    {
        public static void StartIfValid(
            Action startProtected, 
            Action checkSoftwarePotentialLicencing)
        { 
            try
            {
                // A false result skips startup silently; exceptions from the check or from
                // startProtected are shown by the handler rather than rethrown.
                if (BrinoLix.Licensing.Licenses.IsSpLicenceValid(checkSoftwarePotentialLicencing))
                {
                    startProtected.Invoke();
                }
            }
            catch (System.Exception ex)
            {
                BrinoLix.LoggingUtility.ExceptionHandlingForms.ExceptionHandler.Show(ex);
            }
        }
    }
}
