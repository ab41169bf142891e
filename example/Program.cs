/*
 * Command-line tool that prints the part configuration tree. It parses a frame host and a
 * material, and stores them in GLOBAL_STATE. It then builds a TreeNodesInfoVM and prints, for each
 * of its TreeNodeInfoVM properties, the display name, whether it is shown, and the image file
 * name.
 */
using Autodesk.Revit.DB.Structure;
using BrinoLix.Revit.FramingExtensions4D;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using BrinoLix.Revit.FramingExtensions4D.Forms;
using System;
using System.Linq;

namespace Example
{
    /// <summary>
    /// Prints the part configuration tree for a frame host (Wall, Floor or Roof) and a material
    /// (Wood or Steel).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Enum.TryParse is case-sensitive here, so "roof" fails while "Roof" passes. Numeric
            // strings such as "1" are also accepted. Any failure, or a wrong argument count, gives
            // exit code 2.
            if (args.Length != 2
                || !Enum.TryParse(args[0], out GLOBAL_STATE.FrameHostType host)
                || !Enum.TryParse(args[1], out StructuralMaterialType material))
            {
                Console.Error.WriteLine("usage: Example.exe Wall|Floor|Roof Wood|Steel");
                return 2;
            }

            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            // Any material other than Steel leaves STEEL_TOOL false. CONCRETE_TOOL is not set
            // here.
            GLOBAL_STATE.STEEL_TOOL = material == StructuralMaterialType.Steel;
            // The cast converts by numeric value; in GLOBAL_STATE's enum, Wall is 0, Floor is 1
            // and Roof is 2.
            var tree = new TreeNodesInfoVM((FrameHostType)host, material);

            // Only properties typed exactly TreeNodeInfoVM are printed. Reflection's GetProperties
            // does not promise any particular order.
            foreach (var property in typeof(TreeNodesInfoVM).GetProperties().Where(p => p.PropertyType == typeof(TreeNodeInfoVM)))
            {
                var node = (TreeNodeInfoVM)property.GetValue(tree);
                // The image path is cut after its last "Tree\", so "Images\Tree\Wall.png" prints
                // as "Wall.png". A path without that text prints whole.
                Console.WriteLine($"{node.DisplayName,-32} {(node.IsVisible ? "shown" : "hidden"),-7} {node.ResourceImage.Split(new[] { "Tree\\" }, StringSplitOptions.None).Last()}");
            }
            return 0;
        }
    }
}
