using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using Tekla.Reviewer.Primitives;
using Tekla.Reviewer.Primitives.Logic;

namespace Tekla.Reviewer.ViewModel.Projects
{
	/// <summary>
	/// The user's projects: each lives in its folder under Project.DefaultFolder, named by its short
	/// identifier, which holds the project's own file (of the same name) beside its libraries.
	/// </summary>
	[Export(typeof(IProjects))]
	public sealed class ProjectLibrary : IProjects
	{
		/// <summary>
		/// Gets the stored project with the given identifier, or null. Only the names of the project
		/// folders are compared with it, so no path is made of the identifier.
		/// </summary>
		public Project this[string identifier]
		{
			get
			{
				if (!Directory.Exists(Project.DefaultFolder))
				{
					return null;
				}

				var folder = Directory.GetDirectories(Project.DefaultFolder).Select(Path.GetFileName).FirstOrDefault(name => Primitive.FormatIdentifier(Project.LibraryName, name) == identifier);
				if (folder == null)
				{
					return null;
				}

				var library = new FileSystemLibrary<Project>(Project.DefaultFolder, folder);
				library.Load();
				return library.FirstOrDefault(project => project.Identifier == identifier);
			}
		}

		/// <summary>
		/// Writes the project into the folder of the given file; the file takes the project's short
		/// identifier for its name, as items of every library do.
		/// </summary>
		public void Save(Project project, string path)
		{
			var folder = Path.GetDirectoryName(path);
			new FileSystemLibrary<Project>(Path.GetDirectoryName(folder), Path.GetFileName(folder)).Save(project);
		}
	}
}
