using JALBETIX.DP104.BaseClass.Datas;

/// <summary>
/// One of the six one-touch call slots of the button settings (4 bytes): target (bytes 0-1), call
/// type (2) and phone number (3), as PacketDecoder sets them. HolderItem reads the same fields.
/// </summary>
internal class OneTouchCall
{
    protected int callTarget;
    protected OneTouchCallTypes callType;
    protected int phoneNo;

    public int CallTarget { set { callTarget = value; } }

    public OneTouchCallTypes CallType { set { callType = value; } }

    public int PhoneNO { set { phoneNo = value; } }
}
