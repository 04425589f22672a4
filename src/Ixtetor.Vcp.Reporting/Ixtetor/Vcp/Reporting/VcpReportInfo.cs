/*
 * Describes one report, and GetDisplayName falls back to Name when DisplayName is blank. Instances
 * key the manager's content store by reference, since Equals isn't overridden.
 */
using Ixtetor.Vcp.Localization;
using Ixtetor.Vcp.Reporting.Localization;

namespace Ixtetor.Vcp.Reporting
{
    public class VcpReportInfo
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string PermissionName { get; set; }

        public string ProviderTypeName { get; set; }

        public ILocalizableString GetDisplayName()
        {
            return LocalizableString.Create<VcpReportingResource>(string.IsNullOrWhiteSpace(DisplayName) ? Name : DisplayName);
        }
    }
}
