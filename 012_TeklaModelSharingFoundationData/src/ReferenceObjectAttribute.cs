namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// One named value of a <see cref="ReferenceObjectAttributeSet"/>, with an optional description.
    /// </summary>
    public sealed class ReferenceObjectAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceObjectAttribute"/> class
        /// </summary>
        /// <param name="name">The name of the attribute</param>
        /// <param name="value">The value of the attribute</param>
        /// <param name="description">The description of the attribute, if any</param>
        public ReferenceObjectAttribute(string name, object value, string description = null)
        {
            this.Name = name;
            this.Value = value;
            this.Description = description;
        }

        /// <summary>
        /// Gets the name of the attribute
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the value of the attribute
        /// </summary>
        public object Value { get; private set; }

        /// <summary>
        /// Gets the description of the attribute
        /// </summary>
        public string Description { get; private set; }
    }
}
