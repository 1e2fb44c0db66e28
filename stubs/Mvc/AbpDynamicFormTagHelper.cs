// Stand-in for the dynamic form of Volo.Abp.AspNetCore.Mvc.UI.Bootstrap, which no registry here
// serves: <abp-dynamic-form abp-model="ViewModel" /> renders a labelled field per property of the
// model (or one field when the expression is not a complex type), named with the expression's
// prefix so that the posted form binds back.
using System.Globalization;
using System.Reflection;
using System.Text.Encodings.Web;
using EasyAbp.Abp.TagHelperPlus.EasySelector;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;

[HtmlTargetElement("abp-dynamic-form", TagStructure = TagStructure.WithoutEndTag)]
public class AbpDynamicFormTagHelper : TagHelper
{
    [HtmlAttributeName("abp-model")]
    public ModelExpression Model { get; set; }

    [ViewContext]
    [HtmlAttributeNotBound]
    public ViewContext ViewContext { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        // Clearing the tag name writes only the fields. ABP's dynamic form renders a form element
        // around them.
        output.TagName = null;
        var explorer = Model.ModelExplorer;
        var fields = IsComplex(explorer.ModelType)
            ? explorer.Properties.Select(p => (p, Model.Name + "." + p.Metadata.PropertyName))
            : new[] { (explorer, Model.Name) };
        foreach (var (field, name) in fields)
        {
            output.Content.AppendHtml(RenderField(field, name));
        }
    }

    private static bool IsComplex(Type type) =>
        type.IsClass && type != typeof(string) && !typeof(IFormFile).IsAssignableFrom(type);

    private string RenderField(ModelExplorer field, string name)
    {
        var metadata = field.Metadata;
        var property = metadata.ContainerType?.GetProperty(metadata.PropertyName!);
        var type = Nullable.GetUnderlyingType(metadata.ModelType) ?? metadata.ModelType;
        var id = name.Replace('.', '_');
        var value = Format(field.Model);
        var attributes = $"id=\"{id}\" name=\"{Encode(name)}\"";
        // Only [Required] becomes an HTML required attribute. ABP builds its fields through
        // ASP.NET Core's input tag helpers, which also add data-val validation attributes and a
        // validation message for each field.
        if (property?.GetCustomAttribute<System.ComponentModel.DataAnnotations.RequiredAttribute>() != null)
        {
            attributes += " required";
        }

        if (property?.GetCustomAttribute<HiddenInputAttribute>() != null)
        {
            return $"<input type=\"hidden\" {attributes} value=\"{Encode(value)}\" />";
        }

        string control;
        var selectItems = property?.GetCustomAttribute<SelectItemsAttribute>();
        var easySelector = property?.GetCustomAttribute<EasySelectorAttribute>();
        var textArea = property?.GetCustomAttribute<TextAreaAttribute>();
        var readOnly = property?.GetCustomAttribute<ReadOnlyInputAttribute>()?.IsReadOnly == true;
        if (selectItems != null)
        {
            var items = ViewContext.ViewData.Model?.GetType().GetProperty(selectItems.ItemsListPropertyName)
                ?.GetValue(ViewContext.ViewData.Model) as IEnumerable<SelectListItem> ?? Array.Empty<SelectListItem>();
            control = $"<select {attributes} class=\"form-select\">{Options(items, value)}</select>";
        }
        else if (easySelector != null)
        {
            var current = value == "" ? "" : $"<option value=\"{Encode(value)}\" selected>{Encode(value)}</option>";
            control = $"<select {attributes} class=\"form-select\" data-easy-selector" +
                      $" data-list-url=\"{Encode(easySelector.GetListedDataSourceUrl)}\"" +
                      $" data-key=\"{Encode(easySelector.KeyPropertyName)}\" data-text=\"{Encode(easySelector.TextPropertyName)}\"" +
                      $" data-items=\"{Encode(easySelector.ItemListPropertyName)}\" data-filter=\"{Encode(easySelector.FilterParamName)}\"" +
                      $" data-max=\"{easySelector.MaxResultCount}\" data-on-load=\"{(easySelector.RunScriptOnWindowLoad ? "true" : "false")}\">" +
                      $"<option value=\"\"></option>{current}</select>";
        }
        else if (type.IsEnum)
        {
            // The options show the raw member names. ABP's dynamic form shows enum members through
            // localization.
            var items = Enum.GetNames(type).Select(n => new SelectListItem(n, n));
            if (metadata.ModelType != type)
            {
                items = items.Prepend(new SelectListItem("", ""));
            }
            control = $"<select {attributes} class=\"form-select\">{Options(items, value)}</select>";
        }
        else if (type == typeof(bool))
        {
            var isChecked = field.Model is true ? " checked" : "";
            return $"<div class=\"form-check\"><input type=\"checkbox\" {attributes} value=\"true\"{isChecked} />" +
                   $"<label for=\"{id}\">{Encode(metadata.GetDisplayName())}</label>" +
                   $"<input type=\"hidden\" name=\"{Encode(name)}\" value=\"false\" /></div>";
        }
        else if (textArea != null)
        {
            control = $"<textarea {attributes} rows=\"{textArea.Rows}\" class=\"form-control\">{Encode(value)}</textarea>";
        }
        else
        {
            var inputType = typeof(IFormFile).IsAssignableFrom(type) ? "file"
                : type == typeof(DateTime) ? "datetime-local"
                : type.IsPrimitive || type == typeof(decimal) ? "number\" step=\"any"
                : "text";
            control = $"<input type=\"{inputType}\" {attributes} value=\"{Encode(value)}\" class=\"form-control\"{(readOnly ? " readonly" : "")} />";
        }
        return $"<div class=\"mb-3\"><label for=\"{id}\">{Encode(metadata.GetDisplayName())}</label>{control}</div>";
    }

    private static string Options(IEnumerable<SelectListItem> items, string value)
    {
        var html = "";
        foreach (var group in items.GroupBy(i => i.Group?.Name))
        {
            var options = string.Concat(group.Select(i =>
                $"<option value=\"{Encode(i.Value)}\"{(i.Value == value || (value == "" && i.Selected) ? " selected" : "")}>{Encode(i.Text)}</option>"));
            html += group.Key == null ? options : $"<optgroup label=\"{Encode(group.Key)}\">{options}</optgroup>";
        }
        return html;
    }

    private static string Format(object value) => value switch
    {
        null => "",
        DateTime date => date.ToString("yyyy-MM-ddTHH:mm", CultureInfo.InvariantCulture),
        IFormattable formattable => formattable.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString()
    };

    private static string Encode(string text) => HtmlEncoder.Default.Encode(text ?? "");
}
