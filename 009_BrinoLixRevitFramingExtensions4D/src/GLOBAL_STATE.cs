namespace BrinoLix.Revit.FramingExtensions4D
{
    /// <summary>
    /// What the running tool works on; the tool sets it when it starts.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public enum FrameHostType
        {
            Wall,
            Floor,
            Roof
        }

        public static FrameHostType FRAME_HOST_TYPE = FrameHostType.Wall;

        public static bool STEEL_TOOL;

        public static bool CONCRETE_TOOL;

        public static bool IsSteelTool()
        {
            return STEEL_TOOL;
        }

        public static bool IsConcreteTool()
        {
            return CONCRETE_TOOL;
        }

        public static bool IsRoof()
        {
            return FRAME_HOST_TYPE == FrameHostType.Roof;
        }

        public static string GetFrameHostString()
        {
            return FRAME_HOST_TYPE.ToString();
        }
    }

    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// Shows every node of the configuration trees, the hidden ones too.
        /// </summary>
        public static bool OPEN_ALL_TREE;
    }
}
