/*
 * Builds a configuration through HandlerFactory, seeds its records, then shows a panel on it in a
 * PanelHost, so the panel reads the records when its form loads. Each test checks the controls,
 * edits them and moves the focus out with MoveFocusAway, which is when the panel validates and
 * writes back. A refused value keeps the focus and leaves the record unchanged. ModalWatcher's
 * Messages hold the messages shown meanwhile and stay empty when every edit is accepted.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The panels of a configuration window, each shown in a form (under Xvfb): they show the records
/// of the configuration and write edits back when the focus leaves them.
/// </summary>
public class PanelTests
{
    /// <summary>
    /// Uses the option model and its first channel pair. A char such as '3' widens to its code 51,
    /// binary 110011, so bits 0 and 1 are both set, while '0' is 48 with both clear.
    /// </summary>
    private static HandlerFactory NewFactory(int optionCode)
    {
        ProductModel model = ModelCatalog.GetOptionModel();
        return HandlerFactory.Create(model, model.GetChannels()[0], true, new FifthOptionFunction(optionCode));
    }

    [Fact]
    public void SettingsPanel_ShowsValuesAndWritesEditsBackOnValidation()
    {
        HandlerFactory factory = NewFactory('3');
        DeviceSettings settings = factory.GetTarget().GetDeviceSettings();
        // The values are set before the panel exists, because PanelHost shows the form in its
        // constructor and the panel reads them then.
        settings.ChName("Alpha");
        settings.CallID(1234);
        settings.Switch1(true);
        settings.WorkMode(1);
        using (ModalWatcher watcher = new ModalWatcher())
        using (PanelHost host = new PanelHost(new SettingsPanel(ref factory)))
        {
            TextBox name = Forms.Field<TextBox>(host.Panel, "chNameTextBox");
            NumericUpDown callId = Forms.Field<NumericUpDown>(host.Panel, "digitalIdUpDown");
            CheckBox switch1 = Forms.Field<CheckBox>(host.Panel, "switch1CheckBox");
            ComboBox workMode = Forms.Field<ComboBox>(host.Panel, "workModeComboBox");
            Assert.Equal("Alpha", name.Text);
            Assert.Equal(1234m, callId.Value);
            Assert.True(switch1.Checked);
            Assert.Equal(1, workMode.SelectedIndex);

            name.Text = "Bravo";
            callId.Value = 4321m;
            switch1.Checked = false;
            workMode.SelectedIndex = 0;
            // Only the name box is left, yet all four edits are expected in the settings
            // afterwards, so validation writes back the whole panel, not just the control losing
            // focus.
            Assert.True(host.MoveFocusAway(name));

            Assert.Equal("Bravo", settings.ChName());
            Assert.Equal(4321, settings.CallID());
            Assert.False(settings.Switch1());
            Assert.Equal(0, settings.WorkMode());
            Assert.Empty(watcher.Messages);
        }
    }

    [Theory]
    [InlineData("")]
    [InlineData("Seventeen chars!!")]
    public void SettingsPanel_EmptyOrLongerThan16ChannelName_IsRejected(string channelName)
    {
        HandlerFactory factory = NewFactory('0');
        DeviceSettings settings = factory.GetTarget().GetDeviceSettings();
        settings.ChName("Alpha");
        using (ModalWatcher watcher = new ModalWatcher())
        using (PanelHost host = new PanelHost(new SettingsPanel(ref factory)))
        {
            TextBox name = Forms.Field<TextBox>(host.Panel, "chNameTextBox");
            name.Text = channelName;
            // Confirms the box kept all 17 characters, so the refusal comes from validation and
            // not from a length limit on the box.
            Assert.Equal(channelName.Length, name.TextLength);

            // The message shown is text 5645, and the old name stays in the settings.
            Assert.False(host.MoveFocusAway(name));

            Assert.Equal(new[] { TextResources.GetString(5645) }, watcher.Messages);
            Assert.Equal("Alpha", settings.ChName());
            // A valid name is put back before the using blocks end, so the box does not hold the
            // refused text while the form is disposed.
            name.Text = "Alpha";
        }
    }

    [Fact]
    public void OptionsPanel_ShowsValuesAndWritesEditsBackOnValidation()
    {
        HandlerFactory factory = NewFactory('0');
        BitfieldSink flags = factory.GetTarget().GetBitfield();
        flags.SetOnlyMode(7);
        flags.SetNotAllowHang(true);
        flags.SetNotHelp(false);
        flags.SetNotGetWeather(true);
        flags.SetServerModel(3);
        flags.SetUnlockPassword("123456");
        using (ModalWatcher watcher = new ModalWatcher())
        using (PanelHost host = new PanelHost(new OptionsPanel(ref factory)))
        {
            NumericUpDown onlyMode = Forms.Field<NumericUpDown>(host.Panel, "nudOnlyMode");
            CheckBox notAllowHang = Forms.Field<CheckBox>(host.Panel, "cbNotAllowHang");
            CheckBox notHelp = Forms.Field<CheckBox>(host.Panel, "cbNotHelp");
            CheckBox notGetWeather = Forms.Field<CheckBox>(host.Panel, "cbNotGetWeather");
            ComboBox serverModel = Forms.Field<ComboBox>(host.Panel, "cboServerModel");
            TextBox unlockPassword = Forms.Field<TextBox>(host.Panel, "pbNotUnlockPassword");
            Assert.Equal(7m, onlyMode.Value);
            Assert.True(notAllowHang.Checked);
            Assert.False(notHelp.Checked);
            Assert.True(notGetWeather.Checked);
            // SelectedValue is compared with the number 3, so the combo box's items carry server
            // model numbers as values, not as positions.
            Assert.Equal(3, serverModel.SelectedValue);
            Assert.Equal("123456", unlockPassword.Text);
            // The password label must have its own caption, not the weather box's.
            Assert.NotEqual(notGetWeather.Text, Forms.Field<Label>(host.Panel, "lblNotUnlockPassword").Text);

            onlyMode.Value = 12m;
            notAllowHang.Checked = false;
            notHelp.Checked = true;
            notGetWeather.Checked = false;
            serverModel.SelectedValue = 1;
            unlockPassword.Text = "654321";
            Assert.True(host.MoveFocusAway(unlockPassword));

            Assert.Equal(12, flags.GetOnlyMode());
            Assert.False(flags.GetNotAllowHang());
            Assert.True(flags.GetNotHelp());
            Assert.False(flags.GetNotGetWeather());
            Assert.Equal(1, flags.GetServerModel());
            Assert.Equal("654321", flags.GetUnlockPassword());
            Assert.Empty(watcher.Messages);
        }
    }

    [Fact]
    public void OptionsPanel_ServerModelOfNoEntry_ShowsAndSavesTheFirst()
    {
        HandlerFactory factory = NewFactory('0');
        BitfieldSink flags = factory.GetTarget().GetBitfield();
        // 7 matches no entry of the combo box, which then shows its first entry; leaving it saves
        // that entry's value, 0, over the 7.
        flags.SetServerModel(7);
        using (ModalWatcher watcher = new ModalWatcher())
        using (PanelHost host = new PanelHost(new OptionsPanel(ref factory)))
        {
            ComboBox serverModel = Forms.Field<ComboBox>(host.Panel, "cboServerModel");
            Assert.Equal(0, serverModel.SelectedIndex);

            Assert.True(host.MoveFocusAway(serverModel));

            Assert.Equal(0, flags.GetServerModel());
        }
    }

    /// <summary>Option characters '0'-'3': bit 0 is the denoise function, bit 1 Bluetooth.</summary>
    [Theory]
    [InlineData('0', false, false)]
    [InlineData('1', true, false)]
    [InlineData('2', false, true)]
    [InlineData('3', true, true)]
    public void ModelInfoPanel_ShowsModelCodeAndOptionFunctions(char optionCode, bool denoise, bool bluetooth)
    {
        HandlerFactory factory = NewFactory(optionCode);
        using (ModalWatcher watcher = new ModalWatcher())
        using (PanelHost host = new PanelHost(new ModelInfoPanel(ref factory)))
        {
            Assert.Equal(ModelCatalog.GetOptionModel().ModelCode, Forms.Field<TextBox>(host.Panel, "modelCodeTextBox").Text);
            CheckBox denoiseBox = Forms.Field<CheckBox>(host.Panel, "denoiseCheckBox");
            CheckBox bluetoothBox = Forms.Field<CheckBox>(host.Panel, "bluetoothCheckBox");
            Assert.True(denoiseBox.Visible);
            Assert.True(bluetoothBox.Visible);
            Assert.Equal(denoise, denoiseBox.Checked);
            Assert.Equal(bluetooth, bluetoothBox.Checked);
        }
    }

    [Fact]
    public void ModelInfoPanel_ModelWithoutOptionFunctions_HidesOptionBoxes()
    {
        // First throws if every catalogue model has option functions, so the test needs at least
        // one model without them.
        ProductModel model = ModelCatalog.GetAllModels().First(m => !m.HasOptionFunction);
        HandlerFactory factory = HandlerFactory.Create(model, model.GetChannels()[0], true, null);
        using (ModalWatcher watcher = new ModalWatcher())
        using (PanelHost host = new PanelHost(new ModelInfoPanel(ref factory)))
        {
            Assert.Equal(model.ModelCode, Forms.Field<TextBox>(host.Panel, "modelCodeTextBox").Text);
            Assert.False(Forms.Field<CheckBox>(host.Panel, "denoiseCheckBox").Visible);
            Assert.False(Forms.Field<CheckBox>(host.Panel, "bluetoothCheckBox").Visible);
        }
    }
}

/// <summary>
/// A shown form holding one panel (its Load runs on Show) and a button outside it to move the
/// focus to, as a click elsewhere in the window does.
/// </summary>
internal sealed class PanelHost : Form
{
    /// <summary>
    /// The only other focusable control on the form, outside the panel, so focusing it makes the
    /// panel's control lose focus and validate.
    /// </summary>
    private readonly Button away = new Button();

    public PanelHost(Control panel)
    {
        Panel = panel;
        away.Text = "Away";
        away.Dock = DockStyle.Bottom;
        Controls.Add(panel);
        Controls.Add(away);
        // Shown at once, so the panel has loaded its values and its controls can take the focus as
        // soon as the constructor returns.
        Show();
    }

    public Control Panel { get; }

    /// <summary>Focuses the control, then the button outside the panel; false when validation kept the focus.</summary>
    public bool MoveFocusAway(Control control)
    {
        // The control must hold the focus first, or leaving it would not run its validation.
        Assert.True(control.Focus());
        return away.Focus() && away.Focused;
    }
}
