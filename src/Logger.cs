using System;

/// <summary>
/// Progress log on the console: Write starts a line with a step's title, then Done, Failed or
/// Complete ends it with the outcome.
/// </summary>
internal static class Logger
{
    private static bool lineOpen;

    /// <summary>
    /// Ends any open line and restores the console colour, so a new transfer starts clean.
    /// </summary>
    public static void Reset()
    {
        EndLine();
        Console.ResetColor();
    }

    /// <summary>
    /// Writes a line with the time, marking the start of a transfer.
    /// </summary>
    public static void Begin()
    {
        Line(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " ----", ConsoleColor.Gray);
    }

    public static void Write(string text)
    {
        Write(text, ConsoleColor.Gray);
    }

    public static void Write(string text, ConsoleColor color)
    {
        EndLine();
        Console.ForegroundColor = color;
        Console.Write(text);
        Console.ResetColor();
        lineOpen = true;
    }

    /// <summary>
    /// Writes the bytes as hex on a line of their own.
    /// </summary>
    public static void Write(byte[] data)
    {
        Line(data == null ? string.Empty : BitConverter.ToString(data).Replace("-", " "), ConsoleColor.DarkGray);
    }

    /// <summary>
    /// Ends the step as done, or as skipped when <paramref name="skipped"/> is true.
    /// </summary>
    public static void Done(bool skipped)
    {
        Outcome(skipped ? " skipped" : " done", skipped ? ConsoleColor.DarkGray : ConsoleColor.Green);
    }

    /// <summary>
    /// Ends the step with the caller's message about how it ended.
    /// </summary>
    public static void Done(string message)
    {
        Outcome(" " + message, ConsoleColor.Yellow);
    }

    public static void Failed()
    {
        Outcome(" failed", ConsoleColor.Red);
    }

    /// <summary>
    /// Marks the whole transfer as complete.
    /// </summary>
    public static void Complete()
    {
        Line("complete", ConsoleColor.Green);
    }

    private static void Outcome(string text, ConsoleColor color)
    {
        Console.ForegroundColor = color;
        Console.WriteLine(text);
        Console.ResetColor();
        lineOpen = false;
    }

    private static void Line(string text, ConsoleColor color)
    {
        EndLine();
        Outcome(text, color);
    }

    private static void EndLine()
    {
        if (lineOpen)
        {
            Console.WriteLine();
            lineOpen = false;
        }
    }
}

/// <summary>
/// The object GlobalSettings hands out through GetHandler/SetHandler; only named, no member is used.
/// </summary>
internal sealed class Logger2
{
}
