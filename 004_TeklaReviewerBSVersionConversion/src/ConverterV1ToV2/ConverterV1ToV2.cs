/*
 * Converts a project's review data from schema version 1 to version 2. Runs as a cancellable task:
 * it reads the seven libraries from the project folder unless they are passed in, loads the
 * reference model files and indexes their reference objects by old and new identifiers. It then
 * rewrites the libraries in `_libraries`: the earliest comment of each note becomes the note, the
 * rest are copied as comments, and object identifiers in associations and constraints are
 * translated. Visibility and selection bit masks in presentations are reordered, and everything is
 * stamped with schema version 2. `WriteLibraries` is a separate call that persists `_libraries`
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;
using Tekla.Reviewer.Primitives;
using Tekla.Reviewer.Primitives.Logic;
using Tekla.Reviewer.Services.ConstrainCheckers.GeometryClash;

namespace Tekla.Reviewer.BSVersionConversion.ConverterV1ToV2
{
    /// <summary>
    /// Converter from version 1; the indexes below are filled once by `CreateIndexes` and then read
    /// by every conversion step.
    /// </summary>
    internal class ConverterV1ToV2 : VersionConverter
    {
        /// <summary>
        /// Stamped on every converted primitive, presentation and snapshot.
        /// </summary>
        private const int SchemaVersion = 2;
        /// <summary>
        /// Only holds reference objects that have a class and a non-default bounding box, keyed by
        /// the identifier built by `GetV1Identifier`.
        /// </summary>
        private readonly IDictionary<string, RefObjWrapper> _referenceObjectsByV1Identifier = new Dictionary<string, RefObjWrapper>();
        /// <summary>
        /// Same entries as the previous field, enumerated in key order; per model, that order gives
        /// the bit positions of a version 1 mask.
        /// </summary>
        private readonly SortedDictionary<string, RefObjWrapper> _referenceObjectsSortedByV1Identifier = new SortedDictionary<string, RefObjWrapper>();
        /// <summary>
        /// Holds every reference object that has a class, including those without graphics, so
        /// version 2 masks can have more positions than version 1 masks.
        /// </summary>
        private readonly Dictionary<string, RefObjWrapper> _referenceObjectsByV2Identifier = new Dictionary<string, RefObjWrapper>();
        /// <summary>
        /// Keyed by reference object id across all model files; an id seen again in a later file
        /// overwrites the earlier wrapper.
        /// </summary>
        private readonly IDictionary<ReferenceObjectId, RefObjWrapper> _referenceObjectsByRefObjId = new Dictionary<ReferenceObjectId, RefObjWrapper>();
        private readonly IDictionary<ReferenceObjectId, string> _version2IdentifiersByReferenceObjectId = new Dictionary<ReferenceObjectId, string>();
        /// <summary>
        /// Filled in load order, then sorted once at the end of `CreateIndexes` into
        /// `_version2IdentifiersSorted`.
        /// </summary>
        private readonly IList<string> _version2Identifiers = new List<string>();
        /// <summary>
        /// Filled by `ConvertNoteLibrary` and read by `ConvertCommentLibrary`, so notes must be
        /// converted first.
        /// </summary>
        private readonly HashSet<Primitives.Comment> _commentsToBeRemoved = new HashSet<Primitives.Comment>();

        private IList<string> _version2IdentifiersSorted;
        /// <summary>
        /// Library name to contents; conversion replaces the version 1 Note and Comment entries
        /// with new libraries under the version 2 names.
        /// </summary>
        private IDictionary<string, IEnumerable<object>> _libraries; 
        
        /// <summary>
        /// Created by `ReadReferenceObjects` and disposed by `Clear`.
        /// </summary>
        private ModelFileLoader _modelFileLoader;
        private CancellationTokenSource _cancellationTokenSource;
        private Progress _progress;
        /// <summary>
        /// Running total of reported progress; the weights below add up to 100.
        /// </summary>
        private double _progressPercent;
        /// <summary>
        /// Each step adds weight times piece, e.g. reading one of seven libraries adds 10 × 1/7 ≈
        /// 1.43.
        /// </summary>
        private Dictionary<string, int> _progressChunks = new Dictionary<string, int>
        {
            { ProgressChunks.ReadLibraries, 10 },
            { ProgressChunks.ReadReferenceObjects, 20 },
            { ProgressChunks.CreateIndexes, 20 },
            { ProgressChunks.ConvertLibraries, 40 },
            { ProgressChunks.WriteLibraries, 10 }
        };
 
        public ConverterV1ToV2(string projectPath)
            : base(projectPath)
        {
            // Marks this converter as the one for version 1 data.
            VersionText = "1";
        }

        public override void Clear()
        {
            // Nothing to release when no reference objects were read.
            if (_modelFileLoader != null)
            {
                _modelFileLoader.Dispose();
            }
        }

        /// <summary>
        /// Blocks until the conversion task ends, so the callback is the caller's only chance to
        /// get the task, progress and cancellation source while it runs.
        /// </summary>
        public override void GetConvertedLibraries(IDictionary<string, IEnumerable<object>> libraries = null, ProgressCallback<VersionConverter> progressCallback = null)
        {
            _progress = new Progress();
            _cancellationTokenSource = new CancellationTokenSource();

            CancellationToken cancellationToken = _cancellationTokenSource.Token;

            Task task = Async.Run(cancellationToken, () =>
            {
                // Libraries passed in by the caller are used as they are, and no read progress is
                // reported for them.
                if (libraries == null)
                {
                    libraries = new Dictionary<string, IEnumerable<object>>();
                    ReadLibraries(ProjectPath, libraries);
                }

                _libraries = libraries;
                // Must run before `ConvertLibraries`, whose `CreateIndexes` reads
                // `_modelFileLoader`.
                ReadReferenceObjects(cancellationToken); 
                
                cancellationToken.ThrowIfCancellationRequested();

                ConvertLibraries();
            });

            // Send tasks and cancellationTokenSource to the caller
            if (progressCallback != null)
            {
                progressCallback.Invoke(this, task, _progress, _cancellationTokenSource);
            }

            try
            {
                // `Wait` wraps any task failure in an `AggregateException`.
                task.Wait();
                OnConverted(new ConverterEventArgs(_libraries));
            }
            catch (AggregateException ae)
            {
                // `Handle` rethrows any inner exception that is not a cancellation, so only a
                // cancelled run raises `OnConversionCanceled`.
                ae.Handle(error => error is OperationCanceledException);
                OnConversionCanceled(new EventArgs());
            }
        }
        
        /// <summary>
        /// Every progress report is also a cancellation point; the total is truncated to a whole
        /// percent, e.g. 37.9 is reported as 37.
        /// </summary>
        private void UpdateProgress(int chunk, double piece)
        {
            _cancellationTokenSource.Token.ThrowIfCancellationRequested();
            _progressPercent += chunk * piece;
            _progress.ReportProgress((int)_progressPercent);
        }

        private void ReadReferenceObjects(CancellationToken cancellationToken)
        {
            _modelFileLoader = new ModelFileLoader();

            IEnumerable<object> modelFiles;
            _libraries.TryGetValue(ModelFile.LibraryName, out modelFiles);
            // Counts every entry in the library, not only `ModelFile` instances, so the per-file
            // share is based on that count.
            int todo = modelFiles.Count();
            // With no model files the loader stays empty and `CreateIndexes` later builds empty
            // indexes.
            if (!modelFiles.OfType<ModelFile>().Any())
            {
                return;
            }
            
            foreach (var modelFile in modelFiles.OfType<ModelFile>())
            {
                _modelFileLoader.Add(modelFile);
            }
                
            _modelFileLoader.Loaded += (sender, eventArgs) =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                UpdateProgress(_progressChunks[ProgressChunks.ReadReferenceObjects], 1.0/todo);
            };
                
            _modelFileLoader.LoadFiles();
        }

        /// <summary>
        /// Call only after conversion, since it saves the converted libraries held in `_libraries`;
        /// a missing library is skipped.
        /// </summary>
        public override void WriteLibraries()
        {
            // Each written library adds 10 / (library count) to progress.
            double piece = 1.0 / _libraries.Count;
            WriteLibraryV2<Note>(Note.LibraryName, piece);
            WriteLibraryV2<Comment>(Comment.LibraryName, piece);
            WriteLibraryV2<Association>(Association.LibraryName, piece);
            WriteLibraryV2<Constrain>(Constrain.LibraryName, piece);
            WriteLibraryV2<Presentation>(Presentation.LibraryName, piece);
            WriteLibraryV2<ModelFile>(ModelFile.LibraryName, piece);
            WriteLibraryV2<ModelGroup>(ModelGroup.LibraryName, piece);
        }

        private void ReadLibraries(string projectPath, IDictionary<string, IEnumerable<object>> libraries)
        {
            // Seven libraries share the 10-point reading weight.
            double piece = 1.0 / 7;
            ReadLibraryV2<Primitives.Note>(projectPath, Primitives.Note.LibraryName, libraries, piece);
            ReadLibraryV2<Primitives.Comment>(projectPath, Primitives.Comment.LibraryName, libraries, piece);
            ReadLibraryV2<Association>(projectPath, Association.LibraryName, libraries, piece);
            ReadLibraryV2<Constrain>(projectPath, Constrain.LibraryName, libraries, piece);
            ReadLibraryV2<Presentation>(projectPath, Presentation.LibraryName, libraries, piece);
            ReadLibraryV2<ModelFile>(projectPath, ModelFile.LibraryName, libraries, piece);
            ReadLibraryV2<ModelGroup>(projectPath, ModelGroup.LibraryName, libraries, piece);
        }

        /// <summary>
        /// Loads the library from disk under its name; `Add` throws if that name is already in the
        /// dictionary.
        /// </summary>
        private void ReadLibraryV2<TPrimitive>(string path, string libraryName, IDictionary<string, IEnumerable<object>> libraries, double piece) where TPrimitive : Primitive
        {
            var library = new FileSystemLibrary<TPrimitive>(path, libraryName);
            library.Load();
            libraries.Add(libraryName, library);
            UpdateProgress(_progressChunks[ProgressChunks.ReadLibraries], piece);
        }

        private void WriteLibraryV2<TPrimitive>(string libraryName, double piece) where TPrimitive : Primitive
        {
            IEnumerable<object> library;

            if (_libraries.TryGetValue(libraryName, out library))
            {
                // The stored library must be a file system library of the requested type, or the
                // write fails.
                var fsLibrary = library as FileSystemLibrary<TPrimitive>;
                if (fsLibrary == null)
                {
                    throw new ArgumentException("library");
                }

                // Delete the existing library folder since 1.2 now does not maintain existing data, but imports new files.
                if (Directory.Exists(Path.Combine(ProjectPath, libraryName)))
                {
                    Directory.Delete(Path.Combine(ProjectPath, libraryName), true);
                }

                // Saves only after the old folder is gone, so the folder ends up holding just the
                // converted contents.
                fsLibrary.Save(null);
                UpdateProgress(_progressChunks[ProgressChunks.WriteLibraries], piece);
            }
        }

        /// <summary>
        /// Order matters: indexes first; notes before comments, because note conversion casts the
        /// still version 1 comment library; and notes before associations, so redirected items are
        /// then translated.
        /// </summary>
        private void ConvertLibraries()
        {
            CreateIndexes();

            // Computed before notes and comments swap entries, which leaves the count unchanged;
            // with all seven libraries, six conversion steps plus the final update give 7 × 40/7 =
            // 40 points.
            double piece = 1.0 / _libraries.Count;
            IEnumerable<object> library;

            if (_libraries.TryGetValue(Primitives.Note.LibraryName, out library))
            {
                ConvertNoteLibrary(library, piece);
            }
            if (_libraries.TryGetValue(Primitives.Comment.LibraryName, out library))
            {
                ConvertCommentLibrary(library, piece);
            }
            if (_libraries.TryGetValue(Association.LibraryName, out library))
            {
                ConvertV2Library(library, p => ConvertAssociation(p), piece);
            }
            if (_libraries.TryGetValue(Constrain.LibraryName, out library))
            {
                ConvertV2Library(library, p => ConvertConstraint(p), piece);
            }
            if (_libraries.TryGetValue(Presentation.LibraryName, out library))
            {
                ConvertV2Library(library, p => ConvertPresentationBitmasks(p), piece);
            }

            if (_libraries.TryGetValue(ModelFile.LibraryName, out library))
            {
                // Model files need no rewrite, only the schema version stamp.
                ConvertV2Library(library, null, piece);
            }
            // Only an existing but empty model group library gets a default group, named "Models",
            // holding every model file identifier.
            if (_libraries.TryGetValue(ModelGroup.LibraryName, out library) && !library.Any())
            {
                var modelGroupLibrary = library as FileSystemLibrary<ModelGroup>;
                if (_libraries.TryGetValue(ModelFile.LibraryName, out library) && library.Any())
                {
                    modelGroupLibrary.Add(new ModelGroup { Name = "Models", ModelFiles = library.OfType<ModelFile>().Select(p => p.Identifier).ToArray() });
                }
            }

            UpdateProgress(_progressChunks[ProgressChunks.ConvertLibraries], piece);
        }

        /// <summary>
        /// Each converter edits the primitive in place; its boolean result is ignored.
        /// </summary>
        private void ConvertV2Library(IEnumerable<object> library, Func<Primitive, bool> convert = null, double piece = 0)
        {
            foreach (object item in library)
            {
                var primitive = item as Primitive;
                if (convert != null)
                {
                    convert(primitive);
                }
                // Just ensure that the schema version is updated (to force eventual upgraders to run on primitive)
                primitive.SchemaVersion = 0;
                primitive.SchemaVersion = SchemaVersion;
            }

            UpdateProgress(_progressChunks[ProgressChunks.ConvertLibraries], piece);
        }

        private void ConvertNoteLibrary(IEnumerable<object> library, double piece)
        {
            // New version 2 library; it replaces the version 1 note library at the end.
            var notes = new FileSystemLibrary<Note>(ProjectPath, Note.LibraryName);

            IEnumerable<object> commentObjects;
            _libraries.TryGetValue(Primitives.Comment.LibraryName, out commentObjects);
            // Assumes the version 1 comment library is present and is a file system library.
            var comments = (FileSystemLibrary<Primitives.Comment>)commentObjects;

            foreach (var note in library.OfType<Primitives.Note>())
            {
                // Lazy query: each later `Count`, `Any`, `Take` and `First` filters and sorts all
                // comments again.
                var noteComments = comments.OfType<Primitives.Comment>()
                    .Where(p => p.Note.Equals(note.Identifier))
                    .OrderBy(r => r.Created);

                // A dummy-tagged note with zero or one comment is dropped; its single comment is
                // not marked for removal, so it is copied as an ordinary comment.
                if (note.Tags.Equals("@DummyNote") && noteComments.Count() <= 1)
                {
                    continue;
                }

                // A note without comments is not carried into the new library.
                if (!noteComments.Any())
                {
                    continue;
                }

                IEnumerable<object> associations;
                if (_libraries.TryGetValue(Association.LibraryName, out associations) && associations.Any())
                {
                    // Associations that pointed at the first comment now point at its note, because
                    // that comment is merged into the note; later comments stay comments and keep
                    // theirs. This must run before the Association library is converted, since
                    // identifiers already rewritten would not match.
                    foreach (var noteComment in noteComments.Take(1))
                    {
                        // Only an association whose first item is the merged comment is
                        // redirected; other positions are left unchanged.
                        var relatedAssociations = associations.OfType<Association>().Where(p => p.Items != null && p.Items.Any() && p.Items.First().Equals(noteComment.Identifier));
                        foreach (var item in relatedAssociations)
                        {
                            item.Items[0] = note.Identifier;
                        }
                    }
                }

                // The merged note takes the earliest comment's presentation, e.g. comments at
                // 09:00 and 10:00 give the note the 09:00 comment's presentation and creation
                // time.
                var presentation = ConvertV1Presentation(noteComments.First().Presentation);
                
                // `Text` comes from the v1 topic; `ParentId` is the comment's `Note` value, which
                // the filter matched against this note's identifier.
                var convertedNote = new Note
                {
                    Text = note.Topic,
                    Created = noteComments.First().Created,
                    ParentId = noteComments.First().Note,
                    Timestamp = note.Timestamp,
                    Identifier = note.Identifier,
                    SchemaVersion = SchemaVersion,
                    UserName = note.UserName,
                    Tags = note.Tags,
                    Status = note.Status,
                    Presentation = presentation
                };
                notes.Add(convertedNote);
                // The merged comment is excluded from the comment library later.
                _commentsToBeRemoved.Add(noteComments.First());
            }

            _libraries.Remove(Primitives.Note.LibraryName);
            _libraries.Add(Note.LibraryName, notes);
            UpdateProgress(_progressChunks[ProgressChunks.ConvertLibraries], piece);
        }

        private void ConvertCommentLibrary(IEnumerable<object> library, double piece)
        {
            var comments = new FileSystemLibrary<Comment>(ProjectPath, Comment.LibraryName);

            IEnumerable<object> commentObjects;
            _libraries.TryGetValue(Primitives.Comment.LibraryName, out commentObjects);
            var v1Comments = (FileSystemLibrary<Primitives.Comment>)commentObjects;

            // `Except` also drops duplicate comments, because it returns distinct elements.
            foreach (var commentV1 in v1Comments.Except(_commentsToBeRemoved))
            {
                comments.Add(CopyCommentV1ToV2(commentV1));
            }

            _libraries.Remove(Primitives.Comment.LibraryName);
            _libraries.Add(Comment.LibraryName, comments);
            UpdateProgress(_progressChunks[ProgressChunks.ConvertLibraries], piece);
        }

        /// <summary>
        /// The version 1 `Note` reference becomes the version 2 `ParentId`.
        /// </summary>
        private Comment CopyCommentV1ToV2(Primitives.Comment commentV1)
        {
            return new Comment
            {
                Timestamp = commentV1.Timestamp,
                Identifier = commentV1.Identifier,
                UserName = commentV1.UserName,
                Created = commentV1.Created,
                Text = commentV1.Text,
                ParentId = commentV1.Note,
                Presentation = ConvertV1Presentation(commentV1.Presentation),
                SchemaVersion = SchemaVersion
            };
        }

        private Presentation ConvertV1Presentation(Presentation version1Presentation)
        {
            // Works on the clone returned by `Clone`, then stamps it and remaps its masks.
            var presentation = (Presentation)version1Presentation.Clone();

            foreach (Snapshot snapshot in presentation.Snapshots)
            {
                snapshot.SchemaVersion = SchemaVersion;
            }

            presentation.SchemaVersion = SchemaVersion;

            ConvertPresentationBitmasks(presentation);

            return presentation;
        }

        private void CreateIndexes()
        {
            // The default box marks a reference object with no graphics; such objects get no
            // version 1 identifier.
            AxisAlignedBox3 noGraphics = default(AxisAlignedBox3);

            int progressPieces = _modelFileLoader.LoadedModelFiles.Count;

            foreach (var modelFile in _modelFileLoader.LoadedModelFiles)
            {
                var referenceFile = _modelFileLoader.GetReferenceFile(modelFile);
                // Reset per model file, so version 1 indexes are relative to each file.
                ReferenceObjectId minRefObjId = 0;

                foreach (ReferenceObject refObj in referenceFile.ReferenceObjectCollection)
                {
                    _referenceObjectsByRefObjId[refObj.ReferenceObjectId] = new RefObjWrapper(refObj, modelFile);
                    // Objects without a class get no identifier in either scheme and take no part
                    // in the version 1 minimum.
                    if (refObj.ReferenceObjectClass != null)
                    {
                        var version2Identifier = refObj.GetIdentifier(modelFile.Identifier + '/');
                        // The same wrapper instance goes into every index; mask matching relies on
                        // this, since the wrapper uses reference equality.
                        _referenceObjectsByV2Identifier[version2Identifier] = _referenceObjectsByRefObjId[refObj.ReferenceObjectId];
                        _version2IdentifiersByReferenceObjectId[refObj.ReferenceObjectId] = version2Identifier;
                        _version2Identifiers.Add(version2Identifier);

                        var version1Identifier = String.Empty;
                        if (GetV1Identifier(refObj, modelFile.Identifier, ref minRefObjId, noGraphics, out version1Identifier))
                        {
                            _referenceObjectsByV1Identifier[version1Identifier] = _referenceObjectsByRefObjId[refObj.ReferenceObjectId];
                            _referenceObjectsSortedByV1Identifier[version1Identifier] = _referenceObjectsByRefObjId[refObj.ReferenceObjectId];
                        }
                    }
                }
                // update progress per loaded model
                UpdateProgress(_progressChunks[ProgressChunks.CreateIndexes], 1.0 / progressPieces);
            }

            // Sorted with the default string comparison; this order is the bit order of version 2
            // masks.
            _version2IdentifiersSorted = _version2Identifiers.OrderBy(p => p).ToList();
        }

        /// <summary>
        /// Updates the running minimum before the graphics check, so objects without graphics still
        /// lower it; returns false and null for those objects.
        /// </summary>
        private bool GetV1Identifier(ReferenceObject referenceObject, string modelFileIdentifier, 
            ref ReferenceObjectId minReferenceObjectId, AxisAlignedBox3 noGraphics, out string result)
        {
            // Zero means no minimum yet. The minimum only covers ids seen so far, e.g. ids 100,
            // 101, 102 in that order give indexes 0, 1, 2.
            if (minReferenceObjectId == 0 || minReferenceObjectId > referenceObject.ReferenceObjectId)
            {
                minReferenceObjectId = referenceObject.ReferenceObjectId;
            }

            if (!referenceObject.BoundingBox.Equals(noGraphics))
            {
                result = GetV1Identifier(referenceObject, modelFileIdentifier, minReferenceObjectId);
                return true;
            }

            result = null;
            return false;
        }

        /// <summary>
        /// Calculates the version 1.0 identifier corresponding to the given reference object and minimum reference object ID within the reference model part.
        /// </summary>
        private string GetV1Identifier(ReferenceObject referenceObject, string modelFileIdentifier, ReferenceObjectId minReferenceObjectId)
        {
            if (referenceObject.ReferenceObjectGuid.GuidType == ReferenceObjectGuidType.IDegLt64_RObType1_NoGuid
            || referenceObject.ReferenceObjectGuid.GuidType == ReferenceObjectGuidType.IDegGtEq64_RObType1_NoGuid)
            {
                // Version 1.0 style
                var index = referenceObject.ReferenceObjectId - minReferenceObjectId;
                return String.Format("{0}/{1}", modelFileIdentifier, index);
            }

            return String.Format("{0}/{1}", modelFileIdentifier, referenceObject.ReferenceObjectGuid);
        }

        /// <summary>
        /// Identifiers with no version 1 match, such as ones already in version 2 form, are
        /// returned unchanged.
        /// </summary>
        private string ConvertV1IdentifierToV2Identifier(string version1Identifier)
        {
            RefObjWrapper refWrapper;
            if (_referenceObjectsByV1Identifier.TryGetValue(version1Identifier, out refWrapper))
            {
                return _version2IdentifiersByReferenceObjectId[refWrapper.RefObj.ReferenceObjectId];
            }
            return version1Identifier;
        }

        /// <summary>
        /// Rewrites each association item in place; an empty or null list is left as it is.
        /// </summary>
        private bool ConvertAssociation(Primitive primitive)
        {
            var association = primitive as Association;

            if (association.Items == null || association.Items.Count() == 0)
            {
                return true;
            }

            for (int i = 0; i < association.Items.Count(); i++)
            {
                association.Items[i] = ConvertV1IdentifierToV2Identifier(association.Items[i]);
            }

            return true;
        }

        /// <summary>
        /// Translates identifiers in the selection criteria first, then in the reported issues.
        /// </summary>
        private bool ConvertConstraint(Primitive primitive)
        {
            var constraint = primitive as Constrain;

            ConvertConstraintCriteria(constraint);
            ConvertConstraintIssues(constraint);

            return true;
        }

        private bool ConvertConstraintCriteria(Constrain constraint)
        {
            // Only clash criteria hold identifiers to translate; other criteria are left
            // unchanged.
            var clashingObjectCriteria = constraint.Criteria as ClashingObjectsCriteria;
            if (clashingObjectCriteria == null)
            {
                return true;
            }

            foreach (EntitySelector entitySet in clashingObjectCriteria.EntitySets)
            {
                foreach (var searchTerm in entitySet.Terms)
                {
                    var term = searchTerm as IdentifierSearchTerm;
                    if (term != null)
                    {
                        // A new array is assigned, not an edit of the old one in place.
                        var convertedIdentifiers = new String[term.Identifiers.Length];
                        for (int i = 0; i < term.Identifiers.Length; i++)
                        {
                            convertedIdentifiers[i] = ConvertV1IdentifierToV2Identifier(term.Identifiers[i]);
                        }
                        term.Identifiers = convertedIdentifiers;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Translates both clash entities of each issue and each entry of its entity list in place.
        /// </summary>
        private bool ConvertConstraintIssues(Constrain constraint)
        {
            if (constraint.Issues == null || constraint.Issues.Count() == 0)
            {
                return true;
            }

            for (int i = 0; i < constraint.Issues.Count(); i++)
            {
                var clashDetails = constraint.Issues[i].Details as ClashDetails;
                var clash = clashDetails == null ? null : clashDetails.Clash;

                if (clash != null)
                {
                    clash.FirstEntity = ConvertV1IdentifierToV2Identifier(clash.FirstEntity);
                    clash.SecondEntity = ConvertV1IdentifierToV2Identifier(clash.SecondEntity);
                }

                if (constraint.Issues[i].Entities != null)
                {
                    for (int j = 0; j < constraint.Issues[i].Entities.Count(); j++)
                    {
                        constraint.Issues[i].Entities[j] = ConvertV1IdentifierToV2Identifier(constraint.Issues[i].Entities[j]);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// For each snapshot, `PartModels` names the model behind each mask position. A loaded
        /// model's version 1 mask is decoded against its objects in sorted version 1 order, then
        /// re-encoded in sorted version 2 order. Example: objects A, B, C sort as A, B, C in
        /// version 1 and as C, A, B in version 2; mask 1,0,1 selects A and C and becomes 1,1,0.
        /// </summary>
        private bool ConvertPresentationBitmasks(Primitive primitive)
        {
            var presentation = primitive as Presentation;

            foreach (Snapshot snapshot in presentation.Snapshots)
            {
                var modelIdentifiers = snapshot.PartModels.ToList();

                // Shallow copies of the outer arrays; entries are replaced, not edited.
                var visibleBits = (byte[][])snapshot.VisibleParts.Clone();
                var selectedBits = (byte[][])snapshot.SelectedParts.Clone();

                foreach (ModelFile model in _modelFileLoader.LoadedModelFiles)
                {
                    var visibleRefObjSet = new HashSet<RefObjWrapper>();
                    var selectedRefObjSet = new HashSet<RefObjWrapper>();
                    // -1 when this loaded model does not appear in the snapshot; its masks are
                    // then not touched.
                    int partIndex = modelIdentifiers.IndexOf(model.Identifier);

                    // A model listed past the end of the mask array gets no new mask.
                    if (partIndex > -1 && partIndex < snapshot.VisibleParts.Length)
                    {
                        visibleRefObjSet.UnionWith(GetReferenceObjectsMatchingMask(_referenceObjectsSortedByV1Identifier.Values, model, snapshot.VisibleParts[partIndex].AsBitArray()));
                        visibleBits[partIndex] = GetMatchingMask(model, visibleRefObjSet).AsBytes();
                    }
                    if (partIndex > -1 && partIndex < snapshot.SelectedParts.Length)
                    {
                        selectedRefObjSet.UnionWith(GetReferenceObjectsMatchingMask(_referenceObjectsSortedByV1Identifier.Values, model, snapshot.SelectedParts[partIndex].AsBitArray()));
                        selectedBits[partIndex] = GetMatchingMask(model, selectedRefObjSet).AsBytes();
                    }
                }
                // Each new mask takes its model's place in PartModels, the order masks are read
                // in; the mask of a model that was not loaded stays as it was.
                snapshot.VisibleParts = visibleBits;
                snapshot.SelectedParts = selectedBits;
                snapshot.SchemaVersion = SchemaVersion;
            }

            presentation.SchemaVersion = SchemaVersion;

            return true;
        }

        /// <summary>
        /// Returns the reference objects of the given model whose positions in the version 1.0 ordering are set in the bit mask.
        /// </summary>
        private IEnumerable<RefObjWrapper> GetReferenceObjectsMatchingMask(IEnumerable<RefObjWrapper> objects, ModelFile model, System.Collections.BitArray mask)
        {
            HashSet<RefObjWrapper> returnSet = new HashSet<RefObjWrapper>();

            var subsetRefObj = objects.Where(p => p.ModelFile == model);

            int index = 0;
            foreach (RefObjWrapper refObj in subsetRefObj)
            {
                if (index < mask.Length)
                {
                    if (mask[index++])
                    {
                        returnSet.Add(refObj);
                    }
                }
            }
            return returnSet;
        }

        /// <summary>
        /// Returns a bit mask built against the version 2 identifier ordering of the given model's reference objects.
        /// </summary>
        private System.Collections.BitArray GetMatchingMask(ModelFile model, HashSet<RefObjWrapper> matchSet)
        {
            IEnumerable<RefObjWrapper> subsetRefObj =
            (from p in _version2IdentifiersSorted 
            where _referenceObjectsByV2Identifier[p].ModelFile == model select _referenceObjectsByV2Identifier[p]
            ).ToList();

            return new System.Collections.BitArray(subsetRefObj.Select(matchSet.Contains).ToArray());
        }

        /// <summary>
        /// Pairs a reference object with the model file it came from; it has no custom equality, so
        /// hash sets compare instances.
        /// </summary>
        private class RefObjWrapper
        {
            public RefObjWrapper(ReferenceObject refObj, ModelFile modelFile)
            {
                RefObj = refObj;
                ModelFile = modelFile;
            }
            public ReferenceObject RefObj { get; set; }
            public ModelFile ModelFile { get; set; }
        }

        /// <summary>
        /// Keys of `_progressChunks`, one per stage of the conversion.
        /// </summary>
        private static class ProgressChunks
        {
            public const string ReadLibraries = "ReadLibraries";
            public const string ReadReferenceObjects = "ReadReferenceObjects";
            public const string CreateIndexes = "CreateIndexes";
            public const string ConvertLibraries = "ConvertLibraries";
            public const string WriteLibraries = "WriteLibraries";
        }
    }
}
