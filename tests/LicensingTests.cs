/*
 * Checks LicencingValidation.StartIfValid, which takes a protected action and a check callback.
 * With no licence present, the check runs once and the action does not run. An exception thrown by
 * the check is shown in a window instead of escaping the call. The last test deserializes the
 * distributor configuration from appSettings XML.
 */
using BrinoLix.Licensing;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace BrinoLix.Revit.FramingExtensions4D.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void WithoutALicenceTheCheckRunsAndTheProtectedActionDoesNot()
        {
            int checks = 0;
            bool started = false;

            LicencingValidation.StartIfValid(() => started = true, () => checks++);

            Assert.Equal(1, checks);
            Assert.False(started);
        }

        [Fact]
        public void AnExceptionFromTheCheckIsShownInsteadOfThrown()
        {
            string caption = null;
            // Showing the exception keeps StartIfValid from returning while the window is open.
            // This timer ticks every 100 ms, records each open form's caption and closes it so the
            // call can finish.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // OpenForms is copied first because closing a form changes that collection during
                // the loop.
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    caption = form.Text;
                    form.Close();
                }
            };
            timer.Start();

            LicencingValidation.StartIfValid(() => { }, () => throw new TimeoutException("agent not reached"));

            timer.Stop();
            // The window caption is the exception's type name.
            Assert.Equal("TimeoutException", caption);
        }

        [Fact]
        public void DistributorConfigurationReadsTheAppSettings()
        {
            const string xml = "<configuration><appSettings><add key=\"Distributor\" value=\"North\" /><add key=\"Region\" value=\"EU\" /></appSettings></configuration>";

            var configuration = (DistributorConfiguration)new XmlSerializer(typeof(DistributorConfiguration)).Deserialize(new StringReader(xml));

            // Each add element under appSettings becomes one entry of Adds, in document order.
            Assert.Equal(2, configuration.AppSettings.Adds.Count);
            Assert.Equal("Region", configuration.AppSettings.Adds[1].Key);
            Assert.Equal("EU", configuration.AppSettings.Adds[1].Value);
        }
    }
}
