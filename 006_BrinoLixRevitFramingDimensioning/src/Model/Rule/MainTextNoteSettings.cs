/*
 * Pairs a text note formula with general text note settings, and runs the formula's
 * SynchronizeSelectedWithAvailabale on every non-null assignment.
 */
using BrinoLix.WorkshopDrawings.TextNote;
using BrinoLix.WorkshopDrawings.TextNote.TextNoteFormula;

namespace BrinoLix.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class MainTextNoteSettings
    {
        private TextNoteFormula _formula;
        public TextNoteFormula Formula
        {  
            get => _formula;
            set 
            {
                _formula = value;
                // The null-conditional call lets Formula be cleared to null without throwing.
                _formula?.SynchronizeSelectedWithAvailabale();
            } 
        }
        public TextNoteGeneralSettings TextNoteSettings { get; set; } 
    }
}
