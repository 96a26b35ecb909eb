using System;
using System.Linq.Expressions;

namespace GisCore.Extensions.System
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Throws ArgumentNullException with the name of the member when the value is null
        /// </summary>
        public static void ThrowIfNull<T>(this T value, Expression<Func<T>> name)
        {
            if (value == null)
                throw new ArgumentNullException(((MemberExpression)name.Body).Member.Name);
        }
    }
}
