using Ixtetor.Vcp.Authorization.Permissions;
using Ixtetor.Vcp.Localization;
using Ixtetor.Vcp.MultiTenancy;
using Ixtetor.Vcp.Reporting.Localization;
using Microsoft.Extensions.DependencyInjection;
using System.Linq;
using Ixtetor.Vcp.GlobalFeatures;
using Ixtetor.Vcp.Reporting.GlobalFeatures;

namespace Ixtetor.Vcp.Reporting.Permissions;

/// <summary>
/// Define adds the fixed Design permission; PostDefine adds one permission per report group, with
/// one child per report.
/// </summary>
public class VcpReportingPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
        // Design is available only when the ReportDesignFeature global feature is enabled.
        context.AddGroup(VcpReportingPermissions.Reports.GroupName, L("Permission:Reports"))
                .AddPermission(
                VcpReportingPermissions.Reports.Design,
                L("Permission:ReportDesign"),
                MultiTenancySides.Both
            )
            .RequireGlobalFeatures(typeof(ReportDesignFeature));
    }

    /// <summary>
    /// Runs after Define, so the Reports group added there can be fetched here.
    /// </summary>
    public override void PostDefine(IPermissionDefinitionContext context)
    {
        var reportsGroup = context.GetGroup(VcpReportingPermissions.Reports.GroupName);

        var manager = context.ServiceProvider.GetRequiredService<IVcpReportManager>();

        var allGroups = manager.GetGroups(false);

        // Ordering by PermissionName keeps the registration order the same on every start,
        // whatever order the manager returns.
        foreach (var group in allGroups.OrderBy(x => x.PermissionName))
        {
            var groupRootPermission = GetOrAddPermissionParent(context, reportsGroup, group);

            if (groupRootPermission is null)
            {
                continue;
            }

            // Reports with a blank permission name get no permission; the rest become children of
            // their group's permission.
            foreach (var report in group.Reports.Where(x => !string.IsNullOrWhiteSpace(x.PermissionName)))
            {
                groupRootPermission.AddChild(
                    report.PermissionName,
                    report.GetDisplayName(),
                    MultiTenancySides.Both
                );
            }
        }
    }

    /// <summary>
    /// Groups sharing a PermissionName reuse one parent permission instead of adding it twice.
    /// </summary>
    private PermissionDefinition GetOrAddPermissionParent(IPermissionDefinitionContext context, PermissionGroupDefinition reportsGroup, VcpReportGroup group)
    {
        return GetOrAddPermissionParent(reportsGroup, group.PermissionName, group.GetDisplayName());
    }

    private (PermissionGroupDefinition, PermissionDefinition) GetOrAddModulePermissionParent(IPermissionDefinitionContext context, VcpReportGroup group)
    {
        // A group without a module name falls under the shared Reports group. Example: module
        // "Sales" gets a "Sales.Reports" parent.
        var groupName = string.IsNullOrWhiteSpace(group.ModuleName) ? VcpReportingPermissions.Reports.GroupName : group.ModuleName;

        var moduleGroup = context.GetGroupOrNull(groupName);

        if (moduleGroup is null)
        {
            moduleGroup = context.AddGroup(groupName);
        }

        var moduleReportsPermission = GetOrAddPermissionParent(moduleGroup, $"{groupName}.Reports", L("Permission:Reports"));

        return (moduleGroup, GetOrAddPermission(moduleReportsPermission, group.PermissionName, group.GetDisplayName()));
    }

    /// <summary>
    /// Looking up by name first makes repeat calls with the same name return the existing
    /// permission, not a duplicate.
    /// </summary>
    private PermissionDefinition GetOrAddPermissionParent(PermissionGroupDefinition permissionGroup, string permName, ILocalizableString displayName)
    {
        var permission = permissionGroup.GetPermissionOrNull(permName);

        if (permission is null)
        {
            permission = permissionGroup.AddPermission(
                permName,
                displayName,
                MultiTenancySides.Both
            );
        }

        return permission;
    }

    /// <summary>
    /// Searches only the direct children of parent; a same-named permission elsewhere is not found.
    /// </summary>
    private PermissionDefinition GetOrAddPermission(PermissionDefinition parent, string permName, ILocalizableString displayName)
    {
        var permission = parent.Children.FirstOrDefault(x => x.Name == permName);

        if (permission is null)
        {
            permission = parent.AddChild(
                permName,
                displayName,
                MultiTenancySides.Both
            );
        }

        return permission;
    }

    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<VcpReportingResource>(name);
    }
}
