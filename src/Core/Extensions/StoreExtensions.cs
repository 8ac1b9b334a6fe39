using System;
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Extensions
{
    /// <summary>
    /// Reads of a store beyond its interface.
    /// </summary>
    public static class StoreExtensions
    {
        /// <summary>
        /// The root and everything under it: each record that a Relationship of the store names as
        /// the child of a record of the branch, down to the leaves, together with those
        /// relationships. The records are copies (same Ids, same store), root first, so that the
        /// caller may change them without touching the store's own. A simulator measurement has the
        /// Id of the measurement it plays but is no part of the configuration tree, so it is never
        /// taken for a child.
        /// </summary>
        public static List<Record> RetrieveBranch(this IStore store, Record root)
        {
            var branch = new List<Record>();
            if (store == null || root == null)
            {
                return branch;
            }
            var relationships = store.All(new Relationship()).ToList();
            var children = relationships.ToLookup(r => r.ParentId);
            var nodes = store.All(new Record())
                .Where(r => !(r is Relationship) && !(r is SimulatorMeasurement))
                .GroupBy(r => r.Id)
                .ToDictionary(g => g.Key, g => g.First());
            var seen = new HashSet<Guid> { root.Id };
            branch.Add(root.Clone<Record>());
            var pending = new Queue<Guid>();
            pending.Enqueue(root.Id);
            while (pending.Count > 0)
            {
                foreach (var relationship in children[pending.Dequeue()])
                {
                    if (!seen.Add(relationship.Id))
                    {
                        continue;
                    }
                    branch.Add(relationship.Clone<Record>());
                    if (!seen.Add(relationship.ChildId))
                    {
                        continue;
                    }
                    Record child;
                    if (nodes.TryGetValue(relationship.ChildId, out child))
                    {
                        branch.Add(child.Clone<Record>());
                    }
                    pending.Enqueue(relationship.ChildId);
                }
            }
            return branch;
        }
    }
}
