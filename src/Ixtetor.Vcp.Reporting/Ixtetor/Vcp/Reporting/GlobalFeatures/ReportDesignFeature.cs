/*
 * Empty marker type that the Reports.Design permission requires as a global feature.
 */
namespace Ixtetor.Vcp.Reporting.GlobalFeatures
{
    public class ReportDesignFeature
    {
    }
}
