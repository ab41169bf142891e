/*
 * Shows an exception's message in an error message box titled with the short name of the
 * exception's type.
 */
using System;
using System.Windows.Forms;

namespace BrinoLix.LoggingUtility.ExceptionHandlingForms
{
    public static class ExceptionHandler
    {
        public static void Show(Exception exception)
        {
            MessageBox.Show(exception.Message, exception.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
