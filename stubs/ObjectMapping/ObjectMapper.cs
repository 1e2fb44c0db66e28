// Stand-in for Volo.Abp.ObjectMapping, which no registry here serves.
namespace Volo.Abp.ObjectMapping;

public interface IObjectMapper
{
    TDestination Map<TSource, TDestination>(TSource source);
}
