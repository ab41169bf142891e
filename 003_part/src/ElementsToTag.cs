/*
 * Holds a Revit view, a list of elements or linked elements, and a tagging configuration together
 * in one settable record.
 */
using Autodesk.Revit.DB;
using BrinoLix.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using BrinoLix.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using System.Collections.Generic;

/// <summary>
/// No property is initialized here, so each stays null until a caller assigns it.
/// </summary>
internal class ElementsToTag
{
    public View View { get; set; }
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    public TaggingConfiguration TagConfig { get; set; }
}
