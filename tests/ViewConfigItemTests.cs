/*
 * Checks how ViewConfigItem.SetViewName names a view as prefix plus name, and what it does when
 * that name is already used in the same document. Each test starts with a view named "Draft"
 * beside one named "A-Wall", so prefix "A-" with "Wall" always collides. Results are read from the
 * return value, the view's name and the shared static error log.
 */
using Autodesk.Revit.DB;
using BrinoLix.Revit.FramingExtensions4D.Classes.WorkShop;
using BrinoLix.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using BrinoLix.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace BrinoLix.Revit.FramingExtensions4D.Tests
{
    public class ViewConfigItemTests
    {
        private readonly Document _document = new Document();
        private readonly View _taken;
        private readonly View _view;

        public ViewConfigItemTests()
        {
            // The log is static and shared by every test, and xUnit creates a new instance for
            // each test, so clearing it here gives each test an empty log.
            AssemblyErrorLoger.ReportItems.Clear();
            _taken = new View(_document, new ElementId(1), "A-Wall");
            _view = new View(_document, new ElementId(2), "Draft");
        }

        [Fact]
        public void SetsThePrefixedName()
        {
            Assert.True(new ViewConfigItem().SetViewName(_view, "Floor", "A-"));

            Assert.Equal("A-Floor", _view.Name);
            Assert.Empty(AssemblyErrorLoger.ReportItems);
        }

        [Fact]
        public void ATakenNameIsRetriedWithANumber()
        {
            // With the retry on, the taken "A-Wall" gets a number appended, giving "A-Wall1".
            Assert.True(new ViewConfigItem().SetViewName(_view, "Wall", "A-", true));

            Assert.Equal("A-Wall1", _view.Name);
            Assert.Empty(AssemblyErrorLoger.ReportItems);
        }

        [Fact]
        public void WithoutTheRetryATakenNameFailsAndIsLogged()
        {
            Assert.False(new ViewConfigItem().SetViewName(_view, "Wall", "A-"));

            // A failed rename leaves the old name in place.
            Assert.Equal("Draft", _view.Name);
            AssemblyErrorReportItem item = Assert.Single(AssemblyErrorLoger.ReportItems);
            Assert.Equal(ReportItemType.Inconsistance, item.Type);
            Assert.Same(_view, item.Element);
            Assert.Equal("The assembly view could not be named \"A-Wall\".", item.Message);
        }

        [Fact]
        public void WithoutTheLogAFailedNameIsOnlyReturned()
        {
            Assert.False(new ViewConfigItem().SetViewName(_view, "Wall", "A-", false, false));

            Assert.Empty(AssemblyErrorLoger.ReportItems);
        }

        [Fact]
        public void ANullViewOrABlankNameIsLeftAlone()
        {
            // Both calls report success while changing nothing.
            Assert.True(new ViewConfigItem().SetViewName(null, "Wall"));
            Assert.True(new ViewConfigItem().SetViewName(_view, " "));

            Assert.Equal("Draft", _view.Name);
        }
    }
}
