/*
 * These tests drive SelectionDialog through a real modal loop. Each test hooks Shown and queues
 * its work with BeginInvoke, so the work runs inside the message loop that ShowDialog started. The
 * work sets private controls of the dialog and its ModelPicker through reflection, then clicks a
 * button or calls Close. Either one ends ShowDialog, and the test then checks the dialog's
 * getters.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The new-configuration dialog, shown for real (under Xvfb): OK hands back the model, sub-model
/// and option chosen in its ModelPicker; Cancel hands back nulls.
/// </summary>
public class SelectionDialogTests
{
    private static T Field<T>(object owner, string name)
    {
        // GetField searches only fields declared on the runtime type of owner, so a renamed field
        // makes GetValue fail with NullReferenceException.
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    /// <summary>
    /// Shows the dialog modally; once shown, picks the model, sub-model and option, then clicks the
    /// button. A failure while picking closes the dialog and fails the test instead of hanging it.
    /// </summary>
    private static DialogResult ShowAndPick(SelectionDialog dialog, ProductModel model, int subModel, FunctionCode option, string button)
    {
        Exception failure = null;
        // BeginInvoke delays the picking until the Shown handler has returned and the modal loop
        // is pumping messages.
        dialog.Shown += (sender, e) => dialog.BeginInvoke(new MethodInvoker(() =>
        {
            try
            {
                ModelPicker picker = Field<ModelPicker>(dialog, "modelPicker");
                Field<ComboBox>(picker, "_modelSelector").SelectedItem = model;
                // subModel is an item index, and the OK test expects it to map to
                // GetChannels()[subModel].
                Field<ComboBox>(picker, "_optionCheck").SelectedIndex = subModel;
                // The combo box's values are code numbers, so the option is selected by CodeNumber
                // rather than by the object itself.
                Field<ComboBox>(picker, "_functionOptionComboBox").SelectedValue = option.CodeNumber;
                Field<Button>(dialog, button).PerformClick();
            }
            catch (Exception ex)
            {
                // An exception here would be raised inside the message loop, so it is stored and
                // rethrown by the assertion after ShowDialog returns.
                failure = ex;
                dialog.Close();
            }
        }));
        DialogResult result = dialog.ShowDialog();
        Assert.Null(failure);
        return result;
    }

    /// <summary>
    /// Each case picks sub-model 2 and a different entry of OptionFunctionList, so index 3 needs at
    /// least four options.
    /// </summary>
    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(3)]
    public void Ok_ReturnsModelSubModelAndOptionChosen(int optionIndex)
    {
        ProductModel model = ModelCatalog.GetOptionModel();
        FunctionCode option = model.OptionFunctionList[optionIndex];
        using (SelectionDialog dialog = new SelectionDialog())
        {
            Assert.Equal(DialogResult.OK, ShowAndPick(dialog, model, 2, option, "okButton"));

            Assert.Same(model, dialog.GetSelectedModel());
            // The sub-model is compared by equality, not by reference.
            Assert.Equal(model.GetChannels()[2], dialog.GetSelectedSubModel());
            FunctionCode outcome = dialog.GetFunctionCode();
            // The returned FunctionCode is checked field by field, since it need not be the same
            // object as the option list entry.
            Assert.Equal(option.CodeNumber, outcome.CodeNumber);
            Assert.Equal(option.DenoiseFunction, outcome.DenoiseFunction);
            Assert.Equal(option.BTFunction, outcome.BTFunction);
        }
    }

    [Fact]
    public void OkOnEdit_ReturnsModelAndSubModelPassedIn()
    {
        ProductModel model = ModelCatalog.GetOptionModel();
        using (SelectionDialog dialog = new SelectionDialog(model, model.GetChannels()[1]))
        {
            // Nothing is picked here, so OK has to return the model and channel 1 given to the
            // constructor.
            dialog.Shown += (sender, e) => dialog.BeginInvoke(new MethodInvoker(() => Field<Button>(dialog, "okButton").PerformClick()));
            Assert.Equal(DialogResult.OK, dialog.ShowDialog());

            Assert.Same(model, dialog.GetSelectedModel());
            Assert.Equal(model.GetChannels()[1], dialog.GetSelectedSubModel());
        }
    }

    /// <summary>
    /// A registered option sets and locks the option boxes, also when the options are enabled
    /// again; an unregistered one leaves them to the user.
    /// </summary>
    [Fact]
    public void OptionBoxes_StayLockedByRegisteredOption()
    {
        ProductModel model = ModelCatalog.GetOptionModel();
        // The lambda writes its readings into this array so that they can be asserted after
        // ShowDialog returns.
        bool[] enabled = new bool[2];
        using (SelectionDialog dialog = new SelectionDialog())
        {
            dialog.Shown += (sender, e) => dialog.BeginInvoke(new MethodInvoker(() =>
            {
                ModelPicker picker = Field<ModelPicker>(dialog, "modelPicker");
                CheckBox denoise = Field<CheckBox>(picker, "_denoiseOptioncheck");
                Field<ComboBox>(picker, "_modelSelector").SelectedItem = model;
                ComboBox function = Field<ComboBox>(picker, "_functionOptionComboBox");
                function.SelectedValue = model.OptionFunctionList[1].CodeNumber;
                // SetOptionsEnabled(true) is called after each selection, so the test checks
                // whether the selected option overrides the enable request.
                picker.SetOptionsEnabled(true);
                enabled[0] = denoise.Enabled;
                function.SelectedValue = 67;
                picker.SetOptionsEnabled(true);
                enabled[1] = denoise.Enabled;
                dialog.Close();
            }));
            dialog.ShowDialog();

            // Expected: denoise is locked after the registered option and enabled again after code
            // 67.
            Assert.Equal(new[] { false, true }, enabled);
        }
    }

    [Fact]
    public void Cancel_ReturnsNulls()
    {
        ProductModel model = ModelCatalog.GetOptionModel();
        using (SelectionDialog dialog = new SelectionDialog(model, model.GetChannels()[1]))
        {
            // Cancel must return nulls, even though the constructor supplied values and the picker
            // then changed them.
            Assert.Equal(DialogResult.Cancel, ShowAndPick(dialog, model, 2, model.OptionFunctionList[1], "cancelButton"));

            Assert.Null(dialog.GetSelectedModel());
            Assert.Null(dialog.GetSelectedSubModel());
            Assert.Null(dialog.GetFunctionCode());
        }
    }
}
