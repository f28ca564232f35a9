/*
 * Carries one diagram image to be handed to a report.
 */
namespace garveRix
{
    public class ReportData
    {
        public System.Drawing.Image DiagramImage;

        public ReportData(System.Drawing.Image DiagramImage)
        {
            this.DiagramImage = DiagramImage;
        }
    }
}
