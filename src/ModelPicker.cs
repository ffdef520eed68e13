/*
 * A WinForms control for choosing a product model, one of its channel entries and, for models with
 * option functions, a function option with denoise and Bluetooth check boxes. Load binds the model
 * list and restores the saved index. Each model change rebinds the channel list, rebuilds the
 * option list, resizes the control and invokes the registered callbacks. Picking a registered
 * option sets and locks the boxes, while any other entry clears and unlocks them; SelectedCode and
 * OptionFlags fold the boxes into one character code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

public sealed class ModelPicker : UserControl
{
    private ProductModel _lastModel;
    private Boolean _optionChecksUnlocked;
    public delegate void SelectionHandler(String mCode, AddressPair selectedSubModel);
    /// <summary>
    /// Multicast delegate built by AddSelectionChanged and RemoveSelectionChanged; it is null while
    /// no handler is added, so each call site checks it first.
    /// </summary>
    private SelectionHandler _valueChanged;
    private Boolean _isAdvanced;

    private IContainer components = null;
    private TableLayoutPanel _tableLayoutPanel;
    private Label _modelSelectorLabel;
    private Label _optionCheckLabel;
    private ComboBox _modelSelector;
    private ComboBox _optionCheck;
    private Label _functionOptionLabel;
    private CheckBox _bluetoothOptionCheck;
    private CheckBox _denoiseOptioncheck;
    private ComboBox _functionOptionComboBox;

    public ModelPicker()
    {
        InitializeComponent();
    }

    public void AddSelectionChanged(SelectionHandler v)
    {
        _valueChanged += v;
    }

    public void RemoveSelectionChanged(SelectionHandler v)
    {
        _valueChanged -= v;
    }

    /// <summary>
    /// Read only by _bindModelDataSource during Load, so it must be set before the control loads to
    /// choose between all models and the displayed ones.
    /// </summary>
    public Boolean IsAdvanced
    {
        get { return _isAdvanced; }
        set { _isAdvanced = value; }
    }

    public Int32 SelectedModelIndex()
    {
        return _modelSelector.SelectedIndex;
    }

    public String SelectedCode()
    {
        return ModelUniqueCode();
    }

    public ProductModel SelectedModel
    {
        get { return _modelSelector.SelectedItem as ProductModel; }
        set { _modelSelector.SelectedItem = value; }
    }

    public AddressPair SelectedSubModel
    {
        get { return _optionCheck.SelectedItem as AddressPair; }
        set { _optionCheck.SelectedItem = value; }
    }

    public Int32 OptionFlags
    {
        get { return SelectedOptionInteger(); }
    }

    public Boolean SupportsFeature()
    {
        return true;
    }

    public void SetOptionsEnabled(Boolean enabled)
    {
        _setControlsEnabled(enabled);
    }

    private void ModelPickerLoad(Object sender, EventArgs e)
    {
        // Binds to the Key and Value of the pairs built on model change, so SelectedValue yields
        // the option code number that _noRegisteredOptionSelected compares.
        _functionOptionComboBox.ValueMember = nameof(KeyValuePair<Int32, String>.Key);
        _functionOptionComboBox.DisplayMember = nameof(KeyValuePair<Int32, String>.Value);
        _modelSelector.DisplayMember = ControlNames.Get(1615119963);
        _bindModelDataSource();
        // Setting the index raises ModelSelectorSelectedIndexChanged, which fills the dependent
        // lists; a saved index outside -1 to the item count minus one makes the setter throw.
        _modelSelector.SelectedIndex = JALBETIX.DP104.Properties.Settings.Default.LastModel;
        _modelSelectorLabel.Text = TextResources.Get(4609);
        _optionCheckLabel.Text = TextResources.Get(4610);
        _functionOptionLabel.Text = TextResources.Get(1887);
        _denoiseOptioncheck.Text = TextResources.Get(1883);
        _bluetoothOptionCheck.Text = TextResources.Get(1884);

        _lockOptionChecks();
    }

    private void _bindModelDataSource()
    {
        if (IsAdvanced)
        {
            _modelSelector.DataSource = ModelCatalog.GetAllModels();
        }
        else
        {
            _modelSelector.DataSource = ModelCatalog.GetDisplayedModels();
        }
    }

    private void ModelSelectorSelectedIndexChanged(Object sender, EventArgs e)
    {
        ProductModel metaInfo = _modelSelector.SelectedItem as ProductModel;
        if (metaInfo != null)
        {
            _lastModel = metaInfo;
            _optionCheck.DisplayMember = ControlNames.Get(1615119949);
            _optionCheck.DataSource = metaInfo.GetChannels();
            // If the new list leaves nothing selected, index 0 is forced, when the list has one, so
            // listeners get a sub-model.
            if (_optionCheck.SelectedItem == null && _optionCheck.Items.Count > 0)
            {
                _optionCheck.SelectedIndex = 0;
            }
            if (metaInfo.HasOptionFunction)
            {
                List<KeyValuePair<Int32, String>> keyValues = new List<KeyValuePair<Int32, String>>();
                foreach (FunctionCode optionFunction in metaInfo.OptionFunctionList)
                {
                    keyValues.Add(new KeyValuePair<Int32, String>(optionFunction.CodeNumber, optionFunction.Description));
                }
                // Code 67 is appended after the model's own options; when no OptionRegistry entry
                // has that CodeNumber, choosing it unlocks the boxes for a manual choice.
                keyValues.Add(new KeyValuePair<int, string>(67, String.Format(ControlNames.Get(1615119999), TextResources.Get(1886))));
                _functionOptionComboBox.DataSource = keyValues;
                _functionOptionLabel.Visible = _functionOptionComboBox.Visible = true;
                _bluetoothOptionCheck.Visible = _denoiseOptioncheck.Visible = true;
                // Height 150 leaves room for the option rows; the else branch shrinks the control
                // to 60 once they are hidden.
                this.Size = new Size(310, 150);
            }
            else
            {
                //除去选件后重新布局。
                _functionOptionLabel.Visible = _functionOptionComboBox.Visible = false;
                _bluetoothOptionCheck.Visible = _denoiseOptioncheck.Visible = false;
                this.Size = new Size(310, 60);
            }
            // Unlike _optionCheckIndexChanged, this call also fires with a null sub-model when the
            // channel list is empty.
            if(_valueChanged!=null) _valueChanged(metaInfo.ModelCode, _optionCheck.SelectedItem as AddressPair);
        }
        else
        {
            _optionCheck.DataSource = null;
        }
    }

    private void _optionCheckIndexChanged(Object sender, EventArgs e)
    {
        ProductModel metaInfo = _modelSelector.SelectedItem as ProductModel;
        if (metaInfo == null)
        {
            return;
        }
        if (_valueChanged != null)
        {
            AddressPair subModel = _optionCheck.SelectedItem as AddressPair;
            if (subModel == null)
            {
                return;
            }
            _valueChanged(metaInfo.ModelCode, subModel);
        }
    }

    /// <summary>
    /// A registered option sets and locks the boxes; otherwise they are cleared and opened for
    /// manual clicks.
    /// </summary>
    private void _functionOptionIndexChanged(Object sender, EventArgs e)
    {
        if (_noRegisteredOptionSelected())
        {
            _unlockOptionChecks();
            return;
        }
        _lockOptionChecks();
    }

    /// <summary>
    /// Returns true when the selected code matches no CodeNumber in OptionRegistry.AllOptions. It
    /// first withdraws AutoCheck if the boxes were unlocked. The loop does not stop at a match, so
    /// with duplicate codes the last option's flags win; for DenoiseOption, code 49 checks denoise,
    /// clears Bluetooth and returns false.
    /// </summary>
    private Boolean _noRegisteredOptionSelected()
    {
        if (_optionChecksUnlocked)
        {
            _clearOptionChecksUnlocked();
        }
        if (_functionOptionComboBox.SelectedValue == null)
        {
            _functionOptionComboBox.SelectedIndex = 0;
        }
        // Unboxes the Int32 Key of the selected pair; a value of another type would throw
        // InvalidCastException.
        int selectedValue = (Int32) _functionOptionComboBox.SelectedValue;
        //取得指定选件
        Boolean noOption = true;
        foreach (FunctionCode optionFunction in OptionRegistry.AllOptions)
        {
            if (selectedValue == optionFunction.CodeNumber)
            {
                noOption = false;
                _setOption(optionFunction);
            }
        }
        return noOption;
    }

    private void _setOption(FunctionCode option)
    {
        // AutoCheck only governs clicks, so these assignments take effect even while AutoCheck is
        // off.
        _denoiseOptioncheck.Checked = option.DenoiseFunction;
        _bluetoothOptionCheck.Checked = option.BTFunction;
    }

    private void _clearOptionChecksUnlocked()
    {
        _optionChecksUnlocked = false;
        _setAutoCheck(false);
    }

    private void _setAutoCheck(Boolean check)
    {
        _bluetoothOptionCheck.AutoCheck = check;
        _denoiseOptioncheck.AutoCheck = check;
    }

    /// <summary>
    /// 禁止调整选框。
    /// </summary>
    private void _lockOptionChecks()
    {
        _denoiseOptioncheck.Enabled = false;
        _bluetoothOptionCheck.Enabled = false;
    }

    /// <summary>
    /// Unlocking clears both boxes and sets _optionChecksUnlocked, so the next pass takes AutoCheck away.
    /// </summary>
    private void _unlockOptionChecks()
    {
        _optionChecksUnlocked = true;
        _setAutoCheck(true);
        _denoiseOptioncheck.Enabled = true;
        _bluetoothOptionCheck.Enabled = true;
        _denoiseOptioncheck.Checked = false;
        _bluetoothOptionCheck.Checked = false;
    }

    private void _setControlsEnabled(Boolean enabled)
    {
        _modelSelector.Enabled = enabled;
        _optionCheck.Enabled = enabled;
        _functionOptionComboBox.Enabled = enabled;
        // _optionChecksUnlocked is set exactly while no registered function option locks the boxes.
        _denoiseOptioncheck.Enabled = enabled && _optionChecksUnlocked;
        _bluetoothOptionCheck.Enabled = enabled && _optionChecksUnlocked;
    }

    /// <summary>
    /// Returns null while no sub-model is selected. With option functions, the last character of
    /// ModelCode is replaced by the option byte: a five-character code keeps its first four
    /// characters and gains the character with byte 51 when both boxes are checked. Without option
    /// functions, ModelCode is returned unchanged.
    /// </summary>
    private string ModelUniqueCode()
    {
        String modelKeyString = null;
        var modelInfo = _modelSelector.SelectedItem as ProductModel;
        var subModel = _optionCheck.SelectedItem as AddressPair;
        if (subModel != null)
        {
            if (modelInfo.HasOptionFunction)
            {
                modelKeyString = modelInfo.ModelCode.Substring(0, modelInfo.ModelCode.Length - 1) +
                                 Encoding.ASCII.GetString(new byte[] {(byte) SelectedOptionInteger()});
            }
            else
            {
                modelKeyString = modelInfo.ModelCode;
            }
        }
        return modelKeyString;
    }

    /// <summary>
    /// 选择的选件。
    /// </summary>
    /// <returns></returns>
    private Int32 SelectedOptionInteger()
    {
        // Starts at 48 and ORs in 49 for denoise and 50 for Bluetooth: none gives 48, denoise 49,
        // Bluetooth 50, and both give 49 | 50 = 51, so the result stays within 48 to 51.
        Int32 option = 48;
        if (_denoiseOptioncheck.Checked)
        {
            option |= 49;
        }
        if (_bluetoothOptionCheck.Checked)
        {
            option |= 50;
        }
        return option;
    }

    protected override void Dispose(Boolean disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a two-column, six-row table with labels in column 0 and inputs in column 1; both
    /// check boxes start disabled, and layout stays suspended until all controls and handlers are
    /// attached.
    /// </summary>
    private void InitializeComponent()
    {
        this._tableLayoutPanel = new TableLayoutPanel();
        this._modelSelectorLabel = new Label();
        this._optionCheckLabel = new Label();
        this._modelSelector = new ComboBox();
        this._optionCheck = new ComboBox();
        this._functionOptionLabel = new Label();
        this._bluetoothOptionCheck = new CheckBox();
        this._denoiseOptioncheck = new CheckBox();
        this._functionOptionComboBox = new ComboBox();
        this._tableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // _tableLayoutPanel
        // 
        this._tableLayoutPanel.AutoSize = true;
        this._tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this._tableLayoutPanel.ColumnCount = 2;
        this._tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        this._tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this._tableLayoutPanel.Controls.Add(this._modelSelectorLabel, 0, 0);
        this._tableLayoutPanel.Controls.Add(this._optionCheckLabel, 0, 1);
        this._tableLayoutPanel.Controls.Add(this._modelSelector, 1, 0);
        this._tableLayoutPanel.Controls.Add(this._optionCheck, 1, 1);
        this._tableLayoutPanel.Controls.Add(this._functionOptionLabel, 0, 2);
        this._tableLayoutPanel.Controls.Add(this._denoiseOptioncheck, 1, 3);
        this._tableLayoutPanel.Controls.Add(this._bluetoothOptionCheck, 1, 4);
        this._tableLayoutPanel.Controls.Add(this._functionOptionComboBox, 1, 2);
        this._tableLayoutPanel.Dock = DockStyle.Fill;
        this._tableLayoutPanel.Location = new Point(0, 0);
        this._tableLayoutPanel.Name = ControlNames.Get(1615119977);
        this._tableLayoutPanel.RowCount = 6;
        this._tableLayoutPanel.RowStyles.Add(new RowStyle());
        this._tableLayoutPanel.RowStyles.Add(new RowStyle());
        this._tableLayoutPanel.RowStyles.Add(new RowStyle());
        this._tableLayoutPanel.RowStyles.Add(new RowStyle());
        this._tableLayoutPanel.RowStyles.Add(new RowStyle());
        this._tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this._tableLayoutPanel.Size = new Size(310, 134);
        this._tableLayoutPanel.TabIndex = 3;
        // 
        // _modelSelectorLabel
        // 
        this._modelSelectorLabel.Anchor = AnchorStyles.Right;
        this._modelSelectorLabel.AutoSize = true;
        this._modelSelectorLabel.Location = new Point(57, 7);
        this._modelSelectorLabel.Name = ControlNames.Get(1615129998);
        this._modelSelectorLabel.Size = new Size(35, 12);
        this._modelSelectorLabel.TabIndex = 0;
        this._modelSelectorLabel.Text = ControlNames.Get(1615119896);
        // 
        // _optionCheckLabel
        // 
        this._optionCheckLabel.Anchor = AnchorStyles.Right;
        this._optionCheckLabel.AutoSize = true;
        this._optionCheckLabel.Location = new Point(3, 33);
        this._optionCheckLabel.Name = ControlNames.Get(1615119895);
        this._optionCheckLabel.Size = new Size(89, 12);
        this._optionCheckLabel.TabIndex = 1;
        this._optionCheckLabel.Text = ControlNames.Get(1615119935);
        // 
        // _modelSelector
        // 
        this._modelSelector.Dock = DockStyle.Fill;
        this._modelSelector.DropDownStyle = ComboBoxStyle.DropDownList;
        this._modelSelector.FormattingEnabled = true;
        this._modelSelector.Location = new Point(98, 3);
        this._modelSelector.Name = ControlNames.Get(1615120344);
        this._modelSelector.Size = new Size(209, 20);
        this._modelSelector.TabIndex = 0;
        this._modelSelector.SelectedIndexChanged += new EventHandler(this.ModelSelectorSelectedIndexChanged);
        // 
        // _optionCheck
        // 
        this._optionCheck.Dock = DockStyle.Fill;
        this._optionCheck.DropDownStyle = ComboBoxStyle.DropDownList;
        this._optionCheck.FormattingEnabled = true;
        this._optionCheck.Location = new Point(98, 29);
        this._optionCheck.Name = ControlNames.Get(1615120329);
        this._optionCheck.Size = new Size(209, 20);
        this._optionCheck.TabIndex = 1;
        this._optionCheck.SelectedIndexChanged += new EventHandler(this._optionCheckIndexChanged);
        // 
        // _functionOptionLabel
        // 
        this._functionOptionLabel.Anchor = AnchorStyles.Right;
        this._functionOptionLabel.AutoSize = true;
        this._functionOptionLabel.Location = new Point(39, 59);
        this._functionOptionLabel.Name = ControlNames.Get(1615122970);
        this._functionOptionLabel.Size = new Size(53, 12);
        this._functionOptionLabel.TabIndex = 2;
        this._functionOptionLabel.Text = ControlNames.Get(1615122954);
        // 
        // _bluetoothOptionCheck
        // 
        this._bluetoothOptionCheck.AutoSize = true;
        this._bluetoothOptionCheck.Enabled = false;
        this._bluetoothOptionCheck.Location = new Point(98, 103);
        this._bluetoothOptionCheck.Name = ControlNames.Get(1615123419);
        this._bluetoothOptionCheck.Size = new Size(78, 16);
        this._bluetoothOptionCheck.TabIndex = 3;
        this._bluetoothOptionCheck.Text = ControlNames.Get(1615120369);
        this._bluetoothOptionCheck.UseVisualStyleBackColor = true;
        // 
        // _denoiseOptioncheck
        // 
        this._denoiseOptioncheck.AutoSize = true;
        this._denoiseOptioncheck.Enabled = false;
        this._denoiseOptioncheck.Location = new Point(98, 81);
        this._denoiseOptioncheck.Name = ControlNames.Get(1615123003);
        this._denoiseOptioncheck.Size = new Size(78, 16);
        this._denoiseOptioncheck.TabIndex = 4;
        this._denoiseOptioncheck.Text = ControlNames.Get(1615120353);
        this._denoiseOptioncheck.UseVisualStyleBackColor = true;
        // 
        // _functionOptionComboBox
        // 
        this._functionOptionComboBox.Dock = DockStyle.Fill;
        this._functionOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this._functionOptionComboBox.FormattingEnabled = true;
        this._functionOptionComboBox.Location = new Point(98, 55);
        this._functionOptionComboBox.Name = ControlNames.Get(1615120273);
        this._functionOptionComboBox.Size = new Size(209, 20);
        this._functionOptionComboBox.TabIndex = 5;
        this._functionOptionComboBox.SelectedIndexChanged += new EventHandler(this._functionOptionIndexChanged);
        // 
        // ModelPicker
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this._tableLayoutPanel);
        this.Name = ControlNames.Get(1615120261);
        this.Size = new Size(310, 134);
        this.Load += new EventHandler(this.ModelPickerLoad);
        this._tableLayoutPanel.ResumeLayout(false);
        this._tableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
