/*
 * Keeps a cancel-button visibility flag that HideCancelButton clears and nothing here resets.
 */
namespace BrinoLix.ProgressBar
{
    public static class Progress
    {
        private static bool _cancelButtonVisible = true;

        public static void HideCancelButton()
        {
            _cancelButtonVisible = false;
        }
    }
}
