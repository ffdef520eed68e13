/*
 * Answers licensing questions by running named entry points of a script through the engine from
 * ResourceLocator. Each method fetches the engine and script stream again and casts the object it
 * gets back to bool or byte[]. A wrong type therefore throws InvalidCastException. The static
 * constructor runs one entry once, before any member is used, so later calls depend on whatever
 * state that run leaves in the engine. Arguments go in as object arrays.
 */
using System.IO;
using System.Windows.Forms;
using JALBETIX.Cryptography;
using JALBETIX.Register;

internal static class LicenseKeyStore
{
    private static RSAsvr rsa;
    private static LicenseInfo licenseInfo;

    /// <summary>
    /// Runs once, on first access to the class, before any method below.
    /// </summary>
    static LicenseKeyStore()
    {
        ScriptEngine engine = ResourceLocator.GetEngine();
        Stream script = ResourceLocator.GetScriptStream();
        string entry = "/*t0k`Pom<";
        engine.Execute(script, entry, null);
    }

    internal static bool IsActivated()
    {
        return (bool)ResourceLocator.GetEngine().Invoke(ResourceLocator.GetScriptStream(), "q<l/<`Pom<", null);
    }

    private static byte[] GetKeyData()
    {
        return (byte[])ResourceLocator.GetEngine().Invoke(ResourceLocator.GetScriptStream(), ")Y(__`Pom<", null);
    }

    private static byte[] GetSignatureData()
    {
        return (byte[])ResourceLocator.GetEngine().Invoke(ResourceLocator.GetScriptStream(), "ZLGcL`Pom<", null);
    }

    internal static bool ValidateLicense(byte[] data)
    {
        object[] args = new object[1];
        args[0] = data;
        return (bool)ResourceLocator.GetEngine().Invoke(ResourceLocator.GetScriptStream(), "9_?6?`Pom<", args);
    }

    public static bool IsFormAllowed(Form form, IDeviceLink link)
    {
        object[] args = new object[2];
        args[0] = form;
        args[1] = link;
        return (bool)ResourceLocator.GetEngine().Invoke(ResourceLocator.GetScriptStream(), "hYb:/`Pom<", args);
    }

    public static bool IsFormRestricted(Form form, IDeviceLink link)
    {
        object[] args = new object[2];
        args[0] = form;
        args[1] = link;
        return (bool)ResourceLocator.GetEngine().Invoke(ResourceLocator.GetScriptStream(), "oRXot`Pom<", args);
    }

    /// <summary>
    /// The script writes the key into args[1]. The finally block copies it out even if Invoke
    /// throws, so key is assigned on every path and is null when the script left the slot empty.
    /// </summary>
    private static bool TryGetKey(IDeviceLink link, out byte[] key)
    {
        object[] args = new object[2];
        args[0] = link;
        args[1] = null;
        ScriptEngine engine = ResourceLocator.GetEngine();
        Stream script = ResourceLocator.GetScriptStream();
        try
        {
            return (bool)engine.Invoke(script, "Y(ad2`Pom<", args);
        }
        finally
        {
            key = (byte[])args[1];
        }
    }
}
