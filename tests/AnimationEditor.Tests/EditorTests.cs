/*
 * Drives one editor per test through its menus, the rotate radio button and the view's mouse
 * handlers, then checks the animation model and the pixels the view draws. The constructor opens a
 * fresh MDI with an editor and finds its view, and Dispose closes that MDI, so no test sees
 * another's windows. XFrame.curentEventModule is static and is expected back to null after a
 * release.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AnimationEditor.Tests
{
    public class EditorTests : IDisposable
    {
        MDI mdi;
        AnimationEditor editor;
        OpenGLBase view;

        public EditorTests()
        {
            editor = UI.Editor(out mdi);
            view = UI.Get<OpenGLBase>(editor, "myGLView");
        }

        public void Dispose()
        {
            mdi.Close();
        }

        ListBox List(string name)
        {
            return UI.Get<ListBox>(editor, name);
        }

        [Fact]
        public void AddAction_ListsAndSelectsIt_AndRefusesAnExistingName()
        {
            // Each click gets the text for its name prompt; the newest action is listed last and
            // selected.
            UI.Click(editor, "添加ActionToolStripMenuItem", UI.Type("walk"));
            UI.Click(editor, "添加ActionToolStripMenuItem", UI.Type("run"));
            Assert.Equal(new object[] { "walk", "run" }, List("lb_action").Items.Cast<object>());
            Assert.Equal("run", List("lb_action").SelectedItem);

            // A one-slot array, so the message shown on the refused name can be read after the
            // click returns.
            string[] said = { null };
            UI.Click(editor, "添加ActionToolStripMenuItem", UI.Type("walk"), UI.Read(said));
            Assert.Equal("Name exist!", said[0]);
            // The count staying at 2 shows the refused name added nothing and replaced nothing.
            Assert.Equal(2, UI.Get<XAnimation>(editor, "animation").actions.Count);
        }

        [Fact]
        public void AddFrame_ListsItInItsOwnAction_AndShowsIt()
        {
            XAnimation animation = UI.Get<XAnimation>(editor, "animation");
            // With no action yet and no answer supplied, this click must add nothing: walk's list
            // later holds only walk1 and walk2.
            UI.Click(editor, "添加frameToolStripMenuItem");
            foreach (string action in new[] { "walk", "run" })
            {
                UI.Click(editor, "添加ActionToolStripMenuItem", UI.Type(action));
                UI.Click(editor, "添加frameToolStripMenuItem", UI.Type(action + "1"));
                UI.Click(editor, "添加frameToolStripMenuItem", UI.Type(action + "2"));
                Assert.Equal(action + "2", List("lb_frame").SelectedItem);
                // The newest frame becomes both what the view draws and what takes the view's
                // events.
                Assert.Same(animation.actions[action].frames[action + "2"], view.displayer);
                Assert.Same(view.displayer, view.xevent);
            }

            // Selecting walk again must list only walk's frames, none of run's.
            List("lb_action").SelectedIndex = 0;
            Assert.Equal(new object[] { "walk1", "walk2" }, List("lb_frame").Items.Cast<object>());
            string[] said = { null };
            UI.Click(editor, "添加frameToolStripMenuItem", UI.Type("walk1"), UI.Read(said));
            Assert.Equal("Name exist!", said[0]);
            Assert.Equal(2, animation.actions["walk"].frames.Count);
        }

        [Fact]
        public void AddModule_DrawsThePickedPart_AtTheBottomLeft_InItsOwnColours()
        {
            XFrame frame = UI.Frame(editor);
            XModule red = UI.Module(editor, frame, new Rectangle(0, 0, 20, 10));
            XModule green = UI.Module(editor, frame, new Rectangle(64, 0, 40, 40));

            Assert.Equal(new[] { red, green }, frame.moudles.ToArray());
            Assert.Equal(new[] { 64f, 0f, 40f, 40f }, new[] { green.src.x, green.src.y, green.width, green.height });
            Bitmap shown = UI.Render(view);
            // (5, 5) and (19, 9) lie inside the first module's 20×10 part; (45, 45) lies outside
            // both parts, so it must show the white background.
            Assert.True(UI.IsRed(UI.At(shown, 5, 5)));
            Assert.True(UI.IsRed(UI.At(shown, 19, 9)));
            Assert.Equal(0x00FF00, UI.At(shown, 30, 30).ToArgb() & 0xFFFFFF);
            Assert.Equal(Color.White.ToArgb(), UI.At(shown, 45, 45).ToArgb());
        }

        [Fact]
        public void Move_DragsTheModuleByTheDragsOffset()
        {
            XModule m = UI.Module(editor, UI.Frame(editor), new Rectangle(0, 0, 20, 10));
            // The drag runs from (5, 5) to (105, 55), an offset of (100, 50) added to dest (0, 0).
            UI.Mouse(view, "OnMouseDown", MouseButtons.Left, 5, 5);
            UI.Mouse(view, "OnMouseMove", MouseButtons.Left, 105, 55);
            UI.Mouse(view, "OnMouseUp", MouseButtons.Left, 105, 55);

            Assert.Equal(new[] { 100f, 50f }, new[] { m.dest.x, m.dest.y });
            Bitmap shown = UI.Render(view);
            Assert.True(UI.IsRed(UI.At(shown, 105, 55)));
            // The module's old spot at (5, 5) is left uncovered and shows white.
            Assert.Equal(Color.White.ToArgb(), UI.At(shown, 5, 5).ToArgb());
        }

        [Fact]
        public void Rotate_TurnsAMovedModuleTowardsTheMouse_AndDrawsTheGuide()
        {
            XModule m = UI.Module(editor, UI.Frame(editor), new Rectangle(0, 0, 20, 10));
            // With dest (100, 50) and a 20×10 part, the module's centre, where the joint stands,
            // is (110, 55).
            m.dest.x = 100;
            m.dest.y = 50;
            UI.Get<RadioButton>(editor, "rb_roate").Checked = true;

            // The joint stands at (110, 55); the mouse goes up and to its left.
            UI.Mouse(view, "OnMouseDown", MouseButtons.Left, 110, 55);
            UI.Mouse(view, "OnMouseMove", MouseButtons.Left, 100, 65);
            // The mouse at (100, 65) is dx -10, dy +10 from the joint, and atan2(10, -10) is 135
            // degrees.
            Assert.Equal(135f, m.rotation, 3);
            Bitmap shown = UI.Render(view);
            // (60, 105) is 50 units along each axis from the joint in the 135 degree direction, so
            // the guide line is expected to pass near it.
            Assert.True(UI.RedNear(shown, 110 - 50, 55 + 50));

            UI.Mouse(view, "OnMouseUp", MouseButtons.Left, 100, 65);
            Assert.False(m.opRoate);
            Assert.Null(XFrame.curentEventModule);
        }

        [Fact]
        public void KeyPress_InTheViewWithNoScript_IsIgnored()
        {
            // The test passes only if OnKeyDown returns without throwing when no script is loaded.
            UI.Call(view, "OnKeyDown", new KeyEventArgs(Keys.A));
        }

        [Fact]
        public void View_RedrawsByItself_OnWhite_WithTheCentreCross()
        {
            XModule m = UI.Module(editor, UI.Frame(editor), new Rectangle(0, 0, 20, 10));
            m.dest.x = 200;
            m.dest.y = 100;
            // No Render call here: the view must repaint by itself while 300 ms of messages are
            // pumped, and the screen copy reads what it painted.
            UI.Pump(300);

            Bitmap screen = new Bitmap(view.Width, view.Height);
            using (Graphics g = Graphics.FromImage(screen))
                g.CopyFromScreen(view.PointToScreen(Point.Empty), Point.Empty, view.Size);
            // The module moved to (200, 100) shows red at (205, 105); the cross is expected near
            // the top centre and 100 left of the middle.
            Assert.True(UI.IsRed(UI.At(screen, 205, 105)));
            Assert.Equal(Color.White.ToArgb(), UI.At(screen, 5, 5).ToArgb());
            Assert.True(UI.RedNear(screen, XGData.screen_widht / 2, 20));
            Assert.True(UI.RedNear(screen, XGData.screen_widht / 2 - 100, XGData.screen_height / 2));
        }
    }
}
