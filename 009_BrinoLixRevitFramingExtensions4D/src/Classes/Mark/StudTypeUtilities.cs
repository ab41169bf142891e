using Autodesk.Revit.DB.Structure;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;
using System.Text.RegularExpressions;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Mark
{
    public static class StudTypeUtilities
    {
        /// <summary>
        /// The caption of the stud type for the configuration, material and tab, looked up from
        /// the most to the least specific code ("enumStudType" + stud type + configuration type +
        /// material + tab tag, then without the tab tag, and so on); the stud type's own words
        /// where no caption is given.
        /// </summary>
        public static string GetEnumName(StudType studType, ConfigurationType configurationType, StructuralMaterialType materialType, string tabTag)
        {
            string name = Regex.Replace(studType.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
            string code = "enumStudType" + studType;
            foreach (string part in new[] { "", configurationType.ToString(), materialType.ToString(), tabTag })
            {
                code += part;
                name = FramingLocalizationUtils.GetString(code, name);
            }
            return name;
        }
    }
}
