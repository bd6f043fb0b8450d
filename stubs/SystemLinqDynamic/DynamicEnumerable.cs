// Stand-in for System.Linq.Dynamic, written for this project: only OrderBy(string) on a list, as the
// pages call it with "Property" or "Property ASC|DESC". The property is found by name, ignoring case.
using System.Collections.Generic;
using System.Reflection;

namespace System.Linq.Dynamic
{
    public static class DynamicEnumerable
    {
        public static IEnumerable<T> OrderBy<T>(this IEnumerable<T> source, string ordering)
        {
            string[] parts = ordering.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            PropertyInfo property = typeof(T).GetProperty(parts[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null)
            {
                throw new ArgumentException("No property '" + parts[0] + "' in type '" + typeof(T).Name + "'");
            }
            bool descending = parts.Length > 1 && parts[1].StartsWith("desc", StringComparison.OrdinalIgnoreCase);
            return descending
                ? source.OrderByDescending(x => property.GetValue(x, null))
                : Enumerable.OrderBy(source, x => property.GetValue(x, null));
        }
    }
}
