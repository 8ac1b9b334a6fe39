using System;
using System.Collections.Generic;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// Tells whether a record lies on a cycle of the relationships it is given (parent to child),
    /// so that a measurement is not made an input of itself through others.
    /// </summary>
    public class RelationshipCycleFinder
    {
        private readonly Dictionary<Guid, List<Guid>> children = new Dictionary<Guid, List<Guid>>();

        public void ClearRelationships()
        {
            children.Clear();
        }

        public void AddRelationships(IEnumerable<Relationship> relationships)
        {
            foreach (var relationship in relationships)
            {
                AddRelationship(relationship);
            }
        }

        public void AddRelationship(Relationship relationship)
        {
            List<Guid> list;
            if (!children.TryGetValue(relationship.ParentId, out list))
            {
                list = new List<Guid>();
                children[relationship.ParentId] = list;
            }
            list.Add(relationship.ChildId);
        }

        /// <summary>
        /// True when the relationships lead from the record back to itself.
        /// </summary>
        public bool InCycle(Guid id)
        {
            var seen = new HashSet<Guid>();
            var stack = new Stack<Guid>();
            stack.Push(id);
            while (stack.Count > 0)
            {
                List<Guid> next;
                if (!children.TryGetValue(stack.Pop(), out next))
                {
                    continue;
                }
                foreach (var child in next)
                {
                    if (child == id)
                    {
                        return true;
                    }
                    if (seen.Add(child))
                    {
                        stack.Push(child);
                    }
                }
            }
            return false;
        }
    }
}
