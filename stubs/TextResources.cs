// Stand-in for the program's hidden table of user-interface texts, which the first commit does not hold.

/// <summary>
/// Answers every id with a token made from the id alone ("#" and the id); no text is decoded.
/// </summary>
internal static class TextResources
{
    public static string Get(int id)
    {
        return Token(id);
    }

    public static string GetString(int id)
    {
        return Token(id);
    }

    public static string GetText(int id)
    {
        return Token(id);
    }

    private static string Token(int id)
    {
        return "#" + id;
    }
}
