// Stand-in for Volo.Abp.Data, which no registry here serves: objects that carry named extra values,
// read with a conversion to the wanted type.
using System.ComponentModel;
using System.Globalization;

namespace Volo.Abp.Data;

public interface IHasExtraProperties
{
    Dictionary<string, object> ExtraProperties { get; }
}

public static class HasExtraPropertiesExtensions
{
    /// <summary>
    /// The stored value converted to T (the string "5000" gives the int 5000), or defaultValue when
    /// the name is missing or holds null.
    /// </summary>
    public static T GetProperty<T>(this IHasExtraProperties source, string name, T defaultValue = default)
    {
        if (!source.ExtraProperties.TryGetValue(name, out var value) || value == null)
        {
            return defaultValue;
        }
        if (value is T typed)
        {
            return typed;
        }
        var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
        return (T)TypeDescriptor.GetConverter(type).ConvertFrom(null, CultureInfo.InvariantCulture, value.ToString());
    }
}
