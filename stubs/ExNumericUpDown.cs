// Stand-in for the maker's extended numeric up-down control.
using System.Windows.Forms;

namespace JALBETIX.Windows.Forms
{
    /// <summary>
    /// A NumericUpDown that shows MinimumText while its value is at Minimum and MaximumText while at
    /// Maximum (a null text shows the number). Arithmetic is kept as set: the callers give it no effect.
    /// </summary>
    internal class ExNumericUpDown : NumericUpDown
    {
        private string minimumText;

        private string maximumText;

        private bool arithmetic;

        public bool Arithmetic
        {
            set { arithmetic = value; }
        }

        public string MinimumText
        {
            set { minimumText = value; UpdateEditText(); }
        }

        public string MaximumText
        {
            set { maximumText = value; UpdateEditText(); }
        }

        protected override void UpdateEditText()
        {
            if (minimumText != null && Value == Minimum)
            {
                ChangingText = true;
                Text = minimumText;
            }
            else if (maximumText != null && Value == Maximum)
            {
                ChangingText = true;
                Text = maximumText;
            }
            else
            {
                base.UpdateEditText();
            }
        }
    }
}
