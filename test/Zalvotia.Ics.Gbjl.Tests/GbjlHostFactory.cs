using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Zalvotia.Ics.Gbjl.Tests;

/// <summary>
/// The host in-process, on its own SQLite file and upload folder.
/// </summary>
public class GbjlHostFactory : WebApplicationFactory<Program>
{
    public string Folder { get; } = Directory.CreateTempSubdirectory("gbjl-tests").FullName;

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={Path.Combine(Folder, "gbjl.db")}");
        builder.UseSetting("Upload:Folder", Path.Combine(Folder, "uploads"));
    }
}

[CollectionDefinition(Name)]
public class HostCollection : ICollectionFixture<GbjlHostFactory>
{
    public const string Name = "host";
}
