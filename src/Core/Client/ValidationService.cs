using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// Validates records against its store: a record must have an Id, and a link to another
    /// record (a Guid property named after a record type, such as ModuleId or FirstChannelId)
    /// must name a record of that type in the store, when the store keeps records of that type.
    /// Failures are logged at Warning when they appear and at Info when they are mended. The whole
    /// store is validated at start and on each new database; in ConfigStore mode every change of
    /// the store is validated as well, while in Server mode the records are validated when an
    /// editor asks, and the results of deleted records are dropped.
    /// </summary>
    public class ValidationService : IValidationEngine, IClientService
    {
        private readonly IStore store;
        private readonly ValidationIn validationIn;
        private readonly Dictionary<Guid, List<string>> failures = new Dictionary<Guid, List<string>>();
        private readonly Dictionary<Type, List<Tuple<PropertyInfo, Type>>> links = new Dictionary<Type, List<Tuple<PropertyInfo, Type>>>();

        public ValidationService(IStore store, ValidationIn validationIn)
        {
            this.store = store;
            this.validationIn = validationIn;
        }

        public void Start()
        {
            store.NewDatabase += ValidateAll;
            if (validationIn == ValidationIn.ConfigStore)
            {
                store.Added += Validate;
                store.Updated += Validate;
                // Links to the deleted records may dangle now, so everything is looked at again.
                store.Deleted += records =>
                {
                    Forget(records);
                    ValidateAll();
                };
            }
            else
            {
                // The server keeps the records and checks them as they change; here a record is
                // checked when a new set arrives or an editor asks, and a deleted one is forgotten.
                store.Deleted += Forget;
            }
            ValidateAll();
        }

        /// <summary>
        /// Validates the record; null is let through.
        /// </summary>
        public void Validate(Record record)
        {
            Validate(new[] { record });
        }

        public void Validate(IEnumerable<Record> records)
        {
            var list = records.Where(r => r != null).ToList();
            if (list.Count == 0) return;
            var stored = store.All(new Record()).ToList();
            var idsByType = new Dictionary<Type, HashSet<Guid>>();
            foreach (var record in list)
            {
                Report(record, Check(record, stored, idsByType));
            }
        }

        private void Forget(IEnumerable<Record> records)
        {
            lock (failures)
            {
                records.Each(r => failures.Remove(r.Id));
            }
        }

        private void ValidateAll()
        {
            Validate(store.All(new Record()));
        }

        private List<string> Check(Record record, List<Record> stored, Dictionary<Type, HashSet<Guid>> idsByType)
        {
            var found = new List<string>();
            if (record.Id == Guid.Empty)
            {
                found.Add("has no Id");
            }
            foreach (var link in LinksOf(record.GetType()))
            {
                var value = link.Item1.GetValue(record) as Guid?;
                if (!value.HasValue || value.Value == Guid.Empty) continue;
                HashSet<Guid> ids;
                if (!idsByType.TryGetValue(link.Item2, out ids))
                {
                    ids = new HashSet<Guid>(stored.Where(r => link.Item2.IsInstanceOfType(r)).Select(r => r.Id));
                    idsByType[link.Item2] = ids;
                }
                if (ids.Count > 0 && !ids.Contains(value.Value))
                {
                    found.Add(link.Item1.Name + " names a " + link.Item2.Name + " that is not in " + store.Name);
                }
            }
            return found;
        }

        /// <summary>
        /// The Guid properties of the type that are named after a record type, each with the
        /// longest record type name it ends with (FirstChannelId: Channel; HydroChannelId:
        /// HydroChannel).
        /// </summary>
        private List<Tuple<PropertyInfo, Type>> LinksOf(Type type)
        {
            lock (links)
            {
                List<Tuple<PropertyInfo, Type>> found;
                if (!links.TryGetValue(type, out found))
                {
                    var recordTypes = Record.KnownTypes.OrderByDescending(t => t.Name.Length).ToList();
                    found = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .Where(p => (p.PropertyType == typeof(Guid) || p.PropertyType == typeof(Guid?)) && p.CanRead && p.GetIndexParameters().Length == 0
                                    && p.Name != "Id" && p.Name != "TemplateId")
                        .Select(p => Tuple.Create(p, recordTypes.FirstOrDefault(t => p.Name.EndsWith(t.Name + "Id", StringComparison.Ordinal))))
                        .Where(l => l.Item2 != null)
                        .ToList();
                    links[type] = found;
                }
                return found;
            }
        }

        private void Report(Record record, List<string> found)
        {
            List<string> before;
            lock (failures)
            {
                failures.TryGetValue(record.Id, out before);
                if (found.Count > 0)
                {
                    failures[record.Id] = found;
                }
                else
                {
                    failures.Remove(record.Id);
                }
            }
            // The record carries its own results too, for the views that show them.
            lock (record.ValidationErrors)
            {
                record.ValidationErrors.Clear();
                record.ValidationErrors.AddRange(found);
            }
            var name = record.GetType().Name + " " + record.Id;
            foreach (var failure in found.Except(before ?? new List<string>()))
            {
                Log.AtWarning("Validation in " + store.Name + ": " + name + " " + failure);
            }
            if (before != null && found.Count == 0)
            {
                Log.AtInfo(name + " is valid again", "Validation in " + store.Name);
            }
        }
    }
}
