/*
 * Lays out a one-page A4 PDF report with PdfSharpCore. Create draws, top to bottom, the title, the
 * current time, the selected program's name and setting rows, the diagram image scaled to fit, and
 * then any message text. A running y coordinate is advanced by each step, so every block starts
 * below the last. Both public reports go through Create. Only the test report passes a non-null
 * message, which reserves room at the bottom of the page.
 */
namespace TestPdfFileWriter
{
    using System;
    using System.Drawing.Imaging;
    using System.IO;
    using garveRix;
    using PdfSharpCore.Drawing;
    using PdfSharpCore.Drawing.Layout;
    using PdfSharpCore.Pdf;

    /// <summary>
    /// Writes the one-page PDF reports: the title, the date, the selected program and the plot
    /// image, and for the test report also the oven's text. Fonts come from PdfSharpCore's own
    /// resolver, which reads the machine's font folders.
    /// </summary>
    public class ArticleExample
    {
        private const string FontName = "DejaVu Sans";
        private const double Margin = 40;

        public void Process_report(bool Debug, string FileName, ReportData data)
        {
            Create(Debug, FileName, data, "Melvebex zalviRia V4 process report", null);
        }

        public void Test_report(bool Debug, string FileName, ReportData data, string message)
        {
            // A null message becomes "", so a test report still reserves its text area and draws
            // the text block even when the oven sent nothing.
            Create(Debug, FileName, data, "Melvebex zalviRia V4 test report", message ?? "");
        }

        private void Create(bool Debug, string FileName, ReportData data, string title, string message)
        {
            PdfDocument document = new PdfDocument();
            document.Info.Title = title;
            // Debug leaves the file readable in a text editor.
            document.Options.NoCompression = Debug;
            document.Options.CompressContentStreams = !Debug;
            PdfPage page = document.AddPage();
            page.Size = PdfSharpCore.PageSize.A4;
            XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode);
            XFont titleFont = new XFont(FontName, 16, XFontStyle.Bold, options);
            XFont font = new XFont(FontName, 10, XFontStyle.Regular, options);
            XFont bold = new XFont(FontName, 10, XFontStyle.Bold, options);
            // Usable width between the side margins: for the A4 width of about 595 points this is
            // about 515.
            double width = page.Width.Point - 2 * Margin;
            double y = Margin;

            using (XGraphics gfx = XGraphics.FromPdfPage(page))
            {
                // The point given to DrawString is taken as the text baseline, so each line is
                // placed at y plus about its font size and then y moves past it.
                gfx.DrawString(title, titleFont, XBrushes.Black, Margin, y + 16);
                y += 26;
                gfx.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm"), font, XBrushes.Black, Margin, y + 10);
                y += 24;

                int programNum = control.actual_program_num;
                // actual_program_num is shown to the user as the 1-based program number, while
                // processes_get receives that number minus one. If it returns null, the name
                // prints as "-" and the setting rows are skipped.
                MY_Process proc = control.processes_get(programNum - 1);
                gfx.DrawString("Program " + programNum + ": " + (proc != null ? proc.program_name : "-"), bold, XBrushes.Black, Margin, y + 10);
                y += 16;
                if (proc != null)
                {
                    foreach (string[] row in ProgramRows(proc))
                    {
                        gfx.DrawString(row[0], font, XBrushes.Black, Margin + 10, y + 10);
                        gfx.DrawString(row[1], font, XBrushes.Black, Margin + 200, y + 10);
                        y += 14;
                    }
                }
                y += 10;

                // Lowest point the image may reach; for a test report on A4 (842 points high) this
                // is 842 - 40 - 150 = 652, leaving 150 points for the message.
                double bottom = page.Height.Point - Margin - (message != null ? 150 : 0);
                if (data != null && data.DiagramImage != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The bitmap is re-encoded to PNG bytes. The factory passed to
                        // XImage.FromStream gives a fresh stream over those bytes on each call.
                        data.DiagramImage.Save(ms, ImageFormat.Png);
                        byte[] png = ms.ToArray();
                        using (XImage image = XImage.FromStream(() => new MemoryStream(png)))
                        {
                            double w = width;
                            // The image is scaled to the full width first: an 800 × 600 image at
                            // 515 points wide becomes 386.25 high. Math.Max(1, …) avoids dividing
                            // by a zero pixel size.
                            double h = w * image.PixelHeight / Math.Max(1, image.PixelWidth);
                            if (h > bottom - y)
                            {
                                // If the image does not fit above bottom, the height shrinks to
                                // the space left and the width follows the same ratio. If y is
                                // already past bottom, the size becomes zero.
                                h = Math.Max(0, bottom - y);
                                w = h * image.PixelWidth / Math.Max(1, image.PixelHeight);
                            }
                            gfx.DrawImage(image, Margin, y, w, h);
                            y += h + 14;
                        }
                    }
                }

                if (message != null)
                {
                    XTextFormatter tf = new XTextFormatter(gfx);
                    // Carriage returns are removed so that CRLF text breaks once per line. The
                    // text box runs from y down to the bottom margin.
                    tf.DrawString(message.Replace("\r", ""), font, XBrushes.Black,
                        new XRect(Margin, y, width, page.Height.Point - Margin - y), new TextFormatAlignment());
                }
            }
            document.Save(FileName);
        }

        /// <summary>
        /// The program as the soldering page shows it: a stage that is off shows "X".
        /// </summary>
        private static string[][] ProgramRows(MY_Process p)
        {
            // Each row is a label, looked up in settings.lang by key, paired with a value text.
            // Soldering is always shown as on.
            return new string[][]
            {
                new[] { settings.lang["Editing_Preheat1_text"], Zone(p.is_preheat1, p.preheat1_temp, p.preheat1_time) },
                new[] { settings.lang["Editing_Preheat2_text"], Zone(p.is_preheat2, p.preheat2_temp, p.preheat2_time) },
                new[] { settings.lang["Editing_Preheat3_text"], Zone(p.is_preheat3, p.preheat3_temp, p.preheat3_time) },
                new[] { settings.lang["Editing_Solder_text"], Zone(true, p.solder_temp, p.solder_time) },
                new[] { settings.lang["Editing_DoorOpen_temp_text"], p.dooropen_temp + " °C" },
                new[] { settings.lang["Editing_Hood_checkbox"], p.is_hood ? "ON" : "OFF" },
                new[] { settings.lang["FormSoldering_Bottom_heat_label"],
                    p.set_follow ? "Follow " + p.follow_temp + " °C" : "Set " + p.set_bot_temp + " °C" },
                new[] { settings.lang["FormSoldering_Temp_corr_label"],
                    p.is_temp_corr ? p.temp_corr_value + " at " + p.temp_corr_at : "No" },
                new[] { settings.lang["Editing_HeatUp_condition_text"], p.is_heatup_condition ? "Yes" : "No" },
            };
        }

        /// <summary>
        /// Zone(true, 150, 60) gives "150 °C, 60 s"; a stage that is off gives "X".
        /// </summary>
        private static string Zone(bool on, int temp, int time)
        {
            return on ? temp + " °C, " + time + " s" : "X";
        }
    }
}
