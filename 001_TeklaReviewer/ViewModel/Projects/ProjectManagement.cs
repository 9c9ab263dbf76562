using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.ReferenceModelDatabase;
using Tekla.Reviewer.Primitives;
using Tekla.Reviewer.Primitives.Logic;
using Tekla.Reviewer.ViewModel.Shell;
using Project = Tekla.Reviewer.Primitives.Project;

namespace Tekla.Reviewer.ViewModel.Projects
{
	/// <summary>
	/// Imports project files into the project library and opens projects in the first viewport. What
	/// fails is kept in ProjectLoadImportErrors.
	/// </summary>
	[Export]
	public sealed class ProjectManagement
	{
		private readonly IProjects _projects;
		private readonly IConversionManager _conversionManager;
		private readonly MainWindowVM _mainWindowVM;
		private readonly ProjectLoadImportErrors _projectLoadImportErrors;
		private ModelFileLoader _modelFileLoader;

		[ImportingConstructor]
		public ProjectManagement(IProjects projects, IConversionManager conversionManager, MainWindowVM mainWindowVM, ProjectLoadImportErrors projectLoadImportErrors)
		{
			_projects = projects;
			_conversionManager = conversionManager;
			_mainWindowVM = mainWindowVM;
			_projectLoadImportErrors = projectLoadImportErrors;

			// A project of an older schema is loaded once it has been converted.
			_conversionManager.ConversionCompleted += (sender, e) => Load(e.Project);
		}

		/// <summary>
		/// Turns the project file at path into a project of the project library, identified by the
		/// file's project guid, with one model file for each reference file of the last version of each
		/// model (file names relative to the project file's folder), in place of those of an earlier
		/// import. Returns null when no file is at path, or when the file can't be read as a project
		/// file, which is then kept as an error.
		/// </summary>
		public Project Import(string path)
		{
			if (!File.Exists(path))
			{
				return null;
			}

			try
			{
				var xmlProject = new XmlProject(path);
				var project = new Project
				{
					Identifier = Primitive.FormatIdentifier(Project.LibraryName, xmlProject.Identifier.ToString("N")),
					Name = xmlProject.Name
				};

				var folder = Path.GetDirectoryName(Path.GetFullPath(path));
				var modelFilesFolder = Path.Combine(project.DirectoryPath, ModelFile.LibraryName);
				if (Directory.Exists(modelFilesFolder))
				{
					Directory.Delete(modelFilesFolder, true);
				}
				var modelFiles = new FileSystemLibrary<ModelFile>(project.DirectoryPath, ModelFile.LibraryName);
				foreach (var referenceFile in xmlProject.Models.Select(model => model.Versions.LastOrDefault()).Where(version => version != null).SelectMany(version => version.ReferenceFiles))
				{
					modelFiles.Add(new ModelFile
					{
						Identifier = Primitive.FormatIdentifier(ModelFile.LibraryName, referenceFile.Identifier.ToString("N")),
						FileName = Path.Combine(folder, referenceFile.LocalFileName)
					});
				}

				modelFiles.Save(null);
				_projects.Save(project, Path.Combine(Project.DefaultFolder, project.ShortIdentifier, project.ShortIdentifier));
				return project;
			}
			catch (Exception exception)
			{
				_projectLoadImportErrors.Add(path, exception.Message);
				return null;
			}
		}

		/// <summary>
		/// Shows the project in the first viewport: a project of an older schema is converted first and
		/// loaded when the conversion completes. A conversion that fails, as when its backup can't be
		/// copied, is kept as an error.
		/// </summary>
		public void Open(Project project)
		{
			if (project.SchemaVersion < Primitive.CurrentSchemaVersion)
			{
				try
				{
					_conversionManager.ConvertProject(project);
				}
				catch (Exception exception)
				{
					_projectLoadImportErrors.Add(project.DirectoryPath, exception.Message);
				}
				return;
			}

			Load(project);
		}

		/// <summary>
		/// Loads the project's model files and adds their objects to the view; a model file that fails
		/// to load is kept as an error.
		/// </summary>
		private void Load(Project project)
		{
			var modelFiles = new FileSystemLibrary<ModelFile>(project.DirectoryPath, ModelFile.LibraryName);
			modelFiles.Load();

			_modelFileLoader = new ModelFileLoader();
			foreach (var modelFile in modelFiles)
			{
				_modelFileLoader.Add(modelFile);
			}
			_modelFileLoader.LoadFiles();

			foreach (var modelFile in modelFiles)
			{
				if (!_modelFileLoader.LoadedModelFiles.Contains(modelFile))
				{
					_projectLoadImportErrors.Add(modelFile.FileName, "The model file could not be loaded.");
					continue;
				}

				var referenceFile = _modelFileLoader.GetReferenceFile(modelFile);
				_mainWindowVM.View.AddReferenceObjects(referenceFile, new Transform3(), referenceFile.ReferenceObjectCollection, null, null);
			}

			_mainWindowVM.CurrentProject = project;
		}
	}
}
