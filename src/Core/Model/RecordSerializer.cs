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
    /// public read-write properties of plain types, numbered in name order from 1; its subtypes are
    /// numbered in name order from 100.
    /// </summary>
    public static class RecordSerializer
    {
        private const int FirstSubtypeField = 100;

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
            foreach (var type in recordTypes)
            {
                var meta = model.Add(type, false);
                meta.UseConstructor = !type.IsAbstract;
                var field = 1;
                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && IsPlain(p.PropertyType) && !p.IsDefined(typeof(IgnoreDataMemberAttribute), true))
                    .OrderBy(p => p.Name, StringComparer.Ordinal))
                {
                    meta.Add(field++, property.Name);
                }
            }
            foreach (var type in recordTypes)
            {
                var subtype = FirstSubtypeField;
                foreach (var derived in recordTypes.Where(t => t.BaseType == type))
                {
                    model[type].AddSubType(subtype++, derived);
                }
            }
            model.Add(typeof(RecordList), true);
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
