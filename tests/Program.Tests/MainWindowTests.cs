using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms keeps one list of open forms for all threads and a modal dialog disables
// every open form, so the window tests must not run beside each other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The main window, shown for real (under Xvfb): New builds a configuration window of the model
/// chosen in the selection dialog, and the login dialog refuses a transfer while the program is
/// not licensed.
/// </summary>
public class MainWindowTests
{
    [Fact]
    public void New_OpensConfigurationWindowOfChosenModel()
    {
        ProductModel model = ModelCatalog.GetOptionModel();
        FunctionCode option = model.OptionFunctionList[3];
        using (ModalWatcher watcher = new ModalWatcher(form => PickInSelectionDialog(form, model, 2, option)))
        using (MainForm main = new MainForm())
        {
            main.Show();

            main.NewMenuItem_Click(main, EventArgs.Empty);

            Assert.False(watcher.TimedOut);
            CommandData child = Assert.IsType<CommandData>(Assert.Single(main.MdiChildren));
            HandlerFactory factory = child.GetFactory();
            DeviceConfig config = factory.GetTarget().GetDeviceConfig();
            Assert.Same(model, config.GetModel());
            Assert.Equal(model.GetChannels()[2], config.GetSerial());
            Assert.Equal(option.CodeNumber, config.GetFunctionCode().CodeNumber);
            Assert.Same(factory, Forms.Field<HandlerFactory>(Forms.Single<ModelInfoPanel>(child), "handlerFactory"));
            Assert.Same(factory, Forms.Field<HandlerFactory>(Forms.Single<SettingsPanel>(child), "factory"));
            Assert.Same(factory, Forms.Field<HandlerFactory>(Forms.Single<OptionsPanel>(child), "factory"));
        }
    }

    /// <summary>Once the selection dialog is up, picks the model, sub-model and option and clicks OK.</summary>
    private static void PickInSelectionDialog(Form form, ProductModel model, int subModel, FunctionCode option)
    {
        SelectionDialog dialog = form as SelectionDialog;
        if (dialog == null)
        {
            return;
        }
        dialog.BeginInvoke(new MethodInvoker(() =>
        {
            ModelPicker picker = Forms.Field<ModelPicker>(dialog, "modelPicker");
            Forms.Field<ComboBox>(picker, "_modelSelector").SelectedItem = model;
            Forms.Field<ComboBox>(picker, "_optionCheck").SelectedIndex = subModel;
            Forms.Field<ComboBox>(picker, "_functionOptionComboBox").SelectedValue = option.CodeNumber;
            Forms.Field<Button>(dialog, "okButton").PerformClick();
        }));
    }

    /// <summary>
    /// OK in either mode (alias over an open configuration, personality over none) shows the
    /// licence refusal, starts no worker, opens no port and gives the buttons back.
    /// </summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void LoginOk_UnlicensedProgram_IsRefusedWithoutTransfer(bool alias)
    {
        using (ModalWatcher watcher = new ModalWatcher())
        using (MainForm main = new MainForm())
        using (LoginForm login = new LoginForm())
        {
            main.Show();
            if (alias)
            {
                ProductModel model = ModelCatalog.GetRootModel();
                main.ShowChild(new CommandData(HandlerFactory.Create(model, model.GetChannels()[0], true, null)));
            }
            login.SetMode(alias ? LoginMode.Alias : LoginMode.Personality);
            bool clicked = false, busy = true, okEnabled = false, cancelEnabled = false;
            object link = null;
            ProgressBarStyle progress = ProgressBarStyle.Marquee;
            login.Shown += (sender, e) => login.BeginInvoke(new MethodInvoker(() =>
            {
                Forms.Field<Button>(login, "okButton").PerformClick();
                clicked = true;
                busy = Forms.Field<BackgroundWorker>(login, "_worker").IsBusy;
                link = Forms.Field<IDeviceLink>(login, "_link");
                okEnabled = Forms.Field<Button>(login, "okButton").Enabled;
                cancelEnabled = Forms.Field<Button>(login, "cancelButton").Enabled;
                progress = Forms.Field<ProgressBar>(login, "progressBar").Style;
                login.Close();
            }));

            login.ShowDialog(main);

            Assert.False(watcher.TimedOut);
            Assert.True(clicked);
            Assert.Equal(new[] { TextResources.GetString(5662) }, watcher.Messages);
            Assert.False(busy);
            Assert.Null(link);
            Assert.True(okEnabled);
            Assert.True(cancelEnabled);
            Assert.NotEqual(ProgressBarStyle.Marquee, progress);
        }
    }
}

/// <summary>
/// Answers the modal forms that open on the test's thread while it runs (a timer on the message
/// loop of the dialog shown): every message box is recorded and closed (Mono's message box is a
/// Form holding its text in msgbox_text); any other modal form is handed once to the answer given;
/// past the deadline every modal form is closed and TimedOut is set, so no test hangs on a dialog.
/// Dispose it after the forms of the test, since closing a form can run validation again.
/// </summary>
internal sealed class ModalWatcher : IDisposable
{
    private readonly Timer timer = new Timer { Interval = 50 };
    private readonly Action<Form> answer;
    private readonly DateTime deadline;
    private readonly HashSet<Form> answered = new HashSet<Form>();

    public ModalWatcher(Action<Form> answer = null, int seconds = 15)
    {
        this.answer = answer;
        deadline = DateTime.Now.AddSeconds(seconds);
        timer.Tick += Tick;
        timer.Start();
    }

    public List<string> Messages { get; } = new List<string>();

    public bool TimedOut { get; private set; }

    private void Tick(object sender, EventArgs e)
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
        {
            if (!form.Modal || form.IsDisposed || form.InvokeRequired)
            {
                continue;
            }
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(form));
                form.Close();
            }
            else if (DateTime.Now > deadline)
            {
                TimedOut = true;
                form.Close();
            }
            else if (answer != null && answered.Add(form))
            {
                answer(form);
            }
        }
    }

    public void Dispose()
    {
        timer.Stop();
        timer.Dispose();
    }
}

/// <summary>Reflection and control-tree helpers of the window tests.</summary>
internal static class Forms
{
    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    public static T Single<T>(Control root) where T : Control
    {
        return Assert.Single(Descendants(root).OfType<T>());
    }

    private static IEnumerable<Control> Descendants(Control root)
    {
        foreach (Control child in root.Controls)
        {
            yield return child;
            foreach (Control descendant in Descendants(child))
            {
                yield return descendant;
            }
        }
    }
}
