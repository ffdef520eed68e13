// Stand-in for the maker's serial-number formatter.

namespace JALBETIX
{
    /// <summary>
    /// Turns the serial read from the radio into display text.
    /// </summary>
    internal static class SnNumber
    {
        /// <summary>
        /// The serial as it was read (a hex string, or empty for a blank device ID); null gives "".
        /// </summary>
        public static string TryCovertToSnNumberString(string sn)
        {
            return sn ?? string.Empty;
        }
    }
}
