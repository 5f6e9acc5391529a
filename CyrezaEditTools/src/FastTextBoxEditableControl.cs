/*
 * Adapts a FastColoredTextBox to IEditableControl by passing each edit command and the focus check
 * straight to the wrapped editor, which is set once in the constructor.
 */
using FastColoredTextBoxNS;


namespace Cyreza.EditTools
{
    public class FastTextBoxEditableControl : IEditableControl
    {
        /// <summary>
        /// Never reassigned, so every call acts on the same editor instance.
        /// </summary>
        FastColoredTextBox control;

        public FastTextBoxEditableControl(FastColoredTextBox fastColoredTextBox1)
        {
            control = fastColoredTextBox1;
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
            control.Undo();
        }

        public void redo()
        {
            control.Redo();
        }

    }
}
