using System.Collections.Generic;
using System.Linq;

namespace TORLATIX.ValvaRia.WebIntegration.Extensions
{
    public static class RolesExtensions
    {
        /// <summary>True when the collection holds any of the values.</summary>
        public static bool ContainsAny(this IEnumerable<string> source, params string[] values) =>
            source != null && source.Any(values.Contains);
    }
}
