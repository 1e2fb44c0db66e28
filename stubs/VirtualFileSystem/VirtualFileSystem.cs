// Stand-in for Volo.Abp.VirtualFileSystem, which no registry here serves: the assemblies whose
// embedded scripts and styles the host serves at their folder paths.
using System.Reflection;

namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemOptions
{
    public VirtualFileSetList FileSets { get; } = new();
}

public class VirtualFileSetList : List<Assembly>
{
    /// <summary>
    /// Embedded resources are named from the assembly's root namespace, which is its name here.
    /// </summary>
    public void AddEmbedded<T>()
    {
        if (!Contains(typeof(T).Assembly))
        {
            Add(typeof(T).Assembly);
        }
    }
}
