using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Threading;
using System.Reflection;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Primitives;
using System.IO;
using Microsoft.Win32;
using Tekla.ArrowheadOnline.Client;
using Tekla.Reviewer.Primitives;
using Tekla.Reviewer.ViewModel;
using Tekla.Reviewer.ViewModel.Online;
using Tekla.Reviewer.ViewModel.Principal;
using Tekla.Reviewer.ViewModel.Projects;
using Tekla.Reviewer.ViewModel.Shell;
using Tekla.Diagnostics;
using Tekla.WPF;
using Tekla.WPF.Composition;

namespace Tekla.Reviewer
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : System.Windows.Application, ICompositionHost
	{
		/// <summary>
		/// Possible composition parts
		/// </summary>
		[Import(typeof(UserInterface.Shell.MainWindow))]
		public new Window MainWindow
		{
			get { return base.MainWindow; }
			set { base.MainWindow = value; }
		}
		[Import(typeof(Primitives.IProjects))]
		public Primitives.IProjects Projects { get; set; }
		[Import(typeof(ProjectManagement))]
		public ProjectManagement ProjectManagement { get; set; }
		[Import(typeof(License))]
		internal License License { get; set; }
		[Import(typeof(ProjectLoadImportErrors))]
		internal ProjectLoadImportErrors ProjectLoadImportErrors { get; set; }
		[Import(typeof(MainWindowVM))]
		internal MainWindowVM MainWindowVM { get; set; }
		[Import(typeof(TeklaPrincipal))]
		public TeklaPrincipal TeklaPrincipal { get; set; }
		/// <summary>
		/// Composition container
		/// </summary>
		/// <remarks>This container is created in the app's constructor and manually disposed in the OnExit method</remarks>
		public CompositionContainer CompositionContainer { get; private set; }

		/// <summary>
		/// List of startup methods to call after startup
		/// </summary>
		[ImportStartupMethods]
		public IEnumerable<StartupMethod> StartupMethods { get; set; }

		/// <summary>
		/// List of shutdown methods to call before app exit
		/// </summary>
		[ImportShutdownMethods]
		public IEnumerable<ShutdownMethod> ShutdownMethods { get; set; }

		/// <summary>
		/// List of objects that need to be part of the composition container
		/// </summary>
		[ImportSystemComponents]
		public IEnumerable<Object> SystemComponents { get; set; }


		static App()
		{
			// Ensure the current culture passed into bindings is the OS culture.
			// By default, WPF uses en-US as the culture, regardless of the system settings.
			FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));

			ClientConfiguration.CurrentUserRegistryKey = ProductInfo.UserAppDataRegistryKeyName;
			// Runs after CurrentUserRegistryKey is set, because the migration copies into that
			// key; moving it earlier would create or write the wrong subkey.
			MigrateConfigurationSettingsV1();

			Distance.UseFractionalFormat = true;
			Distance.UseUnitsInDecimalString = true;
		}

		/// <summary>
		/// constructor that builds the MEF composition container
		/// </summary>
		public App()
		{
			// Set before the exception handler is installed so errors raised from here on are
			// written to this file.
			FileLogger.FileName = Path.Combine(Primitive.DefaultRootFolder, "error.log");

			UnhandledExceptionManager.InstallHandler();

			var catalogues = new List<ComposablePartCatalog>
			{
				// Root context
				new AssemblyCatalog(GetType().Assembly),
				new AssemblyCatalog(typeof(Network.Services.NetworkService).Assembly),
				new AssemblyCatalog(typeof(Primitives.Logic.Library<>).Assembly),
				new AssemblyCatalog(typeof(Services.Viewport).Assembly),
				new AssemblyCatalog(typeof(BSVersionConversion.ConversionManager).Assembly),
				new AssemblyCatalog(typeof(UserInterface.Shell.MainWindow).Assembly),
				new AssemblyCatalog(typeof(ViewModel.BindingSource).Assembly)
			};

			// Direct manipulation
			try
			{
				// This catalogue is optional. If the assembly is absent or fails to load, the
				// exception is swallowed and the app composes without its parts.
				catalogues.Add(new AssemblyCatalog(Assembly.LoadFrom("Reviewer.DirectManipulation.dll")));
			}
			catch { }

			// Composition is deferred to OnStartup, so imports here stay null until ComposeParts
			// runs.
			CompositionContainer = new CompositionContainer(new AggregateCatalog(catalogues));
		}

		protected override void OnStartup(StartupEventArgs e)
		{
			try
			{
				// Compose parts
				AttributedModelServices.ComposeParts(CompositionContainer, this);

				// Restore Tekla user identity
				TeklaPrincipal.RestoreUserIdentityOnStartup();

				// Run startup methods
				foreach (StartupMethod startup in StartupMethods)
				{
					startup.Invoke();
				}

				// Open the project after MainWindow have been created.
				// Reason: Animation of the project loading must be drawn into the first Viewport.
				ProcessCmdlineArguments(e);

				base.OnStartup(e);

				MainWindow.Show();

				// Deferred at Background priority so it runs only after pending layout, render and
				// input work; calling it right after Show() keeps the setup window from getting
				// focus.
				this.InvokeLater(() =>
				{
					//License must be checked after setup window has been closed.
					//If done just after MainWindow.Show(), setup window can't get focus.
					License.CheckOnStartup();

					// Show errors from project loading/import
					ProjectLoadImportErrors.ShowAllProjectErrorsAndClear(); //... NOTE: This must be done after the License was checked!

				}, DispatcherPriority.Background);
			}
			catch (CompositionException exception)
			{
				MessageBox.Show(exception.ToString());
				Shutdown();
			}
		}

		/// <summary>
		/// Sets the current project from command line arguments.
		/// </summary>
		/// <param name="e">The command line arguments</param>
		/// <remarks>License must be valid in order to be able to open the project.</remarks>
		private void ProcessCmdlineArguments(StartupEventArgs e)
		{
			Project cmdlineProject = null;

			foreach (var cmdline in e.Args)
			{
				// Remove invalid path chars like '"' from the path.
				var arg = Path.GetInvalidPathChars().Aggregate(cmdline, (current, invalidChar) => current.Replace(invalidChar.ToString(), string.Empty));

				// Arguments that are empty after cleaning are skipped rather than passed to
				// Import.
				if (string.IsNullOrWhiteSpace(arg))
				{
					continue;
				}

				// Try to import the path as a project.
				// If any import dialogs will pop up, the user may cancel this import and continue processing
				// other command line arguments.
				var importedProject = ProjectManagement.Import(arg);

				// The first successfully imported argument becomes the project to open; later
				// imports still run but are only added, not opened.
				if (importedProject != null && cmdlineProject == null)
				{
					cmdlineProject = importedProject;
				}
			}

			// Try to get a project name from arguments 
			if (cmdlineProject == null)
			{
				// Fallback used only when no argument imported as a project. Each raw argument,
				// not the cleaned one, is looked up as an identifier in the project library and
				// the first match wins.
				var projectArguments = from argument in e.Args
									   let project = Projects[Primitive.FormatIdentifier(Project.LibraryName, argument)]
									   where project != null
									   select project;

				cmdlineProject = projectArguments.FirstOrDefault();
			}

			// Load the project
			if (cmdlineProject != null && License.IsValid)
			{
				ProjectManagement.Open(cmdlineProject);
			}
		}

		protected override void OnExit(ExitEventArgs e)
		{
			// Shutdown methods run after the base exit handling and before the container is
			// disposed, so parts they use are still alive.
			base.OnExit(e);

			// Null checks cover an exit before or after failed composition, when imports or the
			// container were never set.
			if (ShutdownMethods != null)
			{
				foreach (ShutdownMethod shutdown in ShutdownMethods)
				{
					shutdown.Invoke();
				}
			}

			if (CompositionContainer != null)
			{
				CompositionContainer.Dispose();
			}

		}

		/// <summary>
		/// Copies existing configuration settings from the older version, v1, to the current version.
		/// </summary>
		private static void MigrateConfigurationSettingsV1()
		{
			try
			{
				using (RegistryKey oldKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Tekla\BIMsight"))
				using (RegistryKey newKey = Registry.CurrentUser.CreateSubKey(ClientConfiguration.CurrentUserRegistryKey))
				{
					// A missing old key means there is nothing to migrate; only a log line is
					// written.
					if (oldKey != null && newKey != null)
					{
						// Values already present under the new key are never overwritten, so
						// running this on every start is harmless once the user has current
						// settings.
						CopyValueIfNotExist(oldKey, newKey, "ActivationKey");
						CopyValueIfNotExist(oldKey, newKey, "ActivationRequiredData");
						CopyValueIfNotExist(oldKey, newKey, "OnlinePrivateCredential");
						CopyValueIfNotExist(oldKey, newKey, "OnlineProfile");
						CopyValueIfNotExist(oldKey, newKey, "OnlineUser");
					}
					else
					{
						DebugOutput.WriteLine("App", "Cannot convert registry settings from older version.");
					}
				}
			}
			catch (Exception exception)
			{
				DebugOutput.WriteLine("App", "Cannot convert registry settings from older version: {0}.", exception);
			}
		}

		// Copies the settings value from the old key to the new key if it does not exist
		private static void CopyValueIfNotExist(RegistryKey oldKey, RegistryKey newKey, string key)
		{
			object value = oldKey.GetValue(key);
			if (value != null && newKey.GetValue(key) == null)
			{
				newKey.SetValue(key, value);
			}
		}
	}
}
