/*
 * A notes-library primitive holding one Topic string, which raises a change notification whenever
 * it is set.
 */
using Tekla.Reviewer.Primitives;

namespace Tekla.Reviewer.BSVersionConversion.ConverterV1ToV2.Primitives
{
    public sealed class Note : Primitive
    {
        #region Constructor

        /// <summary>
        /// The identifier is built from LibraryName, "notes".
        /// </summary>
        public Note() : base(CreateIdentifier(LibraryName)) { }
        #endregion

        #region Public Static members

        public static readonly string LibraryName = "notes";

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets Topic.
        /// </summary>
        public string Topic
        {
            get { return topic; }
            set
            {
                topic = value;
                RaisePropertyChanged("Topic");
            }
        }
        #endregion
        /// <summary>
        /// Starts empty, so Topic reads as empty rather than null until it is assigned.
        /// </summary>
        private string topic = string.Empty;
    }
}
