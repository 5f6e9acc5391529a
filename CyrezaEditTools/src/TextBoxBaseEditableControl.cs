/*
 * Wraps a WinForms TextBoxBase for IEditableControl, forwarding edit commands and emulating redo
 * on boxes without one by saving the text at each undo.
 */
using System.Windows.Forms;

namespace Cyreza.EditTools
{
    public class TextBoxBaseEditableControl : IEditableControl
    {
        TextBoxBase control;
        /// <summary>
        /// Text saved by the latest undo; null until then, so redo on a plain box does nothing
        /// before any undo.
        /// </summary>
        string textBeforeUndo;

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
            return control.Focused;
        }

        public void undo()
        {
            textBeforeUndo = control.Text;
            control.Undo();
        }

        public void redo()
        {
            // A RichTextBox has its own redo, so the saved text is unused there.
            if (control is RichTextBox)
            {
                ((RichTextBox)control).Redo();
            }
            else if (textBeforeUndo != null)
            {
                // A plain TextBox has no Redo: the text from before the last undo is put back.
                control.SelectAll();
                // The saved text stays set, so a repeated redo writes the same text again.
                control.SelectedText = textBeforeUndo;
            }
        }
    }
}
