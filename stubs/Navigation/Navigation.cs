// Stand-in for Volo.Abp.UI.Navigation, which no registry here serves: menu contributors fill the
// main menu that the layout shows.
namespace Volo.Abp.UI.Navigation;

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public static class StandardMenus
{
    public const string Main = "Main";
}

public class MenuConfigurationContext
{
    public ApplicationMenu Menu { get; }
    public IServiceProvider ServiceProvider { get; }

    public MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
    {
        Menu = menu;
        ServiceProvider = serviceProvider;
    }
}

public class ApplicationMenu
{
    public string Name { get; }
    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenu(string name)
    {
        Name = name;
    }

    public ApplicationMenu AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class ApplicationMenuItem
{
    public string Name { get; }
    public string DisplayName { get; }
    public string Url { get; }
    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenuItem(string name, string displayName, string url = null)
    {
        Name = name;
        DisplayName = displayName;
        Url = url;
    }

    public ApplicationMenuItem AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}
