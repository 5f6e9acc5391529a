using System.Windows.Forms;

namespace Cyreza.EditTools
{
    /// <summary>
    /// Covers TextBox and RichTextBox alike, since both derive from TextBoxBase and share its
    /// clipboard methods.
    /// </summary>
    public class TextBoxBaseEditableControl : IEditableControl
    {
        TextBoxBase control;

        public TextBoxBaseEditableControl(TextBoxBase textBoxConsoleInput)
        {
            control = textBoxConsoleInput;
        }

        public void cut()
        {
            control.Cut();
        }

        public void copy()
        {
            control.Copy();
        }

        public void paste()
        {
            control.Paste();
        }

        public void selectAll()
        {
            control.SelectAll();
        }

        public bool hasFocus()
        {
            // Reports direct focus only; callers poll this to find which wrapped field gets the
            // command.
            return control.Focused;
        }
    }
}
