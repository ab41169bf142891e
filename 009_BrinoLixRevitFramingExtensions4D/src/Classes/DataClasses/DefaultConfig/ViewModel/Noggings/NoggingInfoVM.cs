using BrinoLix.Revit.FramingExtensions4D.Forms.RP;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// One nogging row of a tab; Index counts the rows from 0.
    /// </summary>
    public class NoggingInfoVM : IRuleParameterExtendedProvider
    {
        private static readonly string[] Numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
        private static readonly int[] Values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };

        public string TAG { get; set; }

        public string GroupName { get; set; }

        public StudType StudsType { get; set; }

        public string DisplayName { get; set; }

        public int Index { get; set; }

        /// <summary>
        /// " II" for the second row, " III" for the third; the first row gets nothing.
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index < 1)
                return "";
            string roman = " ";
            int number = index + 1;
            for (int i = 0; i < Values.Length; i++)
            {
                for (; number >= Values[i]; number -= Values[i])
                    roman += Numerals[i];
            }
            return roman;
        }
    }

    /// <summary>
    /// One block row of a nogging tab; Index counts the rows from 0.
    /// </summary>
    public class NoggingBlockVm : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }

        public string GroupName { get; set; }

        public StudType StudsType { get; set; }

        public string DisplayName { get; set; }

        public int Index { get; set; }

        public string GetIndexString()
        {
            return " " + (Index + 1);
        }
    }
}
