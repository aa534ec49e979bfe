using System.Drawing;
using System.Windows.Forms;

namespace ValidationUtility.Forms
{
    /// <summary>
    /// Shows an image full screen; a click or Escape closes it.
    /// </summary>
    public class ShowImage : Form
    {
        public ShowImage(Image image)
        {
            PictureBox picture = new PictureBox();
            picture.Name = "pbFullScreen";
            picture.Dock = DockStyle.Fill;
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            picture.Image = image;
            picture.Click += delegate { Close(); };
            Controls.Add(picture);
            Text = "Image Preview";
            WindowState = FormWindowState.Maximized;
            // KeyPreview makes the form get key presses before the docked picture box that fills
            // it. Without it, Escape might never reach the KeyDown handler.
            KeyPreview = true;
            KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
        }
    }
}
