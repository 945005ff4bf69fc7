/*
 * Builds a three-bone tree in the editor's view, draws it through a small adapter and sends
 * presses, drags and releases straight to the bone animation, checking which bone takes each
 * press, how it moves or turns, and what a right press hands to the view menu.
 * XBone.curMouseDownBone is static and is expected back to null after each release.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace AnimationEditor.Tests
{
    public class BoneTests
    {
        /// <summary>
        /// Lets the view draw a bone animation, which is no IOpenglDisplay of its own.
        /// </summary>
        class BoneDisplay : IOpenglDisplay
        {
            public XBoneAnimation animation;
            public void init(OpenGLBase ogb) { }
            /// <summary>
            /// animation must be set before the view first draws, since draw calls straight through
            /// it.
            /// </summary>
            public void draw() { animation.draw(); }
        }

        /// <summary>
        /// Each bone is cut from Image/hero.png at source x srcX and source y 0 as a size-by-size
        /// square, placed at (x, y) and drawn in the given view.
        /// </summary>
        static XBone Bone(OpenGLBase view, string name, float x, float y, float srcX, float size)
        {
            XBone bone = new XBone();
            bone.name = name;
            bone.topView = view;
            bone.init("Image/hero.png", x, y, srcX, 0, size, size);
            return bone;
        }

        [Fact]
        public void Bones_DrawAndFollowTheMouse_InTheEditorsView()
        {
            MDI mdi;
            AnimationEditor editor = UI.Editor(out mdi);
            OpenGLBase view = UI.Get<OpenGLBase>(editor, "myGLView");
            // The later presses count each child's offset from root's (50, 50): left then spans x
            // 50–70 and right 80–100, both y 50–70, inside root's 50–110.
            XBone root = Bone(view, "root", 50, 50, 0, 60);
            XBone left = Bone(view, "left", 0, 0, 64, 20);
            XBone right = Bone(view, "right", 30, 0, 64, 20);
            root.addBone(left);
            root.addBone(right);
            // addBone keeps order: the children's tree nodes sit under root's in the order they
            // were added.
            Assert.Equal(new[] { left.treeNode, right.treeNode }, new[] { root.treeNode.Nodes[0], root.treeNode.Nodes[1] });

            XBoneAnimation animation = new XBoneAnimation(root);
            view.displayer = new BoneDisplay { animation = animation };
            // Pixels are expected green where a child lies, (55, 55) and (85, 55), and red at (55,
            // 85), where only root lies.
            Bitmap shown = UI.Render(view);
            Assert.Equal(0x00FF00, UI.At(shown, 55, 55).ToArgb() & 0xFFFFFF);
            Assert.Equal(0x00FF00, UI.At(shown, 85, 55).ToArgb() & 0xFFFFFF);
            Assert.True(UI.IsRed(UI.At(shown, 55, 85)));

            // Move: the press lands on the left child, which follows the drag.
            animation.OnMouseDown(view, new MouseEventArgs(MouseButtons.Left, 1, 55, 55, 0));
            Assert.Same(left, XBone.curMouseDownBone);
            // The drag is (+5, +2) from the press at (55, 55), so left moves from (0, 0) to (5,
            // 2).
            animation.OnMouseMove(view, new MouseEventArgs(MouseButtons.Left, 0, 60, 57, 0));
            Assert.Equal(new[] { 5f, 2f }, new[] { left.x, left.y });
            animation.OnMouseUp(view, new MouseEventArgs(MouseButtons.Left, 1, 60, 57, 0));
            Assert.Null(XBone.curMouseDownBone);
            Assert.True(UI.IsRed(UI.At(UI.Render(view), 52, 55)));

            // Rotate: up and to the left of the joint, at the child's corner, gives 135.
            UI.Get<RadioButton>(editor, "rb_roate").Checked = true;
            animation.OnMouseDown(view, new MouseEventArgs(MouseButtons.Left, 1, 60, 60, 0));
            // The joint is root's (50, 50) plus left's (5, 2), that is (55, 52); the mouse at (45,
            // 62) is dx -10, dy +10 from it, and atan2(10, -10) is 135 degrees.
            animation.OnMouseMove(view, new MouseEventArgs(MouseButtons.Left, 0, 55 - 10, 52 + 10, 0));
            Assert.Equal(135f, left.rotation, 3);
            Assert.True(left.opRoate);
            animation.OnMouseUp(view, new MouseEventArgs(MouseButtons.Left, 1, 45, 62, 0));
            Assert.False(left.opRoate);

            // Right press: the view menu opens and the bone is handed to it.
            animation.OnMouseDown(view, new MouseEventArgs(MouseButtons.Right, 1, 85, 55, 0));
            ContextMenuStrip menu = UI.Get<ContextMenuStrip>(editor, "cms_view");
            Assert.True(menu.Visible);
            // The menu's expected y is screen_height - 55, the press's y counted from the other
            // edge of the view.
            Assert.Equal(view.PointToScreen(new Point(85, XGData.screen_height - 55)), menu.Location);
            Assert.Same(right, editor.smData.bone);
            mdi.Close();
        }
    }
}
