/// <summary>
/// What the login dialog does: write the open configuration to a radio (alias) or read a radio
/// into a configuration (personality).
/// </summary>
public enum LoginMode
{
    Alias,
    Personality
}
