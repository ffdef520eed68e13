/// <summary>
/// A width and height pair: a table part's size in a ChannelTable, and a low/high byte pair of the
/// button settings (ModelHolder.Ranges, QuickCallRange).
/// </summary>
public class Dimensions
{
    private int width;
    private int height;

    public void SetWidth(int width)
    {
        this.width = width;
    }

    public int GetWidth()
    {
        return width;
    }

    public void SetHeight(int height)
    {
        this.height = height;
    }

    public int GetHeight()
    {
        return height;
    }
}

/// <summary>
/// One cell of a ChannelTable; the code uses no member of it.
/// </summary>
public class TableCell
{
}

/// <summary>
/// Element type of ModelHolder.FpgaParams; the code uses no member of it.
/// </summary>
public class FPGAParam
{
}
