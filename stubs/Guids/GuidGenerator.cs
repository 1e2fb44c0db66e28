// Stand-in for Volo.Abp.Guids, which no registry here serves.
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Guids;

public interface IGuidGenerator
{
    Guid Create();
}

/// <summary>
/// Version 7 GUIDs: time-ordered, so rows keyed by them keep their insertion order.
/// </summary>
public class SequentialGuidGenerator : IGuidGenerator, ISingletonDependency
{
    public Guid Create() => Guid.CreateVersion7();
}
