/*
 * Declares TextNoteGeneralSettings, a class with no members of its own.
 */
namespace BrinoLix.WorkshopDrawings.TextNote
{
    public class TextNoteGeneralSettings
    {
    }
}
