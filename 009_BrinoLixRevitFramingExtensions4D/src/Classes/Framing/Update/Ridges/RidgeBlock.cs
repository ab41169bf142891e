/*
 * Pairs a connection object with the settings for that block.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges
{
	public class RidgeBlock
	{
		public CustomConnectionBase Block { get; set; }
		/// <summary>
		/// Starts non-null, with both flags true, unless a caller reassigns it.
		/// </summary>
		public RidgeBlockSettings BlockSettings { get; set; } = new RidgeBlockSettings();


	}
}
