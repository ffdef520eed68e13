/*
 * Shows a device target's model details in read-only fields: model code, model version, serial
 * number, voice version, repeater info and two option check boxes. The constructor caches feature
 * switches and the option flag, then builds the controls. On Load, ApplyTexts sets captions and
 * which rows are visible, and LoadModelValues fills the fields; both re-enter on the UI thread
 * when needed. LoadModelValues is also the target's refresh callback until Dispose unregisters it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using JALBETIX;
using JALBETIX.Windows.Forms;

public sealed class ModelInfoPanel : UserControl
{
    private HandlerFactory handlerFactory;
    private DeviceConfig deviceConfig;
    private FeatureSwitches featureSwitches;
    private FunctionCode functionCode;
    /// <summary>
    /// Read once at construction, so a later change in the model info doesn't show or hide the
    /// option row of an open panel.
    /// </summary>
    private bool hasOptionFunction;

#pragma warning disable
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tableLayout;
    private Label titleLabel;
    private Label modelCodeLabel;
    private Label serialNumberLabel;
    private Label voiceLabel;
    private Label repeaterLabel;
    private TextBox modelCodeTextBox;
    private TextBox serialNumberTextBox;
    private TextBox voiceTextBox;
    private TextBox repeaterTextBox;
    private Label modelVersionLabel;
    private TextBox modelVersionTextBox;
    private Label reservedLabel;
    private TextBox reservedTextBox;
    private Label optionLabel;
    private CheckBox denoiseCheckBox;
    private CheckBox bluetoothCheckBox;
#pragma warning restore

    internal ModelInfoPanel(ref HandlerFactory factory)
    {
        handlerFactory = factory;
        // Both ApplyTexts and LoadModelValues use these cached switches, so the rows that are
        // shown and the rows that are filled match.
        featureSwitches = factory.GetTarget().GetFeatureSwitches();
        functionCode = factory.GetTarget().GetDeviceConfig().GetFunctionCode();
        hasOptionFunction = factory.GetTarget().GetDeviceConfig().GetModelInfo().HasOptionFunction;
        InitializeComponent();
    }

    private void ModelInfoPanel_Load(object sender, EventArgs e)
    {
        ApplyTexts();
        LoadModelValues();
        // The refresh handler is registered after the first load, so later device reads update the
        // fields without reopening the panel. It is added on every Load event and removed on
        // Dispose.
        handlerFactory.GetTarget().AddRefreshHandler(LoadModelValues);
    }

    private void ApplyTexts()
    {
        // Runs this method again on the UI thread with a synchronous Invoke, then returns.
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(ApplyTexts));
            return;
        }

        if (!IsHandleCreated)
            return;

        // Suspending layout on the table and the control defers the many visibility and text
        // changes to one layout pass at the end.
        tableLayout.SuspendLayout();
        base.SuspendLayout();
        titleLabel.Text = TextResources.GetText(1280);
        // The chained assignment gives the label and text box one Visible value, so each row shows
        // or hides as a pair.
        modelCodeLabel.Visible = (modelCodeTextBox.Visible = featureSwitches.SupportsModelCode());
        if (featureSwitches.SupportsModelCode())
            modelCodeLabel.Text = TextResources.GetText(1536);
        modelVersionLabel.Visible = (modelVersionTextBox.Visible = featureSwitches.SupportsModelVersion());
        if (featureSwitches.SupportsModelVersion())
            modelVersionLabel.Text = TextResources.GetText(1537);
        serialNumberLabel.Visible = (serialNumberTextBox.Visible = featureSwitches.SupportsSerialNumber());
        if (featureSwitches.SupportsSerialNumber())
            serialNumberLabel.Text = TextResources.GetText(1538);
        voiceLabel.Visible = (voiceTextBox.Visible = featureSwitches.SupportsVoice());
        if (featureSwitches.SupportsVoice())
            voiceLabel.Text = TextResources.GetText(1540);
        repeaterLabel.Visible = (repeaterTextBox.Visible = featureSwitches.SupportsRepeater());
        if (featureSwitches.SupportsRepeater())
            repeaterLabel.Text = TextResources.GetText(1543);

        optionLabel.Text = TextResources.GetText(1887);
        bluetoothCheckBox.Text = TextResources.GetText(1884);
        denoiseCheckBox.Text = TextResources.GetText(1883);
        optionLabel.Visible = (bluetoothCheckBox.Visible = (denoiseCheckBox.Visible = hasOptionFunction));

        // With AutoCheck off, clicks don't toggle the boxes; only LoadModelValues sets Checked
        // from the device's function code.
        bluetoothCheckBox.AutoCheck = (denoiseCheckBox.AutoCheck = false);

        // The reserved row is always hidden, and this class never writes to it.
        reservedLabel.Visible = (reservedTextBox.Visible = false);
        tableLayout.ResumeLayout(false);
        tableLayout.PerformLayout();
        base.ResumeLayout(false);
        PerformLayout();
    }

    public void LoadModelValues()
    {
        // The config is fetched again on each call, before the thread check, so a null config
        // returns at once on whatever thread called.
        deviceConfig = handlerFactory.GetTarget().GetDeviceConfig();
        if (deviceConfig == null)
            return;

        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(LoadModelValues));
            return;
        }

        if (!IsHandleCreated)
            return;
        if (featureSwitches.SupportsModelCode())
            modelCodeTextBox.Text = deviceConfig.GetModelInfo().ModelCode;
        if (featureSwitches.SupportsModelVersion())
            modelVersionTextBox.Text = deviceConfig.GetModelVersion().ToString();

        if (featureSwitches.SupportsSerialNumber())
            serialNumberTextBox.Text = JALBETIX.SnNumber.TryCovertToSnNumberString(deviceConfig.GetSerialNumber());

        if (featureSwitches.SupportsVoice())
            voiceTextBox.Text = deviceConfig.GetVoiceVersion().ToString(4);
        if (featureSwitches.SupportsRepeater())
            repeaterTextBox.Text = deviceConfig.GetRepeaterInfo();

        // Without option functions the check boxes are left unchanged; ApplyTexts hides them in
        // that case.
        if (!hasOptionFunction)
            return;
        bluetoothCheckBox.Checked = deviceConfig.GetFunctionCode().BTFunction;
        denoiseCheckBox.Checked = deviceConfig.GetFunctionCode().DenoiseFunction;
    }

    /// <summary>
    /// Clicking empty table space selects the table itself, moving focus away from the read-only
    /// fields.
    /// </summary>
    private void TableLayout_Click(object sender, EventArgs e)
    {
        var panel = sender as TableLayoutPanel;
        panel?.Select();
    }

    protected override void Dispose(bool disposing)
    {
        // Removes the same method group that Load registered, so the target stops calling into the
        // disposed panel.
        if (disposing)
            handlerFactory.GetTarget().RemoveRefreshHandler(LoadModelValues);
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a four-column table whose outer 50% columns center the label and value columns, with
    /// 20-pixel spacer rows 0 and 9. Rows 1 to 8 hold model code, version, serial, voice, repeater,
    /// reserved, the option label with denoise, then bluetooth.
    /// </summary>
    private void InitializeComponent()
    {
        tableLayout = new TableLayoutPanel();
        modelCodeLabel = new Label();
        modelCodeTextBox = new TextBox();
        serialNumberTextBox = new TextBox();
        modelVersionTextBox = new TextBox();
        serialNumberLabel = new Label();
        modelVersionLabel = new Label();
        voiceLabel = new Label();
        reservedLabel = new Label();
        repeaterLabel = new Label();
        voiceTextBox = new TextBox();
        reservedTextBox = new TextBox();
        repeaterTextBox = new TextBox();
        titleLabel = new Label();
        optionLabel = new Label();
        denoiseCheckBox = new CheckBox();
        bluetoothCheckBox = new CheckBox();
        tableLayout.SuspendLayout();
        SuspendLayout();
        tableLayout.AutoScroll = true;
        tableLayout.AutoSize = true;
        tableLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayout.ColumnCount = 4;
        tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        tableLayout.ColumnStyles.Add(new ColumnStyle());
        tableLayout.ColumnStyles.Add(new ColumnStyle());
        tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        tableLayout.Controls.Add(modelCodeLabel, 1, 1);
        tableLayout.Controls.Add(modelCodeTextBox, 2, 1);
        tableLayout.Controls.Add(serialNumberTextBox, 2, 3);
        tableLayout.Controls.Add(modelVersionTextBox, 2, 2);
        tableLayout.Controls.Add(serialNumberLabel, 1, 3);
        tableLayout.Controls.Add(modelVersionLabel, 1, 2);
        tableLayout.Controls.Add(voiceLabel, 1, 4);
        tableLayout.Controls.Add(reservedLabel, 1, 6);
        tableLayout.Controls.Add(repeaterLabel, 1, 5);
        tableLayout.Controls.Add(voiceTextBox, 2, 4);
        tableLayout.Controls.Add(reservedTextBox, 2, 6);
        tableLayout.Controls.Add(repeaterTextBox, 2, 5);
        tableLayout.Controls.Add(optionLabel, 1, 7);
        tableLayout.Controls.Add(denoiseCheckBox, 2, 7);
        tableLayout.Controls.Add(bluetoothCheckBox, 2, 8);
        tableLayout.Dock = DockStyle.Fill;
        tableLayout.Location = new Point(0, 21);
        tableLayout.Name = ControlNames.Get(1615133981);
        tableLayout.RowCount = 10;
        tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        tableLayout.RowStyles.Add(new RowStyle());
        tableLayout.RowStyles.Add(new RowStyle());
        tableLayout.RowStyles.Add(new RowStyle());
        tableLayout.RowStyles.Add(new RowStyle());
        tableLayout.RowStyles.Add(new RowStyle());
        tableLayout.RowStyles.Add(new RowStyle());
        tableLayout.RowStyles.Add(new RowStyle());
        tableLayout.RowStyles.Add(new RowStyle());
        tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        tableLayout.Size = new Size(265, 246);
        tableLayout.TabIndex = 0;
        tableLayout.Click += TableLayout_Click;
        modelCodeLabel.Anchor = AnchorStyles.Right;
        modelCodeLabel.AutoSize = true;
        modelCodeLabel.Location = new Point(27, 27);
        modelCodeLabel.Name = ControlNames.Get(1615129998);
        modelCodeLabel.Size = new Size(29, 12);
        modelCodeLabel.TabIndex = 0;
        modelCodeLabel.Text = ControlNames.Get(1615130047);
        modelCodeTextBox.BackColor = SystemColors.Info;
        modelCodeTextBox.ImeMode = ImeMode.Disable;
        modelCodeTextBox.Location = new Point(62, 23);
        modelCodeTextBox.Name = ControlNames.Get(1615130024);
        modelCodeTextBox.ReadOnly = true;
        modelCodeTextBox.ShortcutsEnabled = false;
        modelCodeTextBox.Size = new Size(200, 21);
        modelCodeTextBox.TabIndex = 0;
        serialNumberTextBox.BackColor = SystemColors.Info;
        serialNumberTextBox.ImeMode = ImeMode.Disable;
        serialNumberTextBox.Location = new Point(62, 77);
        serialNumberTextBox.Name = ControlNames.Get(1615129945);
        serialNumberTextBox.ReadOnly = true;
        serialNumberTextBox.ShortcutsEnabled = false;
        serialNumberTextBox.Size = new Size(200, 21);
        serialNumberTextBox.TabIndex = 2;
        serialNumberTextBox.Text = ControlNames.Get(1615129935);
        modelVersionTextBox.BackColor = SystemColors.Info;
        modelVersionTextBox.ImeMode = ImeMode.Disable;
        modelVersionTextBox.Location = new Point(62, 50);
        modelVersionTextBox.Name = ControlNames.Get(1615129956);
        modelVersionTextBox.ReadOnly = true;
        modelVersionTextBox.ShortcutsEnabled = false;
        modelVersionTextBox.Size = new Size(200, 21);
        modelVersionTextBox.TabIndex = 1;
        serialNumberLabel.Anchor = AnchorStyles.Right;
        serialNumberLabel.AutoSize = true;
        serialNumberLabel.Location = new Point(15, 81);
        serialNumberLabel.Name = ControlNames.Get(1615129877);
        serialNumberLabel.Size = new Size(41, 12);
        serialNumberLabel.TabIndex = 1;
        serialNumberLabel.Text = ControlNames.Get(1615129861);
        modelVersionLabel.Anchor = AnchorStyles.Right;
        modelVersionLabel.AutoSize = true;
        modelVersionLabel.Location = new Point(3, 54);
        modelVersionLabel.Name = ControlNames.Get(1615129904);
        modelVersionLabel.Size = new Size(53, 12);
        modelVersionLabel.TabIndex = 12;
        modelVersionLabel.Text = ControlNames.Get(1615129889);
        voiceLabel.Anchor = AnchorStyles.Right;
        voiceLabel.AutoSize = true;
        voiceLabel.Location = new Point(3, 108);
        voiceLabel.Name = ControlNames.Get(1615123166);
        voiceLabel.Size = new Size(53, 12);
        voiceLabel.TabIndex = 2;
        voiceLabel.Text = ControlNames.Get(1615123193);
        reservedLabel.Anchor = AnchorStyles.Right;
        reservedLabel.AutoSize = true;
        reservedLabel.Location = new Point(15, 162);
        reservedLabel.Name = ControlNames.Get(1615123190);
        reservedLabel.Size = new Size(41, 12);
        reservedLabel.TabIndex = 1;
        reservedLabel.Text = ControlNames.Get(1615123102);
        repeaterLabel.Anchor = AnchorStyles.Right;
        repeaterLabel.AutoSize = true;
        repeaterLabel.Location = new Point(27, 135);
        repeaterLabel.Name = ControlNames.Get(1615123085);
        repeaterLabel.Size = new Size(29, 12);
        repeaterLabel.TabIndex = 4;
        repeaterLabel.Text = ControlNames.Get(1615123135);
        voiceTextBox.BackColor = SystemColors.Info;
        voiceTextBox.ImeMode = ImeMode.Disable;
        voiceTextBox.Location = new Point(62, 104);
        voiceTextBox.Name = ControlNames.Get(1615123112);
        voiceTextBox.ReadOnly = true;
        voiceTextBox.ShortcutsEnabled = false;
        voiceTextBox.Size = new Size(200, 21);
        voiceTextBox.TabIndex = 4;
        reservedTextBox.BackColor = SystemColors.Info;
        reservedTextBox.ImeMode = ImeMode.Disable;
        reservedTextBox.Location = new Point(62, 158);
        reservedTextBox.Name = ControlNames.Get(1615123027);
        reservedTextBox.ReadOnly = true;
        reservedTextBox.ShortcutsEnabled = false;
        reservedTextBox.Size = new Size(200, 21);
        reservedTextBox.TabIndex = 2;
        repeaterTextBox.BackColor = SystemColors.Info;
        repeaterTextBox.ImeMode = ImeMode.Disable;
        repeaterTextBox.Location = new Point(62, 131);
        repeaterTextBox.Name = ControlNames.Get(1615123067);
        repeaterTextBox.ReadOnly = true;
        repeaterTextBox.ShortcutsEnabled = false;
        repeaterTextBox.Size = new Size(200, 21);
        repeaterTextBox.TabIndex = 7;
        titleLabel.BackColor = Color.Silver;
        titleLabel.Dock = DockStyle.Top;
        titleLabel.Font = new Font(ControlNames.Get(1615127273), 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
        titleLabel.Location = new Point(0, 0);
        titleLabel.Name = ControlNames.Get(1615127266);
        titleLabel.Size = new Size(265, 21);
        titleLabel.TabIndex = 0;
        titleLabel.Text = ControlNames.Get(1615123053);
        titleLabel.TextAlign = ContentAlignment.MiddleCenter;
        optionLabel.Anchor = AnchorStyles.Right;
        optionLabel.AutoSize = true;
        optionLabel.Location = new Point(3, 187);
        optionLabel.Name = ControlNames.Get(1615122970);
        optionLabel.Size = new Size(53, 12);
        optionLabel.TabIndex = 1;
        optionLabel.Text = ControlNames.Get(1615122954);
        denoiseCheckBox.AutoSize = true;
        denoiseCheckBox.Location = new Point(62, 185);
        denoiseCheckBox.Name = ControlNames.Get(1615123003);
        denoiseCheckBox.Size = new Size(48, 16);
        denoiseCheckBox.TabIndex = 13;
        denoiseCheckBox.Text = ControlNames.Get(1615122990);
        denoiseCheckBox.UseVisualStyleBackColor = true;
        bluetoothCheckBox.AutoSize = true;
        bluetoothCheckBox.Location = new Point(62, 207);
        bluetoothCheckBox.Name = ControlNames.Get(1615123419);
        bluetoothCheckBox.Size = new Size(48, 16);
        bluetoothCheckBox.TabIndex = 14;
        bluetoothCheckBox.Text = ControlNames.Get(1615123392);
        bluetoothCheckBox.UseVisualStyleBackColor = true;
        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Controls.Add(tableLayout);
        Controls.Add(titleLabel);
        DoubleBuffered = true;
        Name = ControlNames.Get(1615123453);
        Size = new Size(265, 267);
        Load += ModelInfoPanel_Load;
        tableLayout.ResumeLayout(false);
        tableLayout.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
