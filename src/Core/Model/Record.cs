using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Model
{
    /// <summary>
    /// The base of every record that a store keeps and the repository service exchanges. A record
    /// is known by its Id; TemplateId names the template it was made from.
    /// </summary>
    [DataContract]
    public class Record : INotifyPropertyChanged
    {
        private static List<Type> knownTypes;

        private Guid id = Guid.NewGuid();
        private Guid templateId;

        public event PropertyChangedEventHandler PropertyChanged;

        [DataMember]
        public Guid Id
        {
            get { return id; }
            set { id = value; OnPropertyChanged(); }
        }

        [DataMember]
        public Guid TemplateId
        {
            get { return templateId; }
            set { Set(ref templateId, value); }
        }

        /// <summary>
        /// True while the record stands for one that is already in its store; a record made by the
        /// user and not yet added has it false.
        /// </summary>
        public bool UseActiveRecord { get; set; }

        /// <summary>
        /// The store that holds this record, set when the store adds or loads it.
        /// </summary>
        [IgnoreDataMember]
        public IStore Store { get; set; }

        /// <summary>
        /// Every record type of the library, for the serializers that exchange records.
        /// </summary>
        public static IEnumerable<Type> KnownTypes
        {
            get
            {
                if (knownTypes == null)
                {
                    PrepareRecords();
                }
                return knownTypes;
            }
        }

        /// <summary>
        /// Finds the record types once at start, so that the first exchange with the repository
        /// does not pay for the reflection.
        /// </summary>
        public static void PrepareRecords()
        {
            lock (typeof(Record))
            {
                if (knownTypes != null) return;
                var types = LoadableTypes()
                    .Where(IsRecordType)
                    .OrderBy(t => t.FullName, StringComparer.Ordinal)
                    .ToList();
                RecordSerializer.Prepare(types);
                knownTypes = types.Where(t => !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null).ToList();
            }
        }

        /// <summary>
        /// The types of this library that load; where WPF is missing (under Mono) the windows do not.
        /// </summary>
        private static IEnumerable<Type> LoadableTypes()
        {
            try
            {
                return typeof(Record).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }

        /// <summary>
        /// Under Mono a type whose fields are WPF types fails to load when it is tested.
        /// </summary>
        private static bool IsRecordType(Type type)
        {
            try
            {
                return typeof(Record).IsAssignableFrom(type) && !type.IsGenericTypeDefinition;
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }

        /// <summary>
        /// A deep copy with the same Id, in the same store.
        /// </summary>
        public T Clone<T>() where T : Record
        {
            PrepareRecords();
            var copy = (T)RecordSerializer.Model.DeepClone(this);
            copy.Store = Store;
            copy.UseActiveRecord = UseActiveRecord;
            return copy;
        }

        /// <summary>
        /// Gives each record a new Id and points every Guid property that named an old Id at the
        /// new one, so that the records keep their links to each other. With keepTemplateIds false
        /// the TemplateId is remapped as well.
        /// </summary>
        public static List<Record> ReassignIds(IEnumerable<Record> records, bool keepTemplateIds = true)
        {
            var list = records.ToList();
            var map = list.GroupBy(r => r.Id).ToDictionary(g => g.Key, g => Guid.NewGuid());
            foreach (var record in list)
            {
                foreach (var property in record.GetType().GetProperties().Where(p => p.PropertyType == typeof(Guid) && p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
                {
                    if (keepTemplateIds && property.Name == "TemplateId") continue;
                    var value = (Guid)property.GetValue(record);
                    Guid replacement;
                    if (map.TryGetValue(value, out replacement))
                    {
                        property.SetValue(record, replacement);
                    }
                }
            }
            return list;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Sets a backing field and raises PropertyChanged when the value changes.
        /// </summary>
        protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// The validation engine that checks the record as it is edited; not stored.
        /// </summary>
        [IgnoreDataMember]
        public IValidationEngine Engine { get; set; }

        /// <summary>
        /// What the last validation found wrong with the record; empty when nothing.
        /// </summary>
        [IgnoreDataMember]
        public List<string> ValidationErrors
        {
            get { return validationErrors; }
        }

        private readonly List<string> validationErrors = new List<string>();

        /// <summary>
        /// Forgets the results of the last validation, before the record is validated again.
        /// </summary>
        public void Clear()
        {
            lock (validationErrors)
            {
                validationErrors.Clear();
            }
        }

        /// <summary>
        /// Tells the views that the property changed (a computed one, such as a list of choices
        /// that depends on other values).
        /// </summary>
        public void Notify(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// How a view model that queries by this record matches records of a branch: the type the
        /// record's type derives from.
        /// </summary>
        [IgnoreDataMember]
        public RecordQuery Query
        {
            get { return new RecordQuery(GetType().BaseType); }
        }
    }
}
