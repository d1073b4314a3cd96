// Stand-in for the Vcp framework, which no registry serves.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtetor.Vcp.UI.Navigation;

/// <summary>
/// What menus and menu items share: a name and child items, looked up by name among direct children.
/// </summary>
public abstract class MenuItemContainer
{
    public string Name { get; }

    public List<ApplicationMenuItem> Items { get; } = new List<ApplicationMenuItem>();

    protected MenuItemContainer(string name)
    {
        Name = name;
    }

    public void AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
    }

    public ApplicationMenuItem GetMenuItemOrNull(string name)
    {
        return Items.FirstOrDefault(x => x.Name == name);
    }

    public ApplicationMenuItem GetMenuItem(string name)
    {
        return GetMenuItemOrNull(name) ?? throw new ArgumentException($"'{Name}' has no menu item named '{name}'.", nameof(name));
    }
}
