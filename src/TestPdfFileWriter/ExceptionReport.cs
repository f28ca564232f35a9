/*
 * Turns an exception into a string array holding its message followed by only those stack-trace
 * lines that contain "PdfFileWriter", writing each kept entry to Trace as well.
 */
namespace TestPdfFileWriter
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    public static class ExceptionReport
    {
        public static string[] GetMessageAndStack(Exception Ex)
        {
            string stackTrace = Ex.StackTrace;
            // Splitting on both CR and LF with RemoveEmptyEntries gives one entry per frame,
            // whatever the line ending.
            string[] stackLines = stackTrace.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> list = new List<string>();
            list.Add(Ex.Message);
            Trace.Write(Ex.Message);
            foreach (string stackLine in stackLines)
            {
                if (stackLine.Contains("PdfFileWriter"))
                {
                    list.Add(stackLine);
                    Trace.Write(stackLine);
                }
            }
            return list.ToArray();
        }
    }
}
