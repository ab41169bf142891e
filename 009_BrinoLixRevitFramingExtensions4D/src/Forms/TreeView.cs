/*
 * Builds the view model behind a settings tree window. The window has four tree nodes, each
 * holding tab providers, and their tab images are recomputed from a shared
 * SmartAssembliesSettingsVM. The window view model's constructor subscribes SettingsChangeed to
 * change events on parts of that settings object, then builds the nodes and triggers one initial
 * refresh. SettingsChangeed walks every tab provider and, by reflection, calls its
 * RefreshTabImages method with the settings. Each provider builds an image file name from a fixed
 * base name plus short suffixes picked by specific settings values, and stores it in TabInnerImage
 * or TabOutterImage. Exceptions in these steps are caught and ignored.
 */
using Prism.Events;
using System.Windows.Media;
using Ac.Mui;
using BrinoLix.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using BrinoLix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using System.Windows;
using System.Windows.Controls;
using BrinoLix.CommonControls.UI.TreeConfiguration.Classes;
using BrinoLix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using BrinoLix.Wpf.Extensions.ObservableCollections;

namespace BrinoLix.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Plain holder for a caption, two image paths, a tag and a visibility flag; it does not
    /// implement INotifyPropertyChanged, so setting a property raises no change notification.
    /// </summary>
    public class TreeNodeInfoVM
    {
        private string _displayName;

        private string _resourceImage;

        private string _previewResourceImage;

        public string PreviewResourceImage
        {
            get { return _previewResourceImage; }
            set { _previewResourceImage = value; }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public string ResourceImage
        {
            get { return _resourceImage; }
            set { _resourceImage = value; }
        }

        private bool _isVisible = true;
        
        public string TAG = "";

        /// <summary>
        /// Copies the arguments straight into the backing fields; IsVisible is not a parameter and
        /// keeps its default of true.
        /// </summary>
        public TreeNodeInfoVM(string name, string imageResource, string tag, string previewImageResource)
        {
            _displayName = name; 
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
        }
    }


    /// <summary>
    /// Tree window view model whose settings object is handed to the base constructor and is also
    /// the input for every tab image refresh.
    /// </summary>
    public class SmartAssembliesTreeWindowVM : CommonControls.UI.TreeConfiguration.Classes.TreeWindowVM
    {
        public Autodesk.Revit.DB.Document ProjectDocument { get; set; }
        /// <summary>
        /// The inline instance is replaced by the constructor argument before any subscription is
        /// made, so events are only wired to the passed-in object.
        /// </summary>
        SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();

        /// <summary>
        /// Assigning SAS changes the object passed to RefreshTabImages, but the change
        /// subscriptions made in the constructor stay on the previous object.
        /// </summary>
        public SmartAssembliesSettingsVM SAS
        {
            get { return _sas; }
            set { _sas = value; }
        }

        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator = null) : base(sas)
        {
            // The aggregator is stored on the settings object as given, including null when the
            // caller omits it.
            sas._eventAggregator = eventAggregator;

            _sas = sas;


            // Any top-level property change on the settings object refreshes all tab images.
            _sas.PropertyChanged += SettingsChangeed;

            // If MainElementPriorities or its Priorities collection is null, the exception is
            // swallowed and item changes in that list will not trigger a refresh.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch
            {
                
            }

            // Unlike the other subscriptions, this wires the visibility object's own
            // SettingsChangeed handler rather than this view model's, so its changes do not
            // refresh tab images here.
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;

            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;


            // Only the priority items present at construction are subscribed; items added to the
            // list later raise nothing here.
            _sas.DimesnionPrioritys.Priority.ForEach(x =>
            {
                x.PropertyChanged += SettingsChangeed;
            });

            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;

            // Runs after all subscriptions so the initial refresh at its end sees the fully wired
            // settings.
            InitTreeNodes();


        }

        /// <summary>
        /// Creates one instance of each tab provider and groups them into four nodes with pack-URI
        /// icons. The nodes are added to TreeNodes, then one refresh runs so tab images match the
        /// current settings before any change happens.
        /// </summary>
        void InitTreeNodes()
        {
            CommonDimensioningInViewTabProvider comDimInView = new CommonDimensioningInViewTabProvider();

            DimensioningRulesTabProvider dimRules = new DimensioningRulesTabProvider();

            NonStandartCutsTabProvider nonStCuts = new NonStandartCutsTabProvider();

            StandartCutsTabProvider stStCuts = new StandartCutsTabProvider();

            OpeningsTabProvider openings = new OpeningsTabProvider();

            MeSlitOnEqualityTabProvider meSlitOnEq = new MeSlitOnEqualityTabProvider();

            SmartDimensioningTabProvider smartDims = new SmartDimensioningTabProvider();

          
            // The main geometry node receives six tab providers, in the order they are listed.
            TreeViewNodeProvider main = new TreeViewNodeProvider("Main Element Geometry",
                new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>()
            {
                comDimInView,
                dimRules,
                nonStCuts,
                stStCuts,
                openings,
                meSlitOnEq
            },
               "MainElementGeometry");

            main.ImageResourceName =
                @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\MainGeometry.png";

            TreeViewNodeProvider smartDimNode = new TreeViewNodeProvider("Smart Dimensions",
                new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>()
                {
                    smartDims,
                },
               "SmartDimensions");

            smartDimNode.ImageResourceName =
              @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\SmartDimensions.png";

            // Nodes are appended in this sequence: main geometry, smart dimensions, dimensioning
            // priority, note positioning.
            TreeNodes.Add(main);

            TreeNodes.Add(smartDimNode);

            var dimesioningPriorityTab =new DimensionPriorityTabProvider();
            TreeViewNodeProvider dimPriority = new TreeViewNodeProvider("Dimensioning Priority & Notes",
                new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>()
            {
                dimesioningPriorityTab
            },
               "DimPriority");

            dimPriority.ImageResourceName= @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\DimensioningPriority.png";


            TreeNodes.Add(
                dimPriority
                );

            var notePosTab = new NotePositioningTabProvider();
            TreeViewNodeProvider notePos = new TreeViewNodeProvider("Note Positioning",
                new ObservableCollectionEx<CommonControls.UI.TreeConfiguration.Classes.Interfaces.ITreeViewTabProvider>()
            {
                notePosTab
            },
               "DimPriority");

            notePos.ImageResourceName = @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\NotePositioning.png";

            TreeNodes.Add(
                notePos
                );


            // Passing nulls is acceptable because the handler reads neither the sender nor the
            // event arguments.
            SettingsChangeed(null, null);
        }

        /// <summary>
        /// This one handler serves every subscription and refreshes all tabs, not only the affected
        /// ones. The inner try keeps a throwing provider from stopping the others, and the outer
        /// try covers the loops themselves.
        /// </summary>
        public void SettingsChangeed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                foreach (var node in TreeNodes)
                {
                    foreach (var tabProvider in node.TabsProvider)
                    {
                        try
                        {
                            // GetMethod returns null for a provider without a public
                            // RefreshTabImages, and the null-conditional call then skips it; SAS
                            // is read at call time, so the current settings object is passed.
                            tabProvider.GetType().GetMethod("RefreshTabImages")?.Invoke(tabProvider,
                                new object[] {SAS});
                        }
                        catch
                        {
                            
                        }
                        
                    }
                }
            }
            catch
            {
                
            }
        }

    }

    /// <summary>
    /// Only provider whose refresh changes the outer side image; its inner image stays as set in
    /// the constructor.
    /// </summary>
    public class DimensionPriorityTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {

        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            TabOutterImage =
                @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\DimensionPrioritySide.png";
            TabInnerImage =
                @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\DimensioningPriority.png";
        }

        /// <summary>
        /// Appends a two-letter suffix chosen by the selected priority's item type to the side
        /// image name; for example, a selected heel_heel item yields
        /// TabSide\DimensionPrioritySideHH.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                // Kept unchanged when nothing is selected or the item type adds no suffix.
                var curTabNodeImage = "DimensionPrioritySide";
                try
                {
                    // Takes the first selected entry; null when none is selected, which leaves the
                    // base name.
                    var priority = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected == true);

                    if (priority != null)
                    {
                        switch (priority.Item)
                        {
                            // These item types, and any enum value not listed in the switch, keep
                            // the base name.
                            case DimensionableItemType.build_up_none:
                            case DimensionableItemType.other_circumstance:
                            case DimensionableItemType.half_half_cut:
                                break;
                            // Both head_end variants map to the same suffix, giving
                            // DimensionPrioritySideHE.
                            case DimensionableItemType.head_end:
                            case DimensionableItemType.head_end_inverted:
                                curTabNodeImage += "HE";
                                break;
                            case DimensionableItemType.opening_opposite:
                                curTabNodeImage += "OO";
                                break;
                            case DimensionableItemType.heel_heel:
                                curTabNodeImage += "HH";
                                break;
                            case DimensionableItemType.two_diagonal_cuts:
                                curTabNodeImage += "TD";
                                break;
                            case DimensionableItemType.simple_cut:
                                curTabNodeImage += "SC";
                                break;
                            case DimensionableItemType.non_standard_cut:
                                curTabNodeImage += "NC";
                                break;
                            case DimensionableItemType.partially_covered_cut:
                                curTabNodeImage += "PC";
                                break;
                            case DimensionableItemType.wedge_structure:
                                curTabNodeImage += "WS";
                                break;
                            case DimensionableItemType.rated_beam:
                                curTabNodeImage += "RB";
                                break;
                        }
                    }
                }
                catch
                {
                    
                }

                // Sits outside the inner try, so even if the lookup throws, the side image is
                // reset to the base DimensionPrioritySide.png.
                TabOutterImage =
                    $@"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\{curTabNodeImage}.png";
            }
            catch
            {
                
            }
        }
    }

    /// <summary>
    /// Its constructor sets only the outer image; the inner image is assigned only by
    /// RefreshTabImages.
    /// </summary>
    public class NotePositioningTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {
        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage =
                @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NotePositioningSide.png";
        }

        /// <summary>
        /// Suffix letters are appended in a fixed order, T, B, L, R, then C. With underlines on,
        /// top and right flags set, and corners joined, the file becomes NotePositioningTRC.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var curTabNodeImage = "NotePositioning";

                // Direction flags are read only when PutNoteUnderlines is true; otherwise only the
                // corner flag can add a suffix.
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop) curTabNodeImage += "T";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom) curTabNodeImage += "B";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft) curTabNodeImage += "L";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight) curTabNodeImage += "R";
                }

                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners) curTabNodeImage += "C";


                curTabNodeImage += ".png";


                // Stored as a relative path under ..\Resources\Images\SM\Tabs, not as a pack URI.
                TabInnerImage =
                    $@"..\Resources\Images\SM\Tabs\{curTabNodeImage}";
            }
            catch
            {
                
            }
        }
    }

    public class OpeningsSettings
    {
        private string CurrentNode = "Main";
        private string CurrentTab = "InView";
    }

    public class CommonDimensioningInViewTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {

        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
            TabOutterImage =
                @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\CommonDimensioningSide.png";
        }

        /// <summary>
        /// Appends F, S and B in that order for each view the priorities report. All three give
        /// CommonDimensioningFSB.png, and none gives CommonDimensioning.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                var curTabImage = "CommonDimensioning";

                // Each view check is independent; an exception from any of them leaves the
                // previous inner image in place.
                if (settings.MainElementPriorities.Front())
                {
                    curTabImage += "F";
                }

                if (settings.MainElementPriorities.Side())
                {
                    curTabImage += "S";
                }

                if (settings.MainElementPriorities.Back())
                {
                    curTabImage += "B";
                }

                curTabImage += ".png";

                TabInnerImage =
                    $"..\\Resources\\Images\\SM\\Tabs\\{curTabImage}";



            }
            catch
            {
                
            }
        }
    }

    public class DimensioningRulesTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {

        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";
            TabOutterImage =
                @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\DimensioningRulesSide.png";
        }

        /// <summary>
        /// The two ifs compare the same value, so at most one matches. tooltip gives
        /// DimensioningRulesTL.png, on_surface gives DimensioningRulesNS.png, and any other rule
        /// gives DimensioningRules.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                var curTabNodeImage = "DimensioningRules";

                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.tooltip)
                {
                    curTabNodeImage += "TL";
                }

                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.on_surface)
                {
                    curTabNodeImage += "NS";
                }

                curTabNodeImage += ".png";

                TabInnerImage =
                    $"..\\Resources\\Images\\SM\\Tabs\\{curTabNodeImage}";
            }
            catch
            {
                
            }
        }
    }

    public class NonStandartCutsTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {

        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";
            TabOutterImage =
                @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NonStandartCutsSide.png";
        }

        /// <summary>
        /// Positioning suffix first, then J when non-standard cuts are joined; tooltip with joining
        /// on gives NonStandartCutsTLJ.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var curTabNodeImage = "NonStandartCuts";

                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.tooltip)
                {
                    curTabNodeImage += "TL";
                }
                else             if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.on_surface)
                {
                    curTabNodeImage += "NS";
                }

                if (settings.JoinNonStandartCuts)
                {
                    curTabNodeImage += "J";
                }

                curTabNodeImage += ".png";

                TabInnerImage =
                    $"..\\Resources\\Images\\SM\\Tabs\\{curTabNodeImage}";
            }
            catch
            {
                
            }
        }
    }

    public class StandartCutsTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {

        public StandartCutsTabProvider()
        {
            TAG = "StandartCuts";
            DisplayName = "StandardCuts";
            TabOutterImage =
                @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\StandartCutsSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var curTabNodeImage = "StandartCuts";

                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.tooltip)
                {
                    curTabNodeImage += "TL";
                }
                else             if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.on_surface)
                {
                    curTabNodeImage += "NS";
                }

                // JALL takes precedence, so when both join flags are true, the name ends in JALL
                // without an extra J; for example on_surface plus both flags gives
                // StandartCutsNSJALL.png.
                if (settings.JoinStandartAndNonStandartCuts)
                {
                    curTabNodeImage += "JALL";
                } 
                else if(settings.JoinStandartCuts)
                {
                    curTabNodeImage += "J";
                }
                
                curTabNodeImage += ".png";

                TabInnerImage =
                    $"..\\Resources\\Images\\SM\\Tabs\\{curTabNodeImage}";
            }
            catch
            {
                
            }
        }
    }

    public class OpeningsTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {

        public OpeningsTabProvider()
        {
            TAG = "Openings";
            DisplayName = "Openings";
            TabOutterImage =
                @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\OpeningsSide.png";
        }

        /// <summary>
        /// Always ends in DO or DC, so a plain Openings.png is never produced. on_surface, no
        /// joining and a threshold of 5 give OpeningsNSDO.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                var curTabNodeImage = "Openings";

                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.tooltip)
                {
                    curTabNodeImage += "TL";
                }
                else   if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.on_surface)
                {
                    curTabNodeImage += "NS";
                }

                if (settings.JoinOpeningsInOneLine)
                {
                    curTabNodeImage += "J";
                }

                // Strictly greater than 4: a value of 5 selects DO, while 4 or less selects DC.
                if (settings.CutIsOpeningIfBiggerThen > 4)
                {
                    curTabNodeImage += "DO";
                }
                else
                {
                    curTabNodeImage += "DC";
                }


                curTabNodeImage += ".png";

                TabInnerImage =
                    $"..\\Resources\\Images\\SM\\Tabs\\{curTabNodeImage}";
            }
            catch
            {
                
            }
        }
    }

    public class MeSlitOnEqualityTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {

        public MeSlitOnEqualityTabProvider()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
            TabOutterImage =
                @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\JointDimensionsSide.png";
        }

        /// <summary>
        /// Yields JointDimensionsJ.png when splitting on equality is enabled, otherwise
        /// JointDimensions.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                var curTabNodeImage = "JointDimensions";

                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                {
                    curTabNodeImage += "J";
                }

                curTabNodeImage += ".png";

                TabInnerImage =
                    $"..\\Resources\\Images\\SM\\Tabs\\{curTabNodeImage}";

            }
            catch
            {
                
            }
        }
    }

    public class SmartDimensioningTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {
        public SmartDimensioningTabProvider()
        {
            TAG = "SmartDimensioningTabTemplate";
            // The caption is resolved through the localization lookup once, at construction, not
            // on each refresh.
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");
            TabOutterImage =
                @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\SmartDimensionsSide.png";
            TabInnerImage =
                @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\SmartDimensionsBottom.png";
        }

        /// <summary>
        /// Reflection still finds and calls this method, but it changes nothing, so both images
        /// stay as set in the constructor.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {

        }
    }



}
