/*
 * Registers the reporting permission group with the permission system, naming it by the shared
 * group constant. Its display text is a localized string looked up by key.
 */
using Ixtetor.Vcp.Authorization.Permissions;
using Ixtetor.Vcp.Localization;
using Ixtetor.Vcp.Reporting.Localization;

namespace Ixtetor.Vcp.Reporting.Permissions;

public class ReportingPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
        context.AddGroup(VcpReportingPermissions.GroupName, L("Permission:Reporting"));
    }

    /// <summary>
    /// Builds a localizable string bound to the reporting resource, so the key is resolved when the
    /// text is shown rather than here.
    /// </summary>
    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<VcpReportingResource>(name);
    }
}
