// Stand-in for the form attributes of Volo.Abp.AspNetCore.Mvc.UI.Bootstrap, which no registry here
// serves; AbpDynamicFormTagHelper reads them.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

/// <summary>
/// The options come from the page model's property of this name.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class SelectItemsAttribute : Attribute
{
    public string ItemsListPropertyName { get; }

    public SelectItemsAttribute(string itemsListPropertyName)
    {
        ItemsListPropertyName = itemsListPropertyName;
    }
}

[AttributeUsage(AttributeTargets.Property)]
public class TextAreaAttribute : Attribute
{
    public int Rows { get; set; }
}

[AttributeUsage(AttributeTargets.Property)]
public class ReadOnlyInputAttribute : Attribute
{
    public bool IsReadOnly { get; }

    public ReadOnlyInputAttribute(bool isReadOnly = true)
    {
        IsReadOnly = isReadOnly;
    }
}

public enum AbpFormControlSize
{
    Default,
    Small,
    Medium,
    Large
}

[AttributeUsage(AttributeTargets.Property)]
public class FormControlSizeAttribute : Attribute
{
    public AbpFormControlSize Size { get; }

    public FormControlSizeAttribute(AbpFormControlSize size)
    {
        Size = size;
    }
}
