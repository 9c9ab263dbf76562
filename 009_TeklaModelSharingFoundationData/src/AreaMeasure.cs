namespace Tekla.ModelSharingFoundation.Data
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Class that represents an area measure.
    /// </summary>
    [DebuggerDisplay("{_value} mm^2")]
    public struct AreaMeasure : IEquatable<AreaMeasure>
    {
        /// <summary>
        /// Value.
        /// </summary>
        private readonly double _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="AreaMeasure"/> struct.
        /// </summary>
        /// <param name="value">Value</param>
        public AreaMeasure(double value)
        {
            // The unit is square millimetres, as ToString and the debugger display state, so 1 m^2
            // is stored as 1,000,000.
            _value = value;
        }

        /// <summary>
        /// Implicit cast to <see cref="System.Double"/>.
        /// </summary>
        /// <param name="areaMeasure">Area measure</param>
        /// <returns>A value</returns>
        public static implicit operator double(AreaMeasure areaMeasure)
        {
            return areaMeasure._value;
        }

        /// <summary>
        /// Implicit cast to <see cref="AreaMeasure"/>.
        /// </summary>
        /// <param name="value">A value.</param>
        /// <returns><see cref="AreaMeasure"/></returns>
        public static implicit operator AreaMeasure(double value)
        {
            // Because this conversion is implicit, any double converts without a cast, whatever
            // unit it was meant in. Callers must supply mm^2.
            return new AreaMeasure(value);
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
        /// current <see cref="AreaMeasure"/>
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with the 
        /// current object.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to the 
        /// current <see cref="AreaMeasure"/>; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            return obj is AreaMeasure && this.Equals((AreaMeasure)obj);
        }

        /// <summary>
        /// Returns if it equals to other <see cref="AreaMeasure"/>.
        /// </summary>
        /// <param name="other">Other <see cref="AreaMeasure"/>.</param>
        /// <returns>True if equals</returns>
        public bool Equals(AreaMeasure other)
        {
            // double.Equals treats NaN as equal to NaN, which matches GetHashCode.
            return _value.Equals(other._value);
        }

        /// <summary>
        /// Gets a readable string. Deprecated for any use except for debugging purposes.
        /// </summary>
        /// <returns>Readable string</returns>
        public override string ToString()
        {
            // The current culture decides the decimal separator in the output.
            return string.Format("{0} mm^2", _value);
        }
    }
}
