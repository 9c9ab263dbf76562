/*
 * Pairs a person with an organization and holds the two references unchanged. There is no equality
 * or validation, so either reference may be null.
 */
#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
    public class Ifc2X3PersonAndOrganization
    {
        private readonly Ifc2X3Organization _organization;
        private readonly Ifc2X3Person _person;

        /// <summary>
        /// The person comes first and the organization second. This differs from the order of the
        /// fields below.
        /// </summary>
        public Ifc2X3PersonAndOrganization(Ifc2X3Person person, Ifc2X3Organization organization)
		{
			_person = person;
			_organization = organization;
		}

        public Ifc2X3Person ThePerson
        {
            get { return _person; }
        }

        public Ifc2X3Organization TheOrganization
        {
            get { return _organization; }
        }
    }
}
