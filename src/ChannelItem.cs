/// <summary>
/// A channel in ChannelOptions' channel list (used only as the array's element type).
/// </summary>
internal sealed class ChannelItem
{
}

/// <summary>
/// A bank in ChannelOptions' bank list (used only as the array's element type).
/// </summary>
internal sealed class BankItem
{
}
