/*
 * Declares two Prism pub-sub event types, each carrying a CustomConnectionBase payload, through
 * which top cover and bottom pad block item changes are published.
 */
namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.ViewModel
{
	/// <summary>
	/// The empty body adds nothing; Subscribe and Publish come from Prism's PubSubEvent.
	/// </summary>
	public class TopCoverBlockItemsAddedOrRemovedEvent : Prism.Events.PubSubEvent<BrinoLix.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model.CustomConnectionBase> { }
	public class BottomPadBlockItemsAddedOrRemovedEvent : Prism.Events.PubSubEvent<BrinoLix.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model.CustomConnectionBase> { }
}
