/*
 * Holds the reporting permission names as string constants, nested by area, and hands them out
 * together through a reflection helper.
 */
using Ixtetor.Vcp.Reflection;

namespace Ixtetor.Vcp.Reporting.Permissions
{
    public class VcpReportingPermissions
    {
        public const string GroupName = "VcpReporting";

        /// <summary>
        /// Passes the outer type itself to the helper, so nested classes such as Reports are
        /// reached from here.
        /// </summary>
        public static string[] GetAll()
        {
            return ReflectionHelper.GetPublicConstantsRecursively(typeof(VcpReportingPermissions));
        }

        public static class Reports
        {
            public const string GroupName = "Reports";

            /// <summary>
            /// Built only from the nested group name, so it yields "Reports.Design" and does not
            /// carry the outer "VcpReporting" prefix.
            /// </summary>
            public const string Design = GroupName + ".Design";
        }
    }
}
