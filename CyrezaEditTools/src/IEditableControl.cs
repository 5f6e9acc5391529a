/*
 * Common set of edit commands and a focus query that editor wrappers implement.
 */
namespace Cyreza.EditTools
{
    public interface IEditableControl
    {
        void cut();
        void copy();
        void paste();
        void selectAll();
        bool hasFocus();
        void undo();
        void redo();
    }
}
