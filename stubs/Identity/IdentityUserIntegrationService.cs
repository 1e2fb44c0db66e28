// Stand-in for the user lookup of Volo.Abp.Identity, a sign-in service that is not rebuilt here: the
// users are the ones listed in the host's configuration under Identity:Users.
using Microsoft.Extensions.Configuration;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Identity;
using Volo.Abp.Users;

namespace Volo.Abp.Users
{
    public class UserData
    {
        public Guid Id { get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }
    }
}

namespace Volo.Abp.Identity
{
    public class UserLookupSearchInputDto
    {
        public int MaxResultCount { get; set; } = 10;
    }
}

namespace Volo.Abp.Identity.Integration
{
    public interface IIdentityUserIntegrationService
    {
        Task<ListResultDto<UserData>> SearchAsync(UserLookupSearchInputDto input);
    }

    public class IdentityUserIntegrationService : IIdentityUserIntegrationService, ITransientDependency
    {
        private readonly IConfiguration _configuration;

        public IdentityUserIntegrationService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// The first MaxResultCount users.
        /// </summary>
        public Task<ListResultDto<UserData>> SearchAsync(UserLookupSearchInputDto input)
        {
            var users = _configuration.GetSection("Identity:Users").Get<List<UserData>>() ?? new();
            return Task.FromResult(new ListResultDto<UserData>(users.Take(input.MaxResultCount).ToList()));
        }
    }
}
