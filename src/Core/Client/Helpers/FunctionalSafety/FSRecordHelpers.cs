using System;

namespace Normevex.Core.Client.Helpers.FunctionalSafety
{
    /// <summary>
    /// Tells the records of the functional safety configuration apart from the others.
    /// </summary>
    public static class FSRecordHelpers
    {
        /// <summary>
        /// The Id of the RelationshipType record that the functional safety relationships name in
        /// their TypeId.
        /// </summary>
        public static readonly Guid FunctionalSafetyRelationshipTypeId = new Guid("3f6d2a90-8c41-4b7e-a5d2-0e9c7b1f6a01");

        /// <summary>
        /// True when the relationship type Id is the functional safety relationship type.
        /// </summary>
        public static bool IsFunctionalSafetyRelationship(Guid typeId)
        {
            return typeId == FunctionalSafetyRelationshipTypeId;
        }
    }
}
