using System.Windows.Forms;

/// <summary>
/// The window of one configuration: the model information, the settings and the options of its
/// factory's target.
/// </summary>
public sealed class CommandData : Form
{
    private HandlerFactory factory;

    internal CommandData(HandlerFactory factory)
    {
        this.factory = factory;
        TabControl tabs = new TabControl();
        tabs.Dock = DockStyle.Fill;
        AddPage(tabs, "Model", new ModelInfoPanel(ref factory));
        AddPage(tabs, "Settings", new SettingsPanel(ref factory));
        AddPage(tabs, "Options", new OptionsPanel(ref factory));
        Controls.Add(tabs);
        Text = factory.GetTarget().GetDeviceConfig().GetModel().DispProductName;
    }

    private static void AddPage(TabControl tabs, string caption, Control panel)
    {
        TabPage page = new TabPage(caption);
        page.AutoScroll = true;
        panel.Dock = DockStyle.Top;
        page.Controls.Add(panel);
        tabs.TabPages.Add(page);
    }

    /// <summary>
    /// The factory this window edits.
    /// </summary>
    internal HandlerFactory GetFactory()
    {
        return factory;
    }
}
