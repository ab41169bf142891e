// Stand-in for the Revit API's Element, ElementId, FamilySymbol, Dimension and IndependentTag: an
// element known by its id.
namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        private readonly int _value;

        public ElementId(int value)
        {
            _value = value;
        }

        public override string ToString()
        {
            return _value.ToString();
        }
    }

    public class Element
    {
        /// <summary>
        /// Public in this stub; Revit's Element has no public constructor.
        /// </summary>
        public Element(ElementId id)
        {
            Id = id;
        }

        public ElementId Id { get; }
    }

    public class FamilySymbol : Element
    {
        public FamilySymbol(ElementId id)
            : base(id)
        {
        }
    }

    public class Dimension : Element
    {
        public Dimension(ElementId id)
            : base(id)
        {
        }
    }

    public class IndependentTag : Element
    {
        public IndependentTag(ElementId id)
            : base(id)
        {
        }
    }
}
