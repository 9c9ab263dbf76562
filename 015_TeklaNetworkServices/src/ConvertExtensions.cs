using System;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Extension methods used when converting an object to String etc.
    /// </summary>
    public static class ConvertExtensions
    {
        /// <summary>
        /// Converts the Base64 String to URL safe format.
        /// </summary>
        /// <param name="base64String">The original Base64 String.</param>
        /// <returns>The URL safe version of the String.</returns>
        public static string ToBase64UrlSafe(this string base64String)
        {
            // Replaces '/' with '-' and '+' with '_', then drops all '=' padding. The result
            // cannot be decoded by Convert.FromBase64String until those steps are reversed and the
            // padding restored.
            return base64String.Replace("/", "-").Replace("+", "_").Replace("=", string.Empty);
        }

        /// <summary>
        /// Converts the byte array to Base64 String that is safe to use as a part of URL.
        /// </summary>
        /// <param name="data">The data that will be converted.</param>
        /// <returns>The Base64 representation of the data that can be used as a part of URL.</returns>
        public static string ToBase64UrlSafe(this byte[] data)
        {
            // Standard Base64 comes first, then it is made URL safe. A null array throws in
            // Convert.ToBase64String.
            return Convert.ToBase64String(data).ToBase64UrlSafe();
        }

        /// <summary>
        /// Converts the GUID to Base64 String that is safe to use as a part of URL.
        /// </summary>
        /// <param name="guid">The GUID that will be converted.</param>
        /// <returns>The Base64 representation of the GUID that can be used as a part of URL.</returns>
        public static string ToBase64UrlSafe(this Guid guid)
        {
            // A GUID is 16 bytes, which gives 24 Base64 characters ending in "==". Removing the
            // padding leaves 22 characters. The byte order is that of Guid.ToByteArray, not of the
            // GUID's text form.
            return guid.ToByteArray().ToBase64UrlSafe();
        }

        /// <summary>
        /// Converts the <paramref name="guid" /> to string that can be used as URL parameter.
        /// </summary>
        /// <param name="guid">The original GUID that will be converted.</param>
        /// <returns>The <paramref name="guid" /> in URL parameter format.</returns>
        public static string ToUrlParameter(this Guid guid)
        {
            // Uses the default "D" format, 36 characters with hyphens, and not the Base64 form
            // above.
            return guid.ToString();
        }
    }
}
