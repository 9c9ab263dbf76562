/*
 * Upgrades a project's database on disk through a chain of version converters and is exported to
 * MEF as IConversionManager. ConvertProject builds the converter list, backs up the project folder
 * under projectsV1 and starts the first converter. Each converter's Converted event starts the
 * next one, and the last one triggers CompleteConversion, which writes the libraries, stamps the
 * current schema version, saves the project and raises ConversionCompleted. A cancel from any
 * converter clears the chain and restores the folder from the backup. The converter list and the
 * project path are instance state that only the most recently started conversion uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Windows.Input;
using Tekla.Reviewer.Primitives;

namespace Tekla.Reviewer.BSVersionConversion
{
    [Export(typeof(IConversionManager))]
    public class ConversionManager : IConversionManager
    {
        #region Private members
        private String _projectPath;
        /// <summary>
        /// Order matters: the converter at index i converts from its VersionText to the VersionText
        /// of index i+1, and the last one converts to _lastVersionText.
        /// </summary>
        private readonly List<VersionConverter> _versionConvertersList = new List<VersionConverter>();
        /// <summary>
        /// Backups go under the default root in projectsV1, one subfolder per project
        /// ShortIdentifier.
        /// </summary>
        private string _backupPath = Path.Combine(Primitive.DefaultRootFolder, "projectsV1");
        private string _conversionDialogText = "Converting from database version {0} to {1}...";
        private String _lastVersionText = "2";

        #endregion

        #region Private methods

        /// <summary>
        /// Filling up a converter list for database upgrade.
        /// Need to call the constructor of corresponding converters and add them to the list.
        /// </summary>
        private void GetConverters()
        {
            //List the converters in correct order 
            _versionConvertersList.Add(new ConverterV1ToV2.ConverterV1ToV2(_projectPath));
        }

        /// <summary>
        /// Method receives the project object and raises a Conversion Complete event after conversion chain.
        /// </summary>
        public void ConvertProject(Project project)
        {
            _projectPath = project.DirectoryPath;
            // GetConverters appends to the list, so Clear must have emptied it after any earlier
            // run, or a second run would hold duplicate converters.
            GetConverters();
            foreach (var converter in _versionConvertersList)
            {
                // On cancel the converted files are discarded: the folder is deleted and replaced
                // by the backup taken before the first converter ran.
                converter.ConversionCanceled += (s, e) =>
                {
                    Clear();
                    //delete the current project files
                    Directory.Delete(_projectPath, true);
                    //copy the project files from backup to correct directory.
                    CopyDirectory(Path.Combine(_backupPath, project.ShortIdentifier), _projectPath);
                };
                converter.Converted += (s, e) =>
                {
                    // The sender's position in the list finds the next converter; with only the
                    // V1ToV2 converter, index 0 equals Count - 1, so the chain goes straight to
                    // CompleteConversion.
                    var currentIndex = _versionConvertersList.IndexOf(s as VersionConverter);
                    if (currentIndex != _versionConvertersList.Count - 1)
                    {
                        var nextIndex = currentIndex + 1;
                        var nextVersionConverter = _versionConvertersList[nextIndex];
                        var version = nextVersionConverter.VersionText;
                        var nextVersion = GetNextVersionText(nextIndex);
                        ConvertVersion(project, nextVersionConverter,
                            string.Format(_conversionDialogText, version, nextVersion));
                    }
                    else
                    {
                        CompleteConversion(project, s as VersionConverter);
                    }
                };
            }
            try
            {
                // The backup is taken before anything is converted; if the copy throws, the
                // converters are cleared and the exception propagates, so no converter starts.
                CopyDirectory(_projectPath, Path.Combine(_backupPath, project.ShortIdentifier));
            }
            catch
            {
                Clear();
                throw;
            }
            // Example: with one converter, GetNextVersionText(0) finds no index 1 and returns "2",
            // giving "Converting from database version {first VersionText} to 2...".
            ConvertVersion(project, _versionConvertersList[0],
                string.Format(_conversionDialogText, _versionConvertersList[0].VersionText,
                    GetNextVersionText(0)));
        }

        private void ConvertVersion(Project project, VersionConverter versionConverter, string dialogText)
        {
            // The caller's cursor is saved and put back in finally, so it is restored even if the
            // converter throws.
            var mouseCursor = Mouse.OverrideCursor;
            try
            {
                Mouse.OverrideCursor = Cursors.AppStarting;
                // Each progress report from the converter is raised again as ConversionInProgress
                // with the project, the dialog text and the cancellation source, so a listener can
                // show progress and cancel.
                versionConverter.GetConvertedLibraries(null,
                    (_, task, progress, cancellationTokenSource) =>
                        ConversionInProgress.Raise(this, new ConversionProgressEventArgs(project, task, dialogText)
                        {
                            Progress = progress,
                            CancellationTokenSource = cancellationTokenSource
                        }));

            }
            finally
            {
                Mouse.OverrideCursor = mouseCursor;
            }
        }

        private void CompleteConversion(Project project, VersionConverter lastConverter)
        {
            // Refreshes the backup with the project's current files, overwriting older copies,
            // before the last converter writes its libraries.
            CopyDirectory(_projectPath, Path.Combine(_backupPath, project.ShortIdentifier));
            lastConverter.WriteLibraries();
            // Clear comes after WriteLibraries because it also calls Clear on the converter that
            // writes them.
            Clear();
            project.SchemaVersion = Primitive.CurrentSchemaVersion;
            // The project is saved to DefaultFolder/ShortIdentifier/ShortIdentifier.
            Projects.Save(project, Path.Combine(Project.DefaultFolder, project.ShortIdentifier, project.ShortIdentifier));
            ConversionCompleted(this, new ConversionCompletedEventArgs(project));
        }

        private void Clear()
        {
            foreach (VersionConverter converter in _versionConvertersList)
            {
                converter.Clear();
            }
            _versionConvertersList.Clear();
        }

        private String GetNextVersionText(int currentIndex)
        {
            // Past the last converter, the target version is _lastVersionText.
            return _versionConvertersList.Count > currentIndex + 1
                ? _versionConvertersList[currentIndex + 1].VersionText
                : _lastVersionText;
        }

        private static void CopyDirectory(string sourceDirectory, string targetDirectory)
        {
            var sourceDir = new DirectoryInfo(sourceDirectory);
            var targetDir = new DirectoryInfo(targetDirectory);
            CopyRecursively(sourceDir, targetDir);
        }    

        /// <summary>
        /// Existing files in the target are overwritten. Any exception is logged and rethrown, so a
        /// failed copy leaves a partial tree and the caller is told.
        /// </summary>
        private static void CopyRecursively(DirectoryInfo sourceDirectory, DirectoryInfo targetDirectory)
        {
            try
            {
                // Creating the target first lets the top-level copy run into a folder that does
                // not exist yet.
                if (!Directory.Exists(targetDirectory.FullName))
                    Directory.CreateDirectory(targetDirectory.FullName);

                foreach (var file in sourceDirectory.GetFiles())
                    file.CopyTo(Path.Combine(targetDirectory.ToString(), file.Name), true);

                foreach (DirectoryInfo subDirectory in sourceDirectory.GetDirectories())
                {
                    // CreateSubdirectory creates the subfolder if it is missing, and the recursion
                    // then copies its contents.
                    DirectoryInfo currentSubDirectory = targetDirectory.CreateSubdirectory(subDirectory.Name);
                    CopyRecursively(subDirectory, currentSubDirectory);
                }
            }
            catch (Exception e)
            {
                // The message is logged at every level, so a failure deep in the tree is logged
                // once by each enclosing call as it is rethrown.
                DebugOutput.WriteLine("ConversionManager", e.Message);
                throw;
            }
        }
        #endregion

        #region Public events and properties
        public event EventHandler<ConversionCompletedEventArgs> ConversionCompleted;
        public event EventHandler<ConversionProgressEventArgs> ConversionInProgress;

        [Import(typeof(IProjects))]
        public IProjects Projects { get; set; }
        #endregion

    }
}
