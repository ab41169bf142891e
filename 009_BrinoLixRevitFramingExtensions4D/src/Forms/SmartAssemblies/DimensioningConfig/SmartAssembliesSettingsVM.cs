/*
 * Bindable settings for dimensioning smart assemblies: a positioning rule, cut-joining flags, an
 * opening threshold and four nested setting groups, with the note-underline settings in a class of
 * their own. Each setter goes through SetProperty, so bindings hear of a change only when the
 * value differs. The nested groups are created with the parent and cannot be replaced, so bindings
 * to them stay valid.
 */
using BrinoLix.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using BrinoLix.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using BrinoLix.Wpf.Extensions.ViewModelRelated;
using Prism.Events;
using System.ComponentModel;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// The smart assemblies dimensioning settings.
    /// </summary>
    public class SmartAssembliesSettingsVM : ViewModelBase
    {
        internal IEventAggregator _eventAggregator;
        /// <summary>
        /// Defaults to standard, the enum's first value, until it is set.
        /// </summary>
        private DimensionPositioningRules _positioningRule;
        private bool _joinNonStandartCuts;
        private bool _joinStandartCuts;
        private bool _joinStandartAndNonStandartCuts;
        private bool _joinOpeningsInOneLine;
        /// <summary>
        /// Starts at 0 until it is set.
        /// </summary>
        private double _cutIsOpeningIfBiggerThen;

        public DimensionPositioningRules PositioningRule
        {
            get { return _positioningRule; }
            // Enum values compare by value, so assigning the current rule again raises no event.
            set { SetProperty(ref _positioningRule, value); }
        }

        public bool JoinNonStandartCuts
        {
            get { return _joinNonStandartCuts; }
            set { SetProperty(ref _joinNonStandartCuts, value); }
        }

        public bool JoinStandartCuts
        {
            get { return _joinStandartCuts; }
            set { SetProperty(ref _joinStandartCuts, value); }
        }

        public bool JoinStandartAndNonStandartCuts
        {
            get { return _joinStandartAndNonStandartCuts; }
            set { SetProperty(ref _joinStandartAndNonStandartCuts, value); }
        }

        public bool JoinOpeningsInOneLine
        {
            get { return _joinOpeningsInOneLine; }
            set { SetProperty(ref _joinOpeningsInOneLine, value); }
        }

        public double CutIsOpeningIfBiggerThen
        {
            get { return _cutIsOpeningIfBiggerThen; }
            // Doubles compare exactly, so a value that differs only by rounding still counts as a
            // change and raises PropertyChanged.
            set { SetProperty(ref _cutIsOpeningIfBiggerThen, value); }
        }

        /// <summary>
        /// Get-only and initialized once, so these four groups last as long as this view model
        /// does.
        /// </summary>
        public MainElementPriorities MainElementPriorities { get; } = new MainElementPriorities();

        public VisibilityMainElementSettings VisibilityMainElement { get; } = new VisibilityMainElementSettings();

        public SplitOnEqualitySettings MainElementSplitOnEquality { get; } = new SplitOnEqualitySettings();

        public DimensionPriorities DimesnionPrioritys { get; } = new DimensionPriorities();
    }

    public class VisibilityMainElementSettings : ViewModelBase
    {
        /// <summary>
        /// Has the PropertyChangedEventHandler signature, so it can be subscribed to an object's
        /// PropertyChanged event; its body is empty.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
        }
    }

    public class SplitOnEqualitySettings : ViewModelBase
    {
        private bool _splitDimensionsOnEquality;

        /// <summary>
        /// Defaults to false until it is set.
        /// </summary>
        public bool SplitDimensionsOnEquality
        {
            get { return _splitDimensionsOnEquality; }
            set { SetProperty(ref _splitDimensionsOnEquality, value); }
        }
    }

    /// <summary>
    /// Holds five underline flags and a corner-join flag, all false by default. The flags do not
    /// depend on one another here: setting PutNoteUnderlines leaves the four side flags as they
    /// are.
    /// </summary>
    public class NotePositioningSettings : ViewModelBase
    {
        private bool _putNoteUnderlines;
        private bool _noteUnderlineTop;
        private bool _noteUnderlineBottom;
        private bool _noteUnderlineLeft;
        private bool _noteUnderlineRight;
        private bool _joinDimensionCorners;

        public bool PutNoteUnderlines
        {
            get { return _putNoteUnderlines; }
            set { SetProperty(ref _putNoteUnderlines, value); }
        }

        public bool NoteUnderlineTop
        {
            get { return _noteUnderlineTop; }
            set { SetProperty(ref _noteUnderlineTop, value); }
        }

        public bool NoteUnderlineBottom
        {
            get { return _noteUnderlineBottom; }
            set { SetProperty(ref _noteUnderlineBottom, value); }
        }

        public bool NoteUnderlineLeft
        {
            get { return _noteUnderlineLeft; }
            set { SetProperty(ref _noteUnderlineLeft, value); }
        }

        public bool NoteUnderlineRight
        {
            get { return _noteUnderlineRight; }
            set { SetProperty(ref _noteUnderlineRight, value); }
        }

        public bool JoinDimensionCorners
        {
            get { return _joinDimensionCorners; }
            set { SetProperty(ref _joinDimensionCorners, value); }
        }
    }
}
