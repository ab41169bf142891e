/*
 * Stores add-in configuration as named string values in the current AppDomain's data slots.
 * Separate assemblies loaded into the same domain therefore share product folder names, language,
 * help URL, component names, library paths and the active function without passing them around.
 * Every setter goes through SetValue and every getter through GetValue, which returns the stored
 * value's ToString, or the given default when nothing is set or the call throws. Until
 * InitAppDomain or the setters have run, getters return their defaults and ApplicationData uses
 * its resource folder names.
 */
using BrinoLix.ProgressBar;
using BrinoLix.Utilities.WebUtils;
using Ac.Products;
using System;

namespace BrinoLix.Utilities.AppDomainUtils
{
    /// <summary>
    /// Holds no instance state; the only shared state is the AppDomain data, so a value written by
    /// one caller is seen by every later reader in the domain, and the last writer wins.
    /// </summary>
    public class ConfigAppDomain
    {
        /// <summary>
        /// These key names are public and writable; changing one redirects every lookup that uses
        /// it.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";

        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// Reads the LibraryPathFull key, which is separate from the LibraryPath key that
        /// SetComponentLibaryPath writes.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsELSANO.LibraryPathFull", "");
        }



        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsELSANO.LibraryPath", path);
            }
            catch
            { }
        }
        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsELSANO.LibraryPath", "");
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("BrinoLix.Domain.LibraryPath", path);
            }
            catch { }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("BrinoLix.Domain.LibraryPath", "");
            }
            catch { }

            return "";
        }


        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch { }

            return "";
        }



        /// <summary>
        /// Exceptions from SetData are swallowed, so a failed write is silent and later reads
        /// return their defaults.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            { }
        }
        /// <summary>
        /// A stored null and a missing key both give defaulValue; non-string values come back
        /// through ToString.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                object Value = AppDomain.CurrentDomain.GetData(code);
                if (Value != null)
                    return Value.ToString();
                else
                    return defaulValue;
            }
            catch { }

            return defaulValue;
        }

        /// <summary>
        /// Compares the raw AppDomain values with ordinal, case-sensitive equality; unset keys read
        /// as empty and never match.
        /// </summary>
        public static bool IsSmartDocumentation()
        {
          if (GetValue("ApplicationData_SubProductELSANO", "") == "DOCUMENTATION")
            return true;
          if (GetValue("ApplicationData_SubProductE49CLT", "") == "DOCUMENTATION")
            return true;
          return false;
        }
        /// <summary>
        /// Only the exact sub-product values CLT and OAK count.
        /// </summary>
        public static bool IsWoodFramingClt ()
        {
          if (GetValue("ApplicationData_SubProductELSANO", "") == "CLT" || GetValue("ApplicationData_SubProductELSANO", "") == "OAK")
            return true;
          return false;
        }

        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
                return true;

            if (IsSmartDocumentation())
                return true;

            return false;
        }
        /// <summary>
        /// Writes the language, the help URL and the two folder names that ApplicationData reads,
        /// then hides the progress cancel button and clears the active function. If any step
        /// throws, the remaining steps are skipped and the error is ignored.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductELSANO, string ApplicationData_SubProductELSANO, string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsELSANO.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsELSANO.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductELSANO", ApplicationData_ProductELSANO);
                SetValue("ApplicationData_SubProductELSANO", ApplicationData_SubProductELSANO);

                Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsELSANO.ActiveFunction", "");
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// The display name is written even if the basic initialisation failed, since that call
        /// swallows its own errors.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductELSANO, string ApplicationData_SubProductELSANO, string HelpURL, string ComponentDisplayName)
        {
            ConfigAppDomain.InitAppDomain(LocalizationLanguage, ApplicationData_ProductELSANO, ApplicationData_SubProductELSANO, HelpURL);
            ConfigAppDomain.SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsELSANO.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsELSANO.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsELSANO.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsELSANO.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsELSANO.ActiveFunction", "");
        }

        /// <summary>
        /// Falls back to tools4revit when no component name has been set.
        /// </summary>
        public static string GetComponentName()
        {
            return GetValue("PelreLiaRevitBidExtentionsELSANO.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsELSANO.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsELSANO.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder( string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsELSANO.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsELSANO.ProgramDataForlder", "");
        }

        /// <summary>
        /// Opens the help URL through HttpLinkLauncher only when one is set; any failure is
        /// ignored.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                string url = GetHelpUrl();
                if (!string.IsNullOrEmpty(url))
                    HttpLinkLauncher.OpenLink(url);
            }
            catch (Exception) { }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {

            return GetValue("PelreLiaRevitBidExtentionsELSANO.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch { }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch { }

            return "";
        }


        /// <summary>
        /// Finds the component parameter whose key is AppGuid and reads the AppDomain value stored
        /// under its value plus HelpUrl, so value abc looks up abcHelpUrl. A missing parameter, a
        /// blank value, an unset URL or any exception yields an empty string.
        /// </summary>
        public static string GetHelpAdress(Component component)
        {
            try
            {
                Parameter parameterAppGuid = component.Parameters.Find(
                    delegate (Parameter x)
                    {
                        return x.Key == "AppGuid";
                    }
                    );
                if (parameterAppGuid != null)
                {
                    if (!string.IsNullOrWhiteSpace(parameterAppGuid.Value))
                    {
                        string url = GetValue(parameterAppGuid.Value + "HelpUrl", "");

                        if (!string.IsNullOrWhiteSpace(url))
                            return url;
                    }
                }
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// A null, empty or whitespace language is stored as en, so this setter never writes a
        /// blank value.
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {

            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }


}
