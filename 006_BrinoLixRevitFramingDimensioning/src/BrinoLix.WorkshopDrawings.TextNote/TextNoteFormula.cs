using System.Collections.Generic;

namespace BrinoLix.WorkshopDrawings.TextNote.TextNoteFormula
{
    public class TextNoteFormula
    {
        public List<string> AvailableParts { get; set; } = new List<string>();

        public List<string> SelectedParts { get; set; } = new List<string>();

        /// <summary>
        /// Keeps only the selected parts that are still available.
        /// </summary>
        public void SynchronizeSelectedWithAvailabale()
        {
            SelectedParts.RemoveAll(part => !AvailableParts.Contains(part));
        }
    }
}
