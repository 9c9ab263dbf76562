/*
 * Serves fixed reference lists (countries, modeling software names and business types) from static
 * in-memory arrays, and looks up companies from the online service. The country array is parsed
 * once, when the type is initialized, into CountryInfo objects sorted by name. The three list
 * properties return these shared static collections and make no network call. GetCompanies picks
 * one of three company queries from its arguments, sends it through the inherited Call helper, and
 * copies the typed query result into a new list. GetCompaniesAsync runs that same method on a task
 * and hands back the outcome only through the GetCompaniesCompleted event, never as a return
 * value.
 */
namespace Tekla.Network.Services
{
    #region References

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;

    #endregion

    /// <summary>
    /// Implements <see cref="IReferenceData"/> contract for fetching/operating reference data.
    /// </summary>
    [Export(typeof(IReferenceData))]
    internal sealed class ReferenceData : NetworkService, IReferenceData
    {
        /// <summary>
        /// List of current countries and their two letter name patterns.
        /// </summary>
        private static readonly IEnumerable<string> _countriesNames = new[]                          
        { "AF=Afghanistan", "AX=Åland Islands", "AL=Albania", "DZ=Algeria", "AS=American Samoa", "AD=Andorra", "AO=Angola", "AI=Anguilla", "AQ=Antarctica", "AG=Antigua and Barbuda", "AR=Argentina", "AM=Armenia", "AW=Aruba", "AU=Australia", "AT=Austria", "AZ=Azerbaijan", "BS=Bahamas", "BH=Bahrain", "BD=Bangladesh", "BB=Barbados", "BY=Belarus", "BE=Belgium", "BZ=Belize", "BJ=Benin", "BM=Bermuda", "BT=Bhutan", "BO=Bolivia", "BA=Bosnia and Herzegovina", "BW=Botswana", "BV=Flag of Norway Bouvet Island", "BR=Brazil", "IO=British Indian Ocean Territory", "BN=Brunei Darussalam", "BG=Bulgaria", "BF=Burkina Faso", "BI=Burundi", "KH=Cambodia", "CM=Cameroon", "CA=Canada", "CV=Cape Verde", "KY=Cayman Islands", "CF=Central African Republic", "TD=Chad", "CL=Chile", "CN=China", "CX=Christmas Island", "CC=Cocos (Keeling) Islands", "CO=Colombia", "KM=Comoros", "CG=Congo", "CD=Congo, Democratic Republic of the", "CK=Cook Islands", "CR=Costa Rica", "CI=Cote d'Ivoire  Cфte d'Ivoire", "HR=Croatia", "CU=Cuba", "CY=Cyprus", "CZ=Czech Republic", "DK=Denmark", "DJ=Djibouti", "DM=Dominica", "DO=Dominican Republic", "EC=Ecuador", "EG=Egypt", "SV=El Salvador", "GQ=Equatorial Guinea", "ER=Eritrea", "EE=Estonia", "ET=Ethiopia", "FK=Falkland Islands (Malvinas)", "FO=Faroe Islands", "FJ=Fiji", "FI=Finland", "FR=France", "GF=French Guiana", "PF=French Polynesia", "TF=French Southern Territories", "GA=Gabon", "GM=Gambia", "GE=Georgia", "DE=Germany", "GH=Ghana", "GI=Gibraltar", "GR=Greece", "GL=Greenland", "GD=Grenada", "GP=Guadeloupe", "GU=Guam", "GT=Guatemala", "GG=Guernsey", "GN=Guinea", "GW=Guinea-Bissau", "GY=Guyana", "HT=Haiti", "HM=Flag of Australia Heard Island and McDonald Islands", "VA=Holy See (Vatican City State)", "HN=Honduras", "HK=Hong Kong", "HU=Hungary", "IS=Iceland", "IN=India", "ID=Indonesia", "IR=Iran, Islamic Republic of", "IQ=Iraq", "IE=Ireland", "IM=Isle of Man", "IL=Israel", "IT=Italy", "JM=Jamaica", "JP=Japan", "JE=Jersey", "JO=Jordan", "KZ=Kazakhstan", "KE=Kenya", "KI=Kiribati", "KP=Korea, Democratic People's Republic of", "KR=Korea, Republic of", "KW=Kuwait", "KG=Kyrgyzstan", "LA=Lao People's Democratic Republic", "LV=Latvia", "LB=Lebanon", "LS=Lesotho", "LR=Liberia", "LY=Libyan Arab Jamahiriya", "LI=Liechtenstein", "LT=Lithuania", "LU=Luxembourg", "MO=Macao", "MK=Macedonia, the former Yugoslav Republic of", "MG=Madagascar", "MW=Malawi", "MY=Malaysia", "MV=Maldives", "ML=Mali", "MT=Malta", "MH=Marshall Islands", "MQ=Martinique", "MR=Mauritania", "MU=Mauritius", "YT=Mayotte", "MX=Mexico", "FM=Micronesia, Federated States of", "MD=Moldova", "MC=Monaco", "MN=Mongolia", "ME=Montenegro", "MS=Montserrat", "MA=Morocco", "MZ=Mozambique", "MM=Myanmar", "NA=Namibia", "NR=Nauru", "NP=Nepal", "NL=Netherlands", "AN=Netherlands Antilles", "NC=New Caledonia", "NZ=New Zealand", "NI=Nicaragua", "NE=Niger", "NG=Nigeria", "NU=Niue", "NF=Norfolk Island", "MP=Northern Mariana Islands", "NO=Norway", "OM=Oman", "PK=Pakistan", "PW=Palau", "PS=Palestinian Territory, Occupied", "PA=Panama", "PG=Papua New Guinea", "PY=Paraguay", "PE=Peru", "PH=Philippines", "PN=Pitcairn", "PL=Poland", "PT=Portugal", "PR=Puerto Rico", "QA=Qatar", "RE=Reunion  Rйunion", "RO=Romania", "RU=Russian Federation", "RW=Rwanda", "BL=Saint Barthelemy  Saint Barthйlemy", "SH=Saint Helena", "KN=Saint Kitts and Nevis", "LC=Saint Lucia", "MF=Saint Martin (French part)", "PM=Saint Pierre and Miquelon", "VC=Saint Vincent and the Grenadines", "WS=Samoa", "SM=San Marino", "ST=Sao Tome and Principe", "SA=Saudi Arabia", "SN=Senegal", "RS=Serbia", "SC=Seychelles", "SL=Sierra Leone", "SG=Singapore", "SK=Slovakia", "SI=Slovenia", "SB=Solomon Islands", "SO=Somalia", "ZA=South Africa", "GS=South Georgia and the South Sandwich Islands", "ES=Spain", "LK=Sri Lanka", "SD=Sudan", "SR=Suriname", "SJ=Flag of Norway Svalbard and Jan Mayen", "SZ=Swaziland", "SE=Sweden", "CH=Switzerland", "SY=Syrian Arab Republic", "TW=Taiwan, Province of China", "TJ=Tajikistan", "TZ=Tanzania, United Republic of", "TH=Thailand", "TL=Timor Leste", "TG=Togo", "TK=Tokelau", "TO=Tonga", "TT=Trinidad and Tobago", "TN=Tunisia", "TR=Turkey", "TM=Turkmenistan", "TC=Turks and Caicos Islands", "TV=Tuvalu", "UG=Uganda", "UA=Ukraine", "AE=United Arab Emirates", "GB=United Kingdom", "US=United States", "UM=Flag of the United States United States Minor Outlying Islands", "UY=Uruguay", "UZ=Uzbekistan", "VU=Vanuatu", "VE=Venezuela", "VN=Viet Nam", "VG=Virgin Islands, British", "VI=Virgin Islands, U.S.", "WF=Wallis and Futuna", "EH=Western Sahara", "YE=Yemen", "ZM=Zambia", "ZW=Zimbabwe" };

