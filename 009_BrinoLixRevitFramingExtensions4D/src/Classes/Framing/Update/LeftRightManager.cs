/*
 * Keeps the left and right segment counts given at construction and reports whether together they
 * make exactly one segment, on one side only.
 */
namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update;

public class LeftRightManager
{
	private int _leftSegmentsCount;
	private int _rightSegmentsCount;

	public LeftRightManager(int leftSegmentsCount, int rightSegmentsCount)
	{
		this._leftSegmentsCount = leftSegmentsCount;
		this._rightSegmentsCount = rightSegmentsCount;
	}

	/// <summary>
	/// (1,0) or (0,1) give true; (1,1), (2,0) and (0,0) give false.
	/// </summary>
	public bool IsTopOrBottomSegmentSingleOne()
	{
		bool onlyLeft = this._leftSegmentsCount == 1 && this._rightSegmentsCount == 0;
		bool onlyRight = this._leftSegmentsCount == 0 && this._rightSegmentsCount == 1;
		return onlyLeft || onlyRight;
	}
}
