/*
 * The main window builds a File menu. Its items create a configuration from the selection dialog,
 * open the login dialog to read from or write to a radio, or close the window. Each configuration
 * window, whether built here or handed back by the login dialog's callback, goes through
 * ShowChild, which makes it a maximized MDI child.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// The main window: an MDI container whose children are the open configurations.
/// </summary>
public sealed class MainForm : Form
{
    public MainForm()
    {
        MenuStrip menu = new MenuStrip();
        ToolStripMenuItem file = new ToolStripMenuItem("&File");
        file.DropDownItems.Add("&New...", null, NewMenuItem_Click);
        file.DropDownItems.Add("&Read from radio...", null, ReadMenuItem_Click);
        file.DropDownItems.Add("&Write to radio...", null, WriteMenuItem_Click);
        file.DropDownItems.Add(new ToolStripSeparator());
        file.DropDownItems.Add("E&xit", null, (sender, e) => Close());
        menu.Items.Add(file);
        MainMenuStrip = menu;
        Controls.Add(menu);
        // ShowChild sets MdiParent to this form, which Windows Forms only accepts when the form is
        // an MDI container.
        IsMdiContainer = true;
        Text = Application.ProductName;
        Width = 1024;
        Height = 768;
    }

    /// <summary>
    /// Builds a configuration of the model, sub-model and option chosen in the selection dialog.
    /// </summary>
    internal void NewMenuItem_Click(object sender, EventArgs e)
    {
        using (SelectionDialog dialog = new SelectionDialog())
        {
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            HandlerFactory factory = HandlerFactory.Create(dialog.GetSelectedModel(), dialog.GetSelectedSubModel(), true, dialog.GetFunctionCode());
            // When no factory is built for the chosen model, no window opens.
            if (factory != null)
            {
                ShowChild(new CommandData(factory));
            }
        }
    }

    private void ReadMenuItem_Click(object sender, EventArgs e)
    {
        ShowLogin(LoginMode.Personality);
    }

    private void WriteMenuItem_Click(object sender, EventArgs e)
    {
        ShowLogin(LoginMode.Alias);
    }

    private void ShowLogin(LoginMode mode)
    {
        using (LoginForm login = new LoginForm())
        {
            login.SetMode(mode);
            // This is registered before the dialog is shown, so any configuration the login hands
            // back becomes a child of this window.
            login.AddChildReady(ShowChild);
            login.ShowDialog(this);
        }
    }

    public void ShowChild(CommandData child)
    {
        child.MdiParent = this;
        child.WindowState = FormWindowState.Maximized;
        child.Show();
    }
}
