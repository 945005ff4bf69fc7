/*
 * Hit-tests a point against an axis-aligned rectangle whose top-left corner is dest.
 */
namespace AnimationEditor
{
    class CommonHelp
    {
        /// <summary>
        /// Edges count as inside: with dest (10,10) and width 5, a point at x 15 passes while x
        /// 15.1 fails.
        /// </summary>
        public static bool IsPointInRect(XPoint pt, XPoint dest, float width, float height)
        {
            if (pt.x < dest.x)
                return false;
            if (pt.y < dest.y)
                return false;
            if (pt.x > dest.x + width)
                return false;
            if (pt.y > dest.y + height)
                return false;
            return true;
        }
    }
}
