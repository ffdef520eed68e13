using System.Windows.Forms;

/// <summary>
/// Shows a message box over its owner; callable from any thread, since a Control owner that needs
/// Invoke gets the box on its own thread.
/// </summary>
internal static class MessageBoxHelper
{
    public static void Show(IWin32Window owner, string text)
    {
        Show(owner, text, string.Empty);
    }

    public static void Show(IWin32Window owner, string text, string caption)
    {
        Control control = owner as Control;
        if (control != null && control.InvokeRequired)
        {
            control.Invoke(new MethodInvoker(() => MessageBox.Show(owner, text, caption)));
            return;
        }
        MessageBox.Show(owner, text, caption);
    }
}
