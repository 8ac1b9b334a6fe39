using System;
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Extensions
{
    /// <summary>
    /// Record trees of a store. A record's children are the records that name it in their
    /// ParentId or in the link named after its type (a channel's ModuleId names its module), and
    /// the children that a HasChild or other relationship with it as parent names, together with
    /// that relationship.
    /// </summary>
    public static class StoreExtensions
    {
        /// <summary>
        /// The record and every record beneath it, each once, the record first.
        /// </summary>
        public static List<Record> RetrieveBranch(this IStore store, Record root)
        {
            var branch = new List<Record>();
            if (root == null)
            {
                return branch;
            }
            var all = store.All(new Record()).ToList();
            var seen = new HashSet<Guid>();
            var queue = new Queue<Record>();
            queue.Enqueue(root);
            seen.Add(root.Id);
            while (queue.Count > 0)
            {
                var parent = queue.Dequeue();
                branch.Add(parent);
                foreach (var child in Children(all, parent))
                {
                    if (seen.Add(child.Id))
                    {
                        queue.Enqueue(child);
                    }
                }
            }
            return branch;
        }

        /// <summary>
        /// The stored records of a row's branch: the branch of the row's stored record (see
        /// Stored), and of a record view also the records it holds that name that record (a
        /// channel's train and case tags).
        /// </summary>
        public static List<Record> RetrieveRowBranch(this IStore store, Record row)
        {
            var branch = store.RetrieveBranch(Stored(row));
            if (row is RecordView)
            {
                branch.AddRange(Client.RecordColumns.Parts(row.GetType()).Select(p => p.GetValue(row) as Record).Where(r => r != null && branch.All(b => b.Id != r.Id)
                    && GuidProperties(r).Any(p => p.Name != "Id" && p.Name != "TemplateId" && (Guid)p.GetValue(r) == row.Id)));
            }
            return branch;
        }

        /// <summary>
        /// The stored record a row stands for: the row itself, or for a record view (which is
        /// never stored) the record it holds with its Id (its measurement or channel).
        /// </summary>
        internal static Record Stored(Record row)
        {
            if (!(row is RecordView)) return row;
            return Client.RecordColumns.Parts(row.GetType()).Select(p => p.GetValue(row) as Record).FirstOrDefault(r => r != null && r.Id == row.Id);
        }

        /// <summary>
        /// Adds the record together with a copy of the branch beneath its template in the source
        /// store (the record whose Id is the record's TemplateId): the copies get new ids, and
        /// their links to the template name the record instead. The record keeps its own values.
        /// With no source, or no such template there, the record is added alone.
        /// </summary>
        public static void AddFrom(this IStore store, Record record, IStore source)
        {
            var added = new List<Record> { record };
            var template = source == null || record.TemplateId == Guid.Empty ? null
                : source.All(new Record()).FirstOrDefault(r => r.Id == record.TemplateId);
            if (template != null)
            {
                var copies = source.RetrieveBranch(template).Where(r => r.Id != template.Id).Select(r => r.Clone<Record>()).ToList();
                foreach (var copy in copies)
                {
                    foreach (var property in GuidProperties(copy).Where(p => p.Name != "TemplateId" && (Guid)p.GetValue(copy) == template.Id))
                    {
                        property.SetValue(copy, record.Id);
                    }
                }
                added.AddRange(Record.ReassignIds(copies));
            }
            store.AddMany(added);
        }

        /// <summary>
        /// The stored record with the record's Id, or null.
        /// </summary>
        public static Record Single(this IStore store, Record record)
        {
            return record == null ? null : store.Single<Record>(record.Id);
        }

        /// <summary>
        /// Makes the record again from the template with the id, in the template store: the
        /// records beneath the record are deleted, the record takes the template's stored values
        /// unless takeValues is false (its Id, its links and the TemplateId stay), and a copy of the
        /// template's branch is added beneath it. Returns the record and the records added. Nothing
        /// changes when the template store does not hold the template.
        /// </summary>
        public static List<Record> ReplaceBranchFromTemplate(this IStore store, Guid templateId, Record record, IStore templateStore, bool takeValues = true)
        {
            var template = templateStore == null ? null : templateStore.Single<Record>(templateId);
            if (template == null || record == null)
            {
                return new List<Record>();
            }
            var old = store.RetrieveBranch(record).Where(r => r.Id != record.Id).ToList();
            if (old.Count > 0)
            {
                store.DeleteMany(old);
            }
            var kept = GuidProperties(record).Where(p => p.Name != "TemplateId" && p.Name != "TypeId").Select(p => p.Name).ToList();
            if (takeValues && template.GetType() == record.GetType())
            {
                // The template's stored values, each set once, so that only a value that differs
                // is raised; the record keeps its store and validation.
                foreach (var property in Client.RecordColumns.Of(record.GetType()).Where(p => p.CanWrite && !kept.Contains(p.Name)))
                {
                    property.SetValue(record, property.GetValue(template));
                }
            }
            record.TemplateId = templateId;
            var copies = templateStore.RetrieveBranch(template).Where(r => r.Id != template.Id).Select(r => r.Clone<Record>()).ToList();
            foreach (var copy in copies)
            {
                foreach (var property in GuidProperties(copy).Where(p => p.Name != "TemplateId" && (Guid)p.GetValue(copy) == template.Id))
                {
                    property.SetValue(copy, record.Id);
                }
            }
            var added = Record.ReassignIds(copies);
            store.Update(record);
            if (added.Count > 0)
            {
                store.AddMany(added);
            }
            return new List<Record> { record }.Concat(added).ToList();
        }

        private static IEnumerable<Record> Children(List<Record> all, Record parent)
        {
            var link = parent.GetType().Name + "Id";
            foreach (var record in all)
            {
                if (record.Id == parent.Id)
                {
                    continue;
                }
                var relationship = record as Relationship;
                if (relationship != null)
                {
                    if (relationship.ParentId == parent.Id)
                    {
                        yield return relationship;
                        // A simulator measurement has the Id of the measurement it plays but is
                        // no part of the tree: the child is the measurement.
                        var child = all.FirstOrDefault(r => r.Id == relationship.ChildId && !(r is SimulatorMeasurement));
                        if (child != null)
                        {
                            yield return child;
                        }
                    }
                    continue;
                }
                if (GuidProperties(record).Any(p => (p.Name == "ParentId" || p.Name == link) && (Guid)p.GetValue(record) == parent.Id))
                {
                    yield return record;
                }
            }
        }

        private static IEnumerable<System.Reflection.PropertyInfo> GuidProperties(Record record)
        {
            return record.GetType().GetProperties().Where(p => p.PropertyType == typeof(Guid) && p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0);
        }

        /// <summary>
        /// Puts the store back to what the repository holds for it, dropping what was loaded or
        /// changed here since. A store with no repository is left as it is.
        /// </summary>
        public static void InitializeToDefaultStore(this IStore store)
        {
            var repositoryStore = store as Store;
            if (repositoryStore != null)
            {
                repositoryStore.Retrieve();
            }
        }
    }
}
