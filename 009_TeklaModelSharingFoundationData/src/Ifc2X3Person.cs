/*
 * An immutable record of one person: id, family name, given name, middle names and roles, all held
 * as plain strings with no checks or formatting.
 */
#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
    public class Ifc2X3Person
    {
        private readonly string _familyName;
        private readonly string _givenName;
        private readonly string _id;
        private readonly string _middleNames;
        private readonly string _roles;

        /// <summary>
        /// Class containing information about the ifc person.
        /// </summary>
        public Ifc2X3Person(string id, string familyName, string givenName, string middleNames, string roles)
        {
            _id = id;
            _familyName = familyName;
            _givenName = givenName;
            _middleNames = middleNames;
            _roles = roles;
        }

        public string Id
        {
            get { return _id; }
        }

        public string FamilyName
        {
            get { return _familyName; }
        }

        public string GivenName
        {
            get { return _givenName; }
        }

        public string MiddleNames
        {
            get { return _middleNames; }
        }

        public string Roles
        {
            get { return _roles; }
        }
    }
}
