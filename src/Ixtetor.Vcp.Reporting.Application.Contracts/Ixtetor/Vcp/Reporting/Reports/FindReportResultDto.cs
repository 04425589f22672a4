/*
 * Result of a lookup by name: whether it succeeded, the report found, and its name, normalized
 * name and active flag.
 */
using System;

namespace Ixtetor.Vcp.Reporting.Reports
{
    [Serializable]
    public class FindReportResultDto
    {
        public bool Success { get; set; }

        public VcpReportInfo Report { get; set; }

        public string Name { get; set; }

        public string NormalizedName { get; set; }

        public bool IsActive { get; set; }
    }
}
