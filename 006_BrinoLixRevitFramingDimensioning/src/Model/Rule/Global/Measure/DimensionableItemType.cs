/*
 * Lists thirteen kinds of dimensionable item, from build_up_none to other_circumstance; their
 * values follow declaration order, starting at zero.
 */
namespace BrinoLix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure
{
    public enum DimensionableItemType
    {
        build_up_none,
        head_end,
        head_end_inverted,
        opening_opposite,
        heel_heel,
        two_diagonal_cuts,
        simple_cut,
        non_standard_cut,
        partially_covered_cut,
        half_half_cut,
        wedge_structure,
        rated_beam,
        other_circumstance
    }
}
