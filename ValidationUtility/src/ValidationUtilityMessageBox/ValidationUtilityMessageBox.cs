using System.Windows.Forms;
using Microsoft.PointOfService;using ValidationUtility;

namespace ValidationUtilityMessageBox
{    
    /// <summary>
    /// Use ValidationMessageBoxButtons to set the buttons that show on a ValidationUtilityMessageBox dialog
    /// </summary>
    /// <remarks>The default is ValidationMessageBoxButtons.OK</remarks>
    public enum ValidationMessageBoxButtons
    {
        /// <summary>
        /// OK is 0, so an unset value means OK. These numbers differ from the Windows Forms
        /// MessageBoxButtons values, so map by name, not by cast.
        /// </summary>
        OK,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel
    }

    /// <summary>
    /// Use ValidationMessageBoxIcon to set the icon that shows in a ValidationUtilityMessageBox dialog
    /// </summary>
    /// <remarks>The default is ValidationMessageBoxIcon.Error</remarks>
    public enum ValidationMessageBoxIcon
    {
        /// <summary>
        /// Error is 0, so an unset value means Error.
        /// </summary>
        Error,
        Question,
        Warning,
        Information,
        Delete,
        Exclamation
    }

    /// <summary>
    /// //valid values are 0, 1, and 2       
    /// </summary>
    public enum ValidationMessageDefaultAction
    {
        Button1,
        Button2,
        Button3
    }
}

namespace ValidationUtilityMessageBox
{
    /// <summary>
    /// Shows the utility's messages in a Windows Forms message box.
    /// </summary>
    public static class ValidationMessageBox
    {
        /// <summary>
        /// The buttons and icon are mapped to the Windows Forms ones of the same name; Delete,
        /// which has no such icon, shows the warning icon.
        /// </summary>
        public static DialogResult ShowMsg(string text, string caption, ValidationMessageBoxButtons buttons, ValidationMessageBoxIcon icon)
        {
            MessageBoxButtons formButtons = (MessageBoxButtons)System.Enum.Parse(typeof(MessageBoxButtons), buttons.ToString());
            MessageBoxIcon formIcon = icon == ValidationMessageBoxIcon.Delete ? MessageBoxIcon.Warning : (MessageBoxIcon)System.Enum.Parse(typeof(MessageBoxIcon), icon.ToString());
            return MessageBox.Show(text, caption, formButtons, formIcon);
        }
    }
}