        /// <summary>
        /// Parsed list of countries into country objects.
        /// </summary>
        private static readonly IEnumerable<CountryInfo> _countries = (from country in _countriesNames
                                                                       select new CountryInfo
                                                                                  {
                                                                                      // Each entry must have the form "XX=Name": the first
                                                                                      // two characters become TwoLetterName and everything
                                                                                      // after the '=' at index 2 becomes Name, so
                                                                                      // "FI=Finland" gives TwoLetterName "FI" and Name
                                                                                      // "Finland". An entry shorter than three characters
                                                                                      // would make Substring throw during type
                                                                                      // initialization, and the type could then not be
                                                                                      // used at all. This initializer reads
                                                                                      // _countriesNames, which works only because static
                                                                                      // field initializers run in textual order and that
                                                                                      // field is declared above this one. The result is
                                                                                      // sorted by Name with the invariant culture and
                                                                                      // materialized once with ToList, so the order of the
                                                                                      // source array does not matter.
                                                                                      Name = country.Substring(3),
                                                                                      TwoLetterName = country.Substring(0, 2)
                                                                                  }).OrderBy(c => c.Name, StringComparer.InvariantCulture).ToList();

        /// <summary>
        /// Modeling software names
        /// </summary>
        private static readonly IEnumerable<string> _modelingSoftware = new[]
                                {
                                    "-", "3D+", "Advance Steel", "Allplan", "AutoCAD Architecture", "AutoCAD MEP",
                                    "Autodesk 3ds Max", "Autodesk Inventor", "Autodesk Maya", "AutoPLANT", "AxisVM",
                                    "Bentley Architecture", "Bentley Building Electrical Systems",
                                    "Bentley Building Mechanical Systems", "Bentley Structural",
                                    "CAD-Duct and CAD-MEP", "Cadmatic", "CADWorx Plant", "CATIA", "Constructor",
                                    "DDS-CAD", "Diamonds", "Digital Project", "DuctDesigner 3D", "ELiPLAN",
                                    "ELiPOS", "EliteCAD", "ETABS", "FabTrol MRP", "FactoryCAD", "Fastrak", "FEM Design",
                                    "Graphisoft ArchiCAD", "GT Strudl", "IronCAD", "MagiCAD", "Maxon Cinema 4D",
                                    "Microstation", "MidasGen", "NavisWorks", "NISA", "NX (Unigraph)", "PDMS",
                                    "PipeDesigner 3D", "Plant-4D", "PowerFrame", "Primavera", "Pro/Engineer",
                                    "ProSteel 3D (Kiwi Software GmbH)", "RAM (CAD Studio)", "Revit Architecture",
                                    "Revit Structure", "Revit MEP", "RFEM", "Rhinoceros", "Risa-3D (Suite)",
                                    "Robot Structural Analysis", "RSTAB", "SAFE", "SAP2000", "SCIA", "SDS/2",
                                    "S-Frame", "SketchUp Pro", "SmartPlant", "SOFiSTiK/ SOFiCAD",
                                    "Solibri Model Checker", "SolidEdge", "SolidWorks", "STAAD",
                                    "Steel Smart System", "StruCAD", "StructureWorks", "STRUDS",
                                    "Tekla Structures", "Trimble LM80", "Trimble LM80 Desktop", "TurboCAD",
                                    "UniCAM", "VectorWorks", "Volo View"
                                }; // Current value list

