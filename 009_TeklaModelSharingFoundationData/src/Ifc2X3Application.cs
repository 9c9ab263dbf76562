using System;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
    public class Ifc2X3Application
    {
        private readonly String _applicationFullName;
        private readonly String _applicationIdentifier;
        private readonly String _version;

        /// <summary>
        /// Version comes first here, before the full name and identifier. All three are strings, so
        /// a swapped pair compiles silently, and each is stored as given, null included.
        /// </summary>
        public Ifc2X3Application(String version, String applicationFullName, String applicationIdentifier)
        {
            _version = version;
            _applicationFullName = applicationFullName;
            _applicationIdentifier = applicationIdentifier;
        }

        /// <summary>
        /// The revision number of the Application in use.
        /// </summary>
        public String Version
        {
            get { return _version; }
        }

        /// <summary>
        /// The full name of the Application in use.
        /// </summary>
        public String ApplicationFullName
        {
            get { return _applicationFullName; }
        }

        /// <summary>
        /// The unique identifier of the Application in use.
        /// </summary>
        public String ApplicationIdentifier
        {
            get { return _applicationIdentifier; }
        }
    }
}
