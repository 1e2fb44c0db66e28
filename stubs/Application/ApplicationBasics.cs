// Stand-in for Volo.Abp.Ddd.Application(.Contracts), which no registry here serves: the service
// marker and the DTO bases that the module's contracts use.
namespace Volo.Abp.Application.Services
{
    /// <summary>
    /// Marks an application service; the conventional API answers GET for its Get methods.
    /// </summary>
    public interface IApplicationService
    {
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }

    public class ListResultDto<T>
    {
        public IReadOnlyList<T> Items { get; set; } = Array.Empty<T>();

        public ListResultDto()
        {
        }

        public ListResultDto(IReadOnlyList<T> items)
        {
            Items = items;
        }
    }
}
