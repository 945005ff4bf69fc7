/*
 * Holds a root bone and passes draw and mouse calls to it; the root itself is passed as the sender
 * instead of the caller's sender.
 */
namespace AnimationEditor
{
    class XBoneAnimation
    {
        public XBone boneRoot;
        public XBoneAnimation(XBone root)
        {
            boneRoot = root;
        }
        public void draw()
        {
            boneRoot.draw();
        }
        public void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            boneRoot.OnMouseDown(boneRoot, e);
        }
        public void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            boneRoot.OnMouseUp(boneRoot, e);
        }
        public void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            boneRoot.OnMouseMove(boneRoot, e);
        }
    }
}
