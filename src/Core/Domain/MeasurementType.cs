using System.Runtime.Serialization;
using System.Linq;
using System.Collections.Generic;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The template of a measurement.
    /// </summary>
    public class MeasurementType : Record
    {
        private bool isAddable;

        /// <summary>
        /// Whether measurements of the type take inputs from other measurements.
        /// </summary>
        public bool IsAddable
        {
            get { return isAddable; }
            set { Set(ref isAddable, value); }
        }

        /// <summary>
        /// The inputs a measurement of the type takes: the relationships of the type's store with
        /// the type as parent, by Order.
        /// </summary>
        [IgnoreDataMember]
        public List<Relationship> AvailableRelationshipInputs
        {
            get
            {
                return Store == null ? new List<Relationship>()
                    : Store.All(new Relationship()).Where(r => r.ParentId == Id).OrderBy(r => r.Order).ToList();
            }
        }

        private string name;

        public string Name
        {
            get { return name; }
            set { Set(ref name, value); }
        }
    }
}
