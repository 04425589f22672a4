/*
 * Lists the permission names that apply to one report provider type.
 */
using System.Collections.Generic;

namespace Ixtetor.Vcp.Reporting.Reports;

public class GetReportPermissionResult
{
    public string ReportProviderTypeName { get; set; }

    /// <summary>
    /// Starts as an empty HashSet, so duplicates added through it are dropped unless the collection
    /// is replaced.
    /// </summary>
    public ICollection<string> Permissions { get; set; } = new HashSet<string>();
}
