namespace TestPdfFileWriter
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    public static class ExceptionReport
    {
        /// <summary>
        /// Returns the message followed only by stack lines mentioning PdfFileWriter. Ex must have
        /// been thrown, because a null StackTrace fails at Split.
        /// </summary>
        public static string[] GetMessageAndStack(Exception Ex)
        {
            string stackTrace = Ex.StackTrace;
            string[] collection = stackTrace.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> list = new List<string>();
            list.Add(Ex.Message);
            Trace.Write(Ex.Message);
            foreach (string str2 in collection)
            {
                if (str2.Contains("PdfFileWriter"))
                {
                    list.Add(str2);
                    Trace.Write(str2);
                }
            }
            return list.ToArray();
        }
    }
}
