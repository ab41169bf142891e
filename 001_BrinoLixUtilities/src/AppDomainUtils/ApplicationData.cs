/*
 * Resolves file and folder paths under the user's roaming and local application data folders,
 * creating missing directories and applying a FileExistsAction when the target file is already
 * there. It also wraps XML serialization, copying and deleting around those paths. Product and
 * sub-product folder names come from resource strings that ConfigAppDomain.GetValue can override
 * per AppDomain; until those keys are set, the resource defaults apply. Many file methods route
 * through GetFileName or GetFullPath, which share the same delete-or-index logic. The last methods
 * add and remove entries in the Revit controlled application's library path table.
 */
using BrinoLix.Utilities.FileUtils;
using BrinoLix.Utilities.SerializationUtils;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace BrinoLix.Utilities.AppDomainUtils
{
    /// <summary>
    /// All members are static and keep no state of their own; every folder lookup re-reads the
    /// environment and the AppDomain values, so a change made through ConfigAppDomain takes effect
    /// on the next call.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// Chooses what a path-resolving method does when the target file already exists;
        /// GetFileName, GetFileNameInFolder, GetFileNameInToolsFolder and GetFullPath handle all
        /// four values, while GetFileNameInUserLocal acts only on Delete.
        /// </summary>
        public enum FileExistsAction
        {
            /// <summary>
            /// Returns the existing file's path unchanged, so a writer overwrites it and a reader
            /// finds it.
            /// </summary>
            None,
            /// <summary>
            /// Deletes the existing file before the path is returned.
            /// </summary>
            Delete,
            /// <summary>
            /// Tries File.Delete and, only if that throws (for example because the file is open),
            /// falls back to the first free numbered name as AddIndex does.
            /// </summary>
            DeleteOrAddIndex,
            /// <summary>
            /// Keeps the existing file and returns the first free name with a counter before the
            /// extension: for report.xml that is report1.xml, then report2.xml, and so on.
            /// </summary>
            AddIndex,
        }

        /// <summary>
        /// Maps true to Delete and false to None; callers that only read the file pass false so it
        /// survives.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            FileExistsAction fileExistsAction = DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None;
            return GetFileName(FileName, fileExistsAction);
        }


        /// <summary>
        /// Functionality to save data in the product folder under the user's application data folder
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="DeleteIfExist"></param>
        /// <returns></returns>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            FileExistsAction fileExistsAction = DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None;
            return GetFileNameInToolsFolder(FileName, fileExistsAction);
        }

        /// <summary>
        /// Builds %AppData%\product\subproduct without creating it, and the _HACK key, read last,
        /// overrides the regular sub-product key. Unlike GetFileName it does not switch to the E49
        /// static folder in the wood framing and documentation modes, so the two can return
        /// different folders.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            string applicationDataFolderName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productFolderName = Properties.Resources.ApplicationData_ProductELSANO;
            string subProductFolderName = Properties.Resources.ApplicationData_SubProductELSANO;
            productFolderName = ConfigAppDomain.GetValue("ApplicationData_ProductELSANO", productFolderName);
            subProductFolderName = ConfigAppDomain.GetValue("ApplicationData_SubProductELSANO", subProductFolderName);
            subProductFolderName = ConfigAppDomain.GetValue("ApplicationData_SubProductELSANO_HACK", subProductFolderName);

            string sppath = Path.Combine(productFolderName, subProductFolderName);


            return Path.Combine(applicationDataFolderName, sppath);
        }
        /// <summary>
        /// Appends folderName to the product and sub-product folder and, by default, creates it
        /// through InputOutputUtilities when it is missing.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            string root = GetApplicationDataAndToolFolder();
            root = Path.Combine(root, folderName);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(root))
                InputOutputUtilities.CreateDirectory(root);
            return root;
        }

        /// <summary>
        /// Skips the sub-product level: the result is %AppData%\product\toolName, created only on
        /// request, since createIfNotExist defaults to false here.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string applicationDataFolderName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productFolderName = Properties.Resources.ApplicationData_ProductELSANO;
            productFolderName = ConfigAppDomain.GetValue("ApplicationData_ProductELSANO", productFolderName);

            string sppath = Path.Combine(productFolderName, toolName);

            string full = Path.Combine(applicationDataFolderName, sppath);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(full))
                InputOutputUtilities.CreateDirectory(full);

            return full;
        }  
        
        /// <summary>
        /// Uses neither resources nor AppDomain overrides: both names are taken verbatim, giving
        /// %AppData%\t4rName\toolWithVersionName, and nothing is created.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            string applicationDataFolderName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(applicationDataFolderName, t4rName, toolWithVersionName);
        }


        /// <summary>
        /// Returns the product folder alone, the common parent of the sub-product and tool folders
        /// above; it is not created.
        /// </summary>
        public static string GetApplicationData()
        {
            string applicationDataFolderName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productFolderName = Properties.Resources.ApplicationData_ProductELSANO;
            productFolderName = ConfigAppDomain.GetValue("ApplicationData_ProductELSANO", productFolderName);
            return Path.Combine(applicationDataFolderName, productFolderName);
        }
        /// <summary>
        /// Central resolver for files in the product and sub-product folder. The name is first
        /// passed through StringUtils.PrepareFileName and may contain subfolders, and the whole
        /// directory chain is created before the FileExistsAction is applied.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            string pathName;

            FileName = StringUtils.PrepareFileName(FileName);

            string applicationDataFolderName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string productFolderName = Properties.Resources.ApplicationData_ProductELSANO;
            string subProductFolderName = Properties.Resources.ApplicationData_SubProductELSANO;
            productFolderName = ConfigAppDomain.GetValue("ApplicationData_ProductELSANO", productFolderName);

            subProductFolderName = ConfigAppDomain.GetValue("ApplicationData_SubProductELSANO", subProductFolderName);

            // In the wood framing, CLT and documentation modes the sub-product level comes from
            // the E49 static folder key. Its fallback is the resource default rather than the
            // value just read, so the regular sub-product override is dropped in these modes.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
              subProductFolderName = ConfigAppDomain.GetValue("ApplicationData_SubProductE49StaticFolder", Properties.Resources.ApplicationData_SubProductELSANO);
            }
            // Read last, so when it is set it wins over every earlier choice, including the static
            // folder above.
            subProductFolderName = ConfigAppDomain.GetValue("ApplicationData_SubProductELSANO_HACK", subProductFolderName);

            pathName = Path.Combine(productFolderName, subProductFolderName);

            // Combining and then splitting again lets FileName carry subfolders: product P,
            // sub-product S and FileName cfg\a.xml give pathName P\S\cfg and fileName a.xml.
            string fullName = Path.Combine(pathName, FileName);
            string fileName = Path.GetFileName(fullName);  // Explicitly take just file name and omit directory
            pathName = Path.GetDirectoryName(fullName);
            string pathNameCombined = Path.Combine(applicationDataFolderName, pathName);
            if (!Directory.Exists(pathNameCombined)) // if path not exist create directories for path creating step by step
            {
                // Each level under %AppData% is created in turn; levels that already exist are
                // left alone.
                string[] arrayFoldersToCreate = pathName.Split('\\');
                string path = applicationDataFolderName;
                foreach (string folderName in arrayFoldersToCreate)
                {
                    path = Path.Combine(path, folderName);
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                }
            }
            string fullPath = pathNameCombined + @"\" + fileName;
            // The action applies only when the file exists; otherwise the path is returned as is,
            // even for AddIndex.
            if (File.Exists(fullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.None:
                        break;

                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                            try { File.Delete(fullPath); } // if file is locked create unique name
                            catch (Exception)
                            {
                                // Indexed names use only the last segment of FileName, so for
                                // cfg\a.xml the candidates are a1.xml, a2.xml and so on inside the
                                // already resolved cfg folder.
                                int i = 1;
                                do
                                {
                                    string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                    fullPath = Path.Combine(pathNameCombined, newFileName);
                                    i++;
                                }
                                while (File.Exists(fullPath));
                            }
                        break;

                    case FileExistsAction.AddIndex:
                        int j = 1;
                        do
                        {
                            string newFileName = Path.GetFileNameWithoutExtension(FileName) + j.ToString() + Path.GetExtension(FileName);
                            fullPath = Path.Combine(pathNameCombined, newFileName);
                            j++;
                        }
                        while (File.Exists(fullPath));
                        break;
                    default:
                        break;
                }
            }

            // For DeleteOrAddIndex and AddIndex this can differ from the requested name, so
            // callers must use the returned path.
            return fullPath;
        }
        /// <summary>
        /// Works under the local, non-roaming application data folder with a caller-given Folder
        /// and no product lookup; only Delete acts on an existing file, and the other actions
        /// return the existing path untouched.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            string applicationDataFolderName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string fullFolder = Path.Combine(applicationDataFolderName, Folder);

            if (!Directory.Exists(fullFolder)) // if path not exist create directories for path creating step by step
            {
                // Each backslash-separated level of Folder is appended under LocalApplicationData
                // and created if missing.
                string[] arrayFoldersToCreate = Folder.Split('\\');
                string path = applicationDataFolderName;
                for (int k = 0; k < arrayFoldersToCreate.Length; k++)
                {
                    path = path + "\\" + arrayFoldersToCreate[k];
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                }
            }
            string fullPath = Path.Combine(fullFolder, FileName);
            if (File.Exists(fullPath))
                if (fileExistsAction == FileExistsAction.Delete)
                    InputOutputUtilities.DeleteFile(fullPath);
            return fullPath;
        }

        /// <summary>
        /// Folder is an absolute folder used as given; the FileExistsAction handling matches
        /// GetFileName.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string fullFolder = Folder;

            if (!Directory.Exists(fullFolder)) // if path not exist create directories for path creating step by step
            {
                // Folder is created, then the sub-folders FileName names before its last segment.
                string[] arrayFoldersToCreate = FileName.Split('\\');
                string path = Folder;
                Directory.CreateDirectory(path);
                // Example: Folder C:\Out and FileName a\b\c.xml create C:\Out, C:\Out\a and
                // C:\Out\a\b.
                for (int k = 0; k < arrayFoldersToCreate.Length - 1; k++)
                {
                    path = path + "\\" + arrayFoldersToCreate[k];
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                }
            }
            string fullPath = fullFolder + @"\" + FileName;
            if (File.Exists(fullPath))
                switch (fileExistsAction)
                {
                    case FileExistsAction.None:
                        break;

                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:

                        try { File.Delete(fullPath); } // if file is locked create unique name
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                // Indexed candidates are built in Folder itself from the last
                                // segment of FileName: for sub\a.xml they are Folder\a1.xml,
                                // Folder\a2.xml and so on.
                                fullPath = Path.Combine(fullFolder, newFileName);
                                i++;
                            }
                            while (File.Exists(fullPath));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        int j = 1;
                        do
                        {
                            string newFileName = Path.GetFileNameWithoutExtension(FileName) + j.ToString() + Path.GetExtension(FileName);
                            fullPath = Path.Combine(fullFolder, newFileName);
                            j++;
                        }
                        while (File.Exists(fullPath));
                        break;

                    default:
                        break;
                }
            return fullPath;
        }
        /// <summary>
        /// Returns only the product folder name, relative and without %AppData%, after the
        /// AppDomain override.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string productFolderName = Properties.Resources.ApplicationData_ProductELSANO;
            return ConfigAppDomain.GetValue("ApplicationData_ProductELSANO", productFolderName);
        }
        /// <summary>
        /// Returns Folder joined with FolderName, creating each backslash-separated level of
        /// FolderName under Folder when the full folder is missing.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string fullFolder = Path.Combine(Folder, FolderName);

            if (!Directory.Exists(fullFolder)) // if path not exist create directories for path creating step by step
            {
                string[] arrayFoldersToCreate = FolderName.Split('\\');
                string path = Folder;
                for (int k = 0; k < arrayFoldersToCreate.Length; k++)
                {
                    path = path + "\\" + arrayFoldersToCreate[k];
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                }
            }
            return fullFolder;
        }
        /// <summary>
        /// Functionality to save data in the product folder under the user's application data folder
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="fileExistsAction"></param>
        /// <returns></returns>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            string applicationDataFolderName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string productFolderName = Properties.Resources.ApplicationData_ProductELSANO;
            productFolderName = ConfigAppDomain.GetValue("ApplicationData_ProductELSANO", productFolderName);

            // Files here sit directly in the product folder, one level above the sub-product
            // folders that GetFileName uses.
            string fullFolder = Path.Combine(applicationDataFolderName, productFolderName);

            if (!Directory.Exists(fullFolder)) // if path not exist create directories for path creating step by step
            {
                // The product name may itself hold backslash-separated levels, each created under
                // %AppData%.
                string[] arrayFoldersToCreate = productFolderName.Split('\\');
                string path = applicationDataFolderName;
                for (int k = 0; k < arrayFoldersToCreate.Length; k++)
                {
                    path = path + "\\" + arrayFoldersToCreate[k];
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                }
            }
            // FileName is appended as is; unlike GetFileName, subfolders inside it are not created
            // here.
            string fullPath = fullFolder + @"\" + FileName;
            if (File.Exists(fullPath))
                switch (fileExistsAction)
                {
                    case FileExistsAction.None:
                        break;
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try { File.Delete(fullPath); } // if file is locked create unique name
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                fullPath = Path.Combine(fullFolder, newFileName);
                                i++;
                            }
                            while (File.Exists(fullPath));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        int j = 1;
                        do
                        {
                            string newFileName = Path.GetFileNameWithoutExtension(FileName) + j.ToString() + Path.GetExtension(FileName);
                            fullPath = Path.Combine(fullFolder, newFileName);
                            j++;
                        }
                        while (File.Exists(fullPath));
                        break;
                    default:
                        break;
                }
            return fullPath;
        }
        /// <summary>
        /// Resolves through GetFileName with Delete, so the directory chain exists and any existing
        /// file is removed before the new XML is written.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            string fullPath = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }
        /// <summary>
        /// Uses the given product and sub-product folders instead of the configured ones, creating
        /// them under %AppData% and deleting any existing file before writing.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string pathName = Path.Combine(productFolder, subProductFolder);
            string applicationDataFolderName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string fullFolder = Path.Combine(applicationDataFolderName, pathName);

            if (!Directory.Exists(fullFolder)) // if path not exist create directories for path creating step by step
            {
                string[] arrayFoldersToCreate = pathName.Split('\\');
                string path = applicationDataFolderName;
                for (int k = 0; k < arrayFoldersToCreate.Length; k++)
                {
                    path = path + "\\" + arrayFoldersToCreate[k];
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                }
            }
            string fullPath = GetFullPath(fullFolder, sFileName, FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }
        /// <summary>
        /// Resolving the path with Delete already removes the file and creates the folders; the
        /// outer call then receives that path.
        /// </summary>
        public static void DeleteFile(string sFileName)
        {
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }
        /// <summary>
        /// Resolves without deleting and returns null when no file exists; resolving still creates
        /// the folder chain, so a read can leave empty folders behind.
        /// </summary>
        public static Object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            string fullPath = ApplicationData.GetFileName(sFileName, false);

            if (File.Exists(fullPath))
                return Serializer.DeserializeXml(oSerializationClass, fullPath);
            else
                return null;
        }

        /// <summary>
        /// Unlike the overload above, this read creates no folders; a missing file yields null.
        /// </summary>
        public static Object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string pathName = Path.Combine(productFolder, subProductFolder);
            string fullPath = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), pathName), sFileName, FileExistsAction.None);

            if (File.Exists(fullPath))
                return Serializer.DeserializeXml(oSerializationClass, fullPath);
            else
                return null;
        }
        /// <summary>
        /// Only builds the path; with None nothing is deleted or created.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string pathName = Path.Combine(productFolder, subProductFolder);
            string fullPath = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), pathName), sFileName, FileExistsAction.None);

            return fullPath;
        }
        /// <summary>
        /// Shared FileExistsAction logic for callers that already know the folder; folder and
        /// FileName are joined with a literal backslash, and no folder is created.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string fullPath = folder + @"\" + FileName;
            if (File.Exists(fullPath))
                switch (fileExistsAction)
                {
                    case FileExistsAction.None:
                        break;

                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:

                            try { File.Delete(fullPath); } // if file is locked create unique name
                            catch (Exception)
                            {
                                int i = 1;
                                do
                                {
                                    string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                    fullPath = Path.Combine(folder, newFileName);
                                    i++;
                                }
                                while (File.Exists(fullPath));
                            }
                        break;

                    case FileExistsAction.AddIndex:
                        int j = 1;
                        do
                        {
                            string newFileName = Path.GetFileNameWithoutExtension(FileName) + j.ToString() + Path.GetExtension(FileName);
                            fullPath = Path.Combine(folder, newFileName);
                            j++;
                        }
                        while (File.Exists(fullPath));
                        break;

                    default:
                        break;
                }
            return fullPath;
        }

        /// <summary>
        /// Check Write Permitions when only write is allowed - attempt is written deleted and returned value
        /// </summary>
        /// <returns>bool result</returns>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
          // Uses the resource names directly, so the AppDomain overrides read elsewhere in this
          // class do not change which folder is tested.
          string applicationDataFolderName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string folderToCreate = Path.Combine(Properties.Resources.ApplicationData_ProductELSANO, Properties.Resources.ApplicationData_SubProductELSANO);
            string pathName = Path.Combine(applicationDataFolderName, folderToCreate);

            string fullPath = $"{pathName}" + @"\" + "test_Permissions.txt";


            // When the product and sub-product folder does not exist, the probe is written to the
            // %AppData% root instead.
            if (Directory.Exists(pathName))
            {
                try
                {
                    // FileMode.Create overwrites any existing test_Permissions.txt; writing one
                    // line and then deleting the file exercises both write and delete rights.
                    using (FileStream fs = new FileStream(fullPath, FileMode.Create))
                    {
                        using (var sw = new StreamWriter(fs))
                        {
                            sw.WriteLine("some text");
                        }
                    }
                    File.Delete(fullPath);
                }

                catch (System.UnauthorizedAccessException)
                {
                    return false;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
            else
            {
                fullPath = $"{applicationDataFolderName}" + @"\" + "test_Permissions.txt";

                try
                {
                    using (FileStream fs = new FileStream(fullPath, FileMode.Create))
                    {
                        using (var sw = new StreamWriter(fs))
                        {
                            sw.WriteLine("sometext");
                        }
                    }
                    File.Delete(fullPath);
                }

                catch (System.UnauthorizedAccessException)
                {
                    return false;
                }
                catch (System.Exception)
                {
                    return false;
                }

            }






            return true;
        }

        /// <summary>
        /// Check Write Permitions when only write is allowed - attempt is written deleted and returned value
        /// </summary>
        /// <returns>bool result</returns>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            // A missing folder returns false without a probe, unlike the parameterless overload,
            // which falls back to %AppData%.
            string fullPath = $"{folder}" + @"\" + "test_Permissions.txt";

            if (Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(fullPath, FileMode.Create))
                    {
                        using (var sw = new StreamWriter(fs))
                        {
                            sw.WriteLine("some text");
                        }
                    }
                    File.Delete(fullPath);
                }

                catch (System.UnauthorizedAccessException)
                {
                    return false;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
            else
                return false;





            return true;
        }

        /// <summary>
        /// Returns null both when the file is missing and when resolving or deserializing throws.
        /// </summary>
        public static Object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try { return ApplicationData.DeserializeXml(oSerializationClass, sFileName); }
            catch (Exception) { return null; }
        }



        /// <summary>
        /// Reads from an explicit path without creating folders; a missing file yields null, and
        /// the flag is passed through to Serializer.
        /// </summary>
        public static Object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }

            else
                return null;
        }



        /// <summary>
        /// Same as GetFileName with None; the folder chain is still created as a side effect.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }
        /// <summary>
        /// Both names are resolved in the configured folder, and the target is deleted first so
        /// File.Copy, which does not overwrite here, can succeed. Any failure is swallowed: if the
        /// copy fails the old file stays, and if only the delete fails both files remain.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                string old = GetFileName(pathOld, false);
                string newPath = GetFileName(pathNew, true);
                File.Copy(old, newPath);
                File.Delete(old);
            }
            catch (Exception)
            {
            }
        }
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }
        /// <summary>
        /// Keeps the existing file's creation and last-write times: the XML is written to a temp
        /// file, the old times are set on it, and it is copied over the original before the temp
        /// file is deleted. If any step throws, the object is written straight to fullPath without
        /// that treatment.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            if (File.Exists(fullPath))
            {
                try
                {
                    string tempPath = FileNameUtils.GetFileTempName(fullPath);
                    DateTime lastWriteTime = FileInfoUtils.GetLastWriteTime(fullPath);
                    DateTime creationTime = FileInfoUtils.GetCreationTime(fullPath);
                    Serializer.SerializeXml(oSerializationObject, tempPath);
                    FileInfoUtils.SetCreationTime(tempPath, creationTime);
                    FileInfoUtils.SetLastWriteTime(tempPath, lastWriteTime);
                    InputOutputUtilities.CopyFile(tempPath, fullPath);
                    InputOutputUtilities.DeleteFile(tempPath);
                }
                catch
                {
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Builds the folder path only; nothing is created.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string pathName = Path.Combine(productFolder, subProductFolder);
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), pathName);
        }

        /// <summary>
        /// Failures, such as a locked or missing file, are ignored.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                File.Delete(fullPath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies into the configured product folder after deleting any file of the same name;
        /// returns an empty string instead of throwing when the copy fails.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            string fullPath = GetFileName(destinationFileName, true);
            try
            {
                File.Copy(sourceFullFileName, fullPath);
                return fullPath;
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Registers libraryPath in Revit's library path table under T4B plus displayName, after
        /// first clearing entries under the bare name and under the T4B and T4R prefixes.
        /// </summary>
        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);

            // The table is read again after the removal; if that succeeded, the prefixed key is
            // gone, so the loop finds no match and the entry is added below.
            IDictionary<string, string> paths_ = application.ControlledApplication.GetLibraryPaths();
            displayName = "T4B " + displayName;
            foreach (var item in paths_)
            {
                if (item.Key.Equals(displayName))
                {
                    if (!item.Value.Equals(libraryPath))
                    {
                        paths_.Remove(item);
                        paths_.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(paths_);
                        return;
                    }
                    else
                        return;
                }
            }
            paths_.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(paths_);
        }
        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
        {
        }

        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            // Any failure, including GetLibraryPaths or SetLibraryPaths throwing, is ignored.
            try
            {
                IDictionary<string, string> paths = application.ControlledApplication.GetLibraryPaths();

                // The same variable holds the T4B key first and the T4R key after it.
                string DisplayName = "T4B " + displayName; {
                    bool isChanged = false;
                    // The bare displayName is checked too, so unprefixed entries are removed as
                    // well.
                    if (paths.ContainsKey(displayName))
                    {
                        paths.Remove(displayName);
                        isChanged = true;
                    }
                    if (paths.ContainsKey(DisplayName))
                    {
                        paths.Remove(DisplayName);
                        isChanged = true;
                    }
                    DisplayName = "T4R " + displayName;
                    if (paths.ContainsKey(DisplayName))
                    {
                        paths.Remove(DisplayName);

                        isChanged = true;
                    }

                    // The table is written back only when something was removed.
                    if (isChanged)
                        application.ControlledApplication.SetLibraryPaths(paths);
                }
            }
            catch { }
        }
    }
}
