/*
 * Builds an application menu as a host would. It collects the reporting navigation module and,
 * depth first, every module its DependsOn attributes name. Each module then configures services,
 * the report groups are supplied as options, and the registered menu contributors run on a new
 * menu. All modules share one ServiceCollection through one ServiceConfigurationContext, and every
 * ConfigureServices call finishes before any PostConfigureServices call. Main reads the groups as
 * a JSON array from the file named by the first argument, takes the menu name from the second
 * (default "Main"), and prints the menu's groups and then its item tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;
using Ixtetor.Vcp.Modularity;
using Ixtetor.Vcp.Reporting;
using Ixtetor.Vcp.UI.Navigation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace ReportingMenu;

/// <summary>
/// Does the host application's part: loads the reporting navigation module with the modules it
/// depends on, then builds a menu through the contributors they register.
/// </summary>
public static class Program
{
    public static async Task Main(string[] args)
    {
        var groups = JsonSerializer.Deserialize<List<VcpReportGroup>>(File.ReadAllText(args[0]));
        var menu = await BuildMenuAsync(args.Length > 1 ? args[1] : "Main", groups);

        foreach (var group in menu.Groups)
        {
            Console.WriteLine($"group {group.Name} \"{group.DisplayName}\"");
        }

        PrintItems(menu.Items, 0);
    }

    public static async Task<ApplicationMenu> BuildMenuAsync(string menuName, List<VcpReportGroup> groups)
    {
        var services = new ServiceCollection();
        var context = new ServiceConfigurationContext(services);
        var modules = new List<VcpModule>();
        // Fills modules so that dependencies come before the modules that need them; if A depends
        // on B, the list ends up B, A.
        AddModule(typeof(VcpReportingUiNavigationModule), modules, context);

        foreach (var module in modules)
        {
            module.ConfigureServices(context);
        }

        foreach (var module in modules)
        {
            module.PostConfigureServices(context);
        }

        services.AddLogging();
        // This is registered after the modules' own options setup, and options actions run in
        // registration order, so these groups are appended last.
        services.Configure<VcpReportingOptions>(options => options.Groups.AddRange(groups));
        var serviceProvider = services.BuildServiceProvider();

        var menu = new ApplicationMenu(menuName);
        var menuContext = new MenuConfigurationContext(menu, serviceProvider);

        // Each contributor is awaited before the next one starts, so it sees the menu as the
        // earlier contributors left it.
        foreach (var contributor in serviceProvider.GetRequiredService<IOptions<VcpNavigationOptions>>().Value.MenuContributors)
        {
            await contributor.ConfigureMenuAsync(menuContext);
        }

        return menu;
    }

    /// <summary>
    /// Adds the module after the modules its [DependsOn] names, each module once.
    /// </summary>
    private static void AddModule(Type moduleType, List<VcpModule> modules, ServiceConfigurationContext context)
    {
        // Matches the exact runtime type, so a module that is reached through several dependency
        // paths is created only once.
        if (modules.Any(x => x.GetType() == moduleType))
        {
            return;
        }

        foreach (var dependsOn in moduleType.GetCustomAttributes<DependsOnAttribute>())
        {
            foreach (var dependedType in dependsOn.ModuleTypes)
            {
                AddModule(dependedType, modules, context);
            }
        }

        // Activator.CreateInstance needs a public parameterless constructor on the module type.
        var module = (VcpModule)Activator.CreateInstance(moduleType);
        // VcpModule's Configure helper registers options through this context, so the context must
        // be set before ConfigureServices runs.
        module.ServiceConfigurationContext = context;
        modules.Add(module);
    }

    private static void PrintItems(List<ApplicationMenuItem> items, int depth)
    {
        foreach (var item in items)
        {
            var permissions = string.Join(",", item.RequiredPermissionNames);
            // Indents two spaces for each nesting level.
            Console.WriteLine($"{new string(' ', depth * 2)}{item.Name} \"{item.DisplayName}\" url={item.Url} icon={item.Icon} group={item.GroupName} permissions={permissions}");
            PrintItems(item.Items, depth + 1);
        }
    }
}
