/*
 * Checks TextBoxBaseEditableControl once on a TextBox and once on a RichTextBox. Undo and redo
 * must step over a replaced selection, and cut then paste must empty the field and restore it.
 */
using System.Windows.Forms;
using Cyreza.EditTools;
using Xunit;

namespace Tests
{
    public class EditToolsTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UndoRedoCutAndPasteOnTextFields(bool rich)
        {
            Gui.Run(() =>
            {
                Form form = new Form();
                TextBoxBase field = rich ? (TextBoxBase)new RichTextBox() : new TextBox();
                form.Controls.Add(field);
                form.Show();
                IEditableControl editable = new TextBoxBaseEditableControl(field);

                field.AppendText("one");
                field.SelectAll();
                // Replacing the whole selection is one undo step, so a single undo goes from "two"
                // back to "one".
                field.SelectedText = "two";
                editable.undo();
                Assert.Equal("one", field.Text);
                editable.redo();
                Assert.Equal("two", field.Text);

                editable.selectAll();
                editable.cut();
                Assert.Equal("", field.Text);
                editable.paste();
                Assert.Equal("two", field.Text);
                form.Close();
            });
        }
    }
}
