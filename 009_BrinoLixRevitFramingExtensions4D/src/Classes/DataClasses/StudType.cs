/*
 * Lists stud kinds; INVALID comes first, so it has the value zero and is the default of an unset
 * StudType.
 */
namespace BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses
{
    public enum StudType
    {
        INVALID,
        VerticalStud,
        TopStud,
        BottomStud,
        NoggingStud,
        KingStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomTrimmerStud,
        SillStud,
        HeaderStud,
        TopSupportHeaderStud,
        TopCrippleStud,
        BottomCripleStud,
        WallEndFEnd
    }
}
