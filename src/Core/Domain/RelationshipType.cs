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
    }
}
