/*
 * Tests converting a schema-1 project, stored on disk, to schema 2 with ConverterV1ToV2. Each test
 * gets its own temporary folder, which Dispose deletes. Write fills and saves a library of
 * primitives, and Model writes a model's object file and returns its ModelFile record. The first
 * test seeds notes, comments, associations, a constraint and two models, then runs the conversion.
 * It checks the converted libraries, the remapped object identifiers and the files written to
 * disk. The second test checks that cancelling from the progress callback raises only
 * ConversionCanceled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Tekla.Reviewer.BSVersionConversion;
using Tekla.Reviewer.BSVersionConversion.ConverterV1ToV2;
using Tekla.Reviewer.Primitives;
using Tekla.Reviewer.Primitives.Logic;
using Tekla.Reviewer.Services.ConstrainCheckers.GeometryClash;
using Xunit;
using V1 = Tekla.Reviewer.BSVersionConversion.ConverterV1ToV2.Primitives;

namespace Tekla.Reviewer.Tests.BSVersionConversion
{
    public class ConversionTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets a fresh directory
        /// named by a hyphen-free guid.
        /// </summary>
        private readonly string _path = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            // The delete is recursive, so it also removes the library folders and model text files
            // the test created.
            Directory.Delete(_path, true);
        }

        /// <summary>
        /// Adds every item to the named library under the test folder, then saves once after all
        /// items are added.
        /// </summary>
        private void Write<T>(string libraryName, params T[] items) where T : Primitive
        {
            var library = new FileSystemLibrary<T>(_path, libraryName);
            foreach (var item in items)
            {
                library.Add(item);
            }
            library.Save(null);
        }

        /// <summary>
        /// Writes one line per object as object|&lt;fields&gt;|0 0 0|1 1 1, where the object text
        /// supplies its own pipe-separated fields. Returns a schema-1 record whose identifier is
        /// modelfiles/&lt;name&gt;.
        /// </summary>
        private ModelFile Model(string name, params string[] objects)
        {
            var fileName = Path.Combine(_path, name + ".txt");
            File.WriteAllLines(fileName, objects.Select(p => "object|" + p + "|0 0 0|1 1 1"));
            return new ModelFile { Identifier = "modelfiles/" + name, FileName = fileName, SchemaVersion = 1 };
        }

        /// <summary>
        /// The schema-2 identifier of an object of model a or b: the model's and the object's guid
        /// in IFC text form, which for these guids is 21 zeros and the last digit.
        /// </summary>
        private static string V2(string model, char last)
        {
            // The result is the 22-character guid text after the model path, for example
            // modelfiles/a/ followed by twenty-one 0s and a 2.
            return "modelfiles/" + model + "/" + new string('0', 21) + last;
        }

        [Fact]
        public void SchemaOneProjectIsConvertedAndWritten()
        {
            // Model a numbers its objects by index (no guid of their own): 10, 11, 12 are a/0, a/1,
            // a/2 in schema 1, while schema 2 orders them by guid: 11, 12, 10. Model b uses the same
            // ids in its file: its 10 has a guid, its 11 is b/1.
            Write(ModelFile.LibraryName,
                Model("a", "10|Ifc|5|00000000-0000-0000-0000-000000000003|4", "11|Ifc|5|00000000-0000-0000-0000-000000000001|4", "12|Ifc|5|00000000-0000-0000-0000-000000000002|4"),
                Model("b", "10|Ifc|5|00000000-0000-0000-0000-000000000009|1", "11|Ifc|5|00000000-0000-0000-0000-000000000008|4"));
            var note = new V1.Note { Topic = "Leak", SchemaVersion = 1 };
            // Masks follow PartModels (b, then a): the first object of each in schema-1 order is
            // visible, b's guid one (b/0000...9 sorts before b/1; second by guid) and a's 10.
            var snapshot = new Snapshot { PartModels = new[] { "modelfiles/b", "modelfiles/a" }, VisibleParts = new[] { new byte[] { 1 }, new byte[] { 1 } }, SelectedParts = new byte[0][], SchemaVersion = 1 };
            // Only this comment carries a snapshot, and the checks below expect its Created date
            // and snapshot to end up on the converted note.
            var first = new V1.Comment { Note = note.Identifier, Created = new DateTime(2020, 1, 1), Text = "first", Presentation = new Presentation { Snapshots = { snapshot }, SchemaVersion = 1 }, SchemaVersion = 1 };
            var second = new V1.Comment { Note = note.Identifier, Created = new DateTime(2020, 1, 2), Text = "second", Presentation = new Presentation(), SchemaVersion = 1 };
            Write(V1.Note.LibraryName, note);
            // The second comment is written before the first, so the expectation that first
            // becomes the note does not rest on library order.
            Write(V1.Comment.LibraryName, second, first);
            var ofSecond = new Association { Items = new[] { second.Identifier }, SchemaVersion = 1 };
            var empty = new Association { Items = new string[0], SchemaVersion = 1 };
            // Expected after conversion: the first comment's id becomes the note id, a/2 (guid
            // ...2) becomes V2(a,'2'), b/1 (guid ...8) becomes V2(b,'8'), and a/1 (guid ...1)
            // becomes V2(a,'1').
            Write(Association.LibraryName, new Association { Items = new[] { first.Identifier, "modelfiles/a/2", "modelfiles/b/1", "modelfiles/a/1" }, SchemaVersion = 1 }, ofSecond, empty);
            // Refers to b's object by its guid rather than by index, so it maps to V2(b,'9').
            var objectB = "modelfiles/b/00000000-0000-0000-0000-000000000009";
            // a/0 is a's object 10, whose guid ends in 3, so it should become V2(a,'3').
            var criteria = new ClashingObjectsCriteria { EntitySets = new[] { new EntitySelector { Terms = new SearchTerm[] { new IdentifierSearchTerm { Identifiers = new[] { "modelfiles/a/0" } } } } } };
            var issue = new Issue { Details = new ClashDetails { Clash = new Clash { FirstEntity = "modelfiles/a/1", SecondEntity = objectB } }, Entities = new[] { objectB } };
            Write(Constrain.LibraryName, new Constrain { Criteria = criteria, Issues = new[] { issue }, SchemaVersion = 1 });
            // The model-group folder exists but holds no groups; the conversion still yields one
            // group.
            Directory.CreateDirectory(Path.Combine(_path, ModelGroup.LibraryName));

            // As ConversionManager drives the last converter: convert, then write and clear.
            var converter = new ConverterV1ToV2(_path);
            IDictionary<string, IEnumerable<object>> libraries = null;
            converter.Converted += (s, e) =>
            {
                libraries = e.Libraries;
                // Writing happens inside the handler, before Clear, so the files read back at the
                // end of the test exist.
                converter.WriteLibraries();
                converter.Clear();
            };
            converter.ConversionCanceled += (s, e) => Assert.Fail("canceled");
            // The libraries are read right after this call, so the assertions need Converted to
            // have been raised before it returns.
            converter.GetConvertedLibraries(null, (s, task, progress, source) => Assert.Same(converter, s));

            var converted = Assert.Single(libraries[Note.LibraryName].Cast<Note>());
            Assert.Equal(new object[] { note.Identifier, "Leak", first.Created }, new object[] { converted.Identifier, converted.Text, converted.Created });
            var convertedSnapshot = Assert.Single(converted.Presentation.Snapshots);
            // b's visible object (guid ...9) is second in guid order (...8, ...9), so bit 1 gives
            // 2. a's object 10 (guid ...3) is third (...1, ...2, ...3), so bit 2 gives 4. The
            // b-then-a mask order is kept.
            Assert.Equal(new[] { new byte[] { 2 }, new byte[] { 4 } }, convertedSnapshot.VisibleParts);
            var comment = Assert.Single(libraries[Comment.LibraryName].Cast<Comment>());
            // The remaining comment now points at the note through ParentId.
            Assert.Equal(new[] { "second", note.Identifier }, new[] { comment.Text, comment.ParentId });
            var associations = libraries[Association.LibraryName].Cast<Association>().ToList();
            Assert.Equal(new[] { note.Identifier, V2("a", '2'), V2("b", '8'), V2("a", '1') }, associations.Single(p => p.Items.Length == 4).Items);
            // Only the first comment became the note: the second keeps its association.
            Assert.Equal(new[] { second.Identifier }, associations.Single(p => p.Identifier == ofSecond.Identifier).Items);
            Assert.Empty(associations.Single(p => p.Identifier == empty.Identifier).Items);
            var constrain = Assert.Single(libraries[Constrain.LibraryName].Cast<Constrain>());
            var clash = ((ClashDetails)constrain.Issues[0].Details).Clash;
            var identifiers = ((IdentifierSearchTerm)((ClashingObjectsCriteria)constrain.Criteria).EntitySets[0].Terms[0]).Identifiers;
            // Identifiers in the criteria, in the clash and in the issue's entity list are all
            // remapped in the same way.
            Assert.Equal(new[] { V2("a", '3'), V2("a", '1'), V2("b", '9'), V2("b", '9') }, identifiers.Concat(new[] { clash.FirstEntity, clash.SecondEntity, constrain.Issues[0].Entities[0] }));
            var group = Assert.Single(libraries[ModelGroup.LibraryName].Cast<ModelGroup>());
            Assert.Equal("Models", group.Name);
            // The group lists the models as a then b, not in the b, a order of PartModels.
            Assert.Equal(new[] { "modelfiles/a", "modelfiles/b" }, group.ModelFiles);
            var primitives = libraries.Values.SelectMany(p => p.Cast<Primitive>()).Concat(new[] { converted.Presentation, comment.Presentation }).ToList();
            // Every item across all converted libraries, plus the two presentations, gives eleven
            // primitives, and each must report schema version 2.
            Assert.Equal(11, primitives.Count);
            Assert.All(primitives, p => Assert.Equal(2, p.SchemaVersion));
            Assert.Equal(2, convertedSnapshot.SchemaVersion);

            // A new library instance loads from disk, which shows that WriteLibraries persisted
            // the note.
            var written = new FileSystemLibrary<Note>(_path, Note.LibraryName);
            written.Load();
            Assert.Equal("Leak", Assert.Single(written).Text);
            // The comment folder must hold exactly one file, matching the single comment left
            // after conversion.
            Assert.Single(Directory.GetFiles(Path.Combine(_path, Comment.LibraryName)));
        }

        [Fact]
        public void CancellingThroughTheCallbackRaisesConversionCanceled()
        {
            var converter = new ConverterV1ToV2(_path);
            var events = new List<string>();
            converter.Converted += (s, e) => events.Add("converted");
            converter.ConversionCanceled += (s, e) => events.Add("canceled");
            var gate = new ManualResetEventSlim();
            var previous = SynchronizationContext.Current;
            // Progress is posted to this context; holding the posts keeps the conversion going
            // until the callback has cancelled it.
            SynchronizationContext.SetSynchronizationContext(new GateContext(gate));
            try
            {
                converter.GetConvertedLibraries(null, (s, task, progress, source) =>
                {
                    // The cancel comes before releasing the gate, so blocked posts only resume
                    // once the token is already cancelled.
                    source.Cancel();
                    gate.Set();
                });
            }
            finally
            {
                // The previous context is restored even if the call throws, so later code on this
                // thread is not left blocking in Post.
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            // Converted must never be raised, and ConversionCanceled exactly once.
            Assert.Equal(new[] { "canceled" }, events);
        }

        /// <summary>
        /// Post waits for the gate and then returns without invoking the posted callback, so posted
        /// work is never run.
        /// </summary>
        private sealed class GateContext : SynchronizationContext
        {
            private readonly ManualResetEventSlim _gate;

            public GateContext(ManualResetEventSlim gate)
            {
                _gate = gate;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _gate.Wait();
            }
        }
    }
}
