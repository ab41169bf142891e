/*
 * Collects report entries, each holding a type, a Revit element and a message, in one static list
 * shared across the AppDomain.
 */
using Autodesk.Revit.DB;
using BrinoLix.WorkshopDrawings.Assembly.Log;
using System.Collections.Generic;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    public class AssemblyErrorReportItem
    {
        public ReportItemType Type { get; set; }

        public Element Element { get; set; }

        public string Message { get; set; }
    }

    public static class AssemblyErrorLoger
    {
        /// <summary>
        /// Entries keep the order in which Log was called, and they stay until a caller clears the
        /// list.
        /// </summary>
        public static List<AssemblyErrorReportItem> ReportItems { get; } = new List<AssemblyErrorReportItem>();

        public static void Log(ReportItemType type, Element element, string message)
        {
            ReportItems.Add(new AssemblyErrorReportItem { Type = type, Element = element, Message = message });
        }
    }
}
