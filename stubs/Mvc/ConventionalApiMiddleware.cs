// Stand-in for ABP's auto API controllers (Volo.Abp.AspNetCore.Mvc), which no registry here serves:
// the Get methods of every registered application service answer GET under /api/app/{name}, where
// {name} is the interface name without "I" and "AppService" in kebab case. GetAsync(id) is at /{id},
// GetAllListAsync(input) at /all-list and another GetXxxAsync(input) at /xxx; the input's fields
// come from the query string. Results are camelCase JSON with enums as names.
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;
using Volo.Abp.Application.Services;

namespace Volo.Abp.AspNetCore.Mvc;

public class ConventionalApiMiddleware
{
    private const string Prefix = "/api/app/";

    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web)
    {
        Converters = { new JsonStringEnumConverter() }
    };

    private static readonly Lazy<Dictionary<string, Type>> Services = new(() => AppDomain.CurrentDomain
        .GetAssemblies()
        .Where(a => !a.IsDynamic)
        .SelectMany(a => a.GetExportedTypes())
        .Where(t => t.IsInterface && t != typeof(IApplicationService) && typeof(IApplicationService).IsAssignableFrom(t))
        .GroupBy(t => Kebab(Regex.Replace(t.Name, "^I(.*)AppService$", "$1")))
        .ToDictionary(g => g.Key, g => g.First()));

    private readonly RequestDelegate _next;

    public ConventionalApiMiddleware(RequestDelegate next)
    {
        _next = next;
    }

    public async Task InvokeAsync(HttpContext context)
    {
        var path = context.Request.Path.Value ?? "";
        var segments = path.StartsWith(Prefix) ? path[Prefix.Length..].Split('/') : Array.Empty<string>();
        // Only GET requests with exactly two segments after the prefix are handled here; every
        // other request passes to the next middleware. ABP serves GetListAsync at /api/app/{name}
        // itself and the Create, Update and Delete methods under other verbs, so none of these are
        // answered by this stub.
        if (!HttpMethods.IsGet(context.Request.Method) || segments.Length != 2
            || !Services.Value.TryGetValue(segments[0], out var serviceType)
            || context.RequestServices.GetService(serviceType) is not { } service)
        {
            await _next(context);
            return;
        }

        var isId = Guid.TryParse(segments[1], out var id);
        var methodName = isId ? "GetAsync" : "Get" + string.Concat(segments[1].Split('-').Select(s => char.ToUpperInvariant(s[0]) + s[1..])) + "Async";
        var method = serviceType.GetMethod(methodName);
        if (method == null)
        {
            context.Response.StatusCode = StatusCodes.Status404NotFound;
            return;
        }

        var arguments = method.GetParameters()
            .Select(p => p.ParameterType == typeof(Guid) ? id : BindFromQuery(p.ParameterType, context.Request.Query))
            .ToArray();
        var task = (Task)method.Invoke(service, arguments)!;
        await task;
        var result = task.GetType().GetProperty("Result")!.GetValue(task);
        await context.Response.WriteAsJsonAsync(result, result?.GetType() ?? typeof(object), JsonOptions);
    }

    private static object BindFromQuery(Type type, IQueryCollection query)
    {
        var input = Activator.CreateInstance(type)!;
        foreach (var property in type.GetProperties().Where(p => p.CanWrite))
        {
            var text = query[property.Name].ToString();
            if (text == "")
            {
                continue;
            }
            var targetType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            var value = targetType.IsEnum
                ? Enum.Parse(targetType, text, ignoreCase: true)
                : TypeDescriptor.GetConverter(targetType).ConvertFromString(null, CultureInfo.InvariantCulture, text);
            property.SetValue(input, value);
        }
        return input;
    }

    private static string Kebab(string name) => Regex.Replace(name, "(?<!^)([A-Z])", "-$1").ToLowerInvariant();
}
