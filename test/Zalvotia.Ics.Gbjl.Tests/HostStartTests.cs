using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlRoad.ViewModels;

namespace Zalvotia.Ics.Gbjl.Tests;

[Collection(HostCollection.Name)]
public class HostStartTests(GbjlHostFactory factory)
{
    /// <summary>
    /// The start builds the mapper from the web profile, validated, so a view model field that its
    /// DTO lacks stops the host here.
    /// </summary>
    [Fact]
    public async Task Host_starts_with_the_web_module_maps_validated()
    {
        var client = factory.CreateClient();
        Assert.Equal(System.Net.HttpStatusCode.OK, (await client.GetAsync("/client/abp.js")).StatusCode);

        var mapper = factory.Services.GetRequiredService<IObjectMapper>();
        var road = mapper.Map<GbjlRoadDto, EditGbjlRoadViewModel>(new GbjlRoadDto { Name = "R1" });
        Assert.Equal("", road.SectionName);
    }
}
