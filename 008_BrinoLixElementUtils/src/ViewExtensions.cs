/*
 * Reads and writes a Revit view's Name property; the setter changes the document, so it needs an
 * open transaction.
 */
using Autodesk.Revit.DB;

namespace BrinoLix.ElementUtils
{
    public static class ViewExtensions
    {
        public static void SetViewName(View view, string name)
        {
            view.Name = name;
        }

        public static string GetViewName(View view)
        {
            return view.Name;
        }
    }
}
