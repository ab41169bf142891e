/*
 * Two lists of selectable choices for dimensioning. The first is a set of faces of the main
 * element, and the second is an ordered list of item kinds plus note placement settings. Each
 * choice is a PriorityItem that pairs a value with an IsSelected flag. The flag's setter goes
 * through the base class's SetProperty, so a bound view can follow changes. MainElementPriorities
 * answers whether the Front, Side or Back face is selected by searching its collection.
 * DimensionPriorities only builds its list and its settings object.
 */
using BrinoLix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using BrinoLix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using BrinoLix.Wpf.Extensions.ObservableCollections;
using BrinoLix.Wpf.Extensions.ViewModelRelated;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    public enum MainElementFace
    {
        Front,
        Side,
        Back
    }

    public class PriorityItem<T> : ViewModelBase
    {
        private bool _isSelected;

        public T Item { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }
    }

    /// <summary>
    /// The faces of the main element that are dimensioned.
    /// </summary>
    public class MainElementPriorities
    {
        public ObservableCollectionEx<PriorityItem<MainElementFace>> Priorities { get; } = new ObservableCollectionEx<PriorityItem<MainElementFace>>();

        public MainElementPriorities()
        {
            // One item per enum member, in declaration order (Front, Side, Back). All start
            // selected, so every query returns true until a face is cleared.
            foreach (MainElementFace face in Enum.GetValues(typeof(MainElementFace)))
                Priorities.Add(new PriorityItem<MainElementFace> { Item = face, IsSelected = true });
        }

        public bool Front()
        {
            return IsSelected(MainElementFace.Front);
        }

        public bool Side()
        {
            return IsSelected(MainElementFace.Side);
        }

        public bool Back()
        {
            return IsSelected(MainElementFace.Back);
        }

        private bool IsSelected(MainElementFace face)
        {
            // The search does not depend on the list's order. A face that has no item at all reads
            // as not selected.
            return Priorities.Any(priority => priority.Item == face && priority.IsSelected);
        }
    }

    /// <summary>
    /// Which kind of item is dimensioned first, and where the notes go.
    /// </summary>
    public class DimensionPriorities
    {
        /// <summary>
        /// One item per DimensionableItemType in declaration order, built once per instance. Unlike
        /// the faces, these start unselected, because IsSelected defaults to false.
        /// </summary>
        public List<PriorityItem<DimensionableItemType>> Priority { get; } = Enum.GetValues(typeof(DimensionableItemType)).Cast<DimensionableItemType>()
            .Select(item => new PriorityItem<DimensionableItemType> { Item = item }).ToList();

        public NotePositioningSettings NotePositioningSettings { get; } = new NotePositioningSettings();
    }
}
