/*
 * Tests for ApplicationData's path resolution, file helpers, XML save and load, and write checks.
 * The product and sub product folder names come from AppDomain data set through ConfigAppDomain.
 * Each test instance works under a unique product folder in the user's application data and a
 * unique temporary folder. Dispose clears every key the tests may set and deletes both folders, so
 * each test starts from the constructor's values.
 */
using BrinoLix.Utilities.AppDomainUtils;
using System;
using System.IO;
using Xunit;

namespace BrinoLix.Revit.FramingExtensions4D.Tests
{
    /// <summary>
    /// A small public type with a settable property, used to round-trip data through the XML
    /// helpers.
    /// </summary>
    public class SettingsFile
    {
        public string Name { get; set; }
    }

    public class ApplicationDataTests : IDisposable
    {
        /// <summary>
        /// Every AppDomain key these tests set. Dispose clears them all so no value leaks into
        /// another test.
        /// </summary>
        private static readonly string[] Keys =
        {
            "ApplicationData_ProductELSANO", "ApplicationData_SubProductELSANO", "ApplicationData_SubProductELSANO_HACK",
            "ApplicationData_SubProductE49StaticFolder", "ApplicationData_SubProductE49CLT",
        };

        private readonly string _appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// xUnit builds a new instance per test, so every test gets fresh Guid-suffixed names and
        /// never sees another test's files.
        /// </summary>
        private readonly string _product = "BrinoLixTests" + Guid.NewGuid().ToString("N");
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "BrinoLixTests" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// With these two values the settings folder resolves to &lt;application
        /// data&gt;\&lt;product&gt;\Sub, which SettingsFolder mirrors.
        /// </summary>
        public ApplicationDataTests()
        {
            ConfigAppDomain.SetValue("ApplicationData_ProductELSANO", _product);
            ConfigAppDomain.SetValue("ApplicationData_SubProductELSANO", "Sub");
            Directory.CreateDirectory(_folder);
        }

        /// <summary>
        /// Can run more than once: clearing keys repeats harmlessly and folders are deleted only if
        /// present. One test calls it mid-way before xUnit calls it again.
        /// </summary>
        public void Dispose()
        {
            foreach (string key in Keys)
                AppDomain.CurrentDomain.SetData(key, null);
            foreach (string folder in new[] { Path.Combine(_appData, _product), _folder })
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
        }

        private string SettingsFolder => Path.Combine(_appData, _product, "Sub");

        [Fact]
        public void ProductAndSubProductFoldersComeFromAppDomainOverResourceDefaults()
        {
            Assert.Equal(SettingsFolder, ApplicationData.GetApplicationDataAndToolFolder());
            // The HACK key replaces the sub product name, so Sub becomes Hack.
            ConfigAppDomain.SetValue("ApplicationData_SubProductELSANO_HACK", "Hack");
            Assert.Equal(Path.Combine(_appData, _product, "Hack"), ApplicationData.GetApplicationDataAndToolFolder());

            // With all keys cleared, the folder falls back to the defaults
            // BrinoLix\FramingExtensions4D.
            Dispose();
            Assert.Equal(Path.Combine(_appData, "BrinoLix", "FramingExtensions4D"), ApplicationData.GetApplicationDataAndToolFolder());
        }

        [Theory]
        [InlineData("ApplicationData_SubProductELSANO", "CLT")]
        [InlineData("ApplicationData_SubProductELSANO", "OAK")]
        [InlineData("ApplicationData_SubProductE49CLT", "DOCUMENTATION")]
        public void CltOakAndDocumentationShareTheStaticSubFolder(string key, string subProduct)
        {
            // CLT or OAK as sub product, or DOCUMENTATION through the E49CLT key, all send files
            // to the FramingExtensions4D subfolder. The StaticFolder key renames that subfolder to
            // Shared, and HACK wins over both.
            ConfigAppDomain.SetValue(key, subProduct);
            // The expected path is joined with a literal backslash, matching how GetFileName
            // builds it.
            Assert.Equal(Path.Combine(_appData, _product, "FramingExtensions4D") + @"\a.xml", ApplicationData.GetFileName("a.xml", false));

            ConfigAppDomain.SetValue("ApplicationData_SubProductE49StaticFolder", "Shared");
            Assert.Equal(Path.Combine(_appData, _product, "Shared") + @"\a.xml", ApplicationData.GetFileName("a.xml", false));

            ConfigAppDomain.SetValue("ApplicationData_SubProductELSANO_HACK", "Hack");
            Assert.StartsWith(Path.Combine(_appData, _product, "Hack"), ApplicationData.GetFileName("a.xml", false));
        }

