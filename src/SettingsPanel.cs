/*
 * Builds a scrollable device settings panel whose rows are shown, captioned and filled according
 * to the target's feature flags, and copies edits back into the target's settings object. The
 * constructor caches the feature flags and the option-function switch from the handler factory's
 * target, then creates the controls. On Load, ApplyFeatures hides unsupported rows, sets localized
 * captions and fills the combo lists; LoadValues then copies the target's settings into the
 * controls and is registered as a parameter callback so later changes refresh the panel. When the
 * panel passes validation, SaveValues writes the controls back into the same settings object,
 * gated by the same feature checks as loading and display.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JALBETIX.Windows.Forms;

/// <summary>
/// Sealed user control that owns all its child controls; every public behaviour runs through the
/// Load and Validated events wired at the end of InitializeComponent.
/// </summary>
public sealed class SettingsPanel : UserControl
{
    /// <summary>
    /// Source of the target device; the settings, feature flags and device config are all reached
    /// through factory.GetTarget() each time they are needed.
    /// </summary>
    private HandlerFactory factory;
    /// <summary>
    /// Settings object last fetched by LoadValues; SaveValues writes into this same instance and
    /// returns at once while it is null, so edits made before a successful load are not stored.
    /// </summary>
    private DeviceSettings settings;
    /// <summary>
    /// Feature flags read once in the constructor; each row's visibility, load and save use the
    /// same predicate, so a hidden row is also neither loaded nor saved.
    /// </summary>
    private FeatureFlags features;
    /// <summary>
    /// Cached at construction; gates the denoise and Bluetooth check boxes in ApplyFeatures,
    /// LoadValues and SaveValues alike.
    /// </summary>
    private bool hasOptionFunction;
    private IContainer components;
    private Label titleLabel;
    private Label digitalIdLabel;
    private PasswordBox aesKeyBox;
    private Label aesKeyLabel;
    private TableLayoutPanel tableLayoutPanel3;
    private Label chNameLabel;
    private Label time1Label;
    private Label time2Label;
    private Label time3Label;
    private CheckBox switch2CheckBox;
    /// <summary>
    /// When checked, UpdateEnabledState disables switch9, switch10, switch11 and the
    /// scan-transmission combo; their values are still loaded and saved.
    /// </summary>
    private CheckBox masterSwitchCheckBox;
    private CheckBox switch9CheckBox;
    private CheckBox switch10CheckBox;
    private Label offsetLabel;
    private ExNumericUpDown offsetUpDown;
    private ExNumericUpDown time3UpDown;
    private ExNumericUpDown time2UpDown;
    private ExNumericUpDown time1UpDown;
    private TextBox chNameTextBox;
    private Label radioSettingsLabel;
    private Label option1Label;
    private ComboBox option1ComboBox;
    private Label level2Label;
    private ExNumericUpDown level2UpDown;
    private ComboBox scanTransmissionComboBox;
    private Label scanTransmissionLabel;
    private CheckBox switch1CheckBox;
    private CheckBox autoLevelCheckBox;
    private Label levelLabel;
    private ExNumericUpDown levelUpDown;
    private ComboBox option2ComboBox;
    private Label option2Label;
    private ExNumericUpDown digitalIdUpDown;
    private Label workModeLabel;
    private ComboBox workModeComboBox;
    private ComboBox versionComboBox;
    private Label versionLabel;
    private Label repeaterIdLabel;
    private ExNumericUpDown repeaterIdUpDown;
    private ComboBox encryptComboBox;
    private Label encryptLabel;
    private Label encryptKeyLabel;
    private PasswordBox encryptKeyBox;
    private CheckBox switch3CheckBox;
    private CheckBox switch4CheckBox;
    private CheckBox switch5CheckBox;
    private Label squelchLabel;
    private ExNumericUpDown squelchUpDown;
    private CheckBox switch11CheckBox;
    private Label time4Label;
    private ExNumericUpDown time4UpDown;
    private PasswordBox passwordBox;
    private Label passwordLabel;
    private CheckBox switch6CheckBox;
    private Label speakLabel;
    private ComboBox speakComboBox;
    private CheckBox switch7CheckBox;
    private CheckBox denoiseCheckBox;
    private CheckBox bluetoothCheckBox;
    private CheckBox bluetoothOptionCheckBox;

    /// <summary>
    /// Caches hasOptionFunction and features before InitializeComponent, so the panel reflects the
    /// target's capabilities as they were at construction; the factory parameter is only read.
    /// </summary>
    internal SettingsPanel(ref HandlerFactory handlerFactory)
    {
        factory = handlerFactory;
        hasOptionFunction = handlerFactory.GetTarget().GetDeviceConfig().OptionInfo().HasOptionFunction;
        features = handlerFactory.GetTarget().GetFeatureFlags();
        InitializeComponent();
    }

    /// <summary>
    /// Order matters: ApplyFeatures must fill the combo lists and raise the ID maxima before
    /// LoadValues assigns SelectedIndex and Value, because ComboBox throws
    /// ArgumentOutOfRangeException for an index past its item count and NumericUpDown does the same
    /// for a value outside its range. For example, an EncryptType of 2 needs the three encrypt
    /// items to exist first.
    /// </summary>
    private void SettingsPanel_Load(object sender, EventArgs e)
    {
        ApplyFeatures();
        LoadValues();
        // Registered only after the first load; the target may run this callback from another
        // thread, which is why LoadValues re-invokes itself on the UI thread.
        factory.GetTarget().AddParamCallback(new MethodInvoker(LoadValues));
    }

    /// <summary>
    /// Runs once the panel as a whole has passed validation; SaveValues is the only path from the
    /// controls back into settings.
    /// </summary>
    private void SettingsPanel_Validated(object sender, EventArgs e)
    {
        SaveValues();
    }

    /// <summary>
    /// Re-enters on the UI thread through Invoke when called from another thread, and does nothing
    /// if the window handle does not exist yet, leaving every row as designed.
    /// </summary>
    private void ApplyFeatures()
    {
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(ApplyFeatures));
            return;
        }

        if (IsHandleCreated)
        {
            // Layout is suspended on both the table and the panel so the many Visible and Text
            // changes below produce one layout pass at the end instead of one per change.
            tableLayoutPanel3.SuspendLayout();
            SuspendLayout();
            titleLabel.Text = TextResources.GetString(1281);
            // Each row follows this pattern: label and editor share one Visible flag, and the
            // caption is replaced with a localized string only when the feature is present; hidden
            // rows keep their designer text.
            chNameLabel.Visible = chNameTextBox.Visible = features.IsChNameFunction();
            if (features.IsChNameFunction()) chNameLabel.Text = TextResources.GetString(1792);
            digitalIdLabel.Visible = digitalIdUpDown.Visible = features.IsDigitalIDFunction();
            if (features.IsDigitalIDFunction())
            {
                digitalIdLabel.Text = TextResources.GetString(1793);
                // These maxima from CallIdentity replace the designer values before LoadValues
                // assigns Value, so stored IDs up to those limits can be shown without a range
                // exception.
                digitalIdUpDown.Maximum = CallIdentity.MaxDigitalID;
            }
            repeaterIdLabel.Visible = repeaterIdUpDown.Visible = features.IsRptIDFunction();
            if (features.IsRptIDFunction())
            {
                repeaterIdLabel.Text = TextResources.GetString(1831);
                repeaterIdUpDown.Maximum = CallIdentity.MaxRepeaterID;
            }
            aesKeyLabel.Visible = aesKeyBox.Visible = features.IsAESKeyFunction();
            if (features.IsAESKeyFunction()) aesKeyLabel.Text = TextResources.GetString(1794);
            encryptLabel.Visible = encryptComboBox.Visible = features.IsEncryptFunction();
            if (features.IsEncryptFunction())
            {
                encryptLabel.Text = TextResources.GetString(1836);
                // The position of each item is the value EncryptType stores and reads back;
                // encryptComboBox_SelectedIndexChanged treats position 0 as the only choice that
                // disables the key box.
                encryptComboBox.Items.AddRange(new object[]
                    {TextResources.GetString(1833), TextResources.GetString(1863), TextResources.GetString(1864)});
            }
            encryptKeyLabel.Visible = encryptKeyBox.Visible = features.IsEncryptKeyFunction();
            if (features.IsEncryptKeyFunction()) encryptKeyLabel.Text = TextResources.GetString(1865);
            workModeLabel.Visible = workModeComboBox.Visible = features.IsWorkModeFunction();
            if (features.IsWorkModeFunction())
            {
                workModeLabel.Text = TextResources.GetString(1845);
                workModeComboBox.Items.Clear();
                // The extended list adds a third entry; a stored WorkMode of 2 can only be
                // selected after this branch ran, since index 2 on the two-item list is out of
                // range.
                if (features.IsWorkModeExtended())
                    workModeComboBox.Items.AddRange(new object[]
                        {TextResources.GetString(1842), TextResources.GetString(1843), TextResources.GetString(1875)});
                else
                    workModeComboBox.Items.AddRange(new object[]
                        {TextResources.GetString(1842), TextResources.GetString(1843)});
            }
            switch1CheckBox.Visible = features.IsSwitch1Function();
            if (features.IsSwitch1Function()) switch1CheckBox.Text = TextResources.GetString(1848);
            autoLevelCheckBox.Visible = features.IsAutoLevelFunction();
            if (features.IsAutoLevelFunction()) autoLevelCheckBox.Text = TextResources.GetString(1849);
            levelLabel.Visible = levelUpDown.Visible = features.IsLevelFunction();
            if (features.IsLevelFunction()) levelLabel.Text = TextResources.GetString(1856);
            option1Label.Visible = option1ComboBox.Visible = features.IsOption1Function();
            if (features.IsOption1Function())
            {
                option1Label.Text = TextResources.GetString(1838);
                option1ComboBox.Items.Clear();
                option1ComboBox.Items.AddRange(new object[]
                    {TextResources.GetString(1839), TextResources.GetString(1840)});
            }
            option2Label.Visible = option2ComboBox.Visible = features.IsOption2Function();
            if (features.IsOption2Function())
            {
                option2Label.Text = TextResources.GetString(1857);
                option2ComboBox.Items.AddRange(new object[]
                    {TextResources.GetString(1858), TextResources.GetString(1859)});
            }
            time1Label.Visible = time1UpDown.Visible = features.IsTime1Function();
            if (features.IsTime1Function()) time1Label.Text = TextResources.GetString(1796);
            time2Label.Visible = time2UpDown.Visible = features.IsTime2Function();
            if (features.IsTime2Function()) time2Label.Text = TextResources.GetString(1797);
            time3Label.Visible = time3UpDown.Visible = features.IsTime3Function();
            if (features.IsTime3Function()) time3Label.Text = TextResources.GetString(1798);
            versionLabel.Visible = versionComboBox.Visible = features.IsVersionFunction();
            if (features.IsVersionFunction())
            {
                versionLabel.Text = TextResources.GetString(1799);
                // Five entries, a localized first one followed by four fixed names; Edition is
                // stored as the position in this list.
                versionComboBox.Items.AddRange(new object[]
                {
                    TextResources.GetString(1824), ControlNames.Get(1615124182), ControlNames.Get(1615124160),
                    ControlNames.Get(1615124218), ControlNames.Get(1615124212)
                });
            }
            switch2CheckBox.Visible = features.IsSwitch2Function();
            if (features.IsSwitch2Function()) switch2CheckBox.Text = TextResources.GetString(1800);
            speakLabel.Visible = speakComboBox.Visible = features.IsSpeakFunction();
            if (features.IsSpeakFunction())
            {
                speakLabel.Text = TextResources.GetString(1866);
                speakComboBox.Items.AddRange(new object[]
                    {TextResources.GetString(1872), TextResources.GetString(1873), TextResources.GetString(1874)});
            }
            switch3CheckBox.Visible = features.IsSwitch3Function();
            if (features.IsSwitch3Function()) switch3CheckBox.Text = TextResources.GetString(1867);
            switch4CheckBox.Visible = features.IsSwitch4Function();
            if (features.IsSwitch4Function()) switch4CheckBox.Text = TextResources.GetString(1868);
            switch5CheckBox.Visible = features.IsSwitch5Function();
            if (features.IsSwitch5Function()) switch5CheckBox.Text = TextResources.GetString(1869);
            squelchLabel.Visible = squelchUpDown.Visible = features.IsSquelchFunction();
            if (features.IsSquelchFunction())
            {
                squelchLabel.Text = TextResources.GetString(1837);
                // Reuses resource 1833, the same text as the first encrypt choice, in place of the
                // designer MinimumText.
                squelchUpDown.MinimumText = TextResources.GetString(1833);
            }
            time4Label.Visible = time4UpDown.Visible = features.IsTime4Function();
            if (features.IsTime4Function()) time4Label.Text = TextResources.GetString(1870);
            passwordLabel.Visible = features.IsPasswordFunction();
            passwordBox.Visible = features.IsPasswordFunction();
            if (features.IsPasswordFunction()) passwordLabel.Text = TextResources.GetString(1820);
            switch6CheckBox.Visible = features.IsSwitch6Function();
            if (features.IsSwitch6Function()) switch6CheckBox.Text = TextResources.GetString(1871);
            switch7CheckBox.Visible = features.IsSwitch7Function();
            if (features.IsSwitch7Function()) switch7CheckBox.Text = TextResources.GetString(1821);
            radioSettingsLabel.Visible = features.HasRadioSettings();
            if (features.HasRadioSettings()) radioSettingsLabel.Text = TextResources.GetString(1801);
            masterSwitchCheckBox.Visible = features.IsMasterSwitchFunction();
            if (features.IsMasterSwitchFunction())
            {
                masterSwitchCheckBox.Text = TextResources.GetString(1802);
                // Applies the master switch's current state once; afterwards
                // masterSwitchCheckBox_CheckedChanged keeps the dependent controls in step.
                UpdateEnabledState();
            }
            switch9CheckBox.Visible = features.IsSwitch9Function();
            if (features.IsSwitch9Function()) switch9CheckBox.Text = TextResources.GetString(1803);
            switch10CheckBox.Visible = features.IsSwitch10Function();
            if (features.IsSwitch10Function()) switch10CheckBox.Text = TextResources.GetString(1804);
            scanTransmissionLabel.Visible = scanTransmissionComboBox.Visible = features.IsScanTransmissionFunction();
            if (features.IsScanTransmissionFunction())
            {
                scanTransmissionLabel.Text = TextResources.GetString(1805);
                scanTransmissionComboBox.Items.Clear();
                scanTransmissionComboBox.Items.AddRange(new object[]
                {
                    TextResources.GetString(1824), TextResources.GetString(1860), TextResources.GetString(1861),
                    TextResources.GetString(1862)
                });
            }
            offsetLabel.Visible = offsetUpDown.Visible = features.IsOffsetFunction();
            if (features.IsOffsetFunction()) offsetLabel.Text = TextResources.GetString(1806);
            level2Label.Visible = level2UpDown.Visible = features.IsLevel2Function();
            if (features.IsLevel2Function()) level2Label.Text = TextResources.GetString(1807);
            switch11CheckBox.Visible = features.IsSwitch11Function();
            if (features.IsSwitch11Function()) switch11CheckBox.Text = TextResources.GetString(1841);
            // These three boxes are governed by the device config's function info rather than by
            // features, and only when hasOptionFunction is set; both Bluetooth boxes share the
            // BTFunction flag.
            if (hasOptionFunction)
            {
                denoiseCheckBox.Visible = factory.GetTarget().GetDeviceConfig().FunctionInfo().DenoiseFunction;
                bluetoothCheckBox.Visible = factory.GetTarget().GetDeviceConfig().FunctionInfo().BTFunction;
                bluetoothOptionCheckBox.Visible = factory.GetTarget().GetDeviceConfig().FunctionInfo().BTFunction;
            }
            else
                denoiseCheckBox.Visible = bluetoothCheckBox.Visible = bluetoothOptionCheckBox.Visible = false;
            // Captions are set even when these boxes end up hidden.
            denoiseCheckBox.Text = TextResources.GetString(1883);
            bluetoothCheckBox.Text = TextResources.GetString(1884);
            bluetoothOptionCheckBox.Text = TextResources.GetString(1888);
            // ResumeLayout(false) skips the immediate layout and PerformLayout then forces a
            // single pass, inner table first so the auto-sized panel measures the finished table.
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Fetches the settings before the thread check, so on a worker thread they are fetched once
    /// there and again after Invoke on the UI thread. The field is assigned even without a handle,
    /// letting SaveValues write later; a null result replaces any earlier settings with null,
    /// leaves the controls unchanged and makes SaveValues a no-op.
    /// </summary>
    private void LoadValues()
    {
        settings = factory.GetTarget().GetDeviceSettings();
        if (settings != null)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(LoadValues));
                return;
            }

            if (IsHandleCreated)
            {
                if (features.IsChNameFunction()) chNameTextBox.Text = settings.ChName();
                if (features.IsDigitalIDFunction()) digitalIdUpDown.Value = settings.CallID();
                if (features.IsRptIDFunction()) repeaterIdUpDown.Value = settings.RptID();
                if (features.IsAESKeyFunction()) aesKeyBox.Text = settings.SccKey();
                if (features.IsEncryptFunction())
                {
                    // Assigning an index equal to the current one raises no SelectedIndexChanged,
                    // so the handler is called directly to sync the key box's enabled state; its
                    // null EventArgs is never read.
                    encryptComboBox.SelectedIndex = settings.EncryptType();
                    encryptComboBox_SelectedIndexChanged(encryptComboBox, null);
                }
                if (features.IsEncryptKeyFunction()) encryptKeyBox.Text = settings.EncryptKey();
                if (features.IsWorkModeFunction()) workModeComboBox.SelectedIndex = settings.WorkMode();
                if (features.IsSwitch1Function()) switch1CheckBox.Checked = settings.Switch1();
                if (features.IsAutoLevelFunction())
                {
                    // Setting Checked to its current value raises no CheckedChanged, so the
                    // handler is called directly to sync levelUpDown's enabled state.
                    autoLevelCheckBox.Checked = settings.AutoLevel();
                    autoLevelCheckBox_CheckedChanged(autoLevelCheckBox, null);
                }
                // The designer range is -20 to 20, so a stored level outside it throws here.
                if (features.IsLevelFunction()) levelUpDown.Value = settings.Level();
                if (features.IsOption1Function()) option1ComboBox.SelectedIndex = settings.Option1();
                if (features.IsOption2Function()) option2ComboBox.SelectedIndex = settings.Option2();
                if (features.IsTime1Function()) time1UpDown.Value = settings.Time1();
                if (features.IsTime2Function()) time2UpDown.Value = settings.Time2();
                if (features.IsTime3Function()) time3UpDown.Value = settings.Time3();
                if (features.IsVersionFunction()) versionComboBox.SelectedIndex = settings.Edition();
                if (features.IsSwitch2Function()) switch2CheckBox.Checked = settings.Switch2();
                if (features.IsSpeakFunction()) speakComboBox.SelectedIndex = settings.SpeakMode();
                if (features.IsSwitch3Function()) switch3CheckBox.Checked = settings.Switch3();
                if (features.IsSwitch4Function()) switch4CheckBox.Checked = settings.Switch4();
                if (features.IsSwitch5Function()) switch5CheckBox.Checked = settings.Switch5();
                if (features.IsSquelchFunction()) squelchUpDown.Value = settings.Squelch();
                if (features.IsTime4Function()) time4UpDown.Value = settings.Time4();
                // A null password is shown as an empty box, and SaveValues turns an empty box back
                // into null, so the two forms round-trip; without the feature the box is cleared,
                // matching SaveValues writing null.
                if (features.IsPasswordFunction())
                {
                    if (settings.Password() == null)
                        passwordBox.Text = string.Empty;
                    else
                        passwordBox.Text = settings.Password();
                }
                else
                    passwordBox.Text = string.Empty;
                if (features.IsSwitch6Function()) switch6CheckBox.Checked = settings.Switch6();
                if (features.IsSwitch7Function()) switch7CheckBox.Checked = settings.Switch7();
                // A change of Checked here raises masterSwitchCheckBox_CheckedChanged, which
                // re-runs UpdateEnabledState for the newly loaded value.
                if (features.IsMasterSwitchFunction()) masterSwitchCheckBox.Checked = settings.MasterSwitch();
                if (features.IsSwitch9Function()) switch9CheckBox.Checked = settings.Switch9();
                if (features.IsSwitch10Function()) switch10CheckBox.Checked = settings.Switch10();
                if (features.IsScanTransmissionFunction()) scanTransmissionComboBox.SelectedIndex = settings.ScanTransmission();
                if (features.IsOffsetFunction()) offsetUpDown.Value = settings.Offset();
                if (features.IsLevel2Function()) level2UpDown.Value = settings.Level2();
                if (features.IsSwitch11Function()) switch11CheckBox.Checked = settings.Switch11();
                // Loaded whenever hasOptionFunction is set, even if the device config hides one of
                // these boxes; SaveValues mirrors this.
                if (hasOptionFunction)
                {
                    bluetoothCheckBox.Checked = settings.Bluetooth();
                    bluetoothOptionCheckBox.Checked = settings.BluetoothOption();
                    denoiseCheckBox.Checked = settings.Denoise();
                }
            }
        }
    }

    /// <summary>
    /// Writes each supported control into the cached settings through its setter overloads; up-down
    /// values are decimals cast to int, and combo values are the selected positions, which are -1
    /// when nothing is selected.
    /// </summary>
    private void SaveValues()
    {
        if (settings == null) return;
        if (features.IsChNameFunction()) settings.ChName(chNameTextBox.Text);
        if (features.IsDigitalIDFunction()) settings.CallID((int)digitalIdUpDown.Value);
        if (features.IsRptIDFunction()) settings.RptID((int)repeaterIdUpDown.Value);
        if (features.IsAESKeyFunction()) settings.SccKey(aesKeyBox.Text);
        if (features.IsEncryptFunction()) settings.EncryptType(encryptComboBox.SelectedIndex);
        if (features.IsEncryptKeyFunction()) settings.EncryptKey(encryptKeyBox.Text);
        if (features.IsWorkModeFunction()) settings.WorkMode(workModeComboBox.SelectedIndex);
        if (features.IsSwitch1Function()) settings.Switch1(switch1CheckBox.Checked);
        if (features.IsAutoLevelFunction()) settings.AutoLevel(autoLevelCheckBox.Checked);
        if (features.IsLevelFunction()) settings.Level((int)levelUpDown.Value);
        if (features.IsOption1Function()) settings.Option1(option1ComboBox.SelectedIndex);
        if (features.IsOption2Function()) settings.Option2(option2ComboBox.SelectedIndex);
        if (features.IsTime1Function()) settings.Time1((int)time1UpDown.Value);
        if (features.IsTime2Function()) settings.Time2((int)time2UpDown.Value);
        if (features.IsTime3Function()) settings.Time3((int)time3UpDown.Value);
        if (features.IsVersionFunction()) settings.Edition(versionComboBox.SelectedIndex);
        if (features.IsSwitch2Function()) settings.Switch2(switch2CheckBox.Checked);
        if (features.IsSpeakFunction()) settings.SpeakMode(speakComboBox.SelectedIndex);
        if (features.IsSwitch3Function()) settings.Switch3(switch3CheckBox.Checked);
        if (features.IsSwitch4Function()) settings.Switch4(switch4CheckBox.Checked);
        if (features.IsSwitch5Function()) settings.Switch5(switch5CheckBox.Checked);
        if (features.IsSquelchFunction()) settings.Squelch((int)squelchUpDown.Value);
        if (features.IsTime4Function()) settings.Time4((int)time4UpDown.Value);
        // Empty text is stored as null, and null is also written whenever the feature is absent,
        // whatever the box holds.
        if (features.IsPasswordFunction())
        {
            if (string.IsNullOrEmpty(passwordBox.Text))
                settings.Password(null);
            else
                settings.Password(passwordBox.Text);
        }
        else
            settings.Password(null);
        if (features.IsSwitch6Function()) settings.Switch6(switch6CheckBox.Checked);
        if (features.IsSwitch7Function()) settings.Switch7(switch7CheckBox.Checked);
        if (features.IsMasterSwitchFunction()) settings.MasterSwitch(masterSwitchCheckBox.Checked);
        if (features.IsSwitch9Function()) settings.Switch9(switch9CheckBox.Checked);
        if (features.IsSwitch10Function()) settings.Switch10(switch10CheckBox.Checked);
        if (features.IsScanTransmissionFunction()) settings.ScanTransmission(scanTransmissionComboBox.SelectedIndex);
        if (features.IsOffsetFunction()) settings.Offset((int)offsetUpDown.Value);
        if (features.IsLevel2Function()) settings.Level2((int)level2UpDown.Value);
        if (features.IsSwitch11Function()) settings.Switch11(switch11CheckBox.Checked);
        if (hasOptionFunction)
        {
            settings.Bluetooth(bluetoothCheckBox.Checked);
            settings.BluetoothOption(bluetoothOptionCheckBox.Checked);
            settings.Denoise(denoiseCheckBox.Checked);
        }
    }

    private void masterSwitchCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        UpdateEnabledState();
    }

    /// <summary>
    /// Each dependent control takes the inverse of the master switch: checked disables switch9,
    /// switch10, switch11 and the scan combo, unchecked enables them; visibility is left alone.
    /// </summary>
    private void UpdateEnabledState()
    {
        switch9CheckBox.Enabled = !masterSwitchCheckBox.Checked;
        switch10CheckBox.Enabled = !masterSwitchCheckBox.Checked;
        scanTransmissionComboBox.Enabled = !masterSwitchCheckBox.Checked;
        switch11CheckBox.Enabled = !masterSwitchCheckBox.Checked;
    }

    /// <summary>
    /// Rejects an empty name or one longer than 16 characters, shows a message and cancels so focus
    /// stays in the box. MaxLength 16 only limits typing, so a 17-character name placed in Text by
    /// LoadValues is caught here too; exactly 16 characters passes.
    /// </summary>
    private void chNameTextBox_Validating(object sender, CancelEventArgs e)
    {
        TextBox textBox = sender as TextBox;
        if (textBox != null)
            if (textBox.TextLength == 0 || textBox.TextLength > 16)
            {
                MessageBoxHelper.Show(ParentForm, TextResources.GetString(5645));
                e.Cancel = true;
            }
    }

    /// <summary>
    /// The sender is checked by type, so the handler does nothing if wired to a control that is not
    /// a TableLayoutPanel.
    /// </summary>
    private void tableLayoutPanel3_Click(object sender, EventArgs e)
    {
        TableLayoutPanel panel = sender as TableLayoutPanel;
        if (panel != null) panel.Select();
    }

    /// <summary>
    /// Automatic and manual level are exclusive in the UI: while auto is checked the level editor
    /// is disabled, but its value is still saved.
    /// </summary>
    private void autoLevelCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        levelUpDown.Enabled = !autoLevelCheckBox.Checked;
    }

    /// <summary>
    /// Only positions above 0 enable the key box; position 0 and -1 (no selection) both disable it,
    /// and the key text is still saved either way.
    /// </summary>
    private void encryptComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        encryptKeyBox.Enabled = encryptComboBox.SelectedIndex > 0;
    }

    /// <summary>
    /// Releases the designer container if one exists, then lets the base class dispose the child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a four-column table whose outer columns take 50 percent each, centering
    /// right-anchored labels in column 1 and editors in column 2; rows 0 and 30 are fixed 20-pixel
    /// spacers, row 31 holds the two-column radio settings heading, and row 39 is a 12-pixel tail.
    /// Up-down ranges use decimal's int-array form (low, mid, high, flags), where flags of
    /// -2147483648 set the sign bit, so offset spans -25 to 25 and level -20 to 20; the up-downs
    /// are bracketed by BeginInit and EndInit. Load and Validated are wired last.
    /// </summary>
    private void InitializeComponent()
    {
        titleLabel = new Label();
        digitalIdLabel = new Label();
        aesKeyBox = new PasswordBox();
        aesKeyLabel = new Label();
        radioSettingsLabel = new Label();
        chNameTextBox = new TextBox();
        offsetLabel = new Label();
        switch10CheckBox = new CheckBox();
        switch9CheckBox = new CheckBox();
        masterSwitchCheckBox = new CheckBox();
        switch2CheckBox = new CheckBox();
        time3Label = new Label();
        time2Label = new Label();
        time1Label = new Label();
        chNameLabel = new Label();
        tableLayoutPanel3 = new TableLayoutPanel();
        level2Label = new Label();
        level2UpDown = new ExNumericUpDown();
        offsetUpDown = new ExNumericUpDown();
        scanTransmissionComboBox = new ComboBox();
        scanTransmissionLabel = new Label();
        switch1CheckBox = new CheckBox();
        autoLevelCheckBox = new CheckBox();
        option1Label = new Label();
        option1ComboBox = new ComboBox();
        levelLabel = new Label();
        levelUpDown = new ExNumericUpDown();
        option2ComboBox = new ComboBox();
        option2Label = new Label();
        time1UpDown = new ExNumericUpDown();
        time2UpDown = new ExNumericUpDown();
        time3UpDown = new ExNumericUpDown();
        digitalIdUpDown = new ExNumericUpDown();
        workModeComboBox = new ComboBox();
        workModeLabel = new Label();
        versionComboBox = new ComboBox();
        versionLabel = new Label();
        repeaterIdLabel = new Label();
        repeaterIdUpDown = new ExNumericUpDown();
        encryptComboBox = new ComboBox();
        encryptLabel = new Label();
        encryptKeyLabel = new Label();
        encryptKeyBox = new PasswordBox();
        switch3CheckBox = new CheckBox();
        switch4CheckBox = new CheckBox();
        switch5CheckBox = new CheckBox();
        squelchLabel = new Label();
        switch11CheckBox = new CheckBox();
        time4Label = new Label();
        squelchUpDown = new ExNumericUpDown();
        time4UpDown = new ExNumericUpDown();
        passwordBox = new PasswordBox();
        passwordLabel = new Label();
        switch6CheckBox = new CheckBox();
        speakLabel = new Label();
        speakComboBox = new ComboBox();
        switch7CheckBox = new CheckBox();
        denoiseCheckBox = new CheckBox();
        bluetoothCheckBox = new CheckBox();
        bluetoothOptionCheckBox = new CheckBox();
        tableLayoutPanel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)level2UpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)offsetUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)levelUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)time1UpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)time2UpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)time3UpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)digitalIdUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repeaterIdUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)squelchUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)time4UpDown).BeginInit();
        SuspendLayout();
        // 
        // titleLabel
        // 
        titleLabel.BackColor = System.Drawing.Color.Silver;
        titleLabel.Dock = DockStyle.Top;
        titleLabel.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        titleLabel.Location = new System.Drawing.Point(0, 0);
        titleLabel.Name = ControlNames.Get(1615127266);
        titleLabel.Size = new System.Drawing.Size(311, 21);
        titleLabel.TabIndex = 0;
        titleLabel.Text = ControlNames.Get(1615124206);
        titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // digitalIdLabel
        // 
        digitalIdLabel.Anchor = AnchorStyles.Right;
        digitalIdLabel.AutoSize = true;
        digitalIdLabel.Location = new System.Drawing.Point(105, 54);
        digitalIdLabel.Name = "label14";
        digitalIdLabel.Size = new System.Drawing.Size(47, 12);
        digitalIdLabel.TabIndex = 1;
        digitalIdLabel.Text = "转发ID";
        // 
        // aesKeyBox
        // 
        aesKeyBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        aesKeyBox.ImeMode = ImeMode.Disable;
        aesKeyBox.Location = new System.Drawing.Point(158, 104);
        aesKeyBox.MaxLength = 8;
        aesKeyBox.Name = "aay";
        aesKeyBox.PasswordFixedLength = false;
        aesKeyBox.PasswordType = PasswordTypes.Hex;
        aesKeyBox.ShortcutsEnabled = false;
        aesKeyBox.Size = new Size(100, 21);
        aesKeyBox.TabIndex = 1;
        aesKeyBox.UseSystemPasswordChar = true;
        // 
        // aesKeyLabel
        // 
        aesKeyLabel.Anchor = AnchorStyles.Right;
        aesKeyLabel.AutoSize = true;
        aesKeyLabel.Location = new System.Drawing.Point(99, 108);
        aesKeyLabel.Name = "label13";
        aesKeyLabel.Size = new System.Drawing.Size(53, 12);
        aesKeyLabel.TabIndex = 7;
        aesKeyLabel.Text = "静音密码";
        // 
        // radioSettingsLabel
        // 
        radioSettingsLabel.AutoSize = true;
        radioSettingsLabel.BackColor = System.Drawing.Color.Silver;
        tableLayoutPanel3.SetColumnSpan(radioSettingsLabel, 2);
        radioSettingsLabel.Dock = DockStyle.Fill;
        radioSettingsLabel.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        radioSettingsLabel.Location = new System.Drawing.Point(3, 762);
        radioSettingsLabel.Name = "label25";
        radioSettingsLabel.Size = new System.Drawing.Size(305, 19);
        radioSettingsLabel.TabIndex = 24;
        radioSettingsLabel.Text = "Radio Settings";
        radioSettingsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // chNameTextBox
        // 
        chNameTextBox.Location = new System.Drawing.Point(158, 23);
        chNameTextBox.MaxLength = 16;
        chNameTextBox.Name = "axz";
        chNameTextBox.ShortcutsEnabled = false;
        chNameTextBox.Size = new System.Drawing.Size(100, 21);
        chNameTextBox.TabIndex = 0;
        chNameTextBox.Validating += new System.ComponentModel.CancelEventHandler(chNameTextBox_Validating);
        // 
        // offsetLabel
        // 
        offsetLabel.Anchor = AnchorStyles.Right;
        offsetLabel.AutoSize = true;
        offsetLabel.Location = new System.Drawing.Point(75, 902);
        offsetLabel.Name = "label46";
        offsetLabel.Size = new System.Drawing.Size(77, 12);
        offsetLabel.TabIndex = 14;
        offsetLabel.Text = "Apcptt in 2 sec";
        // 
        // switch10CheckBox
        // 
        switch10CheckBox.Anchor = AnchorStyles.Right;
        switch10CheckBox.AutoSize = true;
        switch10CheckBox.CheckAlign = ContentAlignment.MiddleRight;
        switch10CheckBox.Location = new System.Drawing.Point(56, 850);
        switch10CheckBox.Name = ControlNames.Get(1615124006);
        switch10CheckBox.Size = new System.Drawing.Size(96, 16);
        switch10CheckBox.TabIndex = 25;
        switch10CheckBox.Text = ControlNames.Get(1615124423);
        switch10CheckBox.UseVisualStyleBackColor = true;
        // 
        // switch9CheckBox
        // 
        switch9CheckBox.Anchor = AnchorStyles.Right;
        switch9CheckBox.AutoSize = true;
        switch9CheckBox.CheckAlign = ContentAlignment.MiddleRight;
        switch9CheckBox.Location = new System.Drawing.Point(68, 806);
        switch9CheckBox.Name = "checkBox11";
        switch9CheckBox.Size = new System.Drawing.Size(84, 16);
        switch9CheckBox.TabIndex = 24;
        switch9CheckBox.Text = "checkBox11";
        switch9CheckBox.UseVisualStyleBackColor = true;
        // 
        // masterSwitchCheckBox
        // 
        masterSwitchCheckBox.Anchor = AnchorStyles.Right;
        masterSwitchCheckBox.AutoSize = true;
        masterSwitchCheckBox.CheckAlign = ContentAlignment.MiddleRight;
        masterSwitchCheckBox.Location = new System.Drawing.Point(80, 784);
        masterSwitchCheckBox.Name = "checkBox10";
        masterSwitchCheckBox.Size = new System.Drawing.Size(72, 16);
        masterSwitchCheckBox.TabIndex = 23;
        masterSwitchCheckBox.Text = "checkBox10";
        masterSwitchCheckBox.UseVisualStyleBackColor = true;
        masterSwitchCheckBox.CheckedChanged += new System.EventHandler(masterSwitchCheckBox_CheckedChanged);
        // 
        // switch2CheckBox
        // 
        switch2CheckBox.Anchor = AnchorStyles.Right;
        switch2CheckBox.AutoSize = true;
        switch2CheckBox.CheckAlign = ContentAlignment.MiddleRight;
        switch2CheckBox.Location = new System.Drawing.Point(56, 569);
        switch2CheckBox.Name = ControlNames.Get(1615124389);
        switch2CheckBox.Size = new System.Drawing.Size(96, 16);
        switch2CheckBox.TabIndex = 14;
        switch2CheckBox.Text = ControlNames.Get(1615124301);
        switch2CheckBox.UseVisualStyleBackColor = true;
        // 
        // time3Label
        // 
        time3Label.Anchor = AnchorStyles.Right;
        time3Label.AutoSize = true;
        time3Label.Location = new System.Drawing.Point(15, 494);
        time3Label.Name = "label21";
        time3Label.Size = new System.Drawing.Size(137, 12);
        time3Label.TabIndex = 6;
        time3Label.Text = "Switch Channel By(f5)";
        // 
        // time2Label
        // 
        time2Label.Anchor = AnchorStyles.Right;
        time2Label.AutoSize = true;
        time2Label.Location = new System.Drawing.Point(15, 467);
        time2Label.Name = "label20";
        time2Label.Size = new System.Drawing.Size(137, 12);
        time2Label.TabIndex = 4;
        time2Label.Text = "Number key switch(f2)";
        // 
        // time1Label
        // 
        time1Label.Anchor = AnchorStyles.Right;
        time1Label.AutoSize = true;
        time1Label.Location = new System.Drawing.Point(3, 440);
        time1Label.Name = ControlNames.Get(1615123704);
        time1Label.Size = new System.Drawing.Size(149, 12);
        time1Label.TabIndex = 2;
        time1Label.Text = ControlNames.Get(1615123681);
        // 
        // chNameLabel
        // 
        chNameLabel.Anchor = AnchorStyles.Right;
        chNameLabel.AutoSize = true;
        chNameLabel.Location = new System.Drawing.Point(99, 27);
        chNameLabel.Name = ControlNames.Get(1615123584);
        chNameLabel.Size = new System.Drawing.Size(53, 12);
        chNameLabel.TabIndex = 0;
        chNameLabel.Text = ControlNames.Get(1615123646);
        // 
        // tableLayoutPanel3
        // 
        tableLayoutPanel3.AutoScroll = true;
        tableLayoutPanel3.AutoSize = true;
        tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel3.ColumnCount = 4;
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tableLayoutPanel3.Controls.Add(offsetLabel, 1, 37);
        tableLayoutPanel3.Controls.Add(level2Label, 1, 38);
        tableLayoutPanel3.Controls.Add(level2UpDown, 2, 38);
        tableLayoutPanel3.Controls.Add(offsetUpDown, 2, 37);
        tableLayoutPanel3.Controls.Add(chNameTextBox, 2, 1);
        tableLayoutPanel3.Controls.Add(radioSettingsLabel, 1, 31);
        tableLayoutPanel3.Controls.Add(chNameLabel, 1, 1);
        tableLayoutPanel3.Controls.Add(masterSwitchCheckBox, 1, 32);
        tableLayoutPanel3.Controls.Add(switch9CheckBox, 1, 33);
        tableLayoutPanel3.Controls.Add(switch10CheckBox, 1, 35);
        tableLayoutPanel3.Controls.Add(scanTransmissionComboBox, 2, 36);
        tableLayoutPanel3.Controls.Add(scanTransmissionLabel, 1, 36);
        tableLayoutPanel3.Controls.Add(switch1CheckBox, 1, 10);
        tableLayoutPanel3.Controls.Add(autoLevelCheckBox, 1, 11);
        tableLayoutPanel3.Controls.Add(option1Label, 1, 13);
        tableLayoutPanel3.Controls.Add(option1ComboBox, 2, 13);
        tableLayoutPanel3.Controls.Add(levelLabel, 1, 12);
        tableLayoutPanel3.Controls.Add(levelUpDown, 2, 12);
        tableLayoutPanel3.Controls.Add(option2ComboBox, 2, 16);
        tableLayoutPanel3.Controls.Add(option2Label, 1, 16);
        tableLayoutPanel3.Controls.Add(time1Label, 1, 17);
        tableLayoutPanel3.Controls.Add(time2Label, 1, 18);
        tableLayoutPanel3.Controls.Add(time3Label, 1, 19);
        tableLayoutPanel3.Controls.Add(time1UpDown, 2, 17);
        tableLayoutPanel3.Controls.Add(time2UpDown, 2, 18);
        tableLayoutPanel3.Controls.Add(time3UpDown, 2, 19);
        tableLayoutPanel3.Controls.Add(switch2CheckBox, 1, 22);
        tableLayoutPanel3.Controls.Add(aesKeyBox, 2, 4);
        tableLayoutPanel3.Controls.Add(digitalIdLabel, 1, 2);
        tableLayoutPanel3.Controls.Add(aesKeyLabel, 1, 4);
        tableLayoutPanel3.Controls.Add(digitalIdUpDown, 2, 2);
        tableLayoutPanel3.Controls.Add(workModeComboBox, 2, 9);
        tableLayoutPanel3.Controls.Add(workModeLabel, 1, 9);
        tableLayoutPanel3.Controls.Add(versionComboBox, 2, 20);
        tableLayoutPanel3.Controls.Add(versionLabel, 1, 20);
        tableLayoutPanel3.Controls.Add(repeaterIdLabel, 1, 3);
        tableLayoutPanel3.Controls.Add(repeaterIdUpDown, 2, 3);
        tableLayoutPanel3.Controls.Add(encryptComboBox, 2, 7);
        tableLayoutPanel3.Controls.Add(encryptLabel, 1, 7);
        tableLayoutPanel3.Controls.Add(encryptKeyLabel, 1, 8);
        tableLayoutPanel3.Controls.Add(encryptKeyBox, 2, 8);
        tableLayoutPanel3.Controls.Add(switch3CheckBox, 1, 23);
        tableLayoutPanel3.Controls.Add(switch4CheckBox, 1, 24);
        tableLayoutPanel3.Controls.Add(switch5CheckBox, 1, 25);
        tableLayoutPanel3.Controls.Add(squelchLabel, 1, 14);
        tableLayoutPanel3.Controls.Add(switch11CheckBox, 1, 34);
        tableLayoutPanel3.Controls.Add(time4Label, 1, 15);
        tableLayoutPanel3.Controls.Add(squelchUpDown, 2, 14);
        tableLayoutPanel3.Controls.Add(time4UpDown, 2, 15);
        tableLayoutPanel3.Controls.Add(passwordBox, 2, 6);
        tableLayoutPanel3.Controls.Add(passwordLabel, 1, 6);
        tableLayoutPanel3.Controls.Add(switch6CheckBox, 1, 26);
        tableLayoutPanel3.Controls.Add(speakLabel, 1, 21);
        tableLayoutPanel3.Controls.Add(speakComboBox, 2, 21);
        tableLayoutPanel3.Controls.Add(denoiseCheckBox, 1, 27);
        tableLayoutPanel3.Controls.Add(bluetoothCheckBox, 1, 28);
        tableLayoutPanel3.Controls.Add(bluetoothOptionCheckBox, 1, 29);
        tableLayoutPanel3.Controls.Add(switch7CheckBox, 1, 5);
        tableLayoutPanel3.Dock = DockStyle.Fill;
        tableLayoutPanel3.Location = new System.Drawing.Point(0, 21);
        tableLayoutPanel3.Name = "tableLayoutPanel3";
        tableLayoutPanel3.RowCount = 40;
        tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 12F));
        tableLayoutPanel3.Size = new System.Drawing.Size(311, 961);
        tableLayoutPanel3.TabIndex = 0;
        tableLayoutPanel3.Click += new System.EventHandler(tableLayoutPanel3_Click);
        // 
        // level2Label
        // 
        level2Label.Anchor = AnchorStyles.Right;
        level2Label.AutoSize = true;
        level2Label.Location = new System.Drawing.Point(15, 929);
        level2Label.Name = ControlNames.Get(1615123631);
        level2Label.Size = new System.Drawing.Size(137, 12);
        level2Label.TabIndex = 15;
        level2Label.Text = ControlNames.Get(1615123533);
        // 
        // level2UpDown
        // 
        level2UpDown.Arithmetic = true;
        level2UpDown.Increment = new decimal(new int[]
        {
            5, 0, 0, 0
        });
        level2UpDown.Location = new System.Drawing.Point(158, 925);
        level2UpDown.Maximum = new decimal(new int[]
        {
            635, 0, 0, 0
        });
        level2UpDown.MaximumText = null;
        level2UpDown.MinimumText = null;
        level2UpDown.Name = ControlNames.Get(1615123562);
        level2UpDown.Size = new System.Drawing.Size(100, 21);
        level2UpDown.TabIndex = 29;
        level2UpDown.Value = new decimal(new int[]
        {
            120, 0, 0, 0
        });
        // 
        // offsetUpDown
        // 
        offsetUpDown.Arithmetic = false;
        offsetUpDown.Location = new System.Drawing.Point(158, 898);
        offsetUpDown.Maximum = new decimal(new int[]
        {
            25, 0, 0, 0
        });
        offsetUpDown.MaximumText = null;
        offsetUpDown.Minimum = new decimal(new int[]
        {
            25, 0, 0, -2147483648
        });
        offsetUpDown.MinimumText = null;
        offsetUpDown.Name = ControlNames.Get(1615123464);
        offsetUpDown.Size = new System.Drawing.Size(100, 21);
        offsetUpDown.TabIndex = 28;
        // 
        // scanTransmissionComboBox
        // 
        scanTransmissionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        scanTransmissionComboBox.FormattingEnabled = true;
        scanTransmissionComboBox.Location = new System.Drawing.Point(158, 872);
        scanTransmissionComboBox.Name = ControlNames.Get(1615123518);
        scanTransmissionComboBox.Size = new System.Drawing.Size(150, 20);
        scanTransmissionComboBox.TabIndex = 74;
        // 
        // scanTransmissionLabel
        // 
        scanTransmissionLabel.Anchor = AnchorStyles.Right;
        scanTransmissionLabel.AutoSize = true;
        scanTransmissionLabel.Location = new System.Drawing.Point(75, 876);
        scanTransmissionLabel.Name = ControlNames.Get(1615123932);
        scanTransmissionLabel.Size = new System.Drawing.Size(77, 12);
        scanTransmissionLabel.TabIndex = 75;
        scanTransmissionLabel.Text = ControlNames.Get(1615123962);
        // 
        // switch1CheckBox
        // 
        switch1CheckBox.Anchor = AnchorStyles.Right;
        switch1CheckBox.AutoSize = true;
        switch1CheckBox.CheckAlign = ContentAlignment.MiddleRight;
        switch1CheckBox.Checked = true;
        switch1CheckBox.CheckState = CheckState.Checked;
        switch1CheckBox.Location = new System.Drawing.Point(110, 259);
        switch1CheckBox.Name = "cjb";
        switch1CheckBox.Size = new System.Drawing.Size(42, 16);
        switch1CheckBox.TabIndex = 76;
        switch1CheckBox.Text = "On";
        switch1CheckBox.UseVisualStyleBackColor = true;
        // 
        // autoLevelCheckBox
        // 
        autoLevelCheckBox.Anchor = AnchorStyles.Right;
        autoLevelCheckBox.AutoSize = true;
        autoLevelCheckBox.CheckAlign = ContentAlignment.MiddleRight;
        autoLevelCheckBox.Checked = true;
        autoLevelCheckBox.CheckState = CheckState.Checked;
        autoLevelCheckBox.Location = new System.Drawing.Point(50, 281);
        autoLevelCheckBox.Name = ControlNames.Get(1615123860);
        autoLevelCheckBox.Size = new System.Drawing.Size(102, 16);
        autoLevelCheckBox.TabIndex = 77;
        autoLevelCheckBox.Text = ControlNames.Get(1615123898);
        autoLevelCheckBox.UseVisualStyleBackColor = true;
        autoLevelCheckBox.CheckedChanged += new System.EventHandler(autoLevelCheckBox_CheckedChanged);
        // 
        // option1Label
        // 
        option1Label.Anchor = AnchorStyles.Right;
        option1Label.AutoSize = true;
        option1Label.Location = new System.Drawing.Point(81, 334);
        option1Label.Name = ControlNames.Get(1615123875);
        option1Label.Size = new System.Drawing.Size(71, 12);
        option1Label.TabIndex = 66;
        option1Label.Text = ControlNames.Get(1615123796);
        // 
        // option1ComboBox
        // 
        option1ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        option1ComboBox.FormattingEnabled = true;
        option1ComboBox.Location = new System.Drawing.Point(158, 330);
        option1ComboBox.Name = "cmb";
        option1ComboBox.Size = new System.Drawing.Size(100, 20);
        option1ComboBox.TabIndex = 11;
        // 
        // levelLabel
        // 
        levelLabel.Anchor = AnchorStyles.Right;
        levelLabel.AutoSize = true;
        levelLabel.Location = new System.Drawing.Point(63, 307);
        levelLabel.Name = "label33";
        levelLabel.Size = new System.Drawing.Size(89, 12);
        levelLabel.TabIndex = 78;
        levelLabel.Text = "Backlight(light)";
        // 
        // levelUpDown
        // 
        levelUpDown.Arithmetic = true;
        levelUpDown.Location = new System.Drawing.Point(158, 303);
        levelUpDown.Maximum = new decimal(new int[]
        {
            20, 0, 0, 0
        });
        levelUpDown.MaximumText = null;
        levelUpDown.Minimum = new decimal(new int[]
        {
            20, 0, 0, -2147483648
        });
        levelUpDown.MinimumText = null;
        levelUpDown.Name = ControlNames.Get(1615123718);
        levelUpDown.Size = new System.Drawing.Size(100, 21);
        levelUpDown.TabIndex = 79;
        levelUpDown.Value = new decimal(new int[]
        {
            6, 0, 0, 0
        });
        // 
        // option2ComboBox
        // 
        option2ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        option2ComboBox.FormattingEnabled = true;
        option2ComboBox.Location = new System.Drawing.Point(158, 410);
        option2ComboBox.Name = "clx";
        option2ComboBox.Size = new System.Drawing.Size(100, 20);
        option2ComboBox.TabIndex = 80;
        // 
        // option2Label
        // 
        option2Label.Anchor = AnchorStyles.Right;
        option2Label.AutoSize = true;
        option2Label.Location = new System.Drawing.Point(99, 414);
        option2Label.Name = "label35";
        option2Label.Size = new System.Drawing.Size(53, 12);
        option2Label.TabIndex = 81;
        option2Label.Text = "Work CH";
        // 
        // time1UpDown
        // 
        time1UpDown.Arithmetic = true;
        time1UpDown.Increment = new decimal(new int[]
        {
            240, 0, 0, 0
        });
        time1UpDown.Location = new System.Drawing.Point(158, 436);
        time1UpDown.Maximum = new decimal(new int[]
        {
            8640, 0, 0, 0
        });
        time1UpDown.MaximumText = null;
        time1UpDown.MinimumText = null;
        time1UpDown.Name = ControlNames.Get(1615125232);
        time1UpDown.Size = new System.Drawing.Size(100, 21);
        time1UpDown.TabIndex = 6;
        // 
        // time2UpDown
        // 
        time2UpDown.Arithmetic = true;
        time2UpDown.Increment = new decimal(new int[]
        {
            500, 0, 0, 0
        });
        time2UpDown.Location = new System.Drawing.Point(158, 463);
        time2UpDown.Maximum = new decimal(new int[]
        {
            7000, 0, 0, 0
        });
        time2UpDown.MaximumText = null;
        time2UpDown.MinimumText = null;
        time2UpDown.Name = ControlNames.Get(1615125145);
        time2UpDown.Size = new System.Drawing.Size(100, 21);
        time2UpDown.TabIndex = 7;
        // 
        // time3UpDown
        // 
        time3UpDown.Arithmetic = true;
        time3UpDown.Increment = new decimal(new int[]
        {
            500, 0, 0, 0
        });
        time3UpDown.Location = new System.Drawing.Point(158, 490);
        time3UpDown.Maximum = new decimal(new int[]
        {
            7000, 0, 0, 0
        });
        time3UpDown.MaximumText = null;
        time3UpDown.MinimumText = null;
        time3UpDown.Name = ControlNames.Get(1615125122);
        time3UpDown.Size = new System.Drawing.Size(100, 21);
        time3UpDown.TabIndex = 8;
        // 
        // digitalIdUpDown
        // 
        digitalIdUpDown.Arithmetic = true;
        digitalIdUpDown.Location = new System.Drawing.Point(158, 50);
        digitalIdUpDown.Maximum = new decimal(new int[]
        {
            16777199, 0, 0, 0
        });
        digitalIdUpDown.MaximumText = null;
        digitalIdUpDown.Minimum = new decimal(new int[]
        {
            1, 0, 0, 0
        });
        digitalIdUpDown.MinimumText = null;
        digitalIdUpDown.Name = ControlNames.Get(1615125153);
        digitalIdUpDown.Size = new System.Drawing.Size(100, 21);
        digitalIdUpDown.TabIndex = 82;
        digitalIdUpDown.Value = new decimal(new int[]
        {
            1, 0, 0, 0
        });
        // 
        // workModeComboBox
        // 
        workModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        workModeComboBox.FormattingEnabled = true;
        workModeComboBox.Location = new System.Drawing.Point(158, 233);
        workModeComboBox.Name = "clw";
        workModeComboBox.Size = new System.Drawing.Size(100, 20);
        workModeComboBox.TabIndex = 84;
        workModeComboBox.Visible = false;
        // 
        // workModeLabel
        // 
        workModeLabel.Anchor = AnchorStyles.Right;
        workModeLabel.AutoSize = true;
        workModeLabel.Location = new System.Drawing.Point(99, 237);
        workModeLabel.Name = "label34";
        workModeLabel.Size = new System.Drawing.Size(53, 12);
        workModeLabel.TabIndex = 83;
        workModeLabel.Text = "APC Time";
        workModeLabel.Visible = false;
        // 
        // versionComboBox
        // 
        versionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        versionComboBox.FormattingEnabled = true;
        versionComboBox.Location = new System.Drawing.Point(158, 517);
        versionComboBox.Name = ControlNames.Get(1615125088);
        versionComboBox.Size = new System.Drawing.Size(100, 20);
        versionComboBox.TabIndex = 74;
        // 
        // versionLabel
        // 
        versionLabel.Anchor = AnchorStyles.Right;
        versionLabel.AutoSize = true;
        versionLabel.Location = new System.Drawing.Point(99, 521);
        versionLabel.Name = ControlNames.Get(1615125014);
        versionLabel.Size = new System.Drawing.Size(53, 12);
        versionLabel.TabIndex = 6;
        versionLabel.Text = ControlNames.Get(1615125052);
        // 
        // repeaterIdLabel
        // 
        repeaterIdLabel.Anchor = AnchorStyles.Right;
        repeaterIdLabel.AutoSize = true;
        repeaterIdLabel.Location = new System.Drawing.Point(105, 81);
        repeaterIdLabel.Name = "label31";
        repeaterIdLabel.Size = new System.Drawing.Size(47, 12);
        repeaterIdLabel.TabIndex = 1;
        repeaterIdLabel.Text = "转发ID";
        // 
        // repeaterIdUpDown
        // 
        repeaterIdUpDown.Arithmetic = true;
        repeaterIdUpDown.Location = new System.Drawing.Point(158, 77);
        repeaterIdUpDown.Maximum = new decimal(new int[]
        {
            16777199, 0, 0, 0
        });
        repeaterIdUpDown.MaximumText = null;
        repeaterIdUpDown.Minimum = new decimal(new int[]
        {
            1, 0, 0, 0
        });
        repeaterIdUpDown.MinimumText = null;
        repeaterIdUpDown.Name = "aaz";
        repeaterIdUpDown.Size = new System.Drawing.Size(100, 21);
        repeaterIdUpDown.TabIndex = 82;
        repeaterIdUpDown.Value = new decimal(new int[]
        {
            1, 0, 0, 0
        });
        // 
        // encryptComboBox
        // 
        encryptComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        encryptComboBox.FormattingEnabled = true;
        encryptComboBox.Location = new System.Drawing.Point(158, 180);
        encryptComboBox.Name = "cmf";
        encryptComboBox.Size = new System.Drawing.Size(100, 20);
        encryptComboBox.TabIndex = 84;
        encryptComboBox.SelectedIndexChanged += new System.EventHandler(encryptComboBox_SelectedIndexChanged);
        // 
        // encryptLabel
        // 
        encryptLabel.Anchor = AnchorStyles.Right;
        encryptLabel.AutoSize = true;
        encryptLabel.Location = new System.Drawing.Point(75, 184);
        encryptLabel.Name = "label32";
        encryptLabel.Size = new System.Drawing.Size(77, 12);
        encryptLabel.TabIndex = 83;
        encryptLabel.Text = "Manual mic level";
        // 
        // encryptKeyLabel
        // 
        encryptKeyLabel.Anchor = AnchorStyles.Right;
        encryptKeyLabel.AutoSize = true;
        encryptKeyLabel.Location = new System.Drawing.Point(75, 210);
        encryptKeyLabel.Name = "label44";
        encryptKeyLabel.Size = new System.Drawing.Size(77, 12);
        encryptKeyLabel.TabIndex = 85;
        encryptKeyLabel.Text = "Apc surpport";
        // 
        // encryptKeyBox
        // 
        encryptKeyBox.ImeMode = ImeMode.Disable;
        encryptKeyBox.Location = new System.Drawing.Point(158, 206);
        encryptKeyBox.MaxLength = 10;
        encryptKeyBox.Name = "cna";
        encryptKeyBox.PasswordFixedLength = true;
        encryptKeyBox.PasswordType = PasswordTypes.Hex;
        encryptKeyBox.ShortcutsEnabled = false;
        encryptKeyBox.Size = new System.Drawing.Size(100, 21);
        encryptKeyBox.TabIndex = 1;
        encryptKeyBox.UseSystemPasswordChar = true;
        // 
        // switch3CheckBox
        // 
        switch3CheckBox.Anchor = AnchorStyles.Right;
        switch3CheckBox.AutoSize = true;
        switch3CheckBox.CheckAlign = ContentAlignment.MiddleRight;
        switch3CheckBox.Location = new System.Drawing.Point(56, 591);
        switch3CheckBox.Name = ControlNames.Get(1615125276);
        switch3CheckBox.Size = new System.Drawing.Size(96, 16);
        switch3CheckBox.TabIndex = 14;
        switch3CheckBox.Text = ControlNames.Get(1615125305);
        switch3CheckBox.UseVisualStyleBackColor = true;
        // 
        // switch4CheckBox
        // 
        switch4CheckBox.Anchor = AnchorStyles.Right;
        switch4CheckBox.AutoSize = true;
        switch4CheckBox.CheckAlign = ContentAlignment.MiddleRight;
        switch4CheckBox.Location = new System.Drawing.Point(80, 613);
        switch4CheckBox.Name = ControlNames.Get(1615125290);
        switch4CheckBox.Size = new System.Drawing.Size(72, 16);
        switch4CheckBox.TabIndex = 14;
        switch4CheckBox.Text = ControlNames.Get(1615124702);
        switch4CheckBox.UseVisualStyleBackColor = true;
        // 
        // switch5CheckBox
        // 
        switch5CheckBox.Anchor = AnchorStyles.Right;
        switch5CheckBox.AutoSize = true;
        switch5CheckBox.CheckAlign = ContentAlignment.MiddleRight;
        switch5CheckBox.Location = new System.Drawing.Point(68, 635);
        switch5CheckBox.Name = ControlNames.Get(1615124687);
        switch5CheckBox.Size = new System.Drawing.Size(84, 16);
        switch5CheckBox.TabIndex = 14;
        switch5CheckBox.Text = ControlNames.Get(1615124712);
        switch5CheckBox.UseVisualStyleBackColor = true;
        // 
        // squelchLabel
        // 
        squelchLabel.Anchor = AnchorStyles.Right;
        squelchLabel.AutoSize = true;
        squelchLabel.Location = new System.Drawing.Point(69, 360);
        squelchLabel.Name = "label37";
        squelchLabel.Size = new System.Drawing.Size(83, 12);
        squelchLabel.TabIndex = 86;
        squelchLabel.Text = "MIC gain setting";
        // 
        // switch11CheckBox
        // 
        switch11CheckBox.Anchor = AnchorStyles.Right;
        switch11CheckBox.AutoSize = true;
        switch11CheckBox.CheckAlign = ContentAlignment.MiddleRight;
        switch11CheckBox.Location = new System.Drawing.Point(80, 828);
        switch11CheckBox.Name = ControlNames.Get(1615124658);
        switch11CheckBox.Size = new System.Drawing.Size(72, 16);
        switch11CheckBox.TabIndex = 88;
        switch11CheckBox.Text = ControlNames.Get(1615124573);
        switch11CheckBox.UseVisualStyleBackColor = true;
        // 
        // time4Label
        // 
        time4Label.Anchor = AnchorStyles.Right;
        time4Label.AutoSize = true;
        time4Label.Location = new System.Drawing.Point(63, 387);
        time4Label.Name = ControlNames.Get(1615124554);
        time4Label.Size = new System.Drawing.Size(89, 12);
        time4Label.TabIndex = 86;
        time4Label.Text = ControlNames.Get(1615124604);
        // 
        // squelchUpDown
        // 
        squelchUpDown.Arithmetic = true;
        squelchUpDown.Location = new System.Drawing.Point(158, 356);
        squelchUpDown.Maximum = new decimal(new int[]
        {
            9, 0, 0, 0
        });
        squelchUpDown.MaximumText = null;
        squelchUpDown.MinimumText = ControlNames.Get(1615124581);
        squelchUpDown.Name = ControlNames.Get(1615124508);
        squelchUpDown.Size = new System.Drawing.Size(100, 21);
        squelchUpDown.TabIndex = 87;
        // 
        // time4UpDown
        // 
        time4UpDown.Arithmetic = true;
        time4UpDown.Increment = new decimal(new int[]
        {
            500, 0, 0, 0
        });
        time4UpDown.Location = new System.Drawing.Point(158, 383);
        time4UpDown.Maximum = new decimal(new int[]
        {
            10000, 0, 0, 0
        });
        time4UpDown.MaximumText = null;
        time4UpDown.Minimum = new decimal(new int[]
        {
            500, 0, 0, 0
        });
        time4UpDown.MinimumText = null;
        time4UpDown.Name = ControlNames.Get(1615124492);
        time4UpDown.Size = new System.Drawing.Size(100, 21);
        time4UpDown.TabIndex = 6;
        time4UpDown.Value = new decimal(new int[]
        {
            500, 0, 0, 0
        });
        // 
        // passwordBox
        // 
        passwordBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        passwordBox.ImeMode = ImeMode.Disable;
        passwordBox.Location = new System.Drawing.Point(158, 153);
        passwordBox.MaxLength = 6;
        passwordBox.Name = ControlNames.Get(1615124542);
        passwordBox.PasswordFixedLength = true;
        passwordBox.PasswordType = PasswordTypes.Numeric;
        passwordBox.ShortcutsEnabled = false;
        passwordBox.Size = new System.Drawing.Size(100, 21);
        passwordBox.TabIndex = 1;
        passwordBox.Text = ControlNames.Get(1615124514);
        passwordBox.UseSystemPasswordChar = true;
        passwordBox.Visible = false;
        // 
        // passwordLabel
        // 
        passwordLabel.Anchor = AnchorStyles.Right;
        passwordLabel.AutoSize = true;
        passwordLabel.Location = new System.Drawing.Point(99, 157);
        passwordLabel.Name = ControlNames.Get(1615124945);
        passwordLabel.Size = new System.Drawing.Size(53, 12);
        passwordLabel.TabIndex = 7;
        passwordLabel.Text = ControlNames.Get(1615124933);
        passwordLabel.Visible = false;
        // 
        // switch6CheckBox
        // 
        switch6CheckBox.Anchor = AnchorStyles.Right;
        switch6CheckBox.AutoSize = true;
        switch6CheckBox.CheckAlign = ContentAlignment.MiddleRight;
        switch6CheckBox.Location = new System.Drawing.Point(32, 657);
        switch6CheckBox.Name = ControlNames.Get(1615124978);
        switch6CheckBox.Size = new System.Drawing.Size(120, 16);
        switch6CheckBox.TabIndex = 89;
        switch6CheckBox.Text = ControlNames.Get(1615124963);
        switch6CheckBox.UseVisualStyleBackColor = true;
        // 
        // speakLabel
        // 
        speakLabel.Anchor = AnchorStyles.Right;
        speakLabel.AutoSize = true;
        speakLabel.Location = new System.Drawing.Point(75, 547);
        speakLabel.Name = ControlNames.Get(1615124874);
        speakLabel.Size = new System.Drawing.Size(77, 12);
        speakLabel.TabIndex = 90;
        speakLabel.Text = ControlNames.Get(1615124913);
        // 
        // speakComboBox
        // 
        speakComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        speakComboBox.FormattingEnabled = true;
        speakComboBox.Location = new System.Drawing.Point(158, 543);
        speakComboBox.Name = ControlNames.Get(1615124898);
        speakComboBox.Size = new System.Drawing.Size(150, 20);
        speakComboBox.TabIndex = 91;
        // 
        // switch7CheckBox
        // 
        switch7CheckBox.Anchor = AnchorStyles.Right;
        switch7CheckBox.AutoSize = true;
        switch7CheckBox.CheckAlign = ContentAlignment.MiddleRight;
        switch7CheckBox.Location = new System.Drawing.Point(56, 131);
        switch7CheckBox.Name = ControlNames.Get(1615124809);
        switch7CheckBox.Size = new System.Drawing.Size(96, 16);
        switch7CheckBox.TabIndex = 89;
        switch7CheckBox.Text = ControlNames.Get(1615124860);
        switch7CheckBox.UseVisualStyleBackColor = true;
        // 
        // denoiseCheckBox
        // 
        denoiseCheckBox.Anchor = AnchorStyles.Right;
        denoiseCheckBox.AutoSize = true;
        denoiseCheckBox.CheckAlign = ContentAlignment.MiddleRight;
        denoiseCheckBox.Location = new System.Drawing.Point(104, 679);
        denoiseCheckBox.Name = ControlNames.Get(1615124833);
        denoiseCheckBox.Size = new System.Drawing.Size(48, 16);
        denoiseCheckBox.TabIndex = 89;
        denoiseCheckBox.Text = ControlNames.Get(1615122990);
        denoiseCheckBox.UseVisualStyleBackColor = true;
        // 
        // bluetoothCheckBox
        // 
        bluetoothCheckBox.Anchor = AnchorStyles.Right;
        bluetoothCheckBox.AutoSize = true;
        bluetoothCheckBox.CheckAlign = ContentAlignment.MiddleRight;
        bluetoothCheckBox.Location = new System.Drawing.Point(104, 701);
        bluetoothCheckBox.Name = ControlNames.Get(1615124752);
        bluetoothCheckBox.Size = new System.Drawing.Size(48, 16);
        bluetoothCheckBox.TabIndex = 89;
        bluetoothCheckBox.Text = ControlNames.Get(1615123392);
        bluetoothCheckBox.UseVisualStyleBackColor = true;
        // 
        // bluetoothOptionCheckBox
        // 
        bluetoothOptionCheckBox.Anchor = AnchorStyles.Right;
        bluetoothOptionCheckBox.AutoSize = true;
        bluetoothOptionCheckBox.CheckAlign = ContentAlignment.MiddleRight;
        bluetoothOptionCheckBox.Location = new System.Drawing.Point(86, 723);
        bluetoothOptionCheckBox.Name = ControlNames.Get(1615124741);
        bluetoothOptionCheckBox.Size = new System.Drawing.Size(66, 16);
        bluetoothOptionCheckBox.TabIndex = 89;
        bluetoothOptionCheckBox.Text = ControlNames.Get(1615124779);
        bluetoothOptionCheckBox.UseVisualStyleBackColor = true;
        // 
        // CommUC
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Controls.Add(tableLayoutPanel3);
        Controls.Add(titleLabel);
        DoubleBuffered = true;
        Name = "CommUC";
        Size = new System.Drawing.Size(311, 982);
        Load += new System.EventHandler(SettingsPanel_Load);
        Validated += new System.EventHandler(SettingsPanel_Validated);
        tableLayoutPanel3.ResumeLayout(false);
        tableLayoutPanel3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)level2UpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)offsetUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)levelUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)time1UpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)time2UpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)time3UpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)digitalIdUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)repeaterIdUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)squelchUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)time4UpDown).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
