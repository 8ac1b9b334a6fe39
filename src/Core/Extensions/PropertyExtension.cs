using System;
using System.Linq.Expressions;

namespace Normevex.Core.Extensions
{
    /// <summary>
    /// Property names read from lambdas, so that change notifications and change handlers name
    /// properties without strings that a rename would miss.
    /// </summary>
    public static class PropertyExtension
    {
        /// <summary>
        /// The name of the property that the lambda reads, as in PropertyName&lt;Bearing&gt;(b =&gt; b.Name).
        /// </summary>
        public static string PropertyName<T>(Expression<Func<T, object>> property)
        {
            return MemberName(property.Body);
        }

        /// <summary>
        /// The name of the property that the lambda reads, as in PropertyName(() =&gt; Items).
        /// </summary>
        public static string PropertyName<T>(Expression<Func<T>> property)
        {
            return MemberName(property.Body);
        }

        private static string MemberName(Expression body)
        {
            // A value-type property read as object comes wrapped in a conversion.
            var unary = body as UnaryExpression;
            if (unary != null && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
            {
                body = unary.Operand;
            }
            var member = body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("The expression must read a property or field: " + body);
            }
            return member.Member.Name;
        }
    }
}
