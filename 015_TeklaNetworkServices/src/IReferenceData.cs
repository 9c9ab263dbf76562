using System;
using System.Collections.Generic;
using Tenduke.ObjectModel;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Interface for classes providing reference data.
    /// </summary>
    public interface IReferenceData
    {
        /// <summary>
        /// Gets the countries in the Network. Data is serviced from the Reference data that are cached on the local computer.
        /// </summary>
        IEnumerable<CountryInfo> Countries { get; }

        /// <summary>
        /// Gets the collection of possible modeling software. Data is serviced from the Reference data that are cached on the local computer.
        /// </summary>
        IEnumerable<string> ModelingSoftware { get; }

        /// <summary>
        /// Gets the collection of possible business types. Data is serviced from the Reference data that are cached on the local computer.
        /// </summary>
        IEnumerable<string> BusinessTypes { get; }

        /// <summary>
        /// Gets the list of companies.
        /// </summary>
        /// <param name="onlyNames">If true then only names of the <see cref="Company" /> instances are filled in the results.</param>
        /// <param name="startsWith">Optional filter to return only companies, the names of which start with the given value.</param>
        /// <returns>The collection of <see cref="Company" />s.</returns>
        IEnumerable<Company> GetCompanies(bool onlyNames = true, string startsWith = null);

        /// <summary>
        /// Gets the list of companies.
        /// <para>The results are communicated using the <see cref="ReferenceData.GetCompaniesCompleted" /> event.</para>
        /// </summary>
        /// <param name="onlyNames">If true then only names of the <see cref="Company" /> instances are filled in the results.</param>
        /// <param name="startsWith">Optional filter to return only companies, the names of which start with the given value.</param>
        void GetCompaniesAsync(bool onlyNames = true, string startsWith = null);

        /// <summary>
        /// Event that is raised when a <see cref="M:ReferenceData.GetCompaniesAsync(bool, string)" /> operation is completed.
        /// </summary>
        event EventHandler<GetCompaniesCompletedEventArgs> GetCompaniesCompleted;
    }
}
