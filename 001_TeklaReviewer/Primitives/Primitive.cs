using System;
using System.ComponentModel;
using System.IO;

namespace Tekla.Reviewer.Primitives
{
    /// <summary>
    /// Base of everything a project stores: each primitive belongs to one library and is known by
    /// an identifier of the form library/short identifier.
    /// </summary>
    public abstract class Primitive : INotifyPropertyChanged
    {
        #region Public Static members

        /// <summary>
        /// The folder under the user's local application data that holds projects, backups and the
        /// error log.
        /// </summary>
        public static readonly string DefaultRootFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Reviewer");

        /// <summary>
        /// The database schema version new primitives are written in.
        /// </summary>
        public const int CurrentSchemaVersion = 2;

        /// <summary>
        /// Joins a library name and a short identifier into a full identifier.
        /// </summary>
        public static string FormatIdentifier(string libraryName, string shortIdentifier)
        {
            return String.Format("{0}/{1}", libraryName, shortIdentifier);
        }

        /// <summary>
        /// Creates a new unique identifier in the given library.
        /// </summary>
        public static string CreateIdentifier(string libraryName)
        {
            return FormatIdentifier(libraryName, Guid.NewGuid().ToString("N"));
        }

        #endregion

        #region Constructor

        /// <summary>
        /// A new primitive is stamped now, by the current user, in the current schema version.
        /// </summary>
        protected Primitive(string identifier)
        {
            Identifier = identifier;
            Timestamp = DateTime.Now;
            UserName = Environment.UserName;
            SchemaVersion = CurrentSchemaVersion;
        }

        #endregion

        #region Public Properties

        public string Identifier { get; set; }

        /// <summary>
        /// Gets the identifier without its library name; a library keeps the primitive in a file
        /// of this name.
        /// </summary>
        public string ShortIdentifier
        {
            get { return Identifier.Substring(Identifier.IndexOf('/') + 1); }
        }

        public DateTime Timestamp { get; set; }

        public string UserName { get; set; }

        public string Tags { get; set; } = string.Empty;

        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the schema version the primitive was written in.
        /// </summary>
        public int SchemaVersion
        {
            get { return schemaVersion; }
            set
            {
                schemaVersion = value;
                RaisePropertyChanged("SchemaVersion");
            }
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged.Raise(this, propertyName);
        }

        #endregion

        private int schemaVersion;
    }
}
