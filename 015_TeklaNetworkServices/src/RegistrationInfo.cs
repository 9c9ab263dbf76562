using System;
using System.Globalization;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Object that contains the data that is used when registering user.
    /// </summary>
    public class RegistrationInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationInfo" /> class.
        /// </summary>
        public RegistrationInfo()
        {
            // Every string starts as empty and Country starts as an empty CountryInfo rather than
            // null. This lets a partly filled form be sent or inspected without null checks.
            this.Email = string.Empty;
            this.Password = string.Empty;
            this.FirstName = string.Empty;
            this.LastName = string.Empty;
            // The default country has empty Name and TwoLetterName. It equals any other default
            // CountryInfo but no country built from a RegionInfo.
            this.Country = new CountryInfo();
            this.MarketSegment = string.Empty;
            this.CompanyName = string.Empty;
            this.UsersModelingSoftware = string.Empty;
        }

        /// <summary>
        /// The e-mail of the user.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// The password of the user.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// The first name of the user.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// The last name of the user.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// The country of the user.
        /// </summary>
        public CountryInfo Country { get; set; }

        /// <summary>
        /// The market segment of the user.
        /// </summary>
        public string MarketSegment { get; set; }

        /// <summary>
        /// The company name of the user's company.
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// The modeling software users use.
        /// </summary>
        public string UsersModelingSoftware { get; set; }
    }

    /// <summary>
    /// Object that contains the data about a country.
    /// </summary>
    public class CountryInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CountryInfo" /> class.
        /// </summary>
        public CountryInfo()
        {
            // Both properties start empty rather than null so that GetHashCode can call into them
            // on a default instance.
            this.Name = string.Empty;
            this.TwoLetterName = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CountryInfo" /> class.
        /// </summary>
        /// <param name="regionInfo">The region info that contains the data about a country.</param>
        public CountryInfo(RegionInfo regionInfo)
        {
            // The values are taken from the RegionInfo once and are not tied to it afterwards. A
            // null regionInfo throws here.
            this.Name = regionInfo.EnglishName;
            this.TwoLetterName = regionInfo.TwoLetterISORegionName;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Both fields must match with ordinal, case-sensitive comparison. For example, "FI"
            // and "fi" are not equal, and the same code with a different Name is not equal either.
            return
                obj is CountryInfo
                && string.Equals(this.TwoLetterName, ((CountryInfo)obj).TwoLetterName)
                && string.Equals(this.Name, ((CountryInfo)obj).Name);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, so equal instances give equal hashes. Assumes
            // neither property has been set to null after construction.
            return this.TwoLetterName.GetHashCode() + this.Name.GetHashCode();
        }

        /// <summary>
        /// The 2 letter ISO country name.
        /// </summary>
        public string TwoLetterName { get; set; }

        /// <summary>
        /// The English name of the country.
        /// </summary>
        public string Name { get; set; }
    }
}
