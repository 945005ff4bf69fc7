/*
 * Holds an x, y position paired with an XFrame; clear resets it to no frame at the origin.
 */
namespace AnimationEditor
{
    public class CmsData
    {
        public int x;
        public int y;
        public XFrame frame = null;

        public CmsData()
        {
        }
        public void clear()
        {
            frame = null;
            x = 0;
            y = 0;
        }
    }
}
