using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AnimationEditor
{
    /// <summary>
    /// Lists the PNG files in Image/ and lets the user drag the part of one to cut out. ImageName
    /// is the file name without folder and extension; FrameRect is in image pixels and holds the
    /// whole image until a rectangle is dragged.
    /// </summary>
    public partial class ImageDisplayer : Form
    {
        public string ImageName;
        public Rectangle FrameRect;
        private Point startPt;

        public ImageDisplayer()
        {
            InitializeComponent();
            if (Directory.Exists("Image"))
            {
                string[] files = Directory.GetFiles("Image", "*.png");
                Array.Sort(files);
                foreach (string file in files)
                {
                    lb_image.Items.Add(Path.GetFileNameWithoutExtension(file));
                }
            }
            btn_ok.Enabled = lb_image.Items.Count > 0;
            if (lb_image.Items.Count > 0)
            {
                lb_image.SelectedIndex = 0;
            }
        }

        private void lb_image_SelectedIndexChanged(object sender, EventArgs e)
        {
            ImageName = lb_image.SelectedItem as string;
            pb_image.Image = new Bitmap("Image/" + ImageName + ".png");
            FrameRect = new Rectangle(Point.Empty, pb_image.Image.Size);
            pb_image.Invalidate();
        }

        private void pb_image_MouseDown(object sender, MouseEventArgs e)
        {
            startPt = e.Location;
        }

        private void pb_image_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FrameRect = Rectangle.FromLTRB(Math.Min(startPt.X, e.X), Math.Min(startPt.Y, e.Y), Math.Max(startPt.X, e.X), Math.Max(startPt.Y, e.Y));
                FrameRect.Intersect(pb_image.ClientRectangle);
                pb_image.Invalidate();
            }
        }

        private void pb_image_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Magenta, FrameRect.X, FrameRect.Y, FrameRect.Width - 1, FrameRect.Height - 1);
        }
    }
}
