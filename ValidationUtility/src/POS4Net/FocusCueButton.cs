/*
 * Button subclass whose ShowFocusCues override always returns false, so no focus rectangle is
 * drawn.
 */
using System.Windows.Forms;

namespace POS4Net
{
    internal class FocusCueButton : Button
    {
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        public FocusCueButton()
        {
        }
    }
}
