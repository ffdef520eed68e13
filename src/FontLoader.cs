using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using JALBETIX.DP104.Properties;

/// <summary>
/// The font set in the settings: the first family of the font file FontLibFile (a path beside the
/// program or absolute) at CurFont's size and style, else CurFont itself, else none (null).
/// </summary>
internal static class FontLoader
{
    private static PrivateFontCollection fontFiles;

    private static Font font;

    private static bool loaded;

    /// <summary>
    /// The configured font, loaded once and then returned as the same object; null when none is set.
    /// </summary>
    public static Font Load()
    {
        if (!loaded)
        {
            font = Settings.Default.CurFont;
            string file = Settings.Default.FontLibFile;
            if (!string.IsNullOrEmpty(file))
            {
                file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
                if (File.Exists(file))
                {
                    fontFiles = new PrivateFontCollection();
                    fontFiles.AddFontFile(file);
                    Font baseFont = font ?? Control.DefaultFont;
                    font = new Font(fontFiles.Families[0], baseFont.Size, baseFont.Style, baseFont.Unit);
                }
            }
            loaded = true;
        }
        return font;
    }

    /// <summary>
    /// Gives the configured font to each control of the collection and of their children; with no
    /// font set, the controls keep theirs.
    /// </summary>
    public static void Apply(Control.ControlCollection controls)
    {
        Font configured = Load();
        if (configured == null)
        {
            return;
        }
        foreach (Control control in controls)
        {
            control.Font = configured;
            Apply(control.Controls);
        }
    }
}
