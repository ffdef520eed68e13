/*
 * Modal dialog where the user picks a product model and a sub-model address in a ModelPicker. The
 * parameterless constructor opens it for a new entry; the other one stores values that Load pushes
 * into the picker for an edit. OK copies the picker's choices and builds a function code from its
 * option flags; Cancel nulls the choices. Callers read the getters after the dialog closes. Load
 * also swaps in a loaded font and replaces the designer texts with TextResources strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JALBETIX.DP104;
using JALBETIX.Windows.Forms;

public sealed class SelectionDialog : Form
{
    private ProductModel selectedModel;
    private AddressPair selectedAddress;
    private FunctionCode functionCode;

    private IContainer components;
    private TableLayoutPanel layoutPanel;
    private Button cancelButton;
    private Button okButton;
    private ModelPicker modelPicker;

    /// <summary>
    /// Chooses the title text and whether Load preloads the picker.
    /// </summary>
    private bool isNewEntry = true;

    public SelectionDialog()
    {
        InitializeComponent();
    }

    public SelectionDialog(ProductModel model, AddressPair address)
    {
        InitializeComponent();

        isNewEntry = false;
        selectedModel = model;
        selectedAddress = address;
    }

    public ProductModel GetSelectedModel()
        => selectedModel;

    public AddressPair GetSelectedSubModel()
        => selectedAddress;

    public FunctionCode GetFunctionCode()
        => functionCode;

    private void SelectionDialog_Load(object sender, EventArgs e)
    {
        ApplyFont();
        ApplyTexts();
        if (!isNewEntry)
        {
            // An edit starts the picker at the model and sub-model passed in.
            modelPicker.SelectedModel = selectedModel;
            modelPicker.SelectedSubModel = selectedAddress;
        }
    }

    /// <summary>
    /// Leaves the controls alone when the loader returns the form's own Font object. Any failure is
    /// swallowed, so the designer font stays.
    /// </summary>
    private void ApplyFont()
    {
        try
        {
            var font = FontLoader.Load();

            if (ReferenceEquals(font, Font)) return;

            FontLoader.Apply(Controls);
        }
        catch
        {
        }
    }

    private void ApplyTexts()
    {
        // Re-invokes itself on the UI thread when called from another thread.
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(ApplyTexts));
        }
        else
        {
            // Runs only once the window handle exists; from Load this condition holds.
            if (IsHandleCreated)
            {
                SuspendLayout();

                if (isNewEntry)
                    Text = TextResources.GetString(4608);
                else
                    Text = TextResources.GetString(4611);

                okButton.Text = TextResources.GetString(5120);
                cancelButton.Text = TextResources.GetString(5121);

                ResumeLayout(false);
                PerformLayout();
            }
        }
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        selectedModel = modelPicker.SelectedModel;
        selectedAddress = modelPicker.SelectedSubModel;
        // Builds the outcome only on OK. After Cancel, GetFunctionCode returns whatever value was set
        // before, possibly null.
        functionCode = new FifthOptionFunction(modelPicker.OptionFlags);

        DialogResult = DialogResult.OK;
        Close();
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        // Nulls the choices so callers cannot read stale values after Cancel.
        selectedModel = null;
        selectedAddress = null;

        DialogResult = DialogResult.Cancel;
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// A 5-by-4 grid with fixed 20-pixel outer columns and rows as margins. OK sits at column 1
    /// spanning two columns, Cancel at column 3, and the picker at row 1 spanning three columns.
    /// </summary>
    private void InitializeComponent()
    {
        layoutPanel = new TableLayoutPanel();
        cancelButton = new Button();
        okButton = new Button();
        modelPicker = new ModelPicker();
        layoutPanel.SuspendLayout();
        SuspendLayout();

        layoutPanel.AutoSize = true;
        layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        layoutPanel.ColumnCount = 5;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
        layoutPanel.Controls.Add(cancelButton, 3, 2);
        layoutPanel.Controls.Add(okButton, 1, 2);
        layoutPanel.Controls.Add(modelPicker, 1, 1);
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Location = new Point(0, 0);
        layoutPanel.Name = ControlNames.GetString(1615119977);
        layoutPanel.RowCount = 4;
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        layoutPanel.Size = new Size(346, 189);
        layoutPanel.TabIndex = 0;

        cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        cancelButton.AutoSize = true;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(258, 89);
        cancelButton.Name = ControlNames.GetString(1615113284);
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 3;
        cancelButton.Text = ControlNames.GetString(1615108199);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += new EventHandler(cancelButton_Click);

        okButton.AutoSize = true;
        layoutPanel.SetColumnSpan(okButton, 2);
        okButton.Location = new Point(23, 89);
        okButton.Name = ControlNames.GetString(1615113393);
        okButton.Size = new Size(75, 23);
        okButton.TabIndex = 2;
        okButton.Text = ControlNames.GetString(1615108104);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += new EventHandler(okButton_Click);

        layoutPanel.SetColumnSpan(modelPicker, 3);
        modelPicker.SetOptionsEnabled(true);
        modelPicker.Location = new Point(23, 23);
        modelPicker.Name = ControlNames.GetString(1615108157);
        modelPicker.Size = new Size(310, 60);
        modelPicker.TabIndex = 4;

        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        ClientSize = new Size(346, 189);
        ControlBox = false;
        Controls.Add(layoutPanel);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Name = ControlNames.GetString(1615108130);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = ControlNames.GetString(1615108563);
        Load += new EventHandler(SelectionDialog_Load);
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
