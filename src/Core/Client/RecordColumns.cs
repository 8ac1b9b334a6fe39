using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// The values of a record type as named columns, for text output: Id first, then the record's
    /// own public properties of plain types (numbers, text, enums, Guids, times), by name.
    /// </summary>
    internal static class RecordColumns
    {
        public static List<PropertyInfo> Of(Type type)
        {
            var columns = new List<PropertyInfo> { typeof(Record).GetProperty("Id") };
            columns.AddRange(type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.DeclaringType != typeof(Record) && p.CanRead && p.GetIndexParameters().Length == 0
                            && IsPlain(p.PropertyType) && !p.IsDefined(typeof(IgnoreDataMemberAttribute), true))
                .OrderBy(p => p.Name, StringComparer.Ordinal));
            return columns;
        }

        /// <summary>
        /// The properties of a record type that hold other records (as a record view holds the
        /// channel and transducer it shows): the data properties only, since a computed one may
        /// look records up on every read.
        /// </summary>
        public static IEnumerable<PropertyInfo> Parts(Type type)
        {
            return type.GetProperties().Where(p => typeof(Record).IsAssignableFrom(p.PropertyType) && p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0);
        }

        /// <summary>
        /// The values of the columns for the record, as culture-independent text.
        /// </summary>
        public static IEnumerable<string> Values(Record record, IEnumerable<PropertyInfo> columns)
        {
            return columns.Select(c => Convert.ToString(c.GetValue(record), CultureInfo.InvariantCulture) ?? string.Empty);
        }

        private static bool IsPlain(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(Guid) || type == typeof(DateTime)
                   || type == typeof(TimeSpan) || type == typeof(decimal);
        }
    }
}
