/*
 * Describes one configured report group and its reports. GetDisplayName localizes DisplayName, or
 * Name when DisplayName is blank.
 */
using System.Collections.Generic;
using Ixtetor.Vcp.Localization;
using Ixtetor.Vcp.Reporting.Localization;

namespace Ixtetor.Vcp.Reporting
{
    public class VcpReportGroup
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string ModuleName { get; set; }

        public string PermissionName { get; set; }

        /// <summary>
        /// Starts empty, so a group configured without reports still has Count 0 and is filtered
        /// out as empty.
        /// </summary>
        public List<VcpReportInfo> Reports { get; set; } = new List<VcpReportInfo>();

        public ILocalizableString GetDisplayName()
        {
            return LocalizableString.Create<VcpReportingResource>(string.IsNullOrWhiteSpace(DisplayName) ? Name : DisplayName);
        }
    }
}
