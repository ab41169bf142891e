/*
 * Checks small data holders and default values across the framing, dimensioning and geometry code:
 * text note formula filtering, constructors that keep the references they get, and matching of
 * type info from another project. It also covers left/right segment counting, default settings of
 * ridge and middle stud blocks, and how EndLengthen moves its plane and stores keyed settings.
 * Every test builds its objects directly and shares no static state, so the class does not derive
 * from GlobalStateTests.
 */
using Autodesk.Revit.DB;
using BrinoLix.ElementExtentions.StorageClasses;
using BrinoLix.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using BrinoLix.GeometryAnalyzer.Models;
using BrinoLix.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using BrinoLix.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using BrinoLix.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;
using BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update;
using BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges;
using BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges.MiddleStudRidge;
using BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Model.Layouts;
using BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter;
using BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.ViewModel;
using BrinoLix.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using BrinoLix.WorkshopDrawings.TextNote.TextNoteFormula;
using Prism.Events;
using System.Collections.Generic;
using Xunit;

namespace BrinoLix.Revit.FramingExtensions4D.Tests
{
    public class FramingDataTests
    {
        [Fact]
        public void AssigningAFormulaKeepsOnlyItsAvailableSelectedParts()
        {
            // The selection holds Removed, which is not among the available parts.
            var formula = new TextNoteFormula
            {
                AvailableParts = new List<string> { "Mark", "Length" },
                SelectedParts = new List<string> { "Mark", "Removed", "Length" },
            };
            var settings = new MainTextNoteSettings();

            // The setter filters the selection against AvailableParts and keeps its order, so
            // Mark, Removed, Length becomes Mark, Length.
            settings.Formula = formula;

            Assert.Equal(new[] { "Mark", "Length" }, settings.Formula.SelectedParts);
            // A null formula is stored as null; no filtering is attempted.
            settings.Formula = null;
            Assert.Null(settings.Formula);
        }

        [Fact]
        public void DataHoldersKeepWhatTheyAreGiven()
        {
            var dimension = new Dimension(new ElementId(1));
            var tag = new IndependentTag(new ElementId(2));
            var keyValue = new KeyValue { Key = "k", Value = "v" };
            var elements = new List<ElementOrLinkedElement> { new ElementOrLinkedElement() };

            // Each holder must keep the very instance it was given, which Assert.Same checks
            // rather than equality.
            var dimensionAndTag = new DimensionAndTag(dimension, tag);
            var elementAndKeyValue = new ElementAndKeyValue(dimension, keyValue);
            var elementsToTag = new ElementsToTag { ElementsComb = elements };

            Assert.Same(tag, dimensionAndTag.Tag);
            Assert.Same(keyValue, elementAndKeyValue.KeyValue);
            Assert.Same(elements, elementsToTag.ElementsComb);

            // The empty precollector ignores its arguments, nulls included. Every call returns its
            // own Cuts list, which stays empty even when faces are passed.
            var precollector = new CutsPrecollectorEmpty();
            List<CutInfo> cuts = precollector.CollectPossibleCuts(null, new List<FaceInfo> { new FaceInfo() });
            Assert.Same(precollector.Cuts, cuts);
            Assert.Same(cuts, precollector.CollectPossibleCuts(null, null));
            Assert.Empty(cuts);
        }

        [Fact]
        public void MissingTypeInfoMatchesOnNameFamilyAndUniqueId()
        {
            // The serialized type shares family, name and UID with the value-built info but
            // differs in size: 1.5 by 3.5 against 9 by 9.
            var serialized = new SerializedType { TypeFamilyName = "Stud", TypeName = "2x4", TypeUID = "u1", Width = 1.5, Depth = 3.5 };
            var fromValues = new OriginalTypeInfoNotFoundInCurrentProject("Stud", "2x4", "u1", 9, 9);
            var fromSerialized = new OriginalTypeInfoNotFoundInCurrentProject(serialized);
            // The cast selects the CommonTypeInfoBase constructor overload, which the test expects
            // to copy Depth as well.
            var fromTypeInfo = new OriginalTypeInfoNotFoundInCurrentProject((CommonTypeInfoBase)serialized);

            Assert.Equal(new object[] { "Stud", "2x4", "u1", 1.5, 3.5 }, new object[] { fromSerialized.TypeFamilyName, fromSerialized.TypeName, fromSerialized.TypeUID, fromSerialized.Width, fromSerialized.Depth });
            Assert.Equal(3.5, fromTypeInfo.Depth);
            // Matching uses family name, type name and UID. The size difference does not matter,
            // while changing the UID to u2 makes both overloads return false.
            Assert.True(fromValues.IsEqaulTo(serialized));
            Assert.True(fromValues.IsEqaulTo((CommonTypeInfoBase)serialized));
            serialized.TypeUID = "u2";
            Assert.False(fromValues.IsEqaulTo(serialized));
            Assert.False(fromValues.IsEqaulTo((CommonTypeInfoBase)serialized));
            // Null passed to either overload gives false instead of an exception.
            Assert.False(fromValues.IsEqaulTo((SerializedType)null));
            Assert.False(fromValues.IsEqaulTo((CommonTypeInfoBase)null));
        }

