/*
 * Drives the geometric model View against the NativeModule engine model: adding, updating and
 * removing reference objects with the world box, object states, hit tests and selection in both
 * projections, picks by ray and by clipping planes, dynamic clipping planes, markups and 2D
 * symbols. xUnit builds a fresh instance per test, so each test gets its own temporary model file
 * and View, and Dispose releases the view before deleting the file. Scene and the symbol library
 * lookup find engine objects by the view's world id, so assertions check what reached the engine
 * as well as what the view reports.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;
using Tekla.ModelSharingFoundation.GeometricModel;
using Xunit;
using View = Tekla.ModelSharingFoundation.GeometricModel.View;

namespace Tekla.Reviewer.Tests.ModelSharingFoundationGeometricModel
{
    /// <summary>
    /// The model view's jobs through the interop layer and the engine stand-in. The camera looks
    /// down -Z from (500, 500, 10000) on a 100 × 100 pixel view; orthogonal pixels cover 10 mm, so
    /// the view centre sees (500, 500) and pixel (x, y) sees (500 + 10(x - 50), 500 - 10(y - 50)).
    /// </summary>
    public class ViewTests : IDisposable
    {
        private static readonly Vector3 Camera = new Vector3(500, 500, 10000);
        private static readonly UnitVector3 Down = new UnitVector3(0, 0, -1);
        private static readonly UnitVector3 Up = UnitVector3.UnitY;
        private static readonly Vector2 ViewSize = new Vector2(100, 100);
        private static readonly Vector2 Centre = new Vector2(50, 50);

        /// <summary>
        /// GetTempFileName creates an empty file; the constructor fills it with the model records
        /// and Dispose deletes it.
        /// </summary>
        private readonly string _fileName = Path.GetTempFileName();
        private readonly View _view = new View();
        private readonly ReferenceFile _referenceFile;

        public ViewTests()
        {
            // Object 1 is a 1 m cube at the origin, 2 lies beside it on layer A, 3 is a CAD object
            // that is not added to the view.
            File.WriteAllLines(_fileName, new[]
            {
                "# test model",
                "object|1|Ifc|5|11111111-0000-0000-0000-000000000001|1|0 0 0|1000 1000 1000",
                "object|2|Ifc|5|11111111-0000-0000-0000-000000000002|1|2000 0 0|3000 1000 500|A",
                "object|3|Dwg|2|11111111-0000-0000-0000-000000000003|1|0 2000 0|1000 3000 1000",
            });
            _referenceFile = new ReferenceFile(_fileName);
        }

        public void Dispose()
        {
            _view.Dispose();
            File.Delete(_fileName);
        }

        /// <summary>
        /// The file's object id: the importer numbers objects anew, consecutively in the order of
        /// their records.
        /// </summary>
        private ReferenceObject Object(int id)
        {
            var objects = _referenceFile.ReferenceObjectCollection;
            // Ids are offset from the smallest one in the file: if the importer numbered the
            // records 7, 8 and 9, Object(2) returns id 8. Single throws when no object matches.
            return objects.Single(o => o.ReferenceObjectId == objects.Min(p => p.ReferenceObjectId) + (id - 1));
        }

        private void AddObjects(params string[] disabledLayers)
        {
            // Adds objects 1 and 2 with the identity transform; passing "A" as a disabled layer
            // hides object 2, whose record carries that layer.
            _view.AddReferenceObjects(_referenceFile, new Transform3(), new[] { Object(1), Object(2) }, disabledLayers, null);
        }

        private static DynamicClippingPlane Plane(double x, double y, double z, UnitVector3 direction)
        {
            return new DynamicClippingPlane(new Vector3(x, y, z), direction);
        }

        private NativeModule.SceneModel Scene
        {
            get
            {
                var worldId = _view.ViewBinding.InternalBinding.WorldId;
                // Single throws unless exactly one engine scene has this view's world id, so a
                // missing or doubled scene fails the test at this lookup.
                return NativeModule.NativeObjects.Values.OfType<NativeModule.SceneModel>().Single(model => model.World == worldId);
            }
        }

        [Fact]
        public void ReferenceObjectsAreAddedUpdatedAndRemovedWithTheWorldBox()
        {
            var boxes = new List<AxisAlignedBox3>();
            // Every world box change is recorded, so the list shows how often the view reported
            // one and its latest value.
            _view.BoundingBoxChanged = boxes.Add;
            var foreign = new ReferenceObject((ReferenceObjectId)0, null, new AxisAlignedBox3(0, 1, 0, 1, 0, 1), null, default(ReferenceObjectGuid), default(GeometryClassification));

            _view.AddReferenceObjects(_referenceFile, new Transform3(), new[] { Object(1), Object(2), foreign }, null, null);

            // The object the file does not hold (id 0, which the importer gives no object) is left
            // out.
            Assert.Equal(new[] { Object(1), Object(2) }, _view.GetReferenceObjects(_referenceFile).OrderBy(o => o.ReferenceObjectId));
            // The box arguments run minX, maxX, minY, maxY, minZ, maxZ: the cube's 0..1000 on each
            // axis joined with object 2's x 2000..3000, y 0..1000, z 0..500 gives x 0..3000, y
            // 0..1000, z 0..1000.
            Assert.Equal(new AxisAlignedBox3(0, 3000, 0, 1000, 0, 1000), _view.CalculateWorldBoundingBox());
            // Adding both objects raised the callback once, with the same box the view computes.
            Assert.Equal(_view.CalculateWorldBoundingBox(), boxes.Single());

            var red = new Material(Color.Red, Color.Black, MaterialShininess.High, false, true, true, false);
            _view.UpdateReferenceObjects(_referenceFile, new Transform3(), new[] { Object(2) }, null, new[] { new KeyValuePair<ReferenceObject, Material>(Object(2), red) });
            // The engine scene keys objects by reference object id; giving object 2 a material
            // sets a nonzero material id there.
            Assert.NotEqual(0, Scene.Objects[Object(2).ReferenceObjectId].MaterialId);
            // Object 3 is in the file but was never added to the view, so updating it throws.
            Assert.Throws<ArgumentException>(() => _view.UpdateReferenceObjects(_referenceFile, new Transform3(), new[] { Object(3) }, null, null));

            _view.RemoveReferenceObjects(new[] { Object(2) });
            // Removing object 2 shrinks the reported box back to the cube.
            Assert.Equal(new AxisAlignedBox3(0, 1000, 0, 1000, 0, 1000), boxes.Last());
            _view.RemoveReferenceObjects(_referenceFile);
            Assert.Empty(_view.ReferenceFiles);
            Assert.Empty(_view.ReferenceObjects);
            // With every object gone the world box is the default box.
            Assert.Equal(new AxisAlignedBox3(), _view.CalculateWorldBoundingBox());
        }

        [Fact]
        public void ObjectStatesAreSetAndReadBack()
        {
            AddObjects();

            _view.SetReferenceObjectState(Object(1), ReferenceObjectState.HighlightedSelected);
            _view.SetReferenceObjectStates(new[] { Object(2) }, ReferenceObjectState.Ghost);

            Assert.Equal(ReferenceObjectState.HighlightedSelected, _view.GetReferenceObjectState(Object(1)));
            Assert.Equal(ReferenceObjectState.Ghost, _view.GetReferenceObjectState(Object(2)));
            // Both objects now have a non-default state, one set singly and one through the list
            // overload.
            Assert.Equal(2, _view.NonDefaultReferenceObjectStates.Count());
            _view.ResetForeignObjectStates(new[] { Object(1), Object(2) });
            Assert.Empty(_view.NonDefaultReferenceObjectStates);
        }

        [Fact]
        public void ObjectsAreSingleSelectedAndHitTestedInBothProjections()
        {
            AddObjects();

            var hit = _view.HitTestReferenceObjectOrthogonal(Camera, Down, Up, Centre, ViewSize, 10, 0);
            Assert.Equal(Object(1), hit.ReferenceObject);
            // The centre ray goes straight down and stops on the cube's top face at z 1000.
            Assert.Equal(new Vector3(500, 500, 1000), (Vector3)hit.Position);
            // A box has 12 edges and 8 corners, each corner joining 3 of them.
            Assert.Equal(12, hit.ReferenceObjectEdges.Count());
            Assert.All(hit.ReferenceObjectCorners, corner => Assert.Equal(3, corner.Edges.Count()));
            // Pixel 250 sees x = 2500, over object 2; at pixel 101, 10 mm past object 1, the
            // tolerance decides.
            Assert.Equal(Object(2), _view.SingleSelectorOrthogonal(Camera, Down, Up, new Vector2(250, 50), ViewSize, 10, 0));
            // Pixel 101 sees x = 500 + 10 × 51 = 1010, a 10 mm gap to the cube, so the last
            // argument works in model millimetres: 9 falls short and 11 reaches it.
            Assert.Null(_view.SingleSelectorOrthogonal(Camera, Down, Up, new Vector2(101, 50), ViewSize, 10, 9));
            Assert.Equal(Object(1), _view.SingleSelectorOrthogonal(Camera, Down, Up, new Vector2(101, 50), ViewSize, 10, 11));
            // In perspective with a 45 degree angle the centre ray also lands on the cube.
            Assert.Equal(Object(1), _view.SingleSelectorPerspective(Camera, Down, Up, Centre, ViewSize, 45, 0));

            // Selected objects are left to the selection and not hit again; hidden ones are not hit.
            _view.SetReferenceObjectState(Object(1), ReferenceObjectState.Selected);
            Assert.Null(_view.SingleSelectorPerspective(Camera, Down, Up, Centre, ViewSize, 45, 0));
            _view.SetReferenceObjectState(Object(1), ReferenceObjectState.Default);
            _view.UpdateReferenceObjects(_referenceFile, new Transform3(), new[] { Object(2) }, new[] { "A" }, null);
            // Object 2 sits on layer A, which the update disabled, so the pixel that found it
            // before now finds nothing.
            Assert.Null(_view.SingleSelectorOrthogonal(Camera, Down, Up, new Vector2(250, 50), ViewSize, 10, 0));
        }

        [Fact]
        public void GeometryAndObjectsArePickedByRayAndByPlanes()
        {
            AddObjects();
            Vector3 position;
            UnitVector3? normal;

            Assert.True(_view.GeometryPickOrthogonal(Camera, Down, Up, Centre, ViewSize, 10, false, out position, out normal));
            Assert.Equal(new Vector3(500, 500, 1000), position);
            // The picked point lies on the cube's top face, whose normal is +Z.
            Assert.Equal(UnitVector3.UnitZ, normal);
            Assert.True(_view.GeometryPickPerspective(Camera, Down, Up, Centre, ViewSize, 45, true, out position, out normal));
            Assert.Equal(1000, position.Z, 9);
            // Pixel 150 sees x = 1500, in the gap between the cube (up to x 1000) and object 2
            // (from x 2000), so the pick fails and the normal comes back null.
            Assert.False(_view.GeometryPickOrthogonal(Camera, Down, Up, new Vector2(150, 50), ViewSize, 10, false, out position, out normal));
            Assert.Null(normal);

            // The planes keep x <= 1500 and x >= -100: object 1 lies inside, object 2 outside.
            var planes = new[] { Plane(1500, 0, 0, UnitVector3.UnitX), Plane(-100, 0, 0, -UnitVector3.UnitX) };
            Assert.Equal(new[] { Object(1) }, _view.ReferenceObjectPickOrthogonal(Camera, Down, Up, true, 10, planes));
            // By the same rule this plane keeps x <= 500, which cuts the cube in two and leaves
            // object 2 wholly outside.
            var half = new[] { Plane(500, 0, 0, UnitVector3.UnitX) };
            // With the flag true only objects wholly inside count, so the cut cube is not picked;
            // with false, any part inside is enough.
            Assert.Empty(_view.ReferenceObjectPickPerspective(Camera, Down, Up, true, ViewSize, 45, half));
            Assert.Equal(new[] { Object(1) }, _view.ReferenceObjectPickPerspective(Camera, Down, Up, false, ViewSize, 45, half));
            // FullLines holds all 12 cube edges even though the plane cuts the cube, while Lines
            // is limited by the plane.
            EntityGeometry geometry = _view.GeometryPickOrthogonal(Camera, Down, Up, 10, half).Single(pair => pair.Key == Object(1)).Value;
            Assert.Equal(12, geometry.FullLines.Count());
            // The four edges along x reach into x <= 500, and so do the four at x = 0.
            Assert.Equal(8, geometry.Lines.Count());
            // Only the cube reaches into x <= 500, so one object comes back.
            Assert.Single(_view.GeometryPickPerspective(Camera, Down, Up, ViewSize, 45, half));
        }

        [Fact]
        public void DynamicClippingPlanesAreAttachedHitTestedAndDetached()
        {
            AddObjects();
            double distance;

            DynamicClippingPlane plane = _view.CreateDynamicClippingPlane(new Vector3(500, 500, 500), UnitVector3.UnitZ);
            Assert.Same(plane, _view.HitTestDynamicClippingPlanesOrthogonal(Camera, Down, Up, Centre, ViewSize, 10, out distance));
            // The centre ray falls from z 10000 to the plane at z 500: 9500 mm.
            Assert.Equal(9500, distance, 9);
            // Outside the world area (x > 3000) the plane is not hit.
            Assert.Null(_view.HitTestDynamicClippingPlanesPerspective(Camera, Down, Up, new Vector2(0, 50), ViewSize, 170, out distance));
            // A miss reports the distance as 1e+100.
            Assert.Equal(1e+100, distance);

            _view.SetDynamicClippingPlaneState(plane, DynamicClippingPlaneState.Dragging);
            // The view's Dragging state reaches the engine's only clipping plane as the engine's
            // own Dragging value.
            Assert.Equal(DynamiClippingPlaneState_e.DynamiClippingPlaneState_Dragging, Scene.ClippingPlanes.Planes.Values.Single().State);
            // Moving the plane reaches the engine.
            plane.Position = new Vector3(500, 500, 800);
            _view.HitTestDynamicClippingPlanesPerspective(Camera, Down, Up, Centre, ViewSize, 45, out distance);
            // The hit distance becomes 10000 - 800 = 9200 with no further call on the view to move
            // the plane.
            Assert.Equal(9200, distance, 9);

            _view.DetachDynamicClippingPlane(plane);
            Assert.Empty(_view.DynamicClippingPlanes);
            // Detaching removes the plane from both the view's list and the engine's.
            Assert.Empty(Scene.ClippingPlanes.Planes);
            _view.AttachDynamicClippingPlane(plane);
            // The same instance can be attached again.
            Assert.Same(plane, _view.DynamicClippingPlanes.Single());
        }

        [Fact]
        public void MarkupsAreStyledStatedHitTestedAndPicked()
        {
            // The text anchor (0, 0, 1000) shows at pixel (0, 100); its box runs right and up.
            var markup = new MarkupEntityGeneric(new PositionVector(500, 500, 1000));
            markup.AddSegments3(new[] { new Segment3(new Vector3(0, 0, 1000), new Vector3(1000, 0, 1000)) });
            markup.AddMarkupText(new PositionVector(0, 0, 1000), new Vector2(0, 0), "Note");
            // Normal-state annotation text gets a 40 pixel Arial font, which sets the size of the
            // text's hit area.
            _view.SetMarkupStateDefaultMaterialText(MarkupEntityType.Annotation, MarkupEntityState.Normal, Color.Black, Color.White, 40, "Arial");
            _view.AttachMarkupEntity(MarkupEntityType.Annotation, markup);
            double distance;

            // A 40 pixel font makes the text 96 × 40 pixels, so (80, 70) lies on it.
            Assert.Same(markup, _view.HitTestMarkupEntityOrthogonal(Camera, Down, Up, new Vector2(80, 70), ViewSize, 10, out distance));
            Assert.Equal(0, distance);
            // No reference objects are added here, so the world box spans the markup alone: the
            // segment's x 0..1000 at y 0 and the markup's position at y 500, all at z 1000.
            Assert.Equal(new AxisAlignedBox3(0, 1000, 0, 500, 1000, 1000), _view.CalculateWorldBoundingBox());

            // Highlighted uses its own, default 12 pixel font: the segment 30 pixels below is nearest.
            _view.SetMarkupState(markup, MarkupEntityState.Highlighted);
            Assert.Equal(MarkupEntityState.Highlighted, _view.GetMarkupState(markup));
            // A Highlighted markup counts as not Normal and is listed.
            Assert.Same(markup, _view.GetNotNormalStateMarkupEntitys().Single());
            Assert.Same(markup, _view.HitTestMarkupEntityPerspective(Camera, Down, Up, Centre, ViewSize, 45, out distance));
            Assert.Equal(0, distance, 9);
            _view.HitTestMarkupEntityOrthogonal(Camera, Down, Up, new Vector2(80, 70), ViewSize, 10, out distance);
            // The segment at y 0 projects to pixel row 100, 30 rows below the cursor at row 70.
            Assert.Equal(30, distance, 9);

            var planes = new[] { Plane(1500, 0, 0, UnitVector3.UnitX), Plane(-100, 0, 0, -UnitVector3.UnitX) };
            // Both planes keep -100 <= x <= 1500, which holds the whole markup, so it is picked.
            Assert.Same(markup, _view.MarkupEntityPickOrthogonal(Camera, Down, Up, 10, ViewSize, false, planes).Single());
            // This plane keeps x <= -100, and every part of the markup lies at x >= 0, so nothing
            // is picked.
            Assert.Empty(_view.MarkupEntityPickPerspective(Camera, Down, Up, 45, ViewSize, false, new[] { Plane(-100, 0, 0, UnitVector3.UnitX) }));

            _view.DetachMarkupEntity(MarkupEntityType.Annotation, markup);
            Assert.Empty(_view.GetMarkupEntityCollection(MarkupEntityType.Annotation));
            Assert.Null(_view.HitTestMarkupEntityOrthogonal(Camera, Down, Up, Centre, ViewSize, 10, out distance));
        }

        [Fact]
        public void APartialMarkupPickNeedsOnlyOneSegmentInside()
        {
            // Within -100 <= x <= 1500 the first segment lies wholly, the second not at all, and
            // neither crosses a plane.
            var markup = new MarkupEntityGeneric(null);
            markup.AddSegments3(new[]
            {
                new Segment3(new Vector3(0, 0, 1000), new Vector3(1000, 0, 1000)),
                new Segment3(new Vector3(2000, 0, 1000), new Vector3(3000, 0, 1000)),
            });
            _view.AttachMarkupEntity(MarkupEntityType.Annotation, markup);
            var planes = new[] { Plane(1500, 0, 0, UnitVector3.UnitX), Plane(-100, 0, 0, -UnitVector3.UnitX) };

            // With the flag false one segment inside is enough; with true every segment must be
            // inside, and the second is not.
            Assert.Same(markup, _view.MarkupEntityPickOrthogonal(Camera, Down, Up, 10, ViewSize, false, planes).Single());
            Assert.Empty(_view.MarkupEntityPickOrthogonal(Camera, Down, Up, 10, ViewSize, true, planes));
        }

        [Fact]
        public void SymbolsAreCreatedMovedAndDeleted()
        {
            // Finds the engine's symbol library for this view by its world id.
            var symbols = NativeModule.NativeObjects.Values.OfType<NativeModule.SymbolLibrary>().Single(library => library.World == _view.ViewBinding.InternalBinding.WorldId);
            int templateId;
            using (var bitmap = new Bitmap(2, 2))
            {
                bitmap.SetPixel(1, 0, Color.Red);
                // A 2 × 2 bitmap with only pixel (1, 0) red becomes a textured template; the
                // engine stores its bytes four per pixel, row by row.
                templateId = _view.SymbolLibrary2D.CreateTexturedTemplate(bitmap, new Vector2(1, 1));
            }
            // Pixel (1, 0) is bytes 4 to 7, in R, G, B, A order.
            Assert.Equal(new byte[] { 255, 0, 0, 255 }, symbols.Templates[templateId].Item4.Skip(4).Take(4));

            int symbolId = _view.SymbolLibrary2D.CreateSymbolInstance(templateId);
            // An unknown template id gives symbol id 0 instead of a new symbol.
            Assert.Equal(0, _view.SymbolLibrary2D.CreateSymbolInstance(templateId + 100));
            _view.SymbolLibrary2D.SetPosition(symbolId, new Vector3(1000, 2000, 3000));
            // The position reaches the engine in metres: y 2000 mm becomes 2.0.
            Assert.Equal(2.0, symbols.Symbols[symbolId].Item2.y);

            _view.SymbolLibrary2D.DeleteSymbol(symbolId);
            // Deleting the only symbol leaves the engine's symbol table empty.
            Assert.Empty(symbols.Symbols);
        }
    }
}
