/*
 * Shared view size, 800 by 480 until the editor's panel resize updates it.
 */
namespace AnimationEditor
{
    class XGData
    {
        public XGData()
        {
        }
        public static int screen_widht = 800;
        public static int screen_height = 480;
    }
}
