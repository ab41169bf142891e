/*
 * Snapshot of a type's name, family name, UID, width and depth, copied from a CommonTypeInfoBase,
 * a SerializedType or raw values, and matched against either source type by identity alone.
 */
#region Usings
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
#endregion

namespace BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class OriginalTypeInfoNotFoundInCurrentProject
    {
        public string TypeName { get; set; }
        /// <summary>
        /// Has no setter, so the family name is fixed once a constructor sets it, while the other
        /// values can still change.
        /// </summary>
        public string TypeFamilyName { get; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }
        public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }
        public OriginalTypeInfoNotFoundInCurrentProject(OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }
        /// <summary>
        /// Takes the family name before the type name, which is the reverse of the property order.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth)
        {
            TypeFamilyName = typeFamilyName;
            TypeName = typeName;
            TypeUID = typeUid;
            Width = width;
            Depth = depth;
        }
        /// <summary>
        /// Matches only on name, family name and UID using case-sensitive string ==, so width 0.5
        /// against 0.6 still matches. A null argument gives false, and two null strings count as
        /// equal.
        /// </summary>
        public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
        {
            return commonTypeInfo != null
                && commonTypeInfo.TypeName == TypeName
                && commonTypeInfo.TypeFamilyName == TypeFamilyName
                && commonTypeInfo.TypeUID == TypeUID;
        }
        /// <summary>
        /// Applies the same identity rule as the overload above to serialized types.
        /// </summary>
        public bool IsEqaulTo(OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            return commonTypeInfo != null
                && commonTypeInfo.TypeName == TypeName
                && commonTypeInfo.TypeFamilyName == TypeFamilyName
                && commonTypeInfo.TypeUID == TypeUID;
        }
    }
}
