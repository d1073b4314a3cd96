// Stand-in for the Vcp framework, which no registry serves.
using System;

namespace Ixtetor.Vcp.Modularity;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class DependsOnAttribute : Attribute
{
    public Type[] ModuleTypes { get; }

    public DependsOnAttribute(params Type[] moduleTypes)
    {
        ModuleTypes = moduleTypes;
    }
}
