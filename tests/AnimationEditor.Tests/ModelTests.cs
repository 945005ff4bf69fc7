/*
 * Checks the model without the editor where it can: a project's round trip through its XML file,
 * unique names in animations, actions and the shared animation manager, the inclusive edges of
 * IsPointInRect, and how a frame picks the module under a press and what a right press hands to
 * the editor's menu data.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AnimationEditor.Tests
{
    public class ModelTests
    {
        [Fact]
        public void Project_ComesBackEqualFromItsXmlFile()
        {
            AnimationEditorProject project = new AnimationEditorProject("walk");
            Assert.True(project.addPorject("hero"));
            Assert.True(project.addPorject("enemy"));
            // addPorject refuses a name already in the project and returns false.
            Assert.False(project.addPorject("hero"));
            string file = Path.GetTempFileName();

            XmlHelp.XmlSerialize(project, file);
            AnimationEditorProject back = XmlHelp.XmlDeserialize<AnimationEditorProject>(file);

            Assert.Equal("walk", back.name);
            // Both names come back, in the order they were added.
            Assert.Equal(new object[] { "hero", "enemy" }, back.project.ToArray());
        }

        [Fact]
        public void Names_AreUnique_AndOnlyKnownOnesAreRemoved()
        {
            XAnimation animation = new XAnimation("hero");
            XAction walk = new XAction();
            Assert.True(animation.add("walk", walk));
            // A refused duplicate keeps the first object under the name.
            Assert.False(animation.add("walk", new XAction()));
            Assert.Same(walk, animation.actions["walk"]);
            // remove returns false both for null and for a name never added.
            Assert.False(animation.remove(null));
            Assert.False(animation.remove("run"));
            Assert.True(animation.remove("walk"));
            Assert.Empty(animation.actions);

            XFrame first = new XFrame();
            Assert.True(walk.add("f", first));
            Assert.False(walk.add("f", new XFrame()));
            Assert.Same(first, walk.frames["f"]);
            Assert.False(walk.remove(null));
            Assert.False(walk.remove("g"));
            Assert.True(walk.remove("f"));

            // getInstance gives the same object on every call, so anything added here stays for
            // later tests until removed, as the last remove does.
            XAnimationMrg mrg = XAnimationMrg.getInstance();
            Assert.Same(mrg, XAnimationMrg.getInstance());
            Assert.True(mrg.add("hero", animation));
            Assert.False(mrg.add("hero", new XAnimation()));
            Assert.Same(animation, mrg.animations["hero"]);
            Assert.False(mrg.remove(null));
            Assert.False(mrg.remove("enemy"));
            Assert.True(mrg.remove("hero"));
        }

        [Fact]
        public void IsPointInRect_CountsTheEdgesAsInside()
        {
            XPoint dest = new XPoint(10, 20);
            // The rectangle runs x 10–40 and y 20–60 with its edges counted inside; each false
            // case sits half a unit beyond one edge.
            Assert.True(CommonHelp.IsPointInRect(new XPoint(10, 20), dest, 30, 40));
            Assert.True(CommonHelp.IsPointInRect(new XPoint(40, 60), dest, 30, 40));
            Assert.False(CommonHelp.IsPointInRect(new XPoint(9.5f, 30), dest, 30, 40));
            Assert.False(CommonHelp.IsPointInRect(new XPoint(20, 19.5f), dest, 30, 40));
            Assert.False(CommonHelp.IsPointInRect(new XPoint(40.5f, 30), dest, 30, 40));
            Assert.False(CommonHelp.IsPointInRect(new XPoint(20, 60.5f), dest, 30, 40));
        }

        [Fact]
        public void Frame_RoutesThePressAndTheDragToTheTopModuleUnderIt()
        {
            MDI mdi;
            AnimationEditor editor = UI.Editor(out mdi);
            OpenGLBase view = UI.Get<OpenGLBase>(editor, "myGLView");
            XFrame frame = new XFrame();
            frame.init(view);
            // All 20×20: under spans x 0–20, top 10–30 and apart 100–120, all at y 0–20.
            XModule under = new XModule { ogb = view, width = 20, height = 20 };
            XModule top = new XModule { ogb = view, width = 20, height = 20 };
            XModule apart = new XModule { ogb = view, width = 20, height = 20 };
            top.dest.x = 10;
            apart.dest.x = 100;
            frame.add(under);
            frame.add(top);
            frame.add(apart);
            UI.Get<RadioButton>(editor, "rb_roate").Checked = true;

            // (15, 5) lies in both under and top; top, added later, must take the press alone.
            frame.OnMouseDown(view, new MouseEventArgs(MouseButtons.Left, 1, 15, 5, 0));
            Assert.False(under.opRoate);
            Assert.True(top.opRoate);
            Assert.False(apart.opRoate);
            Assert.Same(top, XFrame.curentEventModule);
            // top's centre is (20, 10); the mouse at (30, 20) is dx +10, dy +10 from it, and
            // atan2(10, 10) is 45 degrees.
            frame.OnMouseMove(view, new MouseEventArgs(MouseButtons.Left, 0, 30, 20, 0));
            Assert.Equal(45f, top.rotation, 3);
            Assert.Equal(0f, under.rotation);
            frame.OnMouseUp(view, new MouseEventArgs(MouseButtons.Left, 1, 30, 20, 0));
            Assert.False(top.opRoate);
            Assert.Null(XFrame.curentEventModule);
            // A left-button round leaves the editor's menu data without a frame.
            Assert.Null(editor.cms_data.frame);

            // A right press on an empty spot hands the frame itself to the menu data, with y
            // counted from the other edge: screen_height - 100.
            frame.OnMouseDown(view, new MouseEventArgs(MouseButtons.Right, 1, 300, 100, 0));
            Assert.Same(frame, editor.cms_data.frame);
            Assert.Equal(300, editor.cms_data.x);
            Assert.Equal(XGData.screen_height - 100, editor.cms_data.y);
            mdi.Close();
        }
    }
}
