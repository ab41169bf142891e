/*
 * Declares ElementOrLinkedElement, a class with no members of its own.
 */
namespace BrinoLix.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers
{
    public class ElementOrLinkedElement
    {
    }
}
