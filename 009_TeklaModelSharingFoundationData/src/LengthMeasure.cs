namespace Tekla.ModelSharingFoundation.Data
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Class that represents a length measure.
    /// </summary>
    [DebuggerDisplay("{_value} mm")]
    public struct LengthMeasure
    {
        /// <summary>
        /// Length value in mm.
        /// </summary>
        private readonly double _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="LengthMeasure"/> struct.
        /// </summary>
        /// <param name="value">Length value in mm.</param>
        public LengthMeasure(double value)
        {
            _value = value;
        }

        /// <summary>
        /// Gets a readable string. Deprecated for any use except for debugging purposes.
        /// </summary>
        /// <returns>Readable string</returns>
        public override string ToString()
        {
            return string.Format("{0} mm", _value);
        }
    }
}
