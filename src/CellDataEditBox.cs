/*
 * Builds a small fixed-size modal dialog in code with two labelled text boxes and an OK button,
 * shows it, and hands both typed strings back through the ref parameters along with how the dialog
 * was closed. Label and button texts come from global.LangManager.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DataEditor
{
    class CellDataEditBox
    {
        public static DialogResult Show(string title, ref string cellVal ,ref string indeVal)
        {
            Form form = new Form();
            Label label1 = new Label();
            Label label2 = new Label();
            TextBox textBox1 = new TextBox();
            TextBox textBox2 = new TextBox();
            Button button = new Button();

            form.Text = title;
            label1.Text = global.LangManager.GetLanguageString((int)MSG_LANG.EDITVALUE);
            label2.Text = global.LangManager.GetLanguageString((int)MSG_LANG.STEPEDIT);
            button.Text = global.LangManager.GetLanguageString((int)MSG_LANG.OK);
            // A button with a DialogResult closes the modal form when clicked, and AcceptButton
            // below lets Enter do the same.
            button.DialogResult = DialogResult.OK;

            label1.SetBounds(15, 20, 52, 13);
            label2.SetBounds(15, 62, 59, 13);
            textBox1.SetBounds(94, 16, 100, 21);
            textBox2.SetBounds(94, 59, 100, 21);
            button.SetBounds(68, 115, 75, 23);

            label1.AutoSize = true;
            label2.AutoSize = true;
            textBox1.Anchor = textBox1.Anchor | AnchorStyles.Right;
            textBox2.Anchor = textBox2.Anchor | AnchorStyles.Right;
            button.Anchor = button.Anchor | AnchorStyles.Right;

            form.ClientSize = new Size(222, 159);
            form.Controls.AddRange(new Control[] { label1, label2, textBox1, textBox2, button });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = button;
            DialogResult dialogResult = form.ShowDialog();
            // The boxes start empty and are read whatever the result, so even closing the window
            // without OK overwrites both ref values; callers must check the returned DialogResult.
            cellVal = textBox1.Text;
            indeVal = textBox2.Text;
            // A form shown with ShowDialog is not disposed when it closes.
            form.Dispose();
            return dialogResult;
        }
    }
}
