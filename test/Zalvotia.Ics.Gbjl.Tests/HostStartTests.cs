using System.Text.RegularExpressions;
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
    public void Host_starts_with_the_web_module_maps_validated()
    {
        var mapper = factory.Services.GetRequiredService<IObjectMapper>();
        var road = mapper.Map<GbjlRoadDto, EditGbjlRoadViewModel>(new GbjlRoadDto { Name = "R1" });
        Assert.Equal("", road.SectionName);
    }

    /// <summary>
    /// Each page of the main menu fills its pickers and default filters on GET and holds its table.
    /// </summary>
    [Fact]
    public async Task Every_main_menu_page_answers_with_its_table()
    {
        var client = factory.CreateClient();
        var nav = Regex.Match(await client.GetPageAsync("/"), "<nav>(.*?)</nav>", RegexOptions.Singleline).Groups[1].Value;
        var links = Regex.Matches(nav, "href=\"([^\"]+)\"").Select(m => m.Groups[1].Value).ToArray();
        Assert.NotEmpty(links);
        foreach (var link in links)
        {
            Assert.Contains("<table", await client.GetPageAsync(link));
        }
    }
}
