/*
 * Tests for ConfigAppDomain's session values, which live in AppDomain data shared by all tests.
 * The tests cover InitAppDomain, each setter and getter pair, how the sub product name classifies
 * the product, the language and panel name defaults, launching the help URL, help lookup by a
 * component's AppGuid, and environment variable reading. Tests that set product keys clear them so
 * later tests see the defaults.
 */
using Ac.Products;
using BrinoLix.Utilities.AppDomainUtils;
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace BrinoLix.Revit.FramingExtensions4D.Tests
{
    public class ConfigAppDomainTests
    {
        [Fact]
        public void InitAppDomainSetsTheSessionValues()
        {
            // Set first so the test shows that InitAppDomain resets the active function to "".
            ConfigAppDomain.SetActiveFunction("Framing");

            ConfigAppDomain.InitAppDomain("de", "Product", "Sub", "https://help", "Display");

            Assert.Equal("https://help", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("Product", ApplicationData.GetToolNameFolderName());
            Assert.Equal("Display", ConfigAppDomain.GetComponentDisplayName());
            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
            // Cleared so later tests resolve default product folders.
            AppDomain.CurrentDomain.SetData("ApplicationData_ProductELSANO", null);
            AppDomain.CurrentDomain.SetData("ApplicationData_SubProductELSANO", null);
        }

        [Fact]
        public void EachSetterIsReadBackByItsGetter()
        {
            // Each pair gets its own value, value0 to value8, so a getter reading another setter's
            // key fails. GetDesiredLanguage is wrapped in a lambda because it takes an argument
            // and cannot bind to Func<string>.
            var pairs = new (Action<string> set, Func<string> get)[]
            {
                (ConfigAppDomain.SetComponentLibaryPath, ConfigAppDomain.GetComponentLibaryPath),
                (ConfigAppDomain.SetComponentLibaryPathDomain, ConfigAppDomain.GetComponentLibaryPathDomain),
                (ConfigAppDomain.SetComponentDisplayName, ConfigAppDomain.GetComponentDisplayName),
                (ConfigAppDomain.SetComponentName, ConfigAppDomain.GetComponentName),
                (ConfigAppDomain.SetActiveFunction, ConfigAppDomain.GetActiveFunction),
                (ConfigAppDomain.SetDisplayVersion, ConfigAppDomain.GetDisplayVersion),
                (ConfigAppDomain.SetComponentProgramDataForlder, ConfigAppDomain.GetComponentProgramDataForlder),
                (ConfigAppDomain.SetComponentLibraryUnitType, ConfigAppDomain.GetComponentLibraryUnitType),
                (ConfigAppDomain.SetDesiredLanguage, () => ConfigAppDomain.GetDesiredLanguage()),
            };
            for (int i = 0; i < pairs.Length; i++)
            {
                pairs[i].set("value" + i);
                Assert.Equal("value" + i, pairs[i].get());
            }
        }

        /// <summary>
        /// CLT and OAK count as CLT. DOCUMENTATION counts as documentation through either key.
        /// WALLS counts as neither, and the combined check is their OR.
        /// </summary>
        [Theory]
        [InlineData("ApplicationData_SubProductELSANO", "CLT", true, false)]
        [InlineData("ApplicationData_SubProductELSANO", "OAK", true, false)]
        [InlineData("ApplicationData_SubProductELSANO", "DOCUMENTATION", false, true)]
        [InlineData("ApplicationData_SubProductE49CLT", "DOCUMENTATION", false, true)]
        [InlineData("ApplicationData_SubProductELSANO", "WALLS", false, false)]
        public void SubProductNamesTheProduct(string key, string subProduct, bool clt, bool documentation)
        {
            ConfigAppDomain.SetValue(key, subProduct);

            Assert.Equal(clt, ConfigAppDomain.IsWoodFramingClt());
            Assert.Equal(documentation, ConfigAppDomain.IsSmartDocumentation());
            Assert.Equal(clt || documentation, ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
            // Cleared so the next case starts without a sub product.
            AppDomain.CurrentDomain.SetData(key, null);
        }

        [Fact]
        public void BlankLanguageIsStoredAsEnglishAndThePanelNameHasADefault()
        {
            // A blank language is stored as "en", so the "fr" fallback is not returned. The panel
            // name has its default while unset.
            ConfigAppDomain.SetDesiredLanguage(" ");

            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("fr"));
            Assert.Equal("TOOLS 4 BIM", ConfigAppDomain.GetPanelNameBySmartDock());
        }

        [Fact]
        public void ShowHelpOpensTheHelpUrl()
        {
            string folder = Path.Combine(Path.GetTempPath(), "BrinoLixTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // A shell script that creates a marker file is stored as the help URL, so starting the
            // URL runs it. This needs sh and chmod.
            string launcher = Path.Combine(folder, "open.sh");
            string opened = Path.Combine(folder, "opened");
            File.WriteAllText(launcher, "#!/bin/sh\ntouch " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + launcher).WaitForExit();
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsELSANO.HelpURL", launcher);

            ConfigAppDomain.ShowHelp();

            // The launched process runs on its own, so the test polls up to 100 × 50 ms = 5 s for
            // the marker.
            for (int i = 0; i < 100 && !File.Exists(opened); i++)
                Thread.Sleep(50);
            Assert.True(File.Exists(opened));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void HelpAdressIsLookedUpByTheComponentsAppGuid()
        {
            var component = new Component();
            // Without an AppGuid parameter the address is empty. With AppGuid 1234 it stays empty
            // until the value under "1234HelpUrl" is set.
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

            component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "1234" });
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

            ConfigAppDomain.SetValue("1234HelpUrl", "https://help/1234");
            Assert.Equal("https://help/1234", ConfigAppDomain.GetHelpAdress(component));
        }

        [Fact]
        public void EnvironmentVariablesAreRead()
        {
            // Set in this process's environment and read back by name from the returned
            // dictionary.
            Environment.SetEnvironmentVariable("BRINOLIX_TEST", "set");

            Assert.Equal("set", EnviromentVariables.GetEnvironmentVariables()["BRINOLIX_TEST"]);
        }
    }
}
