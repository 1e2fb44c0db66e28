// Stand-in for Volo.Abp.Localization, which no registry here serves: a resource type's texts come
// from the JSON files embedded under Localization/ in its assembly, in ABP's shape
// { "culture": "en", "texts": { "Key": "Text" } }. An unknown key shows the key.
using System.Collections.Concurrent;
using System.Text.Json;
using Microsoft.Extensions.Localization;

namespace Volo.Abp.Localization;

public class JsonStringLocalizerFactory : IStringLocalizerFactory
{
    private readonly ConcurrentDictionary<Type, JsonStringLocalizer> _localizers = new();

    public IStringLocalizer Create(Type resourceSource) =>
        _localizers.GetOrAdd(resourceSource, t => new JsonStringLocalizer(ReadTexts(t)));

    public IStringLocalizer Create(string baseName, string location) => new JsonStringLocalizer(new());

    private static Dictionary<string, string> ReadTexts(Type resourceType)
    {
        var texts = new Dictionary<string, string>();
        var assembly = resourceType.Assembly;
        // Every embedded Localization JSON file is merged whatever its culture, and a later file
        // overwrites an earlier key; ABP instead chooses the texts by the current UI culture.
        foreach (var name in assembly.GetManifestResourceNames()
                     .Where(n => n.Contains(".Localization.") && n.EndsWith(".json")))
        {
            using var stream = assembly.GetManifestResourceStream(name)!;
            using var document = JsonDocument.Parse(stream);
            foreach (var text in document.RootElement.GetProperty("texts").EnumerateObject())
            {
                texts[text.Name] = text.Value.GetString();
            }
        }
        return texts;
    }
}

public class JsonStringLocalizer : IStringLocalizer
{
    private readonly Dictionary<string, string> _texts;

    public JsonStringLocalizer(Dictionary<string, string> texts)
    {
        _texts = texts;
    }

    public LocalizedString this[string name] =>
        _texts.TryGetValue(name, out var text)
            ? new LocalizedString(name, text)
            : new LocalizedString(name, name, resourceNotFound: true);

    public LocalizedString this[string name, params object[] arguments] =>
        new(name, string.Format(this[name].Value, arguments));

    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) =>
        _texts.Select(t => new LocalizedString(t.Key, t.Value));
}
