using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace Zalvotia.Ics.Gbjl.Tests;

/// <summary>
/// Drives the pages as the browser does: GET a modal for its form and token, POST the form back,
/// read the lists from the conventional API.
/// </summary>
public static class ModalClient
{
    public static async Task<string> GetPageAsync(this HttpClient client, string url)
    {
        var response = await client.GetAsync(url);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return await response.Content.ReadAsStringAsync();
    }

    /// <summary>
    /// Posts the fields (and files) to the modal page with the token of its GET; the modal answers 204.
    /// </summary>
    public static async Task PostModalAsync(this HttpClient client, string url, Dictionary<string, string> fields,
        (string Name, string FileName, byte[] Bytes)? file = null)
    {
        var html = await client.GetPageAsync(url);
        var token = Regex.Match(html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        var form = new MultipartFormDataContent { { new StringContent(token), "__RequestVerificationToken" } };
        foreach (var (name, value) in fields)
        {
            form.Add(new StringContent(value), name);
        }
        if (file is { } f)
        {
            form.Add(new ByteArrayContent(f.Bytes), f.Name, f.FileName);
        }
        var response = await client.PostAsync(url.Split('?')[0], form);
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
    }

    public static async Task<JsonElement[]> GetItemsAsync(this HttpClient client, string url)
    {
        var result = await client.GetFromJsonAsync<JsonElement>(url);
        return result.GetProperty("items").EnumerateArray().ToArray();
    }

    public static JsonElement Named(this JsonElement[] items, string name) =>
        items.Single(i => i.GetProperty("name").GetString() == name);

    public static string[] Names(this JsonElement[] items, string property = "name") =>
        items.Select(i => i.GetProperty(property).GetString()).ToArray();

    public static string Id(this JsonElement item) => item.GetProperty("id").GetString();

    public static string Unique(string name) => name + " " + Guid.NewGuid().ToString("N")[..8];
}
