/// <summary>
/// A command whose response is text. Caption is an overloaded get/set pair around one string.
/// </summary>
internal sealed class TextHolder : CommandBase
{
    private string caption;
    public string Caption()
    {
        return caption;
    }
    public void Caption(string value)
    {
        caption = value;
    }

    public override ResponseKind GetResponseKind()
    {
        return ResponseKind.Text;
    }
}
