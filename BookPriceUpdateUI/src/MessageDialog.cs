using Guna.UI2.WinForms;

namespace BookPriceUpdateUI;

/// <summary>
/// Shows a message in a standard MessageBox with the buttons and icon of the same names; the style
/// is not applied.
/// </summary>
internal static class MessageDialog
{
    public static DialogResult Show(IWin32Window owner, string text, string caption,
        MessageDialogButtons buttons, MessageDialogIcon icon, MessageDialogStyle style)
    {
        return MessageBox.Show(owner, text, caption,
            (MessageBoxButtons)Enum.Parse(typeof(MessageBoxButtons), buttons.ToString()),
            (MessageBoxIcon)Enum.Parse(typeof(MessageBoxIcon), icon.ToString()));
    }
}
