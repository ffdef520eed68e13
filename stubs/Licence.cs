// Stand-in for the maker's licence library (script engine, licence record, RSA helper): it refuses every check.
using System.IO;

namespace JALBETIX.Register
{
    /// <summary>
    /// Hands out the licence engine and its script; no script exists, so the stream is empty.
    /// </summary>
    internal static class ResourceLocator
    {
        private static readonly ScriptEngine engine = new ScriptEngine();

        public static ScriptEngine GetEngine()
        {
            return engine;
        }

        public static Stream GetScriptStream()
        {
            return Stream.Null;
        }
    }

    /// <summary>
    /// Runs licence script entries. It runs nothing and answers false to every entry, whatever the
    /// arguments, so the program is never activated; it writes nothing back into the arguments.
    /// </summary>
    internal sealed class ScriptEngine
    {
        public void Execute(Stream script, string entry, object[] args)
        {
        }

        public object Invoke(Stream script, string entry, object[] args)
        {
            return false;
        }
    }

    /// <summary>
    /// Licence record; only named as a field type.
    /// </summary>
    internal sealed class LicenseInfo
    {
    }
}

namespace JALBETIX.Cryptography
{
    /// <summary>
    /// RSA helper of the licence check; only named as a field type.
    /// </summary>
    internal sealed class RSAsvr
    {
    }
}
