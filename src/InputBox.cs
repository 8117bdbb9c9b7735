/*
 * Shows a small modal dialog with one label, one text box and one OK button, and hands the typed
 * text back through the ref parameter along with how the dialog was closed.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DataEditor
{
    class InputBox
    {
        /// <summary>
        /// Builds a modal one-field dialog whose box starts with value; value is overwritten with
        /// the box contents however the dialog closes.
        /// </summary>
        public static DialogResult Show(string title, string labelText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button button = new Button();

            form.Text = title;
            label.Text = labelText;
            textBox.Text = value;
            // The caption is looked up in global.LangManager, so the language table must be set up
            // before Show is called.
            button.Text = global.LangManager.GetLanguageString((int)MSG_LANG.OK);
            button.DialogResult = DialogResult.OK;

            label.SetBounds(15, 20, 52, 13);
            textBox.SetBounds(94, 16, 100, 21);
            button.SetBounds(68, 60, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            button.Anchor = button.Anchor | AnchorStyles.Right;

            form.ClientSize = new Size(222, 100);
            form.Controls.AddRange(new Control[] { label, textBox, button });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter closes the dialog with OK; closing it with the title-bar X gives Cancel, but
            // the text is still copied back below.
            form.AcceptButton = button;
            DialogResult dialogResult = form.ShowDialog();
            // The text is read before Dispose, while the text box still exists.
            value = textBox.Text;
            form.Dispose();
            return dialogResult;
        }
    }
}
