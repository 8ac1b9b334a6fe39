using System;
using System.Linq;

namespace Normevex.Core.Extensions
{
    /// <summary>
    /// Null tests and conditional actions that read as sentences.
    /// </summary>
    public static class ObjectExtensions
    {
        public static bool IsNull(this object value)
        {
            return value == null;
        }

        public static bool IsNotNull(this object value)
        {
            return value != null;
        }

        public static bool Not(this bool value)
        {
            return !value;
        }

        /// <summary>
        /// Runs the action when the condition holds, and hands the condition on.
        /// </summary>
        public static bool If(this bool condition, Action action)
        {
            if (condition)
            {
                action();
            }
            return condition;
        }

        /// <summary>
        /// Copies the values of the source's public read-write properties that the target's type
        /// also has (the Id included) into the target, raising its change notifications.
        /// </summary>
        public static void UpdateProperties(this Normevex.Core.Model.Record target, Normevex.Core.Model.Record source)
        {
            if (target == null || source == null) return;
            foreach (var property in source.GetType().GetProperties())
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0) continue;
                var targetProperty = target.GetType().GetProperty(property.Name);
                if (targetProperty == null || !targetProperty.CanWrite || targetProperty.GetIndexParameters().Length > 0
                    || !targetProperty.PropertyType.IsAssignableFrom(property.PropertyType)) continue;
                targetProperty.SetValue(target, property.GetValue(source));
            }
        }

        /// <summary>
        /// The name an enum value goes by: the text of its Description attribute, else its own
        /// name.
        /// </summary>
        public static string Name(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var description = field == null ? null
                : (System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(System.ComponentModel.DescriptionAttribute));
            return description != null ? description.Description : value.ToString();
        }

        /// <summary>
        /// The condition and the other, which is asked only when the condition holds.
        /// </summary>
        public static bool And(this bool condition, Func<bool> other)
        {
            return condition && other();
        }

        /// <summary>
        /// True when the object has a public instance property of that name.
        /// </summary>
        public static bool HasProperty(this object target, string name)
        {
            return target != null && target.GetType().GetProperty(name) != null;
        }

        /// <summary>
        /// Sets the public property of that name; through the record's setter, so its change is
        /// notified.
        /// </summary>
        public static void SetProperty(this object target, string name, object value)
        {
            target.GetType().GetProperty(name).SetValue(target, value);
        }

        /// <summary>
        /// The value of the public property of that name, as T (the default of T when it is null).
        /// </summary>
        public static T Value<T>(this object target, string name)
        {
            var value = target.GetType().GetProperty(name).GetValue(target);
            return value == null ? default(T) : (T)value;
        }

        /// <summary>
        /// The public readable properties of type T of the object, by name, with their values.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, T> GetPropertiesOfType<T>(this object target)
        {
            var found = new System.Collections.Generic.Dictionary<string, T>();
            foreach (var property in target.GetType().GetProperties())
            {
                if (property.PropertyType == typeof(T) && property.CanRead && property.GetIndexParameters().Length == 0)
                {
                    found[property.Name] = (T)property.GetValue(target);
                }
            }
            return found;
        }

        /// <summary>
        /// The records as text: for each record its type name, then one indented "Name = value"
        /// line for each of its plain properties, Id first.
        /// </summary>
        public static string PrettyPrint(this System.Collections.Generic.IEnumerable<Normevex.Core.Model.Record> records)
        {
            var text = new System.Text.StringBuilder();
            foreach (var record in records)
            {
                var columns = Normevex.Core.Client.RecordColumns.Of(record.GetType());
                text.AppendLine(record.GetType().Name);
                var values = Normevex.Core.Client.RecordColumns.Values(record, columns).ToArray();
                for (var i = 0; i < columns.Count; i++)
                {
                    text.Append("    ").Append(columns[i].Name).Append(" = ").AppendLine(values[i]);
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// The value less the amount, for bindings that shift a length.
        /// </summary>
        public static double Minus(this double value, double amount)
        {
            return value - amount;
        }

        /// <summary>
        /// True when the module type is a TMM.
        /// </summary>
        public static bool IsModuleOfTypeTMM(this Guid typeId)
        {
            return Domain.ConfigurationRetrieve.IsModuleOfTypeTMM(typeId);
        }
    }
}
