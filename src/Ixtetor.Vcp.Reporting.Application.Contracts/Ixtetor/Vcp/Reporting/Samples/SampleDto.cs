/*
 * Carries one integer value for the sample endpoints.
 */
namespace Ixtetor.Vcp.Reporting.Samples
{
    public class SampleDto
    {
        public int Value { get; set; }
    }
}
