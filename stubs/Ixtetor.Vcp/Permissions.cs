// Stands in for the Vcp framework's permission definitions: written from what the reporting module calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtetor.Vcp.Authorization.Permissions;
using Ixtetor.Vcp.Localization;
using Ixtetor.Vcp.MultiTenancy;

namespace Ixtetor.Vcp.Authorization.Permissions
{
    public abstract class PermissionDefinitionProvider
    {
        public abstract void Define(IPermissionDefinitionContext context);

        public virtual void PostDefine(IPermissionDefinitionContext context)
        {
        }
    }

    public interface IPermissionDefinitionContext
    {
        IServiceProvider ServiceProvider { get; }

        PermissionGroupDefinition AddGroup(string name, ILocalizableString displayName = null);

        PermissionGroupDefinition GetGroup(string name);

        PermissionGroupDefinition GetGroupOrNull(string name);
    }

    public class PermissionDefinitionContext : IPermissionDefinitionContext
    {
        public PermissionDefinitionContext(IServiceProvider serviceProvider, IEnumerable<PermissionDefinitionProvider> providers)
        {
            ServiceProvider = serviceProvider;
            foreach (var provider in providers)
            {
                provider.Define(this);
            }
            foreach (var provider in providers)
            {
                provider.PostDefine(this);
            }
        }

        public IServiceProvider ServiceProvider { get; }

        public Dictionary<string, PermissionGroupDefinition> Groups { get; } = new();

        public PermissionGroupDefinition AddGroup(string name, ILocalizableString displayName = null)
        {
            var group = new PermissionGroupDefinition(name, displayName);
            Groups.Add(name, group);
            return group;
        }

        public PermissionGroupDefinition GetGroup(string name)
        {
            return Groups[name];
        }

        public PermissionGroupDefinition GetGroupOrNull(string name)
        {
            return Groups.GetValueOrDefault(name);
        }
    }

    public record PermissionGroupDefinition(string Name, ILocalizableString DisplayName)
    {
        public List<PermissionDefinition> Permissions { get; } = new();

        public PermissionDefinition AddPermission(string name, ILocalizableString displayName, MultiTenancySides multiTenancySide)
        {
            var permission = new PermissionDefinition(name, displayName, multiTenancySide);
            Permissions.Add(permission);
            return permission;
        }

        public PermissionDefinition GetPermissionOrNull(string name)
        {
            return Permissions.FirstOrDefault(x => x.Name == name);
        }
    }

    public record PermissionDefinition(string Name, ILocalizableString DisplayName, MultiTenancySides MultiTenancySide)
    {
        public List<PermissionDefinition> Children { get; } = new();

        public List<Type> RequiredGlobalFeatures { get; } = new();

        public PermissionDefinition AddChild(string name, ILocalizableString displayName, MultiTenancySides multiTenancySide)
        {
            var child = new PermissionDefinition(name, displayName, multiTenancySide);
            Children.Add(child);
            return child;
        }
    }
}

namespace Ixtetor.Vcp.GlobalFeatures
{
    public static class GlobalFeaturePermissionDefinitionExtensions
    {
        public static PermissionDefinition RequireGlobalFeatures(this PermissionDefinition permission, params Type[] globalFeatures)
        {
            permission.RequiredGlobalFeatures.AddRange(globalFeatures);
            return permission;
        }
    }
}

namespace Ixtetor.Vcp.MultiTenancy
{
    public enum MultiTenancySides
    {
        Both
    }
}

namespace Ixtetor.Vcp.Localization
{
    public interface ILocalizableString
    {
    }

    public record LocalizableString(Type ResourceType, string Name) : ILocalizableString
    {
        public static LocalizableString Create<TResource>(string name)
        {
            return new LocalizableString(typeof(TResource), name);
        }
    }
}
