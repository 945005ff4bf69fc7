/*
 * Stores a bone and a menu position; clear drops only the bone and keeps x and y.
 */
namespace AnimationEditor
{
    public class XStripMenuData
    {
        public XStripMenuData()
        {
        }
        public XBone bone;

        public int x;
        public int y;

        public void clear()
        {
            bone = null;
        }
    }
}
