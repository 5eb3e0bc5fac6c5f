// Stand-in for the extra properties of Volo.Abp.ObjectExtending, which no registry here serves.
using System.Collections.Generic;

namespace Volo.Abp.Data
{
    public class ExtraPropertyDictionary : Dictionary<string, object>
    {
    }

    public interface IHasExtraProperties
    {
        ExtraPropertyDictionary ExtraProperties { get; }
    }

    public static class HasExtraPropertiesExtensions
    {
        public static TSource SetProperty<TSource>(this TSource source, string name, object value)
            where TSource : IHasExtraProperties
        {
            source.ExtraProperties[name] = value;
            return source;
        }

        /// <summary>
        /// Returns the default of TProperty when no value is stored under the name.
        /// </summary>
        public static TProperty GetProperty<TProperty>(this IHasExtraProperties source, string name)
        {
            return source.ExtraProperties.TryGetValue(name, out var value) ? (TProperty)value : default;
        }
    }
}
