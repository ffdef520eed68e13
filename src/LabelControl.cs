/// <summary>
/// One short-message slot: its number, which is written as the slot byte, and a text of up to 280
/// bytes on the wire. A slot with text is in use.
/// </summary>
public class LabelControl
{
    private readonly int id;

    public LabelControl(int id)
    {
        this.id = id;
    }

    public int ID
    {
        get { return id; }
    }

    public string Text { get; set; }

    /// <summary>
    /// The text's length in characters; 0 for no text.
    /// </summary>
    public int GetUsedLength()
    {
        return Text == null ? 0 : Text.Length;
    }
}

/// <summary>
/// The reference a PositionKey holds; the code uses no member of it.
/// </summary>
internal class SlotOwner
{
}