        /// <summary>
        /// Maps a method name to one of four path helpers, all with a.xml, so one theory covers
        /// them all. GetFileNameInFolder and GetFullPath resolve in _folder, and the other two in
        /// folders ApplicationData chooses.
        /// </summary>
        private string Resolve(string method, ApplicationData.FileExistsAction action)
        {
            switch (method)
            {
                case "GetFileName":
                    return ApplicationData.GetFileName("a.xml", action);
                case "GetFileNameInFolder":
                    return ApplicationData.GetFileNameInFolder("a.xml", _folder, action);
                case "GetFileNameInToolsFolder":
                    return ApplicationData.GetFileNameInToolsFolder("a.xml", action);
                default:
                    return ApplicationData.GetFullPath(_folder, "a.xml", action);
            }
        }

        [Theory]
        [InlineData("GetFileName")]
        [InlineData("GetFileNameInFolder")]
        [InlineData("GetFileNameInToolsFolder")]
        [InlineData("GetFullPath")]
        public void FileExistsActionsApplyToAnExistingFile(string method)
        {
            // With None, the same path comes back whether or not the file exists, and the file is
            // left alone.
            string path = Resolve(method, ApplicationData.FileExistsAction.None);
            File.WriteAllText(path, "x");

            Assert.Equal(path, Resolve(method, ApplicationData.FileExistsAction.None));
            Assert.True(File.Exists(path));

            // AddIndex puts a number before the extension: a.xml exists, so a1.xml; once a1.xml is
            // written, a2.xml. The original file is kept.
            string indexed = Resolve(method, ApplicationData.FileExistsAction.AddIndex);
            // Backslashes become slashes so Path.GetFileName also splits the path on systems where
            // backslash is not a separator.
            Assert.Equal("a1.xml", Path.GetFileName(indexed.Replace('\\', '/')));
            File.WriteAllText(indexed, "x");
            Assert.Equal("a2.xml", Path.GetFileName(Resolve(method, ApplicationData.FileExistsAction.AddIndex).Replace('\\', '/')));
            Assert.True(File.Exists(path));

            // DeleteOrAddIndex deletes the existing a.xml and returns its name; a1.xml stays.
            Assert.Equal(path, Resolve(method, ApplicationData.FileExistsAction.DeleteOrAddIndex));
            Assert.False(File.Exists(path));

            File.WriteAllText(path, "x");
            // Delete also removes the existing file and returns the unchanged path.
            Assert.Equal(path, Resolve(method, ApplicationData.FileExistsAction.Delete));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void GetFileNameInFolderCreatesAMissingFolderThatTheFileCanBeWrittenIn()
        {
            string folder = Path.Combine(_folder, "missing");

            // The folder does not exist yet; the write below proves the helper created it.
            string path = ApplicationData.GetFileNameInFolder("a.xml", folder, ApplicationData.FileExistsAction.None);

            File.WriteAllText(path, "x");
            Assert.True(File.Exists(Path.Combine(folder, "a.xml")));
        }

        [Fact]
        public void XmlIsSavedAndLoadedInTheSettingsFolder()
        {
            ApplicationData.SerializeXml(new SettingsFile { Name = "first" }, "settings.xml");
            // Saving again under the same name overwrites, so loading yields "second".
            ApplicationData.SerializeXml(new SettingsFile { Name = "second" }, "settings.xml");

            Assert.True(File.Exists(Path.Combine(SettingsFolder, "settings.xml")));
            Assert.Equal("second", ((SettingsFile)ApplicationData.DeserializeXml(typeof(SettingsFile), "settings.xml")).Name);
            // A missing file loads as null rather than throwing.
            Assert.Null(ApplicationData.DeserializeXml(typeof(SettingsFile), "none.xml"));

            ApplicationData.DeleteFile("settings.xml");
            Assert.False(File.Exists(Path.Combine(SettingsFolder, "settings.xml")));
        }

        [Fact]
        public void DeserializationChecksAndCatchesWhatTheTypeCannotRead()
        {
            // other.xml has a different root element, and broken.xml is cut off mid-element. With
            // the third argument true both load as null; without it, other.xml throws
            // InvalidOperationException and broken.xml throws.
            string other = Path.Combine(_folder, "other.xml");
            File.WriteAllText(other, "<Other><Name>x</Name></Other>");
            string broken = ApplicationData.GetFileName("broken.xml", false);
            File.WriteAllText(broken, "<SettingsFile><Name>");

            Assert.Null(ApplicationData.DeserializeXmlFromPath(typeof(SettingsFile), other, true));
            Assert.Throws<InvalidOperationException>(() => ApplicationData.DeserializeXmlFromPath(typeof(SettingsFile), other));
            Assert.Null(ApplicationData.DeserializeXml(typeof(SettingsFile), "broken.xml", true));
            Assert.ThrowsAny<Exception>(() => ApplicationData.DeserializeXml(typeof(SettingsFile), "broken.xml"));
        }

        [Fact]
        public void RenameAndCopyReplaceAnExistingTarget()
        {
            File.WriteAllText(ApplicationData.GetFileName("old.txt", false), "old");
            File.WriteAllText(ApplicationData.GetFileName("new.txt", false), "stale");

            // Renaming onto an existing file replaces it: "stale" is gone, "old" remains under the
            // new name.
            ApplicationData.RenameFile("old.txt", "new.txt");

            Assert.False(File.Exists(ApplicationData.GetFileName("old.txt", false)));
            Assert.Equal("old", File.ReadAllText(ApplicationData.GetFileName("new.txt", false)));

            string source = Path.Combine(_folder, "source.txt");
            File.WriteAllText(source, "copied");
            // Copying returns the target's path. A missing source returns an empty string instead
            // of throwing.
            string copy = ApplicationData.CopyFile2IsolatedStorage(source, "new.txt");
            Assert.Equal("copied", File.ReadAllText(copy));
            Assert.Equal(string.Empty, ApplicationData.CopyFile2IsolatedStorage(Path.Combine(_folder, "none.txt"), "new.txt"));
        }

        [Fact]
        public void SerializeXmlWithPreservedDatesKeepsTheFileDates()
        {
            string path = Path.Combine(_folder, "dated.xml");
            ApplicationData.SerializeXmlWithPath(new SettingsFile { Name = "first" }, path);
            var lastWrite = new DateTime(2001, 2, 3, 4, 5, 6);
            File.SetLastWriteTime(path, lastWrite);

            // The last write time set above survives the rewrite. Assert.Single shows no temporary
            // or backup file is left beside it.
            ApplicationData.SerializeXmlWithPreservedDates(new SettingsFile { Name = "second" }, path);

            Assert.Equal("second", ((SettingsFile)ApplicationData.DeserializeXmlFromPath(typeof(SettingsFile), path)).Name);
            Assert.Equal(lastWrite, File.GetLastWriteTime(path));
            Assert.Single(Directory.GetFiles(_folder));
        }

        [Fact]
        public void WritePermissionChecksTryToWriteAFile()
        {
            Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder());
            Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder(_folder));

            // A directory named like the probe file makes the probe write fail, so the check
            // returns false.
            Directory.CreateDirectory(Path.Combine(_folder, "test_Permissions.txt"));
            Assert.False(ApplicationData.CheckWritePermissionsInApplicationDataFolder(_folder));
        }
    }
}
