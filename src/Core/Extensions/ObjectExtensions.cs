using System;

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
