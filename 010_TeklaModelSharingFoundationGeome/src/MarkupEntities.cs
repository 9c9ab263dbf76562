/*
 * Keeps a set of markup entities on screen as redlines held in one redline library, and answers
 * bounding-box, hit-test and area-pick queries over them. AttachMarkupEntity turns an entity's 3D
 * segments, anchored 2D segment groups, texts and view-dependent groups into redlines keyed by id,
 * plus one helper redline in slot 0, and applies the per-state presentations registered before the
 * call. State changes are pushed to every redline of an entity, and DetachMarkupEntity deletes
 * them again. Hit tests project each redline's geometry into the pixels of a given camera and
 * return the nearest entity. Area picks instead lift screen-offset geometry into world space and
 * test it against clipping planes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;
using Tekla.ModelSharingFoundation.Data.Interop;
using Geometry = Tekla.Common.Geometry;


namespace Tekla.ModelSharingFoundation.GeometricModel
{
    /// <summary>
    /// Owns one RedlineLibrary and two maps keyed by the attached entity: its redlines by id, and
    /// its current state. AttachMarkupEntity and DetachMarkupEntity add and remove an entity in
    /// both maps together, so the state lookups done inside hit tests and area picks succeed for
    /// every entity found in the redline map. Presentations stored per state are read only at
    /// attach time.
    /// </summary>
    class MarkupEntities
    {
        #region Public Constructors

        /// <summary>
        /// Creates the library that owns every redline this instance makes; the geometric model
        /// itself is not kept, and the library is released in Dispose(bool).
        /// </summary>
        public MarkupEntities(Data.Interop.GeometricModel geometricModel)
        {
            _redlineLibrary = geometricModel.CreateRedlineLibrary();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// A live view over the keys of the redline map, in dictionary order; attaching or
        /// detaching while enumerating it makes the enumerator throw, as Dictionary enumerators do
        /// when the dictionary changes.
        /// </summary>
        public IEnumerable<MarkupEntity> MarkupEntityCollection => _redLinesByMarkup.Keys;

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds the box from the entity's own data, not from its redlines, so the entity need not
        /// be attached. Example: position (1,2,3) and one segment from (0,0,0) to (4,1,5) seed the
        /// point box at (1,2,3), then merging both ends gives x 0..4, y 0..2, z 0..5.
        /// </summary>
        public static AxisAlignedBox3? CalculateMarkupBoundingBox(MarkupEntity markupEntity)
        {
            AxisAlignedBox3? aabb = null;

            // The position, when present, seeds the box as a degenerate single-point box.
            if (markupEntity.Position != null)
            {
                var v = (Vector3)markupEntity.Position.Value;
                aabb = new AxisAlignedBox3(v.X, v.X, v.Y, v.Y, v.Z, v.Z);
            }

            var segments = new List<Geometry.Segment3>();

            // Only generic and multi-material entities contribute segments; multi-material 2D
            // groups and texts, and all content of view-dependent entities, are left out, so those
            // parts never widen the box.
            if (markupEntity is MarkupEntityGeneric)
            {
                var me = (MarkupEntityGeneric)markupEntity;
                segments.AddRange(me.Segments3);
            }
            else if (markupEntity is MarkupEntityMultiMaterial)
            {
                var me = (MarkupEntityMultiMaterial)markupEntity;
                // Every 3D group is added regardless of its material type, which is read and
                // discarded.
                foreach (var segmentsId in me.Segments3IdCollection)
                {
                    MarkupMaterialType markupMaterialType;
                    segments.AddRange(me.GetSegments3(segmentsId, out markupMaterialType));
                }
            }

            foreach (var s in segments)
            {
                if (aabb != null)
                {
                    aabb = aabb.Value.MergeWith(s.NegativeEnd);
                    aabb = aabb.Value.MergeWith(s.PositiveEnd);
                }
                else
                {
                    // With no position, the first segment seeds the box from its negative end and
                    // then merges its positive end; later segments merge both ends into that box.
                    aabb = new AxisAlignedBox3(s.NegativeEnd.X, s.NegativeEnd.X, s.NegativeEnd.Y, s.NegativeEnd.Y, s.NegativeEnd.Z, s.NegativeEnd.Z);
                    aabb = aabb.Value.MergeWith(new AxisAlignedBox3(s.PositiveEnd.X, s.PositiveEnd.X, s.PositiveEnd.Y, s.PositiveEnd.Y, s.PositiveEnd.Z, s.PositiveEnd.Z));
                }
            }

            // Null only when the entity has neither a position nor any 3D segment.
            return aabb;
        }

        /// <summary>
        /// Merges the boxes of all attached entities, skipping those that yield null; returns null
        /// when nothing is attached or no attached entity contributes.
        /// </summary>
        public AxisAlignedBox3? GetBoundingBox()
        {
            AxisAlignedBox3? aabb = null;

            foreach (var m in _redLinesByMarkup.Keys)
            {
                var bb = CalculateMarkupBoundingBox(m);
                if (bb != null)
                {
                    aabb = aabb != null ? aabb.Value.MergeWith(bb.Value) : bb;
                }
            }

            return aabb;
        }

        /// <summary>
        /// Tests membership in the redline map, which is the same set of entities as the state map.
        /// </summary>
        public bool Contains(MarkupEntity markupEntity)
        {
            return _redLinesByMarkup.ContainsKey(markupEntity);
        }

        /// <summary>
        /// Sets the placement bitmap for one state in the library as a whole, not for a single
        /// entity. Any value other than the three known states throws ArgumentOutOfRangeException.
        /// </summary>
        public void SetMarkupEntityStatePlacementBitmap(MarkupEntityState markupEntityState, Bitmap bitmap)
        {
            switch (markupEntityState)
            {
                case MarkupEntityState.Normal:
                    _redlineLibrary.SetRedlineStatePlacementBitmap(RedlineState.RedlineStateNormal, bitmap);
                    break;

                case MarkupEntityState.Highlighted:
                    _redlineLibrary.SetRedlineStatePlacementBitmap(RedlineState.RedlineStateHighlight, bitmap);
                    break;

                case MarkupEntityState.Selected:
                    _redlineLibrary.SetRedlineStatePlacementBitmap(RedlineState.RedlineStateSelect, bitmap);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("markupEntityState");
            }
        }

        /// <summary>
        /// Only stores the presentation; AttachMarkupEntity reads it when building 3D-group
        /// redlines of multi-material entities, so entities attached before this call keep the
        /// materials they were given.
        /// </summary>
        public void SetMarkupEntityStatePresentationSegment3(MarkupEntityState markupEntityState, MarkupEntityPresentation presentation)
        {
            _segments3PresentationsByState[markupEntityState] = presentation;
        }

        /// <summary>
        /// Only stores the presentation; AttachMarkupEntity reads it for 2D groups of
        /// multi-material entities and for the view groups of both view-dependent kinds, so
        /// register it before attaching.
        /// </summary>
        public void SetMarkupEntityStatePresentationSegment2(MarkupEntityState markupEntityState, MarkupEntityPresentation presentation)
        {
            _segments2PresentationsByState[markupEntityState] = presentation;
        }

        /// <summary>
        /// Sets the library-wide colour and width for 3D segment lines in one state; it does not
        /// touch per-redline overrides made at attach time.
        /// </summary>
        public void SetMarkupEntityStateDefaultMaterialSegment3(MarkupEntityState markupEntityState, Color lineColor, MarkupEntityLineWidth lineWidth)
        {
            // A width outside the four known values keeps width 1, the same fallback
            // LineWidthToRedlineWidth uses.
            var redlineWidth = RedlineWidth.RedlineWidth1;
            switch (lineWidth)
            {
                case MarkupEntityLineWidth.LineWidth1:
                    redlineWidth = RedlineWidth.RedlineWidth1;
                    break;

                case MarkupEntityLineWidth.LineWidth2:
                    redlineWidth = RedlineWidth.RedlineWidth2;
                    break;

                case MarkupEntityLineWidth.LineWidth4:
                    redlineWidth = RedlineWidth.RedlineWidth4;
                    break;

                case MarkupEntityLineWidth.LineWidth8:
                    redlineWidth = RedlineWidth.RedlineWidth8;
                    break;
            }

            switch (markupEntityState)
            {
                case MarkupEntityState.Normal:
                    _redlineLibrary.SetRedlineStateMaterialSegment3(RedlineState.RedlineStateNormal, lineColor, redlineWidth);
                    break;

                case MarkupEntityState.Highlighted:
                    _redlineLibrary.SetRedlineStateMaterialSegment3(RedlineState.RedlineStateHighlight, lineColor, redlineWidth);
                    break;

                case MarkupEntityState.Selected:
                    _redlineLibrary.SetRedlineStateMaterialSegment3(RedlineState.RedlineStateSelect, lineColor, redlineWidth);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("markupEntityState");
            }
        }

        /// <summary>
        /// Sets the library-wide colour and width for 2D segment lines in one state, with the same
        /// width mapping and fallback as the 3D version.
        /// </summary>
        public void SetMarkupEntityStateDefaultMaterialSegment2(MarkupEntityState markupEntityState, Color lineColor, MarkupEntityLineWidth lineWidth)
        {
            var redlineWidth = RedlineWidth.RedlineWidth1;
            switch (lineWidth)
            {
                case MarkupEntityLineWidth.LineWidth1:
                    redlineWidth = RedlineWidth.RedlineWidth1;
                    break;

                case MarkupEntityLineWidth.LineWidth2:
                    redlineWidth = RedlineWidth.RedlineWidth2;
                    break;

                case MarkupEntityLineWidth.LineWidth4:
                    redlineWidth = RedlineWidth.RedlineWidth4;
                    break;

                case MarkupEntityLineWidth.LineWidth8:
                    redlineWidth = RedlineWidth.RedlineWidth8;
                    break;
            }

            switch (markupEntityState)
            {
                case MarkupEntityState.Normal:
                    _redlineLibrary.SetRedlineStateMaterialSegment2(RedlineState.RedlineStateNormal, lineColor, redlineWidth);
                    break;

                case MarkupEntityState.Highlighted:
                    _redlineLibrary.SetRedlineStateMaterialSegment2(RedlineState.RedlineStateHighlight, lineColor, redlineWidth);
                    break;

                case MarkupEntityState.Selected:
                    _redlineLibrary.SetRedlineStateMaterialSegment2(RedlineState.RedlineStateSelect, lineColor, redlineWidth);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("markupEntityState");
            }
        }

        /// <summary>
        /// Sets the library-wide text colours, pixel font size and font name for one state; values
        /// are passed to the library unchanged.
        /// </summary>
        public void SetMarkupEntityStateDefaultMaterialText(MarkupEntityState markupEntityState, Color textColor, Color backgroundColor, int fontPixelSize, string fontName)
        {
            switch (markupEntityState)
            {
                case MarkupEntityState.Normal:
                    _redlineLibrary.SetRedlineStateMaterialText(RedlineState.RedlineStateNormal, textColor, backgroundColor, fontPixelSize, fontName);
                    break;

                case MarkupEntityState.Highlighted:
                    _redlineLibrary.SetRedlineStateMaterialText(RedlineState.RedlineStateHighlight, textColor, backgroundColor, fontPixelSize, fontName);
                    break;

                case MarkupEntityState.Selected:
                    _redlineLibrary.SetRedlineStateMaterialText(RedlineState.RedlineStateSelect, textColor, backgroundColor, fontPixelSize, fontName);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("markupEntityState");
            }
        }

        /// <summary>
        /// Creates one redline per segment group and per text, each keyed by its id, and finally
        /// the helper redline under key 0. Ids must therefore be distinct across all groups and
        /// texts of one entity and must not be 0, since Dictionary.Add throws on a repeated key.
        /// The entity must be multi-material, orthogonal or perspective view-dependent, or generic;
        /// any other kind fails the cast in the last branch. Every redline ends in the normal
        /// state.
        /// </summary>
        public void AttachMarkupEntity(MarkupEntity markupEntity)
        {
            // Indexer assignment creates the map, or replaces an existing one, so attaching the
            // same entity again starts from an empty map.
            _redLinesByMarkup[markupEntity] = new Dictionary<int, Redline>();

            // Handle special editor entity: target point
            var redlineHelper = _redlineLibrary.CreateRedline();

            // Multi-material branch: each 2D group, 3D group and text becomes its own redline, and
            // the groups get per-state material overrides from the registered presentations.
            var markupSegments2 = markupEntity as MarkupEntityMultiMaterial;
            if (markupSegments2 != null)
            {
                foreach (var segmentsId in markupSegments2.Segments2IdCollection)
                {
                    PositionVector pos;
                    MarkupMaterialType type;

                    // The group's world position anchors it, and its segments are added relative
                    // to that anchor; the hit tests read this back through GetSegments25.
                    var redline = _redlineLibrary.CreateRedline();
                    var segments = markupSegments2.GetSegments2(segmentsId, out pos, out type);
                    redline.AddSegments25(pos, segments);

                    // An override is set only for states that have a presentation registered; the
                    // presentation is then indexed by this group's material type to get colour and
                    // width.
                    if (_segments2PresentationsByState.ContainsKey(MarkupEntityState.Normal))
                    {
                        var material = _segments2PresentationsByState[MarkupEntityState.Normal][type];
                        redline.OverrideRedlineStateMaterialSegment2(RedlineState.RedlineStateNormal, material.MarkupColor, LineWidthToRedlineWidth(material.LineWidth));
                    }

                    if (_segments2PresentationsByState.ContainsKey(MarkupEntityState.Highlighted))
                    {
                        var material = _segments2PresentationsByState[MarkupEntityState.Highlighted][type];
                        redline.OverrideRedlineStateMaterialSegment2(RedlineState.RedlineStateHighlight, material.MarkupColor, LineWidthToRedlineWidth(material.LineWidth));
                    }

                    if (_segments2PresentationsByState.ContainsKey(MarkupEntityState.Selected))
                    {
                        var material = _segments2PresentationsByState[MarkupEntityState.Selected][type];
                        redline.OverrideRedlineStateMaterialSegment2(RedlineState.RedlineStateSelect, material.MarkupColor, LineWidthToRedlineWidth(material.LineWidth));
                    }

                    // Add throws if this id is already used by another group or text of the same
                    // entity.
                    _redLinesByMarkup[markupEntity].Add(segmentsId, redline);
                }

                foreach (var segmentsId in markupSegments2.Segments3IdCollection)
                {
                    MarkupMaterialType type;

                    var redline = _redlineLibrary.CreateRedline();
                    var segments = markupSegments2.GetSegments3(segmentsId, out type);
                    foreach (var segment in segments)
                    {
                        // 3D segments whose Extent is 0.01 or less are not added; generic entities
                        // use the same threshold.
                        if (segment.Extent > 0.01)
                        {
                            redline.AddSegment3(segment);
                        }
                    }

                    // Same per-state pattern as the 2D groups, but reading the 3D presentations
                    // and setting 3D segment overrides.
                    if (_segments3PresentationsByState.ContainsKey(MarkupEntityState.Normal))
                    {
                        redline.OverrideRedlineStateMaterialSegment3(RedlineState.RedlineStateNormal, _segments3PresentationsByState[MarkupEntityState.Normal][type].MarkupColor, LineWidthToRedlineWidth(_segments3PresentationsByState[MarkupEntityState.Normal][type].LineWidth));
                    }

                    if (_segments3PresentationsByState.ContainsKey(MarkupEntityState.Highlighted))
                    {
                        redline.OverrideRedlineStateMaterialSegment3(RedlineState.RedlineStateHighlight, _segments3PresentationsByState[MarkupEntityState.Highlighted][type].MarkupColor, LineWidthToRedlineWidth(_segments3PresentationsByState[MarkupEntityState.Highlighted][type].LineWidth));
                    }

                    if (_segments3PresentationsByState.ContainsKey(MarkupEntityState.Selected))
                    {
                        redline.OverrideRedlineStateMaterialSegment3(RedlineState.RedlineStateSelect, _segments3PresentationsByState[MarkupEntityState.Selected][type].MarkupColor, LineWidthToRedlineWidth(_segments3PresentationsByState[MarkupEntityState.Selected][type].LineWidth));
                    }

                    _redLinesByMarkup[markupEntity].Add(segmentsId, redline);
                }

                // Texts share the id space with the segment groups of this entity, so their ids
                // must not repeat any group id.
                foreach (var markupTextId in markupSegments2.MarkupTextsIdCollection)
                {
                    var redline = _redlineLibrary.CreateRedline();

                    PositionVector position;
                    Geometry.Vector2 textOffset;
                    string text;
                    markupSegments2.GetMarkupText(markupTextId, out position, out textOffset, out text);

                    redline.SetText25(position, textOffset, text);

                    _redLinesByMarkup[markupEntity].Add(markupTextId, redline);
                }
            }
            else
            {
                // Orthogonal view-dependent branch: each redline gets the entity's stored
                // orthogonal camera, scale set and angle 0, so its 2D segments and texts are given
                // in that view's coordinates rather than in the world.
                var markupOrthogonal2 = markupEntity as OrthogonalViewDependentMarkupEntity;
                if (markupOrthogonal2 != null)
                {
                    foreach (var viewSegmentsId in markupOrthogonal2.ViewSegments2IdCollection)
                    {
                        var redline = _redlineLibrary.CreateRedline();

                        redline.SetCamera(ProjectionType.ProjectionOrthogonal, markupOrthogonal2.CameraScale, 0, markupOrthogonal2.CameraLocation, markupOrthogonal2.CameraDirection, markupOrthogonal2.CameraUpVector);

                        MarkupMaterialType type;

                        foreach (var segment in markupOrthogonal2.GetViewSegments2(viewSegmentsId, out type))
                        {
                            redline.AddSegment2(segment);
                        }

                        // Overrides come from the 2D presentations, looked up by the group's
                        // material type, only for states that have one.
                        if (_segments2PresentationsByState.ContainsKey(MarkupEntityState.Normal))
                        {
                            redline.OverrideRedlineStateMaterialSegment2(RedlineState.RedlineStateNormal, _segments2PresentationsByState[MarkupEntityState.Normal][type].MarkupColor, LineWidthToRedlineWidth(_segments2PresentationsByState[MarkupEntityState.Normal][type].LineWidth));
                        }

                        if (_segments2PresentationsByState.ContainsKey(MarkupEntityState.Highlighted))
                        {
                            redline.OverrideRedlineStateMaterialSegment2(RedlineState.RedlineStateHighlight, _segments2PresentationsByState[MarkupEntityState.Highlighted][type].MarkupColor, LineWidthToRedlineWidth(_segments2PresentationsByState[MarkupEntityState.Highlighted][type].LineWidth));
                        }

                        if (_segments2PresentationsByState.ContainsKey(MarkupEntityState.Selected))
                        {
                            redline.OverrideRedlineStateMaterialSegment2(RedlineState.RedlineStateSelect, _segments2PresentationsByState[MarkupEntityState.Selected][type].MarkupColor, LineWidthToRedlineWidth(_segments2PresentationsByState[MarkupEntityState.Selected][type].LineWidth));
                        }

                        _redLinesByMarkup[markupEntity].Add(viewSegmentsId, redline);
                    }

                    // Each view text gets its own redline with the same stored camera and a 2D
                    // offset, no world anchor.
                    foreach (var viewTextId in markupOrthogonal2.ViewTextsIdCollection)
                    {
                        var redline = _redlineLibrary.CreateRedline();

                        redline.SetCamera(ProjectionType.ProjectionOrthogonal, markupOrthogonal2.CameraScale, 0, markupOrthogonal2.CameraLocation, markupOrthogonal2.CameraDirection, markupOrthogonal2.CameraUpVector);

                        Geometry.Vector2 offset;
                        string text;
                        markupOrthogonal2.GetViewText(viewTextId, out offset, out text);
                        redline.SetText2(offset, text);

                        _redLinesByMarkup[markupEntity].Add(viewTextId, redline);
                    }
                }
                else
                {
                    // Perspective view-dependent branch: same layout as the orthogonal one, but
                    // the camera is set with scale 0 and the stored view angle.
                    var markupPerspective2 = markupEntity as PerspectiveViewDependentMarkupEntity;
                    if (markupPerspective2 != null)
                    {
                        foreach (var viewSegmentsId in markupPerspective2.ViewSegments2IdCollection)
                        {
                            var redline = _redlineLibrary.CreateRedline();

                            redline.SetCamera(ProjectionType.ProjectionPerspective, 0.0, markupPerspective2.CameraAngle, markupPerspective2.CameraLocation, markupPerspective2.CameraDirection, markupPerspective2.CameraUpVector);

                            MarkupMaterialType type;

                            foreach (var segment in markupPerspective2.GetViewSegments2(viewSegmentsId, out type))
                            {
                                redline.AddSegment2(segment);
                            }

                            if (_segments2PresentationsByState.ContainsKey(MarkupEntityState.Normal))
                            {
                                redline.OverrideRedlineStateMaterialSegment2(RedlineState.RedlineStateNormal, _segments2PresentationsByState[MarkupEntityState.Normal][type].MarkupColor, LineWidthToRedlineWidth(_segments2PresentationsByState[MarkupEntityState.Normal][type].LineWidth));
                            }

                            if (_segments2PresentationsByState.ContainsKey(MarkupEntityState.Highlighted))
                            {
                                redline.OverrideRedlineStateMaterialSegment2(RedlineState.RedlineStateHighlight, _segments2PresentationsByState[MarkupEntityState.Highlighted][type].MarkupColor, LineWidthToRedlineWidth(_segments2PresentationsByState[MarkupEntityState.Highlighted][type].LineWidth));
                            }

                            if (_segments2PresentationsByState.ContainsKey(MarkupEntityState.Selected))
                            {
                                redline.OverrideRedlineStateMaterialSegment2(RedlineState.RedlineStateSelect, _segments2PresentationsByState[MarkupEntityState.Selected][type].MarkupColor, LineWidthToRedlineWidth(_segments2PresentationsByState[MarkupEntityState.Selected][type].LineWidth));
                            }

                            _redLinesByMarkup[markupEntity].Add(viewSegmentsId, redline);
                        }

                        foreach (var viewTextId in markupPerspective2.ViewTextsIdCollection)
                        {
                            var redline = _redlineLibrary.CreateRedline();

                            redline.SetCamera(ProjectionType.ProjectionPerspective, 0.0, markupPerspective2.CameraAngle, markupPerspective2.CameraLocation, markupPerspective2.CameraDirection, markupPerspective2.CameraUpVector);

                            Geometry.Vector2 offset;
                            string text;
                            markupPerspective2.GetViewText(viewTextId, out offset, out text);
                            redline.SetText2(offset, text);

                            _redLinesByMarkup[markupEntity].Add(viewTextId, redline);
                        }
                    }
                    else
                    {
                        // The default markup entity
                        var markup = (MarkupEntityGeneric)markupEntity;

                        // A generic entity's 3D segments all go onto the helper redline stored in
                        // slot 0, not onto redlines of their own, so hit tests reach them through
                        // that helper.
                        foreach (var segment in markup.Segments3)
                        {
                            if (segment.Extent > 0.01)
                            {
                                redlineHelper.AddSegment3(segment);
                            }
                        }

                        // Generic 2D groups carry no material type, so no overrides are set and
                        // the library-wide defaults apply.
                        foreach (var segmentsId in markup.Segments2IdCollection)
                        {
                            PositionVector pos;

                            var redline = _redlineLibrary.CreateRedline();
                            var segments = markup.GetSegments2(segmentsId, out pos);
                            redline.AddSegments25(pos, segments);

                            _redLinesByMarkup[markupEntity].Add(segmentsId, redline);
                        }

                        // Generic texts are anchored in the world with a 2D offset, the same way
                        // as multi-material texts.
                        foreach (var markupTextId in markup.MarkupTextsIdCollection)
                        {
                            var redline = _redlineLibrary.CreateRedline();

                            PositionVector position;
                            Geometry.Vector2 textOffset;
                            string text;
                            markup.GetMarkupText(markupTextId, out position, out textOffset, out text);

                            redline.SetText25(position, textOffset, text);

                            _redLinesByMarkup[markupEntity].Add(markupTextId, redline);
                        }
                    }
                }
            }

            // The helper holds the entity's position as its target point; hit tests treat it as
            // one more candidate point. For non-generic entities the helper has no segments, only
            // this point.
            if (markupEntity.Position != null)
            {
                redlineHelper.SetTargetPoint(markupEntity.Position.Value);
            }

            // Slot 0 is filled last; if some group or text already used id 0, this Add throws
            // after the other redlines were created.
            _redLinesByMarkup[markupEntity].Add(0, redlineHelper);

            // Every redline, helper included, starts in the normal state to match the state
            // recorded next.
            foreach (var redline in _redLinesByMarkup[markupEntity].Values)
            {
                _redlineLibrary.SetRedlineState(redline, RedlineState.RedlineStateNormal);
            }

            _markupEntityStatesByMarkup[markupEntity] = MarkupEntityState.Normal;
        }

        /// <summary>
        /// Deletes each redline of the entity from the library, then drops the entity from both
        /// maps. An entity that is not attached throws ArgumentException and nothing is changed.
        /// </summary>
        public void DetachMarkupEntity(MarkupEntity markupEntity)
        {
            if (_redLinesByMarkup.ContainsKey(markupEntity) == false)
            {
                throw new ArgumentException("unknown MarkupEntity", "markupEntity");
            }

            foreach (var redline in _redLinesByMarkup[markupEntity].Values)
            {
                _redlineLibrary.DeleteRedline(redline);
            }

            _redLinesByMarkup.Remove(markupEntity);
            _markupEntityStatesByMarkup.Remove(markupEntity);
        }

        /// <summary>
        /// Records the state and applies the matching library state to every redline of the entity,
        /// so all its parts highlight or select together. An unattached entity throws before
        /// anything is changed.
        /// </summary>
        public void SetMarkupEntityState(MarkupEntity markupEntity, MarkupEntityState markupEntityState)
        {
            if (_markupEntityStatesByMarkup.ContainsKey(markupEntity) == false)
            {
                throw new ArgumentException("unknown MarkupEntity", "markupEntity");
            }

            _markupEntityStatesByMarkup[markupEntity] = markupEntityState;

            foreach (var redline in _redLinesByMarkup[markupEntity].Values)
            {
                switch (markupEntityState)
                {
                    case MarkupEntityState.Normal:
                        _redlineLibrary.SetRedlineState(redline, RedlineState.RedlineStateNormal);
                        break;

                    case MarkupEntityState.Highlighted:
                        _redlineLibrary.SetRedlineState(redline, RedlineState.RedlineStateHighlight);
                        break;

                    case MarkupEntityState.Selected:
                        _redlineLibrary.SetRedlineState(redline, RedlineState.RedlineStateSelect);
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("markupEntityState");
                }
            }
        }

        /// <summary>
        /// Throws ArgumentException for an entity that is not attached, rather than returning a
        /// default state.
        /// </summary>
        public MarkupEntityState GetMarkupEntityState(MarkupEntity markupEntity)
        {
            if (_markupEntityStatesByMarkup.ContainsKey(markupEntity) == false)
            {
                throw new ArgumentException("unknown MarkupEntity", "markupEntity");
            }

            return _markupEntityStatesByMarkup[markupEntity];
        }

        /// <summary>
        /// Finds the attached entity whose geometry is closest to the cursor in the given
        /// orthogonal view, comparing pixel distances across 3D segments, target points, anchored
        /// texts, anchored 2D groups and view-fixed 2D groups. There is no distance limit: the
        /// caller decides from distanceToHit whether it is a hit. With nothing to test it returns
        /// null and 1e100. Ties keep the first candidate found, since the comparison is strict.
        /// </summary>
        public MarkupEntity HitTestMarkupEntityOrthogonal(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, Geometry.Vector2 viewPosition, Geometry.Vector2 viewSize, double viewScale, out double distanceToHit)
        {
            // Any candidate at a finite pixel distance below this start value replaces it.
            const double hitTestMaxDistance = 1e100;
            var distanceToHitTmp = hitTestMaxDistance;
            MarkupEntity markupEntityWithHit = null;

            Vector3 hitTestPosition;
            UnitVector3 hitTestDirection;
            ConvertViewToWorldOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewScale, out hitTestPosition, out hitTestDirection);

            // World ray through the cursor pixel; in orthogonal view it starts on the camera plane
            // and runs along the view direction.
            var hitRay = new Ray3(hitTestPosition, hitTestDirection);

            // Cursor position relative to the view centre, used for view-fixed 2D groups whose
            // coordinates are centred on the view; hitRay2 is that same point as a Vector3 with z
            // 0.
            var hitRay2Origo = viewPosition - viewSize / 2;
            var hitRay2 = new Vector3(hitRay2Origo.X, hitRay2Origo.Y, 0);
            var viewPosition2 = new Vector3(viewPosition.X, viewPosition.Y, 0);

            foreach (var keyValuePair in _redLinesByMarkup)
            {
                // Text screen size depends on the entity's current state, so the state is looked
                // up once per entity.
                var redlineState = MarkupEntityStateToRedlineState(GetMarkupEntityState(keyValuePair.Key));

                foreach (var redline in keyValuePair.Value.Values)
                {
                    var segments = new List<Geometry.Segment3>(redline.GetSegments3());
                    // The loop runs one step past the segment count; that extra step tests the
                    // redline's target point instead, and is skipped when the redline has none.
                    for (var i = 0; i < segments.Count + 1; i++)
                    {
                        Vector3 nearPoint;
                        if (i < segments.Count)
                        {
                            nearPoint = DistanceSegment3.ClosestPointTo(segments[i], hitRay);
                        }
                        else
                        {
                            Vector3 targetPoint;
                            var found = redline.GetTargetPoint(out targetPoint);
                            if (!found)
                            {
                                continue;
                            }

                            nearPoint = targetPoint;
                        }

                        // The point on the segment nearest the ray is projected back to the view,
                        // so candidates are ranked by on-screen distance in pixels, whatever their
                        // depth.
                        var nearPointOnScreen = ConvertWorldToViewOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewScale, viewSize, nearPoint);
                        var distance = (nearPointOnScreen - viewPosition).Length;
                        if (distance < distanceToHitTmp)
                        {
                            distanceToHitTmp = distance;
                            markupEntityWithHit = keyValuePair.Key;
                        }
                    }

                    Geometry.Vector2 textOffset;
                    Vector3 textPosition;
                    string text;
                    double textScreenSizeWidth;
                    double textScreenSizeHeight;

                    // Both calls must succeed: a redline without anchored text, or whose text size
                    // cannot be measured in this state, adds no text candidate.
                    if (redline.GetText25(out textPosition, out textOffset, out text) && redline.GetText25ScreenSize(redlineState, out textScreenSizeWidth, out textScreenSizeHeight))
                    {
                        var textPoint = ConvertWorldToViewOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewScale, viewSize, textPosition);
                        // View Y grows downward in ConvertWorldToViewOrthogonal, so the offset's Y
                        // is flipped before it is added to the projected anchor.
                        textOffset.Y *= -1.0;
                        textPoint += textOffset;

                        // The rectangle is centred half the text size right of and above the
                        // shifted anchor, with half-extents of half the width and height, so it
                        // spans the text box in z=0 screen space.
                        var r = new Rectangle3(new Vector3(textPoint.X + textScreenSizeWidth / 2, textPoint.Y - textScreenSizeHeight / 2, 0), UnitVector3.UnitX, UnitVector3.UnitY, textScreenSizeWidth / 2, textScreenSizeHeight / 2);

                        var distance = DistanceVector3.DistanceTo(viewPosition2, r);
                        if (distance < distanceToHitTmp)
                        {
                            distanceToHitTmp = distance;
                            markupEntityWithHit = keyValuePair.Key;
                        }
                    }

                    var segmentId = 0;
                    // GetSegments25 is called with ids 0, 1, 2 and so on until it returns false;
                    // each group's anchor is projected, and its segment ends are pixel offsets
                    // from that point with Y flipped.
                    while (redline.GetSegments25(segmentId++, out textPosition, out var points))
                    {
                        var textPoint = ConvertWorldToViewOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewScale, viewSize, textPosition);
                        foreach (var point in points)
                        {
                            var segment = new Geometry.Segment3(new Vector3(textPoint.X + point.NegativeEnd.X, textPoint.Y - point.NegativeEnd.Y, 0), new Vector3(textPoint.X + point.PositiveEnd.X, textPoint.Y - point.PositiveEnd.Y, 0));
                            var nearPoint = DistanceSegment3.ClosestPointTo(segment, viewPosition2);
                            var nearPoint2 = new Geometry.Vector2(nearPoint.X, nearPoint.Y);
                            var distance = (nearPoint2 - viewPosition).Length;
                            if (distance < distanceToHitTmp)
                            {
                                distanceToHitTmp = distance;
                                markupEntityWithHit = keyValuePair.Key;
                            }
                        }
                    }

                    // Only redlines that report a 2D segment state take this path, and only when
                    // the library supplies the scale factor and origin shift that place their
                    // coordinates on the current view.
                    if (_redlineLibrary.GetRedlineStateSegments2(redline) != Data.Interop.RedlineState.RedlineStateNone)
                    {
                        Geometry.Vector2 origo;
                        double factor;
                        var ok = _redlineLibrary.GetRedlineOrigoOffset(redline, out origo, out factor);
                        if (ok)
                        {
                            var segments2 = new List<Geometry.Segment2>(redline.GetSegments2());
                            foreach (var segment in segments2)
                            {
                                // Example: factor 2, origo (10,-5) and end (3,4) give (16,3),
                                // stored as (16,-3) because Y is negated.
                                var pNeg = segment.NegativeEnd * factor + origo;
                                var pPos = segment.PositiveEnd * factor + origo;
                                var segment3 = new Geometry.Segment3(new Vector3(pNeg.X, -pNeg.Y, 0), new Vector3(pPos.X, -pPos.Y, 0));

                                var nearPoint = DistanceSegment3.ClosestPointTo(segment3, hitRay2);
                                var nearPoint2 = new Geometry.Vector2(nearPoint.X, nearPoint.Y);

                                // Measured against the cursor's centre-relative position, since
                                // these points are centre-relative too.
                                var distance = (nearPoint2 - hitRay2Origo).Length;
                                if (distance < distanceToHitTmp)
                                {
                                    distanceToHitTmp = distance;
                                    markupEntityWithHit = keyValuePair.Key;
                                }
                            }
                        }
                    }
                }
            }

            // Distance in pixels for the chosen entity, or the 1e100 start value if none was
            // found.
            distanceToHit = distanceToHitTmp;
            return markupEntityWithHit;
        }

        /// <summary>
        /// Perspective counterpart of HitTestMarkupEntityOrthogonal: the same candidate kinds and
        /// the same ranking by pixel distance, with points projected through the view angle instead
        /// of a scale.
        /// </summary>
        public MarkupEntity HitTestMarkupEntityPerspective(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, Geometry.Vector2 viewPosition, Geometry.Vector2 viewSize, double viewAngle, out double distanceToHit)
        {
            const double hitTestMaxDistance = 1e100;
            var distanceToHitTmp = hitTestMaxDistance;
            MarkupEntity markupEntityWithHit = null;

            Vector3 hitTestPosition;
            UnitVector3 hitTestDirection;
            // Ray from the camera location through the cursor pixel.
            ConvertViewToWorldPerspective(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewAngle, out hitTestPosition, out hitTestDirection);

            var hitRay = new Ray3(hitTestPosition, hitTestDirection);

            var hitRay2Origo = viewPosition - viewSize / 2;
            var hitRay2 = new Vector3(hitRay2Origo.X, hitRay2Origo.Y, 0);
            var viewPosition2 = new Vector3(viewPosition.X, viewPosition.Y, 0);

            foreach (var keyValuePair in _redLinesByMarkup)
            {
                var redlineState = MarkupEntityStateToRedlineState(GetMarkupEntityState(keyValuePair.Key));

                foreach (var redline in keyValuePair.Value.Values)
                {
                    var segments = new List<Geometry.Segment3>(redline.GetSegments3());
                    for (var i = 0; i < segments.Count + 1; i++)
                    {
                        Vector3 nearPoint;
                        if (i < segments.Count)
                        {
                            nearPoint = DistanceSegment3.ClosestPointTo(segments[i], hitRay);
                        }
                        else
                        {
                            Vector3 targetPoint;
                            var found = redline.GetTargetPoint(out targetPoint);
                            if (!found)
                            {
                                continue;
                            }

                            nearPoint = targetPoint;
                        }

                        // Points behind the camera still project, mirrored through the centre,
                        // because the perspective divide uses the signed depth.
                        var nearPointOnScreen = ConvertWorldToViewPerspective(cameraLocation, cameraDirection, cameraUpVector, viewAngle, viewSize, nearPoint);
                        var distance = (nearPointOnScreen - viewPosition).Length;
                        if (distance < distanceToHitTmp)
                        {
                            distanceToHitTmp = distance;
                            markupEntityWithHit = keyValuePair.Key;
                        }
                    }

                    Geometry.Vector2 textOffset;
                    Vector3 textPosition;
                    string text;
                    double textScreenSizeWidth;
                    double textScreenSizeHeight;

                    if (redline.GetText25(out textPosition, out textOffset, out text) && redline.GetText25ScreenSize(redlineState, out textScreenSizeWidth, out textScreenSizeHeight))
                    {
                        var textPoint = ConvertWorldToViewPerspective(cameraLocation, cameraDirection, cameraUpVector, viewAngle, viewSize, textPosition);
                        textOffset.Y *= -1.0;
                        textPoint += textOffset;

                        var r = new Rectangle3(new Vector3(textPoint.X + textScreenSizeWidth / 2, textPoint.Y - textScreenSizeHeight / 2, 0), UnitVector3.UnitX, UnitVector3.UnitY, textScreenSizeWidth / 2, textScreenSizeHeight / 2);

                        var distance = DistanceVector3.DistanceTo(viewPosition2, r);
                        if (distance < distanceToHitTmp)
                        {
                            distanceToHitTmp = distance;
                            markupEntityWithHit = keyValuePair.Key;
                        }
                    }

                    var segmentId = 0;
                    while (redline.GetSegments25(segmentId++, out textPosition, out var points))
                    {
                        var textPoint = ConvertWorldToViewPerspective(cameraLocation, cameraDirection, cameraUpVector, viewAngle, viewSize, textPosition);

                        foreach (var point in points)
                        {
                            var segment = new Geometry.Segment3(new Vector3(textPoint.X + point.NegativeEnd.X, textPoint.Y - point.NegativeEnd.Y, 0), new Vector3(textPoint.X + point.PositiveEnd.X, textPoint.Y - point.PositiveEnd.Y, 0));
                            var nearPoint = DistanceSegment3.ClosestPointTo(segment, viewPosition2);
                            var nearPoint2 = new Geometry.Vector2(nearPoint.X, nearPoint.Y);
                            var distance = (nearPoint2 - viewPosition).Length;
                            if (distance < distanceToHitTmp)
                            {
                                distanceToHitTmp = distance;
                                markupEntityWithHit = keyValuePair.Key;
                            }
                        }
                    }

                    // Perspective view groups hold angles; each end is converted to pixel offsets
                    // from the view centre with ConvertDegreesToCoordinates, using the view size
                    // truncated to whole pixels.
                    if (_redlineLibrary.GetRedlineStateSegments2(redline) != Data.Interop.RedlineState.RedlineStateNone)
                    {
                        var points = new List<Geometry.Segment2>(redline.GetSegments2());

                        foreach (var point in points)
                        {
                            double xNeg;
                            double yNeg;
                            ConvertDegreesToCoordinates((int)viewSize.X, (int)viewSize.Y, viewAngle, point.NegativeEnd.X, point.NegativeEnd.Y, out xNeg, out yNeg);

                            double xPos;
                            double yPos;
                            ConvertDegreesToCoordinates((int)viewSize.X, (int)viewSize.Y, viewAngle, point.PositiveEnd.X, point.PositiveEnd.Y, out xPos, out yPos);

                            var segment = new Geometry.Segment3(new Vector3(xNeg, -yNeg, 0), new Vector3(xPos, -yPos, 0));
                            var nearPoint = DistanceSegment3.ClosestPointTo(segment, hitRay2);
                            var nearPoint2 = new Geometry.Vector2(nearPoint.X, nearPoint.Y);

                            var distance = (nearPoint2 - hitRay2Origo).Length;
                            if (distance < distanceToHitTmp)
                            {
                                distanceToHitTmp = distance;
                                markupEntityWithHit = keyValuePair.Key;
                            }
                        }
                    }
                }
            }

            distanceToHit = distanceToHitTmp;
            return markupEntityWithHit;
        }

        /// <summary>
        /// Collects attached entities whose geometry lies wholly (totallyInside) or partly inside
        /// the volume bounded by the clipping planes. Only multi-material and generic entities are
        /// tested, so view-dependent entities are never picked; the multi-material test is tried
        /// first. viewScale is used for orthogonal and viewAngle for perspective projection.
        /// </summary>
        public IEnumerable<MarkupEntity> MarkupEntityPick(ProjectionType projectionType, Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, double viewScale, double viewAngle, Geometry.Vector2 viewSize, bool totallyInside, IEnumerable<DynamicClippingPlane> planes)
        {
            var pickList = new List<MarkupEntity>();

            foreach (var markupEntity in MarkupEntityCollection)
            {
                if (markupEntity is MarkupEntityMultiMaterial)
                {
                    if (AreaPickMarkupEntityMultiMaterial(projectionType, cameraLocation, cameraDirection, cameraUpVector, viewScale, viewAngle, viewSize, totallyInside, planes, markupEntity as MarkupEntityMultiMaterial))
                    {
                        pickList.Add(markupEntity);
                    }
                }
                else if (markupEntity is MarkupEntityGeneric)
                {
                    if (AreaPickMarkupEntityGeneric(projectionType, cameraLocation, cameraDirection, cameraUpVector, viewScale, viewAngle, viewSize, totallyInside, planes, markupEntity as MarkupEntityGeneric))
                    {
                        pickList.Add(markupEntity);
                    }
                }
            }

            return pickList;
        }

        #endregion

        #region IDisposable Methods

        /// <summary>
        /// Releases the redline library and suppresses finalization; entity maps are left as they
        /// are.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Only the managed path disposes the library, which also owns every redline still
        /// attached.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _redlineLibrary.Dispose();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Counts pick units and how many of them pass: all 3D segments together form one unit, the
        /// position one, each 2D group one, and each text four, one per corner. totallyInside needs
        /// every unit to pass; otherwise one passing unit is enough.
        /// </summary>
        private bool AreaPickMarkupEntityGeneric(ProjectionType projectionType, Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, double viewScale, double viewAngle, Geometry.Vector2 viewSize, bool totallyInside, IEnumerable<DynamicClippingPlane> planes, MarkupEntityGeneric markup)
        {
            var redlineState = MarkupEntityStateToRedlineState(GetMarkupEntityState(markup));

            var size = 0; // Total number of units it is necessary to do pick on
            var cnt = 0;  // Number of positive pick results

            var segments = new List<Geometry.Segment3>(markup.Segments3);
            // All 3D segments are tested as a single unit, and only when there is at least one.
            if (segments.Count > 0)
            {
                size++;
                if (AreaPick3DSegments(segments, totallyInside, planes))
                {
                    cnt++;
                }
            }

            PositionVector pos;
            if (markup.Position != null)
            {
                size++;
                // The position passes when it lies on the inner side of every plane.
                if (AreaPick3DPoint(markup.Position.Value, planes))
                {
                    cnt++;
                }
            }

            foreach (var segmentsId in markup.Segments2IdCollection)
            {
                // Each 2D group is one unit; under a projection type other than the two handled,
                // it is counted but can never pass.
                size++;
                var segments2 = markup.GetSegments2(segmentsId, out pos);
                if (projectionType == ProjectionType.ProjectionOrthogonal)
                {
                    if (AreaPick25DSegmentsOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewScale, viewSize, pos, segments2, totallyInside, planes))
                    {
                        cnt++;
                    }
                }
                else if (projectionType == ProjectionType.ProjectionPerspective)
                {
                    if (AreaPick25DSegmentsPerspective(cameraLocation, cameraDirection, cameraUpVector, viewAngle, viewSize, pos, segments2, totallyInside, planes))
                    {
                        cnt++;
                    }
                }
            }

            foreach (var markupTextId in markup.MarkupTextsIdCollection)
            {
                // The four units are counted before the checks below, so a text with no redline or
                // no measurable screen size still blocks a totally-inside pick.
                size += 4;

                Geometry.Vector2 textOffset;
                PositionVector position3;
                string text;
                if (markup.GetMarkupText(markupTextId, out position3, out textOffset, out text) && _redLinesByMarkup.ContainsKey(markup) && _redLinesByMarkup[markup].ContainsKey(markupTextId))
                {
                    double textScreenSizeWidth;
                    double textScreenSizeHeight;

                    if (_redLinesByMarkup[markup][markupTextId].GetText25ScreenSize(redlineState, out textScreenSizeWidth, out textScreenSizeHeight))
                    {
                        // Corners in order: offset, +width, +height, +both. Example: offset (10,5)
                        // and size 40x12 give (10,5), (50,5), (10,17) and (50,17).
                        for (var i = 0; i < 4; i++)
                        {
                            var offset = textOffset;
                            if (i == 1)
                            {
                                offset.X += textScreenSizeWidth;
                            }
                            else if (i == 2)
                            {
                                offset.Y += textScreenSizeHeight;
                            }
                            else if (i == 3)
                            {
                                offset.X += textScreenSizeWidth;
                                offset.Y += textScreenSizeHeight;
                            }

                            if (projectionType == ProjectionType.ProjectionOrthogonal)
                            {
                                if (AreaPick25DPointOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewScale, viewSize, position3, offset, planes))
                                {
                                    cnt++;
                                }
                            }
                            else if (projectionType == ProjectionType.ProjectionPerspective)
                            {
                                if (AreaPick25DPointPerspective(cameraLocation, cameraDirection, cameraUpVector, viewAngle, viewSize, position3, offset, planes))
                                {
                                    cnt++;
                                }
                            }
                        }
                    }
                }
            }

            // An entity with no units at all passes a totally-inside pick and fails a partial one.
            if ((totallyInside && size == cnt) || (!totallyInside && cnt > 0))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same unit counting as the generic version, except that each 3D group is its own unit.
        /// </summary>
        private bool AreaPickMarkupEntityMultiMaterial(ProjectionType projectionType, Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, double viewScale, double viewAngle, Geometry.Vector2 viewSize, bool totallyInside, IEnumerable<DynamicClippingPlane> planes, MarkupEntityMultiMaterial markup)
        {
            var redlineState = MarkupEntityStateToRedlineState(GetMarkupEntityState(markup));

            var size = 0; // Total number of units it is necessary to do pick on
            var cnt = 0;  // Number of positive pick results

            foreach (var segmentsId in markup.Segments3IdCollection)
            {
                size++;
                MarkupMaterialType type;
                var segments = markup.GetSegments3(segmentsId, out type);
                // An empty 3D group passes, because AreaPick3DSegments accepts an empty list in
                // both modes.
                if (AreaPick3DSegments(segments, totallyInside, planes))
                {
                    cnt++;
                }
            }

            if (markup.Position != null)
            {
                size++;
                if (AreaPick3DPoint(markup.Position.Value, planes))
                {
                    cnt++;
                }
            }

            foreach (var segmentsId in markup.Segments2IdCollection)
            {
                size++;
                PositionVector pos;
                MarkupMaterialType type;
                var segments = markup.GetSegments2(segmentsId, out pos, out type);
                if (projectionType == ProjectionType.ProjectionOrthogonal)
                {
                    if (AreaPick25DSegmentsOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewScale, viewSize, pos, segments, totallyInside, planes))
                    {
                        cnt++;
                    }
                }
                else if (projectionType == ProjectionType.ProjectionPerspective)
                {
                    if (AreaPick25DSegmentsPerspective(cameraLocation, cameraDirection, cameraUpVector, viewAngle, viewSize, pos, segments, totallyInside, planes))
                    {
                        cnt++;
                    }
                }
            }

            foreach (var markupTextId in markup.MarkupTextsIdCollection)
            {
                size += 4;

                PositionVector position;
                Geometry.Vector2 textOffset;
                string text;

                // Any failed lookup skips the corner tests, leaving the four counted units
                // unpassed.
                if (!markup.GetMarkupText(markupTextId, out position, out textOffset, out text) || !_redLinesByMarkup.ContainsKey(markup) || !_redLinesByMarkup[markup].ContainsKey(markupTextId) || !_redLinesByMarkup[markup][markupTextId].GetText25ScreenSize(redlineState, out var textScreenSizeWidth, out var textScreenSizeHeight))
                {
                    continue;
                }

                for (var i = 0; i < 4; i++)
                {
                    var offset = textOffset;
                    if (i == 1)
                    {
                        offset.X += textScreenSizeWidth;
                    }
                    else if (i == 2)
                    {
                        offset.Y += textScreenSizeHeight;
                    }
                    else if (i == 3)
                    {
                        offset.X += textScreenSizeWidth;
                        offset.Y += textScreenSizeHeight;
                    }

                    if (projectionType == ProjectionType.ProjectionOrthogonal)
                    {
                        if (AreaPick25DPointOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewScale, viewSize, position, offset, planes))
                        {
                            cnt++;
                        }
                    }
                    else if (projectionType == ProjectionType.ProjectionPerspective)
                    {
                        if (AreaPick25DPointPerspective(cameraLocation, cameraDirection, cameraUpVector, viewAngle, viewSize, position, offset, planes))
                        {
                            cnt++;
                        }
                    }
                }
            }

            return (totallyInside && size == cnt) || (!totallyInside && cnt > 0);
        }


        /// <summary>
        /// Lifts one pixel offset from a world anchor into world space using the orthogonal view
        /// extents. Example: viewScale 0.5 and offset (20,10) give the anchor plus 10 along right
        /// and plus 5 along up.
        /// </summary>
        private static bool AreaPick25DPointOrthogonal(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, double viewScale, Geometry.Vector2 viewSize, PositionVector position, Geometry.Vector2 offset, IEnumerable<DynamicClippingPlane> planes)
        {
            Vector3 deltaX;
            Vector3 deltaY;
            CalculateDeltaVectorsOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewScale, viewSize, out deltaX, out deltaY);

            // Pixel offsets become fractions of the view size, which then scale the full-view
            // world extents; positive Y moves along the camera up vector.
            double fx = offset.X / viewSize.X;
            double fy = offset.Y / viewSize.Y;
            var point3 = (Vector3)position + deltaX * fx + deltaY * fy;

            return AreaPick3DPoint(point3, planes);
        }

        /// <summary>
        /// Same as the orthogonal version, but the view extents are measured at the depth of the
        /// anchor, so offsets grow with distance from the camera.
        /// </summary>
        private static bool AreaPick25DPointPerspective(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, double viewAngle, Geometry.Vector2 viewSize, PositionVector position, Geometry.Vector2 offset, IEnumerable<DynamicClippingPlane> planes)
        {
            Vector3 deltaX;
            Vector3 deltaY;
            CalculateDeltaVectorsPerspective(cameraLocation, cameraDirection, cameraUpVector, viewAngle, viewSize, position, out deltaX, out deltaY);

            double fx = offset.X / viewSize.X;
            double fy = offset.Y / viewSize.Y;
            var point3 = (Vector3)position + deltaX * fx + deltaY * fy;

            return AreaPick3DPoint(point3, planes);
        }


        /// <summary>
        /// Lifts every 2D segment of a group into world space around the anchor, end by end, then
        /// tests the resulting 3D segments against the planes.
        /// </summary>
        private static bool AreaPick25DSegmentsOrthogonal(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, double viewScale, Geometry.Vector2 viewSize, PositionVector position, IEnumerable<Geometry.Segment2> segments, bool totallyInside, IEnumerable<DynamicClippingPlane> planes)
        {
            Vector3 deltaX;
            Vector3 deltaY;
            CalculateDeltaVectorsOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewScale, viewSize, out deltaX, out deltaY);

            var segments3 = new List<Geometry.Segment3>();

            foreach (var segment in segments)
            {
                double fx;
                double fy;
                double tx;
                double ty;

                fx = segment.NegativeEnd.X / viewSize.X;
                fy = segment.NegativeEnd.Y / viewSize.Y;
                tx = segment.PositiveEnd.X / viewSize.X;
                ty = segment.PositiveEnd.Y / viewSize.Y;

                var segment3 = new Geometry.Segment3((Vector3)position + deltaX * fx + deltaY * fy, (Vector3)position + deltaX * tx + deltaY * ty);

                segments3.Add(segment3);
            }

            return AreaPick3DSegments(segments3, totallyInside, planes);
        }

        /// <summary>
        /// Returns world vectors spanning the whole view width and height. The pixel (W, H/2) maps
        /// to camera location plus right*(W/2*scale), and (W/2, 0) to camera location plus
        /// up*(H/2*scale), so doubling gives right*W*scale and up*H*scale.
        /// </summary>
        private static void CalculateDeltaVectorsOrthogonal(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, double viewScale, Geometry.Vector2 viewSize, out Vector3 deltaX, out Vector3 deltaY)
        {
            Vector3 pX;
            UnitVector3 dX;
            ConvertViewToWorldOrthogonal(cameraLocation, cameraDirection, cameraUpVector, new Geometry.Vector2(viewSize.X, viewSize.Y / 2), viewSize, viewScale, out pX, out dX);
            deltaX = (pX - cameraLocation) * 2;

            Vector3 pY;
            UnitVector3 dY;
            ConvertViewToWorldOrthogonal(cameraLocation, cameraDirection, cameraUpVector, new Geometry.Vector2(viewSize.X / 2, 0), viewSize, viewScale, out pY, out dY);
            deltaY = (pY - cameraLocation) * 2;
        }

        /// <summary>
        /// Perspective counterpart of AreaPick25DSegmentsOrthogonal, using extents measured at the
        /// anchor's depth.
        /// </summary>
        private static bool AreaPick25DSegmentsPerspective(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, double viewAngle, Geometry.Vector2 viewSize, PositionVector position, IEnumerable<Geometry.Segment2> segments, bool totallyInside, IEnumerable<DynamicClippingPlane> planes)
        {
            Vector3 deltaX;
            Vector3 deltaY;
            CalculateDeltaVectorsPerspective(cameraLocation, cameraDirection, cameraUpVector, viewAngle, viewSize, position, out deltaX, out deltaY);

            var segments3 = new List<Geometry.Segment3>();

            foreach (var segment in segments)
            {
                double fx;
                double fy;
                double tx;
                double ty;

                fx = segment.NegativeEnd.X / viewSize.X;
                fy = segment.NegativeEnd.Y / viewSize.Y;
                tx = segment.PositiveEnd.X / viewSize.X;
                ty = segment.PositiveEnd.Y / viewSize.Y;

                var segment3 = new Geometry.Segment3((Vector3)position + deltaX * fx + deltaY * fy, (Vector3)position + deltaX * tx + deltaY * ty);

                segments3.Add(segment3);
            }

            return AreaPick3DSegments(segments3, totallyInside, planes);
        }

        /// <summary>
        /// Measures the view width and height on the plane through the anchor, perpendicular to the
        /// camera direction. p0 is where the central ray meets that plane; the rays through the
        /// right-edge middle and the top-edge middle pixels meet it at half-width and half-height
        /// from p0, which is then doubled.
        /// </summary>
        private static void CalculateDeltaVectorsPerspective(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, double viewAngle, Geometry.Vector2 viewSize, PositionVector position, out Vector3 deltaX, out Vector3 deltaY)
        {
            var plane = new Plane3(cameraDirection, position);
            var ray = new Ray3(cameraLocation, cameraDirection);

            // When the central ray does not reach the plane, both extents are zero and every
            // offset collapses onto the anchor itself.
            if (!IntersectionRay3.Intersects(ray, plane))
            {
                deltaX = Vector3.Zero;
                deltaY = Vector3.Zero;

                return;
            }

            var p0 = IntersectionRay3.IntersectionWith(ray, plane) ?? new Vector3();

            Vector3 pX;
            UnitVector3 dX;
            ConvertViewToWorldPerspective(cameraLocation, cameraDirection, cameraUpVector, new Geometry.Vector2(viewSize.X, viewSize.Y / 2), viewSize, viewAngle, out pX, out dX);
            var rayX = new Ray3(cameraLocation, dX);
            // A ray that misses the plane yields the zero vector through GetValueOrDefault.
            deltaX = (IntersectionRay3.IntersectionWith(rayX, plane).GetValueOrDefault() - p0) * 2;

            Vector3 pY;
            UnitVector3 dY;
            ConvertViewToWorldPerspective(cameraLocation, cameraDirection, cameraUpVector, new Geometry.Vector2(viewSize.X / 2, 0), viewSize, viewAngle, out pY, out dY);
            var rayY = new Ray3(cameraLocation, dY);
            deltaY = (IntersectionRay3.IntersectionWith(rayY, plane).GetValueOrDefault() - p0) * 2;
        }

        /// <summary>
        /// A point passes when its signed distance from every plane, normal · point minus constant,
        /// is not positive; plane directions thus point out of the kept volume. With no planes,
        /// every point passes.
        /// </summary>
        private static bool AreaPick3DPoint(Vector3 point, IEnumerable<DynamicClippingPlane> planes)
        {
            foreach (var p in planes)
            {
                var plane = new Plane3(p.Direction, p.Position);
                var d = point.Dot(plane.Normal) - plane.Constant;
                if (d > 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Tests a set of 3D segments against the clipping volume. In totallyInside mode every
        /// endpoint must be inside. Otherwise one segment is enough, either by crossing a plane at
        /// a point inside all the other planes or by lying wholly inside. An empty set passes in
        /// both modes.
        /// </summary>
        private static bool AreaPick3DSegments(IEnumerable<Geometry.Segment3> segments, bool totallyInside, IEnumerable<DynamicClippingPlane> planes)
        {
            // All endpoints of all segments must be on the non-positive side of every plane; the
            // first outside endpoint ends the test.
            if (totallyInside)
            {
                foreach (var segment in segments)
                {
                    foreach (var p in planes)
                    {
                        var plane = new Plane3(p.Direction, p.Position);

                        double d1 = segment.NegativeEnd.Dot(plane.Normal) - plane.Constant;
                        double d2 = segment.PositiveEnd.Dot(plane.Normal) - plane.Constant;
                        if (d1 > 0 || d2 > 0)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }

            foreach (var segment in segments)
            {
                foreach (var p in planes)
                {
                    var plane = new Plane3(p.Direction, p.Position);
                    // A segment that crosses this plane is inside the volume at the crossing point
                    // if that point is strictly inside all other planes.
                    if (IntersectionSegment3.Intersects(segment, plane))
                    {
                        var inside = 0;
                        var total = 0;
                        var planePoint = IntersectionSegment3.IntersectionWith(segment, plane).GetValueOrDefault();

                        foreach (var p2 in planes)
                        {
                            if (p2 == p)
                            {
                                continue; // Skip calculation for the clipping plane that is the problem
                            }

                            total++;
                            var plane2 = new Plane3(p2.Direction, p2.Position);
                            double d = planePoint.Dot(plane2.Normal) - plane2.Constant;
                            // Here a point lying exactly on another plane counts as outside, while
                            // the endpoint test above treats it as inside.
                            if (d >= 0)
                            {
                                break; // We have failed
                            }

                            inside++; // Passed this clipping plane
                        }

                        // With only one plane, total stays 0, so any crossing counts as a pick.
                        if (inside == total)
                        {
                            return true;
                        }
                    }
                }
            }

            // No segment crosses the clipping volume boundary; one segment lying completely inside it is enough.
            return !segments.Any() || segments.Any(segment => AreaPick3DSegments(new[] { segment }, true, planes));
        }

        /// <summary>
        /// Turns angular coordinates into pixel offsets; the angle spans the longer side and is
        /// scaled by the aspect ratio for the shorter one. Example: 800x600 and 60 degrees give x =
        /// ax/60*800; the angle becomes 45, so y = ay/45*600. 15 degrees on either axis gives 200
        /// pixels.
        /// </summary>
        private static void ConvertDegreesToCoordinates(int width, int height, double angle, double ax, double ay, out double x, out double y)
        {
            if (width > height)
            {
                x = ax / angle * width;
                angle *= (double)height / width;
                y = ay / angle * height;
            }
            else
            {
                y = ay / angle * height;
                angle *= (double)width / height;
                x = ax / angle * width;
            }
        }

        /// <summary>
        /// Example: 180 gives pi, 90 gives pi/2.
        /// </summary>
        private static double DegreeToRadians(double degree)
        {
            return degree / 360.0 * 2 * Math.PI;
        }

        /// <summary>
        /// Orthogonal projection to pixels with Y growing downward. Example: view 800x600, scale 2,
        /// a point 100 along right and 50 along up gives (400+50, 300-25) = (450,275).
        /// </summary>
        private static Geometry.Vector2 ConvertWorldToViewOrthogonal(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, double viewScale, Geometry.Vector2 viewSize, Vector3 location)
        {
            var xyz = location - cameraLocation;

            // right = direction × up; the view-to-world conversions use the same right vector, so
            // the two directions of conversion agree.
            var right = cameraDirection.Cross(cameraUpVector);
            var y2 = xyz.Dot(cameraUpVector);
            var x2 = xyz.Dot(right);

            return new Geometry.Vector2(viewSize.X / 2 + x2 / viewScale, viewSize.Y / 2 - y2 / viewScale);
        }

        /// <summary>
        /// Pinhole projection to pixels, Y growing downward; the result only has meaning for points
        /// in front of the camera, where the depth along the camera direction is positive.
        /// </summary>
        private static Geometry.Vector2 ConvertWorldToViewPerspective(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, double viewAngle, Geometry.Vector2 viewSize, Vector3 location)
        {
            var xyz = location - cameraLocation;

            var right = cameraDirection.Cross(cameraUpVector);
            var y2 = xyz.Dot(cameraUpVector);
            var x2 = xyz.Dot(right);

            // Calculate the effect of the field of view vertically and horizontally.
            double a;
            double a2;

            // When the view is taller than wide, viewAngle is the vertical angle and the
            // horizontal one is derived from it through the aspect ratio; otherwise viewAngle is
            // the horizontal angle, so it always spans the longer side.
            if (viewSize.Y > viewSize.X)
            {
                a = Math.Tan(DegreeToRadians(viewAngle / 2.0));
                a2 = 2.0 * Math.Atan(a * (viewSize.X / viewSize.Y));
            }
            else
            {
                a2 = DegreeToRadians(viewAngle);
            }

            var p = Math.Tan(a2 / 2.0);
            // q is the distance to the image plane in pixels. Example: width 800 and 90 degrees
            // give p = 1 and q = 400, so a point 10 deep and 5 to the right lands at 5*400/10 +
            // 400 = 600.
            var q = viewSize.X / 2.0 / p;

            return new Geometry.Vector2(x2 * (q / xyz.Dot(cameraDirection)) + viewSize.X / 2, -y2 * (q / xyz.Dot(cameraDirection)) + viewSize.Y / 2);
        }

        /// <summary>
        /// Inverse of ConvertWorldToViewOrthogonal within the camera plane: the pixel's offset from
        /// the centre is scaled into world units along right and up, and the direction is the
        /// camera's. Example: 800x600, scale 2, pixel (450,275) gives the location plus right*100
        /// plus up*50.
        /// </summary>
        private static void ConvertViewToWorldOrthogonal(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, Geometry.Vector2 viewPosition, Geometry.Vector2 viewSize, double viewScale, out Vector3 location, out UnitVector3 direction)
        {
            // Protect against bad input
            double x0 = viewSize.X;
            double y0 = viewSize.Y;
            // Sizes below 1 are raised to 1 before halving; viewPosition and viewScale are used
            // unchanged.
            if (x0 < 1)
            {
                x0 = 1;
            }

            if (y0 < 1)
            {
                y0 = 1;
            }

            var right = cameraDirection.Cross(cameraUpVector);
            var tmpWidth2 = x0 / 2;
            var tmpHeight2 = y0 / 2;

            var xCameraLocationRelated = right * ((viewPosition.X - tmpWidth2) * viewScale);
            var yCameraLocationRelated = (cameraUpVector * ((viewPosition.Y - tmpHeight2) * viewScale));
            // Up is subtracted because view Y grows downward.
            var cameraLocationRelated = xCameraLocationRelated - yCameraLocationRelated;

            location = cameraLocation + cameraLocationRelated;
            direction = cameraDirection;
        }

        /// <summary>
        /// Builds the ray from the camera through a pixel, using the same angle rule and focal
        /// length q as ConvertWorldToViewPerspective, so projecting a point on this ray returns the
        /// pixel.
        /// </summary>
        private static void ConvertViewToWorldPerspective(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, Geometry.Vector2 viewPosition, Geometry.Vector2 viewSize, double viewAngle, out Vector3 location, out UnitVector3 direction)
        {
            // Protect against bad input
            double x0 = viewSize.X;
            double y0 = viewSize.Y;
            if (x0 < 1)
            {
                x0 = 1;
            }

            if (y0 < 1)
            {
                y0 = 1;
            }

            var right = cameraDirection.Cross(cameraUpVector);
            double a;
            double a2;

            // Same rule as in ConvertWorldToViewPerspective: viewAngle spans the longer side, here
            // decided on the clamped sizes.
            if (y0 > x0)
            {
                a = Math.Tan(DegreeToRadians(viewAngle / 2.0));
                a2 = 2.0 * Math.Atan(a * (x0 / y0));
            }
            else
            {
                a2 = DegreeToRadians(viewAngle);
            }

            // u and v are pixel offsets from the centre, v flipped to point up.
            var u = viewPosition.X - x0 / 2.0;
            var v = -(viewPosition.Y - y0 / 2.0);

            var p = Math.Tan(a2 / 2.0);
            var q = x0 / 2.0 / p;

            location = cameraLocation;

            // The centre pixel gives u = v = 0 and hence exactly the camera direction.
            direction = (cameraDirection * q + right * u + cameraUpVector * v).GetNormalized();
        }

        /// <summary>
        /// Any value other than widths 2, 4 and 8 maps to width 1.
        /// </summary>
        private static RedlineWidth LineWidthToRedlineWidth(MarkupEntityLineWidth lineWidth)
        {
            if (lineWidth == MarkupEntityLineWidth.LineWidth2) return RedlineWidth.RedlineWidth2;
            if (lineWidth == MarkupEntityLineWidth.LineWidth4) return RedlineWidth.RedlineWidth4;
            if (lineWidth == MarkupEntityLineWidth.LineWidth8) return RedlineWidth.RedlineWidth8;
            return RedlineWidth.RedlineWidth1;
        }

        /// <summary>
        /// The only mapping between the two state enums; values beyond the three states throw,
        /// which also makes hit tests and area picks throw for such a stored state.
        /// </summary>
        private static RedlineState MarkupEntityStateToRedlineState(MarkupEntityState markupEntityState)
        {
            switch (markupEntityState)
            {
                case MarkupEntityState.Normal:
                    return RedlineState.RedlineStateNormal;

                case MarkupEntityState.Highlighted:
                    return RedlineState.RedlineStateHighlight;

                case MarkupEntityState.Selected:
                    return RedlineState.RedlineStateSelect;

                default:
                    throw new ArgumentOutOfRangeException("markupEntityState");
            }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Creates, styles, deletes and reports on every redline; disposed with this instance.
        /// </summary>
        private readonly RedlineLibrary _redlineLibrary;

        /// <summary>
        /// Per attached entity, its redlines keyed by group or text id, with slot 0 always holding
        /// the helper created at attach time.
        /// </summary>
        private readonly Dictionary<MarkupEntity, Dictionary<int, Redline>> _redLinesByMarkup = new Dictionary<MarkupEntity, Dictionary<int, Redline>>();
        /// <summary>
        /// Current state per attached entity; updated together with the redline map on attach and
        /// detach.
        /// </summary>
        private readonly Dictionary<MarkupEntity, MarkupEntityState> _markupEntityStatesByMarkup = new Dictionary<MarkupEntity, MarkupEntityState>();

        /// <summary>
        /// Per-state presentations for 3D groups, indexed by material type at attach time; states
        /// without an entry get no override.
        /// </summary>
        private readonly Dictionary<MarkupEntityState, MarkupEntityPresentation> _segments3PresentationsByState = new Dictionary<MarkupEntityState, MarkupEntityPresentation>();
        /// <summary>
        /// Per-state presentations for 2D and view groups, used the same way as the 3D ones.
        /// </summary>
        private readonly Dictionary<MarkupEntityState, MarkupEntityPresentation> _segments2PresentationsByState = new Dictionary<MarkupEntityState, MarkupEntityPresentation>();

        #endregion
    }
}
