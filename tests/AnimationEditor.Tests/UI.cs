using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AnimationEditor.Tests
{
    /// <summary>
    /// Drives the forms as a user would: menu items, dialogs answered from a timer, and the view's
    /// own mouse handlers.
    /// </summary>
    static class UI
    {
        static UI()
        {
            // One working folder for the whole run, since textures are cached by file name.
            string dir = Path.Combine(Path.GetTempPath(), "AnimationEditor.Tests");
            Directory.CreateDirectory(Path.Combine(dir, "Image"));
            Directory.SetCurrentDirectory(dir);
            // Left half red, right half green.
            using (Bitmap bmp = new Bitmap(128, 64))
            {
                for (int x = 0; x < 128; x++)
                    for (int y = 0; y < 64; y++)
                        bmp.SetPixel(x, y, x < 64 ? Color.Red : Color.Lime);
                bmp.Save("Image/hero.png");
            }
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// Clicks a menu item; each modal dialog that opens is handed to the next answer.
        /// </summary>
        public static void Click(object form, string item, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            Form answered = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form dialog = Modal();
                if (dialog == null || dialog == answered || queue.Count == 0)
                    return;
                answered = dialog;
                queue.Dequeue()(dialog);
            };
            timer.Start();
            Get<ToolStripMenuItem>(form, item).PerformClick();
            timer.Stop();
            Assert.Empty(queue);
        }

        static Form Modal()
        {
            foreach (Form f in Application.OpenForms)
                if (f.Modal && f.Visible)
                    return f;
            return null;
        }

        /// <summary>
        /// Types text into a StringInput and presses OK.
        /// </summary>
        public static Action<Form> Type(string text)
        {
            return delegate (Form f)
            {
                Get<TextBox>(f, "tb_text").Text = text;
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        public static void Cancel(Form f)
        {
            ((Button)f.CancelButton).PerformClick();
        }

        /// <summary>
        /// Keeps the text of a message box (Mono's MessageBoxForm) in said[0], then closes it.
        /// </summary>
        public static Action<Form> Read(string[] said)
        {
            return delegate (Form f)
            {
                said[0] = Get<string>(f, "msgbox_text");
                f.Close();
            };
        }

        /// <summary>
        /// Drags rect on the image of an ImageDisplayer and presses OK.
        /// </summary>
        public static Action<Form> Cut(Rectangle r)
        {
            return delegate (Form f)
            {
                PictureBox pb = Get<PictureBox>(f, "pb_image");
                Call(pb, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, r.Left, r.Top, 0));
                Call(pb, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, r.Right, r.Bottom, 0));
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        /// <summary>
        /// A mouse event on the view at x, y in view pixels with y up, as the frame sees them.
        /// </summary>
        public static void Mouse(OpenGLBase view, string handler, MouseButtons button, int x, int y)
        {
            Call(view, handler, new MouseEventArgs(button, 1, x, XGData.screen_height - y, 0));
        }

        /// <summary>
        /// Paints the view into a bitmap; At reads it with y up.
        /// </summary>
        public static Bitmap Render(Control view)
        {
            Bitmap bmp = new Bitmap(view.Width, view.Height);
            view.DrawToBitmap(bmp, new Rectangle(Point.Empty, view.Size));
            return bmp;
        }

        public static Color At(Bitmap bmp, int x, int y)
        {
            return bmp.GetPixel(x, bmp.Height - 1 - y);
        }

        public static bool IsRed(Color c)
        {
            return c.R > 200 && c.G < 60 && c.B < 60;
        }

        /// <summary>
        /// A red pixel within one pixel of x, y: lines fall on either side of a half pixel.
        /// </summary>
        public static bool RedNear(Bitmap bmp, int x, int y)
        {
            for (int dx = -1; dx <= 1; dx++)
                for (int dy = -1; dy <= 1; dy++)
                    if (IsRed(At(bmp, x + dx, y + dy)))
                        return true;
            return false;
        }

        public static void Pump(int ms = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
                Application.DoEvents();
        }

        /// <summary>
        /// Starts MDI, makes a project and opens one editor from the Project tree's menu.
        /// </summary>
        public static AnimationEditor Editor(out MDI mdi)
        {
            mdi = new MDI();
            mdi.StartPosition = FormStartPosition.Manual;
            mdi.Show();
            mdi.ClientSize = new Size(1200, 700);
            Click(mdi, "newToolStripMenuItem1", Type("walk"));
            Click(mdi, "newToolStripMenuItem");
            AnimationEditor editor = (AnimationEditor)mdi.MdiChildren[0];
            Pump();
            return editor;
        }

        /// <summary>
        /// Adds action "a" and its frame "f" through the editor's menus, and returns the frame.
        /// </summary>
        public static XFrame Frame(AnimationEditor editor)
        {
            Click(editor, "添加ActionToolStripMenuItem", Type("a"));
            Click(editor, "添加frameToolStripMenuItem", Type("f"));
            return Get<XAnimation>(editor, "animation").actions["a"].frames["f"];
        }

        /// <summary>
        /// Right-clicks an empty spot of the view and adds a module cut from hero.png.
        /// </summary>
        public static XModule Module(AnimationEditor editor, XFrame frame, Rectangle cut)
        {
            Mouse(Get<OpenGLBase>(editor, "myGLView"), "OnMouseDown", MouseButtons.Right, 400, 300);
            Click(editor, "添加ModuleToolStripMenuItem", Cut(cut));
            return (XModule)frame.moudles[frame.moudles.Count - 1];
        }
    }
}
