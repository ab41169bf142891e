/*
 * Base for configuration tabs whose two pictures follow the mouse. A subclass sets BaseImagePath
 * and BaseImageName and then calls SetDefaultImages, which puts the 2D picture in TabInnerImage
 * and the 3D picture in TabOutterImage. When the view runs MouseEnterCommand with a
 * UiGroupCaption, that caption's image suffixes select variant pictures, and MouseLeaveCommand
 * restores the defaults. Every path goes through GetBaseImagePath, which reads the global host
 * type and steel-tool flag on each call and may swap the image folder for a floor or metal
 * variant.
 */
using System;
using System.Windows.Input;
using System.Xml.Serialization;
using Ac.Mui;
using Ac.WpfControls;
using BrinoLix.CommonControls.UI.TreeConfiguration.Classes;
using BrinoLix.Wpf.Extensions.Base;
using BrinoLix.Wpf.Extensions.EventsHandlers.WeakAction;
using BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        public int SelectedTypeTabIndex { get; set; }

        private ICommand _mouseEnterCommand;
        private ICommand _mouseLeaveCommand;

        /// <summary>
        /// A folder prefix ending in a backslash. The image name is appended to it directly, and
        /// GetBaseImagePath matches it against the Resources\Images root.
        /// </summary>
        public string BaseImagePath = "";
        public string BaseImageName = "";

        /// <summary>
        /// Passes no add or remove actions. Subclasses must set BaseImagePath and BaseImageName
        /// before SetDefaultImages, or the paths come out as just _2D.png and _3D.png.
        /// </summary>
        public MouseMoveChangeImageTabBase():base(null,null)
        {
            
        }
        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
        {
            
        }

        /// <summary>
        /// Sets the 3D picture first, then the 2D one, both without a suffix. MouseLeave also calls
        /// this.
        /// </summary>
        public void SetDefaultImages()
        {
            SetSecondaryImage("");
            SetPrimaryImage("");
        }

         /// <summary>
         /// Example: with BaseImageName CNC_Nailing_Tab1 and parameter A, the outer image ends in
         /// CNC_Nailing_Tab1_3D_A.png. A null, empty or blank parameter gives
         /// CNC_Nailing_Tab1_3D.png.
         /// </summary>
         private void SetSecondaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
            }
            else
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D" + ".png";
            }
        }

        /// <summary>
        /// Non-wall hosts get ImagesFloorMetal with the steel tool and ImagesFloorWood otherwise.
        /// Wall hosts get ImagesM with the steel tool and keep BaseImagePath unchanged without it.
        /// Replace only acts on the matching root text, so a path that lacks that root comes back
        /// unchanged.
        /// </summary>
        private string GetBaseImagePath()
        {
            string defaultPath = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";

            // Paths under NonSheathingParts swap that subtree's Images folder instead of the
            // shared Resources\Images one.
            if (BaseImagePath.Contains("NonSheathingParts"))
            {
                defaultPath = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";
                if (GLOBAL_STATE.FRAME_HOST_TYPE != GLOBAL_STATE.FrameHostType.Wall)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(defaultPath, "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal");
                    }
                    else
                    {
                        return BaseImagePath.Replace(defaultPath, "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");
                    }
                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(defaultPath, "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM");
                    }
                }
            }
            else
            {
                // Example: for a non-wall host without the steel tool,
                // ...Resources\Images\Tabs\CNC\ becomes ...Resources\ImagesFloorWood\Tabs\CNC\.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != GLOBAL_STATE.FrameHostType.Wall)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(defaultPath, "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal");
                    }
                    else
                    {
                        return BaseImagePath.Replace(defaultPath, "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");
                    }
                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(defaultPath, "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM");
                    }
                }
            }
            return BaseImagePath;
        }

        private void SetPrimaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                // Example: BaseImageName CNC_Mark_Tab with parameter B gives
                // CNC_Mark_Tab_2D_B.png.
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
            }
            else
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D" + ".png";
            }
        }

        /// <summary>
        /// XmlIgnore keeps the command out of XML serialization of the tab.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseEnterCommand
        {
            get
            {
                // Created on first read and reused after that. Assigning through the setter
                // replaces it, and assigning null makes the next read create a new one.
                if (_mouseEnterCommand == null)
                    _mouseEnterCommand = new RelayCommandWithRS(param => MouseEnter(param));
                return _mouseEnterCommand;
            }
            set
            {
                _mouseEnterCommand = value;
                
            }
        }

        [XmlIgnore]
        public ICommand MouseLeaveCommand
        {
            get
            {
                if (_mouseLeaveCommand == null)
                    _mouseLeaveCommand = new RelayCommandWithRS(param => MouseLeave(param));
                return _mouseLeaveCommand;
            }
            set
            {
                _mouseLeaveCommand = value;
            }
        }

        private void MouseEnter(object param)
        {
            // Any exception while the images are being set is caught and ignored, so the handler
            // does not throw to the view. An image set before the exception keeps its new value.
            try
            {
                if (param != null)
                {
                    // A parameter that is null or not a UiGroupCaption leaves both images
                    // unchanged.
                    if (param is UiGroupCaption elementWithImages)
                    {
                        if (!string.IsNullOrWhiteSpace(elementWithImages.DisplayImage))
                        {
                            // The 2D picture is set before the 3D one here, the reverse of the
                            // order in SetDefaultImages.
                            SetPrimaryImage(elementWithImages.DisplayImage);
                        }
                        else
                        {
                            SetPrimaryImage("");
                        }

                        if (!string.IsNullOrWhiteSpace(elementWithImages.DisplayImageSecondary))
                        {
                            SetSecondaryImage(elementWithImages.DisplayImageSecondary);
                        }
                        else
                        {
                            SetSecondaryImage("");
                        }

                    }
                }
            }
            catch
            {

            }
        }



        /// <summary>
        /// Ignores its parameter and restores both default images.
        /// </summary>
        private void MouseLeave(object param)
        {
            SetDefaultImages();
        }
    }
    
}
