/*
 * Pairs a Revit XYZ point with a boolean flag; the constructor stores both arguments in public
 * fields, which callers can still reassign afterwards.
 */
namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update;

using Autodesk.Revit.DB;

public class InersectionResult
{
	public XYZ Point;
	public bool DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;

	public InersectionResult(XYZ point, bool doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes)
	{
		this.Point = point;
		this.DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes = doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;
	}
}
