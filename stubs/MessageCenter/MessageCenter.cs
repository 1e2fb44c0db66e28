// Stand-in for the maker's message center (Zalvotia.Ics.MessageCenter), which no registry here
// serves: the groups listed in the host's configuration under MessageCenter:Groups, answered at
// GET /api/ics/message-center/users/group(?filter=), and the selector attribute that picks one of
// them.
using EasyAbp.Abp.TagHelperPlus.EasySelector;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.MessageCenter.Web
{
    public class MessageCenterWebModule : AbpModule
    {
    }

    public class MessageGroupDto : EntityDto<Guid>
    {
        public string Name { get; set; }
    }

    [ApiController]
    [Route("api/ics/message-center/users/group")]
    public class MessageGroupController : ControllerBase
    {
        private readonly IConfiguration _configuration;

        public MessageGroupController(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        private List<MessageGroupDto> Groups =>
            _configuration.GetSection("MessageCenter:Groups").Get<List<MessageGroupDto>>() ?? new();

        [HttpGet]
        public ListResultDto<MessageGroupDto> GetList(string? filter = null, int maxResultCount = 10) =>
            new(Groups.Where(g => string.IsNullOrEmpty(filter) || g.Name.Contains(filter)).Take(maxResultCount).ToList());
    }
}

namespace Zalvotia.Ics.MessageCenter.Web.EasySelectors
{
    public class MessageGroupEasySelectorAttribute : EasySelectorAttribute
    {
        public MessageGroupEasySelectorAttribute()
            : this("/api/ics/message-center/users/group", "/api/ics/message-center/users/group/{id}", "id", "name",
                "id", "items", "MessageCenter", "filter", 10, true, false)
        {
        }

        public MessageGroupEasySelectorAttribute(string getListedDataSourceUrl, string getSingleDataSourceUrl,
            string keyPropertyName, string textPropertyName, string alternativeTextPropertyName,
            string itemListPropertyName, string moduleName, string filterParamName, int maxResultCount,
            bool hideSubText, bool runScriptOnWindowLoad)
            : base(getListedDataSourceUrl, getSingleDataSourceUrl, keyPropertyName, textPropertyName,
                alternativeTextPropertyName, itemListPropertyName, moduleName, filterParamName, maxResultCount,
                hideSubText, runScriptOnWindowLoad)
        {
        }
    }
}
