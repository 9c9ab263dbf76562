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
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        private readonly List<string> _projectFolders = new List<string>();

        public override void Dispose()
        {
            base.Dispose();
            _projectFolders.Concat(new[] { _folder }).Where(Directory.Exists).ToList().ForEach(folder => Directory.Delete(folder, true));
        }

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
            return ((Messages)container.GetExportedValue<IMessageService>()).Shown;
        }

        /// <summary>
        /// Writes a project file naming one model file in the test folder, and the model file with the
        /// given objects (records of the importer stand-in) unless there are none.
        /// </summary>
        private string WriteProject(params string[] objects)
        {
            var guid = Guid.NewGuid();
            _projectFolders.Add(Path.Combine(Project.DefaultFolder, guid.ToString("N")));
            var path = Path.Combine(_folder, guid + ".xml");
            File.WriteAllText(path, "<Project Guid=\"" + guid + "\"><Name>Office</Name><Model Guid=\"" + Guid.NewGuid() + "\"><Name>Frame</Name>"
                + "<Version Guid=\"" + Guid.NewGuid() + "\"><Name>Old</Name><ReferenceFile Guid=\"" + Guid.NewGuid() + "\"><LocalFileName>old.txt</LocalFileName></ReferenceFile></Version>"
                + "<Version Guid=\"" + Guid.NewGuid() + "\"><Name>New</Name><ReferenceFile Guid=\"" + Guid.NewGuid() + "\"><LocalFileName>frame.txt</LocalFileName></ReferenceFile></Version>"
                + "</Model></Project>");
            if (objects.Length > 0)
            {
                File.WriteAllLines(Path.Combine(_folder, "frame.txt"), objects);
            }
            return path;
        }

        [Fact]
        public void A_project_file_on_the_command_line_is_imported_and_then_found_by_its_name()
        {
            var project = Compose().GetExportedValue<ProjectManagement>().Import(WriteProject());
            // The next start finds it by the name given on its command line.
            var found = Compose().GetExportedValue<IProjects>()[Primitive.FormatIdentifier(Project.LibraryName, project.ShortIdentifier)];
            Assert.Equal("Office", found.Name);
            var modelFiles = new FileSystemLibrary<ModelFile>(found.DirectoryPath, ModelFile.LibraryName);
            modelFiles.Load();
            Assert.Equal(new[] { Path.Combine(_folder, "frame.txt") }, modelFiles.Select(modelFile => modelFile.FileName));
        }

        [Fact]
        public void Open_loads_the_models_of_the_project_into_the_first_viewport()
        {
            var container = Compose();
            var projectManagement = container.GetExportedValue<ProjectManagement>();
            var project = projectManagement.Import(WriteProject(
                "object|1|Ifc|5|11111111-0000-0000-0000-000000000001|1|0 0 0|1000 1000 1000",
                "object|2|Ifc|5|11111111-0000-0000-0000-000000000002|1|2000 0 0|3000 1000 500"));
            projectManagement.Open(project);
            var mainWindow = container.GetExportedValue<MainWindowVM>();
            Assert.Equal(2, mainWindow.View.ReferenceObjects.Count());
            Assert.Same(project, mainWindow.CurrentProject);
            Assert.Equal(new AxisAlignedBox3(0, 3000, 0, 1000, 0, 1000), mainWindow.Interactor.WorldBoundingBox);
        }

        [Fact]
        public void What_fails_in_import_or_open_is_shown_once()
        {
            var container = Compose();
            var projectManagement = container.GetExportedValue<ProjectManagement>();
            var unreadable = Path.Combine(_folder, "unreadable.xml");
            File.WriteAllText(unreadable, "<Project Guid=\"no guid\" />");
            Assert.Null(projectManagement.Import(unreadable));
            // Not a file: looked up as a project name instead.
            Assert.Null(projectManagement.Import("Office"));
            projectManagement.Open(projectManagement.Import(WriteProject()));

            var errors = container.GetExportedValue<ProjectLoadImportErrors>();
            errors.ShowAllProjectErrorsAndClear();
            errors.ShowAllProjectErrorsAndClear();
            var shown = Assert.Single(Shown(container)).Split('\n');
            Assert.Equal(2, shown.Length);
            Assert.StartsWith(unreadable + ": ", shown[0]);
            Assert.StartsWith(Path.Combine(_folder, "frame.txt") + ": ", shown[1]);
        }

        [Fact]
        public void The_licence_is_valid_during_the_evaluation_and_not_after_it()
        {
            for (int startUp = 1; startUp <= EvaluationStatus.AllowedStartUps + 1; startUp++)
            {
                var container = Compose();
                var license = container.GetExportedValue<License>();
                license.CheckOnStartup();
                // After the evaluation the server stand-in refuses the activation tried, and the user is told.
                Assert.Equal(startUp <= EvaluationStatus.AllowedStartUps, license.IsValid);
                Assert.Equal(startUp <= EvaluationStatus.AllowedStartUps ? 0 : 1, Shown(container).Count);
            }
        }

        [Fact]
        public void The_stored_identity_is_restored_with_the_server_down()
        {
            Compose().GetExportedValue<IAuthentication>().BeginSession("anna@example.com", "anna-secret");
            // A new start of the program, with the server gone.
            SignOut();
            StopServer();
            var principal = Compose().GetExportedValue<TeklaPrincipal>();
            principal.RestoreUserIdentityOnStartup();
            Assert.Equal("anna@example.com", principal.Profile.Email);
        }
    }
}
