// Stand-in for the maker's password text box control.
using System.ComponentModel;
using System.Windows.Forms;

namespace JALBETIX.Windows.Forms
{
    /// <summary>
    /// Which characters a PasswordBox takes.
    /// </summary>
    internal enum PasswordTypes
    {
        /// <summary>Digits 0-9.</summary>
        Numeric = 0,

        /// <summary>Hexadecimal digits 0-9, A-F, a-f.</summary>
        Hex = 1,
    }

    /// <summary>
    /// A text box that masks its text and takes only the characters of its PasswordType. With
    /// PasswordFixedLength, focus cannot leave it while its text is neither empty nor MaxLength long.
    /// </summary>
    internal class PasswordBox : TextBox
    {
        private PasswordTypes passwordType;

        private bool passwordFixedLength;

        public PasswordBox()
        {
            UseSystemPasswordChar = true;
        }

        public PasswordTypes PasswordType
        {
            set { passwordType = value; }
        }

        public bool PasswordFixedLength
        {
            set { passwordFixedLength = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !Accepts(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (passwordFixedLength && TextLength != 0 && TextLength != MaxLength)
            {
                e.Cancel = true;
            }
            base.OnValidating(e);
        }

        private bool Accepts(char c)
        {
            if (c >= '0' && c <= '9')
            {
                return true;
            }
            return passwordType == PasswordTypes.Hex && ((c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f'));
        }
    }
}
