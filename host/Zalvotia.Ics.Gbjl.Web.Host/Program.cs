/*
 * Builds the ASP.NET Core app, registers and initializes the ABP module tree rooted at
 * GbjlWebHostModule, maps Razor pages and controllers, and runs.
 */
using Volo.Abp;
using Zalvotia.Ics.Gbjl.Web.Host;

var builder = WebApplication.CreateBuilder(args);
var abpApplication = await builder.Services.AddApplicationAsync<GbjlWebHostModule>();
var app = builder.Build();
await abpApplication.InitializeAsync(app.Services);
app.MapRazorPages();
app.MapControllers();
app.Run();

public partial class Program;
