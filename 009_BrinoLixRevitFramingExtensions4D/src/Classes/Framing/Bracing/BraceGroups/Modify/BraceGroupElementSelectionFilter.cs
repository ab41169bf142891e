/*
 * Restricts Revit picking to elements that pass the wrapped stud filter and also belong to a
 * bracing group segment of their frame; references are always rejected.
 */
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB;
using BrinoLix.Revit.FramingExtensions4D.Classes.Selection;
using BrinoLix.Revit.FramingExtensions4D.Classes.Services.Search;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups.Modify
{
  public class BraceGroupElementSelectionFilter : ISelectionFilter
  {
    private readonly ISelectionFilter _studFilter;

    public BraceGroupElementSelectionFilter(ISelectionFilter studFilter)
    {
      _studFilter = studFilter;
    }

    public bool AllowElement(Element elem)
    {
      // The stud filter runs first, so the frame lookup only happens for elements it already
      // accepts.
      if (_studFilter.AllowElement(elem))
      {
        // Any exception during the lookup rejects the element instead of interrupting selection.
        try
        {
          var totalFrame = ExtractFrameRelatedDataFromElement.GetFrameFromStud(elem, null);
          // The segment is matched by the element's UniqueId.
          if (totalFrame?.CommonWallFrameInfo != null
              && totalFrame.FindBracingGroupSegmentByBeamUid(elem.UniqueId) != null)
            return true;
        }
        catch
        {
          // ignored
        }
      }

      return false;
    }

    public bool AllowReference(Reference reference, XYZ position)
    {
      return false;
    }
  }

}
