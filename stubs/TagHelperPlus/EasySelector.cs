// Stand-in for EasyAbp.Abp.TagHelperPlus, which no registry here serves: a property marked with an
// EasySelector attribute is rendered as a select that the client script fills from the list URL.
using Volo.Abp.Modularity;

namespace EasyAbp.Abp.TagHelperPlus
{
    public class AbpTagHelperPlusModule : AbpModule
    {
    }
}

namespace EasyAbp.Abp.TagHelperPlus.EasySelector
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EasySelectorAttribute : Attribute
    {
        public string GetListedDataSourceUrl { get; }
        public string GetSingleDataSourceUrl { get; }
        public string KeyPropertyName { get; }
        public string TextPropertyName { get; }
        public string AlternativeTextPropertyName { get; }
        public string ItemListPropertyName { get; }
        public string ModuleName { get; }
        public string FilterParamName { get; }
        public int MaxResultCount { get; }
        public bool HideSubText { get; }

        /// <summary>
        /// Fills the select when the page loads rather than when a modal opens.
        /// </summary>
        public bool RunScriptOnWindowLoad { get; set; }

        public EasySelectorAttribute(string getListedDataSourceUrl, string getSingleDataSourceUrl,
            string keyPropertyName, string textPropertyName, string alternativeTextPropertyName,
            string itemListPropertyName, string moduleName, string filterParamName, int maxResultCount,
            bool hideSubText, bool runScriptOnWindowLoad)
        {
            GetListedDataSourceUrl = getListedDataSourceUrl;
            GetSingleDataSourceUrl = getSingleDataSourceUrl;
            KeyPropertyName = keyPropertyName;
            TextPropertyName = textPropertyName;
            AlternativeTextPropertyName = alternativeTextPropertyName;
            ItemListPropertyName = itemListPropertyName;
            ModuleName = moduleName;
            FilterParamName = filterParamName;
            MaxResultCount = maxResultCount;
            HideSubText = hideSubText;
            RunScriptOnWindowLoad = runScriptOnWindowLoad;
        }
    }
}
