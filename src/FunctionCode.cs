using System.Text;

/// <summary>
/// An option function, named by one option character (CodeNumber, '0' = 48 and up). Bit 0 of the
/// character is the denoise function and bit 1 the Bluetooth function, the bits
/// ModelPicker.SelectedOptionInteger sets and DeviceLink.CompareFunctionCodes compares.
/// </summary>
public class FunctionCode
{
    protected FunctionCode()
    {
    }

    /// <summary>Sets every property from the option character.</summary>
    protected FunctionCode(int code)
    {
        CodeNumber = code;
        Code = Encoding.ASCII.GetString(new byte[] { (byte)code });
        Name = Code;
        DenoiseFunction = (code & 1) != 0;
        BTFunction = (code & 2) != 0;
        Description = Name;
        if (DenoiseFunction)
        {
            Description += " " + TextResources.Get(1883);
        }
        if (BTFunction)
        {
            Description += " " + TextResources.Get(1884);
        }
    }

    public string Name { get; protected set; }

    /// <summary>The option character's code point.</summary>
    public int CodeNumber { get; protected set; }

    /// <summary>The option character as a one-character string.</summary>
    public string Code { get; protected set; }

    public bool DenoiseFunction { get; protected set; }

    public bool BTFunction { get; protected set; }

    public string Description { get; protected set; }
}

/// <summary>Option '0': no add-on function.</summary>
public sealed class FirstOptionFunction : FunctionCode
{
    public FirstOptionFunction() : base(48)
    {
    }
}

/// <summary>Option '2': Bluetooth.</summary>
public sealed class ThirdOptionFunction : FunctionCode
{
    public ThirdOptionFunction() : base(50)
    {
    }
}

/// <summary>Option '3': denoise and Bluetooth.</summary>
public sealed class FourthOptionFunction : FunctionCode
{
    public FourthOptionFunction() : base(51)
    {
    }
}

/// <summary>The option of any option character, its functions taken from the character's bits.</summary>
public sealed class FifthOptionFunction : FunctionCode
{
    public FifthOptionFunction(int code) : base(code)
    {
    }
}
