/*
 * Holds a Revit element together with a KeyValue, so the two travel as one object; the constructor
 * stores both references as given, including null.
 */
using Autodesk.Revit.DB;
using BrinoLix.ElementExtentions.StorageClasses;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        //------------------------------------------------------------
        // FIELDS

        public Element Element;
        /// <summary>
        /// Both fields are public and writable, so callers can replace either one after
        /// construction.
        /// </summary>
        public KeyValue KeyValue;

        //------------------------------------------------------------
        // CONSTRUCTOR

        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }

        //------------------------------------------------------------
    }
}
