using System.Diagnostics;

namespace IS.Helper
{
    /// <summary>
    /// Stops in an attached debugger in debug builds; release builds drop the calls.
    /// </summary>
    public static class DebugOnly
    {
        [Conditional("DEBUG")]
        public static void NotImplemented()
        {
            Break();
        }

        [Conditional("DEBUG")]
        public static void Break()
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }
    }
}
