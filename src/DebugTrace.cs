/*
 * Empty trace hook; calls to it are dropped unless DEBUG is defined.
 */
using JALBETIX.DP104;

internal sealed class DebugTrace
{
    [System.Diagnostics.Conditional("DEBUG")]
    public static void WriteDebug(string message)
    {
    }
}