        /// <summary>
        /// A segment counts as single only when one side count is 1 and the other is 0. One on each
        /// side, none at all, or two on one side is not single.
        /// </summary>
        [Theory]
        [InlineData(1, 0, true)]
        [InlineData(0, 1, true)]
        [InlineData(0, 0, false)]
        [InlineData(1, 1, false)]
        [InlineData(2, 0, false)]
        public void ATopOrBottomSegmentIsSingleOnlyWhenItIsTheOnlyOne(int left, int right, bool single)
        {
            Assert.Equal(single, new LeftRightManager(left, right).IsTopOrBottomSegmentSingleOne());
        }

        [Fact]
        public void FramingUpdateRulesStartFromTheirDefaults()
        {
            // The empty validator accepts any curve, null included.
            IOpeningCurveValidator validator = new EmptyValidator();
            Assert.True(validator.IsCurveValidForFrame(null));

            var point = new XYZ(1, 2, 3);
            // The boolean constructor argument is what the do-not-delete flag reports.
            Assert.True(new InersectionResult(point, true).DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes);
            var side = new PlannarFaceData(new XYZ(0, 0, 1), point);
            // Side1 keeps the given instance, and a null second side is accepted.
            Assert.Same(side, new TwoBoundingPlanesOfElement(side, null).Side1);

            var ridgeBlock = new RidgeBlock();
            // A new ridge block starts with both of these settings switched on.
            Assert.True(ridgeBlock.BlockSettings.RotateFacingOfStudToOutsideOfFrame);
            Assert.True(ridgeBlock.BlockSettings.AllowOnlyOneHighestRidge);
            Assert.NotNull(new MiddleStudBlock().BlockSettings);
            // New instances start empty: the manager has no Segment and the gap info counts zero
            // ridge beams.
            Assert.Null(new MiddleStudBlockManager().Segment);
            Assert.Equal(0, new RidgeGapInfo().CountOfRidgeBeams);

            // Both are Prism pub/sub events whose payload type is CustomConnectionBase, so
            // subscribers receive that type.
            Assert.IsAssignableFrom<PubSubEvent<CustomConnectionBase>>(new TopCoverBlockItemsAddedOrRemovedEvent());
            Assert.IsAssignableFrom<PubSubEvent<CustomConnectionBase>>(new BottomPadBlockItemsAddedOrRemovedEvent());
        }

        [Fact]
        public void EndLengthenIsSetToAPointAlongTheNormal()
        {
            // An EndLengthen built from a plane starts as auto calculated from the profile.
            var fromPlane = new EndLengthen(Plane.CreateByNormalAndOrigin(new XYZ(1, 0, 0), new XYZ(0, 0, 0)));
            Assert.Equal(EndLengthenType.AutoCalculatedFromProfile, fromPlane.LengthenType);

            // The result's origin is the point moved along the given normal by the distance: z 3
            // plus (0,0,1) times 2 gives z 5. The old normal (1,0,0) is replaced by the given one,
            // and the type becomes externally lengthened.
            EndLengthen moved = EndLengthen.CreateOrSetToPoint(fromPlane, new XYZ(0, 0, 3), new XYZ(0, 0, 1), 2);

            Assert.Equal(5, moved.Plane.Origin.Z);
            Assert.Equal(1, moved.Plane.Normal.Z);
            Assert.Equal(EndLengthenType.ExternallyLengthenedByOtherElements, moved.LengthenType);
        }

        [Fact]
        public void EndLengthenSettingsAreCreatedOnFirstUseAndReplacedPerKey()
        {
            var endLengthen = new EndLengthen(new XYZ(1, 0, 0), new XYZ(0, 0, 0));
            // Settings stay null until the first SetSetting call creates them.
            Assert.Null(endLengthen.Settings);

            endLengthen.SetSetting("gap", 1.5);
            endLengthen.SetSetting("name", "miter");
            // Setting gap a second time replaces its entry instead of adding one, so three calls
            // leave two keys.
            endLengthen.SetSetting("gap", 2.5);

            Assert.Equal(2, endLengthen.Settings.SerializedSettings.Count);
            KeyValue gap = endLengthen.Settings.SerializedSettings.Find(setting => setting.Key == "gap");
            // The value is stored as a serialized string. The check only looks for >2.5< inside it
            // and does not pin the surrounding format.
            Assert.Contains(">2.5<", gap.Value);
        }
    }
}