        /// <summary>
        /// Business types
        /// </summary>
        private static readonly IEnumerable<string> _businessTypes = new[]
                                {
                                    "Concrete", "Detailing", "Fabrication", "Engineering", "Precast",
                                    "Contractor", "Architect", "Education", "Other", "Owner"
                                };

        /// <summary>
        /// Get available countries.
        /// </summary>
        public IEnumerable<CountryInfo> Countries
        {
            // Returns the same sorted list instance on every call and for every ReferenceData
            // instance, because it is built once in a static field.
            get { return _countries; }
        }

        /// <summary>
        /// Get available software. 
        /// </summary>
        public IEnumerable<string> ModelingSoftware
        {
            // Returns the shared static array in its declared order, with no sorting and no
            // network call.
            get { return _modelingSoftware; }
        }

        /// <summary>
        /// Get available company types
        /// </summary>
        public IEnumerable<string> BusinessTypes
        {
            // Returns the shared static array in its declared order. The values are fixed in code
            // rather than fetched from the service.
            get { return _businessTypes; }
        }

        /// <summary>
        /// Get all companies which this user is allowed to create contracts.
        /// </summary>
        /// <param name="onlyNames"><b>true</b> return only names of the companies. <b>false</b> return all available data.</param>
        /// <param name="startsWith">Words that company names start with.</param>
        /// <returns>Companies that users is allowed to create contracts with.</returns>
        public IEnumerable<Tenduke.ObjectModel.Company> GetCompanies(bool onlyNames = true, string startsWith = null)
        {
            // The query is chosen in this order: onlyNames wins first, so startsWith is ignored
            // whenever onlyNames is true. Only when onlyNames is false and startsWith is neither
            // null nor empty is the prefix query used; otherwise the full-data query for all
            // companies is used. For example, GetCompanies(true, "Ab") runs the names-only query,
            // GetCompanies(false, "Ab") runs the prefix query, and GetCompanies(false, "") fetches
            // all companies with full data.
            Tenduke.Patterns.Response response = onlyNames ? Call(Tekla.ArrowheadOnline.Client.Company.QueryAllCompanyNames) : 
                                                 !String.IsNullOrEmpty(startsWith) ? Call(() => Tekla.ArrowheadOnline.Client.Company.QueryCompanies(startsWith)) :
                                                                                     Call(Tekla.ArrowheadOnline.Client.Company.QueryAllCompanies);
            // A new list is built for each call, so callers never share or alter one another's
            // results.
            var companies = new List<Tenduke.ObjectModel.Company>();
            // The "as" cast yields null when the operation result is missing or of a different
            // type. In that case no exception is thrown and the list simply stays empty.
            var companyResult = response.OperationResult as Tenduke.ServerInterface.Command.QueryResult<Tenduke.ObjectModel.Company>;
            // Both the typed result and its Result collection are checked for null, because
            // AddRange would throw on a null collection.
            if (companyResult != null && companyResult.Result != null)
            {
                // Copies the items, so the returned list does not depend on the response object.
                companies.AddRange(companyResult.Result);
            }
            // When the service returns a usable result, this is a filled list; when it returns
            // none, this is an empty list rather than null.
            return companies;
        }

