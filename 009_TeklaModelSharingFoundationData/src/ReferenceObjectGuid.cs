namespace Tekla.ModelSharingFoundation.Data
{
    using System;

    /// <summary>
    /// Identifies an object uniquely in the reference model: a 128-bit value and the kind of id it holds.
    /// </summary>
    public struct ReferenceObjectGuid
    {
        /// <summary>
        /// The 64 characters of the IFC GUID encoding, each standing for six bits.
        /// </summary>
        private const string IfcCharacters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_$";

        private readonly Guid _value;
        private readonly ReferenceObjectGuidType _guidType;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceObjectGuid"/> struct.
        /// </summary>
        /// <param name="value">The 128-bit value.</param>
        /// <param name="guidType">The kind of id the value holds.</param>
        public ReferenceObjectGuid(Guid value, ReferenceObjectGuidType guidType)
        {
            _value = value;
            _guidType = guidType;
        }

        /// <summary>
        /// Gets the kind of id the value holds.
        /// </summary>
        public ReferenceObjectGuidType GuidType
        {
            get { return _guidType; }
        }

        /// <summary>
        /// Gets the IFC text form: the 128 bits, read as the number the guid's hexadecimal text spells,
        /// in 22 characters; the first carries the top two bits, each of the others six bits.
        /// </summary>
        /// <returns>The 22-character IFC GUID.</returns>
        public string AsIfcString()
        {
            // Guid.ToByteArray stores the first three fields little-endian; the "N" text has all
            // 32 hexadecimal digits in reading order.
            string hex = _value.ToString("N");
            ulong high = Convert.ToUInt64(hex.Substring(0, 16), 16);
            ulong low = Convert.ToUInt64(hex.Substring(16, 16), 16);
            var result = new char[22];
            for (int i = 21; i >= 0; i--)
            {
                result[i] = IfcCharacters[(int)(low & 0x3F)];
                low = (low >> 6) | (high << 58);
                high >>= 6;
            }

            return new string(result);
        }

        /// <summary>
        /// Gets the guid's default text, for example "3f2504e0-4f89-11d3-9a0c-0305e82c3301".
        /// </summary>
        /// <returns>The text form of the value.</returns>
        public override string ToString()
        {
            return _value.ToString();
        }
    }
}
