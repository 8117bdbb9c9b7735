using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace DataEditor
{
    /// <summary>
    /// Shows one bitmap at its own size. The start position is manual, so the Location the caller
    /// sets before Show holds.
    /// </summary>
    class ImageViewer : Form
    {
        public void DisplayViewer(string path)
        {
            PictureBox pictureBox = new PictureBox();
            pictureBox.Image = new Bitmap(path);
            pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;

            Text = Path.GetFileName(path);
            StartPosition = FormStartPosition.Manual;
            ClientSize = pictureBox.Image.Size;
            Controls.Add(pictureBox);
        }
    }
}
