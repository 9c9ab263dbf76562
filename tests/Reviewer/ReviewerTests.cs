/*
 * Tests of the program's work as a user sees it. Containers are composed from the catalogues of
 * several of the program's assemblies plus the `Messages` recorder, which keeps the texts of
 * messages that would otherwise be shown. `WriteProject` writes a project file, and optionally a
 * model file, into a temporary folder. `ProjectManagement` imports and opens that project, and the
 * tests drive `MainWindowVM` with mouse events in pixels over a fixed camera, then check object
 * states, markups and picks. Further tests cover error reporting, a blocked schema conversion, the
 * licence across starts and restoring the identity offline. `Dispose` removes the temporary folder
 * and each project folder the imports create.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Tekla.Common.Geometry;
using ArrowheadOnline.Server;
using Microsoft.Win32;
using Tekla.ArrowheadOnline.Client;
using Tekla.ModelSharingFoundation.Data;
using Tekla.ModelSharingFoundation.GeometricModel;
using Tekla.ModelSharingFoundation.Interactor;
using Tekla.Network.Services;
using Tekla.Reviewer.BSVersionConversion;
using Tekla.Reviewer.Primitives;
using Tekla.Reviewer.Primitives.Logic;
using Tekla.Reviewer.Services;
using Tekla.Reviewer.ViewModel;
using Tekla.Reviewer.ViewModel.Online;
using Tekla.Reviewer.ViewModel.Principal;
using Tekla.Reviewer.ViewModel.Projects;
using Tekla.Reviewer.ViewModel.Shell;
using Tenduke.Client.Client;
using Xunit;

namespace Tekla.Reviewer.Tests.Reviewer
{
    /// <summary>
    /// The program's jobs as App composes them: the catalogs of App's assemblies that need no WPF (its own
    /// and the user interface's are left out; a recorder stands for the user interface's message box),
    /// the server stand-in on a free loopback port and a registry key of the test's own. Projects go to
    /// the user's project folder under guids of their own and are deleted afterwards.
    /// </summary>
    [Collection(OnlineServerCollection.Name)]
    public sealed class ReviewerTests : OnlineServerTest
    {
        /// <summary>
        /// A per-test folder for project files and model files, created when the test object is
        /// constructed.
        /// </summary>
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// Project folders that imports create under `Project.DefaultFolder`, collected so
        /// `Dispose` can delete them.
        /// </summary>
        private readonly List<string> _projectFolders = new List<string>();
        /// <summary>
        /// Records are separated by `|`. The last two fields are the corners the tests rely on: the
        /// cube spans 0 to 1000 on every axis, and the slab spans x 2000 to 3000, y 0 to 1000 and z
        /// 0 to 500.
        /// </summary>
        private const string Cube = "object|1|Ifc|5|11111111-0000-0000-0000-000000000001|1|0 0 0|1000 1000 1000";
        private const string Slab = "object|2|Ifc|5|11111111-0000-0000-0000-000000000002|1|2000 0 0|3000 1000 500";
        /// <summary>
        /// This 100 x 100 size is passed with every event, matching the camera set up in
        /// `OpenCubeAndSlab`.
        /// </summary>
        private static readonly Vector2 ViewSize = new Vector2(100, 100);

        /// <summary>
        /// The base class disposes the containers and the server first, then the folders go.
        /// `Where(Directory.Exists)` skips folders that an import never created.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            _projectFolders.Concat(new[] { _folder }).Where(Directory.Exists).ToList().ForEach(folder => Directory.Delete(folder, true));
        }

        /// <summary>
        /// Exported as `IMessageService`, so composed parts that show messages record the text
        /// here; the caption is dropped.
        /// </summary>
        [Export(typeof(IMessageService))]
        private sealed class Messages : IMessageService
        {
            public readonly List<string> Shown = new List<string>();

            public void ShowMessage(string caption, string text)
            {
                Shown.Add(text);
            }
        }

        /// <summary>One start of the program.</summary>
        private CompositionContainer Compose()
        {
            // Each call builds a new container, a new start of the program. The server, registry
            // key and project folders are shared across starts within one test.
            var container = new CompositionContainer(new AggregateCatalog(
                new AssemblyCatalog(typeof(NetworkService).Assembly),
                new AssemblyCatalog(typeof(Library<>).Assembly),
                new AssemblyCatalog(typeof(Viewport).Assembly),
                new AssemblyCatalog(typeof(ConversionManager).Assembly),
                new AssemblyCatalog(typeof(BindingSource).Assembly),
                new TypeCatalog(typeof(Messages))));
            _containers.Add(container);
            return container;
        }

        private static List<string> Shown(CompositionContainer container)
        {
            // `GetExportedValue` needs exactly one export, so the instance it returns is the
            // recorder and the cast succeeds.
            return ((Messages)container.GetExportedValue<IMessageService>()).Shown;
        }

        /// <summary>
        /// Writes a project file naming one model file in the test folder, and the model file with the
        /// given objects (records of the importer stand-in) unless there are none.
        /// </summary>
        private string WriteProject(params string[] objects)
        {
            var guid = Guid.NewGuid();
            // The folder an import is expected to make is predicted from the project guid in "N"
            // form and recorded for cleanup before any import runs.
            _projectFolders.Add(Path.Combine(Project.DefaultFolder, guid.ToString("N")));
            var path = Path.Combine(_folder, guid + ".xml");
            // The "Old" version names `old.txt`, which is never written, and the "New" version
            // names `frame.txt`. The tests expect only the last version's file to be kept.
            File.WriteAllText(path, "<Project Guid=\"" + guid + "\"><Name>Office</Name><Model Guid=\"" + Guid.NewGuid() + "\"><Name>Frame</Name>"
                + "<Version Guid=\"" + Guid.NewGuid() + "\"><Name>Old</Name><ReferenceFile Guid=\"" + Guid.NewGuid() + "\"><LocalFileName>old.txt</LocalFileName></ReferenceFile></Version>"
                + "<Version Guid=\"" + Guid.NewGuid() + "\"><Name>New</Name><ReferenceFile Guid=\"" + Guid.NewGuid() + "\"><LocalFileName>frame.txt</LocalFileName></ReferenceFile></Version>"
                + "</Model></Project>");
            // With no objects, `frame.txt` is not written, so opening the project fails to read
            // it; the error test relies on this.
            if (objects.Length > 0)
            {
                File.WriteAllLines(Path.Combine(_folder, "frame.txt"), objects);
            }
            return path;
        }

        [Fact]
        public void A_project_file_on_the_command_line_is_imported_and_then_found_by_its_name()
        {
            // The import goes through one container, and the lookup through a second one, the next
            // start.
            var project = Compose().GetExportedValue<ProjectManagement>().Import(WriteProject());
            // The next start finds it by the name given on its command line.
            var found = Compose().GetExportedValue<IProjects>()[Primitive.FormatIdentifier(Project.LibraryName, project.ShortIdentifier)];
            Assert.Equal("Office", found.Name);
            // The model-file library is read straight from the project folder, bypassing the
            // services, to see what the import stored: only `frame.txt`, as a full path in the
            // test folder.
            var modelFiles = new FileSystemLibrary<ModelFile>(found.DirectoryPath, ModelFile.LibraryName);
            modelFiles.Load();
            Assert.Equal(new[] { Path.Combine(_folder, "frame.txt") }, modelFiles.Select(modelFile => modelFile.FileName));
        }

        [Fact]
        public void Open_loads_the_models_of_the_project_into_the_first_viewport()
        {
            var container = Compose();
            var projectManagement = container.GetExportedValue<ProjectManagement>();
            var project = projectManagement.Import(WriteProject(Cube, Slab));
            projectManagement.Open(project);
            var mainWindow = container.GetExportedValue<MainWindowVM>();
            // The cube and the slab are loaded. Their union gives x 0 to 3000, y 0 to 1000, and z
            // 0 to 1000 taken from the cube.
            Assert.Equal(2, mainWindow.View.ReferenceObjects.Count());
            Assert.Same(project, mainWindow.CurrentProject);
            Assert.Equal(new AxisAlignedBox3(0, 3000, 0, 1000, 0, 1000), mainWindow.Interactor.WorldBoundingBox);
        }

        [Fact]
        public void Importing_a_project_file_again_keeps_the_model_files_of_its_last_versions_only()
        {
            var projectManagement = Compose().GetExportedValue<ProjectManagement>();
            var path = WriteProject();
            var project = projectManagement.Import(path);
            // A third version, "Newer", is inserted before `</Model>`. Re-importing must replace
            // the stored model file with `frame2.txt`, even though that file does not exist on
            // disk.
            File.WriteAllText(path, File.ReadAllText(path).Replace("</Model>", "<Version Guid=\"" + Guid.NewGuid() + "\"><Name>Newer</Name><ReferenceFile Guid=\""
                + Guid.NewGuid() + "\"><LocalFileName>frame2.txt</LocalFileName></ReferenceFile></Version></Model>"));
            projectManagement.Import(path);
            var modelFiles = new FileSystemLibrary<ModelFile>(project.DirectoryPath, ModelFile.LibraryName);
            modelFiles.Load();
            Assert.Equal(new[] { Path.Combine(_folder, "frame2.txt") }, modelFiles.Select(modelFile => modelFile.FileName));
        }

        /// <summary>
        /// The program's start with the cube (objects[0]) and the slab (objects[1]) opened and the command
        /// chosen. The camera looks down -Z from (500, 500, 10000) on a 100 x 100 pixel view, 10 mm a pixel:
        /// pixel (x, y) sees (500 + 10(x - 50), 500 - 10(y - 50)), the view centre the cube's top at z 1000.
        /// </summary>
        private MainWindowVM OpenCubeAndSlab(Interactor.PrimaryCommandEnum command, out ReferenceObject[] objects)
        {
            var container = Compose();
            var projectManagement = container.GetExportedValue<ProjectManagement>();
            projectManagement.Open(projectManagement.Import(WriteProject(Cube, Slab)));
            var mainWindow = container.GetExportedValue<MainWindowVM>();
            mainWindow.Viewport.SetCameraOrientation(new Vector3(500, 500, 10000), new UnitVector3(0, 0, -1), UnitVector3.UnitY);
            mainWindow.Viewport.SetCameraViewScale(10);
            mainWindow.PrimaryCommand = command;
            // Sorting by `MinX` puts the cube (0) first and the slab (2000) second, whatever order
            // the view holds them in.
            objects = mainWindow.View.ReferenceObjects.OrderBy(referenceObject => referenceObject.BoundingBox.MinX).ToArray();
            return mainWindow;
        }

        /// <summary>
        /// Passes the window's mouse events: a press, moves and a release along the points (x, y, ...), or a
        /// single move with one point.
        /// </summary>
        private static void Mouse(MainWindowVM mainWindow, bool shift, params double[] points)
        {
            // Coordinates come in pairs. One pair is a single move. Otherwise the first pair is a
            // press, each pair including the first is also sent, and a release follows at the last
            // point: (250, 50, 250, 50) gives a press, a move and a release at (250, 50).
            for (int index = 0; index < points.Length; index += 2)
            {
                // A press is sent only at the first pair, and only when there is more than one
                // pair.
                var type = points.Length == 2 ? InputDeviceEventType.MouseMove : index == 0 ? InputDeviceEventType.MouseLeftButtonDown : InputDeviceEventType.MouseMove;
                mainWindow.OnInputDeviceEvent(new InteractorInputDeviceEventArgs(type, mainWindow.Viewport, new Vector2(points[index], points[index + 1]), ViewSize, shift, false));
            }
            if (points.Length > 2)
            {
                mainWindow.OnInputDeviceEvent(new InteractorInputDeviceEventArgs(InputDeviceEventType.MouseLeftButtonUp, mainWindow.Viewport,
                    new Vector2(points[points.Length - 2], points[points.Length - 1]), ViewSize, shift, false));
            }
        }

        private static ReferenceObjectState[] States(MainWindowVM mainWindow, ReferenceObject[] objects)
        {
            // States are returned in the order of `objects`, so the cube comes first.
            return objects.Select(mainWindow.View.GetReferenceObjectState).ToArray();
        }

        [Fact]
        public void Select_selects_the_object_clicked_and_highlights_the_one_under_the_cursor()
        {
            ReferenceObject[] objects;
            var mainWindow = OpenCubeAndSlab(Interactor.PrimaryCommandEnum.Selector, out objects);
            // Pixel (250, 50) is world x 500 + 10 × 200 = 2500 and y 500, over the slab, so a
            // plain move highlights only the slab.
            Mouse(mainWindow, false, 250, 50);
            Assert.Equal(new[] { ReferenceObjectState.Default, ReferenceObjectState.Highlighted }, States(mainWindow, objects));
            Mouse(mainWindow, false, 250, 50, 250, 50);
            // Clicking where the cursor already is selects the slab and keeps its highlight.
            Assert.Equal(new[] { ReferenceObjectState.Default, ReferenceObjectState.HighlightedSelected }, States(mainWindow, objects));
            // Another object clicked becomes the selection; the cursor leaving the view ends the highlight.
            Mouse(mainWindow, false, 50, 50, 50, 50);
            // The leave event comes after clicking the cube at (50, 50); the cube then stays
            // selected without a highlight.
            mainWindow.OnInputDeviceEvent(new InteractorInputDeviceEventArgs(InputDeviceEventType.MouseLeave, mainWindow.Viewport, new Vector2(50, 50), ViewSize, false, false));
            Assert.Equal(new[] { ReferenceObjectState.Selected, ReferenceObjectState.Default }, States(mainWindow, objects));
        }

        [Fact]
        public void Area_select_selects_the_objects_inside_the_area_as_the_keys_say()
        {
            ReferenceObject[] objects;
            var mainWindow = OpenCubeAndSlab(Interactor.PrimaryCommandEnum.CustomAreaSelector, out objects);
            // A click selects one object; world x -100..1100, y -100..1100 holds the cube only, which Shift adds.
            Mouse(mainWindow, false, 250, 50, 250, 50);
            // With Shift held, the cube from the area is added to the slab that the earlier click
            // selected.
            Mouse(mainWindow, true, -10, 110, 110, -10);
            Assert.Equal(new[] { ReferenceObjectState.Selected, ReferenceObjectState.Selected }, States(mainWindow, objects));
            // Without Shift the area becomes the selection, and the command is there for the next press.
            Mouse(mainWindow, false, -10, 110, 110, -10);
            // The slab lies outside the area, so it loses its selection.
            Assert.Equal(new[] { ReferenceObjectState.Selected, ReferenceObjectState.Default }, States(mainWindow, objects));
            Assert.Equal(Interactor.PrimaryCommandEnum.CustomAreaSelector, mainWindow.Interactor.PrimaryCommand);
        }

        [Fact]
        public void Markup_draws_a_freehand_markup_along_the_stroke_on_the_geometry()
        {
            ReferenceObject[] objects;
            var mainWindow = OpenCubeAndSlab(Interactor.PrimaryCommandEnum.CustomMarkup, out objects);
            // Pixels (50, 50), (60, 50) and (60, 40) are world (500, 500), (600, 500) and (600,
            // 600). The points land on the cube's top at z 1000, giving two segments.
            Mouse(mainWindow, false, 50, 50, 60, 50, 60, 40);
            var markup = (MarkupEntityGeneric)mainWindow.View.GetMarkupEntityCollection(MarkupEntityType.Freehand).Single();
            var corner = new Vector3(600, 500, 1000);
            Assert.Equal(new[] { new Segment3(new Vector3(500, 500, 1000), corner), new Segment3(corner, new Vector3(600, 600, 1000)) }, markup.Segments3);
        }

        [Fact]
        public void Eraser_erases_the_freehand_markups_it_is_dragged_over()
        {
            ReferenceObject[] objects;
            var mainWindow = OpenCubeAndSlab(Interactor.PrimaryCommandEnum.CustomMarkupEraser, out objects);
            // The markup runs along world y 0 at z 1000, from x 0 to 1000; by the pixel formula,
            // 500 - 10(row - 50) = 0, it shows at row 100.
            var markup = new MarkupEntityGeneric(new PositionVector(500, 0, 1000));
            markup.AddSegments3(new[] { new Segment3(new Vector3(0, 0, 1000), new Vector3(1000, 0, 1000)) });
            mainWindow.View.AttachMarkupEntity(MarkupEntityType.Freehand, markup);
            // The line shows at pixel row 100; a move over it with the button up erases nothing.
            Mouse(mainWindow, false, 50, 99);
            Assert.Single(mainWindow.View.GetMarkupEntityCollection(MarkupEntityType.Freehand));
            // Pressing at the view centre and dragging to row 99 passes over the line, and the
            // markup is gone.
            Mouse(mainWindow, false, 50, 50, 50, 99);
            Assert.Empty(mainWindow.View.GetMarkupEntityCollection(MarkupEntityType.Freehand));
        }

        [Fact]
        public void Pick_keeps_the_picked_point_and_its_object_and_picks_again_on_the_next_click()
        {
            ReferenceObject[] objects;
            var mainWindow = OpenCubeAndSlab(Interactor.PrimaryCommandEnum.Pick, out objects);
            // Before any click, a move under the Pick command only highlights the slab.
            Mouse(mainWindow, false, 250, 50);
            Assert.Equal(ReferenceObjectState.Highlighted, mainWindow.View.GetReferenceObjectState(objects[1]));
            Mouse(mainWindow, false, 60, 50, 60, 50);
            // Pixel (60, 50) is world (600, 500) on the cube's top at z 1000.
            Assert.Equal(new Vector3(600, 500, 1000), mainWindow.PickedPoint);
            Assert.Same(objects[0], mainWindow.PickedObject);
            Mouse(mainWindow, false, 250, 50, 250, 50);
            // The next click replaces the pick with a point on the slab's top: x 2500, y 500, z
            // 500.
            Assert.Equal(new Vector3(2500, 500, 500), mainWindow.PickedPoint);
        }

        [Fact]
        public void What_fails_in_import_or_open_is_shown_once()
        {
            var container = Compose();
            var projectManagement = container.GetExportedValue<ProjectManagement>();
            var unreadable = Path.Combine(_folder, "unreadable.xml");
            // The `Guid` attribute cannot be parsed, so the import returns null instead of
            // throwing, and the error is kept for later display.
            File.WriteAllText(unreadable, "<Project Guid=\"no guid\" />");
            Assert.Null(projectManagement.Import(unreadable));
            // Not a file: looked up as a project name instead.
            Assert.Null(projectManagement.Import("Office"));
            // This project has no `frame.txt`, so opening it records the second error.
            projectManagement.Open(projectManagement.Import(WriteProject()));

            var errors = container.GetExportedValue<ProjectLoadImportErrors>();
            errors.ShowAllProjectErrorsAndClear();
            // The first call shows the gathered errors and clears them, so the second call shows
            // nothing and only one message is recorded.
            errors.ShowAllProjectErrorsAndClear();
            // Both errors arrive in one message, one line per path, each starting with the path
            // and ": ".
            var shown = Assert.Single(Shown(container)).Split('\n');
            Assert.Equal(2, shown.Length);
            Assert.StartsWith(unreadable + ": ", shown[0]);
            Assert.StartsWith(Path.Combine(_folder, "frame.txt") + ": ", shown[1]);
        }

        [Fact]
        public void An_older_project_whose_backup_cannot_be_copied_is_not_converted()
        {
            var container = Compose();
            var projectManagement = container.GetExportedValue<ProjectManagement>();
            var project = projectManagement.Import(WriteProject(Cube));
            // Marking the imported project as schema version 1 makes `Open` try to convert it,
            // which first needs a backup.
            project.SchemaVersion = 1;
            // A file stands where the conversion's backup folder goes.
            var backup = Path.Combine(Primitive.DefaultRootFolder, "projectsV1", project.ShortIdentifier);
            Directory.CreateDirectory(Path.GetDirectoryName(backup));
            File.WriteAllText(backup, "");
            try
            {
                projectManagement.Open(project);
            }
            finally
            {
                // The blocking file is removed even if `Open` throws, so later tests are not
                // affected.
                File.Delete(backup);
            }

            container.GetExportedValue<ProjectLoadImportErrors>().ShowAllProjectErrorsAndClear();
            var shown = Assert.Single(Shown(container));
            Assert.StartsWith(project.DirectoryPath + ": ", shown);
            Assert.Contains(backup, shown);
            // The schema version is still 1, so the project was left unconverted after the failed
            // backup.
            Assert.Equal(1, project.SchemaVersion);
        }

        [Fact]
        public void The_licence_is_valid_during_the_evaluation_and_not_after_it()
        {
            // Each pass is a new start through a new container, and the start count persists in
            // the test's registry key.
            for (int startUp = 1; startUp <= EvaluationStatus.AllowedStartUps + 1; startUp++)
            {
                var container = Compose();
                var license = container.GetExportedValue<License>();
                // `CheckOnStartup` must run before `IsValid` is read.
                license.CheckOnStartup();
                // After the evaluation the server stand-in refuses the activation tried, and the user is told.
                Assert.Equal(startUp <= EvaluationStatus.AllowedStartUps, license.IsValid);
                // No message is shown during the evaluation; after it ends, exactly one message
                // tells the user.
                Assert.Equal(startUp <= EvaluationStatus.AllowedStartUps ? 0 : 1, Shown(container).Count);
            }
        }

        [Fact]
        public void The_stored_identity_is_restored_with_the_server_down()
        {
            // Signing in while the server is up stores the profile that the later start restores.
            Compose().GetExportedValue<IAuthentication>().BeginSession("anna@example.com", "anna-secret");
            // A new start of the program, with the server gone.
            SignOut();
            StopServer();
            // A new container after `SignOut` and `StopServer` is a start with no one signed in
            // and no server.
            var principal = Compose().GetExportedValue<TeklaPrincipal>();
            principal.RestoreUserIdentityOnStartup();
            // The identity comes back from the stored profile, even though the server cannot be
            // reached.
            Assert.Equal("anna@example.com", principal.Profile.Email);
        }
    }
}
