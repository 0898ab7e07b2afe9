using System.Diagnostics;

namespace IS.Helper
{
    /// <summary>
    /// Diagnostic output for errors that are caught and not passed on.
    /// </summary>
    public static class Injection
    {
        public static void WriteLine(object value)
        {
            Trace.WriteLine(value);
        }

        public static string Truncate(string text, int maxLength)
        {
            return text.Length <= maxLength ? text : text.Substring(0, maxLength);
        }
    }
}
