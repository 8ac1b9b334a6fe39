using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Normevex.Core.Model
{
    /// <summary>
    /// Reads and writes records as protocol buffers. The fields of each record type are its own
    /// public read-write properties of plain types, numbered from their names below 18001 (under
    /// the range that protocol buffers reserve); its subtypes are numbered from their names from
    /// 20000.
    /// </summary>
    public static class RecordSerializer
    {
        private const int FirstMemberField = 1;
        private const int MemberFields = 18000;
        private const int FirstSubtypeField = 20000;
        private const int SubtypeFields = 100000;

        private static readonly RuntimeTypeModel model = RuntimeTypeModel.Create();

        [ProtoContract]
        private class RecordList
        {
            [ProtoMember(1)]
            public List<Record> Records = new List<Record>();
        }

        public static RuntimeTypeModel Model
        {
            get
            {
                Record.PrepareRecords();
                return model;
            }
        }

        internal static void Prepare(IList<Type> recordTypes)
        {
            Prepare(model, recordTypes);
            // protobuf-net's default model (ProtoBuf.Serializer) gets the same fields, so that a
            // list of records it writes reads back here as the records.
            Prepare(RuntimeTypeModel.Default, recordTypes);
            model.Add(typeof(RecordList), true);
        }

        private static void Prepare(RuntimeTypeModel model, IList<Type> recordTypes)
        {
            foreach (var type in recordTypes)
            {
                var meta = model.Add(type, false);
                meta.UseConstructor = !type.IsAbstract;
                var used = new HashSet<int>();
                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && IsPlain(p.PropertyType) && !p.IsDefined(typeof(IgnoreDataMemberAttribute), true))
                    .OrderBy(p => p.Name, StringComparer.Ordinal))
                {
                    meta.Add(FieldNumber(property.Name, FirstMemberField, MemberFields, used), property.Name);
                }
            }
            foreach (var type in recordTypes)
            {
                var used = new HashSet<int>();
                foreach (var derived in recordTypes.Where(t => t.BaseType == type))
                {
                    model[type].AddSubType(FieldNumber(derived.FullName, FirstSubtypeField, SubtypeFields, used), derived);
                }
            }
        }

        /// <summary>
        /// A field number drawn from the name, so that adding a property or a record type leaves
        /// the numbers of the others, and so the files already written, as they were. A number
        /// taken already moves on to the next free one.
        /// </summary>
        private static int FieldNumber(string name, int first, int count, HashSet<int> used)
        {
            uint hash = 2166136261;
            foreach (var c in name)
            {
                hash = (hash ^ c) * 16777619;
            }
            var number = first + (int)(hash % (uint)count);
            while (!used.Add(number))
            {
                number = first + (number - first + 1) % count;
            }
            return number;
        }

        public static byte[] ToBytes(IEnumerable<Record> records)
        {
            using (var stream = new MemoryStream())
            {
                Write(stream, records);
                return stream.ToArray();
            }
        }

        public static List<Record> FromBytes(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return new List<Record>();
            using (var stream = new MemoryStream(bytes))
            {
                return Read(stream);
            }
        }

        public static void Write(Stream stream, IEnumerable<Record> records)
        {
            Model.Serialize(stream, new RecordList { Records = records.ToList() });
        }

        public static List<Record> Read(Stream stream)
        {
            return ((RecordList)Model.Deserialize(stream, null, typeof(RecordList))).Records;
        }

        private static bool IsPlain(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(Guid) || type == typeof(DateTime)
                || type == typeof(TimeSpan) || type == typeof(decimal) || type == typeof(byte[]))
            {
                return true;
            }
            if (type.IsArray)
            {
                return IsPlain(type.GetElementType());
            }
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && IsPlain(type.GetGenericArguments()[0]);
        }
    }
}
