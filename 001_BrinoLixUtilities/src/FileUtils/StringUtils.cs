using System.Linq;

namespace BrinoLix.Utilities.FileUtils
{
    public static class StringUtils
    {
        private const string InvalidFileNameCharacters = "<>:\"/|?*";

        /// <summary>
        /// Drops the characters a file name can't hold; backslashes stay, as they separate
        /// sub-folders.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            return new string(fileName.Where(c => !char.IsControl(c) && InvalidFileNameCharacters.IndexOf(c) < 0).ToArray());
        }
    }
}
