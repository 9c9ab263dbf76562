namespace Tekla.ModelSharingFoundation.Data
{
    using System;

    /// <summary>
    /// Class that represents a mass measure.
    /// </summary>
    public struct MassMeasure : IEquatable<MassMeasure>    
    {
        /// <summary>
        /// Mass value in kg.
        /// </summary>
        private readonly double _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="MassMeasure"/> struct.
        /// </summary>
        /// <param name="value">Mass value in kg.</param>
        public MassMeasure(double value)
        {
            // The value is stored as given, with no range check, so negative or NaN values pass
            // through.
            _value = value;
        }

        /// <summary>
        /// Casts to <see cref="System.Double"/>.
        /// </summary>
        /// <param name="massMeasure">A <see cref="MassMeasure"/> to cast.</param>
        /// <returns><see cref="System.Double"/>.</returns>
        public static implicit operator double(MassMeasure massMeasure)
        {
            // This is the only conversion out. Unlike AreaMeasure there is no implicit conversion
            // from double, so a mass must be built with the constructor.
            return massMeasure._value;
        }

        /// <summary>
        /// Casts to <see cref="System.Double"/>.
        /// </summary>
        /// <returns><see cref="System.Double"/>.</returns>
        public double ToDouble()
        {
            return _value;
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equals to the
        /// current <see cref="MassMeasure"/>
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with the 
        /// current object.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to the 
        /// current <see cref="MassMeasure"/>; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            return obj is MassMeasure && this.Equals((MassMeasure)obj);
        }

        /// <summary>
        /// Returns if it equals to other <see cref="MassMeasure"/>.
        /// </summary>
        /// <param name="other">Other <see cref="MassMeasure"/>.</param>
        /// <returns>True if equals</returns>
        public bool Equals(MassMeasure other)
        {
            // double.Equals treats NaN as equal to NaN, unlike ==, which keeps Equals consistent
            // with GetHashCode.
            return _value.Equals(other._value);
        }

        /// <summary>
        /// Gets a readable string. Deprecated for any use except for debugging purposes.
        /// </summary>
        /// <returns>Readable string</returns>
        public override string ToString()
        {
            // The current culture sets the decimal separator, giving for example "12.5 kg" or
            // "12,5 kg".
            return string.Format("{0} kg", _value);
        }
    }
}