        /// <summary>
        /// Get all companies which this user is allowed to create contracts.
        /// </summary>
        /// <param name="onlyNames"><b>true</b> return only names of the companies. <b>false</b> return all available data.</param>
        /// <param name="startsWith">Words that company names start with.</param>
        public void GetCompaniesAsync(bool onlyNames = true, string startsWith = null)
        {
            // Runs the synchronous GetCompanies on a task with the same arguments, so the query
            // choice and the empty-list behaviour are exactly those of the synchronous form.
            System.Threading.Tasks.Task<IEnumerable<Tenduke.ObjectModel.Company>> task = Async.Run(() => GetCompanies(onlyNames, startsWith));
            // t.Result is read only when the task carries no exception, because reading Result on
            // a faulted Task rethrows the failure. On failure, handlers get a null result together
            // with the exception. The cancellation flag is passed through, and the last argument
            // is a null user state.
            Async.Await(task, t => GetCompaniesCompleted.Raise(this, new GetCompaniesCompletedEventArgs(t.Exception == null ? t.Result : null, t.Exception, t.IsCanceled, null)));
        }

        /// <summary>
        /// Occurs when <see cref="GetCompaniesAsync"/> is completed.
        /// </summary>
        public event EventHandler<GetCompaniesCompletedEventArgs> GetCompaniesCompleted;
    }
}
