namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    /// <summary>
    /// A caption of a group of options, with the suffixes of its 2D and 3D preview images.
    /// </summary>
    public class UiGroupCaption
    {
        public string DisplayImage { get; set; }

        public string DisplayImageSecondary { get; set; }
    }
}
