/// <summary>
/// Base of the commands; each says which response it asks for.
/// </summary>
internal abstract class CommandBase
{
    public abstract ResponseKind GetResponseKind();
}

/// <summary>
/// Kind of response a command asks for.
/// </summary>
internal enum ResponseKind
{
    Text
}
