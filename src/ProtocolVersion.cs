/// <summary>
/// The protocol generation a product model speaks (ProductModel.VocoderKeyType).
/// </summary>
public enum ProtocolVersion
{
    TELEMETRY_KEY_04 = 0,
    Version1 = 1,
    Version2 = 2,
    Hand200 = 3
}
