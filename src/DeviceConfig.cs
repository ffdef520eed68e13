using System;

/// <summary>
/// The header and identity of one radio: model, address pair (header bytes 8-11), option function,
/// version (header bytes 12-15) and the device ID read from the radio. The decoder sets it through
/// properties, the encoder and the panels read it through getters; each datum has one field. The
/// voice version and repeater text have no wire field and stay in memory.
/// </summary>
internal class DeviceConfig
{
    private readonly ProductModel model;
    private string productName;
    private AddressPair address;
    private FunctionCode function;
    private Version version = new Version(0, 0, 0, 0);
    private readonly Version voiceVersion = new Version(0, 0, 0, 0);
    private string serialNumber = string.Empty;
    private readonly string repeaterInfo = string.Empty;

    public DeviceConfig(ProductModel model)
    {
        this.model = model;
        productName = model == null ? null : model.ProductName;
    }

    public ProductModel GetModel() { return model; }
    public ProductModel GetModelInfo() { return model; }
    public ProductModel OptionInfo() { return model; }
    public void SetProductName(string name) { productName = name; }

    public FunctionCode Function { set { function = value; } }
    public FunctionCode GetOption() { return function; }
    public FunctionCode GetFunctionCode() { return function; }
    public FunctionCode FunctionInfo() { return function; }
    public void Attach(FunctionCode code) { function = code; }

    public AddressPair Address { set { address = value; } }
    public AddressPair GetSerial() { return address; }
    public void Update(AddressPair value) { address = value; }
    public void Attach(AddressPair value) { address = value; }
    public void SetChannel(AddressPair value) { address = value; }

    public Version Version { set { version = value; } }
    public Version GetVersion() { return version; }
    public Version GetModelVersion() { return version; }
    public Version GetVoiceVersion() { return voiceVersion; }

    public string GetSerialNumber() { return serialNumber; }
    public void Update(string serial) { serialNumber = serial; }
    public string GetRepeaterInfo() { return repeaterInfo; }
}
