// Stand-in for the program's hidden table of control names and fixed strings, which the first commit does not hold.

/// <summary>
/// Answers every id with a token made from the id alone (8 hex digits); no text is decoded.
/// </summary>
internal static class ControlNames
{
    public static string Get(int id)
    {
        return Token(id);
    }

    public static string GetString(int id)
    {
        return Token(id);
    }

    public static string Lookup(int id)
    {
        return Token(id);
    }

    private static string Token(int id)
    {
        return id.ToString("X8");
    }
}
