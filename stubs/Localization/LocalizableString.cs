// Stand-in for the Vcp framework, which no registry serves.
using System;
using Microsoft.Extensions.Localization;

namespace Ixtetor.Vcp.Localization;

public class LocalizableString
{
    public string Name { get; }

    /// <summary>
    /// The assembly-qualified name of the resource's marker type, or null for a text that is its name.
    /// </summary>
    public string ResourceName { get; }

    private LocalizableString(string name, string resourceName)
    {
        Name = name;
        ResourceName = resourceName;
    }

    public static LocalizableString Create(string name, string resourceName = null)
    {
        return new LocalizableString(name, resourceName);
    }

    public LocalizedString Localize(IStringLocalizerFactory stringLocalizerFactory)
    {
        if (ResourceName == null)
        {
            return new LocalizedString(Name, Name);
        }

        return stringLocalizerFactory.Create(Type.GetType(ResourceName, true))[Name];
    }
}
