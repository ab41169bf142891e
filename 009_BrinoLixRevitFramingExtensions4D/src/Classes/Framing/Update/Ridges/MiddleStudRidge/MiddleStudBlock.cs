/*
 * Pairs a connection object with its block settings; the settings start as a new empty instance,
 * so they are non-null after construction.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

using Autodesk.Revit.DB.Structure;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges.MiddleStudRidge
{
    public class MiddleStudBlock
    {
        public MiddleStudBlockSettings BlockSettings { get; set; } = new MiddleStudBlockSettings();

        /// <summary>
        /// Stays null until a caller assigns a connection.
        /// </summary>
        public CustomConnectionBase Block { get; set; }

        public MiddleStudBlock() { }
    }

    public class MiddleStudBlockSettings
    {
        public MiddleStudBlockSettings() { }
    }
}
