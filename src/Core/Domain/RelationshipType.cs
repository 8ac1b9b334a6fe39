using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The kind of a relationship between two records.
    /// </summary>
    public class RelationshipType : Record
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { Set(ref name, value); }
        }

        private bool canHaveRelationshipAssociation;

        /// <summary>
        /// True for the kinds of relationship that a record can be associated with through another relationship.
        /// </summary>
        public bool CanHaveRelationshipAssociation
        {
            get { return canHaveRelationshipAssociation; }
            set { Set(ref canHaveRelationshipAssociation, value); }
        }
    }
}
