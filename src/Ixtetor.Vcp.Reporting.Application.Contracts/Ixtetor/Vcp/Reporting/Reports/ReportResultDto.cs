/*
 * Paged, extensible report result that adds a generation time, a user name and an optional
 * emptiness flag. Both constructors leave those extra fields at their defaults.
 */
using System;
using System.Collections.Generic;
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.Data;

namespace Ixtetor.Vcp.Reporting.Reports
{
    public class ReportResultDto<T> : ExtensiblePagedResultDto<T>, IReportResult, IHasExtraProperties
    {
        /// <summary>
        /// Set from the local clock once, when the object is created, not when it is sent or read.
        /// </summary>
        public DateTime CurrentTime { get; set; } = DateTime.Now;
        public string User { get; set; }

        /// <summary>
        /// Nullable, so null means "not set" and stays distinct from a known true or false.
        /// </summary>
        public bool? IsEmpty { get; set; }

        public ReportResultDto()
        {
        }

        public ReportResultDto(long totalCount, IReadOnlyList<T> items)
            : base(totalCount, items)
        {
        }
    }
}
