/*
 * Defines the denoise function option: code number 49, also kept as a one-character ASCII Code,
 * with the denoise flag set and Bluetooth cleared.
 */
using System;
using System.Text;

public sealed class DenoiseOption : FunctionCode
{
    public DenoiseOption()
    {
        Name = ControlNames.Get(1615133247);
        CodeNumber = 49;
        var buffer = new Byte[1];
        buffer[0] = (Byte) CodeNumber;
        Code = Encoding.ASCII.GetString(buffer);
        DenoiseFunction = true;
        BTFunction = false;
        Description = String.Format(ControlNames.Get(1615133264), Name, TextResources.Get(1883));
    }
}
