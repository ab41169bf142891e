using Autodesk.Revit.DB;
using BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Modeling.Plates.TopBottomPlates.Model;
using BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Model.Layouts;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter
{
	/// <summary>
	/// Describes how one plate end is extended: the cutting plane plus how the extension was
	/// decided.
	/// </summary>
	public class EndLengthen
	{
		/// <summary>
		/// Optional setting that overrides the end miter.
		/// </summary>
		public EndLengthenType LengthenType = EndLengthenType.AutoCalculatedFromProfile;

		/// <summary>
		/// The plane in which the endLengthen will be calculated. The plane is perpendicular to the curve and direction of extension.
		/// </summary>
		public readonly Plane Plane;
		
		/// <summary>
		/// Optional setting that overrides the end miter.
		/// </summary>
		public AdditionalSerializableSettingsBase Settings { get; set; } = null;
		public EndLengthen(Plane plane, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
		{
			Plane = plane;
			LengthenType = lengthenType;
		}
		
		public EndLengthen(XYZ normal, XYZ origin, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
		{
			Plane = Plane.CreateByNormalAndOrigin(normal, origin);
			LengthenType = lengthenType;
		}

		/// <summary>
		/// Creates an endLengthen at the point moved from origin along normal by distance, marked as externally lengthened by other elements.
		/// </summary>
		public static EndLengthen CreateOrSetToPoint(EndLengthen endLengthen, XYZ origin, XYZ normal, double distance)
		{
			// The plane origin lies distance times normal beyond origin; with unit normal (0,0,1),
			// origin (0,0,3) and distance 2 it is (0,0,5).
			return new EndLengthen(normal, origin+normal*distance, EndLengthenType.ExternallyLengthenedByOtherElements);
		}

		public void SetSetting<T>(string key, T value)
		{
			// Settings stays null until the first setting is written, so readers must handle null.
			if (Settings == null)
			{
				Settings = new AdditionalSerializableSettingsBase();
			}
			Settings.SetSerializedSetting(key, value);
		}
	}
}
