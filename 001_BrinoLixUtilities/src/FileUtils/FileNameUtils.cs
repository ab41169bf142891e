namespace BrinoLix.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        /// <summary>
        /// A temporary file name in the same folder as the given file.
        /// </summary>
        public static string GetFileTempName(string path)
        {
            return path + ".tmp";
        }
    }
}
