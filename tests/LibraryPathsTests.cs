/*
 * Checks how ApplicationData edits Revit's library path table through a UIControlledApplication.
 * Setting a path under a short name replaces the older prefixed entries with one entry under the
 * T4B prefix, and a repeated call overwrites that entry. Removal deletes the entry and leaves
 * unrelated ones in place.
 */
using Autodesk.Revit.UI;
using BrinoLix.Utilities.AppDomainUtils;
using System.Collections.Generic;
using Xunit;

namespace BrinoLix.Revit.FramingExtensions4D.Tests
{
    public class LibraryPathsTests
    {
        [Fact]
        public void SetLibraryPathsReplacesTheOlderEntriesByOneT4BEntry()
        {
            var application = new UIControlledApplication();
            application.ControlledApplication.SetLibraryPaths(new Dictionary<string, string>
            {
                { "Framing", "/old" }, { "T4R Framing", "/older" }, { "Other", "/other" },
            });

            ApplicationData.SetLibraryPaths(application, "Framing", "/lib");
            // The second call overwrites the value, so the table ends with a single T4B Framing
            // entry holding /lib2.
            ApplicationData.SetLibraryPaths(application, "Framing", "/lib2");

            Assert.Equal(new Dictionary<string, string> { { "T4B Framing", "/lib2" }, { "Other", "/other" } }, application.ControlledApplication.GetLibraryPaths());

            // Removal takes the same short name as SetLibraryPaths and deletes the prefixed entry.
            ApplicationData.RemoveFromLibraryPath(application, "Framing");
            Assert.Equal(new Dictionary<string, string> { { "Other", "/other" } }, application.ControlledApplication.GetLibraryPaths());
        }
    }
}
